/*
 * Holds a fixed three-element integer table, filled by the static constructor after the Forms unit
 * type has been initialized.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;

namespace StaticData
{
    [StructLayout(LayoutKind.Sequential, Pack = 1, Size = 1)]
    internal struct StaticTable
    {
        internal static readonly int[] Values;

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        static StaticTable()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            // readonly fixes only the array reference; its elements can still be changed.
            Values = new int[] { 1, 7, 3 };
        }
    }
}
