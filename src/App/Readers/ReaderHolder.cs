/*
 * Wraps one Borland.Vcl.TFiler field, named Reader, in a value type.
 */
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

namespace App.Readers {
	[StructLayout(LayoutKind.Auto)]
	internal struct ReaderHolder {
		public Borland.Vcl.TFiler Reader;
	}
}
