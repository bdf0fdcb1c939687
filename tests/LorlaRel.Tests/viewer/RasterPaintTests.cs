using System;
using System.Drawing;
using System.IO;
using System.Text;
using LorlaRel.NDK;
using LorlaRel.NDK.Units;
using Xunit;

namespace LorlaRel.Tests
{
	/// <summary>
	/// Pixel layers without a config file drawn into a bitmap viewer on a magenta background: the
	/// pixel settings, a transparent colour, pixels drawn as blocks, grid zone colours and an
	/// image reprojected to the viewer's system.
	/// </summary>
	public class RasterPaintTests : IDisposable
	{
		private readonly string dir = Path.Combine(Path.GetTempPath(), "rasp-" + Guid.NewGuid().ToString("N"));

		public RasterPaintTests() { Directory.CreateDirectory(dir); }
		public void Dispose() { try { Directory.Delete(dir, true); } catch (IOException) { } }

		private static void Entry(BinaryWriter w, ushort tag, ushort type, uint count, uint value)
		{
			w.Write(tag); w.Write(type); w.Write(count); w.Write(value);
		}

		/// <summary>A 4x4 RGB TIFF of 2x2 blocks (red, lime / blue, grey 100) and its world file.</summary>
		private string Tiff(string _worldFile)
		{
			MemoryStream m = new MemoryStream();
			BinaryWriter w = new BinaryWriter(m);
			w.Write((ushort)0x4949); w.Write((ushort)42); w.Write(8u);
			w.Write((ushort)9);
			Entry(w, 256, 3, 1, 4); Entry(w, 257, 3, 1, 4); Entry(w, 258, 3, 3, 122); Entry(w, 259, 3, 1, 1);
			Entry(w, 262, 3, 1, 2); Entry(w, 273, 4, 1, 128); Entry(w, 277, 3, 1, 3); Entry(w, 278, 3, 1, 4);
			Entry(w, 279, 4, 1, 48);
			w.Write(0u);
			w.Write((ushort)8); w.Write((ushort)8); w.Write((ushort)8);
			w.Write(new byte[128 - m.Length]);
			byte[][] blocks = { new byte[] { 255, 0, 0 }, new byte[] { 0, 255, 0 }, new byte[] { 0, 0, 255 }, new byte[] { 100, 100, 100 } };
			for (int y = 0; y < 4; y++)
				for (int x = 0; x < 4; x++)
					w.Write(blocks[y / 2 * 2 + x / 2]);
			File.WriteAllText(Path.Combine(dir, "q.tfw"), _worldFile);
			string path = Path.Combine(dir, "q.tif");
			File.WriteAllBytes(path, m.ToArray());
			return path;
		}

		private static DRAROVEL_ViewerBmp Viewer(int _size)
		{
			DRAROVEL_ViewerBmp viewer = new DRAROVEL_ViewerBmp(_size, _size);
			viewer.PaintException += (s, e) => { throw e.Exception; };
			viewer.BackColor = Color.Magenta;
			return viewer;
		}

		/// <summary>The 4x4 image with 10 m pixels from (0, 0) to (40, 40) in a 40x40 viewer.</summary>
		private DRAROVEL_ViewerBmp Added(DRAROVEL_LayerPixel _layer)
		{
			DRAROVEL_ViewerBmp viewer = Viewer(40);
			_layer.Path = Tiff("10\n0\n0\n-10\n5\n35\n");
			_layer.UseConfig = false;
			viewer.Add(_layer);
			viewer.FullExtent();
			return viewer;
		}

		private static Color At(DRAROVEL_ViewerBmp _viewer, double _x, double _y)
		{
			Point p = _viewer.MapToScreen(GisDefs.GisPoint(_x, _y));
			return _viewer.Bitmap.GetPixel(p.X, p.Y);
		}

		[Fact]
		public void GrayScaleWithoutConfigDrawsTheGreyOfEachPixel()
		{
			DRAROVEL_LayerTIFF layer = new DRAROVEL_LayerTIFF();
			DRAROVEL_ViewerBmp viewer = Added(layer);

			layer.Params.Pixel.GrayScale = true;
			viewer.Draw();

			Assert.Equal(Color.FromArgb(89, 89, 89).ToArgb(), At(viewer, 10, 30).ToArgb());
		}

		[Fact]
		public void TransparentColourShowsTheBackground()
		{
			DRAROVEL_LayerTIFF layer = new DRAROVEL_LayerTIFF();
			DRAROVEL_ViewerBmp viewer = Added(layer);

			layer.Params.Pixel.TransparentZones.Add("100:100:100,100:100:100");
			viewer.Draw();

			Assert.Equal(Color.Magenta.ToArgb(), At(viewer, 30, 10).ToArgb());
			Assert.Equal(Color.Blue.ToArgb(), At(viewer, 10, 10).ToArgb());
		}

		[Fact]
		public void PixelsAreDrawnAsBlocks()
		{
			DRAROVEL_LayerTIFF layer = new DRAROVEL_LayerTIFF();
			DRAROVEL_ViewerBmp viewer = Added(layer);

			viewer.Draw();

			// along a row through red and lime, every screen pixel is red, lime or background
			int y = viewer.MapToScreen(GisDefs.GisPoint(20, 30)).Y, reds = 0, limes = 0;
			for (int x = 0; x < 40; x++) {
				int c = viewer.Bitmap.GetPixel(x, y).ToArgb();
				reds += c == Color.Red.ToArgb() ? 1 : 0;
				limes += c == Color.Lime.ToArgb() ? 1 : 0;
				Assert.True(c == Color.Red.ToArgb() || c == Color.Lime.ToArgb() || c == Color.Magenta.ToArgb(), "x " + x + ": " + viewer.Bitmap.GetPixel(x, y));
			}
			Assert.True(reds > 15 && limes > 15, reds + " red, " + limes + " lime");
		}

		[Fact]
		public void GridZonesDrawAndLocateInTheirColours()
		{
			// a BT grid 4 wide and 2 high over (0,0)-(4,2); the cell in column x and row y (from
			// the top) holds 10 * x + y
			MemoryStream m = new MemoryStream();
			BinaryWriter w = new BinaryWriter(m);
			w.Write(Encoding.ASCII.GetBytes("binterr1.3"));
			w.Write(4); w.Write(2); w.Write((short)2); w.Write((short)0);
			w.Write((short)1); w.Write((short)0); w.Write((short)0);
			w.Write(0.0); w.Write(4.0); w.Write(0.0); w.Write(2.0);
			w.Write((short)0); w.Write(1.0f);
			w.Write(new byte[256 - m.Length]);
			for (short x = 0; x < 4; x++)
				for (short y = 1; y >= 0; y--)
					w.Write((short)(10 * x + y));
			DRAROVEL_LayerBT layer = new DRAROVEL_LayerBT();
			layer.Path = Path.Combine(dir, "g.bt");
			File.WriteAllBytes(layer.Path, m.ToArray());
			layer.UseConfig = false;
			layer.Params.Pixel.AltitudeMapZones.Add("0,5,255:0:0");
			layer.Params.Pixel.AltitudeMapZones.Add("5,15,0:255:0");
			layer.Params.Pixel.AltitudeMapZones.Add("15,40,0:0:255");
			DRAROVEL_ViewerBmp viewer = Viewer(40);
			viewer.Add(layer);
			viewer.FullExtent();

			viewer.Draw();

			Assert.Equal(Color.Red.ToArgb(), At(viewer, 0.5, 1.5).ToArgb());
			Assert.Equal(Color.Lime.ToArgb(), At(viewer, 1.5, 1.5).ToArgb());
			Assert.Equal(Color.Blue.ToArgb(), At(viewer, 2.5, 1.5).ToArgb());
			Borland.Vcl.tagRGBTRIPLE rgb = default(Borland.Vcl.tagRGBTRIPLE);
			double[] vals = null;
			bool transparent = false;
			Assert.True(layer.Locate(GisDefs.GisPoint(2.5, 1.5), ref rgb, ref vals, ref transparent));
			Assert.Equal(20, vals[0]);
			Assert.Equal(new byte[] { 0, 0, 255 }, new[] { rgb.rgbtRed, rgb.rgbtGreen, rgb.rgbtBlue });
		}

		[Fact]
		public void ReprojectedImageChangesColourAtItsPixelEdge()
		{
			// 1 degree pixels over 10..14 E, 40..44 N, drawn in Web Mercator
			DRAROVEL_LayerTIFF layer = new DRAROVEL_LayerTIFF();
			layer.Path = Tiff("1\n0\n0\n-1\n10.5\n43.5\n");
			layer.UseConfig = false;
			layer.CS = GisCsSystems.CSGeographicCoordinateSystemList().ByEPSG(4326);
			DRAROVEL_ViewerBmp viewer = Viewer(400);
			viewer.CS = GisCsSystems.CSProjectedCoordinateSystemList().ByEPSG(3857);
			viewer.Add(layer);
			viewer.FullExtent();

			viewer.Draw();

			// 12 E, 43.5 N: red ends and lime begins there
			Point edge = viewer.MapToScreen(viewer.CS.FromWGS(GisDefs.GisPoint(12 * Math.PI / 180, 43.5 * Math.PI / 180)));
			Assert.Equal(Color.Red.ToArgb(), viewer.Bitmap.GetPixel(edge.X - 3, edge.Y).ToArgb());
			Assert.Equal(Color.Lime.ToArgb(), viewer.Bitmap.GetPixel(edge.X + 3, edge.Y).ToArgb());
		}
	}
}
