/*
 * Writes a raster image as a GeoTIFF file, uncompressed or LZW-compressed, from bitmap tiles
 * passed to Write. The constructor writes the 8-byte header and a block of fixed values
 * (resolution rationals, a bits-per-sample triple and software text), so pixel data starts right
 * after them. Write copies each tile's scanlines into managed arrays and hands them to writeLine.
 * writeLine either seeks to the row's place in one uncompressed strip, or runs the row through the
 * LZW coder (CompressBlock, Compress, OutputCode) and appends the codes while recording each
 * tile's offset and byte count. doDestroy must come last: it appends the palette, tile tables and
 * geo tags, writes the sorted image directory and patches its offset into the header, editing the
 * shared GisFileTIFF.ActiveDecoder.Tags table in place through FindTag.
 */
using System;
using Borland.Vcl;
using LorlaRel.NDK.Units;

namespace LorlaRel.NDK
{
	/// <summary>
	/// One instance writes one file and keeps its per-file state in the fields below. The tag table
	/// and the two resolution values are static members of GisFileTIFF, so every instance shares
	/// them.
	/// </summary>
	[global::Borland.Delphi.TUnitName("LorlaRel.NDK.GisFileTIFF")]
	public class DRAROVEL_FileTIFF : global::LorlaRel.NDK.DRAROVEL_FilePixel
	{
		/// <summary>
		/// Taken from the sub-format in the constructor. LZW switches writeLine to the coder and
		/// makes doDestroy emit the compressed tag set.
		/// </summary>
		internal DRAROVEL_CompressionType compression;
		/// <summary>
		/// Only the full constructor sets this; with the other constructors it stays false and
		/// doDestroy frees resources without writing any directory.
		/// </summary>
		internal bool writeTags;
		/// <summary>
		/// File offset where pixel data begins, byte 38 after the fixed header block. Uncompressed
		/// rows are placed relative to it, and it becomes StripOffsets for single-strip output.
		/// </summary>
		internal uint dataOffset;
		/// <summary>
		/// Offset of the XResolution rational, byte 8, used as that tag's value in doDestroy.
		/// </summary>
		internal uint headerEnd;
		/// <summary>
		/// Offset of the YResolution rational, byte 16.
		/// </summary>
		internal uint yResolutionOffset;
		/// <summary>
		/// Offset of the 8 bytes of software text, byte 30.
		/// </summary>
		internal uint softwareOffset;
		/// <summary>
		/// Set by WriteDirectory and copied into header bytes 4 to 7 as the first directory offset.
		/// </summary>
		internal uint ifdPosition;
		/// <summary>
		/// Offset 24, where the constructor wrote three 16-bit 8s; 24-bit images point
		/// BitsPerSample here.
		/// </summary>
		internal uint bitsOffset;
		/// <summary>
		/// Map extent given to the constructor, used for the tiepoint and the pixel scale.
		/// </summary>
		internal DRAROVEL_Extent extent;
		internal global::Borland.Vcl.tagPALETTEENTRY[] palette;
		/// <summary>
		/// Set once the palette has been read from the first 8-bit or 4-bit tile; it adds the
		/// ColorMap entry to the directory and lets doDestroy drop the palette.
		/// </summary>
		internal bool paletteWritten;
		/// <summary>
		/// Set whenever LZW is set up, but tile tags are written only when there is more than one
		/// tile.
		/// </summary>
		internal bool isTiled;
		internal byte[] rowBuffer;
		/// <summary>
		/// Sized from the first tile passed to Write and reused for every later tile.
		/// </summary>
		internal global::Borland.Vcl.TBitmap tileBitmap;
		
		protected internal global::LorlaRel.NDK.DRAROVEL_FileStream fileStream;
		
		protected internal int bitLineWidth;
		
		/// <summary>
		/// Bytes per full image row with no padding, which is also the row stride of the
		/// uncompressed strip.
		/// </summary>
		protected internal int byteLineWidth;
		
		/// <summary>
		/// Zero until the first Write, so a nonzero value shows that one-time setup has run.
		/// </summary>
		protected internal int byteTileWidth;
		
		/// <summary>
		/// Byte length of the row being written after clipping. SwapRedBlue and CompressBlock read
		/// it as the row size, so it must be set before writeLine is called.
		/// </summary>
		protected internal int byteRTileWidth;
		
		/// <summary>
		/// Exists only with LZW when there is one tile row and several tile columns; tiles are
		/// collected side by side here and then written as one strip.
		/// </summary>
		protected internal global::Borland.Vcl.TBitmap workBmp;
		
		/// <summary>
		/// Pixel column in workBmp where the next tile is copied.
		/// </summary>
		protected internal int workIdx;
		
		/// <summary>
		/// LZW coder state that lasts across rows and tiles; created on the first LZW Write.
		/// </summary>
		protected internal DRAROVEL_FileTIFFLZWCompRecord lzwRecord;
		
		/// <summary>
		/// Runs the LZW coder over one row and returns how many bytes it put into
		/// lzwRecord.outBuff, counted from index 0 because holder.Distance starts at 0. Mode 0
		/// starts a new tile: it resets the bit packer, sets 9-bit codes and lets Compress emit a
		/// clear code first. Mode 2 takes no data and emits the pending prefix and the end code.
		/// Any other mode continues the current tile with a new row. Bytes still staged in the
		/// accumulator are counted only by the later call that flushes them.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal int CompressBlock(byte[] data, int count, int mode)
		{
			global::App.Offsets.OffsetHolder holder;
			holder.Distance = 0;
			int result;
			try
			{
				switch (mode)
				{
					case 0:
					{
						lzwRecord.inData = data;
						// outBuff is allocated only once, at 15 times the first row's byte count
						// plus one 254-byte staged batch, and is then reused. For example, a
						// 3000-byte row gives 45254 bytes.
						// Later rows must not produce more than that.
						if (lzwRecord.outBuff == null)
						{
							DRAROVEL_FileTIFFLZWCompRecord record = lzwRecord;
							byte[] oldBuff = record.outBuff;
							int newLength = 15 * count + 254;
							int allocLength = newLength;
							// If 15 * count + 254 is negative the buffer is allocated empty rather
							// than throwing.
							if (newLength < 0)
							{
								allocLength = 0;
							}
							byte[] newBuff = new byte[allocLength];
							if (newLength > 0 && oldBuff != null)
							{
								int copyLength;
								if ((copyLength = oldBuff.Length) > newLength)
								{
									copyLength = newLength;
								}
								if (copyLength > 0)
								{
									global::System.Array.Copy(oldBuff, newBuff, copyLength);
								}
							}
							record.outBuff = newBuff;
						}
						// The bit packer is cleared because padding after the previous tile's end
						// code can leave currBits below zero.
						lzwRecord.currAccum = 0;
						lzwRecord.currBits = 0;
						lzwRecord.countDown = count;
						lzwRecord.freeEnt = 0;
						lzwRecord.inPos = 0;
						// Nine starting bits make Compress use 256 as the clear code and 257 as
						// the end code, the TIFF LZW values for 8-bit input.
						lzwRecord.initBits = 9;
						Compress(ref holder, this, 0);
						break;
					}
					
					case 2:
					{
						Compress(ref holder, this, mode);
						break;
					}
					
					default:
					{
						// Only the data, count and read position are replaced; PrefixCode, the
						// hash table and the code width carry over, so one tile stays a single LZW
						// stream.
						lzwRecord.countDown = count;
						lzwRecord.inData = data;
						lzwRecord.inPos = 0;
						Compress(ref holder, this, 1);
						break;
					}
				}
			}
			finally
			{
				result = holder.Distance;
			}
			return result;
		}
		
		/// <summary>
		/// Writes one scanline and returns what fileStream.Write returned for the final write, or 0
		/// when nothing is written there. _start is the row's first pixel column and _bytes its
		/// pixel count. The byte count written comes from byteRTileWidth, which Write or
		/// AppendToWorkBitmap set beforehand.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override int writeLine([global::System.Runtime.InteropServices.In()] byte[] _buffer, [global::System.Runtime.InteropServices.In()] int _linenr, [global::System.Runtime.InteropServices.In()] int _start, [global::System.Runtime.InteropServices.In()] int _bytes)
		{
			global::App.TiffLineBuffers.ByteBuffer2 buffer;
			buffer.Length = _bytes;
			buffer.Data = _buffer;
			int written;
			int startOffset;
			uint position;
			int result = 0;
			startOffset = 0;
			try
			{
				byte[] output;
				int rowInTile;

				global::Borland.Vcl.TPixelFormat format = FPixelFormat;
				
				// Converts the pixel column into a byte offset in the row: 4-bit packs two pixels
				// per byte and 1-bit eight, rounding up, so column 64 becomes byte 32 or byte 8.
				switch (format)
				{
					case global::Borland.Vcl.TPixelFormat.
						pf8bit:
					{
						startOffset = _start;
						break;
					}
					
					case global::Borland.Vcl.TPixelFormat.
						pf4bit:
					{
						startOffset = (_start + 1) / 2;
						break;
					}
					
					case global::Borland.Vcl.TPixelFormat.
						pf1bit:
					{
						startOffset = (_start + 7) / 8;
						break;
					}
					
					default:
					{
						if (format == global::Borland.Vcl.TPixelFormat.pf24bit)
						{
							// Bitmap scanlines store each pixel as blue, green, red; swapping
							// gives the red, green, blue order TIFF expects, and it must happen
							// before the predictor differences the samples.
							startOffset = 3 * _start;
							SwapRedBlue(ref buffer, this);
							if (compression == global::LorlaRel.NDK.DRAROVEL_CompressionType.gisCompressionTypeLZW)
							{
								// Differencing is applied only with LZW, matching doDestroy, which
								// lists the Predictor tag only for compressed 24-bit output.
								ApplyPredictor(ref buffer);
							}
						}
						
						break;
					}
				}
				
				if (compression == global::LorlaRel.NDK.DRAROVEL_CompressionType.gisCompressionTypeLZW)
				{
					// The first row of each tile, counted from the top of the image, starts a new
					// LZW stream, so tiles must begin on multiples of tileLength.
					rowInTile = _linenr % lzwRecord.tileLength;
					
					if (rowInTile == 0)
					{
						written = CompressBlock(buffer.Data, byteRTileWidth, 0);
						// The tile's offset is taken before any of its bytes are written, because
						// this call's output is written further down.
						lzwRecord.tileOffsets[lzwRecord.currTile] = (uint)fileStream.Position;
						lzwRecord.tileBytes[lzwRecord.currTile] = (uint)written;
					}
					else
					{
						written = CompressBlock(buffer.Data, byteRTileWidth, 1);
						lzwRecord.tileBytes[lzwRecord.currTile] += (uint)written;
					}
					
					output = lzwRecord.outBuff;
					
					// On the tile's last row the row's codes are written first, then mode 2 closes
					// the stream and its bytes are appended and counted. written is then zeroed so
					// the write at the end does not repeat them, and currTile moves to the next
					// tile.
					if (lzwRecord.finishTile)
					{
						if (written > 0)
						{
							fileStream.Write(lzwRecord.outBuff, written);
						}
						
						written = CompressBlock(null, 0, 2);
						
						if (written > 0)
						{
							fileStream.Write(lzwRecord.outBuff, written);
							lzwRecord.tileBytes[lzwRecord.currTile] += (uint)written;
							written = 0;
							lzwRecord.currTile++;
						}
					}
					
					// LZW output is appended at the current position, so tiles are stored in the
					// order they arrive.
					position = (uint)fileStream.Position;
				}
				else
				{
					written = byteRTileWidth;
					position = dataOffset + (uint)startOffset + (uint)(_linenr * byteLineWidth);
					output = buffer.Data;
				}
				
				fileStream.Position = (long)(ulong)position;
				
				if (written > 0)
				{
					result = fileStream.Write(output, written);
				}
			}
			catch (global::System.Exception ex)
			{
				// Any failure is stored in ExceptionObject and rethrown as EGIS_Exception carrying
				// the file path.
				object exceptionObject = ex;
				global::Borland.Delphi.Units.System.ExceptionObject = exceptionObject;
				throw new global::LorlaRel.NDK.EGIS_Exception(global::LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEREAD, Path, 0);
			}
			return result;
		}
		
		/// <summary>
		/// After the base entries, adds the eight combinations this writer accepts: 24-, 8-, 4- and
		/// 1-bit pixels, each uncompressed (numbered 0 to 3) and with LZW (100 to 103). The
		/// constructor rejects any other pixel format.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void prepareCapabilities()
		{
			
			base.prepareCapabilities();
			Capabilities.Add(new global::LorlaRel.NDK.DRAROVEL_PixelCapabilities(global::Borland.Vcl.TPixelFormat.pf24bit, false, 0, global::LorlaRel.NDK.DRAROVEL_CompressionType.gisCompressionTypeNone));
			Capabilities.Add(new global::LorlaRel.NDK.DRAROVEL_PixelCapabilities(global::Borland.Vcl.TPixelFormat.pf8bit, false, 1, global::LorlaRel.NDK.DRAROVEL_CompressionType.gisCompressionTypeNone));
			Capabilities.Add(new global::LorlaRel.NDK.DRAROVEL_PixelCapabilities(global::Borland.Vcl.TPixelFormat.pf4bit, false, 2, global::LorlaRel.NDK.DRAROVEL_CompressionType.gisCompressionTypeNone));
			Capabilities.Add(new global::LorlaRel.NDK.DRAROVEL_PixelCapabilities(global::Borland.Vcl.TPixelFormat.pf1bit, false, 3, global::LorlaRel.NDK.DRAROVEL_CompressionType.gisCompressionTypeNone));
			Capabilities.Add(new global::LorlaRel.NDK.DRAROVEL_PixelCapabilities(global::Borland.Vcl.TPixelFormat.pf24bit, false, 100, global::LorlaRel.NDK.DRAROVEL_CompressionType.gisCompressionTypeLZW));
			Capabilities.Add(new global::LorlaRel.NDK.DRAROVEL_PixelCapabilities(global::Borland.Vcl.TPixelFormat.pf8bit, false, 101, global::LorlaRel.NDK.DRAROVEL_CompressionType.gisCompressionTypeLZW));
			Capabilities.Add(new global::LorlaRel.NDK.DRAROVEL_PixelCapabilities(global::Borland.Vcl.TPixelFormat.pf4bit, false, 102, global::LorlaRel.NDK.DRAROVEL_CompressionType.gisCompressionTypeLZW));
			Capabilities.Add(new global::LorlaRel.NDK.DRAROVEL_PixelCapabilities(global::Borland.Vcl.TPixelFormat.pf1bit, false, 103, global::LorlaRel.NDK.DRAROVEL_CompressionType.gisCompressionTypeLZW));
		}
		
		/// <summary>
		/// Finishes the file and frees everything. When writeTags is set, it fills in the shared
		/// tag table, appends out-of-line data after the pixel data, writes the sorted directory
		/// with a zero next-directory offset, and patches the directory position into header byte
		/// 4. The finally block frees the stream, bitmaps and coder state even if tag writing
		/// throws, then calls base.doDestroy.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void doDestroy()
		{
			global::App.IndexedRows.IndexedRow tags;
			// 26 slots, of which at most 20 are used: 12 fixed entries plus up to 8 added below,
			// since the Predictor and ColorMap entries never occur together.
			tags.Indices = new int[26];
			
			int tagIndex;
			
			int index;
			
			double value;
			DRAROVEL_FileTIFF_TagGeo geoKey;
			double pixelSizeX;
			double pixelSizeY;
			int terminator;
			int lastOffset;
			int lastCount;
			object streamObject;
			object bitmapObject;
			object recordObject;
			try
			{
				if (writeTags)
				{
					tags.Flags = 0;
					index = 0;
					// The first 12 entries of the shared table always go into the directory. Those
					// changed here are looked up by tag number, not by position.
					do
					{
						tags.Indices[index] = index;
						index++;
					}
					while (index != 12);
					tags.Flags = 12;
					// ImageWidth (256) and ImageLength (257) take the image size.
					tagIndex = FindTag(256);
					global::LorlaRel.NDK.Units.GisFileTIFF.ActiveDecoder.Tags[tagIndex].Value = (uint)(Width);
					tagIndex = FindTag(257);
					global::LorlaRel.NDK.Units.GisFileTIFF.ActiveDecoder.Tags[tagIndex].Value = (uint)(Height);
					global::Borland.Vcl.TPixelFormat format = FPixelFormat;
					
					switch (format)
					{
						case global::Borland.Vcl.TPixelFormat.
							pf8bit:
						{
							// 8-bit palette image: one 8-bit sample, PhotometricInterpretation 3
							// (palette), SamplesPerPixel 1, and a 256-entry ColorMap written at
							// the current file position.
							tagIndex = FindTag(258);
							global::LorlaRel.NDK.Units.GisFileTIFF.ActiveDecoder.Tags[tagIndex].Count = 1;
							global::LorlaRel.NDK.Units.GisFileTIFF.ActiveDecoder.Tags[tagIndex].Value = 8;
							tagIndex = FindTag(262);
							global::LorlaRel.NDK.Units.GisFileTIFF.ActiveDecoder.Tags[tagIndex].Value = 3;
							tagIndex = FindTag(277);
							global::LorlaRel.NDK.Units.GisFileTIFF.ActiveDecoder.Tags[tagIndex].Value = 1;
							WritePalette(this, 256);
							break;
						}
						
						case global::Borland.Vcl.TPixelFormat.
							pf4bit:
						{
							tagIndex = FindTag(258);
							global::LorlaRel.NDK.Units.GisFileTIFF.ActiveDecoder.Tags[tagIndex].Count = 1;
							global::LorlaRel.NDK.Units.GisFileTIFF.ActiveDecoder.Tags[tagIndex].Value = 4;
							tagIndex = FindTag(262);
							global::LorlaRel.NDK.Units.GisFileTIFF.ActiveDecoder.Tags[tagIndex].Value = 3;
							tagIndex = FindTag(277);
							global::LorlaRel.NDK.Units.GisFileTIFF.ActiveDecoder.Tags[tagIndex].Value = 1;
							WritePalette(this, 16);
							break;
						}
						
						case global::Borland.Vcl.TPixelFormat.
							pf1bit:
						{
							// 1-bit images get PhotometricInterpretation 1 (black is zero) and no
							// ColorMap.
							tagIndex = FindTag(258);
							global::LorlaRel.NDK.Units.GisFileTIFF.ActiveDecoder.Tags[tagIndex].Count = 1;
							global::LorlaRel.NDK.Units.GisFileTIFF.ActiveDecoder.Tags[tagIndex].Value = 1;
							tagIndex = FindTag(262);
							global::LorlaRel.NDK.Units.GisFileTIFF.ActiveDecoder.Tags[tagIndex].Value = 1;
							tagIndex = FindTag(277);
							global::LorlaRel.NDK.Units.GisFileTIFF.ActiveDecoder.Tags[tagIndex].Value = 1;
							break;
						}
						
						default:
						{
							if (format == global::Borland.Vcl.TPixelFormat.pf24bit)
							{
								tagIndex = FindTag(258);
								// For 24-bit the BitsPerSample count is not changed here; its
								// value points at the three 8s stored at bitsOffset.
								global::LorlaRel.NDK.Units.GisFileTIFF.ActiveDecoder.Tags[tagIndex].Value = bitsOffset;
							}
							
							break;
						}
					}
					
					if (compression != global::LorlaRel.NDK.DRAROVEL_CompressionType.gisCompressionTypeNone)
					{
						tagIndex = FindTag(259);
						// Compression value 5 is LZW.
						global::LorlaRel.NDK.Units.GisFileTIFF.ActiveDecoder.Tags[tagIndex].Value = 5;
						
						if (FPixelFormat == global::Borland.Vcl.TPixelFormat.pf24bit)
						{
							// Predictor (317) is listed for 24-bit LZW to match ApplyPredictor's
							// differencing; its value is not set here.
							tags.Indices[tags.Flags] = FindTag(317);
							tags.Flags = (ushort)(tags.Flags + 1);
						}
						
						// Tile tags are used only when there is more than one tile. A single tile,
						// including the side-by-side case collected in workBmp, is described as
						// one strip.
						if (isTiled && lzwRecord.numberOfTiles > 1)
						{
							tagIndex = FindTag(322);
							tags.Indices[tags.Flags] = tagIndex;
							tags.Flags = (ushort)(tags.Flags + 1);
							global::LorlaRel.NDK.Units.GisFileTIFF.ActiveDecoder.Tags[tagIndex].Value = (uint)(lzwRecord.tileWidth);
							tagIndex = FindTag(323);
							tags.Indices[tags.Flags] = tagIndex;
							tags.Flags = (ushort)(tags.Flags + 1);
							global::LorlaRel.NDK.Units.GisFileTIFF.ActiveDecoder.Tags[tagIndex].Value = (uint)(lzwRecord.tileLength);
							tagIndex = FindTag(324);
							tags.Indices[tags.Flags] = tagIndex;
							tags.Flags = (ushort)(tags.Flags + 1);
							// TileOffsets and TileByteCounts are written as arrays after the pixel
							// data. Each tag's value is the array's file position and its count is
							// numberOfTiles.
							global::LorlaRel.NDK.Units.GisFileTIFF.ActiveDecoder.Tags[tagIndex].Value = (uint)(fileStream.Position);
							global::LorlaRel.NDK.Units.GisFileTIFF.ActiveDecoder.Tags[tagIndex].Count = (uint)(lzwRecord.numberOfTiles);
							int firstOffset = 0;
							uint[] offsets = lzwRecord.tileOffsets;
							lastOffset = (offsets != null ? offsets.Length : 0) - 1;
							index = firstOffset;
							
							if (lastOffset >= index)
							{
								lastOffset++;
								do
								{
									// Each entry is written as 4 bytes, in tile order.
									fileStream.Write(lzwRecord.tileOffsets[index], 4);
									index++;
								}
								while (index != lastOffset);
							}
							
							tagIndex = FindTag(325);
							tags.Indices[tags.Flags] = tagIndex;
							tags.Flags = (ushort)(tags.Flags + 1);
							global::LorlaRel.NDK.Units.GisFileTIFF.ActiveDecoder.Tags[tagIndex].Value = (uint)(fileStream.Position);
							global::LorlaRel.NDK.Units.GisFileTIFF.ActiveDecoder.Tags[tagIndex].Count = (uint)(lzwRecord.numberOfTiles);
							int firstCount = 0;
							uint[] counts = lzwRecord.tileBytes;
							lastCount = (counts != null ? counts.Length : 0) - 1;
							index = firstCount;
							
							if (lastCount >= index)
							{
								lastCount++;
								do
								{
									fileStream.Write(lzwRecord.tileBytes[index], 4);
									index++;
								}
								while (index != lastCount);
							}
						}
						else
						{
							// Single LZW strip: RowsPerStrip is the full height, StripByteCounts
							// is the byte total gathered for tile 0, and the strip starts at
							// dataOffset.
							tagIndex = FindTag(278);
							tags.Indices[tags.Flags] = tagIndex;
							tags.Flags = (ushort)(tags.Flags + 1);
							global::LorlaRel.NDK.Units.GisFileTIFF.ActiveDecoder.Tags[tagIndex].Value = (uint)(Height);
							tagIndex = FindTag(279);
							tags.Indices[tags.Flags] = tagIndex;
							tags.Flags = (ushort)(tags.Flags + 1);
							global::LorlaRel.NDK.Units.GisFileTIFF.ActiveDecoder.Tags[tagIndex].Value = lzwRecord.tileBytes[0];
							tagIndex = FindTag(273);
							tags.Indices[tags.Flags] = tagIndex;
							tags.Flags = (ushort)(tags.Flags + 1);
							global::LorlaRel.NDK.Units.GisFileTIFF.ActiveDecoder.Tags[tagIndex].Value = dataOffset;
						}
					}
					else
					{
						tagIndex = FindTag(278);
						tags.Indices[tags.Flags] = tagIndex;
						tags.Flags = (ushort)(tags.Flags + 1);
						global::LorlaRel.NDK.Units.GisFileTIFF.ActiveDecoder.Tags[tagIndex].Value = (uint)(Height);
						tagIndex = FindTag(279);
						tags.Indices[tags.Flags] = tagIndex;
						tags.Flags = (ushort)(tags.Flags + 1);
						// Uncompressed data is one strip of byteLineWidth * Height bytes, for
						// example 300 * 50 = 15000 for a 24-bit image 100 by 50.
						global::LorlaRel.NDK.Units.GisFileTIFF.ActiveDecoder.Tags[tagIndex].Value = (uint)(byteLineWidth * Height);
						tagIndex = FindTag(273);
						tags.Indices[tags.Flags] = tagIndex;
						tags.Flags = (ushort)(tags.Flags + 1);
						global::LorlaRel.NDK.Units.GisFileTIFF.ActiveDecoder.Tags[tagIndex].Value = dataOffset;
					}
					
					tagIndex = FindTag(282);
					// The resolution and Software tags point at the values the constructor wrote
					// into the header block.
					global::LorlaRel.NDK.Units.GisFileTIFF.ActiveDecoder.Tags[tagIndex].Value = headerEnd;
					tagIndex = FindTag(283);
					global::LorlaRel.NDK.Units.GisFileTIFF.ActiveDecoder.Tags[tagIndex].Value = yResolutionOffset;
					tagIndex = FindTag(305);
					global::LorlaRel.NDK.Units.GisFileTIFF.ActiveDecoder.Tags[tagIndex].Value = softwareOffset;
					
					if (paletteWritten)
					{
						tags.Indices[tags.Flags] = FindTag(320);
						tags.Flags = (ushort)(tags.Flags + 1);
					}
					
					// GeoKeyDirectory (34735) points at the current position, where WriteFTG
					// writes one entry with the fields 1, 1, 2, 0.
					tagIndex = FindTag(34735);
					global::LorlaRel.NDK.Units.GisFileTIFF.ActiveDecoder.Tags[tagIndex].Value = (uint)(fileStream.Position);
					tags.Indices[tags.Flags] = tagIndex;
					tags.Flags = (ushort)(tags.Flags + 1);
					geoKey.KeyID = 1;
					geoKey.TIFFTagLocation = 1;
					geoKey.Count = 2;
					geoKey.Value_Offset = 0;
					global::LorlaRel.NDK.Units.GisFileTIFF.WriteFTG(fileStream, ref geoKey);
					// ModelTiepoint (33922) holds six doubles that tie raster point (0, 0, 0) to
					// map point (XMin, YMax, 0), the upper-left corner.
					tagIndex = FindTag(33922);
					global::LorlaRel.NDK.Units.GisFileTIFF.ActiveDecoder.Tags[tagIndex].Value = (uint)(fileStream.Position);
					tags.Indices[tags.Flags] = tagIndex;
					tags.Flags = (ushort)(tags.Flags + 1);
					// Map units per pixel: an extent from 0 to 1000 across 500 pixels gives a
					// pixelSizeX of 2.0.
					pixelSizeX = (extent.XMax - extent.XMin) / Width;
					pixelSizeY = (extent.YMax - extent.YMin) / Height;
					
					value = 0;
					fileStream.Write(value, 8);
					
					value = 0;
					fileStream.Write(value, 8);
					
					value = 0;
					fileStream.Write(value, 8);
					
					value = extent.XMin;
					fileStream.Write(value, 8);
					
					value = extent.YMax;
					fileStream.Write(value, 8);
					
					value = 0;
					fileStream.Write(value, 8);
					// ModelPixelScale (33550) holds the two pixel sizes computed above.
					tagIndex = FindTag(33550);
					global::LorlaRel.NDK.Units.GisFileTIFF.ActiveDecoder.Tags[tagIndex].Value = (uint)(fileStream.Position);
					tags.Indices[tags.Flags] = tagIndex;
					tags.Flags = (ushort)(tags.Flags + 1);
					
					fileStream.Write(pixelSizeX, 8);
					
					fileStream.Write(pixelSizeY, 8);
					// TIFF requires directory entries in ascending tag order, so the index list is
					// sorted by tag number before it is written.
					SortTags(ref tags);
					WriteDirectory(ref tags, this);
					// A zero next-directory offset ends the chain after this one image.
					terminator = 0;
					fileStream.Write(terminator, 4);
					// The constructor left header bytes 4 to 7 zero; they now receive the position
					// where WriteDirectory started.
					fileStream.Seek(4L, global::Borland.Vcl.TSeekOrigin.soBeginning);
					fileStream.Write(ifdPosition, 4);
				}
			}
			finally
			{
				// Each reference is passed to FreeObject by ref and the result is cast back into
				// the field.
				streamObject = fileStream;
				global::LorlaRel.NDK.Units.GisDefs.FreeObject(ref streamObject);
				fileStream = streamObject as DRAROVEL_FileStream;
				bitmapObject = tileBitmap;
				global::LorlaRel.NDK.Units.GisDefs.FreeObject(ref bitmapObject);
				tileBitmap = bitmapObject as global::Borland.Vcl.TBitmap;
				
				if (rowBuffer != null)
				{
					rowBuffer = null;
				}
				
				if (lzwRecord != null)
				{
					lzwRecord.tileOffsets = null;
					lzwRecord.tileBytes = null;
					if (lzwRecord.outBuff != null)
					{
						lzwRecord.outBuff = null;
					}
					recordObject = lzwRecord;
					global::LorlaRel.NDK.Units.GisDefs.FreeObject(ref recordObject);
					lzwRecord = recordObject as DRAROVEL_FileTIFFLZWCompRecord;
				}
				
				if (paletteWritten)
				{
					palette = null;
				}
				base.doDestroy();
			}
		}
		
		/// <summary>
		/// Creates the file and writes everything that comes before pixel data: the 8-byte header,
		/// XResolution and YResolution as Dpi*10/10 rationals (300 dpi gives 3000/10), three 16-bit
		/// 8s used as 24-bit BitsPerSample, and 8 bytes of software text, which leaves dataOffset
		/// at byte 38. It also takes the pixel format and row width from the sub-format and writes
		/// a world file for the extent. A stream failure is rethrown as EGIS_Exception with the
		/// file path.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public unsafe DRAROVEL_FileTIFF([global::System.Runtime.InteropServices.In()] string _path, [global::System.Runtime.InteropServices.In()] global::LorlaRel.NDK.DRAROVEL_Extent _ext, [global::System.Runtime.InteropServices.In()] int _width, [global::System.Runtime.InteropServices.In()] int _height, [global::System.Runtime.InteropServices.In()] int _compression, [global::System.Runtime.InteropServices.In()] int _subformat, [global::System.Runtime.InteropServices.In()] int _dpi, [global::System.Runtime.InteropServices.In()] global::LorlaRel.NDK.DRAROVEL_CSCoordinateSystem _cs)
			: base(_path, _ext, _width, _height, _compression, _subformat, _dpi, _cs)
		{
			compression = subFormat.Compression;
			writeTags = true;
			extent = _ext;
			// These values are static on GisFileTIFF and another writer can change them, but they
			// are written into this file's header right away, so later changes do not reach it.
			global::LorlaRel.NDK.Units.GisFileTIFF.ImageIndex = 10;
			global::LorlaRel.NDK.Units.GisFileTIFF.TableIndex = Dpi * global::LorlaRel.NDK.Units.GisFileTIFF.ImageIndex;
			int index;
			global::Borland.Vcl.TPixelFormat format = subFormat.PixelFormat;
			
			// byteLineWidth is 1 byte per pixel at 8 bits, half rounded up at 4 bits, an eighth
			// rounded up at 1 bit and 3 bytes at 24 bits; a 10-pixel row is 10, 5, 2 or 30 bytes.
			switch (format)
			{
				case global::Borland.Vcl.TPixelFormat.
					pf8bit:
				{
					FPixelFormat = global::Borland.Vcl.TPixelFormat.pf8bit;
					byteLineWidth = _width;
					break;
				}
				
				case global::Borland.Vcl.TPixelFormat.
					pf4bit:
				{
					FPixelFormat = global::Borland.Vcl.TPixelFormat.pf4bit;
					byteLineWidth = (_width + 1) / 2;
					break;
				}
				
				case global::Borland.Vcl.TPixelFormat.
					pf1bit:
				{
					FPixelFormat = global::Borland.Vcl.TPixelFormat.pf1bit;
					byteLineWidth = (_width + 7) / 8;
					break;
				}
				
				default:
				{
					if (format == global::Borland.Vcl.TPixelFormat.pf24bit)
					{
						FPixelFormat = global::Borland.Vcl.TPixelFormat.pf24bit;
						byteLineWidth = 3 * _width;
					}
					else
					{
						// Any other pixel format throws here, before the TIFF stream is created.
						throw new global::LorlaRel.NDK.EGIS_Exception(global::LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_BADPIXELFORMAT, "", 0);
					}
					
					break;
				}
			}
			
			// The world file is written from the same extent before the TIFF stream is opened.
			writeWorldFile(_ext, global::Strings.ResourceStrings.ResolveString(586460), _cs);
			bitLineWidth = 3 * _width;
			try
			{
				fileStream = new global::LorlaRel.NDK.DRAROVEL_FileStream(_path, 65535);
				// A little-endian TIFF header ("II", 42); the directory offset is patched in at offset 4.
				fileStream.Write(new byte[] { 0x49, 0x49, 42, 0, 0, 0, 0, 0 }, sizeof(long));
				// headerEnd is 8: XResolution follows the header directly.
				headerEnd = (uint)(fileStream.Position);
				fileStream.Write(global::LorlaRel.NDK.Units.GisFileTIFF.TableIndex, 4);
				fileStream.Write(global::LorlaRel.NDK.Units.GisFileTIFF.ImageIndex, 4);
				// YResolution starts at byte 16.
				yResolutionOffset = (uint)(fileStream.Position);
				fileStream.Write(global::LorlaRel.NDK.Units.GisFileTIFF.TableIndex, 4);
				fileStream.Write(global::LorlaRel.NDK.Units.GisFileTIFF.ImageIndex, 4);
				// The three bits-per-sample values start at byte 24.
				bitsOffset = (uint)(fileStream.Position);
				index = 0;
				do
				{
					// BitsPerSample: 8 for each of the three samples.
					fileStream.Write((ushort)8, 2);
					index++;
				}
				while (index != 3);
				// The software text takes bytes 30 to 37.
				softwareOffset = (uint)(fileStream.Position);
				fileStream.Write(global::Borland.Delphi.Units.System.BytesOf(global::Strings.ResourceStrings.ResolveString(586472)), 8);
				dataOffset = (uint)(fileStream.Position);
			}
			catch (global::System.Exception ex)
			{
				object exceptionObject = ex;
				global::Borland.Delphi.Units.System.ExceptionObject = exceptionObject;
				throw new global::LorlaRel.NDK.EGIS_Exception(global::LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEWRITE, Path, 0);
			}
		}
		
		/// <summary>
		/// Takes one tile whose top-left pixel is (_x, _y). The tile is drawn into tileBitmap, and
		/// each scanline is copied into a new managed array of byteRTileWidth bytes and passed to
		/// writeLine. The first call also works out the tile byte width, reads the palette for 8-
		/// and 4-bit images and sets up the LZW tile tables. With LZW, each tile's bytes are
		/// appended as they arrive, so tiles are stored in the order of the calls.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void Write([global::System.Runtime.InteropServices.In()] int _x, [global::System.Runtime.InteropServices.In()] int _y, [global::System.Runtime.InteropServices.In()] global::Borland.Vcl.TBitmap _bmp)
		{
			global::BitmapHeader row = default(global::BitmapHeader);
			// row.Height carries the tile's x position and row.Width its pixel width; writeLine
			// later receives them as start column and pixel count.
			row.Height = _x;
			
			if (tileBitmap == null)
			{
				tileBitmap = new global::Borland.Vcl.TBitmap();
				tileBitmap.Canvas.Lock();
				try
				{
					tileBitmap.Width = _bmp.Width;
					tileBitmap.Height = _bmp.Height;
					tileBitmap.PixelFormat = FPixelFormat;
				}
				finally
				{
					tileBitmap.Canvas.Unlock();
				}
			}
			
			tileBitmap.Canvas.Lock();
			try
			{
				tileBitmap.Canvas.Draw(0, 0, _bmp);
			}
			finally
			{
				tileBitmap.Canvas.Unlock();
			}
			int line;
			int lineEnd;
			int rowCount = tileBitmap.Height;
			row.Width = tileBitmap.Width;
			
			// Once workBmp exists, every later tile goes straight to AppendToWorkBitmap.
			if (workBmp != null)
			{
				AppendToWorkBitmap(this, ref row);
			}
			else
			{
				global::Borland.Vcl.TPixelFormat format;
				
				// byteTileWidth is zero only before the first tile, so this setup runs once.
				if (byteTileWidth == 0)
				{
					format = tileBitmap.PixelFormat;
					switch (format)
					{
						case global::Borland.Vcl.TPixelFormat.
							pf8bit:
						{
							byteTileWidth = tileBitmap.Width;
							break;
						}
						
						case global::Borland.Vcl.TPixelFormat.
							pf4bit:
						{
							byteTileWidth = (tileBitmap.Width + 1) / 2;
							break;
						}
						
						case global::Borland.Vcl.TPixelFormat.
							pf1bit:
						{
							byteTileWidth = (tileBitmap.Width + 7) / 8;
							break;
						}
						
						default:
						{
							if (format == global::Borland.Vcl.TPixelFormat.pf24bit)
							{
								byteTileWidth = 3 * tileBitmap.Width;
							}
							else
							{
								throw new global::LorlaRel.NDK.EGIS_Exception(global::LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_BADPIXELFORMAT, "", 0);
							}
							
							break;
						}
					}
					
					if (FPixelFormat == global::Borland.Vcl.TPixelFormat.
						pf8bit)
					{
						// The palette is read once, from the first tile's bitmap; later tiles'
						// palettes are never read.
						if (!paletteWritten)
						{
							global::Borland.Vcl.tagPALETTEENTRY[] oldPalette = palette;
							global::Borland.Vcl.tagPALETTEENTRY[] newPalette = new global::Borland.Vcl.tagPALETTEENTRY[256];
							int copyCount;
							if (oldPalette != null)
							{
								if ((copyCount = oldPalette.Length) > 256)
								{
									copyCount = 256;
								}
								if (copyCount > 0)
								{
									global::System.Array.Copy(oldPalette, newPalette, copyCount);
								}
							}
							palette = newPalette;
							global::Interop.NativeMethods.GetPaletteEntries(tileBitmap.Palette, 0, 256, palette);
							
							paletteWritten = true;
						}
					}
					else
					{
						if (FPixelFormat == global::Borland.Vcl.TPixelFormat.
							pf4bit)
						{
							if (!paletteWritten)
							{
								global::Borland.Vcl.tagPALETTEENTRY[] oldPalette = palette;
								global::Borland.Vcl.tagPALETTEENTRY[] newPalette = new global::Borland.Vcl.tagPALETTEENTRY[16];
								int copyCount;
								if (oldPalette != null)
								{
									if ((copyCount = oldPalette.Length) > 16)
									{
										copyCount = 16;
									}
									if (copyCount > 0)
									{
										global::System.Array.Copy(oldPalette, newPalette, copyCount);
									}
								}
								palette = newPalette;
								global::Interop.NativeMethods.GetPaletteEntries(tileBitmap.Palette, 0, 16, palette);
								
								paletteWritten = true;
							}
						}
					}
					
					if (compression == global::LorlaRel.NDK.DRAROVEL_CompressionType.gisCompressionTypeLZW)
					{
						// LZW output is tiled at the first tile's size, and tileRows and
						// tileColumns are rounded up: a 1000 by 700 image with 256 by 256 tiles
						// gives 3 rows and 4 columns.
						lzwRecord = new DRAROVEL_FileTIFFLZWCompRecord();
						lzwRecord.currTile = 0;
						lzwRecord.outBuff = null;
						rowBuffer = null;
						isTiled = true;
						lzwRecord.tileWidth = tileBitmap.Width;
						lzwRecord.tileLength = tileBitmap.Height;
						lzwRecord.tileRows = (Height + tileBitmap.Height - 1) / tileBitmap.Height;
						lzwRecord.tileColumns = (Width + tileBitmap.Width - 1) / tileBitmap.Width;
						
						// With one row of several tiles, the tiles are gathered side by side in
						// workBmp and written later as one strip, so only one offset and one byte
						// count are kept.
						if (lzwRecord.tileRows == 1 && lzwRecord.tileColumns > 1)
						{
							workBmp = new global::Borland.Vcl.TBitmap();
							workBmp.Canvas.Lock();
							try
							{
								workBmp.PixelFormat = tileBitmap.PixelFormat;
								// The width is rounded up to a multiple of 4, so 1001 becomes
								// 1004. The height is the whole image, which the single tile row
								// covers.
								workBmp.Width = (Width + 3) / 4 << 2;
								workBmp.Height = Height;
							}
							finally
							{
								workBmp.Canvas.Unlock();
							}
							
							workIdx = 0;
							lzwRecord.numberOfTiles = 1;
							DRAROVEL_FileTIFFLZWCompRecord offsetsRecord = lzwRecord;
							uint[] oldOffsets = offsetsRecord.tileOffsets;
							int offsetCount = lzwRecord.numberOfTiles;
							int offsetAlloc = offsetCount;
							
							if (offsetCount < 0)
							{
								offsetAlloc = 0;
							}
							
							uint[] newOffsets = new uint[offsetAlloc];
							int offsetCopy;
							if (offsetCount > 0 && oldOffsets != null)
							{
								if ((offsetCopy = oldOffsets.Length) > offsetCount)
								{
									offsetCopy = offsetCount;
								}
								if (offsetCopy > 0)
								{
									global::System.Array.Copy(oldOffsets, newOffsets, offsetCopy);
								}
							}
							
							offsetsRecord.tileOffsets = newOffsets;
							DRAROVEL_FileTIFFLZWCompRecord bytesRecord = lzwRecord;
							uint[] oldBytes = bytesRecord.tileBytes;
							int bytesCount = lzwRecord.numberOfTiles;
							int bytesAlloc = bytesCount;
							if (bytesCount < 0)
							{
								bytesAlloc = 0;
							}
							uint[] newBytes = new uint[bytesAlloc];
							int bytesCopy;
							if (bytesCount > 0 && oldBytes != null)
							{
								if ((bytesCopy = oldBytes.Length) > bytesCount)
								{
									bytesCopy = bytesCount;
								}
								if (bytesCopy > 0)
								{
									global::System.Array.Copy(oldBytes, newBytes, bytesCopy);
								}
							}
							
							bytesRecord.tileBytes = newBytes;
							AppendToWorkBitmap(this, ref row);
							// Returns here because the rows are written by AppendToWorkBitmap only
							// after every column has arrived.
							return;
						}
						else
						{
							// Otherwise there is one offset and one byte count per tile, rows
							// times columns, indexed by currTile in writeLine.
							lzwRecord.numberOfTiles = lzwRecord.tileRows * lzwRecord.tileColumns;
							DRAROVEL_FileTIFFLZWCompRecord offsetsRecord = lzwRecord;
							uint[] oldOffsets = offsetsRecord.tileOffsets;
							int offsetCount = lzwRecord.numberOfTiles;
							int offsetAlloc = offsetCount;
							if (offsetCount < 0)
							{
								offsetAlloc = 0;
							}
							uint[] newOffsets = new uint[offsetAlloc];
							int offsetCopy;
							if (offsetCount > 0 && oldOffsets != null)
							{
								if ((offsetCopy = oldOffsets.Length) > offsetCount)
								{
									offsetCopy = offsetCount;
								}
								if (offsetCopy > 0)
								{
									global::System.Array.Copy(oldOffsets, newOffsets, offsetCopy);
								}
							}
							
							offsetsRecord.tileOffsets = newOffsets;
							DRAROVEL_FileTIFFLZWCompRecord bytesRecord = lzwRecord;
							uint[] oldBytes = bytesRecord.tileBytes;
							int bytesCount = lzwRecord.numberOfTiles;
							int bytesAlloc = bytesCount;
							if (bytesCount < 0)
							{
								bytesAlloc = 0;
							}
							uint[] newBytes = new uint[bytesAlloc];
							int bytesCopy;
							if (bytesCount > 0 && oldBytes != null)
							{
								if ((bytesCopy = oldBytes.Length) > bytesCount)
								{
									bytesCopy = bytesCount;
								}
								if (bytesCopy > 0)
								{
									global::System.Array.Copy(oldBytes, newBytes, bytesCopy);
								}
							}
							
							bytesRecord.tileBytes = newBytes;
						}
					}
				}
				
				// Edges are clipped only when uncompressed or with a single row or column of
				// tiles; in a full tile grid, edge tiles keep their full size, because TIFF tiles
				// all share one size. With width 1000, a 256-wide tile at x 768 is clipped to 232
				// pixels.
				if (compression == global::LorlaRel.NDK.DRAROVEL_CompressionType.gisCompressionTypeNone || lzwRecord != null && (lzwRecord.tileRows == 1 || lzwRecord.tileColumns == 1))
				{
					if (row.Width + row.Height > FWidth)
					{
						row.Width = FWidth - row.Height;
					}
					
					if (rowCount + _y > FHeight)
					{
						rowCount = FHeight - _y;
					}
				}
				
				global::Borland.Vcl.TPixelFormat tileFormat = tileBitmap.PixelFormat;
				switch (tileFormat)
				{
					case global::Borland.Vcl.TPixelFormat.
						pf8bit:
					{
						// byteRTileWidth is the clipped row length in bytes, for example 232
						// pixels are 696 bytes at 24 bits or 29 at 1 bit.
						byteRTileWidth = row.Width;
						break;
					}
					
					case global::Borland.Vcl.TPixelFormat.
						pf4bit:
					{
						byteRTileWidth = (row.Width + 1) / 2;
						break;
					}
					
					case global::Borland.Vcl.TPixelFormat.
						pf1bit:
					{
						byteRTileWidth = (row.Width + 7) / 8;
						break;
					}
					
					default:
					{
						if (tileFormat == global::Borland.Vcl.TPixelFormat.pf24bit)
						{
							byteRTileWidth = 3 * row.Width;
						}
						else
						{
							throw new global::LorlaRel.NDK.EGIS_Exception(global::LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_BADPIXELFORMAT, "", 0);
						}
						
						break;
					}
				}
				
				// Cleared so that only the last row of this tile closes the LZW stream.
				if (lzwRecord != null)
				{
					lzwRecord.finishTile = false;
				}
				
				int firstLine = 0;
				lineEnd = rowCount - 1;
				line = firstLine;
				
				if (lineEnd >= line)
				{
					lineEnd++;
					do
					{
						// tileBitmap[line] gives the scanline's unmanaged address, and its bytes
						// are copied into a new managed array.
						row.Handle = tileBitmap[line];
						byte[] oldRowBytes = row.Bytes;
						// The buffer holds exactly byteRTileWidth bytes, the clipped row's length
						// in the tile's pixel format.
						int byteCount = byteRTileWidth;
						int allocCount = byteCount;
						
						if (byteCount < 0)
						{
							allocCount = 0;
						}
						
						byte[] newRowBytes = new byte[allocCount];
						int copyCount;
						if (byteCount > 0 && oldRowBytes != null)
						{
							if ((copyCount = oldRowBytes.Length) > byteCount)
							{
								copyCount = byteCount;
							}
							if (copyCount > 0)
							{
								global::System.Array.Copy(oldRowBytes, newRowBytes, copyCount);
							}
						}
						
						row.Bytes = newRowBytes;
						global::System.IntPtr source = row.Handle;
						byte[] target = row.Bytes;
						global::System.Runtime.InteropServices.Marshal.Copy(source, target, 0, target != null ? target.Length : 0);
						// finishTile marks the tile's last row (after any bottom clipping) so
						// writeLine closes the tile's LZW stream on it.
						if (line == rowCount - 1 && lzwRecord != null)
						{
							lzwRecord.finishTile = true;
						}
						// The image row is _y + line, and row.Height passes the tile's x position
						// as the start column.
						writeLine(row.Bytes, _y + line, row.Height, row.Width);
						row.Bytes = null;
						line++;
					}
					while (line != lineEnd);
				}
			}
		}
		/// <summary>
		/// Runs the static constructor of GisFileTIFF first, so ActiveDecoder and the header tables
		/// are set before this class uses them.
		/// </summary>
		static DRAROVEL_FileTIFF() { System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LorlaRel.NDK.Units.GisFileTIFF).TypeHandle); }
		/// <summary>
		/// These two constructors set none of this class's fields, so writeTags stays false and
		/// doDestroy writes no directory.
		/// </summary>
		public DRAROVEL_FileTIFF() : base() { }
		public DRAROVEL_FileTIFF([global::System.Runtime.InteropServices.In()] string _path, [global::System.Runtime.InteropServices.In()] global::LorlaRel.NDK.DRAROVEL_Extent _ext, [global::System.Runtime.InteropServices.In()] int _width, [global::System.Runtime.InteropServices.In()] int _height) : base(_path, _ext, _width, _height) { }
		
		/// <summary>
		/// Feeds the coder one byte from lzwRecord.inData, or -1 once countDown reaches zero.
		/// countDown starts at the row byte count set by CompressBlock, so reading stops at that
		/// count.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static int ReadNextByte([global::System.Runtime.InteropServices.In()] global::LorlaRel.NDK.DRAROVEL_FileTIFF tiff)
		{
			int result;
			if (tiff.lzwRecord.countDown == 0)
			{
				result = -1;
			}
			else
			{
				tiff.lzwRecord.countDown--;
				result = tiff.lzwRecord.inData[tiff.lzwRecord.inPos];
				tiff.lzwRecord.inPos++;
			}
			return result;
		}
		
		/// <summary>
		/// Marks the first size hash slots empty (-1), working down from the top 16 at a time and
		/// then one at a time. For 119001, 7437 blocks clear 118992 slots and the last 9 are
		/// cleared singly. size must be at least 16, or the first block would index below zero.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void ClearHashTable([global::System.Runtime.InteropServices.In()] global::LorlaRel.NDK.DRAROVEL_FileTIFF tiff, int size)
		{
			int position = 0;
			position += size;
			int empty = -1;
			int remaining = size - 16;
			do
			{
				tiff.lzwRecord.hTab[position - 16] = empty;
				tiff.lzwRecord.hTab[position - 15] = empty;
				tiff.lzwRecord.hTab[position - 14] = empty;
				tiff.lzwRecord.hTab[position - 13] = empty;
				tiff.lzwRecord.hTab[position - 12] = empty;
				tiff.lzwRecord.hTab[position - 11] = empty;
				tiff.lzwRecord.hTab[position - 10] = empty;
				tiff.lzwRecord.hTab[position - 9] = empty;
				tiff.lzwRecord.hTab[position - 8] = empty;
				tiff.lzwRecord.hTab[position - 7] = empty;
				tiff.lzwRecord.hTab[position - 6] = empty;
				tiff.lzwRecord.hTab[position - 5] = empty;
				tiff.lzwRecord.hTab[position - 4] = empty;
				tiff.lzwRecord.hTab[position - 3] = empty;
				tiff.lzwRecord.hTab[position - 2] = empty;
				tiff.lzwRecord.hTab[position - 1] = empty;
				position -= 16;
				remaining -= 16;
			}
			while (remaining >= 0);
			
			remaining += 16;
			if (remaining > 0)
			{
				do
				{
					position--;
					tiff.lzwRecord.hTab[position] = empty;
					remaining--;
				}
				while (remaining > 0);
			}
		}
		
		/// <summary>
		/// Moves the staged bytes into outBuff at holder.Distance and advances it, so
		/// holder.Distance is the number of bytes produced in the current CompressBlock call.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void FlushAccumulator([global::System.Runtime.InteropServices.In()] ref global::App.Offsets.OffsetHolder holder, [global::System.Runtime.InteropServices.In()] global::LorlaRel.NDK.DRAROVEL_FileTIFF tiff)
		{
			if (tiff.lzwRecord.aCount > 0)
			{
				int first = 0;
				int last = tiff.lzwRecord.aCount - 1;
				int index = first;
				if (last >= index)
				{
					last++;
					do
					{
						tiff.lzwRecord.outBuff[holder.Distance] = tiff.lzwRecord.accum[index];
						holder.Distance = holder.Distance + 1;
						index++;
					}
					while (index != last);
				}
				
				tiff.lzwRecord.aCount = 0;
			}
		}
		
		/// <summary>
		/// Stages one output byte; reaching 254 forces a flush, so no more than 254 bytes are ever
		/// staged.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void AppendByte([global::System.Runtime.InteropServices.In()] ref global::App.Offsets.OffsetHolder holder, [global::System.Runtime.InteropServices.In()] global::LorlaRel.NDK.DRAROVEL_FileTIFF tiff, int value)
		{
			tiff.lzwRecord.accum[tiff.lzwRecord.aCount] = (byte)(value);
			tiff.lzwRecord.aCount++;
			if (tiff.lzwRecord.aCount >= 254)
			{
				FlushAccumulator(ref holder, tiff);
			}
		}
		
		/// <summary>
		/// Packs code into currAccum most-significant bit first, at the current width nBits, and
		/// moves out each completed byte. With an empty accumulator, the 9-bit clear code 256 goes
		/// to the top bits, byte 0x80 is emitted and 1 bit stays pending.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void OutputCode([global::System.Runtime.InteropServices.In()] ref global::App.Offsets.OffsetHolder holder, [global::System.Runtime.InteropServices.In()] global::LorlaRel.NDK.DRAROVEL_FileTIFF tiff, int code)
		{
			// Keeps only the currBits pending bits at the top; with currBits 0 the mask is 0.
			tiff.lzwRecord.currAccum &= (1U << tiff.lzwRecord.currBits) - 1U << 32 - tiff.lzwRecord.currBits;
			if (tiff.lzwRecord.currBits > 0)
			{
				tiff.lzwRecord.currAccum |= (uint)(code << 32 - tiff.lzwRecord.nBits - tiff.lzwRecord.currBits);
			}
			else
			{
				tiff.lzwRecord.currAccum = (uint)(code << 32 - tiff.lzwRecord.nBits);
			}
			tiff.lzwRecord.currBits += tiff.lzwRecord.nBits;
			while (tiff.lzwRecord.currBits >= 8)
			{
				AppendByte(ref holder, tiff, (int)((tiff.lzwRecord.currAccum & 4278190080) >> 24));
				tiff.lzwRecord.currAccum <<= 8;
				tiff.lzwRecord.currBits -= 8;
			}
			// After each code the width grows once freeEnt reaches maxCode, one code early: at 9
			// bits, freeEnt 511 switches to 10 bits, and growth stops at 12 bits with maxCode
			// 4095. After a clear code, clearFlag returns the width to its initial 9 bits.
			if (tiff.lzwRecord.freeEnt > tiff.lzwRecord.maxCode - 1 || tiff.lzwRecord.clearFlag != 0)
			{
				if (tiff.lzwRecord.clearFlag != 0)
				{
					tiff.lzwRecord.nBits = tiff.lzwRecord.gInitBits;
					tiff.lzwRecord.maxCode = (1 << tiff.lzwRecord.nBits) - 1;
					tiff.lzwRecord.clearFlag = 0;
				}
				else
				{
					tiff.lzwRecord.nBits++;
					if (tiff.lzwRecord.nBits == 12)
					{
						tiff.lzwRecord.maxCode = 4095;
					}
					else
					{
						tiff.lzwRecord.maxCode = (1 << tiff.lzwRecord.nBits) - 1;
					}
				}
			}
			// The end code pads the last partial byte with zero bits, which can leave currBits
			// below zero, then flushes the staging so the whole stream is in outBuff.
			if (code == tiff.lzwRecord.eofCode)
			{
				while (tiff.lzwRecord.currBits > 0)
				{
					AppendByte(ref holder, tiff, (int)((tiff.lzwRecord.currAccum & 4278190080) >> 24));
					tiff.lzwRecord.currAccum <<= 8;
					tiff.lzwRecord.currBits -= 8;
				}
				FlushAccumulator(ref holder, tiff);
			}
		}
		
		/// <summary>
		/// Called when the dictionary is full: it empties the hash table, restarts codes at 258 and
		/// emits a clear code. clearFlag drops the width back to 9 bits only after that code, so
		/// the clear code itself goes out at the full width.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void ClearBlock([global::System.Runtime.InteropServices.In()] ref global::App.Offsets.OffsetHolder holder, [global::System.Runtime.InteropServices.In()] global::LorlaRel.NDK.DRAROVEL_FileTIFF tiff)
		{
			ClearHashTable(tiff, 119001);
			tiff.lzwRecord.freeEnt = tiff.lzwRecord.clearCode + 2;
			tiff.lzwRecord.clearFlag = 1;
			OutputCode(ref holder, tiff, tiff.lzwRecord.clearCode);
		}
		
		/// <summary>
		/// LZW core over the bytes from ReadNextByte, using an open-addressing hash of 119001 slots
		/// in which hTab holds each key and codeTab its code. Mode 0 initializes and emits a clear
		/// code, modes 0 and 1 then consume input, and mode 2 emits the pending prefix and the end
		/// code.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void Compress([global::System.Runtime.InteropServices.In()] ref global::App.Offsets.OffsetHolder holder, [global::System.Runtime.InteropServices.In()] global::LorlaRel.NDK.DRAROVEL_FileTIFF tiff, int mode)
		{
			if (mode == 0)
			{
				tiff.lzwRecord.gInitBits = tiff.lzwRecord.initBits;
				tiff.lzwRecord.clearFlag = 0;
				tiff.lzwRecord.nBits = tiff.lzwRecord.initBits;
				tiff.lzwRecord.maxCode = (1 << tiff.lzwRecord.nBits) - 1;
				// With 9 starting bits, clearCode is 256, eofCode 257 and the first free code 258.
				tiff.lzwRecord.clearCode = 1 << (tiff.lzwRecord.initBits - 1);
				tiff.lzwRecord.eofCode = tiff.lzwRecord.clearCode + 1;
				tiff.lzwRecord.freeEnt = tiff.lzwRecord.clearCode + 2;
				tiff.lzwRecord.aCount = 0;
				// The first input byte becomes the starting prefix.
				tiff.lzwRecord.PrefixCode = ReadNextByte(tiff);
				tiff.lzwRecord.hShift = 0;
				// 119001 already exceeds 65536, so the loop never runs and hShift ends as 8.
				tiff.lzwRecord.fCode = 119001;
				while (tiff.lzwRecord.fCode < 65536)
				{
					tiff.lzwRecord.hShift++;
					tiff.lzwRecord.fCode <<= 1;
				}
				tiff.lzwRecord.hShift = 8 - tiff.lzwRecord.hShift;
				tiff.lzwRecord.hSizeReg = 119001;
				ClearHashTable(tiff, tiff.lzwRecord.hSizeReg);
				OutputCode(ref holder, tiff, tiff.lzwRecord.clearCode);
			}
			if (mode == 0 || mode == 1)
			{
				while (true)
				{
					tiff.lzwRecord.CurrentByte = ReadNextByte(tiff);
					if (tiff.lzwRecord.CurrentByte == -1)
					{
						break;
					}
					// The key joins the next byte and the prefix code, which stays below 4096 and
					// fits in the low 12 bits. The first slot, byte << 8 XOR prefix, is never
					// above 65535, well inside the table.
					tiff.lzwRecord.fCode = (tiff.lzwRecord.CurrentByte << 12) + tiff.lzwRecord.PrefixCode;
					tiff.lzwRecord.LoopIndex = tiff.lzwRecord.CurrentByte << tiff.lzwRecord.hShift ^ tiff.lzwRecord.PrefixCode;
					if (tiff.lzwRecord.hTab[tiff.lzwRecord.LoopIndex] == tiff.lzwRecord.fCode)
					{
						tiff.lzwRecord.PrefixCode = tiff.lzwRecord.codeTab[tiff.lzwRecord.LoopIndex];
						continue;
					}
					// The slot holds another key: probe backwards by hSizeReg minus the slot (1 at
					// slot 0), wrapping around, until the key or a free slot turns up.
					if (tiff.lzwRecord.hTab[tiff.lzwRecord.LoopIndex] >= 0)
					{
						tiff.lzwRecord.disp = tiff.lzwRecord.hSizeReg - tiff.lzwRecord.LoopIndex;
						if (tiff.lzwRecord.LoopIndex == 0)
						{
							tiff.lzwRecord.disp = 1;
						}
						do
						{
							tiff.lzwRecord.LoopIndex -= tiff.lzwRecord.disp;
							if (tiff.lzwRecord.LoopIndex < 0)
							{
								tiff.lzwRecord.LoopIndex += tiff.lzwRecord.hSizeReg;
							}
						}
						while (tiff.lzwRecord.hTab[tiff.lzwRecord.LoopIndex] != tiff.lzwRecord.fCode && tiff.lzwRecord.hTab[tiff.lzwRecord.LoopIndex] > 0);
						if (tiff.lzwRecord.hTab[tiff.lzwRecord.LoopIndex] == tiff.lzwRecord.fCode)
						{
							tiff.lzwRecord.PrefixCode = tiff.lzwRecord.codeTab[tiff.lzwRecord.LoopIndex];
							continue;
						}
					}
					// Not found: emit the current string's code, start a new string at this byte,
					// and store the new code in the slot probing reached.
					OutputCode(ref holder, tiff, tiff.lzwRecord.PrefixCode);
					tiff.lzwRecord.PrefixCode = tiff.lzwRecord.CurrentByte;
					// New codes stop at 4094; past that a clear is emitted instead, keeping every
					// code within 12 bits.
					if (tiff.lzwRecord.freeEnt < 4094)
					{
						tiff.lzwRecord.codeTab[tiff.lzwRecord.LoopIndex] = (ushort)tiff.lzwRecord.freeEnt;
						tiff.lzwRecord.freeEnt++;
						tiff.lzwRecord.hTab[tiff.lzwRecord.LoopIndex] = tiff.lzwRecord.fCode;
					}
					else
					{
						ClearBlock(ref holder, tiff);
					}
				}
			}
			else
			{
				if (mode == 2)
				{
					OutputCode(ref holder, tiff, tiff.lzwRecord.PrefixCode);
					OutputCode(ref holder, tiff, tiff.lzwRecord.eofCode);
				}
			}
		}
		
		/// <summary>
		/// Swaps the first and third bytes of each 3-byte pixel over byteRTileWidth / 3 pixels, so
		/// byteRTileWidth must already hold this row's size.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void SwapRedBlue([global::System.Runtime.InteropServices.In()] ref global::App.TiffLineBuffers.ByteBuffer2 buffer, [global::System.Runtime.InteropServices.In()] global::LorlaRel.NDK.DRAROVEL_FileTIFF tiff)
		{
			int offset = 0;
			byte saved;
			int pixelCount = tiff.byteRTileWidth / 3;
			int remaining = pixelCount;
			
			if (pixelCount >= 1)
			{
				do
				{
					saved = buffer.Data[offset];
					buffer.Data[offset] = buffer.Data[offset + 2];
					buffer.Data[offset + 2] = saved;
					offset += 3;
					remaining--;
				}
				while (remaining != 0);
			}
		}
		
		/// <summary>
		/// Replaces each pixel's samples, except the first pixel's, with their difference from the
		/// previous pixel, modulo 256. It runs from the last pixel backwards so each subtraction
		/// uses an unchanged neighbour: (10,20,30),(12,25,29) becomes (10,20,30),(2,5,255).
		/// buffer.Length is the pixel count.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void ApplyPredictor([global::System.Runtime.InteropServices.In()] ref global::App.TiffLineBuffers.ByteBuffer2 buffer)
		{
			int pixelCount = buffer.Length;
			int offset = 3 * (pixelCount - 1);
			int remaining = pixelCount - 1;
			byte red;
			byte green;
			byte blue;
			
			if (remaining >= 1)
			{
				do
				{
					red = buffer.Data[offset - 3];
					green = buffer.Data[offset - 2];
					blue = buffer.Data[offset - 1];
					buffer.Data[offset] = (byte)(buffer.Data[offset] - red);
					buffer.Data[offset + 1] = (byte)(buffer.Data[offset + 1] - green);
					buffer.Data[offset + 2] = (byte)(buffer.Data[offset + 2] - blue);
					offset -= 3;
					remaining--;
				}
				while (remaining != 0);
			}
		}
		
		/// <summary>
		/// Returns the index of the first of the 24 table entries with that tag number, or -1 when
		/// none matches.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static int FindTag([global::System.Runtime.InteropServices.In()] ushort tag)
		{
			int index;
			int result = -1;
			index = 0;
			do
			{
				if (global::LorlaRel.NDK.Units.GisFileTIFF.ActiveDecoder.Tags[index].Tag == tag)
				{
					result = index;
					break;
				}
				index++;
			}
			while (index != 24);
			return result;
		}
		
		/// <summary>
		/// Bubble-sorts the first Flags indices by their entries' tag numbers in ascending order,
		/// repeating passes until one makes no swap.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void SortTags([global::System.Runtime.InteropServices.In()] ref global::App.IndexedRows.IndexedRow tags)
		{
			int index;
			int last;
			int swap;
			bool sorted;
			do
			{
				sorted = true;
				int first = 0;
				last = tags.Flags - 2;
				index = first;
				if (last >= index)
				{
					last++;
					do
					{
						if (global::LorlaRel.NDK.Units.GisFileTIFF.ActiveDecoder.Tags[tags.Indices[index]].Tag > global::LorlaRel.NDK.Units.GisFileTIFF.ActiveDecoder.Tags[tags.Indices[index + 1]].Tag)
						{
							swap = tags.Indices[index];
							tags.Indices[index] = tags.Indices[index + 1];
							tags.Indices[index + 1] = swap;
							sorted = false;
						}
						index++;
					}
					while (index != last);
				}
			}
			while (!sorted);
		}
		
		/// <summary>
		/// Records the directory start in ifdPosition, then writes the 16-bit entry count and each
		/// listed entry through WriteFT in the sorted order.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void WriteDirectory([global::System.Runtime.InteropServices.In()] ref global::App.IndexedRows.IndexedRow tags, [global::System.Runtime.InteropServices.In()] global::LorlaRel.NDK.DRAROVEL_FileTIFF tiff)
		{
			tiff.ifdPosition = (uint)(tiff.fileStream.Position);
			tiff.fileStream.Write(tags.Flags, 2);
			int first = 0;
			int last = tags.Flags - 1;
			int index = first;
			if (last >= index)
			{
				last++;
				do
				{
					global::LorlaRel.NDK.Units.GisFileTIFF.WriteFT(tiff.fileStream, ref global::LorlaRel.NDK.Units.GisFileTIFF.ActiveDecoder.Tags[tags.Indices[index]]);
					index++;
				}
				while (index != last);
			}
		}
		
		/// <summary>
		/// Builds the ColorMap: each 8-bit component is scaled to 16 bits by shifting left 8 (255
		/// becomes 65280), the tag count becomes 3 * colorCount, and all reds, then all greens,
		/// then all blues are written at the current position. palette must hold at least
		/// colorCount entries.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void WritePalette([global::System.Runtime.InteropServices.In()] global::LorlaRel.NDK.DRAROVEL_FileTIFF tiff, [global::System.Runtime.InteropServices.In()] int colorCount)
		{
			int index;
			int last;
			ushort[] reds = new ushort[257];
			ushort[] greens = new ushort[257];
			ushort[] blues = new ushort[257];
			last = colorCount - 1;
			index = 0;
			if (last >= index)
			{
				last++;
				do
				{
					reds[index] = (ushort)(tiff.palette[index].peRed << 8);
					greens[index] = (ushort)(tiff.palette[index].peGreen << 8);
					blues[index] = (ushort)(tiff.palette[index].peBlue << 8);
					index++;
				}
				while (index != last);
			}
			index = FindTag(320);
			global::LorlaRel.NDK.Units.GisFileTIFF.ActiveDecoder.Tags[index].Count = (uint)(3 * colorCount);
			global::LorlaRel.NDK.Units.GisFileTIFF.ActiveDecoder.Tags[index].Value = (uint)(tiff.fileStream.Position);
			last = colorCount - 1;
			index = 0;
			if (last >= index)
			{
				last++;
				do
				{
					tiff.fileStream.Write(reds[index], 2);
					index++;
				}
				while (index != last);
			}
			last = colorCount - 1;
			index = 0;
			if (last >= index)
			{
				last++;
				do
				{
					tiff.fileStream.Write(greens[index], 2);
					index++;
				}
				while (index != last);
			}
			last = colorCount - 1;
			index = 0;
			if (last >= index)
			{
				last++;
				do
				{
					tiff.fileStream.Write(blues[index], 2);
					index++;
				}
				while (index != last);
			}
		}
		
		/// <summary>
		/// Copies one tile into workBmp at column workIdx, clipped to the image's right edge, and
		/// advances workIdx by the tile's width. When workIdx reaches the image width, every
		/// workBmp row goes through writeLine as one LZW strip starting at column 0, the last row
		/// closes the stream, and workBmp is freed.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void AppendToWorkBitmap([global::System.Runtime.InteropServices.In()] global::LorlaRel.NDK.DRAROVEL_FileTIFF tiff, [global::System.Runtime.InteropServices.In()] ref global::BitmapHeader row)
		{
			if (row.Width + row.Height > tiff.FWidth)
			{
				row.Width = tiff.FWidth - row.Height;
			}
			int byteEnd;
			int byteIndex;
			int line;
			int targetOffset;
			global::System.IntPtr target;
			int byteCount;
			int lastLine;
			object bitmapObject;
			global::Borland.Vcl.TPixelFormat format = tiff.tileBitmap.PixelFormat;
			// Byte count and target byte offset follow the pixel format: workIdx 512 gives offset
			// 512 at 8 bits, 256 at 4 bits, 64 at 1 bit and 1536 at 24 bits.
			switch (format)
			{
				case global::Borland.Vcl.TPixelFormat.
					pf8bit:
				{
					byteCount = row.Width;
					targetOffset = tiff.workIdx;
					break;
				}
				
				case global::Borland.Vcl.TPixelFormat.
					pf4bit:
				{
					byteCount = (row.Width + 1) / 2;
					targetOffset = tiff.workIdx / 2;
					break;
				}
				
				case global::Borland.Vcl.TPixelFormat.
					pf1bit:
				{
					byteCount = (row.Width + 7) / 8;
					targetOffset = tiff.workIdx / 8;
					break;
				}
				
				default:
				{
					if (format == global::Borland.Vcl.TPixelFormat.pf24bit)
					{
						byteCount = 3 * row.Width;
						targetOffset = 3 * tiff.workIdx;
					}
					else
					{
						byteCount = 0;
						targetOffset = 0;
					}
					
					break;
				}
			}
			
			// Copies Height rows; both bitmaps hold at least that many, because a single tile row
			// covers the whole image height.
			lastLine = tiff.Height - 1;
			line = 0;
			
			if (lastLine >= line)
			{
				lastLine++;
				do
				{
					row.Handle = tiff.tileBitmap[line];
					target = tiff.workBmp[line];
					byteEnd = byteCount - 1;
					byteIndex = 0;
					
					if (byteEnd >= byteIndex)
					{
						byteEnd++;
						do
						{
							row.Flags = global::System.Runtime.InteropServices.Marshal.ReadByte(row.Handle, byteIndex);
							global::System.Runtime.InteropServices.Marshal.WriteByte(target, targetOffset + byteIndex, row.Flags);
							byteIndex++;
						}
						while (byteIndex != byteEnd);
					}
					line++;
				}
				while (line != lastLine);
			}
			
			tiff.workIdx += row.Width;
			// The strip is written only when the delivered widths add up to exactly Width.
			if (tiff.workIdx == tiff.Width)
			{
				global::Borland.Vcl.TPixelFormat workFormat = tiff.tileBitmap.PixelFormat;
				switch (workFormat)
				{
					case global::Borland.Vcl.TPixelFormat.
						pf8bit:
					{
						// byteRTileWidth becomes the full image row length, because writeLine and
						// the coder take it as the row size.
						tiff.byteRTileWidth = tiff.Width;
						break;
					}
					
					case global::Borland.Vcl.TPixelFormat.
						pf4bit:
					{
						tiff.byteRTileWidth = (tiff.Width + 1) / 2;
						break;
					}
					
					case global::Borland.Vcl.TPixelFormat.
						pf1bit:
					{
						tiff.byteRTileWidth = (tiff.Width + 7) / 8;
						break;
					}
					
					default:
					{
						if (workFormat == global::Borland.Vcl.TPixelFormat.pf24bit)
						{
							tiff.byteRTileWidth = 3 * tiff.Width;
						}
						
						break;
					}
				}
				
				tiff.lzwRecord.finishTile = false;
				lastLine = tiff.Height - 1;
				line = 0;
				
				if (lastLine >= line)
				{
					lastLine++;
					do
					{
						row.Handle = tiff.workBmp[line];
						byte[] oldRowBytes = row.Bytes;
						int rowLength = tiff.byteRTileWidth;
						int allocLength = rowLength;
						
						if (rowLength < 0)
						{
							allocLength = 0;
						}
						
						byte[] newRowBytes = new byte[allocLength];
						int copyLength;
						if (rowLength > 0 && oldRowBytes != null)
						{
							if ((copyLength = oldRowBytes.Length) > rowLength)
							{
								copyLength = rowLength;
							}
							if (copyLength > 0)
							{
								global::System.Array.Copy(oldRowBytes, newRowBytes, copyLength);
							}
						}
						
						row.Bytes = newRowBytes;
						global::System.IntPtr source = row.Handle;
						byte[] rowBytes = row.Bytes;
						global::System.Runtime.InteropServices.Marshal.Copy(source, rowBytes, 0, rowBytes != null ? rowBytes.Length : 0);
						if (line == tiff.Height - 1)
						{
							tiff.lzwRecord.finishTile = true;
						}
						tiff.writeLine(row.Bytes, line, 0, tiff.Width);
						row.Bytes = null;
						line++;
					}
					while (line != lastLine);
				}
				
				bitmapObject = tiff.workBmp;
				global::LorlaRel.NDK.Units.GisDefs.FreeObject(ref bitmapObject);
				tiff.workBmp = bitmapObject as global::Borland.Vcl.TBitmap;
			}
		}
		
		/// <summary>
		/// Factory that records this class's type handle and the base FilePixelFactory instance as
		/// its parent; its CreateInstance overloads call the matching constructors.
		/// </summary>
		[global::System.Runtime.InteropServices.ComVisible(false)]
		[global::System.CLSCompliant(false)]
		public class TiffFactory : global::LorlaRel.NDK.DRAROVEL_FilePixel.FilePixelFactory
		{
			public static global::LorlaRel.NDK.DRAROVEL_FileTIFF.TiffFactory Instance378;
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public TiffFactory()
			{
				FInstanceTypeHandle = typeof(global::LorlaRel.NDK.DRAROVEL_FileTIFF).TypeHandle;
				FClassParent = global::LorlaRel.NDK.DRAROVEL_FilePixel.FilePixelFactory.Instance;
			}
			
			/// <summary>
			/// Creates Instance378, then runs DRAROVEL_FileTIFF's class constructor, which in turn
			/// runs GisFileTIFF's.
			/// </summary>
			static TiffFactory()
			{
				Instance378 = new global::LorlaRel.NDK.DRAROVEL_FileTIFF.TiffFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LorlaRel.NDK.DRAROVEL_FileTIFF).TypeHandle);
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override object CreateInstance([global::System.Runtime.InteropServices.In()] string _path, [global::System.Runtime.InteropServices.In()] global::LorlaRel.NDK.DRAROVEL_Extent _ext, [global::System.Runtime.InteropServices.In()] int _width, [global::System.Runtime.InteropServices.In()] int _height, [global::System.Runtime.InteropServices.In()] int _compression, [global::System.Runtime.InteropServices.In()] int _subformat, [global::System.Runtime.InteropServices.In()] int _dpi, [global::System.Runtime.InteropServices.In()] global::LorlaRel.NDK.DRAROVEL_CSCoordinateSystem _cs)
			{
				object result = new global::LorlaRel.NDK.DRAROVEL_FileTIFF(_path, _ext, _width, _height, _compression, _subformat, _dpi, _cs);
				return result;
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override object CreateInstance()
			{
				object result = new global::LorlaRel.NDK.DRAROVEL_FileTIFF();
				return result;
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override object CreateInstance([global::System.Runtime.InteropServices.In()] string _path, [global::System.Runtime.InteropServices.In()] global::LorlaRel.NDK.DRAROVEL_Extent _ext, [global::System.Runtime.InteropServices.In()] int _width, [global::System.Runtime.InteropServices.In()] int _height)
			{
				object result = new global::LorlaRel.NDK.DRAROVEL_FileTIFF(_path, _ext, _width, _height);
				return result;
			}
		}
	}
}
