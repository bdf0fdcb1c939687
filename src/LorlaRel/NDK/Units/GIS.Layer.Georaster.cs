/*
 * Registers the georaster layer class with the shared layer registry as a side effect of type
 * initialization. The static constructor first forces its dependent units to initialize, including
 * GisFileGeoraster and the registry class GisRegistredLayers. Only then does it call
 * RegisterGeorasterLayer, so the registry is initialized before the entry is added. The entry
 * describes a pixel format with a server source and the read operation only.
 */
using System ;
using System.ComponentModel ;
using System.Drawing ;
using System.Drawing.Drawing2D ;
using System.Drawing.Design ;
using System.Windows.Forms ;
using System.Windows.Forms.Design ;
using System.Drawing.Printing;

using or  = LorlaRel.NDK;

namespace LorlaRel.NDK.Units // unit GisLayerGeoraster
{
	using LorlaRel.NDK;
	/// <summary>
	///   Container wrapper for unit GisLayerGeoraster.
	/// </summary>
	public sealed class GisLayerGeoraster
	{
		/// <summary>
		/// Runs once per application domain. RegisterGeorasterLayer comes last so that every unit
		/// it relies on, GisRegistredLayers among them, has already initialized.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static GisLayerGeoraster() {
			Bootstrap.RuntimeInitializer.Initialize();
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisLayerGeoraster).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Interop.NativeMethods).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisDefs).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisResource).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisViewer).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisLayerPixel).TypeHandle);
			// GisFileGeoraster lists this class back. If this constructor started first, that
			// reverse request returns immediately on the same thread instead of recursing.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisFileGeoraster).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisLayerPixelSql).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisRegistredLayers).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisParams).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisBaseObject).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisCsBase).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisCsSystems).TypeHandle);
			RegisterGeorasterLayer();
		}

		#region UnitInitialization

		/// <summary>
		///   Unit initialization.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void RegisterGeorasterLayer( )
        {
            // The three display strings are looked up by integer resource id. The operation
            // argument carries only the read flag, unlike the SQL vector layers in this document,
            // which OR read and write. Calling this public method again outside the static
            // constructor repeats the same call, and whether that adds a second entry depends on
            // RegisterLayer.
            GisRegistredLayers.RegisterLayer(
                Strings.ResourceStrings.ResolveString( 801404 ),                     // Format Name
                Strings.ResourceStrings.ResolveString( 801424 ),                     // Format Wildcard
                DRAROVEL_LayerGeoraster.GeorasterClassInfo.Instance392,                       // Object that is register
                Strings.ResourceStrings.ResolveString( 801472 ),                     // SubType Name
                DRAROVEL_RegisteredLayerType.gisRegisteredLayerTypePixel,        // Format type
                DRAROVEL_RegisteredFormatType.gisRegisteredFormatTypeServer,      // Format source type
                DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeRead     , // Format operation type
                true );

        }

		#endregion UnitInitialization
	}
}
