/*
 * Labelled, coded record carrying a single double length, embedded in projection and spatial
 * records.
 */
using System.Runtime.InteropServices;

namespace Records.Vector {
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    internal struct VectorRecord {
        public string Label;

        public int Code;

        public double Length;
    }
}
