/*
 * Pairs a Byte Kind with a MenuItemPredicate reference resolved from the global namespace.
 */
namespace ByteRefModels
{
    using System;
    using System.Runtime.InteropServices;
    [StructLayout(LayoutKind.Auto)]
    internal struct ByteRefHolder
    {
        public Byte Kind;
        public global::MenuItemPredicate Reference;
    }
}
