using System.Collections.Generic;
using Borland.Vcl;
using Xunit;

namespace LorlaRel.Tests
{
	public class ContainerTests
	{
		[Fact]
		public void StackIsLastInFirstOutAndQueueFirstInFirstOut()
		{
			TStack stack = new TStack();
			TQueue queue = new TQueue();
			foreach (string item in new[] { "a", "b", "c" })
			{
				stack.Push(item);
				queue.Push(item);
			}
			Assert.True(stack.AtLeast(3));
			Assert.Equal("c", stack.Peek());
			Assert.Equal("c", stack.Pop());
			Assert.Equal("a", queue.Pop());
			Assert.Equal("b", queue.Peek());
			Assert.Equal(2, queue.Count());
		}

		[Fact]
		public void BucketListCopiesVisitsAndStopsWhenAsked()
		{
			TBucketList list = new TBucketList(TBucketListSizes.bl16);
			list.Add("one", 1);
			list.Add("two", 2);
			list.Add("three", 3);

			TBucketList copy = new TBucketList(TBucketListSizes.bl16);
			copy.Assign(list);
			object data;
			Assert.True(copy.Find("two", out data));
			Assert.Equal(2, data);

			List<object> seen = new List<object>();
			bool all = list.ForEach(delegate(object info, object item, object value, out bool more) { seen.Add(item); more = true; }, null);
			Assert.True(all);
			Assert.Equal(3, seen.Count);

			int visits = 0;
			bool stopped = list.ForEach(delegate(object info, object item, object value, out bool more) { visits++; more = false; }, null);
			Assert.False(stopped);
			Assert.Equal(1, visits);
		}

		[Fact]
		public void BucketListCannotChangeWhileItIsWalked()
		{
			TBucketList list = new TBucketList(TBucketListSizes.bl16);
			list.Add("one", 1);
			Assert.Throws<EListError>(() => list.ForEach(delegate(object info, object item, object value, out bool more) { list.Add("two", 2); more = true; }, null));
			list.Add("two", 2);
			Assert.True(list.Exists("two"));
		}

		[Fact]
		public void BucketListReportsDuplicateAndMissingObjectItemsAsListErrors()
		{
			TBucketList list = new TBucketList(TBucketListSizes.bl16);
			list.Add("one", 1);
			Assert.Throws<EListError>(() => list.Add("one", 2));
			Assert.Throws<EListError>(() => list["two"]);
		}

		[Fact]
		public void AtomicValueRemovalKeepsTheOtherValuesOfItsBucket()
		{
			// 1 and 2^32 share the hash code 1 as Int64, so they are chained in one bucket.
			TAtomicValues values = new TAtomicValues();
			object one = 1L;
			object big = 4294967296L;
			Assert.Same(one, values.GetAtomicValueOf(one));
			Assert.Same(big, values.GetAtomicValueOf(big));

			values.RemoveAtomicValueOf(one);

			Assert.Same(big, values.GetAtomicValueOf((object)4294967296L));
			Assert.NotSame(one, values.GetAtomicValueOf((object)1L));
		}
	}
}
