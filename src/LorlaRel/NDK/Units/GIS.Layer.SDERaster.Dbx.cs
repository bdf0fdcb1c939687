/*
 * Registers the SDE raster Dbx layer factory with the layer registry as a pixel format with a
 * server source and the read operation only. The registration happens as a side effect of class
 * initialization. The static constructor forces the raster layer, registry, database and resource
 * units first and then makes this single registration.
 */
using System ;
using System.ComponentModel ;
using System.Drawing.Drawing2D ;
using System.Drawing.Design ;
using System.Windows.Forms ;
using System.Windows.Forms.Design ;
using System.Drawing.Printing;

using or  = LorlaRel.NDK;

namespace LorlaRel.NDK.Units // unit GisLayerSDERasterDbx
{
	using LorlaRel.NDK;
	/// <summary>
	///   Container wrapper for unit GisLayerSDERasterDbx.
	/// </summary>
	public sealed class GisLayerSDERasterDbx
	{
		/// <summary>
		/// Runs once per application domain. The registration is the final step, so the registry
		/// and the database units are ready before it.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static GisLayerSDERasterDbx() {
			Bootstrap.RuntimeInitializer.Initialize();
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisLayerSDERasterDbx).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisLayerSDERaster).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisRegistredLayers).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisDbDbx).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisResource).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisDefs).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisBaseObject).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisDb).TypeHandle);
			RegisterSdeRasterLayer();
		}

		#region UnitInitialization

		/// <summary>
		///   Unit initialization.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void RegisterSdeRasterLayer( )
        {

            // Same argument shape as the georaster registration: pixel layer type, server source
            // and the read flag alone. The object passed is whatever SharedInstance returns at the
            // moment the static constructor runs.
            GisRegistredLayers.RegisterLayer(
                Strings.ResourceStrings.ResolveString( 801244 ),                     // Format Name
                Strings.ResourceStrings.ResolveString( 801264 ),                     // Format Wildcard
                DRAROVEL_LayerSDERasterDbx.SdeRasterDbxFactory.SharedInstance,                       // Object that is register
                Strings.ResourceStrings.ResolveString( 801312 ),                     // SubType Name
                DRAROVEL_RegisteredLayerType.gisRegisteredLayerTypePixel,        // Format type
                DRAROVEL_RegisteredFormatType.gisRegisteredFormatTypeServer,      // Format source type
                DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeRead     , // Format operation type
                true );

        }

		#endregion UnitInitialization
	}
}
