using LorlaRel.NDK;
using LorlaRel.NDK.Units;
using Xunit;

namespace LorlaRel.Tests
{
	public class ArcExportTests
	{
		private static DRAROVEL_Shape arc(DRAROVEL_LayerVector _layer, params double[][] _parts)
		{
			DRAROVEL_Shape shape = _layer.CreateShape(DRAROVEL_ShapeType.gisShapeTypeArc);
			shape.Lock(DRAROVEL_Lock.gisLockExtent);
			foreach (double[] part in _parts)
			{
				shape.AddPart();
				for (int i = 0; i + 1 < part.Length; i += 2)
					shape.AddPoint(GisDefs.GisPoint(part[i], part[i + 1]));
			}
			shape.Unlock();
			return shape;
		}

		[Fact]
		public void ArcGdoReadsBackWithItsParts()
		{
			DRAROVEL_LayerVector layer = new DRAROVEL_LayerVector();
			DRAROVEL_Shape shape = arc(layer, new double[] { 0, 0, 3, 4, 6, 0 }, new double[] { 10, 10, 12, 12 });

			object gdo = null;
			shape.ExportToGDO(ref gdo);
			// collection header 20 + per part 4 + 20 + 24 per point
			Assert.Equal(20 + (4 + 20 + 3 * 24) + (4 + 20 + 2 * 24), ((byte[])gdo).Length);

			DRAROVEL_Shape back = GisGeometryFactory.GisCreateShapeFromGDO(gdo, null, null, false, -1, null);
			Assert.Equal(DRAROVEL_ShapeType.gisShapeTypeArc, back.ShapeType);
			Assert.Equal(2, back.GetNumParts());
			Assert.Equal(3, back.GetPartSize(0));
			Assert.Equal(6, back.GetPoint(0, 2).X);
			Assert.Equal(12, back.GetPoint(1, 1).Y);
		}

		[Fact]
		public void ArcJsonAndWkbHexFollowTheLineStringLayout()
		{
			DRAROVEL_LayerVector layer = new DRAROVEL_LayerVector();
			DRAROVEL_Shape shape = arc(layer, new double[] { 0, 0, 3, 4 });

			Assert.Equal("\"type\": \"LineString\", \"coordinates\": [[0, 0], [3, 4]]", shape.ExportToJSON());
			Assert.Equal("0102000000020000000000000000000000000000000000000000000000000008400000000000001040",
				GisGeometryFactory.GisExportWKB2Hex(shape));
			Assert.Contains("<gml:coordinates cs=\",\" ts=\" \">0,0 3,4</gml:coordinates>", shape.ExportToGML());
		}

		[Fact]
		public void PointOnLineAndDistanceOnLineMeasureAlongTheArc()
		{
			DRAROVEL_LayerVector layer = new DRAROVEL_LayerVector();
			DRAROVEL_ShapeArc shape = (DRAROVEL_ShapeArc)arc(layer, new double[] { 0, 0, 10, 0, 10, 10 });

			DRAROVEL_Point p = shape.GetPointOnLine(15, 0);
			Assert.Equal(10, p.X, 9);
			Assert.Equal(5, p.Y, 9);
			// positive offset: right of the line, going north on the second segment means east
			DRAROVEL_Point q = shape.GetPointOnLine(15, 2);
			Assert.Equal(12, q.X, 9);
			Assert.Equal(5, q.Y, 9);

			int side = 0, part = 0;
			double dst = 0;
			double along = shape.GetDistanceOnLine(GisDefs.GisPoint(4, 3), ref side, ref part, ref dst, -1);
			Assert.Equal(4, along, 9);
			Assert.Equal(3, dst, 9);
			Assert.Equal(-1, side);
			Assert.Equal(0, part);
		}

		[Fact]
		public void SimplifyDropsPointsWithinTheTolerance()
		{
			DRAROVEL_LayerVector layer = new DRAROVEL_LayerVector();
			DRAROVEL_Shape shape = arc(layer, new double[] { 0, 0, 5, 0.1, 10, 0, 10, 10 });

			DRAROVEL_Shape simple = shape.Simplify(1);

			Assert.Equal(1, simple.GetNumParts());
			Assert.Equal(3, simple.GetPartSize(0));
			Assert.Equal(10, simple.GetPoint(0, 1).X);
			Assert.Equal(0, simple.GetPoint(0, 1).Y);
		}

		[Fact]
		public void LineWktAndMultiPointGmlAndJsonWriteTheNumbers()
		{
			DRAROVEL_LayerVector layer = new DRAROVEL_LayerVector();
			DRAROVEL_Shape line = arc(layer, new double[] { 2, 1, 12, 1, 12, 6 });
			Assert.Equal("CURVESTRING(2 1, 12 1, 12 6)", line.ExportToWKT());

			DRAROVEL_Shape points = layer.CreateShape(DRAROVEL_ShapeType.gisShapeTypeMultiPoint);
			points.AddPart();
			points.AddPoint(GisDefs.GisPoint(1, 2));
			points.AddPoint(GisDefs.GisPoint(3, 4));
			Assert.Equal("<MultiPoint xmlns=\"www.opengis.net/gml\"><coordinates>1,2</coordinates><coordinates>3,4</coordinates></MultiPoint>",
				points.ExportToGML());
			Assert.Equal("[[1, 2], [3, 4]]", points.ExportToJSON());
		}

		[Fact]
		public void EdgesOfASecondRingChainIntoOnePart()
		{
			DRAROVEL_LayerVector layer = new DRAROVEL_LayerVector();
			Borland.Vcl.TList edges = new Borland.Vcl.TList();
			edges.Add(arc(layer, new double[] { 0, 0, 0, 1, 1, 1, 1, 0, 0, 0 }));
			// The second ring's first edge ends on point 1 of the first ring.
			edges.Add(arc(layer, new double[] { 5, 5, 0, 1 }));
			edges.Add(arc(layer, new double[] { 0, 1, 5, 6, 5, 5 }));

			DRAROVEL_Shape polygon = GisGeometryFactory.GisBuildPolygonFromEdges(edges, 0.1, null, null, false, -1, layer, false);

			Assert.Equal(2, polygon.GetNumParts());
			Assert.Equal(5, polygon.GetPoint(1, 3).X);
			Assert.Equal(6, polygon.GetPoint(1, 3).Y);
		}
	}
}
