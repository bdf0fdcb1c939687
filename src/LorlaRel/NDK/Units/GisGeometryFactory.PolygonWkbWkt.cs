/*
 * Exports polygon shapes to WKB byte arrays, to a raw variant byte layout, and to WKT and JSON
 * text, and exports complex shapes to WKT by joining the WKT of their member shapes. A multi-part
 * polygon is treated as a run of outer rings, each followed directly by the parts that lie inside
 * it. IsHole is a point-in-ring test that decides this grouping. ExtractOuter counts the groups
 * and GetPartInfo sizes each group for the WKT writer. WKBParam carries the shape, its part count
 * and the StringBuilder between these helpers. The WKB, WKT and complex WKT exports lock the shape
 * for projection while reading and unlock it in a finally block.
 */
#pragma warning disable 1717
namespace LorlaRel.NDK.Units
{
	using System;
	using System.Text;
	using System.Runtime.CompilerServices;
	using System.Windows.Forms;
	using System.Runtime.InteropServices;
	using System.Data;
	using System.Data.Odbc;
	using G = System.Drawing;
	using D = System.Drawing.Design;
	using Borland.Vcl;
	using Array = System.Array;

	/// <summary>
	/// Factory object for various format exports
	/// </summary>
	public sealed partial class GisGeometryFactory
	{
		/// <summary>
		/// Element type code passed to VarArrayCreate so that the created variant array holds
		/// bytes; both binary exports then read the array back as byte[] and write into it
		/// directly.
		/// </summary>
		private const int VarByteType = 17;

        /// <summary>
		/// Export shape to WKB format
		/// </summary>
		/// <param name="_shp">
		/// shape to be exported
		/// </param>
		/// <param name="_wkb">
		/// empty object to create result (Varaint [0..x] of Byte)
		/// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void GisExportPolygonToWKB ([In] DRAROVEL_Shape _shp, ref Object _wkb)
        {
			// Shared write state for the helper writers: shape, buffer, write position, byte
			// order, type code and current part size. It is passed by ref so that each helper
			// advances the same Position.
			PolygonWriteState p = new PolygonWriteState();
			p.Shape = _shp;

			uint numParts = 0 ;
			uint i = 0 ;
			uint j ;
			uint n ;
			uint part ;
			int k ;

			// A null or empty shape leaves _wkb untouched. The lock is taken only after this
			// check, and the finally unlocks the shape even on the early returns below.
			if (( p.Shape != null ) && ( !p.Shape.IsEmpty )) {
				p.Shape.Lock(DRAROVEL_Lock.gisLockProjection);
			 try {

				p.PartCount = (uint)p.Shape.GetNumParts();
				// A single-part shape goes to ExportPolygonBytes, which fills _wkb itself, so the
				// multi-polygon buffer below is never created.
				if ( p.PartCount == 1 ) {
					ExportPolygonBytes ( ref _wkb, ref p ) ;
					return;
				}

				// CountRingsAndSize reports how many outer polygons there are and the total byte
				// size. If there is only one outer polygon, every ring is written as a single
				// polygon.
				CountRingsAndSize ( ref p, ref numParts, ref p.TotalSize ) ;
				if ( numParts == 1 ) {
					ExportPolygonBytes ( ref _wkb, ref p ) ;
					return;
				}

				// Bounds 0..TotalSize-1 give exactly TotalSize bytes; for example, TotalSize 93
				// gives indices 0..92.
				_wkb = Borland.Vcl.Units.Variants.VarArrayCreate (
					new int[]{ 0, (int)(p.TotalSize-1) }, VarByteType
				)  ;

				p.Buffer = _wkb as byte[];
				p.Position = 0;
				// A WKB byte order flag of 1 means little-endian. BitConverter.GetBytes emits host
				// byte order, which agrees with this flag on little-endian machines.
				p.ByteOrder = 1;

				// In WKB, adding 3 to a polygon type code gives the matching multi-polygon code (3
				// becomes 6). The code is raised only for this outer header.
				p.WkbType = p.WkbType + 3;

				WriteBytes ( ref p.Buffer, ref p.Position, new byte[] { p.ByteOrder }, 1 );
				WriteBytes ( ref p.Buffer, ref p.Position, BitConverter.GetBytes (p.WkbType), 4 );
				WriteBytes ( ref p.Buffer, ref p.Position, BitConverter.GetBytes (numParts), 4 );

				j = 0 ;

				// Restored so that every member polygon header carries the plain polygon code.
				p.WkbType = p.WkbType - 3;

				for ( n = 1 ; n <= numParts ; n++ ) {
					// CountContainedParts sets i to the number of parts after j that belong to
					// this polygon. The i++ turns it into the ring count for the header, and the
					// i-- restores the hole count used as the loop bound. Example: an outer ring
					// with two holes gives i=2, the header says 3 rings, and parts j..j+2 are
					// written.
					CountContainedParts ( ref p, j, ref i ) ;
					i++;

					WriteBytes ( ref p.Buffer, ref p.Position, new byte[] { p.ByteOrder }, 1 );
					WriteBytes ( ref p.Buffer, ref p.Position, BitConverter.GetBytes (p.WkbType), 4 );
					WriteBytes ( ref p.Buffer, ref p.Position, BitConverter.GetBytes (i), 4 );

					i--;
					if ( i > 0 ) {
						for ( part = j ; part <= j + i ; part++ ) {
							if ( part == j ) {
								p.PartSize = (uint)p.Shape.GetPartSize( (int)part ) ;
								WriteBytes ( ref p.Buffer, ref p.Position, BitConverter.GetBytes (p.PartSize), 4 );
								// The outer ring is written in clockwise order: forward when the
								// part is not counter-clockwise, and reversed when it is.
								if ( !IsPolygonVertexOrderCcw ( p.Shape, (int)part ) ) {
									for ( k = 0 ; k < (int)p.PartSize ; k++ ) {
										WritePoint ( ref p, (int)part, k ) ;
									}
								}
								else {
									for ( k = (int)p.PartSize - 1 ; k >= 0 ; k-- ) {
										WritePoint ( ref p, (int)part, k ) ;
									}
								}
							}
							else {
								// A part in the range that IsPartContained rejects produces no
								// ring at all.
								if ( IsPartContained ( ref p, (int)j, (int)part ) ) {
									p.PartSize = (uint)p.Shape.GetPartSize( (int)part ) ;
									WriteBytes ( ref p.Buffer, ref p.Position, BitConverter.GetBytes (p.PartSize), 4 );

									// Holes get the opposite rule to the outer ring, so they are
									// emitted counter-clockwise.
									if ( IsPolygonVertexOrderCcw ( p.Shape, (int)part ) ) {
										for ( k = 0 ; k < (int)p.PartSize ; k++ ) {
											WritePoint ( ref p, (int)part, k ) ;
										}
									}
									else {
										for ( k = (int)p.PartSize - 1 ; k >= 0 ; k-- ) {
											WritePoint ( ref p, (int)part, k ) ;
										}
									}
								}
							}
						}
					}
					else {
						// An outer polygon with no holes follows the same clockwise rule as the
						// outer ring above.
						p.PartSize = (uint)p.Shape.GetPartSize( (int)j ) ;
						WriteBytes ( ref p.Buffer, ref p.Position, BitConverter.GetBytes (p.PartSize), 4 );
						if ( !IsPolygonVertexOrderCcw ( p.Shape, (int)j ) ) {
							for ( k = 0 ; k < (int)p.PartSize ; k++ ) {
								WritePoint ( ref p, (int)j, k ) ;
							}
						}
						else {
							for ( k = (int)p.PartSize - 1 ; k >= 0 ; k-- ) {
								WritePoint ( ref p, (int)j, k ) ;
							}
						}
					}
					// Skips past the outer ring and its holes; for example, j=0 with i=2 moves the
					// next outer ring to part 3.
					j = j + i + 1 ;
				}
			 }   finally  {
			    	p.Shape.Unlock();
			    }}
        }
        /// <summary>
	    /// Export shape to WKB:VarArray compatible format
	    /// </summary>
	    /// <param name="_shp">
	    /// shape to be exported
	    /// </param>
	    /// <param name="_var">
	    /// empty object to create result (Varaint [0..x] of Byte)
	    /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void GisExportPolygonToVAR ([In] DRAROVEL_Shape _shp, ref Object _var)
        {
        	// There is no null check here. An empty shape leaves _var unchanged.
        	if ( !_shp.IsEmpty ) {
        		Int32 len = _shp.GeometrySize;

				// Z and ZM reserve a min/max pair plus data for both the Z block and the M block.
				// For example, GeometrySize 100 with ZSize 24 and MSize 24 gives 100+16+24+16+24 =
				// 180.
				if ((_shp.Dimension == DRAROVEL_DimensionType.gisDimensionTypeZ) ||
					(_shp.Dimension == DRAROVEL_DimensionType.gisDimensionTypeZM)) {
					len = len + 8 + 8 + _shp.PointsZSize + 
							8 + 8 + _shp.PointsMSize ;
				}
				else if (_shp.Dimension == DRAROVEL_DimensionType.gisDimensionTypeM) {
					len = len + 8 + 8 + _shp.PointsMSize ;
				}

				// Bounds 0..len allocate len+1 bytes.
				_var = Borland.Vcl.Units.Variants.VarArrayCreate (
					new int[]{ 0, len }, VarByteType
				)  ;

				byte[] bdata = _var as byte[];
	        	int pos = 0;

				// Layout order is part table, then points, then the optional Z block, then the
				// optional M block; each block is a min value, a max value and the raw values.
				WriteBytes ( ref bdata, ref pos, _shp.Parts, (uint)_shp.PartsSize );
				WriteBytes ( ref bdata, ref pos, _shp.Points, (uint)_shp.PointsSize );

				if (_shp.Dimension == DRAROVEL_DimensionType.gisDimensionTypeZ ||
					_shp.Dimension == DRAROVEL_DimensionType.gisDimensionTypeZM) {
					WriteBytes ( ref bdata, ref pos, BitConverter.GetBytes(_shp.PointsZMin), 8 );
					WriteBytes ( ref bdata, ref pos, BitConverter.GetBytes(_shp.PointsZMax), 8 );
					WriteBytes ( ref bdata, ref pos, _shp.PointsZ, (uint)_shp.PointsZSize );
				}

				if ((_shp.Dimension == DRAROVEL_DimensionType.gisDimensionTypeM) ||
					(_shp.Dimension == DRAROVEL_DimensionType.gisDimensionTypeZM)) {
					WriteBytes ( ref bdata, ref pos, BitConverter.GetBytes(_shp.PointsMMin), 8 );
					WriteBytes ( ref bdata, ref pos, BitConverter.GetBytes(_shp.PointsMMax), 8 );
					WriteBytes ( ref bdata, ref pos, _shp.PointsM, (uint)_shp.PointsMSize );
				}
				else if (_shp.Dimension == DRAROVEL_DimensionType.gisDimensionTypeZ ||
					_shp.Dimension == DRAROVEL_DimensionType.gisDimensionTypeZM) {
					WriteBytes ( ref bdata, ref pos, BitConverter.GetBytes ((double)0), 8 );
					WriteBytes ( ref bdata, ref pos, BitConverter.GetBytes ((double)0), 8 );
					WriteZeros ( ref bdata, ref pos, (uint)_shp.PointsZSize );
				}
        	}
        }

		/// <summary>
		/// Returns true only if every vertex of part _part lies inside ring _idx. It uses an
		/// even-odd ray crossing count, and the catch ignores any arithmetic failure on an edge.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Boolean IsHole ( [In]ref WKBParam p,
					[In] Int32 _idx, [In] Int32 _part
				) {
			Boolean result = false ;

			DRAROVEL_Point rpt ;
			DRAROVEL_Point spt ;
			DRAROVEL_Point ppt ;

			Int32 cC, i ;
			Int32 cN, k ;
			Int32 a_1 = p.fShape.GetPartSize ( _part ) - 1 ;
			// A part with no vertices skips the loop and returns false.
			for ( k = 0 ; k <= a_1 ; k++ ) {

				spt = p.fShape.GetPoint ( _part, k ) ;
				DRAROVEL_Extent ext = p.fShape.Extent ;
				// When the whole shape's extent collapses to a single point, a vertex at that
				// point counts as inside, since no crossing can be counted.
				if (( ext.XMax == ext.XMin )&&( ext.YMax == ext.YMin )&&(spt.X == ext.XMin)&&(spt.Y == ext.YMin)) {
				    result = true;
				    break;
				}
				cN = p.fShape.GetPartSize ( _idx );
				// cC starts at the last vertex, so the first edge tested closes the ring from the
				// last vertex back to the first.
				cC = cN -1;
				Int32 a_2 = cN - 1 ;
				cN = 0;

				for ( i = 0 ; i <= a_2 ; i++ ) {

					rpt = p.fShape.GetPoint ( _idx, i ) ;
					ppt = p.fShape.GetPoint ( _idx, cC ) ;

					cC = i;

					try  {
						// The half-open Y test counts a vertex shared by two edges only once. It
						// also guarantees ppt.Y differs from rpt.Y, so the divisor below is never
						// zero.
						if (((( rpt.Y<=spt.Y )&&( spt.Y<ppt.Y )) ||
							(( ppt.Y<=spt.Y )&&( spt.Y<rpt.Y )) )) {
							if (( spt.X < ( ( ( ppt.X - rpt.X ) * ( spt.Y - rpt.Y ) ) / ( ppt.Y - rpt.Y ) + rpt.X ) )) {
								cN ++;
							}
						}
					}
					catch (System.Exception)
					{
					}
				}

				// Example with square (0,0),(10,0),(10,10),(0,10) and point (5,5): only the edge
				// (10,0)-(10,10) has an intersection at x=10 > 5, so cN=1 is odd and the point is
				// inside.
				result = (( cN % 2 ) == 1) ;

				// The first vertex found outside ends the test with false.
				if ( !result ) { break;}
			}

			return result ;
        }

        /// <summary>
        /// Counts how many parts directly after _idx are holes of it, stopping at the first part
        /// that is not. For example, outer ring 0 with holes 1 and 2 followed by a new outer ring 3
        /// gives aCount 2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
		internal static void GetPartInfo ( [In]ref WKBParam p,
					[In] uint _idx, ref uint aCount
				) {
			uint j;

			// parts is unsigned, so with zero parts, parts-1 wraps to the largest value and this
			// test passes; the loop then runs zero times. An out-of-range _idx leaves aCount at
			// the caller's value.
			if ( _idx <= p.parts - 1 ) {
				aCount = 0;
				for ( j = _idx ; j < p.parts ; j++ ) {
					if ( j != _idx ) {
						 if ( IsHole ( ref p, (int)_idx, (int)j ) ) {
							aCount ++;
						 }
						 else {
							break;
						 }
					}
				}
			}
		}

        /// <summary>
        /// Counts outer rings by starting a new group whenever the next part is not a hole of the
        /// group's first part. For example, parts outer, hole, outer, hole, hole give aParts 2.
        /// Holes are recognised only when they directly follow their outer ring.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ExtractOuter ( [In]ref WKBParam p,
					ref uint aParts
				) {
			aParts = 0;
			uint i ;
			uint bFrst = 0 ;
			bool bApnd = true;

			for ( i = 0 ; i < p.parts ; i++ ) {

				if ( bApnd ) {
					bFrst = i ;
					aParts ++;
					bApnd = false;
				}
				else {
					IsHole ( ref p, (int)bFrst, (int)i );
				}

				// Looking ahead to the next part decides whether it opens a new group on the next
				// iteration.
				if (i < p.parts - 1) {
					bApnd = !IsHole ( ref p, (int)bFrst, (int)(i+1) );
				}
			}
		}

        /// <summary>
        /// Fills the template's single placeholder with the dimension suffix: Z, M, a resource
        /// string for ZM, or nothing for plain 2D.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
		internal static String Fmt (
					[In]ref WKBParam p, [In]String _s
				) {
			String result = null;

			switch ( p.fShape.Dimension ) {
				case DRAROVEL_DimensionType.gisDimensionTypeZ :
					result = Borland.Vcl.Units.SysUtils.Format( _s, new object[] { 'Z' } );
					break;
				case DRAROVEL_DimensionType.gisDimensionTypeM :
					result = Borland.Vcl.Units.SysUtils.Format( _s, new object[] { 'M' } );
					break;
				case DRAROVEL_DimensionType.gisDimensionTypeZM :
					result = Borland.Vcl.Units.SysUtils.Format( _s, new object[] { Strings.ResourceStrings.ResolveString(756840) } );
					break;
				default :
					result = Borland.Vcl.Units.SysUtils.Format( _s, new object[] { "" } );
					break;
			}

			return result ;
        }

        /// <summary>
        /// Appends one vertex of part _p to p.sb. The Z, M and ZM cases read a 3D point; all other
        /// dimensions read a 2D point.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
		internal static void Add ( [In]ref WKBParam p,
									 [In]int _p, [In]int _pt
								) {
			DRAROVEL_Point pt ;
			DRAROVEL_Point3D pt3 ;

			switch ( p.fShape.Dimension ) {
				case DRAROVEL_DimensionType.gisDimensionTypeZ :
					pt3 = p.fShape.GetPoint3D ( _p, _pt ) ;
					p.sb.Append( Borland.Vcl.Units.SysUtils.Format( Strings.ResourceStrings.ResolveString(756862),
						new object[] {
							GisDefs.DotFloatToStr( pt3.X ),
							GisDefs.DotFloatToStr( pt3.Y ),
							GisDefs.DotFloatToStr( pt3.Z ) } ) ) ;
					break;
				case DRAROVEL_DimensionType.gisDimensionTypeM :
					pt3 = p.fShape.GetPoint3D ( _p, _pt ) ;
					p.sb.Append( Borland.Vcl.Units.SysUtils.Format( Strings.ResourceStrings.ResolveString(756882),
						new object[] {
							GisDefs.DotFloatToStr( pt3.X ),
							GisDefs.DotFloatToStr( pt3.Y ),
							GisDefs.DotFloatToStr( pt3.M ) } ) ) ;
					break;
				case DRAROVEL_DimensionType.gisDimensionTypeZM :
					pt3 = p.fShape.GetPoint3D ( _p, _pt ) ;
					p.sb.Append( Borland.Vcl.Units.SysUtils.Format( Strings.ResourceStrings.ResolveString(756902),
						new object[] {
							GisDefs.DotFloatToStr( pt3.X ),
							GisDefs.DotFloatToStr( pt3.Y ),
							GisDefs.DotFloatToStr( pt3.Z ),
							GisDefs.DotFloatToStr( pt3.M ) } ) ) ;
					break;
				default :
					pt = p.fShape.GetPoint ( _p, _pt ) ;
					p.sb.Append( Borland.Vcl.Units.SysUtils.Format( Strings.ResourceStrings.ResolveString(756848),
						new object[] { GisDefs.DotFloatToStr( pt.X ), GisDefs.DotFloatToStr( pt.Y ) } ) ) ;
					break;
			}
        }

        /// <summary>
        /// Writes every part as a ring of one polygon, in part order, with no containment check.
        /// Separators go only between vertices and between rings.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ExportWKTSingle ( [In]ref WKBParam p )
		{
			if ( !p.fShape.IsEmpty ) {
				Int32 a = p.fShape.GetNumParts() - 1 ;
				p.sb.Append( Fmt( ref p, Strings.ResourceStrings.ResolveString(756928) ) ) ;

				int j ;
				for ( j = 0 ; j <= a ; j++ ) {

					p.sb.Append ( '(' );

					Int32 a_3 = p.fShape.GetPartSize ( j ) - 1 ;

					int k ;
					for ( k = 0 ; k <= a_3 ; k++ ) {
						Add ( ref p, j, k );

						if (( k != a_3 )) {
							p.sb.Append( Strings.ResourceStrings.ResolveString(756952) ) ;
						}
					}

					p.sb.Append ( ')' );

					if (j != a)
					{ p.sb.Append( Strings.ResourceStrings.ResolveString(756960) ) ;	}
				}

				// Closes the polygon as a whole, after the last ring's own bracket.
				p.sb.Append ( ')' );
			}
		}

		/// <summary>
	    ///  Export shape to WKT format
	    /// </summary>
	    /// <param name="_shp">
	    ///  shape to be exported
	    /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static String GisExportPolygonToWKT ([In] DRAROVEL_Shape _shp)
        {
		    // A null or empty shape returns null rather than an empty string.
		    String result = null;
		    WKBParam p = new WKBParam();
		    p.fShape = _shp;

		    uint numParts = 0 ;
		    uint count = 0 ;

			if (( p.fShape != null ) && ( !p.fShape.IsEmpty )) {
				p.sb = new StringBuilder();

				p.fShape.Lock(DRAROVEL_Lock.gisLockProjection);
			 try {

				p.parts = (uint)p.fShape.GetNumParts();
				if ( p.parts == 1 ) {
					ExportWKTSingle ( ref p ) ;
				}
				else {
					ExtractOuter ( ref p, ref numParts ) ;

					if ( numParts == 1 ) {
						ExportWKTSingle ( ref p ) ;
					}
					else {
						// Uses the multi-polygon template; each group found by ExtractOuter
						// becomes one member polygon.
						p.sb.Append( Fmt( ref p, Strings.ResourceStrings.ResolveString(756968) ) ) ;

						uint j = 0 ;
						uint i ;
						uint part ;
						uint points ;
						uint k ;

						for ( i = 1 ; i <= numParts ; i++ ) {
							// GetPartInfo must group parts the same way ExtractOuter did, so that
							// j lands on each outer ring in turn.
							GetPartInfo ( ref p, j, ref count ) ;

							if ( count > 0 ) {
								p.sb.Append  ( '(' );
								for ( part = j ; part <= ( j + count ) ; part++ ) {
									p.sb.Append  ( '(' );

									if ( part == j ) { // outer
										points = (uint)p.fShape.GetPartSize( (int)part ) ;
										for ( k = 0 ; k < points ; k++ ) {
											Add ( ref p, (int)part, (int)k ) ;

											if ( k != (points-1) ) {
												p.sb.Append( Strings.ResourceStrings.ResolveString(757002) ) ;
											}
										}
									}
									else {
										// Hole points are appended only when IsHole confirms the
										// part lies inside the outer ring j.
										if ( IsHole ( ref p, (int)j, (int)part) ) {
											points = (uint)p.fShape.GetPartSize( (int)part ) ;
											for ( k = 0 ; k < points ; k++ ) {
												Add ( ref p, (int)part, (int)k ) ;

												if ( k != (points-1) )
												{ p.sb.Append( Strings.ResourceStrings.ResolveString(757010) ) ; 	}
											}
										}
									}

									p.sb.Append  ( ')' );

									if ( part < (j + count) ) { p.sb.Append( ',' ) ; }
								}
								p.sb.Append  ( ')' );
							}
							else {
								// A polygon without holes is wrapped in resource-string delimiters
								// instead of the literal brackets used above.
								p.sb.Append  ( Strings.ResourceStrings.ResolveString(757018) );
								points = (uint)p.fShape.GetPartSize( (int)j ) ;
								for ( k = 0 ; k < points ; k++ ) {
									Add ( ref p, (int)j, (int)k ) ;

									if (( k != ( points-1 ) )) { p.sb.Append( Strings.ResourceStrings.ResolveString(757026) ) ; }
								}
								p.sb.Append ( Strings.ResourceStrings.ResolveString(757034) );
							}

							if (i < numParts)
							{ p.sb.Append( ',' ) ; 	}

							// Moves j past this outer ring and its count holes to the next group's
							// outer ring.
							j = j + count + 1 ;
						}

						p.sb.Append ( ')' );
					}
				}

			 }   finally  {
					// Because this is in the finally block, the text built so far becomes the
					// result and the builder is released even if an exception escapes, before the
					// shape is unlocked.
					result = p.sb.ToString() ;
					object sbObj = p.sb ;
					GisDefs.FreeObject( ref sbObj );
					p.sb = sbObj as StringBuilder ;
			    	p.fShape.Unlock();
			    }}

		    return result ;
        }

		/// <summary>
	    ///  Export shape to JSON format
	    /// </summary>
	    /// <param name="_shp">
	    ///  shape to be exported
	    /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static String GisExportPolygonToJSON ([In] DRAROVEL_Shape _shp)
        {
            // A null shape returns an empty string. This export takes no lock.
            String result = "";

			if (_shp != null)
			{
				DRAROVEL_Point3D pt3 ;
				Int32 p, pt, i, ptNum;

				String all = "" ;
				String s = "" ;

				// i is the last part index and also acts as the multi-part flag: i > 0 means more
				// than one part.
				i = _shp.GetNumParts() - 1;

				for ( p = 0 ; p <= i ; p++ ) {
					ptNum = _shp.GetPartSize ( p ) - 1;

					s = "" ;

					for ( pt = 0 ; pt <= ptNum ; pt++ ) {

						// GetPoint3D is read for every dimension, and the per-dimension template
						// chooses which coordinates appear.
						pt3 = _shp.GetPoint3D ( p, pt );

						switch ( _shp.Dimension ) {
							default:
								s = s + Borland.Vcl.Units.SysUtils.Format( Strings.ResourceStrings.ResolveString(757042),
										new object[]{
												GisDefs.DotFloatToStr( pt3.X ), GisDefs.DotFloatToStr( pt3.Y )
											}
									);
							break;
							case DRAROVEL_DimensionType.gisDimensionTypeZ:
								s = s + Borland.Vcl.Units.SysUtils.Format( Strings.ResourceStrings.ResolveString(757060),
										new object[]{
												GisDefs.DotFloatToStr( pt3.X ), GisDefs.DotFloatToStr( pt3.Y ), GisDefs.DotFloatToStr( pt3.Z )
											}
									);
							break;
							case DRAROVEL_DimensionType.gisDimensionTypeM:
								s = s + Borland.Vcl.Units.SysUtils.Format( Strings.ResourceStrings.ResolveString(757084),
										new object[]{
												GisDefs.DotFloatToStr( pt3.X ), GisDefs.DotFloatToStr( pt3.Y ), GisDefs.DotFloatToStr( pt3.M )
											}
									);
							break;
							case DRAROVEL_DimensionType.gisDimensionTypeZM:
								s = s + Borland.Vcl.Units.SysUtils.Format( Strings.ResourceStrings.ResolveString(757108),
										new object[]{
												GisDefs.DotFloatToStr( pt3.X ), GisDefs.DotFloatToStr( pt3.Y ), GisDefs.DotFloatToStr( pt3.Z ), GisDefs.DotFloatToStr( pt3.M )
											}
									);
							break;
						}

						if (pt < ptNum)
						{ s = s + Strings.ResourceStrings.ResolveString(757138) ; }
					}

					// Parts are not grouped into outer rings and holes; every part gets the same
					// wrapper, chosen only by whether the shape has more than one part.
					if ( i > 0 ) {
						all += Strings.ResourceStrings.ResolveString(757144) + s + Strings.ResourceStrings.ResolveString(757152);
					}
					else {
						all += Strings.ResourceStrings.ResolveString(757160) + s + Strings.ResourceStrings.ResolveString(757166);
					}

					if (p < i)
					{ all = all + Strings.ResourceStrings.ResolveString(757172) ; }
				}

				// A shape with no parts gives i = -1, so it takes the single-part template with an
				// empty body.
				if ( i > 0 ) {
					result = Borland.Vcl.Units.SysUtils.Format( Strings.ResourceStrings.ResolveString(757178),
						new object[] { all }
						);
				}
				else {
					result = Borland.Vcl.Units.SysUtils.Format( Strings.ResourceStrings.ResolveString(757266),
						new object[] { all }
						);
				}
			}

		    return result ;
        }

        /// <summary>
	    ///  Export shape to WKT format
	    /// </summary>
	    /// <param name="_shp">
	    ///  shape to be exported
	    /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
		public static String GisExportComplexToWKT ( [In]DRAROVEL_Shape _shp )
		{
			// A null shape, or a complex shape with no members, returns an empty string.
			String result = "";
			Int32 j, ii;

			if (_shp != null)
			{
				ii = (_shp as DRAROVEL_ShapeComplex).ShapesCount - 1;
				if ( ii >= 0) {
					_shp.Lock(DRAROVEL_Lock.gisLockProjection);
					try  {
						result = Strings.ResourceStrings.ResolveString(757344);
						// Same dimension suffix rule as Fmt, applied to _shp directly because Fmt
						// needs a WKBParam.
						switch ( _shp.Dimension ) {
							case DRAROVEL_DimensionType.gisDimensionTypeZ :
								result = Borland.Vcl.Units.SysUtils.Format( result, new object[] { 'Z' } );
								break;
							case DRAROVEL_DimensionType.gisDimensionTypeM :
								result = Borland.Vcl.Units.SysUtils.Format( result, new object[] { 'M' } );
								break;
							case DRAROVEL_DimensionType.gisDimensionTypeZM :
								result = Borland.Vcl.Units.SysUtils.Format( result, new object[] { Strings.ResourceStrings.ResolveString(757390) } );
								break;
							default :
								result = Borland.Vcl.Units.SysUtils.Format( result, new object[] { "" } );
								break;
						}

						for ( j = 0 ; j <= ii ; j++ ) {
							// Each member shape supplies its own WKT, with a separator between
							// members but not after the last one.
							result = result + ( _shp as DRAROVEL_ShapeComplex ).GetShape( j ).ExportToWKT();

							if (j != ii)
							{ result = result + Strings.ResourceStrings.ResolveString(757398) ; }
						}

						result += Strings.ResourceStrings.ResolveString(757406) ;
					}
				    finally {
						_shp.Unlock();
					}
				}
			}

			return result ;
		}
	}
}
