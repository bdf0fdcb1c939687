/*
 * Holds Min and Max integers as plain fields with no checks between them.
 */
using System.Runtime.InteropServices;

namespace App.ScrollRanges {
	[StructLayout(LayoutKind.Auto)]
	internal struct RangeBounds {
		public int Min;
		public int Max;
	}
}
