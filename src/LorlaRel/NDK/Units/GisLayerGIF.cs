/*
 * Registers the GIF format with the layer registry the first time the class is used. Its static
 * constructor forces the class constructors of the listed units, the registry among them, and then
 * calls RegisterGifLayer.
 */
namespace LorlaRel.NDK.Units
{
    using System.Runtime.CompilerServices;
    using Bootstrap;

    public sealed class GisLayerGIF
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		static GisLayerGIF()
		{
			RuntimeInitializer.Initialize();
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisLayerGIF).TypeHandle);

			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);

			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Interop.NativeMethods).TypeHandle);

			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);

			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);

			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);

			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisDefs).TypeHandle);

			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisResource).TypeHandle);

			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisViewer).TypeHandle);

			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisLayerPixel).TypeHandle);

			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisRegistredLayers).TypeHandle);

			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisBaseObject).TypeHandle);

			RegisterGifLayer();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void RegisterGifLayer()
		{
			// Registers a local, read-only pixel layer for the .GIF extension. The arguments
			// follow the same layout as the CADRG and IMG registrations, with the GIF factory
			// instance in the class position.
			GisRegistredLayers.RegisterLayer("GIF", "CompuServe Graphics Interchange Format", DRAROVEL_LayerGIF.GifLayerFactory.Instance, ".GIF", DRAROVEL_RegisteredLayerType.gisRegisteredLayerTypePixel, DRAROVEL_RegisteredFormatType.gisRegisteredFormatTypeLocal, DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeRead, true);
		}
				
	}
}
