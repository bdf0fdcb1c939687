using System;
using System.IO;
using LorlaRel.NDK;
using LorlaRel.NDK.Units;
using Xunit;

namespace LorlaRel.Tests
{
	/// <summary>
	/// Shapefile and GeoJSON layers written from an in-memory layer (ImportLayer) and from their
	/// own edits (SaveAll), then read back by a fresh layer of the same class.
	/// </summary>
	public class VectorWriteTests : IDisposable
	{
		private readonly string dir = Path.Combine(Path.GetTempPath(), "vw-" + Guid.NewGuid().ToString("N"));

		public VectorWriteTests() { Directory.CreateDirectory(dir); }
		public void Dispose() { try { Directory.Delete(dir, true); } catch (IOException) { } }

		private static DRAROVEL_Shape Add(DRAROVEL_LayerVector layer, DRAROVEL_ShapeType type, string name, int pop, params double[] xy)
		{
			DRAROVEL_Shape shape = layer.CreateShape(type);
			shape.AddPart();
			for (int i = 0; i < xy.Length; i += 2)
				shape.AddPoint(GisDefs.GisPoint(xy[i], xy[i + 1]));
			shape.SetField("NAME", name);
			shape.SetField("POP", pop);
			return shape;
		}

		/// <summary>Fields NAME C10 and POP N6; a point, a line and a square.</summary>
		private static DRAROVEL_LayerVector Source()
		{
			DRAROVEL_LayerVector src = new DRAROVEL_LayerVector();
			src.Open();
			src.AddField("NAME", DRAROVEL_FieldType.gisFieldTypeString, 10, 0);
			src.AddField("POP", DRAROVEL_FieldType.gisFieldTypeNumber, 6, 0);
			Add(src, DRAROVEL_ShapeType.gisShapeTypePoint, "Alpha", 120, 1.5, 2.5);
			Add(src, DRAROVEL_ShapeType.gisShapeTypeArc, "Road", 7, 0, 0, 5, 5, 10, 0);
			Add(src, DRAROVEL_ShapeType.gisShapeTypePolygon, "Square", 42, 0, 0, 0, 4, 4, 4, 4, 0, 0, 0);
			return src;
		}

		private static T Reopen<T>(string path) where T : DRAROVEL_LayerVector, new()
		{
			T layer = new T();
			layer.Path = path;
			layer.Open();
			return layer;
		}

		private static void AssertShape(DRAROVEL_Shape shape, string name, double pop, params double[] xy)
		{
			Assert.Equal(name, Convert.ToString(shape.GetField("NAME")));
			Assert.Equal(pop, Convert.ToDouble(shape.GetField("POP")));
			Assert.Equal(xy.Length / 2, shape.GetNumPoints());
			for (int i = 0; i < xy.Length; i += 2)
			{
				Assert.Equal(xy[i], shape.GetPoint(0, i / 2).X);
				Assert.Equal(xy[i + 1], shape.GetPoint(0, i / 2).Y);
			}
		}

		[Fact]
		public void ShapefileIsWrittenAndItsEditsAreSaved()
		{
			DRAROVEL_LayerSHP shp = new DRAROVEL_LayerSHP();
			shp.Path = Path.Combine(dir, "squares.shp");
			shp.ImportLayer(Source(), GisDefs.GisWholeWorld(), DRAROVEL_ShapeType.gisShapeTypePolygon, "", false);

			DRAROVEL_LayerSHP back = Reopen<DRAROVEL_LayerSHP>(shp.Path);
			Assert.Equal(1, back.Items.Count);
			Assert.Equal(DRAROVEL_ShapeType.gisShapeTypePolygon, back.GetShape(1).ShapeType);
			AssertShape(back.GetShape(1), "Square", 42, 0, 0, 0, 4, 4, 4, 4, 0, 0, 0);
			Assert.Equal(100 + 8, new FileInfo(Path.ChangeExtension(shp.Path, ".shx")).Length);

			// A changed field, an added and a deleted shape.
			back.GetShape(1).SetField("POP", 43);
			Add(back, DRAROVEL_ShapeType.gisShapeTypePolygon, "Small", 1, 5, 5, 5, 6, 6, 6, 5, 5);
			back.SaveAll();
			DRAROVEL_LayerSHP edited = Reopen<DRAROVEL_LayerSHP>(shp.Path);
			Assert.Equal(2, edited.Items.Count);
			AssertShape(edited.GetShape(1), "Square", 43, 0, 0, 0, 4, 4, 4, 4, 0, 0, 0);
			AssertShape(edited.GetShape(2), "Small", 1, 5, 5, 5, 6, 6, 6, 5, 5);

			edited.GetShape(1).Delete();
			edited.SaveAll();
			DRAROVEL_LayerSHP deleted = Reopen<DRAROVEL_LayerSHP>(shp.Path);
			Assert.Equal(1, deleted.Items.Count);
			AssertShape(deleted.GetShape(1), "Small", 1, 5, 5, 5, 6, 6, 6, 5, 5);
		}

		[Fact]
		public void AShapefileKeepsTheTypeOfItsFirstShape()
		{
			DRAROVEL_LayerSHP shp = new DRAROVEL_LayerSHP();
			shp.Path = Path.Combine(dir, "mixed.shp");
			shp.ImportLayer(Source(), GisDefs.GisWholeWorld(), DRAROVEL_ShapeType.gisShapeTypeUnknown, "", false);

			DRAROVEL_LayerSHP back = Reopen<DRAROVEL_LayerSHP>(shp.Path);
			Assert.Equal(1, back.Items.Count);
			Assert.Equal(DRAROVEL_ShapeType.gisShapeTypePoint, back.GetShape(1).ShapeType);
			AssertShape(back.GetShape(1), "Alpha", 120, 1.5, 2.5);
		}

		[Fact]
		public void ANumberLeftUnsetIsSavedBlank()
		{
			DRAROVEL_LayerSHP shp = new DRAROVEL_LayerSHP();
			shp.Path = Path.Combine(dir, "unset.shp");
			shp.ImportLayer(Source(), GisDefs.GisWholeWorld(), DRAROVEL_ShapeType.gisShapeTypeArc, "", false);
			DRAROVEL_LayerSHP back = Reopen<DRAROVEL_LayerSHP>(shp.Path);
			Add(back, DRAROVEL_ShapeType.gisShapeTypeArc, "Lane", 8, 1, 1, 2, 2);
			back.AddField("NUM2", DRAROVEL_FieldType.gisFieldTypeNumber, 6, 0);
			back.GetShape(1).SetField("NUM2", 42);

			back.SaveData();

			DRAROVEL_LayerSHP saved = Reopen<DRAROVEL_LayerSHP>(shp.Path);
			Assert.Equal(42, Convert.ToInt32(saved.GetShape(1).GetFieldEx("NUM2")));
			object unset = saved.GetShape(2).GetFieldEx("NUM2");
			Assert.True(Borland.Vcl.Units.Variants.VarIsNull(unset) || Borland.Vcl.Units.Variants.VarIsEmpty(unset));
		}

		[Fact]
		public void AShapefileOfZLinesKeepsPartsAndHeights()
		{
			DRAROVEL_LayerVector src = new DRAROVEL_LayerVector();
			src.Open();
			DRAROVEL_Shape line = src.CreateShape(DRAROVEL_ShapeType.gisShapeTypeArc, DRAROVEL_DimensionType.gisDimensionTypeZ);
			line.AddPart();
			line.AddPoint3D(GisDefs.GisPoint3D(0, 0, 7));
			line.AddPoint3D(GisDefs.GisPoint3D(1, 1, 8));
			line.AddPart();
			line.AddPoint3D(GisDefs.GisPoint3D(5, 5, 9));
			line.AddPoint3D(GisDefs.GisPoint3D(6, 5, 10));
			DRAROVEL_LayerSHP shp = new DRAROVEL_LayerSHP();
			shp.Path = Path.Combine(dir, "z.shp");
			shp.ImportLayer(src, GisDefs.GisWholeWorld(), DRAROVEL_ShapeType.gisShapeTypeArc, "", false);

			DRAROVEL_Shape back = Reopen<DRAROVEL_LayerSHP>(shp.Path).GetShape(1);
			Assert.Equal(DRAROVEL_DimensionType.gisDimensionTypeZ, back.Dimension);
			Assert.Equal(2, back.GetNumParts());
			Assert.Equal(6, back.GetPoint3D(1, 1).X);
			Assert.Equal(10, back.GetPoint3D(1, 1).Z);
			Assert.Equal(7, back.GetPoint3D(0, 0).Z);
		}

		[Fact]
		public void GeoJsonIsWrittenAndReadBack()
		{
			// Lines only: points and polygons export through hidden format strings.
			DRAROVEL_LayerJSON json = new DRAROVEL_LayerJSON();
			json.Path = Path.Combine(dir, "roads.json");
			json.ImportLayer(Source(), GisDefs.GisWholeWorld(), DRAROVEL_ShapeType.gisShapeTypeArc, "", false);

			DRAROVEL_LayerJSON back = Reopen<DRAROVEL_LayerJSON>(json.Path);
			Assert.Equal(1, back.Items.Count);
			AssertShape(back.GetShape(1), "Road", 7, 0, 0, 5, 5, 10, 0);

			back.GetShape(1).SetField("NAME", "Lane \"A\"");
			back.SaveAll();
			AssertShape(Reopen<DRAROVEL_LayerJSON>(json.Path).GetShape(1), "Lane \"A\"", 7, 0, 0, 5, 5, 10, 0);
		}

		[Fact]
		public void AMissingFieldHasNoFieldInfo()
		{
			DRAROVEL_LayerVector layer = Source();
			Assert.Null(layer.FieldInfo(layer.FindField("AREA")));
			Assert.Equal("POP", layer.FieldInfo(layer.FindField("pop")).NewName);
		}
	}
}
