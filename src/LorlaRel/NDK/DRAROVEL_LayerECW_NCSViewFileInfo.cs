namespace LorlaRel.NDK {
    using System.Runtime.InteropServices;

    /// <summary>
    /// File information of an open ECW view, as NCScbmGetViewFileInfo hands it out (the SDK's
    /// NCSFileViewFileInfo): raster size, bands, compression rate, cell units and size, origin and
    /// the datum and projection names. Read with Marshal.PtrToStructure.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct DRAROVEL_LayerECW_NCSViewFileInfo {
        public int nSizeX;
        public int nSizeY;
        public ushort nBands;
        public ushort nCompressionRate;
        /// <summary>Cell units as the native enum (an int): 1 metres, 2 degrees, 3 feet.</summary>
        public int eCellSizeUnits;
        public double fCellIncrementX;
        public double fCellIncrementY;
        public double fOriginX;
        public double fOriginY;
        [MarshalAs(UnmanagedType.LPStr)]
        public string szDatum;
        [MarshalAs(UnmanagedType.LPStr)]
        public string szProjection;
    }

    /// <summary>
    /// State of the current view of an ECW file, as NCScbmGetViewInfo hands it out (the SDK's
    /// NCSFileViewSetInfo): the bands and the window set with NCScbmSetFileView, the output size,
    /// how many blocks the view needs and how many have arrived, and the window in world units.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct DRAROVEL_LayerECW_NCSFileViewSetInfo {
        public System.IntPtr pClientData;
        public uint nBands;
        public System.IntPtr pBandList;
        public uint nTopX;
        public uint nLeftY;
        public uint nBottomX;
        public uint nRightY;
        public uint nSizeX;
        public uint nSizeY;
        public uint nBlocksInView;
        public uint nBlocksAvailable;
        public uint nBlocksAvailableAtSetView;
        public uint nMissedBlocksDuringRead;
        public double fTopX;
        public double fLeftY;
        public double fBottomX;
        public double fRightY;
    }
}
