/*
 * Groups six int dimension fields, a long DataSize and three byte arrays (Tiles, Palette and Mask)
 * in one value type. Copies of the struct share those arrays.
 */
using System.Runtime.InteropServices;
using Borland.Delphi;
using LorlaRel.NDK;

namespace App.Raster {
	[StructLayout(LayoutKind.Auto)]
	internal struct RasterHeader {
		public int Width;
		public int Height;
		public int Pitch;
		public long DataSize;
		public byte[] Tiles;
		public byte[] Palette;
		public byte[] Mask;
		public int Rows;
		public int Columns;
		public int Bands;
	}
}
