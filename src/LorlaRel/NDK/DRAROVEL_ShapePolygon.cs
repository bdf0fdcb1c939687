/*
 * Implements a multi-part polygon shape whose rings are stored closed, with the last stored point
 * repeating the first. The AddPoint family keeps that closing point in place as points are added,
 * and readers treat consecutive stored points as edges. Rectangle clipping (getIntersectInternal
 * with clipEdge and clipLast) feeds PointOnShape. Draw sizes the viewer's shared DrawBuf, PartsBuf
 * and HolesBuf, has prepareDrawBuf fill them, and then hands them to prepareClipRgn,
 * prepareBrushOrigin and drawPolygonParts for bitmap, hatch, symbol or plain fills. State passes
 * between these helpers by ref in record structs (ShapeExtentRecord, ShapeRecord,
 * AreaParameterSet, PointGrid). Measurements, containment tests and format exports run over the
 * same stored points; readers that need stored values raise ExtentLock to gisLockProjection around
 * GetPoint.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using LorlaRel.NDK.Units;
using ShapeExtents;
using PolygonClipping;
using AreaParameters;
using App.Layout;

namespace LorlaRel.NDK
{
	/// <summary>
	/// Polygon shape; every part is a closed ring whose last stored point repeats the first, which
	/// is why copy loops re-adding through AddPoint stop one point early and why edge loops need no
	/// separate closing edge.
	/// </summary>
	public class DRAROVEL_ShapePolygon
		: DRAROVEL_Shape
	{
		#region smartSize

		/// <summary>
		///   Get smart size value.
		/// </summary>
		/// <returns>
		///   Smart Size.
		/// </returns>
		[ MethodImpl( MethodImplOptions.NoInlining ) ]
		protected internal override int getSmartSize(
		)
		{
			// The area parameters decide whether the size is read per shape from an attribute or
			// taken as one fixed value.
			DRAROVEL_ParamsArea prms = Params.Area ;
			// When SmartSizeField names an attribute, this shape's value of that field is turned
			// into a string and parsed as an integer; any exception in the lookup or the parse
			// yields 0, not the fixed SmartSize.
			if ( !GisDefs.IsStringEmpty( prms.SmartSizeField ) )
			{
				try
				{
					return Borland.Vcl.Units.SysUtils.StrToInt( GisDefs.VarToString( GetField( prms.SmartSizeField ) ) ) ;
				}
				catch ( Exception )
				{
					return 0 ;
				}
			}

			// With no field configured, every shape of the layer gets the same SmartSize.
			return prms.SmartSize ;
		}
		#endregion smartSize

		#region getIntersect

		/// <summary>
		/// Clips the polygon to an axis-aligned rectangle and returns a new polygon with the same
		/// Uid and Layer. A shape that lies wholly inside the rectangle is copied rather than
		/// clipped. When nothing overlaps, the result is whatever FreeObject leaves, and
		/// PointOnShape tests it against null. _lockInternal2 picks which internal lock the new
		/// shape holds while it is filled.
		/// </summary>
		[ MethodImpl( MethodImplOptions.NoInlining ) ]
		protected internal override DRAROVEL_Shape getIntersectInternal(
			[In]DRAROVEL_Extent _extent       ,
			[In]bool        _lockInternal2
		)
		{
			// vars holds the clip state that clipEdge and clipLast share by ref: the rectangle,
			// the output shape, a point buffer for one part with its fill Index, the current edge
			// Start and End, and the running shoelace sums in Tolerance and Length.
			ShapeExtentRecord vars = new ShapeExtentRecord() ;
			vars.Extent = _extent ;

			int i, j, cP ;
			DRAROVEL_Shape res = null ;
			int cnt ;
			DRAROVEL_Point pt ;
			object obj ;

			if ( IsInsideExtent( vars.Extent, DRAROVEL_InsideType.gisInsideTypeFull ) )
			{
				res = new DRAROVEL_ShapePolygon( null, null, false, Uid, Layer ) ;
				if ( _lockInternal2 )
					res.Lock( DRAROVEL_Lock.gisLockInternal2 ) ;
				else
					res.Lock( DRAROVEL_Lock.gisLockInternal ) ;

				// The last stored point of each ring repeats the first, so only cnt - 1 points are
				// copied; AddPoint closes the new part itself.
				for ( i = 0 ; i <= GetNumParts() - 1 ; i++ )
				{
					res.AddPart() ;
					cnt = GetPartSize( i ) ;
					for ( j = 0 ; j <= cnt - 2 ; j++ )
						res.AddPoint( GetPoint( i, j ) ) ;
				}
				res.Unlock() ;
			}
			else
			{
				vars.Shape = new DRAROVEL_ShapePolygon( null, null, false, Uid, Layer ) ;
				if ( _lockInternal2 )
					vars.Shape.Lock( DRAROVEL_Lock.gisLockInternal2 ) ;
				else
					vars.Shape.Lock( DRAROVEL_Lock.gisLockInternal ) ;

				// Length collects the twice-signed area that clipLast computes for each emitted
				// ring.
				vars.Length = 0 ;
				for ( i = 0 ; i <= GetNumParts() - 1 ; i++ )
				{
					cP = GetPartSize( i ) ;
					if ( cP <= 0 ) continue ;
					// Buffer for the clipped ring of this part; Index restarts at zero for each
					// part.
					vars.Points = new DRAROVEL_Point[ 2 * cP + 2 ] ;
					vars.Index = 0 ;
					vars.Start = GetPoint( i, 0 ) ;
					// Vertices with a Y above 1e+30 are skipped; a part whose first vertex is like
					// that is dropped entirely.
					if ( vars.Start.Y > 1e+30 ) continue ;
					vars.End = vars.Start ;
					pt = vars.Start ;
					// The first call has Start equal to End, and both zero deltas become ±1e-30.
					// For a vertex inside the rectangle this stores the vertex itself: with (5,5)
					// in a 0..10 box every t is ±5e30, tOut1 is positive and not below 1, so End
					// is stored.
					clipEdge( ref vars ) ;
					// Start advances only after a valid End, so a skipped vertex merges its two
					// neighbouring edges into one edge.
					for ( j = 1 ; j <= cP - 1 ; j++ )
					{
						vars.End = GetPoint( i, j ) ;
						if ( vars.End.Y > 1e+30 ) continue ;
						clipEdge( ref vars ) ;
						vars.Start = vars.End ;
					}
					// If the ring did not end on its first vertex, one more edge back to pt closes
					// the clipped outline.
					if ( !GisDefs.GisIsSamePoint( vars.Start, pt ) )
					{
						vars.End = pt ;
						clipEdge( ref vars ) ;
					}
					// A part that leaves no points inside the rectangle adds no part to the
					// result.
					if ( vars.Index > 0 ) clipLast( ref vars ) ;
				}

				res = vars.Shape ;
				// A non-empty result is unlocked before its Extent is read. It is then discarded
				// when it only touches the rectangle; the strict comparisons reject, for example,
				// a result XMax of 5 against a clip XMin of 5.
				if ( !res.IsEmpty )
				{
					res.Unlock() ;
					if ( res.Extent.XMax <= vars.Extent.XMin ||
					     res.Extent.XMin >= vars.Extent.XMax ||
					     res.Extent.YMax <= vars.Extent.YMin ||
					     res.Extent.YMin >= vars.Extent.YMax
					   )
					{
						// FreeObject takes the reference by ref, so re-reading obj afterwards
						// hands back whatever it leaves there.
						obj = res ;
						GisDefs.FreeObject( ref obj ) ;
						res = obj as DRAROVEL_Shape ;
					}
				}
				else
				{
					obj = res ;
					GisDefs.FreeObject( ref obj ) ;
					res = obj as DRAROVEL_Shape ;
				}
			}

			return res ;
		}

		/// <summary>
		/// Same clipping flow as getIntersectInternal for 3D points; the new shape keeps Dimension,
		/// and points created by clipping take their Z from the start of the edge. Besides results
		/// that only touch the rectangle, a result whose Area() is zero is discarded too.
		/// </summary>
		[ MethodImpl( MethodImplOptions.NoInlining ) ]
		protected internal override DRAROVEL_Shape getIntersectInternal3D(
			[In]DRAROVEL_Extent _extent       ,
			[In]bool        _lockInternal2
		)
		{
			// ShapeRecord plays the part of ShapeExtentRecord here, with Bounds as the clip
			// rectangle and Point3D buffers.
			ShapeRecord vars = new ShapeRecord() ;
			vars.Bounds = _extent ;

			int i, j, cP ;
			DRAROVEL_Shape res = null ;
			int cnt ;
			object obj ;

			if ( IsInsideExtent( vars.Bounds, DRAROVEL_InsideType.gisInsideTypeFull ) )
			{
				res = new DRAROVEL_ShapePolygon( null, null, false, Uid, Layer, Dimension ) ;
				if ( _lockInternal2 )
					res.Lock( DRAROVEL_Lock.gisLockInternal2 ) ;
				else
					res.Lock( DRAROVEL_Lock.gisLockInternal ) ;

				for ( i = 0 ; i <= GetNumParts() - 1 ; i++ )
				{
					res.AddPart() ;
					cnt = GetPartSize( i ) ;
					for ( j = 0 ; j <= cnt - 2 ; j++ )
						res.AddPoint3D( GetPoint3D( i, j ) ) ;
				}
				res.Unlock() ;
			}
			else
			{
				vars.Shape = new DRAROVEL_ShapePolygon( null, null, false, Uid, Layer, Dimension ) ;
				if ( _lockInternal2 )
					vars.Shape.Lock( DRAROVEL_Lock.gisLockInternal2 ) ;
				else
					vars.Shape.Lock( DRAROVEL_Lock.gisLockInternal ) ;

				vars.Length = 0 ;
				for ( i = 0 ; i <= GetNumParts() - 1 ; i++ )
				{
					cP = GetPartSize( i ) ;
					if ( cP <= 0 ) continue ;
					vars.Points = new DRAROVEL_Point3D[ 2 * cP + 2 ] ;
					vars.Index = 0 ;
					vars.Start = GetPoint3D( i, 0 ) ;
					if ( vars.Start.Y > 1e+30 ) continue ;
					vars.End = vars.Start ;
					clipEdge3d( ref vars ) ;
					for ( j = 1 ; j <= cP - 1 ; j++ )
					{
						vars.End = GetPoint3D( i, j ) ;
						if ( vars.End.Y > 1e+30 ) continue ;
						clipEdge3d( ref vars ) ;
						vars.Start = vars.End ;
					}
					if ( vars.Index > 0 ) clipLast3d( ref vars ) ;
				}

				res = vars.Shape ;
				if ( !res.IsEmpty )
				{
					res.Unlock() ;
					if ( res.Extent.XMax <= vars.Bounds.XMin ||
					     res.Extent.XMin >= vars.Bounds.XMax ||
					     res.Extent.YMax <= vars.Bounds.YMin ||
					     res.Extent.YMin >= vars.Bounds.YMax ||
					     res.Area() == 0
					   )
					{
						obj = res ;
						GisDefs.FreeObject( ref obj ) ;
						res = obj as DRAROVEL_Shape ;
					}
				}
				else
				{
					obj = res ;
					GisDefs.FreeObject( ref obj ) ;
					res = obj as DRAROVEL_Shape ;
				}
			}

			return res ;
		}

		/// <summary>
		/// Turns the points clipEdge collected for one part into a new part of the output shape and
		/// adds its twice-signed shoelace area to Length. Points are shifted by the first buffered
		/// point before the products, so large map coordinates keep their precision. Each point is
		/// added to the shape before it is shifted, so the stored points keep their real
		/// coordinates.
		/// </summary>
		[ MethodImpl( MethodImplOptions.NoInlining ) ]
		private static void clipLast(
			[In]ref ShapeExtentRecord _vars
		)
		{
			_vars.Tolerance = 0 ;
			_vars.Shape.AddPart() ;
			_vars.Start = _vars.Points[ 0 ] ;

			int i ;
			DRAROVEL_Point origin = _vars.Start ;

			( ( DRAROVEL_ShapePolygon )_vars.Shape ).AddPointUnconditional( _vars.Start ) ;
			_vars.Start.X = _vars.Start.X - origin.X ;
			_vars.Start.Y = _vars.Start.Y - origin.Y ;
			// Each term is the cross product of consecutive shifted points. For the buffer
			// (0,0),(1,0),(1,1),(0,1) the terms are 0, 1 and 1, and the closing term is 0, so
			// Tolerance ends at 2, twice the area.
			for ( i = 1 ; i <= _vars.Index - 1 ; i++ )
			{
				_vars.End = _vars.Points[ i ] ;

				( ( DRAROVEL_ShapePolygon )_vars.Shape ).AddPointUnconditional( _vars.End ) ;
				_vars.End.X = _vars.End.X - origin.X ;
				_vars.End.Y = _vars.End.Y - origin.Y ;

				_vars.Tolerance =
					_vars.Tolerance +
						( _vars.End.Y * _vars.Start.X -
						  _vars.Start.Y * _vars.End.X ) ;

				_vars.Start = _vars.End ;
			}
			// Closing term from the last buffered point back to Points[0]; it is zero when the
			// buffer already ends on that point.
			_vars.End = _vars.Points[ 0 ] ;
			_vars.End.X = _vars.End.X - origin.X ;
			_vars.End.Y = _vars.End.Y - origin.Y ;

			_vars.Tolerance =
				_vars.Tolerance +
					( _vars.End.Y * _vars.Start.X -
					  _vars.Start.Y * _vars.End.X ) ;

			_vars.Length = _vars.Length + _vars.Tolerance ;
		}

		/// <summary>
		/// Clips the edge from Start to End against the rectangle in parametric form, where t = 0
		/// is Start and t = 1 is End. For each axis it finds where the line enters (xIn, yIn) and
		/// leaves (xOut, yOut) that axis's slab, picked by the edge direction. It appends to Points
		/// the entry point, then the exit point or End, and it records rectangle corners when the
		/// edge passes outside a corner, so the clipped ring follows the boundary.
		/// </summary>
		[ MethodImpl( MethodImplOptions.NoInlining ) ]
		private static void clipEdge(
			[In]ref ShapeExtentRecord _vars
		)
		{
			double deltaX, deltaY ;
			double xIn, xOut, yIn, yOut ;
			double tInX, tInY, tOutX, tOutY ;
			double tIn1, tIn2, tOut1 ;

			deltaX = _vars.End.X - _vars.Start.X ;
			// A zero delta would divide by zero, so it becomes ±1e-30: negative when Start lies
			// right of XMin (or above YMin for Y), positive otherwise.
			if ( deltaX == 0 )
			{
				if ( _vars.Start.X > _vars.Extent.XMin )
					deltaX = -1e-30 ;
				else
					deltaX =  1e-30 ;
			}

			deltaY = _vars.End.Y - _vars.Start.Y ;
			if ( deltaY == 0 )
			{
				if ( _vars.Start.Y > _vars.Extent.YMin )
					deltaY = -1e-30 ;
				else
					deltaY =  1e-30 ;
			}

			// The entering line is the boundary crossed first: XMin for an edge moving right and
			// XMax for one moving left, and likewise for Y.
			if ( deltaX > 0 )
			{
				xIn  = _vars.Extent.XMin ;
				xOut = _vars.Extent.XMax ;
			}
			else
			{
				xIn  = _vars.Extent.XMax ;
				xOut = _vars.Extent.XMin ;
			}
			if ( deltaY > 0 )
			{
				yIn  = _vars.Extent.YMin ;
				yOut = _vars.Extent.YMax ;
			}
			else
			{
				yIn  = _vars.Extent.YMax ;
				yOut = _vars.Extent.YMin ;
			}

			// Nonzero deltas smaller than 1e-30 in magnitude are raised to ±1e-30 with their sign,
			// so the divisions below stay finite.
			if ( Math.Abs( deltaX ) < 1e-30 )
			{
				if ( Math.Sign( deltaX ) == -1 )
					deltaX = -1e-30 ;
				else
					deltaX =  1e-30 ;
			}
			if ( Math.Abs( deltaY ) < 1e-30 )
			{
				if ( Math.Sign( deltaY ) == -1 )
					deltaY = -1e-30 ;
				else
					deltaY =  1e-30 ;
			}

			// tInX and tInY are the edge parameters at the two entering lines; tIn1 is the earlier
			// and tIn2 the later. Example with a 0..10 box and the edge (-5,5)→(5,5): deltaX is 10
			// and deltaY is set to -1e-30, so tInX = 0.5 and tInY ≈ -5e30, giving tIn1 ≈ -5e30 and
			// tIn2 = 0.5.
			tInX = ( xIn - _vars.Start.X ) / deltaX ;
			tInY = ( yIn - _vars.Start.Y ) / deltaY ;
			if ( tInX < tInY )
			{
				tIn1 = tInX ;
				tIn2 = tInY ;
			}
			else
			{
				tIn1 = tInY ;
				tIn2 = tInX ;
			}

			// An edge reaching the first entering line by its end (tIn1 ≤ 1) can contribute; when
			// that crossing lies strictly after Start, the corner (xIn, yIn) is recorded.
			if ( 1 >= tIn1 )
			{
				if ( 0 < tIn1 )
				{
					_vars.Points[ _vars.Index ] = GisDefs.GisPoint( xIn, yIn ) ;
					_vars.Index = _vars.Index + 1 ;
				}

				// The leaving parameters are computed only when the second entering line is also
				// reached within the edge; tOut1 is the earlier leaving crossing.
				if ( 1 >= tIn2 )
				{
					tOutX = ( xOut - _vars.Start.X ) / deltaX ;
					tOutY = ( yOut - _vars.Start.Y ) / deltaY ;
					if ( tOutX < tOutY )
						tOut1 = tOutX ;
					else
						tOut1 = tOutY ;

					// Continuing the example: tOutX = 1.5 and tOutY ≈ 5e30, so tOut1 = 1.5. Since
					// tIn2 = 0.5 is positive and not above tOut1, the entry (0,5) is added on the
					// xIn line, and because tOut1 is not below 1, End (5,5) follows.
					if ( 0 < tIn2 || 0 < tOut1 )
					{
						// tIn2 ≤ tOut1 means part of the edge lies inside the rectangle; otherwise
						// only a corner is recorded, chosen by which entering line the edge
						// reaches last.
						if ( tIn2 <= tOut1 )
						{
							if ( 0 < tIn2 )
							{
								if ( tInX > tInY )
								{
									_vars.Points[ _vars.Index ] =
										GisDefs.GisPoint( xIn, _vars.Start.Y + tInX * deltaY ) ;
									_vars.Index = _vars.Index + 1 ;
								}
								else
								{
									_vars.Points[ _vars.Index ] =
										GisDefs.GisPoint( _vars.Start.X + tInY * deltaX, yIn ) ;
									_vars.Index = _vars.Index + 1 ;
								}
							}
							// An edge that leaves before its end stores the exit point on the
							// first leaving line; an edge that ends inside stores End.
							if ( 1 > tOut1 )
							{
								if ( tOutX < tOutY )
								{
									_vars.Points[ _vars.Index ] =
										GisDefs.GisPoint( xOut, _vars.Start.Y + tOutX * deltaY ) ;
									_vars.Index = _vars.Index + 1 ;
								}
								else
								{
									_vars.Points[ _vars.Index ] =
										GisDefs.GisPoint( _vars.Start.X + tOutY * deltaX, yOut ) ;
									_vars.Index = _vars.Index + 1 ;
								}
							}
							else
							{
								_vars.Points[ _vars.Index ] = _vars.End ;
								_vars.Index = _vars.Index + 1 ;
							}
						}
						else
						if ( tInX > tInY )
						{
							_vars.Points[ _vars.Index ] = GisDefs.GisPoint( xIn, yOut ) ;
							_vars.Index = _vars.Index + 1 ;
						}
						else
						{
							_vars.Points[ _vars.Index ] = GisDefs.GisPoint( xOut, yIn ) ;
							_vars.Index = _vars.Index + 1 ;
						}
					}
				}
			}
		}

		/// <summary>
		/// 3D counterpart of clipLast. Z is shifted along with X and Y, but only X and Y enter the
		/// sums, so Length holds a planar twice-signed area.
		/// </summary>
		[ MethodImpl( MethodImplOptions.NoInlining ) ]
		private static void clipLast3d(
			[In]ref ShapeRecord _vars
		)
		{
			_vars.Tolerance = 0 ;
			_vars.Shape.AddPart() ;
			_vars.Start = _vars.Points[ 0 ] ;

			int i ;
			DRAROVEL_Point3D origin = _vars.Start ;

			( ( DRAROVEL_ShapePolygon )_vars.Shape ).AddPointUnconditional3D( _vars.Start ) ;
			_vars.Start.X = _vars.Start.X - origin.X ;
			_vars.Start.Y = _vars.Start.Y - origin.Y ;
			_vars.Start.Z = _vars.Start.Z - origin.Z ;
			for ( i = 1 ; i <= _vars.Index - 1 ; i++ )
			{
				_vars.End = _vars.Points[ i ] ;

				( ( DRAROVEL_ShapePolygon )_vars.Shape ).AddPointUnconditional3D( _vars.End ) ;
				_vars.End.X = _vars.End.X - origin.X ;
				_vars.End.Y = _vars.End.Y - origin.Y ;
				_vars.End.Z = _vars.End.Z - origin.Z ;

				_vars.Tolerance =
					_vars.Tolerance +
						( _vars.End.Y * _vars.Start.X -
						  _vars.Start.Y * _vars.End.X ) ;

				_vars.Start = _vars.End ;
			}
			_vars.End = _vars.Points[ 0 ] ;
			_vars.End.X = _vars.End.X - origin.X ;
			_vars.End.Y = _vars.End.Y - origin.Y ;
			_vars.End.Z = _vars.End.Z - origin.Z ;

			_vars.Tolerance =
				_vars.Tolerance +
					( _vars.End.Y * _vars.Start.X -
					  _vars.Start.Y * _vars.End.X ) ;
			_vars.Length = _vars.Length + _vars.Tolerance ;
		}

		/// <summary>
		/// 3D counterpart of clipEdge on Bounds. The clip uses X and Y only: every point it
		/// creates, corners and crossings alike, takes Start.Z, while an End stored unclipped keeps
		/// its own Z.
		/// </summary>
		[ MethodImpl( MethodImplOptions.NoInlining ) ]
		private static void clipEdge3d(
			[In]ref ShapeRecord _vars
		)
		{
			double deltaX, deltaY ;
			double xIn, xOut, yIn, yOut ;
			double tInX, tInY, tOutX, tOutY ;
			double tIn1, tIn2, tOut1 ;

			deltaX = _vars.End.X - _vars.Start.X ;
			if ( deltaX == 0 )
			{
				if ( _vars.Start.X > _vars.Bounds.XMin )
					deltaX = -1e-30 ;
				else
					deltaX =  1e-30 ;
			}

			deltaY = _vars.End.Y - _vars.Start.Y ;
			if ( deltaY == 0 )
			{
				if ( _vars.Start.Y > _vars.Bounds.YMin )
					deltaY = -1e-30 ;
				else
					deltaY =  1e-30 ;
			}

			if ( deltaX > 0 )
			{
				xIn  = _vars.Bounds.XMin ;
				xOut = _vars.Bounds.XMax ;
			}
			else
			{
				xIn  = _vars.Bounds.XMax ;
				xOut = _vars.Bounds.XMin ;
			}
			if ( deltaY > 0 )
			{
				yIn  = _vars.Bounds.YMin ;
				yOut = _vars.Bounds.YMax ;
			}
			else
			{
				yIn  = _vars.Bounds.YMax ;
				yOut = _vars.Bounds.YMin ;
			}

			if ( Math.Abs( deltaX ) < 1e-30 )
			{
				if ( Math.Sign( deltaX ) == -1 )
					deltaX = -1e-30 ;
				else
					deltaX =  1e-30 ;
			}
			if ( Math.Abs( deltaY ) < 1e-30 )
			{
				if ( Math.Sign( deltaY ) == -1 )
					deltaY = -1e-30 ;
				else
					deltaY =  1e-30 ;
			}

			tInX = ( xIn - _vars.Start.X ) / deltaX ;
			tInY = ( yIn - _vars.Start.Y ) / deltaY ;
			if ( tInX < tInY )
			{
				tIn1 = tInX ;
				tIn2 = tInY ;
			}
			else
			{
				tIn1 = tInY ;
				tIn2 = tInX ;
			}

			if ( 1 >= tIn1 )
			{
				if ( 0 < tIn1 )
				{
					_vars.Points[ _vars.Index ] =
						GisDefs.GisPoint3D( xIn, yIn, _vars.Start.Z ) ;
					_vars.Index = _vars.Index + 1 ;
				}

				if ( 1 >= tIn2 )
				{
					tOutX = ( xOut - _vars.Start.X ) / deltaX ;
					tOutY = ( yOut - _vars.Start.Y ) / deltaY ;
					if ( tOutX < tOutY )
						tOut1 = tOutX ;
					else
						tOut1 = tOutY ;

					if ( 0 < tIn2 || 0 < tOut1 )
					{
						if ( tIn2 <= tOut1 )
						{
							if ( 0 < tIn2 )
							{
								if ( tInX > tInY )
								{
									_vars.Points[ _vars.Index ] =
										GisDefs.GisPoint3D( xIn, _vars.Start.Y + tInX * deltaY, _vars.Start.Z ) ;
									_vars.Index = _vars.Index + 1 ;
								}
								else
								{
									_vars.Points[ _vars.Index ] =
										GisDefs.GisPoint3D( _vars.Start.X + tInY * deltaX, yIn, _vars.Start.Z ) ;
									_vars.Index = _vars.Index + 1 ;
								}
							}
							if ( 1 > tOut1 )
							{
								if ( tOutX < tOutY )
								{
									_vars.Points[ _vars.Index ] =
										GisDefs.GisPoint3D( xOut, _vars.Start.Y + tOutX * deltaY, _vars.Start.Z ) ;
									_vars.Index = _vars.Index + 1 ;
								}
								else
								{
									_vars.Points[ _vars.Index ] =
										GisDefs.GisPoint3D( _vars.Start.X + tOutY * deltaX, yOut, _vars.Start.Z ) ;
									_vars.Index = _vars.Index + 1 ;
								}
							}
							else
							{
								_vars.Points[ _vars.Index ] = _vars.End ;
								_vars.Index = _vars.Index + 1 ;
							}
						}
						else
						if ( tInX > tInY )
						{
							_vars.Points[ _vars.Index ] =
								GisDefs.GisPoint3D( xIn, yOut, _vars.Start.Z ) ;
							_vars.Index = _vars.Index + 1 ;
						}
						else
						{
							_vars.Points[ _vars.Index ] =
								GisDefs.GisPoint3D( xOut, yIn, _vars.Start.Z ) ;
							_vars.Index = _vars.Index + 1 ;
						}
					}
				}
			}
		}
		#endregion getIntersect

		#region PaintPolygon

		/// <summary>
		///   Prepare brush origin for different brush styles.
		/// </summary>
		/// <param name="_vars">
		///   variables;
		/// </param>
		/// <param name="_shp">
		///   shape being drawn
		/// </param>
		[ MethodImpl( MethodImplOptions.NoInlining ) ]
		private static void prepareBrushOrigin(
			[In]ref AreaParameterSet _vars,
			[In]DRAROVEL_ShapePolygon    _shp
		)
		{
			DRAROVEL_Viewer viewer = _shp.Viewer ;
			DRAROVEL_Extent shpExt ;

			// Hatch styles (any OutlinePattern ordered after gisBsClear) repeat on an 8-pixel
			// tile, and an outline bitmap repeats on its own width and height. The brush origin is
			// set to the shape's top-left screen corner reduced modulo the tile, so the pattern
			// stays fixed to the shape when the view scrolls.
			if ( _vars.Area.OutlinePattern > DRAROVEL_BrushStyle.gisBsClear )
			{
				shpExt = _shp.ProjectedExtent ;
				// World to screen: X = (XMin + Padding) * Margin + Rows and Y = (Step - YMax) *
				// Margin + Columns, with Margin the zoom and the other terms set in Draw; Y is
				// negated because screen rows grow downwards.
				_vars.Scale  = ( shpExt.XMin + _vars.Padding ) * _vars.Margin + _vars.Rows ;
				_vars.Offset = ( -shpExt.YMax + _vars.Step ) * _vars.Margin + _vars.Columns ;
				_vars.Depth = 8 ;
				_vars.Layer = 8 ;
				// Index is Scale minus its whole multiples of Depth: Scale 21.3 with Depth 8 gives
				// 21.3 - 16 = 5.3, which rounds to 5.
				_vars.Index = (int)Math.Round(
					_vars.Scale -
					Borland.Delphi.Units.System.Int( _vars.Scale / _vars.Depth ) * _vars.Depth ) ;
				_vars.Count = (int)Math.Round(
					_vars.Offset -
					Borland.Delphi.Units.System.Int( _vars.Offset / _vars.Layer ) * _vars.Layer ) ;
				// A negative Scale leaves a negative remainder, which is moved back by one more
				// tile: Scale -21.3 gives -5.3, rounded to -5, then -13.
				if ( _vars.Scale < 0 )
					_vars.Index = _vars.Index - _vars.Depth ;
				if ( _vars.Offset < 0 )
					_vars.Count = _vars.Count - _vars.Layer ;
				viewer.Canvas.SetBrushOrgEx( _vars.Index, _vars.Count ) ;
			}
			else
			if ( _vars.Area.OutlineBitmap != null )
			{
				shpExt = _shp.ProjectedExtent ;
				_vars.Scale  = ( shpExt.XMin + _vars.Padding ) * _vars.Margin + _vars.Rows ;
				_vars.Offset = ( -shpExt.YMax + _vars.Step ) * _vars.Margin + _vars.Columns ;
				_vars.Depth = _vars.Area.OutlineBitmap.Width ;
				_vars.Layer = _vars.Area.OutlineBitmap.Height ;
				_vars.Index = (int)Math.Round(
					_vars.Scale -
					Borland.Delphi.Units.System.Int( _vars.Scale / _vars.Depth ) * _vars.Depth ) ;
				// The vertical remainder in the bitmap branch is truncated, while the hatch branch
				// rounds it.
				_vars.Count = (int)Borland.Delphi.Units.System.TruncToInt64(
					_vars.Offset -
					Borland.Delphi.Units.System.Int( _vars.Offset / _vars.Layer ) * _vars.Layer ) ;
				if ( _vars.Scale < 0 )
					_vars.Index = _vars.Index - _vars.Depth ;
				if ( _vars.Offset < 0 )
					_vars.Count = _vars.Count - _vars.Layer ;
				viewer.Canvas.SetBrushOrgEx( _vars.Index, _vars.Count ) ;
			}
		}

		/// <summary>
		/// Draws the parts that prepareDrawBuf left in the viewer buffers. DrawBuf holds the screen
		/// points of all parts back to back, PartsBuf the point count of each part and HolesBuf one
		/// flag per part; _vars.Priority is the number of parts. Parts whose HolesBuf entry is 0
		/// are not drawn, but their count still advances offset so later parts start at the right
		/// point.
		/// </summary>
		[ MethodImpl( MethodImplOptions.NoInlining ) ]
		private static void drawPolygonParts(
			[In]ref AreaParameterSet _vars,
			[In]DRAROVEL_ShapePolygon    _shp
		)
		{
			int part, offset ;
			DRAROVEL_Viewer viewer = _shp.Viewer ;
			// With Enabled set, more than one part and a visible brush, the parts are filled
			// together through one out-region and then outlined with a clear brush. Otherwise each
			// part is filled and outlined at once by PolygonEx.
			if ( _vars.Enabled &&
			     _vars.Priority > 1 &&
			     viewer.Canvas.Brush.Style != DRAROVEL_BrushStyle.gisBsClear
			   )
			{
				// The pen is cleared so the region pass draws no outline; outlines are drawn in
				// the finally block.
				viewer.Canvas.Pen.Width = 0 ;
				viewer.Canvas.Pen.Style = DRAROVEL_PenStyle.gisPsClear ;
				viewer.Canvas.CreateRectOutRgn( 0, 0, 0, 0 ) ;
				try
				{
					offset = 0 ;
					for ( part = 0 ; part <= _vars.Priority - 1 ; part++ )
					{
						if ( viewer.HolesBuf[ part ] == 0 )
						{
							offset = offset + viewer.PartsBuf[ part ] ;
						}
						else
						{
							viewer.Canvas.DrawPolygonWithRegions(
								viewer.DrawBuf,
								offset,
								viewer.PartsBuf[ part ],
								0
							) ;
							offset = offset + viewer.PartsBuf[ part ] ;
						}
					}
					// The combined region is limited to Frame, the clip rectangle captured in
					// Draw, before it is filled.
					viewer.Canvas.SetOutRgn( _vars.Frame ) ;
					viewer.Canvas.FillOutRgn() ;
				}
				finally
				{
					// Running in finally means the out-region is deleted and the clip, brush and
					// pen restored even if filling throws; the outline pass below then runs as
					// well.
					viewer.Canvas.DeleteOutRgn() ;
					viewer.Canvas.SetClip( _vars.Frame ) ;
					viewer.Canvas.ResetBrushAndPen() ;
					viewer.Canvas.SetFillBrush(
						GisParams.GetParamColor( _shp, _vars.Area.Color, _vars.Area.ColorEx ),
						_vars.Area.Bitmap,
						_vars.Area.Pattern
					) ;
					// With an outline symbol the pen width is 0, because Draw paints the outline
					// with the symbol afterwards.
					if ( _vars.Area.OutlineSymbol == null )
					{
						viewer.Canvas.SetOutlinePen(
							GisParams.GetParamColor( _shp, _vars.Area.OutlineColor, _vars.Area.OutlineColorEx ),
							_vars.Area.OutlineStyle,
							_vars.Area.OutlineBitmap,
							_vars.Area.OutlinePattern,
							viewer.TwipsToPixels( _vars.Area.OutlineWidth )
						) ;
					}
					else
					{
						viewer.Canvas.SetOutlinePen(
							GisParams.GetParamColor( _shp, _vars.Area.OutlineColor, _vars.Area.OutlineColorEx ),
							_vars.Area.OutlineStyle,
							_vars.Area.OutlineBitmap,
							_vars.Area.OutlinePattern,
							0
						) ;
					}
					// The brush origin is set for the outline pattern and the brush cleared, so
					// PolygonEx only strokes outlines over the fill.
					prepareBrushOrigin( ref _vars, _shp ) ;
					viewer.Canvas.Brush.Style = DRAROVEL_BrushStyle.gisBsClear ;

					offset = 0 ;
					for ( part = 0 ; part <= _vars.Priority - 1 ; part++ )
					{
						if ( viewer.HolesBuf[ part ] == 0 )
						{
							offset = offset + viewer.PartsBuf[ part ] ;
						}
						else
						{
							viewer.Canvas.PolygonEx(
								viewer.DrawBuf,
								offset,
								viewer.PartsBuf[ part ]
							) ;
							offset = offset + viewer.PartsBuf[ part ] ;
						}
					}
				}
			}
			else
			{
				offset = 0 ;
				for ( part = 0 ; part <= _vars.Priority - 1 ; part++ )
				{
					if ( viewer.HolesBuf[ part ] == 0 )
					{
						offset = offset + viewer.PartsBuf[ part ] ;
					}
					else
					{
						viewer.Canvas.PolygonEx(
							viewer.DrawBuf,
							offset,
							viewer.PartsBuf[ part ]
						) ;
						offset = offset + viewer.PartsBuf[ part ] ;
					}
				}
			}
		}
		#endregion PaintPolygon

		#region Selection

		/// <summary>
		/// Builds the canvas clip or selection region from the parts in the viewer buffers. With
		/// _outline false the parts become a clip region limited to Frame, which the bitmap, hatch
		/// and symbol fills in Draw paint through. With _outline true they build the selection
		/// region, and a nonzero _width also strokes each part with a selection pen of that width.
		/// grid carries Rows as the running point offset, Columns as the part index, and Points
		/// with Level as the copy of one part made by prepareSelectionPart.
		/// </summary>
		[ MethodImpl( MethodImplOptions.NoInlining ) ]
		private static void prepareClipRgn(
			[In]ref AreaParameterSet _vars,
			[In]DRAROVEL_ShapePolygon    _shp ,
			int       _width,
			bool      _outline
		)
		{
			// An empty rectangle clip region replaces any previous one before the parts are
			// processed.
			_shp.Viewer.Canvas.DeleteClipRgn() ;
			_shp.Viewer.Canvas.CreateRectClipRgn( 0, 0, 0, 0 ) ;

			PointGrid grid = new PointGrid() ;
			DRAROVEL_Viewer viewer = _shp.Viewer ;
			viewer.Canvas.SetSelectionPen( 0, DRAROVEL_PenStyle.gisPsClear ) ;

			// In outline mode, several parts are combined in one selection region that is drawn
			// and then deleted in finally; otherwise each part goes to DrawSelectionPolygonEx on
			// its own.
			if ( _vars.Enabled &&
			     _outline &&
			     _vars.Priority > 1
			   )
			{
				viewer.Canvas.CreateSelectionRegion() ;
				try
				{
					grid.Rows = 0 ;
					for ( grid.Columns = 0 ; grid.Columns <= _vars.Priority - 1 ; grid.Columns++ )
					{
						if ( viewer.HolesBuf[ grid.Columns ] == 0 )
						{
							grid.Rows = grid.Rows + viewer.PartsBuf[ grid.Columns ] ;
						}
						else
						{
							prepareSelectionPart( ref grid, _shp ) ;
							viewer.Canvas.SelectPolygonWithRegions(
								grid.Points,
								0,
								grid.Level,
								0
							) ;
							grid.Rows = grid.Rows + viewer.PartsBuf[ grid.Columns ] ;
						}
					}
					viewer.Canvas.DrawSelectionRegion( _vars.Frame ) ;
				}
				finally
				{
					viewer.Canvas.DeleteSelectionRegion( _vars.Frame ) ;
				}
			}
			else
			{
				grid.Rows = 0 ;
				for ( grid.Columns = 0 ; grid.Columns <= _vars.Priority - 1 ; grid.Columns++ )
				{
					if ( viewer.HolesBuf[ grid.Columns ] == 0 )
					{
						grid.Rows = grid.Rows + viewer.PartsBuf[ grid.Columns ] ;
					}
					else
					{
						prepareSelectionPart( ref grid, _shp ) ;
						viewer.Canvas.DrawSelectionPolygonEx(
							grid.Points,
							0,
							grid.Level,
							0,
							_outline
						) ;
						grid.Rows = grid.Rows + viewer.PartsBuf[ grid.Columns ] ;
					}
				}
			}
			// Outline mode calls BuildSelectionRegion twice: with false before the optional stroke
			// pass and with true after it.
			if ( _outline )
			{
				viewer.Canvas.BuildSelectionRegion( viewer.SelectionOutlineOnly, false ) ;
			}

			// Draw passes the outline width plus the selection width in pixels for a selected
			// shape, and 0 for the fill paths.
			if ( _width != 0 )
			{
				viewer.Canvas.SetSelectionPen( _width, DRAROVEL_PenStyle.gisPsSolid ) ;
				grid.Rows = 0 ;
				for ( grid.Columns = 0 ; grid.Columns <= _vars.Priority - 1 ; grid.Columns++ )
				{
					if ( viewer.HolesBuf[ grid.Columns ] == 0 )
					{
						grid.Rows = grid.Rows + viewer.PartsBuf[ grid.Columns ] ;
					}
					else
					{
						prepareSelectionPart( ref grid, _shp ) ;
						viewer.Canvas.DrawSelectionPolylineEx(
							grid.Points,
							0,
							grid.Level,
							_width,
							_outline
						) ;
						grid.Rows = grid.Rows + viewer.PartsBuf[ grid.Columns ] ;
					}
				}
			}

			// Outline mode ends with no clip region; fill mode leaves the region clipped to Frame
			// for the fill that follows.
			if ( _outline )
			{
				viewer.Canvas.BuildSelectionRegion( viewer.SelectionOutlineOnly, true ) ;
				viewer.Canvas.DeleteClipRgn() ;
			}
			else
			{
				viewer.Canvas.SetClipRgn( _vars.Frame ) ;
			}
		}

		/// <summary>
		/// Copies part Columns, starting at DrawBuf offset Rows, into a new Points array of Level
		/// entries. A part whose points all coincide would give a zero-size polygon, so it is
		/// padded with one point a pixel above the first (clamped at 0) and one at +1,+1. Example:
		/// three points at (10,20) give Level 5 and the points (10,19), the three originals, then
		/// (11,21).
		/// </summary>
		[ MethodImpl( MethodImplOptions.NoInlining ) ]
		private static void prepareSelectionPart(
			[In]ref PointGrid _vars,
			[In]DRAROVEL_ShapePolygon _shp
		)
		{
			DRAROVEL_Viewer viewer = _shp.Viewer ;
			int i ;
			// Starts as degenerate and is cleared at the first point that differs from the part's
			// first point, so a one-point part stays degenerate.
			int degenerated = 1 ;

			for ( i = 1 ; i <= viewer.PartsBuf[ _vars.Columns ] - 1 ; i++ )
			{
				if ( viewer.DrawBuf[ _vars.Rows + i ].X != viewer.DrawBuf[ _vars.Rows ].X ||
				     viewer.DrawBuf[ _vars.Rows + i ].Y != viewer.DrawBuf[ _vars.Rows ].Y
				   )
				{
					degenerated = 0 ;
					break ;
				}
			}

			_vars.Level = viewer.PartsBuf[ _vars.Columns ] + 2 * degenerated ;
			_vars.Points = new Borland.Vcl.TPoint[ _vars.Level ] ;

			for ( i = 0 ; i <= _vars.Level - 1 ; i++ )
			{
				if ( ( degenerated == 1 ) && ( i == 0 ) )
				{
					_vars.Points[ i ] =
						Borland.Vcl.Units.Types.Point(
							Math.Max( 0, viewer.DrawBuf[ _vars.Rows ].X ),
							Math.Max( 0, viewer.DrawBuf[ _vars.Rows ].Y - 1 ) ) ;
				}
				else
				if ( ( degenerated == 1 ) && ( i == _vars.Level - 1 ) )
				{
					_vars.Points[ i ] =
						Borland.Vcl.Units.Types.Point(
							Math.Min( viewer.DrawBuf[ _vars.Rows ].X + 1,
							          viewer.DrawBuf[ _vars.Rows ].X + 1 ),
							Math.Min( viewer.DrawBuf[ _vars.Rows ].Y + 1,
							          viewer.DrawBuf[ _vars.Rows ].Y + 1 ) ) ;
				}
				else
				{
					// degenerated is 0 or 1, so the source index moves back by one only when a
					// leading pad point was inserted.
					_vars.Points[ i ] = viewer.DrawBuf[ _vars.Rows + i - degenerated ] ;
				}
			}
		}
		#endregion Selection

		#region Viewer

		/// <summary>
		///   Get the shape's extent projected by the layer;
		/// </summary>
		/// <param name="_shp">
		///   shape;
		/// </param>
		/// <returns>
		///   projected extent
		/// </returns>
		[ MethodImpl( MethodImplOptions.NoInlining ) ]
		private static DRAROVEL_Extent ProjFromLayer(
			[In]DRAROVEL_ShapePolygon _shp
		)
		{
			DRAROVEL_Extent r = new DRAROVEL_Extent() ;
			DRAROVEL_Point PK ;
			DRAROVEL_Point KP ;
			DRAROVEL_Point PP ;
			DRAROVEL_Point KK ;
			DRAROVEL_Extent dlO ;

			// All four corners are projected, not just two, so a projection that rotates or skews
			// the box still yields an enclosing rectangle from their minima and maxima.
			dlO = _shp.Extent ;
			PK = _shp.Layer.Project( GisDefs.GisPoint( dlO.XMin, dlO.YMin ) ) ;
			KP = _shp.Layer.Project( GisDefs.GisPoint( dlO.XMin, dlO.YMax ) ) ;
			PP = _shp.Layer.Project( GisDefs.GisPoint( dlO.XMax, dlO.YMax ) ) ;
			KK = _shp.Layer.Project( GisDefs.GisPoint( dlO.XMax, dlO.YMin ) ) ;

			r.XMin = Math.Min( Math.Min( Math.Min( PK.X, KP.X ), PP.X ), KK.X ) ;
			r.YMin = Math.Min( Math.Min( Math.Min( PK.Y, KP.Y ), PP.Y ), KK.Y ) ;
			r.XMax = Math.Max( Math.Max( Math.Max( PK.X, KP.X ), PP.X ), KK.X ) ;
			r.YMax = Math.Max( Math.Max( Math.Max( PK.Y, KP.Y ), PP.Y ), KK.Y ) ;

			return r ;
		}

		/// <summary>
		///   Draw the shape contour onto a bitmap;
		/// </summary>
		/// <param name="_bmp">
		///   bitmap to draw on;
		/// </param>
		/// <param name="_margin">
		///   margin in pixels;
		/// </param>
		/// <returns>
		///   scale factor; could be ignored;
		/// </returns>
		[ MethodImpl( MethodImplOptions.NoInlining ) ]
		public override DRAROVEL_Point PrepareContour(
			[In]Borland.Vcl.TBitmap _bmp,
			[In]int _margin
		)
		{
			// vars reuses ArcParams fields as mapToBitmap reads them: Segments is the margin, Top
			// and Angle the X and Y scale factors, and Left and Radius the extent origin.
			global::ArcParams vars = new global::ArcParams() ;
			Borland.Vcl.TPoint[] points ;
			int[] parts ;
			int i, j, pc, partNo ;
			int cntAdd ;
			DRAROVEL_Point result = new DRAROVEL_Point() ;

			vars.Segments = _margin ;
			result.X = 0 ;
			result.Y = 0 ;

			DRAROVEL_Extent proj = ProjectedExtent ;

			// A projected extent with zero width or height cannot be scaled, so (0,0) is returned
			// and nothing is drawn.
			if ( proj.XMax - proj.XMin == 0 ) return result ;
			// The scale fits the extent into the bitmap minus the margin on both sides: a width of
			// 120 px, a margin of 10 and an extent 100 units wide give 100 / 100 = 1 pixel per
			// unit.
			vars.Top = ( _bmp.Width - 2 * vars.Segments ) / ( proj.XMax - proj.XMin ) ;

			if ( proj.YMax - proj.YMin == 0 ) return result ;
			vars.Angle = ( _bmp.Height - 2 * vars.Segments ) / ( proj.YMax - proj.YMin ) ;

			vars.Left   = proj.XMin ;
			vars.Radius = proj.YMin ;
			result.X = vars.Top ;
			result.Y = vars.Angle ;

			pc = 0 ;
			partNo = 0 ;
			// points receives every vertex of all parts, and parts gets one count per part, left
			// at 0 for empty parts. partNo ends equal to GetNumParts and is passed to PolyPolygon
			// as the polygon count.
			points = new Borland.Vcl.TPoint[ Math.Max( 0, GetNumPoints() ) ] ;
			parts = new int[ Math.Max( 0, GetNumParts() ) ] ;

			for ( i = 0 ; i <= GetNumParts() - 1 ; i++ )
			{
				cntAdd = GetPartSize( i ) ;
				if ( cntAdd > 0 )
				{
					for ( j = 0 ; j <= cntAdd - 1 ; j++ )
					{
						mapToBitmap( ref vars, GetPoint( i, j ), ref points[ pc ] ) ;
						pc++ ;
					}
					parts[ partNo ] = cntAdd ;
				}
				partNo++ ;
			}
			_bmp.Canvas.Pen.Color = Borland.Vcl.TColor.clSilver ;
			_bmp.Canvas.Pen.Width = 3 ;
			_bmp.Canvas.Pen.Style = Borland.Vcl.TPenStyle.psSolid ;
			_bmp.Canvas.Brush.Color = Borland.Vcl.TColor.clBlack ;
			_bmp.Canvas.Brush.Style = Borland.Vcl.TBrushStyle.bsSolid ;
			Interop.NativeMethods.PolyPolygon( _bmp.Canvas.Handle, points, parts, partNo ) ;

			return result ;
		}

		/// <summary>
		/// Maps a world point to bitmap pixels as round((x - Left) * Top) + margin; with Left 100,
		/// Top 1 and margin 10, x = 150 maps to 60. Y is mapped the same way from YMin with its own
		/// factor, with no flip.
		/// </summary>
		[ MethodImpl( MethodImplOptions.NoInlining ) ]
		private static void mapToBitmap(
			[In]ref global::ArcParams _vars,
			[In]DRAROVEL_Point _ptg,
			ref Borland.Vcl.TPoint _pt
		)
		{
			_pt.X = (int)( (long)Math.Round( ( _ptg.X - _vars.Left ) * _vars.Top ) + _vars.Segments ) ;
			_pt.Y = (int)( (long)Math.Round( ( _ptg.Y - _vars.Radius ) * _vars.Angle ) + _vars.Segments ) ;
		}
		#endregion Viewer

		#region build

		/// <summary>
		///   Build internal shape geometry from a list of edges.
		/// </summary>
		/// <remarks>
		///   Note that any previous geometry would be overridden.
		/// </remarks>
		/// <param name="_edges">
		///   list of edges;
		/// </param>
		/// <param name="_tolerance">
		///   tolerance;
		/// </param>
		[ MethodImpl( MethodImplOptions.NoInlining ) ]
		public void BuildFromEdges(
			[In]Borland.Vcl.TList _edges,
			[In]double _tolerance
		)
		{
			DRAROVEL_Shape built ;
			object obj ;

			int cntPart ;
			int i ;
			int j ;

			// The factory assembles a temporary polygon from the edge list within _tolerance on
			// this shape's Layer; it is freed in finally on every path.
			built = GisGeometryFactory.GisBuildPolygonFromEdges(
				_edges, _tolerance, null, null, false, -1, Layer, true
			) ;
			// It stays locked at gisLockProjection while its points are read, the level the other
			// methods here set before reading stored coordinates.
			built.Lock( DRAROVEL_Lock.gisLockProjection ) ;
			try
			{
				// The current geometry is cleared before the class check, so this polygon is left
				// empty when the factory returns a shape of another class.
				Reset() ;

				if ( Borland.Delphi.Units.System.CompareStrings(
				       DRAROVEL_BaseObject.ClassName(
				         Borland.Delphi.Units.System.GetObjectClassInfo( built ) as DRAROVEL_Shape.ShapeClassRef ),
				       DRAROVEL_BaseObject.ClassName(
				         Borland.Delphi.Units.System.GetObjectClassInfo( this ) as DRAROVEL_ShapePolygon.ShapePolygonFactory )
				     ) == 0 )
				{
					// Every stored point, closing point included, is copied through
					// AddPointUnconditional or its 3D form, depending on Is3D.
					for ( i = 0 ; i <= built.GetNumParts() - 1 ; i++ )
					{
						AddPart() ;

						cntPart = built.GetPartSize( i ) - 1 ;
						for ( j = 0 ; j <= cntPart ; j++ )
						{
							if ( Is3D )
								AddPointUnconditional3D( built.GetPoint3D( i, j ) ) ;
							else
								AddPointUnconditional( built.GetPoint( i, j ) ) ;
						}
					}
				}
			}
			finally
			{
				built.Unlock() ;
				obj = built ;
				GisDefs.FreeObject( ref obj ) ;
				built = obj as DRAROVEL_Shape ;
			}
		}

		#endregion build

		#region rtti

		/// <summary>
		///   Metadata for DRAROVEL_ShapePolygon.
		/// </summary>
		[ComVisibleAttribute(false)]
		[CLSCompliant(false)]
		public class ShapePolygonFactory : DRAROVEL_Shape.ShapeClassRef
		{
			/// <summary>
			/// Shared metadata instance, created once by the static constructor.
			/// </summary>
			public static DRAROVEL_ShapePolygon.ShapePolygonFactory Instance432 ;

			[ MethodImpl( MethodImplOptions.NoInlining ) ]
			static ShapePolygonFactory()
			{
				Instance432 = new DRAROVEL_ShapePolygon.ShapePolygonFactory() ;
			}

			[ MethodImpl( MethodImplOptions.NoInlining ) ]
			public ShapePolygonFactory(
			)
			{
				// Records the instance type and the parent metadata,
				// DRAROVEL_Shape.ShapeClassRef.Instance.
				FInstanceTypeHandle = typeof( DRAROVEL_ShapePolygon ).TypeHandle ;
				FClassParent = DRAROVEL_Shape.ShapeClassRef.Instance ;
			}

			/// <summary>
			/// The two CreateInstance overloads declared new virtual hide the base versions instead
			/// of overriding them, so they are reached only through a reference typed as
			/// ShapePolygonFactory; the other two override.
			/// </summary>
			[ MethodImpl( MethodImplOptions.NoInlining ) ]
			public new virtual object CreateInstance( )
			{
				return new DRAROVEL_ShapePolygon() ;
			}

			[ MethodImpl( MethodImplOptions.NoInlining ) ]
			public new virtual object CreateInstance(
				[In]DRAROVEL_Shape _source,
				[In]DRAROVEL_Bytes _ptr,
				[In]bool       _mapped,
				[In]int        _uid,
				[In]DRAROVEL_LayerVector _layer
			)
			{
				return new DRAROVEL_ShapePolygon( _source, _ptr, _mapped, _uid, _layer ) ;
			}

			[ MethodImpl( MethodImplOptions.NoInlining ) ]
			public override object CreateInstance(
				[In]DRAROVEL_Shape   _source,
				[In]DRAROVEL_Bytes   _ptr,
				[In]bool         _mapped,
				[In]int          _uid,
				[In]DRAROVEL_LayerVector _layer,
				[In]DRAROVEL_DimensionType _dim
			)
			{
				return new DRAROVEL_ShapePolygon( _source, _ptr, _mapped, _uid, _layer, _dim ) ;
			}

			[ MethodImpl( MethodImplOptions.NoInlining ) ]
			public override object CreateInstance(
				[In]DRAROVEL_DimensionType _dim
			)
			{
				return new DRAROVEL_ShapePolygon( _dim ) ;
			}
		}
		#endregion rtti

		#region constructors

		/// <summary>
		///   Object constructor.
		/// </summary>
		[ MethodImpl( MethodImplOptions.NoInlining ) ]
		public DRAROVEL_ShapePolygon(
		) : this(
			null, null, false, -1, null, default( DRAROVEL_DimensionType )
		)
		{
		}

		/// <summary>
		///   Object constructor.
		/// </summary>
		/// <param name="_source">
		///   shape to copy from
		/// </param>
		/// <param name="_ptr">
		///   if not nil then build from this binary value;
		/// </param>
		/// <param name="_mapped">
		///   if true, construct as mapped shape;
		/// </param>
		/// <param name="_uid">
		///   uid of shape;
		/// </param>
		/// <param name="_layer">
		///   Parent layer;
		/// </param>
		[ MethodImpl( MethodImplOptions.NoInlining ) ]
		public DRAROVEL_ShapePolygon(
			[In]DRAROVEL_Shape  _source,
			[In]DRAROVEL_Bytes  _ptr,
			[In]bool        _mapped,
			[In]int         _uid,
			[In]DRAROVEL_LayerVector _layer
		) : this(
			_source, _ptr, _mapped, _uid, _layer, default( DRAROVEL_DimensionType )
		)
		{
		}

		/// <summary>
		///   Object constructor.
		/// </summary>
		/// <param name="_source">
		///   shape to copy from
		/// </param>
		/// <param name="_ptr">
		///   if not nil then build from this binary value;
		/// </param>
		/// <param name="_mapped">
		///   if true, construct as mapped shape;
		/// </param>
		/// <param name="_uid">
		///   uid of shape;
		/// </param>
		/// <param name="_layer">
		///   Parent layer;
		/// </param>
		/// <param name="_dim">
		///   type of dimension;
		/// </param>
		[ MethodImpl( MethodImplOptions.NoInlining ) ]
		public DRAROVEL_ShapePolygon(
			[In]DRAROVEL_Shape  _source,
			[In]DRAROVEL_Bytes  _ptr,
			[In]bool        _mapped,
			[In]int         _uid,
			[In]DRAROVEL_LayerVector _layer,
			[In]DRAROVEL_DimensionType _dim
		) : base(
			_source, _ptr, _mapped, _uid, _layer, _dim
		)
		{
			// Every constructor chains here, so FShapeType is polygon once the base constructor
			// has run. The parameterless and dimension-only forms pass uid -1 and no source,
			// buffer or layer.
			FShapeType =
				DRAROVEL_ShapeType.gisShapeTypePolygon ;
		}

		/// <summary>
		///   Object constructor.
		/// </summary>
		/// <param name="_dim">
		///   type of dimension;
		/// </param>
		[ MethodImpl( MethodImplOptions.NoInlining ) ]
		public DRAROVEL_ShapePolygon(
			[In]DRAROVEL_DimensionType _dim
		) : this(
			null, null, false, -1, null, _dim
		)
		{
		}
		#endregion constructors

		#region override

		/// <summary>
		///   Build a copy of current shape.
		/// </summary>
		/// <returns>
		///   Newly created copy of shape.
		/// </returns>
		[ MethodImpl( MethodImplOptions.NoInlining ) ]
		public override DRAROVEL_Shape CreateCopy(
		)
		{
			DRAROVEL_Shape v_result ;

			// The copy is built from this shape with uid 0 and no layer, then unmapGeometry is
			// called on it, as the editing methods do before changing points.
			v_result =
				new DRAROVEL_ShapePolygon(
					this, null, false, 0, null
				) ;

			v_result.unmapGeometry() ;
			return v_result ;
		}

		/// <summary>
		///   Add a point to shape.
		/// </summary>
		/// <param name="_ptg">
		///   point to add;
		/// </param>
		[ MethodImpl( MethodImplOptions.NoInlining ) ]
		public override void AddPoint(
			[In]DRAROVEL_Point _ptg
		)
		{
			int numPart ;
			DRAROVEL_Lock oldLock ;
			DRAROVEL_Point firstPt ;

			// A 3D polygon widens the point and routes it through AddPoint3D, and AddPoint3D
			// narrows points for 2D shapes, so each pair holds one working implementation.
			if ( Is3D )
				AddPoint3D(
					GisDefs.GisPoint3DFrom2D( _ptg )
				) ;
			else
			{
				// The geometry is unmapped, FIsFixed cleared and the layer marked modified before
				// any point is written.
				unmapGeometry() ;

				FIsFixed = false ;
				layerModified() ;

				DRAROVEL_Point ptg = _ptg ;
				// Below gisLockProjection the incoming point is unprojected through the layer
				// before it is stored; at or above that lock it is stored as given.
				if ( ExtentLock < DRAROVEL_Lock.gisLockProjection )
					if ( Layer != null )
					{
						Layer.Unproject_Ref( ref ptg ) ;
					}

				numPart = GetNumParts() - 1 ;

				// for empty shape just create one point
				if ( GetPartSize( numPart ) == 0 )
				{
					// A first point is written twice, so a one-vertex ring is already closed:
					// adding A gives [A, A].
					setPoint( numPart, -1, ptg ) ;
					setPoint( numPart, -1, ptg ) ;
				}
				else
				{
					// firstPt is read with ExtentLock raised to gisLockProjection, the threshold
					// used for unprojection above, so it is compared with ptg in stored
					// coordinates; the old lock is put back right after.
					oldLock = ExtentLock ;
					ExtentLock = DRAROVEL_Lock.gisLockProjection ;
					firstPt = GetPoint( numPart, 0 ) ;
					ExtentLock = oldLock ;

					// needs to remove two last fake points (due to
					// capacity mechanism, so we are substracting
					// 36 instead of 2*18 to avoid reallocation)
					FParts.Dec( 2 * sizeof( double ) * 2 + 4 ) ;

					// add new point
					setPoint( numPart, -1, ptg ) ;
					// After the trim, the new point and then the first point are written, so
					// adding B to [A, A] gives [A, B, A]. A new point equal to the first is
					// written only once and becomes the closing point.
					if ( !GisDefs.GisIsSamePoint( firstPt, ptg ) ) setPoint( numPart, -1, firstPt ) ;
				}
			}
		}

		/// <summary>
		///   Add 3D point to shape.
		/// </summary>
		/// <param name="_ptg">
		///   point to add;
		/// </param>
		[ MethodImpl( MethodImplOptions.NoInlining ) ]
		public override void AddPoint3D(
			[In]DRAROVEL_Point3D _ptg
		)
		{
			int numPart ;
			DRAROVEL_Lock oldLock ;
			DRAROVEL_Point3D firstPt ;

			// Same steps as AddPoint, using 3D points, Unproject3D_Ref and setPoint3D; a 2D shape
			// receives the point through AddPoint after GisPoint2DFrom3D.
			if ( Is3D )
			{
				unmapGeometry() ;

				FIsFixed = false ;
				layerModified() ;

				DRAROVEL_Point3D ptg = _ptg ;
				if ( ExtentLock < DRAROVEL_Lock.gisLockProjection )
					if ( Layer != null )
					{
						Layer.Unproject3D_Ref( ref ptg ) ;
					}

				numPart = GetNumParts() - 1 ;

				// for empty shape just create one point
				if ( GetPartSize( numPart ) == 0 )
				{
					setPoint3D( numPart, -1, ptg ) ;
					setPoint3D( numPart, -1, ptg ) ;
				}
				else
				{
					oldLock = ExtentLock ;
					ExtentLock = DRAROVEL_Lock.gisLockProjection ;
					firstPt = GetPoint3D( numPart, 0 ) ;
					ExtentLock = oldLock ;

					// needs to remove two last fake points (due to
					// capacity mechanism, so we are substracting
					// 36 instead of 2*18 to avoid reallocation)
					FParts.Dec( 2 * sizeof( double ) * 2 + 4 ) ;

					// add new point
					setPoint3D( numPart, -1, ptg ) ;
					if ( !GisDefs.GisIsSamePoint3D( firstPt, ptg ) ) setPoint3D( numPart, -1, firstPt ) ;
				}
			}
			else
				AddPoint(
					GisDefs.GisPoint2DFrom3D( _ptg )
				) ;
		}

		/// <summary>
		///   Add unconditional 2D point to shape.
		/// </summary>
		/// <param name="_ptg">
		///   point to add;
		/// </param>
		[ MethodImpl( MethodImplOptions.NoInlining ) ]
		public override void AddPointUnconditional(
			[In]DRAROVEL_Point _ptg
		)
		{
			// Differs from AddPoint in two ways: the first point is written again even when the
			// new point equals it, and with any ExtentLock held the point is simply written at the
			// next index.
			if ( Is3D )
				AddPointUnconditional3D(
					GisDefs.GisPoint3DFrom2D( _ptg )
				) ;
			else
			{
				int numPart, i ;
				DRAROVEL_Lock oldLock ;

				unmapGeometry() ;

				FIsFixed = false ;
				layerModified() ;

				DRAROVEL_Point ptg = _ptg ;
				if ( ExtentLock < DRAROVEL_Lock.gisLockProjection )
					if ( Layer != null )
					{
						Layer.Unproject_Ref( ref ptg ) ;
					}

				numPart = GetNumParts() - 1 ;
				i = GetPartSize( numPart ) ;

				// Under a lock the point goes to index i, the current size, and no closing point
				// is written, as when clipLast fills a locked output shape.
				if ( ExtentLock > DRAROVEL_Lock.gisLockNone )
				{
					setPoint( numPart, i, ptg ) ;
				}
				else
				if ( i == 0 )
				{
					setPoint( numPart, i, ptg ) ;
					i++ ;
					setPoint( numPart, i, ptg ) ;
				}
				else
				{
					// Otherwise the last slot, which holds the closing copy, is overwritten with
					// ptg and firstPt is written after it. For [A, A] the size is 2, so i becomes
					// 1 after the decrement: B lands at index 1 and A at index 2, giving [A, B,
					// A].
					oldLock = ExtentLock ;
					ExtentLock = DRAROVEL_Lock.gisLockProjection ;
					DRAROVEL_Point firstPt = GetPoint( numPart, 0 ) ;
					ExtentLock = oldLock ;

					// needs to remove two last fake points (due to
					// capacity mechanism, so we are substracting
					// 36 instead of 2*18 to avoid reallocation)
					FParts.Dec( 2 * sizeof( double ) * 2 + 4 ) ;
					i-- ;

					setPoint( numPart, i, ptg ) ;
					i++ ;

					setPoint( numPart, i, firstPt ) ;
				}
			}
		}

		/// <summary>
		///   Add unconditional 3D point to shape.
		/// </summary>
		/// <param name="_ptg">
		///   point to add;
		/// </param>
		[ MethodImpl( MethodImplOptions.NoInlining ) ]
		public override void AddPointUnconditional3D(
			[In]DRAROVEL_Point3D _ptg
		)
		{
			// 3D form of AddPointUnconditional, using Unproject3D_Ref and setPoint3D; 2D shapes
			// fall back to AddPointUnconditional.
			if ( Is3D )
			{
				int numPart, i ;
				DRAROVEL_Lock oldLock ;

				unmapGeometry() ;

				FIsFixed = false ;
				layerModified() ;

				DRAROVEL_Point3D ptg = _ptg ;
				if ( ExtentLock < DRAROVEL_Lock.gisLockProjection )
					if ( Layer != null )
					{
						Layer.Unproject3D_Ref( ref ptg ) ;
					}

				numPart = GetNumParts() - 1 ;
				i = GetPartSize( numPart ) ;

				if ( ExtentLock > DRAROVEL_Lock.gisLockNone )
				{
					setPoint3D( numPart, i, ptg ) ;
				}
				else
				if ( i == 0 )
				{
					setPoint3D( numPart, i, ptg ) ;
					i++ ;
					setPoint3D( numPart, i, ptg ) ;
				}
				else
				{
					oldLock = ExtentLock ;
					ExtentLock = DRAROVEL_Lock.gisLockProjection ;
					DRAROVEL_Point3D firstPt = GetPoint3D( numPart, 0 ) ;
					ExtentLock = oldLock ;

					// needs to remove two last fake points (due to
					// capacity mechanism, so we are substracting
					// 36 instead of 2*18 to avoid reallocation)
					FParts.Dec( 2 * sizeof( double ) * 2 + 4 ) ;

					i-- ;

					setPoint3D( numPart, i, ptg ) ;
					i++ ;

					setPoint3D( numPart, i, firstPt ) ;
				}
			}
			else
				AddPointUnconditional(
					GisDefs.GisPoint2DFrom3D( _ptg )
				) ;
		}

		/// <summary>
		///   Draw the shape.
		/// </summary>
		[ MethodImpl( MethodImplOptions.NoInlining ) ]
		public override void Draw()
		{
			// vars carries the drawing state shared with the private helpers: Area parameters, the
			// clip Frame, the world-to-screen terms Margin, Rows, Columns, Padding and Step, and
			// the scratch values Scale, Offset, Index, Count, Depth and Layer.
			AreaParameterSet vars = new AreaParameterSet() ;

			if ( IsHidden ||
			     IsDeleted ||
			     IsEmpty
			   ) return ;

			int points, parts, i, lastpart ;
			System.Drawing.Bitmap bmp ;
			int tileW, tileH, orgX, orgY ;
			int left, top, right, bottom ;
			int bkMode, fillMode, selWidth ;
			double screenX, screenY, screenRight, screenBottom ;
			double sizeX, sizeY ;
			DRAROVEL_Extent ext ;
			System.Drawing.Rectangle clip ;
			Borland.Vcl.TRect rect ;

			// getTruncatedShape(1) supplies the shape that is drawn; when it is null nothing is
			// drawn. It is freed in finally and fetched again for the selection pass.
			DRAROVEL_Shape shp = getTruncatedShape( 1 ) ;
			if ( shp == null ) return ;

			Viewer.Canvas.ResetClipRgn() ;
			try
			{
				vars.Area = Params.Area ;
				bmp = vars.Area.Bitmap ;

				vars.Frame = Viewer.Canvas.ClipRect ;

				DRAROVEL_Viewer viewer = Viewer ;

				points = shp.GetNumPoints() ;
				{
					// The viewer buffers are resized to this shape's point and part counts,
					// keeping existing content up to the new length; prepareDrawBuf fills them
					// afterwards.
					Borland.Vcl.TPoint[] tmpBuf = new Borland.Vcl.TPoint[ points < 0 ? 0 : points ] ;
					if ( viewer.DrawBuf != null )
						Array.Copy( viewer.DrawBuf, tmpBuf, Math.Min( tmpBuf.Length, viewer.DrawBuf.Length ) ) ;
					viewer.DrawBuf = tmpBuf ;
				}

				parts = shp.GetNumParts() ;
				{
					int[] tmpBuf = new int[ parts < 0 ? 0 : parts ] ;
					if ( viewer.PartsBuf != null )
						Array.Copy( viewer.PartsBuf, tmpBuf, Math.Min( tmpBuf.Length, viewer.PartsBuf.Length ) ) ;
					viewer.PartsBuf = tmpBuf ;
				}

				parts = shp.GetNumParts() ;
				{
					byte[] tmpBuf = new byte[ parts < 0 ? 0 : parts ] ;
					if ( viewer.HolesBuf != null )
						Array.Copy( viewer.HolesBuf, tmpBuf, Math.Min( tmpBuf.Length, viewer.HolesBuf.Length ) ) ;
					viewer.HolesBuf = tmpBuf ;
				}

				// Margin is the viewer zoom; a zero or negative zoom stops drawing through Abort,
				// and the finally block still runs.
				vars.Margin = viewer.Zoom ;
				if ( vars.Margin <= 0 ) Borland.Vcl.Units.SysUtils.Abort() ;

				// With these terms a world X maps to (X + Padding) * Margin + Rows and a world Y
				// to (Step - Y) * Margin + Columns; Rows and Columns add the viewport offset and
				// print shift.
				vars.Rows =
					viewer.ViewportOffset.X +
					viewer.PrintShiftPt.X ;
				vars.Columns =
					viewer.ViewportOffset.Y +
					viewer.PrintShiftPt.Y ;
				vars.Padding =
					- viewer.Extent.XMin -
					viewer.Viewport.X ;
				vars.Step =
					viewer.Extent.YMax -
					viewer.Viewport.Y ;

				// prepareDrawBuf fills DrawBuf, PartsBuf and HolesBuf with screen points, puts the
				// part count in Priority and returns the flag kept in Enabled; the helpers use
				// both to choose region or direct drawing.
				vars.Enabled =
					shp.prepareDrawBuf( 0, ref vars.Priority ) ;

				// Fill choice, in order: a non-empty Area.Bitmap without a fill symbol is tiled;
				// otherwise a pattern other than clear or solid is painted over an 8x8 tile grid;
				// otherwise a fill symbol is stamped in a grid; otherwise a plain brush fill. The
				// first three branches outline the parts afterwards only when no outline symbol is
				// set.
				if ( ( vars.Area.Symbol == null ) &&
				     ( bmp != null ) && ( bmp.Width * bmp.Height > 0 )
				   )
				{
					// The parts become the clip region, so the rectangle filled below is cut to
					// the polygon.
					prepareClipRgn( ref vars, this, 0, false ) ;
					tileW = bmp.Width ;
					tileH = bmp.Height ;

					ext = ProjectedExtent ;
					// orgX and orgY are the shape's screen corner reduced modulo the tile size.
					// They are used as the start when that corner lies left of or above the
					// screen, which keeps the tiles aligned to the shape. Example: screenX -37.5
					// with tileW 16 gives -37.5 + 32 = -5.5, truncated to -5.
					screenX = ( ext.XMin + vars.Padding ) * vars.Margin + vars.Rows ;
					screenY = ( -ext.YMax + vars.Step ) * vars.Margin + vars.Columns ;
					orgX = (int)Borland.Delphi.Units.System.TruncToInt64(
						screenX - Borland.Delphi.Units.System.Int( screenX / tileW ) * tileW ) ;
					orgY = (int)Math.Round(
						screenY - Borland.Delphi.Units.System.Int( screenY / tileH ) * tileH ) ;
					vars.Scale  = ( ext.XMin + vars.Padding ) * vars.Margin + vars.Rows ;
					vars.Offset = ( -ext.YMax + vars.Step ) * vars.Margin + vars.Columns ;
					screenRight  = ( ext.XMax + vars.Padding ) * vars.Margin + vars.Rows ;
					screenBottom = ( -ext.YMin + vars.Step ) * vars.Margin + vars.Columns ;

					clip = viewer.Canvas.ClipRect ;
					// The fill rectangle runs from the shape's screen corner, or from the aligned
					// orgX and orgY when that corner is off-screen, to its far corner, clamped to
					// the clip rectangle plus one pixel.
					if ( vars.Scale < 0 ) left = orgX ;
					else                  left = (int)Math.Round( vars.Scale ) ;
					if ( screenRight > clip.Right ) right = clip.Right + 1 ;
					else                            right = (int)Math.Round( screenRight ) + 1 ;
					if ( vars.Offset < 0 ) top = orgY ;
					else                   top = (int)Math.Round( vars.Offset ) ;
					if ( screenBottom > clip.Bottom ) bottom = clip.Bottom + 1 ;
					else                              bottom = (int)Math.Round( screenBottom ) + 1 ;
					rect = GisDefs.ConvertRectEx( left, top, right, bottom ) ;

					// The canvas is locked only around the fill call and unlocked in finally.
					viewer.Canvas.Lock() ;
					try
					{
						viewer.Canvas.FillClipRgn(
							GisDefs.ConvertRect( rect.Left, rect.Top, rect.Right, rect.Bottom ),
							bmp
						) ;
					}
					finally
					{
						viewer.Canvas.Unlock() ;
					}

					// The clip goes back to Frame before the outline, so the outline is not cut by
					// the polygon region.
					viewer.Canvas.SetClip( vars.Frame ) ;

					if ( vars.Area.OutlineSymbol == null )
					{
						viewer.Canvas.Brush.Style = DRAROVEL_BrushStyle.gisBsClear ;
						viewer.Canvas.SetOutlinePen(
							GisParams.GetParamColor( this, vars.Area.OutlineColor, vars.Area.OutlineColorEx ),
							vars.Area.OutlineStyle,
							vars.Area.OutlineBitmap,
							vars.Area.OutlinePattern,
							viewer.TwipsToPixels( vars.Area.OutlineWidth )
						) ;
						prepareBrushOrigin( ref vars, this ) ;
						drawPolygonParts( ref vars, this ) ;
					}
				}
				else
				if ( vars.Area.Pattern != DRAROVEL_BrushStyle.gisBsClear &&
				     vars.Area.Pattern != DRAROVEL_BrushStyle.gisBsSolid
				   )
				{
					viewer.Canvas.SetFillBrush(
						GisParams.GetParamColor( this, vars.Area.Color, vars.Area.ColorEx ),
						vars.Area.Bitmap,
						vars.Area.Pattern
					) ;

					// The brush is set before the clip region is built, and nothing is painted
					// when IsClipRgn reports no clip region.
					prepareClipRgn( ref vars, this, 0, false ) ;
					if ( viewer.Canvas.IsClipRgn() )
					{
						// Here the extent comes from ProjFromLayer, the box around the four
						// projected corners, while the bitmap and symbol branches read
						// ProjectedExtent.
						ext = ProjFromLayer( this ) ;
						vars.Scale  = ( ext.XMin + vars.Padding ) * vars.Margin + vars.Rows ;
						vars.Offset = ( -ext.YMax + vars.Step ) * vars.Margin + vars.Columns ;

						// The brush origin is aligned to the 8-pixel hatch tile in the same way as
						// in prepareBrushOrigin.
						vars.Depth = 8 ;
						vars.Layer = 8 ;
						vars.Index = (int)Math.Round(
							vars.Scale -
							Borland.Delphi.Units.System.Int( vars.Scale / vars.Depth ) * vars.Depth ) ;
						vars.Count = (int)Borland.Delphi.Units.System.TruncToInt64(
							vars.Offset -
							Borland.Delphi.Units.System.Int( vars.Offset / vars.Layer ) * vars.Layer ) ;
						if ( vars.Scale < 0 )
							vars.Index = vars.Index - vars.Depth ;
						if ( vars.Offset < 0 )
							vars.Count = vars.Count - vars.Layer ;
						viewer.Canvas.SetBrushOrgEx( vars.Index, vars.Count ) ;

						tileW = 8 ;
						tileH = 8 ;
						screenX = ( ext.XMin + vars.Padding ) * vars.Margin + vars.Rows ;
						screenY = ( -ext.YMax + vars.Step ) * vars.Margin + vars.Columns ;
						orgX = (int)Borland.Delphi.Units.System.TruncToInt64(
							screenX - Borland.Delphi.Units.System.Int( screenX / tileW ) * tileW ) ;
						orgY = (int)Math.Round(
							screenY - Borland.Delphi.Units.System.Int( screenY / tileH ) * tileH ) ;
						vars.Scale  = ( ext.XMin + vars.Padding ) * vars.Margin + vars.Rows ;
						vars.Offset = ( -ext.YMax + vars.Step ) * vars.Margin + vars.Columns ;
						screenRight  = ( ext.XMax + vars.Padding ) * vars.Margin + vars.Rows ;
						screenBottom = ( -ext.YMin + vars.Step ) * vars.Margin + vars.Columns ;

						clip = viewer.Canvas.ClipRect ;
						if ( vars.Scale < 0 ) left = orgX ;
						else                  left = (int)Math.Round( vars.Scale ) ;
						if ( screenRight > clip.Right ) right = clip.Right + 1 ;
						else                            right = (int)Math.Round( screenRight ) + 1 ;
						if ( vars.Offset < 0 ) top = orgY ;
						else                   top = (int)Math.Round( vars.Offset ) ;
						if ( screenBottom > clip.Bottom ) bottom = clip.Bottom + 1 ;
						else                              bottom = (int)Math.Round( screenBottom ) + 1 ;
						rect = GisDefs.ConvertRectEx( left, top, right, bottom ) ;

						// The rectangle is painted as a four-corner polygon with no pen; SetBkMode
						// is changed and restored around it, and the clip goes back to Frame.
						viewer.Canvas.Pen.Style = DRAROVEL_PenStyle.gisPsClear ;
						viewer.Canvas.Pen.Width = 0 ;
						bkMode = viewer.Canvas.SetBkMode( 1 ) ;
						Borland.Vcl.TPoint[] corners = new Borland.Vcl.TPoint[ 4 ] ;
						corners[ 0 ] = Borland.Vcl.Units.Types.Point( rect.Left , rect.Bottom ) ;
						corners[ 1 ] = Borland.Vcl.Units.Types.Point( rect.Left , rect.Top    ) ;
						corners[ 2 ] = Borland.Vcl.Units.Types.Point( rect.Right, rect.Top    ) ;
						corners[ 3 ] = Borland.Vcl.Units.Types.Point( rect.Right, rect.Bottom ) ;
						viewer.Canvas.Polygon( corners ) ;
						viewer.Canvas.SetBkMode( bkMode ) ;
						viewer.Canvas.SetClip( vars.Frame ) ;
					}

					if ( vars.Area.OutlineSymbol == null )
					{
						viewer.Canvas.Brush.Style = DRAROVEL_BrushStyle.gisBsClear ;
						viewer.Canvas.SetOutlinePen(
							GisParams.GetParamColor( this, vars.Area.OutlineColor, vars.Area.OutlineColorEx ),
							vars.Area.OutlineStyle,
							vars.Area.OutlineBitmap,
							vars.Area.OutlinePattern,
							viewer.TwipsToPixels( vars.Area.OutlineWidth )
						) ;
						prepareBrushOrigin( ref vars, this ) ;
						drawPolygonParts( ref vars, this ) ;
					}
				}
				else if ( vars.Area.Symbol != null )
				{
					// The symbol is prepared once, with the fill colour for both colour arguments
					// and the rotation from the parameters, and then stamped repeatedly.
					vars.Area.Symbol.Prepare(
						Viewer,
						vars.Area.SymbolSize,
						GisParams.GetParamColor( this, vars.Area.Color, vars.Area.ColorEx ),
						GisParams.GetParamColor( this, vars.Area.Color, vars.Area.ColorEx ),
						GisParams.GetParamRotate( this, vars.Area.SymbolRotate, vars.Area.SymbolRotateEx ),
						0,
						DRAROVEL_LabelPositions.gisLabelPositionMiddleCenter,
						false
					) ;

					prepareClipRgn( ref vars, this, 0, false ) ;
					if ( viewer.Canvas.IsClipRgn() )
					{
						// The tile step is the symbol size plus SymbolGap converted from twips to
						// pixels.
						tileW = vars.Area.Symbol.Width + Viewer.TwipsToPixels( vars.Area.SymbolGap ) ;
						tileH = Params.Area.Symbol.Height + Viewer.TwipsToPixels( vars.Area.SymbolGap ) ;
						ext = ProjectedExtent ;
						screenX = ( ext.XMin + vars.Padding ) * vars.Margin + vars.Rows ;
						screenY = ( -ext.YMax + vars.Step ) * vars.Margin + vars.Columns ;
						// A zero SymbolSize or a tile that is not positive skips the stamping,
						// which keeps the divisions and loops below from running with a zero step.
						if ( vars.Area.SymbolSize != 0 && tileW > 0 && tileH > 0 )
						{
							orgX = (int)Borland.Delphi.Units.System.TruncToInt64(
								screenX - Borland.Delphi.Units.System.Int( screenX / tileW ) * tileW ) ;
							orgY = (int)Borland.Delphi.Units.System.TruncToInt64(
								screenY - Borland.Delphi.Units.System.Int( screenY / tileH ) * tileH ) ;
							vars.Scale  = ( ext.XMin + vars.Padding ) * vars.Margin + vars.Rows ;
							vars.Offset = ( -ext.YMax + vars.Step ) * vars.Margin + vars.Columns ;
							screenRight  = ( ext.XMax + vars.Padding ) * vars.Margin + vars.Rows ;
							screenBottom = ( -ext.YMin + vars.Step ) * vars.Margin + vars.Columns ;

							clip = viewer.Canvas.ClipRect ;
							if ( vars.Scale < 0 ) left = orgX ;
							else                  left = (int)Math.Round( vars.Scale ) ;
							if ( screenRight > clip.Right ) right = clip.Right ;
							else                            right = (int)Math.Round( screenRight ) ;
							if ( vars.Offset < 0 ) top = orgY ;
							else                   top = (int)Math.Round( vars.Offset ) ;
							if ( screenBottom > clip.Bottom ) bottom = clip.Bottom ;
							else                              bottom = (int)Math.Round( screenBottom ) ;
							rect = GisDefs.ConvertRectEx( left, top, right, bottom ) ;

							vars.Count = rect.Top ;
							// Stamps start at the top-left of the rectangle and go half a tile
							// past its far edges, so symbols cut by the border are still drawn.
							// With left 0, right 100 and tileW 30 they land at 0, 30, 60 and 90,
							// since 120 exceeds 115.
							while ( vars.Count <= rect.Bottom + tileH / 2 )
							{
								vars.Index = rect.Left ;
								while ( vars.Index <= rect.Right + tileW / 2 )
								{
									vars.Area.Symbol.Draw( vars.Index, vars.Count ) ;
									vars.Index = vars.Index + tileW ;
								}
								vars.Count = vars.Count + tileH ;
							}
						}
						viewer.Canvas.SetClip( vars.Frame ) ;
					}

					// The outline is drawn with a clear brush so the symbols are not painted over.
					if ( vars.Area.OutlineSymbol == null )
					{
						viewer.Canvas.SetOutlinePen(
							GisParams.GetParamColor( this, vars.Area.OutlineColor, vars.Area.OutlineColorEx ),
							vars.Area.OutlineStyle,
							vars.Area.OutlineBitmap,
							vars.Area.OutlinePattern,
							viewer.TwipsToPixels( vars.Area.OutlineWidth )
						) ;
						prepareBrushOrigin( ref vars, this ) ;
						viewer.Canvas.Brush.Style = DRAROVEL_BrushStyle.gisBsClear ;
						drawPolygonParts( ref vars, this ) ;
					}
				}
				else
				{
					viewer.Canvas.SetFillBrush(
						GisParams.GetParamColor( this, vars.Area.Color, vars.Area.ColorEx ),
						vars.Area.Bitmap,
						vars.Area.Pattern
					) ;

					if ( vars.Area.OutlineSymbol == null )
					{
						viewer.Canvas.SetOutlinePen(
							GisParams.GetParamColor( this, vars.Area.OutlineColor, vars.Area.OutlineColorEx ),
							vars.Area.OutlineStyle,
							vars.Area.OutlineBitmap,
							vars.Area.OutlinePattern,
							viewer.TwipsToPixels( vars.Area.OutlineWidth )
						) ;
					}
					else
					{
						viewer.Canvas.SetOutlinePen(
							GisParams.GetParamColor( this, vars.Area.OutlineColor, vars.Area.OutlineColorEx ),
							vars.Area.OutlineStyle,
							vars.Area.OutlineBitmap,
							vars.Area.OutlinePattern,
							0
						) ;
					}
					// Plain fill: the fill mode and background mode are changed only around
					// drawPolygonParts and restored right after.
					prepareBrushOrigin( ref vars, this ) ;
					fillMode = viewer.Canvas.SetPolyFillMode( 2 ) ;
					bkMode = viewer.Canvas.SetBkMode( 1 ) ;
					drawPolygonParts( ref vars, this ) ;
					viewer.Canvas.SetBkMode( bkMode ) ;
					viewer.Canvas.SetPolyFillMode( fillMode ) ;
				}

				// An outline symbol is drawn along each part separately: prepareDrawBufPart fills
				// the buffer for part i and returns its point count in lastpart, and parts with no
				// points are skipped. Unprepare follows the loop.
				if ( vars.Area.OutlineSymbol != null )
				{
					vars.Area.OutlineSymbol.Prepare(
						Viewer,
						vars.Area.OutlineWidth,
						GisParams.GetParamColor( this, vars.Area.OutlineColor, vars.Area.OutlineColorEx ),
						GisParams.GetParamColor( this, vars.Area.OutlineColor, vars.Area.OutlineColorEx ),
						vars.Area.OutlineSymbolRotate,
						vars.Area.OutlineSymbolGap,
						DRAROVEL_LabelPositions.gisLabelPositionMiddleCenter,
						false
					) ;
					for ( i = 0 ; i <= shp.GetNumParts() - 1 ; i++ )
					{
						lastpart = 0 ;
						shp.prepareDrawBufPart( 1, i, ref lastpart ) ;
						if ( lastpart > 0 )
						{
							GisSymbol.DrawLine(
								Viewer,
								vars.Area.OutlineSymbol,
								lastpart
							) ;
						}
					}
					vars.Area.OutlineSymbol.Unprepare() ;
				}

				// The selection pass fetches the truncated shape again, prepares the buffer with
				// lastpart as the first argument of prepareDrawBuf (0 in outline-only mode) and
				// builds the selection region.
				if ( IsSelected )
				{
					freeTruncatedShape( ref shp ) ;
					shp = getTruncatedShape( 1 ) ;

					selWidth = Viewer.TwipsToPixels( viewer.SelectionWidth ) ;
					if ( !viewer.SelectionOutlineOnly )
					{
						ext = GisDefs.GisCommonExtent( viewer.VisibleExtent, shp.Extent ) ;
						sizeX = ext.XMax - ext.XMin ;
						sizeY = ext.YMax - ext.YMin ;
						// When not outline-only, lastpart is a quarter of the selection width,
						// capped at a tenth of the larger screen size of the visible part and at
						// least 2; selWidth / 4 is integer division. Example: selWidth 20 px and a
						// visible part 50 units wide at zoom 2 give screenX 10, screenY min(5, 10)
						// = 5 and lastpart 5.
						screenX = Math.Max( sizeX, sizeY ) * viewer.Zoom / 10d ;
						screenY = Math.Min( ( selWidth / 4 ), screenX ) ;
						lastpart = (int)Borland.Delphi.Units.System.TruncToInt64( Math.Max( 2d, screenY ) ) ;
					}
					else
					{
						lastpart = 0 ;
					}
					shp.prepareDrawBuf( lastpart, ref vars.Priority ) ;
					fillMode = viewer.Canvas.SetPolyFillMode( 2 ) ;

					prepareClipRgn( ref vars, this,
						viewer.TwipsToPixels( vars.Area.OutlineWidth ) + selWidth,
						true ) ;

					viewer.Canvas.ResetBrushAndPen() ;
					viewer.Canvas.SetPolyFillMode( fillMode ) ;
				}
			}
			finally
			{
				// The truncated shape and the clip region are released on every exit, including
				// Abort.
				freeTruncatedShape( ref shp ) ;
				Viewer.Canvas.DeleteClipRgn() ;
			}
		}

		/// <summary>
		///   Draw editing points.
		/// </summary>
		[ MethodImpl( MethodImplOptions.NoInlining ) ]
		public override void DrawEditingPoints(
		)
		{
			if ( IsHidden ||
			     IsDeleted ||
			     IsEmpty
			   ) return ;

			drawEditingPointsWithLines() ;
		}

		/// <summary>
		///   Draw editing points, but with additional information that
		///   could support adding or snapping. For example visualizing
		///   lines not previously defined.
		///   <seealso cref="LorlaRel.NDK.DRAROVEL_Shape.DrawEditingPoints:method"/>
		/// </summary>
		[ MethodImpl( MethodImplOptions.NoInlining ) ]
		public override void DrawEditingPointsEx(
		)
		{
			if ( IsHidden ||
			     IsDeleted ||
			     IsEmpty
			   ) return ;

			drawEditingPointsWithLinesEx() ;
		}

		/// <summary>
		///   Give the distance from a point to the shape' part. Optional
		///   give a point(on line) from shape to the given point.
		/// </summary>
		/// <remarks>
		///   <note type="info">
		///      Distance is counted to the closest point on the shape.
		///   </note>
		/// </remarks>
		/// <param name="_ptg">
		///   point to find the distance from;
		/// </param>
		/// <param name="_prec">
		///   If not negative and point is inside the part and the polygon (holes counted), the distance
		///   is (_prec) scaled by 0.95 unless an edge is closer.
		/// </param>
		/// <param name="_part">
		///   a part to check;
		/// </param>
		/// <param name="_proj">
		///   reprojected point on shape must be in the same projection as
		///   the shape;
		/// </param>
		/// <returns>
		///   distance in shape's CS units;
		/// </returns>
		[ MethodImpl( MethodImplOptions.NoInlining ) ]
		public override double Distance2Part(
			[In]DRAROVEL_Point _ptg,
			[In]double _prec,
			[In]int _part,
			ref DRAROVEL_Point _proj
		)
		{
			double result ;
			double dist ;
			int i ;
			DRAROVEL_Point ptA ;
			DRAROVEL_Point ptB ;
			int next ;
			bool insided ;

			// result starts near the largest double, so any segment distance replaces it.
			result = 1.7e+308 ;
			_proj  = _ptg ;

			insided = false ;
			// With a non-negative _prec and the point inside both the part and the whole polygon,
			// |_prec| becomes the starting distance, and the final value is scaled by 0.95.
			// Example: _prec 10 with a nearest edge at 4 gives 3.8, and with a nearest edge at 12
			// gives 9.5.
			if ( _prec >= 0 &&
			     GisLayerVector.GisIsPointInsidePolygon( _ptg, this, _part ) &&
			     GisLayerVector.GisIsPointInsidePolygon( _ptg, this, -1 )
			   )
			{
				result = Math.Abs( _prec ) ;
				insided = true ;
			}

			i = GetPartSize( _part ) ;

			// special case for shape with one point only
			if ( i == 1 )
			{
				// A one-point part is measured to that point, which replaces any _prec start
				// value.
				result = GisDefs.GisPoint2Point( GetPoint( _part, 0 ), _ptg ) ;
				_proj  = GetPoint( _part, 0 ) ;
			}
			else
			for ( int itmp1 = 0 ; itmp1 <= i - 2 ; itmp1++ )
			{
				// Consecutive stored points form each segment, the stored closing point giving the
				// last one. Segments touching a coordinate above 1e+30 are skipped, and _proj
				// follows the foot point on the nearest segment.
				next = itmp1 + 1 ;
				ptA = GetPoint( _part, itmp1 ) ;
				if ( ptA.X > 1e+30 || ptA.Y > 1e+30 )
					continue ;
				ptB = GetPoint( _part, next ) ;
				if ( ptB.X > 1e+30 || ptB.Y > 1e+30 )
					continue ;

				dist = GisDefs.GisLine2Point( ptA, ptB, _ptg ) ;
				if ( dist < result )
				{
					result = dist ;
					_proj = GisDefs.GisPointOnLine( ptA, ptB, _ptg ) ;
				}
			}

			if ( insided ) result *= 0.95 ;

			return result ;
		}

		/// <summary>
		///   Give (if possible) the point that is centroid of the shape.
		///   This method is faster than PointOnShape but in some
		///   circumstances may return the point that is outside of the
		///   shape. Even worse for shape that is not valid polygon it may
		///   return ridiculous values.
		/// </summary>
		/// <returns>
		///   point that is centroid of the shape;
		/// </returns>
		[ MethodImpl( MethodImplOptions.NoInlining ) ]
		public override DRAROVEL_Point Centroid(
		)
		{
			DRAROVEL_Point ptPrev, ptCur ;
			int i, j, prev, nrsub ;
			DRAROVEL_Point result = new DRAROVEL_Point() ;

			if ( IsEmpty )
				result = GisDefs.GisPoint( 0, 0 ) ;
			else
			{
				double sigArea ;
				DRAROVEL_Point sigCent = new DRAROVEL_Point() ;
				DRAROVEL_Point sigFirst ;

				sigArea = 0 ;
				sigCent.X = 0 ;
				sigCent.Y = 0 ;

				// Coordinates are shifted by the first point so the cross products stay small; the
				// shift is added back at the end.
				sigFirst = GetFirstPoint() ;
				for ( j = 0 ; j <= GetNumParts() - 1 ; j++ )
				{
					nrsub = GetPartSize( j ) ;
					// prev starts at the last stored point, so the first term pairs it with point
					// 0; in a ring stored closed those two coincide and the term is zero.
					prev = nrsub - 1 ;
					for ( i = 0 ; i <= nrsub - 1 ; i++ )
					{
						ptPrev = GetPoint( j, prev ) ;
						ptPrev.X = ptPrev.X - sigFirst.X ;
						ptPrev.Y = ptPrev.Y - sigFirst.Y ;

						ptCur = GetPoint( j, i ) ;
						ptCur.X = ptCur.X - sigFirst.X ;
						ptCur.Y = ptCur.Y - sigFirst.Y ;

						prev = i ;

						// Shoelace sums: sigArea is the signed area, and sigCent adds (x1 + x2)
						// times the cross product over 6. For the unit square
						// (0,0),(1,0),(1,1),(0,1),(0,0), sigArea is 1 and sigCent.X is 0.5, so X =
						// 0.5.
						sigArea = sigArea + ( ptCur.Y * ptPrev.X -
							ptPrev.Y * ptCur.X ) / 2 ;

						sigCent.X = sigCent.X + ( ptPrev.X + ptCur.X ) *
							( ptCur.Y * ptPrev.X - ptPrev.Y * ptCur.X ) / 6 ;

						sigCent.Y = sigCent.Y + ( ptPrev.Y + ptCur.Y ) *
							( ptCur.Y * ptPrev.X - ptPrev.Y * ptCur.X ) / 6 ;
					}
				}

				// A zero signed area falls back to the centre of Extent, which is passed through
				// Layer.Project_Ref unless a projection lock is held.
				if ( sigArea != 0 )
				{
					result.X = sigCent.X / sigArea + sigFirst.X ;
					result.Y = sigCent.Y / sigArea + sigFirst.Y ;
				}
				else
				{
					DRAROVEL_Extent ext = Extent ;
					result = GisDefs.GisPoint(
						( ext.XMin + ext.XMax ) / 2,
						( ext.YMin + ext.YMax ) / 2 ) ;
					if ( Layer != null && ExtentLock < DRAROVEL_Lock.gisLockProjection )
						Layer.Project_Ref( ref result ) ;
				}
			}
			return result ;
		}

		/// <summary>
		///   Effective point on the polygon shape.
		/// </summary>
		/// <remarks>
		///   Point is inside the shape when it can be found; otherwise
		///   the first point of the shape is returned.
		/// </remarks>
		/// <returns>
		///   point on the polygon shape
		/// </returns>
		[ MethodImpl( MethodImplOptions.NoInlining ) ]
		public override DRAROVEL_Point PointOnShape()
		{
			DRAROVEL_Point result = new DRAROVEL_Point() ;
			DRAROVEL_Point ptA ;
			double dX, dY, distLeft, distRight, distBottom, distTop, pXd, pYd ;
			DRAROVEL_ShapePolygon inPoly = null ;
			DRAROVEL_ShapePolygon outPoly = null ;
			bool knn, knn2, xMin, yMin, firstPass ;
			DRAROVEL_Extent rOt ;
			DRAROVEL_Extent ptExt = new DRAROVEL_Extent() ;
			object obj ;

			// Without an existing lock, the shape is locked internally for the search and the
			// result is projected by the layer at the end; with a lock held, the result is
			// returned without that projection.
			bool lck = ExtentLock == DRAROVEL_Lock.gisLockNone ;
			if ( lck ) Lock( DRAROVEL_Lock.gisLockInternal ) ;
			try
			{
				ptA = Centroid() ;
				result = ptA ;
				// A centroid outside the polygon starts a search: the current polygon's extent is
				// cut at the centroid, the polygon is clipped to the narrower slab, and the
				// centroid of that piece is tried next, until it lies inside the piece.
				if ( !GisLayerVector.GisIsPointInsidePolygon( ptA, this ) )
				{
					inPoly = this ;
					pXd = 0 ;
					pYd = 0 ;
					firstPass = true ;
					do
					{
						rOt = inPoly.Extent ;
						// For each axis, the ratio of the larger to the smaller distance from the
						// centroid to the extent sides measures how far off-centre it is; knn and
						// knn2 say whether the lower side is the nearer one. Example: an X extent
						// of 0..10 and centroid X 8 give distLeft 8, distRight 2, dX 4 and knn
						// false, so the slab 8..10 is kept.
						distLeft   = Math.Abs( ptA.X - rOt.XMin ) ;
						distRight  = Math.Abs( rOt.XMax - ptA.X ) ;
						distBottom = Math.Abs( ptA.Y - rOt.YMin ) ;
						distTop    = Math.Abs( rOt.YMax - ptA.Y ) ;

						if ( distLeft == 0 )
						{
							dX = 0 ;
							knn = true ;
						}
						else
						if ( distRight == 0 )
						{
							dX = 1.7e+308 ;
							knn = false ;
						}
						else
						if ( distLeft > distRight )
						{
							dX = distLeft / distRight ;
							knn = false ;
						}
						else
						{
							dX = distRight / distLeft ;
							knn = true ;
						}
						// xMin and yMin mark a ratio that has not changed since the previous pass.
						// The X cut is taken when dX exceeds dY and X has not stalled, or when
						// both have stalled.
						if ( pXd == dX )
						{
							xMin = true ;
						}
						else
						{
							xMin = false ;
							pXd = dX ;
						}

						if ( distBottom == 0 )
						{
							dY = 0 ;
							knn2 = true ;
						}
						else
						if ( distTop == 0 )
						{
							dY = 1.7e+308 ;
							knn2 = false ;
						}
						else
						if ( distBottom > distTop )
						{
							dY = distBottom / distTop ;
							knn2 = false ;
						}
						else
						{
							dY = distTop / distBottom ;
							knn2 = true ;
						}
						if ( pYd == dY )
						{
							yMin = true ;
						}
						else
						{
							yMin = false ;
							pYd = dY ;
						}

						if ( ( dX > dY ) && ( !xMin | yMin ) )
						{
							ptExt.YMin = rOt.YMin ;
							ptExt.YMax = rOt.YMax ;
							if ( knn )
							{
								ptExt.XMin = rOt.XMin ;
								ptExt.XMax = ptA.X ;
							}
							else
							{
								ptExt.XMin = ptA.X ;
								ptExt.XMax = rOt.XMax ;
							}
						}
						else
						{
							ptExt.XMin = rOt.XMin ;
							ptExt.XMax = rOt.XMax ;
							if ( knn2 )
							{
								ptExt.YMin = rOt.YMin ;
								ptExt.YMax = ptA.Y ;
							}
							else
							{
								ptExt.YMin = ptA.Y ;
								ptExt.YMax = rOt.YMax ;
							}
						}

						// A null clip result means the slab held none of the polygon; the search
						// then ends with the current centroid if it lies inside the original
						// shape, otherwise with its first point.
						outPoly = inPoly.getIntersectInternal( ptExt, true ) as DRAROVEL_ShapePolygon ;
						if ( outPoly == null )
						{
							if ( GisLayerVector.GisIsPointInsidePolygon( ptA, this ) )
								result = ptA ;
							else
								result = GetFirstPoint() ;
							break ;
						}

						// Intermediate polygons are freed as they are replaced; on the first pass
						// inPoly is this shape, which is not freed.
						if ( !firstPass )
						{
							obj = inPoly ;
							GisDefs.FreeObject( ref obj ) ;
							inPoly = obj as DRAROVEL_ShapePolygon ;
						}
						else
						{
							firstPass = false ;
						}
						inPoly = outPoly ;
						ptA = outPoly.Centroid() ;
					} while ( !GisLayerVector.GisIsPointInsidePolygon( ptA, outPoly ) ) ;

					// After the loop, ptA lies inside the last clipped piece.
					if ( outPoly != null )
						result = ptA ;
				}
			}
			finally
			{
				// Frees the last intermediate polygon; this shape itself is never freed here.
				if ( !object.Equals( inPoly, this ) )
				{
					obj = inPoly ;
					GisDefs.FreeObject( ref obj ) ;
					inPoly = obj as DRAROVEL_ShapePolygon ;
				}
				if ( lck )
				{
					Unlock() ;
					if ( Layer != null ) result = Layer.Project( result ) ;
				}
			}
			return result ;
		}

		/// <summary>
		///   Area of the shape.
		/// </summary>
		/// <remarks>
		///   If shape's dimension type is XYZ or XYM Z value or M value
		///   is ignored.
		/// </remarks>
		/// <returns>
		///   area in squared layer' spatial reference units
		/// </returns>
		[ MethodImpl( MethodImplOptions.NoInlining ) ]
		public override double Area(
		)
		{
			int i, j, nrsub, i1 ;
			double dm, result ;
			DRAROVEL_Point p, p0, p1 ;
			bool makeZero ;

			// p0, the first valid point across all parts, is the one shift for every shoelace
			// term, so signed parts are summed before the absolute value is taken.
			makeZero = true ;
			dm = 0 ;
			p0 = GisDefs.GisPoint( 0, 0 ) ;

			for ( j = 0 ; j <= GetNumParts() - 1 ; j++ )
			{
				nrsub = GetPartSize( j ) ;
				// Segments join consecutive stored points, the stored closing point closing the
				// ring, and a point above 1e+30 drops both segments it belongs to. The unit square
				// stored as 5 points gives terms 0, 0.5, 0.5 and 0, so the area is 1.
				for ( i = 0 ; i <= nrsub - 2 ; i++ )
				{
					i1 = i + 1 ;
					p = GetPoint( j, i ) ;
					if ( p.X > 1e+30 || p.Y > 1e+30 )
						continue ;
					if ( makeZero )
					{
						p0 = p ;
						makeZero = false ;
					}

					p.X = p.X - p0.X ;
					p.Y = p.Y - p0.Y ;

					p1 = GetPoint( j, i1 ) ;
					if ( p1.X > 1e+30 || p1.Y > 1e+30 )
						continue ;
					p1.X = p1.X - p0.X ;
					p1.Y = p1.Y - p0.Y ;

					dm = dm + ( p1.Y * p.X - p.Y * p1.X ) / 2 ;
				}
			}
			result = Math.Abs( dm ) ;

			return result ;
		}

		/// <summary>
		///   Area of the shape calculated in CS units.
		/// </summary>
		/// <returns>Area in CS units. If shape saved with XYZ or XYM
		///   type then Z value or M value not calculated. Returns -1 if
		///   the layer has no supported CS.</returns>
		[ MethodImpl( MethodImplOptions.NoInlining ) ]
		public override double AreaCS(
		)
		{
			int i, j, nrsub, i1 ;
			DRAROVEL_Point p, p1 ;
			DRAROVEL_Point p0 = new DRAROVEL_Point() ;
			bool makeZero ;

			DRAROVEL_CSCoordinateSystem cs ;
			DRAROVEL_CSCoordinateSystem csArea ;
			DRAROVEL_CSGeographicCoordinateSystem geocs ;
			double result ;
			DRAROVEL_Lock oldLock ;

			result = -1 ;

			// Returns -1 without a layer or when the layer CS is neither projected nor geographic.
			if ( Layer == null ) return result ;

			cs = Layer.CS ;
			if ( cs is DRAROVEL_CSProjectedCoordinateSystem )
				geocs = ( (DRAROVEL_CSProjectedCoordinateSystem)cs ).Geocs ;
			else
			if ( cs is DRAROVEL_CSGeographicCoordinateSystem )
				geocs = (DRAROVEL_CSGeographicCoordinateSystem)cs ;
			else
				return result ;

			// csArea is prepared from the layer's geographic CS, its WKT and EPSG, with fixed
			// numeric codes and their default parameters; the planar shoelace sum is then taken in
			// that system.
			csArea = GisCsSystems.CSProjectedCoordinateSystemList().Prepare( -1,
				"GEOGCS[" + geocs.WKT,
				geocs.EPSG,
				9001, 810012,
				GisCsSystems.CSProjectedCoordinateSystemList().DefaultParams( 810012 )
			) ;

			result = 0 ;
			oldLock = ExtentLock ;
			// ExtentLock is raised to gisLockProjection so GetPoint gives coordinates in the layer
			// CS for FromCS; the previous lock is restored in finally.
			ExtentLock = DRAROVEL_Lock.gisLockProjection ;
			try
			{
				makeZero = true ;

				for ( j = 0 ; j <= GetNumParts() - 1 ; j++ )
				{
					nrsub = GetPartSize( j ) ;
					for ( i = 0 ; i <= nrsub - 2 ; i++ )
					{
						i1 = i + 1 ;
						p = csArea.FromCS( cs, GetPoint( j, i ) ) ;
						if ( p.X > 1e+30 || p.Y > 1e+30 )
							continue ;
						if ( makeZero )
						{
							p0 = p ;
							makeZero = false ;
						}
						p.X = p.X - p0.X ;
						p.Y = p.Y - p0.Y ;

						p1 = csArea.FromCS( cs, GetPoint( j, i1 ) ) ;
						if ( p1.X > 1e+30 || p1.Y > 1e+30 )
							continue ;
						p1.X = p1.X - p0.X ;
						p1.Y = p1.Y - p0.Y ;

						result = result + ( p1.Y * p.X - p.Y * p1.X ) / 2 ;
					}
				}
				result = Math.Abs( result ) ;
			}
			finally
			{
				ExtentLock = oldLock ;
			}
			return result ;
		}

		/// <summary>
		///   Length of the shape.
		/// </summary>
		/// <returns>
		///   perimeter of the shape;
		/// </returns>
		[ MethodImpl( MethodImplOptions.NoInlining ) ]
		public override double Length(
		)
		{
			double result ;
			int i1, nrsub, i2 ;
			DRAROVEL_Point pp0 ;
			DRAROVEL_Point pp1 ;
			result = 0 ;

			// The perimeter sums consecutive stored points per part, the stored closing point
			// included. pp1 trails pp0 even past a skipped point, so a point above 1e+30 drops
			// both of its segments.
			for ( i2 = 0 ; i2 <= GetNumParts() - 1 ; i2++ )
			{
				nrsub = GetPartSize( i2 ) ;
				pp0 = GetPoint( i2, 0 ) ;
				for ( i1 = 1 ; i1 <= nrsub - 1 ; i1++ )
				{
					pp1 = pp0 ;
					pp0 = GetPoint( i2, i1 ) ;
					if ( pp0.X > 1e+30 || pp0.Y > 1e+30 ) continue ;
					if ( pp1.X > 1e+30 || pp1.Y > 1e+30 ) continue ;
					result = result + GisDefs.GisPoint2Point( pp1, pp0 ) ;
				}
			}
			return result ;
		}

		/// <summary>
		///   Perimeter of the shape calculated in CS units. Z and M values
		///   are ignored.
		/// </summary>
		/// <returns>
		///   perimeter of the shape; returns negative value in case
		///   of an error;
		/// </returns>
		[ MethodImpl( MethodImplOptions.NoInlining ) ]
		public override double LengthCS(
		)
		{
			double result ;
			DRAROVEL_CSCoordinateSystem cs ;
			int i1, i2, nrsub ;
			DRAROVEL_Point pp0, pp1 ;
			DRAROVEL_Lock oldLock ;
			DRAROVEL_CSEllipsoid elip ;

			// -1 marks a missing layer or an unsupported CS. Otherwise each vertex is converted
			// with cs.ToWGS and consecutive pairs are measured with elip.Distance on the ellipsoid
			// of the CS datum.
			result = -1 ;
			if ( Layer == null ) return result ;

			cs = Layer.CS ;
			if ( cs is DRAROVEL_CSProjectedCoordinateSystem )
				elip = ( (DRAROVEL_CSProjectedCoordinateSystem)cs ).Geocs.Datum.Ellipsoid ;
			else
			if ( cs is DRAROVEL_CSGeographicCoordinateSystem )
				elip = ( (DRAROVEL_CSGeographicCoordinateSystem)cs ).Datum.Ellipsoid ;
			else
				return result ;

			result = 0 ;
			oldLock = ExtentLock ;
			ExtentLock = DRAROVEL_Lock.gisLockProjection ;
			try
			{
				for ( i2 = 0 ; i2 <= GetNumParts() - 1 ; i2++ )
				{
					nrsub = GetPartSize( i2 ) ;
					pp0 = cs.ToWGS( GetPoint( i2, 0 ) ) ;
					for ( i1 = 1 ; i1 <= nrsub - 1 ; i1++ )
					{
						pp1 = pp0 ;
						pp0 = cs.ToWGS( GetPoint( i2, i1 ) ) ;
						if ( pp0.X > 1e+30 || pp0.Y > 1e+30 ) continue ;
						if ( pp1.X > 1e+30 || pp1.Y > 1e+30 ) continue ;
						result = result + elip.Distance( pp1, pp0 ) ;
					}
				}
			}
			finally
			{
				ExtentLock = oldLock ;
			}

			return result ;
		}

		/// <summary>
		///   Length of a part.
		/// </summary>
		/// <param name="_part">
		///   part number;
		/// </param>
		/// <returns>
		///   perimeter of the part;
		/// </returns>
		[ MethodImpl( MethodImplOptions.NoInlining ) ]
		public override double PartLength(
			[In]int _part
		)
		{
			double result ;
			int i1 ;
			DRAROVEL_Point pp0, pp1 ;

			result = 0 ;

			// A part index outside the shape returns 0.
			if ( ( _part >= GetNumParts() ) || ( _part < 0 ) ) return result ;

			pp0 = GetPoint( _part, 0 ) ;
			for ( i1 = 1 ; i1 <= GetPartSize( _part ) - 1 ; i1++ )
			{
				pp1 = pp0 ;
				pp0 = GetPoint( _part, i1 ) ;
				result = result + GisDefs.GisPoint2Point( pp1, pp0 ) ;
			}

			return result ;
		}

		/// <summary>
		///   Length of a shape' part calculated in CS units. Z and M
		///   values are ignored.
		/// </summary>
		/// <param name="_part">
		///   part number;
		/// </param>
		/// <returns>
		///   perimeter of the shape' part; returns 0 if the layer has no
		///   supported CS or the part does not exist;
		/// </returns>
		[ MethodImpl( MethodImplOptions.NoInlining ) ]
		public override double PartLengthCS(
			[In]int _part
		)
		{
			double result ;
			DRAROVEL_CSCoordinateSystem cs ;
			int i1, nrsub ;
			DRAROVEL_Lock oldLock ;
			DRAROVEL_Point pp0, pp1 ;
			DRAROVEL_CSEllipsoid elip ;

			// Returns 0, not -1 as LengthCS does, for no layer, an unsupported CS or an invalid
			// part; otherwise it follows LengthCS for the one part.
			result = 0 ;
			if ( Layer == null ) return result ;

			cs = Layer.CS ;
			if ( cs is DRAROVEL_CSProjectedCoordinateSystem )
				elip = ( (DRAROVEL_CSProjectedCoordinateSystem)cs ).Geocs.Datum.Ellipsoid ;
			else
			if ( cs is DRAROVEL_CSGeographicCoordinateSystem )
				elip = ( (DRAROVEL_CSGeographicCoordinateSystem)cs ).Datum.Ellipsoid ;
			else
				return result ;

			if ( ( _part >= GetNumParts() ) || ( _part < 0 ) ) return result ;

			result = 0 ;
			oldLock = ExtentLock ;
			ExtentLock = DRAROVEL_Lock.gisLockProjection ;
			try
			{
				pp0 = cs.ToWGS( GetPoint( _part, 0 ) ) ;
				nrsub = GetPartSize( _part ) ;
				for ( i1 = 1 ; i1 <= nrsub - 1 ; i1++ )
				{
					pp1 = pp0 ;
					pp0 = cs.ToWGS( GetPoint( _part, i1 ) ) ;
					if ( pp0.X > 1e+30 || pp0.Y > 1e+30 ) continue ;
					if ( pp1.X > 1e+30 || pp1.Y > 1e+30 ) continue ;
					result = result + elip.Distance( pp1, pp0 ) ;
				}
			}
			finally
			{
				ExtentLock = oldLock ;
			}

			return result ;
		}

		/// <summary>
		///   Test if shape is totally, partially or with its centroid
		///   inside given circle.
		/// </summary>
		/// <param name="_center">
		///   center point of circle;
		/// </param>
		/// <param name="_range">
		///   radius of circle;
		/// </param>
		/// <param name="_itype">
		///   <para>
		///     gisInsideTypeFull - when whole shape is inside given circle
		///   </para>
		///   <para>
		///     gisInsideTypePartial - at least one point is inside given circle
		///   </para>
		///   <para>
		///     gisInsideTypeCentroid - centroid is inside given circle
		///   </para>
		/// </param>
		/// <returns>
		///   true if shape is inside given circle in a way requested by
		///   <paramref name="_itype">_itype</paramref>
		///    ; false otherwise;
		/// </returns>
		[ MethodImpl( MethodImplOptions.NoInlining ) ]
		public override bool IsInsideCircle(
			[In]DRAROVEL_Point _center ,
			[In]double _range      ,
			[In]DRAROVEL_InsideType _itype
		)
		{
			int i, j, numsub ;
			DRAROVEL_Point pt ;
			DRAROVEL_Point pt_prev ;
			bool result ;

			if ( IsEmpty ) return false ;

			// Comparing Extent with the circle's bounding square rejects distant shapes before any
			// point is read.
			if ( Extent.XMin > _center.X + _range ) return false ;
			if ( Extent.XMax < _center.X - _range ) return false ;
			if ( Extent.YMin > _center.Y + _range ) return false ;
			if ( Extent.YMax < _center.Y - _range ) return false ;

			switch ( _itype )
			{
				// Partial mode is true if any vertex is within range, else if the centre lies
				// inside the polygon, else if any edge passes within range of the centre.
				case DRAROVEL_InsideType.gisInsideTypePartial :
					result = false ;
					for ( i = 0 ; i <= GetNumParts() - 1 ; i++ )
					{
						numsub = GetPartSize( i ) ;
						for ( j = 0 ; j <= numsub - 1 ; j++ )
						{
							pt = GetPoint( i, j ) ;
							if ( GisDefs.GisPoint2Point( _center, pt ) <= _range )
							{
								result = true ;
								break ;
							}
						}
						if ( result ) break ;
					}
					if ( !result )
						result = GisLayerVector.GisIsPointInsidePolygon( _center, this ) ;
					if ( !result )
					{
						for ( i = 0 ; i <= GetNumParts() - 1 ; i++ )
						{
							numsub = GetPartSize( i ) ;
							pt_prev = GetPoint( i, 0 ) ;
							for ( j = 1 ; j <= numsub - 1 ; j++ )
							{
								pt = GetPoint( i, j ) ;

								if ( GisDefs.GisLine2Point( pt_prev, pt, _center ) <= _range )
								{
									result = true ;
									break ;
								}
								else
								{
									pt_prev = pt ;
								}
							}
							if ( result ) break ;
						}
					}
					return result ;
				// Full mode only checks that every vertex is within range; because a circle is
				// convex, it then also holds every edge between those vertices.
				case DRAROVEL_InsideType.gisInsideTypeFull :
					result = true ;
					for ( i = 0 ; i <= GetNumParts() - 1 ; i++ )
					{
						numsub = GetPartSize( i ) ;
						for ( j = 0 ; j <= numsub - 1 ; j++ )
						{
							pt = GetPoint( i, j ) ;
							if ( GisDefs.GisPoint2Point( _center, pt ) > _range )
							{
								result = false ;
								break ;
							}
						}
						if ( !result ) break ;
					}
					return result ;
				// In centroid mode, the distance from the centre to Centroid() alone decides.
				case DRAROVEL_InsideType.gisInsideTypeCentroid :
					if ( GisDefs.GisPoint2Point( _center, Centroid() ) > _range )
						return false ;
					else
						return true ;
				default :
					return false ;
			}
		}

		/// <summary>
		///   Test if shape is totally, partially or with its
		///   centroid inside given polygon.
		/// </summary>
		/// <param name="_shape">
		///   polygon;
		/// </param>
		/// <param name="_itype">
		///   <para>
		///     gisInsideTypeFull - when whole shape is inside given polygon
		///   </para>
		///   <para>
		///     gisInsideTypePartial - at least a part of shape is inside
		///     given polygon;
		///   </para>
		///   <para>
		///     gisInsideTypeCentroid - centroid is inside given polygon
		///   </para>
		/// </param>
		/// <returns>
		///   true if shape is inside given polygon in a way requested by
		///   <paramref name="_itype">_itype</paramref>
		///   ; false otherwise;
		/// </returns>
		[ MethodImpl( MethodImplOptions.NoInlining ) ]
		public override bool IsInsidePolygon(
			[In]DRAROVEL_ShapePolygon _shape,
			[In]DRAROVEL_InsideType _itype
		)
		{
			DRAROVEL_Topology topology ;
			DRAROVEL_ShapePoint shp ;
			bool result ;
			object obj ;

			if ( _shape == null ||
			     IsEmpty || _shape.IsEmpty
			   ) return false ;

			// A topology object is created for each call and freed in finally.
			topology = new DRAROVEL_Topology() ;
			try
			{
				switch ( _itype )
				{
					case DRAROVEL_InsideType.gisInsideTypeFull :
						// Full holds where this shape lies within _shape.
						result = topology.Within( this, _shape ) ;
						break ;
					case DRAROVEL_InsideType.gisInsideTypePartial :
						// The pattern "T********" holds when the interiors of the two shapes share
						// a point.
						result = topology.Relate( this, _shape, "T********" ) ;
						break ;
					case DRAROVEL_InsideType.gisInsideTypeCentroid :
						// The centroid is wrapped in a temporary point shape on _shape's layer so
						// Relate can compare it with _shape; it is freed right after.
						shp = new DRAROVEL_ShapePoint( null, null, false, 0, _shape.Layer ) ;
						shp.AddPart() ;
						shp.AddPoint( Centroid() ) ;
						result = topology.Relate( shp, _shape, "T********" ) ;
						obj = shp ;
						GisDefs.FreeObject( ref obj ) ;
						shp = obj as DRAROVEL_ShapePoint ;
						break ;
					default :
						result = false ;
						break ;
				}
			}
			finally
			{
				obj = topology ;
				GisDefs.FreeObject( ref obj ) ;
				topology = obj as DRAROVEL_Topology ;
			}
			return result ;
		}

		/// <summary>
		///   Test if shapes have common part. It don't take pixel as an
		///   entry difference.
		/// </summary>
		/// <param name="_shape">
		///   shape to check for intersection;
		/// </param>
		/// <returns>
		///   <c>true</c> if shapes have common point; false otherwise;
		/// </returns>
		[ MethodImpl( MethodImplOptions.NoInlining ) ]
		public override bool IsCommonPoint(
			[In]DRAROVEL_Shape _shape
		)
		{
			int i1 ;
			int j ;
			int cnt ;
			int numPoints ;
			int count ;
			DRAROVEL_Point pt1, pt2, prevpt ;
			bool result ;

			if ( IsEmpty || _shape.IsEmpty ) return false ;

			result = false ;

			// Point and multipoint shapes are tested by ray casting against part 0 of this
			// polygon: count tallies the edges whose crossing with the point's horizontal line
			// lies right of the point, and an odd count means inside. Example: the point (5,5)
			// against a 0..10 square crosses only the edge at X 10, so count is 1.
			switch ( _shape.ShapeType )
			{
				case DRAROVEL_ShapeType.gisShapeTypePoint :
				case DRAROVEL_ShapeType.gisShapeTypeMultiPoint :
					count = 0 ;
					cnt = _shape.GetPartSize( 0 ) ;
					for ( j = 0 ; j <= cnt - 1 ; j++ )
					{
						pt2 = _shape.GetPoint( 0, j ) ;
						numPoints = GetPartSize( 0 ) ;
						for ( i1 = 0 ; i1 <= numPoints - 2 ; i1++ )
						{
							pt1 = GetPoint( 0, i1 ) ;
							prevpt = GetPoint( 0, i1 + 1 ) ;
							if ( ( ( pt1.Y <= pt2.Y ) && ( pt2.Y < prevpt.Y ) ) ||
							     ( ( prevpt.Y <= pt2.Y ) && ( pt2.Y < pt1.Y ) )
							   )
								if ( pt2.X < ( prevpt.X - pt1.X ) *
								             ( pt2.Y - pt1.Y ) /
								             ( prevpt.Y - pt1.Y ) +
								             pt1.X
								   )
									count++ ;
						}
						if ( count % 2 == 1 )
						{
							result = true ;
							break ;
						}
					}
					break ;
				// For arcs and polygons, _shape's IsInsidePolygon decides, with this polygon and
				// partial mode.
				case DRAROVEL_ShapeType.gisShapeTypeArc :
				case DRAROVEL_ShapeType.gisShapeTypePolygon :
					if ( _shape.IsInsidePolygon( this,
					       DRAROVEL_InsideType.gisInsideTypePartial ) )
						result = true ;
					break ;
				default :
					result = false ;
					break ;
			}
			return result ;
		}

		/// <summary>
		///   Export shape as WKT.
		/// </summary>
		[ MethodImpl( MethodImplOptions.NoInlining ) ]
		public override string ExportToWKT(
		)
		{
			string v_result ;

			// Each export passes this shape to the matching GisGeometryFactory polygon routine.
			v_result = GisGeometryFactory.GisExportPolygonToWKT( this ) ;
			return v_result ;
		}

		/// <summary>
		///   Format: GML version 3.2; extra geometrical properties will be
		///   lost (like Z, M values)
		/// </summary>
		[ MethodImpl( MethodImplOptions.NoInlining ) ]
		public override string ExportToGML(
		)
		{
			string v_result ;

			v_result = GisGeometryFactory.GisExportPolygonToGML( this ) ;
			return v_result ;
		}

		/// <summary>
		/// The WKB result comes back through _wkb.
		/// </summary>
		[ MethodImpl( MethodImplOptions.NoInlining ) ]
		public override void ExportToWKB(
			ref object _wkb
		)
		{
			GisGeometryFactory.GisExportPolygonToWKB( this, ref _wkb ) ;
		}

		[ MethodImpl( MethodImplOptions.NoInlining ) ]
		public override void ExportToGDO(
			ref object _gdo
		)
		{
			GisGeometryFactory.GisExportPolygonToGDO( this, ref _gdo ) ;
		}

		/// <summary>
		///   Format: GeoFileX; extra geometrical properties will be
		///   lost (like Z, M values)
		/// </summary>
		[ MethodImpl( MethodImplOptions.NoInlining ) ]
		public override void ExportToVAR(
			ref object _var
		)
		{
			GisGeometryFactory.GisExportPolygonToVAR( this, ref _var ) ;
		}

		/// <summary>
		///   Export as a JSON string to be compatible with GeoJSON
		///   spec ({@link http://geojson.org/} )
		/// </summary>
		/// <returns>Shape as string</returns>
		[ MethodImpl( MethodImplOptions.NoInlining ) ]
		public override string ExportToJSON(
		)
		{
			string v_result ;

			v_result = GisGeometryFactory.GisExportPolygonToJSON( this ) ;
			return v_result ;
		}
		#endregion override
	}
}
