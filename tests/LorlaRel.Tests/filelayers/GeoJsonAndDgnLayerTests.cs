using System;
using System.IO;
using LorlaRel.NDK;
using Xunit;

namespace LorlaRel.Tests
{
	public class GeoJsonAndDgnLayerTests : IDisposable
	{
		private readonly string dir = Path.Combine(Path.GetTempPath(), "gj-" + Guid.NewGuid().ToString("N"));

		public GeoJsonAndDgnLayerTests() { Directory.CreateDirectory(dir); }
		public void Dispose() { try { Directory.Delete(dir, true); } catch (IOException) { } }

		[Fact]
		public void GeoJsonFeaturesBecomeShapesWithProperties()
		{
			string path = Path.Combine(dir, "places.json");
			File.WriteAllText(path,
				"{\"type\":\"FeatureCollection\",\"features\":[" +
				"{\"type\":\"Feature\",\"geometry\":{\"type\":\"Point\",\"coordinates\":[10.5,-3]},\"properties\":{\"name\":\"A\",\"pop\":12,\"big\":true}}," +
				"{\"type\":\"Feature\",\"geometry\":{\"type\":\"LineString\",\"coordinates\":[[0,0],[1,1],[2,0]]},\"properties\":{\"name\":\"road\",\"pop\":null}}," +
				"{\"type\":\"Feature\",\"geometry\":{\"type\":\"Polygon\",\"coordinates\":[[[0,0],[4,0],[4,4],[0,0]],[[1,1],[2,1],[2,2],[1,1]]]},\"properties\":{}}" +
				"]}");
			DRAROVEL_LayerJSON layer = new DRAROVEL_LayerJSON();
			layer.Path = path;
			layer.Open();

			Assert.Equal(3, layer.Items.Count);
			DRAROVEL_Shape point = layer.GetShape(1);
			Assert.Equal(10.5, point.GetPoint(0, 0).X);
			Assert.Equal(-3, point.GetPoint(0, 0).Y);
			Assert.Equal("A", Convert.ToString(point.GetField("name")));
			Assert.Equal(12.0, Convert.ToDouble(point.GetField("pop")));

			Assert.Equal(3, layer.GetShape(2).GetNumPoints());
			Assert.Equal(2, layer.GetShape(3).GetNumParts());
		}

		[Fact]
		public void JsonFileIsGivenTheJsonLayer()
		{
			// how a program opens a file, or makes the layer to save one as
			Assert.IsType<DRAROVEL_LayerJSON>(LorlaRel.NDK.Units.GisRegistredLayers.GisCreateLayer("json", Path.Combine(dir, "places.json")));
		}

		private DRAROVEL_LayerJSON OpenFeatures(string features)
		{
			string path = Path.Combine(dir, "features.json");
			File.WriteAllText(path, "{\"type\":\"FeatureCollection\",\"features\":[" + features + "]}");
			DRAROVEL_LayerJSON layer = new DRAROVEL_LayerJSON();
			layer.Path = path;
			layer.Open();
			return layer;
		}

		[Fact]
		public void AFeatureWithoutGeometryIsAnEmptyShapeWithItsProperties()
		{
			DRAROVEL_LayerJSON layer = OpenFeatures(
				"{\"type\":\"Feature\",\"geometry\":null,\"properties\":{\"name\":\"none\"}}," +
				"{\"type\":\"Feature\",\"geometry\":{\"type\":\"Point\",\"coordinates\":[1,2]},\"properties\":{\"name\":\"B\"}}");

			Assert.Equal(2, layer.Items.Count);
			Assert.True(layer.GetShape(1).IsEmpty);
			Assert.Equal("none", Convert.ToString(layer.GetShape(1).GetField("name")));
			Assert.Equal("B", Convert.ToString(layer.GetShape(2).GetField("name")));
		}

		[Fact]
		public void NestedPropertiesKeepTheirJsonText()
		{
			DRAROVEL_LayerJSON layer = OpenFeatures(
				"{\"type\":\"Feature\",\"geometry\":{\"type\":\"Point\",\"coordinates\":[1,2]},\"properties\":{\"o\":{\"a\":1,\"s\":\"t\",\"n\":null},\"l\":[1,\"x\"]}}");

			Assert.Equal("{\"a\":1,\"s\":\"t\",\"n\":null}", Convert.ToString(layer.GetShape(1).GetField("o")));
			Assert.Equal("[1,\"x\"]", Convert.ToString(layer.GetShape(1).GetField("l")));
		}

		[Fact]
		public void VaxNumbersAreDecoded()
		{
			// VAX D-float 1.0: exponent 129, no fraction bits; words stored low byte first.
			Assert.Equal(1.0, DRAROVEL_LayerDGN.VaxDouble(new byte[] { 0x80, 0x40, 0, 0, 0, 0, 0, 0 }, 0));
			// -2.5 = -0.625 * 2^2: exponent 130, fraction .01 (after the hidden bit).
			Assert.Equal(-2.5, DRAROVEL_LayerDGN.VaxDouble(new byte[] { 0x20, 0xC1, 0, 0, 0, 0, 0, 0 }, 0));
			// 32-bit values: high word first, each word little-endian.
			Assert.Equal(0x00010002, DRAROVEL_LayerDGN.Int32ME(new byte[] { 0x01, 0x00, 0x02, 0x00 }, 0));
		}

		private static void PutInt32ME(byte[] b, int p, int v)
		{
			b[p + 1] = (byte)(v >> 24); b[p] = (byte)(v >> 16); b[p + 3] = (byte)(v >> 8); b[p + 2] = (byte)v;
		}

		[Fact]
		public void DgnLineIsReadInMasterUnits()
		{
			// Control block (type 9): 2D, 10 sub units per master, 100 UORs per sub unit, origin 0.
			byte[] tcb = new byte[1536];
			tcb[0] = 8; tcb[1] = 9;
			BitConverter.GetBytes((ushort)(tcb.Length / 2 - 2)).CopyTo(tcb, 2);
			PutInt32ME(tcb, 1112, 10);
			PutInt32ME(tcb, 1116, 100);
			// Line (type 3) on level 5, colour 7, from (1000,2000) to (3000,-4000) UORs.
			byte[] line = new byte[52];
			line[0] = 5; line[1] = 3;
			BitConverter.GetBytes((ushort)(line.Length / 2 - 2)).CopyTo(line, 2);
			line[35] = 7;
			PutInt32ME(line, 36, 1000); PutInt32ME(line, 40, 2000);
			PutInt32ME(line, 44, 3000); PutInt32ME(line, 48, -4000);
			string path = Path.Combine(dir, "plan.dgn");
			using (FileStream f = File.Create(path))
			{
				f.Write(tcb, 0, tcb.Length);
				f.Write(line, 0, line.Length);
				f.Write(new byte[] { 0xFF, 0xFF }, 0, 2);
			}

			DRAROVEL_LayerDGN layer = new DRAROVEL_LayerDGN();
			layer.Path = path;
			layer.Open();

			Assert.Equal(1, layer.Items.Count);
			DRAROVEL_Shape shape = layer.GetShape(1);
			Assert.Equal(1.0, shape.GetPoint(0, 0).X, 9);
			Assert.Equal(2.0, shape.GetPoint(0, 0).Y, 9);
			Assert.Equal(-4.0, shape.GetPoint(0, 1).Y, 9);
			Assert.Equal(5.0, Convert.ToDouble(shape.GetField("LEVEL")));
			Assert.Equal(7.0, Convert.ToDouble(shape.GetField("COLOR")));
		}

		private static void PutVax(byte[] b, int p, double v)
		{
			// IEEE 1.f * 2^(e-1023) is VAX 0.1f * 2^(e-894-128); the fraction gains 3 bits.
			long bits = BitConverter.DoubleToInt64Bits(v);
			ulong fraction = ((ulong)bits & 0xFFFFFFFFFFFFFUL) << 3;
			PutInt32ME(b, p, (int)((ulong)bits >> 63 << 31 | (ulong)(((bits >> 52) & 0x7FF) - 894) << 23 | fraction >> 32));
			PutInt32ME(b, p + 4, (int)(uint)fraction);
		}

		/// <summary>An element of the given type and size (in bytes); a component of a complex element when complex.</summary>
		private static byte[] Element(int type, int size, bool complex = false)
		{
			byte[] e = new byte[size];
			e[0] = (byte)(complex ? 0x81 : 1); e[1] = (byte)type;
			BitConverter.GetBytes((ushort)(size / 2 - 2)).CopyTo(e, 2);
			return e;
		}

		/// <summary>A line string component (type 4) through the given UOR coordinates (2D).</summary>
		private static byte[] LineString(bool complex, params int[] xy)
		{
			byte[] e = Element(4, 38 + xy.Length * 4, complex);
			e[36] = (byte)(xy.Length / 2);
			for (int i = 0; i < xy.Length; i++)
				PutInt32ME(e, 38 + i * 4, xy[i]);
			return e;
		}

		/// <summary>Opens a design file of a control block (1 UOR a master unit) and the given elements.</summary>
		private DRAROVEL_LayerDGN OpenDgn(bool is3D, params byte[][] elements)
		{
			byte[] tcb = Element(9, 1536);
			tcb[0] = 8;
			tcb[1214] = (byte)(is3D ? 0x40 : 0);
			string path = Path.Combine(dir, "design.dgn");
			using (FileStream f = File.Create(path))
			{
				f.Write(tcb, 0, tcb.Length);
				foreach (byte[] e in elements)
					f.Write(e, 0, e.Length);
				f.Write(new byte[] { 0xFF, 0xFF }, 0, 2);
			}
			DRAROVEL_LayerDGN layer = new DRAROVEL_LayerDGN();
			layer.Path = path;
			layer.Open();
			return layer;
		}

		/// <summary>A 2D arc (type 16) of radius 5 about (60,60) from 0 degrees with the given sweep word.</summary>
		private static byte[] Arc(uint sweep)
		{
			byte[] arc = Element(16, 80);
			PutInt32ME(arc, 40, (int)sweep);
			PutVax(arc, 44, 5); PutVax(arc, 52, 5);
			PutVax(arc, 64, 60); PutVax(arc, 72, 60);
			return arc;
		}

		[Fact]
		public void DgnArcSweepIsSignAndMagnitudeAndZeroIsAFullCircle()
		{
			DRAROVEL_LayerDGN layer = OpenDgn(false, Arc(0x80000000u | 32400000), Arc(0));

			DRAROVEL_Shape clockwise = layer.GetShape(1);
			Assert.Equal(91, clockwise.GetNumPoints());
			Assert.Equal(65, clockwise.GetPoint(0, 0).X, 9);
			Assert.Equal(60 - 5 * Math.Sin(Math.PI / 4), clockwise.GetPoint(0, 45).Y, 9);
			Assert.Equal(60, clockwise.GetPoint(0, 90).X, 9);
			Assert.Equal(55, clockwise.GetPoint(0, 90).Y, 9);
			DRAROVEL_Shape circle = layer.GetShape(2);
			Assert.Equal(361, circle.GetNumPoints());
			Assert.Equal(55, circle.GetPoint(0, 180).X, 9);
			Assert.Equal(65, circle.GetPoint(0, 360).X, 9);
		}

		[Fact]
		public void DgnComplexChainAndShapeJoinTheirComponents()
		{
			byte[] chain = Element(12, 40), shape = Element(14, 40);
			chain[38] = 2; shape[38] = 2;
			DRAROVEL_LayerDGN layer = OpenDgn(false,
				chain, LineString(true, 0, 0, 1, 0), LineString(true, 1, 0, 1, 1),
				shape, LineString(true, 0, 0, 2, 0, 2, 2), LineString(true, 2, 2, 0, 2, 0, 0),
				LineString(false, 5, 5, 6, 6));

			Assert.Equal(3, layer.Items.Count);
			DRAROVEL_Shape line = layer.GetShape(1);
			Assert.Equal(DRAROVEL_ShapeType.gisShapeTypeArc, line.ShapeType);
			Assert.Equal(3, line.GetNumPoints());
			Assert.Equal(1, line.GetPoint(0, 2).Y);
			Assert.Equal(12.0, Convert.ToDouble(line.GetField("TYPE")));
			DRAROVEL_Shape polygon = layer.GetShape(2);
			Assert.Equal(DRAROVEL_ShapeType.gisShapeTypePolygon, polygon.ShapeType);
			Assert.Equal(5, polygon.GetNumPoints());
			Assert.Equal(2, layer.GetShape(3).GetNumPoints());
		}

		[Fact]
		public void Dgn3DEllipseIsTurnedByItsQuaternion()
		{
			// Ellipse (type 15, 3D): axes 4 and 2, quaternion of a 90 degree turn, origin (10,20,30).
			byte[] ellipse = Element(15, 92);
			PutVax(ellipse, 36, 4); PutVax(ellipse, 44, 2);
			PutInt32ME(ellipse, 52, (int)(Math.Cos(-Math.PI / 4) * int.MaxValue));
			PutInt32ME(ellipse, 64, (int)(Math.Sin(-Math.PI / 4) * int.MaxValue));
			PutVax(ellipse, 68, 10); PutVax(ellipse, 76, 20); PutVax(ellipse, 84, 30);
			DRAROVEL_LayerDGN layer = OpenDgn(true, ellipse);

			Assert.Equal(1, layer.Items.Count);
			DRAROVEL_Shape shape = layer.GetShape(1);
			Assert.Equal(DRAROVEL_ShapeType.gisShapeTypePolygon, shape.ShapeType);
			Assert.Equal(10, shape.GetPoint3D(0, 0).X, 6);
			Assert.Equal(24, shape.GetPoint3D(0, 0).Y, 6);
			Assert.Equal(30, shape.GetPoint3D(0, 0).Z, 6);
			Assert.Equal(8, shape.GetPoint3D(0, 90).X, 6);
			Assert.Equal(20, shape.GetPoint3D(0, 90).Y, 6);
		}
	}
}
