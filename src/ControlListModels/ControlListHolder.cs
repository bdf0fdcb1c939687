/*
 * Pairs a TList of Items with a single TControl in one struct.
 */
namespace ControlListModels
{
    using System.Runtime.InteropServices;
    [StructLayout(LayoutKind.Auto)]
    internal struct ControlListHolder
    {
        public Borland.Vcl.TList Items;
        public Borland.Vcl.TControl Control;
    }
}
