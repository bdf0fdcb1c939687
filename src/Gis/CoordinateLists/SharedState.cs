/*
 * Keeps a thread-locked list of coordinate entries. Each public method takes LockThread first and
 * releases it in a finally block, so a throwing constructor or lookup never leaves the lock held.
 * Add builds an entry and appends it, Init empties the list and refills it through
 * GisLayerECW.LoadEllipsoidTable, and ByWKT finds an entry by its WKT text. A nested factory holds
 * one shared factory instance and creates new lists.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using LorlaRel.NDK;

namespace Gis.CoordinateLists
{
	using Gis.CoordinateEntries;
	using LorlaRel.NDK.Units;
	internal class SharedState : global::LorlaRel.NDK.DRAROVEL_CSAbstractList
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual CoordinateEntry Add([System.Runtime.InteropServices.In] int _epsg, [System.Runtime.InteropServices.In] string _wkt, [System.Runtime.InteropServices.In] string _label, [System.Runtime.InteropServices.In] double _longitude, [System.Runtime.InteropServices.In] double _latitude)
		{
			LockThread();
			CoordinateEntry result = default(CoordinateEntry);
			try
			{
				// The WKT goes through uniqueWkt, together with the code, before the entry is
				// built. The stored text can therefore differ from the _wkt argument.
				result = new Gis.CoordinateEntries.CoordinateEntry(_epsg, uniqueWkt(_epsg, _wkt), _label, _longitude, _latitude);
				base.Add(result);
			}
			finally
			{
				UnlockThread();
			}
			return result;
		}

		public override void Init()
		{
			LockThread();
			try
			{
				// Clearing first makes Init a full reload, so entries added earlier through Add do
				// not survive it.
				Clear();
				GisLayerECW.LoadEllipsoidTable(this);
			}
			finally
			{
				UnlockThread();
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual CoordinateEntry ByWKT([System.Runtime.InteropServices.In] string _wkt)
		{
			LockThread();
			try
			{
				object found = base.ByWKT(_wkt);
				// The as-cast turns a missing entry, or an object of another type, into null
				// instead of throwing.
				return found as CoordinateEntry;
			}
			finally
			{
				UnlockThread();
			}
		}

		static SharedState()
		{
			RuntimeHelpers.RunClassConstructor(typeof(global::LorlaRel.NDK.Units.GisLayerECW).TypeHandle);
		}

		[ComVisible(false)]
		[CLSCompliant(false)]
		public class CoordinateListFactory : global::LorlaRel.NDK.DRAROVEL_CSAbstractList.AbstractListMetaclass
		{

			public static global::Gis.CoordinateLists.SharedState.CoordinateListFactory Instance448;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public CoordinateListFactory()
				: base()
			{
				FInstanceTypeHandle = typeof(global::Gis.CoordinateLists.SharedState).TypeHandle;
				FClassParent = global::LorlaRel.NDK.DRAROVEL_CSAbstractList.AbstractListMetaclass.Instance;
			}

			static CoordinateListFactory()
			{
				Instance448 = new Gis.CoordinateLists.SharedState.CoordinateListFactory();

				RuntimeHelpers.RunClassConstructor(typeof(global::Gis.CoordinateLists.SharedState).TypeHandle);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual object NewInstance()
			{
				// Returns a new list typed as object; entries reach it through Add or Init.
				object result = new Gis.CoordinateLists.SharedState();
				return result;
			}
		} // end of class CoordinateListFactory
	}
}
