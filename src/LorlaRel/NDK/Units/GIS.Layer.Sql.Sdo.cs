/*
 * Holds two public constants for the SDO layer and, through its static constructor, forces a set
 * of vector, viewer, resource and parameter units to initialize; it registers no layer itself.
 * SDO_DLL_NAME repeats the library file name written literally in GisFileGeoraster's import
 * attributes, which do not reference the constant, so the two must change together. Both members
 * are const, so their values are copied into calling assemblies at compile time, and changing one
 * means rebuilding those assemblies.
 */
using System.ComponentModel ;
using System.Drawing.Drawing2D ;
using System.Drawing.Design ;
using System.Windows.Forms ;
using System.Windows.Forms.Design ;
using System.Drawing.Printing;

using or  = LorlaRel.NDK;

namespace LorlaRel.NDK.Units // unit GisLayerSqlSdo
{
	using LorlaRel.NDK;
	/// <summary>
	///   Container wrapper for unit GisLayerSqlSdo.
	/// </summary>
	public sealed class GisLayerSqlSdo
	{

		#region Const
		/// <summary>
		///   Name used for ROWNUM. 
		/// </summary>
		public const string SDO_SQL_ROWNUM = "RN$" ;
		/// <summary>
		///   DLL name used by SDO. 
		/// </summary>
		public const string SDO_DLL_NAME = "ttkSDO9A.dll" ;		
		#endregion Const
	
		#region Details

		/// <summary>
		/// Runs once per application domain, on first use of the class or the first call to
		/// EnsureLoaded. A type already initialized, or already initializing on this thread,
		/// returns at once.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static GisLayerSqlSdo() {
			Bootstrap.RuntimeInitializer.Initialize();
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisLayerSqlSdo).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisDefs).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisLayerVector).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisLayerVectorSql).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisViewer).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisResource).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisParams).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisBaseObject).TypeHandle);
			// EnsureLoaded is empty. Because this class has a static constructor, any outside call
			// to it forces everything above to run first.
			EnsureLoaded();
		}

		#region UnitInitialization

		/// <summary>
		///   Unit initialization.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void EnsureLoaded( )
        {
        }

		#endregion UnitInitialization

		#endregion Details
	}
}
