/*
 * Collects in one struct a Tolerance, Vertices and HolePoints arrays that copies share, Area and
 * Perimeter doubles, a PartCount, Scale, Rotation, integer Flags, MinPoint and MaxPoint, and a
 * DRAROVEL_ShapePolygon.
 */
namespace PolygonModels
{
    using System;
    using System.Runtime.InteropServices;
    [StructLayout(LayoutKind.Auto)]
    internal struct PolygonData2
    {
        public double Tolerance;
        public LorlaRel.NDK.DRAROVEL_Point[] Vertices;
        public double Area;
        public Int32 PartCount;
        public double Perimeter;
        public double Scale;
        public double Rotation;
        public Int32 Flags;
        public LorlaRel.NDK.DRAROVEL_Point MinPoint;
        public LorlaRel.NDK.DRAROVEL_Point MaxPoint;
        public LorlaRel.NDK.DRAROVEL_Point[] HolePoints;
        public LorlaRel.NDK.DRAROVEL_ShapePolygon Polygon;
    }
}
