/*
 * Names a projection method by label and integer code for embedding in ProjectionRecord.
 */
using System.Runtime.InteropServices;

namespace Records.ProjectionMethod {
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    internal struct ParametersRecord {
        public string Label;

        public int Code;
    }
}
