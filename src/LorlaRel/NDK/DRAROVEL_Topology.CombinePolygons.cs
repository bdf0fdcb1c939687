/*
 * Combines two polygons by union, intersection, difference or symmetrical difference through an
 * edge graph. CombineShapes handles empty operands, wraps each polygon into a Collections.Shape
 * held in OperandA and OperandB, and hands both to CombineRings. BuildEdges links consecutive
 * vertices of one operand by edges and classifies each edge against the other operand.
 * BuildNodeGroups gives each vertex flagged IsModified an incoming and an outgoing record, and
 * ComputeArcAngles weights those records by direction. AppendRingVertices traces one output ring
 * along the edges that IsArcSelected keeps for CombineType, calling FindNextArc at flagged
 * vertices to pick the continuation.
 */
using System;
using LorlaRel.NDK.Units;
using Borland.Vcl;

namespace LorlaRel.NDK
{
	public partial class DRAROVEL_Topology : IDisposable
	{
		/// <summary>
		/// Decides whether an edge belongs to the output of CombineType and how it is walked:
		/// direction 0 is forward, 1 is reversed. arc must be an Edges.LayerItem. direction is
		/// written only when the result is true, so after a false result the caller still sees its
		/// own value.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal bool IsArcSelected([System.Runtime.InteropServices.In]	object arc, ref int direction)
		{
			global::Edges.LayerItem edge = arc as global::Edges.LayerItem;
			bool selected = false;
			switch ( CombineType )
			{
				case DRAROVEL_TopologyCombineType.gisTopologyCombineTypeUnion:
				if ( edge.Shape == Marks.EdgeKind.Outside || edge.Shape == Marks.EdgeKind.Shared )
				{
					direction = 0;
					selected = true;
				}
				break;
				case DRAROVEL_TopologyCombineType.gisTopologyCombineTypeIntersection:
				if ( edge.Shape == Marks.EdgeKind.Inside || edge.Shape == Marks.EdgeKind.Shared )
				{
					direction = 0;
					selected = true;
				}
				break;
				// Difference: OperandA's edges outside B are walked forward, and OperandB's edges
				// inside A are walked reversed. SharedOpposite edges are accepted from either
				// operand, and Shared edges are dropped.
				case DRAROVEL_TopologyCombineType.gisTopologyCombineTypeDifference:
				if ( ( edge.Shape == Marks.EdgeKind.Outside || edge.Shape == Marks.EdgeKind.SharedOpposite ) &&
				     object.Equals( edge.Session.Canvas, OperandA ) )
				{
					direction = 0;
					selected = true;
				}
				else
				if ( ( edge.Shape == Marks.EdgeKind.Inside || edge.Shape == Marks.EdgeKind.SharedOpposite ) &&
				     object.Equals( edge.Session.Canvas, OperandB ) )
				{
					direction = 1;
					selected = true;
				}
				break;
				// Symmetrical difference: outside edges run forward and inside edges run reversed,
				// whichever operand owns them. Shared edges of both kinds are dropped.
				case DRAROVEL_TopologyCombineType.gisTopologyCombineTypeSymmetricalDifference:
				if ( edge.Shape == Marks.EdgeKind.Outside )
				{
					direction = 0;
					selected = true;
				}
				else
				if ( edge.Shape == Marks.EdgeKind.Inside )
				{
					direction = 1;
					selected = true;
				}
				break;
			}
			return selected;
		}

		/// <summary>
		/// For each vertex flagged IsModified, in every ring of shape, adds two records to the
		/// group that FindOrAddNodeGroup returns: an incoming one stored as StartNode and an
		/// outgoing one stored as EndNode, both pointing back at the vertex. The group is also
		/// stored on the vertex as Items, and CurrentGroup is left holding the last group touched.
		/// FindNextArc later scans these groups.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void BuildNodeGroups([System.Runtime.InteropServices.In]	object shape)
		{
			Collections.Shape source = shape as Collections.Shape;
			int ringCount = source.RingCount;
			for ( int ringIndex = 0; ringIndex < ringCount; ringIndex++ )
			{
				// CurrentRing follows CurrentIndex, so the index must be set before the ring is
				// read.
				source.CurrentIndex = ringIndex;
				int vertexCount = source.CurrentRing.Nodes.Count;
				for ( int vertexIndex = 0; vertexIndex < vertexCount; vertexIndex++ )
				{
					Points.ColumnInfo vertex = source.CurrentRing.Nodes[vertexIndex] as Points.ColumnInfo;
					if ( vertex.IsModified )
					{
						CurrentGroup = FindOrAddNodeGroup( vertex );
						Ordering.NodeRecord incoming = new Ordering.NodeRecord();
						Ordering.NodeRecord outgoing = new Ordering.NodeRecord();
						incoming.Shape = Arcs.ArcDirection.Incoming;
						outgoing.Shape = Arcs.ArcDirection.Outgoing;
						incoming.Session = vertex;
						outgoing.Session = vertex;
						vertex.Items = CurrentGroup;
						vertex.StartNode = incoming;
						vertex.EndNode = outgoing;
						CurrentGroup.Add( incoming );
						CurrentGroup.Add( outgoing );
					}
				}
			}
		}

		/// <summary>
		/// Traces one output ring from startVertex. Each visited vertex is copied into ring's
		/// Nodes, and the copies are linked by Next and Previous. Bounds grows with each copy, and
		/// the cross products x1*y2 - y1*x2 are summed into SignedArea. Each edge that is walked is
		/// marked IsSelected. The walk stops at the first null or already selected edge, or when
		/// FindNextArc finds no way on.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void AppendRingVertices([System.Runtime.InteropServices.In]	object	startVertex, [System.Runtime.InteropServices.In]	int direction, [System.Runtime.InteropServices.In]	object	ring)
		{
			Points.ColumnInfo current = startVertex as Points.ColumnInfo;
			global::Edges.LayerItem edge;
			Points.ColumnInfo previous = null;
			Geometry.ElementMode part = ring as Geometry.ElementMode;
			Points.ColumnInfo vertex;
			Points.ColumnInfo first = null;
			object nextVertex;
			bool found;
			int walkDirection = direction;
			// Bounds start as the single start point and widen as copies are added.
			part.Bounds.XMin = current.StartPoint.X;
			part.Bounds.YMin = current.StartPoint.Y;
			part.Bounds.XMax = current.StartPoint.X;
			part.Bounds.YMax = current.StartPoint.Y;
			while ( true )
			{
				vertex = new Points.ColumnInfo();
				vertex.StartPoint = current.StartPoint;
				vertex.StartPoint3D = current.StartPoint3D;
				vertex.EndPoint = current.EndPoint;
				vertex.EndPoint3D = current.EndPoint3D;
				part.Nodes.Add( vertex );
				if ( first == null )
				{
					first = vertex;
				}
				if ( previous != null )
				{
					// Min and max start equal, so a coordinate cannot lie both below the minimum
					// and above the maximum; the else branches therefore miss nothing.
					if ( part.Bounds.XMin > vertex.EndPoint.X )
					{
						part.Bounds.XMin = vertex.EndPoint.X;
					}
					else
					if ( part.Bounds.XMax < vertex.EndPoint.X )
					{
						part.Bounds.XMax = vertex.EndPoint.X;
					}
					if ( part.Bounds.YMin > vertex.EndPoint.Y )
					{
						part.Bounds.YMin = vertex.EndPoint.Y;
					}
					else
					if ( part.Bounds.YMax < vertex.EndPoint.Y )
					{
						part.Bounds.YMax = vertex.EndPoint.Y;
					}
					previous.Next = vertex;
					vertex.Previous = previous;
					// Shoelace term for the edge from the previous copy to this one. For (0,0),
					// (2,0), (2,1) the terms are 0 and 2, and the closing term from (2,1) back to
					// (0,0) adds 0. The sum is 2, twice the triangle's area of 1.
					part.SignedArea = part.SignedArea + previous.EndPoint.X * vertex.EndPoint.Y - previous.EndPoint.Y * vertex.EndPoint.X;
				}
				previous = vertex;
				if ( walkDirection == 0 )
				{
					edge = current.LastEdge;
					current = current.Next;
				}
				else
				{
					edge = current.FirstEdge;
					current = current.Previous;
				}
				// Reaching an edge that is already selected means the walk is back on traced
				// boundary, which ends the ring.
				if ( edge == null || edge.IsSelected )
				{
					break;
				}
				edge.IsSelected = true;
				// A shared edge coincides with a twin edge, which BuildEdges links through
				// edge.Next. Marking the twin as well stops that stretch from being traced a
				// second time.
				if ( edge.Shape == Marks.EdgeKind.Shared || edge.Shape == Marks.EdgeKind.SharedOpposite )
				{
					if ( edge.Next != null )
					{
						edge.Next.IsSelected = true;
					}
				}
				// At a flagged vertex the route may branch. FindNextArc may replace current and
				// walkDirection with the chosen arc, and the ring ends there if no selectable arc
				// is left.
				if ( current.IsModified )
				{
					nextVertex = current;
					found = FindNextArc( ref nextVertex, ref walkDirection );
					current = nextVertex as Points.ColumnInfo;
					if ( !found )
					{
						break;
					}
				}
			}
			// If the walk returned to its start, the last copy repeats the first point. That copy
			// is removed and freed, and its predecessor is joined to first. No closing term is
			// needed, because the previous step's term already ended at that point. Otherwise the
			// ring is closed from the last copy to first.
			if ( vertex.EndPoint.X == first.EndPoint.X && vertex.EndPoint.Y == first.EndPoint.Y )
			{
				// With a single copy there is no predecessor, and that copy stays unlinked.
				if ( vertex.Previous != null )
				{
					vertex.Previous.Next = first;
					first.Previous = vertex.Previous;
					part.Nodes.Delete( part.Nodes.Count - 1 );
					object duplicate = vertex;
					LorlaRel.NDK.Units.GisDefs.FreeObject( ref duplicate );
				}
			}
			else
			{
				vertex.Next = first;
				first.Previous = vertex;
				part.SignedArea = part.SignedArea + vertex.EndPoint.X * first.EndPoint.Y - vertex.EndPoint.Y * first.EndPoint.X;
			}
		}

		/// <summary>
		/// Chooses how the walk leaves a flagged vertex. The scan starts one slot before the record
		/// the walk arrived by (StartNode when walking forward, EndNode when reversed) and moves
		/// forward through node.Items cyclically. An outgoing record is tried forward on its
		/// vertex's LastEdge, and an incoming record reversed on its FirstEdge. The first edge that
		/// IsArcSelected keeps in that same direction replaces vertex and direction. On failure
		/// both arguments stay as passed.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal bool FindNextArc( ref object vertex, ref int direction )
		{
			Points.ColumnInfo node = vertex as Points.ColumnInfo;
			Borland.Vcl.TList group = node.Items;
			int count = group.Count;
			int index;
			if ( direction == 0 )
			{
				index = group.IndexOf( node.StartNode ) - 1;
			}
			else
			{
				index = group.IndexOf( node.EndNode ) - 1;
			}
			// Example: with 4 records and the arrival record at slot 0, the scan starts at slot 3.
			// It tests slots 3, 0, 1, 2 and then 3 again, since visited runs from 0 up to the
			// count: five tests for four records.
			if ( index < 0 )
			{
				index = count - 1;
			}
			Ordering.NodeRecord record = group[index] as Ordering.NodeRecord;
			bool found = false;
			int visited = 0;
			do
			{
				Points.ColumnInfo candidate = record.Session;
				global::Edges.LayerItem edge;
				int arcDirection;
				if ( record.Shape == Arcs.ArcDirection.Outgoing )
				{
					arcDirection = 0;
					edge = candidate.LastEdge;
				}
				else
				{
					arcDirection = 1;
					edge = candidate.FirstEdge;
				}
				int expected = arcDirection;
				// An outgoing record needs a forward walk and an incoming record a reverse one. An
				// edge already selected is still taken, so that the walk closes its ring on it.
				if ( edge != null && IsArcSelected( edge, ref arcDirection ) && expected == arcDirection )
				{
					direction = arcDirection;
					vertex = candidate;
					found = true;
					break;
				}
				index++;
				if ( index >= count )
				{
					index = 0;
				}
				record = group[index] as Ordering.NodeRecord;
				visited++;
			} while ( visited <= group.Count && !found );
			return found;
		}

		/// <summary>
		/// Sets each record's Weight to the direction, in radians in [0, 2π), from the record's
		/// vertex to its neighbour on that arc. The neighbour is Previous for an incoming record
		/// and Next for an outgoing one. A neighbour with the same X is handled without Atan2:
		/// lower Y gives π/2, higher Y gives 3π/2, and the same point gives 0.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void ComputeArcAngles( [System.Runtime.InteropServices.In]	Borland.Vcl.TList records )
		{
			int count = records.Count;
			for ( int index = 0; index < count; index++ )
			{
				Ordering.NodeRecord record = records[index] as Ordering.NodeRecord;
				Points.ColumnInfo origin = record.Session;
				Points.ColumnInfo neighbour;
				double angle;
				if ( record.Shape == Arcs.ArcDirection.Incoming )
				{
					neighbour = origin.Previous;
				}
				else
				{
					neighbour = origin.Next;
				}
				if ( neighbour.StartPoint.X == origin.StartPoint.X )
				{
					if ( origin.StartPoint.Y > neighbour.StartPoint.Y )
					{
						angle = 1.5707963267948966;
					}
					else
					if ( origin.StartPoint.Y < neighbour.StartPoint.Y )
					{
						angle = 4.71238898038469;
					}
					else
					{
						angle = 0d;
					}
				}
				else
				{
					// Angles run clockwise, as in the vertical case above. The Atan2 result is moved
					// into [0, 2π). For dx = -1, dy = 1 it gives -3π/4, which is stored as 5π/4.
					double dx = neighbour.StartPoint.X - origin.StartPoint.X;
					double dy = neighbour.StartPoint.Y - origin.StartPoint.Y;
					angle = System.Math.Atan2( -dy, dx );
					if ( angle < 0d )
					{
						angle += 6.283185307179586;
					}
				}
				record.Weight = angle;
			}
		}

		/// <summary>
		/// Creates one edge for each consecutive vertex pair in every ring of shape, following Next
		/// from Nodes[0], and classifies the edge against other. Each edge goes into the Edges list
		/// and is attached to its start vertex as LastEdge and to its end vertex as FirstEdge. A
		/// vertex's Fill holds the kind of its leaving edge and Outline the kind of its arriving
		/// edge; a Fill that is already set is reused.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void BuildEdges([System.Runtime.InteropServices.In]	 object	 shape, [System.Runtime.InteropServices.In]	 object	 other)
		{
			// Edges is created on the first call and kept for later calls. Its capacity allows one
			// edge per point of OperandA and OperandB.
			if ( Edges == null )
			{
				Edges = new Borland.Vcl.TList();
				Edges.Capacity = (OperandA as Collections.Shape).PointCount + (OperandB as Collections.Shape).PointCount;
			}
			Collections.Shape source = shape as Collections.Shape;
			Collections.Shape target = other as Collections.Shape;
			DRAROVEL_Point probe;
			int ringCount = source.RingCount;
			for ( int ringIndex = 0; ringIndex < ringCount; ringIndex++ )
			{
				source.CurrentIndex = ringIndex;
				Points.ColumnInfo current = source.CurrentRing.Nodes[0] as Points.ColumnInfo;
				Points.ColumnInfo next = current.Next;
				// kind carries over from edge to edge within a ring, so an unflagged vertex can
				// pass on the kind of the edge before it.
				Marks.EdgeKind kind = Marks.EdgeKind.None;
				int vertexCount = source.CurrentRing.Nodes.Count;
				for ( int vertexIndex = 0; vertexIndex < vertexCount; vertexIndex++ )
				{
					// When IsPrepared is set, progress is reported every 1000 vertices. An abort
					// leaves this ring and, further below, the remaining rings.
					if ( IsPrepared && vertexIndex % 1000 == 0 )
					{
						FOnBusy.Invoke( this, new DRAROVEL_BusyEventArgs( ProcessedPoints, PointBudget, IsAborted ) );
						if ( IsAborted )
						{
							break;
						}
					}
					if ( vertexIndex > 0 )
					{
						current = next;
						next = current.Next;
						// A vertex whose Next is itself ends the ring.
						if ( object.Equals( next, current ) )
						{
							break;
						}
					}
					global::Edges.LayerItem edge = new global::Edges.LayerItem();
					Edges.Add( edge );
					edge.Session = current;
					edge.Node = next;
					current.LastEdge = edge;
					next.FirstEdge = edge;
					if ( current.Fill == Marks.EdgeKind.None )
					{
						bool resolved = false;
						// Both ends are flagged, so the edge may coincide with an edge through the
						// Parent counterparts. If the vertex before next's Parent has current as
						// its Parent, both run the same way (Shared). If the vertex after it does,
						// they run opposite ways (SharedOpposite). The counterparts are marked
						// too.
						if ( current.IsModified && next.IsModified )
						{
							if ( object.Equals( next.Parent.Previous.Parent, current ) )
							{
								current.Fill = Marks.EdgeKind.Shared;
								next.Outline = Marks.EdgeKind.Shared;
								current.Parent.Fill = Marks.EdgeKind.Shared;
								next.Parent.Outline = Marks.EdgeKind.Shared;
								resolved = true;
							}
							else
							if ( object.Equals( next.Parent.Next.Parent, current ) )
							{
								current.Fill = Marks.EdgeKind.SharedOpposite;
								next.Outline = Marks.EdgeKind.SharedOpposite;
								current.Parent.Outline = Marks.EdgeKind.SharedOpposite;
								next.Parent.Fill = Marks.EdgeKind.SharedOpposite;
								resolved = true;
							}
						}
						if ( !resolved )
						{
							// An unflagged vertex keeps the arriving edge's kind, so that kind is
							// reused without a point test.
							if ( !current.IsModified && current.Outline != Marks.EdgeKind.None )
							{
								kind = current.Outline;
							}
							else
							{
								// Picks a probe point for a containment test. If next has no
								// Parent, the probe is the vertex after next when that vertex also
								// has no Parent, and otherwise next. In the remaining cases it is
								// an unflagged end, or the midpoint when both ends are flagged.
								if ( next.Parent == null )
								{
									Points.ColumnInfo after = next.Next;
									if ( after.Parent == null )
									{
										probe = after.StartPoint;
									}
									else
									{
										probe = next.StartPoint;
									}
								}
								else
								if ( !current.IsModified )
								{
									probe = current.StartPoint;
								}
								else
								if ( !next.IsModified )
								{
									probe = next.StartPoint;
								}
								else
								{
									probe.X = ( current.StartPoint.X + next.StartPoint.X ) / 2d;
									probe.Y = ( current.StartPoint.Y + next.StartPoint.Y ) / 2d;
								}
								// When the probe lies on other's boundary and next has no Parent,
								// next's own point is tested instead. That result is written
								// directly into Fill and Outline.
								if ( target.OnBoundary( probe ) && next.Parent == null )
								{
									if ( target.ContainsPoint( next.StartPoint ) )
									{
										kind = Marks.EdgeKind.Inside;
										current.Fill = kind;
										next.Outline = kind;
									}
									else
									{
										kind = Marks.EdgeKind.Outside;
										current.Fill = kind;
										next.Outline = kind;
									}
									resolved = true;
								}
								if ( !resolved )
								{
									if ( target.ContainsPoint( probe ) )
									{
										kind = Marks.EdgeKind.Inside;
									}
									else
									{
										kind = Marks.EdgeKind.Outside;
									}
								}
							}
							if ( !resolved )
							{
								current.Fill = kind;
								next.Outline = kind;
							}
						}
					}
					// The edge takes its kind from current.Fill, whether it was set just above or
					// earlier.
					edge.Shape = current.Fill;
					// When current's counterpart already has edges, a shared edge is linked both
					// ways to its twin through Next. Parent links are followed past vertices whose
					// Canvas is current's own.
					if ( current.Parent != null && current.Parent.LastEdge != null )
					{
						if ( edge.Shape == Marks.EdgeKind.Shared )
						{
							Points.ColumnInfo twin = current.Parent;
							// A vertex whose arriving and leaving kinds match stops being treated
							// as a junction, unless IsReversed is set.
							if ( twin.Outline == twin.Fill && !IsReversed )
							{
								twin.IsModified = false;
							}
							if ( current.Outline == current.Fill && !IsReversed )
							{
								current.IsModified = false;
							}
							while ( object.Equals( twin.Canvas, current.Canvas ) )
							{
								twin = twin.Parent;
							}
							if ( twin.LastEdge != null )
							{
								twin.LastEdge.Next = edge;
								edge.Next = twin.LastEdge;
							}
						}
						else
						if ( edge.Shape == Marks.EdgeKind.SharedOpposite )
						{
							Points.ColumnInfo twin = current.Parent;
							if ( twin.Outline == twin.Fill && !IsReversed )
							{
								twin.IsModified = false;
							}
							if ( current.Outline == current.Fill && !IsReversed )
							{
								current.IsModified = false;
							}
							while ( object.Equals( twin.Canvas, current.Canvas ) )
							{
								twin = twin.Parent;
							}
							// For SharedOpposite the counterpart's edges run the other way, so the
							// twin is the edge arriving at it (FirstEdge), not the one leaving it.
							if ( twin.FirstEdge != null )
							{
								twin.FirstEdge.Next = edge;
								edge.Next = twin.FirstEdge;
							}
						}
					}
					if ( current.IsModified && current.Outline == current.Fill && !IsReversed )
					{
						current.IsModified = false;
					}
				}
				// The final next gets its Outline only on the ring's last edge, so its flag is
				// checked once more here.
				if ( next.IsModified && next.Outline == next.Fill && !IsReversed )
				{
					next.IsModified = false;
				}
				if ( IsAborted )
				{
					break;
				}
			}
		}

		/// <summary>
		/// Frees each node record in records from last to first, then frees the list itself.
		/// records must not be used afterwards.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void ReleaseArcs([System.Runtime.InteropServices.In]	Borland.Vcl.TList records)
		{
			for ( int index = records.Count - 1; index >= 0; index-- )
			{
				object record = records[index] as Ordering.NodeRecord;
				LorlaRel.NDK.Units.GisDefs.FreeObject( ref record );
			}
			LorlaRel.NDK.Units.GisDefs.FreeObjectNotNil( records );
		}

		/// <summary>
		/// Returns a new polygon for shapeA combined with shapeB by combineType, or null when the
		/// result is empty. An operand whose first part has fewer than 3 points, or that has no
		/// points once wrapped, counts as empty. Union and symmetrical difference then copy the
		/// other shape. Difference copies shapeA when shapeB is empty and returns null when shapeA
		/// is empty. Intersection returns null.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal DRAROVEL_Shape	CombineShapes([System.Runtime.InteropServices.In]	DRAROVEL_ShapePolygon shapeA,
									  [System.Runtime.InteropServices.In]	DRAROVEL_ShapePolygon shapeB,
									  [System.Runtime.InteropServices.In]	DRAROVEL_TopologyCombineType combineType)
		{
			DRAROVEL_Shape result = null;
			if ( shapeA.GetPartSize( 0 ) < 3 )
			{
				if ( combineType == DRAROVEL_TopologyCombineType.gisTopologyCombineTypeUnion || combineType == DRAROVEL_TopologyCombineType.gisTopologyCombineTypeSymmetricalDifference )
				{
					result = shapeB.CreateCopy() as DRAROVEL_ShapePolygon;
				}
			}
			else
			if ( shapeB.GetPartSize( 0 ) < 3 )
			{
				if ( combineType != DRAROVEL_TopologyCombineType.gisTopologyCombineTypeIntersection )
				{
					result = shapeA.CreateCopy() as DRAROVEL_ShapePolygon;
				}
			}
			else
			{
				// OperandA and OperandB are held in fields because IsArcSelected and BuildEdges
				// read them. Each path below frees them before returning.
				SourceArc = shapeA;
				SourceOther = shapeB;
				UpdateTolerance();
				OperandA = new Collections.Shape( false, ( shapeA ), this );
				if ( (OperandA as Collections.Shape).PointCount == 0 )
				{
					LorlaRel.NDK.Units.GisDefs.FreeObject( ref OperandA );
					if ( combineType == DRAROVEL_TopologyCombineType.gisTopologyCombineTypeUnion || combineType == DRAROVEL_TopologyCombineType.gisTopologyCombineTypeSymmetricalDifference )
					{
						result = shapeB.CreateCopy() as DRAROVEL_ShapePolygon;
					}
				}
				else
				{
					OperandB = new Collections.Shape( false, ( shapeB ), this );
					if ( (OperandB as Collections.Shape).PointCount == 0 )
					{
						// OperandA is freed here as well, so neither operand outlives the call.
						LorlaRel.NDK.Units.GisDefs.FreeObject( ref OperandA );
						LorlaRel.NDK.Units.GisDefs.FreeObject( ref OperandB );
						if ( combineType != DRAROVEL_TopologyCombineType.gisTopologyCombineTypeIntersection )
						{
							result = shapeA.CreateCopy() as DRAROVEL_ShapePolygon;
						}
					}
					else
					{
						Collections.Shape combined = CombineRings( OperandA, OperandB, combineType ) as Collections.Shape;
						LorlaRel.NDK.Units.GisDefs.FreeObject( ref OperandB );
						LorlaRel.NDK.Units.GisDefs.FreeObject( ref OperandA );
						if ( combined != null )
						{
							if ( combined.PointCount > 0 )
							{
								// The result takes shapeA's layer and dimension. A lock level of 2
								// or more on shapeA is reused; otherwise gisLockExtent is applied
								// while SaveToShape fills the polygon, until Unlock.
								result = new DRAROVEL_ShapePolygon( null, null, false, 0, shapeA.Layer, shapeA.Dimension );
								if ( (byte)shapeA.LockLevel >= 2u )
								{
									result.Lock( shapeA.LockLevel );
								}
								else
								{
									result.Lock( DRAROVEL_Lock.gisLockExtent );
								}
								combined.SaveToShape( ref result );
								result.IsFixed = true;
								result.Unlock();
							}
							// combined is freed whether or not it had points.
							object combinedObject = combined;
							LorlaRel.NDK.Units.GisDefs.FreeObject( ref combinedObject );
						}
					}
				}
			}
			return result;
		}
	}
}
