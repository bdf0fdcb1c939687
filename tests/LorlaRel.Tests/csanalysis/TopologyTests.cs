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

		private static DRAROVEL_ShapeArc line(DRAROVEL_LayerVector _layer, params double[] _xy)
		{
			DRAROVEL_Shape shp = _layer.CreateShape(DRAROVEL_ShapeType.gisShapeTypeArc);
			shp.Lock(DRAROVEL_Lock.gisLockExtent);
			shp.AddPart();
			for (int i = 0; i < _xy.Length; i += 2)
				shp.AddPoint(GisDefs.GisPoint(_xy[i], _xy[i + 1]));
			shp.Unlock();
			return shp as DRAROVEL_ShapeArc;
		}

		private static void assertPart(DRAROVEL_Shape _shp, int _part, double _fromX, double _toX)
		{
			Assert.Equal(_fromX, _shp.GetPoint(_part, 0).X, 6);
			Assert.Equal(_toX, _shp.GetPoint(_part, _shp.GetPartSize(_part) - 1).X, 6);
		}

		[Fact]
		public void OverlappingLinesAreCombined()
		{
			DRAROVEL_LayerVector layer = new DRAROVEL_LayerVector();
			DRAROVEL_ShapeArc a = line(layer, 0, 0, 10, 0);
			DRAROVEL_ShapeArc o = line(layer, 5, 0, 15, 0);
			DRAROVEL_Topology topology = new DRAROVEL_Topology();

			DRAROVEL_ShapeArc union = topology.Union(a, o) as DRAROVEL_ShapeArc;
			DRAROVEL_Shape common = topology.Intersection(a, o);
			DRAROVEL_Shape rest = topology.Difference(a, o);
			DRAROVEL_ShapeArc both = topology.SymmetricalDifference(a, o) as DRAROVEL_ShapeArc;

			Assert.Equal(1, union.GetNumParts());
			Assert.Equal(15, union.Length(), 6);
			assertPart(union, 0, 0, 15);
			assertPart(common, 0, 5, 10);
			assertPart(rest, 0, 0, 5);
			Assert.Equal(2, both.GetNumParts());
			Assert.Equal(10, both.Length(), 6);
			assertPart(both, 0, 0, 5);
			assertPart(both, 1, 10, 15);
		}

		[Fact]
		public void DisjointLinesAreUnitedAsTwoParts()
		{
			DRAROVEL_LayerVector layer = new DRAROVEL_LayerVector();
			DRAROVEL_ShapeArc low = line(layer, 0, 0, 5, 0);
			DRAROVEL_ShapeArc high = line(layer, 0, 10, 5, 10);
			DRAROVEL_Topology topology = new DRAROVEL_Topology();

			foreach (DRAROVEL_Shape union in new[] { topology.Union(low, high), topology.UnionOnList(new System.Collections.ArrayList { low, high }) })
			{
				Assert.Equal(2, union.GetNumParts());
				Assert.Equal(10, union.GetPoint(1, 0).Y);
				assertPart(union, 0, 0, 5);
				assertPart(union, 1, 0, 5);
			}
		}

		[Fact]
		public void OddLastLineJoinsTheUnion()
		{
			DRAROVEL_LayerVector layer = new DRAROVEL_LayerVector();
			DRAROVEL_Topology topology = new DRAROVEL_Topology();

			DRAROVEL_Shape union = topology.UnionOnList(new System.Collections.ArrayList { line(layer, 0, 0, 5, 0), line(layer, 0, 10, 5, 10), line(layer, 0, 20, 5, 20) });

			Assert.Equal(3, union.GetNumParts());
			Assert.Equal(15, union.Length(), 6);
		}

		[Fact]
		public void SquareIsSplitByALine()
		{
			DRAROVEL_LayerVector layer = new DRAROVEL_LayerVector();
			DRAROVEL_Topology topology = new DRAROVEL_Topology();
			DRAROVEL_Shape sq = square(layer, 0, 0, 10);

			System.Collections.ArrayList halves = topology.SplitByArc(sq, line(layer, 5, -5, 5, 15));
			System.Collections.ArrayList vee = topology.SplitByArc(sq, line(layer, 3, 15, 5, -5, 7, 15));
			System.Collections.ArrayList ring = topology.SplitByArc(sq, line(layer, 2, 2, 2, 4, 4, 4, 4, 2, 2, 2));

			Assert.Equal(new[] { 50.0, 50.0 }, areas(halves));
			// The middle piece lies between the arms of the V; each piece passes its four corners
			// once.
			Assert.Equal(new[] { 20.0, 40.0, 40.0 }, areas(vee));
			Assert.All(vee.ToArray(), p => Assert.Equal(5, (p as DRAROVEL_Shape).GetPartSize(0)));
			// The inner square and the square with its hole.
			Assert.Equal(new[] { 4.0, 96.0 }, areas(ring));
		}

		private static double[] areas(System.Collections.ArrayList _shapes)
		{
			double[] result = new double[_shapes.Count];
			for (int i = 0; i < result.Length; i++)
				result[i] = System.Math.Round((_shapes[i] as DRAROVEL_ShapePolygon).Area(), 6);
			System.Array.Sort(result);
			return result;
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
		public void UnionWithAnEmptyPolygonIsTheOtherAndTheirIntersectionIsEmpty()
		{
			DRAROVEL_LayerVector layer = new DRAROVEL_LayerVector();
			DRAROVEL_Shape b = square(layer, 0, 0, 2);
			// One repeated point keeps part 0 under three points; two distinct points are closed
			// to three but load as no ring.
			foreach (double[] xy in new[] { new[] { 1.0, 1, 1, 1, 1, 1 }, new[] { 0.0, 0, 1, 1 } })
			{
				DRAROVEL_Shape a = layer.CreateShape(DRAROVEL_ShapeType.gisShapeTypePolygon);
				a.AddPart();
				for (int i = 0; i < xy.Length; i += 2)
					a.AddPoint(GisDefs.GisPoint(xy[i], xy[i + 1]));

				DRAROVEL_Shape union = new DRAROVEL_Topology().Union(a, b);

				Assert.NotNull(union);
				Assert.Equal(4, (union as DRAROVEL_ShapePolygon).Area(), 6);
				Assert.Null(new DRAROVEL_Topology().Intersection(b, a));
			}
		}

		[Fact]
		public void SymmetricalDifferenceOfShearedSquaresHasTwoPieces()
		{
			DRAROVEL_LayerVector layer = new DRAROVEL_LayerVector();
			// The squares (0,0)-(2,2) and (1,1)-(3,3) sheared by x + y / 2, so no edge is vertical.
			DRAROVEL_Shape a = layer.CreateShape(DRAROVEL_ShapeType.gisShapeTypePolygon);
			a.AddPart();
			foreach (double[] p in new[] { new[] { 0.0, 0 }, new[] { 1.0, 2 }, new[] { 3.0, 2 }, new[] { 2.0, 0 } })
				a.AddPoint(GisDefs.GisPoint(p[0], p[1]));
			DRAROVEL_Shape b = layer.CreateShape(DRAROVEL_ShapeType.gisShapeTypePolygon);
			b.AddPart();
			foreach (double[] p in new[] { new[] { 1.5, 1 }, new[] { 2.5, 3 }, new[] { 4.5, 3 }, new[] { 3.5, 1 } })
				b.AddPoint(GisDefs.GisPoint(p[0], p[1]));

			DRAROVEL_Shape both = new DRAROVEL_Topology().SymmetricalDifference(a, b);

			// Two L-shaped pieces of area 3 that touch at two corners, not one ring with a hole.
			Assert.Equal(2, both.GetNumParts());
			for (int part = 0; part < 2; part++)
			{
				double sum = 0;
				int n = both.GetPartSize(part);
				for (int i = 0; i < n; i++)
				{
					DRAROVEL_Point p = both.GetPoint(part, i), q = both.GetPoint(part, (i + 1) % n);
					sum += p.X * q.Y - q.X * p.Y;
				}
				Assert.Equal(3, System.Math.Abs(sum / 2), 6);
			}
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
