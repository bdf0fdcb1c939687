/*
 * Adds one double measure after the label and code, keeping sequential 8-byte-packed layout.
 */
using System.Runtime.InteropServices;

namespace Records.Measure {
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    internal struct MeasureRecord {
        public string Label;

        public int Code;

        public double Measure;
    }
}
