/*
 * Carries the window viewer unit's scroll, timing and cursor constants, a helper that boxes
 * integers, and the unit initialization that runs on first access to the class. That
 * initialization runs the runtime bootstrap, then forces static construction of its VCL, printer,
 * editor, viewer, GDI and label dependencies in order, then calls InitViewerWndStatics.
 */
namespace LorlaRel.NDK.Units {
	#region Directives (header)
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using LorlaRel.NDK;
	#endregion

	#region Class GisViewerWnd (body)
	/// <summary>
	///   Constants and initialization of the window viewer unit.
	/// </summary>
	public sealed class GisViewerWnd {
		static GisViewerWnd() {
			Bootstrap.RuntimeInitializer.Initialize();

			RuntimeHelpers.RunClassConstructor(typeof( GisViewerWnd).TypeHandle );
			RuntimeHelpers.RunClassConstructor(typeof( Borland.Delphi.Units.System).TypeHandle );
			RuntimeHelpers.RunClassConstructor(typeof( Borland.Vcl.Units.Classes).TypeHandle );
			RuntimeHelpers.RunClassConstructor(typeof( Borland.Vcl.Units.Math).TypeHandle );
			RuntimeHelpers.RunClassConstructor(typeof( Borland.Vcl.Units.SysUtils).TypeHandle );
			RuntimeHelpers.RunClassConstructor(typeof( Interop.NativeMethods).TypeHandle );
			RuntimeHelpers.RunClassConstructor(typeof( Borland.Vcl.Units.Graphics).TypeHandle );
			RuntimeHelpers.RunClassConstructor(typeof( Borland.Vcl.Units.Messages).TypeHandle );
			RuntimeHelpers.RunClassConstructor(typeof( Borland.Vcl.Units.WinUtils).TypeHandle );
			RuntimeHelpers.RunClassConstructor(typeof( Borland.Vcl.Units.Variants).TypeHandle );
			RuntimeHelpers.RunClassConstructor(typeof( Borland.Vcl.Units.Types).TypeHandle );
			RuntimeHelpers.RunClassConstructor(typeof( GisDefs).TypeHandle );
			RuntimeHelpers.RunClassConstructor(typeof( GisPrinters).TypeHandle );
			RuntimeHelpers.RunClassConstructor(typeof( GisViewer).TypeHandle );
			RuntimeHelpers.RunClassConstructor(typeof( GisEditor).TypeHandle );
			RuntimeHelpers.RunClassConstructor(typeof( GisGDI).TypeHandle );
			RuntimeHelpers.RunClassConstructor(typeof( GisLabelsArea).TypeHandle );
			// Runs once the listed dependency initializers have returned.
			InitViewerWndStatics();
		}

		/// <summary>
		/// Box an integer value.
		/// </summary>
		internal static object BoxValue( [In] int a ) {
			// Each call allocates a new boxed copy, so two results for the same value are not
			// reference-equal. Unbox the result with a cast to int; casting it straight to long
			// throws InvalidCastException.
			object v = a ;
			return v ;
		}

		/// <summary>
		/// Because the class has an explicit static constructor, a direct call here first triggers
		/// that constructor, so the dependencies are initialized before this method runs.
		/// </summary>
		public static void InitViewerWndStatics() {
		}
		#region "Declaration"
		/// <exclude/>
		public const ushort SCROLL_RANGE = 15000 ;
		/// <exclude/>
		public const ushort DELAY_TIME = 600 ;
		/// <exclude/>
		public const byte DRAG_CURSOR = 15 ;
		/// <exclude/>
		public const byte SELECT_CURSOR = 16 ;
		/// <exclude/>
		public const byte ZOOM_CURSOR = 18 ;
		/// <exclude/>
		public const byte EDIT_CURSOR = 19 ;  
		#endregion
	}
	#endregion

} // end of namespace LorlaRel.NDK.Units
