/*
 * Groups integer HitCode and HitPart values with a TPoint HitPoint in one struct.
 */
namespace HitTestModels
{
    using System;
    using System.Runtime.InteropServices;
    [StructLayout(LayoutKind.Auto)]
    internal struct HitTestInfo
    {
        public Int32 HitCode;
        public Borland.Vcl.TPoint HitPoint;
        public Int32 HitPart;
    }
}
