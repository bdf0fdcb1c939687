namespace LorlaRel.NDK {
    using System;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// The geometry file (.MAP) of a MapInfo table. ReadHeader reads the header block (integer
    /// bounds, coordinate transform, quadrant, projection and the counts of style definitions) and
    /// the style tables from the tool blocks. Objects are read where Position points (the ID file
    /// gives the offsets): ReadRecord reads the type and number, the layer then reads the
    /// geometry through ReadCoordinate, ReadExtent and the plain Read* methods. Compressed
    /// coordinates are 16-bit offsets from a centre kept per cursor, set by ReadCenter or
    /// ReadCenterFromBlock.
    /// </summary>
    public class DRAROVEL_FileTAB_MAP : DRAROVEL_FileTAB_MAPInternal {
        /// <summary>Magic number at offset 0x100 of the header block.</summary>
        public const int HeaderMagic = 42424242;
        /// <summary>Offset of the header fields in the header block.</summary>
        public const int HeaderOffset = 0x100;

        public int Version;
        public double CoordsysToDistUnits;
        public int XMinInt, YMinInt, XMaxInt, YMaxInt;
        public int FirstIndexBlock;
        public int FirstGarbageBlock;
        public int FirstToolBlock;
        public int PointObjectsCount, LineObjectsCount, RegionObjectsCount, TextObjectsCount;
        public int MaxCoordBufSize;
        public byte DistUnitsCode;
        public byte MaxSpIndexDepth;
        public byte CoordPrecision;
        /// <summary>Quadrant of the coordinate origin: in 2, 3 and 0 X grows to the west, in 3, 4 and 0 Y grows to the south.</summary>
        public byte CoordOriginQuadrant;
        public byte ReflectXAxisCoord;
        public int PenDefsCount, BrushDefsCount, SymbolDefsCount, FontDefsCount;
        public int MapToolBlocksCount;
        public short DatumId;
        public byte ProjId;
        public byte EllipsoidId;
        public byte UnitsId;
        public double XScale = 1, YScale = 1, XDispl, YDispl;
        public double[] ProjParams = new double[6];
        public double DatumShiftX, DatumShiftY, DatumShiftZ;
        public double[] DatumParams = new double[5];
        /// <summary>Bounds of the file in map units.</summary>
        public DRAROVEL_Extent Extent;

        public DRAROVEL_TABPenDef[] TabPenDef;
        public DRAROVEL_TABBrushDef[] TabBrushDef;
        public DRAROVEL_TABSymbolDef[] TabSymbolDef;
        public DRAROVEL_TABFontDef[] TabFontDef;

        // Centre of compressed coordinates, per cursor.
        private int[] centerX = new int[0];
        private int[] centerY = new int[0];

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DRAROVEL_FileTAB_MAP(string _path, bool _write) : base(_path, _write) {
        }

        /// <summary>Makes room for the compression centre of cursor _cursor.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CursorOpen(int _cursor) {
            if (_cursor < 0) return;
            if (_cursor >= centerX.Length) {
                Array.Resize(ref centerX, _cursor + 1);
                Array.Resize(ref centerY, _cursor + 1);
            }
            centerX[_cursor] = 0;
            centerY[_cursor] = 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CursorClose(int _cursor) {
            if (_cursor >= 0 && _cursor < centerX.Length) {
                centerX[_cursor] = 0;
                centerY[_cursor] = 0;
            }
        }

        /// <summary>
        /// Reads the header block and the style tables. A file too short for a header or without
        /// the magic number raises a bad-format error.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ReadHeader() {
            if (Size < HeaderOffset + 0x100)
                throw new EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEBADFORMAT, path, 0);
            blockSize = 512;
            Position = HeaderOffset;
            if (ReadLongint() != HeaderMagic)
                throw new EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEBADFORMAT, path, 0);
            Version = ReadSmallint();
            int size = ReadSmallint();
            if (size > 0) blockSize = size;
            CoordsysToDistUnits = ReadDouble();
            XMinInt = ReadLongint();
            YMinInt = ReadLongint();
            XMaxInt = ReadLongint();
            YMaxInt = ReadLongint();
            Position = HeaderOffset + 0x30;
            FirstIndexBlock = ReadLongint();
            FirstGarbageBlock = ReadLongint();
            FirstToolBlock = ReadLongint();
            PointObjectsCount = ReadLongint();
            LineObjectsCount = ReadLongint();
            RegionObjectsCount = ReadLongint();
            TextObjectsCount = ReadLongint();
            MaxCoordBufSize = ReadLongint();
            Position = HeaderOffset + 0x5E;
            DistUnitsCode = ReadByte();
            MaxSpIndexDepth = ReadByte();
            CoordPrecision = ReadByte();
            CoordOriginQuadrant = ReadByte();
            ReflectXAxisCoord = ReadByte();
            ReadByte(); // index of the largest object length
            PenDefsCount = ReadByte();
            BrushDefsCount = ReadByte();
            SymbolDefsCount = ReadByte();
            FontDefsCount = ReadByte();
            MapToolBlocksCount = ReadSmallint();
            // The datum id is stored from version 500 on; older files leave it to the ellipsoid.
            short datum = ReadSmallint();
            DatumId = Version >= 500 ? datum : (short)0;
            ReadByte();
            ProjId = ReadByte();
            EllipsoidId = ReadByte();
            UnitsId = ReadByte();
            XScale = ReadDouble();
            YScale = ReadDouble();
            XDispl = ReadDouble();
            YDispl = ReadDouble();
            if (XScale == 0) XScale = 1;
            if (YScale == 0) YScale = 1;
            for (int i = 0; i < 6; i++) ProjParams[i] = ReadDouble();
            DatumShiftX = ReadDouble();
            DatumShiftY = ReadDouble();
            DatumShiftZ = ReadDouble();
            for (int i = 0; i < 5; i++) DatumParams[i] = ReadDouble();

            DRAROVEL_Point p1 = IntToCoord(XMinInt, YMinInt);
            DRAROVEL_Point p2 = IntToCoord(XMaxInt, YMaxInt);
            Extent = default(DRAROVEL_Extent);
            Extent.XMin = Math.Min(p1.X, p2.X);
            Extent.XMax = Math.Max(p1.X, p2.X);
            Extent.YMin = Math.Min(p1.Y, p2.Y);
            Extent.YMax = Math.Max(p1.Y, p2.Y);

            readToolDefs();
        }

        /// <summary>
        /// Converts integer file coordinates to map units: (n - displacement) / scale, mirrored
        /// on the axes the origin quadrant turns round.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DRAROVEL_Point IntToCoord(int _x, int _y) {
            DRAROVEL_Point p = default(DRAROVEL_Point);
            if (CoordOriginQuadrant == 2 || CoordOriginQuadrant == 3 || CoordOriginQuadrant == 0)
                p.X = -(_x + XDispl) / XScale;
            else
                p.X = (_x - XDispl) / XScale;
            if (CoordOriginQuadrant == 3 || CoordOriginQuadrant == 4 || CoordOriginQuadrant == 0)
                p.Y = -(_y + YDispl) / YScale;
            else
                p.Y = (_y - YDispl) / YScale;
            return p;
        }

        /// <summary>Reads the object type byte and the object number that start each record.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DRAROVEL_RecordTAB_MAP ReadRecord(int _cursor) {
            DRAROVEL_RecordTAB_MAP rec = default(DRAROVEL_RecordTAB_MAP);
            rec.RecordType = ReadByte();
            // The top bits of the number flag deleted objects; the number itself is below them.
            rec.RecordNumber = ReadLongint() & 0x3FFFFFFF;
            return rec;
        }

        /// <summary>Reads the compression centre stored in the record (two 32-bit values).</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ReadCenter(int _cursor) {
            CursorOpenIfNeeded(_cursor);
            centerX[_cursor] = ReadLongint();
            centerY[_cursor] = ReadLongint();
        }

        /// <summary>
        /// Takes the compression centre from the head of the object block holding Position
        /// (offsets 4 and 8 of the block); Position does not move.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ReadCenterFromBlock(int _cursor) {
            CursorOpenIfNeeded(_cursor);
            long block = blockOf(Position);
            centerX[_cursor] = readInt32At(block + 4);
            centerY[_cursor] = readInt32At(block + 8);
        }

        /// <summary>
        /// Reads one coordinate pair: two 16-bit offsets from the cursor's centre when compressed,
        /// else two 32-bit values, converted to map units.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DRAROVEL_Point ReadCoordinate(bool _compressed, int _cursor) {
            int x, y;
            readIntPair(_compressed, _cursor, out x, out y);
            return IntToCoord(x, y);
        }

        /// <summary>Reads a bounding box (min pair, max pair) and returns it in map units.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DRAROVEL_Extent ReadExtent(bool _compressed, int _cursor) {
            int x1, y1, x2, y2;
            readIntPair(_compressed, _cursor, out x1, out y1);
            readIntPair(_compressed, _cursor, out x2, out y2);
            DRAROVEL_Point p1 = IntToCoord(x1, y1);
            DRAROVEL_Point p2 = IntToCoord(x2, y2);
            DRAROVEL_Extent ext = default(DRAROVEL_Extent);
            ext.XMin = Math.Min(p1.X, p2.X);
            ext.XMax = Math.Max(p1.X, p2.X);
            ext.YMin = Math.Min(p1.Y, p2.Y);
            ext.YMax = Math.Max(p1.Y, p2.Y);
            return ext;
        }

        private void readIntPair(bool _compressed, int _cursor, out int _x, out int _y) {
            if (_compressed) {
                CursorOpenIfNeeded(_cursor);
                _x = centerX[_cursor] + ReadSmallint();
                _y = centerY[_cursor] + ReadSmallint();
            }
            else {
                _x = ReadLongint();
                _y = ReadLongint();
            }
        }

        private void CursorOpenIfNeeded(int _cursor) {
            if (_cursor >= centerX.Length) CursorOpen(_cursor);
        }

        /// <summary>
        /// Reads the pen, brush, font and symbol definitions from the chain of tool blocks. Each
        /// definition starts with its kind (1 pen, 2 brush, 3 font, 4 symbol); the header's counts
        /// say how many of each there are.
        /// </summary>
        private void readToolDefs() {
            TabPenDef = new DRAROVEL_TABPenDef[0];
            TabBrushDef = new DRAROVEL_TABBrushDef[0];
            TabSymbolDef = new DRAROVEL_TABSymbolDef[0];
            TabFontDef = new DRAROVEL_TABFontDef[0];
            int total = PenDefsCount + BrushDefsCount + SymbolDefsCount + FontDefsCount;
            if (FirstToolBlock <= 0 || total <= 0 || FirstToolBlock + ChainedBlockHead > Size)
                return;
            Position = FirstToolBlock + ChainedBlockHead;
            lastBlock = FirstToolBlock;
            for (int n = 0; n < total; n++) {
                byte kind;
                try {
                    kind = ReadByte();
                }
                catch (EGIS_Exception) {
                    break;
                }
                switch (kind) {
                    case 1: {
                        DRAROVEL_TABPenDef pen = default(DRAROVEL_TABPenDef);
                        pen.nRefCount = ReadLongint();
                        pen.nPixelWidth = ReadByte();
                        pen.nLinePattern = ReadByte();
                        pen.nPointWidth = ReadByte();
                        pen.rgbColor = readColor();
                        // A pixel width above 7 carries the high part of a point width.
                        if (pen.nPixelWidth > 7) {
                            pen.nPointWidth += (pen.nPixelWidth - 8) * 0x100;
                            pen.nPixelWidth = 1;
                        }
                        append(ref TabPenDef, pen);
                        break;
                    }
                    case 2: {
                        DRAROVEL_TABBrushDef brush = default(DRAROVEL_TABBrushDef);
                        brush.nRefCount = ReadLongint();
                        brush.nFillPattern = ReadByte();
                        brush.bTransparentFill = ReadByte();
                        brush.rgbFGColor = readColor();
                        brush.rgbBGColor = readColor();
                        append(ref TabBrushDef, brush);
                        break;
                    }
                    case 3: {
                        DRAROVEL_TABFontDef font = default(DRAROVEL_TABFontDef);
                        font.__Initialize__();
                        font.nRefCount = ReadLongint();
                        for (int i = 0; i < 32; i++)
                            font.szFontName[i] = (char)ReadByte();
                        append(ref TabFontDef, font);
                        break;
                    }
                    case 4: {
                        DRAROVEL_TABSymbolDef symbol = default(DRAROVEL_TABSymbolDef);
                        symbol.nRefCount = ReadLongint();
                        symbol.nSymbolNo = ReadWord();
                        symbol.nPointSize = ReadWord();
                        symbol.nUnknownValue = ReadByte();
                        symbol.rgbColor = readColor();
                        append(ref TabSymbolDef, symbol);
                        break;
                    }
                    default:
                        // An unknown kind ends the table: its size is not known.
                        return;
                }
            }
        }

        /// <summary>Three bytes red, green, blue packed as 0xRRGGBB.</summary>
        private int readColor() {
            int r = ReadByte();
            int g = ReadByte();
            int b = ReadByte();
            return (r << 16) | (g << 8) | b;
        }

        private static void append<T>(ref T[] _array, T _value) {
            Array.Resize(ref _array, _array.Length + 1);
            _array[_array.Length - 1] = _value;
        }

        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class FileTAB_MAPClass : DRAROVEL_FileTAB_MAPInternal.FileTAB_MAPInternalClass {
            public static new FileTAB_MAPClass Instance = new FileTAB_MAPClass();

            [MethodImpl(MethodImplOptions.NoInlining)]
            public FileTAB_MAPClass() {
                FInstanceTypeHandle = typeof(DRAROVEL_FileTAB_MAP).TypeHandle;
                FClassParent = DRAROVEL_FileTAB_MAPInternal.FileTAB_MAPInternalClass.Instance;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override object CreateInstance(string _path, bool _write) {
                return new DRAROVEL_FileTAB_MAP(_path, _write);
            }
        }
    }

    /// <summary>
    /// The index file (.ID) of a MapInfo table: one 32-bit offset into the MAP file per row,
    /// row 1 first.
    /// </summary>
    public class DRAROVEL_FileTAB_ID : DRAROVEL_FileTAB_MAPInternal {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DRAROVEL_FileTAB_ID(string _path, bool _write) : base(_path, _write) {
        }

        /// <summary>Number of rows: the file size over four.</summary>
        public int RecordsCount {
            get { return (int)(Size / 4); }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CursorOpen(int _cursor) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CursorClose(int _cursor) {
        }

        /// <summary>The ID file has no header; nothing is read.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ReadHeader() {
        }

        /// <summary>
        /// Entry of row _uid (1-based). A row beyond the file gives offset 0, as for a row
        /// without geometry.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DRAROVEL_RecordTAB_ID ReadRecord(int _uid, int _cursor) {
            DRAROVEL_RecordTAB_ID rec = default(DRAROVEL_RecordTAB_ID);
            if (_uid < 1 || _uid > RecordsCount)
                return rec;
            Position = (long)(_uid - 1) * 4;
            rec.Offset = ReadLongint();
            return rec;
        }

        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class FileTAB_IDClass : DRAROVEL_FileTAB_MAPInternal.FileTAB_MAPInternalClass {
            public static new FileTAB_IDClass Instance = new FileTAB_IDClass();

            [MethodImpl(MethodImplOptions.NoInlining)]
            public FileTAB_IDClass() {
                FInstanceTypeHandle = typeof(DRAROVEL_FileTAB_ID).TypeHandle;
                FClassParent = DRAROVEL_FileTAB_MAPInternal.FileTAB_MAPInternalClass.Instance;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override object CreateInstance(string _path, bool _write) {
                return new DRAROVEL_FileTAB_ID(_path, _write);
            }
        }
    }
}
