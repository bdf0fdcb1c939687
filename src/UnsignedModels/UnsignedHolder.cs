/*
 * Wraps one UInt32 Value, which ranges from 0 to 4294967295.
 */
namespace UnsignedModels
{
    using System;
    using System.Runtime.InteropServices;
    [StructLayout(LayoutKind.Auto)]
    internal struct UnsignedHolder
    {
        public UInt32 Value;
    }
}
