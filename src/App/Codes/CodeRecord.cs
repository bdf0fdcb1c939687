/*
 * Groups an int, a signed byte and a byte array in one value type.
 */
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace App.Codes {
	[StructLayout(LayoutKind.Auto)]
	internal struct CodeRecord {
		public int Value;
		public sbyte Kind;
		public byte[] Payload;
	}
}
