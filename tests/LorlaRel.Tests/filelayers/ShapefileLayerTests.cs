using System;
using System.IO;
using System.Text;
using LorlaRel.NDK;
using Xunit;

namespace LorlaRel.Tests
{
	/// <summary>
	/// The shapefile layer reads a .shp/.dbf pair written here into a temporary folder.
	/// </summary>
	public class ShapefileLayerTests : IDisposable
	{
		private readonly string dir = Path.Combine(Path.GetTempPath(), "shp-" + Guid.NewGuid().ToString("N"));

		public ShapefileLayerTests() { Directory.CreateDirectory(dir); }
		public void Dispose() { try { Directory.Delete(dir, true); } catch (IOException) { } }

		private static void BE(BinaryWriter w, int v)
		{
			w.Write((byte)(v >> 24)); w.Write((byte)(v >> 16)); w.Write((byte)(v >> 8)); w.Write((byte)v);
		}

		private static byte[] PointRecord(int number, double x, double y)
		{
			MemoryStream m = new MemoryStream(); BinaryWriter w = new BinaryWriter(m);
			BE(w, number); BE(w, 10); // 20 bytes of content
			w.Write(1); w.Write(x); w.Write(y);
			return m.ToArray();
		}

		private static byte[] PolygonRecord(int number, double[][] ring)
		{
			MemoryStream c = new MemoryStream(); BinaryWriter w = new BinaryWriter(c);
			w.Write(5);
			w.Write(0.0); w.Write(0.0); w.Write(10.0); w.Write(10.0);
			w.Write(1); w.Write(ring.Length); w.Write(0);
			foreach (double[] p in ring) { w.Write(p[0]); w.Write(p[1]); }
			byte[] content = c.ToArray();
			MemoryStream m = new MemoryStream(); BinaryWriter r = new BinaryWriter(m);
			BE(r, number); BE(r, content.Length / 2); r.Write(content);
			return m.ToArray();
		}

		/// <summary>A record of shape type code <paramref name="type"/> whose content after the code is <paramref name="values"/>.</summary>
		private static byte[] Record(int number, int type, params double[] values)
		{
			MemoryStream m = new MemoryStream(); BinaryWriter w = new BinaryWriter(m);
			BE(w, number); BE(w, (4 + values.Length * 8) / 2);
			w.Write(type);
			foreach (double v in values) w.Write(v);
			return m.ToArray();
		}

		private static readonly double[][] Square = { new[] { 0.0, 0.0 }, new[] { 0.0, 10.0 }, new[] { 10.0, 10.0 }, new[] { 0.0, 0.0 } };

		private string WriteFiles()
		{
			return WriteFiles(5, new[] { PointRecord(1, 1.5, 2.5), PolygonRecord(2, Square), PointRecord(3, -4.0, 8.0) },
				new[] { " Alpha        120", " Square       -  ", " Gamma         30" });
		}

		/// <summary>towns.shp of the records and, unless rows is null, towns.dbf (NAME C(10), POP N(6,0)) of the rows.</summary>
		private string WriteFiles(int fileType, byte[][] records, string[] rows)
		{
			MemoryStream body = new MemoryStream();
			foreach (byte[] rec in records)
				body.Write(rec, 0, rec.Length);
			MemoryStream file = new MemoryStream(); BinaryWriter w = new BinaryWriter(file);
			BE(w, 9994); for (int i = 0; i < 5; i++) BE(w, 0);
			BE(w, (int)((100 + body.Length) / 2));
			w.Write(1000); w.Write(fileType);
			for (int i = 0; i < 8; i++) w.Write(0.0);
			w.Write(body.ToArray());
			string shp = Path.Combine(dir, "towns.shp");
			File.WriteAllBytes(shp, file.ToArray());
			if (rows == null)
				return shp;

			// dBASE table: NAME C(10), POP N(6,0); a row starts with its deletion flag.
			MemoryStream d = new MemoryStream(); BinaryWriter dw = new BinaryWriter(d);
			dw.Write((byte)3); dw.Write((byte)120); dw.Write((byte)1); dw.Write((byte)1);
			dw.Write(rows.Length); dw.Write((short)(32 + 2 * 32 + 1)); dw.Write((short)(1 + 10 + 6));
			dw.Write(new byte[20]);
			foreach (var f in new[] { Tuple.Create("NAME", 'C', 10), Tuple.Create("POP", 'N', 6) })
			{
				byte[] name = new byte[11]; Encoding.ASCII.GetBytes(f.Item1).CopyTo(name, 0);
				dw.Write(name); dw.Write((byte)f.Item2); dw.Write(new byte[4]);
				dw.Write((byte)f.Item3); dw.Write((byte)0); dw.Write(new byte[14]);
			}
			dw.Write((byte)0x0D);
			foreach (string row in rows)
				dw.Write(Encoding.ASCII.GetBytes(row));
			dw.Write((byte)0x1A);
			File.WriteAllBytes(Path.Combine(dir, "towns.dbf"), d.ToArray());
			return shp;
		}

		[Fact]
		public void ReadsShapesAndTheirAttributes()
		{
			DRAROVEL_LayerSHP layer = new DRAROVEL_LayerSHP();
			layer.Path = WriteFiles();
			layer.Open();

			Assert.Equal(3, layer.Items.Count);
			DRAROVEL_Shape first = layer.GetShape(1);
			Assert.Equal(1.5, first.GetPoint(0, 0).X);
			Assert.Equal(2.5, first.GetPoint(0, 0).Y);
			Assert.Equal("Alpha", Convert.ToString(first.GetField("NAME")));
			Assert.Equal(120.0, Convert.ToDouble(first.GetField("POP")));

			DRAROVEL_Shape polygon = layer.GetShape(2);
			Assert.Equal(1, polygon.GetNumParts());
			Assert.Equal(4, polygon.GetNumPoints());
			Assert.Equal(10.0, polygon.GetPoint(0, 2).X);

			Assert.Equal(-4.0, layer.GetShape(3).GetPoint(0, 0).X);
			Assert.Equal("Gamma", Convert.ToString(layer.GetShape(3).GetField("NAME")));
		}

		private static DRAROVEL_LayerSHP Open(string path)
		{
			DRAROVEL_LayerSHP layer = new DRAROVEL_LayerSHP();
			layer.Path = path;
			layer.Open();
			return layer;
		}

		private static readonly string[] FourRows = { " Alpha        120", " Beta          20", "*Gamma         30", " Delta         40" };

		[Fact]
		public void ARowMarkedDeletedDeletesItsShape()
		{
			DRAROVEL_LayerSHP layer = Open(WriteFiles(1, new[] { PointRecord(1, 1, 1), PointRecord(2, 2, 2), PointRecord(3, 3, 3), PointRecord(4, 4, 4) }, FourRows));

			Assert.True(layer.GetShape(3).IsDeleted);
			Assert.False(layer.GetShape(4).IsDeleted);
			Assert.Equal("Delta", Convert.ToString(layer.GetShape(4).GetField("NAME")));
		}

		[Fact]
		public void APointMKeepsItsMeasure()
		{
			DRAROVEL_Shape point = Open(WriteFiles(21, new[] { Record(1, 21, 1.5, 2.5, 99) }, null)).GetShape(1);

			Assert.Equal(DRAROVEL_DimensionType.gisDimensionTypeM, point.Dimension);
			Assert.Equal(2.5, point.GetPoint3D(0, 0).Y);
			Assert.Equal(99, point.GetPoint3D(0, 0).M);
		}

		[Fact]
		public void ANullRecordKeepsItsPlaceAndRow()
		{
			DRAROVEL_LayerSHP layer = Open(WriteFiles(5, new[] { PolygonRecord(1, Square), PolygonRecord(2, Square), Record(3, 0), PolygonRecord(4, Square) }, FourRows));

			Assert.Equal(4, layer.Items.Count);
			Assert.True(layer.GetShape(3).IsEmpty);
			Assert.Equal("Gamma", Convert.ToString(layer.GetShape(3).GetField("NAME")));
			Assert.Equal(4, layer.GetShape(4).GetNumPoints());
			Assert.Equal("Delta", Convert.ToString(layer.GetShape(4).GetField("NAME")));
		}

		[Fact]
		public void RevertAllAndRevertPutTheShapesBackAsTheFileHoldsThem()
		{
			DRAROVEL_LayerSHP layer = new DRAROVEL_LayerSHP();
			layer.Path = WriteFiles();
			layer.Open();
			Assert.False(layer.GetShape(1).IsNewShape);
			layer.GetShape(1).MakeEditable().SetField("NAME", "chg");
			layer.GetShape(3).Delete();
			layer.CreateShape(DRAROVEL_ShapeType.gisShapeTypePoint);

			layer.RevertAll();

			Assert.Equal(3, layer.Items.Count);
			Assert.Equal("Alpha", Convert.ToString(layer.GetShape(1).GetField("NAME")));
			Assert.False(layer.GetShape(3).IsDeleted);
			Assert.False(layer.MustSave());

			// Revert puts back one shape; an added shape, which the file doesn't hold, stays
			layer.GetShape(1).MakeEditable().SetField("NAME", "chg");
			layer.Revert(1);
			Assert.Equal("Alpha", Convert.ToString(layer.GetShape(1).GetField("NAME")));
			Assert.Equal(1.5, layer.GetShape(1).GetPoint(0, 0).X);
			Assert.False(layer.MustSave());
			layer.GetShape(1).MakeEditable().SetField("NAME", "chg");
			int added = layer.CreateShape(DRAROVEL_ShapeType.gisShapeTypePoint).Uid;
			layer.Revert(1);
			layer.Revert(added);
			Assert.Equal("Alpha", Convert.ToString(layer.GetShape(1).GetField("NAME")));
			Assert.NotNull(layer.GetShape(added));
			Assert.True(layer.MustSave());
		}

		[Fact]
		public void TextBecomesANumberAfterALayerOpensWithItsConfig()
		{
			DRAROVEL_LayerSHP layer = new DRAROVEL_LayerSHP();
			layer.Path = WriteFiles();
			layer.Open();
			DRAROVEL_LayerVector values = new DRAROVEL_LayerVector();
			values.Open();
			values.AddField("VAL", DRAROVEL_FieldType.gisFieldTypeNumber, 10, 2);
			DRAROVEL_Shape shape = values.CreateShape(DRAROVEL_ShapeType.gisShapeTypePoint);

			shape.SetField("VAL", "12.5");

			Assert.Equal(12.5, Convert.ToDouble(shape.GetField("VAL")));
			Assert.Equal(3.25, LorlaRel.NDK.Units.GisDefs.DotStrToFloat("3.25"));
		}

		[Fact]
		public void AFileWithoutTheShapefileCodeIsRejected()
		{
			string bad = Path.Combine(dir, "bad.shp");
			File.WriteAllBytes(bad, new byte[120]);
			DRAROVEL_LayerSHP layer = new DRAROVEL_LayerSHP();
			layer.Path = bad;
			Assert.Throws<EGIS_Exception>(() => layer.Open());
		}

		[Fact]
		public void DbfValuesAreTypedByFieldKind()
		{
			var number = new DRAROVEL_LayerSHP.DbfTable.Field { Type = DRAROVEL_FieldType.gisFieldTypeFloat };
			var flag = new DRAROVEL_LayerSHP.DbfTable.Field { Type = DRAROVEL_FieldType.gisFieldTypeBoolean };
			var date = new DRAROVEL_LayerSHP.DbfTable.Field { Type = DRAROVEL_FieldType.gisFieldTypeDate };
			Assert.Equal(12.25, DRAROVEL_LayerSHP.DbfTable.ParseValue(number, "12.25"));
			Assert.Equal(true, DRAROVEL_LayerSHP.DbfTable.ParseValue(flag, "T"));
			Assert.Equal(new DateTime(2020, 2, 29), DRAROVEL_LayerSHP.DbfTable.ParseValue(date, "20200229"));
			Assert.Null(DRAROVEL_LayerSHP.DbfTable.ParseValue(number, ""));
		}
	}
}
