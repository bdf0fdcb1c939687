/*
 * Groups a DRAROVEL_Extent with two DRAROVEL_Point fields, Min and Max, as one struct value.
 */
namespace ExtentPointModels
{
    using System.Runtime.InteropServices;
    [StructLayout(LayoutKind.Auto)]
    internal struct ExtentPointSet
    {
        public LorlaRel.NDK.DRAROVEL_Extent Extent;
        public LorlaRel.NDK.DRAROVEL_Point Min;
        public LorlaRel.NDK.DRAROVEL_Point Max;
    }
}
