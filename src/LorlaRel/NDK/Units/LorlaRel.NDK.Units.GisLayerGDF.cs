/*
 * Registers the GDF layer type as a side effect of type initialization. The class constructor runs
 * the bootstrap initializer and forces the class constructors of its dependencies, including
 * GisLayerVector, GisStreams and GisRegistredLayers. Only then does it call RegisterGdfLayer, so
 * the registry is initialized before it is used. Registration happens the first time GisLayerGDF
 * is touched.
 */
using System;
using System.Runtime.CompilerServices;

using Borland.Delphi;

using GisStreams = LorlaRel.NDK.Units.GisStreams;
using GisRegistredLayers = LorlaRel.NDK.Units.GisRegistredLayers;

using LorlaRel.NDK;

namespace LorlaRel.NDK.Units
{
    public sealed class GisLayerGDF
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        static GisLayerGDF()
        {
			Bootstrap.RuntimeInitializer.Initialize();
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisLayerGDF).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Interop.NativeMethods).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisDefs).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisViewer).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisLayerVector).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisStreams).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisResource).TypeHandle);
			// GisRegistredLayers is forced last among the dependencies, immediately before the
			// registration that uses it.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisRegistredLayers).TypeHandle);
            RegisterGdfLayer();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static public void RegisterGdfLayer()
        {
        	// Hands the shared Instance of the GDF class-reference type to SelfRegisterLayer; no
        	// new reference object is built here.
        	Unit_GisLayerGDF.SelfRegisterLayer(Unit_GisLayerGDF.GisLayerGDFClass.Instance);
        }
    }
}
