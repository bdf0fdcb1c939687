using System.Runtime.InteropServices;
using Elrevia.Data;
using Elrevia.Delphi;
using Elrevia.Vcl;

namespace App.Menus2 {
	/// <summary>
	/// Wraps a menu reference.
	/// </summary>
	[StructLayout(LayoutKind.Auto)]
	internal struct MenuHolder {
		public Elrevia.Vcl.TMenu Menu;
	}
}
