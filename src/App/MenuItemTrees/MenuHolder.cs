/*
 * Wraps one Borland.Vcl.TMenu field in a value type with automatic layout.
 */
using System.Runtime.InteropServices;
using Borland.Data;
using Borland.Delphi;
using Borland.Vcl;

namespace App.MenuItemTrees {
	[StructLayout(LayoutKind.Auto)]
	internal struct MenuHolder {
		public Borland.Vcl.TMenu Menu;
	}
}
