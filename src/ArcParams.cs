/*
 * Groups an arc's left and top, segment count, radius and angle into one value.
 */
using System.Runtime.InteropServices;

[StructLayout (LayoutKind.Auto)]
internal struct ArcParams
{
   public double Left;
   public double Top;
   public int Segments;
   public double Radius;
   public double Angle;
}
