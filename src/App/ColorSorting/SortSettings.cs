using System.Runtime.InteropServices;
using Elrevia.Vcl;

namespace App.ColorSorting {
	/// <summary>
	/// Holds the sort kind, direction and the entries to be sorted.
	/// </summary>
	[StructLayout(LayoutKind.Auto)]
	internal struct SortSettings {
		public Elrevia.Vcl.TColorArraySortType SortType;
		public bool Descending;
		public Elrevia.Vcl.TIdentMapEntry[] Entries;
	}
}
