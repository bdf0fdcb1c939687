/*
 * Registers the Sw Dbx layer class with the layer registry as a side effect of type
 * initialization. The entry is a vector format with a server source that allows read and write
 * operations. The static constructor forces the vector layer, SQL, database, geometry and registry
 * units in the listed order before RegisterSqlSwLayer runs. The registered object comes from a
 * class-info instance, as in the georaster unit, rather than from a SharedInstance factory.
 */
using System ;
using System.ComponentModel ;
using System.Drawing.Drawing2D ;
using System.Drawing.Design ;
using System.Windows.Forms ;
using System.Windows.Forms.Design ;
using System.Drawing.Printing;

using or  = LorlaRel.NDK;

namespace LorlaRel.NDK.Units // unit GisLayerSqlSwDbx
{
	using LorlaRel.NDK;
	/// <summary>
	///   Container wrapper for unit GisLayerSqlSwDbx.
	/// </summary>
	public sealed class GisLayerSqlSwDbx
	{
		/// <summary>
		/// Runs once per application domain. RegisterSqlSwLayer is called last, so
		/// GisRegistredLayers and the layer units it needs have already initialized.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static GisLayerSqlSwDbx() {
			Bootstrap.RuntimeInitializer.Initialize();
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisLayerSqlSwDbx).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Interop.NativeMethods).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SqlExpr).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisDefs).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisLayerVector).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisLayerSqlSw).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisDbDbx).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisGeometryFactory).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisRegistredLayers).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisResource).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisLayerVectorSql).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisBaseObject).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisDb).TypeHandle);
			RegisterSqlSwLayer();
		}

		#region UnitInitialization

		/// <summary>
		///   Unit initialization.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void RegisterSqlSwLayer( )
        {
            // The operation value ORs the read and write flags into one argument. The object
            // passed is SqlSwDbxClassInfo.Instance418 as it stands when this runs. Calling this
            // public method again outside the static constructor repeats the registration call
            // with identical arguments.
            GisRegistredLayers.RegisterLayer(
                Strings.ResourceStrings.ResolveString( 801328 ),                     // Format Name
                Strings.ResourceStrings.ResolveString( 801348 ),                     // Format Wildcard
                DRAROVEL_LayerSqlSwDbx.SqlSwDbxClassInfo.Instance418,                       // Object that is register
                Strings.ResourceStrings.ResolveString( 801388 ),                     // SubType Name
                DRAROVEL_RegisteredLayerType.gisRegisteredLayerTypeVector,        // Format type
                DRAROVEL_RegisteredFormatType.gisRegisteredFormatTypeServer,      // Format source type
                DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeRead | DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeWrite      , // Format operation type
                true );

        }

		#endregion UnitInitialization
	}
}
