/*
 * Struct wrapping one Fonts.FontInfo value in its Item field.
 */
namespace ItemModels
{
    using System.Runtime.InteropServices;
    [StructLayout(LayoutKind.Auto)]
    internal struct ItemHolder
    {
        public Fonts.FontInfo Item;
    }
}
