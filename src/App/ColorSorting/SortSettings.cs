/*
 * Holds a TColorArraySortType, a Descending flag and a TIdentMapEntry array together as one value.
 */
using System.Runtime.InteropServices;
using Borland.Vcl;

namespace App.ColorSorting {
	[StructLayout(LayoutKind.Auto)]
	internal struct SortSettings {
		public Borland.Vcl.TColorArraySortType SortType;
		public bool Descending;
		public Borland.Vcl.TIdentMapEntry[] Entries;
	}
}
