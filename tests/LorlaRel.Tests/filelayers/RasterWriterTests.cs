using System;
using System.Drawing;
using System.IO;
using Borland.Vcl;
using LorlaRel.NDK;
using LorlaRel.NDK.Units;
using Xunit;

namespace LorlaRel.Tests
{
	/// <summary>
	/// A 4x4 TIFF (red, lime / blue, grey quarters, 10 m cells) written out again through the pixel
	/// file writers, and imported into an in-memory pixel layer.
	/// </summary>
	public class RasterWriterTests : IDisposable
	{
		private readonly string dir = Path.Combine(Path.GetTempPath(), "rasw-" + Guid.NewGuid().ToString("N"));

		public RasterWriterTests() { Directory.CreateDirectory(dir); }
		public void Dispose() { try { Directory.Delete(dir, true); } catch (IOException) { } }

		private DRAROVEL_LayerTIFF Quarters()
		{
			MemoryStream m = new MemoryStream();
			BinaryWriter w = new BinaryWriter(m);
			w.Write((ushort)0x4949); w.Write((ushort)42); w.Write(8u);
			w.Write((ushort)9);
			RasterLayerTests.Entry(w, 256, 3, 1, 4);      // width
			RasterLayerTests.Entry(w, 257, 3, 1, 4);      // height
			RasterLayerTests.Entry(w, 258, 3, 3, 122);    // 8 bits per sample, at 122
			RasterLayerTests.Entry(w, 259, 3, 1, 1);      // no compression
			RasterLayerTests.Entry(w, 262, 3, 1, 2);      // RGB
			RasterLayerTests.Entry(w, 273, 4, 1, 128);    // strip offset
			RasterLayerTests.Entry(w, 277, 3, 1, 3);      // three samples
			RasterLayerTests.Entry(w, 278, 3, 1, 4);      // rows per strip
			RasterLayerTests.Entry(w, 279, 4, 1, 48);     // strip bytes
			w.Write(0u);
			w.Write((ushort)8); w.Write((ushort)8); w.Write((ushort)8);
			w.Write(new byte[128 - m.Length]);
			for (int y = 0; y < 4; y++)
				for (int x = 0; x < 4; x++)
					w.Write(y < 2 ? (x < 2 ? new byte[] { 255, 0, 0 } : new byte[] { 0, 255, 0 })
					              : (x < 2 ? new byte[] { 0, 0, 255 } : new byte[] { 100, 100, 100 }));
			string path = Path.Combine(dir, "in.tif");
			File.WriteAllBytes(path, m.ToArray());
			DRAROVEL_LayerTIFF layer = new DRAROVEL_LayerTIFF();
			layer.Path = path;
			layer.UseConfig = false;
			layer.Open();
			return layer;
		}

		private void AssertWrittenBack(DRAROVEL_LayerTIFF _source, DRAROVEL_FilePixel _file, string _path)
		{
			TBitmap bmp = new TBitmap();
			bmp.PixelFormat = TPixelFormat.pf24bit;
			bmp.Width = 4;
			bmp.Height = 4;
			_source.GetBitmapInternal(_source.Extent, bmp);
			_file.Write(0, 0, bmp);
			_file.FinalizeWrite();
			_file.Dispose();
			using (Bitmap back = new Bitmap(_path))
			{
				Assert.Equal(4, back.Width);
				Assert.Equal(4, back.Height);
				Assert.Equal(Color.FromArgb(255, 0, 0).ToArgb(), back.GetPixel(0, 0).ToArgb());
				Assert.Equal(Color.FromArgb(100, 100, 100).ToArgb(), back.GetPixel(3, 3).ToArgb());
			}
		}

		[Fact]
		public void TheTiffWriterWritesAReadableTiff()
		{
			DRAROVEL_LayerTIFF source = Quarters();
			string path = Path.Combine(dir, "out.tif");
			AssertWrittenBack(source, new DRAROVEL_FileTIFF(path, source.Extent, 4, 4, 0, 0, 96, source.CS), path);
		}

		[Fact]
		public void TheTiffWriterWritesANarrowLzwTiff()
		{
			// 4 x 64 pixels of varied colours: each tile's LZW output is far longer than one row.
			Bitmap gdi = new Bitmap(4, 64, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
			for (int y = 0; y < 64; y++)
				for (int x = 0; x < 4; x++)
					gdi.SetPixel(x, y, Color.FromArgb((x * 67 + y * 31) % 256, (y * 13) % 256, (x * y * 7) % 256));
			MemoryStream m = new MemoryStream();
			gdi.Save(m, System.Drawing.Imaging.ImageFormat.Bmp);
			TMemoryStream t = new TMemoryStream();
			t.WriteBuffer(m.ToArray(), (int)m.Length);
			t.Position = 0;
			TBitmap bmp = new TBitmap();
			bmp.LoadFromStream(t);
			string path = Path.Combine(dir, "narrow.tif");
			DRAROVEL_FileTIFF file = new DRAROVEL_FileTIFF(path, GisDefs.GisExtent(0, 0, 4, 64), 4, 64, 0, 100, 96, null);
			file.Write(0, 0, bmp);
			file.FinalizeWrite();
			file.Dispose();
			using (Bitmap back = new Bitmap(path))
				Assert.Equal(gdi.GetPixel(3, 63).ToArgb(), back.GetPixel(3, 63).ToArgb());
		}

		[Fact]
		public void TheBmpWritersShortConstructorWritesABmp()
		{
			DRAROVEL_LayerTIFF source = Quarters();
			string path = Path.Combine(dir, "out.bmp");
			AssertWrittenBack(source, new DRAROVEL_FileBMP(path, source.Extent, 4, 4), path);
		}

		[Fact]
		public void AnImportedPixelLayerLocatesItsPixels()
		{
			DRAROVEL_LayerTIFF source = Quarters();
			DRAROVEL_LayerPixel layer = new DRAROVEL_LayerPixel();
			layer.ImportLayer(source, source.Extent, 4, 4);
			DRAROVEL_ViewerBmp viewer = new DRAROVEL_ViewerBmp(40, 40);
			viewer.Add(layer);
			viewer.FullExtent();
			viewer.Draw();

			tagRGBTRIPLE rgb = new tagRGBTRIPLE();
			double[] natives = null;
			bool transparent = false;
			// the middle of the top-left pixel
			DRAROVEL_Extent ext = source.Extent;
			DRAROVEL_Point red = GisDefs.GisPoint(ext.XMin + (ext.XMax - ext.XMin) / 8, ext.YMax - (ext.YMax - ext.YMin) / 8);
			Assert.True(layer.Locate(red, ref rgb, ref natives, ref transparent));
			Assert.Equal(255, rgb.rgbtRed);
			Assert.Equal(0, rgb.rgbtGreen);
			Assert.Equal(0, rgb.rgbtBlue);
		}
	}
}
