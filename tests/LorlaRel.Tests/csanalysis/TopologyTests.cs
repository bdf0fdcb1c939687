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
		public void TransposedPatternSwapsTheRolesOfTheShapes()
		{
			Assert.Equal("T*****FF*", DRAROVEL_Topology.TransposeDe9im("T*F**F***"));
			Assert.Equal("T*****F**", DRAROVEL_Topology.TransposeDe9im("T*F"));
		}
	}
}
