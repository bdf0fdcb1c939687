/*
 * Keeps a thread-locked list of projection entries. Add, Init and ByWKT each take LockThread and
 * release it in a finally block, so an exception inside never leaves the list locked. Add stores
 * the WKT exactly as given, Init empties the list and hands it to GisLayerECW.ProcessReadBlock to
 * refill, and ByWKT returns the matching entry or null. The nested factory keeps one shared
 * instance, made by its static constructor, and creates new lists.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using LorlaRel.NDK;

namespace Gis.ProjectionLists
{
	using Gis.ProjectionEntries;
	using LorlaRel.NDK.Units;
	internal class ViewBuffer : global::LorlaRel.NDK.DRAROVEL_CSAbstractList
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual ProjectionEntry Add([System.Runtime.InteropServices.In] string _wkt, [System.Runtime.InteropServices.In] int _code, [System.Runtime.InteropServices.In] LorlaRel.NDK.DRAROVEL_CSProjParameters _parameters)
		{
			LockThread();
			ProjectionEntry result = default(ProjectionEntry);
			try
			{
				// Unlike the coordinate list, the WKT gets no uniqueness step here, so two entries
				// may carry the same text. ByWKT then returns whichever one the base lookup finds.
				result = new Gis.ProjectionEntries.ProjectionEntry(_wkt, _code, _parameters);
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
				// Clearing and refilling happen under one lock, so no caller that also takes the
				// lock sees the list between the two steps.
				Clear();
				GisLayerECW.ProcessReadBlock(this);
			}
			finally
			{
				UnlockThread();
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual ProjectionEntry ByWKT([System.Runtime.InteropServices.In] string _wkt)
		{
			LockThread();
			try
			{
				object found = base.ByWKT(_wkt);
				// The as-cast yields null, not an exception, when nothing matches or the found
				// object is not a ProjectionEntry.
				return found as ProjectionEntry;
			}
			finally
			{
				UnlockThread();
			}
		}

		static ViewBuffer()
		{
			RuntimeHelpers.RunClassConstructor(typeof(global::LorlaRel.NDK.Units.GisLayerECW).TypeHandle);
		}

		[ComVisible(false)]
		[CLSCompliant(false)]
		public class ProjectionListFactory : global::LorlaRel.NDK.DRAROVEL_CSAbstractList.AbstractListMetaclass
		{

			public static global::Gis.ProjectionLists.ViewBuffer.ProjectionListFactory Instance467;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public ProjectionListFactory()
				: base()
			{
				FInstanceTypeHandle = typeof(global::Gis.ProjectionLists.ViewBuffer).TypeHandle;
				FClassParent = global::LorlaRel.NDK.DRAROVEL_CSAbstractList.AbstractListMetaclass.Instance;
			}

			static ProjectionListFactory()
			{
				Instance467 = new Gis.ProjectionLists.ViewBuffer.ProjectionListFactory();

				RuntimeHelpers.RunClassConstructor(typeof(global::Gis.ProjectionLists.ViewBuffer).TypeHandle);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual object NewInstance()
			{
				object result = new Gis.ProjectionLists.ViewBuffer();
				return result;
			}
		} // end of class ProjectionListFactory
	}
}
