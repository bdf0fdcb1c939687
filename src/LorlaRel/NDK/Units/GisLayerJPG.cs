/*
 * Registers the JPEG layer with the layer registry the first time the class is used. The static
 * constructor forces the class constructors of its dependencies, GisFileJPEG and the registry
 * among them, and then calls RegisterJpgLayer.
 */
namespace LorlaRel.NDK.Units
{
    using System.Runtime.CompilerServices;
    using Bootstrap;

    public sealed class GisLayerJPG
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		static GisLayerJPG()
		{
			RuntimeInitializer.Initialize();
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisLayerJPG).TypeHandle);

			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);

			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Interop.NativeMethods).TypeHandle);

			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);

			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);

			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);

			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisDefs).TypeHandle);

			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisResource).TypeHandle);

			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisViewer).TypeHandle);

			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisLayerPixel).TypeHandle);

			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisFileJPEG).TypeHandle);

			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisRegistredLayers).TypeHandle);

			RegisterJpgLayer();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void RegisterJpgLayer()
		{
			// Registration is left to Unit_GisLayerJPG.SelfRegisterLayer, which gets the unit's
			// shared class instance; no name or extension is passed here.
			Unit_GisLayerJPG.SelfRegisterLayer(Unit_GisLayerJPG.UnitClassRef.UnitClassInstance);
		}
				
	}
}
