/*
 * Turns complex (multi-member) shapes into GML text, binary WKB-style and GDO buffers, and JSON.
 * It also rebuilds a shape point by point in another coordinate system and chains a list of arc
 * edges into polygon parts. The export methods follow one pattern: return early on a null shape,
 * export the members in index order, and, for GML, WKB and GDO, hold a projection lock that is
 * released in finally. The binary exporters export every member into a temporary array first, add
 * up the sizes, allocate the output once, then write a header and the members in sequence with a
 * running offset. GisBuildPolygonFromEdges depends on AppendArcPoints and
 * ArePointsWithinTolerance; the latter narrows its ref tolerance on each match, so a scan keeps
 * the closest candidate.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace LorlaRel.NDK.Units
{
    /// <summary>
    ///   Collection of GIS geometry methods.
    /// </summary>
    public sealed partial class GisGeometryFactory
    {
        /// <summary>
        /// Builds GML text for a complex shape: an opening resource string, then each member's
        /// ExportToGML wrapped in a per-member prefix and suffix resource string, then a closing
        /// resource string. Returns an empty string for a null shape or a shape with no members,
        /// before any lock is taken.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GisExportComplexToGML([In] DRAROVEL_Shape _shp)
        {
            int i,
                ii ;
            string res = "" ;

            if ( _shp == null ) {
                return res ;
            }

            // ii is the last member index, so zero members give -1 and trigger the early return
            // below.
            ii = ( _shp as DRAROVEL_ShapeComplex ).ShapesCount - 1 ;

            if ( ii < 0 ) {
                return res ;
            }

            // The lock is released in finally, so it is undone even when a member export throws.
            _shp.Lock( DRAROVEL_Lock.gisLockProjection ) ;
            try {
                res = res + Strings.ResourceStrings.ResolveString( 757412 ) ;

                for( i = 0 ; i <= ii ; i++ ) {
                    res = res + Strings.ResourceStrings.ResolveString( 757446 ) ;
                    res = res +
                          (
                              _shp as DRAROVEL_ShapeComplex
                          ).GetShape( i ).ExportToGML() ;
                    res = res + Strings.ResourceStrings.ResolveString( 757482 ) ;
                }

                res = res + Strings.ResourceStrings.ResolveString( 757520 ) ;
            }
            finally {
                _shp.Unlock() ;
            }

            return res ;
        }

        /// <summary>
        /// Writes a binary collection into _wkb: a 1-byte order marker, a 4-byte type code and a
        /// 4-byte member count, followed by each member's ExportToWKB bytes copied unchanged. _wkb
        /// is left untouched for a null shape or zero members.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void GisExportComplexToWKB ( [In]       DRAROVEL_Shape _shp,
                                                   ref object _wkb
                                                 )
        {
            int i          ;
            uint acumSize,
                 ii,
                 size,
                 k  ;
            byte endian    ;
            uint wkbType   ;
            byte[] buf     ;
            int ofs        ;
            byte[] wkb     ;
            object[] arrays;
            object currentWkb ;

            if ( _shp == null ) {
                return ;
            }

            ii = ( uint )( _shp as DRAROVEL_ShapeComplex ).ShapesCount ;

            if ( ii == 0 ) {
                return ;
            }

            _shp.Lock( DRAROVEL_Lock.gisLockProjection ) ;
            try {
                // All members are exported first, so their sizes are known before the single
                // output buffer is allocated.
                arrays = new object[( int )ii] ;

                for( i = 0 ; i <= ii - 1 ; i++ ) {
                    // Passing the empty slot by ref lets each member's ExportToWKB place its own
                    // byte array there.
                    currentWkb = arrays[i] ;
                    ( _shp as DRAROVEL_ShapeComplex ).GetShape( i ).ExportToWKB(
                        ref currentWkb
                    ) ;
                    arrays[i] = currentWkb ;
                }

                // The header takes 9 bytes: 1 order byte, 4 for the type and 4 for the count.
                // Example: members of 21 and 41 bytes give 9 + 62 = 71 bytes, indices 0 to 70.
                acumSize = 1 + 4 + 4 ;

                for( k = 0 ; k <= ii - 1 ; k++ ) {
                    acumSize = acumSize + ( uint )(
                                   ( arrays[k] as byte[] ).Length
                               ) ;
                }

                // The array spans 0 to acumSize - 1 and is read back as byte[] below, so the
                // writes that follow must fill exactly acumSize bytes.
                _wkb = Borland.Vcl.Units.Variants.VarArrayCreate(
                           new int[] { 0, ( int )( acumSize - 1 ) },
                           17
                       ) ;

                //Geotype
                wkb     = _wkb as byte[] ;
                ofs     = 0              ;
                endian  = 1              ;
                wkbType = 7              ;

                // ofs advances through WriteBytes by ref, so the order of these writes and of the
                // member loop defines the layout.
                WriteBytes ( ref wkb, ref ofs, new byte[] { endian }, 1 ) ;
                WriteBytes ( ref wkb, ref ofs, BitConverter.GetBytes( wkbType ), 4 ) ;
                // ii holds the member count as uint and is written as 4 bytes in BitConverter's
                // platform byte order, as is the type code above.
                WriteBytes ( ref wkb, ref ofs, BitConverter.GetBytes( ii ), 4 ) ;

                for( k = 0 ; k <= ii - 1 ; k++ ) {
                    buf = arrays[k] as byte[] ;
                    size = ( uint )(
                               ( arrays[k] as byte[] ).Length
                           ) ;
                    WriteBytes ( ref wkb, ref ofs, buf, size ) ;
                }

                arrays = null ;
            }
            finally {
                _shp.Unlock() ;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void GisExportComplexToVAR ( [In]       DRAROVEL_Shape _shp,
                                                   ref object _var
                                                 )
        {
        }

        /// <summary>
        /// Writes a binary container into _gdo: four fixed 32-bit signature words, the member
        /// count, then for each member a 32-bit length followed by the member's ExportToGDO bytes.
        /// _gdo is left untouched for a null shape or zero members.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void GisExportComplexToGDO ( [In]       DRAROVEL_Shape _shp,
                                                   ref object _gdo
                                                 )
        {
            int i          ;
            uint acumSize,
                 ii,
                 size,
                 k  ;
            byte[] buf     ;
            int ofs        ;
            byte[] gdo     ;
            object[] arrays;
            object currentGdo ;

            if ( _shp == null ) {
                return ;
            }

            ii = ( uint )( _shp as DRAROVEL_ShapeComplex ).ShapesCount ;

            if ( ii == 0 ) {
                return ;
            }

            _shp.Lock( DRAROVEL_Lock.gisLockProjection ) ;
            try {
                arrays = new object[( int )ii] ;

                for( i = 0 ; i <= ii - 1 ; i++ ) {
                    currentGdo = arrays[i] ;
                    ( _shp as DRAROVEL_ShapeComplex ).GetShape( i ).ExportToGDO(
                        ref currentGdo
                    ) ;
                    arrays[i] = currentGdo ;
                }

                // The 20 header bytes are the four signature words plus the count word.
                acumSize = 5 * 4 ;

                for( k = 0 ; k <= ii - 1 ; k++ ) {
                    // Each member costs its own length plus 4 bytes for its size prefix. Example:
                    // members of 10 and 30 bytes give 20 + 14 + 34 = 68 bytes.
                    acumSize = acumSize + (
                                   uint )(
                                   ( arrays[k] as byte[] ).Length + 4
                               ) ;
                }

                _gdo = Borland.Vcl.Units.Variants.VarArrayCreate(
                           new int[] { 0, ( int )( acumSize - 1 ) },
                           17
                       ) ;


                // Signature
                gdo = _gdo as byte[] ;
                ofs = 0              ;

                // The four signature words are fixed constants and always precede the count.
                WriteUInt32 ( ref gdo, ref ofs, 265486278 ) ;
                WriteUInt32 ( ref gdo, ref ofs, 298814652 ) ;
                WriteUInt32 ( ref gdo, ref ofs, 581291 ) ;
                WriteUInt32 ( ref gdo, ref ofs, 1773601078 ) ;

                // Number of items
                WriteUInt32 ( ref gdo, ref ofs, ii ) ;

                for( k = 0 ; k <= ii - 1 ; k++ ) {
                    buf = arrays[k] as byte[] ;
                    size = ( uint )(
                               ( arrays[k] as byte[] ).Length
                           ) ;
                    // The length prefix lets a reader slice out each member without parsing it.
                    WriteUInt32 ( ref gdo, ref ofs, size ) ;
                    WriteRawBytes ( ref gdo, ref ofs, buf, size ) ;
                }

                arrays = null ;
            }
            finally {
                _shp.Unlock() ;
            }
        }

        /// <summary>
        /// Builds JSON by joining each member's ExportToJSON output and putting a separator
        /// resource string only between members. The joined text is then inserted into a template
        /// resource string through Format. A null shape returns an empty string. Zero members make
        /// ii -1, so the loop is skipped and the template receives an empty string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GisExportComplexToJSON([In] DRAROVEL_Shape _shp)
        {
            int i,
                ii ;
            string tmp,
                   res ;
            tmp = "" ;
            res = "" ;

            if ( _shp == null ) {
                return res ;
            }

            ii = ( _shp as DRAROVEL_ShapeComplex ).ShapesCount - 1 ;
            tmp = "" ;

            for( i = 0 ; i <= ii ; i++ ) {
                tmp = tmp + ( _shp as DRAROVEL_ShapeComplex ).GetShape(
                                i
                            ).ExportToJSON() ;

                // i < ii leaves out the separator after the last member. Example: three members
                // give A sep B sep C.
                if ( i < ii ) {
                    tmp = tmp + Strings.ResourceStrings.ResolveString( 757556 ) ;
                }
            }

            res = Borland.Vcl.Units.SysUtils.Format(
                Strings.ResourceStrings.ResolveString( 757562 ),
                new object[] { tmp }
            ) ;

            return res ;
        }

        /// <summary>
        /// Creates a new shape with the same type, Uid and dimension as _shp, with no source,
        /// pointer, mapping or layer. It fills that shape with _shp's points converted from _src_cs
        /// to _dst_cs. Returns null if any argument is null or if the type is none of the five
        /// handled cases.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DRAROVEL_Shape GisCreateReprojectedShape ( [In]       DRAROVEL_Shape _shp   ,
                                                             [In]       DRAROVEL_CSCoordinateSystem _src_cs ,
                                                             [In]       DRAROVEL_CSCoordinateSystem _dst_cs
                                                           )
        {
            DRAROVEL_Shape res ;
            int i  ,
                j  ;

            res = null ;

            if ( ( _shp    == null ) ||
                 ( _src_cs == null ) ||
                 ( _dst_cs == null )
                ) {
                return res ;
            }

            switch( _shp.ShapeType ) {
                case DRAROVEL_ShapeType.gisShapeTypePoint:
                    res = new DRAROVEL_ShapePoint(
                        null                              ,
                        null                              ,
                        false                             ,
                        _shp.Uid                          ,
                        null                              ,
                        _shp.Dimension
                    ) ;

                    break ;
                case DRAROVEL_ShapeType.gisShapeTypeMultiPoint:
                    res = new DRAROVEL_ShapeMultiPoint(
                        null                              ,
                        null                              ,
                        false                             ,
                        _shp.Uid                          ,
                        null                              ,
                        _shp.Dimension
                    ) ;

                    break ;
                case DRAROVEL_ShapeType.gisShapeTypeArc:
                    res = new DRAROVEL_ShapeArc(
                        null                              ,
                        null                              ,
                        false                             ,
                        _shp.Uid                          ,
                        null                              ,
                        _shp.Dimension
                    ) ;

                    break ;
                case DRAROVEL_ShapeType.gisShapeTypePolygon:
                    res = new DRAROVEL_ShapePolygon(
                        null                              ,
                        null                              ,
                        false                             ,
                        _shp.Uid                          ,
                        null                              ,
                        _shp.Dimension
                    ) ;

                    break ;
                case DRAROVEL_ShapeType.gisShapeTypeComplex:
                    res = new DRAROVEL_ShapeComplex (
                        null                              ,
                        null                              ,
                        false                             ,
                        _shp.Uid                          ,
                        null                              ,
                        _shp.Dimension
                    ) ;

                    break ;
                case DRAROVEL_ShapeType.gisShapeTypeUnknown :
                case DRAROVEL_ShapeType.gisShapeTypeDeleted :
                default: break;
            }

            if ( res == null ) {
                return res ;
            }

            // A complex result gets its points from its members: each member is reprojected by a
            // recursive call and added in order, and the locking below is not used for it.
            if ( res.ShapeType == DRAROVEL_ShapeType.gisShapeTypeComplex ) {
                for( i = 0 ; i <= ( _shp as DRAROVEL_ShapeComplex ).ShapesCount - 1 ; i++ ) {
                    ( res as DRAROVEL_ShapeComplex ).AddShape(
                        GisCreateReprojectedShape(
                            ( _shp as DRAROVEL_ShapeComplex ).GetShape( i ),
                            _src_cs,
                            _dst_cs
                        )
                    ) ;
                }

                return res ;
            }

            // Both shapes are locked for the copy and both are unlocked in finally, even if a
            // conversion throws.
            res.Lock( DRAROVEL_Lock.gisLockInternal ) ;
            _shp.Lock( DRAROVEL_Lock.gisLockInternal ) ;
            try {
                // The part structure is kept: one AddPart per source part, then each point of that
                // part is converted with FromCS3D and appended, so part i of the result matches
                // part i of the source point for point.
                for( i = 0 ; i <= _shp.GetNumParts() - 1 ; i++ ) {
                    res.AddPart() ;

                    for( j = 0 ; j <= _shp.GetPartSize( i ) - 1 ; j++ ) {
                        res.AddPoint3D(
                            _dst_cs.FromCS3D( _src_cs, _shp.GetPoint3D( i, j ) )
                        ) ;
                    }
                }
            }
            finally {
                res.Unlock() ;
                _shp.Unlock() ;
            }

            return res ;
        }

        /// <summary>
        /// Tests whether two points, each given by shape, part and index, match within tolerance,
        /// using only X and Y. With tolerance 0 it requires exact equality and leaves tolerance
        /// unchanged. Otherwise it rejects the pair when either axis difference exceeds tolerance.
        /// It accepts only when the Euclidean distance is strictly below tolerance, and then lowers
        /// tolerance to that distance. Example: tolerance 1 with dx 0.3 and dy 0.4 gives distance
        /// 0.5, so it returns true and sets tolerance to 0.5.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ArePointsWithinTolerance(
            [In]       DRAROVEL_Shape shapeA,
            [In]       int partA        ,
            [In]       int pointA       ,
            [In]       DRAROVEL_Shape shapeB,
            [In]       int partB        ,
            [In]       int pointB       ,
                ref double tolerance
        )
        {
            double dx,
                   dy,
                   distance ;
            bool result     ;
            DRAROVEL_Point ptA,
                       ptB  ;
            ptA = shapeA.GetPoint( partA, pointA ) ;
            ptB = shapeB.GetPoint( partB, pointB ) ;

            if ( tolerance == 0 ) {
                result = ( ( ( ptA.X == ptB.X ) && ( ptA.Y == ptB.Y ) ) ? ( 1 ) : ( 0 ) )!= 0 ;
            }
            else {
                dx = System.Math.Abs( ptA.X - ptB.X ) ;
                dy = System.Math.Abs( ptA.Y - ptB.Y ) ;

                // This per-axis check is cheaper than the square root; any pair that fails it
                // would also fail the distance test.
                if ( ( dx > tolerance ) ||
                     ( dy > tolerance )
                    ) {
                    return false ;
                }

                distance = System.Math.Sqrt( ( double )( dx * dx + dy * dy ) ) ;

                // Shrinking the ref tolerance means a later call with the same variable succeeds
                // only for a strictly closer pair, which is how callers keep the nearest match.
                if ( distance < tolerance ) {
                    tolerance = distance ;
                    result = true ;
                }
                else {
                    result = false ;
                }
            }

            return result ;
        }

        /// <summary>
        /// Appends each point of arc's part 0 to holder.Shape through AddPoint3D, first to last, or
        /// last to first when reverse is true. Only the first part of the arc is read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AppendArcPoints(
            [In]       ref App.ShapeWrappers.ShapeHolder holder,
            [In]       DRAROVEL_ShapeArc arc                       ,
            [In]       bool reverse
        )
        {
            int i,
                ii;
            ii = arc.GetPartSize( 0 ) - 1 ;

            if ( reverse == false ) {
                for( i = 0 ; i <= ii ; i++ ) {
                    holder.Shape.AddPoint3D( arc.GetPoint3D( 0, i ) ) ;
                }
            }
            else {
                for( i = ii ; i >= 0 ; i-- ) {
                    holder.Shape.AddPoint3D( arc.GetPoint3D( 0, i ) ) ;
                }
            }
        }

        /// <summary>
        /// Each entry of _edges is read as DRAROVEL_ShapeArc, and only its first part is used. An edge
        /// that cannot be chained to the current part starts a new part, so every edge is used
        /// exactly once. Null or empty _edges returns null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DRAROVEL_Shape GisBuildPolygonFromEdges ( [In]       Borland.Vcl.TList _edges    ,
                                                            [In]       double            _tolerance,
                                                            [In]       DRAROVEL_Shape        _source   ,
                                                            [In]       DRAROVEL_Bytes        _ptr      ,
                                                            [In]       bool              _mapped   ,
                                                            [In]       int               _uid      ,
                                                            [In]       DRAROVEL_LayerVector  _layer    ,
                                                            [In]       bool              _fixShape
                                                          )
        {
            // Rationale:
            //
            // The implementation uses a simple greedy approach: select an unused edge, append it
            // as a new part of the polygon and mark it as used. While the current part can be
            // extended, look for the unused edge whose start or end lies closest to the current
            // part within the given tolerance, append it (reversed if needed) and mark it as used.
            DRAROVEL_ShapePolygon edgePolygon;
            int i       ;
            int count   ;
            int currentPart ;
            App.ShapeWrappers.ShapeHolder holder ; // edgePolygon wrapper
            DRAROVEL_Shape result ;
            bool[] usedEdges ;
            int j,
                ii  ;
            bool extended ;
            double toleranceCalculated ;
            DRAROVEL_DimensionType ndimension;
            DRAROVEL_ShapeArc candidate;
            int trsIndex ;
            bool reverse ;
            double closingDistanceDelta ;

            if ( ( _edges == null ) ||
                 ( _edges.Count == 0 )
                ) {
                return null ;
            }

            // i stays the total edge count for the scans below, while count tracks how many edges
            // are still unused.
            i        = _edges.Count ;
            count    = i      ;
            currentPart   = -1     ;
            usedEdges = new bool[( i )] ; // it's arrays duty to zero this

            // After the early return i is at least 1, so the polygon takes its dimension from the
            // first edge.
            if ( i > 0 ) {
                ndimension = ( _edges[0] as DRAROVEL_ShapeArc ).Dimension ;
            }
            else  {
                ndimension = DRAROVEL_DimensionType.gisDimensionType2D ;
            }

            // The polygon receives the caller's source, pointer, mapping, uid and layer, and the
            // holder lets AppendArcPoints receive it by ref.
            edgePolygon = new DRAROVEL_ShapePolygon(
                                                 _source    ,
                                                 _ptr       ,
                                                 _mapped    ,
                                                 _uid       ,
                                                 _layer     ,
                                                 ndimension
                                               ) ;
            holder = new App.ShapeWrappers.ShapeHolder() ;
            holder.Shape = edgePolygon ;
            try {
                // The lock is taken inside try, so the finally block unlocks it and assigns result
                // even if chaining throws; the exception still propagates.
                edgePolygon.Lock( DRAROVEL_Lock.gisLockProjection ) ;

                if ( count > 0 ) {
                    do{
                        // Finds the first unused edge; the loop condition count > 0 guarantees
                        // that one exists, so j stays in range.
                        for( j = 0 ; usedEdges[j] != false ; j++ ) ;
                        candidate = _edges[j] as DRAROVEL_ShapeArc ;
                        // Each new part is seeded with that edge in forward order, and currentPart
                        // tracks the index of the part being extended.
                        edgePolygon.AddPart() ;
                        currentPart = currentPart + 1 ;
                        AppendArcPoints( ref holder, candidate, false ) ;
                        usedEdges[j] = true ;
                        count = count - 1 ;
                        extended = true ;
                        toleranceCalculated = _tolerance ;
                        // A zero delta makes the closing test exact: the part counts as closed
                        // only when its first point has the same X and Y as its point at index
                        // GetPartSize - 2.
                        closingDistanceDelta = 0f ;

                        // Extension continues while the part is not closed, edges remain, and the
                        // previous pass appended an edge. A pass that finds nothing ends the part,
                        // and the outer loop then starts a new one.
                        while ( ( !ArePointsWithinTolerance(
                                        edgePolygon                ,
                                        currentPart                ,
                                        0                          ,
                                        edgePolygon                ,
                                        currentPart                ,
                                        edgePolygon.GetPartSize(
                                            currentPart
                                        ) - 2                      ,
                                        ref closingDistanceDelta
                                      )
                                ) &&
                                ( count > 0 ) &&
                                ( extended != false )
                            ) {
                            trsIndex = -1      ;
                            reverse = false  ;
                            extended = false ;
                            // Resetting to _tolerance on each pass lets the scan below shrink it,
                            // so each accepted match must be strictly closer than the one before
                            // and the nearest candidate wins.
                            toleranceCalculated = _tolerance ;
                            ii = i - 1 ;

                            // Both ends of each unused edge are tested against the part's point at
                            // index GetPartSize - 2. The end test runs after the start test with
                            // the already shrunk tolerance, so an edge is taken reversed only if
                            // its end is strictly closer. With _tolerance 0 nothing shrinks, and
                            // the last exactly matching edge and end in scan order is kept.
                            for( j = 0 ; j <= ii ; j++ ) {
                                if ( usedEdges[j] == false ) {
                                    candidate = _edges[j] as DRAROVEL_ShapeArc ;
                                    if ( ArePointsWithinTolerance(
                                                  candidate                     ,
                                                  0                             ,
                                                  0                             ,
                                                  edgePolygon                   ,
                                                  currentPart                   ,
                                                  edgePolygon.GetPartSize(
                                                      currentPart
                                                  ) - 2                         ,
                                                  ref toleranceCalculated
                                                )
                                       ) {
                                        // candidate start is closing to current part
                                        trsIndex = j ;
                                        reverse = false ;
                                    }
                                    if ( ArePointsWithinTolerance(
                                                  candidate                     ,
                                                  0                             ,
                                                  candidate.GetPartSize( 0 ) - 1,
                                                  edgePolygon                   ,
                                                  currentPart                   ,
                                                  edgePolygon.GetPartSize(
                                                      currentPart
                                                  ) - 2                         ,
                                                  ref toleranceCalculated
                                                )
                                       ) {
                                        // candidate end is closing to current part
                                        trsIndex = j ;
                                        reverse = true ;
                                    }
                                }
                            }

                            // trsIndex -1 means no unused edge was within tolerance; extended then
                            // stays false and the part ends.
                            if ( trsIndex != -1 ) {
                                candidate = _edges[trsIndex] as DRAROVEL_ShapeArc ;
                                AppendArcPoints( ref holder, candidate, reverse ) ;
                                usedEdges[trsIndex] = true ;
                                count = count - 1 ;
                                extended = true ;
                            }
                        }

                        toleranceCalculated = _tolerance ;
                    } while ( count > 0 );
                }
            }
            finally  {
                edgePolygon.Unlock() ;
                result = edgePolygon ;
            }

            // When requested, a DRAROVEL_Topology instance runs FixShape on the assembled polygon
            // and is released through GisDefs.FreeObject in finally, even if FixShape throws.
            if ( _fixShape ) {
                DRAROVEL_Topology consistency = new DRAROVEL_Topology();
                try {
                    consistency.FixShape(result);
                } finally {
                    object tmp2 = consistency;
                    GisDefs.FreeObject( ref tmp2 );
                    consistency = tmp2 as DRAROVEL_Topology;
                }
            }

            return result ;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Placeholder () {}
    }
}
