using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using LorlaRel.NDK;
using Xunit;

namespace LorlaRel.Tests
{
	/// <summary>
	/// The DWG layer opens a small R2000 drawing made here, bit by bit, with one POINT entity.
	/// </summary>
	public class DwgLayerTests : IDisposable
	{
		private readonly string dir = Path.Combine(Path.GetTempPath(), "dwg-" + Guid.NewGuid().ToString("N"));

		public DwgLayerTests() { Directory.CreateDirectory(dir); }
		public void Dispose() { try { Directory.Delete(dir, true); } catch (IOException) { } }

		[Fact]
		public void PointEntityBecomesAShapeWithItsFields()
		{
			DRAROVEL_LayerDWG layer = new DRAROVEL_LayerDWG();
			layer.Path = Path.Combine(dir, "point.dwg");
			File.WriteAllBytes(layer.Path, DwgBits.PointDrawing(1.5, 2.5));
			layer.Open();

			Assert.Equal(1, layer.Items.Count);
			DRAROVEL_Shape point = layer.GetShape(1);
			Assert.Equal(DRAROVEL_ShapeType.gisShapeTypePoint, point.ShapeType);
			Assert.Equal(1.5, point.GetPoint(0, 0).X);
			Assert.Equal(2.5, point.GetPoint(0, 0).Y);
			Assert.Equal(42, Convert.ToInt32(point.GetField(Strings.ResourceStrings.ResolveString(380080))));
			Assert.Equal(Strings.ResourceStrings.ResolveString(385462), Convert.ToString(point.GetField(Strings.ResourceStrings.ResolveString(385442))));
		}
	}

	/// <summary>Writes a bit stream as the DWG reader reads it: most significant bit first.</summary>
	internal class DwgBits
	{
		private readonly List<bool> bits = new List<bool>();
		public DwgBits B(int v) { bits.Add(v != 0); return this; }
		public DwgBits BB(int v) { return B(v >> 1).B(v & 1); }
		public DwgBits RC(int v) { for (int i = 7; i >= 0; i--) B((v >> i) & 1); return this; }
		public DwgBits RS(int v) { return RC(v & 255).RC((v >> 8) & 255); }
		public DwgBits RL(uint v) { return RS((int)(v & 0xFFFF)).RS((int)(v >> 16)); }
		public DwgBits RawBD(double v) { BB(0); foreach (byte b in BitConverter.GetBytes(v)) RC(b); return this; }
		public byte[] ToBytes()
		{
			byte[] result = new byte[(bits.Count + 7) / 8];
			for (int i = 0; i < bits.Count; i++)
				if (bits[i]) result[i / 8] |= (byte)(128 >> (i % 8));
			return result;
		}

		/// <summary>An R2000 drawing holding one POINT entity (handle 42, colour 1) at (x, y).</summary>
		public static byte[] PointDrawing(double x, double y)
		{
			byte[] file = new byte[8192];
			Encoding.ASCII.GetBytes("AC1015").CopyTo(file, 0);
			const int obj = 60, header = 256, classes = 4096, map = 4200;
			// Section locators: number, address, size.
			DwgBits table = new DwgBits().RL(3);
			table.RC(0).RL(header).RL(3000).RC(1).RL(classes).RL(32).RC(2).RL(map).RL(16);
			table.ToBytes().CopyTo(file, 21);
			// The header variables and the classes are zeros (every variable zero, no class).
			// The object map: one page with one entry (handle 42, offset obj), then an empty page.
			byte[] page = { 0, 4, 42, (byte)obj, 0, 0, 0, 2, 0, 0 };
			page.CopyTo(file, map);
			DwgBits point = new DwgBits().RS(60).BB(1).RC(27); // size, type POINT
			point.RL(0).RC(0x01).RC(42);                        // size in bits, handle 42
			point.BB(2);                                        // no extended data
			point.B(0);                                         // no graphic data
			point.BB(2).BB(2).B(1);                             // model space, no reactors, no links
			point.BB(1).RC(1);                                  // colour 1
			point.BB(1).BB(0).BB(0).BB(2).RC(0);                // ltype scale 1, flags, visible, weight
			point.RawBD(x).RawBD(y).BB(2);                      // location, z 0
			point.B(1).B(1).BB(2);                              // thickness 0, extrusion 0,0,1, angle 0
			point.RC(0).RC(0);                                  // extension dictionary, layer handles
			point.ToBytes().CopyTo(file, obj);
			return file;
		}
	}
}
