/*
 * Initializes the Windows Forms attributes unit on first access to the class. It runs the runtime
 * bootstrap, then forces the static constructors of the types it depends on in the listed order,
 * then calls its init hook.
 */
namespace LorlaRel.NDK.Units {
	#region Directives (header)
	using System.Runtime.CompilerServices;
	using LorlaRel.NDK;
	#endregion

	#region Class GisControlAttributesWinForm (body)
	/// <summary>
	///   Initialization of the Windows Forms attributes control unit.
	///   Should not be used directly.
	/// </summary>
	public sealed class GisControlAttributesWinForm {
		static GisControlAttributesWinForm() {
			// Stays first so the runtime is set up before the dependency initializers below run.
			Bootstrap.RuntimeInitializer.Initialize();

			RuntimeHelpers.RunClassConstructor(typeof( GisControlAttributesWinForm).TypeHandle );
			RuntimeHelpers.RunClassConstructor(typeof( Borland.Delphi.Units.System).TypeHandle );
			RuntimeHelpers.RunClassConstructor(typeof( Borland.Vcl.Units.SysUtils).TypeHandle );
			RuntimeHelpers.RunClassConstructor(typeof( GisDefs).TypeHandle );
			RuntimeHelpers.RunClassConstructor(typeof( GisLayerVector).TypeHandle );
			RuntimeHelpers.RunClassConstructor(typeof( GisControlVarious).TypeHandle );
			RuntimeHelpers.RunClassConstructor(typeof( GisResource).TypeHandle );
			RuntimeHelpers.RunClassConstructor(typeof( GisViewer).TypeHandle );

			InitAttributesFormStatics();
		}

		public static void InitAttributesFormStatics() {
		}
	}
	#endregion

} // end of namespace LorlaRel.NDK.Units
