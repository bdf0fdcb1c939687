using System;
using Borland.Vcl;
using Xunit;

namespace LorlaRel.Tests
{
	public class ObjectListTests
	{
		private sealed class Tracked : IDisposable
		{
			public bool Disposed;
			public void Dispose() { Disposed = true; }
		}

		[Fact]
		public void OwningListFreesDeletedItemsButNotExtractedOnes()
		{
			TObjectList list = new TObjectList();
			Tracked a = new Tracked(), b = new Tracked(), c = new Tracked();
			list.Add(a);
			list.Add(b);
			list.Add(c);

			list.Delete(0);
			Assert.True(a.Disposed);
			Assert.Same(b, list.Extract(b));
			Assert.False(b.Disposed);
			list.Clear();
			Assert.True(c.Disposed);
			Assert.Equal(0, list.Count);
		}

		[Fact]
		public void NonOwningListLeavesItemsAlone()
		{
			TObjectList list = new TObjectList(false);
			Tracked a = new Tracked();
			list.Add(a);
			list.Remove(a);
			Assert.False(a.Disposed);
			Assert.False(list.OwnsObjects);
		}
	}
}
