/*
 * Holds one projection entry: an integer code and a DRAROVEL_CSProjParameters value, kept beside
 * the WKT text that the base abstract class stores. A nested factory owns one shared instance,
 * created in its static constructor, and builds new entries from the same three values. Creating
 * that factory also forces the entry class's static constructor and, through it, GisLayerECW's.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using LorlaRel.NDK;

namespace Gis.ProjectionEntries
{ 
	using LorlaRel.NDK.Units;
	internal class ProjectionEntry : global::LorlaRel.NDK.DRAROVEL_CSAbstract
	{
		public int Code;
		public LorlaRel.NDK.DRAROVEL_CSProjParameters Parameters;
		/// <summary>
		/// Passes -1 to the base in the slot where CoordinateEntry passes its EPSG code, so every
		/// projection entry holds that same value there.
		/// </summary>
		public ProjectionEntry([System.Runtime.InteropServices.In] string _wkt, [System.Runtime.InteropServices.In] int _code, [System.Runtime.InteropServices.In] LorlaRel.NDK.DRAROVEL_CSProjParameters _parameters)
		  : base(-1, _wkt)
		{
			Parameters = _parameters;
			Code = _code;
		}

		static ProjectionEntry()
		{
			RuntimeHelpers.RunClassConstructor(typeof(GisLayerECW).TypeHandle);
		}

		[ComVisible(false)]
		[CLSCompliant(false)]
		public class ProjectionEntryFactory : global::LorlaRel.NDK.DRAROVEL_CSAbstract.AbstractFactory
		{

			public static global::Gis.ProjectionEntries.ProjectionEntry.ProjectionEntryFactory Instance244;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public ProjectionEntryFactory()
				: base()
			{
				// Records the entry type this factory produces and links it under the base
				// abstract factory's shared instance.
				FInstanceTypeHandle = typeof(global::Gis.ProjectionEntries.ProjectionEntry).TypeHandle;
				FClassParent = global::LorlaRel.NDK.DRAROVEL_CSAbstract.AbstractFactory.Instance;
			}

			static ProjectionEntryFactory()
			{
				Instance244 = new Gis.ProjectionEntries.ProjectionEntry.ProjectionEntryFactory();

				RuntimeHelpers.RunClassConstructor(typeof(global::Gis.ProjectionEntries.ProjectionEntry).TypeHandle);
			}

			/// <summary>
			/// Returns the new entry typed as object; a caller must cast it to reach Code or
			/// Parameters.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual object CreateInstance([System.Runtime.InteropServices.In] string _wkt, [System.Runtime.InteropServices.In] int _code, [System.Runtime.InteropServices.In] LorlaRel.NDK.DRAROVEL_CSProjParameters _parameters)
			{
				object result = new Gis.ProjectionEntries.ProjectionEntry(_wkt, _code, _parameters);
				return result;
			}
		} // end of class ProjectionEntryFactory
	}
}
