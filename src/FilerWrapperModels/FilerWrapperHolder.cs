/*
 * Struct holding one TFiler, left unset in a default instance.
 */
namespace FilerWrapperModels
{
    using System.Runtime.InteropServices;
    [StructLayout(LayoutKind.Auto)]
    internal struct FilerWrapperHolder
    {
        public Borland.Vcl.TFiler Filer;
    }
}
