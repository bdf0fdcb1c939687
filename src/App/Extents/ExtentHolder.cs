/*
 * Wraps a single DRAROVEL_Extent field in a value type with automatic layout.
 */
using System.Runtime.InteropServices;
using LorlaRel.NDK;

namespace App.Extents {
	[StructLayout(LayoutKind.Auto)]
	internal struct ExtentHolder {
		public LorlaRel.NDK.DRAROVEL_Extent Extent;
	}
}
