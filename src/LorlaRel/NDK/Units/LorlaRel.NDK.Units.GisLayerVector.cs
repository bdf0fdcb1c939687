namespace LorlaRel.NDK.Units {
	#region Directives (header)
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using LorlaRel.NDK;
	#endregion

	#region Class GisLayerVector (body)
	/// <summary>
	///   Geometry helper routines of the vector layer unit.
	/// </summary>
	public sealed class GisLayerVector {
		/// <summary>
		/// Limit set at unit initialization depending on the system version.
		/// </summary>
		internal static int PrecisionLimit ;

		/// <summary>
		/// Runs the shared runtime setup before any dependent unit is touched, so every class
		/// constructor below can rely on it.
		/// </summary>
		static GisLayerVector() {
			Bootstrap.RuntimeInitializer.Initialize();

			// Forces the static constructors of each unit this one depends on, in this order; a
			// unit already being initialized on this thread is skipped by the runtime rather than
			// run twice.
			RuntimeHelpers.RunClassConstructor(typeof( GisLayerVector).TypeHandle );
			RuntimeHelpers.RunClassConstructor(typeof( Borland.Delphi.Units.System).TypeHandle );
			RuntimeHelpers.RunClassConstructor(typeof( Borland.Vcl.Units.Classes).TypeHandle );
			RuntimeHelpers.RunClassConstructor(typeof( Borland.Vcl.Units.Contnrs).TypeHandle );
			RuntimeHelpers.RunClassConstructor(typeof( Borland.Vcl.Units.SysUtils).TypeHandle );
			RuntimeHelpers.RunClassConstructor(typeof( Borland.Vcl.Units.Math).TypeHandle );
			RuntimeHelpers.RunClassConstructor(typeof( Interop.NativeMethods).TypeHandle );
			RuntimeHelpers.RunClassConstructor(typeof( Borland.Vcl.Units.Graphics).TypeHandle );
			RuntimeHelpers.RunClassConstructor(typeof( Borland.Vcl.Units.WinUtils).TypeHandle );
			RuntimeHelpers.RunClassConstructor(typeof( Borland.Vcl.Units.Variants).TypeHandle );
			RuntimeHelpers.RunClassConstructor(typeof( Borland.Vcl.Units.ADOInt).TypeHandle );
			RuntimeHelpers.RunClassConstructor(typeof( Borland.Vcl.Units.Db).TypeHandle );
			RuntimeHelpers.RunClassConstructor(typeof( Borland.Vcl.Units.Types).TypeHandle );
			RuntimeHelpers.RunClassConstructor(typeof( GisDefs).TypeHandle );
			RuntimeHelpers.RunClassConstructor(typeof( GisViewer).TypeHandle );
			RuntimeHelpers.RunClassConstructor(typeof( GisEditor).TypeHandle );
			RuntimeHelpers.RunClassConstructor(typeof( GisIni).TypeHandle );
			RuntimeHelpers.RunClassConstructor(typeof( GisParams).TypeHandle );
			RuntimeHelpers.RunClassConstructor(typeof( GisResource).TypeHandle );
			RuntimeHelpers.RunClassConstructor(typeof( GisSqlQuery).TypeHandle );
			RuntimeHelpers.RunClassConstructor(typeof( GisArcLabel).TypeHandle );
			RuntimeHelpers.RunClassConstructor(typeof( GisSymbol).TypeHandle );
			RuntimeHelpers.RunClassConstructor(typeof( GisRTree).TypeHandle );
			RuntimeHelpers.RunClassConstructor(typeof( GisCsBase).TypeHandle );
			RuntimeHelpers.RunClassConstructor(typeof( GisCsSystems).TypeHandle );
			RuntimeHelpers.RunClassConstructor(typeof( GisCsProjections).TypeHandle );
			RuntimeHelpers.RunClassConstructor(typeof( GisChart).TypeHandle );
			RuntimeHelpers.RunClassConstructor(typeof( GisTopology).TypeHandle );
			RuntimeHelpers.RunClassConstructor(typeof( GisGeometryFactory).TypeHandle );
			RuntimeHelpers.RunClassConstructor(typeof( GisGDI).TypeHandle );
			RuntimeHelpers.RunClassConstructor(typeof( GisStringFormat).TypeHandle );
			RuntimeHelpers.RunClassConstructor(typeof( GisBaseObject).TypeHandle );
			RuntimeHelpers.RunClassConstructor(typeof( GisLabelsArea).TypeHandle );

			// Runs last so PrecisionLimit is set only after all dependent units are ready.
			InitPrecisionLimit();
		}

		/// <summary>
		/// GeometryOverlap
		/// 
		/// Returns True if a point is inside a given exten
		/// 
		/// Parameters:
		///   point  - point coordinates (In MapUnits)
		///   extent - extent
		/// </summary>
		public static bool GisIsPointInsideExtent( [In] DRAROVEL_Point _ptg, [In] DRAROVEL_Extent _extent ) {
			// Edges count as inside: a point exactly on XMin, XMax, YMin or YMax returns true.
			if  ( ( ( _ptg.X >= _extent.XMin ) && ( _ptg.X <= _extent.XMax ) ) &&
			( ( _ptg.Y >= _extent.YMin ) && ( _ptg.Y <= _extent.YMax ) ) ) {
				return true;
			}	
			else {
				return false;
			}
		}

		/// <summary>
		/// GeometryOverlap
		/// 
		/// Returns True if a point is inside a given polygon shape.
		/// All parts of a multipart shape are searched.
		/// 
		/// Parameters:
		///   point - point coordinates in MapUnits
		///   shape - shape to be tested for inclusion
		/// </summary>
		public static bool GisIsPointInsidePolygon( [In] DRAROVEL_Point _ptg, [In] DRAROVEL_ShapePolygon _shape ) {
			// A negative part number means every part is tested.
			return GisIsPointInsidePolygon( _ptg, _shape, -1 ) ;
		}

		/// <summary>
		/// GeometryOverlap
		/// 
		/// Returns True if a point is inside a given polygon shape.
		/// If shape is a multipart shape you can limit checking to a one 
		/// particular part by using _part parameter or search in all parts
		/// if _part is negative.
		/// 
		/// Parameters:
		///   point - point coordinates in MapUnits
		///   shape - shape to be tested for inclusion
		///   part  - part number
		/// </summary>
		public static bool GisIsPointInsidePolygon( [In] DRAROVEL_Point _ptg, [In] DRAROVEL_ShapePolygon _shape, [In] int _part ) {
			int ipart  ;
			int psize  ;
			int j      ;
			int ext    ;
			int intr   ;
			DRAROVEL_Point p  ;
			DRAROVEL_Point t1 ;
			bool f    ;
			DRAROVEL_Extent lext ;
			int start  ;
			int finish ;

			f = false ;
			// Null or non-polygon shapes are never treated as containing the point.
			if( _shape == null ) {
			    return false ;
			}

			if( _shape.ShapeType != DRAROVEL_ShapeType.gisShapeTypePolygon ) {
			    return false ;
			}

			lext = _shape.Extent ;
			// A shape whose extent has zero width and zero height returns true for any point,
			// without testing coordinates.
			if( ( lext.XMax == lext.XMin ) &&
			    ( lext.YMax == lext.YMin ) ) {
			    return true ;
			}

			// Get number of parts
			intr = _shape.GetNumParts() ;

			if( _part < 0 ) {
				start = 0 ;
				finish = intr - 1 ;
			}
			else {
				start  = _part ;
				finish = _part ;
			}

			// A part number beyond the last part is not rejected; finish is set to 1 instead.
			if( finish > intr - 1 ) {
			    finish = 1 ;
			}

			// Check each part 
			ipart = start ;
			while( ipart <= finish ) {
				psize = _shape.GetPartSize( ipart ) ;
				// j starts at the last vertex so the first edge tested is the closing edge from
				// the last point back to the first.
				j   = psize - 1 ;
				ext = 0 ;

			    // Check each vertex
				for( int i = 0 ; i <= psize - 1; i ++ ) {
					p  = _shape.GetPoint( ipart, i ) ;
					t1 = _shape.GetPoint( ipart, j ) ;
					j  = i ;

					try {
						// Half-open test (lower end inclusive, upper end exclusive) counts a
						// vertex shared by two edges only once and skips horizontal edges, so the
						// divisor below is never zero here.
						if (  ( ( p.Y <= _ptg.Y ) && ( _ptg.Y < t1.Y ) ) || ( ( t1.Y <= _ptg.Y ) && ( _ptg.Y < p.Y ) ) ) {
							// Counts edges crossed by a ray running from the point toward positive
							// X. Example: edge (0,0)-(0,10), point (-1,5): crossing X is 0, -1 <
							// 0, so it counts.
							if( _ptg.X < ( t1.X - p.X ) * ( _ptg.Y - p.Y ) / ( t1.Y - p.Y ) + p.X ) {
								ext ++ ;
							}
						}
					}
					catch {
						// don't check singularities
					}
				}

				// ptg in odd polygon regions is inside shape
				if ( ( ext ) % 2 == 1 ) {
					// Each part with an odd crossing count toggles the result, so a point inside
					// an outer ring and inside a hole ring ends up outside.
					f = !f ;
				}

				ipart ++ ;
			}
			return f ;
		}

		/// <summary>
		/// LocateGeometry
		/// 
		/// Compares lines and returns true if they are crossing
		/// 
		/// Parameters:
		///   _line1  - line_1 to compare
		///   _line2  - line_2 to compare
		/// </summary>
		public static bool GisIsLinesCommonPoint( [In] DRAROVEL_Line _line1, [In] DRAROVEL_Line _line2 ) {
			double ua    ;
			double t1    ;
			double t2    ;
			bool bRes ;

			// ua is the 2D cross product of the two direction vectors; zero means the segments are
			// parallel or collinear, and those always return false.
			ua = ( _line1.B.X - _line1.A.X ) * ( _line2.B.Y - _line2.A.Y ) -
			 ( _line1.B.Y - _line1.A.Y ) * ( _line2.B.X - _line2.A.X ) ;

			if( ua != 0 ) {
			    t1 = ( ( _line1.A.Y - _line2.A.Y ) * ( _line2.B.X - _line2.A.X ) -
			           ( _line1.A.X - _line2.A.X ) * ( _line2.B.Y - _line2.A.Y ) ) / ua ;
			    // t1 and t2 are the positions along line 1 and line 2; both must lie in 0..1, so
			    // touching at an endpoint still counts as crossing.
			    if( ( t1 >= 0 ) & ( t1 <= 1 ) ) {
			        t2 = ( ( _line1.A.Y - _line2.A.Y ) * ( _line1.B.X - _line1.A.X ) -
			               ( _line1.A.X - _line2.A.X ) * ( _line1.B.Y - _line1.A.Y ) ) / ua ;
			        if( ( t2 >= 0 ) & ( t2 <= 1 ) ) {
			            bRes = true ;
					} else {
			            bRes = false ;
					}
			    } else {
			        bRes = false ;
				}
			} else {
			       bRes = false ;
			}

			return bRes ;
		}

		/// <summary>
		/// LocateGeometry
		/// 
		/// Compares lines and returns if they are crossing and position of crossing
		/// 
		/// Parameters:
		///   _line1  - line_1 to compare
		///   _line2  - line_2 to compare
		///   _point  - coordinates of cross point
		/// </summary>
		public static bool GisGetLinesCrossing( [In] DRAROVEL_Line _line1, [In] DRAROVEL_Line _line2, ref DRAROVEL_Point _ptg ) {
			double ua    ;
			double l1    ;
			double l2    ;
			bool bRes ;


			// Same parametric test as GisIsLinesCommonPoint; _ptg is written only when true is
			// returned and stays unchanged otherwise.
			ua = (_line1.B.X - _line1.A.X) * (_line2.B.Y - _line2.A.Y) -
			          (_line1.B.Y - _line1.A.Y) * (_line2.B.X - _line2.A.X);

			if (ua != 0) {
				l1 = ((_line1.A.Y - _line2.A.Y) * (_line2.B.X - _line2.A.X) -
				           (_line1.A.X - _line2.A.X) * (_line2.B.Y - _line2.A.Y)) / ua;
				if ((l1 >= 0) & (l1 <= 1)) {
					l2 = ((_line1.A.Y - _line2.A.Y) * (_line1.B.X - _line1.A.X) -
					           (_line1.A.X - _line2.A.X) * (_line1.B.Y - _line1.A.Y)) / ua;
					if ((l2 >= 0) && (l2 <= 1)) {
						// Crossing point from the position along line 1. Example: line1
						// (0,0)-(10,0), line2 (5,-5)-(5,5): l1 = 0.5, point (5,0).
						_ptg.X = _line1.A.X + l1 * (_line1.B.X - _line1.A.X);
						_ptg.Y = _line1.A.Y + l1 * (_line1.B.Y - _line1.A.Y);
						bRes = true;
					} else {
						bRes = false;
					}
				} else {
					bRes = false;
				}
			} else {
				bRes = false;
			}

			return bRes ;
		}
		public static void InitPrecisionLimit() {
			// Compares the low byte of the GetVersion result with 4: below 4 the limit is 2^15 =
			// 32768, otherwise 2^27 = 134217728.
			if( ( Interop.NativeMethods.GetVersion() & 255u ) < 4u ) {
				GisLayerVector.PrecisionLimit
				    = (int)System.Math.Round( Borland.Vcl.Units.Math.Power( 2.0, 15.0) ) ;

			} else {
				GisLayerVector.PrecisionLimit
				    = (int)System.Math.Round( Borland.Vcl.Units.Math.Power( 2.0, 27.0) ) ;

			}
		}
		/// <summary>
		/// Round value with a precision that depends on its magnitude.
		/// </summary>
		/// <param name="a">
		/// Value to round
		/// </param>
		internal static double RoundForDisplay( [In]double a ) {
			double v ;

			// Values below 0.1, including all negative values, are returned unrounded.
			if( a < 0.1 ) {
				v = a ;
			}
			else if( a < 1 ) {
				// Decimal places fall as magnitude grows. Examples: 0.123456789 gives 0.12346,
				// 12.34567 gives 12.346, 12345.6 gives 12346.
				v = Borland.Vcl.Units.Math.RoundTo( a, (Borland.Vcl.TRoundToRange)(-5) ) ;
			}
			else if( a < 10 ) {
				v = Borland.Vcl.Units.Math.RoundTo( a, (Borland.Vcl.TRoundToRange)(-4) ) ;
			}
			else if( a < 100 ) {
				v = Borland.Vcl.Units.Math.RoundTo( a, (Borland.Vcl.TRoundToRange)(-3) ) ;
			}
			else if( a < 1000 ) {
				v = Borland.Vcl.Units.Math.RoundTo( a, (Borland.Vcl.TRoundToRange)(-2) ) ;
			}
			else if( a < 10000 ) {
				v = Borland.Vcl.Units.Math.RoundTo( a, (Borland.Vcl.TRoundToRange)(-1) ) ;
			}
			else {
				v = Borland.Vcl.Units.Math.RoundTo( a, 0 ) ;
			}
			return v ;
		}
	}
	#endregion

} // end of namespace LorlaRel.NDK.Units
