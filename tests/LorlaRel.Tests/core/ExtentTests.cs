using LorlaRel.NDK;
using LorlaRel.NDK.Units;
using Xunit;

namespace LorlaRel.Tests
{
	public class ExtentTests
	{
		[Fact]
		public void MaxExtentUnionsAndNoWorldIsItsNeutral()
		{
			DRAROVEL_Extent a = GisDefs.GisExtent(0, 0, 10, 5);
			DRAROVEL_Extent b = GisDefs.GisExtent(-2, 3, 4, 8);

			DRAROVEL_Extent u = GisDefs.GisMaxExtent(a, b);
			Assert.True(GisDefs.GisIsSameExtent(GisDefs.GisExtent(-2, 0, 10, 8), u));
			Assert.True(GisDefs.GisIsSameExtent(a, GisDefs.GisMaxExtent(GisDefs.GisNoWorld(), a)));
			Assert.True(GisDefs.GisIsNoWorld(GisDefs.GisMaxExtent(GisDefs.GisNoWorld(), GisDefs.GisNoWorld())));
		}

		[Fact]
		public void CommonExtentIntersectsOrGivesTheZeroExtent()
		{
			DRAROVEL_Extent a = GisDefs.GisExtent(0, 0, 10, 10);
			DRAROVEL_Extent b = GisDefs.GisExtent(5, -5, 20, 8);

			Assert.True(GisDefs.GisIsSameExtent(GisDefs.GisExtent(5, 0, 10, 8), GisDefs.GisCommonExtent(a, b)));
			Assert.False(GisDefs.GisIsCommonExtent(a, GisDefs.GisExtent(11, 11, 12, 12)));
			Assert.True(GisDefs.GisIsSameExtent(GisDefs.GisExtent(0, 0, 0, 0),
				GisDefs.GisCommonExtent(a, GisDefs.GisExtent(11, 11, 12, 12))));
			Assert.False(GisDefs.GisIsCommonExtent(GisDefs.GisNoWorld(), GisDefs.GisWholeWorld()));
		}

		[Fact]
		public void ContainmentTakesTheFirstExtentAsTheInnerOne()
		{
			DRAROVEL_Extent outer = GisDefs.GisExtent(0, 0, 10, 10);
			DRAROVEL_Extent inner = GisDefs.GisExtent(2, 2, 10, 4);

			Assert.True(GisDefs.GisIsContainExtent(inner, outer));
			Assert.False(GisDefs.GisIsContainExtent(outer, inner));
			Assert.True(GisDefs.GisContainExtent(outer, inner));
			Assert.Equal(100.0, GisDefs.GisExtentArea(outer));
		}
	}
}
