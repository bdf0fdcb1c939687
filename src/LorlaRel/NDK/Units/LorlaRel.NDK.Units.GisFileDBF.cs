/*
 * Initializes the DBF file unit on first use. It runs the runtime bootstrap, then forces the
 * static constructors of the system, VCL, stream and GIS types it needs, in order, and finally
 * calls InitFileDbfStatics.
 */
namespace LorlaRel.NDK.Units {
	#region Directives (header)
	using System;
	using System.Runtime.CompilerServices;
	using LorlaRel.NDK;
	#endregion

	#region Class GisFileDBF (body)
	/// <summary>
	///   Initialization of the DBF file unit.
	/// </summary>
	public sealed class GisFileDBF  {
		static GisFileDBF() {
			Bootstrap.RuntimeInitializer.Initialize();

			// RunClassConstructor does nothing for a type that is already initialized. If a type's
			// initializer throws, the call surfaces a TypeInitializationException, and the steps
			// after it do not run.
			RuntimeHelpers.RunClassConstructor(typeof( GisFileDBF).TypeHandle );
			RuntimeHelpers.RunClassConstructor(typeof( Borland.Delphi.Units.System).TypeHandle );
			RuntimeHelpers.RunClassConstructor(typeof( Borland.Vcl.Units.SysUtils).TypeHandle );
			RuntimeHelpers.RunClassConstructor(typeof( Borland.Vcl.Units.Classes).TypeHandle );
			RuntimeHelpers.RunClassConstructor(typeof( Borland.Vcl.Units.Math).TypeHandle );
			RuntimeHelpers.RunClassConstructor(typeof( Interop.NativeMethods).TypeHandle );
			RuntimeHelpers.RunClassConstructor(typeof( Borland.Vcl.Units.WinUtils).TypeHandle );
			RuntimeHelpers.RunClassConstructor(typeof( Borland.Vcl.Units.Variants).TypeHandle );
			RuntimeHelpers.RunClassConstructor(typeof( GisResource).TypeHandle );
			RuntimeHelpers.RunClassConstructor(typeof( GisDefs).TypeHandle );
			RuntimeHelpers.RunClassConstructor(typeof( GisViewer).TypeHandle );
			RuntimeHelpers.RunClassConstructor(typeof( GisLayerVector).TypeHandle );
			RuntimeHelpers.RunClassConstructor(typeof( GisStreams).TypeHandle );

			InitFileDbfStatics();
		}

		public static void InitFileDbfStatics() {
		}
	}
	#endregion

} // end of namespace LorlaRel.NDK.Units
