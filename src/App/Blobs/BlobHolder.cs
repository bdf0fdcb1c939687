/*
 * Value type holding one byte array; copies of the struct share that same array.
 */
using Borland.Delphi;
using System.Runtime.InteropServices;

namespace App.Blobs {
	[StructLayout(LayoutKind.Auto)]
	internal struct BlobHolder {
		public byte[] Blob;
	}
}
