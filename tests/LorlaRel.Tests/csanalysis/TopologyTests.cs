using LorlaRel.NDK;
using LorlaRel.NDK.Units;
using Xunit;

namespace LorlaRel.Tests
{
	public class TopologyTests
	{
		private static DRAROVEL_Shape square(DRAROVEL_LayerVector _layer, double _x, double _y, double _size)
		{
			DRAROVEL_Shape shp = _layer.CreateShape(DRAROVEL_ShapeType.gisShapeTypePolygon);
			shp.Lock(DRAROVEL_Lock.gisLockExtent);
			shp.AddPart();
			shp.AddPoint(GisDefs.GisPoint(_x, _y));
			shp.AddPoint(GisDefs.GisPoint(_x, _y + _size));
			shp.AddPoint(GisDefs.GisPoint(_x + _size, _y + _size));
			shp.AddPoint(GisDefs.GisPoint(_x + _size, _y));
			shp.Unlock();
			return shp;
		}

		[Fact]
		public void OverlappingSquaresAreUnitedAndIntersected()
		{
			DRAROVEL_LayerVector layer = new DRAROVEL_LayerVector();
			DRAROVEL_Shape a = square(layer, 0, 0, 2);
			DRAROVEL_Shape b = square(layer, 1, 1, 2);
			DRAROVEL_Topology topology = new DRAROVEL_Topology();

			DRAROVEL_Shape union = topology.Union(a, b);
			DRAROVEL_Shape common = topology.Intersection(a, b);
			DRAROVEL_Shape rest = topology.Difference(a, b);

			Assert.Equal(7, (union as DRAROVEL_ShapePolygon).Area(), 6);
			Assert.Equal(1, (common as DRAROVEL_ShapePolygon).Area(), 6);
			Assert.Equal(3, (rest as DRAROVEL_ShapePolygon).Area(), 6);
		}

		[Fact]
		public void RelationsOfTwoSquaresFollowTheirPosition()
		{
			DRAROVEL_LayerVector layer = new DRAROVEL_LayerVector();
			DRAROVEL_Shape a = square(layer, 0, 0, 2);
			DRAROVEL_Shape b = square(layer, 1, 1, 2);
			DRAROVEL_Shape far = square(layer, 10, 10, 1);
			DRAROVEL_Topology topology = new DRAROVEL_Topology();

			Assert.True(topology.Overlap(a, b));
			Assert.True(topology.Disjoint(a, far));
			Assert.False(topology.Intersect(a, far));
		}

		[Fact]
		public void ConvexHullTakesPointsLevelWithTheLowestOne()
		{
			DRAROVEL_LayerVector layer = new DRAROVEL_LayerVector();
			DRAROVEL_Topology topology = new DRAROVEL_Topology();
			DRAROVEL_Shape l = layer.CreateShape(DRAROVEL_ShapeType.gisShapeTypePolygon);
			l.Lock(DRAROVEL_Lock.gisLockExtent);
			l.AddPart();
			foreach (double[] xy in new[] { new[] { 0.0, 0 }, new[] { 0.0, 2 }, new[] { 1.0, 2 }, new[] { 1.0, 1 }, new[] { 2.0, 1 }, new[] { 2.0, 0 } })
				l.AddPoint(GisDefs.GisPoint(xy[0], xy[1]));
			l.Unlock();

			Assert.Equal(4, topology.ConvexHull(square(layer, 0, 0, 2)).Area(), 6);
			Assert.Equal(8, topology.ConvexHull(square(layer, 0, 0, 2), square(layer, 1, 1, 2)).Area(), 6);
			// The 2 x 2 square less the triangle over the L's inner corner.
			Assert.Equal(3.5, topology.ConvexHull(l).Area(), 6);
		}

		[Fact]
		public void EqualSquaresAreEqual()
		{
			DRAROVEL_LayerVector layer = new DRAROVEL_LayerVector();
			DRAROVEL_Topology topology = new DRAROVEL_Topology();

			Assert.True(topology.Equality(square(layer, 0, 0, 2), square(layer, 0, 0, 2)));
			Assert.False(topology.Equality(square(layer, 0, 0, 2), square(layer, 0, 0, 1)));
		}

		[Fact]
		public void DimensionDigitsOfRelateTestTheirCells()
		{
			DRAROVEL_LayerVector layer = new DRAROVEL_LayerVector();
			DRAROVEL_Shape a = square(layer, 0, 0, 2);
			DRAROVEL_Topology topology = new DRAROVEL_Topology();

			// Overlapping: the boundaries cross at two points.
			Assert.True(topology.Relate(a, square(layer, 1, 1, 2), "212101212"));
			// Touching at a corner: a point, not a line.
			Assert.True(topology.Relate(a, square(layer, 2, 2, 1), "FF2F01212"));
			Assert.False(topology.Relate(a, square(layer, 2, 2, 1), "****1****"));
			// Sharing an edge.
			Assert.True(topology.Relate(a, square(layer, 2, 0, 2), "FF2F11212"));
			Assert.False(topology.Relate(a, square(layer, 2, 0, 2), "****0****"));
		}

		[Fact]
		public void TransposedPatternSwapsTheRolesOfTheShapes()
		{
			Assert.Equal("T*****FF*", DRAROVEL_Topology.TransposeDe9im("T*F**F***"));
			Assert.Equal("T*****F**", DRAROVEL_Topology.TransposeDe9im("T*F"));
		}
	}
}
