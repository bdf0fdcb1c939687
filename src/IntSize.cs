/*
 * Integer width and height pair that is copied by value.
 */
using System.Runtime.InteropServices;

[StructLayout (LayoutKind.Auto)]
internal struct IntSize
{
   public int Width;
   public int Height;
}
