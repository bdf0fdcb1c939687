/*
 * Lays out a 16-byte value record with a two-byte type tag at offset 0 and a payload at offset 8
 * that all value fields share, so writing one field changes what the others read. Reader and
 * writer must agree through VariantType on which field is live.
 */
using System;
using System.Windows.Forms;
using Borland.Delphi;

namespace Borland.Vcl
{
    // Declaration of Pascal type TOleVarData
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Pack = 1, Size = 16)]
    public struct TOleVarData
    {
        /// <summary>
        /// Offsets 0 to 7 also overlap Reserved1, so writing Reserved1 overwrites the tag and both
        /// header fields at once.
        /// </summary>
        [System.Runtime.InteropServices.FieldOffset(0)]
        public short VariantType;
        [System.Runtime.InteropServices.FieldOffset(2)]
        public short _Reserved1;
        [System.Runtime.InteropServices.FieldOffset(4)]
        public int _Reserved2;
        [System.Runtime.InteropServices.FieldOffset(0)]
        public long Reserved1;
        [System.Runtime.InteropServices.FieldOffset(8)]
        public long Reserved2;
        /// <summary>
        /// Narrow fields such as bVal write only the first bytes of the payload and leave the rest
        /// of Reserved2 as it was.
        /// </summary>
        [System.Runtime.InteropServices.FieldOffset(8)]
        public byte bVal;
        [System.Runtime.InteropServices.FieldOffset(8)]
        public short iVal;
        [System.Runtime.InteropServices.FieldOffset(8)]
        public int lVal;
        [System.Runtime.InteropServices.FieldOffset(8)]
        public float fltVal;
        [System.Runtime.InteropServices.FieldOffset(8)]
        public long dblVal;
        [System.Runtime.InteropServices.FieldOffset(8)]
        public Borland.Delphi.WordBool vBool;
        [System.Runtime.InteropServices.FieldOffset(8)]
        public long cyVal;
        [System.Runtime.InteropServices.FieldOffset(8)]
        public long vDate;
        [System.Runtime.InteropServices.FieldOffset(8)]
        public IntPtr bStrVal;
        [System.Runtime.InteropServices.FieldOffset(8)]
        public sbyte cVal;
        [System.Runtime.InteropServices.FieldOffset(8)]
        public ushort uiVal;
        [System.Runtime.InteropServices.FieldOffset(8)]
        public uint ulVal;
        [System.Runtime.InteropServices.FieldOffset(8)]
        public int intVal;
        [System.Runtime.InteropServices.FieldOffset(8)]
        public long int64Val;
        /// <summary>
        /// pArray and bStrVal are pointer-sized, so in a 64-bit process they fill all eight payload
        /// bytes.
        /// </summary>
        [System.Runtime.InteropServices.FieldOffset(8)]
        public IntPtr pArray;
    } /* TOleVarData */

}
