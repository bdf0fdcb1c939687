/*
 * A disposable buffer that holds an id, a count, an origin point, an item list, a parent lookup
 * record, a weight and a path state. Its factory records the type handle and links to the base
 * disposable class info as its parent. Teardown frees the item list before the base teardown runs.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Vcl;
using LorlaRel.NDK;
using LorlaRel.NDK.Units;

namespace ShortestPathNodes
{
	internal class ShapeBuffer : DRAROVEL_BaseObjectDisposable
	{
		[ComVisible(false), CLSCompliant(false)]
		public class ShapeBufferFactory : DRAROVEL_BaseObjectDisposable.DisposableClassInfo
		{
			public static ShapeBufferFactory Instance;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public ShapeBufferFactory()
			{
				FInstanceTypeHandle = typeof(ShapeBuffer).TypeHandle;
				// Links this class info to the base disposable class info, so parent-class queries
				// walk up to it.
				FClassParent = DRAROVEL_BaseObjectDisposable.DisposableClassInfo.DisposableClassInstance;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			static ShapeBufferFactory()
			{
				Instance = new ShapeBufferFactory();
				RuntimeHelpers.RunClassConstructor(typeof(ShapeBuffer).TypeHandle);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance()
			{
				object instance;
				instance = new ShapeBuffer();
				return instance;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static ShapeBuffer()
		{
			RuntimeHelpers.RunClassConstructor(typeof(GisShortestPath).TypeHandle);
		}

		public int Id;

		public int Count;

		public DRAROVEL_Point Origin;

		public TObjectList Items;

		public ShapeLookup.ObjectTypeHelper Parent;

		public double Weight;

		public ShortestPathNodes.NodeState Path;

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void doDestroy()
		{
			object items;
			items = Items;
			// FreeObject takes a ref object, so the list goes through an object local first. The
			// cast back stores whatever FreeObject leaves there, or null if that is not a
			// TObjectList.
			LorlaRel.NDK.Units.GisDefs.FreeObject(ref items);
			Items = items as TObjectList;
			// Base teardown runs last, after this class's own cleanup.
			base.doDestroy();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ShapeBuffer()
		{
			// The list is created with false, so it does not own its items. Freeing the list in
			// doDestroy does not free the objects it holds.
			Items = new TObjectList(false);
			Id = 0;
		}
	}
}
