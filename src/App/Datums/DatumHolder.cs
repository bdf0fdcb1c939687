/*
 * Wraps one DRAROVEL_CSPrimeMeridianList field in a value type with automatic layout.
 */
using System.Runtime.InteropServices;
using LorlaRel.NDK;

namespace App.Datums {
	[StructLayout(LayoutKind.Auto)]
	internal struct DatumHolder {
		public LorlaRel.NDK.DRAROVEL_CSPrimeMeridianList PrimeMeridians;
	}
}
