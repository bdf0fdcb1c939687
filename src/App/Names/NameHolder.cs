/*
 * Wraps a single string Name field in a value type with automatic layout.
 */
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace App.Names {
	[StructLayout(LayoutKind.Auto)]
	internal struct NameHolder {
		public string Name;
	}
}
