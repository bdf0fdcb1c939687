/*
 * Pairs a Text string with Int32 Version and Length fields, each kept as a separate value.
 */
namespace VersionedTextModels
{
    using System;
    using System.Runtime.InteropServices;
    [StructLayout(LayoutKind.Auto)]
    internal struct VersionedText
    {
        public Int32 Version;
        public String Text;
        public Int32 Length;
    }
}
