/*
 * Pairs an integer Index with a single char in one value type.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace App.Glyphs {
	[StructLayout(LayoutKind.Auto)]
	internal struct GlyphSlot {
		public int Index;
		public char Character;
	}
}
