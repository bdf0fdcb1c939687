using System.Collections.Generic;
using LorlaRel.NDK;
using LorlaRel.NDK.Units;
using Xunit;

namespace LorlaRel.Tests
{
	/// <summary>
	/// Shapes of a vector layer read back through its cursors (Loop): by extent, by query and by
	/// a DE-9IM relation, with two walks open at once.
	/// </summary>
	public class LayerCursorTests
	{
		private static void point(DRAROVEL_LayerVector _layer, double _x, double _y, string _name)
		{
			DRAROVEL_Shape shape = _layer.CreateShape(DRAROVEL_ShapeType.gisShapeTypePoint);
			shape.Lock(DRAROVEL_Lock.gisLockExtent);
			shape.AddPart();
			shape.AddPoint(GisDefs.GisPoint(_x, _y));
			shape.Unlock();
			shape.SetField("Name", _name);
		}

		[Fact]
		public void NestedWalksKeepTheirOwnQueryExtentAndRelation()
		{
			DRAROVEL_LayerVector layer = new DRAROVEL_LayerVector();
			layer.AddField("Name", DRAROVEL_FieldType.gisFieldTypeString, 20, 0);
			point(layer, 1, 1, "A");
			point(layer, 5, 5, "B");
			point(layer, 9, 9, "B");
			point(layer, 3, 3, "C");

			List<string> pairs = new List<string>();
			foreach (object a in (IEnumerable<object>)layer.Loop(GisDefs.GisWholeWorld(), "Name = 'B'"))
				foreach (object b in (IEnumerable<object>)layer.Loop(GisDefs.GisExtent(0, 0, 6, 6)))
					pairs.Add(((DRAROVEL_Shape)a).Uid + "-" + ((DRAROVEL_Shape)b).Uid);
			Assert.Equal(new[] { "2-1", "2-2", "2-4", "3-1", "3-2", "3-4" }, pairs);

			// Within the triangle (0,0) (0,6) (6,0): (3,3) lies on its edge, so only (1,1).
			DRAROVEL_Shape triangle = new DRAROVEL_ShapePolygon(null, null, false, -1, null);
			triangle.Lock(DRAROVEL_Lock.gisLockExtent);
			triangle.AddPart();
			triangle.AddPoint(GisDefs.GisPoint(0, 0));
			triangle.AddPoint(GisDefs.GisPoint(0, 6));
			triangle.AddPoint(GisDefs.GisPoint(6, 0));
			triangle.AddPoint(GisDefs.GisPoint(0, 0));
			triangle.Unlock();
			List<int> within = new List<int>();
			foreach (object s in (IEnumerable<object>)layer.Loop(GisDefs.GisWholeWorld(), "", triangle, "T*F**F***"))
				within.Add(((DRAROVEL_Shape)s).Uid);
			Assert.Equal(new[] { 1 }, within);
		}

		[Fact]
		public void ACallbackLayerMovesOnPastASkippedShape()
		{
			// The source steps on LayerMoveNext only; a shape the relation skips must not be read
			// again (the read count stops an endless walk).
			double[] xs = { 1, 5, 9 };
			int pos = -1, reads = 0;
			DRAROVEL_LayerVectorUDF layer = new DRAROVEL_LayerVectorUDF();
			layer.InMemory = false;
			layer.LayerMoveFirst += (s, e) => pos = -1;
			layer.LayerMoveNext += (s, e) => pos++;
			layer.GetShapeGeometry += (s, e) =>
			{
				if (pos >= xs.Length || reads++ > 10)
					return;
				DRAROVEL_Shape shape = new DRAROVEL_ShapePoint(null, null, false, -1, null);
				shape.Lock(DRAROVEL_Lock.gisLockExtent);
				shape.AddPart();
				shape.AddPoint(GisDefs.GisPoint(xs[pos], xs[pos]));
				shape.Unlock();
				e.Shape = shape;
			};
			layer.Open();

			DRAROVEL_Shape box = new DRAROVEL_ShapePolygon(null, null, false, -1, null);
			box.Lock(DRAROVEL_Lock.gisLockExtent);
			box.AddPart();
			box.AddPoint(GisDefs.GisPoint(4, 4));
			box.AddPoint(GisDefs.GisPoint(4, 6));
			box.AddPoint(GisDefs.GisPoint(6, 6));
			box.AddPoint(GisDefs.GisPoint(6, 4));
			box.AddPoint(GisDefs.GisPoint(4, 4));
			box.Unlock();
			List<double> found = new List<double>();
			foreach (object s in (IEnumerable<object>)layer.Loop(GisDefs.GisWholeWorld(), "", box, "T*F**F***"))
				found.Add(((DRAROVEL_Shape)s).Centroid().X);
			Assert.Equal(new[] { 5.0 }, found);
		}

		[Fact]
		public void AForeachOverLoopVisitsEveryShape()
		{
			DRAROVEL_LayerVector layer = new DRAROVEL_LayerVector();
			layer.AddField("Name", DRAROVEL_FieldType.gisFieldTypeString, 20, 0);
			point(layer, 1, 1, "A");
			point(layer, 5, 5, "B");
			point(layer, 9, 9, "C");

			List<string> names = new List<string>();
			foreach (var shape in layer.Loop())
				names.Add(shape.Uid + "" + shape.GetField("Name"));
			Assert.Equal(new[] { "1A", "2B", "3C" }, names);
		}
	}
}
