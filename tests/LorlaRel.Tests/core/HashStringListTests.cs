using System.Collections.Generic;
using LorlaRel.NDK;
using Xunit;

namespace LorlaRel.Tests
{
	public class HashStringListTests
	{
		[Fact]
		public void ForEachVisitsEveryEntryAndStopsWhenAsked()
		{
			DRAROVEL_HashStringList list = new DRAROVEL_HashStringList();
			for (int i = 0; i < 300; i++)
				list.Add("item" + i, "data" + i);

			Dictionary<string, string> seen = new Dictionary<string, string>();
			Assert.True(list.ForEach((object _info, string _item, string _data, out bool _continue) =>
			{
				seen.Add(_item, _data);
				_continue = true;
			}, null));
			Assert.Equal(300, seen.Count);
			Assert.Equal("data42", seen["item42"]);

			int calls = 0;
			Assert.False(list.ForEach((object _info, string _item, string _data, out bool _continue) =>
			{
				calls++;
				_continue = calls < 5;
			}, null));
			Assert.Equal(5, calls);
		}

		[Fact]
		public void ItemsAreFoundAfterTheHashLevelChanges()
		{
			DRAROVEL_HashStringList list = new DRAROVEL_HashStringList();
			for (int i = 0; i < 300; i++)
				list.Add("item" + i, "data" + i);
			list.HashLevel = 8;
			list.HashLevel = 10;
			string data;
			for (int i = 0; i < 300; i++)
				Assert.True(list.Find("item" + i, out data));
		}
	}
}
