/*
 * Groups four int fields, two doubles and a Symbol string in one value type with a field layout
 * the runtime chooses.
 */
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace App.NumberScanning {
	[StructLayout(LayoutKind.Auto)]
	internal struct Measurement {
		public int Code;
		public int Width;
		public int Height;
		public double Weight;
		public string Symbol;
		public int Kind;
		public double Tolerance;
	}
}
