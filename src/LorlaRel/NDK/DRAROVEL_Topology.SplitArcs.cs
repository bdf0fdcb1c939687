/*
 * Builds reversed, X-shifted copies of OperandB's rings and, wherever a copied vertex is linked
 * through Parent to a node in one of OperandA's rings, splices a new node into that OperandA ring
 * next to its partner. SplitArcs turns each OperandB ring into one closed chain of its original
 * nodes followed by the reversed copies. RebuildRing builds a single new reversed ring and adds it
 * to OperandB. Every new edge is a LayerItem registered in self.Edges, and Outline and Fill marks
 * record the kind of edge on each side of a node. The code relies on the CurrentIndex cursors of
 * both operands: each search over OperandA leaves its cursor on the ring where the partner was
 * found, and the later insert into CurrentRing depends on that.
 */
using System;
using LorlaRel.NDK.Units;
using Borland.Vcl;
using App.Links;
using ArcShapes;
using Collections;
using Edges;
using Geometry;
using Marks;
using MatrixModels;
using Points;
using Relations;

namespace LorlaRel.NDK
{
#region DRAROVEL_Topology
    public partial class DRAROVEL_Topology : IDisposable
    {
#region INNER

        /// <summary>
        /// For every OperandB ring, walks the nodes from last to first and creates one copy per
        /// node. Each copy is joined to its neighbours by new LayerItems: a layer's Session is the
        /// node it leaves and its Node is the node it reaches. The last original node leads into
        /// the copy chain, and the final copy closes back onto the first original node. Copies
        /// whose source is linked to OperandA get split points in OperandA's rings through
        /// AddSplitPoint.
        /// </summary>
        private static void SplitArcs(ref ArcShapeSet arcs, DRAROVEL_Topology self)
        {
            LinkSet links = default(LinkSet);
            ColumnInfo vertex;
            ColumnInfo first;
            ColumnInfo last;
            ColumnInfo prior;
            ColumnInfo origin;
            EdgeRelation relation;
            int found;
            int ring;
            int rings;
            int index;
            int count;
            int part;
            // The ring count is read once, so rings that OperandB gains while this runs are not
            // visited.
            int parts = (self.OperandB as Shape).RingCount;

            for (part = 0; part < parts; part++)
            {
                (self.OperandB as Shape).CurrentIndex = part;
                count = (self.OperandB as Shape).CurrentRing.Nodes.Count;
                // Reading Nodes[0] and Nodes[count - 1] assumes every ring has at least one node.
                // Forcing these two marks to Shared matches the Shared layers that join the copy
                // chain at both ends.
                first = (self.OperandB as Shape).CurrentRing.Nodes[0] as ColumnInfo;
                first.Outline = EdgeKind.Shared;
                last = (self.OperandB as Shape).CurrentRing.Nodes[count - 1] as ColumnInfo;
                last.Fill = EdgeKind.Shared;

                // This opening layer runs from the last original node to the first copy. Its Node
                // is filled in at the first step of the inner loop.
                arcs.Layers = new LayerItem();
                self.Edges.Add(arcs.Layers);
                arcs.Layers.Shape = EdgeKind.Shared;
                arcs.Layers.Next = null;
                arcs.Layers.Session = last;
                last.LastEdge = arcs.Layers;
                prior = last;

                // Copies are appended to the same Nodes list at the end, so walking downward from
                // the starting count never reaches them and the indices of original nodes stay
                // valid.
                for (index = count - 1; index >= 0; index--)
                {
                    vertex = (self.OperandB as Shape).CurrentRing.Nodes[index] as ColumnInfo;
                    // The new copy takes its incoming edge from the previous layer and also copies
                    // that layer's Shape into Outline. Then the previous node's Next is pointed at
                    // it.
                    links.Next = new ColumnInfo();
                    links.Next.FirstEdge = arcs.Layers;
                    links.Next.Outline = arcs.Layers.Shape;
                    arcs.Layers.Node = links.Next;
                    prior.Next = links.Next;

                    arcs.Layers = new LayerItem();
                    self.Edges.Add(arcs.Layers);
                    // The last copy gets a Shared layer because that layer closes onto the first
                    // original node, whose Outline was forced to Shared above. Every other copy's
                    // outgoing layer keeps its source vertex's Outline kind.
                    if (index == 0)
                    {
                        arcs.Layers.Shape = EdgeKind.Shared;
                    }
                    else
                    {
                        arcs.Layers.Shape = vertex.Outline;
                    }

                    arcs.Layers.Next = null;
                    arcs.Layers.Session = links.Next;
                    links.Next.LastEdge = arcs.Layers;
                    links.Next.Fill = arcs.Layers.Shape;
                    (self.OperandB as Shape).CurrentRing.Nodes.Add(links.Next);
                    links.Next.Canvas = vertex.Canvas;
                    links.Next.Previous = prior;
                    links.Next.IsModified = vertex.IsModified;
                    links.Next.EndPoint = vertex.EndPoint;
                    links.Next.EndPoint3D = vertex.EndPoint3D;
                    links.Next.StartPoint = vertex.StartPoint;
                    links.Next.StartPoint3D = vertex.StartPoint3D;
                    // The copy is pushed along X by OffsetScale times 10000. For example, with
                    // OffsetScale 0.5 a StartPoint X of 120 becomes 5120, and StartPoint3D.X
                    // follows the 2D value.
                    links.Next.StartPoint.X = links.Next.StartPoint.X + self.OffsetScale * 10000d;
                    links.Next.StartPoint3D.X = links.Next.StartPoint.X;

                    // Only vertices flagged as modified have a Parent partner in OperandA that may
                    // need a split point.
                    if (vertex.IsModified)
                    {
                        // When the partner's Parent is the vertex itself, the two form a mutual
                        // pair and are handled in a single pass. Otherwise the Parent chain is
                        // followed in the branch below.
                        if (object.Equals(vertex, vertex.Parent.Parent))
                        {
                            found = 0;
                            links.Current = vertex.Parent;
                            // Searches every OperandA ring for the partner. The break leaves
                            // OperandA's CurrentIndex on the matching ring, and the Insert calls
                            // below use that CurrentRing.
                            rings = (self.OperandA as Shape).RingCount;
                            for (ring = 0; ring < rings; ring++)
                            {
                                (self.OperandA as Shape).CurrentIndex = ring;
                                found = (self.OperandA as Shape).CurrentRing.Nodes.IndexOf(links.Current);
                                if (found >= 0)
                                {
                                    break;
                                }
                            }

                            // If the partner is in no OperandA ring, the link is dropped by
                            // clearing the vertex's flag and Parent, and no split point is made.
                            if (found < 0)
                            {
                                prior = links.Next;
                                vertex.IsModified = false;
                                vertex.Parent = null;
                            }
                            else if ((vertex.Fill == EdgeKind.Crossing) && ((vertex.Outline == EdgeKind.Shared) || (vertex.Outline == EdgeKind.Leading) || (vertex.Outline == EdgeKind.Trailing)))
                            {
                                // INSERT BEFORE MIDDLE ITEM
                                AddSplitPoint(self, ref links);
                                // The new node is spliced in before the partner. The partner's old
                                // Previous is read here before it is overwritten, so changing the
                                // order of these four assignments would break the ring.
                                links.Current.Previous.Next = links.Previous;
                                links.Previous.Previous = links.Current.Previous;
                                links.Previous.Next = links.Current;
                                links.Current.Previous = links.Previous;
                                links.Current.Outline = EdgeKind.Crossing;
                                links.Previous.Fill = EdgeKind.Crossing;
                                (self.OperandA as Shape).CurrentRing.Nodes.Insert(found, links.Previous);
                            }
                            else if ((vertex.Outline == EdgeKind.Crossing) && ((vertex.Fill == EdgeKind.Shared) || (vertex.Fill == EdgeKind.Leading) || (vertex.Fill == EdgeKind.Trailing)))
                            {
                                // INSERT AFTER MIDDLE ITEM
                                AddSplitPoint(self, ref links);
                                // The new node is spliced in after the partner. The partner's old
                                // Next must be rewired before the partner's own Next is changed.
                                links.Previous.Previous = links.Current;
                                links.Previous.Next = links.Current.Next;
                                links.Current.Next.Previous = links.Previous;
                                links.Current.Next = links.Previous;
                                links.Current.Fill = EdgeKind.Crossing;
                                links.Previous.Outline = EdgeKind.Crossing;
                                // When the partner is the last entry of the list, the new node is
                                // appended; otherwise it is inserted just after the partner's
                                // index.
                                if (found == (self.OperandA as Shape).CurrentRing.Nodes.Count - 1)
                                {
                                    (self.OperandA as Shape).CurrentRing.Nodes.Add(links.Previous);
                                }
                                else
                                {
                                    (self.OperandA as Shape).CurrentRing.Nodes.Insert(found + 1, links.Previous);
                                }
                            }
                            else if ((vertex.Outline == EdgeKind.Crossing) && (vertex.Fill == EdgeKind.Crossing))
                            {
                                // MARK_USED ALSO
                                links.Next.IsModified = false;
                                // When both sides are Crossing, no node is inserted, and the copy,
                                // the vertex and its partner all lose their modified flag.
                                vertex.IsModified = false;
                                vertex.Parent.IsModified = false;
                            }
                            else
                            {
                                // In every other mark combination the partner is left as it is,
                                // and only the copy is unflagged.
                                links.Next.IsModified = false;
                            }
                        }
                        else
                        {
                            // Follows the Parent chain starting at this vertex. Each step may add
                            // a split point for the current partner, and the walk stops on a
                            // missing partner, on a non-crossing relation, or once the chain leads
                            // back to the origin.
                            origin = vertex;
                            while (true)
                            {
                                found = 0;
                                links.Current = vertex.Parent;
                                rings = (self.OperandA as Shape).RingCount;
                                for (ring = 0; ring < rings; ring++)
                                {
                                    (self.OperandA as Shape).CurrentIndex = ring;
                                    found = (self.OperandA as Shape).CurrentRing.Nodes.IndexOf(links.Current);
                                    if (found >= 0)
                                    {
                                        break;
                                    }
                                }

                                // A partner missing from OperandA ends the walk and drops the
                                // vertex's link, as in the mutual case.
                                if (found < 0)
                                {
                                    prior = links.Next;
                                    vertex.IsModified = false;
                                    vertex.Parent = null;
                                    break;
                                }

                                // ClassifyRelation compares the partner with the origin on the
                                // ring where the partner was found. Its result chooses whether the
                                // split point goes before or after the partner.
                                relation = (self.OperandA as Shape).CurrentRing.ClassifyRelation(links.Current, origin);
                                if (relation == EdgeRelation.CrossBefore)
                                {
                                    // INSERT BEFORE MIDDLE ITEM
                                    AddSplitPoint(self, ref links);
                                    links.Current.Previous.Next = links.Previous;
                                    links.Previous.Previous = links.Current.Previous;
                                    links.Previous.Next = links.Current;
                                    links.Current.Previous = links.Previous;
                                    links.Current.Outline = EdgeKind.Crossing;
                                    links.Previous.Fill = EdgeKind.Crossing;
                                    (self.OperandA as Shape).CurrentRing.Nodes.Insert(found, links.Previous);
                                }
                                else if (relation == EdgeRelation.CrossAfter)
                                {
                                    // INSERT AFTER MIDDLE ITEM
                                    AddSplitPoint(self, ref links);
                                    links.Previous.Previous = links.Current;
                                    links.Previous.Next = links.Current.Next;
                                    links.Current.Next.Previous = links.Previous;
                                    links.Current.Next = links.Previous;
                                    links.Current.Fill = EdgeKind.Crossing;
                                    links.Previous.Outline = EdgeKind.Crossing;
                                    if (found == (self.OperandA as Shape).CurrentRing.Nodes.Count - 1)
                                    {
                                        (self.OperandA as Shape).CurrentRing.Nodes.Add(links.Previous);
                                    }
                                    else
                                    {
                                        (self.OperandA as Shape).CurrentRing.Nodes.Insert(found + 1, links.Previous);
                                    }
                                }
                                else
                                {
                                    // A relation that is neither CrossBefore nor CrossAfter ends
                                    // the walk. If the origin is Crossing on both sides, the flags
                                    // of the copy, the vertex and the partner are all cleared.
                                    if ((origin.Outline == EdgeKind.Crossing) && (origin.Fill == EdgeKind.Crossing))
                                    {
                                        links.Next.IsModified = false;
                                        vertex.IsModified = false;
                                        vertex.Parent.IsModified = false;
                                        break;
                                    }

                                    links.Next.IsModified = false;
                                    break;
                                }

                                // When the partner's Parent is the origin, the chain has come full
                                // circle and the walk stops after that insertion.
                                if (object.Equals(links.Current.Parent, origin))
                                {
                                    break;
                                }

                                // Every AddSplitPoint call in this walk pairs with the same copy,
                                // links.Next, because only vertex moves along the chain.
                                vertex = vertex.Parent;
                            }
                        }
                    }

                    // The next copy links back to this one through prior.
                    prior = links.Next;
                }

                // Closes the chain: the final layer and the last copy, which is the copy of node
                // 0, lead back to the first original node. Its FirstEdge is replaced by that
                // layer.
                arcs.Layers.Node = first;
                prior.Next = first;
                first.Previous = prior;
                first.FirstEdge = arcs.Layers;
            }
        }


        /// <summary>
        /// Creates a split node that takes its Canvas from the OperandA partner in links.Current
        /// and its points from the copy in links.Next. It then passes the copy and the new node to
        /// LinkHalfEdges. The caller splices links.Previous into the partner's ring.
        /// </summary>
        private static void AddSplitPoint(DRAROVEL_Topology self, ref LinkSet links)
        {
            links.Previous = new ColumnInfo();
            links.Previous.Canvas = links.Current.Canvas;
            links.Previous.EndPoint = links.Next.EndPoint;
            links.Previous.EndPoint3D = links.Next.EndPoint3D;
            links.Previous.StartPoint = links.Next.StartPoint;
            links.Previous.StartPoint3D = links.Next.StartPoint3D;
            // The new node starts flagged as modified.
            links.Previous.IsModified = true;
            LinkHalfEdges(self, links.Next, links.Previous);
        }


        /// <summary>
        /// Builds one new ring by walking OperandB's current ring through Previous pointers from
        /// its first node, making one X-shifted copy per vertex. Where a vertex is linked to
        /// OperandA, a mirror point is added next to its partner. The marks are then reset, and the
        /// new ring is added to OperandB with its SignedArea negated.
        /// </summary>
        private static void RebuildRing(ref ArcShapeSet arcs, DRAROVEL_Topology self)
        {
            (self.OperandB as Shape).CurrentIndex = 0;
            MatrixState state = default(MatrixState);
            ColumnInfo vertex;
            ColumnInfo first;
            ColumnInfo prior;
            ColumnInfo head;
            LayerItem previousLayer;
            int found;
            int ring;
            int rings;
            // The node count only sets the starting capacity of the new ring's list.
            int vertices = (self.OperandB as Shape).CurrentRing.Nodes.Count;
            ElementMode mode = new ElementMode();
            mode.Nodes.Capacity = vertices;
            first = (self.OperandB as Shape).CurrentRing.Nodes[0] as ColumnInfo;
            vertex = first;
            prior = null;
            head = null;
            previousLayer = null;
            // This is a do-while, so it runs at least once, which sets head and state.Row2 before
            // the ring is closed below.
            do
            {
                arcs.Layers = new LayerItem();
                self.Edges.Add(arcs.Layers);
                // Leading on the source becomes a Trailing layer. Trailing resets the source's
                // Outline to Shared and produces a Shared layer. Any other kind is copied
                // unchanged.
                if (vertex.Outline == EdgeKind.Leading)
                {
                    arcs.Layers.Shape = EdgeKind.Trailing;
                }
                else if (vertex.Outline == EdgeKind.Trailing)
                {
                    vertex.Outline = EdgeKind.Shared;
                    arcs.Layers.Shape = EdgeKind.Shared;
                }
                else
                {
                    arcs.Layers.Shape = vertex.Outline;
                }

                state.Row2 = new ColumnInfo();
                state.Row2.LastEdge = arcs.Layers;
                state.Row2.Fill = arcs.Layers.Shape;
                arcs.Layers.Session = state.Row2;
                // Every node after the first takes its incoming edge and Outline from the previous
                // layer. The first node becomes head, and its incoming edge is set when the ring
                // closes.
                if (prior != null)
                {
                    prior.Next = state.Row2;
                    previousLayer.Node = state.Row2;
                    state.Row2.Outline = previousLayer.Shape;
                    state.Row2.Previous = prior;
                    state.Row2.FirstEdge = previousLayer;
                }
                else
                {
                    head = state.Row2;
                }

                arcs.Layers.Next = null;
                mode.Nodes.Add(state.Row2);
                state.Row2.Canvas = vertex.Canvas;
                state.Row2.IsModified = vertex.IsModified;
                state.Row2.EndPoint = vertex.EndPoint;
                state.Row2.EndPoint3D = vertex.EndPoint3D;
                state.Row2.StartPoint = vertex.StartPoint;
                state.Row2.StartPoint3D = vertex.StartPoint3D;
                // The same shift as in SplitArcs applies: X grows by OffsetScale times 10000.
                state.Row2.StartPoint.X = state.Row2.StartPoint.X + self.OffsetScale * 10000d;
                state.Row2.StartPoint3D.X = state.Row2.StartPoint.X;

                if (vertex.IsModified)
                {
                    found = 0;
                    state.Row1 = vertex.Parent;
                    rings = (self.OperandA as Shape).RingCount;
                    for (ring = 0; ring < rings; ring++)
                    {
                        (self.OperandA as Shape).CurrentIndex = ring;
                        found = (self.OperandA as Shape).CurrentRing.Nodes.IndexOf(state.Row1);
                        if (found >= 0)
                        {
                            break;
                        }
                    }

                    // With no partner found, the link is dropped and the walk advances at once.
                    // The continue jumps to the loop condition and skips the Nodes[0] check below.
                    if (found < 0)
                    {
                        prior = state.Row2;
                        vertex.IsModified = false;
                        vertex.Parent = null;
                        previousLayer = arcs.Layers;
                        vertex = vertex.Previous;
                        continue;
                    }

                    // Fill Crossing with any other Outline, or Fill Leading with Shared Outline,
                    // places the mirror point before the partner. The reverse pairing places it
                    // after the partner.
                    if (((vertex.Fill == EdgeKind.Crossing) && (vertex.Outline != EdgeKind.Crossing)) || ((vertex.Fill == EdgeKind.Leading) && (vertex.Outline == EdgeKind.Shared)))
                    {
                        // INSERT BEFORE MIDDLE ITEM
                        AddMirrorPoint(self, ref state);
                        state.Row0.Previous = state.Row1.Previous;
                        state.Row0.Next = state.Row1;
                        state.Row1.Previous.Next = state.Row0;
                        state.Row1.Previous = state.Row0;
                        state.Row1.Outline = EdgeKind.Crossing;
                        state.Row0.Fill = EdgeKind.Crossing;
                        // The new node takes over the partner's incoming edge, and that edge's
                        // Node is repointed to it. This keeps each edge attached to exactly one
                        // node.
                        state.Row0.FirstEdge = state.Row1.FirstEdge;
                        state.Row0.FirstEdge.Node = state.Row0;
                        state.Row1.FirstEdge = null;
                        (self.OperandA as Shape).CurrentRing.Nodes.Insert(found, state.Row0);
                    }
                    else if (((vertex.Outline == EdgeKind.Crossing) && (vertex.Fill != EdgeKind.Crossing)) || ((vertex.Outline == EdgeKind.Leading) && (vertex.Fill == EdgeKind.Shared)))
                    {
                        // INSERT AFTER MIDDLE ITEM
                        AddMirrorPoint(self, ref state);
                        // Links the new node in after the partner. The partner's old Next is
                        // rewired before the partner's Next changes.
                        state.Row0.Previous = state.Row1;
                        state.Row0.Next = state.Row1.Next;
                        state.Row1.Next.Previous = state.Row0;
                        state.Row1.Next = state.Row0;
                        // The partner's outgoing edge moves to the new node, and the edge's
                        // Session follows it.
                        state.Row0.LastEdge = state.Row1.LastEdge;
                        state.Row0.LastEdge.Session = state.Row0;
                        state.Row1.LastEdge = null;
                        state.Row1.Fill = EdgeKind.Crossing;
                        state.Row0.Outline = EdgeKind.Crossing;
                        if (found == (self.OperandA as Shape).CurrentRing.Nodes.Count - 1)
                        {
                            (self.OperandA as Shape).CurrentRing.Nodes.Add(state.Row0);
                        }
                        else
                        {
                            (self.OperandA as Shape).CurrentRing.Nodes.Insert(found + 1, state.Row0);
                        }
                    }
                    else if ((vertex.Outline == EdgeKind.Crossing) && (vertex.Fill == EdgeKind.Crossing))
                    {
                        // MARK_USED ALSO
                        state.Row2.IsModified = false;
                        // With Crossing on both sides, no node is inserted and the flags are
                        // cleared. Any other combination leaves the copy's flag as it was taken
                        // from the source.
                        vertex.IsModified = false;
                        vertex.Parent.IsModified = false;
                    }
                }

                prior = state.Row2;
                previousLayer = arcs.Layers;
                vertex = vertex.Previous;
                // The walk stops after visiting the node before Nodes[0], so each source vertex is
                // copied once. A single-node ring yields a single-node copy.
                if (object.Equals(vertex, (self.OperandB as Shape).CurrentRing.Nodes[0] as ColumnInfo))
                {
                    break;
                }
            }
            while (!object.Equals(vertex, first));

            // Closes the new ring: the last layer leads to head, and head's Outline takes that
            // layer's Shape.
            arcs.Layers.Node = head;
            state.Row2.Next = head;
            head.Previous = state.Row2;
            head.FirstEdge = arcs.Layers;
            head.Outline = arcs.Layers.Shape;
            // ResetMarks runs before the new ring is added to OperandB.
            ResetMarks(self);
            (self.OperandB as Shape).AddRing(mode);
            // The copy runs through the source in reverse, so its SignedArea is the negation of
            // the ring OperandB reports as current once AddRing has returned. That same ring
            // becomes the copy's Parent.
            mode.SignedArea = -(self.OperandB as Shape).CurrentRing.SignedArea;
            mode.Parent = (self.OperandB as Shape).CurrentRing;
        }


        /// <summary>
        /// Creates the mirror node with the partner's Canvas (Row1) and the copy's points (Row2).
        /// It then passes the copy and the new node to LinkHalfEdges, and the caller splices Row0
        /// into the partner's ring.
        /// </summary>
        private static void AddMirrorPoint(DRAROVEL_Topology self, ref MatrixState state)
        {
            state.Row0 = new ColumnInfo();
            state.Row0.Canvas = state.Row1.Canvas;
            state.Row0.EndPoint = state.Row2.EndPoint;
            state.Row0.EndPoint3D = state.Row2.EndPoint3D;
            state.Row0.StartPoint = state.Row2.StartPoint;
            state.Row0.StartPoint3D = state.Row2.StartPoint3D;
            state.Row0.IsModified = true;
            LinkHalfEdges(self, state.Row2, state.Row0);
        }


        /// <summary>
        /// For each OperandA ring, walks Previous pointers from Nodes[0] back to that node. Nodes
        /// added by splicing are reached because their Previous links were set when they were
        /// spliced in.
        /// </summary>
        private static void ResetMarks(DRAROVEL_Topology self)
        {
            ColumnInfo vertex;
            ColumnInfo start;
            int ring;
            int rings = (self.OperandA as Shape).ringCount;

            for (ring = 0; ring < rings; ring++)
            {
                (self.OperandA as Shape).CurrentIndex = ring;
                vertex = (self.OperandA as Shape).CurrentRing.Nodes[0] as ColumnInfo;
                start = vertex;
                do
                {
                    // Nodes marked Leading or Trailing on the Outline side keep both marks. Other
                    // nodes become Shared on each side that has an edge attached, and so does
                    // their incoming edge.
                    if ((vertex.Outline != EdgeKind.Leading) && (vertex.Outline != EdgeKind.Trailing))
                    {
                        if (vertex.LastEdge != null)
                        {
                            vertex.Fill = EdgeKind.Shared;
                        }

                        if (vertex.FirstEdge != null)
                        {
                            vertex.Outline = EdgeKind.Shared;
                            vertex.FirstEdge.Shape = EdgeKind.Shared;
                        }
                    }

                    // The walk assumes the Previous pointers form a closed loop back to the
                    // starting node.
                    vertex = vertex.Previous;
                }
                while (!object.Equals(vertex, start));
            }
        }


        /// <summary>
        /// Calls ReleaseArcs on each group in Groups, from last to first, with CurrentGroup set to
        /// the group being released. Then Groups itself is passed to FreeObject.
        /// </summary>
        private static void ReleaseLists(DRAROVEL_Topology self)
        {
            int index = self.Groups.Count - 1;
            while (index >= 0)
            {
                self.CurrentGroup = self.Groups[index] as TList;
                self.ReleaseArcs(self.CurrentGroup);
                index--;
            }

            // A ref argument must match the parameter type exactly, so Groups goes through an
            // object local. The result is cast back with as, which gives null if it is not a
            // TList.
            object groups = self.Groups;
            GisDefs.FreeObject(ref groups);
            self.Groups = groups as TList;
        }

#endregion
    }
#endregion
}
