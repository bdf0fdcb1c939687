/*
 * Groups drawing parameters with a DRAROVEL_GDI: opacity, a Coefficients array, offset, mode,
 * start, end and control points, gap, thickness, angle, width and height. Coefficients is an
 * array, so struct copies share it.
 */
namespace GdiDrawModels
{
    using System;
    using System.Runtime.InteropServices;
    [StructLayout(LayoutKind.Auto)]
    internal struct GdiDrawState
    {
        public double Opacity;
        public Double[] Coefficients;
        public double Offset;
        public Int32 Mode;
        public Borland.Vcl.TPoint StartPoint;
        public Int32 Gap;
        public Borland.Vcl.TPoint EndPoint;
        public Borland.Vcl.TPoint ControlPoint;
        public LorlaRel.NDK.DRAROVEL_GDI Gdi;
        public Int32 Thickness;
        public double Angle;
        public Int32 Width;
        public Int32 Height;
    }
}
