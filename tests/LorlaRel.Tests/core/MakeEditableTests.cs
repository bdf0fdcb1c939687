using LorlaRel.NDK;
using LorlaRel.NDK.Units;
using Xunit;

namespace LorlaRel.Tests
{
	public class MakeEditableTests
	{
		[Fact]
		public void StoredShapeIsEditedThroughOneCopyThatTheLayerReturns()
		{
			DRAROVEL_LayerVector layer = new DRAROVEL_LayerVector();
			// a shape as a file layer hands it out: with a uid and a layer, not flagged editable
			DRAROVEL_Shape stored = new DRAROVEL_ShapeArc(null, null, false, 7, layer);
			stored.Lock(DRAROVEL_Lock.gisLockExtent);
			stored.AddPart();
			stored.AddPoint(GisDefs.GisPoint(1, 2));
			stored.AddPoint(GisDefs.GisPoint(3, 4));
			stored.Unlock();
			Assert.False(stored.IsEditable);

			DRAROVEL_Shape edited = stored.MakeEditable();

			Assert.NotSame(stored, edited);
			Assert.True(edited.IsEditable);
			Assert.Equal(7, edited.Uid);
			Assert.Equal(3, edited.GetPoint(0, 1).X);
			Assert.Same(edited, layer.GetShape(7));
			Assert.Same(edited, stored.MakeEditable());
			Assert.Same(edited, edited.MakeEditable());
		}
	}
}
