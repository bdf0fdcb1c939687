/*
 * Pairs a TCanvas with a pen color and a brush color in one value.
 */
using System.Runtime.InteropServices;
using Borland.Vcl;

[StructLayout (LayoutKind.Auto)]
internal struct DrawingContext
{
   public TCanvas Canvas;
   public TColor PenColor;
   public TColor BrushColor;
}
