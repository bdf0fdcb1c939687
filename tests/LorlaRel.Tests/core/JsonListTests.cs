using System.Collections.Generic;
using LorlaRel.NDK;
using Xunit;

namespace LorlaRel.Tests
{
	public class JsonListTests
	{
		[Fact]
		public void IteratorVisitsEveryMemberOnceAndSearchFindsAKey()
		{
			DRAROVEL_JSONList list = new DRAROVEL_JSONList();
			for (int i = 0; i < 50; i++)
				list.Add("key" + i, new DRAROVEL_JSONObject(i));
			// A repeated key replaces the value and adds no member.
			list.Add("key7", new DRAROVEL_JSONObject(700));
			Assert.Equal(50, list.Count);

			DRAROVEL_JSONIterator it = new DRAROVEL_JSONIterator(list);
			HashSet<string> seen = new HashSet<string>();
			for (it.First(); it.GetIter() != null; it.Next())
				Assert.True(seen.Add(it.GetIter().Name));
			Assert.Equal(50, seen.Count);

			it.Search("key7");
			Assert.Equal("key7", it.CurrentObj.Name);
			Assert.Equal(700, it.CurrentObj.Value.AsInteger());
		}

		[Fact]
		public void WriterCollectsCharactersAndClears()
		{
			DRAROVEL_JSONWriter w = new DRAROVEL_JSONWriter();
			foreach (char c in "true and much more text than the first buffer holds")
				w.Append((Borland.Delphi.AnsiChar)c, 1);
			Assert.Equal("true and much more text than the first buffer holds", w.Buf);
			w.Clear();
			w.Append((Borland.Delphi.AnsiChar)'x', 3);
			Assert.Equal("xxx", w.Buf);
		}
	}
}
