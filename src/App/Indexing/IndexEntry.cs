/*
 * Pairs an integer Ordinal with a LabelLayout.NodeKind Target in one value type.
 */
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace App.Indexing {
	[StructLayout(LayoutKind.Auto)]
	internal struct IndexEntry {
		public int Ordinal;
		public LabelLayout.NodeKind Target;
	}
}
