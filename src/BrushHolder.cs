/*
 * Wraps one tagLOGBRUSH record so it can be passed as a single field.
 */
using System.Runtime.InteropServices;
using Borland.Vcl;

[StructLayout (LayoutKind.Auto)]
internal struct BrushHolder
{
   public tagLOGBRUSH Brush;
}
