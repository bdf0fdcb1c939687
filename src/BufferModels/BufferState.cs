/*
 * Bundles a byte array with an Int32 Offset and UInt16 Flags; copies of the struct share the same
 * array.
 */
namespace BufferModels
{
    using System;
    using System.Runtime.InteropServices;
    [StructLayout(LayoutKind.Auto)]
    internal struct BufferState
    {
        public Byte[] Buffer;
        public Int32 Offset;
        public UInt16 Flags;
    }
}
