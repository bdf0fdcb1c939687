/*
 * Registers the S-57 layer type with the layer registry as a side effect of type initialization.
 * The class constructor runs the bootstrap initializer and forces the class constructors of the
 * vector layer, S-57 file, registry, viewer and other units it depends on. Only then does it call
 * RegisterS57Layer, so registration never runs before GisRegistredLayers and GisFileS57 are
 * initialized. The class constructor makes registration happen the first time GisLayerS57 is
 * touched.
 */
using System.Runtime.CompilerServices;

using Borland.Delphi;
using GisStreams = LorlaRel.NDK.Units.GisStreams;
using Borland.Vcl;
using GisRegistredLayers = LorlaRel.NDK.Units.GisRegistredLayers;

using LorlaRel.NDK;

namespace LorlaRel.NDK.Units
{
    public sealed class GisLayerS57
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        static GisLayerS57()
        {
			Bootstrap.RuntimeInitializer.Initialize();
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisLayerS57).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisLayerVector).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisDefs).TypeHandle);
			// Running GisFileS57's class constructor here also creates its shared S57FileState
			// before the layer is registered.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisFileS57).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisResource).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisParams).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisRegistredLayers).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisSubLayer).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisGeometryFactory).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisViewer).TypeHandle);
            RegisterS57Layer();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static public void RegisterS57Layer()
        {
        	// Passes the shared Instance of the class-reference type rather than constructing a
        	// new one.
        	Unit_GisLayerS57.SelfRegisterLayer(Unit_GisLayerS57.GisLayerS57ClassRef.Instance);
        }
    }
}
