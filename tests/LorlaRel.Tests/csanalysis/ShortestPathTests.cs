using LorlaRel.NDK;
using LorlaRel.NDK.Units;
using Xunit;

namespace LorlaRel.Tests
{
	public class ShortestPathTests
	{
		private static void road(DRAROVEL_LayerVector _layer, string _name, params double[] _xy)
		{
			DRAROVEL_Shape shp = _layer.CreateShape(DRAROVEL_ShapeType.gisShapeTypeArc);
			shp.Lock(DRAROVEL_Lock.gisLockExtent);
			shp.AddPart();
			for (int i = 0; i < _xy.Length; i += 2)
				shp.AddPoint(GisDefs.GisPoint(_xy[i], _xy[i + 1]));
			shp.Unlock();
			shp.SetField("Name", _name);
		}

		[Fact]
		public void ThePathTakesTheCheaperOfTwoRoutes()
		{
			DRAROVEL_LayerVector layer = new DRAROVEL_LayerVector();
			layer.AddField("Name", DRAROVEL_FieldType.gisFieldTypeString, 20, 0);
			// A (0,0) to C (10,10): through B (10,0) costs 20, the bent direct road about 31.8.
			road(layer, "AB", 0, 0, 10, 0);
			road(layer, "BC", 10, 0, 10, 10);
			road(layer, "AC", 0, 0, 5, 20, 10, 10);

			DRAROVEL_ShortestPath path = new DRAROVEL_ShortestPath(null);
			path.LoadTheData(layer);
			path.StartPos(GisDefs.GisPoint(0.1, 0.1), 1);
			path.StopPos(GisDefs.GisPoint(9.9, 10.1), 1);

			Assert.Equal(20, path.TotalCost, 9);
			Assert.Equal(2, path.ItemsCount);
			Assert.Equal("AB", path.get_Items(0).Name);
			Assert.Equal("BC", path.get_Items(1).Name);
		}

		[Fact]
		public void NodesMadeFromIdsAreFoundByIdAndByPosition()
		{
			DRAROVEL_ShortestPath path = new DRAROVEL_ShortestPath(null);
			path.LoadTheData(new DRAROVEL_LayerVector());

			object start = path.GetNodeAt(GisDefs.GisPoint(0, 0), 100);
			object stop = path.GetNodeAt(GisDefs.GisPoint(10, 0), 200);
			path.StartPos(GisDefs.GisPoint(0.1, 0.1), 1);
			path.StopPos(GisDefs.GisPoint(9.9, 0.1), 1);

			Assert.Same(start, path.StartNode);
			Assert.Same(stop, path.StopNode);
			Assert.Same(stop, path.GetNodeAt(GisDefs.GisPoint(10, 0), 200));
		}

		[Fact]
		public void EachLinkReportsTheCostAndLengthOfItsOwnRoad()
		{
			DRAROVEL_LayerVector layer = new DRAROVEL_LayerVector();
			layer.AddField("Name", DRAROVEL_FieldType.gisFieldTypeString, 20, 0);
			road(layer, "AB", 0, 0, 10, 0);
			road(layer, "BC", 10, 0, 10, 20);

			DRAROVEL_ShortestPath path = new DRAROVEL_ShortestPath(null);
			path.LoadTheData(layer);
			path.StartPos(GisDefs.GisPoint(0.1, 0.1), 1);
			path.StopPos(GisDefs.GisPoint(9.9, 19.9), 1);

			Assert.Equal(30, path.TotalCost, 9);
			Assert.Equal("AB", path.get_Items(0).Name);
			Assert.Equal(10, path.get_Items(0).Length, 9);
			Assert.Equal(10, path.get_Items(0).Cost, 9);
			Assert.Equal(10, path.get_Items(0).CostModified, 9);
			Assert.Equal(20, path.get_Items(1).Length, 9);
			Assert.Equal(20, path.get_Items(1).Cost, 9);
		}

		[Fact]
		public void TheTotalCostCountsTheReverseCostOfALinkTravelledBackwards()
		{
			DRAROVEL_LayerVector layer = new DRAROVEL_LayerVector();
			layer.AddField("Name", DRAROVEL_FieldType.gisFieldTypeString, 20, 0);
			road(layer, "AB", 0, 0, 100, 0);
			road(layer, "CB", 200, 0, 100, 0);

			DRAROVEL_ShortestPath path = new DRAROVEL_ShortestPath(null);
			path.LinkCost += (_sender, _e) => _e.RevCost = _e.Cost * 3;
			path.LoadTheData(layer);
			path.StartPos(GisDefs.GisPoint(1, 0), 1);
			path.StopPos(GisDefs.GisPoint(199, 0), 1);

			Assert.Equal(100, path.get_Items(0).Cost, 9);
			Assert.Equal(300, path.get_Items(1).Cost, 9);
			Assert.Equal(400, path.TotalCost, 9);
		}

		[Fact]
		public void ALinkTypeBelowZeroLeavesTheCostUnmodified()
		{
			DRAROVEL_LayerVector layer = new DRAROVEL_LayerVector();
			layer.AddField("Name", DRAROVEL_FieldType.gisFieldTypeString, 20, 0);
			road(layer, "AB", 0, 0, 10, 0);
			road(layer, "BC", 10, 0, 10, 20);

			DRAROVEL_ShortestPath path = new DRAROVEL_ShortestPath(null);
			path.LinkType += (_sender, _e) => _e.LinkType = -1;
			path.LoadTheData(layer);
			path.StartPos(GisDefs.GisPoint(0.1, 0.1), 1);
			path.StopPos(GisDefs.GisPoint(9.9, 19.9), 1);

			Assert.Equal(30, path.TotalCost, 9);
			Assert.Equal(10, path.get_Items(0).CostModified, 9);
		}

		[Fact]
		public void EachLinksCourseIsTheDirectionTheRouteTravelsIt()
		{
			DRAROVEL_LayerVector layer = new DRAROVEL_LayerVector();
			layer.AddField("Name", DRAROVEL_FieldType.gisFieldTypeString, 20, 0);
			road(layer, "AB", 0, 0, 100, 0);
			road(layer, "BC", 100, 0, 100, 100);
			road(layer, "DC", 200, 100, 100, 100);

			DRAROVEL_ShortestPath path = new DRAROVEL_ShortestPath(null);
			path.CompassBlocks = 4;
			path.LoadTheData(layer);
			path.StartPos(GisDefs.GisPoint(1, 0), 1);
			path.StopPos(GisDefs.GisPoint(199, 100), 1);

			Assert.Equal(3, path.ItemsCount);
			Assert.Equal(System.Math.PI / 2, path.get_Items(0).Course, 9);
			Assert.Equal(0, path.get_Items(1).Course, 9);
			Assert.Equal(System.Math.PI / 2, path.get_Items(2).Course, 9);
			Assert.Equal(-2, path.get_Items(1).Compass);
			Assert.Equal(2, path.get_Items(2).Compass);
		}
	}
}
