/*
 * Struct carrying one DRAROVEL_Shape in its Shape field.
 */
namespace ShapeHolderModels
{
    using System.Runtime.InteropServices;
    using LorlaRel.NDK;
    [StructLayout(LayoutKind.Auto)]
    internal struct ShapeHolder
    {
        public LorlaRel.NDK.DRAROVEL_Shape Shape;
    }
}
