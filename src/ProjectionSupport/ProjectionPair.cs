/*
 * Pairs two doubles in a sequential layout, with FirstValue at offset 0 and SecondValue at offset
 * 8, 16 bytes in all.
 */
using System.IO.Compression;
using System.Runtime.InteropServices;
using LorlaRel.NDK;
using System.Windows.Forms;

namespace ProjectionSupport
{
    using LorlaRel.NDK.Units;

    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    internal struct ProjectionPair
    {
        public double FirstValue;
        public double SecondValue;
    }
}
