/*
 * Groups a byte array with two integer fields, Used and Size, in one value type.
 */
using System;
using System.Runtime.InteropServices;

namespace App.Buffers {
	[StructLayout(LayoutKind.Auto)]
	internal struct BufferRecord {
		public System.Byte[] Bytes;
		public System.Int32 Used;
		public System.Int32 Size;
	}
}
