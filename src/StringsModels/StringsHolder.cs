/*
 * Struct wrapping one TStrings list in its Strings field.
 */
namespace StringsModels
{
    using System.Runtime.InteropServices;
    [StructLayout(LayoutKind.Auto)]
    internal struct StringsHolder
    {
        public Borland.Vcl.TStrings Strings;
    }
}
