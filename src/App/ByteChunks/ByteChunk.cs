/*
 * Value type bundling a byte array with four integers: Offset, Length, Capacity and Position.
 * Copying the struct shares the array rather than duplicating it.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System;
using Borland.Vcl;
using Borland.Data;
using Borland.Delphi;
using LorlaRel.NDK;

namespace App.ByteChunks {
	[StructLayout(LayoutKind.Auto)]
	internal struct ByteChunk {
		public System.Int32 Offset;
		public System.Byte[] Data;
		public System.Int32 Length;
		public System.Int32 Capacity;
		public System.Int32 Position;
	}
}
