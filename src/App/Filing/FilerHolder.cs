using System.Runtime.InteropServices;
using Elrevia.Delphi;
using Elrevia.Vcl;

namespace App.Filing {
	/// <summary>
	/// Wraps a filer used for streaming.
	/// </summary>
	[StructLayout(LayoutKind.Auto)]
	internal struct FilerHolder {
		public Elrevia.Vcl.TFiler Filer;
	}
}
