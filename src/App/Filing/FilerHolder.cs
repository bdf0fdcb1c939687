/*
 * Wraps one Borland.Vcl.TFiler field, named Filer, in a value type.
 */
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

namespace App.Filing {
	[StructLayout(LayoutKind.Auto)]
	internal struct FilerHolder {
		public Borland.Vcl.TFiler Filer;
	}
}
