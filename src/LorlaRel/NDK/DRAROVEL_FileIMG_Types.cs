namespace LorlaRel.NDK {
    using System.Runtime.InteropServices;
    using Borland.Vcl;

    // Records of an ERDAS IMAGINE (HFA) file as the IMG layer reads them. All values are
    // little-endian; each Read reads the record's fixed part from the current stream position.
    // Variable parts (names, parameter lists) are reached through pointer fields
    // (ImgEntryModels.ImgDataPointer: count, then offset) that the layer follows itself.

    /// <summary>
    /// Node of the HFA entry tree: offsets of the next and previous sibling, the parent, the
    /// first child and the entry's data, the data size, and the entry's name and type name
    /// (zero-terminated, 64 and 32 bytes).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    public struct DRAROVEL_FileIMG_Ehfa_Entry {
        public uint Next;
        public uint Prev;
        public uint Parent;
        public uint Child;
        public uint Data;
        public uint DataSize;
        public byte[] Name;
        public byte[] DataType;
        public uint ModTime;

        public void Read(TStream _stream) {
            _stream.Read(ref Next, 4);
            _stream.Read(ref Prev, 4);
            _stream.Read(ref Parent, 4);
            _stream.Read(ref Child, 4);
            _stream.Read(ref Data, 4);
            _stream.Read(ref DataSize, 4);
            Name = new byte[64];
            _stream.Read(ref Name, 64);
            DataType = new byte[32];
            _stream.Read(ref DataType, 32);
            _stream.Read(ref ModTime, 4);
        }
    }

    /// <summary>
    /// Edms_State of a raster band: number of blocks, objects per block, next object number,
    /// compression, and the pointers of the block info list and the free list. As the layer
    /// reads it, FreeList holds the offset right after the block info count, where the layer
    /// reads the block infos from.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    public struct DRAROVEL_FileIMG_Edms_State {
        public uint NumVirtualBlocs;
        public uint NumObjectsPerBlock;
        public uint NextObjectNum;
        public short CompressionType;
        public uint BlockInfoCount;
        public uint FreeList;

        public void Read(TStream _stream) {
            _stream.Read(ref NumVirtualBlocs, 4);
            _stream.Read(ref NumObjectsPerBlock, 4);
            _stream.Read(ref NextObjectNum, 4);
            _stream.Read(ref CompressionType, 2);
            // Pointer to the block info list: its count, then its offset.
            _stream.Read(ref BlockInfoCount, 4);
            _stream.Read(ref FreeList, 4);
        }
    }

    /// <summary>
    /// Edms_VirtualBlockInfo: where one block of a band lies in the file, its size, whether it
    /// holds data, and its compression (0 none).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    public struct DRAROVEL_FileIMG_Edms_VirtualBlockInfo {
        public short FileCode;
        public int Offset;
        public uint Size;
        public short LogValid;
        public short CompressionType;

        public void Read(TStream _stream) {
            _stream.Read(ref FileCode, 2);
            _stream.Read(ref Offset, 4);
            _stream.Read(ref Size, 4);
            _stream.Read(ref LogValid, 2);
            _stream.Read(ref CompressionType, 2);
        }
    }

    /// <summary>Esta_Statistics of a band.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    public struct DRAROVEL_FileIMG_Esta_Statistics {
        public double minimum;
        public double maximum;
        public double mean;
        public double median;
        public double mode;
        public double stddev;

        public void Read(TStream _stream) {
            _stream.Read(ref minimum, 8);
            _stream.Read(ref maximum, 8);
            _stream.Read(ref mean, 8);
            _stream.Read(ref median, 8);
            _stream.Read(ref mode, 8);
            _stream.Read(ref stddev, 8);
        }
    }

    /// <summary>A pair of doubles (Eprj_Coordinate x, y or Eprj_Size width, height).</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    public struct DRAROVEL_FileIMG_Eprj_Coordinate {
        public double X;
        public double Y;

        public void Read(TStream _stream) {
            _stream.Read(ref X, 8);
            _stream.Read(ref Y, 8);
        }
    }

    /// <summary>
    /// Eprj_MapInfo: projection name, centres of the upper left and lower right pixels, pixel
    /// size and the name of the units.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    public struct DRAROVEL_FileIMG_Eprj_MapInfo {
        public byte[] projName;
        public DRAROVEL_FileIMG_Eprj_Coordinate upperLeftCenter;
        public DRAROVEL_FileIMG_Eprj_Coordinate lowerRightCenter;
        public DRAROVEL_FileIMG_Eprj_Coordinate pixelSize;
        public byte[] units;
    }

    /// <summary>Edsc_Column of a descriptor table (for example a colour table column).</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    public struct DRAROVEL_FileIMG_Edsc_Column {
        public int NumRows;
        public int ColumnDataPtr;
        public short DataType;
        public int MaxNumChars;

        public void Read(TStream _stream) {
            _stream.Read(ref NumRows, 4);
            _stream.Read(ref ColumnDataPtr, 4);
            _stream.Read(ref DataType, 2);
            _stream.Read(ref MaxNumChars, 4);
        }
    }

    /// <summary>Eprj_Spheroid: name, semi-major and semi-minor axis, eccentricity squared, radius.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    public struct DRAROVEL_FileIMG_Eprj_Spheroid {
        public byte[] sphereName;
        public double a;
        public double b;
        public double eSquared;
        public double radius;
    }

    /// <summary>
    /// Eprj_ProParameters: projection type and number, executable and projection names, zone,
    /// the projection parameters and the spheroid.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    public struct DRAROVEL_FileIMG_Eprj_ProParameters {
        public short proType;
        public int proNumber;
        public byte[] proExeName;
        public byte[] proName;
        public int proZone;
        public double[] proParams;
        public DRAROVEL_FileIMG_Eprj_Spheroid proSpheroid;
    }
}
