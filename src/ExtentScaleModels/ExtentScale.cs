/*
 * Pairs a DRAROVEL_Extent with a Double Scale factor, which is zero in a default instance.
 */
namespace ExtentScaleModels
{
    using System;
    using System.Runtime.InteropServices;
    [StructLayout(LayoutKind.Auto)]
    internal struct ExtentScale
    {
        public LorlaRel.NDK.DRAROVEL_Extent Extent;
        public Double Scale;
    }
}
