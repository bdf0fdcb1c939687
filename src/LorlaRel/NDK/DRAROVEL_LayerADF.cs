/*
 * Reads a tiled single-band grid raster and turns its rows into float values and 24-bit colour
 * lines. setUp reads a chain of small files from the layer's directory: a header with cell type,
 * cell size and tile geometry, a statistics file with the value range, and a bounds file with the
 * extent. It then keeps a tile index stream and a data stream open. lineToBuffer builds one grid
 * row in LineBuffer: for each tile covering that row, initTileInfo reads the tile's index entry
 * and header and picks a decode callback from the tile's compression byte, and the callback writes
 * its pixels at the tile's column offset. CachedLine lets GetRawLine, GetGridValues and
 * ContainsPoint skip decoding when the same row is asked for again. Alive and Dormant reopen and
 * release the streams and the per-column tile objects.
 */
namespace LorlaRel.NDK {

using System;

/// <summary>
///   Grid layer reading tiled ADF raster files.
/// </summary>
[Borland.Delphi.TUnitName("LorlaRel.NDK.GisLayerADF")]
public class DRAROVEL_LayerADF : LorlaRel.NDK.DRAROVEL_LayerPixel
{
  /// <summary>
  /// Factory registered for this layer type; CreateInstance hands out a bare layer, which still
  /// needs setUp before any row can be read.
  /// </summary>
  [System.Runtime.InteropServices.ComVisible(false)]
  [System.CLSCompliant(false)]
  public class LayerADFDescriptor : LorlaRel.NDK.DRAROVEL_LayerPixel.PixelLayerFactory
  {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static LayerADFDescriptor()
    {
      // Creates the one shared descriptor, then forces the layer class's static constructor, which
      // in turn runs GisLayerADF's, so those tables exist before any layer is made.
      Instance2 = new LorlaRel.NDK.DRAROVEL_LayerADF.LayerADFDescriptor();
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_LayerADF).TypeHandle);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public LayerADFDescriptor()
      : base()
    {
      // Links the descriptor to the produced type and to the pixel-layer factory as its parent.
      FInstanceTypeHandle = typeof(DRAROVEL_LayerADF).TypeHandle;
      FClassParent = LorlaRel.NDK.DRAROVEL_LayerPixel.PixelLayerFactory.Instance382;
    }
    public static LorlaRel.NDK.DRAROVEL_LayerADF.LayerADFDescriptor Instance2;
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override System.Object CreateInstance()
    {
      System.Object instance = new LorlaRel.NDK.DRAROVEL_LayerADF();
      return instance;
    }
  }

  /// <summary>
  /// Mode value given to each plain DRAROVEL_FileStream this class opens.
  /// </summary>
  private const System.UInt16 FILE_MODE_READ = 0;

  /// <summary>
  /// Path of the file that setUp and Alive open as tileIndexStream.
  /// </summary>
  internal System.String dataFilePath;
  /// <summary>
  /// Holds 8-byte entries starting at byte 100, one per tile: a big-endian offset and a big-endian
  /// size, each doubled when read, so the stored values count 2-byte units.
  /// </summary>
  internal Borland.Vcl.TFileStream tileIndexStream;
  /// <summary>
  /// Pixels per tile row; LineBuffer is TilesAcross * TileWidth long, so it can hold a whole row of
  /// tiles.
  /// </summary>
  internal System.Int32 TileWidth;
  internal System.Int32 TileHeight;
  /// <summary>
  /// Number of tile columns; tiles keeps one reusable object per column, so tile index %
  /// TilesAcross selects it.
  /// </summary>
  internal System.Int32 TilesAcross;
  internal System.Int32 HeaderReserved;
  internal Borland.Vcl.TList tiles;
  /// <summary>
  /// Value 1 routes tiles through the compression-code decoders, any other value uses getFloatLine;
  /// setUp aborts unless it is 1 or 2.
  /// </summary>
  internal System.UInt32 PixelType;
  /// <summary>
  /// Row number currently decoded in LineBuffer; setUp sets it to -1 so the first request always
  /// decodes.
  /// </summary>
  internal System.Int32 CachedLine;
  internal System.Single[] LineBuffer;
  /// <summary>
  /// Checked only by prepareMinMaxZ, which byte-swaps the sampled row when it is set.
  /// </summary>
  internal System.Boolean SwapBytes;
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  protected internal void getConstLine([System.Runtime.InteropServices.In] System.Single[] _buffer, [System.Runtime.InteropServices.In] System.Int32 _offset, [System.Runtime.InteropServices.In] System.Int32 _linenr, [System.Runtime.InteropServices.In] System.Object _obj)
  {
    // Writes TileWidth copies of the tile's base value (held in the tile's Width field by
    // initTileInfo), so every pixel of a constant tile equals that base.
    System.Int32 pos = _offset;
    for (System.Int32 i = 0; i < TileWidth; i++)
    {
      _buffer[pos] = ((_obj as TiffStripReaders.DelphiObject).Width);
      pos++;
    }
  }
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  protected internal void get1BitLine([System.Runtime.InteropServices.In] System.Single[] _buffer, [System.Runtime.InteropServices.In] System.Int32 _offset, [System.Runtime.InteropServices.In] System.Int32 _linenr, [System.Runtime.InteropServices.In] System.Object _obj)
  {
    // BitsPerSample holds this tile's visible pixel count, which initTileInfo narrows for the
    // rightmost column; rows are packed eight pixels to a byte.
    TiffStripReaders.DelphiObject tile = _obj as TiffStripReaders.DelphiObject;
    System.Int32 width = tile.BitsPerSample;
    // Rounds up to whole bytes, e.g. width 10 gives (10 + 7) / 8 = 2 bytes per row.
    System.Int32 rowBytes = (width + 7) / 8;
    System.Byte[] row = new System.Byte[Math.Max(rowBytes, 0)];
    LorlaRel.NDK.DRAROVEL_FileTIFF_StripInfo64 strip = tile.StripInfos[0];
    // Every row has the same packed size, so row _linenr starts _linenr * rowBytes bytes after the
    // tile's pixel data.
    fileStream.Seek(strip.StripOffsets + (System.UInt32)(_linenr * rowBytes), Borland.Vcl.TSeekOrigin.soBeginning);
    fileStream.Read(ref row, rowBytes);
    System.Int32 byteIdx = 0;
    System.Int32 pos = _offset;
    // Bits are read most significant first: a set bit gives base + 1 and a clear bit gives base.
    System.Byte mask = 128;
    for (System.Int32 i = 0; i < width; i++)
    {
      if ((row[byteIdx] & mask) == mask)
        _buffer[pos] = (tile.Width + 1);
      else
        _buffer[pos] = (tile.Width);
      pos++;
      mask >>= 1;
      // After eight pixels the mask has shifted to zero, so the next byte is started.
      if (mask == 0)
      {
        byteIdx++;
        mask = 128;
      }
    }
  }
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  protected internal void get4BitLine([System.Runtime.InteropServices.In] System.Single[] _buffer, [System.Runtime.InteropServices.In] System.Int32 _offset, [System.Runtime.InteropServices.In] System.Int32 _linenr, [System.Runtime.InteropServices.In] System.Object _obj)
  {
    TiffStripReaders.DelphiObject tile = _obj as TiffStripReaders.DelphiObject;
    System.Int32 pos = _offset;
    System.Int32 width = tile.BitsPerSample;
    // Two pixels per byte, rounded up, e.g. width 5 gives 3 bytes per row.
    System.Int32 rowBytes = (width + 1) / 2;
    System.Byte[] row = new System.Byte[Math.Max(rowBytes, 0)];
    LorlaRel.NDK.DRAROVEL_FileTIFF_StripInfo64 strip = tile.StripInfos[0];
    fileStream.Seek(strip.StripOffsets + (System.UInt32)(_linenr * rowBytes), Borland.Vcl.TSeekOrigin.soBeginning);
    fileStream.Read(ref row, rowBytes);
    for (System.Int32 i = 0; i < width; i++)
    {
      // Even i shifts by 4 to take the high nibble and odd i takes the low nibble; for byte 0x3A,
      // pixel 0 is base + 3 and pixel 1 is base + 10.
      _buffer[pos] = (tile.Width + (row[i / 2] >> (((i & 1) ^ 1) << 2) & 15));
      pos++;
    }
  }
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  protected internal void get8BitLine([System.Runtime.InteropServices.In] System.Single[] _buffer, [System.Runtime.InteropServices.In] System.Int32 _offset, [System.Runtime.InteropServices.In] System.Int32 _linenr, [System.Runtime.InteropServices.In] System.Object _obj)
  {
    TiffStripReaders.DelphiObject tile = _obj as TiffStripReaders.DelphiObject;
    System.Int32 pos = _offset;
    System.Int32 width = tile.BitsPerSample;
    // One byte per pixel, so the row size and the row stride both equal the width.
    System.Byte[] row = new System.Byte[Math.Max(width, 0)];
    LorlaRel.NDK.DRAROVEL_FileTIFF_StripInfo64 strip = tile.StripInfos[0];
    fileStream.Seek(strip.StripOffsets + (System.UInt32)(_linenr * width), Borland.Vcl.TSeekOrigin.soBeginning);
    fileStream.Read(ref row, width);
    for (System.Int32 i = 0; i < width; i++)
    {
      _buffer[pos] = (tile.Width + row[i]);
      pos++;
    }
  }
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  protected internal void get16BitLine([System.Runtime.InteropServices.In] System.Single[] _buffer, [System.Runtime.InteropServices.In] System.Int32 _offset, [System.Runtime.InteropServices.In] System.Int32 _linenr, [System.Runtime.InteropServices.In] System.Object _obj)
  {
    TiffStripReaders.DelphiObject tile = _obj as TiffStripReaders.DelphiObject;
    System.Int32 pos = _offset;
    System.Int32 width = tile.BitsPerSample;
    // Two bytes per pixel, so width 88 needs 176 bytes per row.
    System.Int32 rowBytes = width << 1;
    System.Byte[] row = new System.Byte[Math.Max(rowBytes, 0)];
    LorlaRel.NDK.DRAROVEL_FileTIFF_StripInfo64 strip = tile.StripInfos[0];
    fileStream.Seek(strip.StripOffsets + (System.UInt32)(_linenr * rowBytes), Borland.Vcl.TSeekOrigin.soBeginning);
    fileStream.Read(ref row, rowBytes);
    for (System.Int32 i = 0; i < width; i++)
    {
      // Big-endian unsigned sample: bytes 0x01, 0x02 give 258, which is then added to the tile
      // base.
      _buffer[pos] = (tile.Width + (row[i << 1] << 8) + row[(i << 1) + 1]);
      pos++;
    }
  }
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  protected internal void getFloatLine([System.Runtime.InteropServices.In] System.Single[] _buffer, [System.Runtime.InteropServices.In] System.Int32 _offset, [System.Runtime.InteropServices.In] System.Int32 _linenr, [System.Runtime.InteropServices.In] System.Object _obj)
  {
    TiffStripReaders.DelphiObject tile = _obj as TiffStripReaders.DelphiObject;
    System.Int32 width = tile.BitsPerSample;
    System.Int32 rowBytes = width << 2;
    System.Byte[] row = new System.Byte[Math.Max(rowBytes, 0)];
    LorlaRel.NDK.DRAROVEL_FileTIFF_StripInfo64 strip = tile.StripInfos[0];
    // The row stride is the full TileWidth * 4 bytes, while only width values are read and
    // converted from that position.
    fileStream.Seek(strip.StripOffsets + (System.UInt32)(_linenr * (TileWidth << 2)), Borland.Vcl.TSeekOrigin.soBeginning);
    fileStream.Read(ref row, rowBytes);
    for (System.Int32 i = 0; i < width; i++)
    {
      // SwapSingle takes four big-endian bytes at 4 * i; no base value is added on this path.
      _buffer[_offset + i] = LorlaRel.NDK.Units.GisLayerPixel.SwapSingle(row, 4 * i);
    }
  }
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  protected internal void getLiteralRunsLineCF([System.Runtime.InteropServices.In] System.Single[] _buffer, [System.Runtime.InteropServices.In] System.Int32 _offset, [System.Runtime.InteropServices.In] System.Int32 _linenr, [System.Runtime.InteropServices.In] System.Object _obj)
  {
    // Decodes the tile's whole compressed strip from its start, skipping rows until it reaches
    // _linenr, because runs do not line up with row starts.
    TiffStripReaders.DelphiObject tile = _obj as TiffStripReaders.DelphiObject;
    System.Int32 pos = _offset;
    System.Int32 dataSize = (System.Int32)tile.StripInfos[0].StripByteCounts;
    System.Byte[] data = new System.Byte[Math.Max(dataSize, 0)];
    fileStream.Seek(tile.StripInfos[0].StripOffsets, Borland.Vcl.TSeekOrigin.soBeginning);
    fileStream.Read(ref data, dataSize);
    // Cells still to be written for the requested row; it starts at the tile's visible width, so
    // output never goes past it.
    System.Int32 remaining = tile.BitsPerSample;
    System.Int32 line = 0;
    System.Int32 readPos = 0;
    System.Int32 literalPos = readPos;
    System.Int32 count = 0;
    System.Int32 runLength;
    System.Int32 rest;
    System.Boolean literal;
    System.UInt16 value;
    // A marker byte above 127 starts a run of 256 - b no-data cells, e.g. 0xFE gives 2. Otherwise
    // b big-endian 16-bit literal values follow, e.g. 3 followed by 6 bytes.
    do
    {
      if (data[readPos] > 127)
      {
        runLength = 256 - data[readPos];
        readPos++;
        literal = false;
      }
      else
      {
        runLength = data[readPos];
        readPos++;
        literalPos = readPos;
        readPos += 2 * runLength;
        // Abort raises a silent exception, which lineToBuffer turns into a file-read
        // EGIS_Exception.
        if (readPos > dataSize)
          Borland.Vcl.Units.SysUtils.Abort();
        literal = true;
      }
      if (runLength > 0)
      {
        rest = runLength;
        // count accumulates cells belonging to the row currently being walked, including cells
        // carried over from earlier runs.
        count += rest;
        do
        {
          if (_linenr == line)
          {
            // Clips the output to the cells still missing from the requested row, so a run that
            // extends past the row's end is cut.
            if (count > remaining)
              count = remaining;
            if (!literal)
            {
              for (System.Int32 i = 0; i < count; i++)
              {
                _buffer[pos] = FNoDataValue;
                pos++;
              }
            }
            else
            {
              for (System.Int32 i = 0; i < count; i++)
              {
                value = data[literalPos];
                literalPos++;
                value <<= 8;
                value = (System.UInt16)(value | data[literalPos]);
                literalPos++;
                // The decoded 16-bit value is offset by the tile's base value.
                _buffer[pos] = (value + tile.Width);
                pos++;
              }
            }
            rest = 0;
            remaining -= count;
            count = 0;
          }
          else if (count >= TileWidth)
          {
            line++;
            count -= TileWidth;
            rest = count;
            // Skips the literal values that fell into earlier rows. For example, with TileWidth 4,
            // target row 1 and a 6-value literal run, count becomes 2 and literalPos moves 8
            // bytes, so the next pass emits values 5 and 6.
            literalPos += 2 * (runLength - rest);
          }
          else
            rest = 0;
        }
        while (rest > 0);
      }
    }
    while (remaining > 0 && readPos < dataSize);
  }
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  protected internal void getLiteralRunsLineD7([System.Runtime.InteropServices.In] System.Single[] _buffer, [System.Runtime.InteropServices.In] System.Int32 _offset, [System.Runtime.InteropServices.In] System.Int32 _linenr, [System.Runtime.InteropServices.In] System.Object _obj)
  {
    // Same run walk as getLiteralRunsLineCF, but each literal value is one byte, so the literal
    // skips and bounds checks count single bytes.
    TiffStripReaders.DelphiObject tile = _obj as TiffStripReaders.DelphiObject;
    System.Int32 pos = _offset;
    System.Int32 dataSize = (System.Int32)tile.StripInfos[0].StripByteCounts;
    System.Byte[] data = new System.Byte[Math.Max(dataSize, 0)];
    fileStream.Seek(tile.StripInfos[0].StripOffsets, Borland.Vcl.TSeekOrigin.soBeginning);
    fileStream.Read(ref data, dataSize);
    System.Int32 remaining = tile.BitsPerSample;
    System.Int32 line = 0;
    System.Int32 readPos = 0;
    System.Int32 literalPos = readPos;
    System.Int32 count = 0;
    System.Int32 runLength;
    System.Int32 rest;
    System.Boolean literal;
    do
    {
      if (data[readPos] > 127)
      {
        runLength = 256 - data[readPos];
        readPos++;
        literal = false;
      }
      else
      {
        runLength = data[readPos];
        readPos++;
        literalPos = readPos;
        readPos += runLength;
        if (readPos > dataSize)
          Borland.Vcl.Units.SysUtils.Abort();
        literal = true;
      }
      if (runLength > 0)
      {
        rest = runLength;
        count += rest;
        do
        {
          if (_linenr == line)
          {
            if (count > remaining)
              count = remaining;
            if (!literal)
            {
              for (System.Int32 i = 0; i < count; i++)
              {
                _buffer[pos] = FNoDataValue;
                pos++;
              }
            }
            else
            {
              for (System.Int32 i = 0; i < count; i++)
              {
                // Single-byte literal plus the tile base value.
                _buffer[pos] = (data[literalPos] + tile.Width);
                pos++;
                literalPos++;
              }
            }
            rest = 0;
            remaining -= count;
            count = 0;
          }
          else if (count >= TileWidth)
          {
            line++;
            count -= TileWidth;
            rest = count;
            // Skips the literal bytes already consumed by earlier rows, one byte per cell.
            literalPos += runLength - rest;
          }
          else
            rest = 0;
        }
        while (rest > 0);
      }
    }
    while (remaining > 0 && readPos < dataSize);
  }
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  protected internal void getLiteralRunsLineDF([System.Runtime.InteropServices.In] System.Single[] _buffer, [System.Runtime.InteropServices.In] System.Int32 _offset, [System.Runtime.InteropServices.In] System.Int32 _linenr, [System.Runtime.InteropServices.In] System.Object _obj)
  {
    // Run walk with no literal data: each marker byte alone decides both the run length and its
    // value.
    TiffStripReaders.DelphiObject tile = _obj as TiffStripReaders.DelphiObject;
    System.Int32 pos = _offset;
    System.Int32 dataSize = (System.Int32)tile.StripInfos[0].StripByteCounts;
    System.Byte[] data = new System.Byte[Math.Max(dataSize, 0)];
    fileStream.Seek(tile.StripInfos[0].StripOffsets, Borland.Vcl.TSeekOrigin.soBeginning);
    fileStream.Read(ref data, dataSize);
    System.Int32 remaining = tile.BitsPerSample;
    System.Int32 line = 0;
    System.Int32 readPos = 0;
    System.Int32 count = 0;
    System.Int32 runLength;
    System.Int32 rest;
    System.Single value;
    do
    {
      // A marker above 127 gives 256 - b no-data cells; a marker of 127 or less gives b cells of
      // the tile base value, e.g. 5 gives five base cells.
      if (data[readPos] > 127)
      {
        runLength = 256 - data[readPos];
        value = FNoDataValue;
      }
      else
      {
        runLength = data[readPos];
        value = (tile.Width);
      }
      // Each run costs exactly one byte, so readPos always advances by one.
      readPos++;
      if (runLength > 0)
      {
        rest = runLength;
        count += rest;
        do
        {
          if (_linenr == line)
          {
            if (count > remaining)
              count = remaining;
            for (System.Int32 i = 0; i < count; i++)
            {
              _buffer[pos] = value;
              pos++;
            }
            rest = 0;
            remaining -= count;
            count = 0;
          }
          else if (count >= TileWidth)
          {
            line++;
            count -= TileWidth;
            rest = count;
          }
          else
            rest = 0;
        }
        while (rest > 0);
      }
    }
    while (remaining > 0 && readPos < dataSize);
  }
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  protected internal void getLengthEcodedLine([System.Runtime.InteropServices.In] System.Single[] _buffer, [System.Runtime.InteropServices.In] System.Int32 _offset, [System.Runtime.InteropServices.In] System.Int32 _linenr, [System.Runtime.InteropServices.In] System.Object _obj)
  {
    // Each run is a one-byte count followed by a value whose size depends on the compression code:
    // 4 bytes for 224, 2 for 240, and 1 for the other codes routed here.
    TiffStripReaders.DelphiObject tile = _obj as TiffStripReaders.DelphiObject;
    System.Int32 valueBytes;
    switch (tile.Compression)
    {
      case 224:
        valueBytes = 4;
        break;
      case 240:
        valueBytes = 2;
        break;
      default:
        valueBytes = 1;
        break;
    }
    System.Int32 pos = _offset;
    System.Int32 remaining = tile.BitsPerSample;
    System.Int32 dataSize = (System.Int32)tile.StripInfos[0].StripByteCounts;
    System.Byte[] data = new System.Byte[Math.Max(dataSize, 0)];
    fileStream.Seek(tile.StripInfos[0].StripOffsets, Borland.Vcl.TSeekOrigin.soBeginning);
    fileStream.Read(ref data, dataSize);
    System.Int32 readPos = 0;
    System.Int32 line = 0;
    System.Int32 count = 0;
    System.Int32 runLength;
    System.Int32 rest;
    System.Int32 high;
    System.Int32 value;
    System.Int64 sum;
    do
    {
      runLength = data[readPos];
      readPos++;
      if (readPos >= dataSize)
        readPos = 0;
      high = data[readPos];
      readPos++;
      if (valueBytes >= 2)
      {
        high <<= 8;
        // The Int16 cast sign-extends the 16-bit value, so bytes 0xFF, 0xFE give -2.
        high = (System.Int16)(high | data[readPos]);
        readPos++;
        if (valueBytes == 4)
        {
          // The signed high 16 bits are joined with two more bytes, so bytes 0x00, 0x01, 0x00,
          // 0x02 give 65538.
          value = high << 16 | data[readPos] << 8 | data[readPos + 1];
          readPos += 2;
        }
        else
          value = high;
      }
      else
        value = high;

      if (runLength > 0)
      {
        rest = runLength;
        count += rest;
        do
        {
          if (_linenr == line)
          {
            // The base is added in 64-bit arithmetic and truncated to Int32; this happens only
            // when the run reaches the requested row.
            sum = (System.Int64)value + tile.Width;
            value = (System.Int32)sum;
            if (count > remaining)
              count = remaining;
            for (System.Int32 i = 0; i < count; i++)
            {
              _buffer[pos] = (value);
              pos++;
            }
            // Once the requested row has taken its cells, the rest of this run is not needed, so
            // the inner loop stops.
            rest = 0;
            remaining -= count;
            count = 0;
          }
          else if (count >= TileWidth)
          {
            line++;
            count -= TileWidth;
            rest = count;
          }
          else
            rest = 0;
        }
        while (rest != 0);
      }
    }
    while (remaining != 0 && readPos < dataSize);
  }
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  protected internal void get1BitCCITTRLELine([System.Runtime.InteropServices.In] System.Single[] _buffer, [System.Runtime.InteropServices.In] System.Int32 _offset, [System.Runtime.InteropServices.In] System.Int32 _linenr, [System.Runtime.InteropServices.In] System.Object _obj)
  {
    TiffStripReaders.DelphiObject tile = _obj as TiffStripReaders.DelphiObject;
    // Relies on the decoder that initDecoder attached to this column's tile; without one the
    // buffer segment keeps whatever it held before.
    if (tile.Decoder != null)
    {
      // The decoder produces one bit-packed row in its state's LineBuffer, which is then unpacked
      // like get1BitLine but across the full TileWidth.
      tile.Decoder.HuffmanRLEDecodeLine(_linenr);
      System.Byte[] row = tile.Decoder.DecodeState.LineBuffer;
      System.Int32 byteIdx = 0;
      System.Int32 pos = _offset;
      System.Byte mask = 128;
      for (System.Int32 i = 0; i < TileWidth; i++)
      {
        if ((row[byteIdx] & mask) == mask)
          _buffer[pos] = (tile.Width + 1);
        else
          _buffer[pos] = (tile.Width);
        pos++;
        mask >>= 1;
        if (mask == 0)
        {
          byteIdx++;
          mask = 128;
        }
      }
    }
  }
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  protected internal void lineToBuffer([System.Runtime.InteropServices.In] System.Int32 _linenr)
  {
    try
    {
      // Decoding is skipped when the requested row is already cached.
      if (CachedLine != _linenr)
      {
        // A nonzero remainder means a narrower tile closes the row after the full tiles.
        System.Int32 remainder = FBitWidth % TileWidth;
        // Worked example: TileWidth 256, FBitWidth 600, TileHeight 4, TilesAcross 3, row 9. The
        // tile row is 2, so firstTile is 6 and lastTile is 7; tile 8 then covers the remaining 88
        // pixels at offset 512, and tileLine is 1.
        System.Int32 firstTile = _linenr / TileHeight * TilesAcross;
        System.Int32 lastTile = firstTile + FBitWidth / TileWidth - 1;
        System.Int32 offset = 0;
        System.Int32 column = 0;
        System.Int32 tileLine = _linenr % TileHeight;
        for (System.Int32 tileIdx = firstTile; tileIdx <= lastTile; tileIdx++)
        {
          // initTileInfo must run first so the column object holds this tile's offsets, base value
          // and decode callback.
          initTileInfo(tileIdx);
          (tiles[column] as TiffStripReaders.DelphiObject).State(LineBuffer, offset, tileLine, tiles[column]);
          column++;
          offset += TileWidth;
        }
        if (remainder != 0)
        {
          initTileInfo(lastTile + 1);
          (tiles[column] as TiffStripReaders.DelphiObject).State(LineBuffer, offset, tileLine, tiles[column]);
        }
        // Set only after every tile decoded without error, so a failed row is decoded again on the
        // next request.
        CachedLine = _linenr;
      }
    }
    catch (System.Exception ex)
    {
      Borland.Delphi.Units.System.ExceptionObject = ex;
      // Any failure, including Abort from a decoder, is reported as a file-read error for Path.
      throw new LorlaRel.NDK.EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEREAD, Path, 0);
    }
  }
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  protected internal void initDecoder([System.Runtime.InteropServices.In] System.Int32 _tileIdx)
  {
    // Decoders belong to the per-column tile object, so an existing one is freed before a new one
    // is attached.
    TiffStripReaders.DelphiObject tile = tiles[_tileIdx % TilesAcross] as TiffStripReaders.DelphiObject;
    LorlaRel.NDK.DRAROVEL_FileTIFFDecodeState state = new LorlaRel.NDK.DRAROVEL_FileTIFFDecodeState();
    if (tile.Decoder != null)
    {
      System.Object decoder = tile.Decoder;
      LorlaRel.NDK.Units.GisDefs.FreeObject(ref decoder);
      tile.Decoder = decoder as LorlaRel.NDK.DRAROVEL_FileTIFFDecoder;
    }
    tile.Decoder = new LorlaRel.NDK.DRAROVEL_FileTIFFDecoder();
    state.Compression = LorlaRel.NDK.DRAROVEL_CompressionType.gisCompressionTypeCCITTHuffmanRLE;
    // The decoder reads from the layer's own data stream, which is shared with the other tile
    // decoders.
    state.TiffStream = fileStream as LorlaRel.NDK.DRAROVEL_FileStream;
    state.StripList = tile.StripInfos;
    state.RowsPerStrip = (System.UInt32)TileHeight;
    // One strip of TileHeight bit-packed rows; TileWidth 10 gives 2 bytes per row.
    state.RowBytes = (System.UInt32)((TileWidth + 7) / 8);
    state.RowPixels = (System.UInt32)TileWidth;
    state.TotalRowsNo = TileHeight;
    state.CurStrip = 0;
    // The state starts at strip 0 with CurStripLine -1, and SetUp is called only after the whole
    // state is assigned.
    state.CurStripLine = -1;
    tile.Decoder.DecodeState = state;
    tile.Decoder.SetUp();
  }
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  protected internal void initTileInfo([System.Runtime.InteropServices.In] System.Int32 _tileIdx)
  {
    System.Int16 rawShort = 0;
    System.UInt32 rawLong = 0;
    System.UInt32 rawLong8 = 0;
    System.Byte baseSize = 0;
    // The tile object is chosen by column, so it is reused by every tile row in that column.
    System.Int32 column = _tileIdx % TilesAcross;
    System.Int32 tileRight;
    TiffStripReaders.DelphiObject tile = tiles[column] as TiffStripReaders.DelphiObject;
    // Height stores the tile index last loaded into this object; the header is reread only when
    // that index or Flag shows it is not current.
    if (!tile.Flag || tile.Height != _tileIdx)
    {
      tile.Height = _tileIdx;
      // The visible width shrinks for a tile that crosses the right edge, e.g. FBitWidth 600,
      // TileWidth 256, column 2: 256 - (768 - 600) = 88.
      tileRight = (column + 1) * TileWidth;
      if (FBitWidth < tileRight)
        tile.BitsPerSample = TileWidth - (tileRight - FBitWidth);
      else
        tile.BitsPerSample = TileWidth;
      // Index entry for the tile: 100 + 8 * index. Both words are big-endian and doubled to get
      // byte units.
      tileIndexStream.Seek((100 + (_tileIdx << 3)), Borland.Vcl.TSeekOrigin.soBeginning);
      tileIndexStream.Read(ref rawLong, 4);
      tile.StripInfos[0].StripOffsets = (LorlaRel.NDK.Units.GisLayerPixel.SwapLongInt(rawLong) << 1);
      tileIndexStream.Read(ref rawLong, 4);
      tile.StripInfos[0].StripByteCounts = (LorlaRel.NDK.Units.GisLayerPixel.SwapLongInt(rawLong) << 1);
      // The tile begins with a 2-byte value followed by the compression byte at offset + 2.
      fileStream.Seek(tile.StripInfos[0].StripOffsets, Borland.Vcl.TSeekOrigin.soBeginning);
      fileStream.Read(ref rawShort, 2);
      rawShort = LorlaRel.NDK.Units.GisLayerPixel.SwapSmallInt(rawShort);
      fileStream.Seek(tile.StripInfos[0].StripOffsets + 2, Borland.Vcl.TSeekOrigin.soBeginning);
      fileStream.Read(ref tile.Compression, 1);
      // Each known compression code selects a decode callback; the callback is stored in the tile
      // and later run by lineToBuffer.
      if (PixelType == 1)
      {
        switch (tile.Compression)
        {
          case 0:
            tile.State = new Callbacks.ArrayFillCallback(this.getConstLine);
            break;
          case 1:
            tile.State = new Callbacks.ArrayFillCallback(this.get1BitLine);
            break;
          case 4:
            tile.State = new Callbacks.ArrayFillCallback(this.get4BitLine);
            break;
          case 8:
            tile.State = new Callbacks.ArrayFillCallback(this.get8BitLine);
            break;
          case 16:
            tile.State = new Callbacks.ArrayFillCallback(this.get16BitLine);
            break;
          case 207:
            tile.State = new Callbacks.ArrayFillCallback(this.getLiteralRunsLineCF);
            break;
          case 215:
            tile.State = new Callbacks.ArrayFillCallback(this.getLiteralRunsLineD7);
            break;
          case 223:
            tile.State = new Callbacks.ArrayFillCallback(this.getLiteralRunsLineDF);
            break;
          case 224:
          case 240:
          case 248:
          case 252:
            tile.State = new Callbacks.ArrayFillCallback(this.getLengthEcodedLine);
            break;
          case 255:
            tile.State = new Callbacks.ArrayFillCallback(this.get1BitCCITTRLELine);
            break;
          // An unknown code is decoded as a constant tile and reset to 0, so later checks in this
          // method see 0.
          default:
            tile.State = new Callbacks.ArrayFillCallback(this.getConstLine);
            tile.Compression = 0;
            break;
        }
        // For the last column, or for tiles near the bottom rows, the compression code is tallied
        // in the shared static GisLayerADF tables.
        if (_tileIdx % TilesAcross == TilesAcross - 1 || (_tileIdx + 1) / TilesAcross >= FBitHeight / 4 - 2)
        {
          System.Int32 slot = 0;
          do
          {
            // The search stops at the first slot holding 51 or holding this code.
            if (LorlaRel.NDK.Units.GisLayerADF.FillPattern[slot] == 51 || tile.Compression == LorlaRel.NDK.Units.GisLayerADF.FillPattern[slot])
              break;
            slot++;
          }
          while (slot != 16);
          if (LorlaRel.NDK.Units.GisLayerADF.FillPattern[slot] == 51)
          {
            // A slot holding 51 is claimed for this code with a count of 1; a slot already holding
            // the code has its count raised.
            LorlaRel.NDK.Units.GisLayerADF.FillPattern[slot] = tile.Compression;
            LorlaRel.NDK.Units.GisLayerADF.FillValues[slot] = 1;
          }
          else
            LorlaRel.NDK.Units.GisLayerADF.FillValues[slot]++;
        }
        // The next header byte gives the size of the big-endian base value; 127 is read as 4, 0
        // means base 0, and unknown sizes also count as 4 without reading anything.
        fileStream.Read(ref baseSize, 1);
        if (baseSize == 127)
          baseSize = 4;
        switch (baseSize)
        {
          case 0:
            tile.Width = 0;
            break;
          case 1:
            tile.Width = 0;
            fileStream.Read(ref tile.Width, 1);
            break;
          case 2:
            fileStream.Read(ref rawShort, 2);
            tile.Width = LorlaRel.NDK.Units.GisLayerPixel.SwapSmallInt(rawShort);
            break;
          case 4:
            fileStream.Read(ref rawLong, 4);
            tile.Width = (System.Int32)LorlaRel.NDK.Units.GisLayerPixel.SwapLongInt(rawLong);
            break;
          case 8:
            fileStream.Read(ref rawLong8, 4);
            tile.Width = (System.Int32)LorlaRel.NDK.Units.GisLayerPixel.SwapLongInt(rawLong8);
            break;
          default:
            baseSize = 4;
            break;
        }
        // Moves the strip start past the header, 4 + baseSize bytes, and cuts the byte count by 2
        // + baseSize; baseSize 2 moves the offset by 6.
        tile.StripInfos[0].StripByteCounts -= 2 + (System.Int64)baseSize;
        tile.StripInfos[0].StripOffsets += 4 + (System.Int64)baseSize;
        tile.Flag = true;
        // The decoder is set up only after the offsets above are final, because it copies
        // StripInfos.
        if (tile.Compression == 255)
          initDecoder(_tileIdx);
      }
      else
      {
        tile.State = new Callbacks.ArrayFillCallback(this.getFloatLine);
        // Float tiles skip only a 2-byte prefix and carry no base value.
        tile.StripInfos[0].StripOffsets += 2;
        tile.Flag = true;
      }
    }
  }
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  protected internal override unsafe void setUp()
  {
    // A missing file leaves the layer with this zero extent rather than failing at once.
    LorlaRel.NDK.DRAROVEL_Extent emptyExtent = LorlaRel.NDK.Units.GisDefs.GisExtent(0, 0, 0, 0);
    LorlaRel.NDK.DRAROVEL_Extent extent = new LorlaRel.NDK.DRAROVEL_Extent();
    System.String ext;
    System.String dir = null;
    System.String fileName;
    System.UInt32 cellType = 0;
    System.UInt32 headerValue = 0;
    try
    {
      ext = LorlaRel.NDK.Units.GisDefs.GetFileExt(Path);
      // dir is assigned only in this branch. When Path's extension matches, Path is replaced by a
      // fixed file name in the same directory, and a trailing backslash is added first if missing.
      if (Borland.Delphi.Units.System.CompareStrings(ext, Strings.ResourceStrings.ResolveString(373156)) == 0)
      {
        dir = LorlaRel.NDK.Units.GisDefs.GetFileDir(Path);
        if (dir[LorlaRel.NDK.Units.GisDefs.StringLast(dir) - 1] != '\\')
          dir += Strings.ResourceStrings.ResolveString(373168);
        Path = dir + Strings.ResourceStrings.ResolveString(373174);
      }
      fileName = dir + Strings.ResourceStrings.ResolveString(373200);
      if (LorlaRel.NDK.Units.GisDefs.SafeFileExists(fileName))
      {
        try
        {
          // Header file: the cell type is a big-endian 32-bit value at byte 16; the cell sizes are
          // at byte 256; the tile geometry is at byte 288.
          fileStream = new LorlaRel.NDK.DRAROVEL_BufferedFileStream(fileName, LorlaRel.NDK.DRAROVEL_StreamMode.gisStreamRead);
          fileStream.Seek(16, Borland.Vcl.TSeekOrigin.soBeginning);
          fileStream.Read(ref cellType, 4);
          PixelType = LorlaRel.NDK.Units.GisLayerPixel.SwapLongInt(cellType);
          if (PixelType == 1)
          {
            // Sentinel for cell type 1; GetRawLine treats any value at or below FNoDataValue as no
            // data.
            FNoDataValue = -2.1474836E+09f;
          }
          else
            if (PixelType == 2)
            {
              FNoDataValue = System.Single.MinValue;
            }
            else
            {
              Borland.Vcl.Units.SysUtils.Abort();
            }

          Params.Pixel.GridNoValue = FNoDataValue;
          // Entry 0 of each colour transparency table is flagged.
          redTransp[0] = true;
          greenTransp[0] = true;
          blueTransp[0] = true;
          fileStream.Seek(256, Borland.Vcl.TSeekOrigin.soBeginning);
          scaleX = readDoubleBE();
          // The Y cell size is negated, which is why FBitHeight divides by -scaleY.
          scaleY = -readDoubleBE();
          fileStream.Seek(288, Borland.Vcl.TSeekOrigin.soBeginning);
          fileStream.Read(ref headerValue, 4);
          TilesAcross = (System.Int32)LorlaRel.NDK.Units.GisLayerPixel.SwapLongInt(headerValue);
          fileStream.Read(ref headerValue, 4);
          HeaderReserved = (System.Int32)LorlaRel.NDK.Units.GisLayerPixel.SwapLongInt(headerValue);
          fileStream.Read(ref headerValue, 4);
          TileWidth = (System.Int32)LorlaRel.NDK.Units.GisLayerPixel.SwapLongInt(headerValue);
          // One 32-bit word between TileWidth and TileHeight is read and not kept.
          fileStream.Read(ref headerValue, 4);
          fileStream.Read(ref headerValue, 4);
          TileHeight = (System.Int32)LorlaRel.NDK.Units.GisLayerPixel.SwapLongInt(headerValue);
        }
        finally
        {
          // The header stream is released even if reading failed, and fileStream is reassigned
          // from the reference FreeObject received.
          System.Object headerStream = fileStream;
          LorlaRel.NDK.Units.GisDefs.FreeObject(ref headerStream);
          fileStream = headerStream as Borland.Vcl.TStream;
        }
      }
      else
      {
        Extent = emptyExtent;
      }
      fileName = dir + Strings.ResourceStrings.ResolveString(373218);
      if (LorlaRel.NDK.Units.GisDefs.SafeFileExists(fileName))
      {
        try
        {
          fileStream = new LorlaRel.NDK.DRAROVEL_FileStream(fileName, FILE_MODE_READ);
          // The statistics file starts with big-endian minimum and maximum doubles, narrowed to
          // Single.
          FMinZ = (System.Single)readDoubleBE();
          FMaxZ = (System.Single)readDoubleBE();
        }
        finally
        {
          System.Object statsStream = fileStream;
          LorlaRel.NDK.Units.GisDefs.FreeObject(ref statsStream);
          fileStream = statsStream as Borland.Vcl.TStream;
        }
      }
      else
      {
        Extent = emptyExtent;
      }
      fileName = dir + Strings.ResourceStrings.ResolveString(373236);
      if (LorlaRel.NDK.Units.GisDefs.SafeFileExists(fileName))
      {
        try
        {
          try
          {
            fileStream = new LorlaRel.NDK.DRAROVEL_FileStream(fileName, FILE_MODE_READ);
            // The bounds file holds XMin, YMin, XMax and YMax as big-endian doubles.
            extent.XMin = readDoubleBE();
            extent.YMin = readDoubleBE();
            extent.XMax = readDoubleBE();
            extent.YMax = readDoubleBE();
            setExtent(extent);
          }
          finally
          {
            System.Object boundsStream = fileStream;
            LorlaRel.NDK.Units.GisDefs.FreeObject(ref boundsStream);
            fileStream = boundsStream as Borland.Vcl.TStream;
          }
        }
        catch (System.Exception ex)
        {
          Borland.Delphi.Units.System.ExceptionObject = ex;
          scaleX = 0;
          scaleY = 0;
          FExtent = emptyExtent;
          Borland.Delphi.Units.System.ExceptionObject = null;
        }
      }
      else
      {
        Extent = emptyExtent;
      }
      fileName = dir + Strings.ResourceStrings.ResolveString(373260);
      dataFilePath = dir + Strings.ResourceStrings.ResolveString(373286);
      // Both files must exist; the two streams and the per-column tile objects stay open for later
      // row decoding.
      if (LorlaRel.NDK.Units.GisDefs.SafeFileExists(fileName) && LorlaRel.NDK.Units.GisDefs.SafeFileExists(dataFilePath))
      {
        try
        {
          fileStream = new LorlaRel.NDK.DRAROVEL_FileStream(fileName, FILE_MODE_READ);
          tileIndexStream = new LorlaRel.NDK.DRAROVEL_FileStream(dataFilePath, FILE_MODE_READ);
          tiles = new Borland.Vcl.TList();
          for (System.Int32 i = 0; i < TilesAcross; i++)
          {
            tiles.Add(new TiffStripReaders.DelphiObject());
          }
        }
        catch (System.Exception ex)
        {
          Borland.Delphi.Units.System.ExceptionObject = ex;
          Borland.Vcl.Units.SysUtils.Abort();
        }
      }
      else
      {
        Extent = emptyExtent;
      }
      // Output lines are 24-bit RGB with no palette.
      realBitCount = 24;
      colorsNo = 0;
      bitmapInfo.bmiHeader.biSize = (System.UInt32)sizeof(Borland.Vcl.tagBITMAPINFOHEADER);
      bitmapInfo.bmiHeader.biWidth = 0;
      bitmapInfo.bmiHeader.biHeight = 0;
      bitmapInfo.bmiHeader.biPlanes = 1;
      bitmapInfo.bmiHeader.biBitCount = 24;
      bitmapInfo.bmiHeader.biCompression = 0;
      bitmapInfo.bmiHeader.biSizeImage = 0;
      bitmapInfo.bmiHeader.biXPelsPerMeter = 0;
      bitmapInfo.bmiHeader.biYPelsPerMeter = 0;
      bitmapInfo.bmiHeader.biClrUsed = 0;
      bitmapInfo.bmiHeader.biClrImportant = 0;
      intBitCount = 24;
      // Zero scale means the header or bounds could not be read; dividing by it below would be
      // meaningless.
      if (scaleX == 0 || scaleY == 0)
        Borland.Vcl.Units.SysUtils.Abort();
      // Pixel counts come from extent divided by cell size, e.g. an extent 600 wide with scaleX 1
      // gives FBitWidth 600.
      FBitHeight = (System.Int32)Math.Round((FExtent.YMax - FExtent.YMin) / -scaleY);
      FBitWidth = (System.Int32)Math.Round((FExtent.XMax - FExtent.XMin) / scaleX);
      // For 24 bits this equals FBitWidth * 3, e.g. (600 * 24 + 7) / 8 = 1800.
      realLineWidth = (FBitWidth * realBitCount + 7) / 8;
      intLineWidth = FBitWidth * 3;
      if (TileWidth <= 0 || TileHeight <= 0 || TilesAcross <= 0)
        Borland.Vcl.Units.SysUtils.Abort();
      // The tile row must cover every pixel and fit in Int32; the product is computed in Int64 so
      // an overflow cannot slip through.
      if ((System.Int64)TilesAcross * TileWidth > System.Int32.MaxValue || (System.Int64)TilesAcross * TileWidth < FBitWidth)
        Borland.Vcl.Units.SysUtils.Abort();
      System.Int32 bufferSize = TilesAcross * TileWidth;
      System.Single[] newBuffer = new System.Single[Math.Max(bufferSize, 0)];
      // Old row contents are copied up to the shorter length, but CachedLine is reset anyway, so
      // the next request decodes again.
      if (bufferSize > 0 && LineBuffer != null)
      {
        System.Int32 copyCount = Math.Min(LineBuffer.Length, bufferSize);
        if (copyCount > 0)
          System.Array.Copy(LineBuffer, newBuffer, copyCount);
      }
      LineBuffer = newBuffer;
      CachedLine = -1;
      // A zero range is taken to mean no statistics, so the range is reset to extreme values and
      // prepareMinMaxZ scans sample rows.
      if (FMaxZ == 0 && FMinZ == 0)
      {
        FMaxZ = -3.4E+38f;
        FMinZ = 3.4E+38f;
        prepareMinMaxZ(-1);
      }
      // The base setup runs only after the dimensions, scale and value range are known.
      base.setUp();
      if (LorlaRel.NDK.Units.GisDefs.SafeFileExists(Path))
        FAge = (System.DateTime)LorlaRel.NDK.Units.GisDefs.GisFileAge(Path);
      System.Object[] infoArgs = new System.Object[2];
      infoArgs[0] = FBitWidth;
      infoArgs[1] = FBitHeight;
      // The info text is built from width and height, then a suffix is chosen by PixelType.
      FFileInfo = Borland.Vcl.Units.SysUtils.Format(Strings.ResourceStrings.ResolveString(373314), infoArgs);
      if (PixelType == 1)
        FFileInfo += Strings.ResourceStrings.ResolveString(373392);
      else
        FFileInfo += Strings.ResourceStrings.ResolveString(373412);
    }
    catch (System.Exception ex)
    {
      Borland.Delphi.Units.System.ExceptionObject = ex;
      throw new LorlaRel.NDK.EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEREAD, Path, 0);
    }
  }
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  protected internal override System.Int32 GetRawLine(ref System.Byte[] _buffer, [System.Runtime.InteropServices.In] System.Int32 _offset, [System.Runtime.InteropServices.In] System.Int32 _linenr, [System.Runtime.InteropServices.In] System.Int32 _start, [System.Runtime.InteropServices.In] System.Int32 _bytes)
  {
    Borland.Vcl.TColor color;
    // _start and _bytes count bytes at three per pixel. For _start 30 and _bytes 15: first is 10
    // and last is 15, the loop writes pixels 10 to 13, and pixel 14 is written after the loop.
    System.Int32 last = _bytes / 3;
    if (CachedLine != _linenr)
      lineToBuffer(_linenr);
    System.Int32 first = _start / 3;
    System.Int32 pos = 0;
    last += first;
    for (System.Int32 i = first; i <= last - 2; i++)
    {
      // No-data pixels take colorNoData and set makeTransparent for the whole layer.
      if (LineBuffer[i] <= FNoDataValue)
      {
        color = colorNoData;
        _buffer[_offset + pos] = (System.Byte)(System.Int32)color;
        _buffer[_offset + pos + 1] = (System.Byte)((System.Int32)color >> 8);
        _buffer[_offset + pos + 2] = (System.Byte)((System.Int32)color >> 16);
        makeTransparent = true;
      }
      else
      {
        color = GetColorRamp(LineBuffer[i]);
        // The colour's three low bytes are written lowest first.
        _buffer[_offset + pos] = (System.Byte)(System.Int32)color;
        _buffer[_offset + pos + 1] = (System.Byte)((System.Int32)color >> 8);
        _buffer[_offset + pos + 2] = (System.Byte)((System.Int32)color >> 16);
      }
      pos += 3;
    }
    if (LineBuffer[last - 1] <= FNoDataValue)
    {
      color = colorNoData;
      makeTransparent = true;
    }
    else
    {
      color = GetColorRamp(LineBuffer[last - 1]);
    }
    // Writes the final pixel, the one the loop stops short of.
    _buffer[_offset + pos] = (System.Byte)((System.Int32)color & 255);
    _buffer[_offset + pos + 1] = (System.Byte)(((System.Int32)color >> 8) & 255);
    _buffer[_offset + pos + 2] = (System.Byte)(((System.Int32)color >> 16) & 255);
    return _bytes;
  }
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  protected internal override System.Boolean ContainsPoint([System.Runtime.InteropServices.In] Borland.Vcl.TPoint _pt, [System.Runtime.InteropServices.In] System.Double[] _ar)
  {
    // Only column X of row Y is read; the result is always true, and the out-array receives the
    // grid value.
    if (CachedLine != _pt.Y)
      lineToBuffer(_pt.Y);
    _ar[0] = LineBuffer[_pt.X];
    return true;
  }
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  protected internal override System.Int32 GetGridValues(ref System.Single[] _buffer, [System.Runtime.InteropServices.In] System.Int32 _linenr, [System.Runtime.InteropServices.In] System.Int32 _startIdx, [System.Runtime.InteropServices.In] System.Int32 _count)
  {
    System.Int32 result = 0;
    // A row outside the grid copies nothing and returns 0.
    if (_linenr < 0 || _linenr > FBitHeight)
      return result;
    result = _count;
    if (CachedLine != _linenr)
      lineToBuffer(_linenr);
    for (System.Int32 i = 0; i < _count; i++)
    {
      // Copies _count values starting at _startIdx from the cached row.
      _buffer[i] = LineBuffer[i + _startIdx];
    }
    return result;
  }
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  protected internal void prepareMinMaxZ([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue(-1d)] System.Double _zoom)
  {
    System.Int32 rowBytes = FBitWidth << 2;
    System.Double lines;
    if (_zoom > 0 && _zoom <= 1)
    {
      // A zoom in (0, 1] samples that share of the rows, at least one row; otherwise up to 200
      // rows are sampled.
      lines = (System.Int64)Math.Round(FBitHeight * _zoom);
      if (lines == 0)
        lines = 1;
    }
    else if (200 > FBitHeight)
    {
      lines = FBitHeight;
    }
    else
    {
      lines = 200;
    }
    // Rows are picked evenly: height 1000 with 200 lines gives step 0.2, so every fifth row
    // crosses the threshold of 1.
    System.Double step = lines / FBitHeight;
    System.Double accumulator = step / 2;
    for (System.Int32 row = 0; row < FBitHeight; row++)
    {
      accumulator += step;
      if (accumulator >= 1)
      {
        accumulator--;
        // Reads FBitWidth 4-byte values straight from fileStream at a row stride of FBitWidth * 4
        // bytes.
        fileStream.Seek(rowBytes * row, Borland.Vcl.TSeekOrigin.soBeginning);
        for (System.Int32 i = 0; i < FBitWidth; i++)
        {
          fileStream.Read(ref LineBuffer[i], 4);
        }
        if (SwapBytes)
          swapLineBuffer(this);
        for (System.Int32 i = 0; i < FBitWidth; i++)
        {
          // Values exactly equal to FNoDataValue are left out of the range.
          if (LineBuffer[i] != FNoDataValue)
          {
            if (LineBuffer[i] < FMinZ)
              FMinZ = LineBuffer[i];
            if (LineBuffer[i] > FMaxZ)
              FMaxZ = LineBuffer[i];
          }
        }
      }
    }
  }
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  private static void swapLineBuffer([System.Runtime.InteropServices.In] DRAROVEL_LayerADF _layer)
  {
    // Swaps only the first FBitWidth entries, the part prepareMinMaxZ filled.
    for (System.Int32 i = 0; i < _layer.FBitWidth; i++)
    {
      _layer.LineBuffer[i] = LorlaRel.NDK.Units.GisLayerPixel.SwapSingle(_layer.LineBuffer[i]);
    }
  }
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  protected internal override void doDestroy()
  {
    // Streams, tiles and decoders are released before the base teardown.
    Dormant();
    base.doDestroy();
  }
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public DRAROVEL_LayerADF()
    : base()
  {
    // Marks the layer as a persistent, native single-band grid image.
    FSubType |= LorlaRel.NDK.DRAROVEL_LayerSubType.gisLayerSubTypePersistent;
    FIsGridImage = true;
    FIsNativeGridImage = true;
    FBandsCount = 1;
  }
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public override void Alive()
  {
    // A GridNoValue of 32768 is replaced by the sentinel for the current PixelType, keeping the
    // parameter in step with FNoDataValue.
    if (Params.Pixel.GridNoValue == 32768.0F)
    {
      if (PixelType == 1)
      {
        FNoDataValue = -2.1474836E+09f;
      }
      else
      {
        FNoDataValue = System.Single.MinValue;
      }
      Params.Pixel.GridNoValue = FNoDataValue;
    }
    // Reopens only when Dormant has released the data stream; here the data stream comes from
    // Path, and new tile objects force every tile header to be read again.
    if (fileStream == null)
    {
      fileStream = new LorlaRel.NDK.DRAROVEL_FileStream(Path, FILE_MODE_READ);
      tileIndexStream = new LorlaRel.NDK.DRAROVEL_FileStream(dataFilePath, FILE_MODE_READ);
      tiles = new Borland.Vcl.TList();
      for (System.Int32 i = 0; i < TilesAcross; i++)
      {
        tiles.Add(new TiffStripReaders.DelphiObject());
      }
    }
  }
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public override void Dormant()
  {
    // fileStream guards the release; each tile's decoder is freed before the tile, then the list,
    // the index stream and the data stream.
    if (fileStream != null)
    {
      for (System.Int32 i = TilesAcross - 1; i >= 0; i--)
      {
        TiffStripReaders.DelphiObject tile = tiles[i] as TiffStripReaders.DelphiObject;
        if (tile.Decoder != null)
        {
          System.Object decoder = tile.Decoder;
          LorlaRel.NDK.Units.GisDefs.FreeObject(ref decoder);
          tile.Decoder = decoder as LorlaRel.NDK.DRAROVEL_FileTIFFDecoder;
        }
        System.Object tileObject = tile;
        LorlaRel.NDK.Units.GisDefs.FreeObject(ref tileObject);
      }
      System.Object tileList = tiles;
      LorlaRel.NDK.Units.GisDefs.FreeObject(ref tileList);
      tiles = tileList as Borland.Vcl.TList;
      System.Object indexStream = tileIndexStream;
      LorlaRel.NDK.Units.GisDefs.FreeObject(ref indexStream);
      tileIndexStream = indexStream as Borland.Vcl.TFileStream;
      System.Object dataStream = fileStream;
      LorlaRel.NDK.Units.GisDefs.FreeObject(ref dataStream);
      fileStream = dataStream as Borland.Vcl.TStream;
    }
  }
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  static DRAROVEL_LayerADF()
  {
    // Runs GisLayerADF's class constructor so its shared tables, such as FillPattern and
    // FillValues, are ready before initTileInfo uses them.
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisLayerADF).TypeHandle);
  }
}
}
