using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using LorlaRel.NDK.Units;

namespace LorlaRel.NDK
{
	////<summary>
	///	Class to perform topological queries and operations.
	///</summary>
	public partial class DRAROVEL_Topology : global::System.IDisposable
	{
		[MethodImpl( MethodImplOptions.NoInlining )]
		public DRAROVEL_Shape FixShapeEx( [In]DRAROVEL_Shape _shp, [In]bool _returnnewobj, ref bool _wasfixed )
		{
			// The projection lock holds coordinates in the shape's own system while the geometry
			// is rebuilt. The finally block always releases it.
			_shp.Lock( DRAROVEL_Lock.gisLockProjection );
			global::System.Int32 I, K, L, LL;
			DRAROVEL_Shape result;
			try
			{
				result = null;
				DRAROVEL_Shape oldSourceArc = SourceArc;
				DRAROVEL_Shape oldSourceOther = SourceOther;
				// The fixer works on SourceArc, so the current pair is saved here and restored
				// after saving.
				SourceArc = _shp;
				SourceOther = null;
				UpdateTolerance();
				Collections.Shape fixer = null;
				if ( _shp.ShapeType == DRAROVEL_ShapeType.gisShapeTypePolygon )
				{
					fixer = new Collections.Shape( false, _shp, this, false, true );
					LL = 1;
				}
				else if ( _shp.ShapeType == DRAROVEL_ShapeType.gisShapeTypeArc )
				{
					fixer = new Collections.Shape( true, _shp, this, false, true );
					LL = 0;
				}
				else
				{
					// Only polygons and arcs are fixed. Other types come back unchanged or as a
					// copy, and _wasfixed is not touched.
					if ( _returnnewobj )
						result = _shp.CreateCopy();
					else
						result = _shp;
					Borland.Delphi.Units.System.ExceptionObject = null;
					return result;
				}
				L = 0;
				if ( !fixer.hadRepairs )
					for ( I = 0, K = fixer.rings.Count - 1; I <= K; I++ )
					{
						// A ring that came back closed is treated as a repair.
						if ( ( fixer.rings[I] as Geometry.ElementMode ).IsClosed )
						{
							fixer.hadRepairs = true;
							break;
						}
						// Each ring adds its node count plus LL. Polygon parts carry one more
						// point than ring nodes. Example: rings of 4 and 5 nodes must match a
						// polygon of 11 points in 2 parts, otherwise the shape counts as fixed.
						L = L + ( fixer.rings[I] as Geometry.ElementMode ).Nodes.Count + LL;
					}
				if ( !fixer.hadRepairs )
				{
					if ( L != _shp.GetNumPoints() || fixer.ringCount != _shp.GetNumParts() )
						fixer.hadRepairs = true;
				}
				_wasfixed = fixer.hadRepairs;
				if ( _returnnewobj )
				{
					if ( _shp.ShapeType == DRAROVEL_ShapeType.gisShapeTypePolygon )
						result = new DRAROVEL_ShapePolygon( null, null, false, 0, _shp.Layer, _shp.Dimension );
					else
						result = new DRAROVEL_ShapeArc( null, null, false, 0, _shp.Layer, _shp.Dimension );
					// The new shape is locked at least to extent level while SaveToShape fills it.
					if ( _shp.LockLevel >= DRAROVEL_Lock.gisLockExtent )
						result.Lock( _shp.LockLevel );
					else
						result.Lock( DRAROVEL_Lock.gisLockExtent );
					fixer.SaveToShape( ref result );
					result.Unlock();
				}
				else
				{
					result = _shp;
					// A mapped shape cannot be edited in place, so this throws before anything is
					// written.
					if ( _shp.IsMapped )
						throw new EGIS_Exception( GisResource.GIS_RS_ERR_NOEDITABLE, "", 0 );
					if ( _shp.LockLevel < DRAROVEL_Lock.gisLockExtent )
						SourceArc.Lock( DRAROVEL_Lock.gisLockExtent );
					fixer.SaveToShape( ref SourceArc );
					SourceArc.Unlock();
				}
				SourceArc = oldSourceArc;
				SourceOther = oldSourceOther;
				object tmpObject0 = fixer; GisDefs.FreeObject( ref tmpObject0 ); fixer = tmpObject0 as Collections.Shape;
			}
			finally
			{
				_shp.Unlock();
			}
			return result;
		}
		[MethodImpl( MethodImplOptions.NoInlining )]
		public DRAROVEL_Shape FixShapeEx( [In]DRAROVEL_Shape _shp, [In]bool _returnnewobj, [In]bool _forceFix, ref bool _wasfixed )
		{
			// IsLocked holds _forceFix only for this call. Afterwards it is set to false, not back
			// to its earlier value.
			IsLocked = _forceFix;
			DRAROVEL_Shape result = FixShapeEx( _shp, _returnnewobj, ref _wasfixed );
			IsLocked = false;
			return result;
		}

		////<summary>
		///	Cleaning of body shape: removing near-by points, too small parts,
		///	single points and empty arcs.
		///</summary>
		////<param name="_shp">
		///	shape to by cleaned
		///</param>
		////<returns>
		///	cleaned shape
		///</returns>
		[MethodImpl( MethodImplOptions.NoInlining )]
		public DRAROVEL_Shape ClearShape( [In]DRAROVEL_Shape _shp )
		{
			return ClearShape( _shp, false );
		}

		////<summary>
		///	Cleaning of body shape: removing near-by points, too small parts,
		///	single points and empty arcs.
		///</summary>
		////<param name="_shp">
		///	shape to by cleaned
		///</param>
		////<param name="_returnnewobj">
		///	if false, input parameter will be modified and returned;
		///	if true then new shape object will be created and returned
		///</param>
		////<returns>
		///	cleaned shape
		///</returns>
		[MethodImpl( MethodImplOptions.NoInlining )]
		public DRAROVEL_Shape ClearShape( [In]DRAROVEL_Shape _shp, [In]bool _returnnewobj )
		{
			global::System.Int32 I, J, K, LL;
			DRAROVEL_Shape result;
			// Only arcs and polygons are cleaned. Other types yield null.
			if ( ( _shp.ShapeType != DRAROVEL_ShapeType.gisShapeTypeArc ) && ( _shp.ShapeType != DRAROVEL_ShapeType.gisShapeTypePolygon ) )
				result = null;
			else
			{
				global::System.Int32 J1, J2;
				DRAROVEL_Shape source = _shp.CreateCopy();
				DRAROVEL_Shape target;
				if ( _returnnewobj )
				{
					if ( _shp.ShapeType == DRAROVEL_ShapeType.gisShapeTypePolygon )
						result = new DRAROVEL_ShapePolygon( null, null, false, 0, _shp.Layer, _shp.Dimension );
					else
						result = new DRAROVEL_ShapeArc( null, null, false, 0, _shp.Layer, _shp.Dimension );
					target = result;
				}
				else
				{
					result = _shp;
					target = _shp;
					// The input is reset before its points are rebuilt from the copy taken above.
					// If the result turns out empty, the input is left empty when the exception is
					// thrown.
					_shp.Reset();
				}
				DRAROVEL_Point current, prior, next, lastPoint, beforeLast;
				global::System.Int32 partsAdded;
				// Tolerance divided by the square root of 2. Example: Tolerance 1.0 gives about
				// 0.707.
				double minDistance = Tolerance * 0.7071067811865476;
				J1 = source.GetNumParts();
				for ( I = 0, LL = J1 - 1; I <= LL; I++ )
				{
					J = source.GetPartSize( I );
					partsAdded = 0;
					// Parts with fewer than two points are dropped.
					if ( J > 1 )
					{
						prior = source.GetPoint( I, 0 );
						next = source.GetPoint( I, 1 );
						K = 1;
						if ( _shp.ShapeType == DRAROVEL_ShapeType.gisShapeTypePolygon )
						{
							beforeLast = source.GetPoint( I, J - 2 );
							global::System.Boolean degenerate = false;
							// Polygon only: the starting vertex is moved forward while it lies
							// within minDistance of the line from the next-to-last vertex to the
							// following one, so no straight run of points sits across the seam. If
							// all points do, the part is dropped.
							while ( LorlaRel.NDK.Units.GisDefs. GisLine2Point( beforeLast, next, prior ) <= minDistance )
							{
								if ( K >= J - 2 )
								{
									degenerate = true;
									break;
								}
								K++;
								prior = next;
								next = source.GetPoint( I, K );
							}
							if ( degenerate )
								continue;
						}
						lastPoint = source.GetPoint( I, J - 1 );
						for ( J2 = K, J1 = J - 2; J2 <= J1; J2++ )
						{
							current = next;
							next = source.GetPoint( I, J2 + 1 );
							// A point is kept only if it bends away from the prior–next line by
							// more than minDistance and lies farther than Tolerance from both the
							// last kept point and the part's last point.
							if ( LorlaRel.NDK.Units.GisDefs. GisLine2Point( prior, next, current ) > minDistance )
							{
								if ( LorlaRel.NDK.Units.GisDefs. GisPoint2Point( prior, current ) > Tolerance )
								{
									if ( LorlaRel.NDK.Units.GisDefs. GisPoint2Point( lastPoint, current ) > Tolerance )
									{
										// The part is opened only when its first point survives,
										// so parts that end up empty are never added.
										if ( partsAdded == 0 )
										{
											target.AddPart();
											target.AddPoint( prior );
											partsAdded++;
										}
										prior = current;
										target.AddPoint( prior );
									}
								}
							}
						}
						// An arc always keeps its original end points, so a part with no inner
						// point left is opened here. A polygon's last point is not added.
						if ( _shp.ShapeType == DRAROVEL_ShapeType.gisShapeTypeArc )
						{
							if ( partsAdded == 0 )
							{
								target.AddPart();
								target.AddPoint( prior );
							}
							target.AddPoint( lastPoint );
						}
					}
				}
				object tmpObject1 = source; GisDefs.FreeObject( ref tmpObject1 ); source = tmpObject1 as DRAROVEL_Shape;
				// No points survived. A newly created result is freed first, then the error is
				// raised.
				if ( target.GetNumPoints() == 0 )
				{
					if ( _returnnewobj )
					{
						object tmpObject2 = result; GisDefs.FreeObject( ref tmpObject2 ); result = tmpObject2 as DRAROVEL_Shape;
					}
					throw new EGIS_Exception( GisResource.GIS_RS_ERR_TOPOLOGY_EMPTYAFTERFIX, "", 0 );
				}
			}
			return result;
		}

		////<summary>
		///	Find loops in shape and remove them.
		///</summary>
		////<param name="_shp">
		///	processed shape;
		///</param>
		////<returns>
		///	fixed shape;
		///</returns>
		////<exception cref="LorlaRel.NDK.EGIS_Exception">
		///	Invalid GIS operation on given layer.
		///</exception>
		////<exception cref="LorlaRel.NDK.EGIS_Exception">
		///	Processed shape is empty.
		///</exception>
		[MethodImpl( MethodImplOptions.NoInlining )]
		public DRAROVEL_Shape FindAndDeleteLoops( [In]DRAROVEL_Shape _shp )
		{
			return FindAndDeleteLoops( _shp, false );
		}

		////<summary>
		///	Find loops in shape and remove them.
		///</summary>
		////<param name="_shp">
		///	processed shape;
		///</param>
		////<param name="_returnnewobj">
		///	if true new shape object will be created and returned
		///</param>
		////<returns>
		///	fixed shape;
		///</returns>
		////<exception cref="LorlaRel.NDK.EGIS_Exception">
		///	Invalid GIS operation on given layer.
		///</exception>
		////<exception cref="LorlaRel.NDK.EGIS_Exception">
		///	Processed shape is empty.
		///</exception>
		[MethodImpl( MethodImplOptions.NoInlining )]
		public DRAROVEL_Shape FindAndDeleteLoops( [In]DRAROVEL_Shape _shp, [In]bool _returnnewobj )
		{
			App.PointPaths.PointPath path = default( App.PointPaths.PointPath );
			global::System.Int32 I, J, K, LL;
			DRAROVEL_Shape result = null;
			if ( ( _shp.ShapeType != DRAROVEL_ShapeType.gisShapeTypeArc ) && ( _shp.ShapeType != DRAROVEL_ShapeType.gisShapeTypePolygon ) )
				throw new EGIS_Exception( GisResource.GIS_RS_ERR_WRONGSHAPE, "", 0 );
			global::System.Int32 J1, J2, J3;
			global::System.Boolean hasParts;
			DRAROVEL_Line lineA, lineB;
			DRAROVEL_Shape sourceShape, targetShape;
			if ( _returnnewobj )
			{
				if ( _shp.ShapeType == DRAROVEL_ShapeType.gisShapeTypePolygon )
				{
					result = new DRAROVEL_ShapePolygon( null, null, false, 0, _shp.Layer, _shp.Dimension );
					// LL is how many trailing vertices the point scan and the output leave out.
					// Polygons leave out one more than arcs, which excludes the closing vertex.
					LL = 2;
				}
				else
				{
					result = new DRAROVEL_ShapeArc( null, null, false, 0, _shp.Layer, _shp.Dimension );
					LL = 1;
				}
				sourceShape = _shp;
				targetShape = result;
			}
			else
			{
				result = _shp;
				// In place, the points are read from a copy because _shp is reset and refilled.
				// With a new object, _shp itself is read and is not freed.
				sourceShape = _shp.CreateCopy();
				// If every part is removed, _shp stays empty when the exception below is thrown.
				_shp.Reset();
				targetShape = _shp;
				if ( _shp.ShapeType == DRAROVEL_ShapeType.gisShapeTypePolygon )
					LL = 2;
				else
					LL = 1;
			}
			hasParts = false;
			for ( J1 = 0, J3 = sourceShape.GetNumParts() - 1; J1 <= J3; J1++ )
			{
				path.VertexCount = sourceShape.GetPartSize( J1 );
				Array.Resize( ref path.Vertices, Math.Max( path.VertexCount, 0 ) );
				for ( J = 0, K = path.VertexCount - 1; J <= K; J++ )
				{
					path.Vertices[J] = sourceShape.GetPoint( J1, J );
				}
				J = 0;
				do
				{
					for ( I = J + 2; I <= path.VertexCount - LL; I++ )
					{
						if ( LorlaRel.NDK.Units.GisDefs. GisPoint2Point( path.Vertices[J], path.Vertices[I] ) <= Tolerance )
						{
							AppendPoints( ref path, J, I + 1, false );
							I = J + 1;
						}
					}
					J++;
				}
				while ( J <= path.VertexCount - LL );

				J = 0;
				do
				{
					lineA.A = path.Vertices[J];
					lineA.B = path.Vertices[J + 1];
					// Second pass: a segment crossing a later one cuts the loop at the crossing
					// point. lineA.B becomes that point, so the shortened segment is tested
					// against the rest.
					for ( I = J + 2; I <= path.VertexCount - 2; I++ )
					{
						lineB.A = path.Vertices[I];
						lineB.B = path.Vertices[I + 1];
						// Exact coordinate match: stop once a segment ends where lineA starts,
						// because meeting there is not a crossing.
						if ( ( lineA.A.X == lineB.B.X ) && ( lineA.A.Y == lineB.B.Y ) )
							break;
						if ( LorlaRel.NDK.Units.GisLayerVector. GisGetLinesCrossing( lineA, lineB, ref path.Anchor ) )
						{
							AppendPoints( ref path, J, I + 1, true );
							I = J + 1;
							lineA.B = path.Anchor;
						}
					}
					J++;
				}
				while ( J <= path.VertexCount - 2 );

				// A part is kept only with at least 4 vertices for a polygon or 2 for an arc. If
				// no part survives, the method throws.
				if ( ( ( _shp.ShapeType == DRAROVEL_ShapeType.gisShapeTypePolygon ) && ( path.VertexCount - LL > 1 ) ) ||
				( ( _shp.ShapeType == DRAROVEL_ShapeType.gisShapeTypeArc ) && ( path.VertexCount - LL > 0 ) ) )
				{
					targetShape.AddPart();
					for ( J = 0, J2 = path.VertexCount - LL; J <= J2; J++ )
					{
						targetShape.AddPoint( path.Vertices[J] );
					}
					hasParts = true;
				}
			}
			path.Vertices = null;
			if ( !_returnnewobj )
			{
				object tmpObject0 = sourceShape; GisDefs.FreeObject( ref tmpObject0 ); sourceShape = tmpObject0 as DRAROVEL_Shape;
			}
			if ( !hasParts )
			{
				if ( _returnnewobj )
				{
					object tmpObject1 = result; GisDefs.FreeObject( ref tmpObject1 ); result = tmpObject1 as DRAROVEL_Shape;
				}
				throw new EGIS_Exception( GisResource.GIS_RS_ERR_TOPOLOGY_EMPTYAFTERFIX, "", 0 );
			}
			return result;
		}

		////<summary>
		///	Combine shapes using a specified boolean operation.
		///</summary>
		////<param name="_shpA">
		///	first shape (A)
		///</param>
		////<param name="_shpB">
		///	second shape (B)
		///</param>
		////<param name="_operation">
		///	type of combine operation;
		///</param>
		////<returns>
		///	new shape object being result of the operation
		///</returns>
		[MethodImpl( MethodImplOptions.NoInlining )]
		public DRAROVEL_Shape Combine( [In]DRAROVEL_Shape _shpA, [In]DRAROVEL_Shape _shpB,  [In]DRAROVEL_TopologyCombineType _operation )
		{
			return Combine( _shpA, _shpB, _operation, false );
		}

		////<summary>
		///	Combine shapes using a specified boolean operation.
		///</summary>
		////<param name="_shpA">
		///	first shape (A)
		///</param>
		////<param name="_shpB">
		///	second shape (B)
		///</param>
		////<param name="_operation">
		///	type of combine operation;
		///</param>
		////<param name="_fixshape">
		///	if true, shape will be fixed;
		///	by default shape will not be fixed; for defails see FixShape method;
		///	attenion: fixing shape will modify original shape or create a copy of the
		///	shape body, if original shape is not editable;
		///</param>
		////<returns>
		///	new shape object being result of the operation
		///</returns>
		[MethodImpl( MethodImplOptions.NoInlining )]
		public DRAROVEL_Shape Combine( [In]DRAROVEL_Shape _shpA, [In]DRAROVEL_Shape _shpB,  [In]DRAROVEL_TopologyCombineType _operation, [In]bool _fixshape )
		{
			global::ShapePair pair = default( global::ShapePair );
			DRAROVEL_Shape result = null;
			pair.End = _shpB;
			pair.Start = _shpA;
			// Null operands: with only B present, union and symmetric difference return a copy of
			// B. With only A present, every operation except intersection returns a copy of A.
			// With both null, the result is null.
			if ( pair.Start == null )
			{
				if ( pair.End != null )
				{
					if ( _operation == DRAROVEL_TopologyCombineType.gisTopologyCombineTypeUnion || _operation == DRAROVEL_TopologyCombineType.gisTopologyCombineTypeSymmetricalDifference )
						result = pair.End.CreateCopy();
				}
			}
			else
			{
				if ( pair.End == null )
				{
					if ( _operation != DRAROVEL_TopologyCombineType.gisTopologyCombineTypeIntersection )
						result = pair.Start.CreateCopy();
				}
				else
				{
					if ( pair.Start.Layer != null && pair.End.Layer != null )
					{
						// Both shapes are projection-locked only when they share a layer or an
						// EPSG code. IsDirty marks that UnlockLayers must release them on every
						// exit.
						if ( object.Equals( pair.Start.Layer, pair.End.Layer ) || pair.Start.Layer.CS.EPSG == pair.End.Layer.CS.EPSG )
						{
							IsDirty = true;
							pair.Start.Lock( DRAROVEL_Lock.gisLockProjection );
							pair.End.Lock( DRAROVEL_Lock.gisLockProjection );
						}
					}

					switch ( pair.Start.ShapeType )
					{
						case DRAROVEL_ShapeType.gisShapeTypeArc :
							switch ( pair.End.ShapeType )
							{
								case DRAROVEL_ShapeType.gisShapeTypeArc :
									result = CombineArcs( pair.Start as DRAROVEL_ShapeArc, pair.End as DRAROVEL_ShapeArc, _operation );
									break;
								case DRAROVEL_ShapeType.gisShapeTypeMultiPoint :
									// The point shape is always passed first to the point helpers,
									// whichever operand it was.
									result = CombinePointArc( pair.End as DRAROVEL_ShapePoint, pair.Start as DRAROVEL_ShapeArc, _operation );
									break;
								case DRAROVEL_ShapeType.gisShapeTypePoint :
									result = CombinePointArc( pair.End as DRAROVEL_ShapePoint, pair.Start as DRAROVEL_ShapeArc, _operation );
									break;
								case DRAROVEL_ShapeType.gisShapeTypePolygon :
									// _fixshape only fixes polygon operands, and it fixes them
									// before combining.
									if ( _fixshape )
										FixShape( pair.End );
									result = CombineArcWithPolygon( pair.Start as DRAROVEL_ShapeArc, pair.End as DRAROVEL_ShapePolygon, _operation );
									break;
								default :
									if ( IsDirty )
										UnlockLayers( this, ref pair );
									return result;
							}
							break;
						case DRAROVEL_ShapeType.gisShapeTypeMultiPoint :
							switch ( pair.End.ShapeType )
							{
								case DRAROVEL_ShapeType.gisShapeTypeArc :
									result = CombinePointArc( pair.Start as DRAROVEL_ShapePoint, pair.End as DRAROVEL_ShapeArc, _operation );
									break;
								case DRAROVEL_ShapeType.gisShapeTypeMultiPoint :
									result = CombineMultiPoints( pair.Start as DRAROVEL_ShapeMultiPoint, pair.End as DRAROVEL_ShapeMultiPoint, _operation );
									break;
								case DRAROVEL_ShapeType.gisShapeTypePoint :
									{
										// Only difference keeps the operand order here. Other
										// operations go through the point-first helper.
										if ( _operation == DRAROVEL_TopologyCombineType.gisTopologyCombineTypeDifference )
										{
											result = ExcludePointFromMultiPoint( pair.Start as DRAROVEL_ShapeMultiPoint, pair.End as DRAROVEL_ShapePoint );
										}
										else
										{
											result = CombinePointMultiPoint( pair.End as DRAROVEL_ShapePoint, pair.Start as DRAROVEL_ShapeMultiPoint, _operation );
										}
										break;
									}
								case DRAROVEL_ShapeType.gisShapeTypePolygon :
									if ( _fixshape )
										FixShape( pair.End );
									result = CombinePointsWithPolygon( pair.Start as DRAROVEL_ShapePoint, pair.End as DRAROVEL_ShapePolygon, _operation );
									break;
								default :
									if ( IsDirty )
										UnlockLayers( this, ref pair );
									return result;
							}
							break;
						case DRAROVEL_ShapeType.gisShapeTypePoint :
							switch ( pair.End.ShapeType )
							{
								case DRAROVEL_ShapeType.gisShapeTypeArc :
									result = CombinePointArc( pair.Start as DRAROVEL_ShapePoint, pair.End as DRAROVEL_ShapeArc, _operation );
									break;
								case DRAROVEL_ShapeType.gisShapeTypeMultiPoint :
									result = CombinePointMultiPoint( pair.Start as DRAROVEL_ShapePoint, pair.End as DRAROVEL_ShapeMultiPoint, _operation );
									break;
								case DRAROVEL_ShapeType.gisShapeTypePoint :
									result = CombinePoints( pair.Start as DRAROVEL_ShapePoint, pair.End as DRAROVEL_ShapePoint, _operation );
									break;
								case DRAROVEL_ShapeType.gisShapeTypePolygon :
									if ( _fixshape )
										FixShape( pair.End );
									result = CombinePointsWithPolygon( pair.Start as DRAROVEL_ShapePoint, pair.End as DRAROVEL_ShapePolygon, _operation );
									break;
								default :
									if ( IsDirty )
										UnlockLayers( this, ref pair );
									return result;
							}
							break;
						case DRAROVEL_ShapeType.gisShapeTypePolygon :
							if ( _fixshape )
								FixShape( pair.Start );
							switch ( pair.End.ShapeType )
							{
								case DRAROVEL_ShapeType.gisShapeTypeArc :
									// A polygon combined with an arc produces a result only for
									// intersection. Other operations return null.
									if ( _operation == DRAROVEL_TopologyCombineType.gisTopologyCombineTypeIntersection )
										result = CombineArcWithPolygon( pair.End as DRAROVEL_ShapeArc, pair.Start as DRAROVEL_ShapePolygon, _operation );
									break;
								case DRAROVEL_ShapeType.gisShapeTypeMultiPoint :
									result = CombinePointsWithPolygon( pair.End as DRAROVEL_ShapePoint, pair.Start as DRAROVEL_ShapePolygon, _operation );
									break;
								case DRAROVEL_ShapeType.gisShapeTypePoint :
									result = CombinePointsWithPolygon( pair.End as DRAROVEL_ShapePoint, pair.Start as DRAROVEL_ShapePolygon, _operation );
									break;
								case DRAROVEL_ShapeType.gisShapeTypePolygon :
									if ( _fixshape )
										FixShape( pair.End );
									result = CombineShapes( pair.Start as DRAROVEL_ShapePolygon, pair.End as DRAROVEL_ShapePolygon, _operation );
									break;
								default :
									if ( IsDirty )
										UnlockLayers( this, ref pair );
									return result;
							}
							break;
						// Unsupported type pairs return null after the locks are released.
						default :
							if ( IsDirty )
								UnlockLayers( this, ref pair );
							return result;
					}

					if ( IsDirty )
						UnlockLayers( this, ref pair );
				}
			}
			return result;
		}

		////<summary>
		///	Union a shapes using a specified boolean operation.
		///</summary>
		////<param name="_shpA">
		///	first shape (A)
		///</param>
		////<param name="_shpB">
		///	second shape (B)
		///</param>
		////<returns>
		///	new shape object being result of the operation
		///</returns>
		[MethodImpl( MethodImplOptions.NoInlining )]
		public DRAROVEL_Shape Union( [In]DRAROVEL_Shape _shpA, [In]DRAROVEL_Shape _shpB  )
		{
			return Union( _shpA, _shpB, false );
		}

		////<summary>
		///	Union a shapes using a specified boolean operation.
		///</summary>
		////<param name="_shpA">
		///	first shape (A)
		///</param>
		////<param name="_shpB">
		///	second shape (B)
		///</param>
		////<param name="_fixshape">
		///	if true, shape will be fixed;
		///	by default shape will not be fixed; for defails see FixShapeEx method;
		///	attenion: fixing shape will modify original shape or create a copy of the
		///	shape body, if original shape is not editable;
		///</param>
		////<returns>
		///	new shape object being result of the operation
		///</returns>
		[MethodImpl( MethodImplOptions.NoInlining )]
		public DRAROVEL_Shape Union( [In]DRAROVEL_Shape _shpA, [In]DRAROVEL_Shape _shpB, [In]bool _fixshape )
		{
			return Combine( _shpA, _shpB, DRAROVEL_TopologyCombineType.gisTopologyCombineTypeUnion, _fixshape );
		}

		////<summary>
		///	Make an union of a list of shapes.
		///</summary>
		////<param name="_shpList">
		///	list of shapes to make union of
		///</param>
		////<returns>
		///	reference to the union shape
		///</returns>
		[MethodImpl( MethodImplOptions.NoInlining )]
		public DRAROVEL_Shape UnionOnList( [In]ArrayList _shpList )
		{
			return UnionOnList( _shpList, false );
		}

	} // End of DRAROVEL_Topology
} // End of namespace LorlaRel.NDK
