/*
 * Pairs a start DRAROVEL_Shape and an end DRAROVEL_Shape in one value.
 */
using System.Runtime.InteropServices;
using LorlaRel.NDK;

[StructLayout (LayoutKind.Auto)]
internal struct ShapePair
{
   public DRAROVEL_Shape Start;
   public DRAROVEL_Shape End;
}
