/*
 * Registers the GRD layer with GisRegistredLayers when the type is first initialized. The class
 * constructor runs the bootstrap initializer, forces the class constructors of the pixel layer,
 * streams, registry and other dependency units, and then calls RegisterGrdLayer. Unlike the layers
 * that go through SelfRegisterLayer, it calls GisRegistredLayers.RegisterLayer directly. It spells
 * out the layer kind, format scope and supported operations in that call.
 */
using GisStreams = LorlaRel.NDK.Units.GisStreams;
using GisRegistredLayers = LorlaRel.NDK.Units.GisRegistredLayers;
using LorlaRel.NDK;
using Borland.Vcl.Units;
using Borland.Vcl;

using Borland.Delphi;

namespace LorlaRel.NDK.Units
{
    public sealed class GisLayerGRD
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static GisLayerGRD()
        {
			Bootstrap.RuntimeInitializer.Initialize();
			// This type's class constructor is already in progress on this thread, so the runtime
			// returns at once instead of running it again.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisLayerGRD).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Interop.NativeMethods).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisDefs).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisResource).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisViewer).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisLayerPixel).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisStreams).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisRegistredLayers).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisBaseObject).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisParams).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
            RegisterGrdLayer();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static public void RegisterGrdLayer()
        {
        	// The three text arguments are looked up from string resources by numeric ID at the
        	// moment of registration. The entry is declared as a pixel layer with a local file
        	// format, and the read operation is the only operation flag passed.
        	GisRegistredLayers.RegisterLayer(Strings.ResourceStrings.ResolveString(761816), Strings.ResourceStrings.ResolveString(761832), DRAROVEL_LayerGRD.ClassInfo2.Instance390, Strings.ResourceStrings.ResolveString(761872), DRAROVEL_RegisteredLayerType.gisRegisteredLayerTypePixel, DRAROVEL_RegisteredFormatType.gisRegisteredFormatTypeLocal, DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeRead, true);
        }
    }
}
