using Borland.Delphi;

namespace Lookups
{
    /// <summary>
    /// Holds a static table of lookup values.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1, Size = 1)]
    internal struct LookupTable
    {
        /// <summary>
        /// Static constructor.
        /// </summary>
        static LookupTable()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            // The struct has no instance fields. It exists only to hold Values, which is filled
            // after the Forms unit's initialization has been forced.
            Values = new ushort[]{151, 87};
        }
        /// <summary>
        /// The table values.
        /// </summary>
        internal static readonly ushort[] Values;
    }
}
