/*
 * Reads a tiled, pyramided raster from database tables and serves it to the base SDE raster layer
 * for painting, grid sampling, point lookup and bitmap extraction. setUp connects, then LoadBands
 * reads one row per band, decodes its packed block and level words, takes the raster size, tile
 * size, extent and pixel size from the first band, and loads each band's auxiliary blobs (color
 * map, statistics). Paint, GetGrid, GetBitmapInternal, Locate and ComputeMinMax all follow the
 * same cycle: SelectLevel picks a pyramid level and tile range for an extent and a pixels-per-unit
 * value, FirstTile/NextTile walk that range row by row and call ReadBlock for every band, and
 * PrepareTile resets the cell geometry before the base class draws or samples the tile. The tile
 * cursor, level, tile range, done flag and band buffers are shared mutable state, so the call
 * order SelectLevel, FirstTile, then PrepareTile/work/NextTile must be kept. A nested factory
 * builds new instances of the layer.
 */
namespace App.SdeRaster
{
    using System;
    using Borland.Vcl;
    using LorlaRel.NDK;
    using LorlaRel.NDK.Units;
    
    
    /// <summary>
    /// Raster layer read from SDE raster tables.
    /// </summary>
    internal class RasterSubLayer : LorlaRel.NDK.DRAROVEL_LayerSDERaster
    {
        
        /// <summary>
        /// List of bands.
        /// </summary>
        internal Borland.Vcl.TObjectList bandList;
        
        /// <summary>
        /// Raster identifier used as a format argument in the band query and, through a resource
        /// format, in the caption query.
        /// </summary>
        internal int rasterNumber;
        
        /// <summary>
        /// True when the first band's bytes per pixel is above 1; sends tiles to float Samples and
        /// the color ramp instead of byte buffers and 8- or 24-bit lines.
        /// </summary>
        internal bool isGridRaster;
        
        /// <summary>
        /// Full raster width in pixels, copied from the first band's BandCount column.
        /// </summary>
        internal int sdeRasterWidth;
        
        /// <summary>
        /// Full raster height in pixels, copied from the first band's BitsPerSample column.
        /// </summary>
        internal int sdeRasterHeight;
        
        /// <summary>
        /// Number of band rows LoadBands found; NextTile reads this many blocks per tile.
        /// </summary>
        internal int sdeBandCount;
        
        /// <summary>
        /// Highest pyramid level, taken from the high 16 bits of the first band's block word;
        /// SelectLevel starts its search here.
        /// </summary>
        internal int sdeMaxLevel;
        
        /// <summary>
        /// Tile width in pixels, from the first band's Offset column; also the row stride of
        /// decoded buffers.
        /// </summary>
        internal int sdeTileWidth;
        
        /// <summary>
        /// Tile height in pixels, from the first band's Flags column.
        /// </summary>
        internal int sdeTileHeight;
        
        /// <summary>
        /// Map units per pixel along X at level 0: extent width divided by raster width.
        /// </summary>
        internal double sdePixelSizeX;
        
        /// <summary>
        /// Map units per pixel along Y at level 0: extent height divided by raster height.
        /// </summary>
        internal double sdePixelSizeY;
        
        /// <summary>
        /// Bytes per stored pixel, taken from the first band's Version value that the pixel type
        /// table sets.
        /// </summary>
        internal int sdeBytesPerPixel;
        
        /// <summary>
        /// Compression of the first band; only reported in the file info text, as ReadBlock decodes
        /// with each band's own setting.
        /// </summary>
        internal LorlaRel.NDK.DRAROVEL_CompressionType sdeCompression;
        
        /// <summary>
        /// First three bands kept for direct access; GetRawLine combines them into 24-bit pixels
        /// and grid code reads only the first.
        /// </summary>
        internal TileData.TileBlock firstBand;
        
        internal TileData.TileBlock secondBand;
        
        internal TileData.TileBlock thirdBand;
        
        /// <summary>
        /// Set when the tile walk has passed the last row or when SelectLevel got an empty extent;
        /// TilesDone reports it.
        /// </summary>
        internal bool tilesDone;
        
        /// <summary>
        /// Tile columns Left..Right-1 and rows Top..Bottom-1 of the current walk; NextTile treats
        /// Right and Bottom as exclusive.
        /// </summary>
        internal Borland.Vcl.TRect tileRange;
        
        /// <summary>
        /// Column and row of the tile whose blocks were read last; starts one column left of the
        /// range so the first NextTile lands on TopLeft.
        /// </summary>
        internal Borland.Vcl.TPoint currentTile;
        
        /// <summary>
        /// Pyramid level picked by SelectLevel; tiles at this level cover 2 to the power of the
        /// level pixels of level 0 per tile pixel.
        /// </summary>
        internal int currentLevel;
        
        /// <summary>
        /// With preparedLevel, lets SelectLevel skip resizing band buffers when the chosen level
        /// has not changed.
        /// </summary>
        internal bool buffersReady;
        
        internal int preparedLevel;
        
        /// <summary>
        /// Reset to -1 whenever buffers are resized.
        /// </summary>
        internal int lastBlockIndex;
        
        /// <summary>
        /// Bytes for one tile of one band: tile width times tile height times bytes per pixel.
        /// </summary>
        internal int tileBufferSize;
        
        /// <summary>
        /// Number of decoded bytes in the current tile; SelectLevel seeds it and ReadBlock
        /// overwrites it per block, and it limits UnpackBits and the zero fill.
        /// </summary>
        internal int blockDataSize;
        
        /// <summary>
        /// Reusable stream holding the bytes of one JP2-compressed block; truncated before each
        /// block is written.
        /// </summary>
        internal Borland.Vcl.TMemoryStream jp2Stream;
        
        /// <summary>
        /// Decoder created on the first JP2 block and bound to jp2Stream, then reused for later
        /// blocks.
        /// </summary>
        internal LorlaRel.NDK.DRAROVEL_LayerMrSID jp2Decoder;
        
        /// <summary>
        /// Bytes skipped at the start of every block and auxiliary blob; DecodeBlockInfo sets it to
        /// 4.
        /// </summary>
        internal int blockHeaderSize;
        
        /// <summary>
        /// Turns the tile cache on for ReadBlock; the constructor leaves it off.
        /// </summary>
        internal bool useTileCache;
        
        /// <summary>
        /// Holds a LayerCache.EntryList; typed as object, so each use casts it.
        /// </summary>
        internal object tileCache;
        
        /// <summary>
        /// Builds the band table name by formatting command 13 with the raster owner and raster
        /// column id.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal string GetBandTableName()
        {
            string result;
            result = Borland.Vcl.Units.SysUtils.Format(getCmd(13), new object[] {
                        this.RasterOwner,
                        this.rasterColumnId});
            return result;
        }
        
        /// <summary>
        /// Builds the block table name by formatting command 14 with the raster owner and raster
        /// column id; ReadBlock queries this table.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal string GetBlockTableName()
        {
            string result;
            result = Borland.Vcl.Units.SysUtils.Format(getCmd(14), new object[] {
                        this.RasterOwner,
                        this.rasterColumnId});
            return result;
        }
        
        /// <summary>
        /// Builds the auxiliary table name from command 15 with the raster owner and column id;
        /// AuxTableName exposes it and LoadBands reads color map and statistics blobs from it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal string ParseRasterSpec()
        {
            string result;
            result = Borland.Vcl.Units.SysUtils.Format(getCmd(15), new object[] {
                        this.RasterOwner,
                        this.rasterColumnId});
            return result;
        }
        
        /// <summary>
        /// Reads every band row of this raster into a TileBlock, decodes the packed block and level
        /// words, sets the layer's size, tiling, extent and pixel size from the first band,
        /// attaches auxiliary blobs to each band and finally tries to read a caption. Must run
        /// before any tile is selected, because SelectLevel, ReadBlock and setUp read the fields it
        /// fills. Bands keep their query order, so the first row returned becomes the first band.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal void LoadBands()
        {
            int compression = 0;
            TileData.TileBlock band;
            object o_shape;
            int current;
            // One query on connection slot 0 lists the bands of this raster; the later queries
            // reuse the same slot, so this cursor must be finished before they open.
            SdeDatabase.sqlQueryOpen(Borland.Vcl.Units.SysUtils.Format(getCmd(4), new object[] {
                            this.RasterTable,
                            this.BandTableName,
                            this.RasterNumber}), 0);
            while (!SdeDatabase.sqlQueryEof(0))
            {
                // The band is added to the list before its columns are read, so a failing field
                // read still leaves it in the list.
                band = new TileData.TileBlock();
                bandList.Add(band);
                band.Width = VariantHelper.op_Implicit(SdeDatabase.sqlQueryGetField(Strings.ResourceStrings.ResolveString(539826), 
                                0));
                band.Height = VariantHelper.op_Implicit(SdeDatabase.sqlQueryGetField(Strings.ResourceStrings.ResolveString(539856), 
                                0));
                band.BandCount = VariantHelper.op_Implicit(SdeDatabase.sqlQueryGetField(Strings.ResourceStrings.ResolveString(539880), 
                                0));
                band.BitsPerSample = VariantHelper.op_Implicit(SdeDatabase.sqlQueryGetField(Strings.ResourceStrings.ResolveString(539904), 
                                0));
                band.Stride = VariantHelper.op_Implicit(SdeDatabase.sqlQueryGetField(Strings.ResourceStrings.ResolveString(539930), 
                                0));
                band.Offset = VariantHelper.op_Implicit(SdeDatabase.sqlQueryGetField(Strings.ResourceStrings.ResolveString(539954), 
                                0));
                band.Flags = VariantHelper.op_Implicit(SdeDatabase.sqlQueryGetField(Strings.ResourceStrings.ResolveString(539980), 
                                0));
                band.TileOrigin.X = VariantHelper.op_Implicit(SdeDatabase.sqlQueryGetField(Strings.ResourceStrings.ResolveString(540008), 
                                0));
                band.TileOrigin.Y = VariantHelper.op_Implicit(SdeDatabase.sqlQueryGetField(Strings.ResourceStrings.ResolveString(540040), 
                                0));
                band.CellSizeX = VariantHelper.op_Implicit(SdeDatabase.sqlQueryGetField(Strings.ResourceStrings.ResolveString(540072), 
                                0));
                band.CellSizeY = VariantHelper.op_Implicit(SdeDatabase.sqlQueryGetField(Strings.ResourceStrings.ResolveString(540086), 
                                0));
                band.MinValue = VariantHelper.op_Implicit(SdeDatabase.sqlQueryGetField(Strings.ResourceStrings.ResolveString(540100), 
                                0));
                band.MaxValue = VariantHelper.op_Implicit(SdeDatabase.sqlQueryGetField(Strings.ResourceStrings.ResolveString(540114), 
                                0));
                // The Height column is passed as the packed block word and the Stride column as
                // the packed level word; the outputs land in Pitch (max level), BlockIndex, Level
                // (color map flag), Quality (statistics flag), Alignment, PageCount (pixel type)
                // and the shared header size.
                DecodeBlockInfo(
                    band.Height, 
                    band.Stride, 
                    ref band.Pitch, 
                    ref band.BlockIndex, 
                    ref band.Level, 
                    ref band.Quality, 
                    ref band.Alignment, 
                    ref compression, 
                    ref band.PageCount, 
                    ref this.blockHeaderSize);
                // Maps the 0 to 3 code from bits 10 to 15 of the level word to a compression type;
                // any other code leaves band.Compression unchanged.
                switch (compression)
                {
                    case 0:
                        band.Compression = LorlaRel.NDK.DRAROVEL_CompressionType.gisCompressionTypeNone;
                        break;
                    case 1:
                        band.Compression = LorlaRel.NDK.DRAROVEL_CompressionType.gisCompressionTypeLZ77;
                        break;
                    case 2:
                        band.Compression = LorlaRel.NDK.DRAROVEL_CompressionType.gisCompressionTypeJPEG;
                        break;
                    case 3:
                        band.Compression = LorlaRel.NDK.DRAROVEL_CompressionType.gisCompressionTypeJP2;
                        break;
                }
                // The pixel type picks Version, which becomes bytes per pixel (1, 2, 4 or 8), and
                // Checksum, which ReadBlock passes to UnpackBits when it is 1 or 4; types 129, 257
                // and 512 set Scale to -32767 and 258 sets it to 0, and ReadBlock turns samples
                // equal to Scale into no-data. Unlisted types leave these fields untouched.
                switch (band.PageCount)
                {
                    case 8:
                        band.Checksum = 1;
                        band.Version = 1;
                        break;
                    case 32:
                        band.Checksum = 4;
                        band.Version = 1;
                        break;
                    case 64:
                        band.Checksum = 8;
                        band.Version = 1;
                        break;
                    case 65:
                        band.Checksum = 8;
                        band.Version = 1;
                        break;
                    case 128:
                        band.Checksum = 16;
                        band.Version = 2;
                        break;
                    case 129:
                        band.Checksum = 16;
                        band.Version = 2;
                        band.Scale = -32767F;
                        break;
                    case 256:
                        band.Checksum = 32;
                        band.Version = 4;
                        break;
                    case 257:
                        band.Checksum = 32;
                        band.Version = 4;
                        band.Scale = -32767F;
                        break;
                    case 258:
                        band.Checksum = 32;
                        band.Version = 4;
                        band.Scale = 0F;
                        break;
                    case 512:
                        band.Checksum = 64;
                        band.Version = 8;
                        band.Scale = -32767F;
                        break;
                }
                SdeDatabase.sqlQueryMoveNext(0);
            }
            SdeDatabase.sqlQueryClose(0);
            // Second pass over the collected bands; only index 0 sets layer-wide values, and every
            // band gets its auxiliary blobs.
            for (current = 0; current <= bandList.Count - 1; current++)
            {
                band = bandList[current] as TileData.TileBlock;
                if (current == 0)
                {
                    // A first band wider than one byte per pixel makes the whole layer a grid, for
                    // example pixel type 128 gives Version 2 and a grid.
                    if (band.Version > 1)
                    {
                        this.isGridRaster = true;
                    }
                    else
                    {
                        this.isGridRaster = false;
                    }
                    this.sdeBytesPerPixel = band.Version;
                    this.sdeRasterWidth = band.BandCount;
                    this.sdeRasterHeight = band.BitsPerSample;
                    this.sdeMaxLevel = band.Pitch;
                    this.sdeBandCount = bandList.Count;
                    this.sdeTileWidth = band.Offset;
                    this.sdeTileHeight = band.Flags;
                    this.sdeCompression = band.Compression;
                    // The four extent columns are read from CellSizeX, CellSizeY, MinValue and
                    // MaxValue into XMin, YMin, XMax and YMax.
                    this.FExtent.XMin = band.CellSizeX;
                    this.FExtent.YMin = band.CellSizeY;
                    this.FExtent.XMax = band.MinValue;
                    this.FExtent.YMax = band.MaxValue;
                    // A zero upper bound falls back to one map unit per pixel, for example XMin
                    // 100 and width 512 give XMax 612.
                    if (this.FExtent.XMax == 0F)
                    {
                        this.FExtent.XMax = this.FExtent.XMin + this.sdeRasterWidth;
                    }
                    if (this.FExtent.YMax == 0F)
                    {
                        this.FExtent.YMax = this.FExtent.YMin + this.sdeRasterHeight;
                    }
                    // Example: XMin 0, XMax 1024 and a width of 512 pixels give a pixel size of 2
                    // units.
                    this.sdePixelSizeX = (this.FExtent.XMax - this.FExtent.XMin) / this.sdeRasterWidth;
                    this.sdePixelSizeY = (this.FExtent.YMax - this.FExtent.YMin) / this.sdeRasterHeight;
                }
                // Only the first three bands get named slots; a fourth or later band is reachable
                // only through the indexer.
                switch (current)
                {
                    case 0:
                        this.firstBand = band;
                        break;
                    case 1:
                        this.secondBand = band;
                        break;
                    case 2:
                        this.thirdBand = band;
                        break;
                }
                // Lists the auxiliary rows of this band, matched by its Width column, from the
                // table built by ParseRasterSpec.
                SdeDatabase.sqlQueryOpen(Borland.Vcl.Units.SysUtils.Format(getCmd(6), new object[] {
                                this.AuxTableName,
                                band.Width}), 0);
                while (!SdeDatabase.sqlQueryEof(0))
                {
                    o_shape = SdeDatabase.sqlQueryGetGeomVAR(Strings.ResourceStrings.ResolveString(540128), "", 0, false);
                    // The type code decides which blob slot receives the geometry column: 2 goes
                    // to RawBlock (read by ReadStatistics), 3 to CompressedBlock (read by
                    // ReadColorMap) and 4 to ExtraBlock; other codes are ignored.
                    int code = VariantHelper.op_Implicit(SdeDatabase.sqlQueryGetField(Strings.ResourceStrings.ResolveString(540144), 0));
                    switch (code)
                    {
                        case 2:
                            band.RawBlock = OleVariantHelper.op_Implicit(o_shape);
                            break;
                        case 3:
                            band.CompressedBlock = OleVariantHelper.op_Implicit(o_shape);
                            break;
                        case 4:
                            band.ExtraBlock = OleVariantHelper.op_Implicit(o_shape);
                            break;
                    }
                    SdeDatabase.sqlQueryMoveNext(0);
                }
            }

            // The caption is only looked up when rasterColumnMask is 0, and any exception here is
            // swallowed, so the layer still loads without a caption.
            try
            {
                if (this.rasterColumnMask == 0)
                {
                    SdeDatabase.sqlQueryOpen(Borland.Vcl.Units.SysUtils.Format(getCmd(9), new object[] {
                                    this.RasterOwner,
                                    this.rasterTableName,
                                    Borland.Vcl.Units.SysUtils.Format(Strings.ResourceStrings.ResolveString(540156), new object[] {
                                            this.rasterNumber})}), 0);
                    while (!SdeDatabase.sqlQueryEof(0))
                    {
                        o_shape = SdeDatabase.sqlQueryGetField(Strings.ResourceStrings.ResolveString(540204), 0);
                        // A null caption value leaves FCaption as it was; with several rows, the
                        // last non-null value wins.
                        if (!Borland.Vcl.Units.Variants.VarIsNull(o_shape))
                        {
                            this.FCaption = OleVariantHelper.op_Implicit(o_shape);
                        }
                        SdeDatabase.sqlQueryMoveNext(0);
                    }
                }
            }
            catch (System.Exception)
            {
            }
        }
        
        /// <summary>
        /// Loads the block of one band at the given level, column and row, decodes it by the band's
        /// compression into its byte buffer, and for grids converts the bytes into float samples
        /// with no-data marking. Band is 1-based here while the band list is 0-based. With no
        /// matching row, the tile is filled with no-data (grid) or zero bytes (image). Any
        /// exception becomes a file read error naming the raster table.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal void ReadBlock([System.Runtime.InteropServices.In()] int band, [System.Runtime.InteropServices.In()] int level, [System.Runtime.InteropServices.In()] int column, [System.Runtime.InteropServices.In()] 
                int row)
        {
            try
            {
                int size;
                int line;
                int col;
                object ba;
                TileData.TileBlock cur_p = bandList[band - 1] as TileData.TileBlock;
                // When the cache is on and already holds this tile, the database is skipped and
                // the band keeps the data the cache put back.
                if (this.useTileCache && (this.tileCache as LayerCache.EntryList).TryRead(level, this.currentTile, band, band))
                {
                    return;
                }

                // Block rows are keyed by the band's Width column, the level, the row and the
                // column, in that order of format arguments.
                SdeDatabase.sqlQueryOpen(Borland.Vcl.Units.SysUtils.Format(getCmd(7), new object[] {
                                this.BlockTableName,
                                cur_p.Width,
                                level,
                                row,
                                column}), 0);
                if (!SdeDatabase.sqlQueryEof(0))
                {
                    ba = SdeDatabase.sqlQueryGetGeomVAR(Strings.ResourceStrings.ResolveString(540216), "", 0, false);
                    byte[] baRaster = OleVariantHelper.op_Implicit(ba);
                    switch (cur_p.Compression)
                    {
                        case LorlaRel.NDK.DRAROVEL_CompressionType.gisCompressionTypeNone:
                        {
                            // Uncompressed blocks are copied as they are after the header, for
                            // example a 65540-byte blob with a 4-byte header gives 65536 bytes.
                            int length0 = (baRaster == null) ? 0 : baRaster.Length;
                            size = length0 - this.blockHeaderSize;
                            cur_p.ResizeBuffer(size);
                            this.blockDataSize = size;
                            LorlaRel.NDK.Units.GisDefs.GisCopyMemory(baRaster, this.blockHeaderSize, cur_p.Buffer, 0, size);
                        }
                            break;
                        case LorlaRel.NDK.DRAROVEL_CompressionType.gisCompressionTypeJPEG:
                        {
                            // JPEG output is sized as one byte per pixel of the tile, e.g. 128 by
                            // 128 gives 16384 bytes, whatever the compressed length.
                            size = (this.sdeTileHeight * this.sdeTileWidth);
                            cur_p.ResizeBuffer(size);
                            this.blockDataSize = size;
                            LorlaRel.NDK.DRAROVEL_JPEGDecoder LJpegDecoder = new LorlaRel.NDK.DRAROVEL_JPEGDecoder();
                            try
                            {
                                LJpegDecoder.Scale = 1;
                                Borland.Vcl.TMemoryStream LStrm = new Borland.Vcl.TMemoryStream();
                                try
                                {
                                    int length1 = (baRaster == null) ? 0 : baRaster.Length;
                                    LStrm.Write(baRaster, this.blockHeaderSize, length1 - this.blockHeaderSize);
                                    LStrm.Position = 0L;
                                    LJpegDecoder.LoadFromStream(LStrm);
                                    LJpegDecoder.Initialize(LorlaRel.NDK.DRAROVEL_LayerDormantMode.gisLayerDormantStandard);
                                    int dest = 0;
                                    // A decode failure stops the line loop silently, so the lines
                                    // already decoded stay and the rest keep their earlier bytes.
                                    try
                                    {
                                        for (line = 0; line <= this.sdeTileHeight - 1; line++)
                                        {
                                            LJpegDecoder.DecodeLine(cur_p.Buffer, line, dest, this.sdeTileHeight);
                                            // Each decoded line is written one tile width further
                                            // into the band buffer.
                                            dest = (dest + this.sdeTileWidth);
                                        }
                                    }
                                    catch (System.Exception)
                                    {
                                    }
                                }
                                finally
                                {
                                    LStrm.Free();
                                }
                            }
                            finally
                            {
                                LJpegDecoder.Free();
                            }
                        }
                            break;
                        // The bytes after the header are inflated through a decompression stream
                        // into a memory stream, whose whole content is then read into the band's
                        // raw buffer.
                        case LorlaRel.NDK.DRAROVEL_CompressionType.gisCompressionTypeLZ77:
                        {
                            Borland.Vcl.TMemoryStream M = new Borland.Vcl.TMemoryStream();
                            int length2 = (baRaster == null) ? 0 : baRaster.Length;
                            M.Write(baRaster, this.blockHeaderSize, length2 - this.blockHeaderSize);
                            M.Position = 0L;
                            LorlaRel.NDK.TZDecompressionStream DecompressionStream = new LorlaRel.NDK.TZDecompressionStream(M);
                            Borland.Vcl.TMemoryStream S1 = new Borland.Vcl.TMemoryStream();
                            try
                            {
                                S1.CopyFrom(DecompressionStream, 0L);
                                S1.Position = 0L;
                                S1.Read(ref cur_p.RawBuffer, (int)(S1.Size));
                            }
                            finally
                            {
                                // FreeObject takes a reference, so each object goes through a
                                // local and the returned value is assigned back.
                                object v2 = DecompressionStream;
                                LorlaRel.NDK.Units.GisDefs.FreeObject(ref v2);
                                DecompressionStream = v2 as LorlaRel.NDK.TZDecompressionStream;
                                object v3 = S1;
                                LorlaRel.NDK.Units.GisDefs.FreeObject(ref v3);
                                S1 = v3 as Borland.Vcl.TMemoryStream;
                                object v4 = M;
                                LorlaRel.NDK.Units.GisDefs.FreeObject(ref v4);
                                M = v4 as Borland.Vcl.TMemoryStream;
                            }
                        }
                            break;
                        case LorlaRel.NDK.DRAROVEL_CompressionType.gisCompressionTypeJP2:
                        {
                            // The JP2 stream is made on first use and kept for later blocks.
                            if (this.jp2Stream == null)
                            {
                                this.jp2Stream = new Borland.Vcl.TMemoryStream();
                            }
                            int start = this.blockHeaderSize;
                            int length3 = (baRaster == null) ? 0 : baRaster.Length;
                            // Scans forward from the header for the byte sequence 255, 79, 255,
                            // 81; the bytes from there to the end of the blob go to the decoder,
                            // and if the scan reaches the end nothing is decoded.
                            if (start < length3)
                            {
                                while ((baRaster[start] != 255) || (baRaster[(start + 1)] != 79) || (baRaster[(start + 2)] != 255) || (baRaster[(start + 3)] != 81))
                                {
                                    start = (start + 1);
                                    if (start >= length3)
                                    {
                                        break;
                                    }
                                }
                            }
                            // Truncating instead of recreating keeps the same stream object that
                            // the decoder was bound to.
                            this.jp2Stream.Size = 0L;
                            if (start < length3)
                            {
                                this.jp2Stream.Write(baRaster, start, (length3 - start));
                                // The decoder is bound to jp2Stream once, so later blocks are
                                // decoded from the refilled stream.
                                if (this.jp2Decoder == null)
                                {
                                    this.jp2Decoder = new LorlaRel.NDK.DRAROVEL_LayerMrSID();
                                    this.jp2Decoder.Path = "";
                                    this.jp2Decoder.Stream = this.jp2Stream;
                                }
                                // JP2 output is sized as one byte per tile pixel, like the JPEG
                                // case.
                                size = (this.sdeTileHeight * this.sdeTileWidth);
                                cur_p.ResizeBuffer(size);
                                this.blockDataSize = size;
                                try
                                {
                                    this.jp2Decoder.DecodeImageInternal(cur_p.RawBuffer);
                                }
                                catch (System.Exception)
                                {
                                }
                            }
                        }
                            break;
                    }
                    // Bands whose Checksum is 1 or 4 are expanded by UnpackBits from blockDataSize
                    // packed bytes into tileBufferSize bytes.
                    if ((cur_p.Checksum == 1) || (cur_p.Checksum == 4))
                    {
                        LorlaRel.NDK.Units.GisLayerSDERaster.UnpackBits(this.blockDataSize, this.tileBufferSize, ref cur_p.RawBuffer, cur_p.Checksum);
                    }
                    if (this.isGridRaster)
                    {
                        for (line = 0; line <= this.sdeTileHeight - 1; line++)
                        {
                            for (col = 0; col <= this.sdeTileWidth - 1; col++)
                            {
                                switch (cur_p.PageCount)
                                {
                                    case 128:
                                        cur_p.Samples[line][col] = ((LorlaRel.NDK.Units.GisLayerPixel.SwapSmallInt(
                                                            cur_p.Buffer, 
                                                            ((line * this.sdeTileWidth) * this.sdeBytesPerPixel) + (col * this.sdeBytesPerPixel))));
                                        break;
                                    case 129:
                                        cur_p.Samples[line][col] = ((LorlaRel.NDK.Units.GisLayerPixel.SwapSmallInt(
                                                            cur_p.Buffer, 
                                                            ((line * this.sdeTileWidth) * this.sdeBytesPerPixel) + (col * this.sdeBytesPerPixel))));
                                        break;
                                    case 256:
                                        cur_p.Samples[line][col] = ((LorlaRel.NDK.Units.GisLayerSDERaster.SwapInteger(
                                                            cur_p.Buffer, 
                                                            ((line * this.sdeTileWidth) * this.sdeBytesPerPixel) + (col * this.sdeBytesPerPixel))));
                                        break;
                                    case 257:
                                        cur_p.Samples[line][col] = ((LorlaRel.NDK.Units.GisLayerSDERaster.SwapInteger(
                                                            cur_p.Buffer, 
                                                            ((line * this.sdeTileWidth) * this.sdeBytesPerPixel) + (col * this.sdeBytesPerPixel))));
                                        break;
                                    case 258:
                                        cur_p.Samples[line][col] = LorlaRel.NDK.Units.GisLayerPixel.SwapSingle(
                                                            cur_p.Buffer, 
                                                            ((line * this.sdeTileWidth) * this.sdeBytesPerPixel) + (col * this.sdeBytesPerPixel));
                                        break;
                                    case 512:
                                        cur_p.Samples[line][col] = ((float)(LorlaRel.NDK.Units.GisLayerSDERaster.SwapDouble(
                                                            cur_p.Buffer, 
                                                            ((line * this.sdeTileWidth) * this.sdeBytesPerPixel) + (col * this.sdeBytesPerPixel))));
                                        break;
                                }
                                // A sample equal to the band's Scale becomes the layer's no-data
                                // value, so types 129, 257 and 512 mark -32767 and type 258 marks
                                // 0 as missing.
                                if (cur_p.Samples[line][col] == cur_p.Scale)
                                {
                                    cur_p.Samples[line][col] = this.FNoDataValue;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // No block row for this tile: grids get no-data in every sample so they draw
                    // as transparent, and images get zero bytes up to blockDataSize.
                    if (this.isGridRaster)
                    {
                        for (line = 0; line <= this.sdeTileHeight - 1; line++)
                        {
                            for (col = 0; col <= this.sdeTileWidth - 1; col++)
                            {
                                cur_p.Samples[line][col] = this.FNoDataValue;
                            }
                        }
                    }
                    else
                    {
                        for (line = 0; line <= this.blockDataSize - 1; line++)
                        {
                            cur_p.Buffer[line] = 0;
                        }
                    }
                }
                // After a successful read, the tile is recorded in the cache under its level,
                // current tile position and band.
                if (this.useTileCache)
                {
                    (this.tileCache as LayerCache.EntryList).FindOrAdd(level, this.currentTile, band);
                }
            }
            catch (System.Exception)
            {
                // Every failure inside the read, including decoder and index errors, surfaces as
                // one file read exception naming the raster table.
                throw new LorlaRel.NDK.EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEREAD, LorlaRel.NDK.Units.GisDefs.GetSafeSQLPath(this.RasterTable), 0);
            }
        }
        
        /// <summary>
        /// Returns the band at a 0-based index of the band list; the indexer uses it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal TileData.TileBlock GetBand([System.Runtime.InteropServices.In()] int N)
        {
            TileData.TileBlock result;
            result = bandList[N] as TileData.TileBlock;
            return result;
        }
        
        /// <summary>
        /// Fills the bitmap palette from the first band's color map blob when the color map flag
        /// decoded from its block word is set, and returns true in that case even if no entry
        /// matched. The blob holds three integers read through SwapLongInt after the header (pixel
        /// type, band mode, color count), then packed color entries.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal bool ReadColorMap(ref Borland.Vcl.tagBITMAPINFO B)
        {
            bool result = false;
            if (this.firstBand.Level != 0)
            {
                // frow is a second cursor, starting at 15, that stops the loop before it passes
                // the last byte of the blob.
                int frow = 15;
                
                int color_index = 0;
                
                ushort pixel_type = ((ushort)(LorlaRel.NDK.Units.GisLayerPixel.SwapLongInt(System.BitConverter.ToUInt32(this.firstBand.CompressedBlock, 
                                                this.blockHeaderSize))));
                
                ushort n_bands = ((ushort)(LorlaRel.NDK.Units.GisLayerPixel.SwapLongInt(System.BitConverter.ToUInt32(this.firstBand.CompressedBlock, 
                                                (this.blockHeaderSize + 4)))));
                // The third integer sets colorsNo and limits how many palette entries are written.
                this.colorsNo = ((int)(LorlaRel.NDK.Units.GisLayerPixel.SwapLongInt(System.BitConverter.ToUInt32(this.firstBand.CompressedBlock, 
                                            (this.blockHeaderSize + 8)))));
                
                // With the 4-byte header from DecodeBlockInfo, entries start at byte 16.
                int counter = (this.blockHeaderSize * this.blockHeaderSize);
                // Pixel type and band mode select the entry stride and which bytes go to RGB: 3
                // bytes for type 1 mode 0, 6 for type 1 mode 1, 4 for type 2 mode 0 and 8 for type
                // 2 mode 1; in every case the byte at the cursor becomes the third RGB argument.
                switch (pixel_type)
                {
                    case 1:
                    {
                        switch (n_bands)
                        {
                            case 0:
                            {
                                while ((color_index < this.colorsNo) && (frow < (this.firstBand.CompressedBlock.Length - 1)))
                                {
                                    B.bmiColors[color_index] = global::Interop.NativeMethods.RGB(
                                                this.firstBand.CompressedBlock[(counter + 2)], 
                                                this.firstBand.CompressedBlock[(counter + 1)], 
                                                this.firstBand.CompressedBlock[counter]);
                                    counter = (counter + 3);
                                    frow = (frow + 3);
                                    color_index = (color_index + 1);
                                }
                            }
                                break;
                            case 1:
                            {
                                while ((color_index < this.colorsNo) && (frow < (this.firstBand.CompressedBlock.Length - 1)))
                                {
                                    B.bmiColors[color_index] = global::Interop.NativeMethods.RGB(
                                                this.firstBand.CompressedBlock[(counter + 4)], 
                                                this.firstBand.CompressedBlock[(counter + 2)], 
                                                this.firstBand.CompressedBlock[counter]);
                                    counter = (counter + 6);
                                    frow = (frow + 6);
                                    color_index = (color_index + 1);
                                }
                            }
                                break;
                        }
                    }
                        break;
                    case 2:
                    {
                        switch (n_bands)
                        {
                            case 0:
                            {
                                while ((color_index < this.colorsNo) && (frow < (this.firstBand.CompressedBlock.Length - 1)))
                                {
                                    B.bmiColors[color_index] = global::Interop.NativeMethods.RGB(
                                                this.firstBand.CompressedBlock[(counter + 2)], 
                                                this.firstBand.CompressedBlock[(counter + 1)], 
                                                this.firstBand.CompressedBlock[counter]);
                                    counter = (counter + 4);
                                    frow = (frow + 4);
                                    color_index = (color_index + 1);
                                }
                            }
                                break;
                            case 1:
                            {
                                while ((color_index < this.colorsNo) && (frow < (this.firstBand.CompressedBlock.Length - 1)))
                                {
                                    B.bmiColors[color_index] = global::Interop.NativeMethods.RGB(
                                                this.firstBand.CompressedBlock[(counter + 4)], 
                                                this.firstBand.CompressedBlock[(counter + 2)], 
                                                this.firstBand.CompressedBlock[counter]);
                                    counter = (counter + 8);
                                    frow = (frow + 8);
                                    color_index = (color_index + 1);
                                }
                            }
                                break;
                        }
                    }
                        break;
                }
                result = true;
            }
            return result;
        }
        
        /// <summary>
        /// Copies two doubles, read through SwapDouble at the header and 8 bytes later in the first
        /// band's statistics blob, into A and B when the statistics flag decoded from the block
        /// word is set, and returns true then. C is not written.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal bool ReadStatistics(ref float A, ref float B, ref float C)
        {
            bool result = false;
            if (this.firstBand.Quality != 0)
            {
                A = ((float)(LorlaRel.NDK.Units.GisLayerSDERaster.SwapDouble(this.firstBand.RawBlock, this.blockHeaderSize)));
                B = ((float)(LorlaRel.NDK.Units.GisLayerSDERaster.SwapDouble(this.firstBand.RawBlock, 
                                (this.blockHeaderSize + 8))));
                result = true;
            }
            return result;
        }
        
        /// <summary>
        /// Scans every tile of the whole layer at a coarse level and keeps the smallest and largest
        /// first-band values that differ from the no-data value in FMinZ and FMaxZ.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal void ComputeMinMax()
        {
            // Starting with inverted bounds makes the first valid sample replace both.
            this.FMaxZ = -3.4E38F;
            this.FMinZ = 3.4E38F;
            // Asks for 500 output pixels across the full extent, e.g. an extent 10000 units wide
            // gives 0.05 pixels per unit, which lets SelectLevel pick a high, small level.
            double converting = (500d / (this.Extent.XMax - this.Extent.XMin));
            this.SelectLevel(this.Extent, converting);
            this.FirstTile();
            while (!this.TilesDone())
            {
                this.PrepareTile();
                int col;
                int line;
                for (col = 0; col <= this.SdeTileWidth - 1; col++)
                {
                    for (line = 0; line <= this.SdeTileHeight - 1; line++)
                    {
                        if (this.FirstBand.SampleRows[line][col] != this.NoDataValue)
                        {
                            if (this.FirstBand.SampleRows[line][col] < this.FMinZ)
                            {
                                this.FMinZ = this.FirstBand.SampleRows[line][col];
                            }
                            if (this.FirstBand.SampleRows[line][col] > this.FMaxZ)
                            {
                                this.FMaxZ = this.FirstBand.SampleRows[line][col];
                            }
                        }
                    }
                }
                this.NextTile();
            }
        }
        
        /// <summary>
        /// Resets the cell and line geometry to one tile before the base class draws or samples it,
        /// and allocates the shadow column buffer once for grids.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal void PrepareTile()
        {
            // The shadow buffer is allocated only once, with one row per cell line and two floats
            // per row (value and delta) that GetRawLine and ResetShadow use; its row count is the
            // cell height before the tile size is assigned below.
            if (this.IsGridImage && (this.gridCol == null))
            {
                int rows = (this.FCellHeight < 0) ? 0 : this.FCellHeight;
                float[][] cols = new float[rows][];
                for (int i = 0; i < rows; i++)
                {
                    cols[i] = new float[2];
                }
                this.gridCol = cols;
            }
            this.FCellWidth = this.SdeTileWidth;
            this.FCellHeight = this.SdeTileHeight;
            this.baseCellWidth = this.SdeTileWidth;
            this.baseCellHeight = this.SdeTileHeight;
            // Bytes per line rounded up to whole bytes, e.g. 100 pixels at 8 bits give 100 and at
            // 24 bits give 300.
            this.realLineWidth = ((((this.SdeTileWidth * this.realBitCount) + 7) 
                            / 8));
            // Any depth other than 24 is forced to 8 bits, and the line width is then counted from
            // the bitmap width instead of the tile width.
            if (this.realBitCount != 24)
            {
                this.realBitCount = 8;
                this.realLineWidth = ((((this.FBitWidth * this.realBitCount) + 7) 
                                / 8));
            }
            else
            {
                this.intBitCount = this.realBitCount;
                this.intLineWidth = this.realLineWidth;
            }
            this.setUpInternal();
        }
        
        /// <summary>
        /// Chooses the pyramid level for extent A and the pixel density B, prepares band buffers
        /// for that level and sets the tile range and cursor so FirstTile starts at its top-left
        /// tile. A positive B counts output pixels per map unit and is multiplied by the level-0
        /// pixel size; a negative B is used as its absolute value with the search starting one
        /// level lower.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal void SelectLevel(LorlaRel.NDK.DRAROVEL_Extent A, double B)
        {
            double c;
            double fbc = B;
            // Marking the walk finished first means a zero-width or zero-height extent yields no
            // tiles at all.
            this.tilesDone = true;
            
            if ((A.XMax == A.XMin) || (A.YMax == A.YMin))
            {
            }
            else
            {
                if (B > 0F)
                {
                    this.currentLevel = this.SdeMaxLevel;
                    fbc = (fbc * this.SdePixelSizeX);
                }
                else
                {
                    this.currentLevel = (this.SdeMaxLevel - 1);
                    fbc = System.Math.Abs(fbc);
                }
                // Walks down from the top level until 2 to the power of the level is no larger
                // than 1 / fbc; e.g. fbc 0.25 gives 4, so from level 6 it passes 64, 32, 16 and 8
                // and stops at level 2. Level 0 ends the loop in any case.
                while (this.currentLevel > 0)
                {
                    c = this.currentLevel;
                    double level_scale = System.Math.Pow(2D, c);
                    if (level_scale <= (1 / fbc))
                    {
                        break;
                    }
                    else
                    {
                        this.currentLevel = (this.currentLevel - 1);
                    }
                }
                // Band buffers are resized only when no level was prepared yet or the level
                // changed, so repeated draws at one level reuse them.
                if ((!this.buffersReady || (this.preparedLevel != this.currentLevel)))
                {
                    this.buffersReady = true;
                    // Bytes of one tile across all bands at the stored depth, e.g. 128 by 128
                    // pixels, 3 bands and 1 byte per pixel give 6144.
                    this.blockDataSize = (((((this.sdeTileWidth * this.sdeTileHeight) 
                                        * this.FBandsCount) 
                                        * this.sdeBytesPerPixel) / 8));
                    this.tileBufferSize = (this.sdeTileWidth * this.sdeTileHeight) 
                            * this.sdeBytesPerPixel;
                    this.preparedLevel = this.currentLevel;
                    this.lastBlockIndex = -1;
                    int i;
                    for (i = 0; i <= this.SdeBandCount - 1; i++)
                    {
                        if (this.isGridRaster)
                        {
                            // Grids get a float sample matrix per band; images get a byte buffer
                            // per band of tileBufferSize bytes.
                            this[i].ResizeSamples(this.sdeTileHeight, this.sdeTileWidth);
                        }
                        else
                        {
                            this[i].ResizeBuffer(this.tileBufferSize);
                        }
                    }
                }
                c = this.currentLevel;
                double factor = System.Math.Pow(2D, c);
                // Tile indices are counted at this level, where one tile covers tile size times 2
                // to the power of the level level-0 pixels.
                this.tileRange = this.GetTileRange((int)(Borland.Delphi.Units.System.TruncToInt64(factor)), A);
                this.currentTile = this.tileRange.TopLeft;
                // The cursor starts one column before the range because FirstTile advances before
                // reading.
                this.currentTile.X = (this.currentTile.X - 1);
                this.tilesDone = false;
            }
        }
        
        /// <summary>
        /// Starts the walk by advancing once from the position SelectLevel left, which reads the
        /// blocks of the top-left tile.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal void FirstTile()
        {
            this.NextTile();
        }
        
        /// <summary>
        /// Moves the cursor one tile to the right, wrapping to the next row at the exclusive Right
        /// edge, marks the walk done past the exclusive Bottom edge, and otherwise reads the tile's
        /// block for every band and sets each band's map extent.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal void NextTile()
        {
            this.currentTile.X = (this.currentTile.X + 1);
            if (this.currentTile.X >= this.tileRange.Right)
            {
                this.currentTile.X = this.tileRange.Left;
                this.currentTile.Y = (this.currentTile.Y + 1);
            }
            if (this.currentTile.Y >= this.tileRange.Bottom)
            {
                this.tilesDone = true;
            }
            if (!this.TilesDone())
            {
                double level_factor;
                int band;
                double level = this.currentLevel;
                level_factor = System.Math.Pow(2D, level);
                for (band = 1; band <= this.SdeBandCount; band++)
                {
                    this.ReadBlock(band, this.currentLevel, this.currentTile.X, this.currentTile.Y);
                    TileData.TileBlock cur_p;
                    cur_p = this[band - 1];
                    // Tile bounds in map units: X grows from the layer's XMin and Y falls from its
                    // YMax, e.g. tile (1, 0) with 256-pixel tiles, pixel size 1 and level 1 covers
                    // XMin+512..XMin+1024 and YMax-512..YMax.
                    cur_p.SetBounds(
                        LorlaRel.NDK.Units.GisDefs.GisExtent(
                            (((((this.currentTile.X + 0) * this.SdeTileWidth) * this.SdePixelSizeX) * level_factor) 
                            + this.Extent.XMin), 
                            (this.Extent.YMax - ((((this.currentTile.Y + 1) * this.SdeTileHeight) * this.SdePixelSizeY) 
                                            * level_factor)), 
                            (((((this.currentTile.X + 1) * this.SdeTileWidth) * this.SdePixelSizeX) * level_factor) 
                            + this.Extent.XMin), 
                            (this.Extent.YMax - ((((this.currentTile.Y + 0) * this.SdeTileHeight) * this.SdePixelSizeY) 
                                            * level_factor))));
                }
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal bool TilesDone()
        {
            bool result;
            result = this.tilesDone;
            return result;
        }
        
        /// <summary>
        /// Converts extent B to tile indices at level factor A (2 to the power of the level),
        /// measuring X from the layer's left edge and Y downward from its top edge. Left and Top
        /// round down and Right and Bottom round up, each with a 1e-7 tolerance so values within
        /// floating error of a whole tile stay on it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal Borland.Vcl.TRect GetTileRange([System.Runtime.InteropServices.In()] int A, [System.Runtime.InteropServices.In()] LorlaRel.NDK.DRAROVEL_Extent B)
        {
            int ti;
            double _v;
            bool _d;
            Borland.Vcl.TRect result = new Borland.Vcl.TRect();
            LorlaRel.NDK.DRAROVEL_Extent offset_ext = new LorlaRel.NDK.DRAROVEL_Extent();
            offset_ext.XMin = (B.XMin - this.Extent.XMin);
            offset_ext.XMax = (B.XMax - this.Extent.XMin);
            // Y offsets are measured from the top, so B.YMin gives the larger offset and becomes
            // the Bottom index.
            offset_ext.YMin = (this.Extent.YMax - B.YMin);
            offset_ext.YMax = (this.Extent.YMax - B.YMax);
            _v = (((offset_ext.XMin / this.SdePixelSizeX) 
                        / this.sdeTileWidth) 
                        / A);
            // Example: a left offset of 1000 units with pixel size 1, 256-pixel tiles and A 2
            // gives 1.953, which rounds to 2 and is then lowered to 1 because it lies below by
            // more than the tolerance.
            ti = (int)(System.Math.Round(_v));
            _d = ((_v - ti) < -1E-07);
            if (_d)
            {
                ti = (ti - 1);
            }
            result.Left = ti;
            _v = (((offset_ext.XMax / this.SdePixelSizeX) 
                        / this.sdeTileWidth) 
                        / A);
            // Example: a right offset of 3000 units under the same settings gives 5.859, truncated
            // to 5 and raised to 6, so tiles 1 to 5 are covered.
            ti = (int)(Borland.Delphi.Units.System.TruncToInt64(_v));
            _d = ((_v - ti) > 1E-07);
            if (_d)
            {
                ti = (ti + 1);
            }
            result.Right = ti;
            _v = (((offset_ext.YMax / this.SdePixelSizeY) 
                        / this.sdeTileHeight) 
                        / A);
            ti = (int)(System.Math.Round(_v));
            _d = ((_v - ti) < -1E-07);
            if (_d)
            {
                ti = (ti - 1);
            }
            result.Top = ti;
            _v = (((offset_ext.YMin / this.SdePixelSizeY) 
                        / this.sdeTileHeight) 
                        / A);
            ti = (int)(Borland.Delphi.Units.System.TruncToInt64(_v));
            _d = ((_v - ti) > 1E-07);
            if (_d)
            {
                ti = (ti + 1);
            }
            result.Bottom = ti;
            return result;
        }
        
        /// <summary>
        /// Opens the connection, loads the bands and sets the bitmap geometry, depth, palette, info
        /// text, scale and coordinate system; for grids it also sets the no-data value and the
        /// value range. Any failure becomes a layer SQL error naming the raster table or, when a
        /// path is set, the path.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override void setUp()
        {
            try
            {
                macroConnect();
                LoadBands();
                // A grid is treated as one image the size of the full raster, while an image is
                // sized as a single tile.
                if (this.IsGridRaster)
                {
                    this.FBitWidth = this.SdeRasterWidth;
                    this.FBitHeight = this.SdeRasterHeight;
                }
                else
                {
                    this.FBitWidth = this.SdeTileWidth;
                    this.FBitHeight = this.SdeTileHeight;
                }
                // Several bands or a grid are rendered at 24 bits; a single image band is 8-bit
                // with 256 palette colors.
                if (this.SdeBandCount > 1 || this.IsGridRaster)
                {
                    this.realBitCount = 24;
                    this.realLineWidth = ((FBitWidth * realBitCount + 7) / 8);
                    this.intBitCount = this.realBitCount;
                    this.intLineWidth = this.realLineWidth;
                }
                else
                {
                    this.realBitCount = 8;
                    this.realLineWidth = ((FBitWidth * realBitCount + 7) / 8);
                    this.colorsNo = (1 << this.realBitCount);
                }
                this.IsGridImage = this.IsGridRaster;
                this.FIsNativeGridImage = this.IsGridRaster;
                this.bitmapInfo.bmiHeader.biWidth = 0;
                this.bitmapInfo.bmiHeader.biHeight = 0;
                this.bitmapInfo.bmiHeader.biPlanes = 1;
                this.bitmapInfo.bmiHeader.biBitCount = (ushort)this.realBitCount;
                this.bitmapInfo.bmiHeader.biCompression = 0;
                this.bitmapInfo.bmiHeader.biSizeImage = 0;
                this.bitmapInfo.bmiHeader.biXPelsPerMeter = 0;
                this.bitmapInfo.bmiHeader.biYPelsPerMeter = 0;
                this.bitmapInfo.bmiHeader.biClrUsed = 0;
                this.bitmapInfo.bmiHeader.biClrImportant = 0;
                // 8-bit (and 1- or 4-bit) data is expanded to 24 bits internally through a
                // palette; it is marked grayscale, and a stored color map sets 256 colors while
                // its absence sets 0.
                if (this.realBitCount == 1 || this.realBitCount == 4 || this.realBitCount == 8)
                {
                    this.intBitCount = 24;
                    this.intLineWidth = (FBitWidth * 3);
                    this.bitmapInfo.bmiHeader.biBitCount = (ushort)this.intBitCount;
                    this.setBitmapPalette();
                    if (this.realBitCount == 8)
                    {
                        this.isGrayScaleImage = true;
                    }
                    if (this.ReadColorMap(ref this.bitmapInfo))
                    {
                        this.colorsNo = (1 << this.realBitCount);
                    }
                    else
                    {
                        this.colorsNo = 0;
                    }
                }
                else
                {
                    this.intBitCount = this.realBitCount;
                    this.intLineWidth = this.realLineWidth;
                }
                // The descriptive text is built only when none was set before, with the grid or
                // image format chosen by raster kind.
                if (Borland.Delphi.Units.System.CompareStrings(this.FFileInfo, "") == 0)
                {
                    if (this.IsGridRaster)
                    {
                        this.FFileInfo = Borland.Vcl.Units.SysUtils.Format(
                                Strings.ResourceStrings.ResolveString(540240), new object[] {
                                        this.SdeRasterWidth,
                                        this.SdeRasterHeight,
                                        this.SdeTileWidth,
                                        this.SdeTileHeight,
                                        this.SdeBandCount,
                                        this.SdeBytesPerPixel,
                                        ((int)(((byte)(this.SdeCompression))))});
                    }
                    else
                    {
                        this.FFileInfo = Borland.Vcl.Units.SysUtils.Format(
                                Strings.ResourceStrings.ResolveString(540440), new object[] {
                                        this.SdeRasterWidth,
                                        this.SdeRasterHeight,
                                        this.SdeTileWidth,
                                        this.SdeTileHeight,
                                        this.SdeBandCount,
                                        this.SdeBytesPerPixel,
                                        ((int)(((byte)(this.SdeCompression))))});
                    }
                }
                this.setUpInternal2();
                this.scaleX = this.SdePixelSizeX;
                this.scaleY = this.SdePixelSizeY;
                // The Y scale is forced negative so rows run downward from the top of the extent.
                if (this.scaleY > 0)
                {
                    this.scaleY = (-this.scaleY);
                }
                // An SRID of -1 leaves the coordinate system as it is; any other value sets it
                // from that SRID's projection text.
                if (this.rasterSrid != -1)
                {
                    this.SetCSByWKT(this.getProjectionWKT(this.rasterSrid));
                }
                if (this.IsGridRaster)
                {
                    // Grids expose one band, and the no-data value defaults by sample width
                    // (-32768 for 2 bytes, 3.4E38 for 4) before statistics are read.
                    this.FBandsCount = 1;
                    switch (this.SdeBytesPerPixel)
                    {
                        case 2:
                        {
                            this.FNoDataValue = -32768;
                        }
                            break;
                        case 4:
                        {
                            this.FNoDataValue = 3.4E38F;
                        }
                            break;
                    }
                    // The stored statistics give the value range directly; without them the whole
                    // raster is scanned, which compares against the no-data value set just above.
                    if (!this.ReadStatistics(ref this.FMinZ, ref this.FMaxZ, ref this.FNoDataValue))
                    {
                        this.ComputeMinMax();
                    }
                    this.Params.Pixel.GridNoValue = this.FNoDataValue;
                    // The first entry of each transparency list is set to true.
                    this.redTransp[0] = true;
                    this.greenTransp[0] = true;
                    this.blueTransp[0] = true;
                }
            }
            catch (System.Exception E)
            {
                if (Borland.Delphi.Units.System.CompareStrings(this.Path, "") == 0)
                {
                    throw new LorlaRel.NDK.EGIS_Exception(
                        LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_LAYERSQLERROR, 
                        Borland.Vcl.Units.SysUtils.Format(
                            Strings.ResourceStrings.ResolveString(540642), new object[] {
                                    this.rasterTableName,
                                    E.Message}), 
                        0);
                }
                else
                {
                    throw new LorlaRel.NDK.EGIS_Exception(
                        LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_LAYERSQLERROR, 
                        Borland.Vcl.Units.SysUtils.Format(
                            Strings.ResourceStrings.ResolveString(540658), new object[] {
                                    LorlaRel.NDK.Units.GisDefs.GetSafeSQLPath(this.Path),
                                    E.Message}), 
                        0);
                }
            }
        }
        
        /// <summary>
        /// Writes one output line of pixels starting at byte start for bytes bytes and returns the
        /// bytes produced, or 0 for a line past the tile. Grids turn each sample into a ramp color,
        /// or the no-data color, as three bytes per pixel; multi-band images interleave the third,
        /// second and first band bytes; single-band images copy bytes from the first band directly.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override int GetRawLine(ref byte[] buffer, [System.Runtime.InteropServices.In()] int offset, [System.Runtime.InteropServices.In()] int line, [System.Runtime.InteropServices.In()] int start, 
                [System.Runtime.InteropServices.In()] int bytes)
        {
            Borland.Vcl.TColor color;
            int col;
            int pos;
            int count;
            int first;
            int target;
            int index;
            int result;
            if (this.IsGridRaster)
            {
                try
                {
                    float[][] rows = this.FirstBand.SampleRows;
                    if (line >= ((rows != null) ? rows.Length : 0))
                    {
                        return 0;
                    }
                    // Three bytes per output pixel, e.g. start 30 and 300 bytes give pixels 10 to
                    // 109, cut to the row length if it ends sooner.
                    count = (bytes / 3);
                    result = bytes;
                    first = (start / 3);
                    pos = 0;
                    float[] first_row = this.FirstBand.SampleRows[0];
                    int row_length = (first_row != null) ? first_row.Length : 0;
                    if ((first + count) > row_length)
                    {
                        count = (row_length - first);
                    }
                    // All pixels but the last are colored in this loop; the last one is handled
                    // below so the shadow state can be stored in between.
                    for (col = first; col <= ((first + count) - 2); col++)
                    {
                        if (this.FirstBand.SampleRows[line][col] == this.FNoDataValue)
                        {
                            color = this.colorNoData;
                            buffer[(offset + pos)] = ((byte)(((int)(color))));
                            buffer[((offset + pos) + 1)] = ((byte)(((int)(color)) >> 8));
                            buffer[((offset + pos) + 2)] = ((byte)(((int)(color)) >> 16));
                            // A single no-data pixel makes the whole layer drawn with
                            // transparency.
                            this.makeTransparent = true;
                        }
                        else
                        {
                            color = this.GetColorRamp(this.FirstBand.SampleRows[line][col]);
                            buffer[(offset + pos)] = ((byte)(((int)(color))));
                            buffer[((offset + pos) + 1)] = ((byte)(((int)(color)) >> 8));
                            buffer[((offset + pos) + 2)] = ((byte)(((int)(color)) >> 16));
                        }
                        pos = (pos + 3);
                    }
                    if (this.FirstBand.SampleRows[line][((first + count) - 1)] == this.FNoDataValue)
                    {
                        this.makeTransparent = true;
                        color = this.colorNoData;
                    }
                    else
                    {
                        color = this.GetColorRamp(this.FirstBand.SampleRows[line][((first + count) - 1)]);
                    }
                    // The shadow value and delta left by the color ramp are saved per line, for
                    // ResetShadow to clear at tile row changes.
                    this.gridCol[line][0] = ((float)(this.prevShadow.value));
                    this.gridCol[line][1] = ((float)(this.prevShadow.delta));
                    // The color is written as its low, middle and high bytes in turn, matching the
                    // byte order of the loop above.
                    buffer[(offset + pos)] = ((byte)(((int)(color)) & 255));
                    color = ((Borland.Vcl.TColor)(((int)(color)) >> 8));
                    buffer[((offset + pos) + 1)] = ((byte)(((int)(color)) & 255));
                    color = ((Borland.Vcl.TColor)(((int)(color)) >> 8));
                    buffer[((offset + pos) + 2)] = ((byte)(((int)(color)) & 255));
                }
                catch (System.Exception)
                {
                    throw new LorlaRel.NDK.EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEREAD, LorlaRel.NDK.Units.GisDefs.GetSafeSQLPath(this.Path), 0);
                }
            }
            else
            {
                try
                {
                    index = 0;
                    pos = 0;
                    if (line >= this.SdeTileHeight)
                    {
                        return 0;
                    }
                    if ((this.realBitCount == 24))
                    {
                        // In 24-bit mode each output pixel takes one byte from each band at line *
                        // tile width + pixel.
                        count = (bytes / 3);
                        first = (start / 3);
                        target = ((line * this.SdeTileWidth) + first);
                        if ((first + count) > this.SdeTileWidth)
                        {
                            count = (this.SdeTileWidth - first);
                        }
                        while (index < count)
                        {
                            buffer[pos] = this.ThirdBand.Buffer[(index + target)];
                            buffer[(pos + 1)] = this.SecondBand.Buffer[(index + target)];
                            buffer[(pos + 2)] = this.FirstBand.Buffer[(index + target)];
                            index++;
                            pos = (pos + 3);
                        }
                    }
                    else
                    {
                        // Single-band images copy bytes straight from the first band buffer,
                        // offset by whole tile lines plus start.
                        System.Buffer.BlockCopy(this.FirstBand.Buffer, ((line * this.SdeTileWidth) + start), buffer, 0, bytes);
                    }
                    result = bytes;
                }
                catch (System.Exception)
                {
                    throw new LorlaRel.NDK.EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEREAD, LorlaRel.NDK.Units.GisDefs.GetSafeSQLPath(this.Path), 0);
                }
            }
            return result;
        }
        
        /// <summary>
        /// For grids, copies H first-band samples of row B from column G into A and returns H, or
        /// returns 0 when B is outside 0..FBitHeight; index errors become a file read exception.
        /// Images use the base implementation.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override int GetGridValues(ref float[] A, [System.Runtime.InteropServices.In()] int B, [System.Runtime.InteropServices.In()] int G, [System.Runtime.InteropServices.In()] int H)
        {
            int i;
            int result;
            if (this.IsGridRaster)
            {
                result = 0;
                try
                {
                    if ((B < 0) || (B > this.FBitHeight))
                    {
                        return result;
                    }
                    result = H;
                    
                    for (i = 0; i <= (H - 1); i = (i + 1))
                    {
                        A[i] = this.FirstBand.SampleRows[B][(i + G)];
                    }
                }
                catch (System.Exception)
                {
                    throw new LorlaRel.NDK.EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEREAD, LorlaRel.NDK.Units.GisDefs.GetSafeSQLPath(this.Path), 0);
                }
            }
            else
            {
                result = base.GetGridValues(ref A, B, G, H);
            }
            return result;
        }
        
        /// <summary>
        /// Writes the first-band sample at column A.X, row A.Y into B[0] and returns true without
        /// any range check.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override bool ContainsPoint([System.Runtime.InteropServices.In()] Borland.Vcl.TPoint A, [System.Runtime.InteropServices.In()] double[] B)
        {
            bool result = true;
            B[0] = this.FirstBand.SampleRows[A.Y][A.X];
            return result;
        }
        
        /// <summary>
        /// Marks the layer persistent and creates the band list and the tile cache, with the cache
        /// left off.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public RasterSubLayer()
        {
            this.FSubType |= LorlaRel.NDK.DRAROVEL_LayerSubType.gisLayerSubTypePersistent;
            
            this.bandList = new Borland.Vcl.TObjectList();
            this.useTileCache = false;
            this.tileCache = new LayerCache.EntryList(this);
        }
        
        /// <summary>
        /// Releases the band list, decoder and cache of the layer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void Dispose()
        {
            // The Disposed_ flag makes later calls do nothing, so each owned object is freed once
            // before base disposal.
            if (!Disposed_)
            {
                object v6;
                object v7;
                object v8;
                object v9;
                v6 = this.bandList;
                LorlaRel.NDK.Units.GisDefs.FreeObject(ref v6);
                this.bandList = v6 as Borland.Vcl.TObjectList;
                v7 = this.jp2Stream;
                LorlaRel.NDK.Units.GisDefs.FreeObject(ref v7);
                this.jp2Stream = v7 as Borland.Vcl.TMemoryStream;
                v8 = this.jp2Decoder;
                LorlaRel.NDK.Units.GisDefs.FreeObject(ref v8);
                this.jp2Decoder = v8 as LorlaRel.NDK.DRAROVEL_LayerMrSID;
                v9 = this.tileCache;
                LorlaRel.NDK.Units.GisDefs.FreeObject(ref v9);
                this.tileCache = v9;
                base.Dispose();
                Disposed_ = true;
            }
        }
        
        /// <summary>
        /// Draws the visible part of the layer tile by tile. The level comes from screen pixels per
        /// layer unit (zoom times projected width over layer width); the view extent is unrotated
        /// if needed and converted to the layer's coordinate system when both systems have
        /// different positive EPSG codes. The loop stops early when hourglassShake returns true.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void Paint()
        {
            if (!this.Viewer.InIncrementalPaint || this.IncrementalPaint)
            {
                double tile_ymin;
                double last_ymin;
                
                // Example: zoom 0.5 with a projected width equal to the layer width gives 0.5
                // screen pixels per unit.
                double converting = ((this.Viewer.Zoom 
                                * (this.baseProjectedExtent.XMax - this.baseProjectedExtent.XMin)) 
                            / (FExtent.XMax - FExtent.XMin));
                LorlaRel.NDK.DRAROVEL_Extent handled_ext;
                if (this.Viewer.RotationAngle != 0)
                {
                    handled_ext = this.Viewer.UnrotatedExtent(drawExtent());
                }
                else
                {
                    handled_ext = drawExtent();
                }
                LorlaRel.NDK.DRAROVEL_Extent shaked_ext;
                if ((this.CS.EPSG > 0) && ((this.Viewer.CS.EPSG > 0) && (this.CS.EPSG != this.Viewer.CS.EPSG)))
                {
                    handled_ext = LorlaRel.NDK.Units.GisDefs.GisCommonExtent(handled_ext, this.baseProjectedExtent);
                    shaked_ext = this.CS.ExtentFromCS(this.Viewer.CS, handled_ext);
                }
                else
                {
                    shaked_ext = handled_ext;
                }
                this.SelectLevel(
                    LorlaRel.NDK.Units.GisDefs.GisCommonExtent(shaked_ext, this.Extent), 
                    converting);
                this.FirstTile();
                last_ymin = 0;
                // For grids, shadow state is cleared before the first tile and again whenever the
                // next tile starts a new row, detected by its lower Y bound changing.
                if (this.IsGridImage)
                {
                    this.PrepareTile();
                    ResetShadow(this);
                    last_ymin = this.FirstBand.Extent.YMin;
                }
                // Each pass prepares the current tile, draws it with its own extent and then reads
                // the next tile; the order matters because NextTile replaces the band data that
                // drawInternalPS uses.
                while (!this.TilesDone())
                {
                    if (this.hourglassShake())
                    {
                        break;
                    }
                    else
                    {
                        this.PrepareTile();
                        this.drawInternalPS(this.FirstBand.Extent, false);
                        this.NextTile();
                        if (this.IsGridImage)
                        {
                            tile_ymin = this.FirstBand.Extent.YMin;
                            if (last_ymin != tile_ymin)
                            {
                                ResetShadow(this);
                            }
                            last_ymin = tile_ymin;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Get grid of values within defined Extent. Grid dimension is handled automatically.
        /// </summary>
        /// <param name="extent">
        /// extent to retrieve values
        /// </param>
        /// <param name="grid">
        /// grid to be filled
        /// </param>
        /// <returns>
        /// True if something was written to Grid; otherwise false.
        /// </returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override bool GetGrid([System.Runtime.InteropServices.In()] LorlaRel.NDK.DRAROVEL_Extent extent, [System.Runtime.InteropServices.In()] float[][] grid)
        {
            // Fills grid with values for extent by visiting every covering tile and letting
            // getGrid2 write its part. The level comes from grid rows per unit of extent width.
            // While tiles are walked, FExtent is set to each tile's extent so the per-tile sampler
            // sees one tile as the whole layer; the old projected and layer extents are restored
            // afterwards. Returns true when any tile wrote something.
            bool result = false;
            LorlaRel.NDK.DRAROVEL_Extent old_ext;
            bool sprawdz_cpos;
            double converting;
            LorlaRel.NDK.DRAROVEL_Extent shaked_ext;
            LorlaRel.NDK.DRAROVEL_Extent handled_ext;
            old_ext = this.ProjectedExtent;
            this.FProjectedExtent = this.Extent;
            LorlaRel.NDK.DRAROVEL_Extent old_w_ext;
            old_w_ext = this.Extent;
            if (!this.Viewer.InIncrementalPaint || this.IncrementalPaint)
            {
                if ((this.CS.EPSG > 0) && ((this.Viewer.CS.EPSG > 0) && (this.CS.EPSG != this.Viewer.CS.EPSG)))
                {
                    shaked_ext = LorlaRel.NDK.Units.GisDefs.GisCommonExtent(this.CS.ExtentFromCS(this.Viewer.CS, 
                                        extent), this.Extent);
                }
                else
                {
                    shaked_ext = extent;
                }
                handled_ext = LorlaRel.NDK.Units.GisDefs.GisCommonExtent(shaked_ext, this.Extent);
                // Example: 200 grid rows across a 4000-unit extent give 0.05 pixels per unit.
                converting = (((grid != null) ? grid.Length : 0) / (handled_ext.XMax - handled_ext.XMin));
                this.SelectLevel(handled_ext, converting);
                this.FirstTile();
                while (!this.TilesDone())
                {
                    this.PrepareTile();
                    this.FExtent = this.FirstBand.Extent;
                    sprawdz_cpos = this.getGrid2(shaked_ext, grid);
                    result = result || (sprawdz_cpos);
                    this.NextTile();
                }
                this.FProjectedExtent = old_ext;
                this.FExtent = old_w_ext;
            }
            return result;
        }
        
        /// <summary>
        /// Locate a position on given layer for a given coordinates. If position is found a given Color
        /// will represent rasters color ramps values.
        /// </summary>
        /// <param name="ptg">Point in layer coordinates.</param>
        /// <param name="clr">Location color.</param>
        /// <param name="val">Location pixel value for translated to a real value (so-called 'shadow layers').</param>
        /// <param name="original_values">True if no shadow values allowed.</param>
        /// <returns>True if position was found on the layer.</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override bool Locate([System.Runtime.InteropServices.In()] LorlaRel.NDK.DRAROVEL_Point ptg, ref Borland.Vcl.tagRGBTRIPLE clr, ref double[] val, ref bool original_values)
        {
            // Finds the color and values at point ptg. When the point lies outside the tile now in
            // the band buffers, a level is picked for the current view and tiles are read in order
            // until one contains it. The point is then mapped into level-0 coordinates before the
            // base lookup, because the base class sees each tile as one cell grid spread over the
            // layer's extent.
            bool result = false;
            LorlaRel.NDK.DRAROVEL_Extent ext;
            bool isin;
            double cellx1;
            LorlaRel.NDK.DRAROVEL_Point pt2;
            double celly1;
            // A point outside the layer extent returns false without touching any tile.
            if (ptg.X < Extent.XMin || ptg.X > Extent.XMax || ptg.Y < Extent.YMin || ptg.Y > Extent.YMax)
            {
            }
            else if (!this.Viewer.InIncrementalPaint || IncrementalPaint)
            {
                ext = this.FirstBand.Extent;
                isin = false;
                if (((ptg.X < ext.XMin)
                            || ((ptg.X > ext.XMax)
                            || ((ptg.Y < ext.YMin)
                            || (ptg.Y > ext.YMax)))))
                {
                    this.SelectLevel(LorlaRel.NDK.Units.GisDefs.GisCommonExtent(this.drawExtent(), 
                            this.Extent), this.Viewer.Zoom);
                    this.FirstTile();
                    while (!this.TilesDone())
                    {
                        ext = this.FirstBand.Extent;
                        if (((ptg.X >= ext.XMin)
                                    && ((ptg.X <= ext.XMax)
                                    && ((ptg.Y >= ext.YMin)
                                    && (ptg.Y <= ext.YMax)))))
                        {
                            this.PrepareTile();
                            isin = true;
                            break;
                        }
                        this.NextTile();
                    }
                }
                else
                {
                    isin = true;
                }
                if (isin)
                {
                    // Scale from tile units to level-0 units, e.g. a 512-unit-wide tile of 256
                    // cells with pixel size 1 gives 0.5, so a point 100 units into the tile maps
                    // to XMin + 50.
                    cellx1 = (((this.CellWidth / (ext.XMax - ext.XMin)) 
                                * this.SdePixelSizeX));
                    celly1 = (((this.CellHeight / (ext.YMax - ext.YMin)) 
                                * this.SdePixelSizeY));
                    pt2.X = (((ptg.X - ext.XMin) * cellx1) + this.Extent.XMin);
                    // Y is measured down from the tile's top and placed the same distance, scaled,
                    // below the layer's YMax.
                    pt2.Y = (this.Extent.YMax - ((ext.YMax - ptg.Y) * celly1));
                    result = base.Locate(pt2, ref clr, ref val, ref original_values);
                }
            }
            return result;
        }
        
        /// <summary>
        /// Get portion of a bitmap on a given Extent.
        /// </summary>
        /// <param name="extent">required extent</param>
        /// <param name="bmp">bitmap</param>
        /// <returns>
        /// True if bitmap part was returned.
        /// </returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override bool GetBitmapInternal([System.Runtime.InteropServices.In()] LorlaRel.NDK.DRAROVEL_Extent extent, [System.Runtime.InteropServices.In()] Borland.Vcl.TBitmap bmp)
        {
            bool result = false;
            LorlaRel.NDK.DRAROVEL_Extent old_ext;
            bool sprawdz_cpos;
            double converting;
            LorlaRel.NDK.DRAROVEL_Extent shaked_ext;
            LorlaRel.NDK.DRAROVEL_Extent handled_ext;
            old_ext = this.ProjectedExtent;
            this.FProjectedExtent = this.Extent;
            if (!this.Viewer.InIncrementalPaint || this.IncrementalPaint)
            {
                if (!(bmp == null))
                {
                    if ((this.CS.EPSG > 0) && ((this.Viewer.CS.EPSG > 0) && (this.CS.EPSG != this.Viewer.CS.EPSG)))
                    {
                        shaked_ext = LorlaRel.NDK.Units.GisDefs.GisCommonExtent(this.CS.ExtentFromCS(this.Viewer.CS, 
                                            extent), this.Extent);
                    }
                    else
                    {
                        shaked_ext = extent;
                    }
                    handled_ext = LorlaRel.NDK.Units.GisDefs.GisCommonExtent(shaked_ext, this.Extent);
                    // The level is chosen from bitmap pixels per map unit, which SelectLevel
                    // multiplies by the pixel size. For example, 1000 pixels over 4000 units
                    // with pixel size 1 give 1 / fbc = 4 and level 2.
                    converting = (bmp.Width / (handled_ext.XMax - handled_ext.XMin));
                    this.SelectLevel(handled_ext, converting);
                    // Each tile is prepared and its extent set as the projected extent, so
                    // getBitmapInternal2 draws only that tile's part of the bitmap; the old
                    // projected extent is restored after the walk.
                    this.FirstTile();
                    while (!this.TilesDone())
                    {
                        this.PrepareTile();
                        this.FProjectedExtent = this.FirstBand.Extent;
                        sprawdz_cpos = this.getBitmapInternal2(shaked_ext, bmp);
                        result = result || (sprawdz_cpos);
                        this.NextTile();
                    }
                    this.FProjectedExtent = old_ext;
                }
            }
            return result;
        }
        
        /// <summary>
        /// Raster number used by LoadBands to select this raster's bands.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public int RasterNumber
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                int result;
                result = this.rasterNumber;
                return result;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.rasterNumber = value;
            }
        }
        
        /// <summary>
        /// Name of the band table, rebuilt from command 13 on each read.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public string BandTableName
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                string result;
                result = this.GetBandTableName();
                return result;
            }
        }
        
        /// <summary>
        /// Name of the block table, rebuilt from command 14 on each read.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public string BlockTableName
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                string result;
                result = this.GetBlockTableName();
                return result;
            }
        }
        
        /// <summary>
        /// Name of the auxiliary table, rebuilt from command 15 on each read.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public string AuxTableName
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                string result;
                result = this.ParseRasterSpec();
                return result;
            }
        }
        
        /// <summary>
        /// True after LoadBands when the first band stores more than one byte per pixel.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public bool IsGridRaster
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                bool result;
                result = this.isGridRaster;
                return result;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public int SdeRasterWidth
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                int result;
                result = this.sdeRasterWidth;
                return result;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public int SdeRasterHeight
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                int result;
                result = this.sdeRasterHeight;
                return result;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public int SdeBandCount
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                int result;
                result = this.sdeBandCount;
                return result;
            }
        }
        
        /// <summary>
        /// Top pyramid level decoded from the first band; SelectLevel searches downward from it.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public int SdeMaxLevel
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                int result;
                result = this.sdeMaxLevel;
                return result;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public int SdeTileWidth
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                int result;
                result = this.sdeTileWidth;
                return result;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public int SdeTileHeight
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                int result;
                result = this.sdeTileHeight;
                return result;
            }
        }
        
        /// <summary>
        /// Level-0 map units per pixel; SelectLevel, NextTile, GetTileRange and Locate scale by it.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public double SdePixelSizeX
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                double result;
                result = this.sdePixelSizeX;
                return result;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public double SdePixelSizeY
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                double result;
                result = this.sdePixelSizeY;
                return result;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public int SdeBytesPerPixel
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                int result;
                result = this.sdeBytesPerPixel;
                return result;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public LorlaRel.NDK.DRAROVEL_CompressionType SdeCompression
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                LorlaRel.NDK.DRAROVEL_CompressionType result;
                result = this.sdeCompression;
                return result;
            }
        }
        
        /// <summary>
        /// First band, null until LoadBands has run; every grid path reads its samples.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public TileData.TileBlock FirstBand
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                TileData.TileBlock result;
                result = this.firstBand;
                return result;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public TileData.TileBlock SecondBand
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                TileData.TileBlock result;
                result = this.secondBand;
                return result;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public TileData.TileBlock ThirdBand
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                TileData.TileBlock result;
                result = this.thirdBand;
                return result;
            }
        }

        /// <summary>
        /// Gets a raster band.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.CompilerServices.IndexerName("BandItem")]
        public TileData.TileBlock this[[System.Runtime.InteropServices.In()] int N]
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                TileData.TileBlock result;
                result = this.GetBand(N);
                return result;
            }
        }
        
        /// <summary>
        /// Splits the two packed band words. Bits 16 to 31 of the block word give the top level,
        /// bits 0 and 1 the block index, and bits 13, 15 and 12 of its low half set the color map,
        /// statistics and alignment flags. Bits 10 to 15 of the level word give the compression
        /// code and bits 16 to 31 the pixel type. The header size is always 4.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void DecodeBlockInfo(int blockInfo, int levelInfo, ref int maxLevel, ref int blockIndex, ref int hasColorMap, ref int hasStatistics, ref int alignment, ref int compression, ref int pixelType, ref int headerSize)
        {
            // Example: a block word of 0x00052000 gives top level 5 and sets the color map flag.
            maxLevel = (ushort)(blockInfo >> 16);
            blockIndex = blockInfo & 3;
            if (((ushort)blockInfo & 8192) == 8192)
            {
                hasColorMap = 1;
            }
            else
            {
                hasColorMap = 0;
            }
            if (((ushort)blockInfo & 32768) == 32768)
            {
                hasStatistics = 1;
            }
            else
            {
                hasStatistics = 0;
            }
            if (((ushort)blockInfo & 4096) == 4096)
            {
                alignment = 1;
            }
            else
            {
                alignment = 0;
            }
            // Example: a level word of 0x01000C00 gives compression 3 and pixel type 256.
            compression = (ushort)levelInfo >> 10;
            pixelType = (ushort)(levelInfo >> 16);
            headerSize = 4;
        }
        
        /// <summary>
        /// Sets the previous shadow value and delta and the saved per-line shadow pairs to no-data.
        /// gridCol must hold at least baseCellHeight rows, so PrepareTile has to run first, as
        /// Paint does.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void ResetShadow([System.Runtime.InteropServices.In()] RasterSubLayer layer)
        {
            layer.prevShadow.value = layer.FNoDataValue;
            layer.prevShadow.delta = layer.FNoDataValue;
            int i;
            for (i = 0; i <= layer.baseCellHeight - 1; i++)
            {
                layer.gridCol[i][0] = layer.NoDataValue;
                layer.gridCol[i][1] = layer.NoDataValue;
            }
        }
        
        /// <summary>
        /// Raster class definition.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public class SdeRasterLayerFactory : LorlaRel.NDK.DRAROVEL_LayerSDERaster.SDERasterClassInfo
        {
            
            /// <summary>
            /// Single factory instance, created by the static constructor when the class is first
            /// used.
            /// </summary>
            public static RasterSubLayer.SdeRasterLayerFactory Instance253;
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public SdeRasterLayerFactory()
            {
                // Registers RasterSubLayer as the produced type and the base SDE raster class info
                // as parent.
                this.FInstanceTypeHandle = typeof(RasterSubLayer).TypeHandle;
                this.FClassParent = LorlaRel.NDK.DRAROVEL_LayerSDERaster.SDERasterClassInfo.Instance;
            }
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static SdeRasterLayerFactory()
            {
                RasterSubLayer.SdeRasterLayerFactory.Instance253 = new RasterSubLayer.SdeRasterLayerFactory();
            }
            
            /// <summary>
            /// Create instance of a given class.
            /// </summary>
            /// <returns>
            /// Created instance.
            /// </returns>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override object CreateInstance()
            {
                // Returns a new, not yet set up layer; its constructor only makes the band list
                // and the disabled cache.
                object result;
                result = new RasterSubLayer();
                return result;
            }
        }
    }
}
