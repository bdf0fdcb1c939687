/*
 * Groups integer ViewLeft, ViewTop, ViewWidth and ViewHeight values with DRAROVEL_Point origin and
 * center fields, plus a DRAROVEL_Viewer ParentViewer.
 */
namespace ViewportModels
{
    using System;
    using System.Runtime.InteropServices;
    [StructLayout(LayoutKind.Auto)]
    internal struct ViewState
    {
        public Int32 ViewLeft;
        public Int32 ViewTop;
        public LorlaRel.NDK.DRAROVEL_Point ViewOrigin;
        public Int32 ViewWidth;
        public Int32 ViewHeight;
        public LorlaRel.NDK.DRAROVEL_Point ViewCenter;
        public LorlaRel.NDK.DRAROVEL_Viewer ParentViewer;
    }
}
