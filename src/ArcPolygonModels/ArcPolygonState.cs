/*
 * Groups an integer Kind, IsClosed and IsFilled flags, a Label string and two arc-polygon pairs in
 * one struct: Arc with Polygon, and BackArc with BackPolygon.
 */
namespace ArcPolygonModels
{
    using System;
    using System.Runtime.InteropServices;
    [StructLayout(LayoutKind.Auto)]
    internal struct ArcPolygonState
    {
        public Int32 Kind;
        public Boolean IsClosed;
        public LorlaRel.NDK.DRAROVEL_ShapeArc Arc;
        public LorlaRel.NDK.DRAROVEL_ShapePolygon Polygon;
        public Boolean IsFilled;
        public System.String Label;
        public LorlaRel.NDK.DRAROVEL_ShapeArc BackArc;
        public LorlaRel.NDK.DRAROVEL_ShapePolygon BackPolygon;
    }
}
