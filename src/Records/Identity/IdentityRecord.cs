/*
 * Carries only a label and integer code, the two fields most sibling records also begin with.
 */
using System.Runtime.InteropServices;

namespace Records.Identity {
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    internal struct IdentityRecord {
        public string Label;

        public int Code;
    }
}
