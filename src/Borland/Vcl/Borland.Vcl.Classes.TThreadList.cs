using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using Strings;
namespace Borland.Vcl
{
	/// <summary>
	/// List guarded by a monitor on this instance, and each change holds the lock for its whole
	/// duration. Other access must go through LockList and UnlockList.
	/// </summary>
	[TUnitName("Borland.Vcl.Classes")]
	public class TThreadList
	{
		internal TList items;

		internal TDuplicates duplicatesMode;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TThreadList()
		{
			items = new TList();
			// New lists silently drop duplicates unless Duplicates is changed.
			duplicatesMode = TDuplicates.dupIgnore;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Add(object Item)
		{
			// The membership test and the insert run under one lock, so two threads cannot both
			// add the same item between check and insert.
			LockList();
			try
			{
				// dupAccept always appends. Otherwise the item is added only if absent, and an
				// existing item is ignored under dupIgnore or reported through TList.Error under
				// dupError.
				if (Duplicates == TDuplicates.dupAccept || items.IndexOf(Item) == -1)
				{
					items.Add(Item);
				}
				else if (Duplicates == TDuplicates.dupError)
				{
					TList.Error(Borland.Delphi.Units.System.GetObjectClassInfo(items) as TList.TListMetaclass, Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.RTLConsts), ResourceStrings.ResolveString(1558)), (Item is int) ? (int)Item : items.IndexOf(Item));
				}
			}
			finally
			{
				UnlockList();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Clear()
		{
			LockList();
			try
			{
				items.Clear();
			}
			finally
			{
				UnlockList();
			}
		}

		/// <summary>
		/// Enters the monitor and returns the inner list. Each call must be matched by UnlockList
		/// on the same thread, best in a finally block. The monitor is reentrant, so Add, Remove
		/// and Clear still work while the caller holds the list.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TList LockList()
		{
			Monitor.Enter(this);
			return items;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Remove(object Item)
		{
			LockList();
			try
			{
				items.Remove(Item);
			}
			finally
			{
				UnlockList();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void UnlockList()
		{
			// Monitor.Exit throws SynchronizationLockException if the current thread does not hold
			// the lock.
			Monitor.Exit(this);
		}

		/// <summary>
		/// Add reads this while holding the lock. The setter itself takes no lock.
		/// </summary>
		[Browsable(false)]
		public TDuplicates Duplicates
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return duplicatesMode;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				duplicatesMode = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Free()
		{
			TObjectHelper.Free(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: TAliasType(typeof(ComponentClassType))]
		public ComponentClassType ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static string ClassName(TThreadList.TThreadListFactory Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static bool ClassNameIs(TThreadList.TThreadListFactory Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		[return: TAliasType(typeof(ComponentClassType))]
		public static ComponentClassType ClassParent(TThreadList.TThreadListFactory Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static Type ClassInfo(TThreadList.TThreadListFactory Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static bool InheritsFrom(TThreadList.TThreadListFactory Self, ComponentClassType AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static MemberInfo MethodAddress(TThreadList.TThreadListFactory Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static string MethodName(TThreadList.TThreadListFactory Self, MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static TThreadList()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
		}

		[ComVisible(false)]
		[CLSCompliant(false)]
		public class TThreadListFactory : ComponentClassType
		{
			public static TThreadList.TThreadListFactory Instance;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public TThreadListFactory()
			{
				FInstanceTypeHandle = typeof(TThreadList).TypeHandle;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			static TThreadListFactory()
			{
				// Instance is set first, then the list's class constructor runs, which initializes
				// the Classes unit.
				TThreadList.TThreadListFactory.Instance = new TThreadList.TThreadListFactory();
				RuntimeHelpers.RunClassConstructor(typeof(TThreadList).TypeHandle);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object Create()
			{
				object result = new TThreadList();
				return result;
			}
		}
	}
}
