namespace LorlaRel.NDK {
    /// <summary>
    /// Head of one object record of a MapInfo MAP file: the object type code (1/2 point, 4/5 line,
    /// 7/8 polyline, 10/11 arc, 13/14 region, 16/17 text and so on; the odd/even pair is the
    /// compressed and the full-coordinate form) and the object's number, which is its uid.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 8)]
    public struct DRAROVEL_RecordTAB_MAP {
        public int RecordType;
        public int RecordNumber;
    }

    /// <summary>
    /// One entry of a MapInfo ID file: the byte offset of the object's record in the MAP file;
    /// 0 or less when the row has no geometry.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 8)]
    public struct DRAROVEL_RecordTAB_ID {
        public int Offset;
    }
}
