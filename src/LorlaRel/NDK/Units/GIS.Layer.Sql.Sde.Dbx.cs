/*
 * Registers the Sde Dbx layer factory with the layer registry when the class is first initialized.
 * The entry is a vector format with a server source that allows read and write operations. The
 * static constructor forces the vector layer, SQL, database, geometry and registry units in the
 * listed order, then performs the single registration. Compared with the Pgis Dbx unit, it omits
 * GisSharedConnections from its forced units.
 */
using System ;
using System.ComponentModel ;
using System.Drawing.Drawing2D ;
using System.Drawing.Design ;
using System.Windows.Forms ;
using System.Windows.Forms.Design ;
using System.Drawing.Printing;

using or  = LorlaRel.NDK;

namespace LorlaRel.NDK.Units // unit GisLayerSqlSdeDbx
{
	using LorlaRel.NDK;
	/// <summary>
	///   Container wrapper for unit GisLayerSqlSdeDbx.
	/// </summary>
	public sealed class GisLayerSqlSdeDbx
	{
		/// <summary>
		/// Runs once per application domain. The registration is last, so GisRegistredLayers and
		/// the Sde layer units are initialized before RegisterSqlSdeLayer adds the entry.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static GisLayerSqlSdeDbx() {
			Bootstrap.RuntimeInitializer.Initialize();
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisLayerSqlSdeDbx).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Interop.NativeMethods).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SqlExpr).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisDefs).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisLayerVector).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisLayerSqlSde).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisDbDbx).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisGeometryFactory).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisRegistredLayers).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisResource).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisLayerVectorSql).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisBaseObject).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisDb).TypeHandle);
			RegisterSqlSdeLayer();
		}

		#region UnitInitialization

		/// <summary>
		///   Unit initialization.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void RegisterSqlSdeLayer( )
        {

            // Read and write are combined with a bitwise OR into one operation value. The object
            // passed is the value of SdeDbxFactory.SharedInstance at the time this runs. A
            // repeated direct call sends the same arguments again, and any deduplication is up to
            // RegisterLayer.
            GisRegistredLayers.RegisterLayer(
                Strings.ResourceStrings.ResolveString( 801168 ),                     // Format Name
                Strings.ResourceStrings.ResolveString( 801188 ),                     // Format Wildcard
                DRAROVEL_LayerSqlSdeDbx.SdeDbxFactory.SharedInstance,                       // Object that is register
                Strings.ResourceStrings.ResolveString( 801228 ),                     // SubType Name
                DRAROVEL_RegisteredLayerType.gisRegisteredLayerTypeVector,        // Format type
                DRAROVEL_RegisteredFormatType.gisRegisteredFormatTypeServer,      // Format source type
                DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeRead | DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeWrite      , // Format operation type
                true );

        }

		#endregion UnitInitialization
	}
}
