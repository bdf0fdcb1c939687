/*
 * Registers the Pgis Dbx layer factory with the layer registry as a side effect of class
 * initialization. The entry is a vector format with a server source that allows both read and
 * write operations. The static constructor first forces the vector, SQL, database, shared
 * connection, geometry and registry units to initialize, and only then registers. A call from
 * outside triggers the registration at most once per application domain, unless
 * RegisterSqlPgisLayer is called directly again.
 */
using System ;
using System.ComponentModel ;
using System.Drawing.Drawing2D ;
using System.Drawing.Design ;
using System.Windows.Forms ;
using System.Windows.Forms.Design ;
using System.Drawing.Printing;

using or  = LorlaRel.NDK;

namespace LorlaRel.NDK.Units // unit GisLayerSqlPgisDbx
{
	using LorlaRel.NDK;
	/// <summary>
	///   Container wrapper for unit GisLayerSqlPgisDbx.
	/// </summary>
	public sealed class GisLayerSqlPgisDbx
	{
		/// <summary>
		/// Runs once per application domain. RegisterSqlPgisLayer comes last, after
		/// GisRegistredLayers, GisSharedConnections and GisGeometryFactory have initialized.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static GisLayerSqlPgisDbx() {
			Bootstrap.RuntimeInitializer.Initialize();
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisLayerSqlPgisDbx).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Interop.NativeMethods).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SqlExpr).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisDefs).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisLayerVector).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisLayerSqlPgis).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisDbDbx).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisSharedConnections).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisResource).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisGeometryFactory).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisRegistredLayers).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisLayerVectorSql).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisBaseObject).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisDb).TypeHandle);
			RegisterSqlPgisLayer();
		}

		#region UnitInitialization

		/// <summary>
		///   Unit initialization.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void RegisterSqlPgisLayer( )
        {
            // The operation value is the bitwise OR of the read and write flags, so one
            // registration announces both operations; dropping either operand narrows it to one.
            // The registered object is the factory's SharedInstance, read when this runs. Calling
            // this public method again repeats the call, and whether that duplicates the entry
            // depends on RegisterLayer.
            GisRegistredLayers.RegisterLayer(
                Strings.ResourceStrings.ResolveString( 801092 ),                     // Format Name
                Strings.ResourceStrings.ResolveString( 801112 ),                     // Format Wildcard
                DRAROVEL_LayerSqlPgisDbx.PgisDbxFactory.SharedInstance,                       // Object that is register
                Strings.ResourceStrings.ResolveString( 801152 ),                     // SubType Name
                DRAROVEL_RegisteredLayerType.gisRegisteredLayerTypeVector,        // Format type
                DRAROVEL_RegisteredFormatType.gisRegisteredFormatTypeServer,      // Format source type
                DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeRead | DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeWrite      , // Format operation type
                true );

        }

		#endregion UnitInitialization
	}
}
