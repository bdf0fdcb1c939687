/*
 * Wraps a single string Text field in a value type with automatic layout.
 */
using System.Runtime.InteropServices;
using LorlaRel.NDK;

namespace App.Labels {
	[StructLayout(LayoutKind.Auto)]
	internal struct LabelText {
		public string Text;
	}
}
