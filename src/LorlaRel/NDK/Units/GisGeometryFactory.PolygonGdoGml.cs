/*
 * Converts polygon shapes into two byte-buffer encodings and into GML text. GisExportPolygonToGDO
 * writes a single ring as one block; for several parts it writes each exterior ring with the
 * interior parts that follow it and fall inside it, using IsPartContained's even-odd vertex test.
 * GisExportPolygonToGML walks every part, asks a topology object whether it counts as an exterior
 * or an interior, and wraps its X,Y pairs in the matching resource strings. ExportPolygonBytes
 * uses GetPartByteSize to size the buffer and pick WkbType, and WritePoint to emit coordinates,
 * flipping ring order so the first part and later parts wind in opposite directions.
 * CountRingsAndSize and CountContainedParts apply the same 'consecutive contained parts' grouping
 * to a PolygonWriteState.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using LorlaRel.NDK;
using Strings;
using App.Clips;

namespace LorlaRel.NDK.Units
{
    /// <summary>
	///  Class holding wide range of LorlaRel DK geometry helpers.
    /// </summary>
    public sealed partial class GisGeometryFactory
    {
         /// <summary>
		 /// Polygon to GDO geometry conversion.
		 /// </summary>
		 /// <param name="_shp">
		 ///		Shape object
		 /// </param>
		 /// <param name="_gdo">
		 ///		Pointer to gdo
		 /// </param>
         [MethodImpl(MethodImplOptions.NoInlining)]
         public static void GisExportPolygonToGDO(DRAROVEL_Shape _shp, ref object _gdo)
        {
            PolygonExportContext data;
            uint totalsize = 0; uint polysize = 0; uint ringssize = 0; uint exteriorpartno = 0; uint npart; uint partsize; uint numrings = 0; bool partok = false;
            DRAROVEL_DimensionType dim;
            DRAROVEL_Point3D p3;
            data = new PolygonExportContext();

            data.Shape = _shp;
            // A null or empty shape leaves _gdo exactly as the caller passed it; no buffer is
            // created.
            if ((data.Shape == null) || (data.Shape.IsEmpty))
               return;

            // The shape stays locked until the finally block, so every read of Dimension, points
            // and parts below sees the same state.
            data.Shape.Lock(DRAROVEL_Lock.gisLockProjection);
            try
            {
                // Every later part count, part size and 2D point comes from this returned polygon,
                // while the 3D points come from the original shape through data.Shape.GetPoint3D.
                data.Polygon = FixPolygon(ref data, ref partok);

                data.Flags = (uint)data.Polygon.GetNumParts();

                // With no parts the output is still replaced, with an array whose bounds are 0..0.
                if (data.Flags == 0)
                {
                    _gdo = Borland.Vcl.Units.Variants.VarArrayCreate(new int[] { 0, 0 }, 17);
                    return;
                }

                if (data.Flags == 1)
                {
                    partsize = (uint)data.Polygon.GetPartSize(0);
                    // The block is a 20-byte header of five UInt32 values plus 24 bytes per point
                    // (three doubles). For example, a 5-point ring gives 20 + 5*24 = 140 bytes, so
                    // the array bounds are 0..139.
                    totalsize = 20 + partsize * 24;

                    _gdo = Borland.Vcl.Units.Variants.VarArrayCreate(new int[] { 0, (int)(totalsize - 1) }, 17);
                    byte[] b = _gdo as byte[];
                    int idx = 0;

                    // The first four UInt32 values are a fixed header. Only the first value
                    // differs between this ring block and the outer multi-part and sub-polygon
                    // blocks below; the next three are shared by all of them. The fifth value is
                    // the point count.
                    WriteUInt32(ref b, ref idx, 265486275);
                    WriteUInt32(ref b, ref idx, 298814652);
                    WriteUInt32(ref b, ref idx, 581291);
                    WriteUInt32(ref b, ref idx, 1773601078);
                    WriteUInt32(ref b, ref idx, partsize);

                    // Each point always takes three doubles. Z and ZM shapes write Z as the third
                    // value, M shapes write M, and 2D shapes write X,Y followed by 0.
                    for (int i = 0; i < partsize; i++)
                    {
                        dim = data.Shape.Dimension;
                        if ((dim == DRAROVEL_DimensionType.gisDimensionTypeZ) ||
                            (dim == DRAROVEL_DimensionType.gisDimensionTypeM) ||
                            (dim == DRAROVEL_DimensionType.gisDimensionTypeZM))
                        {
                            p3 = data.Shape.GetPoint3D(0, i);
                            WriteDouble(ref b, ref idx, p3.X);
                            WriteDouble(ref b, ref idx, p3.Y);
                            if (dim == DRAROVEL_DimensionType.gisDimensionTypeM)
                                WriteDouble(ref b, ref idx, p3.M);
                            else
                                WriteDouble(ref b, ref idx, p3.Z);
                        }
                        else
                        {
                            // For 2D shapes the point is read from the polygon returned by
                            // FixPolygon, not from the original shape.
                            WritePoint(ref b, ref idx, data.Polygon.GetPoint(0, i));
                            WriteDouble(ref b, ref idx, 0);
                        }
                    }
                }
                else
                {
                    // This gives the full buffer size and the number of exterior groups. It must
                    // use the same grouping rules as ComputeRingSizes and IsPartContained, or
                    // the writes below will not land at the positions that were sized.
                    ComputeTotalSize(ref data, ref totalsize, ref exteriorpartno);

                    _gdo = Borland.Vcl.Units.Variants.VarArrayCreate(new int[] { 0, (int)(totalsize - 1) }, 17);
                    byte[] b = _gdo as byte[];
                    int idx = 0;

                    // The fifth header value here is the number of exterior groups, not the number
                    // of parts.
                    WriteUInt32(ref b, ref idx, 265486278);
                    WriteUInt32(ref b, ref idx, 298814652);
                    WriteUInt32(ref b, ref idx, 581291);
                    WriteUInt32(ref b, ref idx, 1773601078);
                    WriteUInt32(ref b, ref idx, exteriorpartno);
                    npart = 0;

                    // npart is the index of the first part of the current group. Each pass
                    // consumes that part plus the numrings parts after it.
                    for (int i = 0; i < exteriorpartno; i++)
                    {
                        //idx = position in buf
                        ComputeRingSizes(ref data, npart, ref polysize, ref ringssize, ref numrings);

                        // Groups with following parts become a nested sub-polygon: a ring block
                        // for the exterior at p, followed by a multi-part block for the interiors
                        // at idxInteriors. Groups without them are written as a plain ring block.
                        if (numrings > 0)
                        {  //create a sub polygon
                            // This length prefix covers the sub-polygon's 20-byte header, its
                            // exterior ring (polysize), and the interior block plus that block's
                            // own 4-byte length (ringssize + 4).
                            WriteUInt32(ref b, ref idx, 24 + polysize + ringssize);

                            // Two cursors fill the sub-polygon in parallel: p walks the header and
                            // exterior ring from the front, and idxInteriors starts past them,
                            // moved by AddOffset by 20 + polysize bytes. The exterior is therefore
                            // written after the interior block header, yet it still lands before
                            // it in the buffer.
                            int p = idx; int idxInteriors = p; 
                            //p = position in polygon
                            AddOffset(ref idxInteriors, 20 + polysize);

                            WriteUInt32(ref b, ref p, 265486277);
                            WriteUInt32(ref b, ref p, 298814652);
                            WriteUInt32(ref b, ref p, 581291);
                            WriteUInt32(ref b, ref p, 1773601078);
                            WriteUInt32(ref b, ref p, polysize);

                            // The interior block starts with its length, then a multi-part header
                            // whose count is numrings.
                            WriteUInt32(ref b, ref idxInteriors, ringssize);
                            WriteUInt32(ref b, ref idxInteriors, 265486278);
                            WriteUInt32(ref b, ref idxInteriors, 298814652);
                            WriteUInt32(ref b, ref idxInteriors, 581291);
                            WriteUInt32(ref b, ref idxInteriors, 1773601078);
                            WriteUInt32(ref b, ref idxInteriors, numrings);    //Numrings for polygon

                            // The loop runs numrings + 1 times: r == npart is the exterior ring,
                            // and the numrings parts after it are the candidate holes.
                            for (uint r = npart; r <= (npart + numrings); r++)
                            {
                                //if this is the exterior, 
                                if (r == npart)
                                {

                                    partsize = (uint)data.Polygon.GetPartSize((int)r);
                                    WriteUInt32(ref b, ref p, 265486275);
                                    WriteUInt32(ref b, ref p, 298814652);
                                    WriteUInt32(ref b, ref p, 581291);
                                    WriteUInt32(ref b, ref p, 1773601078);
                                    WriteUInt32(ref b, ref p, partsize);

                                    for (int j = 0; j < partsize; j++)
                                    {
                                        dim = data.Shape.Dimension;
                                        if ((dim == DRAROVEL_DimensionType.gisDimensionTypeZ) ||
                                            (dim == DRAROVEL_DimensionType.gisDimensionTypeM) ||
                                            (dim == DRAROVEL_DimensionType.gisDimensionTypeZM))
                                        {
                                            p3 = data.Shape.GetPoint3D((int)r, j);
                                            WriteDouble(ref b, ref p, p3.X);
                                            WriteDouble(ref b, ref p, p3.Y);
                                            if (dim == DRAROVEL_DimensionType.gisDimensionTypeM)
                                                WriteDouble(ref b, ref p, p3.M);
                                            else
                                                WriteDouble(ref b, ref p, p3.Z);
                                        }
                                        else
                                        {
                                            WritePoint(ref b, ref p, data.Polygon.GetPoint((int)r, j));
                                            WriteDouble(ref b, ref p, 0);
                                        }
                                    }
                                }
                                else
                                {  //if this polygon is internally contained, otherwise don't bother
                                    // An interior is written only if every one of its vertices
                                    // lies inside the exterior ring npart. Each written interior
                                    // carries its own length prefix of 20 + 24 bytes per point.
                                    if (IsPartContained(ref data, (int)npart, (int)r))
                                    {
                                        partsize = (uint)data.Polygon.GetPartSize((int)r);

                                        // For example, a 4-point hole gives a prefix of 20 + 4*24
                                        // = 116, followed by its 20-byte header and 96 bytes of
                                        // points.
                                        WriteUInt32(ref b, ref idxInteriors, 20 + (partsize * 24));

                                        WriteUInt32(ref b, ref idxInteriors, 265486275);
                                        WriteUInt32(ref b, ref idxInteriors, 298814652);
                                        WriteUInt32(ref b, ref idxInteriors, 581291);
                                        WriteUInt32(ref b, ref idxInteriors, 1773601078);
                                        WriteUInt32(ref b, ref idxInteriors, partsize);

                                        for (int j = 0; j < partsize; j++)
                                        {
                                            dim = data.Shape.Dimension;
                                            if ((dim == DRAROVEL_DimensionType.gisDimensionTypeZ) ||
                                                (dim == DRAROVEL_DimensionType.gisDimensionTypeM) ||
                                                (dim == DRAROVEL_DimensionType.gisDimensionTypeZM))
                                            {
                                                p3 = data.Shape.GetPoint3D((int)r, j);
                                                WriteDouble(ref b, ref idxInteriors, p3.X);
                                                WriteDouble(ref b, ref idxInteriors, p3.Y);
                                                if (dim == DRAROVEL_DimensionType.gisDimensionTypeM)
                                                    WriteDouble(ref b, ref idxInteriors, p3.M);
                                                else
                                                    WriteDouble(ref b, ref idxInteriors, p3.Z);
                                            }
                                            else
                                            {
                                                WritePoint(ref b, ref idxInteriors, data.Polygon.GetPoint((int)r, j));
                                                WriteDouble(ref b, ref idxInteriors, 0);
                                            }
                                        }
                                    }

                                }
                            }

                            // idxInteriors now points just past the last written interior, which
                            // is the end of this sub-polygon, so the next group continues from
                            // there.
                            idx = idxInteriors;  //idx updated with the new position in buf
                        }
                        else
                        {
                            // single polygon, no sub rings
                            WriteUInt32(ref b, ref idx, polysize);
                            // In this branch numrings is 0, so only part npart is written,
                            // prefixed by polysize from ComputeRingSizes.
                            partsize = (uint)data.Polygon.GetPartSize((int)npart);

                            WriteUInt32(ref b, ref idx, 265486275);
                            WriteUInt32(ref b, ref idx, 298814652);
                            WriteUInt32(ref b, ref idx, 581291);
                            WriteUInt32(ref b, ref idx, 1773601078);
                            WriteUInt32(ref b, ref idx, partsize);

                            for (int j = 0; j < partsize; j++)
                            {
                                dim = data.Shape.Dimension;
                                if ((dim == DRAROVEL_DimensionType.gisDimensionTypeZ) ||
                                    (dim == DRAROVEL_DimensionType.gisDimensionTypeM) ||
                                    (dim == DRAROVEL_DimensionType.gisDimensionTypeZM))
                                {
                                    p3 = data.Shape.GetPoint3D((int)npart, j);
                                    WriteDouble(ref b, ref idx, p3.X);
                                    WriteDouble(ref b, ref idx, p3.Y);
                                    if (dim == DRAROVEL_DimensionType.gisDimensionTypeM)
                                        WriteDouble(ref b, ref idx, p3.M);
                                    else
                                        WriteDouble(ref b, ref idx, p3.Z);
                                }
                                else
                                {
                                    WritePoint(ref b, ref idx, data.Polygon.GetPoint((int)npart, j));
                                    WriteDouble(ref b, ref idx, 0);
                                }
                            }
                        }
                        // This skips the exterior and all numrings parts of the group. Parts that
                        // were skipped because IsPartContained failed are not revisited.
                        npart = npart + numrings + 1;
                    }
                }
            }
            finally
            {
                // This releases the polygon built by FixPolygon and then unlocks the shape,
                // even if writing fails part-way.
                object polygon = data.Polygon;
                // FreeObject takes an object by reference, so the polygon is passed through a
                // local and cast back into the field afterwards.
                GisDefs.FreeObject(ref polygon);
                data.Polygon = polygon as DRAROVEL_ShapePolygon;
                data.Shape.Unlock();
            }
        }

        /// <summary>
        /// Polygon to GML conversion.
        /// </summary>
        /// <param name="_shp">
        ///	 Shape object
        /// </param>
        /// <returns>
        ///  GML text
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GisExportPolygonToGML(DRAROVEL_Shape _shp)
        {
            int i, j, st, en;
            string result = "";
            string header;
            DRAROVEL_Point p;
            System.Text.StringBuilder sb;
            DRAROVEL_Topology loTopology;
            int loStatus;
            int loParent = 0;

            // Both a null and an empty shape return an empty string, without locking the shape.
            if (_shp == null)
                return result;

            if (_shp.IsEmpty)
                return result;

            // The shape stays locked until the finally block. The topology object and the builder
            // are created before the try so that the finally block can free them.
            _shp.Lock(DRAROVEL_Lock.gisLockProjection);
            sb = new System.Text.StringBuilder();
            loTopology = new DRAROVEL_Topology();
            try
            {
                // i is the last part index, so the loop runs once per part, and runs zero times
                // for a shape with no parts.
                i = _shp.GetNumParts() - 1;

                // The header is resolved before the parts are walked and is prepended only once
                // the body is complete.
                header = ResourceStrings.ResolveString(756382);

                for (st = 0; st <= i; st++)
                {
                    // The part's status chooses the wrapping: a status of 0 or more selects the
                    // first pair of opening and closing strings, and a negative status selects the
                    // second. The same loStatus is tested again after the coordinates, so each
                    // part's tags always match. loParent receives a value but is not read here.
                    loStatus = loTopology.PartStatus(_shp as DRAROVEL_ShapePolygon, st, ref loParent);
                    if (loStatus >= 0)
                        sb.Append(ResourceStrings.ResolveString(756412));
                    else
                        sb.Append(ResourceStrings.ResolveString(756490));

                    // en is the last vertex index of this part; a part with no vertices still gets
                    // its opening and closing strings.
                    en = _shp.GetPartSize(st) - 1;
                    sb.Append(ResourceStrings.ResolveString(756568));
                    for (j = 0; j <= en; j++)
                    {
                        p = _shp.GetPoint(st, j);
                        sb.Append(Borland.Vcl.Units.SysUtils.Format(ResourceStrings.ResolveString(756598),
                                                                    new object[] {
                                                                    GisDefs.DotFloatToStr(p.X),
                                                                    GisDefs.DotFloatToStr(p.Y)
                                                                    }));
                        // Coordinates are separated by a single space, with none after the last
                        // one. For example, three points give 'a b c'.
                        if (j < en)
                            sb.Append(' ');
                    }
                    sb.Append(ResourceStrings.ResolveString(756612));
                    if (loStatus >= 0)
                        sb.Append(ResourceStrings.ResolveString(756644));
                    else
                        sb.Append(ResourceStrings.ResolveString(756726));

                }
                // The result is assembled inside the try, before the builder is freed, so freeing
                // it in the finally block does not affect the returned text.
                result = header + sb.ToString() + ResourceStrings.ResolveString(756808);
            }
            finally
            {
                // The shape is unlocked first; the topology and builder are then each freed
                // through an object reference and cast back.
                _shp.Unlock();
                object topology = loTopology;
                GisDefs.FreeObject(ref topology);
                loTopology = topology as DRAROVEL_Topology;
                object builder = sb;
                GisDefs.FreeObject(ref builder);
                sb = builder as System.Text.StringBuilder;
            }

            return result;
        }
        /// <summary>
        /// Decides whether part hid lies inside part pid by testing every vertex of hid with an
        /// even-odd ray crossing count against the ring of pid. It returns true only if all
        /// vertices are inside, false as soon as one is outside, and false when hid has no points.
        /// It reads only _data.Shape, so the caller must set that.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsPartContained(ref PolygonWriteState _data, int pid, int hid)
        {
            int j, k, n, o;

            DRAROVEL_Point testpoint, uppoint, downpoint;
            DRAROVEL_Extent extent;
            bool inPath = false;

            // Each pass tests one vertex of hid, and the loop stops at the first vertex that is
            // outside.
            for (j = 0; j <= _data.Shape.GetPartSize(hid) - 1; j++)
            {
                testpoint = _data.Shape.GetPoint(hid, j);

                // When the whole shape's extent is a single point and the test point is that
                // point, the part counts as contained at once, without crossing counting.
                extent = _data.Shape.Extent;
                if (extent.XMax == extent.XMin &&
                    extent.YMax == extent.YMin &&
                    testpoint.X == extent.XMin &&
                    testpoint.Y == extent.YMin)
                {
                    inPath = true;
                    break;
                }

                n = _data.Shape.GetPartSize(pid);

                // k starts at the last vertex, so the first edge tested is the closing edge from
                // vertex n-1 to vertex 0; after that each edge runs from the previous vertex to
                // the current one.
                k = n - 1;
                o = 0;

                // o counts the edges that a horizontal ray running from testpoint towards larger X
                // crosses.
                for (int l = 0; l <= n - 1; l++)
                {
                    uppoint = _data.Shape.GetPoint(pid, l);
                    downpoint = _data.Shape.GetPoint(pid, k);
                    k = l;

                    try
                    {
                        // An edge counts only if testpoint.Y lies in its half-open Y range, so
                        // horizontal edges are skipped and a vertex shared by two edges is counted
                        // once. The division can then only use a nonzero Y difference. For
                        // example, on the square (0,0),(10,0),(10,10),(0,10) with test point
                        // (5,5), only the edge at X=10 has 5 < 10, so o=1, which is odd, and the
                        // point is inside.
                        if (
                            ((uppoint.Y <= testpoint.Y) &&
                             (testpoint.Y < downpoint.Y)) ||
                            ((downpoint.Y <= testpoint.Y) &&
                             (testpoint.Y < uppoint.Y))
                            )


                            if (testpoint.X <
                                ((downpoint.X - uppoint.X)*(testpoint.Y - uppoint.Y)/
                                 (downpoint.Y - uppoint.Y) + uppoint.X)
                                )
                                o = o + 1;
                    }
                    catch (Exception)
                    {
                    }
                }

                // An odd crossing count means the point is inside. inPath takes the result for
                // each point, so a point outside sets it back to false.
                inPath = ((o%2) == 1);
    


                if (!inPath)
                    break;
            }

            // Returns the result for the last tested vertex, which is true only if every vertex
            // passed.
            return inPath;
        }
        /// <summary>
        /// Counts how many parts directly after startpart are contained in startpart, stopping at
        /// the first one that is not. If startpart is past the last part, numrings is left as it
        /// was.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CountContainedParts(ref PolygonWriteState _data, uint startpart, ref uint numrings)
        {
            uint j;

            if (startpart <= _data.PartCount - 1)
            {
                numrings = 0;

                for (j = startpart; j < _data.PartCount; j++)
                {
                    // The start part itself is skipped. For example, with parts A, B, C, D where B
                    // and C lie inside A and D does not, starting at A gives numrings = 2.
                    if (j != startpart)
                    {
                        if (IsPartContained(ref _data, (int)startpart, (int)j) == true)
                            numrings = numrings + 1;
                        else
                            break;
                    }
                }
            }
        }
       /// <summary>
       /// Returns the byte size of one part: a 4-byte point count plus the per-point size for the
       /// shape's dimension. As side effects it stores the part's point count in PartSize and the
       /// shape's type code in WkbType, which WritePoint and ExportPolygonBytes read later.
       /// </summary>
       [MethodImpl(MethodImplOptions.NoInlining)]
        internal static uint GetPartByteSize(ref PolygonWriteState _data, int npart)
        {
            _data.PartSize = (uint)_data.Shape.GetPartSize(npart);

            switch (_data.Shape.Dimension)
            {
                case DRAROVEL_DimensionType.gisDimensionTypeZ:
                    _data.WkbType = 1003;
                    // WritePoint writes 8 bytes per coordinate: two coordinates for type 3, three
                    // for 1003 and 2003, and four for 3003. The per-point sizes here set how much
                    // room each part is given.
                    return (4 + _data.PartSize*(uint)(Marshal.SizeOf(default(DRAROVEL_Point)) + 8));
                case DRAROVEL_DimensionType.gisDimensionTypeM:
                    _data.WkbType = 2003;
                    return (4 + _data.PartSize*(uint)(Marshal.SizeOf(default(DRAROVEL_Point)) + 8));
                case DRAROVEL_DimensionType.gisDimensionTypeZM:
                    _data.WkbType = 3003;
                    return (4 + _data.PartSize*(uint)Marshal.SizeOf(default(DRAROVEL_Point3D)));
                default:
                    _data.WkbType = 3;
                    return (4 + _data.PartSize*(uint)Marshal.SizeOf(default(DRAROVEL_Point)));
            }
        }
        /// <summary>
        /// Counts exterior groups in areanum and their total bytes in partbytes. A group is a part
        /// followed by the run of next parts contained in it. It starts from a 9-byte header, and
        /// each group adds another 9 bytes plus its exterior's size, while contained parts add only
        /// their own size.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CountRingsAndSize(ref PolygonWriteState _data, ref uint areanum, ref uint partbytes)
        {
            int i;
            uint storeid = 0;
            bool stor;
            areanum = 0;
            // 1 + 4 + 4 matches the one-byte byte order plus two 4-byte values written as a header
            // in ExportPolygonBytes.
            partbytes = (1 + 4 + 4);

            stor = true;
            for (i = 0; i <= (int)(_data.PartCount - 1); i++)
            {
                if (stor)
                {
                    storeid = (uint)i;
                    areanum = areanum + 1;
                    stor = false;
                    // storeid remembers the current group's exterior, and later parts are tested
                    // against it.
                    partbytes = partbytes + (1 + 4 + 4) + GetPartByteSize(ref _data, i);
                }
                else
                {
                    // A part reached with stor false was already found to be contained by the
                    // look-ahead below, so this test normally adds it.
                    if (IsPartContained(ref _data, (int)storeid, i) == true)
                        partbytes = partbytes + GetPartByteSize(ref _data, i);
                }

                if (i < _data.PartCount - 1)
                {
                    // The next part starts a new group when it is not inside the current exterior.
                    // For example, with A, then B inside A, then C outside A: A opens group 1, B
                    // is added to it, C opens group 2, and areanum ends at 2.
                    stor = !(IsPartContained(ref _data, (int)storeid, i + 1));
                }
            }
        }
        /// <summary>
        /// Appends one vertex at _data.Position using the coordinates chosen by WkbType (XY, XYZ,
        /// XYM or XYZM, each 8 bytes). Any other WkbType value writes nothing.
        /// BitConverter.GetBytes produces the bytes in the machine's byte order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void WritePoint(ref PolygonWriteState _data, int npart, int ptid)
        {
            DRAROVEL_Point p;
            DRAROVEL_Point3D p3;
            switch (_data.WkbType)
            {
                case 3:
                    p = _data.Shape.GetPoint(npart, ptid);
                    WriteBytes(ref _data.Buffer, ref _data.Position, BitConverter.GetBytes(p.X), 8);
                    WriteBytes(ref _data.Buffer, ref _data.Position, BitConverter.GetBytes(p.Y), 8);
                    break;
                case 1003:
                    p3 = _data.Shape.GetPoint3D(npart, ptid);
                    WriteBytes(ref _data.Buffer, ref _data.Position, BitConverter.GetBytes(p3.X), 8);
                    WriteBytes(ref _data.Buffer, ref _data.Position, BitConverter.GetBytes(p3.Y), 8);
                    WriteBytes(ref _data.Buffer, ref _data.Position, BitConverter.GetBytes(p3.Z), 8);
                    break;
                case 2003:
                    p3 = _data.Shape.GetPoint3D(npart, ptid);
                    WriteBytes(ref _data.Buffer, ref _data.Position, BitConverter.GetBytes(p3.X), 8);
                    WriteBytes(ref _data.Buffer, ref _data.Position, BitConverter.GetBytes(p3.Y), 8);
                    WriteBytes(ref _data.Buffer, ref _data.Position, BitConverter.GetBytes(p3.M), 8);
                    break;
                case 3003:
                    p3 = _data.Shape.GetPoint3D(npart, ptid);
                    WriteBytes(ref _data.Buffer, ref _data.Position, BitConverter.GetBytes(p3.X), 8);
                    WriteBytes(ref _data.Buffer, ref _data.Position, BitConverter.GetBytes(p3.Y), 8);
                    WriteBytes(ref _data.Buffer, ref _data.Position, BitConverter.GetBytes(p3.Z), 8);
                    WriteBytes(ref _data.Buffer, ref _data.Position, BitConverter.GetBytes(p3.M), 8);
                    break;
            }  
        }
        /// <summary>
        /// Writes every part of _data.Shape into a new byte array: a 9-byte header, then for each
        /// part a 4-byte point count followed by its points. WkbType is whatever the last
        /// GetPartByteSize call left, which is taken from the shape's dimension.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ExportPolygonBytes(ref object _out, ref PolygonWriteState _data)
        {

            _data.PartCount = (uint)_data.Shape.GetNumParts();
            // For example, two parts of 5 and 4 points with a per-point size s give 9 + (4 + 5s) +
            // (4 + 4s) bytes.
            _data.TotalSize = 1 + 4 + 4;

            int i;

            for (i = 0; i <= (int)(_data.PartCount - 1); i++)
                _data.TotalSize = _data.TotalSize + GetPartByteSize(ref _data, i);

           // The output object is replaced with an array whose bounds are 0..TotalSize-1, and
           // writes go through _data.Buffer, which is cast from it.
           _out = Borland.Vcl.Units.Variants.VarArrayCreate(new int[] { 0, (int)(_data.TotalSize - 1) },
                                                             17);

            _data.Buffer = _out as byte[];
            _data.Position = 0;

            // The header is one byte-order byte with value 1, then the 4-byte WkbType, then the
            // 4-byte part count.
            _data.ByteOrder = 1;
            WriteBytes(ref _data.Buffer, ref _data.Position, new byte[] { _data.ByteOrder }, 1);

            WriteBytes(ref _data.Buffer, ref _data.Position, BitConverter.GetBytes(_data.WkbType), 4);
            
            WriteBytes(ref _data.Buffer, ref _data.Position, BitConverter.GetBytes(_data.PartCount), 4);

            for (i = 0; i <= (int)(_data.PartCount - 1); i++)
            {
                // PartSize is read again here because GetPartByteSize left it holding the size of
                // the last part only.
                _data.PartSize = (uint)_data.Shape.GetPartSize(i);
                WriteBytes(ref _data.Buffer, ref _data.Position, BitConverter.GetBytes(_data.PartSize), 4);

                // The first part is written reversed when IsPolygonVertexOrderCcw returns true. Every
                // later part is written reversed when it returns false. This gives the outer ring
                // and the holes opposite winding directions.
                if (i == 0)
                {
                    // Reversing means writing indices PartSize-1 down to 0. The point count
                    // written above is the same in either direction.
                    if (IsPolygonVertexOrderCcw(_data.Shape, i) == false)
                    {
                        for (int j = 0; j <= (int)(_data.PartSize - 1); j++)
                            WritePoint(ref _data, i, j);
                    }
                    else
                    {
                        for (int j = (int)_data.PartSize - 1; j >= 0; j--)
                            WritePoint(ref _data, i, j);
                    }
                }
                else
                {
                    if (IsPolygonVertexOrderCcw(_data.Shape, i))
                    {
                        for (int j = 0; j <= (int)(_data.PartSize - 1); j++)
                            WritePoint(ref _data, i, j);
                    }
                    else
                    {
                        for (int j = (int)_data.PartSize - 1; j >= 0; j--)
                            WritePoint(ref _data, i, j);
                    }
                }
            }
        }
    }
}
