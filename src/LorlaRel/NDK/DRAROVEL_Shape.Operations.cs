namespace LorlaRel.NDK
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Borland.Delphi;
    using Borland.Delphi.Units;


    public abstract partial class DRAROVEL_Shape : DRAROVEL_ShapeAbstract
    {
        #region Public

        #region Reverse methods

        /// <summary>
        ///   Reverse a given shape. If _returnnewobj is set to false it will modify
        ///   current object.
        /// </summary>
        /// <param name = "_returnnewobj">
        ///   if set to true create new object; if set to false operate on existing one.
        /// </param>
        /// <returns>
        ///   Object with reversed vertexes.
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DRAROVEL_Shape Reverse(
                                  [In] bool _returnnewobj
                                 )
        {
            // Points have no vertex order to reverse, so a point shape yields null whether or not
            // _returnnewobj is set.
            int i, j, partCount, partSize;
            DRAROVEL_Shape result = null;
            if (ShapeType == DRAROVEL_ShapeType.gisShapeTypePoint)
                return result;

            partCount = GetNumParts();
            // CreateCopy followed by Reset keeps the shape class and attributes of this shape but
            // empties its geometry, so the reversed vertices are the only geometry in the result.
            result = CreateCopy();
            result.Reset();
            // Both shapes stay locked for the whole rebuild, and the finally block releases them
            // even if reading a vertex throws.
            result.Lock(DRAROVEL_Lock.gisLockInternal);
            Lock(DRAROVEL_Lock.gisLockInternal);
            try
            {
                // Parts are read from last to first, and the vertices inside each part from last
                // to first, so both the part order and the vertex order come out reversed. For
                // example, parts [A,B,C] and [D,E] become [E,D] and [C,B,A].
                j = partCount - 1;
                if (j >= 0)
                {
                    do
                    {
                        partSize = GetPartSize(j);
                        // An empty part is skipped and no part is added for it, so the result can
                        // have fewer parts than the source.
                        if (partSize > 0)
                        {
                            result.AddPart();
                            i = partSize - 1;
                            if (i >= 0)
                            {
                                do
                                {
                                    DRAROVEL_Point vertex = GetPoint(j, i);
                                    result.AddPoint(vertex);
                                    i -= 1;
                                }
                                while (!(i == -1));
                            }

                        }

                        j -= 1;
                    }
                    while (!(j == -1));
                }

            }
            finally
            {
                Unlock();
                result.Unlock();
                // For in-place use, the reversed geometry is copied back into this shape, the
                // temporary shape is freed, and this shape is returned. The caller then never
                // receives the temporary object.
                if (!_returnnewobj)
                {
                    if (result != null)
                    {
                        CopyGeometry(result);
                        object o = result;
                        LorlaRel.NDK.Units.GisDefs.FreeObject(ref o);
                        result = o as DRAROVEL_Shape;
                    }

                    // In in-place mode the caller always gets this shape back, even though the
                    // temporary reference was cleared above.
                    result = this;
                }

            }

            return result;
        }

        #endregion Reverse methods

        #region Simplify methods

        /// <summary>
        ///   Simplify a given shape.
        /// </summary>
        /// <param name = "_tolerance">
        ///   simplification tolerance
        /// </param>
        /// <returns>
        ///   Simplified object.
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DRAROVEL_Shape Simplify(
                                   [In] double _tolerance
                                  )
        {
            // The single-argument overload always returns a new object and never changes this
            // shape.
            return Simplify(_tolerance, true);
        }

        /// <summary>
        ///   Simplify a given shape. If _returnnewobj is set to false it will modify current
        ///   object.
        /// </summary>
        /// <param name = "_tolerance">
        ///   simplification tolerance
        /// </param>
        /// <param name = "_returnnewobj">
        ///   if set to true create new object (works as Simplify(double));
        ///   if set to false operate on existing one.
        /// </param>
        /// <returns>
        ///   Simplified object.
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DRAROVEL_Shape Simplify(
                                   [In] double _tolerance,
                                   [In] bool _returnnewobj
                                  )
        {
            // The state carries the tolerance and the shape being built into the per-part helpers,
            // which receive it by reference and add vertices to state.Output.
            SimplifyState state = default(SimplifyState);
            state.Tolerance = _tolerance;
            DRAROVEL_Shape result;
            switch (ShapeType)
            {
            case DRAROVEL_ShapeType.gisShapeTypeArc:
            case DRAROVEL_ShapeType.gisShapeTypePolygon:
            {
                // The result is created empty with the same class (arc or polygon), layer and
                // dimension as the source, and without a uid.
                if (ShapeType == DRAROVEL_ShapeType.gisShapeTypeArc)
                    state.Output = new DRAROVEL_ShapeArc(null, null, false, 0, Layer, Dimension);
                else
                    state.Output = new DRAROVEL_ShapePolygon(null, null, false, 0, Layer, Dimension);
                // The squared tolerance is precomputed so that distances can be compared as
                // squares without a square root. For example, a tolerance of 0.5 gives 0.25.
                state.SquaredTolerance = state.Tolerance * state.Tolerance;
                // The result stays locked while all its parts are appended, and the lock is
                // released in the finally block.
                state.Output.Lock(DRAROVEL_Lock.gisLockExtent);
                try
                {
                    int part = 0;
                    var loopCount = GetNumParts() - 1;
                    int jjj;
                    jjj = part;
                    if (loopCount >= jjj)
                    {
                        loopCount++;
                        do
                        {
                            // Exactly one output part is started for every source part, empty ones
                            // included, so part indices match between the source and the result.
                            state.Output.AddPart();
                            // 3D shapes go through the 3D variant so that their extra coordinates
                            // take part in simplification.
                            if (Is3D == true)
                                SimplifyPart3D(ref state, this, jjj);
                            else
                                SimplifyPart2D(ref state, this, jjj);
                            jjj++;
                        }
                        while (!(jjj == loopCount));
                    }

                }
                finally
                {
                    result = state.Output;
                    result.Unlock();
                    // In in-place mode the simplified geometry replaces the geometry of this
                    // shape, and the temporary object is freed before this shape is returned.
                    if (!_returnnewobj)
                    {
                        CopyGeometry(result);
                        object o = result;
                        LorlaRel.NDK.Units.GisDefs.FreeObject(ref o);
                        result = o as DRAROVEL_Shape;
                        result = this;
                    }

                }

                break;
            }

            // Shape types other than arc and polygon are not simplified. In new-object mode this
            // gives null, and in in-place mode this shape comes back unchanged.
            default:
            {
                if (_returnnewobj)
                    result = null;
                else
                    result = this ;
                break;
            }

            }

            return result;
        }

        #endregion Simplify methods

        #region Smooth methods

        /// <summary>
        ///   Smooth a given shape.
        /// </summary>
        /// <param name = "_factor">factor of the advance between two original
        ///   arc or polygon points</param>
        /// <returns>
        ///   Smoohed object.
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DRAROVEL_Shape Smooth(
                                 [In] int _factor
                                )
        {
            // The single-argument overload always returns a new object and never changes this
            // shape.
            return Smooth(_factor, true);
        }

        /// <summary>
        ///   Smooth a given shape. If _returnnewobj is set to false it will modify
        ///   current object.
        /// </summary>
        /// <param name = "_factor">factor of the advance between two original
        ///   arc or polygon points</param>
        /// <param name = "_returnnewobj">
        ///   if set to true create new object;
        ///   if set to false operate on existing one.
        /// </param>
        /// <returns>
        ///   Smoohed object.
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DRAROVEL_Shape Smooth(
                                 [In] int _factor,
                                 [In] bool _returnnewobj
                                )
        {
            // The Bezier buffer holds one vertex part plus one guard point at each end. Each curve
            // segment needs a neighbour before and after it, including the first and last
            // segments.
            BezierPoints bezier = default(BezierPoints);
            int j;
                          DRAROVEL_Point[] segment = default(DRAROVEL_Point[]);
                          DRAROVEL_Point current1 = default(DRAROVEL_Point);
            DRAROVEL_Shape result;
            int i, loopcount, partsize, part;
                         DRAROVEL_Point current2 = new DRAROVEL_Point();

            switch (ShapeType)
            {
            case DRAROVEL_ShapeType.gisShapeTypeArc:
            case DRAROVEL_ShapeType.gisShapeTypePolygon:
            {
                // The result is created empty with the same class, layer and dimension as the
                // source.
                if (ShapeType == DRAROVEL_ShapeType.gisShapeTypeArc)
                    result = new DRAROVEL_ShapeArc(null, null, false, 0, Layer, Dimension);
                else
                    result = new DRAROVEL_ShapePolygon(null, null, false, 0, Layer, Dimension);
                result.Lock(DRAROVEL_Lock.gisLockProjection);
                try
                {
                    partsize = GetNumParts();
                    part = 0;
                    loopcount = partsize - 1;
                    j = part;
                    if (loopcount >= j)
                    {
                        loopcount++;
                        do
                        {
                            i = GetPartSize(j);
                            // The segment buffer is resized to the current part size for each
                            // part, and then filled with that part's vertices.
                            global::System.Array.Resize(ref segment, i);
                            {
                                int last = i - 1;
                                int k = 0;
                                if (last >= k)
                                {
                                    last++;
                                    do
                                    {
                                        segment[k] = GetPoint(j, k);
                                        k++;
                                    }
                                    while (k != last);
                                }
                            }
                            // There are i + 2 slots. Slot 0 and slot i + 1 are guard points, and
                            // slots 1 to i hold the original vertices, shifted right by one.
                            global::System.Array.Resize(ref bezier.Points, i + 2);
                            {
                                int last = i;
                                int k = 1;
                                if (last >= k)
                                {
                                    last++;
                                    do
                                    {
                                        bezier.Points[k] = segment[k - 1];
                                        k++;
                                    }
                                    while (k != last);
                                }
                            }
                            // For an arc, the end vertices are repeated as guard points, so the
                            // curve starts and ends exactly at the original end points.
                            if (ShapeType == DRAROVEL_ShapeType.gisShapeTypeArc)
                            {
                                bezier.Points[0] = bezier.Points[1];
                                bezier.Points[i + 1] = bezier.Points[i];
                            }
                            else if ((ShapeType == DRAROVEL_ShapeType.gisShapeTypePolygon) && (i > 0))
                            {
                                // For a polygon, the ring wraps around. The last stored vertex
                                // repeats the first, so the guard before it is the second-to-last
                                // vertex and the guard after it is the second vertex. For example,
                                // the ring A,B,C,A (i = 4) fills the buffer as [C, A,B,C,A, B].
                                bezier.Points[0] = bezier.Points[i - 1];
                                bezier.Points[i + 1] = bezier.Points[2];
                            }
                            result.AddPart();
                            {
                                // There is one curve segment between each pair of neighbouring
                                // original vertices, so n runs from 1 to i - 1, which gives i - 1
                                // segments.
                                int last = i - 1;
                                int n = 1;
                                if (last >= n)
                                {
                                    last++;
                                    do
                                    {
                                        ComputeSplineCoefficients(ref bezier, n);
                                        // The segment start (t = 0) is added only when it differs
                                        // from the point added last. This stops the end of one
                                        // segment and the start of the next from being stored
                                        // twice.
                                        current2 = EvaluateSpline(ref bezier, 0);
                                        if (!LorlaRel.NDK.Units.GisDefs.GisIsSamePoint(current2, current1))
                                            result.AddPoint(current2);
                                        {
                                            // Each segment gets _factor interpolated points at t =
                                            // k / _factor. For example, _factor 4 gives t = 0.25,
                                            // 0.5, 0.75 and 1.0, so the last point lands on the
                                            // segment end. A _factor below 1 adds only the segment
                                            // starts.
                                            var _loopcount = _factor;
                                            int k = 1;
                                            if (_loopcount >= k)
                                            {
                                                _loopcount++;
                                                do
                                                {
                                                    // The conversion to double keeps the fraction from
                                                    // being truncated by integer division.
                                                    current1 = EvaluateSpline(ref bezier, 1.0 * k / _factor);
                                                    result.AddPoint(current1);
                                                    current2 = current1;
                                                    k += 1;
                                                }
                                                while (!(k == _loopcount));
                                            }

                                        }
                                        n += 1;
                                    }
                                    while (!(n == last));
                                }

                            }
                            j += 1;
                        }
                        while (!(j == loopcount));
                    }

                }
                finally
                {
                    result.Unlock();
                    // In in-place mode the smoothed geometry replaces the geometry of this shape,
                    // the temporary object is freed, and this shape is returned.
                    if (!_returnnewobj)
                    {
                        CopyGeometry(result);
                        object o = result;
                        LorlaRel.NDK.Units.GisDefs.FreeObject(ref o);
                        result = o as DRAROVEL_Shape;
                        result = this;
                    }

                }

                break;
            }

            // Only arcs and polygons are smoothed. Any other type gives null in new-object mode,
            // or this shape unchanged in in-place mode.
            default:
            {
                if (_returnnewobj)
                    result = null;
                else
                    result = this;
                break;
            }

            }

            return result;
        }

        #endregion Smooth methods

        #region Topology methods

        /// <summary>
        ///   Check if two shapes are topological related.
        /// </summary>
        /// <param name = "_shape">
        ///   is shape to be checked
        /// </param>
        /// <param name = "_isectionMatrix">
        ///   string that describes the Dimensional INtersection Matrix. The only
        ///   accepted characters are: ‘F’ - intersection dimension is not constrained;
        ///   ‘0’ - intersection dimension is dimension 0 (points intersection);
        ///   ‘1’ - intersection dimension is dimension 1 (linear intersection);
        ///   ‘2’ - intersection dimension is dimension 2 (areal intersection);
        ///   ‘T’ - intersection dimension is equal either 0, 1 or 2;
        ///   ‘*’ - intersection dimension is not specified.
        /// </param>
        /// <returns>
        ///   true if relate; false if not.
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Relate(
                           [In] DRAROVEL_Shape _shape,
                           [In] string _isectionMatrix
                          )
        {
            bool result;
            // A fresh topology object is used for each call and freed in the finally block, even
            // if the test throws.
            var topology = new DRAROVEL_Topology();
            try
            {
                // No null check is made here. _shape and the matrix go to the topology object
                // exactly as given.
                result = topology.Relate(this, _shape, _isectionMatrix);
            }
            finally
            {
                object o = topology;
                LorlaRel.NDK.Units.GisDefs.FreeObject(ref o);
                topology = o as DRAROVEL_Topology;
            }

            return result;
        }

        /// <summary>
        ///   Check if a given shape is topological equal the to current shape.
        /// </summary>
        /// <param name = "_shape">
        ///   is shape to be checked
        /// </param>
        /// <returns>
        ///   true if they are equal; false if not.
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Equality(
                             [In] DRAROVEL_Shape _shape
                            )
        {
            bool result;
            // A missing shape is never equal to this shape.
            if (_shape == null)
                return false;
            var topology = new DRAROVEL_Topology();
            try
            {
                result = topology.Equality(this, _shape);
            }
            finally
            {
                object o = topology;
                LorlaRel.NDK.Units.GisDefs.FreeObject(ref o);
                topology = o as DRAROVEL_Topology;
            }

            return result;
        }


        /// <summary>
        ///   Check if a given shape is topological disjoint with the current shape.
        /// </summary>
        /// <param name = "_shape">
        ///   is shape to be checked
        /// </param>
        /// <returns>
        ///   true if it is disjoint; false if not.
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Disjoint(
                             [In] DRAROVEL_Shape _shape
                            )
        {
            bool result;
            // A missing shape counts as disjoint, which is the opposite of the other predicates.
            // All the others return false for null.
            if (_shape == null)
                return true;
            var topology = new DRAROVEL_Topology();
            try
            {
                result = topology.Disjoint(this, _shape);
            }
            finally
            {
                object o = topology;
                LorlaRel.NDK.Units.GisDefs.FreeObject(ref o);
                topology = o as DRAROVEL_Topology;
            }

            return result;
        }


        /// <summary>
        ///   Check if a given shape is topological intersect to the current shape.
        /// </summary>
        /// <param name = "_shape">
        ///   is shape to be checked
        /// </param>
        /// <returns>
        ///   true if they intersect; false if not.
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Intersect(
                              [In] DRAROVEL_Shape _shape
                             )
        {
            bool result;
            if (_shape == null)
                return false;
            var topology = new DRAROVEL_Topology();
            try
            {
                result = topology.Intersect(this, _shape);
            }
            finally
            {
                object o = topology;
                LorlaRel.NDK.Units.GisDefs.FreeObject(ref o);
                topology = o as DRAROVEL_Topology;
            }

            return result;
        }


        /// <summary>
        ///   Check if a given shape is topological touch to the current shape.
        /// </summary>
        /// <param name = "_shape">
        ///   is shape to be checked
        /// </param>
        /// <returns>
        ///   true if they are touch; false if not.
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Touch(
                          [In] DRAROVEL_Shape _shape
                         )
        {
            bool result;
            if (_shape == null)
                return false;
            var topology = new DRAROVEL_Topology();
            try
            {
                // The arguments are ordered by shape type, so the topology test always receives
                // the lower type first. The answer is therefore the same whichever of the two
                // shapes calls Touch.
                if (ShapeType <= _shape.ShapeType)
                    result = topology.Touch(this, _shape);
                else
                    result = topology.Touch(_shape, this);
            }
            finally
            {
                object o = topology;
                LorlaRel.NDK.Units.GisDefs.FreeObject(ref o);
                topology = o as DRAROVEL_Topology;
            }

            return result;
        }

        /// <summary>
        ///   Check if a given shape is topological cross to the current shape.
        /// </summary>
        /// <param name = "_shape">
        ///   is shape to be checked
        /// </param>
        /// <returns>
        ///   true if they are cross; false if not.
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Cross(
                          [In] DRAROVEL_Shape _shape
                         )
        {
            bool result;
            if (_shape == null)
                return false;
            var topology = new DRAROVEL_Topology();
            try
            {
                // The argument order is kept as given. Unlike Touch, it is not normalised by shape
                // type.
                result = topology.Cross(this, _shape);
            }
            finally
            {
                object o = topology;
                LorlaRel.NDK.Units.GisDefs.FreeObject(ref o);
                topology = o as DRAROVEL_Topology;
            }

            return result;
        }


        /// <summary>
        ///   Check if a given shape is topological within the current shape.
        /// </summary>
        /// <param name = "_shape">
        ///   is shape to be checked
        /// </param>
        /// <returns>
        ///   true if it is within; false if not.
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Within(
                           [In] DRAROVEL_Shape _shape
                          )
        {
            bool result;
            if (_shape == null)
                return false;
            var topology = new DRAROVEL_Topology();
            try
            {
                // This shape is passed first and _shape second. The result depends on that order,
                // so swapping the shapes can change it.
                result = topology.Within(this, _shape);
            }
            finally
            {
                object o = topology;
                LorlaRel.NDK.Units.GisDefs.FreeObject(ref o);
                topology = o as DRAROVEL_Topology;
            }

            return result;
        }


        /// <summary>
        ///   Check if a given shape is topological contains in the current shape.
        /// </summary>
        /// <param name = "_shape">
        ///   is shape to be checked
        /// </param>
        /// <returns>
        ///   true if it contains; false if not.
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Contains(
                             [In] DRAROVEL_Shape _shape
                            )
        {
            bool result;
            if (_shape == null)
                return false;
            var topology = new DRAROVEL_Topology();
            try
            {
                // This shape is passed first and _shape second. The result depends on that order,
                // so swapping the shapes can change it.
                result = topology.Contains(this, _shape);
            }
            finally
            {
                object o = topology;
                LorlaRel.NDK.Units.GisDefs.FreeObject(ref o);
                topology = o as DRAROVEL_Topology;
            }

            return result;
        }


        /// <summary>
        ///   Check if a given shape is topological overlap with the current shape.
        /// </summary>
        /// <param name = "_shape">
        ///   is shape to be checked
        /// </param>
        /// <returns>
        ///   true if it is overlapping; false if not.
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Overlap(
                            [In] DRAROVEL_Shape _shape
                           )
        {
            bool result;
            if (_shape == null)
                return false;
            var topology = new DRAROVEL_Topology();
            try
            {
                result = topology.Overlap(this, _shape);
            }
            finally
            {
                object o = topology;
                LorlaRel.NDK.Units.GisDefs.FreeObject(ref o);
                topology = o as DRAROVEL_Topology;
            }

            return result;
        }

        #endregion Topology methods

        #region Subshape methods

        /// <summary>
        ///   Copy geomery information from an external shape. Does not copy
        ///   field data.
        /// </summary>
        /// <param name = "_shape">
        ///   source shape
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CopyGeometry(
                                 [In] DRAROVEL_Shape _shape
                                )
        {
            // A null source leaves this shape untouched and does not reset it.
            if (_shape == null)
                return;
            // The existing geometry is discarded before copying, so the source replaces it rather
            // than being appended.
            Reset();
            Lock(DRAROVEL_Lock.gisLockExtent);
            try
            {
                int part = 0;
                int i, loopCount, loopCount1;
                loopCount = _shape.GetNumParts() - 1;
                i = part;
                if (loopCount >= i)
                {
                    loopCount++;
                    do
                    {
                        AddPart();
                        int v = 0;
                        loopCount1 = _shape.GetPartSize(i) - 1;
                        if (loopCount1 >= v)
                        {
                            loopCount1++;
                            do
                            {
                                // Vertices are copied with their 3D values and without the
                                // filtering that a conditional add might do, so duplicate vertices
                                // survive. Empty source parts still produce empty parts here.
                                AddPointUnconditional3D(_shape.GetPoint3D(i, v));
                                v += 1;
                            }
                            while (!(v == loopCount1));
                        }

                        i += 1;
                    }
                    while (!(i == loopCount));
                }

            }
            finally
            {
                // The lock is released even if reading from the source throws partway through,
                // which can leave this shape partly filled.
                Unlock();
            }
        }


        /// <summary>
        ///   Copy field information for only previously added fields.
        ///   Field with identical names will be paired.
        /// </summary>
        /// <param name = "_shape">
        ///   source shape
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CopyFields(
                               [In] DRAROVEL_Shape _shape
                              )
        {
            if (_shape == null)
                return;
            DRAROVEL_FieldInfo fieldInfo;
            int i, loopCount, j;
            DRAROVEL_LayerVector sourceLayer = _shape.Layer;
            // Field values can only be matched through layers, so if either shape has no layer, no
            // field is copied.
            if ((sourceLayer == null) || (Layer == null))
                return;
            int idx = 0;
            loopCount = sourceLayer.Fields.Count - 1;
            i = idx;
            if (loopCount >= i)
            {
                loopCount++;
                do
                {
                    fieldInfo = _shape.Layer.FieldInfo(i);
                    // Only fields where FileFormat is false on both sides are copied. Fields are
                    // paired by NewName.
                    if (fieldInfo.FileFormat == false)
                    {
                        j = Layer.FindField(fieldInfo.NewName);
                        if (j >= 0)
                        {
                            DRAROVEL_FieldInfo dfifo = Layer.FieldInfo(j);
                            if (dfifo.FileFormat == false)
                            {
                                // The target field's read-only flag is cleared just for this
                                // write, and the finally block restores its original value even if
                                // SetField throws.
                                bool readonlyf10 = dfifo.ReadOnly;
                                dfifo.ReadOnly = false;
                                try
                                {
                                    SetField(dfifo.NewName, _shape.GetFieldEx(fieldInfo.NewName));
                                }
                                finally
                                {
                                    dfifo.ReadOnly = readonlyf10;
                                }

                            }

                        }

                    }

                    i++;
                }
                while (!(i == loopCount));
            }

        }

        #endregion Subshape methods

        #region Combine methods

        /// <summary>
        ///   Perform combination of two shapes based on combine method.
        /// </summary>
        /// <param name = "_shape">
        ///   input shape
        /// </param>
        /// <param name = "_operation">
        ///   combine method
        /// </param>
        /// <returns>
        ///   Combined object.
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DRAROVEL_Shape Combine(
                                  [In] DRAROVEL_Shape _shape,
                                  [In] DRAROVEL_TopologyCombineType _operation
                                 )
        {
            // The two-argument overload always returns a new object and never changes this shape.
            DRAROVEL_Shape result = Combine(_shape, _operation, true); ;
            return result;
        }

        /// <summary>
        ///   Perform combination of two shapes based on combine method. If _returnnewobj
        ///   is set to false it will modify current object.
        /// </summary>
        /// <param name = "_shape">
        ///   input shape
        /// </param>
        /// <param name = "_operation">
        ///   combine method
        /// </param>
        /// <param name = "_returnnewobj">
        ///   if set to true create new object (works as Combine (DRAROVEL_Shape, DRAROVEL_TopologyCombineType);
        ///   if set to false operate on existing one.
        /// </param>
        /// <returns>
        ///   Combined object.
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DRAROVEL_Shape Combine(
                                  [In] DRAROVEL_Shape _shape,
                                  [In] DRAROVEL_TopologyCombineType _operation,
                                  [In] bool _returnnewobj
                                 )
        {
            DRAROVEL_Shape result = default(DRAROVEL_Shape);
            var topology = new DRAROVEL_Topology();
            try
            {
                result = topology.Combine(this, _shape, _operation);
            }
            finally
            {
                // The topology object is freed before the in-place handling. The combined shape
                // does not depend on it after this point.
                object t = topology;
                LorlaRel.NDK.Units.GisDefs.FreeObject(ref t);
                topology = t as DRAROVEL_Topology;
                if (!_returnnewobj)
                {
                    // In in-place mode a null combination result, such as an empty intersection,
                    // leaves this shape with no geometry rather than with its old geometry.
                    if (result != null)
                    {
                        CopyGeometry(result);
                        object o = result;
                        LorlaRel.NDK.Units.GisDefs.FreeObject(ref o);
                        result = o as DRAROVEL_Shape;
                    }
                    else
                        Reset();
                    // In in-place mode the caller always gets this shape back, and the temporary
                    // result is never returned.
                    result = this;
                }

            }

            return result;
        }

        /// <summary>
        ///   Perform union combine method of two shapes.
        /// </summary>
        /// <param name = "_shape">
        ///   input shape
        /// </param>
        /// <returns>
        ///   Combined object.
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DRAROVEL_Shape Union(
                                [In] DRAROVEL_Shape _shape
                               )
        {
            return Union(_shape, true);
        }

        /// <summary>
        ///   Perform union combine method of two shapes. If _returnnewobj
        ///   is set to false it will modify current object.
        /// </summary>
        /// <param name = "_shape">
        ///   input shape
        /// </param>
        /// <param name = "_returnnewobj">
        ///   if set to true create new object (works as Union (DRAROVEL_Shape);
        ///   if set to false operate on existing one.
        /// </param>
        /// <returns>
        ///   Combined object.
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DRAROVEL_Shape Union(
                                [In] DRAROVEL_Shape _shape,
                                [In] bool _returnnewobj
                               )
        {
            DRAROVEL_Shape result = default(DRAROVEL_Shape);
            var topology = new DRAROVEL_Topology();
            try
            {
                result = topology.Combine(this, _shape, DRAROVEL_TopologyCombineType.gisTopologyCombineTypeUnion);
            }
            finally
            {
                object t = topology;
                LorlaRel.NDK.Units.GisDefs.FreeObject(ref t);
                topology = t as DRAROVEL_Topology;
                if (!_returnnewobj)
                {
                    // In in-place mode a null union result empties this shape. Otherwise the
                    // union's geometry replaces this shape's geometry and the temporary object is
                    // freed.
                    if (result != null)
                    {
                        CopyGeometry(result);
                        object o = result;
                        LorlaRel.NDK.Units.GisDefs.FreeObject(ref o);
                        result = o as DRAROVEL_Shape;
                    }
                    else
                        Reset();
                    result = this;
                }

            }

            return result;
        }

        /// <summary>
        ///   Perform intersection combine method of two shapes.
        /// </summary>
        /// <param name = "_shape">
        ///   input shape
        /// </param>
        /// <returns>
        ///   Combined object.
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DRAROVEL_Shape Intersection(
                                       [In] DRAROVEL_Shape _shape
                                      )
        {
            return Intersection(_shape, true);
        }

        /// <summary>
        ///   Perform intersection combine method of two shapes. If _returnnewobj
        ///   is set to false it will modify current object.
        /// </summary>
        /// <param name = "_shape">
        ///   input shape
        /// </param>
        /// <param name = "_returnnewobj">
        ///   if set to true create new object (works as Intersection (DRAROVEL_Shape);
        ///   if set to false operate on existing one.
        /// </param>
        /// <returns>
        ///   Combined object.
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DRAROVEL_Shape Intersection(
                                       [In] DRAROVEL_Shape _shape,
                                       [In] bool _returnnewobj
                                      )
        {
            DRAROVEL_Shape result = default(DRAROVEL_Shape);
            var topology = new DRAROVEL_Topology();
            try
            {
                result = topology.Combine(this, _shape, DRAROVEL_TopologyCombineType.gisTopologyCombineTypeIntersection);
            }
            finally
            {
                object t = topology;
                LorlaRel.NDK.Units.GisDefs.FreeObject(ref t);
                topology = t as DRAROVEL_Topology;
                if (!_returnnewobj)
                {
                    // In in-place mode a null intersection result, for example when the shapes do
                    // not overlap, leaves this shape empty.
                    if (result != null)
                    {
                        CopyGeometry(result);
                        object o = result;
                        LorlaRel.NDK.Units.GisDefs.FreeObject(ref o);
                        result = o as DRAROVEL_Shape;
                    }
                    else
                        Reset();
                    result = this;
                }

            }

            return result;
        }

        /// <summary>
        ///   Perform difference combine method of two shapes.
        /// </summary>
        /// <param name = "_shape">
        ///   input shape
        /// </param>
        /// <returns>
        ///   Combined object.
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DRAROVEL_Shape Difference(
                                     [In] DRAROVEL_Shape _shape
                                    )
        {
            return Difference(_shape, true);
        }

        /// <summary>
        ///   Perform difference combine method of two shapes. If _returnnewobj
        ///   is set to false it will modify current object.
        /// </summary>
        /// <param name = "_shape">
        ///   input shape
        /// </param>
        /// <param name = "_returnnewobj">
        ///   if set to true create new object (works as Difference (DRAROVEL_Shape);
        ///   if set to false operate on existing one.
        /// </param>
        /// <returns>
        ///   Combined object.
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DRAROVEL_Shape Difference(
                                     [In] DRAROVEL_Shape _shape,
                                     [In] bool _returnnewobj
                                    )
        {
            DRAROVEL_Shape result = default(DRAROVEL_Shape);
            var topology = new DRAROVEL_Topology();
            try
            {
                result = topology.Combine(this, _shape, DRAROVEL_TopologyCombineType.gisTopologyCombineTypeDifference);
            }
            finally
            {
                object t = topology;
                LorlaRel.NDK.Units.GisDefs.FreeObject(ref t);
                topology = t as DRAROVEL_Topology;
                if (!_returnnewobj)
                {
                    // In in-place mode a null difference result leaves this shape empty.
                    if (result != null)
                    {
                        CopyGeometry(result);
                        object o = result;
                        LorlaRel.NDK.Units.GisDefs.FreeObject(ref o);
                        result = o as DRAROVEL_Shape;
                    }
                    else
                        Reset();
                    result = this;
                }

            }

            return result;
        }

        /// <summary>
        ///   Perform symmetrical difference combine method of two shapes.
        /// </summary>
        /// <param name = "_shape">
        ///   input shape
        /// </param>
        /// <returns>
        ///   Combined object.
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DRAROVEL_Shape SymmetricalDifference(
                                                [In] DRAROVEL_Shape _shape
                                               )
        {
            return SymmetricalDifference(_shape, true);
        }

        /// <summary>
        ///   Perform symmetrical difference combine method of two shapes. If _returnnewobj
        ///   is set to false it will modify current object.
        /// </summary>
        /// <param name = "_shape">
        ///   input shape
        /// </param>
        /// <param name = "_returnnewobj">
        ///   if set to true create new object (works as SymmetricalDifference (DRAROVEL_Shape);
        ///   if set to false operate on existing one.
        /// </param>
        /// <returns>
        ///   Combined object.
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DRAROVEL_Shape SymmetricalDifference(
                                                [In] DRAROVEL_Shape _shape,
                                                [In] bool _returnnewobj
                                               )
        {
            DRAROVEL_Shape result = default(DRAROVEL_Shape);
            var topology = new DRAROVEL_Topology();
            try
            {
                result = topology.Combine(this, _shape, DRAROVEL_TopologyCombineType.gisTopologyCombineTypeSymmetricalDifference);
            }
            finally
            {
                object t = topology;
                LorlaRel.NDK.Units.GisDefs.FreeObject(ref t);
                topology = t as DRAROVEL_Topology;
                if (!_returnnewobj)
                {
                    // In in-place mode a null result leaves this shape empty. Otherwise its
                    // geometry replaces the geometry of this shape.
                    if (result != null)
                    {
                        CopyGeometry(result);
                        object o = result;
                        LorlaRel.NDK.Units.GisDefs.FreeObject(ref o);
                        result = o as DRAROVEL_Shape;
                    }
                    else
                        Reset();
                    result = this;
                }

            }

            return result;
        }

        #endregion Combine methods

        #region Import/export

        /// <summary>
        ///   Create a new shape based on a WKT (Well-Known Text) string.
        /// </summary>
        /// <param name = "_wkt">
        ///   WKT string
        /// </param>
        /// <returns>
        ///   instance of the internal shape based on a WKT.
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual DRAROVEL_Shape CreateFromWKT(
                                                [In] string _wkt
                                               )
        {
            // The new shape is attached to this shape's layer but gets uid -1. It is a separate
            // object that the caller owns and must free.
            return LorlaRel.NDK.Units.GisGeometryFactory.GisCreateShapeFromWKT(_wkt, null, null, false, -1, Layer);
        }

        /// <summary>
        ///   Create a new shape based on the WKB.
        /// </summary>
        /// <param name = "_wkb">
        ///   WKB stream
        /// </param>
        /// <returns>
        ///   instance of the internal shape based on the WKB.
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual DRAROVEL_Shape CreateFromWKB(
                                                [In] object _wkb
                                               )
        {
            return LorlaRel.NDK.Units.GisGeometryFactory.GisCreateShapeFromWKB(_wkb, null, null, false, -1, Layer);
        }

        /// <summary>
        ///   Create a new shape based on the generic geometry OGIS object.
        /// </summary>
        /// <param name = "_gdo">
        ///   generic geometry object
        /// </param>
        /// <returns>
        ///   instance of the internal shape based on a generic geometry object.
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual DRAROVEL_Shape CreateFromGDO(
                                                [In] object _gdo
                                               )
        {
            return LorlaRel.NDK.Units.GisGeometryFactory.GisCreateShapeFromGDO(_gdo, null, null, false, -1, Layer);
        }

        /// <summary>
        ///   Create a new shape based on the GeoJson object.
        /// </summary>
        /// <param name = "_json">
        ///   JSON string
        /// </param>
        /// <returns>
        ///   instance of the internal shape based on a GeoJson object.
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual DRAROVEL_Shape CreateFromJSON(
                                                 [In] string _json
                                                )
        {
            return LorlaRel.NDK.Units.GisGeometryFactory.GisCreateShapeFromJSON(_json, null, null, false, -1, Layer);
        }


        /// <summary>
        ///   Import a geometry from a WKT (Well-Known Text) string.
        /// </summary>
        /// <param name = "_wkt">
        ///   WKT definition
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void ImportFromWKT(
                                          [In] string _wkt
                                         )
        {
            int i, loopCount, j, loopCount2;
            // The parsed shape is a temporary object and is always freed in the finally block.
            DRAROVEL_Shape shape = CreateFromWKT(_wkt);
            shape.Lock(DRAROVEL_Lock.gisLockProjection);
            try
            {
                // The current geometry is cleared first. If the parsed class differs from this
                // shape's class, this shape is left empty.
                Reset();
                // A complex shape is rebuilt wholesale from the parsed shape, keeping its own uid,
                // layer and dimension. The return still runs the finally block, so the temporary
                // object is freed.
                if (FShapeType == DRAROVEL_ShapeType.gisShapeTypeComplex)
                {
                    Recreate(shape, null, false, Uid, Layer, Dimension);
                    return;
                }

                // Geometry is copied only when the parsed shape has the same class as this shape.
                // For example, WKT describing a polygon imported into an arc leaves the arc empty.
                if (DRAROVEL_BaseObject.ClassName(Borland.Delphi.Units.System.GetObjectClassInfo(shape) as DRAROVEL_Shape.ShapeClassRef) == DRAROVEL_BaseObject.ClassName(Borland.Delphi.Units.System.GetObjectClassInfo(this) as DRAROVEL_Shape.ShapeClassRef))
                {
                    int p = 0;
                    loopCount = shape.GetNumParts() - 1;
                    i = p;
                    if (loopCount >= i)
                    {
                        loopCount++;
                        do
                        {
                            AddPart();
                            int v = 0;
                            loopCount2 = shape.GetPartSize(i) - 1;
                            j = v;
                            if (loopCount2 >= j)
                            {
                                loopCount2++;
                                do
                                {
                                    // The unconditional adds keep every vertex from the WKT,
                                    // duplicates included.
                                    if (Is3D == true)
                                        AddPointUnconditional3D(shape.GetPoint3D(i, j));
                                    else
                                        AddPointUnconditional(shape.GetPoint(i, j));
                                    j += 1;
                                }
                                while (!(j == loopCount2));
                            }

                            i += 1;
                        }
                        while (!(i == loopCount));
                    }

                }

            }
            finally
            {
                shape.Unlock();
                object o = shape;
                LorlaRel.NDK.Units.GisDefs.FreeObject(ref o);
                shape = o as DRAROVEL_Shape;
            }

        }

        /// <summary>
        ///   Import a geometry from a WKB stream.
        /// </summary>
        /// <param name = "_wkb">
        ///   binary stream
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void ImportFromWKB(ref object _wkb)
        {
            int i, loopCount, j, loopCount2;
            DRAROVEL_Shape shape = CreateFromWKB(_wkb);
            shape.Lock(DRAROVEL_Lock.gisLockProjection);
            // This shape stays locked during the rebuild as well as the temporary shape. Both are
            // released in the finally block, including on the early return for complex shapes.
            Lock(DRAROVEL_Lock.gisLockProjection);
            try
            {
                Reset();
                if (FShapeType == DRAROVEL_ShapeType.gisShapeTypeComplex)
                {
                    Recreate(shape, null, false, Uid, Layer, Dimension);
                    return;
                }

                if (DRAROVEL_BaseObject.ClassName(Borland.Delphi.Units.System.GetObjectClassInfo(shape) as DRAROVEL_Shape.ShapeClassRef) == DRAROVEL_BaseObject.ClassName(Borland.Delphi.Units.System.GetObjectClassInfo(this) as DRAROVEL_Shape.ShapeClassRef))
                {
                    int p = 0;
                    loopCount = shape.GetNumParts() - 1;
                    i = p;
                    if (loopCount >= i)
                    {
                        loopCount++;
                        do
                        {
                            AddPart();
                            int v = 0;
                            loopCount2 = shape.GetPartSize(i) - 1;
                            j = v;
                            if (loopCount2 >= j)
                            {
                                loopCount2++;
                                do
                                {
                                    // Unlike ImportFromWKT, this path uses the conditional adds,
                                    // so the stored vertices can differ from those in the source.
                                    if (Is3D == true)
                                        AddPoint3D(shape.GetPoint3D(i, j));
                                    else
                                        AddPoint(shape.GetPoint(i, j));
                                    j += 1;
                                }
                                while (!(j == loopCount2));
                            }

                            i += 1;
                        }
                        while (!(i == loopCount));
                    }

                }

            }
            finally
            {
                shape.Unlock();
                object o = shape;
                LorlaRel.NDK.Units.GisDefs.FreeObject(ref o);
                shape = o as DRAROVEL_Shape;
                Unlock();
            }

        }

        /// <summary>
        ///   Import a geometry from a generic geometry OGIS object.
        /// </summary>
        /// <param name = "_gdo">
        ///   generic geometry object
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void ImportFromGDO(ref object _gdo)
        {
            int i, loopCount, j, loopCount2;
            DRAROVEL_Shape shape = CreateFromGDO(_gdo);
            shape.Lock(DRAROVEL_Lock.gisLockProjection);
            // This shape and the temporary shape are locked together and released in the finally
            // block, including on the early return for complex shapes.
            Lock(DRAROVEL_Lock.gisLockProjection);
            try
            {
                Reset();
                if (FShapeType == DRAROVEL_ShapeType.gisShapeTypeComplex)
                {
                    Recreate(shape, null, false, Uid, Layer, Dimension);
                    return;
                }

                if (DRAROVEL_BaseObject.ClassName(Borland.Delphi.Units.System.GetObjectClassInfo(shape) as DRAROVEL_Shape.ShapeClassRef) == DRAROVEL_BaseObject.ClassName(Borland.Delphi.Units.System.GetObjectClassInfo(this) as DRAROVEL_Shape.ShapeClassRef))
                {
                    int p = 0;
                    loopCount = shape.GetNumParts() - 1;
                    i = p;
                    if (loopCount >= i)
                    {
                        loopCount++;
                        do
                        {
                            AddPart();
                            int v = 0;
                            loopCount2 = shape.GetPartSize(i) - 1;
                            j = v;
                            if (loopCount2 >= j)
                            {
                                loopCount2++;
                                do
                                {
                                    // The conditional adds are used here as in ImportFromWKB, not
                                    // the unconditional ones used by ImportFromWKT.
                                    if (Is3D == true)
                                        AddPoint3D(shape.GetPoint3D(i, j));
                                    else
                                        AddPoint(shape.GetPoint(i, j));
                                    j += 1;
                                }
                                while (!(j == loopCount2));
                            }

                            i += 1;
                        }
                        while (!(i == loopCount));
                    }

                }

            }
            finally
            {
                shape.Unlock();
                object o = shape;
                LorlaRel.NDK.Units.GisDefs.FreeObject(ref o);
                shape = o as DRAROVEL_Shape;
                Unlock();
            }

        }

        /// <summary>
        ///   Import a geometry from a byte array (internal shape format).
        /// </summary>
        /// <param name = "_var">
        ///   byte array
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void ImportFromVAR(ref object _var)
        {
            // Anything other than a byte array becomes null here and is passed on as is. Reading
            // starts at offset 0.
            byte[] ret = _var as byte[];
            int offset = 0;
            var stream2 = new DRAROVEL_Bytes(ret, offset);
            try
            {
                // The whole shape, type included, is rebuilt from the bytes, keeping this shape's
                // uid, layer and dimension. The byte wrapper is freed afterwards in the finally
                // block.
                Recreate(null, stream2, false, Uid, Layer, Dimension);
            }
            finally
            {
                object o = stream2;
                LorlaRel.NDK.Units.GisDefs.FreeObject(ref o);
                stream2 = o as DRAROVEL_Bytes;
            }

        }

        #endregion Import/export

        #endregion Public
    }
}
