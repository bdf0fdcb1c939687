using Borland.Vcl;
using LorlaRel.NDK;
using LorlaRel.NDK.Units;
using Xunit;

namespace LorlaRel.Tests
{
	public class SqlLayerCandidateTests
	{
		private class CandidateLayer : DRAROVEL_LayerVectorSqlAbstract
		{
			protected internal override void prepareCommandList()
			{
			}

			public override TStrings GetAvailableLayers()
			{
				return null;
			}

			public void Prepare(int _cursor) { prepareCandidates(_cursor); }
			public DRAROVEL_Shape Next(int _cursor) { return nextCandidate(_cursor); }
			public void Remove(int _cursor, DRAROVEL_Shape _shape) { removeCandidate(_cursor, _shape); }
		}

		private static DRAROVEL_Shape point(DRAROVEL_LayerVector _layer, double _x, double _y)
		{
			DRAROVEL_Shape shape = _layer.CreateShape(DRAROVEL_ShapeType.gisShapeTypePoint);
			shape.Lock(DRAROVEL_Lock.gisLockExtent);
			shape.AddPart();
			shape.AddPoint(GisDefs.GisPoint(_x, _y));
			shape.Unlock();
			return shape;
		}

		[Fact]
		public void ShapesHeldInMemoryAreReturnedOnceUnlessMetInTheDatabase()
		{
			CandidateLayer layer = new CandidateLayer();
			DRAROVEL_Shape a = point(layer, 1, 1);
			DRAROVEL_Shape b = point(layer, 2, 2);
			DRAROVEL_Shape c = point(layer, 3, 3);

			layer.Prepare(1);
			Assert.Null(layer.Next(0));

			// b was read from the database already, so it must not come again from memory.
			layer.Remove(1, b);
			Assert.Same(a, layer.Next(1));
			layer.Remove(1, a);
			Assert.Same(c, layer.Next(1));
			layer.Remove(1, c);
			Assert.Null(layer.Next(1));

			// A new pass starts again from every shape in memory.
			layer.Prepare(1);
			Assert.Same(a, layer.Next(1));
		}
	}
}
