/*
 * Struct holding one TFiler in its Filer field, unset by default.
 */
namespace FilerHolderModels
{
    using System.Runtime.InteropServices;
    [StructLayout(LayoutKind.Auto)]
    internal struct FilerWrapper
    {
        public Borland.Vcl.TFiler Filer;
    }
}
