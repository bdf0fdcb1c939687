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

		[Fact]
		public void LineCircleArcTextAndPolylinesOpenAsShapes()
		{
			DRAROVEL_LayerDWG layer = new DRAROVEL_LayerDWG();
			layer.Path = Path.Combine(dir, "six.dwg");
			File.WriteAllBytes(layer.Path, DwgBits.Drawing(
				DwgBits.Entity(19, 42).B(1).RD(0).DD(10).RD(0).BB(0).B(1).B(1).Tail(),                 // LINE (0,0)-(10,0)
				DwgBits.Entity(18, 43).RawBD(1).RawBD(2).BB(2).RawBD(5).B(1).B(1).Tail(),              // CIRCLE at (1,2), radius 5
				DwgBits.Entity(17, 44).BB(2).BB(2).BB(2).RawBD(3).B(1).B(1).BB(2).RawBD(Math.PI / 2).Tail(), // ARC 0-90 degrees
				DwgBits.Entity(1, 45).RC(255).RD(7).RD(8).B(1).B(1).RD(2).BB(1).RC(2).RC('H').RC('i').Tail(), // TEXT "Hi" at (7,8)
				DwgBits.Entity(77, 46).BB(2).BB(1).RC(3).RD(0).RD(0).DD(1).DD(1).DD(2).DD(0).Tail(),   // open LWPOLYLINE
				DwgBits.Entity(77, 47).BB(0).RS(512).BB(1).RC(3).RD(0).RD(0).DD(4).BB(0).DD(4).DD(3).Tail())); // closed
			layer.Open();

			Assert.Equal(6, layer.Items.Count);
			Assert.Equal(10, layer.GetShape(1).GetPoint(0, 1).X);
			DRAROVEL_Shape circle = layer.GetShape(2);
			for (int i = 0; i < circle.GetNumPoints(); i++)
				Assert.Equal(5, Math.Sqrt(Math.Pow(circle.GetPoint(0, i).X - 1, 2) + Math.Pow(circle.GetPoint(0, i).Y - 2, 2)), 6);
			DRAROVEL_Shape arc = layer.GetShape(3);
			Assert.Equal(3, arc.GetPoint(0, 0).X, 6);
			Assert.Equal(3, arc.GetPoint(0, arc.GetNumPoints() - 1).Y, 6);
			DRAROVEL_Shape text = layer.GetShape(4);
			Assert.Equal(DRAROVEL_ShapeType.gisShapeTypePoint, text.ShapeType);
			Assert.Equal(7, text.GetPoint(0, 0).X);
			Assert.Equal("Hi", Convert.ToString(text.GetField(Strings.ResourceStrings.ResolveString(385608))));
			Assert.Equal(3, layer.GetShape(5).GetNumPoints());
			DRAROVEL_Shape closed = layer.GetShape(6);
			Assert.Equal(4, closed.GetNumPoints());
			Assert.Equal(3, closed.GetPoint(0, 2).Y);
			Assert.Equal(closed.GetPoint(0, 0).X, closed.GetPoint(0, 3).X);
		}

		[Fact]
		public void AnEllipseArcStartsOnItsMajorAxisWhenThatPointsLeft()
		{
			DRAROVEL_Shape arc = new DRAROVEL_LayerVector().CreateShape(DRAROVEL_ShapeType.gisShapeTypeArc);
			arc.AddPart();
			new T_DWG_Object(true).CalculateGisModelEllipse(LorlaRel.NDK.Units.GisDefs.GisPoint3D(0, 0, 0),
				LorlaRel.NDK.Units.GisDefs.GisPoint3D(-2, 0, 0), 0.5, 0, 90, arc);
			Assert.Equal(-2, arc.GetPoint(0, 0).X, 9);
			Assert.Equal(-1, arc.GetPoint(0, arc.GetNumPoints() - 1).Y, 9);
		}

		[Fact]
		public void FaceCornersRunInTheirOwnOrder()
		{
			DRAROVEL_LayerDWG layer = new DRAROVEL_LayerDWG();
			layer.Path = Path.Combine(dir, "face.dwg");
			File.WriteAllBytes(layer.Path, DwgBits.Drawing(                                     // 3DFACE (0,0) (10,0) (10,5) (0,5), no Z
				DwgBits.Entity(28, 42).B(1).B(1).RD(0).RD(0).DD(10).DD(0).DD(10).DD(5).DD(0).DD(5).Tail()));
			layer.Open();

			DRAROVEL_Shape face = layer.GetShape(1);
			Assert.Equal(0, face.GetPoint(0, 0).X);
			Assert.Equal(10, face.GetPoint(0, 1).X);
			Assert.Equal(5, face.GetPoint(0, 2).Y);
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
		public DwgBits RD(double v) { foreach (byte b in BitConverter.GetBytes(v)) RC(b); return this; }
		public DwgBits RawBD(double v) { return BB(0).RD(v); }
		public DwgBits DD(double v) { return BB(3).RD(v); }
		public DwgBits Tail() { return RC(0).RC(0); } // extension dictionary, layer handles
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
			return Drawing(Entity(27, 42).RawBD(x).RawBD(y).BB(2).B(1).B(1).BB(2).Tail()); // location, z 0, thickness 0, extrusion 0,0,1, angle 0
		}

		/// <summary>The common data of an entity of the given type and handle, in model space, colour 1.</summary>
		public static DwgBits Entity(int type, int handle)
		{
			DwgBits e = new DwgBits().RS(100).BB(1).RC(type);   // size, type
			e.RL(0).RC(0x01).RC(handle);                        // size in bits, handle
			e.BB(2);                                            // no extended data
			e.B(0);                                             // no graphic data
			e.BB(2).BB(2).B(1);                                 // model space, no reactors, no links
			e.BB(1).RC(1);                                      // colour 1
			return e.BB(1).BB(0).BB(0).BB(2).RC(0);             // ltype scale 1, flags, visible, weight
		}

		/// <summary>An R2000 drawing holding the given entities, 100 bytes apart, with consecutive handles.</summary>
		public static byte[] Drawing(params DwgBits[] entities)
		{
			byte[] file = new byte[8192];
			Encoding.ASCII.GetBytes("AC1015").CopyTo(file, 0);
			const int obj = 4400, header = 256, classes = 4096, map = 4200;
			// Section locators: number, address, size.
			DwgBits table = new DwgBits().RL(3);
			table.RC(0).RL(header).RL(3000).RC(1).RL(classes).RL(32).RC(2).RL(map).RL(100);
			table.ToBytes().CopyTo(file, 21);
			// The header variables and the classes are zeros (every variable zero, no class).
			// The object map: one page of entries (handle and offset, each as a change from the
			// entry before: modular chars, 7 bits a byte), then an empty page.
			List<byte> page = new List<byte> { 0, 0, 42, (byte)(obj & 127 | 128), (byte)(obj >> 7) };
			for (int i = 0; i < entities.Length; i++)
			{
				if (i > 0)
					page.AddRange(new byte[] { 1, 100 | 128, 0 });
				entities[i].ToBytes().CopyTo(file, obj + 100 * i);
			}
			page[1] = (byte)page.Count;
			page.AddRange(new byte[] { 0, 0, 0, 2, 0, 0 });
			page.CopyTo(file, map);
			return file;
		}
	}
}
