/*
 * Groups projection values in one struct: Origin, Axis, Offset and Center points, Scale and
 * Rotation, false easting and northing, central meridian, latitude, longitude and elevation, and
 * five Double matrices.
 */
namespace ProjectionStateModels
{
    using System;
    using System.Runtime.InteropServices;
    [StructLayout(LayoutKind.Auto)]
    internal struct ProjectionState
    {
        public LorlaRel.NDK.DRAROVEL_Point Origin;
        public LorlaRel.NDK.DRAROVEL_Point Axis;
        public LorlaRel.NDK.DRAROVEL_Point Offset;
        public Double Scale;
        public Double Rotation;
        public LorlaRel.NDK.DRAROVEL_Point Center;
        public Double FalseEasting;
        public Double FalseNorthing;
        public Double CentralMeridian;
        public Double Latitude;
        /// <summary>
        /// Each matrix is an array of arrays, so its rows may differ in length, and copies of the
        /// struct share the same rows.
        /// </summary>
        public Double[][] ForwardMatrix;
        public Double Longitude;
        public Double Elevation;
        public Double[][] InverseMatrix;
        public Double[][] RotationMatrix;
        public Double[][] ScaleMatrix;
        public Double[][] TranslationMatrix;
    }
}
