/*
 * Wraps a single DRAROVEL_Shape field in a value type with automatic layout.
 */
using System.Runtime.InteropServices;
using LorlaRel.NDK;

namespace App.Shapes {
	[StructLayout(LayoutKind.Auto)]
	internal struct ShapeHolder {
		public LorlaRel.NDK.DRAROVEL_Shape Shape;
	}
}
