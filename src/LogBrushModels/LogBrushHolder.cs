/*
 * Struct wrapping one tagLOGBRUSH value in its Brush field.
 */
namespace LogBrushModels
{
    using System.Runtime.InteropServices;
    [StructLayout(LayoutKind.Auto)]
    internal struct LogBrushHolder
    {
        public Borland.Vcl.tagLOGBRUSH Brush;
    }
}
