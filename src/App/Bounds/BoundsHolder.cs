/*
 * Wraps a single Borland.Vcl.TRect field in a value type with automatic layout.
 */
using Borland.Delphi;
using System.Runtime.InteropServices;

namespace App.Bounds {
	[StructLayout(LayoutKind.Auto)]
	internal struct BoundsHolder {
		public Borland.Vcl.TRect Rectangle;
	}
}
