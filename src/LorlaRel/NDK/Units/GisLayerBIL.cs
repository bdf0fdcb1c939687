/*
 * Makes the BIL layer known to the layer registry the first time the class is used. The static
 * constructor runs the runtime setup and forces the class constructors of the listed units in
 * order. Only then does it call RegisterBilLayer, which passes the shared unit instance to
 * Unit_GisLayerBIL.SelfRegisterLayer.
 */
namespace LorlaRel.NDK.Units
{
    using System.Runtime.CompilerServices;
    using Bootstrap;

    public sealed class GisLayerBIL
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		static GisLayerBIL()
		{
			// The runtime setup and the dependent units' class constructors run first, so the
			// registry and pixel-layer units are initialized before registration.
			RuntimeInitializer.Initialize();
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisLayerBIL).TypeHandle);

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

			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisStreams).TypeHandle);

			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisParams).TypeHandle);

			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);

			RegisterBilLayer();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void RegisterBilLayer()
		{
			// Registration goes through the unit's own SelfRegisterLayer, not a direct
			// GisRegistredLayers.RegisterLayer call.
			Unit_GisLayerBIL.SelfRegisterLayer(Unit_GisLayerBIL.UnitClassRef.Instance);
		}
				
	}
}
