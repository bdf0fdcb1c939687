/*
 * Registers the TIGER layer type with the layer registry when the type is first initialized. The
 * class constructor runs the bootstrap initializer and forces, in the listed order, the class
 * constructors of its dependency units, among them GisLayerVector, GisRegistredLayers,
 * GisCsFactory and GisStreams. It then calls RegisterTigerLayer, so registration happens only
 * after all of them are ready.
 */
using System.Runtime.CompilerServices;

using Borland.Delphi;

using GisStreams = LorlaRel.NDK.Units.GisStreams;
using GisRegistredLayers = LorlaRel.NDK.Units.GisRegistredLayers;

using LorlaRel.NDK;

namespace LorlaRel.NDK.Units
{
    public sealed class GisLayerTiger
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        static GisLayerTiger()
        {
			Bootstrap.RuntimeInitializer.Initialize();
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisLayerTiger).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Interop.NativeMethods).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisDefs).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisResource).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisViewer).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisLayerVector).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisRegistredLayers).TypeHandle);
			// Of the layer units in this document, only this one forces GisCsFactory, so its
			// initialization also comes before TIGER registration.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisCsFactory).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisStreams).TypeHandle);
            RegisterTigerLayer();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static public void RegisterTigerLayer()
        {
        	// Passes the shared Instance of the class-reference type to SelfRegisterLayer.
        	Unit_GisLayerTiger.SelfRegisterLayer(Unit_GisLayerTiger.UnitClassRef.Instance);
        }
    }
}
