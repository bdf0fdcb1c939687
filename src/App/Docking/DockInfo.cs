/*
 * Pairs a Borland.Vcl.TPoint origin with a TDockZone in one value type.
 */
using System.Runtime.InteropServices;
using Borland.Vcl;

namespace App.Docking {
	[StructLayout(LayoutKind.Auto)]
	internal struct DockInfo {
		public Borland.Vcl.TPoint Origin;
		public Borland.Vcl.TDockZone DockZone;
	}
}
