using LorlaRel.NDK;
using LorlaRel.NDK.Units;
using Xunit;

namespace LorlaRel.Tests
{
	public class TriangulationTests
	{
		private static void rectangle(DRAROVEL_LayerVector _layer, double _xmin, double _ymin, double _xmax, double _ymax)
		{
			DRAROVEL_Shape shp = _layer.CreateShape(DRAROVEL_ShapeType.gisShapeTypePolygon);
			shp.Lock(DRAROVEL_Lock.gisLockExtent);
			shp.AddPart();
			shp.AddPoint(GisDefs.GisPoint(_xmin, _ymin));
			shp.AddPoint(GisDefs.GisPoint(_xmin, _ymax));
			shp.AddPoint(GisDefs.GisPoint(_xmax, _ymax));
			shp.AddPoint(GisDefs.GisPoint(_xmax, _ymin));
			shp.Unlock();
		}

		[Fact]
		public void CentroidsBelowTheExtentAreTriangulated()
		{
			DRAROVEL_LayerVector source = new DRAROVEL_LayerVector();
			// Tall polygons reaching into the extent, with centroids (0,-14.5), (2,-16) and (4,-14.5)
			// far below it: their circle event lies below the extent's lower edge.
			rectangle(source, -1, -30, 1, 1);
			rectangle(source, 1.5, -33, 2.5, 1);
			rectangle(source, 3, -30, 5, 1);
			DRAROVEL_LayerDelaunay tin = new DRAROVEL_LayerDelaunay();

			tin.ImportLayer(source, GisDefs.GisExtent(-2, 0, 6, 10), DRAROVEL_ShapeType.gisShapeTypeUnknown, "", false);

			DRAROVEL_Shape triangle = tin.FindFirst(GisDefs.GisWholeWorld());
			Assert.NotNull(triangle);
			Assert.Equal(-14.5 * 2 - 16, triangle.GetPoint(0, 0).Y + triangle.GetPoint(0, 1).Y + triangle.GetPoint(0, 2).Y, 6);
			Assert.Null(tin.FindNext());
		}
	}
}
