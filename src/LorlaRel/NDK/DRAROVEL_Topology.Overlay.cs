/*
 * Merges a list of shapes into one and offers pairwise overlays, a convex hull and a buffer
 * shortcut on DRAROVEL_Topology. UnionOnList shrinks a working list by uniting shapes in pairs
 * until one shape is left. Polygons go through Collections.Shape rings joined by CombineRings, and
 * other shape types go through Combine. Progress counters (ProcessedPoints, PointBudget,
 * StartIndex) and the IsAborted and IsPrepared flags are shared with the rest of the class and
 * with the FOnBusy handler. The two-shape operations pick a combine type and a default for fixing
 * input, and ConvexHull gathers vertices and walks round them by angle.
 */
namespace LorlaRel.NDK
{
    using System;
    using System.Runtime.InteropServices;
    using Borland.Vcl;
    using LorlaRel.NDK;

    public partial class DRAROVEL_Topology : System.IDisposable
    {
        #region Public
        #region UnionOnList
        /// <summary>
        /// Unions all shapes in _shpList into one new shape. It returns null for an empty list,
        /// when no polygon has nonzero area, when an abort is seen, or when the rounds end with no
        /// shape. The type of the first item picks the path, and _fixshape reaches only the ring
        /// wrappers of the polygon path. Example: 5 polygons give pairs (0,1) and (2,3) in the
        /// first pass, the fifth joins as an odd node, then rounds of 3 and 2 nodes leave one.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public  DRAROVEL_Shape UnionOnList([System.Runtime.InteropServices.In]System.Collections.ArrayList _shpList, [System.Runtime.InteropServices.In]bool _fixshape)
        {
            // The holder carries the input list and three working lists (Nodes, Edges, Faces). It
            // is passed by ref to FindLargestShape and ReleaseResults so those calls work on the
            // lists held here.
            global::Gis.ListHolders.ListHolder holder = default(global::Gis.ListHolders.ListHolder);
            holder.Items = _shpList;
            int index, position;
            DRAROVEL_Shape result = null;
            if(holder.Items.Count > 0)
            {
                int pairs, lastIndex;
                global::Collections.Shape first, second, merged, odd;
                Borland.Vcl.TList swap;
                DRAROVEL_Shape combined, other, oddShape, copy;
                bool busy = false;
                int levels, steps, startCounter, total, levelStart, lastCounter;
                Borland.Vcl.TList polygons;
                object obj;
                double itemCount = holder.Items.Count;
                // levels is the whole part of log2 of the item count and scales union steps into
                // progress. For example, 10 items give log2 10 ≈ 3.32, so levels is 3 and progress
                // rises by one every third union.
                double levelCount = System.Math.Log(itemCount)/System.Math.Log(2);
                levels = (int)(Borland.Delphi.Units.System.TruncToInt64(levelCount));
                steps = 0;
                // startCounter keeps ProcessedPoints from before the call, and progress written
                // below is an offset from it. lastCounter keeps the StartIndex seen on entry.
                startCounter = ProcessedPoints;
                lastCounter = StartIndex;
                // A nonzero StartIndex on entry is taken as this call's total and cleared. At the
                // end it is added to the starting counter instead of raising the closing busy
                // event.
                if( StartIndex == 0 )
                {
                    PointBudget = holder.Items.Count;
                    total = PointBudget;
                    ProcessedPoints = 0;
                }else
                {
                    StartIndex = 0;
                    total = lastCounter;
                }
                // When a busy handler exists, one event reports the starting progress. IsAborted
                // is cleared right after that event, so the union loops start with the flag false,
                // and the working lists start as null.
                if(FOnBusy != null)
                {
                    busy=true;
                    StartIndex = 0;
                    FOnBusy.Invoke(this, new DRAROVEL_BusyEventArgs(ProcessedPoints, PointBudget, IsAborted));
                    IsAborted=false;
                    holder.Nodes=null;
                    holder.Edges=null;
                    holder.Faces=null;
                }
                // In the polygon path every item is read as a DRAROVEL_ShapePolygon, so the list must
                // hold only polygons.
                if((holder.Items[0] as DRAROVEL_Shape).ShapeType==DRAROVEL_ShapeType.gisShapeTypePolygon)
                {
                    polygons=new Borland.Vcl.TList();
                    lastIndex=holder.Items.Count-1;
                    for(index = 0; index <= lastIndex; index++)
                    {
                        // A polygon with zero area is dropped here and never reaches CombineRings.
                        if((holder.Items[index] as DRAROVEL_ShapePolygon).Area() != 0.0f)
                        {
                            polygons.Add(holder.Items[index]);
                        }
                    }
                    // With no polygon left, the filtered list is freed and null is returned.
                    if( polygons.Count == 0)
                    {
                        obj=polygons;
                        Units.GisDefs.FreeObject(ref obj);
                        polygons=obj as Borland.Vcl.TList;
                    }
                    else
                    {
                        // In this path, progress and abort checks follow IsPrepared, which is set
                        // from whether a busy handler existed.
                        IsPrepared=busy;
                        SourceOther=null;
                        // These run before any Collections.Shape is built from the polygons, with
                        // SourceOther cleared first.
                        FindLargestShape(ref holder,this);
                        UpdateTolerance();
                        holder.Nodes = new Borland.Vcl.TList();
                        // With 8 or more polygons, Edges turns on a second union inside the first
                        // pass. Every two results in Nodes are joined at once and moved to Edges,
                        // so the pass turns each group of four polygons into one shape. Below 8,
                        // Edges stays null and Nodes keeps one result per pair.
                        if( polygons.Count >= 8 )
                        {
                            holder.Edges = new Borland.Vcl.TList();
                        }
                        else
                        {
                            holder.Edges = null;
                        }
                        // In the first pass, polygons 2i and 2i+1 are wrapped and united, and both
                        // wrappers are freed at once, so only merged rings stay alive.
                        pairs = polygons.Count / 2;
                        for(index = 0; index < pairs; index++)
                        {
                            first = new global::Collections.Shape(false,polygons[(2 * index)] as DRAROVEL_Shape,this,false,_fixshape);
                            second = new global::Collections.Shape(false,polygons[(2 * index) + 1] as DRAROVEL_Shape,this,false,_fixshape);
                            merged = CombineRings(first,second,DRAROVEL_TopologyCombineType.gisTopologyCombineTypeUnion) as global::Collections.Shape;
                            obj=second;
                            Units.GisDefs.FreeObject(ref obj);
                            second=obj as global::Collections.Shape;
                            obj=first;
                            Units.GisDefs.FreeObject(ref obj);
                            first=obj as global::Collections.Shape;
                            // Abort is checked after each union; on abort, ReleaseResults gets the
                            // holder and null is returned. steps counts unions across every pass
                            // and is divided by levels with integer division.
                            if(IsPrepared)
                            {
                                if(IsAborted)
                                {
                                    ReleaseResults(this,ref holder);
                                    return result;
                                }
                                steps++;
                                ProcessedPoints = startCounter + steps/levels;
                            }
                            if( merged != null )
                            {
                                holder.Nodes.Add(merged);
                                // When Nodes holds two results, they are united, freed, and Nodes
                                // is emptied. A null union result adds nothing to Edges.
                                if( holder.Edges != null && holder.Nodes.Count == 2 )
                                {
                                    first = holder.Nodes[0] as global::Collections.Shape;
                                    second = holder.Nodes[1] as global::Collections.Shape;
                                    merged = CombineRings(first,second,DRAROVEL_TopologyCombineType.gisTopologyCombineTypeUnion) as global::Collections.Shape;
                                    obj=second;
                                    Units.GisDefs.FreeObject(ref obj);
                                    second=obj as global::Collections.Shape;
                                    obj=first;
                                    Units.GisDefs.FreeObject(ref obj);
                                    first=obj as global::Collections.Shape;
                                    holder.Nodes.Clear();
                                    if(IsPrepared)
                                    {
                                        if(IsAborted)
                                        {
                                            ReleaseResults(this,ref holder);
                                            return result;
                                        }
                                        steps++;
                                        ProcessedPoints = startCounter + steps/levels;
                                    }
                                    if( merged != null )
                                    {
                                        holder.Edges.Add(merged);
                                    }
                                }
                            }
                        }
                        // When the second level produced anything, Edges becomes the working list.
                        // A leftover single result in Nodes is moved over, the old Nodes list is
                        // freed, and Edges is set to null so it is not used again. If Edges is
                        // null or empty, Nodes stays as it is.
                        if( holder.Edges != null && holder.Edges.Count > 0 )
                        {
                            if( holder.Nodes.Count == 1)
                                holder.Edges.Add(holder.Nodes[0]);
                            holder.Nodes.Clear();
                            obj=holder.Nodes;
                            Units.GisDefs.FreeObject(ref obj);
                            holder.Nodes=obj as Borland.Vcl.TList;
                            holder.Nodes = holder.Edges;
                            holder.Edges = null;
                        }
                        // With an odd polygon count, the last polygon had no partner in the first
                        // pass, so it joins the working list as its own ring. For example, 9
                        // polygons give pairs 0 to 3, and polygon 8 is added here.
                        if( (polygons.Count & 1) == 1 )
                        {
                            first = new global::Collections.Shape(false,polygons[polygons.Count - 1] as DRAROVEL_Shape,this,false,_fixshape);
                            if( first !=null)
                                holder.Nodes.Add(first);
                        }
                        holder.Faces = new Borland.Vcl.TList();
                        // Each round unites Nodes in pairs into Faces and carries an odd last node
                        // over unpaired. It then swaps the two lists, until Faces holds one shape
                        // or none. Slots are set to null as they are taken.
                        while(true)
                        {
                            if( (holder.Nodes.Count & 1) == 1 )
                            {
                                odd = holder.Nodes[holder.Nodes.Count-1] as global::Collections.Shape;
                            }else
                                odd = null;
                            pairs = holder.Nodes.Count / 2;
                            position = 0;
                            if( holder.Nodes.Count > 0 )
                            {
                                // levels is taken from the current node count, so 6 nodes give
                                // log2 6 ≈ 2.58, which truncates to 2. With no nodes, the previous
                                // value stays.
                                double nodeCount = holder.Nodes.Count;
                                double nodeLevels = System.Math.Log(nodeCount)/System.Math.Log(2);
                                levels = (int)(Borland.Delphi.Units.System.TruncToInt64(nodeLevels));
                            }
                            // levelStart is the progress at the start of the round. Below,
                            // ProcessedPoints is never set lower than it within the round.
                            levelStart = ProcessedPoints;
                            for(index = 0; index < pairs; index++)
                            {
                                first = holder.Nodes[position] as global::Collections.Shape;
                                holder.Nodes[position] = null;
                                position++;
                                second = holder.Nodes[position] as global::Collections.Shape;
                                holder.Nodes[position] = null;
                                position++;
                                merged = CombineRings(first,second,DRAROVEL_TopologyCombineType.gisTopologyCombineTypeUnion) as global::Collections.Shape;
                                obj=second;
                                Units.GisDefs.FreeObject(ref obj);
                                second=obj as global::Collections.Shape;
                                obj=first;
                                Units.GisDefs.FreeObject(ref obj);
                                first=obj as global::Collections.Shape;
                                if( merged != null )
                                    holder.Faces.Add(merged);
                                if(IsPrepared)
                                {
                                    if(IsAborted)
                                    {
                                        ReleaseResults(this,ref holder);
                                        return result;
                                    }
                                    steps++;
                                    // In these rounds, progress also adds index/2 and is then
                                    // clamped to levelStart. Example: startCounter 0, steps 5,
                                    // levels 2 and index 3 give 0 + 2 + 1 = 3.
                                    ProcessedPoints = startCounter + steps/levels + index/2;
                                    if(ProcessedPoints < levelStart) ProcessedPoints = levelStart;
                                    // In a round of exactly two pairs, after its second pair,
                                    // StartIndex is set to the part of total not yet reached. For
                                    // example, startCounter 0, total 10 and ProcessedPoints 7 give
                                    // StartIndex 3.
                                    if( pairs == 2 && index == 1 )
                                    {
                                        StartIndex = startCounter + total - ProcessedPoints;
                                    }
                                }
                            }
                            // The odd node moves to Faces; its slot in Nodes is only dropped by
                            // Clear, so the shape lives on in Faces.
                            if( odd != null )
                                holder.Faces.Add(odd);
                            holder.Nodes.Clear();
                            if( holder.Faces.Count <= 1)
                            {
                                break;
                            }
                            swap = holder.Nodes;
                            holder.Nodes = holder.Faces;
                            holder.Faces = swap;
                        }
                        // Only the list object is freed, because Nodes was emptied before the loop
                        // ended.
                        obj=holder.Nodes;
                        Units.GisDefs.FreeObject(ref obj);
                        holder.Nodes=obj as Borland.Vcl.TList;
                        if(IsPrepared)
                        {
                            if( lastCounter == 0 )
                            {
                                // The closing event reports -1 for both progress values.
                                FOnBusy.Invoke(this, new DRAROVEL_BusyEventArgs(-1, -1, IsAborted));
                            }else
                            {
                                ProcessedPoints = startCounter + lastCounter;
                            }
                        }
                        // The result is a copy of the first nonzero-area polygon, and the single
                        // ring is saved into it. The copy is locked at that polygon's LockLevel
                        // when its byte value is 2 or more, and at gisLockExtent otherwise, then
                        // marked IsFixed. If no face is left, null is returned.
                        if( holder.Faces.Count == 1 )
                        {
                            result = (polygons[0] as DRAROVEL_Shape).CreateCopy();
                            first = holder.Faces[0] as global::Collections.Shape;
                            if( (byte)((polygons[0] as DRAROVEL_Shape).LockLevel) >= 2u )
                            {
                                result.Lock((polygons[0] as DRAROVEL_Shape).LockLevel);
                            }
                            else
                            {
                                result.Lock(DRAROVEL_Lock.gisLockExtent);
                            }
                            first.SaveToShape(ref result);
                            result.Unlock();
                            result.IsFixed = true;
                            obj=first;
                            Units.GisDefs.FreeObject(ref obj);
                            first=obj as global::Collections.Shape;
                        }
                        // The working list and the filtered polygon list are freed before
                        // returning.
                        obj=holder.Faces;
                        Units.GisDefs.FreeObject(ref obj);
                        holder.Faces=obj as Borland.Vcl.TList;
                        obj=polygons;
                        Units.GisDefs.FreeObject(ref obj);
                        polygons=obj as Borland.Vcl.TList;
                    }
                }
                else
                {
                    // Other shape types are copied first, so the unions work on copies and never
                    // on the caller's shapes. Progress here is independent of IsPrepared.
                    holder.Nodes = new Borland.Vcl.TList();
                    IsPrepared=false;
                    lastIndex=holder.Items.Count-1;
                    // Nodes receives a copy of each item. A null copy is skipped, so the list may
                    // be shorter than the input.
                    for(index = 0; index <= lastIndex; index++)
                    {
                        copy = (holder.Items[index] as DRAROVEL_Shape).CreateCopy();
                        if( copy != null )
                            holder.Nodes.Add(copy);
                    }
                    holder.Faces = new Borland.Vcl.TList();
                    while(true)
                    {
                        if( (holder.Nodes.Count & 1) == 1 )
                        {
                            oddShape = holder.Nodes[holder.Nodes.Count - 1] as DRAROVEL_Shape;
                        }else
                            oddShape = null;
                        pairs = holder.Nodes.Count / 2;
                        position = 0;
                        // Each pair is united with Combine, and a non-null result goes to Faces.
                        // The two input shapes stay in their Nodes slots for ClearAndFree after
                        // the round.
                        for(index = 0; index < pairs; index++)
                        {
                            combined = holder.Nodes[position] as DRAROVEL_Shape;
                            position++;
                            other = holder.Nodes[position] as DRAROVEL_Shape;
                            position++;
                            combined = Combine(combined,other,DRAROVEL_TopologyCombineType.gisTopologyCombineTypeUnion);
                            if( combined != null )
                                holder.Faces.Add(combined);
                            // With a handler, an event is raised after every union, and IsAborted
                            // is checked right after it. Progress then rises by exactly one per
                            // union.
                            if(busy)
                            {
                                FOnBusy.Invoke(this, new DRAROVEL_BusyEventArgs(ProcessedPoints, PointBudget, IsAborted));
                                if(IsAborted)
                                {
                                    ReleaseResults(this,ref holder);
                                    return result;
                                }
                                ProcessedPoints++;
                            }
                        }
                        // The odd shape moves to Faces, and its slot in Nodes is set to null so
                        // ClearAndFree no longer reaches it. For example, with 5 nodes, shape 4
                        // passes unpaired into the next round.
                        if( oddShape != null )
                        {
                            holder.Faces.Add(oddShape);
                            holder.Nodes[holder.Nodes.Count - 1] = null;
                        }
                        ClearAndFree(holder.Nodes);
                        if(holder.Faces.Count <= 1)
                            break;
                        swap = holder.Nodes;
                        holder.Nodes = holder.Faces;
                        holder.Faces = swap;
                    }
                    obj=holder.Nodes;
                    Units.GisDefs.FreeObject(ref obj);
                    holder.Nodes=obj as Borland.Vcl.TList;
                    if(busy)
                    {
                        FOnBusy.Invoke(this, new DRAROVEL_BusyEventArgs(-1, -1, IsAborted));
                    }
                    // The single remaining shape is returned as it is, with no further copy. It is
                    // one of the copies made above or a union of them.
                    if( holder.Faces.Count == 1 )
                    {
                        result = holder.Faces[0] as DRAROVEL_Shape;
                    }
                    obj=holder.Faces;
                    Units.GisDefs.FreeObject(ref obj);
                    holder.Faces=obj as Borland.Vcl.TList;
                }
            }
            return result;
        }
        #endregion
        #region Combine2
        /// <summary>
        /// Intersection, Difference and SymmetricalDifference each forward both shapes, in the
        /// order given, to Combine with their own combine type. The two-argument forms pass false
        /// for _fixshape.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public  DRAROVEL_Shape Intersection([System.Runtime.InteropServices.In]DRAROVEL_Shape _shpA, [System.Runtime.InteropServices.In]DRAROVEL_Shape _shpB)
        {
            return Intersection(_shpA,_shpB,false);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public  DRAROVEL_Shape Intersection([System.Runtime.InteropServices.In]DRAROVEL_Shape _shpA, [System.Runtime.InteropServices.In]DRAROVEL_Shape _shpB, [System.Runtime.InteropServices.In]bool _fixshape)
        {
            return Combine(_shpA,_shpB,DRAROVEL_TopologyCombineType.gisTopologyCombineTypeIntersection,_fixshape);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public  DRAROVEL_Shape Difference([System.Runtime.InteropServices.In]DRAROVEL_Shape _shpA, [System.Runtime.InteropServices.In]DRAROVEL_Shape _shpB)
        {
            return Difference(_shpA,_shpB,false);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public  DRAROVEL_Shape Difference([System.Runtime.InteropServices.In]DRAROVEL_Shape _shpA, [System.Runtime.InteropServices.In]DRAROVEL_Shape _shpB, [System.Runtime.InteropServices.In]bool _fixshape)
        {
            return Combine(_shpA,_shpB,DRAROVEL_TopologyCombineType.gisTopologyCombineTypeDifference,_fixshape);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public  DRAROVEL_Shape SymmetricalDifference([System.Runtime.InteropServices.In]DRAROVEL_Shape _shpA, [System.Runtime.InteropServices.In]DRAROVEL_Shape _shpB)
        {
            return SymmetricalDifference(_shpA,_shpB,false);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public  DRAROVEL_Shape SymmetricalDifference([System.Runtime.InteropServices.In]DRAROVEL_Shape _shpA, [System.Runtime.InteropServices.In]DRAROVEL_Shape _shpB, [System.Runtime.InteropServices.In]bool _fixshape)
        {
            return Combine(_shpA,_shpB,DRAROVEL_TopologyCombineType.gisTopologyCombineTypeSymmetricalDifference,_fixshape);
        }
        #endregion
        #region ConvexHull
        /// <summary>
        /// This overload takes the hull of one shape: _shpB is null and the input is not fixed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public  DRAROVEL_ShapePolygon ConvexHull([System.Runtime.InteropServices.In]DRAROVEL_Shape _shpA)
        {
            return ConvexHull(_shpA,null, false);
        }

        /// <summary>
        /// This overload takes the hull over the vertices of both shapes together, without fixing
        /// either input.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public  DRAROVEL_ShapePolygon ConvexHull([System.Runtime.InteropServices.In]DRAROVEL_Shape _shpA, [System.Runtime.InteropServices.In]DRAROVEL_Shape _shpB)
        {
            return ConvexHull(_shpA,_shpB,false);
        }
        #endregion
        #region ConvexHull
        /// <summary>
        /// Builds a convex polygon by gift wrapping. It gathers the vertices of both shapes and
        /// starts at the lowest one. It then keeps taking the available point with the smallest
        /// GetAngle value not below the previous angle, until the walk returns to the start or no
        /// point qualifies. It returns null when _shpA has no points and a one-point polygon when
        /// only one vertex is gathered. The result takes _shpA's layer and dimension.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public  DRAROVEL_ShapePolygon ConvexHull([System.Runtime.InteropServices.In]DRAROVEL_Shape _shpA, [System.Runtime.InteropServices.In]DRAROVEL_Shape _shpB, [System.Runtime.InteropServices.In]bool _fixshape)
        {
            int next, vertex, partEnd, lastPart;
            DRAROVEL_ShapePolygon result = null;
            int count, part, lowestIndex;
            DRAROVEL_Point point, current;
            double angle, bestAngle, lastAngle;
            DRAROVEL_Point[] points;
            bool[] available;
            int skip;
            // For a polygon, the last vertex of each part is skipped (skip 2); for other types
            // every vertex is read. A part of 5 points gives vertices 0 to 3 or 0 to 4. When
            // _fixshape is set, FixShape runs on the input shape itself.
            if( _shpA.ShapeType == DRAROVEL_ShapeType.gisShapeTypePolygon )
            {
                if( _fixshape )
                    FixShape(_shpA);
                skip = 2;
            }
            else
                skip = 1;
            count = _shpA.GetNumPoints();
            if( count == 0 )
                return result;
            if( _shpB != null )
                count += _shpB.GetNumPoints();
            // The arrays are sized from the raw point counts, which is an upper bound. count is
            // reset later to the number actually gathered, so unused tail slots are never read.
            points = new DRAROVEL_Point[count];
            available = new bool[count];
            lowestIndex = 0;
            // The lowest point starts as the first vertex of _shpA, and only a strictly lower Y
            // replaces it. Among equal lowest Y values, the earliest gathered point wins.
            current = _shpA.GetPoint(0,0);
            next = 0;
            lastPart = _shpA.GetNumParts() - 1;
            for(part = 0; part <= lastPart; part++)
            {
                partEnd = _shpA.GetPartSize(part) - skip;
                for(vertex = 0; vertex <= partEnd; vertex++)
                {
                    point = _shpA.GetPoint(part,vertex);
                    points[next]=point;
                    available[next]=true;
                    if(point.Y < current.Y)
                    {
                        current = point;
                        lowestIndex = next;
                    }
                    next++;
                }
            }
            if(_shpB != null)
            {
                // Points of _shpB are appended after those of _shpA, with the same lowest-point
                // test. Its own type decides the skip.
                if(_shpB.ShapeType == DRAROVEL_ShapeType.gisShapeTypePolygon)
                {
                    if(_fixshape)
                    {
                        FixShape(_shpB);
                    }
                    skip = 2;
                }else
                    skip = 1;
                lastPart = _shpB.GetNumParts() - 1;
                for(part = 0; part <= lastPart; part++)
                {
                    partEnd = _shpB.GetPartSize(part) - skip;
                    for(vertex = 0; vertex <= partEnd; vertex++)
                    {
                        point = _shpB.GetPoint(part, vertex);
                        points[next]=point;
                        available[next]=true;
                        if(point.Y < current.Y)
                        {
                            current = point;
                            lowestIndex = next;
                        }
                        next++;
                    }
                }
            }
            count = next;
            next--;
            // The result starts with the lowest point and is locked at gisLockExtent while points
            // are added.
            result = new DRAROVEL_ShapePolygon(null, null, false, 0, _shpA.Layer, _shpA.Dimension);
            result.Lock(DRAROVEL_Lock.gisLockExtent);
            result.AddPart();
            result.AddPoint(current);
            if( count <= 1)
            {
                result.Unlock();
            }
            else
            {
                // The lowest point is swapped into slot 0, and both slots stay available. Choosing
                // slot 0 again is what closes the walk.
                if(lowestIndex != 0)
                {
                    point = points[0];
                    points[0]=current;
                    points[lowestIndex]=point;
                }
                // The first step accepts any angle not below 0. After that, each step accepts only
                // angles at or above the one last taken.
                lastAngle = 0;
                while(true)
                {
                    bestAngle = 7;
                    for(vertex = 0; vertex < count; vertex++)
                    {
                        if(available[vertex])
                        {
                            angle = GetAngle(current, points[vertex]);
                            // The chosen angle must not be below the last one, so the walk keeps
                            // moving one way round the point set; an equal angle takes a point
                            // further along the same line (at the start, a point level with the
                            // lowest one). A point lying on the current one gives no direction.
                            if(angle >= lastAngle && angle < bestAngle && (points[vertex].X != current.X || points[vertex].Y != current.Y))
                            {
                                next = vertex;
                                bestAngle = angle;
                            }
                        }
                    }
                    // 7 is left when no point was found.
                    if(bestAngle < 7)
                    {
                        // Choosing slot 0, the starting point, ends the walk without adding it a
                        // second time.
                        if(next == 0)
                            break;
                        // Each taken point is appended and marked unavailable so it cannot be
                        // chosen again. It then becomes the pivot for the next search.
                        lastAngle = bestAngle;
                        result.AddPoint(points[next]);
                        available[next] = false;
                        current = points[next];
                    }
                    else
                        break;
                }
                result.Unlock();
                // FixShape is applied to the finished hull only on this path; a one-point result
                // is returned without it.
                FixShape(result);
            }
            return result;
        }
        #endregion
        #region Buffer
        /// <summary>
        /// Buffers _shp by _dist through the four-argument overload, passing 9 and false for its
        /// other two arguments.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public  DRAROVEL_Shape MakeBuffer([System.Runtime.InteropServices.In]DRAROVEL_Shape _shp, [System.Runtime.InteropServices.In]double _dist)
        {
            return MakeBuffer(_shp,_dist, 9 , false );
        }
        #endregion
        #endregion
    }
}
