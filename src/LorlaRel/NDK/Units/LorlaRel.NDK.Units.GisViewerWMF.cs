/*
 * Supplies the metafile viewer unit's scroll and zoom constants and runs its initialization when
 * the class is first touched. The runtime bootstrap runs first, then the static constructors of
 * its GDI, viewer and label dependencies, then InitViewerWmfStatics.
 */
namespace LorlaRel.NDK.Units {
	#region Directives (header)
	using System.Runtime.CompilerServices;
	using LorlaRel.NDK;
	#endregion

	#region Class GisViewerWMF (body)
	/// <summary>
	///   Constants and initialization of the metafile viewer unit.
	/// </summary>
	public sealed class GisViewerWMF {
		static GisViewerWMF() {
			// Comes before the RunClassConstructor calls so the runtime is set up before any
			// listed initializer runs.
			Bootstrap.RuntimeInitializer.Initialize();

			RuntimeHelpers.RunClassConstructor(typeof( GisViewerWMF).TypeHandle );
			RuntimeHelpers.RunClassConstructor(typeof( Borland.Delphi.Units.System).TypeHandle );
			RuntimeHelpers.RunClassConstructor(typeof( Interop.NativeMethods).TypeHandle );
			RuntimeHelpers.RunClassConstructor(typeof( Borland.Vcl.Units.Graphics).TypeHandle );
			RuntimeHelpers.RunClassConstructor(typeof( Borland.Vcl.Units.Classes).TypeHandle );
			RuntimeHelpers.RunClassConstructor(typeof( GisGDI).TypeHandle );
			RuntimeHelpers.RunClassConstructor(typeof( GisDefs).TypeHandle );
			RuntimeHelpers.RunClassConstructor(typeof( GisViewer).TypeHandle );
			RuntimeHelpers.RunClassConstructor(typeof( GisLabelsArea).TypeHandle );

			InitViewerWmfStatics();
		}

		/// <summary>
		/// The class has an explicit static constructor, so calling this method directly first
		/// triggers that constructor and its dependency list.
		/// </summary>
		public static void InitViewerWmfStatics() {
		}
		#region "Declaration"
		/// <exclude/>
		public const byte LINE_SCROLL = 20 ; 
		/// <exclude/>
		public const byte PAGE_SCROLL = 90 ; 
		/// <exclude/>
		public const double ZOOM_FACTOR = 1.8D ; 
		#endregion
	}
	#endregion

} // end of namespace LorlaRel.NDK.Units
