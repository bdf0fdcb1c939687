using System.Runtime.InteropServices;

namespace App.GshhsHeaders {
	/// <summary>
	/// Record header of a GSHHS shoreline file: eleven 4-byte integers read in this order. Value02
	/// is the point count, Value03 packs the level and flags, Value04 to Value07 are the bounds in
	/// millionths of a degree and Value08 the area in tenths of a square kilometre.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	internal struct LayoutBlock {
		public int Value01;
		public int Value02;
		public int Value03;
		public int Value04;
		public int Value05;
		public int Value06;
		public int Value07;
		public int Value08;
		public int Value09;
		public int Value10;
		public int Value11;
	}
}
