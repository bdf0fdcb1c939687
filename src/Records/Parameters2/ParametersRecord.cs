using System.Runtime.InteropServices;

namespace Records.Parameters2 {
    /// <summary>
    /// Same Label-then-Code layout as IdentityRecord, in a separate namespace.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    internal struct ParametersRecord {
        public string Label;

        public int Code;
    }
}
