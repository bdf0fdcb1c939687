/*
 * Registers the OSM layer class when GisLayerOSM is first used. Unlike the GPX and KML units, it
 * holds no name field. The static constructor only starts the bootstrap runtime, forces the static
 * constructors of its dependency types in the listed order, and calls RegisterOsmLayer. That
 * method passes ClassReference.SharedInstance to SelfRegisterLayer.
 */
namespace LorlaRel.NDK.Units
{
	/// <summary>  <para>
	/// OSM Layer 
	/// </para>  </summary>
	public sealed class GisLayerOSM
	{
	
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void RegisterOsmLayer()
		{
	// This is already called once at the end of the static constructor, so each explicit call
	// makes one more registration request.
	global::LorlaRel.NDK.Unit_GisLayerOSM.SelfRegisterLayer(global::LorlaRel.NDK.Unit_GisLayerOSM.ClassReference.SharedInstance);
		}
	
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static GisLayerOSM()
		{
			// The bootstrap runtime is started before any RunClassConstructor call below, so each
			// dependency constructor runs with the runtime already in place.
			global::Bootstrap.RuntimeInitializer.Initialize();
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LorlaRel.NDK.Units.GisLayerOSM).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Interop.NativeMethods).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.SysUtils).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Classes).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Variants).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LorlaRel.NDK.Units.GisDefs).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LorlaRel.NDK.Units.GisResource).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LorlaRel.NDK.Units.GisLayerVector).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LorlaRel.NDK.Units.GisStreams).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LorlaRel.NDK.Units.GisCsSystems).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LorlaRel.Sys.Xml.Units.XmlConstants).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LorlaRel.NDK.Units.GisXML).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LorlaRel.NDK.Units.GisViewer).TypeHandle);
			// The layer registry and factory types are set up before registration, in the same
			// relative order as in the GPX unit.
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LorlaRel.NDK.Units.GisRegistredLayers).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LorlaRel.NDK.Units.GisCsFactory).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LorlaRel.NDK.Units.GisParams).TypeHandle);
			// This is called last, after GisParams, so every listed type's static constructor has
			// run before the layer class is registered.
			RegisterOsmLayer();
		}
	}
}
