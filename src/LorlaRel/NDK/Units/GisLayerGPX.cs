/*
 * Registers the GPX layer class when GisLayerGPX is first used. The static constructor starts the
 * bootstrap runtime and fills GpxLayerName from the resource strings. It then forces the static
 * constructors of its dependency types, from System through GisCsFactory, in the listed order.
 * Last, it calls RegisterGpxLayer, which passes GisLayerGpxClass.Instance to SelfRegisterLayer.
 */
namespace LorlaRel.NDK.Units
{
	/// <summary>  <para>
	/// GPX Layer 
	/// </para>  </summary>
	public sealed class GisLayerGPX
	{
	
		/// <summary>
		/// Set once in the static constructor and readonly after that. Reading the field first
		/// triggers that constructor, so a caller outside the initialization sees the resolved
		/// text.
		/// </summary>
		internal static readonly string GpxLayerName;
	
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void RegisterGpxLayer()
		{
	// This is already called once at the end of the static constructor, so each explicit call
	// makes one more registration request.
	global::LorlaRel.NDK.Unit_GisLayerGPX.SelfRegisterLayer(global::LorlaRel.NDK.Unit_GisLayerGPX.GisLayerGpxClass.Instance);
		}
	
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static GisLayerGPX()
		{
			global::Bootstrap.RuntimeInitializer.Initialize();
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LorlaRel.NDK.Units.GisLayerGPX).TypeHandle);
			// The name is resolved before any dependency constructor runs. A dependency that reads
			// GpxLayerName during its own set-up therefore finds it already assigned.
			GpxLayerName = global::Strings.ResourceStrings.ResolveString(757700);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Interop.NativeMethods).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.SysUtils).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Classes).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Variants).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LorlaRel.NDK.Units.GisDefs).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LorlaRel.NDK.Units.GisResource).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LorlaRel.NDK.Units.GisStreams).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LorlaRel.NDK.Units.GisLayerVector).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LorlaRel.NDK.Units.GisCsSystems).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LorlaRel.Sys.Xml.Units.XmlConstants).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LorlaRel.NDK.Units.GisXML).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LorlaRel.NDK.Units.GisViewer).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LorlaRel.NDK.Units.GisRegistredLayers).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LorlaRel.NDK.Units.GisCsFactory).TypeHandle);
			// Registration comes last, so GisRegistredLayers, GisCsFactory and the other listed
			// types have been set up before SelfRegisterLayer is called.
			RegisterGpxLayer();
		}
	}
}
