/*
 * Struct wrapping a single TFiler so it can travel as one value.
 */
namespace FilerModels
{
    using System.Runtime.InteropServices;
    [StructLayout(LayoutKind.Auto)]
    internal struct FilerHolder
    {
        public Borland.Vcl.TFiler Filer;
    }
}
