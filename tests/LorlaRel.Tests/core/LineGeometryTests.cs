using System;
using System.Drawing;
using LorlaRel.NDK;
using LorlaRel.NDK.Units;
using Xunit;

namespace LorlaRel.Tests
{
	/// <summary>
	/// A line's own geometry (its middle, part lengths, lengths on the ellipsoid, circle,
	/// polygon and common point tests), its label, a polygon fully inside another, and a stroked
	/// arc.
	/// </summary>
	public class LineGeometryTests
	{
		private static DRAROVEL_Shape shape(DRAROVEL_LayerVector _layer, DRAROVEL_ShapeType _type, params double[][] _parts)
		{
			DRAROVEL_Shape shp = _layer.CreateShape(_type);
			shp.Lock(DRAROVEL_Lock.gisLockExtent);
			foreach (double[] part in _parts)
			{
				shp.AddPart();
				for (int i = 0; i + 1 < part.Length; i += 2)
					shp.AddPoint(GisDefs.GisPoint(part[i], part[i + 1]));
			}
			shp.Unlock();
			return shp;
		}

		[Fact]
		public void ALineMeasuresAndTestsItsOwnGeometry()
		{
			DRAROVEL_LayerVector layer = new DRAROVEL_LayerVector();
			DRAROVEL_Shape line = shape(layer, DRAROVEL_ShapeType.gisShapeTypeArc, new double[] { 2, 1, 12, 1, 12, 6 }, new double[] { 0, 0, 3, 4 });

			// the middle by length of the whole line, 10 along the first part
			Assert.Equal(12, line.PointOnShape().X, 9);
			Assert.Equal(1, line.PointOnShape().Y, 9);
			Assert.Equal(15, line.PartLength(0), 9);
			Assert.Equal(5, line.PartLength(1), 9);

			Assert.True(line.IsInsideCircle(GisDefs.GisPoint(7, 1.5), 1, DRAROVEL_InsideType.gisInsideTypePartial));
			Assert.False(line.IsInsideCircle(GisDefs.GisPoint(7, 5), 1, DRAROVEL_InsideType.gisInsideTypePartial));
			Assert.True(line.IsInsideCircle(GisDefs.GisPoint(7, 3), 20, DRAROVEL_InsideType.gisInsideTypeFull));
			Assert.False(line.IsInsideCircle(GisDefs.GisPoint(7, 3), 6, DRAROVEL_InsideType.gisInsideTypeFull));

			DRAROVEL_ShapePolygon around = (DRAROVEL_ShapePolygon)shape(layer, DRAROVEL_ShapeType.gisShapeTypePolygon, new double[] { -1, -2, -1, 8, 14, 8, 14, -2 });
			DRAROVEL_ShapePolygon left = (DRAROVEL_ShapePolygon)shape(layer, DRAROVEL_ShapeType.gisShapeTypePolygon, new double[] { 4, 0, 4, 10, 7, 10, 7, 0 });
			Assert.True(line.IsInsidePolygon(around, DRAROVEL_InsideType.gisInsideTypeFull));
			Assert.True(line.IsInsidePolygon(left, DRAROVEL_InsideType.gisInsideTypePartial));
			Assert.False(line.IsInsidePolygon(left, DRAROVEL_InsideType.gisInsideTypeFull));
			Assert.True(left.IsCommonPoint(line));
			Assert.True(line.IsCommonPoint(shape(layer, DRAROVEL_ShapeType.gisShapeTypePoint, new double[] { 12, 3 })));
			Assert.True(line.IsCommonPoint(shape(layer, DRAROVEL_ShapeType.gisShapeTypeArc, new double[] { 5, -5, 5, 5 })));
			Assert.False(line.IsCommonPoint(shape(layer, DRAROVEL_ShapeType.gisShapeTypeArc, new double[] { 5, 3, 8, 3 })));

			DRAROVEL_LayerVector geo = new DRAROVEL_LayerVector();
			geo.CS = DRAROVEL_CSFactory.ByEPSG(4326);
			DRAROVEL_Shape degree = shape(geo, DRAROVEL_ShapeType.gisShapeTypeArc, new double[] { 0, 0, 1, 0 });
			// one degree along the equator of WGS 84
			Assert.Equal(111319.49, degree.LengthCS(), 1);
			Assert.Equal(111319.49, degree.PartLengthCS(0), 1);
		}

		[Fact]
		public void ALineIsLabelledOnItself()
		{
			DRAROVEL_ViewerBmp viewer = new DRAROVEL_ViewerBmp(400, 400);
			viewer.PaintException += (s, e) => { throw e.Exception; };
			DRAROVEL_LayerVector layer = new DRAROVEL_LayerVector();
			layer.AddField("NAME", DRAROVEL_FieldType.gisFieldTypeString, 10, 0);
			shape(layer, DRAROVEL_ShapeType.gisShapeTypeArc, new double[] { 20, 50, 80, 50 }).SetField("NAME", "ROAD");
			shape(layer, DRAROVEL_ShapeType.gisShapeTypePolygon, new double[] { 0, 0, 0, 10, 10, 10, 10, 0 }).SetField("NAME", "SQ");
			viewer.Add(layer);
			layer.Params.Labels.Field = "NAME";
			layer.Params.Labels.FontColor = Color.Lime;
			viewer.FullExtent();

			viewer.Draw();

			int near = 0, elsewhere = 0;
			for (int x = 0; x < 400; x++)
				for (int y = 0; y < 400; y++)
				{
					Color c = viewer.Bitmap.GetPixel(x, y);
					if ((c.G < 200) || (c.B > 100))
						continue;
					DRAROVEL_Point m = viewer.ScreenToMap(new Point(x, y));
					if ((m.X > 20) && (m.X < 80) && (m.Y > 50) && (m.Y < 60))
						near++;
					else if ((m.X > 10) || (m.Y > 10))
						elsewhere++;
				}
			Assert.True(near > 10);
			Assert.Equal(0, elsewhere);
		}

		[Fact]
		public void APolygonHalfOverAnotherIsOnlyPartlyInsideIt()
		{
			DRAROVEL_LayerVector layer = new DRAROVEL_LayerVector();
			DRAROVEL_ShapePolygon square = (DRAROVEL_ShapePolygon)shape(layer, DRAROVEL_ShapeType.gisShapeTypePolygon, new double[] { 0, 0, 0, 10, 10, 10, 10, 0 });
			DRAROVEL_Shape half = shape(layer, DRAROVEL_ShapeType.gisShapeTypePolygon, new double[] { 5, 0, 5, 10, 15, 10, 15, 0 });
			DRAROVEL_Shape small = shape(layer, DRAROVEL_ShapeType.gisShapeTypePolygon, new double[] { 2, 2, 2, 4, 4, 4, 4, 2 });

			Assert.False(half.IsInsidePolygon(square, DRAROVEL_InsideType.gisInsideTypeFull));
			Assert.True(half.IsInsidePolygon(square, DRAROVEL_InsideType.gisInsideTypePartial));
			Assert.True(small.IsInsidePolygon(square, DRAROVEL_InsideType.gisInsideTypeFull));
		}

		[Fact]
		public void AnArcStrokedWithFewSegmentsEndsAtItsStopAngle()
		{
			DRAROVEL_LayerVector layer = new DRAROVEL_LayerVector();
			foreach (int segments in new[] { 4, 8 })
			{
				DRAROVEL_Shape arc = layer.CreateShape(DRAROVEL_ShapeType.gisShapeTypeArc);
				arc.StrokeArc(GisDefs.GisPoint3D(0, 0, 0, 0), 10, 10, 0, Math.PI / 2, 0, segments);
				DRAROVEL_Point last = arc.GetPoint(0, arc.GetPartSize(0) - 1);
				Assert.Equal(0, last.X, 9);
				Assert.Equal(-10, last.Y, 9);
			}
		}
	}
}
