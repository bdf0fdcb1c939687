using System.Collections;
using LorlaRel.NDK;
using LorlaRel.NDK.Units;
using Xunit;

namespace LorlaRel.Tests
{
	public class TopologyLineTests
	{
		private readonly DRAROVEL_LayerVector layer = new DRAROVEL_LayerVector();

		private DRAROVEL_Shape shape(DRAROVEL_ShapeType _type, params double[][] _parts)
		{
			DRAROVEL_Shape shp = layer.CreateShape(_type);
			shp.Lock(DRAROVEL_Lock.gisLockExtent);
			foreach (double[] part in _parts)
			{
				shp.AddPart();
				for (int i = 0; i < part.Length; i += 2)
					shp.AddPoint(GisDefs.GisPoint(part[i], part[i + 1]));
			}
			shp.Unlock();
			return shp;
		}

		private DRAROVEL_Shape line(params double[] _xy)
		{
			return shape(DRAROVEL_ShapeType.gisShapeTypeArc, _xy);
		}

		private static string text(DRAROVEL_Shape _shp)
		{
			if (_shp == null)
				return "null";
			string[] parts = new string[_shp.GetNumParts()];
			for (int i = 0; i < parts.Length; i++)
				for (int j = 0; j < _shp.GetPartSize(i); j++)
					parts[i] += (j > 0 ? ";" : "") + _shp.GetPoint(i, j).X + " " + _shp.GetPoint(i, j).Y;
			return "(" + string.Join(" | ", parts) + ")";
		}

		[Fact]
		public void ClearShapeKeepsTheEndsOfEveryPart()
		{
			DRAROVEL_Topology topology = new DRAROVEL_Topology();
			topology.Tolerance = 0.5;

			Assert.Equal("(0 0;10 10)", text(topology.ClearShape(line(0, 0, 10, 10), true)));
			Assert.Equal("(0 0;10 0)", text(topology.ClearShape(line(0, 0, 5, 0, 10, 0))));
			Assert.Equal("(0 0;5 5;10 0 | 20 0;30 0)", text(topology.ClearShape(
				shape(DRAROVEL_ShapeType.gisShapeTypeArc, new double[] { 0, 0, 5, 5, 10, 0 }, new double[] { 20, 0, 30, 0 }), true)));
		}

		[Fact]
		public void FindAndDeleteLoopsCutsOnlyRealLoops()
		{
			DRAROVEL_Topology topology = new DRAROVEL_Topology();
			topology.Tolerance = 0.5;

			Assert.Equal("(0 0;5 5;10 0)", text(topology.FindAndDeleteLoops(line(0, 0, 5, 5, 10, 0), true)));
			Assert.Equal("(0 0;5 0;5 -5)", text(topology.FindAndDeleteLoops(line(0, 0, 10, 0, 10, 5, 5, 5, 5, -5))));
		}

		[Fact]
		public void ArcMakeConnectedMovesNearEndsOntoTheLines()
		{
			DRAROVEL_Topology topology = new DRAROVEL_Topology();
			topology.Tolerance = 0.5;
			ArrayList lines = new ArrayList { line(0, 0, 10, 0, 10, 10) };

			Assert.Equal("(5 0;5 5)", text(topology.ArcMakeConnected(line(5, 0.3, 5, 5) as DRAROVEL_ShapeArc, lines)));
			Assert.Equal("(0 0;5 5;6 8)", text(topology.ArcMakeConnected(line(0.1, 0.1, 5, 5, 6, 8) as DRAROVEL_ShapeArc, lines)));
			// Ends apart from the lines' extent still find them.
			Assert.Equal("(5 0;5 -5)", text(topology.ArcMakeConnected(line(5, -0.3, 5, -5) as DRAROVEL_ShapeArc, lines)));
			Assert.Null(topology.ArcMakeConnected(line(5, 3, 5, 5) as DRAROVEL_ShapeArc, lines));
		}

		[Fact]
		public void LinesCrossOnlyWhereTheyMeetInPoints()
		{
			DRAROVEL_Topology topology = new DRAROVEL_Topology();
			DRAROVEL_Shape l1 = line(0, 0, 10, 0);
			DRAROVEL_Shape square = shape(DRAROVEL_ShapeType.gisShapeTypePolygon, new double[] { 0, 0, 0, 10, 10, 10, 10, 0 });

			Assert.True(topology.Cross(l1, line(5, -5, 5, 5)));
			Assert.False(topology.Cross(l1, line(5, 0, 15, 0)));
			Assert.False(topology.Cross(l1, line(2, 0, 8, 0)));
			Assert.False(topology.Cross(square, line(2, 2, 8, 8)));
			Assert.True(topology.Cross(square, line(-5, 5, 15, 5)));
		}

		[Fact]
		public void EveryPointOfAMultipointCountsAgainstALine()
		{
			DRAROVEL_Topology topology = new DRAROVEL_Topology();
			DRAROVEL_Shape l1 = line(0, 0, 10, 0);
			DRAROVEL_Shape onAndOff = shape(DRAROVEL_ShapeType.gisShapeTypeMultiPoint, new double[] { 5, 0, 50, 50 });
			DRAROVEL_Shape offAndOn = shape(DRAROVEL_ShapeType.gisShapeTypeMultiPoint, new double[] { 50, 50, 5, 0 });

			Assert.False(topology.Within(onAndOff, l1));
			Assert.True(topology.Within(shape(DRAROVEL_ShapeType.gisShapeTypeMultiPoint, new double[] { 2, 0, 5, 0 }), l1));
			Assert.True(topology.Intersect(offAndOn, l1));
			Assert.False(topology.Disjoint(offAndOn, l1));
			Assert.True(topology.Cross(offAndOn, l1));
		}

		[Fact]
		public void EachLineKeepsItsOwnHeightWhereTheyCross()
		{
			DRAROVEL_Topology topology = new DRAROVEL_Topology();
			DRAROVEL_Shape low = layer.CreateShape(DRAROVEL_ShapeType.gisShapeTypeArc, DRAROVEL_DimensionType.gisDimensionTypeZ);
			DRAROVEL_Shape high = layer.CreateShape(DRAROVEL_ShapeType.gisShapeTypeArc, DRAROVEL_DimensionType.gisDimensionTypeZ);
			low.AddPart();
			low.AddPoint3D(GisDefs.GisPoint3D(0, 0, 1));
			low.AddPoint3D(GisDefs.GisPoint3D(10, 0, 1));
			high.AddPart();
			high.AddPoint3D(GisDefs.GisPoint3D(5, -5, 5));
			high.AddPoint3D(GisDefs.GisPoint3D(5, 5, 5));

			DRAROVEL_Shape union = topology.Union(low, high);

			Assert.Equal("(0 0;5 0;10 0 | 5 -5;5 0 | 5 0;5 5)", text(union));
			Assert.Equal(1, union.GetPoint3D(0, 1).Z);
			Assert.Equal(5, union.GetPoint3D(1, 1).Z);
			Assert.Equal(5, union.GetPoint3D(2, 0).Z);
		}
	}
}
