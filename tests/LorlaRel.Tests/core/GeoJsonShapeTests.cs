using LorlaRel.NDK;
using LorlaRel.NDK.Units;
using Xunit;

namespace LorlaRel.Tests
{
	/// <summary>
	/// Shapes made from GeoJSON geometry objects by GisCreateShapeFromJSON and CreateFromJSON.
	/// </summary>
	public class GeoJsonShapeTests
	{
		[Fact]
		public void MultiPolygonGivesOnePolygonWithAPartPerRing()
		{
			DRAROVEL_LayerVector layer = new DRAROVEL_LayerVector();
			string json = "{\"type\": \"MultiPolygon\", \"coordinates\": ["
				+ "[[[0, 0], [0, 10], [10, 10], [10, 0], [0, 0]], [[2, 2], [4, 2], [4, 4], [2, 2]]],"
				+ "[[[20, 20], [20, 30.5], [30, 30], [20, 20]]]]}";

			DRAROVEL_Shape shp = GisGeometryFactory.GisCreateShapeFromJSON(json, null, null, false, 7, layer);

			Assert.Equal(DRAROVEL_ShapeType.gisShapeTypePolygon, shp.ShapeType);
			Assert.Equal(7, shp.Uid);
			Assert.Same(layer, shp.Layer);
			Assert.Equal(3, shp.GetNumParts());
			Assert.Equal(5, shp.GetPartSize(0));
			Assert.Equal(4, shp.GetPartSize(1));
			Assert.Equal(4, shp.GetPartSize(2));
			Assert.Equal(30.5, shp.GetPoint(2, 1).Y);
			Assert.Equal(4, shp.GetPoint(1, 2).X);
		}

		[Fact]
		public void GeometryCollectionGivesAComplexShapeOfItsMembers()
		{
			string json = "{\"type\": \"GeometryCollection\", \"geometries\": ["
				+ "{\"type\": \"MultiPolygon\", \"coordinates\": [[[[0, 0], [0, 1], [1, 1], [0, 0]]]]},"
				+ "{\"type\": \"MultiPolygon\", \"coordinates\": [[[[5, 5], [5, 6], [6, 6], [5, 5]]]]}]}";

			DRAROVEL_Shape shp = GisGeometryFactory.GisCreateShapeFromJSON(json, null, null, false, -1, null);

			DRAROVEL_ShapeComplex complex = Assert.IsType<DRAROVEL_ShapeComplex>(shp);
			Assert.Equal(2, complex.ShapesCount);
			Assert.Equal(DRAROVEL_ShapeType.gisShapeTypePolygon, complex.GetShape(1).ShapeType);
			Assert.Equal(6, complex.GetShape(1).GetPoint(0, 2).X);
		}

		[Fact]
		public void AWkbCollectionWithHeightsGivesAComplexShapeOfItsMembers()
		{
			// GeometryCollection Z (1007) of one Point Z (1001) at 1, 2, 3
			System.Collections.Generic.List<byte> wkb = new System.Collections.Generic.List<byte> { 1 };
			wkb.AddRange(System.BitConverter.GetBytes(1007));
			wkb.AddRange(System.BitConverter.GetBytes(1));
			wkb.Add(1);
			wkb.AddRange(System.BitConverter.GetBytes(1001));
			foreach (double v in new[] { 1.0, 2.0, 3.0 })
				wkb.AddRange(System.BitConverter.GetBytes(v));

			DRAROVEL_Shape shp = GisGeometryFactory.GisCreateShapeFromWKB(wkb.ToArray(), wkb.Count);

			DRAROVEL_ShapeComplex complex = Assert.IsType<DRAROVEL_ShapeComplex>(shp);
			Assert.Equal(1, complex.ShapesCount);
			Assert.Equal(2, complex.GetShape(0).GetPoint(0, 0).Y);
		}

		[Fact]
		public void TrueFalseAndNullEndWhereTheirLastLetterIs()
		{
			string json = "{\"a\": true, \"b\": null, \"c\": false, \"type\": \"MultiPolygon\", "
				+ "\"coordinates\": [[[[0, 0], [0, 1], [1, 1], [0, 0]]]]}";

			DRAROVEL_Shape shp = GisGeometryFactory.GisCreateShapeFromJSON(json, null, null, false, -1, null);

			Assert.Equal(DRAROVEL_ShapeType.gisShapeTypePolygon, shp.ShapeType);
			Assert.Equal(4, shp.GetPartSize(0));
		}

		[Fact]
		public void AnExponentWithACapitalEScalesTheCoordinate()
		{
			string json = "{\"type\": \"MultiPolygon\", \"coordinates\": [[[[0, 0], [0, 1.5E2], [1, 1], [0, 0]]]]}";

			DRAROVEL_Shape shp = GisGeometryFactory.GisCreateShapeFromJSON(json, null, null, false, -1, null);

			Assert.Equal(150, shp.GetPoint(0, 1).Y);
		}

		[Fact]
		public void AnUnknownTypeRaisesAndTheShortFormGivesNull()
		{
			DRAROVEL_LayerVector layer = new DRAROVEL_LayerVector();
			DRAROVEL_Shape shp = layer.CreateShape(DRAROVEL_ShapeType.gisShapeTypePoint);
			string json = "{\"type\": \"Circle\", \"coordinates\": [1, 2]}";

			Assert.Throws<EGIS_Exception>(() => shp.CreateFromJSON(json));
			Assert.Throws<EGIS_Exception>(() => shp.CreateFromJSON("[1, 2]"));
			Assert.Null(GisGeometryFactory.GisCreateShapeFromJSON(json));
		}
	}
}
