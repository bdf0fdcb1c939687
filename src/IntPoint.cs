/*
 * Integer X and Y coordinate pair that is copied by value.
 */
using System.Runtime.InteropServices;

[StructLayout (LayoutKind.Auto)]
internal struct IntPoint
{
   public int X;
   public int Y;
}
