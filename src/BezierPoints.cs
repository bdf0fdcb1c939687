/*
 * Holds a curve's start, two control points and end, plus a point array that struct copies share.
 */
using System.Runtime.InteropServices;
using LorlaRel.NDK;

[StructLayout (LayoutKind.Auto)]
internal struct BezierPoints
{
   public DRAROVEL_Point Start;
   public DRAROVEL_Point Control1;
   public DRAROVEL_Point Control2;
   public DRAROVEL_Point End;
   public DRAROVEL_Point[] Points;
}
