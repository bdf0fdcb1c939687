using System.Collections.Generic;
using LorlaRel.NDK;
using LorlaRel.NDK.Units;
using Xunit;

namespace LorlaRel.Tests
{
	public class RTreeTests
	{
		private static List<int> find(DRAROVEL_RTree _tree, DRAROVEL_Extent _ext)
		{
			List<int> found = new List<int>();
			for (int uid = _tree.FindFirst(0, _ext); uid >= 0; uid = _tree.FindNext(0))
				found.Add(uid);
			found.Sort();
			return found;
		}

		[Fact]
		public void InsertedEntriesAreFoundByExtentAcrossPageSplits()
		{
			DRAROVEL_RTree tree = new DRAROVEL_RTree("");
			// 300 unit boxes on a 30 x 10 grid: far more than one 14-entry page holds.
			for (int i = 0; i < 300; i++)
				tree.Insert(GisDefs.GisExtent(i % 30, i / 30, i % 30 + 0.5, i / 30 + 0.5), i);
			Assert.False(tree.IsEmpty);

			List<int> expected = new List<int>();
			for (int i = 0; i < 300; i++)
				if (i % 30 >= 10 && i % 30 <= 12 && i / 30 >= 2 && i / 30 <= 3)
					expected.Add(i);
			Assert.Equal(expected, find(tree, GisDefs.GisExtent(9.8, 1.8, 12.2, 3.2)));
			Assert.Equal(300, find(tree, GisDefs.GisExtent(-1, -1, 100, 100)).Count);
		}

		[Fact]
		public void DeletedEntriesAreNoLongerFound()
		{
			DRAROVEL_RTree tree = new DRAROVEL_RTree("");
			for (int i = 0; i < 100; i++)
				tree.Insert(GisDefs.GisExtent(i, 0, i + 1, 1), i);

			Assert.True(tree.Delete(GisDefs.GisExtent(50, 0, 51, 1), 50));
			// The same id stored under another extent is not removed.
			Assert.False(tree.Delete(GisDefs.GisExtent(0, 0, 1, 1), 7));

			Assert.Equal(new List<int> { 49, 51 }, find(tree, GisDefs.GisExtent(49.5, 0.2, 51.5, 0.8)));
			Assert.Equal(99, find(tree, GisDefs.GisExtent(-1, -1, 200, 2)).Count);
		}
	}
}
