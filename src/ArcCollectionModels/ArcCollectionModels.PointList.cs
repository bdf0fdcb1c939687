/*
 * Keeps a list of indexed points: AddPoint wraps a point, an index and a value in a new
 * IndexedPoint and appends it with the inherited Add. The nested PointListClass is a metaclass.
 * Its static constructor creates the shared Instance, which stores PointList's type handle and
 * links to TObjectList's metaclass as its parent. Its CreateList overloads build new lists.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Indexing;
using LorlaRel.NDK;
using LorlaRel.NDK.Units;

namespace ArcCollectionModels
{
	internal class PointList : TObjectList
	{
		[CLSCompliant(false)]
		[ComVisible(false)]
		public class PointListClass : TObjectList.ObjectListMetaclass
		{
			public static PointList.PointListClass Instance;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public PointListClass()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				this.FInstanceTypeHandle = typeof(PointList).TypeHandle;
				// Sets the parent link that class-level lookups follow from PointList up to
				// TObjectList.
				this.FClassParent = TObjectList.ObjectListMetaclass.Instance;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			static PointListClass()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				PointList.PointListClass.Instance = new PointList.PointListClass();
				// Instance is assigned first, then PointList's static constructor is forced, which
				// in turn runs GisGeocoding's.
				RuntimeHelpers.RunClassConstructor(typeof(PointList).TypeHandle);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateList()
			{
				return new PointList();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateList(bool OwnsObjects)
			{
				return new PointList(OwnsObjects);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AddPoint([In] DRAROVEL_Point point, [In] int index, [In] int value)
		{
			// The shown code does no check here, so repeated points or indexes become separate
			// entries.
			base.Add(new IndexedPoint(point, index, value));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static PointList()
		{
			Bootstrap.RuntimeInitializer.Initialize();
			RuntimeHelpers.RunClassConstructor(typeof(GisGeocoding).TypeHandle);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PointList()
		{
			Bootstrap.RuntimeInitializer.Initialize();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PointList(bool OwnsObjects)
			: base(OwnsObjects)
		{
			Bootstrap.RuntimeInitializer.Initialize();
		}
	}
}
