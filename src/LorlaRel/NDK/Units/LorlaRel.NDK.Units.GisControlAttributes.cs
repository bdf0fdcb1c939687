/*
 * Initializes the attributes control unit the first time the class is touched. The static
 * constructor runs the runtime bootstrap, then forces the static constructors of the system, VCL,
 * database and GIS types it needs, in the listed order, and finally calls its own init hook.
 */
namespace LorlaRel.NDK.Units {
	#region Directives (header)
	using System.Runtime.CompilerServices;
	using LorlaRel.NDK;
	#endregion

	#region Class GisControlAttributes (body)
	/// <summary>
	///   Initialization of the attributes control unit.
	///   Should not be used directly.
	/// </summary>
	public sealed class GisControlAttributes {
		static GisControlAttributes() {
			// Stays first so the runtime is set up before any listed type's initializer runs.
			Bootstrap.RuntimeInitializer.Initialize();

			// Its own initializer is already running on this thread, so this call returns at once
			// without running it again.
			RuntimeHelpers.RunClassConstructor(typeof( GisControlAttributes).TypeHandle );
			RuntimeHelpers.RunClassConstructor(typeof( Borland.Delphi.Units.System).TypeHandle );
			RuntimeHelpers.RunClassConstructor(typeof( Interop.NativeMethods).TypeHandle );
			RuntimeHelpers.RunClassConstructor(typeof( Borland.Vcl.Units.SysUtils).TypeHandle );
			RuntimeHelpers.RunClassConstructor(typeof( Borland.Vcl.Units.Variants).TypeHandle );
			RuntimeHelpers.RunClassConstructor(typeof( Borland.Vcl.Units.Types).TypeHandle );
			RuntimeHelpers.RunClassConstructor(typeof( GisResource).TypeHandle );
			RuntimeHelpers.RunClassConstructor(typeof( GisDefs).TypeHandle );
			RuntimeHelpers.RunClassConstructor(typeof( GisLayerVector).TypeHandle );
			RuntimeHelpers.RunClassConstructor(typeof( GisControlVarious).TypeHandle );
			RuntimeHelpers.RunClassConstructor(typeof( GisControlAttributesWinForm).TypeHandle );
			RuntimeHelpers.RunClassConstructor(typeof( GisViewer).TypeHandle );
			RuntimeHelpers.RunClassConstructor(typeof( Borland.Vcl.Units.Classes).TypeHandle );
			RuntimeHelpers.RunClassConstructor(typeof( Borland.Vcl.Units.Db).TypeHandle );
			RuntimeHelpers.RunClassConstructor(typeof( Borland.Vcl.Units.ADOInt).TypeHandle );

			InitAttributesStatics();
		}

		public static void InitAttributesStatics() {
		}
	}
	#endregion

} // end of namespace LorlaRel.NDK.Units
