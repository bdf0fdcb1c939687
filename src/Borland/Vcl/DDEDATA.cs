using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Borland.Vcl
{
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    public struct DDEDATA
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void __Initialize__()
        {
            Value = new byte[1];
            Reserved = new byte[1];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CloneArrays()
        {
            // Struct copies share these arrays, so cloning gives a copy its own buffers. This
            // throws if the arrays are still null.
            Value = (byte[])Value.Clone();
            Reserved = (byte[])Reserved.Clone();
        }

        public UInt16 Flags;
        public Int16 cfFormat;
        /// <summary>
        /// Marshaled inline as one fixed byte, matching the one-element arrays that __Initialize__
        /// allocates.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public byte[] Value;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public byte[] Reserved;
    }// struct DDEDATA 
}
