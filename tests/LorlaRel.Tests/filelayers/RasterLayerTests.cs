using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using LorlaRel.NDK;
using LorlaRel.NDK.Units;
using Xunit;

namespace LorlaRel.Tests
{
	/// <summary>
	/// Raster layers opened from small files as a program opens them: drawn into a bitmap viewer
	/// (TIFF, PNG, BMP), a pixel layer imported from another, BT grid cells and a DTED cell.
	/// </summary>
	public class RasterLayerTests : IDisposable
	{
		private readonly string dir = Path.Combine(Path.GetTempPath(), "rasl-" + Guid.NewGuid().ToString("N"));

		public RasterLayerTests() { Directory.CreateDirectory(dir); }
		public void Dispose() { try { Directory.Delete(dir, true); } catch (IOException) { } }

		private string Write(string _name, byte[] _bytes)
		{
			string path = Path.Combine(dir, _name);
			File.WriteAllBytes(path, _bytes);
			return path;
		}

		/// <summary>The layer in a 40x40 bitmap viewer at full extent, drawn.</summary>
		private static DRAROVEL_ViewerBmp Drawn(DRAROVEL_LayerAbstract _layer, string _path, bool _useConfig = false)
		{
			DRAROVEL_ViewerBmp viewer = new DRAROVEL_ViewerBmp(40, 40);
			// a paint failure fails the test; left to the viewer, it is reported while messages are pumped
			viewer.PaintException += (s, e) => { throw e.Exception; };
			_layer.Path = _path;
			_layer.UseConfig = _useConfig;
			viewer.Add(_layer);
			viewer.FullExtent();
			viewer.Draw();
			return viewer;
		}

		/// <summary>The colour drawn at the centre of the top-left (or bottom-right) cell of a 2x2 image.</summary>
		private static Color Cell(DRAROVEL_ViewerBmp _viewer, DRAROVEL_Extent _ext, bool _bottomRight = false)
		{
			double dx = (_ext.XMax - _ext.XMin) / 4, dy = (_ext.YMax - _ext.YMin) / 4;
			Point p = _bottomRight ? _viewer.MapToScreen(GisDefs.GisPoint(_ext.XMax - dx, _ext.YMin + dy))
			                       : _viewer.MapToScreen(GisDefs.GisPoint(_ext.XMin + dx, _ext.YMax - dy));
			return _viewer.Bitmap.GetPixel(p.X, p.Y);
		}

		private static void AssertRed(Color _c)
		{
			Assert.True(_c.R > 200 && _c.G < 40 && _c.B < 40, "red expected, drawn " + _c);
		}

		internal static void Entry(BinaryWriter w, ushort tag, ushort type, uint count, uint value)
		{
			w.Write(tag); w.Write(type); w.Write(count); w.Write(value);
		}

		[Fact]
		public void RgbTiffCellsAreDrawnInTheirColours()
		{
			// 2x2: red, green / green, blue
			MemoryStream m = new MemoryStream();
			BinaryWriter w = new BinaryWriter(m);
			w.Write((ushort)0x4949); w.Write((ushort)42); w.Write(8u);
			w.Write((ushort)9);
			Entry(w, 256, 3, 1, 2);      // width
			Entry(w, 257, 3, 1, 2);      // height
			Entry(w, 258, 3, 3, 122);    // 8 bits per sample, at 122
			Entry(w, 259, 3, 1, 1);      // no compression
			Entry(w, 262, 3, 1, 2);      // RGB
			Entry(w, 273, 4, 1, 128);    // strip offset
			Entry(w, 277, 3, 1, 3);      // three samples
			Entry(w, 278, 3, 1, 2);      // rows per strip
			Entry(w, 279, 4, 1, 12);     // strip bytes
			w.Write(0u);
			w.Write((ushort)8); w.Write((ushort)8); w.Write((ushort)8);
			w.Write(new byte[] { 255, 0, 0, 0, 200, 0, 0, 200, 0, 0, 0, 255 });
			DRAROVEL_LayerTIFF layer = new DRAROVEL_LayerTIFF();

			DRAROVEL_ViewerBmp viewer = Drawn(layer, Write("rgb.tif", m.ToArray()));

			AssertRed(Cell(viewer, layer.Extent));
			Color blue = Cell(viewer, layer.Extent, true);
			Assert.True(blue.B > 200 && blue.R < 40 && blue.G < 40, "blue expected, drawn " + blue);
		}

		private static void AssertNear(Color _expected, Color _c)
		{
			Assert.True(Math.Abs(_c.R - _expected.R) < 12 && Math.Abs(_c.G - _expected.G) < 12 && Math.Abs(_c.B - _expected.B) < 12,
				_expected + " expected, drawn " + _c);
		}

		[Fact]
		public void GreyTiffCellsAreDrawnInTheirGreys()
		{
			// 2x2 of 8-bit grey: 54, 200 / 200, 120
			MemoryStream m = new MemoryStream();
			BinaryWriter w = new BinaryWriter(m);
			w.Write((ushort)0x4949); w.Write((ushort)42); w.Write(8u);
			w.Write((ushort)9);
			Entry(w, 256, 3, 1, 2);      // width
			Entry(w, 257, 3, 1, 2);      // height
			Entry(w, 258, 3, 1, 8);      // 8 bits per sample
			Entry(w, 259, 3, 1, 1);      // no compression
			Entry(w, 262, 3, 1, 1);      // BlackIsZero
			Entry(w, 273, 4, 1, 128);    // strip offset
			Entry(w, 277, 3, 1, 1);      // one sample
			Entry(w, 278, 3, 1, 2);      // rows per strip
			Entry(w, 279, 4, 1, 4);      // strip bytes
			w.Write(0u);
			w.Write(new byte[128 - m.Length]);
			w.Write(new byte[] { 54, 200, 200, 120 });
			DRAROVEL_LayerTIFF layer = new DRAROVEL_LayerTIFF();

			DRAROVEL_ViewerBmp viewer = Drawn(layer, Write("grey.tif", m.ToArray()));

			AssertNear(Color.FromArgb(54, 54, 54), Cell(viewer, layer.Extent));
			AssertNear(Color.FromArgb(120, 120, 120), Cell(viewer, layer.Extent, true));
		}

		[Fact]
		public void Rgb48TiffGridValuesFromAColumnAreThoseOfThatColumn()
		{
			// 3x1 of 16-bit RGB, red samples 100, 200, 300; read as a grid of band 1 from column 1
			MemoryStream m = new MemoryStream();
			BinaryWriter w = new BinaryWriter(m);
			w.Write((ushort)0x4949); w.Write((ushort)42); w.Write(8u);
			w.Write((ushort)9);
			Entry(w, 256, 3, 1, 3);      // width
			Entry(w, 257, 3, 1, 1);      // height
			Entry(w, 258, 3, 3, 122);    // 16 bits per sample, at 122
			Entry(w, 259, 3, 1, 1);      // no compression
			Entry(w, 262, 3, 1, 2);      // RGB
			Entry(w, 273, 4, 1, 128);    // strip offset
			Entry(w, 277, 3, 1, 3);      // three samples
			Entry(w, 278, 3, 1, 1);      // rows per strip
			Entry(w, 279, 4, 1, 18);     // strip bytes
			w.Write(0u);
			w.Write((ushort)16); w.Write((ushort)16); w.Write((ushort)16);
			foreach (ushort red in new ushort[] { 100, 200, 300 }) {
				w.Write(red); w.Write((ushort)7); w.Write((ushort)9);
			}
			DRAROVEL_LayerTIFF layer = new DRAROVEL_LayerTIFF();
			layer.Params.Pixel.GridBand = 1;
			DRAROVEL_ViewerBmp viewer = Drawn(layer, Write("rgb48.tif", m.ToArray()));
			float[] cells = new float[2];

			layer.GetGridValues(ref cells, 0, 1, 2);

			Assert.Equal(new[] { 200f, 300f }, cells);
		}

		[Fact]
		public void Rgb48TiffSecondRowOfAStripIsReadFromThatRow()
		{
			// 1x2 of 16-bit RGB in one strip: (1, 2, 3) above (400, 500, 600)
			MemoryStream m = new MemoryStream();
			BinaryWriter w = new BinaryWriter(m);
			w.Write((ushort)0x4949); w.Write((ushort)42); w.Write(8u);
			w.Write((ushort)9);
			Entry(w, 256, 3, 1, 1);      // width
			Entry(w, 257, 3, 1, 2);      // height
			Entry(w, 258, 3, 3, 122);    // 16 bits per sample, at 122
			Entry(w, 259, 3, 1, 1);      // no compression
			Entry(w, 262, 3, 1, 2);      // RGB
			Entry(w, 273, 4, 1, 128);    // strip offset
			Entry(w, 277, 3, 1, 3);      // three samples
			Entry(w, 278, 3, 1, 2);      // rows per strip
			Entry(w, 279, 4, 1, 12);     // strip bytes
			w.Write(0u);
			w.Write((ushort)16); w.Write((ushort)16); w.Write((ushort)16);
			foreach (ushort v in new ushort[] { 1, 2, 3, 400, 500, 600 })
				w.Write(v);
			DRAROVEL_LayerTIFF layer = new DRAROVEL_LayerTIFF();
			DRAROVEL_ViewerBmp viewer = new DRAROVEL_ViewerBmp(20, 40);
			layer.Path = Write("rgb48rows.tif", m.ToArray());
			layer.UseConfig = false;
			viewer.Add(layer);
			double[] vals = new double[3];

			Assert.True(layer.ContainsPoint(new Borland.Vcl.TPoint(0, 1), vals));

			Assert.Equal(new double[] { 600, 500, 400 }, vals);
		}

		[Fact]
		public void PackBitsRgbaTiffRowIsReadToTheGivenBufferOffset()
		{
			// 2x1 of RGBA compressed as one literal run: red, then blue, both opaque
			MemoryStream m = new MemoryStream();
			BinaryWriter w = new BinaryWriter(m);
			w.Write((ushort)0x4949); w.Write((ushort)42); w.Write(8u);
			w.Write((ushort)10);
			Entry(w, 256, 3, 1, 2);      // width
			Entry(w, 257, 3, 1, 1);      // height
			Entry(w, 258, 3, 4, 134);    // 8 bits per sample, at 134
			Entry(w, 259, 3, 1, 32773);  // PackBits
			Entry(w, 262, 3, 1, 2);      // RGB
			Entry(w, 273, 4, 1, 142);    // strip offset
			Entry(w, 277, 3, 1, 4);      // four samples
			Entry(w, 278, 3, 1, 1);      // rows per strip
			Entry(w, 279, 4, 1, 9);      // strip bytes
			Entry(w, 338, 3, 1, 2);      // the fourth is alpha
			w.Write(0u);
			w.Write((ushort)8); w.Write((ushort)8); w.Write((ushort)8); w.Write((ushort)8);
			w.Write(new byte[] { 7, 255, 0, 0, 255, 0, 0, 255, 255 });
			DRAROVEL_LayerTIFF layer = new DRAROVEL_LayerTIFF();
			DRAROVEL_ViewerBmp viewer = Drawn(layer, Write("rgba.tif", m.ToArray()));
			byte[] row = new byte[9];

			layer.GetRawLine(ref row, 3, 0, 0, 6);

			// blue, green, red of each pixel after the first three bytes
			Assert.Equal(new byte[] { 0, 0, 0, 0, 0, 255, 255, 0, 0 }, row);
		}

		private static byte[] Png()
		{
			using (Bitmap b = new Bitmap(2, 2, PixelFormat.Format32bppArgb))
			using (MemoryStream m = new MemoryStream()) {
				b.SetPixel(0, 0, Color.Red); b.SetPixel(1, 0, Color.Lime);
				b.SetPixel(0, 1, Color.Lime); b.SetPixel(1, 1, Color.Blue);
				b.Save(m, ImageFormat.Png);
				return m.ToArray();
			}
		}

		[Fact]
		public void PngOpensAndIsDrawn()
		{
			DRAROVEL_LayerPNG layer = new DRAROVEL_LayerPNG();

			DRAROVEL_ViewerBmp viewer = Drawn(layer, Write("a.png", Png()));

			Assert.Equal(2, layer.BitWidth);
			AssertRed(Cell(viewer, layer.Extent));
		}

		[Fact]
		public void PngWithItsConfigOpensAndIsDrawnInSeconds()
		{
			DRAROVEL_LayerPNG layer = new DRAROVEL_LayerPNG();
			Stopwatch watch = Stopwatch.StartNew();

			DRAROVEL_ViewerBmp viewer = Drawn(layer, Write("a.png", Png()), true);

			Assert.True(watch.Elapsed.TotalSeconds < 20, "opened and drawn in " + watch.Elapsed);
			AssertRed(Cell(viewer, layer.Extent));
		}

		[Fact]
		public void ImportedLayerHoldsTheSourcePixels()
		{
			DRAROVEL_LayerPNG source = new DRAROVEL_LayerPNG();
			DRAROVEL_ViewerBmp viewer = Drawn(source, Write("a.png", Png()));
			DRAROVEL_LayerPixel copy = new DRAROVEL_LayerPixel();
			copy.UseConfig = false;

			copy.ImportLayer(source, source.Extent, 20, 20);
			viewer.Delete(source.Name);
			viewer.Add(copy);
			viewer.FullExtent();
			viewer.Draw();

			Assert.Equal(20, copy.BitWidth);
			AssertRed(Cell(viewer, copy.Extent));
		}

		[Fact]
		public void BmpOpensWithItsSizeAndIsDrawn()
		{
			// 24 bits, rows bottom-up and padded to 8 bytes: green, blue / red, green
			byte[] rows = { 0, 200, 0, 255, 0, 0, 0, 0, 0, 0, 255, 0, 200, 0, 0, 0 };
			MemoryStream m = new MemoryStream();
			BinaryWriter w = new BinaryWriter(m);
			w.Write((ushort)0x4D42); w.Write(54 + rows.Length); w.Write(0); w.Write(54);
			w.Write(40); w.Write(2); w.Write(2); w.Write((ushort)1); w.Write((ushort)24);
			w.Write(0); w.Write(rows.Length); w.Write(0); w.Write(0); w.Write(0); w.Write(0);
			w.Write(rows);
			DRAROVEL_LayerBMP layer = new DRAROVEL_LayerBMP();

			DRAROVEL_ViewerBmp viewer = Drawn(layer, Write("a.bmp", m.ToArray()));

			Assert.Equal(2, layer.BitWidth);
			Assert.Equal(2, layer.BitHeight);
			Assert.Equal(2, layer.Extent.XMax - layer.Extent.XMin, 9);
			AssertRed(Cell(viewer, layer.Extent));
		}

		[Fact]
		public void PaletteBmpCellsAreDrawnInTheirPaletteColours()
		{
			// 8 bits, rows bottom-up and padded to 4 bytes: indices 1, 2 / 2, 3 of red, green, blue
			byte[] rows = { 2, 3, 0, 0, 1, 2, 0, 0 };
			MemoryStream m = new MemoryStream();
			BinaryWriter w = new BinaryWriter(m);
			w.Write((ushort)0x4D42); w.Write(54 + 16 + rows.Length); w.Write(0); w.Write(54 + 16);
			w.Write(40); w.Write(2); w.Write(2); w.Write((ushort)1); w.Write((ushort)8);
			w.Write(0); w.Write(rows.Length); w.Write(0); w.Write(0); w.Write(4); w.Write(0);
			w.Write(0); w.Write(0xFF0000); w.Write(0x00C800); w.Write(0x0000FF);
			w.Write(rows);
			DRAROVEL_LayerBMP layer = new DRAROVEL_LayerBMP();

			DRAROVEL_ViewerBmp viewer = Drawn(layer, Write("p.bmp", m.ToArray()));

			AssertRed(Cell(viewer, layer.Extent));
			AssertNear(Color.Blue, Cell(viewer, layer.Extent, true));
		}

		/// <summary>
		/// A BT grid 3 wide and 2 high over (0,0)-(3,2) of 16-bit samples; the cell in column x
		/// and row y (from the top) holds 10 * (x + 1) + y. Columns are stored south to north.
		/// </summary>
		private string BtGrid()
		{
			MemoryStream m = new MemoryStream();
			BinaryWriter w = new BinaryWriter(m);
			w.Write(Encoding.ASCII.GetBytes("binterr1.3"));
			w.Write(3); w.Write(2); w.Write((short)2); w.Write((short)0);
			w.Write((short)1); w.Write((short)0); w.Write((short)0);
			w.Write(0.0); w.Write(3.0); w.Write(0.0); w.Write(2.0);
			w.Write((short)0); w.Write(1.0f);
			w.Write(new byte[256 - m.Length]);
			for (short x = 0; x < 3; x++)
				for (short y = 1; y >= 0; y--)
					w.Write((short)(10 * (x + 1) + y));
			return Write("g.bt", m.ToArray());
		}

		[Fact]
		public void BtLocateGivesTheCellAndGetGridTheRowsAfterIt()
		{
			DRAROVEL_ViewerBmp viewer = new DRAROVEL_ViewerBmp(30, 20);
			DRAROVEL_LayerBT layer = new DRAROVEL_LayerBT();
			layer.Path = BtGrid();
			layer.UseConfig = false;
			viewer.Add(layer);
			Borland.Vcl.tagRGBTRIPLE rgb = default(Borland.Vcl.tagRGBTRIPLE);
			double[] vals = null;
			bool transparent = false;

			Assert.True(layer.Locate(GisDefs.GisPoint(1.5, 1.5), ref rgb, ref vals, ref transparent));
			Assert.Equal(20, vals[0]);
			Assert.True(layer.Locate(GisDefs.GisPoint(2.5, 0.5), ref rgb, ref vals, ref transparent));
			Assert.Equal(31, vals[0]);

			float[][] grid = { new float[3], new float[3] };
			Assert.True(layer.GetGrid(layer.Extent, grid));
			Assert.Equal(new float[] { 10, 20, 30 }, grid[0]);
			Assert.Equal(new float[] { 11, 21, 31 }, grid[1]);
		}

		[Fact]
		public void BtGetGridOfAnExtentOffTheLayerReportsNothingFilled()
		{
			DRAROVEL_ViewerBmp viewer = new DRAROVEL_ViewerBmp(30, 20);
			DRAROVEL_LayerBT layer = new DRAROVEL_LayerBT();
			layer.Path = BtGrid();
			layer.UseConfig = false;
			viewer.Add(layer);
			float[][] grid = { new float[3], new float[3] };

			Assert.False(layer.GetGrid(GisDefs.GisExtent(10, 10, 13, 12), grid));
		}

		[Fact]
		public void BtRowReadAgainFromALaterColumnIsColouredFromThatColumn()
		{
			DRAROVEL_ViewerBmp viewer = new DRAROVEL_ViewerBmp(30, 20);
			DRAROVEL_LayerBT layer = new DRAROVEL_LayerBT();
			layer.Path = BtGrid();
			layer.UseConfig = false;
			viewer.Add(layer);
			byte[] whole = new byte[9], part = new byte[6];

			layer.GetRawLine(ref whole, 0, 0, 0, 9);
			layer.GetRawLine(ref part, 0, 0, 3, 6);

			Assert.NotEqual(whole.Take(3), whole.Skip(3).Take(3));
			Assert.Equal(whole.Skip(3), part);
		}

		private static byte[] Ascii(string _text, int _length)
		{
			return Encoding.ASCII.GetBytes(_text.PadRight(_length));
		}

		[Fact]
		public void DtedCellOpensWithItsExtentAndHeights()
		{
			// a cell of 3x3 posts 30 seconds apart from 16 30' E, 45 N; the post in column x and
			// row i from the south is 100 * (x + 1) + i metres high, but the south-west post is
			// 5 metres below sea level
			MemoryStream m = new MemoryStream();
			BinaryWriter w = new BinaryWriter(m);
			w.Write(Ascii("UHL10163000E0450000N03000300NA  U              00030003", 80));
			// product level DTED1 at DSI byte 60, horizontal datum WGS72 at byte 145
			w.Write(Ascii("DSIU".PadRight(59) + "DTED1".PadRight(85) + "WGS72", 648));
			w.Write(Ascii("ACC", 2700));
			for (int x = 0; x < 3; x++) {
				w.Write(new byte[] { 0xAA, 0, 0, (byte)x, 0, (byte)x, 0, 0 });
				for (int i = 0; i < 3; i++) {
					// 0x8005 is -5 in signed magnitude
					int h = x + i == 0 ? 0x8005 : 100 * (x + 1) + i;
					w.Write(new byte[] { (byte)(h >> 8), (byte)h });
				}
				w.Write(0);
			}
			DRAROVEL_LayerDTED layer = new DRAROVEL_LayerDTED();
			layer.Path = Write("c.dt1", m.ToArray());
			layer.UseConfig = false;
			DRAROVEL_ViewerBmp viewer = new DRAROVEL_ViewerBmp(30, 30);

			viewer.Add(layer);

			Assert.Equal(3, layer.BitWidth);
			Assert.Equal(16.5, layer.Extent.XMin, 9);
			Assert.Equal(45.025, layer.Extent.YMax, 9);
			Borland.Vcl.tagRGBTRIPLE rgb = default(Borland.Vcl.tagRGBTRIPLE);
			double[] vals = null;
			bool transparent = false;
			// the middle column's northern post
			Assert.True(layer.Locate(GisDefs.GisPoint(16.5125, 45.02), ref rgb, ref vals, ref transparent));
			Assert.Equal(202, vals[0]);
			Assert.Equal(4322, layer.CS.EPSG);
			Assert.Equal(-5, layer.MinHeight);
			float[][] grid = { new float[3], new float[3], new float[3] };
			Assert.True(layer.GetGrid(layer.Extent, grid));
			Assert.Equal(new float[] { -5, 200, 300 }, grid[2]);
		}

		/// <summary>
		/// An ISO 8211 leader and directory for fields of the given tags and bytes, the fields
		/// following one another.
		/// </summary>
		private static byte[] Iso8211Record(string _kind, string[] _tags, byte[][] _fields)
		{
			int baseAddr = 24 + 11 * _tags.Length + 1, pos = 0, length = baseAddr;
			foreach (byte[] f in _fields) length += f.Length;
			StringBuilder b = new StringBuilder();
			b.Append(length.ToString("D5")).Append(_kind).Append(baseAddr.ToString("D5")).Append(" ! 3404");
			for (int i = 0; i < _tags.Length; i++) {
				b.Append(_tags[i]).Append(_fields[i].Length.ToString("D3")).Append(pos.ToString("D4"));
				pos += _fields[i].Length;
			}
			b.Append('\x1e');
			MemoryStream m = new MemoryStream();
			m.Write(Encoding.ASCII.GetBytes(b.ToString()), 0, b.Length);
			foreach (byte[] f in _fields) m.Write(f, 0, f.Length);
			return m.ToArray();
		}

		[Fact]
		public void SdtsSixteenBitCellsAreReadSignedAtTheirColumn()
		{
			// a raster module of one row (RAID 0) of two BI16 cells holding 100 and -5, stored big-endian
			string[] tags = { "ESID", "SR01" };
			byte[] ddr = Iso8211Record("2LE1 09", tags, new[] {
				Encoding.ASCII.GetBytes("1600;&   ESID\x1fRAID\x1f(I(6))\x1e"),
				Encoding.ASCII.GetBytes("1600;&   SR01\x1fELEV\x1f(B(16))\x1e") });
			byte[] row = Iso8211Record(" D     ", tags, new[] {
				Encoding.ASCII.GetBytes("     0\x1e"), new byte[] { 0x00, 0x64, 0xFF, 0xFB, 0x1e } });
			string path = Path.Combine(dir, "cel0.ddf");
			File.WriteAllBytes(path, ddr.Concat(row).ToArray());
			DRAROVEL_SDTSRasterReader reader = new DRAROVEL_SDTSRasterReader();
			Assert.True(reader.DdfModule.Open(path));
			reader.ColumnCount = 2;
			reader.PixelFormat = "BI16";
			DRAROVEL_LayerSDTS_RPE layer = new DRAROVEL_LayerSDTS_RPE();
			layer.RasterReader = reader;
			layer.dataSize = 2;
			double[] vals = new double[1];
			float[] cells = new float[2];

			layer.ContainsPoint(new Borland.Vcl.TPoint(1, 0), vals);
			layer.GetGridValues(ref cells, 0, 0, 2);

			Assert.Equal(-5, vals[0]);
			Assert.Equal(new[] { 100f, -5f }, cells);
		}

		[Fact]
		public void CountPixelsCountsTheCellsOfTheWindow()
		{
			// 4 x 3 grid over (0,0)-(4,3), value 10 * row + column, row 1 column 1 no data
			DRAROVEL_LayerPixelUDF layer = new DRAROVEL_LayerPixelUDF();
			layer.OnSetUp += (ref int h, ref int w, ref bool g, ref float min, ref float max, ref float nd, ref DRAROVEL_Extent e) => {
				h = 3; w = 4; g = true; min = 0; max = 23; nd = -9999; e = GisDefs.GisExtent(0, 0, 4, 3);
			};
			layer.OnGetNativeLine += (ref float[] b, int row, int start, int count) => {
				for (int i = 0; i < count; i++)
					b[i] = row == 1 && start + i == 1 ? -9999 : 10 * row + start + i;
				return count;
			};
			layer.Open();
			double[] from = { 0 }, to = { 23 };

			Assert.Equal(11, layer.CountPixels(from, to, GisDefs.GisExtent(0, 0, 4, 3)));
			Assert.Equal(4, layer.CountPixels(from, to, GisDefs.GisExtent(0, 2, 4, 3)));
			Assert.Equal(3, layer.CountPixels(from, to, GisDefs.GisExtent(1, 0, 3, 2)));
		}

		[Fact]
		public void BlueMapZonesMapThePaletteBlue()
		{
			// palette entry blue 10, green 20, red 30; the blue map sends 10 to 200
			DRAROVEL_LayerPixel layer = new DRAROVEL_LayerPixel();
			layer.colorsNo = 1;
			layer.bitmapInfo.bmiColors[0] = Interop.NativeMethods.MakeRgbQuad(10, 20, 30);
			layer.ColorMapTable[10].rgbtBlue = 200;
			layer.HasBlueMapZones = true;

			layer.mapPalette();

			Assert.Equal(Interop.NativeMethods.MakeRgbQuad(200, 20, 30), layer.bitmapInfo.bmiColors[0]);
		}

		[Fact]
		public void BmpFileIsGivenTheBmpLayer()
		{
			// how a program opens a file, or makes the layer to save one as
			Assert.IsType<DRAROVEL_LayerBMP>(GisRegistredLayers.GisCreateLayer("bmp", Path.Combine(dir, "map.bmp")));
		}

		[Fact]
		public void DwgAdfAndLandXmlFilesAreGivenTheirLayers()
		{
			Assert.IsType<DRAROVEL_LayerDWG>(GisRegistredLayers.GisCreateLayer("dwg", Path.Combine(dir, "plan.dwg")));
			Assert.IsType<DRAROVEL_LayerADF>(GisRegistredLayers.GisCreateLayer("adf", Path.Combine(dir, "hdr.adf")));
			string site = Path.Combine(dir, "site.xml");
			File.WriteAllText(site, "<?xml version=\"1.0\"?>\n<LandXML version=\"1.2\"></LandXML>");
			Assert.IsType<DRAROVEL_LayerLandXML>(GisRegistredLayers.GisCreateLayer("xml", site));
		}

		[Fact]
		public void CadrgIsFoundByItsTableOfContentsAndImgFilesByTheImagineReader()
		{
			// a CADRG data set is opened by its table of contents, A.TOC
			Assert.IsType<DRAROVEL_LayerCADRG>(GisRegistredLayers.GisCreateLayer("toc", Path.Combine(dir, "A.TOC")));
			Assert.IsType<DRAROVEL_LayerIMG>(GisRegistredLayers.GisCreateLayer("img", Path.Combine(dir, "map.img")));
		}
	}
}
