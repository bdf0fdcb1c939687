/*
 * Pairs a Borland.Vcl.TControl field with two integers, Left and Top, in one value type.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Borland.Vcl;
using Borland.Delphi;

namespace App.CellPlacement {
	[StructLayout(LayoutKind.Auto)]
	internal struct ControlPosition {
		public Borland.Vcl.TControl Control;
		public int Left;
		public int Top;
	}
}
