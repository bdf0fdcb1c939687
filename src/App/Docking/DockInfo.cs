using System.Runtime.InteropServices;
using Elrevia.Vcl;

namespace App.Docking {
	/// <summary>
	/// Pairs a dock zone with the origin point it is placed from.
	/// </summary>
	[StructLayout(LayoutKind.Auto)]
	internal struct DockInfo {
		public Elrevia.Vcl.TPoint Origin;
		public Elrevia.Vcl.TDockZone DockZone;
	}
}
