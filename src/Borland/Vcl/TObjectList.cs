using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace Borland.Vcl
{
	/// <summary>
	/// A TList of objects that can own its items: while OwnsObjects is true, an item deleted,
	/// cleared or replaced is freed. Extract takes an item out without freeing it.
	/// </summary>
	[TUnitName("Borland.Vcl.Contnrs")]
	public class TObjectList : TList
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class ObjectListMetaclass : TList.TListMetaclass
		{
			public static ObjectListMetaclass Instance;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public ObjectListMetaclass()
			{
				FInstanceTypeHandle = typeof(TObjectList).TypeHandle;
				FClassParent = TList.TListMetaclass.Instance;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			static ObjectListMetaclass()
			{
				Instance = new ObjectListMetaclass();
				RuntimeHelpers.RunClassConstructor(typeof(TObjectList).TypeHandle);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override object CreateInstance()
			{
				return new TObjectList();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance(bool AOwnsObjects)
			{
				return new TObjectList(AOwnsObjects);
			}
		}

		internal bool FOwnsObjects;

		/// <summary>A list made without an argument owns its items.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TObjectList() : base()
		{
			FOwnsObjects = true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TObjectList(bool AOwnsObjects) : base()
		{
			FOwnsObjects = AOwnsObjects;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static TObjectList()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
		}

		/// <summary>Frees an owned item as it leaves the list by deletion (not by Extract).</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void Notify(object Instance, TListNotification Action)
		{
			if (FOwnsObjects && Action == TListNotification.lnDeleted)
				TObjectHelper.Free(Instance);
			base.Notify(Instance, Action);
		}

		public bool OwnsObjects
		{
			get { return FOwnsObjects; }
			set { FOwnsObjects = value; }
		}
	}
}
