/*
 * Holds two doubles, ScaleX and ScaleY, with an integer Steps count in one value type.
 */
using Borland.Delphi;
using System.Runtime.InteropServices;

namespace App.Transforms {
	[StructLayout(LayoutKind.Auto)]
	internal struct TransformParams {
		public double ScaleX;
		public double ScaleY;
		public int Steps;
	}
}
