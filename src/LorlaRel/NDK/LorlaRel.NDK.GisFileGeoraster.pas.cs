/*
 * Reads tiled raster data through a native SQL library that is loaded at run time, and hands it
 * out tile by tile and band by band. OpenFull loads and binds the library, connects with
 * connectString, looks up the raster column for tableName and collects the raster ids. SetScope
 * picks a pyramid level from a zoom value and computes the tile rectangle for an extent. MoveFirst
 * and MoveNext then walk that rectangle and call LoadBlock for every band. LoadBlock fills the
 * shared pixelBuffer from one tile's blob, may decompress and unpack it, then copies one band's
 * slice into the band object; PrepareLevel must size the buffers for the level first. Dispose
 * frees the owned objects, then disconnects and unloads the library.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using ResourceStrings = global::Strings.ResourceStrings;

namespace LorlaRel.NDK
{
    public class DRAROVEL_FileGeoraster : System.IDisposable
    {
        /// <summary>
        /// Module handle from LoadLibraryWithinHinstance; nonzero means loaded, and CloseLibrary
        /// sets it back to zero.
        /// </summary>
        internal IntPtr libraryHandle;
        /// <summary>
        /// Handle returned by the native Initialize and passed to every native SQL call; Dispose
        /// disconnects and finalizes it only when it is nonzero.
        /// </summary>
        internal IntPtr rasterHandle;
        /// <summary>
        /// Tile width in pixels for the current level, set by PrepareLevel: either the full tile
        /// size or the whole level image when that image fits in half a tile.
        /// </summary>
        internal int blockWidth;
        internal int blockHeight;
        /// <summary>
        /// ComputeTileIndex value of the tile whose bytes are now in pixelBuffer; -1 forces the
        /// next LoadBlock to query again.
        /// </summary>
        internal int cachedTileIndex;
        /// <summary>
        /// Level that PrepareLevel last ran for; starts at -1, so the first LoadBlock or SetScope
        /// always prepares buffers.
        /// </summary>
        internal int cachedLevel;
        /// <summary>
        /// Factor in the bufferSize formula, divided by 8 there; with its initial 0, bufferSize
        /// comes out as 0.
        /// </summary>
        internal int bitsPerSample;
        /// <summary>
        /// Bytes per cell sample: scales blockBytes and the copy strides, and in grid mode picks a
        /// 2-, 4- or 8-byte big-endian read.
        /// </summary>
        internal int samplesPerPixel;
        /// <summary>
        /// When true, LoadBlock decompresses and bit-unpacks the blob after reading it; when false,
        /// the raw blob bytes are copied to the band.
        /// </summary>
        internal bool decodeOnRead;
        /// <summary>
        /// Level image width, ceil(FullWidth / 2^level); ComputeTileIndex uses it as the row stride
        /// of the tile index.
        /// </summary>
        internal int pyramidWidth;
        internal int pyramidHeight;
        /// <summary>
        /// Set by SetScope for a degenerate extent and by MoveNext once the row passes
        /// tileRect.Bottom; cleared at the end of SetScope.
        /// </summary>
        internal bool endOfFile;
        /// <summary>
        /// Tile column and row range from TileRectForExtent; MoveNext treats Right and Bottom as
        /// exclusive.
        /// </summary>
        internal Borland.Vcl.TRect tileRect;
        /// <summary>
        /// Iteration position in tile units; SetScope puts it one column left of TopLeft, so the
        /// first MoveNext lands on TopLeft itself.
        /// </summary>
        internal Borland.Vcl.TPoint currentTile;
        internal int currentLevel;
        /// <summary>
        /// Shared scratch array: holds the raw blob, then the decoded bytes, that every band of a
        /// tile copies from; PrepareLevel and UnpackBits resize it and keep its leading bytes.
        /// </summary>
        internal byte[] pixelBuffer;
        /// <summary>
        /// Bytes asked for in the blob read and the range that ReverseBufferBits remaps.
        /// </summary>
        internal int bufferSize;
        /// <summary>
        /// Bytes of one band in one tile, blockWidth * blockHeight * samplesPerPixel; also the size
        /// UnpackBits expands to.
        /// </summary>
        internal int blockBytes;
        /// <summary>
        /// Owned list of band objects, reached through the zero-based indexer; Dispose frees it.
        /// </summary>
        internal Borland.Vcl.TObjectList bands;
        /// <summary>
        /// Set true in the constructor, so LoadBlock asks listener for a cached cell before
        /// querying and records the cell afterward.
        /// </summary>
        internal bool hasListener;
        /// <summary>
        /// Cache list built with this instance as owner; TryLoadCell can satisfy a LoadBlock, and
        /// TouchCell runs after a copy.
        /// </summary>
        internal object listener;
        internal string connectString;
        /// <summary>
        /// False until PrepareLevel has run once; LoadBlock and SetScope prepare buffers while it
        /// is false.
        /// </summary>
        internal bool blockBuffersReady;
        /// <summary>
        /// Starts at -1 and is passed as-is into the tile query format.
        /// </summary>
        internal int selectedBand;
        internal string tableName;
        internal string columnName;
        internal string rasterDataTable;
        /// <summary>
        /// Empty means no extra condition; otherwise ReadExtent and OpenFull append it after a
        /// resource prefix.
        /// </summary>
        internal string whereFilter;
        /// <summary>
        /// World bounds of the raster; tile math measures X from XMin to the right and Y from YMax
        /// downward.
        /// </summary>
        internal DRAROVEL_Extent extent;
        internal double pixelSizeX;
        internal double pixelSizeY;
        /// <summary>
        /// Set to null in the constructor and only exposed through BandR; bandGreen and bandBlue
        /// work the same way.
        /// </summary>
        internal DRAROVEL_GeorasterBand bandRed;
        internal DRAROVEL_GeorasterBand bandGreen;
        internal DRAROVEL_GeorasterBand bandBlue;
        /// <summary>
        /// Chooses how bands store tiles: a float grid of blockHeight by blockWidth when true,
        /// otherwise a byte buffer of blockBytes.
        /// </summary>
        internal bool isGrid;
        /// <summary>
        /// Raster layout header: sizes, tiling, interleave, depth, compression, color tables and
        /// statistics used throughout.
        /// </summary>
        internal DRAROVEL_FileGeoraster.RasterHeader header;
        /// <summary>
        /// Raster ids collected by OpenFull; it appends to the list and never clears it, so a
        /// second call adds duplicates.
        /// </summary>
        internal Borland.Vcl.TStrings rasterIds;
        protected internal bool Disposed_;

        /// <summary>
        /// Loads the native library and resolves each entry point into a static handle through
        /// BindProc. It returns false only when the load gives a zero handle; a missing entry point
        /// aborts inside BindProc. The catch turns that abort, or any other error, into an
        /// EGIS_Exception.
        /// </summary>
        internal bool OpenLibrary()
        {
            bool Result;
            try
            {
                libraryHandle = LorlaRel.NDK.Units.GisDefs.LoadLibraryWithinHinstance(ResourceStrings.ResolveString(555966));
                // On false no binding is tried, and OpenFull or GetAvailableLayers then aborts and
                // reports a read error.
                Result = libraryHandle != IntPtr.Zero;
                if (Result)
                {
                    BindProc(this, ref LorlaRel.NDK.Units.GisFileGeoraster.NativeHandle01, ResourceStrings.ResolveString(555994));
                    BindProc(this, ref LorlaRel.NDK.Units.GisFileGeoraster.NativeHandle02, ResourceStrings.ResolveString(556020));
                    BindProc(this, ref LorlaRel.NDK.Units.GisFileGeoraster.NativeHandle03, ResourceStrings.ResolveString(556046));
                    BindProc(this, ref LorlaRel.NDK.Units.GisFileGeoraster.NativeHandle04, ResourceStrings.ResolveString(556068));
                    BindProc(this, ref LorlaRel.NDK.Units.GisFileGeoraster.NativeHandle05, ResourceStrings.ResolveString(556104));
                    BindProc(this, ref LorlaRel.NDK.Units.GisFileGeoraster.NativeHandle06, ResourceStrings.ResolveString(556130));
                    BindProc(this, ref LorlaRel.NDK.Units.GisFileGeoraster.NativeHandle07, ResourceStrings.ResolveString(556162));
                    BindProc(this, ref LorlaRel.NDK.Units.GisFileGeoraster.NativeHandle08, ResourceStrings.ResolveString(556182));
                    BindProc(this, ref LorlaRel.NDK.Units.GisFileGeoraster.NativeHandle09, ResourceStrings.ResolveString(556226));
                    BindProc(this, ref LorlaRel.NDK.Units.GisFileGeoraster.NativeHandle10, ResourceStrings.ResolveString(556268));
                    BindProc(this, ref LorlaRel.NDK.Units.GisFileGeoraster.NativeHandle11, ResourceStrings.ResolveString(556300));
                    BindProc(this, ref LorlaRel.NDK.Units.GisFileGeoraster.NativeHandle15, ResourceStrings.ResolveString(556348));
                    BindProc(this, ref LorlaRel.NDK.Units.GisFileGeoraster.NativeHandle16, ResourceStrings.ResolveString(556392));
                    BindProc(this, ref LorlaRel.NDK.Units.GisFileGeoraster.NativeHandle12, ResourceStrings.ResolveString(556444));
                    BindProc(this, ref LorlaRel.NDK.Units.GisFileGeoraster.NativeHandle17, ResourceStrings.ResolveString(556480));
                    BindProc(this, ref LorlaRel.NDK.Units.GisFileGeoraster.NativeHandle13, ResourceStrings.ResolveString(556530));
                    BindProc(this, ref LorlaRel.NDK.Units.GisFileGeoraster.NativeHandle14, ResourceStrings.ResolveString(556566));
                }
            }
            catch (Exception)
            {
                throw new EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEREAD, ResourceStrings.ResolveString(556604), 0);
            }
            return Result;
        }

        /// <summary>
        /// Can be called more than once: zeroing the handle turns later calls into no-ops.
        /// </summary>
        internal void CloseLibrary()
        {
            if (libraryHandle != IntPtr.Zero)
            {
                global::Interop.NativeMethods.FreeLibrary(libraryHandle);
                libraryHandle = IntPtr.Zero;
            }
        }

        /// <summary>
        /// Builds error text from a resource prefix plus the native last-error message for
        /// rasterHandle; OpenFull puts it in the connect-failure message.
        /// </summary>
        internal string GetRasterSourceName()
        {
            string Result;
            string message = null;
            LorlaRel.NDK.Units.GisFileGeoraster.GetLastErrorMsg(rasterHandle, ref message);
            Result = ResourceStrings.ResolveString(556632) + message;
            return Result;
        }

        /// <summary>
        /// Builds a query from columnName, the header row and column counts, tableName and the
        /// optional filter. It then reads two geometries: point coordinates of the first give XMin
        /// and YMax, those of the second give XMax and YMin.
        /// </summary>
        internal DRAROVEL_Extent ReadExtent()
        {
            DRAROVEL_Extent Result;
            string sql;
            string whereQ;
            // A non-empty filter gets a resource prefix before it goes into the query; an empty
            // one adds nothing.
            if (Borland.Delphi.Units.System.CompareStrings(whereFilter, "") != 0)
            {
                whereQ = ResourceStrings.ResolveString(556640) + whereFilter;
            }
            else
            {
                whereQ = "";
            }
            sql = Borland.Vcl.Units.SysUtils.Format(ResourceStrings.ResolveString(556656), new object[]{ columnName,
                (byte)0, (byte)0, columnName,
                header.Rows, header.Columns, tableName,
                whereQ });
            try
            {
                // The cursor opened here is closed in the finally block, even when a geometry or
                // coordinate read throws.
                LorlaRel.NDK.Units.GisFileGeoraster.MacroCursorOpen(rasterHandle, 1);
                LorlaRel.NDK.Units.GisFileGeoraster.SqlExec(rasterHandle, Borland.Delphi.Units.System.BytesToString(Borland.Delphi.Units.System.StringToBytes(sql)), 0, 1);
                LorlaRel.NDK.Units.GisFileGeoraster.MacroGetSDOGeometry(rasterHandle, ResourceStrings.ResolveString(556956), ResourceStrings.ResolveString(556968), ResourceStrings.ResolveString(556990), ResourceStrings.ResolveString(557010), ResourceStrings.ResolveString(557032), ResourceStrings.ResolveString(557038), ResourceStrings.ResolveString(557068), 1);
                Result.XMin = LorlaRel.NDK.Units.GisFileGeoraster.MacroGetPOINTCoordinate(rasterHandle, ResourceStrings.ResolveString(557098));
                Result.YMax = LorlaRel.NDK.Units.GisFileGeoraster.MacroGetPOINTCoordinate(rasterHandle, ResourceStrings.ResolveString(557104));
                LorlaRel.NDK.Units.GisFileGeoraster.MacroGetSDOGeometry(rasterHandle, ResourceStrings.ResolveString(557110), ResourceStrings.ResolveString(557122), ResourceStrings.ResolveString(557144), ResourceStrings.ResolveString(557164), ResourceStrings.ResolveString(557186), ResourceStrings.ResolveString(557192), ResourceStrings.ResolveString(557222), 1);
                Result.XMax = LorlaRel.NDK.Units.GisFileGeoraster.MacroGetPOINTCoordinate(rasterHandle, ResourceStrings.ResolveString(557252));
                Result.YMin = LorlaRel.NDK.Units.GisFileGeoraster.MacroGetPOINTCoordinate(rasterHandle, ResourceStrings.ResolveString(557258));
            }
            finally
            {
                LorlaRel.NDK.Units.GisFileGeoraster.MacroCursorClose(rasterHandle, 1);
            }
            return Result;
        }

        /// <summary>
        /// Expands packed sub-byte samples in place so that each byte of pixelBuffer holds one
        /// sample. Every byte in the bufferSize range is first remapped through the lookup table,
        /// then the buffer grows to blockBytes. The loops run from the end backward: the source
        /// byte index (n&gt;&gt;1, n&gt;&gt;2 or n&gt;&gt;3) is never above n, so each packed byte
        /// is read before its position is overwritten.
        /// </summary>
        internal void UnpackBits()
        {
            int q;
            int i;
            int n;
            // Index of the last output byte; with blockBytes 8, i is 7.
            i = blockBytes - 1;
            ReverseBufferBits(this);
            byte[] resized = new byte[System.Math.Max(blockBytes, 0)];
            if (pixelBuffer != null)
                System.Array.Copy(pixelBuffer, resized, System.Math.Min(pixelBuffer.Length, resized.Length));
            pixelBuffer = resized;
            // First depth tested: two samples per byte. With i = 7, n runs 6, 4, 2, 0 and q runs
            // 3, 2, 1, 0. The high nibble goes to n+1 and the low nibble to n, each shifted right
            // by 3, so byte 0xA3 gives 1 at n+1 and 0 at n.
            if (Borland.Delphi.Units.System.CompareStrings(header.CellDepth2, ResourceStrings.ResolveString(557264)) == 0)
            {
                for (n = i - 1; n >= 0; n -= 2)
                {
                    q = n >> 1;
                    pixelBuffer[n + 1] = (byte)((pixelBuffer[q] >> 4 & 15) >> 3);
                    pixelBuffer[n] = (byte)((pixelBuffer[q] & 15) >> 3);
                }
            }
            else if (Borland.Delphi.Units.System.CompareStrings(header.CellDepth2, ResourceStrings.ResolveString(557276)) == 0)
            {
                for (n = i - 3; n >= 0; n -= 4)
                {
                    q = n >> 2;
                    pixelBuffer[n + 3] = (byte)((pixelBuffer[q] >> 6 & 3) >> 1);
                    pixelBuffer[n + 2] = (byte)((pixelBuffer[q] >> 4 & 3) >> 1);
                    pixelBuffer[n + 1] = (byte)((pixelBuffer[q] >> 2 & 3) >> 1);
                    pixelBuffer[n] = (byte)((pixelBuffer[q] & 3) >> 1);
                }
            }
            else if (Borland.Delphi.Units.System.CompareStrings(header.CellDepth2, ResourceStrings.ResolveString(557288)) == 0)
            {
                for (n = i; n >= 0; n--)
                {
                    if ((pixelBuffer[n >> 3] & 1 << (n & 7)) > 0)
                        pixelBuffer[n] = 1;
                    else
                        pixelBuffer[n] = 0;
                }
            }
        }

        /// <summary>
        /// Decodes a JPEG-compressed tile in place. The first _size bytes of pixelBuffer are copied
        /// into a memory stream before decoding starts, because the decoder then writes blockHeight
        /// lines back into that same array. The offset grows by blockWidth * BytesPerSample bytes
        /// per line.
        /// </summary>
        internal void DecodeJpegBlock(int _size)
        {
            int offset;
            int line;
            DRAROVEL_JPEGDecoder decoder = new DRAROVEL_JPEGDecoder();
            try
            {
                decoder.Scale = 1;
                Borland.Vcl.TMemoryStream mstream = new Borland.Vcl.TMemoryStream();
                try
                {
                    // For this compression name, decode errors reach LoadBlock, which rethrows
                    // them as a read error. The other branch ignores any exception while decoding
                    // lines and keeps the lines already written.
                    if (Borland.Delphi.Units.System.CompareStrings(header.CompressionName, ResourceStrings.ResolveString(557300)) == 0)
                    {
                        mstream.Write(pixelBuffer, _size);
                        mstream.Position = 0L;
                        decoder.LoadFromStream(mstream);
                        decoder.Initialize(DRAROVEL_LayerDormantMode.gisLayerDormantStandard);
                        offset = 0;
                        for (line = 0; line < blockHeight; line++)
                        {
                            decoder.DecodeLine(pixelBuffer, line, offset, blockHeight);
                            offset = offset + blockWidth * header.BytesPerSample;
                        }
                    }
                    else
                    {
                        mstream.Write(pixelBuffer, _size);
                        mstream.Position = 0L;
                        decoder.LoadFromStream(mstream);
                        decoder.Initialize(DRAROVEL_LayerDormantMode.gisLayerDormantStandard);
                        offset = 0;
                        try
                        {
                            for (line = 0; line < blockHeight; line++)
                            {
                                decoder.DecodeLine(pixelBuffer, line, offset, blockHeight);
                                offset = offset + blockWidth * header.BytesPerSample;
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                finally
                {
                    mstream.Free();
                }
            }
            finally
            {
                decoder.Free();
            }
        }

        /// <summary>
        /// Inflates the first _size bytes of pixelBuffer with a zlib decompression stream and reads
        /// the whole result back into pixelBuffer. All three streams are freed in the finally
        /// block.
        /// </summary>
        internal void InflateBlock(int _size)
        {
            TZDecompressionStream zStream;
            Borland.Vcl.TMemoryStream mstream = new Borland.Vcl.TMemoryStream();
            mstream.Write(pixelBuffer, _size);
            mstream.Position = 0L;
            zStream = new TZDecompressionStream(mstream);
            Borland.Vcl.TMemoryStream bobOut = new Borland.Vcl.TMemoryStream();
            try
            {
                // CopyFrom with a count of 0 copies the entire source stream, so bobOut holds the
                // full decompressed output.
                bobOut.CopyFrom(zStream, 0L);
                bobOut.Position = 0L;
                bobOut.Read(ref pixelBuffer, (int)bobOut.Size);
            }
            finally
            {
                object zObj = zStream;
                LorlaRel.NDK.Units.GisDefs.FreeObject(ref zObj);
                zStream = zObj as TZDecompressionStream;
                object outObj = bobOut;
                LorlaRel.NDK.Units.GisDefs.FreeObject(ref outObj);
                bobOut = outObj as Borland.Vcl.TMemoryStream;
                object inObj = mstream;
                LorlaRel.NDK.Units.GisDefs.FreeObject(ref inObj);
                mstream = inObj as Borland.Vcl.TMemoryStream;
            }
        }

        /// <summary>
        /// Sets block and pyramid sizes for a level and resizes pixelBuffer. Example with Rows
        /// 1000, Columns 1500 and 512 by 512 tiles: level 2 gives 250 by 375 against a limit of
        /// 256, so blocks stay 512. Level 3 gives 125 by 187, so the block becomes 187 wide and 125
        /// high. A negative level, which SetScope yields when PyramidMaxLevel is 0 and zoom is not
        /// positive, keeps the previous sizes and only recomputes buffer sizes.
        /// </summary>
        internal void PrepareLevel(int _level)
        {
            if (_level >= 0)
            {
                pyramidWidth = header.FullWidth;
                pyramidHeight = header.FullHeight;
                double scale = System.Math.Pow(2, _level);
                // The level image size is the header size divided by 2^level and truncated.
                int levelRows = (int)Borland.Delphi.Units.System.TruncToInt64(header.Rows / scale);
                int levelColumns = (int)Borland.Delphi.Units.System.TruncToInt64(header.Columns / scale);
                int rowLimit = (int)Borland.Delphi.Units.System.TruncToInt64(header.TileColumns / 2d);
                int columnLimit = (int)Borland.Delphi.Units.System.TruncToInt64(header.TileRows / 2d);
                // Only when both level dimensions fit within half a tile is the whole level image
                // read as one block.
                if (levelRows <= rowLimit && levelColumns <= columnLimit)
                {
                    blockWidth = levelColumns;
                    blockHeight = levelRows;
                }
                else
                {
                    blockWidth = header.TileRows;
                    blockHeight = header.TileColumns;
                }
                // Rounded up, so FullWidth 1500 at level 3 gives 1500 / 8 = 187.5, which becomes
                // 188.
                double w = pyramidWidth / scale;
                pyramidWidth = System.Convert.ToInt32(System.Math.Ceiling(w));
                double h = pyramidHeight / scale;
                pyramidHeight = System.Convert.ToInt32(System.Math.Ceiling(h));
            }
            // Integer arithmetic; 512 * 512 * 3 * 8 / 8 gives 786432 bytes, while blockBytes with
            // samplesPerPixel 1 is 262144 per band.
            bufferSize = blockWidth * blockHeight * header.BytesPerSample * bitsPerSample / 8;
            blockBytes = blockWidth * blockHeight * samplesPerPixel;
            byte[] resized = new byte[System.Math.Max(bufferSize, 0)];
            if (pixelBuffer != null)
                System.Array.Copy(pixelBuffer, resized, System.Math.Min(pixelBuffer.Length, resized.Length));
            pixelBuffer = resized;
            blockBuffersReady = true;
        }

        /// <summary>
        /// Fills band _band (1-based) with tile (_tileX, _tileY) at _level. BytesPerSample bands
        /// share one stored block, so a tile already held in pixelBuffer is reused by the next band
        /// of the group without another query. Early returns for an empty result leave the band
        /// buffer as it was. Any exception comes out as a read error naming the table.
        /// </summary>
        internal void LoadBlock(int _band, int _level, int _tileX, int _tileY)
        {
            try
            {
                int i, row, col;
                // A level change resizes pixelBuffer, so the cached tile is dropped and every band
                // is resized to the new block size.
                if (!blockBuffersReady || cachedLevel != _level)
                {
                    PrepareLevel(_level);
                    cachedLevel = _level;
                    cachedTileIndex = -1;
                    for (i = 0; i < header.BandCount; i++)
                    {
                        if (isGrid)
                            this[i].ResizeGrid(blockHeight, blockWidth);
                        else
                            this[i].ResizeBuffer(blockBytes);
                    }
                }
                // Example: BytesPerSample 3, band 5, pyramidWidth 100, pyramidHeight 80, tile (2,
                // 3): group (5-1)/3 = 1, index 1*100*80 + 3*100 + 2 = 8302.
                int tileIndex = ComputeTileIndex(_band, _tileX, _tileY, header.BytesPerSample, pyramidWidth, pyramidHeight);
                // The cache is asked with currentTile rather than the tile arguments; when it
                // reports true, the method returns without querying, copying or touching the cell.
                if (hasListener && (listener as GeorasterCache.GeorasterCellList).TryLoadCell(_level, currentTile, _band, _band))
                {
                    return;
                }
                if (cachedTileIndex != tileIndex)
                {
                    cachedTileIndex = tileIndex;
                    // Query arguments are the data table, selectedBand, level, the sample group
                    // (band-1)/BytesPerSample, then row and column.
                    string sql = Borland.Vcl.Units.SysUtils.Format(ResourceStrings.ResolveString(557316), new object[]{ rasterDataTable,
                        selectedBand, _level, Borland.Delphi.Units.System.TruncToInt64((_band - 1) / (double)header.BytesPerSample),
                        _tileY, _tileX });
                    LorlaRel.NDK.Units.GisFileGeoraster.SqlExec(rasterHandle, Borland.Delphi.Units.System.BytesToString(Borland.Delphi.Units.System.StringToBytes(sql)), 0, 0);
                    LorlaRel.NDK.Units.GisFileGeoraster.SqlDynasetMoveFirst(rasterHandle, 0);
                    // No matching row leaves pixelBuffer and the band as they were, but
                    // cachedTileIndex already names this tile.
                    if (LorlaRel.NDK.Units.GisFileGeoraster.SqlDynasetEof(rasterHandle, 0, 0) == 1)
                    {
                        return;
                    }
                    // Passed by reference with the buffer capacity; a value of 0 after the read
                    // means no data, and the method returns.
                    uint segSize = (uint)bufferSize;
                    LorlaRel.NDK.Units.GisFileGeoraster.SqlGetDynasetFieldBlob(rasterHandle, ResourceStrings.ResolveString(557588), pixelBuffer, ref segSize, 0);
                    if (segSize == 0)
                    {
                        return;
                    }
                    if (decodeOnRead)
                    {
                        if (Borland.Delphi.Units.System.CompareStrings(header.CompressionName, ResourceStrings.ResolveString(557614)) == 0 || Borland.Delphi.Units.System.CompareStrings(header.CompressionName, ResourceStrings.ResolveString(557630)) == 0)
                        {
                            DecodeJpegBlock((int)segSize);
                        }
                        else if (Borland.Delphi.Units.System.CompareStrings(header.CompressionName, ResourceStrings.ResolveString(557646)) == 0)
                        {
                            InflateBlock((int)segSize);
                        }
                        if (Borland.Delphi.Units.System.CompareStrings(header.CellDepth2, ResourceStrings.ResolveString(557664)) == 0 || Borland.Delphi.Units.System.CompareStrings(header.CellDepth2, ResourceStrings.ResolveString(557676)) == 0 || Borland.Delphi.Units.System.CompareStrings(header.CellDepth2, ResourceStrings.ResolveString(557688)) == 0)
                        {
                            UnpackBits();
                        }
                    }
                }
                // Position of the band inside its sample group; band 5 with BytesPerSample 3 gives
                // 1.
                int offset = (_band - 1) % header.BytesPerSample;
                // For the interleave name tested here, each band of the group is a contiguous run
                // of blockBytes, so position 1 starts at byte blockBytes.
                if (Borland.Delphi.Units.System.CompareStrings(header.Interleave, ResourceStrings.ResolveString(557700)) == 0)
                {
                    offset = offset * blockBytes;
                    System.Buffer.BlockCopy(pixelBuffer, offset, this[_band - 1].Buffer, 0, blockBytes);
                }
                else
                {
                    // Otherwise samples of one band sit step bytes apart, chunk bytes at a time.
                    // For the line-interleaved name below, both scale by blockWidth:
                    // BytesPerSample 3, samplesPerPixel 1, width 512 and position 1 give chunk
                    // 512, step 1536 and a start at byte 512.
                    int step = header.BytesPerSample * samplesPerPixel;
                    int chunk = samplesPerPixel;
                    if (Borland.Delphi.Units.System.CompareStrings(header.Interleave, ResourceStrings.ResolveString(557710)) == 0)
                    {
                        offset = offset * blockWidth;
                        step = step * blockWidth;
                        chunk = chunk * blockWidth;
                    }
                    int dest = 0;
                    int source = offset * samplesPerPixel;
                    // Both are 1 only for one-byte samples with a group of one band, so the band
                    // is a single contiguous copy.
                    if (chunk == 1 && step == 1)
                    {
                        System.Buffer.BlockCopy(pixelBuffer, source, this[_band - 1].Buffer, dest, blockBytes);
                    }
                    else if (isGrid)
                    {
                        for (row = 0; row < blockHeight; row++)
                        {
                            for (col = 0; col < blockWidth; col++)
                            {
                                switch (samplesPerPixel)
                                {
                                    case 2:
                                        this[_band - 1].Grid[row][col] = (float)(double)LorlaRel.NDK.Units.GisLayerPixel.SwapSmallInt(pixelBuffer, row * blockWidth * samplesPerPixel + col * samplesPerPixel);
                                        break;
                                    case 4:
                                        this[_band - 1].Grid[row][col] = LorlaRel.NDK.Units.GisLayerPixel.SwapSingle(pixelBuffer, row * blockWidth * samplesPerPixel + col * samplesPerPixel);
                                        break;
                                    case 8:
                                        this[_band - 1].Grid[row][col] = (float)ReadSwappedDouble(pixelBuffer, row * blockWidth * samplesPerPixel + col * samplesPerPixel);
                                        break;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Copies chunk bytes and jumps step bytes in the source until the band's
                        // blockBytes are filled.
                        while (dest < blockBytes)
                        {
                            System.Buffer.BlockCopy(pixelBuffer, source, this[_band - 1].Buffer, dest, chunk);
                            dest = dest + chunk;
                            source = source + step;
                        }
                    }
                }
                // Records the cell in the cache only after a full copy; the early returns skip
                // this.
                if (hasListener)
                {
                    (listener as GeorasterCache.GeorasterCellList).TouchCell(_level, currentTile, _band);
                }
            }
            catch (Exception)
            {
                throw new EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEREAD, LorlaRel.NDK.Units.GisDefs.GetSafeSQLPath(tableName), 0);
            }
        }

        /// <summary>
        /// Turns a world extent into a tile range at a zoom factor, measured from the raster's
        /// top-left corner, with Y growing downward. Left and Top are rounded and then lowered when
        /// rounding went up by more than 1e-7, which acts as a floor; Right and Bottom are
        /// truncated and raised when a fraction above 1e-7 remains, which acts as a ceiling.
        /// Example: pixel 1, blockWidth 256, zoom 2: offset 1000 gives 1.95, so Left is 1; offset
        /// 3000 gives 5.86, so Right is 6.
        /// </summary>
        internal Borland.Vcl.TRect TileRectForExtent(int _zoom, DRAROVEL_Extent _extent)
        {
            int i;
            double e;
            bool f;
            Borland.Vcl.TRect Result;
            DRAROVEL_Extent Ext;
            Ext.XMin = _extent.XMin - Extent.XMin;
            Ext.XMax = _extent.XMax - Extent.XMin;
            // The bottom edge of the requested extent gives the larger row number, so it feeds
            // Bottom.
            Ext.YMin = Extent.YMax - _extent.YMin;
            Ext.YMax = Extent.YMax - _extent.YMax;
            e = Ext.XMin / PixelSizeX / blockWidth / _zoom;
            i = (int)(long)System.Math.Round(e);
            f = e - i < -1E-07;
            if (f)
            {
                i = i - 1;
            }
            Result.Left = i;
            e = Ext.XMax / PixelSizeX / blockWidth / _zoom;
            i = (int)(Borland.Delphi.Units.System.TruncToInt64(e));
            f = e - i > 1E-07;
            if (f)
            {
                i = i + 1;
            }
            Result.Right = i;
            e = Ext.YMax / PixelSizeY / blockHeight / _zoom;
            i = (int)(long)System.Math.Round(e);
            f = e - i < -1E-07;
            if (f)
            {
                i = i - 1;
            }
            Result.Top = i;
            e = Ext.YMin / PixelSizeY / blockHeight / _zoom;
            i = (int)(Borland.Delphi.Units.System.TruncToInt64(e));
            f = e - i > 1E-07;
            if (f)
            {
                i = i + 1;
            }
            Result.Bottom = i;
            return Result;
        }

        /// <summary>
        /// Zero-based; the as cast yields null when the list item is not a band.
        /// </summary>
        internal DRAROVEL_GeorasterBand GetBand(int _index)
        {
            return bands[_index] as DRAROVEL_GeorasterBand;
        }

        /// <summary>
        /// Starts with no library, no handle, empty header and names, and a cache list already
        /// attached, so hasListener is true from the start.
        /// </summary>
        public DRAROVEL_FileGeoraster()
        {
            tableName = "";
            columnName = "";
            rasterDataTable = "";
            selectedBand = -1;
            whereFilter = "";
            bitsPerSample = 0;
            samplesPerPixel = 0;
            pixelBuffer = null;
            cachedTileIndex = -1;
            cachedLevel = -1;
            blockBuffersReady = false;
            decodeOnRead = false;
            isGrid = false;
            hasListener = true;
            listener = new GeorasterCache.GeorasterCellList(this);
            rasterIds = new Borland.Vcl.TStringList();

            header.Rows = 0;
            header.Columns = 0;
            header.BandCount = 0;
            header.TileColumns = 0;
            header.TileRows = 0;
            header.BytesPerSample = 0;
            header.Unused1 = 0;
            header.CellDepth2 = "";
            header.CompressionName = "";
            header.HasNoData = false;
            header.Interleave = ResourceStrings.ResolveString(559326);
            header.ProjectionCode = -1;
            header.PyramidLevels = 0;
            bands = new Borland.Vcl.TObjectList();
            bandRed = null;
            bandGreen = null;
            bandBlue = null;

            libraryHandle = IntPtr.Zero;
            rasterHandle = IntPtr.Zero;
        }

        /// <summary>
        /// Destroy the instance.
        /// </summary>
        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                object bandsObj = bands;
                LorlaRel.NDK.Units.GisDefs.FreeObject(ref bandsObj);
                bands = bandsObj as Borland.Vcl.TObjectList;
                object listenerObj = listener;
                LorlaRel.NDK.Units.GisDefs.FreeObject(ref listenerObj);
                listener = listenerObj;
                object idsObj = rasterIds;
                LorlaRel.NDK.Units.GisDefs.FreeObject(ref idsObj);
                rasterIds = idsObj as Borland.Vcl.TStrings;

                if (rasterHandle != IntPtr.Zero)
                {
                    LorlaRel.NDK.Units.GisFileGeoraster.SqlDisconnect(rasterHandle, Borland.Delphi.Units.System.BytesToString(Borland.Delphi.Units.System.StringToBytes(ConnectString)), "");
                    LorlaRel.NDK.Units.GisFileGeoraster.Finalize(rasterHandle);
                    rasterHandle = IntPtr.Zero;
                }

                CloseLibrary();

                Disposed_ = true;
            }
        }

        /// <summary>
        ///   Perform actual data opening.
        /// </summary>
        public void OpenFull()
        {
            object value = null;
            string whereQ;

            // A false result from OpenLibrary aborts, and this catch reports it as a read error
            // with its own message.
            try
            {
                if (!OpenLibrary())
                    Borland.Vcl.Units.SysUtils.Abort();
            }
            catch (Exception)
            {
                throw new EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEREAD, ResourceStrings.ResolveString(560494), 0);
            }
            // Libraries that report a version below 1.4 are rejected with a file-mapping error.
            if (global::Interop.NativeMethods.GetVersion() < 1.4)
                throw new EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEMAPPING, ResourceStrings.ResolveString(560522), 35);

            try
            {
                rasterHandle = LorlaRel.NDK.Units.GisFileGeoraster.Initialize(Borland.Delphi.Units.System.BytesToString(Borland.Delphi.Units.System.StringToBytes(
                    LorlaRel.NDK.Units.GisDefs.GisKeyList().Get(ResourceStrings.ResolveString(560550), ResourceStrings.ResolveString(560560)))));
            }
            catch (Exception e)
            {
                throw new EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_LAYERSQLERROR, e.Message, 0);
            }

            try
            {
                // Connect failures are reported with the table name and the native last-error text
                // from GetRasterSourceName.
                LorlaRel.NDK.Units.GisFileGeoraster.SqlConnect(rasterHandle, Borland.Delphi.Units.System.BytesToString(Borland.Delphi.Units.System.StringToBytes(connectString)), "");
            }
            catch (Exception)
            {
                throw new EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_LAYERSQLERROR,
                    Borland.Vcl.Units.SysUtils.Format(ResourceStrings.ResolveString(560572), new object[]{ tableName, GetRasterSourceName() }), 0);
            }

            // First query looks up the raster column for tableName; the field is read before the
            // empty-result check, which then raises a layer-not-found error naming the table and
            // filter.
            LorlaRel.NDK.Units.GisFileGeoraster.SqlExec(rasterHandle,
                Borland.Delphi.Units.System.BytesToString(Borland.Delphi.Units.System.StringToBytes(
                    string.Concat(ResourceStrings.ResolveString(560588), Borland.Vcl.Units.SysUtils.Format(ResourceStrings.ResolveString(560696), new object[]{ tableName })))), 0, 0);
            LorlaRel.NDK.Units.GisFileGeoraster.SqlGetDynasetFieldVal(rasterHandle, ResourceStrings.ResolveString(560744), ref value, 0);
            if (LorlaRel.NDK.Units.GisFileGeoraster.SqlDynasetEof(rasterHandle, 0, 0) == 1)
                throw new EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_LAYERNOEXIST,
                    Borland.Vcl.Units.SysUtils.Format(ResourceStrings.ResolveString(560770), new object[]{ tableName, whereFilter }), 0);

            // Overwrites any value set through ColumnName with the column found in the database.
            columnName = System.Convert.ToString(value);

            if (Borland.Delphi.Units.System.CompareStrings(whereFilter, "") != 0)
                whereQ = string.Concat(ResourceStrings.ResolveString(560788), whereFilter);
            else
                whereQ = "";

            // Second query lists the raster ids of that column, filtered when whereFilter is set;
            // each row's value is appended to rasterIds.
            LorlaRel.NDK.Units.GisFileGeoraster.SqlExec(rasterHandle,
                Borland.Delphi.Units.System.BytesToString(Borland.Delphi.Units.System.StringToBytes(
                    Borland.Vcl.Units.SysUtils.Format(ResourceStrings.ResolveString(560806), new object[]{ columnName, tableName, whereQ }))), 0, 0);

            while (LorlaRel.NDK.Units.GisFileGeoraster.SqlDynasetEof(rasterHandle, 0, 0) == 0)
            {
                LorlaRel.NDK.Units.GisFileGeoraster.SqlGetDynasetFieldVal(rasterHandle, ResourceStrings.ResolveString(560894), ref value, 0);
                rasterIds.Add(System.Convert.ToString(value));
                LorlaRel.NDK.Units.GisFileGeoraster.SqlDynasetMoveNext(rasterHandle, 1, 0);
            }
        }

        /// <summary>
        /// Move pointer to first item on list.
        /// </summary>
        public void MoveFirst()
        {
            // Works only because SetScope leaves currentTile one column before the first tile; a
            // second call skips a tile.
            MoveNext();
        }

        /// <summary>
        /// Move pointer to the next position on list.
        /// </summary>
        public void MoveNext()
        {
            currentTile.X = currentTile.X + 1;
            if (currentTile.X >= tileRect.Right)
            {
                currentTile.X = tileRect.Left;
                currentTile.Y = currentTile.Y + 1;
            }
            if (currentTile.Y >= tileRect.Bottom) endOfFile = true;
            if (!Eof())
            {
                double a;
                int b;
                DRAROVEL_GeorasterBand band;

                a = System.Math.Pow(2, currentLevel);

                for (b = 1; b <= RasterBands; b++)
                {
                    LoadBlock(b, currentLevel, currentTile.X, currentTile.Y);
                    band = this[b - 1];
                    double xMin = (currentTile.X + 0) * ColumnBlockSize * PixelSizeX * a + Extent.XMin;
                    // Rows count downward from Extent.YMax, so row Y+1 gives the lower edge and
                    // row Y the upper edge.
                    double yMin = Extent.YMax - (currentTile.Y + 1) * RowBlockSize * PixelSizeY * a;
                    double xMax = (currentTile.X + 1) * ColumnBlockSize * PixelSizeX * a + Extent.XMin;
                    double yMax = Extent.YMax - (currentTile.Y + 0) * RowBlockSize * PixelSizeY * a;
                    band.SetExtent(LorlaRel.NDK.Units.GisDefs.GisExtent(xMin, yMin, xMax, yMax));
                }
            }
        }

        /// <summary>
        /// Check if we are at the end of the list.
        /// </summary>
        /// <returns>
        /// True if we are after the last item on the list;
        /// otherwise returns false;
        /// </returns>
        public bool Eof()
        {
            return endOfFile;
        }

        /// <summary>
        /// Reads the projection definition of the raster.
        /// </summary>
        /// <returns>
        /// Projection text or empty string.
        /// </returns>
        public string GetProjectionWKT()
        {
            object value = null;
            string result;

            LorlaRel.NDK.Units.GisFileGeoraster.SqlExec(rasterHandle,
                Borland.Delphi.Units.System.BytesToString(Borland.Delphi.Units.System.StringToBytes(
                    Borland.Vcl.Units.SysUtils.Format(ResourceStrings.ResolveString(560914), new object[]{ header.ProjectionCode }))), 0, 0);

            LorlaRel.NDK.Units.GisFileGeoraster.SqlGetDynasetFieldVal(rasterHandle, ResourceStrings.ResolveString(561080), ref value, 0);

            if (!Borland.Vcl.Units.Variants.VarIsNull(value) && !Borland.Vcl.Units.Variants.VarIsEmpty(value))
            {
                result = System.Convert.ToString(value);
            }
            else
            {
                result = "";
            }

            return result;
        }

        /// <summary>
        ///   Define new scope (extent and zoom level) of the georaster.
        /// </summary>
        /// <param name="_extent">
        ///   Extent
        /// </param>
        /// <param name="_zoom">
        ///   Zoom level
        /// </param>
        public void SetScope(DRAROVEL_Extent _extent, double _zoom)
        {
            int i;
            double zoom = _zoom;

            // Set first so that an extent with zero width or height leaves iteration already
            // finished.
            endOfFile = true;
            if (_extent.XMax == _extent.XMin || _extent.YMax == _extent.YMin)
                return;

            if (_zoom > 0)
            {
                currentLevel = PyramidMaxLevel;
                zoom = zoom * PixelSizeX;
            }
            else
            {
                currentLevel = PyramidMaxLevel - 1;
                zoom = System.Math.Abs(zoom);
            }

            while (currentLevel > 0)
            {
                double d = currentLevel;
                double m = System.Math.Pow(2, d);
                if (m <= (1 / zoom))
                    break;
                --currentLevel;
            }

            // Same buffer preparation as in LoadBlock, so the tile range below uses the chosen
            // level's block size.
            if (!blockBuffersReady || cachedLevel != currentLevel)
            {
                PrepareLevel(currentLevel);
                cachedLevel = currentLevel;

                cachedTileIndex = -1;

                for (i = 0; i < header.BandCount; i++)
                {
                    if (isGrid)
                        (this[i]).ResizeGrid(blockHeight, blockWidth);
                    else
                        (this[i]).ResizeBuffer(blockBytes);
                }
            }

            double b = currentLevel;
            double l = System.Math.Pow(2, b);

            // The zoom factor 2^level is truncated to an integer for the tile range.
            tileRect = TileRectForExtent((int)Borland.Delphi.Units.System.TruncToInt64(l), _extent);

            currentTile = tileRect.TopLeft;
            --currentTile.X;
            endOfFile = false;
        }

        /// <summary>
        ///   Assign the indexed color map to the local color map.
        /// </summary>
        public bool FillColorMap(ref Borland.Vcl.tagBITMAPINFO _colors)
        {
            int i;

            bool result = false;

            if ((header.ColorTable == null ? 0 : header.ColorTable.Length) == 0) return result;

            for (i = 0; i <= (header.ColorTable[0] != null ? header.ColorTable[0].Length : 0) - 1; i++)
            {
                _colors.bmiColors[i] = global::Interop.NativeMethods.RGB(header.ColorTable[0][i].Color.rgbRed, header.ColorTable[0][i].Color.rgbGreen, header.ColorTable[0][i].Color.rgbBlue);
            }
            result = true;

            return result;
        }

        /// <summary>
        ///   Execute SQL.
        /// </summary>
        /// <param name="_sql">
        ///   SQL statement
        /// </param>
        public bool ExecuteSQL(string _sql)
        {
            bool result;

            try
            {
                LorlaRel.NDK.Units.GisFileGeoraster.SqlExec(
                    rasterHandle, Borland.Delphi.Units.System.BytesToString(Borland.Delphi.Units.System.StringToBytes(_sql)), 1, 0);
            }
            catch (Exception ex)
            {
                throw new EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_SQLQUERY, ex.Message, 0);
            }

            result = true;

            return result;
        }

        /// <summary>
        /// Reads all available layers from the table.
        /// </summary>
        /// <returns>
        /// List containing all of the available layers.
        /// </returns>
        public Borland.Vcl.TStrings GetAvailableLayers()
        {
            int layerIndex;
            object value = null;
            string name;

            Borland.Vcl.TStrings result = new Borland.Vcl.TStringList();

            try
            {
                try
                {
                    if (!OpenLibrary())
                        Borland.Vcl.Units.SysUtils.Abort();
                }
                catch (Exception)
                {
                    throw new EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEREAD, ResourceStrings.ResolveString(561096), 0);
                }

                try
                {
                    rasterHandle = LorlaRel.NDK.Units.GisFileGeoraster.Initialize(Borland.Delphi.Units.System.BytesToString(Borland.Delphi.Units.System.StringToBytes(
                        LorlaRel.NDK.Units.GisDefs.GisKeyList().Get(ResourceStrings.ResolveString(561124), ResourceStrings.ResolveString(561134)))));
                }
                catch (Exception e)
                {
                    throw new EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_LAYERSQLERROR, e.Message, 0);
                }

                LorlaRel.NDK.Units.GisFileGeoraster.SqlConnect(rasterHandle, Borland.Delphi.Units.System.BytesToString(Borland.Delphi.Units.System.StringToBytes(ConnectString)), "");

                try
                {
                    try
                    {
                        LorlaRel.NDK.Units.GisFileGeoraster.SqlExec(rasterHandle, ResourceStrings.ResolveString(561146), 0, 0);

                        while (LorlaRel.NDK.Units.GisFileGeoraster.SqlDynasetEof(rasterHandle, 0, 0) != 1)
                        {
                            LorlaRel.NDK.Units.GisFileGeoraster.SqlGetDynasetFieldVal(rasterHandle, ResourceStrings.ResolveString(561220), ref value, 0);
                            name = System.Convert.ToString(value);
                            layerIndex = 0;
                            result.AddObject(name, layerIndex);
                            LorlaRel.NDK.Units.GisFileGeoraster.SqlDynasetMoveNext(rasterHandle, 1, 0);
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
                finally
                {
                    LorlaRel.NDK.Units.GisFileGeoraster.SqlCloseDynaset(rasterHandle, 0);

                    LorlaRel.NDK.Units.GisFileGeoraster.SqlDisconnect(
                        rasterHandle, Borland.Delphi.Units.System.BytesToString(Borland.Delphi.Units.System.StringToBytes(ConnectString)), "");
                }
            }
            catch (Exception)
            {
            }

            return result;
        }

        /// <summary>
        ///   Retrieve the minimum and maximum value of the block
        ///   together with warning no-data (if defined).
        /// </summary>
        /// <param name="_minZ">
        ///   minimum value of the block
        /// </param>
        /// <param name="_maxZ">
        ///   maximum value of the block
        /// </param>
        /// <param name="_noData">
        ///   no-data value of the block
        /// </param>
        /// <returns>
        ///   true if successful; otherwise false
        /// </returns>
        public bool GetStatistic(ref float _minZ, ref float _maxZ, ref float _noData)
        {
            int I;

            bool result = false;

            if ((header.BandStatistics == null ? 0 : header.BandStatistics.Length) == 0) return result;

            for (I = 0; I <= (header.BandStatistics == null ? 0 : header.BandStatistics.Length) - 1; I++)
            {
                _minZ = (float)header.BandStatistics[I].MinValue;
                _maxZ = (float)header.BandStatistics[I].MaxValue;
                _noData = -32767f;
            }
            result = true;
            return result;
        }

        [Browsable(false)]
        public string ConnectString
        {
            get { return connectString; }
            set { connectString = value; }
        }

        [Browsable(false)]
        public string TableName
        {
            get { return tableName; }
            set { tableName = value; }
        }

        [Browsable(false)]
        public string ColumnName
        {
            get { return columnName; }
            set { columnName = value; }
        }

        [Browsable(false)]
        public string WhereFilter
        {
            get { return whereFilter; }
            set { whereFilter = value; }
        }

        /// <summary>
        /// Holds whatever OpenFull collected; the instance still owns the list and frees it in
        /// Dispose.
        /// </summary>
        [Browsable(false)]
        public Borland.Vcl.TStrings RasterIdList
        {
            get { return rasterIds; }
        }

        [Browsable(false)]
        public int RasterColumns
        {
            get { return header.Columns; }
        }

        [Browsable(false)]
        public int RasterRows
        {
            get { return header.Rows; }
        }

        [Browsable(false)]
        public int RasterBands
        {
            get { return header.BandCount; }
        }

        [Browsable(false)]
        public int PyramidMaxLevel
        {
            get { return header.PyramidLevels; }
        }

        /// <summary>
        /// Current block width, which changes with the level PrepareLevel last ran for.
        /// </summary>
        [Browsable(false)]
        public int ColumnBlockSize
        {
            get { return blockWidth; }
        }

        [Browsable(false)]
        public int RowBlockSize
        {
            get { return blockHeight; }
        }

        /// <summary>
        /// Reference rectangle for tile math: XMin and YMax are the origin in TileRectForExtent and
        /// MoveNext.
        /// </summary>
        [Browsable(false)]
        public DRAROVEL_Extent Extent
        {
            get { return extent; }
        }

        [Browsable(false)]
        public double PixelSizeX
        {
            get { return pixelSizeX; }
        }

        [Browsable(false)]
        public double PixelSizeY
        {
            get { return pixelSizeY; }
        }

        [Browsable(false)]
        public bool IsGrid
        {
            get { return isGrid; }
        }

        [Browsable(false)]
        public string CellDepth
        {
            get { return header.CellDepth2; }
        }

        [Browsable(false)]
        public string CompressionType
        {
            get { return header.CompressionName; }
        }

        [Browsable(false)]
        public DRAROVEL_GeorasterBand BandR
        {
            get { return bandRed; }
        }

        [Browsable(false)]
        public DRAROVEL_GeorasterBand BandG
        {
            get { return bandGreen; }
        }

        [Browsable(false)]
        public DRAROVEL_GeorasterBand BandB
        {
            get { return bandBlue; }
        }

        /// <summary>
        /// Zero-based, while LoadBlock and MoveNext count bands from 1 and subtract one.
        /// </summary>
        [IndexerName("Band")]
        [Browsable(false)]
        public DRAROVEL_GeorasterBand this[int _index]
        {
            get { return GetBand(_index); }
        }

        /// <summary>
        /// Resolves one exported name; a zero address aborts, and OpenLibrary's catch turns that
        /// into a read error.
        /// </summary>
        private static void BindProc(DRAROVEL_FileGeoraster _owner, ref IntPtr _proc, string _name)
        {
            _proc = global::Interop.NativeMethods.GetProcAddress(_owner.libraryHandle, _name);
            if (_proc == IntPtr.Zero)
            {
                Borland.Vcl.Units.SysUtils.Abort();
            }
        }

        /// <summary>
        /// Returns Unassigned when the node is null or has no such child, otherwise the child's
        /// text.
        /// </summary>
        [return: Borland.Vcl.OleVariant()]
        private static object GetChildText(Borland.Vcl.IXMLNode aNode, string child)
        {
            object Result = Borland.Vcl.Units.Variants.Unassigned();
            if (aNode != null)
            {
                Borland.Vcl.IXMLNode node = aNode.ChildNodes.FindNode(child);
                if (node != null)
                {
                    Result = node.Text;
                }
            }
            return Result;
        }

        /// <summary>
        /// Returns Unassigned when the node is null or the attribute is missing, otherwise its
        /// text.
        /// </summary>
        [return: Borland.Vcl.OleVariant()]
        private static object GetAttributeText(Borland.Vcl.IXMLNode aNode, string child)
        {
            object Result = Borland.Vcl.Units.Variants.Unassigned();
            if (aNode != null)
            {
                Borland.Vcl.IXMLNode Child = aNode.AttributeNodes.FindNode(child);
                if (Child != null)
                {
                    Result = Child.Text;
                }
            }
            return Result;
        }

        /// <summary>
        /// Replaces each of the first bufferSize bytes with the table entry at that byte's value;
        /// UnpackBits runs it before expanding.
        /// </summary>
        private static void ReverseBufferBits(DRAROVEL_FileGeoraster _owner)
        {
            int n;
            for (n = 0; n <= _owner.bufferSize - 1; n++)
            {
                _owner.pixelBuffer[n] = GrayLookupTables.Table[_owner.pixelBuffer[n]];
            }
        }

        /// <summary>
        /// Tile index = sample group * width * height + row * width + column; bands in the same
        /// group and tile share one index.
        /// </summary>
        private static int ComputeTileIndex(int _band, int _tileX, int _tileY, int _bytesPerSample, int _width, int _height)
        {
            return (int)(Borland.Delphi.Units.System.TruncToInt64((_band - 1) / (double)_bytesPerSample) * _width * _height) + _tileY * _width + _tileX;
        }

        /// <summary>
        /// Reverses the eight bytes before BitConverter reads them; on a little-endian machine this
        /// decodes a big-endian double.
        /// </summary>
        private static double ReadSwappedDouble(byte[] _buffer, int _offset)
        {
            double Result;
            byte[] mem = new byte[8];
            mem[0 + 0] = _buffer[_offset + 7];
            mem[0 + 1] = _buffer[_offset + 6];
            mem[0 + 2] = _buffer[_offset + 5];
            mem[0 + 3] = _buffer[_offset + 4];
            mem[4 + 0] = _buffer[_offset + 3];
            mem[4 + 1] = _buffer[_offset + 2];
            mem[4 + 2] = _buffer[_offset + 1];
            mem[4 + 3] = _buffer[_offset + 0];
            Result = System.BitConverter.ToDouble(mem, 0);
            return Result;
        }

        /// <summary>
        /// Class reference that creates DRAROVEL_FileGeoraster instances; the static constructor
        /// sets up the shared Instance.
        /// </summary>
        [CLSCompliant(false)]
        [ComVisible(false)]
        public class RasterFileClass : Borland.Delphi.ComponentClassType
        {
            public static DRAROVEL_FileGeoraster.RasterFileClass Instance;

            public RasterFileClass()
            {
                FInstanceTypeHandle = typeof(DRAROVEL_FileGeoraster).TypeHandle;
            }

            static RasterFileClass()
            {
                Instance = new DRAROVEL_FileGeoraster.RasterFileClass();
            }

            public virtual object CreateInstance()
            {
                object result = new DRAROVEL_FileGeoraster();
                return result;
            }
        }

        /// <summary>
        /// Layout header filled outside this class; BytesPerSample sets how many bands share a
        /// stored block, and the tile, full-size and pyramid fields drive PrepareLevel.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 8)]
        internal struct RasterHeader
        {
            public int Unused0;
            public int Columns;
            public int Rows;
            public int BandCount;
            public int TileRows;
            public int TileColumns;
            public int BytesPerSample;
            public int FullWidth;
            public int FullHeight;
            public int Unused1;
            public int Unused2;
            public int Unused3;
            public int Unused4;
            public int PyramidLevels;
            public string Interleave;
            public string Unused5;
            public int ProjectionCode;
            public string CellDepth2;
            public string CompressionName;
            public int Unused6;
            public bool HasNoData;
            public string Unused7;
            public DRAROVEL_FileGeoraster.RasterHeader.ColorEntry[][] ColorTable;
            public DRAROVEL_FileGeoraster.RasterHeader.BandStatisticsEntry[] BandStatistics;

            /// <summary>
            /// Color table entry; FillColorMap uses only Color, in array order.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Pack = 8)]
            internal struct ColorEntry
            {
                public int Value;
                public Borland.Vcl.tagRGBQUAD Color;
            }

            /// <summary>
            /// Per-band statistics; GetStatistic reads only MinValue and MaxValue.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Pack = 8)]
            internal struct BandStatisticsEntry
            {
                public double MinValue;
                public double MaxValue;
                public double MeanValue;
                public double StdDevValue;
            }
        }
    }
}
