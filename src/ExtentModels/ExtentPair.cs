/*
 * Pairs two DRAROVEL_Extent values, SourceExtent and TargetExtent, in one struct.
 */
namespace ExtentModels
{
    using System.Runtime.InteropServices;
    [StructLayout(LayoutKind.Auto)]
    internal struct ExtentPair
    {
        public LorlaRel.NDK.DRAROVEL_Extent SourceExtent;
        public LorlaRel.NDK.DRAROVEL_Extent TargetExtent;
    }
}
