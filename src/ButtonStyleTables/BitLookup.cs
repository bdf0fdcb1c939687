/*
 * Holds a two-entry table of unsigned values that the static constructor fills once, after the
 * runtime initializer and the StdCtrls type initializer have run.
 */
using System.Drawing;
using System.Windows.Forms;

using Borland.Vcl.Units;
using Borland.Vcl;

namespace ButtonStyleTables
{
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1, Size = 1)]
    internal struct BitLookup
    {
        /// <summary>
        /// Index 0 yields 0 and index 1 yields 1; any other index throws IndexOutOfRangeException.
        /// </summary>
        internal static readonly uint[] BitValues;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static BitLookup()
        {
            Bootstrap.RuntimeInitializer.Initialize();
            // Runs StdCtrls's static constructor now if it has not already run.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StdCtrls).TypeHandle);
            BitLookup.BitValues = new uint[2]
            {
                0U,
                1U
            };
        }
    }
}
