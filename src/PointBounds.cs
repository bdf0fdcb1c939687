/*
 * Pairs the top-left and bottom-right TPoint corners of one rectangle.
 */
using System.Runtime.InteropServices;
using Borland.Vcl;

[StructLayout (LayoutKind.Auto)]
internal struct PointBounds
{
   public TPoint TopLeft;
   public TPoint BottomRight;
}
