using System.Runtime.InteropServices;
using Elrevia.Delphi;
using Elrevia.Vcl;

namespace App.Readers {
	/// <summary>
	/// Holds the filer that is used for reading.
	/// </summary>
	[StructLayout(LayoutKind.Auto)]
	internal struct ReaderHolder {
		public Elrevia.Vcl.TFiler Reader;
	}
}
