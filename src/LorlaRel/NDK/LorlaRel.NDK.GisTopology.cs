/*
 * Computes boolean combinations (intersection, difference, symmetrical difference and, for some
 * inputs, union) between pairs of shapes: ring shapes with ring shapes, an arc with a polygon, two
 * arcs, and points with a polygon. The routines work through shared instance state. The operands
 * go into OperandA and OperandB, the operation into CombineType, and edge data into Edges or
 * Groups. After that NodeIntersectingLines splits the operands at their crossings. Ring-based
 * routines then select edges and walk the unselected ones into ElementMode rings gathered in an
 * internal Shape, while the arc and point routines write kept pieces straight into a new locked
 * DRAROVEL_Shape. Because those fields are shared, two combinations must not run on one instance
 * at the same time, and a result with no content is passed to Units.GisDefs.FreeObject instead of
 * being returned filled.
 */
namespace LorlaRel.NDK
{
    using System;
    using Borland.Delphi;
    using System.Drawing;
    using System.Windows.Forms;
    using Borland.Vcl;
    using Collections;
    using Points;
    using Geometry;
    using Edges;
    using Marks;
    using Traversal;

    public partial class DRAROVEL_Topology : System.IDisposable
    {
        /// <summary>
        /// Combines two internal ring shapes by combineType and returns a new Shape holding the
        /// output rings, or null when the work is aborted. It also returns null when no ring
        /// survives, after the empty result has gone through FreeObject. The current OperandA and
        /// OperandB are saved first and restored on every exit path, so the caller's operands are
        /// unchanged afterwards. The steps run in a fixed order: node the crossings, build edges in
        /// both directions, group nodes, compute arc angles and sort each group, and only then walk
        /// the edges into rings.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal object CombineRings([System.Runtime.InteropServices.In] object first, [System.Runtime.InteropServices.In] object second, [System.Runtime.InteropServices.In] DRAROVEL_TopologyCombineType combineType)
        {
            int index;

            LayerItem edge;

            int groupIndex;

            int lastIndex;

            object result;

            ElementMode ring;

            int direction;

            object savedA;

            object savedB;

            // direction is passed by ref to IsArcSelected, so it needs a value before the first
            // call.
            direction = default;
            savedA = this.OperandA;
            savedB = this.OperandB;
            this.OperandA = first;
            this.OperandB = second;
            result = null;
            // An abort here happens before any edges exist, so only the operands need restoring
            // before returning the still-null result.
            this.NodeIntersectingLines();
            if (this.IsAborted)
            {
                this.OperandA = savedA;
                this.OperandB = savedB;
                return result;
            }

            // Edges are built from A against B and then from B against A. Every abort after the
            // first pass must also call FreeEdgeLinks, because edge links may already have been
            // created.
            this.BuildEdges(this.OperandA, this.OperandB);
            if (this.IsAborted)
            {
                FreeEdgeLinks(this);
                this.OperandA = savedA;
                this.OperandB = savedB;
                return result;
            }

            this.BuildEdges(this.OperandB, this.OperandA);
            if (this.IsAborted)
            {
                FreeEdgeLinks(this);
                this.OperandA = savedA;
                this.OperandB = savedB;
                return result;
            }

            // The result Shape is created only after both edge passes succeed, so none of the
            // abort exits above has anything to free besides edge links.
            result = new Shape();
            this.CombineType = combineType;
            // Groups holds one TList per node group, filled from both operands. It lives only for
            // the rest of this call and is released and freed below.
            this.Groups = new Borland.Vcl.TList();
            this.BuildNodeGroups(this.OperandA);
            this.BuildNodeGroups(this.OperandB);
            {
                int startIndex;

                startIndex = 0;
                // The loop bound is raised by one so the do-while visits indexes 0 to Count-1
                // inclusive. For example, with Count 3, lastIndex becomes 3 and the body runs for
                // 0, 1 and 2. The guard skips the loop when Groups is empty.
                lastIndex = this.Groups.Count - 1;
                index = startIndex;
                if (lastIndex >= index)
                {
                    lastIndex++;
                    do
                    {
                        // Arc angles are computed for every group before any group is sorted,
                        // since the sorting loop runs separately after this one.
                        this.ComputeArcAngles(this.Groups[index] as Borland.Vcl.TList);
                        index++;
                    }
                    while (index != lastIndex);
                }
            }

            {
                int startIndex;

                int lastGroup;

                startIndex = 0;
                lastGroup = this.Groups.Count - 1;
                index = startIndex;
                if (lastGroup >= index)
                {
                    lastGroup++;
                    do
                    {
                        (this.Groups[index] as Borland.Vcl.TList).Sort(new Borland.Vcl.TListSortCompare(Units.GisTopology.CompareByOrderKey));
                        index++;
                    }
                    while (index != lastGroup);
                }
            }

            // MergedRing keeps the merge of both operands while the edges are walked. It is
            // cleared and freed once the walk ends.
            this.MergedRing = (this.OperandA as Shape).Merge(this.OperandB as Shape);
            // ring gathers the vertices of one output ring. It is reset and reused when rejected,
            // and replaced by a new object only when it is added to the result.
            ring = new ElementMode();
            {
                int startIndex;

                int lastEdge;

                Shape combined;

                startIndex = 0;
                lastEdge = this.Edges.Count - 1;
                index = startIndex;
                if (lastEdge >= index)
                {
                    lastEdge++;
                    do
                    {
                        edge = this.Edges[index] as LayerItem;
                        // Edges already marked IsSelected are skipped. For the others,
                        // IsArcSelected decides whether the edge starts an output ring and reports
                        // the walk direction through direction.
                        if (!edge.IsSelected)
                        {
                            if (this.IsArcSelected(edge, ref direction))
                            {
                                // With direction 0 the vertices are gathered starting from
                                // edge.Session. With any other value they start from edge.Node,
                                // and direction is passed along in both cases.
                                if (direction == 0)
                                {
                                    this.AppendRingVertices(edge.Session, direction, ring);
                                }
                                else
                                {
                                    this.AppendRingVertices(edge.Node, direction, ring);
                                }
                            }

                            // The size checks run after every unselected edge, whether or not
                            // vertices were appended. A ring with fewer than three vertices is
                            // reset for the next edge.
                            if (ring.Nodes.Count >= 3)
                            {
                                // The absolute signed area must exceed Tolerance, so thin slivers
                                // are dropped. For example, a triangle with signed area -0.0004
                                // against a tolerance of 0.001 is reset, not kept.
                                if (Math.Abs(ring.SignedArea) > this.Tolerance)
                                {
                                    // The first accepted ring sets the result's extent outright.
                                    // Each later ring widens only the sides it exceeds. For
                                    // example, an extent with X from 0 to 10 and a ring with X
                                    // from -2 to 5 gives XMin -2 while XMax stays 10.
                                    if ((result as Shape).RingCount == 0)
                                    {
                                        (result as Shape).extent = ring.Bounds;
                                    }
                                    else
                                    {
                                        combined = result as Shape;
                                        if (combined.Extent.XMin > ring.Bounds.XMin)
                                        {
                                            combined.extent.XMin = ring.Bounds.XMin;
                                        }

                                        if (combined.Extent.XMax < ring.Bounds.XMax)
                                        {
                                            combined.extent.XMax = ring.Bounds.XMax;
                                        }

                                        if (combined.Extent.YMin > ring.Bounds.YMin)
                                        {
                                            combined.extent.YMin = ring.Bounds.YMin;
                                        }

                                        if (combined.Extent.YMax < ring.Bounds.YMax)
                                        {
                                            combined.extent.YMax = ring.Bounds.YMax;
                                        }
                                    }

                                    // After the ring is added to the result, a new ElementMode is
                                    // started, because the added object remains part of the
                                    // result.
                                    ring.SetSide(result as Shape);
                                    (result as Shape).AddRing(ring);
                                    ring = new ElementMode();
                                }
                                else
                                {
                                    ring.Reset();
                                }
                            }
                            else
                            {
                                ring.Reset();
                            }
                        }

                        index++;
                    }
                    while (index != lastEdge);
                }
            }

            // Groups are released from last to first. CurrentGroup is set before each ReleaseArcs
            // call, so ReleaseArcs sees the group being released.
            groupIndex = this.Groups.Count - 1;
            if (groupIndex >= 0)
            {
                do
                {
                    this.CurrentGroup = this.Groups[groupIndex] as Borland.Vcl.TList;
                    this.ReleaseArcs(this.CurrentGroup);
                    groupIndex--;
                }
                while (groupIndex != -1);
            }

            {
                object groupsObject;

                groupsObject = this.Groups;
                // FreeObject takes the object by ref, and the value it leaves is written back into
                // the field.
                Units.GisDefs.FreeObject(ref groupsObject);
                this.Groups = groupsObject as Borland.Vcl.TList;
            }

            (this.MergedRing as Shape).Clear();
            {
                object mergedObject;

                mergedObject = this.MergedRing;
                Units.GisDefs.FreeObject(ref mergedObject);
                this.MergedRing = mergedObject;
            }

            // The trailing ring object is freed here only when it holds no vertices.
            if (ring.Nodes.Count == 0)
            {
                {
                    object ringObject;

                    ringObject = ring;
                    Units.GisDefs.FreeObject(ref ringObject);
                    ring = ringObject as ElementMode;
                }
            }

            // Edge links are released before the result is checked, on both the empty and the
            // non-empty path.
            FreeEdgeLinks(this);
            // A result with no rings is freed. Otherwise it is flagged as clipping output and
            // given OperandA's tolerance and snap tolerance. Its rings are then sorted with
            // CompareByAbsoluteValue, and they are reoriented only when Normalize is set.
            if ((result as Shape).RingCount == 0)
            {
                {
                    object resultObject;

                    resultObject = result;
                    Units.GisDefs.FreeObject(ref resultObject);
                    result = resultObject;
                }
            }
            else
            {
                (result as Shape).isClipping = true;
                (result as Shape).tolerance = (this.OperandA as Shape).tolerance;
                (result as Shape).snapTolerance = (this.OperandA as Shape).snapTolerance;
                (result as Shape).rings.Sort(new Borland.Vcl.TListSortCompare(Units.GisTopology.CompareByAbsoluteValue));
                if (this.Normalize)
                {
                    (result as Shape).Reorient();
                }
            }

            // The caller's operands are restored last, after all temporary structures built from
            // the combined ones are gone.
            this.OperandA = savedA;
            this.OperandB = savedB;
            return result;
        }

        /// <summary>
        /// Cuts an arc against a polygon and returns a new arc made of the kept edges, or null.
        /// Intersection keeps edges not classed Outside and difference keeps Outside edges, while
        /// any other combine type keeps nothing, so the empty result is freed. The operand Shapes,
        /// every edge and the Edges list are freed before returning on the main path.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal DRAROVEL_Shape CombineArcWithPolygon([System.Runtime.InteropServices.In] DRAROVEL_ShapeArc arc, [System.Runtime.InteropServices.In] DRAROVEL_ShapePolygon polygon, [System.Runtime.InteropServices.In] DRAROVEL_TopologyCombineType combineType)
        {
            // holder carries the output of the short path taken when the polygon's first part is
            // too small. CopyShapePartsToBuilder fills it by ref.
            App.ShapeHolders.ShapeHolder holder;

            int index;

            int lastIndex;

            bool keep;

            DRAROVEL_Shape result;

            // Only the first part of the polygon is checked: fewer than three points cannot
            // enclose an area. For difference the arc comes back as an unlocked copy of its parts,
            // and every other type gives null.
            if (polygon.GetPartSize(0) < 3) {
                if (combineType == DRAROVEL_TopologyCombineType.gisTopologyCombineTypeDifference)
                {
                    holder.Shape = new DRAROVEL_ShapeArc(
                       null, null, false, 0, null, arc.Dimension);
                    holder.Shape.Lock(DRAROVEL_Lock.gisLockExtent);
                    CopyShapePartsToBuilder(ref holder, arc);
                    holder.Shape.Unlock();
                }
                else
                {
                    holder.Shape = null;
                }

                result = holder.Shape;
                return result;
            }

            // SourceArc and SourceOther are set before UpdateTolerance runs and before the operand
            // Shapes are built from them.
            this.SourceArc = arc;
            this.SourceOther = polygon;
            this.UpdateTolerance();
            this.OperandA = new Shape(
               true, this.SourceArc, this);
            // An arc that yields no points gives null for every combine type, after its operand
            // Shape is freed.
            if ((this.OperandA as Shape)
               .PointCount == 0)
            {
                {
                    object operandAObject;

                    operandAObject = this.OperandA;
                    Units.GisDefs.FreeObject(ref operandAObject);
                    this.OperandA = operandAObject;
                }

                result = null;
                return result;
            }

            // The polygon operand is built with false as the first argument, while the arc operand
            // above uses true.
            this.OperandB = new Shape(
               false, polygon, this);
            // A polygon that yields no points frees both operands. Difference then returns a copy
            // of the arc, and every other type returns null.
            if ((this.OperandB as Shape).PointCount == 0)
            {
                {
                    object operandAObject;

                    operandAObject = this.OperandA;
                    Units.GisDefs.FreeObject(ref operandAObject);
                    this.OperandA = operandAObject;
                }

                {
                    object operandBObject;

                    operandBObject = this.OperandB;
                    Units.GisDefs.FreeObject(ref operandBObject);
                    this.OperandB = operandBObject;
                }

                result = combineType == DRAROVEL_TopologyCombineType.gisTopologyCombineTypeDifference ?
                   (object)arc.CreateCopy() as DRAROVEL_ShapeArc : null;
                return result;
            }

            // The result uses the arc's layer and dimension. A lock level of 2 or more, compared
            // as a byte, is copied from the arc; otherwise gisLockExtent is used. The lock is
            // lifted at the end only if the result is not empty.
            result = new DRAROVEL_ShapeArc(
               null, null, false, 0, arc.Layer, arc.Dimension);
            if ((byte)arc.LockLevel >= 2u)
            {
                result.Lock(arc.LockLevel);
            }
            else
            {
                result.Lock(DRAROVEL_Lock.gisLockExtent);
            }

            this.CombineType = combineType;
            // Only one BuildEdges pass runs here, A against B, unlike the two passes in
            // CombineRings.
            this.NodeIntersectingLines();
            this.BuildEdges(this.OperandA, this.OperandB);
            {
                int startIndex;

                LayerItem edge;

                int partOpen;

                // partOpen is 1 while a part of the result is open, so consecutive kept edges
                // extend one polyline.
                partOpen = 0;
                startIndex = 0;
                lastIndex = this.Edges.Count - 1;
                index = startIndex;
                if (lastIndex >= index)
                {
                    lastIndex++;
                    do
                    {
                        edge = this.Edges[index] as LayerItem;
                        // Edges are visited in list order, and the keep rule depends only on the
                        // edge's Shape class and the combine type.
                        switch (combineType)
                        {
                            default:
                                keep = false;
                                break;
                            case DRAROVEL_TopologyCombineType.gisTopologyCombineTypeIntersection:
                                keep = edge.Shape != EdgeKind.Outside;
                                break;
                            case DRAROVEL_TopologyCombineType.gisTopologyCombineTypeDifference:
                                keep = edge.Shape == EdgeKind.Outside;
                                break;
                        }

                        if (keep)
                        {
                            // A new part starts with the edge's Session start point, and each kept
                            // edge then adds its Node start point. For example, three consecutive
                            // kept edges give one part of four points.
                            if (partOpen == 0)
                            {
                                result.AddPart();
                                result.AddPoint(edge.Session.StartPoint);
                                partOpen = 1;
                            }

                            result.AddPoint(edge.Node.StartPoint);
                            // An edge whose Node links back to itself as Next ends the current
                            // part, so the next kept edge opens a new one. A rejected edge also
                            // ends it.
                            if (object.Equals(
                               edge.Node.Next,
                               edge.Node))
                            {
                                partOpen = 0;
                            }
                        }
                        else
                        {
                            partOpen = 0;
                        }

                        index++;
                    }
                    while (index != lastIndex);
                }
            }

            {
                // The operands are freed first. Then each edge is freed from last to first, and
                // finally the Edges list itself.
                object operandAObject;

                operandAObject = this.OperandA;
                Units.GisDefs.FreeObject(ref operandAObject);
                this.OperandA = operandAObject;
            }

            {
                object operandBObject;

                operandBObject = this.OperandB;
                Units.GisDefs.FreeObject(ref operandBObject);
                this.OperandB = operandBObject;
            }

            {
                int edgeIndex;

                edgeIndex = this.Edges.Count - 1;
                if (edgeIndex >= 0)
                {
                    LayerItem edge;

                    do
                    {
                        edge = this.Edges[edgeIndex] as LayerItem;
                        {
                            object edgeObject;

                            edgeObject = edge;
                            Units.GisDefs.FreeObject(ref edgeObject);
                            edge = edgeObject as LayerItem;
                        }

                        edgeIndex--;
                    }
                    while (edgeIndex != -1);
                }
            }

            {
                object edgesObject;

                edgesObject = this.Edges;
                Units.GisDefs.FreeObject(ref edgesObject);
                this.Edges = edgesObject as Borland.Vcl.TList;
            }

            // An empty result is freed; a non-empty one is unlocked before it is returned.
            if (result.IsEmpty)
            {
                {
                    object resultObject;

                    resultObject = result;
                    Units.GisDefs.FreeObject(ref resultObject);
                    result = resultObject as DRAROVEL_Shape;
                }
            }
            else
            {
                result.Unlock();
            }

            return result;
        }

        /// <summary>
        /// Combines two arcs by combineType and returns a new arc, or null. Degenerate inputs are
        /// answered by copying one of the arcs when the combine type calls for it. All other cases
        /// are converted to internal Shapes, combined by BuildCombinedRings and written back into a
        /// new arc.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal DRAROVEL_Shape CombineArcs([System.Runtime.InteropServices.In] DRAROVEL_ShapeArc first, [System.Runtime.InteropServices.In] DRAROVEL_ShapeArc second, [System.Runtime.InteropServices.In] DRAROVEL_TopologyCombineType combineType)
        {
            // holder.Shape starts as null, so an early exit that copies nothing returns null.
            App.ArcCombining.ArcHolder holder = default;

            holder.Shape = null;
            DRAROVEL_Shape result;

            // A second arc with fewer than two points in its first part has no segment.
            // Intersection then gives null, and every other type gives a copy of the first arc.
            if (second.GetPartSize(0) < 2) {
                if (combineType != DRAROVEL_TopologyCombineType.gisTopologyCombineTypeIntersection)
                {
                    holder.Shape = new DRAROVEL_ShapeArc(
                       null, null, false, 0, null, first.Dimension);
                    holder.Shape.Lock(DRAROVEL_Lock.gisLockExtent);
                    CopyShapeToRingB(ref holder, first);
                    holder.Shape.Unlock();
                }

                result = holder.Shape;
                return result;
            }

            // The source arcs are recorded before UpdateTolerance runs and before the Shapes are
            // built.
            this.SourceArc = first;
            this.SourceOther = second;
            this.UpdateTolerance();
            Shape combined;

            Shape firstRings = new Shape(
               true, first, this);
            // If the first arc yields no points, only union and symmetrical difference return a
            // copy of the second arc. Intersection and difference give null.
            if (firstRings.PointCount == 0)
            {
                {
                    object firstObject;

                    firstObject = firstRings;
                    Units.GisDefs.FreeObject(ref firstObject);
                    firstRings = firstObject as Shape;
                }

                if (combineType == DRAROVEL_TopologyCombineType.gisTopologyCombineTypeSymmetricalDifference ||
                   combineType == DRAROVEL_TopologyCombineType.gisTopologyCombineTypeUnion)
                {
                    holder.Shape = new DRAROVEL_ShapeArc(
                       null, null, false, 0, null, second.Dimension);
                    holder.Shape.Lock(DRAROVEL_Lock.gisLockExtent);
                    CopyShapeToRingB(ref holder, second);
                    holder.Shape.Unlock();
                }

                result = holder.Shape;
                return result;
            }

            Shape secondRings;

            secondRings = new Shape(
               true, second, this);
            // If the second arc yields no points, both Shapes are freed. Every type except
            // intersection then returns a copy of the first arc.
            if (secondRings.PointCount == 0)
            {
                {
                    object firstObject;

                    firstObject = firstRings;
                    Units.GisDefs.FreeObject(ref firstObject);
                    firstRings = firstObject as Shape;
                }

                {
                    object secondObject;

                    secondObject = secondRings;
                    Units.GisDefs.FreeObject(ref secondObject);
                    secondRings = secondObject as Shape;
                }

                if (combineType != DRAROVEL_TopologyCombineType.gisTopologyCombineTypeIntersection)
                {
                    holder.Shape = new DRAROVEL_ShapeArc(
                       null, null, false, 0, null, first.Dimension);
                    holder.Shape.Lock(DRAROVEL_Lock.gisLockExtent);
                    CopyShapeToRingB(ref holder, first);
                    holder.Shape.Unlock();
                }

                result = holder.Shape;
                return result;
            }
            else
            {
                // BuildCombinedRings takes firstRings and secondRings as OperandA and OperandB,
                // and it returns null when no ring is produced.
                combined = this.BuildCombinedRings(firstRings, secondRings, combineType) as Shape;
                if (combined != null)
                {
                    result = new DRAROVEL_ShapeArc(
                       null, null, false, 0, first.Layer, first.Dimension);
                    // The lock rule matches CombineArcWithPolygon: a lock level of 2 or more from
                    // the first arc is kept, and anything lower becomes gisLockExtent.
                    if ((byte)first.LockLevel >= 2u)
                    {
                        result.Lock(first.LockLevel);
                    }
                    else
                    {
                        result.Lock(DRAROVEL_Lock.gisLockExtent);
                    }

                    // The combined rings are copied into result through SaveToShape. The internal
                    // Shape is then freed before the lock is lifted.
                    combined.SaveToShape(ref result);
                    {
                        object combinedObject;

                        combinedObject = combined;
                        Units.GisDefs.FreeObject(ref combinedObject);
                        combined = combinedObject as Shape;
                    }

                    result.Unlock();
                }
                else
                {
                    result = null;
                }

                {
                    object operandAObject;

                    operandAObject = this.OperandA;
                    Units.GisDefs.FreeObject(ref operandAObject);
                    this.OperandA = operandAObject;
                }

                {
                    object operandBObject;

                    operandBObject = this.OperandB;
                    Units.GisDefs.FreeObject(ref operandBObject);
                    this.OperandB = operandBObject;
                }

                return result;
            }
        }

        /// <summary>
        /// Combines two internal Shapes by combineType and returns a Shape of traced rings, or null
        /// when none are produced. The inputs become OperandA and OperandB, and both are freed
        /// before returning. Edge links for both operands are collected in lists.Targets, some are
        /// pre-selected so they cannot start a walk, and each remaining edge starts a trace through
        /// TraceOutputRing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal object BuildCombinedRings([System.Runtime.InteropServices.In] object first, [System.Runtime.InteropServices.In] object second, [System.Runtime.InteropServices.In] DRAROVEL_TopologyCombineType combineType)
        {
            App.Lists.ListPair lists = default;

            ColumnInfo vertex;

            int steps;

            LayerItem edge;

            object result;

            int lastIndex;

            Shape combined;

            result = null;
            this.OperandA = first;
            this.OperandB = second;
            this.CombineType = combineType;
            this.NodeIntersectingLines();
            lists.Targets = new Borland.Vcl.TList();
            // Targets gets room for every edge of both operands up front. For example, 5 edges in
            // A and 7 in B reserve 12 slots.
            lists.Targets.Capacity = (this.OperandA as Shape).CountEdges() + (this.OperandB as Shape).CountEdges();
            // The shared edges are marked first, because the edge links pair twin edges by those
            // marks.
            MarkRingIntersectionsFromSecond(ref lists, this.OperandA as Shape);
            MarkRingIntersectionsFromSecond(ref lists, this.OperandB as Shape);
            BuildEdgeLinks(ref lists, this.OperandA as Shape);
            BuildEdgeLinks(ref lists, this.OperandB as Shape);
            {
                int index;

                ColumnInfo startVertex;

                ElementMode ring;

                WalkMode mode;

                Shape owner;

                int lastIntersection;

                int lastDifference;

                int lastSymmetric;

                // For intersection, every edge from OperandB is pre-selected, and so is every A
                // edge whose Next is null. Only A edges with a Next can then start a walk.
                switch (combineType)
                {
                    case DRAROVEL_TopologyCombineType.gisTopologyCombineTypeIntersection:
                        int startIntersection = 0;
                        lastIntersection = lists.Targets.Count - 1;
                        index = startIntersection;
                        if (lastIntersection >= index)
                        {
                            lastIntersection++;
                            do
                            {
                                edge = lists.Targets[index] as LayerItem;
                                if (object.Equals(
                                   edge.Session.Canvas,
                                   this.OperandB))
                                {
                                    edge.IsSelected = true;
                                }
                                else if (edge.Next == null)
                                {
                                    edge.IsSelected = true;
                                }

                                index++;
                            }
                            while (index != lastIntersection);
                        }

                        break;
                    // Difference inverts the A-side rule: B edges and A edges with a Next are
                    // pre-selected. Walks therefore start only from A edges whose Next is null.
                    case DRAROVEL_TopologyCombineType.gisTopologyCombineTypeDifference:
                        int startDifference = 0;
                        lastDifference = lists.Targets.Count - 1;
                        index = startDifference;
                        if (lastDifference >= index)
                        {
                            lastDifference++;
                            do
                            {
                                edge = lists.Targets[index] as LayerItem;
                                if (object.Equals(
                                   edge.Session.Canvas,
                                   this.OperandB))
                                {
                                    edge.IsSelected = true;
                                }
                                else if (edge.Next != null)
                                {
                                    edge.IsSelected = true;
                                }

                                index++;
                            }
                            while (index != lastDifference);
                        }

                        break;
                    // Symmetrical difference pre-selects edges with a Next from both operands.
                    // Union has no case here, so no edge is pre-selected for it.
                    case DRAROVEL_TopologyCombineType.gisTopologyCombineTypeSymmetricalDifference:
                        int startSymmetric = 0;
                        lastSymmetric = lists.Targets.Count - 1;
                        index = startSymmetric;
                        if (lastSymmetric >= index)
                        {
                            lastSymmetric++;
                            do
                            {
                                edge = lists.Targets[index] as LayerItem;
                                if (edge.Next != null)
                                {
                                    edge.IsSelected = true;
                                }

                                index++;
                            }
                            while (index != lastSymmetric);
                        }

                        break;
                }

                // ring is created lazily, and a ring that does not reach the result is reused for
                // the next trace.
                combined = new Shape();
                ring = null;
                {
                    int startIndex = 0;
                    int lastEdge = lists.Targets.Count - 1;
                    index = startIndex;
                    if (lastEdge >= index)
                    {
                        lastEdge++;
                        do
                        {
                            edge = lists.Targets[index] as LayerItem;
                            if (!edge.IsSelected)
                            {
                                // By default a walk starts at the edge's Session vertex and
                                // follows outgoing edges, within the Shape that owns that vertex.
                                mode = WalkMode.Outgoing;
                                lists.Source = edge.Session;
                                owner = lists.Source.Canvas;
                                if (ring == null)
                                {
                                    ring = new ElementMode();
                                }

                                startVertex = lists.Source;
                                steps = 0;
                                // Looks ahead at most two vertices to decide where the walk starts
                                // and in which direction it goes; without a better start it leaves
                                // the edge's own start along outgoing edges. The loop stops on a
                                // dead end or when it returns to the start vertex.
                                while (!object.Equals(lists.Source.Next, lists.Source))
                                {
                                    vertex = lists.Source.Next;
                                    steps++;
                                    if (steps > 2)
                                    {
                                        break;
                                    }

                                    // An unshared outgoing edge that is not yet visited leads
                                    // forward to the end of its run, from which the walk follows
                                    // incoming edges back. The look-ahead stops if following it
                                    // just lands on the next vertex or on the start vertex, since
                                    // either would give a degenerate walk.
                                    if (vertex.LastEdge != null && vertex.FirstEdge ==
                                       null && vertex.LastEdge.Next == null
                                       && !vertex.LastEdge.IsSelected)
                                    {
                                        lists.Source = FindOutgoingEdge(vertex, owner);
                                        if (object.Equals(
                                           lists.Source,
                                           vertex.Next))
                                        {
                                            break;
                                        }

                                        if (object.Equals(
                                           lists.Source,
                                           startVertex))
                                        {
                                            break;
                                        }

                                        mode = WalkMode.Incoming;
                                        continue;
                                    }

                                    // An unshared incoming edge leads backward to the start of its
                                    // run, from which the walk follows outgoing edges. An incoming
                                    // edge that was already visited stops the look-ahead.
                                    if (vertex.FirstEdge != null && vertex.LastEdge ==
                                       null && vertex.FirstEdge.Next == null)
                                    {
                                        if (vertex.FirstEdge.IsSelected)
                                        {
                                            break;
                                        }

                                        lists.Source = FindIncomingEdge(vertex, owner);
                                        if (object.Equals(
                                           lists.Source,
                                           vertex.Next) || object
                                           .Equals(
                                           lists.Source,
                                           startVertex))
                                        {
                                            break;
                                        }

                                        mode = WalkMode.Outgoing;
                                        continue;
                                    }

                                    break;
                                }

                                // TraceOutputRing fills ring starting from the chosen vertex and
                                // mode. Only a ring with more than one node is added, and then
                                // ring is cleared so the next trace makes a new one.
                                TraceOutputRing(this,
                                   lists.Source, mode, ring);
                                if (ring.Nodes.Count > 1)
                                {
                                    combined.AddRing(ring);
                                    ring = null;
                                }
                            }

                            index++;
                        }
                        while (index != lastEdge);
                    }
                }

                // A ring object left over from a trace too short to keep is freed here.
                if (ring != null)
                {
                    {
                        object ringObject;

                        ringObject = ring;
                        Units.GisDefs.FreeObject(ref ringObject);
                        ring = ringObject as ElementMode;
                    }
                }
            }

            // Every edge link in Targets is freed from last to first, and then the list itself is
            // freed.
            lastIndex = lists.Targets.Count - 1;
            if (lastIndex >= 0)
            {
                do
                {
                    Units.GisDefs.FreeObjectNotNil(lists.Targets[lastIndex] as LayerItem);
                    lastIndex--;
                }
                while (lastIndex != -1);
            }

            {
                object targetsObject;

                targetsObject = lists.Targets;
                Units.GisDefs.FreeObject(ref targetsObject);
                lists.Targets = targetsObject as Borland.Vcl.TList;
            }

            // The combined Shape is returned only if it received a ring; otherwise it is freed and
            // result stays null.
            if (combined.RingCount > 0)
            {
                result = combined;
            }
            else
            {
                {
                    object combinedObject;

                    combinedObject = combined;
                    Units.GisDefs.FreeObject(ref combinedObject);
                    combined = combinedObject as Shape;
                }
            }

            {
                // The operands freed here are the first and second arguments, so callers must not
                // free them again through their own references.
                object operandAObject;

                operandAObject = this.OperandA;
                Units.GisDefs.FreeObject(ref operandAObject);
                this.OperandA = operandAObject;
            }

            {
                object operandBObject;

                operandBObject = this.OperandB;
                Units.GisDefs.FreeObject(ref operandBObject);
                this.OperandB = operandBObject;
            }

            return result;
        }

        /// <summary>
        /// Filters the points of a point or multipoint shape against a polygon and returns a new
        /// shape of the same kind on the same layer, or null. Only intersection and difference are
        /// handled, and every other type returns null. Intersection keeps points inside the polygon
        /// and points that snap to its edge within Tolerance. Difference keeps only points that are
        /// outside and do not snap.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal DRAROVEL_Shape CombinePointsWithPolygon([System.Runtime.InteropServices.In] DRAROVEL_Shape points, [System.Runtime.InteropServices.In] DRAROVEL_ShapePolygon polygon, [System.Runtime.InteropServices.In] DRAROVEL_TopologyCombineType combineType)
        {
            Selections.SelectionRecord selection = default;

            int lastPoint;

            bool inside;

            DRAROVEL_Shape result;

            result = null;
            if (combineType == DRAROVEL_TopologyCombineType
               .gisTopologyCombineTypeIntersection || combineType ==
               DRAROVEL_TopologyCombineType.gisTopologyCombineTypeDifference)
            {
                // Any point shape that is not a multipoint gets a single-point shape as output.
                if (points.ShapeType == DRAROVEL_ShapeType.gisShapeTypeMultiPoint)
                {
                    selection.Shape = new DRAROVEL_ShapeMultiPoint(null,
                       null, false, 0, points.Layer);
                }
                else
                {
                    selection.Shape = new DRAROVEL_ShapePoint(null,
                       null, false, 0, points.Layer);
                }

                selection.Shape.Lock(DRAROVEL_Lock.gisLockExtent);
                // The polygon becomes OperandA and is freed at the end of this branch.
                this.OperandA =
                   new Shape
                   (false, polygon, this);
                // One ColumnInfo is reused for every point tested.
                selection.Column = new ColumnInfo();
                {
                    int partIndex;

                    int startPart = 0;
                    // Parts and points are walked with the same count-plus-one loops used above,
                    // so a part with zero points is skipped.
                    int lastPart = points.GetNumParts() - 1;
                    partIndex = startPart;
                    if (lastPart >= partIndex)
                    {
                        lastPart++;
                        do
                        {
                            int pointCount;

                            pointCount = points.GetPartSize(partIndex);
                            // IsSelected is set to true at the start of each part, before any of
                            // its points are emitted.
                            selection.IsSelected = true;
                            {
                                int pointIndex;

                                int startPoint = 0;
                                lastPoint = pointCount - 1;
                                pointIndex = startPoint;
                                if (lastPoint >= pointIndex)
                                {
                                    lastPoint++;
                                    do
                                    {
                                        // EndPoint is kept equal to StartPoint, so the selected
                                        // point is stored unchanged.
                                        selection.Column.StartPoint = points.GetPoint(
                                           partIndex, pointIndex);
                                        selection.Column.EndPoint = selection.Column.StartPoint;
                                        inside = (this.OperandA as
                                           Shape).ContainsPoint(
                                           selection.Column.StartPoint);
                                        // In difference, a point inside the polygon is dropped
                                        // without a snap test.
                                        if (inside)
                                        {
                                            if (combineType == DRAROVEL_TopologyCombineType
                                               .gisTopologyCombineTypeIntersection)
                                            {
                                                EmitCursorPoint(ref selection);
                                            }
                                        }
                                        else if (combineType == DRAROVEL_TopologyCombineType
                                           .gisTopologyCombineTypeIntersection)
                                        {
                                            // For intersection, a point outside the polygon is
                                            // still kept when SnapToNearestEdge succeeds within
                                            // Tolerance, so points lying on the boundary count as
                                            // inside.
                                            if ((this.OperandA as
                                               Shape)
                                               .SnapToNearestEdge(selection.Column, this.Tolerance))
                                            {
                                                EmitCursorPoint(ref selection);
                                            }
                                        }
                                        else if (!(this.OperandA as Shape)
                                           .SnapToNearestEdge(selection.Column, this.Tolerance))
                                        {
                                            EmitCursorPoint(ref selection);
                                        }

                                        pointIndex++;
                                    }
                                    while (pointIndex != lastPoint);
                                }
                            }

                            partIndex++;
                        }
                        while (partIndex != lastPart);
                    }
                }

                {
                    // The shared column and the polygon operand are freed before the result is
                    // checked.
                    object columnObject;

                    columnObject = selection.Column;
                    Units.GisDefs.FreeObject(ref columnObject);
                    selection.Column = columnObject as ColumnInfo;
                }

                {
                    object operandAObject;

                    operandAObject = this.OperandA;
                    Units.GisDefs.FreeObject(ref operandAObject);
                    this.OperandA = operandAObject;
                }

                result = selection.Shape;
                // An empty result is freed, and a non-empty one is unlocked before it is returned.
                if (result.IsEmpty)
                {
                    {
                        object resultObject;

                        resultObject = result;
                        Units.GisDefs.FreeObject(ref resultObject);
                        result = resultObject as DRAROVEL_Shape;
                    }
                }
                else
                {
                    result.Unlock();
                }
            }

            return result;
        }
    }
}
