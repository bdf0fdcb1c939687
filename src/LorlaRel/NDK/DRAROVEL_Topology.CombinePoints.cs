/*
 * Builds set operations (union, intersection, difference and the remaining default operation)
 * between point, multipoint and arc shapes, and checks a DE9IM pattern string against two
 * polygons. Two points count as the same when their distance is at most the class's Tolerance.
 * Point results are built in a multipoint or point created on the first operand's layer, with its
 * extent locked while points are added and unlocked before it is returned. A result left empty is
 * released through FreeObject instead of being unlocked. The arc and polygon routines work through
 * the shared OperandA and OperandB members and release them before returning.
 */
using System;

namespace LorlaRel.NDK
{
    /// <summary>
    ///   <para>
    ///     Class providing topology operations.
    ///   </para>
    /// </summary>
    public partial class DRAROVEL_Topology : System.IDisposable
    {

        /// <summary>
        /// Keeps the vertices of a point or multipoint that lie on the arc within Tolerance
        /// (intersection) or off it (difference). Any other operation returns null without building
        /// anything.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal DRAROVEL_Shape CombinePointArc(
                [System.Runtime.InteropServices.In]DRAROVEL_ShapePoint _point,
                 [System.Runtime.InteropServices.In]DRAROVEL_ShapeArc _arc1,
                 [System.Runtime.InteropServices.In]DRAROVEL_TopologyCombineType _op
                 )
        {
            // MS carries both the output shape and the working vertex, and is passed by ref to
            // EmitEdgePoint so each kept vertex is written into MS.Shape.
            LockedShape MS = default(LockedShape);

            int i;
            int j;
            int partsz;
            DRAROVEL_Shape Result = null;

            if (
                (_op == DRAROVEL_TopologyCombineType.gisTopologyCombineTypeIntersection) ||
                (_op == DRAROVEL_TopologyCombineType.gisTopologyCombineTypeDifference)
                ) 
            {
                // The output keeps the input's kind, so a multipoint yields a multipoint and a
                // single point yields a point.
                if (_point.ShapeType == DRAROVEL_ShapeType.gisShapeTypeMultiPoint)
                    MS.Shape = new DRAROVEL_ShapeMultiPoint(null, null, false, 0, _point.Layer);
                else
                    MS.Shape = new DRAROVEL_ShapePoint(null, null, false, 0, _point.Layer);

                MS.Shape.Lock(DRAROVEL_Lock.gisLockExtent);

                // OperandA is a class member, not a local, so whatever it held before is replaced
                // here; it is released again after the loop.
                OperandA = new Collections.Shape(true, _arc1, this);

                    MS.Vertex = new Points.ColumnInfo();
                        for (i = 0; i <= _point.GetNumParts() - 1; i++)
                        {
                             partsz = _point.GetPartSize(i);
                             // Set again for every part, before any of that part's vertices can be
                             // emitted.
                             MS.IsLocked = true;
                                for (j = 0; j <= partsz - 1; j++)
                                {
                                    // Start and end are the same coordinate, so the vertex handed
                                    // to SnapToNearestEdge is a degenerate segment at the input
                                    // point.
                                    MS.Vertex.EndPoint = _point.GetPoint(i, j);
                                    MS.Vertex.StartPoint = MS.Vertex.EndPoint;

                                    if (_op == DRAROVEL_TopologyCombineType.gisTopologyCombineTypeIntersection)
                                    {
                                        // Intersection keeps a vertex only when SnapToNearestEdge
                                        // reports the arc within Tolerance of it.
                                        if (((Collections.Shape)OperandA).SnapToNearestEdge(MS.Vertex, Tolerance))
                                            EmitEdgePoint(ref MS);
                                    }
                                   else
                                    {
                                        // Difference is the exact complement of the intersection
                                        // test: it keeps the vertices that do not snap.
                                        if (!((Collections.Shape)OperandA).SnapToNearestEdge(MS.Vertex, Tolerance))
                                            EmitEdgePoint(ref MS);
                                    }
                                }
                        }
                    // FreeObject takes an object by ref, so the vertex goes through an object
                    // local and is cast back to its field.
                    object vertex_obj = MS.Vertex;
                    Units.GisDefs.FreeObject(ref vertex_obj);
                    MS.Vertex = vertex_obj as Points.ColumnInfo;
                    Units.GisDefs.FreeObject(ref OperandA);

                Result = MS.Shape;

                // An empty result is released through FreeObject and the variable is reassigned
                // from it; only a non-empty result is unlocked for the caller.
                if (Result.IsEmpty)
                {
                    object result_obj = Result;
                    Units.GisDefs.FreeObject(ref result_obj);
                    Result = result_obj as DRAROVEL_Shape;
                }
                else
                    Result.Unlock();
            }

            return Result;
        }

        /// <summary>
        /// Combines two multipoints by matching every point of one against the nearest point of the
        /// other within Tolerance. Union and symmetrical difference need two passes with the
        /// operands swapped; intersection and difference need one.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal DRAROVEL_Shape CombineMultiPoints(
                [System.Runtime.InteropServices.In]DRAROVEL_ShapeMultiPoint _marr1,
                 [System.Runtime.InteropServices.In]DRAROVEL_ShapeMultiPoint _marr2,
                 [System.Runtime.InteropServices.In]DRAROVEL_TopologyCombineType _op
                 ) 
        {
            // pc holds the output multipoint and the current Position, and EmitWalkPoint reads
            // both through the ref argument.
            Gis.ShapeFlags.ShapeFlags2 pc = default(Gis.ShapeFlags.ShapeFlags2);

            pc.Shape = new DRAROVEL_ShapeMultiPoint(null, null, false, 0, _marr1.Layer);
            pc.Shape.Lock(DRAROVEL_Lock.gisLockExtent);

            uint splitcnt;


            // The second pass is what adds points found only in the second multipoint, which union
            // and symmetrical difference need and the other operations must not get.
            if ((_op == DRAROVEL_TopologyCombineType.gisTopologyCombineTypeSymmetricalDifference) ||
                (_op == DRAROVEL_TopologyCombineType.gisTopologyCombineTypeUnion)) 
                splitcnt = 2;
            else 
                splitcnt = 1;

            // sa is the multipoint being walked and sb the one searched; they swap at the end of
            // each pass.
            DRAROVEL_Shape sa = _marr1;
            DRAROVEL_Shape sb = _marr2;

            double dist;
            double clc_dist;
            DRAROVEL_Point pt2;
            DRAROVEL_Point tmp_point = new DRAROVEL_Point();
            bool lp_break;
            for (uint passrev = 1; passrev <= splitcnt; passrev++) 
            {

                for (int i = 0; i <= sa.GetNumParts() - 1; i++) 
                {
                        pc.IsVisible = true;

                        for (int j = 0; j <= sa.GetPartSize(i) - 1; j++) 
                        {
                        pc.Position = sa.GetPoint(i, j);
                        // dist stays -1 when no point of sb lies within Tolerance, so every later
                        // dist < 0 test means no match.
                        dist = -1;

                            for (int j2 = 0; j2 <= sb.GetNumParts() - 1; j2++) 
                            {
                                lp_break = false;
                                    for (int i2 = 0; i2 <= sb.GetPartSize(j2) - 1; i2++)
                                    {
                                    pt2 = sb.GetPoint( j2,  i2);
                                    clc_dist = Units.GisDefs.GisPoint2Point( pc.Position,  pt2);

                                        // Of the points within Tolerance only the nearest is kept,
                                        // in dist and tmp_point; tmp_point is read only when dist
                                        // >= 0, so a value left over from an earlier search is
                                        // never used.
                                        if (clc_dist <= Tolerance)
                                            if ((dist < 0) || (clc_dist < dist))
                                            {
                                                dist = clc_dist;
                                                tmp_point = pt2;

                                                // An exact match cannot be improved on, so lp_break
                                                // ends the inner loop and the check after it ends
                                                // the loop over parts.
                                                if (clc_dist == 0) 
                                                    { lp_break = true; break; }
                                            }
                                    }

                                if (lp_break) break;
                            }

                            switch (_op) 
                            {
                            // On pass 1 every point of the first multipoint is emitted; on pass 2
                            // only second-multipoint points with no match in the first. Example:
                            // first {A, B}, second {B2, C} with B2 within Tolerance of B gives A,
                            // B, C.
                            case DRAROVEL_TopologyCombineType.gisTopologyCombineTypeUnion:
                                    if (passrev == 0) 
                                        EmitWalkPoint(ref pc);
                                    else if (dist < 0) 
                                        EmitWalkPoint(ref pc);
                                    else if (passrev == 1) 
                                        EmitWalkPoint(ref pc);
                                    break;

                            // The emitted coordinate is the matched point of the second
                            // multipoint, not the walked point, since Position is replaced by
                            // tmp_point first.
                            case DRAROVEL_TopologyCombineType.gisTopologyCombineTypeIntersection:
                                    if (dist >= 0)
                                    {
                                    pc.Position = tmp_point;
                                    EmitWalkPoint(ref pc);
                                    }
                                    break;
                            // Only one pass runs, so the result is the first multipoint's points
                            // with no match in the second.
                            case DRAROVEL_TopologyCombineType.gisTopologyCombineTypeDifference:
                                    if (dist < 0)
                                        EmitWalkPoint( ref pc);
                                    break;
                            // Same test as difference, but run on both passes, so unmatched points
                            // of each multipoint are collected.
                            case DRAROVEL_TopologyCombineType.gisTopologyCombineTypeSymmetricalDifference:
                                    if (dist < 0) 
                                        EmitWalkPoint( ref pc);
                                    break;
                            }
                        }
                }

                // Swapping here makes the second pass walk the second multipoint and search the
                // first.
                sa = _marr2;
                sb = _marr1;
            }


            DRAROVEL_Shape Result = pc.Shape;

            // An empty result is released; otherwise it is unlocked and returned.
            if (Result.IsEmpty)
            {
                object result_obj = Result;
                Units.GisDefs.FreeObject(ref result_obj);
                Result = result_obj as DRAROVEL_Shape;
            }
            else
                Result.Unlock();
    

            return Result;
        }

        /// <summary>
        /// Combines a single point with a multipoint and returns a multipoint, a point when exactly
        /// one point remains, or the freed result when nothing remains.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal DRAROVEL_Shape CombinePointMultiPoint(
                [System.Runtime.InteropServices.In]DRAROVEL_ShapePoint _point,
                 [System.Runtime.InteropServices.In]DRAROVEL_ShapeMultiPoint _marr,
                 [System.Runtime.InteropServices.In]DRAROVEL_TopologyCombineType _op
                 ) 
        {
            DRAROVEL_Shape Result = new DRAROVEL_ShapeMultiPoint( null, null, false, 0, _point.Layer);
            Result.Lock(DRAROVEL_Lock.gisLockExtent);


            // Only the first vertex of _point takes part in the comparisons.
            DRAROVEL_Point ptsingle = _point.GetPoint(0, 0);

            switch (_op) 
            {
                // Every multipoint point is copied into one part whatever part it came from; the
                // single point is appended only when none of them lies within Tolerance of it.
                case DRAROVEL_TopologyCombineType.gisTopologyCombineTypeUnion: 
                    {
                        // all point plus only one point
                            // iterate over the points in the multipoint

                            bool pt_single_add = true;
                            Result.AddPart();

                            for (int i = 0; i <= _marr.GetNumParts() - 1; i++) 
                            {
                                for (int j = 0; j <= _marr.GetPartSize(i) - 1; j++) 
                                {
                                    DRAROVEL_Point c_point = _marr.GetPoint(i, j);
                                    Result.AddPoint(c_point);

                                    // distance check with the single point
                                    var dist = Units.GisDefs.GisPoint2Point(ptsingle, c_point);
                                    if (dist <= Tolerance)
                                        pt_single_add = false;
                                }
                            }

                        if (pt_single_add)
                            Result.AddPoint(ptsingle);

                        break;
                    }
                // The first multipoint point within Tolerance is the whole result, and it keeps
                // the multipoint's coordinates, not the single point's.
                case DRAROVEL_TopologyCombineType.gisTopologyCombineTypeIntersection: 
                    {
                            // test if single point lays in the multi point. if not: empty
                            bool ptintersects = false;
                            Result.AddPart();

                            for (int i = 0; i <= _marr.GetNumParts() - 1; i++) 
                            {
                                for (int j = 0; j <= _marr.GetPartSize(i) - 1; j++) 
                                {
                                    DRAROVEL_Point c_point = _marr.GetPoint(i, j);

                                    // distance check with the single point
                                    var dist = Units.GisDefs.GisPoint2Point(ptsingle, c_point);

                                    // intersection 
                                    if (dist <= Tolerance)
                                    {
                                        Result.AddPoint(c_point);
                                        ptintersects = true;
                                        // This break only leaves the inner loop; the ptintersects
                                        // check below leaves the outer one.
                                        break;
                                    }
                                }
                                if (ptintersects)
                                    break;
                            }
            break;

                    }
                // As coded, the result is the single point when no multipoint point lies within
                // Tolerance and empty otherwise; no part is added in the empty case, so IsEmpty
                // holds afterwards.
                case DRAROVEL_TopologyCombineType.gisTopologyCombineTypeDifference: 
                    {
                         // difference from multi point with  the single point - either empty or the single one
                            // test if single point lays in the multi point. if not: empty
                            bool ptintersects = false;

                            for (int i = 0; i <= _marr.GetNumParts() - 1; i++) 
                            {
                                for (int j = 0; j <= _marr.GetPartSize(i) - 1; j++) 
                                {
                                    DRAROVEL_Point c_point = _marr.GetPoint(i, j);

                                    // distance check with the single point
                                    var dist = Units.GisDefs.GisPoint2Point(ptsingle, c_point);

                                    // intersection => not a difference, empty
                                    if (dist <= Tolerance)
                                    {
                                        ptintersects = true;
                                        break;
                                    }
                                }
                                if (ptintersects)
                                    break;
                            }

                            if (!ptintersects)
                            {
            Result.AddPart();
                Result.AddPoint(ptsingle);
                            }
            break;


    }
                        // Multipoint points farther than Tolerance are kept and near ones dropped,
                        // and the single point is added only if nothing was near. Example: P with
                        // {Q, R} where Q is near P gives just R.
                        default: 
                    {
                            // all from multipoint plus the single if the point isnt contained in the multipoint
                            bool pt_add_single = true;
                            Result.AddPart();

                            for (int i = 0; i <= _marr.GetNumParts() - 1; i++) 
                            {
                                for (int j = 0; j <= _marr.GetPartSize(i) - 1; j++) 
                                {
                                DRAROVEL_Point c_point = _marr.GetPoint(i, j);

                                // distance check with the single point
                                var dist = Units.GisDefs.GisPoint2Point(ptsingle, c_point);
                                if (dist > Tolerance)
                                    Result.AddPoint(c_point);
                                else
                                    pt_add_single = false;
                            }
                            }

                            if (pt_add_single)
                                Result.AddPoint(ptsingle);
                            
                            break;
                    }
            }


            if (Result.IsEmpty)
            {
                object result_obj = Result;
                Units.GisDefs.FreeObject(ref result_obj);
                Result = result_obj as DRAROVEL_Shape;
            }
            else
                {
                // a single remaining point is returned as a point
                if ((Result.ShapeType == DRAROVEL_ShapeType.gisShapeTypeMultiPoint) && (Result.GetNumPoints() == 1)) 
                {
                    // A multipoint left with exactly one point is freed and rebuilt as a point on
                    // the same layer; every intersection result ends up this way.
                    ptsingle = Result.GetPoint(0, 0);
                    object result_obj = Result;
                    Units.GisDefs.FreeObject(ref result_obj);
                    Result = result_obj as DRAROVEL_Shape;
                    // The replacement is locked and filled the same way as the multipoint, so the
                    // Unlock below applies to whichever shape is returned.
                    Result = new DRAROVEL_ShapePoint(null, null, false, 0, _point.Layer);
                    Result.Lock(DRAROVEL_Lock.gisLockExtent);
                    Result.AddPart();
                    Result.AddPoint(ptsingle);
                }

                Result.Unlock();
            }
    

            return Result;
        }

        /// <summary>
        /// Removes from a multipoint every point within Tolerance of the given point, keeping the
        /// remaining points in their original parts.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal DRAROVEL_Shape ExcludePointFromMultiPoint(
            [System.Runtime.InteropServices.In]DRAROVEL_ShapeMultiPoint _marr,
             [System.Runtime.InteropServices.In]DRAROVEL_ShapePoint _point
                 ) 
        {

            DRAROVEL_Shape Result = new DRAROVEL_ShapeMultiPoint( null, null, false, 0, _marr.Layer);
            Result.Lock(DRAROVEL_Lock.gisLockExtent);

            DRAROVEL_Point ptsingle = _point.GetPoint(0, 0);

            // iterate over the points in the multipoint
            for (int i = 0; i <= _marr.GetNumParts() - 1; i++) 
            {
                // A part is opened only when its first kept point is found, so parts whose points
                // are all removed leave no empty part behind.
                bool new_part = true;

                for (int j = 0; j <= _marr.GetPartSize(i) - 1; j++) 
                {
                    DRAROVEL_Point c_point = _marr.GetPoint(i, j);

                    // distance check with the single point
                    var dist = Units.GisDefs.GisPoint2Point(ptsingle, c_point);
                    // Points within Tolerance are the ones removed; any number of them may match,
                    // not just one.
                    if (dist > Tolerance) 
                    {
                        if (new_part) 
                        {
                            Result.AddPart();
                            new_part = false;
                        }
                        Result.AddPoint(c_point);
                    }
                }
            }

            if (Result.IsEmpty)
            {
                object result_obj = Result;
                Units.GisDefs.FreeObject(ref result_obj);
                Result = result_obj as DRAROVEL_Shape;
            }
            else
                {
                // a single remaining point is returned as a point
                if ((Result.ShapeType == DRAROVEL_ShapeType.gisShapeTypeMultiPoint) && (Result.GetNumPoints() == 1)) 
                {
                    // The same single-point collapse as in CombinePointMultiPoint, on _marr's
                    // layer.
                    ptsingle = Result.GetPoint(0, 0);
                    object result_obj = Result;
                    Units.GisDefs.FreeObject(ref result_obj);
                    Result = result_obj as DRAROVEL_Shape;
                    Result = new DRAROVEL_ShapePoint(null, null, false, 0, _marr.Layer);
                    Result.Lock(DRAROVEL_Lock.gisLockExtent);
                    Result.AddPart();
                    Result.AddPoint(ptsingle);
                }

                Result.Unlock();
            }
    

            return Result;


        }

        /// <summary>
        /// Combines the first vertices of two point shapes; where nothing remains it returns null,
        /// and the shapes it builds are never locked or unlocked here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal DRAROVEL_Shape CombinePoints(
                [System.Runtime.InteropServices.In]DRAROVEL_ShapePoint _point1,
                 [System.Runtime.InteropServices.In]DRAROVEL_ShapePoint _point2,
                 [System.Runtime.InteropServices.In]DRAROVEL_TopologyCombineType _op
                 ) 
        {
            DRAROVEL_Shape Result = null;

            var pt1 = _point1.GetPoint(0, 0);
            var pt2 = _point2.GetPoint(0, 0);

            var dist = Units.GisDefs.GisPoint2Point(pt1, pt2);
            bool intersect = false;

            // Example: with Tolerance 0.5 and points 0.3 apart, intersect is true, so union gives
            // one point, intersection gives pt1, and difference and the default give null.
            if (dist <= Tolerance)
                intersect = true;

                switch (_op) 
                {
                    case DRAROVEL_TopologyCombineType.gisTopologyCombineTypeUnion: 
                        {
                        if (intersect)
                        {
                            // Coincident points merge into a point at pt1's coordinates; pt2 is
                            // dropped.
                            Result = new DRAROVEL_ShapePoint(null, null, false, 0, _point1.Layer);
                            Result.AddPart();
                            Result.AddPoint(pt1);
                        
                        }
                        else
                        {
                                // create multipoint containing both points
                                Result = new DRAROVEL_ShapeMultiPoint(null, null, false, 0,
                                    _point1.Layer);
                                Result.AddPart();
                                Result.AddPoint(pt1);
                                Result.AddPoint(pt2);
                        }

                            break;
                        }
                    // Intersection gives pt1 when the points coincide within Tolerance and null
                    // otherwise.
                    case DRAROVEL_TopologyCombineType.gisTopologyCombineTypeIntersection: 
                        {
                        // only when there is an intersection
                        if (intersect)
                        {
                                Result = new DRAROVEL_ShapePoint(null, null, false, 0,
                                    _point1.Layer);
                                Result.AddPart();
                                Result.AddPoint(pt1);
                        }
                        break;
                        }
                    // Difference is null when the points coincide, otherwise a point at pt1.
                    case DRAROVEL_TopologyCombineType.gisTopologyCombineTypeDifference: 
                        {
                        // null if there is an intersection of both points
                        if (intersect)
                            break;

                        // otherwise the difference is the first point
                        Result = new DRAROVEL_ShapePoint(null, null, false, 0,
                            _point1.Layer);
                        Result.AddPart();
                        Result.AddPoint(pt1);
                        break;
                        }
                    default: 
                        {
                        // The default case gives a two-point multipoint only when the points are
                        // apart, and null when they coincide.
                        Result = null;
                        // null if no intersection
                        if (!intersect)
                        {

                            Result = new DRAROVEL_ShapeMultiPoint(null, null, false, 0,
                                _point1.Layer);
                            Result.AddPart();
                            Result.AddPoint(pt1);
                            Result.AddPoint(pt2);
                        }
                        }
                    break;

                }

            return Result;
        }

        /// <summary>
        /// Tests whether two polygons satisfy a DE9IM pattern string: after TryBuildOverlay
        /// succeeds, each character is checked against flags on OperandA and OperandB and against
        /// LinkCount, and the first failing character makes the result false.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal bool RelatePolygons(
                [System.Runtime.InteropServices.In]
                DRAROVEL_ShapePolygon _shp,
                 [System.Runtime.InteropServices.In]DRAROVEL_ShapePolygon _shpObject,
                 [System.Runtime.InteropServices.In]
                string _de9im /* const */
                 ) 
        {
            // _shp goes in as Outer and _shpObject as Inner, and the pattern rides along as Label.
            PolygonParts.PolygonPartSet MS = default(PolygonParts.PolygonPartSet);
            MS.Inner = _shpObject;
            MS.Outer = _shp;
            MS.Label = _de9im;

            int cnt;

            // When TryBuildOverlay returns false no character is checked and false is returned,
            // but the operand cleanup below still runs.
            bool Result = TryBuildOverlay(this, ref MS);

            if (Result) {
                // The loop runs from StringFirst to StringLast of the label, reading character i -
                // 1 and taking i + 1 - StringFirst as its position from 1.
                cnt = Units.GisDefs.StringLast(MS.Label);

                for (int i = Units.GisDefs.StringFirst(); i <= cnt; i++) 
                {
                    // Positions follow the DE9IM order interior, boundary, exterior of the first
                    // shape against interior, boundary, exterior of the second: 1 is II, 5 is BB,
                    // 9 is EE. A character with no case, such as '*', is not checked.
                    switch (MS.Label[i - 1]) 
                        {

                        // '2' shares this branch with 'T', but positions 2, 4, 5, 6 and 8 reject
                        // '2' outright, since those cells of two polygons cannot be areas. No
                        // position-9 case exists, so 'T' and '2' there always pass.
                        case 'T':
                        case 't':
                        case '2':
                            {
                            switch (i + 1 - Units.GisDefs.StringFirst()) 
                            {
                                // The condition tested here is the exact negation of the one
                                // tested for 'F' at position 1, so 'T' and 'F' there always give
                                // opposite answers.
                                case 1: if (!(((Collections.Shape)OperandB).HasInside || ((Collections.Shape)OperandA).HasInside ||
                                     !((Collections.Shape)OperandA).HasInside && !((Collections.Shape)OperandA).HasOutside)) 
                                        { Result = false; break; }
                                    break;
                                case 2: if (!(((Collections.Shape)OperandB).HasInside && _de9im[i - 1] != '2'))      
                                        { Result = false; break; }
                                    break;
                                case 3: if (!((Collections.Shape)OperandA).HasOutside) 
                                        { Result = false; break; }
                                    break;
                                case 4: if (!(((Collections.Shape)OperandA).HasInside && _de9im[i - 1] != '2')) 
                                        { Result = false; break; }
                                    break;
                                // 'T' at BB needs LinkCount above zero or an overlap recorded on
                                // OperandA.
                                case 5: if (!(_de9im[i - 1] != '2' && (LinkCount > 0 || ((Collections.Shape)OperandA).HasOverlap))) 
                                        { Result = false; break; }
                                    break;      
                                case 6: if (!(((Collections.Shape)OperandA).HasOutside && _de9im[i - 1] != '2'))
                                        { Result = false; break; }
                                    break;
                                case 7: if (!((Collections.Shape)OperandB).HasOutside) 
                                        { Result = false; break; }
                                    break;
                                case 8: if (!(_de9im[i - 1] != '2' && ((Collections.Shape)OperandB).HasOutside))
                                        { Result = false; break; }
                                    break;
                            }
                            break;
                            }

                        // Each 'F' check fails when the flag its 'T' counterpart needs is present.
                        // Example: "T*****FF*" needs the position-1 test to pass and fails at
                        // position 7 or 8 when OperandB.HasOutside is true.
                        case 'F':
                        case 'f':
                            {
                            switch (i + 1 - Units.GisDefs.StringFirst()) 
                            {
                                case 1: if (((Collections.Shape)OperandA).HasInside || ((Collections.Shape)OperandB).HasInside ||
                                     !((Collections.Shape)OperandA).HasInside && !((Collections.Shape)OperandA).HasOutside) 
                                        { Result = false; break; } 
                                    break;
                                case 2: if (((Collections.Shape)OperandB).HasInside) 
                                        { Result = false; break; } 
                                    break;
                                case 4: if (((Collections.Shape)OperandA).HasInside) 
                                        { Result = false; break; } 
                                    break;
                                case 3: if (((Collections.Shape)OperandA).HasOutside) 
                                        { Result = false; break; } 
                                    break;
                                case 6: if (((Collections.Shape)OperandA).HasOutside) 
                                        { Result = false; break; } 
                                    break; 
                                case 5: if (LinkCount > 0 || ((Collections.Shape)OperandA).HasOverlap) 
                                        { Result = false; break; } 
                                    break;
                                case 7: if (((Collections.Shape)OperandB).HasOutside) 
                                        { Result = false; break; } 
                                    break; 
                                case 8: if (((Collections.Shape)OperandB).HasOutside) 
                                        { Result = false; break; } 
                                    break;
                                // 'F' at EE always fails: the exteriors of two polygons always
                                // share an area.
                                case 9: Result = false; break;
                            }
                            break;
                            }
                        case '0':
                        case '1':
                            {
                            switch (i + 1 - Units.GisDefs.StringFirst()) 
                            {
                                // At position 5, '0' needs links with no shared edge, and '1'
                                // a shared edge. Between two polygons, a cell that meets a
                                // boundary only once is a line when not empty, so at 2, 4, 6
                                // and 8 '1' is tested as 'T'. The digits fail everywhere else.
                                case 5: if (_de9im[i - 1] == '0' ? (LinkCount <= 0 || ((Collections.Shape)OperandA).HasOverlap) : !((Collections.Shape)OperandA).HasOverlap) 
                                        { Result = false; break; } 
                                    break;
                                case 2: if (_de9im[i - 1] == '0' || !((Collections.Shape)OperandB).HasInside)
                                        { Result = false; break; }
                                    break;
                                case 4: if (_de9im[i - 1] == '0' || !((Collections.Shape)OperandA).HasInside)
                                        { Result = false; break; }
                                    break;
                                case 6: if (_de9im[i - 1] == '0' || !((Collections.Shape)OperandA).HasOutside)
                                        { Result = false; break; }
                                    break;
                                case 8: if (_de9im[i - 1] == '0' || !((Collections.Shape)OperandB).HasOutside)
                                        { Result = false; break; }
                                    break;
                                case 1:
                                case 3:
                                case 7:
                                case 9: Result = false; break;
                            }
                            break;
                            }
                    }

                    // Checking stops at the first failing character, since the result can only
                    // stay false.
                    if (!Result)
                        break;
                }
            
            }

            // release memory
            if (OperandA != null) 
            {
                // Each operand is released only when it is set and its IsClosed flag is false; a
                // closed operand is left in place.
                if (!((Collections.Shape)OperandA).IsClosed) 
                        Units.GisDefs.FreeObject(ref OperandA);
            }
            if (OperandB != null) 
            {
                if (!((Collections.Shape)OperandB).IsClosed)
                        Units.GisDefs.FreeObject(ref OperandB);
            }


            return Result;
        }

        
        
    }


}
