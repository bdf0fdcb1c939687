/*
 * Wraps a single integer Distance field in a value type with automatic layout.
 */
using System.Runtime.InteropServices;

namespace App.Offsets {
	[StructLayout(LayoutKind.Auto)]
	internal struct OffsetHolder {
		public int Distance;
	}
}
