/*
 * Wraps one DRAROVEL_Extent field, named Span, in a value type.
 */
using System.Runtime.InteropServices;
using LorlaRel.NDK;

namespace App.Spans {
	[StructLayout(LayoutKind.Auto)]
	internal struct SpanHolder {
		public LorlaRel.NDK.DRAROVEL_Extent Span;
	}
}
