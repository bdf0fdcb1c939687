namespace LorlaRel.NDK.Units {
	#region Directives (header)
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using LorlaRel.NDK;
	using LabelPlacement;
	#endregion

	#region Class GisArcLabel (body)
	/// <summary>
	///   Routines for drawing labels along arcs.
	/// </summary>
	public sealed class GisArcLabel  {
		static GisArcLabel() {
			// Shared runtime setup must run before the dependent unit constructors below.
			Bootstrap.RuntimeInitializer.Initialize();

			// Forces initialization of the units that label drawing depends on, including
			// GisLayerVector and GisLabelsArea.
			RuntimeHelpers.RunClassConstructor(typeof( GisArcLabel).TypeHandle );
			RuntimeHelpers.RunClassConstructor(typeof( Borland.Delphi.Units.System).TypeHandle );
			RuntimeHelpers.RunClassConstructor(typeof( Interop.NativeMethods).TypeHandle );
			RuntimeHelpers.RunClassConstructor(typeof( Borland.Vcl.Units.Graphics).TypeHandle );
			RuntimeHelpers.RunClassConstructor(typeof( Borland.Vcl.Units.Math).TypeHandle );
			RuntimeHelpers.RunClassConstructor(typeof( Borland.Vcl.Units.Variants).TypeHandle );
			RuntimeHelpers.RunClassConstructor(typeof( Borland.Vcl.Units.Types).TypeHandle );
			RuntimeHelpers.RunClassConstructor(typeof( GisDefs).TypeHandle );
			RuntimeHelpers.RunClassConstructor(typeof( GisViewer).TypeHandle );
			RuntimeHelpers.RunClassConstructor(typeof( GisLayerVector).TypeHandle );
			RuntimeHelpers.RunClassConstructor(typeof( GisParams).TypeHandle );
			RuntimeHelpers.RunClassConstructor(typeof( GisGDI).TypeHandle );
			RuntimeHelpers.RunClassConstructor(typeof( GisLabelsArea).TypeHandle );

			InitArcLabelStatics();
		}

		/// <summary>
		/// Draw label for arcs.
		/// </summary>
		/// <param name="original">
		/// shape in its original size (to have original bounding box)
		/// </param>
		/// <param name="truncated">
		/// shape that is currently drawn (to have size of truncated polyline)
		/// </param>
		/// <param name="part">
		/// actual part
		/// </param>
		/// <param name="label">
		/// string representation to be painted
		/// </param>
		/// <returns>
		/// True if whole label has ben painted
		/// </returns>
		public static bool GisDrawArcLabel( [In] object _original, [In] object _truncated, [In] int _part, [In] string _label ) {
			bool Result = false ;
			// A null or empty label draws nothing and returns false.
			if( !String.IsNullOrEmpty( _label ) ) {
				// Shapes that are not DRAROVEL_ShapeArc reach the drawer as null, because the as casts
				// do not throw.
				var LabelPaint_ = new ArcLabelDrawer ( _original as DRAROVEL_ShapeArc, _truncated as DRAROVEL_ShapeArc, _part, _label ) ;
				try {
					Result = LabelPaint_.DrawAlongLine( );
				}
				finally {
				    // The drawer is freed even when Draw throws; the reference is passed by ref
				    // through an object variable because FreeObject takes an object ref.
				    object freed = LabelPaint_ ; GisDefs.FreeObject( ref freed ) ; LabelPaint_ = freed as ArcLabelDrawer;
				}
			}
			return Result;
		}
		public static void InitArcLabelStatics() {
		}
	}
	#endregion

} // end of namespace LorlaRel.NDK.Units
