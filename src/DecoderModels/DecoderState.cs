/*
 * Collects in one struct a T_DecodeState, input and output byte arrays, a bit count, Lengths and
 * Codes tables, a native Handle, a Position, a UInt16 Checksum and an IsFinal flag.
 */
namespace DecoderModels
{
    using System;
    using System.Runtime.InteropServices;
    [StructLayout(LayoutKind.Auto)]
    internal struct DecoderState
    {
        public LorlaRel.NDK.T_DecodeState State;
        public Byte[] Input;
        public Byte[] Output;
        public Int32 BitCount;
        public Int32[] Lengths;
        public Int32[] Codes;
        public IntPtr Handle;
        public Int32 Position;
        public UInt16 Checksum;
        public Boolean IsFinal;
    }
}
