/*
 * Groups a DRAROVEL_Stream with a DRAROVEL_Point and a DRAROVEL_Shape in one struct value.
 */
namespace PointShapeModels
{
    using System.Runtime.InteropServices;
    [StructLayout(LayoutKind.Auto)]
    internal struct PointShapeData
    {
        public LorlaRel.NDK.DRAROVEL_Stream Stream;
        public LorlaRel.NDK.DRAROVEL_Point Point;
        public LorlaRel.NDK.DRAROVEL_Shape Shape;
    }
}
