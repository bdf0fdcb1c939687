/*
 * Groups a TPoint and a TRect with two Int32 fields, Index and Part, as one value.
 */
namespace RectHitModels
{
    using System;
    using System.Runtime.InteropServices;
    [StructLayout(LayoutKind.Auto)]
    internal struct RectHitInfo
    {
        public Borland.Vcl.TPoint Point;
        public Borland.Vcl.TRect Rect;
        public Int32 Index;
        public Int32 Part;
    }
}
