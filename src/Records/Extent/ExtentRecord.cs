/*
 * Holds a labelled, coded width and height pair in sequential, 8-byte-packed field order.
 */
using System.Runtime.InteropServices;

namespace Records.Extent {
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    internal struct ExtentRecord {
        public string Label;

        public int Code;

        public double Width;

        public double Height;
    }
}
