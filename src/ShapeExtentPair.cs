/*
 * Pairs a DRAROVEL_Shape with a DRAROVEL_Extent in one value.
 */
using System.Runtime.InteropServices;
using LorlaRel.NDK;

[StructLayout (LayoutKind.Auto)]
internal struct ShapeExtentPair
{
   public DRAROVEL_Shape Shape;
   public DRAROVEL_Extent Extent;
}
