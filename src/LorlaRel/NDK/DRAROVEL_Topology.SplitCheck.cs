/*
 * Finds exact geometric duplicates in a list, splits a polygon, arc or multipoint by a cutting
 * arc, reports how a polygon part is nested, and checks or repairs polygons through FixShapeEx.
 * SplitByArc drives a fixed sequence on this topology instance's shared state: it sets SourceArc,
 * SourceOther and the tolerance, builds OperandA from the shape and OperandB from the cutting arc,
 * and nodes the intersections. It then builds edges and node groups, walks the edges to collect
 * rings, and turns those rings into polygons with holes. It ends by releasing Groups, MergedRing
 * and both operands. PartStatus reuses OperandA and SourceArc as a cache for the last polygon it
 * inspected, so it shares those fields with SplitByArc. FindSameOnList works on its own and
 * touches no instance state.
 */
using System;
using System.Collections;
using Borland.Vcl;
using LorlaRel.NDK.Units;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace LorlaRel.NDK {
    // Summary: 
    //     DRAROVEL_Shape's tools set.
    public partial class DRAROVEL_Topology : IDisposable {

        // Summary: 
        //     Find the first occurence of identical shape (same parts, vertices)
        //     on list.
        //
        // Parameters:
        //   list:
        //     List to be searched.
        //
        //   shp:
        //     Shape to be found.
        //
        // Returns:
        //     Zero based index of similar element on a list, -1 of not found.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int FindSameOnList([In] ArrayList _list, [In] DRAROVEL_Shape _shp) {
            DRAROVEL_Shape candidate;
            DRAROVEL_Shape found;
            int foundIndex;
            TList candidates;
            DRAROVEL_Point shapePoint;
            DRAROVEL_Point candidatePoint;
            int shapePartCount;
            int candidatePartCount;
            int candidateSize;
            int shapeSize;
            DRAROVEL_Extent extent;
            object candidatesObj;
            // The search window is the shape's own extent when it is locked at projection level or
            // higher, and its projected extent otherwise; candidates are filtered against this box
            // before any vertex is compared.
            if (_shp.LockLevel >= DRAROVEL_Lock.gisLockProjection) {
                extent = _shp.Extent;
            } else {
                extent = _shp.ProjectedExtent;
            }
            // Holds references to the prefiltered shapes only; it is freed before the method
            // returns, and positions in it are not positions in _list.
            candidates = new TList();
            for (int listIndex = 0, lastListIndex = _list.Count - 1; listIndex <= lastListIndex; listIndex++) {
                // Entries that are not DRAROVEL_Shape instances are skipped by the as-cast.
                candidate = _list[listIndex] as DRAROVEL_Shape;
                if (candidate != null) {
                    if (!candidate.IsDeleted) {
                        // An entry counts as the searched shape itself only when both Uid and
                        // Layer match; such entries, and deleted ones, never become candidates, so
                        // the shape cannot match itself.
                        if (candidate.Uid != _shp.Uid || !object.Equals(candidate.Layer, _shp.Layer)) {
                            // Partial containment is enough, so any candidate that overlaps the
                            // window is kept for the exact comparison.
                            if (candidate.IsInsideExtent(extent, DRAROVEL_InsideType.gisInsideTypePartial)) {
                                candidates.Add(candidate);
                            }
                        }
                    }
                }
            }
            shapePartCount = _shp.GetNumParts();
            // With no candidates the loop below never runs, so the method returns -1.
            foundIndex = -1;
            for (int candidateIndex = 0, lastCandidate = candidates.Count - 1; candidateIndex <= lastCandidate; candidateIndex++) {
                candidate = candidates[candidateIndex] as DRAROVEL_Shape;
                candidatePartCount = candidate.GetNumParts();
                // The candidate's position is assumed to match and is reset to -1 at the first
                // difference, so after the loops foundIndex is either a valid candidate position
                // or -1; two shapes with zero parts match at once because the part loop never
                // runs.
                foundIndex = candidateIndex;
                if (candidatePartCount != shapePartCount) {
                    foundIndex = -1;
                } else {
                    for (int partIndex = 0, lastPart = candidatePartCount - 1; partIndex <= lastPart; partIndex++) {
                        // Parts are compared index by index, so identical parts stored in a
                        // different order do not match.
                        candidateSize = candidate.GetPartSize(partIndex);
                        shapeSize = _shp.GetPartSize(partIndex);
                        if (candidateSize != shapeSize) {
                            foundIndex = -1;
                            break;
                        } else {
                            for (int pointIndex = 0, lastPoint = candidateSize - 1; pointIndex <= lastPoint; pointIndex++) {
                                candidatePoint = candidate.GetPoint(partIndex, pointIndex);
                                shapePoint = _shp.GetPoint(partIndex, pointIndex);
                                // Only X and Y are compared, with exact equality and no tolerance;
                                // for example (1.0, 2.0) against (1.0, 2.0000001) is a mismatch.
                                if (candidatePoint.X != shapePoint.X || candidatePoint.Y != shapePoint.Y) {
                                    foundIndex = -1;
                                    break;
                                }
                            }

                            // Leaves the part loop as soon as one point has differed.
                            if (foundIndex == -1) break;
                        }
                    }
                    // Stops at the first candidate that passed every part and point check.
                    if (foundIndex >= 0) break;
                }
            }
            // foundIndex is still a position in candidates here; this block turns it into a
            // position in _list.
            if (foundIndex >= 0) {
                found = candidates[foundIndex] as DRAROVEL_Shape;
                for (int listIndex = 0, lastListIndex = _list.Count - 1; listIndex <= lastListIndex; listIndex++) {
                    candidate = _list[listIndex] as DRAROVEL_Shape;
                    // The first entry with the same Layer and Uid as the matched candidate is
                    // used; if the match is candidate 0 but sits at list position 5, the method
                    // returns 5.
                    if (candidate != null && object.Equals(candidate.Layer, found.Layer) && found.Uid == candidate.Uid) {
                        foundIndex = listIndex;
                        break;
                    }
                }
            }
            // FreeObject is called by reference, so the list goes through an object-typed variable
            // and is read back afterwards; this pattern recurs throughout the file.
            candidatesObj = candidates;
            GisDefs.FreeObject(ref candidatesObj);
            candidates = candidatesObj as TList;
            return foundIndex;
        }

        //
        // Summary:
        //     Split shape by arc. Arc has to be a closed polyline.
        //
        // Overloads:
        //     SplitByArc(DRAROVEL_ShapeArc)
        //
        //     SplitByArc(DRAROVEL_ShapeArc, Boolean)
        //
        // Parameters:
        //   _arc:
        //     Arc to split shape.
        //
        // Returns:
        //     Collection of resulted shapes. Collection does not own the returned objects.
        //     It is recommended to unlock all shapes on resulting collection in order to
        //     prevent memory leaks.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ArrayList SplitByArc([In] DRAROVEL_Shape _shape, [In] DRAROVEL_ShapeArc _arc) {
            ArrayList result;
            // Splits without calling FixShape first.
            result = SplitByArc(_shape, _arc, false);
            return result;
        }

        //
        // Summary:
        //     Split shape by arc. Arc has to be a closed polyline.
        //
        // Parameters:
        //   _arc:
        //     Arc to split shapes.
        //
        //   _fixshape:
        //     If true then FixShape procedure will be called.
        //
        // Returns:
        //     Collection of resulted shapes. Collection does not own the returned objects.
        //     It is recommended to unlock all shapes on resulting collection in order to
        //     prevent memory leaks.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ArrayList SplitByArc([In] DRAROVEL_Shape _shape, [In] DRAROVEL_ShapeArc _arc, [In] bool _fixshape)
        {
            // arcSet carries the cutting arc, the shape being split, the result list and the
            // current edge through the helpers that take it by ref.
            ArcShapes.ArcShapeSet arcSet = default(ArcShapes.ArcShapeSet);
            int direction = 0;
            // result stays null unless the finally block finds arcSet.Shapes set, so paths that
            // never fill Shapes hand null to the caller.
            ArrayList result = null;
            object shapesObj;
            arcSet.Arc = _arc;
            arcSet.Outer = _shape;
            arcSet.Shapes = null;
            try {
                // Only arc, polygon or multipoint shapes can be split, and only by an arc; any
                // other pairing throws before any state is changed.
                if (((arcSet.Outer.ShapeType != DRAROVEL_ShapeType.gisShapeTypeArc && arcSet.Outer.ShapeType != DRAROVEL_ShapeType.gisShapeTypePolygon) && arcSet.Outer.ShapeType != DRAROVEL_ShapeType.gisShapeTypeMultiPoint) || arcSet.Arc.ShapeType != DRAROVEL_ShapeType.gisShapeTypeArc) {
                    throw new EGIS_Exception(GisResource.GIS_RS_ERR_WRONGSHAPE, "", 0);
                }
                DRAROVEL_ShapePolygon polygonCopy;
                DRAROVEL_Shape savedShape;
                int partCount;
                DRAROVEL_ShapePolygon basePolygon;
                TObjectList polygons;
                TObjectList holes;
                Geometry.ElementMode ring;
                Collections.Shape normalized;
                Collections.Shape polygonShape;
                DRAROVEL_Point point;
                DRAROVEL_ShapePoint pointShape;
                DRAROVEL_ShapeMultiPoint multiPoint;
                TList topologies;
                DRAROVEL_Topology topology;
                bool isClosed;
                bool isInside;
                bool overlaps;
                bool process;
                DRAROVEL_Shape partShape;
                ArrayList parts;
                DRAROVEL_ShapeArc unionArc;
                DRAROVEL_Extent extent;
                double distance;
                DRAROVEL_Point firstPoint;
                DRAROVEL_Point lastPoint;
                object freeObj;
                overlaps = false;
                // The bounding boxes are tested only when the arc's first part has at least two
                // points. The comparisons are strict, so boxes that only touch, such as arc XMin
                // equal to shape XMax, count as not overlapping.
                if (arcSet.Arc.GetPartSize(0) >= 2) {
                    overlaps = arcSet.Arc.Extent.XMin < arcSet.Outer.Extent.XMax &&
                        arcSet.Arc.Extent.XMax > arcSet.Outer.Extent.XMin &&
                        arcSet.Arc.Extent.YMin < arcSet.Outer.Extent.YMax &&
                        arcSet.Arc.Extent.YMax > arcSet.Outer.Extent.YMin;
                }
                if (!overlaps) {
                    // Without overlap the result is a single copy of the input shape in an owning
                    // list.
                    arcSet.Shapes = new TObjectList(true);
                    arcSet.Shapes.Add(arcSet.Outer.CreateCopy());
                } else {
                    // SourceArc and SourceOther are assigned before UpdateTolerance runs;
                    // SourceArc is later replaced by basePolygon and SourceOther by the joined
                    // cutting arc.
                    SourceArc = arcSet.Outer;
                    SourceOther = arcSet.Arc;
                    UpdateTolerance();
                    // Only the polygon and multipoint cases set process; the arc case relies on
                    // BuildArcGraphs and skips the ring-building pipeline below.
                    basePolygon = null;
                    process = false;
                    switch (arcSet.Outer.ShapeType) {
                        case DRAROVEL_ShapeType.gisShapeTypeArc:
                            // An arc whose first part has fewer than two points leaves Shapes
                            // null, so the caller receives null.
                            if (arcSet.Outer.GetPartSize(0) >= 2) {
                                BuildArcGraphs(ref arcSet, this);
                            }
                            break;
                        case DRAROVEL_ShapeType.gisShapeTypePolygon:
                            if (arcSet.Outer.GetPartSize(0) >= 3) {
                                if (_fixshape) {
                                    FixShape(arcSet.Outer);
                                }
                                // For polygons, basePolygon is the caller's shape itself, not a
                                // copy; it serves only as a template for CreateCopy and is not
                                // freed here.
                                basePolygon = arcSet.Outer as DRAROVEL_ShapePolygon;
                                process = true;
                            }
                            break;
                        case DRAROVEL_ShapeType.gisShapeTypeMultiPoint:
                            if (arcSet.Outer.GetPartSize(0) >= 1) {
                                // A multipoint is replaced by a new one-part rectangle covering
                                // its extent, which is split in its place.
                                basePolygon = new DRAROVEL_ShapePolygon(null, null, false, 0, arcSet.Outer.Layer, arcSet.Outer.Dimension);
                                basePolygon.AddPart();
                                // The rectangle uses the same extent and lock rule as
                                // FindSameOnList: the shape's own extent and lock level when
                                // locked at projection or higher, and otherwise the projected
                                // extent with an extent lock.
                                if (arcSet.Outer.LockLevel >= DRAROVEL_Lock.gisLockProjection) {
                                    extent = arcSet.Outer.Extent;
                                    basePolygon.Lock(arcSet.Outer.LockLevel);
                                } else {
                                    extent = arcSet.Outer.ProjectedExtent;
                                    basePolygon.Lock(DRAROVEL_Lock.gisLockExtent);
                                }
                                // Corners go in the order (XMin,YMin), (XMin,YMax), (XMax,YMax),
                                // (XMax,YMin); an extent from (0,0) to (10,5) gives (0,0), (0,5),
                                // (10,5), (10,0). One point object is changed between the AddPoint
                                // calls.
                                point = new DRAROVEL_Point();
                                point.X = extent.XMin;
                                point.Y = extent.YMin;
                                basePolygon.AddPoint(point);
                                point.Y = extent.YMax;
                                basePolygon.AddPoint(point);
                                point.X = extent.XMax;
                                basePolygon.AddPoint(point);
                                point.Y = extent.YMin;
                                basePolygon.AddPoint(point);
                                basePolygon.Unlock();
                                process = true;
                            }
                            break;
                    }
                    if (process) {
                        SourceArc = basePolygon;
                        OperandA = new Collections.Shape(false, basePolygon, this);
                        // A base polygon with no points yields nothing: OperandA is released,
                        // Shapes stays null and the result is null.
                        if ((OperandA as Collections.Shape).PointCount == 0) {
                            GisDefs.FreeObject(ref OperandA);
                        } else {
                            partCount = arcSet.Arc.GetNumParts();
                            // A multipart cutting arc is copied part by part into single-part
                            // arcs, and these are joined with UnionOnList on a separate topology
                            // instance rather than on this one.
                            if (partCount > 1) {
                                topology = new DRAROVEL_Topology();
                                parts = new ArrayList();
                                for (int partIndex = 0, lastPart = partCount - 1; partIndex <= lastPart; partIndex++) {
                                    partShape = new DRAROVEL_ShapeArc(null, null, false, 0, null);
                                    partShape.Lock(DRAROVEL_Lock.gisLockExtent);
                                    partShape.AddPart();
                                    for (int pointIndex = 0, lastPointIndex = arcSet.Arc.GetPartSize(partIndex) - 1; pointIndex <= lastPointIndex; pointIndex++) {
                                        partShape.AddPoint(arcSet.Arc.GetPoint(partIndex, pointIndex));
                                    }
                                    partShape.Unlock();
                                    parts.Add(partShape);
                                }
                                unionArc = topology.UnionOnList(parts) as DRAROVEL_ShapeArc;
                                // The part copies are freed in reverse order, then their list and
                                // the temporary topology.
                                for (int partIndex = partCount - 1; partIndex >= 0; partIndex--) {
                                    GisDefs.FreeObjectNotNil(parts[partIndex] as DRAROVEL_Shape);
                                }
                                freeObj = parts;
                                GisDefs.FreeObject(ref freeObj);
                                parts = freeObj as ArrayList;
                                freeObj = topology;
                                GisDefs.FreeObject(ref freeObj);
                                topology = freeObj as DRAROVEL_Topology;
                            } else {
                                unionArc = arcSet.Arc;
                            }
                            SourceOther = unionArc;
                            // Clears IsFixed on the caller's cutting arc.
                            arcSet.Arc.IsFixed = false;
                            firstPoint = unionArc.GetFirstPoint();
                            lastPoint = unionArc.GetLastPoint();
                            distance = GisDefs.GisPoint2Point(firstPoint, lastPoint);
                            // The joined arc counts as closed only with a single part whose end
                            // points lie within Tolerance; with tolerance 0.01, ends at (0,0) and
                            // (0,0.005) are closed, while ends at (0,0) and (0,0.02) are not.
                            isClosed = unionArc.GetNumParts() == 1 &&
                                distance <= Tolerance;
                            if (isClosed) {
                                // A closed arc is wrapped with false as the first argument, and an
                                // open or multipart one with true.
                                OperandB = new Collections.Shape(false, unionArc, this);
                            } else {
                                OperandB = new Collections.Shape(true, unionArc, this);
                            }
                            // The joined arc is freed once OperandB has been built from it; the
                            // caller's own arc is never freed.
                            if (!object.Equals(unionArc, arcSet.Arc)) {
                                freeObj = unionArc;
                                GisDefs.FreeObject(ref freeObj);
                                unionArc = freeObj as DRAROVEL_ShapeArc;
                            }
                            // Splitting runs as a difference combine, with a fresh Groups list
                            // that is filled by the node-group steps and freed at the end.
                            CombineType = DRAROVEL_TopologyCombineType.gisTopologyCombineTypeDifference;
                            Groups = new TList();
                            // Intersections are noded before any edge is built. IsReversed is set
                            // to the opposite of OperandB's isClipping flag.
                            NodeIntersectingLines();
                            if ((OperandB as Collections.Shape).isClipping) {
                                IsReversed = false;
                            } else {
                                IsReversed = true;
                            }
                            // Edges of OperandB against OperandA are always built; the reverse
                            // direction is built only when OperandB is clipping.
                            BuildEdges(OperandB, OperandA);
                            if ((OperandB as Collections.Shape).isClipping) {
                                BuildEdges(OperandA, OperandB);
                            }
                            // A non-clipping cutting arc with no links crosses nothing, so the
                            // result is a copy of the input shape and all working state is
                            // released.
                            if (!(OperandB as Collections.Shape).isClipping && LinkCount == 0) {
                                arcSet.Shapes = new TObjectList(true);
                                arcSet.Shapes.Add(arcSet.Outer.CreateCopy());
                                ReleaseLists(this);
                                FreeItems(ref arcSet, this);
                                GisDefs.FreeObject(ref OperandA);
                                GisDefs.FreeObject(ref OperandB);
                            } else {
                                // polygons owns the shapes it holds, while holes only references
                                // rings that may later be attached to polygons.
                                polygons = new TObjectList(true);
                                holes = new TObjectList(false);
                                // A clipping cutting arc rebuilds rings directly; otherwise arcs
                                // are split and edge links created before the node groups are
                                // built.
                                if ((OperandB as Collections.Shape).isClipping) {
                                    RebuildRing(ref arcSet, this);
                                } else {
                                    SplitArcs(ref arcSet, this);
                                    CreateEdgeLinks(this);
                                }
                                BuildNodeGroups(OperandA);
                                BuildNodeGroups(OperandB);
                                // Angles are computed for every group before any group is sorted
                                // with CompareByOrderKey.
                                for (int groupIndex = 0, lastGroup = Groups.Count - 1; groupIndex <= lastGroup; groupIndex++) {
                                    ComputeArcAngles(Groups[groupIndex] as TList);
                                }
                                for (int groupIndex = 0, lastGroup = Groups.Count - 1; groupIndex <= lastGroup; groupIndex++) {
                                    (Groups[groupIndex] as TList).Sort(GisTopology.CompareByOrderKey);
                                }
                                MergedRing = (OperandA as Collections.Shape).Merge(OperandB as Collections.Shape);
                                ring = new Geometry.ElementMode();
                                // Each unselected edge that IsArcSelected accepts adds vertices to
                                // the current ring, taken from Session when direction is 0 and
                                // from Node otherwise.
                                for (int edgeIndex = 0, lastEdge = Edges.Count - 1; edgeIndex <= lastEdge; edgeIndex++) {
                                    arcSet.Layers = Edges[edgeIndex] as global::Edges.LayerItem;
                                    if (!arcSet.Layers.IsSelected) {
                                        if (IsArcSelected(arcSet.Layers, ref direction)) {
                                            if (direction == 0) {
                                                AppendRingVertices(arcSet.Layers.Session, direction, ring);
                                            } else {
                                                AppendRingVertices(arcSet.Layers.Node, direction, ring);
                                            }
                                        }
                                        // After each unselected edge the ring is either emitted or
                                        // reset, so vertices never carry over from one edge to the
                                        // next; fewer than three nodes always means a reset.
                                        if (ring.Nodes.Count >= 3) {
                                            // With Normalize set, self-intersections are resolved
                                            // into separate rings; rings after the first are
                                            // classified here from last to first, and rings[0]
                                            // continues as the current ring.
                                            if (Normalize) {
                                                normalized = new Collections.Shape();
                                                normalized.isClipping = true;
                                                normalized.extent = ring.Bounds;
                                                normalized.AddRing(ring);
                                                normalized.ResolveSelfIntersections();
                                                if (normalized.ringCount > 1) {
                                                    for (int ringIndex = normalized.ringCount - 1; ringIndex >= 1; ringIndex--) {
                                                        ring = normalized.rings[ringIndex] as Geometry.ElementMode;
                                                        // Rings whose absolute area is within Tolerance are
                                                        // freed. Otherwise a negative signed area makes a
                                                        // new polygon and a positive one a hole; with
                                                        // tolerance 0.001, an area of -25 gives a polygon
                                                        // and 0.0005 is dropped.
                                                        if (Math.Abs(ring.SignedArea) > Tolerance) {
                                                            if (ring.SignedArea < 0f) {
                                                                polygonShape = new Collections.Shape();
                                                                polygonShape.extent = ring.Bounds;
                                                                polygonShape.AddRing(ring);
                                                                polygons.Add(polygonShape);
                                                            } else {
                                                                holes.Add(ring);
                                                            }
                                                        } else {
                                                            freeObj = ring;
                                                            GisDefs.FreeObject(ref freeObj);
                                                            ring = freeObj as Geometry.ElementMode;
                                                        }
                                                    }
                                                }
                                                // rings[0] is taken back before normalized is
                                                // cleared and freed.
                                                ring = normalized.rings[0] as Geometry.ElementMode;
                                                normalized.Clear();
                                                freeObj = normalized;
                                                GisDefs.FreeObject(ref freeObj);
                                                normalized = freeObj as Collections.Shape;
                                            }
                                            // Same classification as above. Polygons created here
                                            // are marked as clipping, while those split off during
                                            // normalization are not.
                                            if (Math.Abs(ring.SignedArea) > Tolerance) {
                                                if (ring.SignedArea < 0f) {
                                                    polygonShape = new Collections.Shape();
                                                    polygonShape.isClipping = true;
                                                    polygonShape.extent = ring.Bounds;
                                                    polygonShape.AddRing(ring);
                                                    polygons.Add(polygonShape);
                                                } else {
                                                    holes.Add(ring);
                                                }
                                                // The emitted ring now belongs to a polygon or to
                                                // holes, so a new ring object is started.
                                                ring = new Geometry.ElementMode();
                                            } else {
                                                ring.Reset();
                                            }
                                        } else {
                                            ring.Reset();
                                        }
                                    }
                                }
                                // The last working ring, never emitted, is freed.
                                freeObj = ring;
                                GisDefs.FreeObject(ref freeObj);
                                ring = freeObj as Geometry.ElementMode;
                                // A hole is added to every polygon that has each of its vertices
                                // inside or on the boundary; a hole that fits no polygon is
                                // attached to none.
                                for (int holeIndex = 0, lastHole = holes.Count - 1; holeIndex <= lastHole; holeIndex++) {
                                    ring = holes[holeIndex] as Geometry.ElementMode;
                                    for (int polygonIndex = 0, lastPolygon = polygons.Count - 1; polygonIndex <= lastPolygon; polygonIndex++) {
                                        polygonShape = polygons[polygonIndex] as Collections.Shape;
                                        isInside = true;
                                        for (int nodeIndex = 0, lastNode = ring.Nodes.Count - 1; nodeIndex <= lastNode; nodeIndex++) {
                                            if (!polygonShape.ContainsPoint((ring.Nodes[nodeIndex] as Points.ColumnInfo).StartPoint) &&
                                                !polygonShape.OnBoundary((ring.Nodes[nodeIndex] as Points.ColumnInfo).StartPoint)) {
                                                isInside = false;
                                                break;
                                            }
                                        }
                                        if (isInside) {
                                            polygonShape.AddRing(ring);
                                        }
                                    }
                                }
                                // holes does not own its rings, so freeing the list leaves the
                                // rings attached to polygons intact.
                                freeObj = holes;
                                GisDefs.FreeObject(ref freeObj);
                                holes = freeObj as TObjectList;
                                // Each collected shape is written into a copy of basePolygon while
                                // the copy is locked; the copy then replaces the collected shape
                                // in its slot.
                                for (int polygonIndex = 0, lastPolygon = polygons.Count - 1; polygonIndex <= lastPolygon; polygonIndex++) {
                                    polygonShape = polygons[polygonIndex] as Collections.Shape;
                                    polygonCopy = basePolygon.CreateCopy() as DRAROVEL_ShapePolygon;
                                    if (basePolygon.LockLevel >= DRAROVEL_Lock.gisLockProjection) {
                                        polygonCopy.Lock(basePolygon.LockLevel);
                                    } else {
                                        polygonCopy.Lock(DRAROVEL_Lock.gisLockExtent);
                                    }
                                    savedShape = polygonCopy;
                                    polygonShape.SaveToShape(ref savedShape);
                                    polygonCopy.Unlock();
                                    polygons[polygonIndex] = polygonCopy;
                                }
                                // Arcs are released group by group in reverse order. Groups,
                                // MergedRing (cleared first), both operands and the arcSet items
                                // are then freed.
                                for (int groupIndex = Groups.Count - 1; groupIndex >= 0; groupIndex--) {
                                    CurrentGroup = Groups[groupIndex] as TList;
                                    ReleaseArcs(CurrentGroup);
                                }
                                freeObj = Groups;
                                GisDefs.FreeObject(ref freeObj);
                                Groups = freeObj as TList;
                                (MergedRing as Collections.Shape).Clear();
                                GisDefs.FreeObject(ref MergedRing);
                                GisDefs.FreeObject(ref OperandA);
                                GisDefs.FreeObject(ref OperandB);
                                FreeItems(ref arcSet, this);
                                // For a multipoint, the rectangle's pieces only serve to sort the
                                // original points into one multipoint per piece.
                                if (arcSet.Outer.ShapeType == DRAROVEL_ShapeType.gisShapeTypeMultiPoint) {
                                    arcSet.Shapes = new TObjectList(true);
                                    topologies = new TList();
                                    for (int polygonIndex = 0, lastPolygon = polygons.Count - 1; polygonIndex <= lastPolygon; polygonIndex++) {
                                        multiPoint = new DRAROVEL_ShapeMultiPoint(null, null, false, 0, arcSet.Outer.Layer);
                                        topology = new DRAROVEL_Topology();
                                        // Each polygon gets its own topology prepared with
                                        // RelatePrepare, so Relate can be called repeatedly
                                        // against it.
                                        topology.RelatePrepare(polygons[polygonIndex] as DRAROVEL_Shape);
                                        topologies.Add(topology);
                                        multiPoint.AddPart();
                                        arcSet.Shapes.Add(multiPoint);
                                    }
                                    pointShape = new DRAROVEL_ShapePoint(null, null, false, 0, arcSet.Outer.Layer);
                                    // Every original point is wrapped in one reused point shape
                                    // and tested against the polygons in order; the first polygon
                                    // that relates gets the point, and points related to none are
                                    // dropped.
                                    for (int partIndex = 0, lastPart = arcSet.Outer.GetNumParts() - 1; partIndex <= lastPart; partIndex++) {
                                        for (int pointIndex = 0, lastPointIndex = arcSet.Outer.GetPartSize(partIndex) - 1; pointIndex <= lastPointIndex; pointIndex++) {
                                            point = arcSet.Outer.GetPoint(partIndex, pointIndex);
                                            pointShape.Reset();
                                            pointShape.AddPart();
                                            pointShape.AddPoint(point);
                                            for (int polygonIndex = 0, lastPolygon = polygons.Count - 1; polygonIndex <= lastPolygon; polygonIndex++) {
                                                topology = topologies[polygonIndex] as DRAROVEL_Topology;
                                                if (topology.Relate(pointShape, polygons[polygonIndex] as DRAROVEL_Shape, Strings.ResourceStrings.ResolveString(46866))) {
                                                    (arcSet.Shapes[polygonIndex] as DRAROVEL_ShapeMultiPoint).AddPoint(point);
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                    freeObj = pointShape;
                                    GisDefs.FreeObject(ref freeObj);
                                    pointShape = freeObj as DRAROVEL_ShapePoint;
                                    // The index advances only when a multipoint is kept, because
                                    // Delete shifts the following items down.
                                    for (int shapeIndex = 0; shapeIndex != arcSet.Shapes.Count; ) {
                                        multiPoint = arcSet.Shapes[shapeIndex] as DRAROVEL_ShapeMultiPoint;
                                        if (multiPoint.GetNumPoints() == 0) {
                                            freeObj = multiPoint;
                                            GisDefs.FreeObject(ref freeObj);
                                            multiPoint = freeObj as DRAROVEL_ShapeMultiPoint;
                                            arcSet.Shapes.Delete(shapeIndex);
                                        } else {
                                            shapeIndex++;
                                        }
                                    }
                                    // If every multipoint ended up empty, the result list itself
                                    // is freed.
                                    if (arcSet.Shapes.Count == 0) {
                                        shapesObj = arcSet.Shapes;
                                        GisDefs.FreeObject(ref shapesObj);
                                        arcSet.Shapes = shapesObj as TObjectList;
                                    }
                                    // The per-polygon topologies are freed, then the owning
                                    // polygon list with its polygon copies, then the topology list
                                    // and the rectangle that stood in for the multipoint.
                                    for (int polygonIndex = polygons.Count - 1; polygonIndex >= 0; polygonIndex--) {
                                        topology = topologies[polygonIndex] as DRAROVEL_Topology;
                                        freeObj = topology;
                                        GisDefs.FreeObject(ref freeObj);
                                        topology = freeObj as DRAROVEL_Topology;
                                    }
                                    freeObj = polygons;
                                    GisDefs.FreeObject(ref freeObj);
                                    polygons = freeObj as TObjectList;
                                    freeObj = topologies;
                                    GisDefs.FreeObject(ref freeObj);
                                    topologies = freeObj as TList;
                                    freeObj = basePolygon;
                                    GisDefs.FreeObject(ref freeObj);
                                    basePolygon = freeObj as DRAROVEL_ShapePolygon;
                                } else {
                                    // For polygon input, the polygon copies become the result
                                    // list.
                                    arcSet.Shapes = polygons;
                                }
                            }
                        }
                    }
                }
            } finally {
                // Runs even when an exception is thrown. Only a non-null Shapes list produces a
                // result, so the cases without one return null.
                if (arcSet.Shapes != null) {
                    result = new ArrayList();
                    try {
                        for (int shapeIndex = 0, lastShape = arcSet.Shapes.Count - 1; shapeIndex <= lastShape; shapeIndex++) {
                            result.Add(arcSet.Shapes[shapeIndex]);
                        }
                    } finally {
                        // OwnsObjects is turned off before the list is freed, so the shapes
                        // survive in result and belong to the caller.
                        arcSet.Shapes.OwnsObjects = false;
                        shapesObj = arcSet.Shapes;
                        GisDefs.FreeObject(ref shapesObj);
                        arcSet.Shapes = shapesObj as TObjectList;
                    }
                    // Every returned shape is unlocked; an existing but empty Shapes list yields a
                    // single copy of the input shape instead.
                    if (result.Count > 0) {
                        for (int shapeIndex = 0, lastShape = result.Count - 1; shapeIndex <= lastShape; shapeIndex++) {
                            (result[shapeIndex] as DRAROVEL_Shape).Unlock();
                        }
                    } else {
                        result.Add(arcSet.Outer.CreateCopy());
                    }
                }
            }
            return result;
        }

        //
        // Summary: 
        //     Verify is shape is valid.
        //
        // Parameters:
        //   _shp:
        //     DRAROVEL_ShapePolygon to be checked.
        //
        // Returns:
        //     True if valid.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool CheckShape([In] DRAROVEL_ShapePolygon _shp) {
            bool modified = false;
            DRAROVEL_Shape fixedShape;
            object fixedObj;
            // With true the call returns a new object, which is freed right away; only the
            // modified flag matters.
            fixedShape = FixShapeEx(_shp, true, ref modified);
            // The shape counts as valid when FixShapeEx reported no change.
            modified = !modified;
            fixedObj = fixedShape;
            GisDefs.FreeObject(ref fixedObj);
            fixedShape = fixedObj as DRAROVEL_Shape;
            return modified;
        }

        //
        // Summary:
        //     Verify parts nesting.
        //
        // Parameters:
        //   shp:
        //     Shape to be verified.
        //
        //   part:
        //     Part to be checked.
        //
        //   parentPart:
        //     If part is inside a hole then statement returns parent part (hole of exterior
        //     ring) or -1 in case of external ring.
        //
        // Returns:
        //     -1 if part is in hole, 1 if part is external part and has inside holes or 0
        //     if neither.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int PartStatus([In] DRAROVEL_ShapePolygon _shp, [In] int _part, ref int _parentPart) {
            Geometry.ElementMode ring;
            Collections.Shape shape;
            bool notFound;
            int status;
            // Status 0 with parent -1 is returned for null input, non-polygons, out-of-range part
            // numbers and rings without a parent.
            status = 0;
            _parentPart = -1;
            if (_shp != null) {
                if (_shp.ShapeType == DRAROVEL_ShapeType.gisShapeTypePolygon) {
                    // The shape stays locked for the whole check; the finally block unlocks it,
                    // including on the early return.
                    _shp.Lock(DRAROVEL_Lock.gisLockProjection);
                    try {
                        // OperandA is rebuilt only when it is missing or was built for a different
                        // shape; repeated calls for the same polygon reuse it.
                        if (OperandA == null || !object.Equals(SourceArc, _shp)) {
                            RelatePrepare(_shp);
                            SourceArc = _shp;
                            SourceOther = null;
                            UpdateTolerance();
                            CacheBuilt = true;
                            OperandA = new Collections.Shape(false, _shp, this);
                        }
                        shape = OperandA as Collections.Shape;
                        // _part must be a valid ring index, from 0 to ringCount - 1.
                        if (shape.ringCount > _part && _part >= 0) {
                            ring = shape.rings[_part] as Geometry.ElementMode;
                            // The ring stored at index _part may carry another Depth. If its Depth
                            // is larger, earlier rings are searched for Depth equal to _part; for
                            // example, with _part 2 and rings[2].Depth 3, rings[1] and rings[0]
                            // are checked. A smaller Depth or a failed search returns 0.
                            if (ring.Depth != _part) {
                                notFound = true;
                                if (ring.Depth > _part) {
                                    for (int ringIndex = _part - 1; ringIndex >= 0; ringIndex--) {
                                        ring = shape.rings[ringIndex] as Geometry.ElementMode;
                                        if (ring.Depth == _part) {
                                            notFound = false;
                                            break;
                                        }
                                    }
                                }
                                if (notFound) {
                                    return status;
                                }
                            }
                            // Only rings with a parent get a status: 1 for a negative signed area
                            // and -1 otherwise, with the parent's Depth reported as _parentPart.
                            if (ring.Parent != null) {
                                Geometry.ElementMode parentRing = ring.Parent;
                                if (ring.SignedArea < 0f) {
                                    status = 1;
                                } else {
                                    status = -1;
                                }
                                _parentPart = parentRing.Depth;
                            }
                        }
                    } finally {
                        _shp.Unlock();
                    }
                }
            }
            return status;
        }

        //
        // Summary:
        //     Return closed copy of shape. Source data are copied into new objects. Source
        //     object has to be closed.
        //
        // Parameters:
        //   shp:
        //     Shape to be fixed.
        //
        // Returns:
        //     Copy of shape with source data, modified in one of ways: MultiPart interiors
        //     are changed to correct topology exterior, holes are constructed in smallest-hole-first
        //     order, part is closed, part orientation is constant, self-noding parts are removed
        //     (self-noding arc splitted), first point is not duplicated as last, multipoint
        //     is converted to polygon.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DRAROVEL_Shape FixShape([In] DRAROVEL_Shape _shp) {
            DRAROVEL_Shape result;
            // Returns a new object only where FixShapeEx decides one is needed.
            result = FixShape(_shp, false);
            return result;
        }

        //
        // Summary:
        //     Return a closed copy of shape. Source data could be copied into new objects.
        //     Source object has to be closed.
        //
        // Parameters:
        //   _shp:
        //     Shape to be fixed.
        //
        //   returnnewobj:
        //     If true, function always returns a new object.
        //
        // Returns:
        //     Copy of shape with source data, modified in one of ways: MultiPart interiors
        //     are changed to correct topology exterior, holes are constructed in smallest-hole-first
        //     order, part is closed, part orientation is constant, self-noding parts are removed
        //     (self-noding arc splitted), first point is not duplicated as last, multipoint
        //     is converted to polygon. Returned object is always unlocked.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DRAROVEL_Shape FixShape([In] DRAROVEL_Shape _shp, [In] bool _returnnewobj) {
            DRAROVEL_Shape result;
            bool modified = false;
            // The modified flag from FixShapeEx is discarded; CheckShape is the caller that uses
            // it.
            result = FixShapeEx(_shp, _returnnewobj, ref modified);
            return result;
        }
    }
}
