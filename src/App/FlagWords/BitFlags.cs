/*
 * Wraps a single unsigned 32-bit Value field in a value type with automatic layout.
 */
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace App.FlagWords {
	[StructLayout(LayoutKind.Auto)]
	internal struct BitFlags {
		public uint Value;
	}
}
