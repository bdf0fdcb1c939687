namespace LorlaRel.NDK {
    /// <summary>
    /// Pen definition of a MAP file's style table. Exactly one of nPixelWidth and nPointWidth is
    /// in use: a point width above 0 wins.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 8)]
    public struct DRAROVEL_TABPenDef {
        public int nRefCount;
        public byte nPixelWidth;
        public byte nLinePattern;
        public int nPointWidth;
        public int rgbColor;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static DRAROVEL_TABPenDef() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisFileTAB).TypeHandle);
        }
    }

    /// <summary>
    /// Brush definition of a MAP file's style table: fill pattern, transparency flag and the
    /// foreground and background colours.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 8)]
    public struct DRAROVEL_TABBrushDef {
        public int nRefCount;
        public byte nFillPattern;
        public byte bTransparentFill;
        public int rgbFGColor;
        public int rgbBGColor;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static DRAROVEL_TABBrushDef() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisFileTAB).TypeHandle);
        }
    }

    /// <summary>
    /// Symbol definition of a MAP file's style table.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 8)]
    public struct DRAROVEL_TABSymbolDef {
        public int nRefCount;
        public ushort nSymbolNo;
        public ushort nPointSize;
        public byte nUnknownValue;
        public int rgbColor;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static DRAROVEL_TABSymbolDef() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisFileTAB).TypeHandle);
        }
    }
}
