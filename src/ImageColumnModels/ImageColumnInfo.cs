/*
 * Pairs a DRAROVEL_FileIMG_Edsc_Column with an Int32 ColumnIndex, which defaults to zero, in one
 * struct.
 */
namespace ImageColumnModels
{
    using System;
    using System.Runtime.InteropServices;
    [StructLayout(LayoutKind.Auto)]
    internal struct ImageColumnInfo
    {
        public LorlaRel.NDK.DRAROVEL_FileIMG_Edsc_Column Column;
        public Int32 ColumnIndex;
    }
}
