/*
 * Combines identity, measure, extent and vector records by value under its own label and code, so
 * one copy carries all four nested records.
 */
using System.Runtime.InteropServices;

namespace Records.Spatial {
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    internal struct SpatialRecord {
        public string Label;

        public int Code;

        public Records.Identity.IdentityRecord Identity;

        public Records.Measure.MeasureRecord Measure;

        public Records.Extent.ExtentRecord Extent;

        public Records.Vector.VectorRecord Vector;
    }
}
