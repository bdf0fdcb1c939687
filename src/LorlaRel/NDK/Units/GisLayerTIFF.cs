/*
 * Registers the TIFF layer with the layer registry the first time the class is used. Its static
 * constructor forces the class constructors of GisFileTIFF, GisFileJPEG, the coordinate-system
 * units, the streams unit and the other listed units. Only then does it call RegisterTiffLayer.
 */
namespace LorlaRel.NDK.Units
{
    using System;
    using System.Runtime.CompilerServices;
    using Bootstrap;

    public sealed class GisLayerTIFF
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		static GisLayerTIFF()
		{
			// Every unit listed below has its class constructor run before RegisterTiffLayer, so
			// the registry, GisFileTIFF and GisFileJPEG are initialized when registration happens.
			RuntimeInitializer.Initialize();
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisLayerTIFF).TypeHandle);

			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);

			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Interop.NativeMethods).TypeHandle);

			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);

			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);

			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.WinUtils).TypeHandle);

			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);

			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);

			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisDefs).TypeHandle);

			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisResource).TypeHandle);

			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisViewer).TypeHandle);

			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisLayerPixel).TypeHandle);

			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisFileTIFF).TypeHandle);

			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisFileJPEG).TypeHandle);

			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisRegistredLayers).TypeHandle);

			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisCsBase).TypeHandle);

			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisCsProjections).TypeHandle);

			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisCsSystems).TypeHandle);

			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisStreams).TypeHandle);

			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisParams).TypeHandle);

			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);

			RegisterTiffLayer();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void RegisterTiffLayer()
		{
			// As in the BIL and JPG units, registration goes through the unit's SelfRegisterLayer
			// with its shared class instance instead of GisRegistredLayers.RegisterLayer.
			Unit_GisLayerTIFF.SelfRegisterLayer(Unit_GisLayerTIFF.GisLayerTiffClassType.Instance);
		}
				
	}
}
