/*
 * Struct wrapping one Int32 Index, which is zero in a default instance.
 */
namespace IndexHolderModels
{
    using System;
    using System.Runtime.InteropServices;
    [StructLayout(LayoutKind.Auto)]
    internal struct IndexHolder
    {
        public Int32 Index;
    }
}
