/*
 * Builds and tears down the linking between coincident vertices of two shapes' rings, then walks
 * the linked rings to trace output rings. Linked vertices form circular chains through Parent,
 * with IsModified marking a linked vertex. LinkNodes and UnlinkNode keep those chains, and the
 * Mark… methods tag segments two linked rings share, in Fill (outgoing segment) and Outline
 * (incoming segment). BuildEdgeLinks turns each segment into an edge object and pairs shared
 * edges. TraceOutputRing then walks unselected edges, switching rings at linked vertices and
 * flagging edges as used. TryGetFreeDirection picks which way to leave a vertex.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Borland.Delphi;
using Borland.Vcl;
namespace LorlaRel.NDK
{
  /// <summary>
  ///     Class implementing topology routines. This is where all the basic topology functionality is implemented.
  /// </summary>
  public partial class DRAROVEL_Topology : System.IDisposable
  {
    #region Events

    /// <summary>
    ///   Occurs when class is busy.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public event DRAROVEL_BusyEvent Busy
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add
        {
          // Synchronized makes add and remove lock on the instance, so two concurrent
          // subscriptions cannot overwrite each other's combined delegate; combining with a null
          // FOnBusy yields the new handler alone.
          FOnBusy = System.Delegate.Combine(FOnBusy, value) as DRAROVEL_BusyEvent;
        }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove
        {
          FOnBusy = System.Delegate.Remove(FOnBusy, value) as DRAROVEL_BusyEvent;
        }
    }

    #endregion //Events

    #region Properties

      /// <summary>
      /// Reads and writes CacheBuilt directly; there is no separate backing value.
      /// </summary>
      [System.ComponentModel.Browsable(false)]
      public bool ForceShapeFixing
      {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get
          {
            bool _result_;

            _result_ = this.CacheBuilt;
            return _result_;
          }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set
          {
            this.CacheBuilt = value;
          }
      }

    #endregion //Properties

    #region Methods

      /// <summary>
      /// Walks the Parent chain from first.Parent and reports whether second is reached before the
      /// walk comes back to first. It relies on the chain through first being circular, as
      /// LinkNodes builds it; if either node has no Parent the answer is false.
      /// </summary>
      private static bool AreLinked(Points.ColumnInfo first, Points.ColumnInfo second)
      {
        bool result = false;
        if (first.Parent != null && second.Parent != null)
        {
          Points.ColumnInfo current = first.Parent;
          while (true)
          {
            if (object.Equals(current, second))
            {
              result = true;
              break;
            }
            if (object.Equals(current, first)) break;
            current = current.Parent;
          }
        }
        return result;
      }

      /// <summary>
      /// Removes node from its circular Parent chain and clears its link flags; an unlinked node is
      /// left alone.
      /// </summary>
      private static void UnlinkNode(Points.ColumnInfo node)
      {
        if (node.Parent == null) return;

        // A two-node chain (node and its Parent point at each other) dissolves completely, so both
        // ends get their Parent and flags cleared.
        if (object.Equals(node.Parent.Parent, node))
        {
          node.Parent.Parent = null;
          node.Parent.IsModified = false;
          node.Parent.IsReadOnly = false;
          node.Parent = null;
          node.IsModified = false;
          node.IsReadOnly = false;
        }
        else
        {
          // In a longer chain, finds the predecessor whose Parent is node and points it at
          // node.Parent, closing the cycle without node. Example: a→node→b→c→a becomes a→b→c→a.
          Points.ColumnInfo current = node.Parent.Parent;
          while (true)
          {
            if (object.Equals(current.Parent, node))
            {
              current.Parent = node.Parent;
              break;
            }
            if (object.Equals(current, node)) break;
            current = current.Parent;
          }
          node.Parent = null;
          node.IsModified = false;
        }
      }

      /// <summary>
      /// Joins first and second into one circular Parent chain. Two unlinked nodes become a new
      /// two-node cycle and only that case raises LinkCount; otherwise a lone node is spliced into
      /// the other's chain, or two separate chains are merged.
      /// </summary>
      private static void LinkNodes(DRAROVEL_Topology topology, Points.ColumnInfo first, Points.ColumnInfo second)
      {
        if (first.Parent == null && second.Parent == null)
        {
          first.IsModified = true;
          first.Parent = second;
          second.IsModified = true;
          second.Parent = first;
          topology.LinkCount++;
          return;
        }

        // Already adjacent in the chain, so there is nothing to do.
        if (first.Parent != null && object.Equals(first.Parent, second)) return;

        Points.ColumnInfo detached;
        Points.ColumnInfo target;
        if (first.Parent == null)
        {
          detached = first;
          detached.IsModified = true;
          first.Parent = second;
          target = second;
        }
        else if (second.Parent == null)
        {
          detached = second;
          detached.IsModified = true;
          second.Parent = first;
          target = first;
        }
        else
        {
          // Both already belong to the same cycle; merging again would break it apart.
          if (AreLinked(first, second)) return;
          // Splices the cycles: first now leads into second's chain, and second's predecessor is
          // redirected to first's old successor. Example: f→a→f and s→b→s become f→s→b→a→f.
          detached = first.Parent;
          first.Parent = second;
          target = second;
        }

        // Finds target's predecessor in its cycle (the node whose Parent is target); pointing it
        // at detached closes the combined cycle. For a lone first with s→b→s this gives s→b→f→s.
        Points.ColumnInfo current = target;
        while (!object.Equals(current.Parent, target))
        {
          current = current.Parent;
          if (object.Equals(target, current)) break;
        }
        topology.Normalize = true;
        current.Parent = detached;
      }

      /// <summary>
      /// Releases the arcs of every group, last first, with each group in turn set as CurrentGroup
      /// during ReleaseArcs, and then frees the group list itself.
      /// </summary>
      private static void FreeRingLists(DRAROVEL_Topology topology)
      {
        for (int i = topology.Groups.Count - 1; i >= 0; i--)
        {
          topology.CurrentGroup = topology.Groups[i] as Borland.Vcl.TList;
          topology.ReleaseArcs(topology.CurrentGroup);
        }
        // FreeObject takes the list by reference, so the result it leaves is written back into
        // Groups.
        object groups = topology.Groups;
        LorlaRel.NDK.Units.GisDefs.FreeObject(ref groups);
        topology.Groups = groups as Borland.Vcl.TList;
      }

      /// <summary>
      /// Frees every edge object in Edges, last first, then the list itself, writing back the
      /// by-reference result as Groups is handled above.
      /// </summary>
      private static void FreeEdgeLinks(DRAROVEL_Topology topology)
      {
        for (int i = topology.Edges.Count - 1; i >= 0; i--)
        {
          object edge = topology.Edges[i] as global::Edges.LayerItem;
          LorlaRel.NDK.Units.GisDefs.FreeObject(ref edge);
        }
        object edges = topology.Edges;
        LorlaRel.NDK.Units.GisDefs.FreeObject(ref edges);
        topology.Edges = edges as Borland.Vcl.TList;
      }

      /// <summary>
      /// Appends each part of shape as a new part of the holder's shape, with points copied in
      /// their original order.
      /// </summary>
      private static void CopyShapePartsToBuilder(ref App.ShapeHolders.ShapeHolder holder, DRAROVEL_Shape shape)
      {
        int partCount = shape.GetNumParts();
        for (int part = 0; part <= partCount - 1; part++)
        {
          int size = shape.GetPartSize(part);
          holder.Shape.AddPart();
          for (int point = 0; point <= size - 1; point++)
            holder.Shape.AddPoint(shape.GetPoint(part, point));
        }
      }

      /// <summary>
      /// For every ring, walks its vertices from the first along Next and marks segments shared
      /// with the linked ring. If the previous vertex's partner is the partner's previous vertex,
      /// the segment runs the same way in both rings (SharedSame); if it is the partner's next
      /// vertex, it runs the opposite way (SharedOpposite). Both rings' segments are tagged, using
      /// Fill on the segment's start vertex and Outline on its end vertex.
      /// </summary>
      private static void MarkRingIntersections(ref App.ArcCombining.ArcHolder holder, Collections.Shape shape)
      {
        int ringCount = shape.RingCount;
        for (int ring = 0; ring <= ringCount - 1; ring++)
        {
          shape.CurrentIndex = ring;
          holder.Items = shape.CurrentRing.Nodes;
          holder.Owner = holder.Items[0] as Points.ColumnInfo;
          holder.Index = 0;
          int last = holder.Items.Count - 1;
          for (int i = 0; i <= last; i++)
          {
            if (i > 0)
            {
              // Next pointing to itself marks the end of an open chain, so the walk stops there
              // instead of looping.
              if (object.Equals(holder.Owner.Next, holder.Owner)) break;
              holder.Owner = holder.Owner.Next;
            }
            Points.ColumnInfo linked = holder.Owner.Parent;
            if (linked == null) continue;

            // A vertex whose Previous is itself starts an open chain and has no incoming segment,
            // so nothing is marked; the same holds for the partner.
            if (object.Equals(holder.Owner.Previous.Parent, linked.Previous))
            {
              if (!object.Equals(holder.Owner.Previous, holder.Owner) && !object.Equals(linked.Previous, linked))
              {
                holder.Owner.Outline = Marks.EdgeKind.SharedSame;
                holder.Owner.Previous.Fill = Marks.EdgeKind.SharedSame;
                linked.Outline = Marks.EdgeKind.SharedSame;
                linked.Previous.Fill = Marks.EdgeKind.SharedSame;
              }
            }
            else if (object.Equals(holder.Owner.Previous.Parent, linked.Next) &&
                     !object.Equals(holder.Owner.Previous, holder.Owner) &&
                     !object.Equals(linked.Next, linked))
            {
              // Opposite direction: on the partner side the segment starts at linked and ends at
              // linked.Next, so Fill and Outline swap roles there.
              holder.Owner.Outline = Marks.EdgeKind.SharedOpposite;
              holder.Owner.Previous.Fill = Marks.EdgeKind.SharedOpposite;
              linked.Fill = Marks.EdgeKind.SharedOpposite;
              linked.Next.Outline = Marks.EdgeKind.SharedOpposite;
            }
          }
        }
      }

      /// <summary>
      /// Same part-by-part copy as CopyShapePartsToBuilder, but into the arc holder's shape.
      /// </summary>
      private static void CopyShapeToRingB(ref App.ArcCombining.ArcHolder holder, DRAROVEL_Shape shape)
      {
        int partCount = shape.GetNumParts();
        for (int part = 0; part <= partCount - 1; part++)
        {
          int size = shape.GetPartSize(part);
          holder.Shape.AddPart();
          for (int point = 0; point <= size - 1; point++)
            holder.Shape.AddPoint(shape.GetPoint(part, point));
        }
      }

      /// <summary>
      /// Same segment marking as MarkRingIntersections, except the walk starts at the ring's second
      /// stored vertex and covers at most Count − 1 vertices.
      /// </summary>
      private static void MarkRingIntersectionsFromSecond(ref App.Lists.ListPair pair, Collections.Shape shape)
      {
        int ringCount = shape.RingCount;
        for (int ring = 0; ring <= ringCount - 1; ring++)
        {
          shape.CurrentIndex = ring;
          pair.Items = shape.CurrentRing.Nodes;
          pair.Source = pair.Items[1] as Points.ColumnInfo;
          int last = pair.Items.Count - 1;
          for (int i = 1; i <= last; i++)
          {
            if (i > 1)
            {
              if (object.Equals(pair.Source.Next, pair.Source)) break;
              pair.Source = pair.Source.Next;
            }
            Points.ColumnInfo linked = pair.Source.Parent;
            if (linked == null) continue;

            if (object.Equals(pair.Source.Previous.Parent, linked.Previous))
            {
              if (!object.Equals(pair.Source.Previous, pair.Source) && !object.Equals(linked.Previous, linked))
              {
                pair.Source.Outline = Marks.EdgeKind.SharedSame;
                pair.Source.Previous.Fill = Marks.EdgeKind.SharedSame;
                linked.Outline = Marks.EdgeKind.SharedSame;
                linked.Previous.Fill = Marks.EdgeKind.SharedSame;
              }
            }
            else if (object.Equals(pair.Source.Previous.Parent, linked.Next) &&
                     !object.Equals(pair.Source.Previous, pair.Source) &&
                     !object.Equals(linked.Next, linked))
            {
              pair.Source.Outline = Marks.EdgeKind.SharedOpposite;
              pair.Source.Previous.Fill = Marks.EdgeKind.SharedOpposite;
              linked.Fill = Marks.EdgeKind.SharedOpposite;
              linked.Next.Outline = Marks.EdgeKind.SharedOpposite;
            }
          }
        }
      }

      /// <summary>
      /// Creates one edge object per ring segment, from node (Session) to next (Node), recorded as
      /// node's LastEdge and next's FirstEdge, and adds each to pair.Targets.
      /// </summary>
      private static void BuildEdgeLinks(ref App.Lists.ListPair pair, Collections.Shape shape)
      {
        int ringCount = shape.RingCount;
        for (int ring = 0; ring <= ringCount - 1; ring++)
        {
          shape.CurrentIndex = ring;
          Points.ColumnInfo node = shape.CurrentRing.Nodes[0] as Points.ColumnInfo;
          Points.ColumnInfo next = node.Next;
          int last = shape.CurrentRing.Nodes.Count - 1;
          for (int i = 0; i <= last; i++)
          {
            if (i > 0)
            {
              node = next;
              next = node.Next;
              // An open chain ends at a vertex whose Next is itself, so no edge is made past it.
              if (object.Equals(next, node)) break;
            }
            global::Edges.LayerItem edge = new global::Edges.LayerItem();
            edge.Session = node;
            edge.Node = next;
            node.LastEdge = edge;
            next.FirstEdge = edge;
            // A shared segment is paired with the partner's edge: the partner's outgoing edge when
            // both run the same way, its incoming edge when they run opposite. When the partner's
            // edge has not been built yet, partner is null and nothing is paired here.
            if (node.Fill != Marks.EdgeKind.None)
            {
              edge.Shape = node.Fill;
              global::Edges.LayerItem partner = null;
              if (node.Fill == Marks.EdgeKind.SharedSame)
                partner = node.Parent.LastEdge;
              else if (node.Fill == Marks.EdgeKind.SharedOpposite)
                partner = node.Parent.FirstEdge;
              if (partner != null)
              {
                partner.Next = edge;
                edge.Next = partner;
              }
            }
            pair.Targets.Add(edge);
          }
        }
      }

      /// <summary>
      /// Walks forward from node and stops at a chain end, at a vertex whose outgoing edge is
      /// already selected, or at a linked vertex whose partner lies on shape; the node where it
      /// stops is returned.
      /// </summary>
      private static Points.ColumnInfo FindOutgoingEdge(Points.ColumnInfo node, Collections.Shape shape)
      {
        Points.ColumnInfo current = node;
        while (!object.Equals(current, current.Next))
        {
          if (current.LastEdge.IsSelected) break;
          current = current.Next;
          if (current.IsModified && object.Equals(current.Parent.Canvas, shape)) break;
        }
        return current;
      }

      /// <summary>
      /// Mirror of FindOutgoingEdge: walks back along Previous, checking incoming edges.
      /// </summary>
      private static Points.ColumnInfo FindIncomingEdge(Points.ColumnInfo node, Collections.Shape shape)
      {
        Points.ColumnInfo current = node;
        while (!object.Equals(current, current.Previous))
        {
          if (current.FirstEdge.IsSelected) break;
          current = current.Previous;
          if (current.IsModified && object.Equals(current.Parent.Canvas, shape)) break;
        }
        return current;
      }

      /// <summary>
      /// Builds ring from a walk starting at start in direction mode, appending a copy of each
      /// visited vertex's 2D and 3D end point. Every edge it crosses is flagged IsSelected together
      /// with its paired edge, so later walks skip it. The walk ends at an unlinked chain end, when
      /// no unselected edge is left at a vertex, or by an early return.
      /// </summary>
      private static void TraceOutputRing(DRAROVEL_Topology topology, Points.ColumnInfo start, Traversal.WalkMode mode, Geometry.ElementMode ring)
      {
        Points.ColumnInfo current = start;
        Points.ColumnInfo point;
        Traversal.WalkMode direction = mode;
        Collections.Shape owner = current.Canvas;
        bool switched = false;

        while (true)
        {
          if (direction == Traversal.WalkMode.Backward)
          {
            while (true)
            {
              point = new Points.ColumnInfo();
              point.EndPoint = current.EndPoint;
              point.EndPoint3D = current.EndPoint3D;
              ring.Nodes.Add(point);
              if (object.Equals(current.Previous, current)) break;
              // A linked vertex that belongs to another shape than the start, belongs to OperandB,
              // or has its edge already used is where the walk tries to continue on the partner
              // ring; owner stays fixed to the start's shape for the whole trace.
              if (!object.Equals(current.Canvas, owner) || object.Equals(current.Canvas, topology.OperandB) || current.FirstEdge.IsSelected)
              {
                if (current.IsModified)
                {
                  switched = TryGetFreeDirection(current.Parent, ref direction);
                  if (switched) break;
                  // Going backward with no free edge at the partner ends the trace at once.
                  return;
                }
              }
              current.FirstEdge.IsSelected = true;
              if (current.FirstEdge.Next != null)
                current.FirstEdge.Next.IsSelected = true;
              current = current.Previous;
            }
          }
          else if (direction == Traversal.WalkMode.Forward)
          {
            while (true)
            {
              point = new Points.ColumnInfo();
              point.EndPoint = current.EndPoint;
              point.EndPoint3D = current.EndPoint3D;
              ring.Nodes.Add(point);
              if (object.Equals(current.Next, current)) break;
              if (!object.Equals(current.Canvas, owner) || object.Equals(current.Canvas, topology.OperandB) || current.LastEdge.IsSelected)
              {
                if (current.IsModified)
                {
                  switched = TryGetFreeDirection(current.Parent, ref direction);
                  if (switched) break;
                  // Going forward, the trace only ends here once it holds more than the starting
                  // point; otherwise the walk goes on along this ring.
                  if (ring.Nodes.Count > 1) return;
                }
              }
              current.LastEdge.IsSelected = true;
              if (current.LastEdge.Next != null)
                current.LastEdge.Next.IsSelected = true;
              current = current.Next;
            }
          }

          // Reached an end or a switch point; only a linked vertex allows continuing, via its
          // partner.
          if (!current.IsModified) break;
          current = current.Parent;

          // After a switch the partner itself is not appended; the walk steps past it along the
          // chosen direction, flagging that edge first.
          if (switched)
          {
            if (direction == Traversal.WalkMode.Forward)
            {
              current.LastEdge.IsSelected = true;
              if (current.LastEdge.Next != null)
                current.LastEdge.Next.IsSelected = true;
              current = current.Next;
            }
            else
            {
              current.FirstEdge.IsSelected = true;
              if (current.FirstEdge.Next != null)
                current.FirstEdge.Next.IsSelected = true;
              current = current.Previous;
            }
            switched = false;
          }
          else if (object.Equals(current, current.Previous))
          {
            // The partner starts an open chain, so only forward is possible; an already used
            // outgoing edge ends the trace.
            direction = Traversal.WalkMode.Forward;
            if (current.LastEdge.IsSelected) break;
            current.LastEdge.IsSelected = true;
            if (current.LastEdge.Next != null)
              current.LastEdge.Next.IsSelected = true;
            current = current.Next;
          }
          else if (object.Equals(current, current.Next))
          {
            direction = Traversal.WalkMode.Backward;
            if (current.FirstEdge.IsSelected) break;
            current.FirstEdge.IsSelected = true;
            if (current.FirstEdge.Next != null)
              current.FirstEdge.Next.IsSelected = true;
            current = current.Previous;
          }
          else
          {
            // The partner is in the middle of its ring, so any unused edge is taken, forward
            // first; with none left the trace ends.
            if (!TryGetFreeDirection(current, ref direction)) break;
            if (direction == Traversal.WalkMode.Forward)
            {
              current.LastEdge.IsSelected = true;
              if (current.LastEdge.Next != null)
                current.LastEdge.Next.IsSelected = true;
              current = current.Next;
            }
            else
            {
              current.FirstEdge.IsSelected = true;
              if (current.FirstEdge.Next != null)
                current.FirstEdge.Next.IsSelected = true;
              current = current.Previous;
            }
            switched = false;
          }
        }
      }

      /// <summary>
      /// Prefers the outgoing edge (Forward), then the incoming one (Backward), and returns false
      /// when both are missing or already selected, leaving direction unchanged.
      /// </summary>
      private static bool TryGetFreeDirection(Points.ColumnInfo node, ref Traversal.WalkMode direction)
      {
        if (node.LastEdge != null && !node.LastEdge.IsSelected)
        {
          direction = Traversal.WalkMode.Forward;
          return true;
        }
        if (node.FirstEdge != null && !node.FirstEdge.IsSelected)
        {
          direction = Traversal.WalkMode.Backward;
          return true;
        }
        return false;
      }

    #endregion //Methods
  }
}
