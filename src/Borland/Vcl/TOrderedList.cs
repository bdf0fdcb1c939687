using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace Borland.Vcl
{
	/// <summary>
	/// Base of TStack and TQueue: items are pushed where the descendant says (PushItem) and
	/// popped and peeked at the end of List.
	/// </summary>
	[TUnitName("Borland.Vcl.Contnrs")]
	public abstract class TOrderedList
	{
		internal TList FList = new TList();

		protected internal TList List
		{
			get { return FList; }
		}

		protected internal abstract void PushItem(object AItem);

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual object PopItem()
		{
			object Result = PeekItem();
			FList.Delete(FList.Count - 1);
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual object PeekItem()
		{
			return FList[FList.Count - 1];
		}

		public int Count()
		{
			return FList.Count;
		}

		/// <summary>Whether the list holds at least ACount items.</summary>
		public bool AtLeast(int ACount)
		{
			return FList.Count >= ACount;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public object Push(object AItem)
		{
			PushItem(AItem);
			return AItem;
		}

		public object Pop()
		{
			return PopItem();
		}

		public object Peek()
		{
			return PeekItem();
		}

		public void Free()
		{
			TObjectHelper.Free(this);
		}

		/// <summary>Class reference of TOrderedList.</summary>
		[CLSCompliant(false)]
		[ComVisible(false)]
		public class OrderedListMetaclass : ComponentClassType
		{
			public static OrderedListMetaclass Instance;

			static OrderedListMetaclass()
			{
				Instance = new OrderedListMetaclass();
			}

			public OrderedListMetaclass()
			{
				FInstanceTypeHandle = typeof(TOrderedList).TypeHandle;
			}
		}
	}
}
