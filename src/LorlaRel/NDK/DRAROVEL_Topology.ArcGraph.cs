/*
 * Static helpers for the topology build up arcs and a node-and-edge graph from ring nodes. The
 * Emit helpers append one point to a shape and open a new part only when the record's flag is set.
 * BuildArcGraphs fills OperandA and OperandB, calls NodeIntersectingLines, and splits OperandA's
 * rings into arcs at modified nodes. CreateEdgeLinks and PruneDanglingRings create and remove
 * LayerItem edges in topology.Edges. LinkHalfEdges joins nodes through their Parent pointers into
 * cycles.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Marks;
using Edges;

namespace LorlaRel.NDK
{
	public partial class DRAROVEL_Topology : System.IDisposable
	{
        /// <summary>
        /// Appends the column's start point to the shape. When IsSelected is set, a new part is
        /// opened first, so that point begins a fresh part.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void EmitCursorPoint([In] ref Selections.SelectionRecord record)
        {
           if (record.IsSelected)
             record.Shape.AddPart();
           record.Shape.AddPoint(record.Column.StartPoint);
           // Clearing the flag makes later calls add to the same part until the caller sets the
           // flag again.
           record.IsSelected = false;
		}

        /// <summary>
        /// Follows the same pattern as EmitCursorPoint, using the lock flag and the vertex start
        /// point.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void EmitEdgePoint([In] ref LockedShape record)
        {
           if (record.IsLocked)
             record.Shape.AddPart();
           record.Shape.AddPoint(record.Vertex.StartPoint);
           record.IsLocked = false;
		}

        /// <summary>
        /// Follows the same pattern, using the visibility flag and Position.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void EmitWalkPoint([In] ref Gis.ShapeFlags.ShapeFlags2 record)
        {
           if (record.IsVisible)
             record.Shape.AddPart();
           record.Shape.AddPoint(record.Position);
           record.IsVisible = false;
		}

        /// <summary>
        /// Scans the list in order for the first record whose Anchor equals the point and
        /// increments that record's Ordinal. Returns false when the list is empty or no record
        /// matches.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static bool BumpMatchingNode([In] TList list, [In] DRAROVEL_Point point)
        {
            int last;int index;
			bool Result = false;;
			last = list.Count - 1;
			for (index = 0;index <= last;index++)
			{
			  PackedRecords.PointRecord record = (PackedRecords.PointRecord)list[index];
			  // Coordinates are compared for exact equality, with no tolerance.
			  if ((record.Anchor.X == point.X) && (record.Anchor.Y == point.Y))
			  {
				record.Ordinal++;
				Result = true;

				// Only the first match is bumped, so a later duplicate anchor is left unchanged.
				break ;
			  }
			}

			return Result;
		}

        /// <summary>
        /// Returns the index of the preferred start record, or -1 for an empty list. A record with
        /// Ordinal above 1 and zero Scale wins at once. Otherwise the highest Ordinal wins, and
        /// ties go to the smaller Scale. Example: (1, 0.5), (2, 0.3), (2, 0.1) select index 0, then
        /// 1, then 2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static System.Int32 FindBestStartIndex(TList list)
        {
            int index;
            System.Int32 Result = - 1;;
            PackedRecords.PointRecord record;
            // Starting near the double maximum lets the first record with Ordinal 0 win the tie
            // branch. Records with a negative Ordinal are never chosen.
            double bestScale = 1.7E308;
            int bestOrdinal = 0;
            int first = 0;
            System.Int32 last;
            last = list.Count - 1;
            for (index = first; index <= last; index++)
            {
                record = (PackedRecords.PointRecord)list[index];
                if ((record.Ordinal > 1) && record.Scale == 0f)
                {
                    Result = index;

                    break;
                }
                if (record.Ordinal > bestOrdinal)
                {
                    Result = index;
                    bestOrdinal = record.Ordinal;
                    bestScale = record.Scale;
                }
                else if (((record.Ordinal == bestOrdinal) && (record.Scale < bestScale)))
                {
                    Result = index;
                    bestOrdinal = record.Ordinal;
                    bestScale = record.Scale;
                }
            }

            return Result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static void BuildArcGraphs([In] ref ArcShapes.ArcShapeSet arcs, [In] DRAROVEL_Topology topology)
        {
			topology.OperandA = new Collections.Shape(true, arcs.Outer, topology);
			// With one point or fewer no arc can form, so the operand is freed and arcs.Shapes is
			// left untouched.
			if (((Collections.Shape)topology.OperandA).PointCount <= 1)
			  LorlaRel.NDK.Units.GisDefs.FreeObject(ref topology.OperandA);
			else
			{
			  topology.OperandB = new Collections.Shape(true, arcs.Arc, topology);
			  if (((Collections.Shape)topology.OperandB).PointCount <= 1)
			  {
				LorlaRel.NDK.Units.GisDefs.FreeObject(ref topology.OperandB);
				LorlaRel.NDK.Units.GisDefs.FreeObject(ref topology.OperandA);
			  }
			  else
			  {
				arcs.Shapes = new TObjectList(true);
				// This is reached only once both operands hold more than one point.
				topology.NodeIntersectingLines();
				// part holds the arc currently being built. It is a copy of Outer, emptied, with
				// one open part.
				int pointCount = 0;DRAROVEL_ShapeArc part = (DRAROVEL_ShapeArc)arcs.Outer.CreateCopy();
				part.Reset();
				part.AddPart();

				int ringIndex;int lastRing;
				int firstRing = 0;lastRing = ((Collections.Shape)topology.OperandA).RingCount - 1;
				for (ringIndex = firstRing;ringIndex <= lastRing;ringIndex++)
				{
				  ((Collections.Shape)topology.OperandA).CurrentIndex = ringIndex;

				  // The walk follows Next links from the ring's first node instead of indexing
				  // Nodes.
				  Points.ColumnInfo someShpArc = (Points.ColumnInfo)(((Collections.Shape)topology.OperandA).CurrentRing.Nodes[0]);

				  int nodeIndex;int firstNode;
				  int lastNode = ((Collections.Shape)topology.OperandA).CurrentRing.Nodes.Count - 1;
				  firstNode = 0;
				  for (nodeIndex = firstNode;nodeIndex <= lastNode;nodeIndex++)
				  {
					if (nodeIndex > 0)
					  someShpArc = someShpArc.Next;

					part.AddPoint3D(someShpArc.EndPoint3D);
					pointCount++;

					// At a modified node the current arc ends with that point, and the next arc
					// starts with it, so adjacent arcs share the node. Example: nodes a, b*, c, d*
					// give the arcs a-b and b-c-d, and the lone d left at the end is dropped.
					if (someShpArc.IsModified && (pointCount > 1))
					{
						arcs.Shapes.Add(part);
						part = (DRAROVEL_ShapeArc)arcs.Outer.CreateCopy();
						part.Reset();
						part.AddPart();

						part.AddPoint3D(someShpArc.EndPoint3D);
						pointCount = 1;
					}
				  }

				  // A leftover arc with two or more points is kept. A single point is discarded by
				  // resetting the part.
				  if (pointCount > 1)
				  {
					arcs.Shapes.Add(part);
					part = (DRAROVEL_ShapeArc)arcs.Outer.CreateCopy();
					part.Reset();
					part.AddPart();
					pointCount = 0;
				  }
				  else
				  {
					part.Reset();
					part.AddPart();
					pointCount = 0;
				  }
				}

				LorlaRel.NDK.Units.GisDefs.FreeObject(ref topology.OperandB);
				LorlaRel.NDK.Units.GisDefs.FreeObject(ref topology.OperandA);
				// The final part was never added to arcs.Shapes, so it is freed here with the
				// operands.
				object partObject = part;
				LorlaRel.NDK.Units.GisDefs.FreeObject(ref partObject);

				// When no arc was produced, the list is released and arcs.Shapes receives what
				// FreeObject leaves in the reference.
				if (arcs.Shapes.Count == 0)
				{
				  object shapes = arcs.Shapes;
				  LorlaRel.NDK.Units.GisDefs.FreeObject(ref shapes);
				  arcs.Shapes = shapes as TObjectList;
				}
			  }
			}
		}

        /// <summary>
        /// Trims each ring of OperandB from the front, then from the back, while the end node is
        /// not modified. Each trimmed node is freed along with its edge from topology.Edges. Rings
        /// reduced to one node are marked and deleted afterwards. Returns false when the last ring
        /// collapses before any back trimming, or when only one ring would remain. Deletions done
        /// before such a return are kept.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static System.Boolean PruneDanglingRings([In] DRAROVEL_Topology topology)
        {
            int lastRing;int ringIndex;
			bool[] keepRing;
			bool Result = false;;
			bool removedRing = false;;
			bool trimmed = false;
			int ringCount = ((Collections.Shape)topology.OperandB).RingCount;
			int size = ringCount;
			// A negative ring count is clamped, so the array is never given a negative size.
			if (size < 0)
			  size = 0;
			keepRing = new bool[size];
			lastRing = ringCount - 1;
			for (ringIndex = 0;ringIndex <= lastRing;ringIndex++)
			  keepRing[ringIndex] = true;

			for (ringIndex = 0;ringIndex <= lastRing;ringIndex++)
			{
			  ((Collections.Shape)topology.OperandB).CurrentIndex = ringIndex;
			  Geometry.ElementMode ring = (Geometry.ElementMode)(((Collections.Shape)topology.OperandB).rings[ringIndex]);

			  Points.ColumnInfo node;
			  object item;
			  System.Int32 edgeIndex;
			  while (true)
			  {
				if (ring.Nodes.Count <= 1)
				{
				  if ((!trimmed) && (ringIndex == lastRing))
				  {
					keepRing = null;
					return false;
				  }

				  node = (Points.ColumnInfo)ring.Nodes[0];
				  item = node;
				  LorlaRel.NDK.Units.GisDefs.FreeObject(ref item);
				  ring.Nodes.Delete(0);

				  keepRing[ringIndex] = false;
				  removedRing = true;
				  break;
				}

				node = (Points.ColumnInfo)ring.Nodes[0];
				node.Previous = node;
				// A modified head stops the trim unless it is BothConnected and paired directly
				// with its Parent. In that case the pair is unlinked, and the head is then
				// removed.
				if (node.IsModified)
				{
				  if ((node.Fill == EdgeKind.DRAROVEL_ArcTypeBothConnected) && 
					(node.Parent.Parent == node))
				  {
					node.Parent.IsModified = false;
					node.Parent.Parent = null;
				  }
				  else
					break;
				}

				// The outgoing edge is removed from Edges and freed before the node itself.
				edgeIndex = topology.Edges.IndexOf(node.LastEdge);
				item = node.LastEdge;
				LorlaRel.NDK.Units.GisDefs.FreeObject(ref item);
				node.LastEdge = item as LayerItem;
				topology.Edges.Delete(edgeIndex);
				item = node;
				LorlaRel.NDK.Units.GisDefs.FreeObject(ref item);
				ring.Nodes.Delete(0);
			  }

			  if (ring.Nodes.Count != 0)
			  {
				while (true)
				{
				  if (ring.Nodes.Count <= 1)
				  {
					if ((!trimmed) && (ringIndex == lastRing))
					{
					  keepRing = null;
					  return false;
					}

					node = (Points.ColumnInfo)ring.Nodes[0];
					item = node;
					LorlaRel.NDK.Units.GisDefs.FreeObject(ref item);
					ring.Nodes.Delete(0);

					keepRing[ringIndex] = false;
					removedRing = true;
					break;
				  }

				  // This is set once any ring reaches back trimming with more than one node. It
				  // decides the early false return.
				  trimmed = true;

				  System.Int32 lastNode = (ring.Nodes.Count - 1);
				  node = (Points.ColumnInfo)ring.Nodes[lastNode];
				  node.Next = node;
				  if (node.IsModified)
				  {
					// The back end tests Outline against StartConnected, whereas the front end
					// tests Fill against BothConnected.
					if ((node.Outline != EdgeKind.DRAROVEL_ArcTypeStartConnected) && 
					  (node.Parent.Parent == node))
					{
					  node.Parent.IsModified = false;
					  node.Parent.Parent = null;
					}
					else
					  break;
				  }

				  edgeIndex = topology.Edges.IndexOf(node.FirstEdge);
				  item = node.FirstEdge;
				  LorlaRel.NDK.Units.GisDefs.FreeObject(ref item);
				  node.FirstEdge = item as LayerItem;
				  topology.Edges.Delete(edgeIndex);
				  item = node;
				  LorlaRel.NDK.Units.GisDefs.FreeObject(ref item);
				  ring.Nodes.Delete(lastNode);
				}
			  }
			}

			if (removedRing)
			{
			  // Deleting from the highest index down keeps the lower ring indices valid.
			  for (ringIndex = lastRing;ringIndex >= 0;ringIndex--)
				if (!keepRing[ringIndex])
				{
				  // The last remaining ring is never deleted. The method returns false instead.
				  if (((Collections.Shape)topology.OperandB).ringCount == 1)
				  {
					Result = false;
					keepRing = null;

					return Result;
				  }
				  else
				  {
					((Collections.Shape)topology.OperandB).rings.Delete(ringIndex);
					((Collections.Shape)topology.OperandB).ringCount--;
				  }
				}
			}

			keepRing = null;
			Result = true;

			return Result;
		}

        /// <summary>
        /// Follows the Parent chain from first.Parent until it reaches second (true) or returns to
        /// first (false). Either Parent being null gives false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static bool IsInSameRing([In] Points.ColumnInfo first, [In] Points.ColumnInfo second)
        {
			Points.ColumnInfo current;
			bool Result = false;;
			if ((first.Parent == null) || (second.Parent == null))
			  return Result;

			current = first.Parent;
			while (true)
			{
			  if (current == second)
			  {
				Result = true;
				break;
			  }

			  if (current == first)
				break;

			  current = current.Parent;
			}

			return Result;
		}

        /// <summary>
        /// Keeps Parent pointers as cycles. Two unlinked nodes become a two-node cycle, and
        /// LinkCount grows. Otherwise cycles are spliced. Nodes that are already direct partners,
        /// or already in one cycle, are left unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void LinkHalfEdges([In] DRAROVEL_Topology topology, [In] Points.ColumnInfo first, 
          [In] Points.ColumnInfo second)
        {
			if ((first.Parent == null) && (second.Parent == null))
			{
			  first.IsModified = true;
			  first.Parent = second;

			  second.IsModified = true;
			  second.Parent = first;
			  
			  topology.LinkCount++;
			}
			else if ((first.Parent == null) || (!object.Equals(first.Parent, second)))
			{
			  Points.ColumnInfo detached;

			  Points.ColumnInfo current;
			  Points.ColumnInfo target;
			  Points.ColumnInfo start;
			  if (first.Parent == null)
			  {
				detached = first;
				first.IsModified = true;
				first.Parent = second;

				current = second;
				target = second;
			  }
			  else if (second.Parent == null)
			  {
				detached = second;
				second.IsModified = true;
				second.Parent = first;

				current = first;
				target = first;
			  }
			  else if (IsInSameRing(first, second))
				return;
			  else
			  {
				// Merges two cycles. Example: a→b→a and c→d→c with first a and second c give
				// a→c→d→b→a.
				detached = first.Parent;
				first.Parent = second;
				current = second;
				target = second;
			  }

			  // Walks from target to the node whose Parent is target and redirects it to detached.
			  // Example: first unlinked, s→x→s becomes s→x→first→s.
			  start = current;
			  while (!object.Equals(current.Parent, target))
			  {
				current = current.Parent;
				// Stops the walk if it comes back to its start without finding target.
				if (object.Equals(start, current))
				  break;
			  }

			  current.Parent = detached;
			}
		}

        /// <summary>
        /// For each ring of OperandA, creates a LayerItem from each node to its Next. The edge is
        /// stored as the node's LastEdge and as the next node's FirstEdge, and is added to
        /// topology.Edges.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void CreateEdgeLinks([In] DRAROVEL_Topology topology)
        {
            LayerItem edge;int nodeIndex;int lastRing;int ringIndex;
			int firstRing = 0;;
			Points.ColumnInfo node;
			Points.ColumnInfo nextNode;

			lastRing = ((Collections.Shape)topology.OperandA).RingCount - 1;
			for (ringIndex = firstRing;ringIndex <= lastRing;ringIndex++)
			{
			  ((Collections.Shape)topology.OperandA).CurrentIndex = ringIndex;
			  node = (Points.ColumnInfo)
				(((Collections.Shape)topology.OperandA).CurrentRing.Nodes[0]);

			  nextNode = node.Next;
			  int lastNode;int firstNode;
			  lastNode = ((Collections.Shape)topology.OperandA).CurrentRing.Nodes.Count - 1;
			  firstNode = 0;
			  for (nodeIndex = firstNode;nodeIndex <= lastNode;nodeIndex++)
			  {
				if (nodeIndex > 0)
				{
				  node = nextNode;
				  nextNode = node.Next;
				  // A node whose Next is itself ends the ring's walk.
				  if (object.Equals(nextNode, node))
					break; // infinitive loop exits here
				}
				edge = new LayerItem();
				edge.Session = node;
				edge.Node = nextNode;

				node.LastEdge = edge;
				nextNode.FirstEdge = edge;

				// StartConnected stays as it is, and CrossConnected is turned into StartConnected.
				// EndConnected and every other value become BothConnected. The result is written
				// to the edge, to node.Fill and to nextNode.Outline.
				switch (node.Fill)
				{
				  case EdgeKind.DRAROVEL_ArcTypeStartConnected:
					edge.Shape = EdgeKind.DRAROVEL_ArcTypeStartConnected;
					break;

				  case EdgeKind.DRAROVEL_ArcTypeCrossConnected:
					edge.Shape = EdgeKind.DRAROVEL_ArcTypeStartConnected;
					node.Fill =
					  EdgeKind.DRAROVEL_ArcTypeStartConnected;
					nextNode.Outline =
					  EdgeKind.DRAROVEL_ArcTypeStartConnected;
					break;

				  case EdgeKind.DRAROVEL_ArcTypeEndConnected:
					edge.Shape = EdgeKind.DRAROVEL_ArcTypeBothConnected;
					node.Fill =
					  EdgeKind.DRAROVEL_ArcTypeBothConnected;
					nextNode.Outline =
					  EdgeKind.DRAROVEL_ArcTypeBothConnected;
					break;

				  default:
					edge.Shape = EdgeKind.DRAROVEL_ArcTypeBothConnected;
					node.Fill = EdgeKind.DRAROVEL_ArcTypeBothConnected;
					nextNode.Outline = EdgeKind.DRAROVEL_ArcTypeBothConnected;
					break;
				}

				topology.Edges.Add(edge);
			  }
			}
		}

	}
}
