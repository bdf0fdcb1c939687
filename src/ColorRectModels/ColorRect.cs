/*
 * Pairs a System.Drawing.Color with a TRect Bounds, tying one color to one rectangle.
 */
namespace ColorRectModels
{
    using System.Runtime.InteropServices;
    [StructLayout(LayoutKind.Auto)]
    internal struct ColorRect
    {
        public System.Drawing.Color Color;
        public Borland.Vcl.TRect Bounds;
    }
}
