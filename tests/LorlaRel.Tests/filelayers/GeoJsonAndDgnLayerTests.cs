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
	}
}
