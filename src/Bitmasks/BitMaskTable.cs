/*
 * Exposes a shared array of five unsigned mask values, built once when the type is first
 * initialized.
 */
namespace BitMasks
{
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=1, Size=1)]
    internal struct BitMaskTable
    {
        internal static readonly uint[] Masks;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static BitMaskTable()
        {
            // Forces the Dialogs unit's static initialization to run before the table is filled.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
            BitMaskTable.Masks = new uint[] { 2, 4, 8, 128, 0x100 };
        }
    }
}
