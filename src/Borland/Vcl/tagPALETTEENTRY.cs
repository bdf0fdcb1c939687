using System;
using System.Runtime.InteropServices;

namespace Borland.Vcl {
	/// <summary>
	/// Converted declaration of type tagPALETTEENTRY.
	/// </summary>
	[StructLayoutAttribute(LayoutKind.Sequential, Pack = 8)]
	public struct tagPALETTEENTRY {
		/// <summary>
		/// Field order is the native byte order; all four are bytes, so the struct is 4 bytes with
		/// no padding.
		/// </summary>
		public byte /* Byte */ peRed;
		
		public byte /* Byte */ peGreen;
		
		public byte /* Byte */ peBlue;
		
		public byte /* Byte */ peFlags;
	}
}
