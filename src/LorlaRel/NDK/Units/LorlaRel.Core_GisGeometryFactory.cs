/*
 * Builds shapes from two encodings: binary WKB records and GeoJSON text. The binary path starts in
 * ReadShapeFromWkb. It fills a VectorLayerState with the byte array and a read offset (Length) and
 * hands it to ReadShape. ReadShape picks a shape class from the type code and a reader:
 * ReadPolygonRing, ReadMultiPoint, ReadArcParts, ReadPolygon, or itself for collections. All of
 * these read through the same record by ref, so reads must follow the stored byte order. The JSON
 * path tokenizes the text, then ParseJsonShape dispatches on the "type" member to a per-type
 * parser whose coordinates go through ReadJsonPoint.
 */
namespace LorlaRel.NDK.Units
{
using System ;
using System.Runtime.CompilerServices ;
using LorlaRel.NDK ;
using LorlaRel.NDK.Units ;

using System.Xml.Serialization ;

using Borland.Vcl ;
using Gis.LayerVectorData ;
using LayerRecords ;

/***************************************************************************************************************************************/
  public sealed partial class GisGeometryFactory
  {

    /// <summary>
    /// Reads one polygon: a header (leading byte into IsDirty, type into Flags), a ring count, then
    /// per ring a point count and its points. Version, set earlier by ReadShape, selects plain 2D
    /// points (0) or ReadPoint3D (any other value). Each ring becomes a part of _shape. Its points
    /// are added reversed when needed, so with y increasing upward the first ring runs clockwise
    /// and later rings counter-clockwise, judged by the signed-area sum dt.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void ReadPolygonRing( ref VectorLayerState _record, DRAROVEL_Shape _shape )
    {
      int nPart,nPoint,npoleX,i ;
      double x1,y1,x2,y2,dt ;
      bool fll ;
      // Scratch points shared by all rings of this call; the minimum is reset for each ring before
      // use.
      DRAROVEL_Point ptMin = new DRAROVEL_Point() ;
      DRAROVEL_Point pt ;
      DRAROVEL_Point ptNext = new DRAROVEL_Point() ;
      DRAROVEL_Point3D pt3Min = new DRAROVEL_Point3D() ;
      DRAROVEL_Point3D pt3 ;
      DRAROVEL_Point3D pt3Next = new DRAROVEL_Point3D() ;

      // The leading byte counts as true only when it equals 1. Version is not recomputed here, so
      // it still reflects the code ReadShape switched on.
      _record.IsDirty = ReadByte( ref _record ) == 1 ;
      _record.Flags = ReadUInt32( ref _record ) ;

      // Evaluated once, before any ring is read; each ring below still adds its own part.
      if ( _shape.IsEmpty )
        _shape.AddPart() ;

      // A count of zero leaves the ring loop without running, so the polygon contributes no parts.
      nPart = (int)ReadUInt32( ref _record ) ;

      // Z, M and ZM codes all take the ReadPoint3D branch; only version 0 reads through ReadPoint.
      if ( _record.Version == 0 )
      {
        // 2D
        for ( npoleX = 0; npoleX <= nPart-1 ; npoleX++ )
        {
          // Every ring, even one with no points, gets its own part before its count is read.
          _shape.AddPart(  );
          // points count
          nPoint = (int)ReadUInt32( ref _record ) ;
          // fll decides whether this ring is added in reverse; it stays false for an empty ring.
          fll = false;
          // A count of zero skips reading and the orientation test, leaving the part empty.
          if ( nPoint > 0 )
          {
            // Rejects a count whose points cannot fit in the bytes left, before the array is
            // allocated, so an oversized count raises EGIS_Exception instead of allocating.
            CheckPointCount( ref _record, nPoint ) ;
            // The buffer is replaced for every ring, so after the loop it holds only the last ring
            // read.
            _record.Points = new DRAROVEL_Point[((nPoint<0)?0:nPoint)] ;
            {
              // The minimum starts near double's largest value and is lowered by each point read.
              ptMin.X = 1e308 ;
              ptMin.Y = 1e308 ;
            }
            // Lowest X and lowest Y are tracked separately, so ptMin is the lower-left corner of
            // the ring's bounding box, not necessarily a vertex.
            for  ( i = 0; i <= nPoint-1 ; i++ )
            {
              pt = ReadPoint( ref _record ) ;
              _record.Points[i] = pt ;
              ptMin.X = Math.Min( ptMin.X, pt.X ) ;
              ptMin.Y = Math.Min( ptMin.Y, pt.Y ) ;
            }
            {
              // dt sums x1*y2 - x2*y1 over consecutive points, taken relative to ptMin. For a ring
              // whose last point repeats the first, this shift leaves the sum unchanged but keeps
              // the products small when coordinates are large.
              x1 = 0 ;
              y1 = 0 ;
              dt = 0 ;
              pt = _record.Points[0] ;
            }
            // Worked example: the closed square (0,0),(1,0),(1,1),(0,1),(0,0) gives terms 0, 1, 1,
            // 0. So dt = 2, twice the area, positive because the points run counter-clockwise.
            for  ( i = 1; i <= nPoint-1 ; i++ )
            {
              ptNext = _record.Points[i] ;
              // On the first pair the previous offsets come from Points[0]; afterwards they are
              // carried over from the last iteration.
              if ( i == 1 )
              {
                x1 = pt.X - ptMin.X ;
                y1 = pt.Y - ptMin.Y ;
              }
              x2 = ptNext.X - ptMin.X ;
              y2 = ptNext.Y - ptMin.Y ;
              dt += y2 * x1 - y1 * x2 ;
              pt = ptNext ;
              x1 = x2 ;
              y1 = y2 ;
            }
            x2 = ptNext.X - ptMin.X ;
            y2 = ptNext.Y - ptMin.Y ;
            dt += y2 * x1 - y1 * x2 ;
            // The first ring is reversed when dt is zero or positive, later rings when dt is
            // negative. The square above, as a first ring, has dt = 2, so fll is set and its
            // points are added last to first.
            if ( npoleX == 0 )
              fll = dt >= 0 ;
            else
              fll = dt < 0 ;
          }
          // Both branches add all nPoint buffered points; only the order differs.
          if ( fll )
          {
            for ( i = nPoint-1; i >= 0 ; i-- )
            {
              _shape.AddPointUnconditional( _record.Points[i]) ;
            }
          }
          else
          {
            for ( i = 0; i <= nPoint-1 ; i++ )
            {
              _shape.AddPointUnconditional( _record.Points[i]) ;
            }
          }
        }
      }
      else
      {
        // 3D
        for ( npoleX = 0; npoleX <= nPart-1 ; npoleX++ )
        {
          // The 3D branch repeats the 2D steps; only X and Y enter the orientation test, so Z and
          // M never change dt.
          _shape.AddPart(  );
          // points count
          nPoint = (int)ReadUInt32( ref _record ) ;
          fll = false;
          if ( nPoint > 0 )
          {
            CheckPointCount( ref _record, nPoint ) ;
            // Points3D is replaced for every ring, like Points in the 2D branch.
            _record.Points3D = new DRAROVEL_Point3D[((nPoint<0)?0:nPoint)] ;
            {
              pt3Min.X = 1e308 ;
              pt3Min.Y = 1e308 ;
            }
            for ( i = 0; i <= nPoint-1 ; i++ )
            {
              pt3 = ReadPoint3D( ref _record ) ;
              _record.Points3D[i] = pt3 ;
              pt3Min.X = Math.Min( pt3Min.X, pt3.X ) ;
              pt3Min.Y = Math.Min( pt3Min.Y, pt3.Y ) ;
            }
            {
              x1 = 0 ;
              y1 = 0 ;
              dt = 0 ;
              pt3 = _record.Points3D[0] ;
            }
            for  ( i = 1; i <= nPoint-1 ; i++ )
            {
              pt3Next = _record.Points3D[i] ;
              if ( i == 1 )
              {
                x1 = pt3.X - pt3Min.X ;
                y1 = pt3.Y - pt3Min.Y ;
              }
              x2 = pt3Next.X - pt3Min.X ;
              y2 = pt3Next.Y - pt3Min.Y ;
              dt += y2 * x1 - y1 * x2 ;
              pt3 = pt3Next ;
              x1 = x2 ;
              y1 = y2 ;
            }
            x2 = pt3Next.X - pt3Min.X ;
            y2 = pt3Next.Y - pt3Min.Y ;
            dt += y2 * x1 - y1 * x2 ;
            // Same rule as the 2D branch: the first ring is reversed on dt >= 0, later rings on dt
            // < 0.
            if ( npoleX == 0 )
              fll = dt >= 0 ;
            else
              fll = dt < 0 ;
          }
          if ( fll )
          {
            // Reversed order: the last stored point is added first.
            for ( i = nPoint-1; i >= 0 ; i-- )
            {
              _shape.AddPointUnconditional3D( _record.Points3D[i]) ;
            }
          }
          else
          {
            for ( i = 0; i <= nPoint-1 ; i++ )
            {
              _shape.AddPointUnconditional3D( _record.Points3D[i]) ;
            }
          }
        }
      }
    }

    /// <summary>
    /// Reads a multipoint header (leading byte, type into Flags), then a count, and appends that
    /// many points through AppendWkbPoint. Each call continues from the offset the previous one
    /// left in the shared record.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void ReadMultiPoint( ref VectorLayerState _record, DRAROVEL_Shape _shape )
    {
      int npoint ;
      _record.IsDirty = ReadByte( ref _record ) == 1 ;
      _record.Flags = ReadUInt32( ref _record );

      // number of points
      for ( npoint = (int)ReadUInt32( ref _record ) - 1 ;npoint >= 0 ; npoint-- )
      {
        // A count of 3 runs npoint 2, 1, 0, giving three calls. The descending counter only
        // counts, so points still arrive in stored order. A count of 0 starts npoint at -1 and
        // appends nothing.
        AppendWkbPoint( ref _record, _shape );
      }
    }

    /// <summary>
    /// Multilinestring reader: after the header and a part count, each AppendWkbPoints call reads
    /// one member linestring from the shared offset into the arc shape.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void ReadArcParts( ref VectorLayerState _record, DRAROVEL_Shape _shape )
    {
      int npoint ;
      _record.IsDirty = ReadByte( ref _record ) == 1 ;
      _record.Flags = ReadUInt32( ref _record ) ;

      // number of parts
      for ( npoint = (int)ReadUInt32( ref _record ) - 1; npoint >= 0 ; npoint-- )
      {
        // Members are read in stored order; the descending counter only tracks how many remain.
        AppendWkbPoints( ref _record, _shape );
      }
    }

    /// <summary>
    /// Multipolygon reader: after its own header and a polygon count, each member goes to
    /// ReadPolygonRing. That call consumes the member's header and rings, so the rings of all
    /// members become consecutive parts of one polygon shape.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void ReadPolygon( ref VectorLayerState _record, DRAROVEL_Shape _shape )
    {
      int npoint ;
      _record.IsDirty = ReadByte( ref _record ) == 1 ;
      _record.Flags = ReadUInt32( ref _record ) ;

      // number of polygons
      for  ( npoint = (int)ReadUInt32( ref _record ) - 1; npoint >= 0 ; npoint-- )
      {
        // Each call overwrites IsDirty and Flags with the member's header, so after a non-empty
        // loop they describe the last member, not the multipolygon.
        ReadPolygonRing( ref _record, _shape );
      }
    }

    /// <summary>
    /// Maps the thousands digit of a type code to a dimension: 0 to 2D, 1 to Z, 2 to M, 3 to ZM.
    /// Any other value falls back to 2D. Example: 3002 / 1000 = 3 gives ZM.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static DRAROVEL_DimensionType ToDimensionType( int dim )
    {
      switch (dim)
      {
        case 0:
          return DRAROVEL_DimensionType.gisDimensionType2D;
        case 1:
          return DRAROVEL_DimensionType.gisDimensionTypeZ;
        case 2:
          return DRAROVEL_DimensionType.gisDimensionTypeM;
        case 3:
          return DRAROVEL_DimensionType.gisDimensionTypeZM;
        default:
          return DRAROVEL_DimensionType.gisDimensionType2D;
      }
    }


    /// <summary>
    /// Dispatches on the type code already in Flags. The code modulo 1000 picks the geometry (1
    /// point, 2 linestring, 3 polygon, 4 multipoint, 5 multilinestring, 6 multipolygon, 7
    /// collection), and the code divided by 1000 picks the dimension through Version. Each branch
    /// builds the matching shape class from the record's context, fills it under an internal lock,
    /// and returns it. Linestrings and multilinestrings share the arc class; polygons and
    /// multipolygons share the polygon class.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static DRAROVEL_Shape ReadShape( ref VectorLayerState _record )
    {
      // Integer division keeps the thousands digit: 2005 gives Version 2 (M), and 5 gives 0 (2D).
      // The readers below test Version, so it must be set before they run.
      _record.Version = (int)(_record.Flags / 1000);

      switch ( _record.Flags )
      {
        /* point */
        case 1:
        case 1001:
        case 2001:
        case 3001:
        {
          // The shape takes the record's source shape, data pointer, mapped flag, handle and
          // layer, with the dimension derived from Version.
          DRAROVEL_Shape lcw2 = new DRAROVEL_ShapePoint(
                              _record.Shape, _record.Bytes,
                              _record.IsLoaded, _record.Handle,
                              _record.Layer, ToDimensionType(_record.Version)
                            );
          lcw2.Lock(DRAROVEL_Lock.gisLockInternal);
          AppendWkbPoint(ref _record, lcw2);
          lcw2.Unlock();
          return lcw2;
        }

        /* linestring */
        case 2:
        case 1002:
        case 2002:
        case 3002:
        {
          DRAROVEL_Shape lcw9 = new DRAROVEL_ShapeArc(
                              _record.Shape, _record.Bytes,
                              _record.IsLoaded, _record.Handle,
                              _record.Layer, ToDimensionType(_record.Version)
                            );
          lcw9.Lock(DRAROVEL_Lock.gisLockInternal);
          // A single linestring is one AppendWkbPoints call, the same reader ReadArcParts repeats
          // once per member.
          AppendWkbPoints(ref _record, lcw9);
          lcw9.Unlock();
          return lcw9;
        }

        /* polygon */
        case 3:
        case 1003:
        case 2003 :
        case 3003:
        {
          DRAROVEL_Shape lcw16 = new DRAROVEL_ShapePolygon(
                               _record.Shape, _record.Bytes,
                               _record.IsLoaded, _record.Handle,
                               _record.Layer, ToDimensionType(_record.Version)
                             );
          lcw16.Lock(DRAROVEL_Lock.gisLockInternal);
          // A single polygon goes straight to ReadPolygonRing, which reads its header again
          // because the offset was reset to 0 or rewound.
          ReadPolygonRing(ref _record, lcw16);
          lcw16.Unlock();
          return lcw16;
        }

        /* multipoint */
        case 4:
        case 1004:
        case 2004:
        case 3004:
        {
          DRAROVEL_Shape lcw22 = new DRAROVEL_ShapeMultiPoint(
                               _record.Shape, _record.Bytes,
                               _record.IsLoaded, _record.Handle,
                               _record.Layer, ToDimensionType(_record.Version)
                             );
          lcw22.Lock(DRAROVEL_Lock.gisLockInternal);
          ReadMultiPoint(ref _record, lcw22);
          lcw22.Unlock();
          return lcw22;
        }

        /* multilinestring */
        case 5:
        case 1005:
        case 2005:
        case 3005:
        {
          DRAROVEL_Shape lcw30 = new DRAROVEL_ShapeArc(
                               _record.Shape, _record.Bytes,
                               _record.IsLoaded, _record.Handle,
                               _record.Layer, ToDimensionType(_record.Version)
                             );
          lcw30.Lock(DRAROVEL_Lock.gisLockInternal);
          // Each member linestring is added as a separate part of the one arc shape.
          ReadArcParts(ref _record, lcw30);
          lcw30.Unlock();
          return lcw30;
        }

        /* multipolygon */
        case 6:
        case 1006 :
        case 2006 :
        case 3006 :
        {
          DRAROVEL_Shape lcw38 = new DRAROVEL_ShapePolygon(
                               _record.Shape, _record.Bytes,
                               _record.IsLoaded, _record.Handle,
                               _record.Layer, ToDimensionType(_record.Version)
                             );
          lcw38.Lock(DRAROVEL_Lock.gisLockInternal);
          // ReadPolygon loops ReadPolygonRing over the members, so all their rings land in this
          // shape.
          ReadPolygon(ref _record, lcw38);
          lcw38.Unlock();
          return lcw38;
        }

        /* multipart */
        case 7 :
        case 1007:
        case 2007 :
        case 3007 :
        {
          // Collections become a complex shape whose members are separate shapes, each read
          // recursively by ReadShape.
          DRAROVEL_Shape lcw46 = new DRAROVEL_ShapeComplex(
                               _record.Shape, _record.Bytes,
                               _record.IsLoaded, _record.Handle,
                               _record.Layer, ToDimensionType(_record.Version)
                             );
          lcw46.Lock(DRAROVEL_Lock.gisLockInternal);
          // The collection's own header is already consumed, so the next value is its member
          // count. Three members run i = 2, 1, 0 and are added in stored order.
          for( int i = (int)ReadUInt32( ref _record ) -1; i >= 0 ; i-- )
          {
            // Each member's header is read here to learn its type before deciding whether to
            // rewind; the recursive call then recomputes Version from that member's code.
            _record.IsDirty = ReadByte( ref _record ) == 1 ;
            _record.Flags = ReadUInt32( ref _record );
            // Moving back 5 bytes (1 byte order + 4 type) lets the member's reader read its header
            // again. A nested collection (7, 1007, 2007 or 3007) keeps its header consumed, because
            // the collection branch goes straight to its count.
            if ( _record.Flags % 1000 != 7 )
              _record.Length = _record.Length - 5 ;
            ((DRAROVEL_ShapeComplex)(lcw46)).AddShape( ReadShape( ref _record ) ) ;
          }
          lcw46.Unlock();
          return lcw46;
        }

        // Any code outside the 28 listed values, for example 8 or 4001, throws with that code as
        // the number argument.
        default: { throw new EGIS_Exception( GisResource.GIS_RS_ERR_UNSUPPORTEDWKB
                                           , ""
                                           , (int)_record.Flags
                                           ) ;
                 }
      }
    }

    /// <summary>
    /// Sets up the shared read state: the byte array in Data, offset Length at 0, and the context
    /// fields that every constructed shape receives. It then reads the header once to choose
    /// between re-reading it (ordinary types) and continuing past it (collections) before handing
    /// over to ReadShape.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static DRAROVEL_Shape ReadShapeFromWkb( byte[] _wkb,
                                                 DRAROVEL_Shape _source,
                                                 DRAROVEL_Bytes _ptr,
                                                 bool _mapped,
                                                 int _uid,
                                                 DRAROVEL_LayerVector _layer
                                               )
    {
      // A fresh state for every call, so no offset or flags carry over between conversions.
      VectorLayerState rec = new VectorLayerState() ;

      rec.Layer    = _layer ;
      rec.Handle   = _uid ;
      rec.IsLoaded = _mapped ;
      rec.Bytes    = _ptr ;
      rec.Shape    = _source ;
      rec.Data     = _wkb ;
      rec.Length   = 0 ;

      // The header is read here only so ReadShape can switch on Flags and so the collection test
      // below can run.
      rec.IsDirty = ReadByte( ref rec ) == 1 ;
      rec.Flags   = ReadUInt32( ref rec ) ;
      // For every type except a collection (7, 1007, 2007 or 3007), the offset returns to 0 so the
      // type's reader reads the header itself. For a collection, the count is read right after the header.
      if ( rec.Flags % 1000 != 7 )
        rec.Length = 0 ;

      return ReadShape( ref rec ) ;
    }

    /// <summary>
    ///   Create a shape basing on WKB.
    /// </summary>
    /// <param name="_wkb">
    ///   WKB as byte array
    /// </param>
    /// <param name="_size">
    ///   size of WKB
    /// </param>
    /// <returns>
    ///   shape created
    /// </returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static DRAROVEL_Shape GisCreateShapeFromWKB ( byte[] _wkb,
                                                     int _size
                                                   )
    {
      // Uses no source shape, data pointer or layer, passes false for mapped and -1 as the handle.
      // The point-count check measures the length of _wkb itself.
      return ReadShapeFromWkb( _wkb, null, null, false, -1, null );
    }

    /// <summary>
    ///   Create a shape basing on WKB.
    /// </summary>
    /// <param name="_wkb">
    ///   WKB as ole variant
    /// </param>
    /// <param name="_source">
    ///   copy structore from shape exists
    /// </param>
    /// <param name="_ptr">
    ///   shape data pointer
    /// </param>
    /// <param name="_mapped">
    ///   is mapped flag
    /// </param>
    /// <param name="_uid">
    ///   shape UID
    /// </param>
    /// <param name="_layer">
    ///   shape layer
    /// </param>
    /// <returns>
    ///   shape created
    /// </returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static DRAROVEL_Shape GisCreateShapeFromWKB ( [OleVariant] object _wkb,
                                                     DRAROVEL_Shape _source,
                                                     DRAROVEL_Bytes _ptr,
                                                     bool _mapped,
                                                     int _uid,
                                                     DRAROVEL_LayerVector _layer
                                                   )
    {
      DRAROVEL_Shape lcResult = null ;
      // A variant that does not hold a byte array becomes null through the as cast and is passed
      // on as null Data, for which CheckPointCount skips its size test.
      byte[] wkb = ((_wkb) as byte[]);

      try
      {
        {
          // Any exception raised while reading propagates to the caller.
          lcResult = ReadShapeFromWkb( wkb,
                                       _source, _ptr, _mapped, _uid, _layer
                                     ) ;
        }
      }
      finally {}

      return lcResult ;
    }

    /// <summary>
    ///   Create a shape based on GeoDraw shape.
    /// </summary>
    /// <param name="_gdo">
    ///   GeoDraw shape GDO
    /// </param>
    /// <returns>
    ///   shape created
    /// </returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static DRAROVEL_Shape GisCreateShapeFromGDO ( [OleVariant] object _gdo )
    {
      DRAROVEL_Shape lcResult ;
      // A temporary point shape built with no context; it serves only to call CreateFromGDO and is
      // freed in the finally block on every path.
      DRAROVEL_ShapePoint lcShp = new DRAROVEL_ShapePoint( null,
                                                 null,
                                                 false,
                                                 0,
                                                 null
                                               ) ;
      try
      {
        try
        {
          // A null variant returns null without calling the converter.
          if ( Borland.Vcl.Units.Variants.VarIsNull( _gdo ) )
            lcResult = null;
          else
            lcResult = lcShp.CreateFromGDO( _gdo ) ;
        }
        catch (System.Exception E)
        {
          // Any exception is swallowed: it is set as the current exception object, the result
          // becomes null, and the object is cleared again.
          Borland.Delphi.Units.System.ExceptionObject = E ;
          lcResult = null;
          Borland.Delphi.Units.System.ExceptionObject = null ;
        }

      }
      finally
      {
        // FreeObject takes a ref object, so the helper passes through a local and is cast back;
        // lcShp is not used afterward.
        object lcObj = lcShp ;
        GisDefs.FreeObject( ref lcObj ) ;
        lcShp = lcObj as DRAROVEL_ShapePoint ;
      }

      return lcResult ;
    }

    /// <summary>
    ///   Create a shape basing on JSON.
    /// </summary>
    /// <para>
    ///   Note, that not all shape paramters are supported.
    /// </para>
    /// <param name="_json">
    ///   JSON text as GeoJSON
    /// </param>
    /// <returns>
    ///   shape created or null if shape cannot fit to
    ///   the layer (i.e. not matched dimensions)
    /// </returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static DRAROVEL_Shape GisCreateShapeFromJSON ( String _json
                                                 )
    {
      DRAROVEL_Shape lcResult;
      // Same pattern as the GDO overload: a temporary point shape runs CreateFromJSON and is freed
      // afterward. Unlike the six-argument overload, failures come back as null instead of being
      // thrown.
      DRAROVEL_ShapePoint lcShp = new DRAROVEL_ShapePoint( null,
                                                 null,
                                                 false,
                                                 0 /* gis_all_shapes */,
                                                 null
                                               ) ;
      try
      {
        try
        {
          lcResult = lcShp.CreateFromJSON( _json ) ;
        }
        catch (System.Exception E)
        {
          Borland.Delphi.Units.System.ExceptionObject = E ;
          lcResult = null;
          Borland.Delphi.Units.System.ExceptionObject = null ;
        }
      }
      finally
      {
        object lcObj = lcShp ;
        GisDefs.FreeObject( ref lcObj ) ;
        lcShp = lcObj as DRAROVEL_ShapePoint ;
      }
      return lcResult ;
    }

    /// <summary>
    ///   Create a shape basing on JSON.
    /// </summary>
    /// <para>
    ///   The text is one GeoJSON geometry object; its "type" member chooses the shape: Point,
    ///   MultiPoint, LineString, MultiLineString, Polygon, MultiPolygon or GeometryCollection
    ///   (a complex shape of its "geometries"). Any other type raises EGIS_Exception.
    /// </para>
    /// <param name="_json">
    ///   JSON text as GeoJSON
    /// </param>
    /// <param name="_source">
    ///   copy structore from shape exists
    /// </param>
    /// <param name="_ptr">
    ///   shape data pointer
    /// </param>
    /// <param name="_mapped">
    ///   is mapped flag
    /// </param>
    /// <param name="_uid">
    ///   shape UID
    /// </param>
    /// <param name="_layer">
    ///   shape layer
    /// </param>
    /// <returns>
    ///   shape created
    /// </returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static DRAROVEL_Shape GisCreateShapeFromJSON ( String _json,
                                                      DRAROVEL_Shape _source,
                                                      DRAROVEL_Bytes _ptr,
                                                      bool _mapped,
                                                      int _uid,
                                                      DRAROVEL_LayerVector _layer
                                                    )
    {
      DRAROVEL_Shape lcResult ;
      DRAROVEL_JSONObject lcObj = null ;
      // The context travels in a LayerRecord: _mapped goes into IsVisible and _uid into Index, and
      // every per-type parser hands these to its shape constructor.
      LayerRecord rec = new LayerRecord() ;

      rec.Shape     = _source ;
      rec.Bytes     = _ptr ;
      rec.IsVisible = _mapped ;
      rec.Index     = _uid ;
      rec.Layer     = _layer ;

      // The tokenizer and the parsed object tree are both freed in the finally block, even when
      // parsing throws. Exceptions such as an unsupported type still reach the caller.
      DRAROVEL_JSONTokenizer lcTkn = new DRAROVEL_JSONTokenizer() ;
      try
      {
        // The tokenizer reads bytes; empty text parses to no object, which is unsupported.
        if ( String.IsNullOrEmpty( _json ) )
          lcObj = lcTkn.Parse( new byte[0] ) ;
        else
          lcObj = lcTkn.Parse( System.Text.Encoding.UTF8.GetBytes( _json ) ) ;
        // The shape is fully built here, before the object tree it reads from is freed.
        lcResult = ParseJsonShape( ref rec, lcObj ) ;
      }
      finally
      {
        object lcTmp = lcObj ;
        GisDefs.FreeObject( ref lcTmp ) ;
        lcObj = lcTmp as DRAROVEL_JSONObject ;
        lcTmp = lcTkn ;
        GisDefs.FreeObject( ref lcTmp ) ;
        lcTkn = lcTmp as DRAROVEL_JSONTokenizer ;
      }

      return lcResult ;
    }

#region private

    // each stored point holds at least two doubles (16 bytes)
    private static void CheckPointCount( ref VectorLayerState _record, int _count )
    {
      // Example: with Data 100 bytes long and Length 20, 80 bytes remain, so 5 points (80 bytes)
      // pass and 6 (96) throw. The long casts keep count times 16 from overflowing int for large
      // counts.
      if ( _record.Data != null &&
           (long)_count * 16 > (long)_record.Data.Length - _record.Length )
        throw new EGIS_Exception( GisResource.GIS_RS_ERR_UNSUPPORTEDWKB
                                , ""
                                , (int)_record.Flags
                                ) ;
    }

    /// <summary>
    /// Returns the tail of _base64 from the first occurrence of the marker held in resource 753902,
    /// marker included, with each character narrowed to its low 8 bits.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static byte[] TakeTailBytes( String _base64 )
    {
      int lpos,i,lresult ;
      byte[] lcResult = null ;

      // Pos is 1-based and returns 0 when the marker is absent.
      lpos = Borland.Delphi.Units.System.Pos( Strings.ResourceStrings.ResolveString(753902), _base64 );

      if ( lpos > 0 )
        lresult = ( _base64.Length ) - lpos;
      else
        lresult = -1;

      // Example: a 10-character string with the marker at position 4 gives lresult 6 and a 7-byte
      // array, filled from indexes 3 to 9. Without the marker, lresult is -1 and the result is an
      // empty array.
      i = lresult + 1;{ lcResult = new byte[((i<0)?0:i)] ; }

      for ( i = 0; i <= lresult ; i++ )
      {
        lcResult[i] = (byte)(_base64[i+lpos - 1]);
      }

      return lcResult ;
    }

    /// <summary>
    /// Reads one GeoJSON position into a point and appends it with AddPoint3D. Elements 0 and 1 are
    /// X and Y, optional 2 and 3 are Z and M, and a missing Z or M becomes 0. Example: [5, 7, 9]
    /// adds X 5, Y 7, Z 9, M 0. A value that is not an array adds nothing. An array with fewer than
    /// two entries still adds a point, left as constructed.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void ReadJsonPoint( DRAROVEL_JSONObject _a,
                                        DRAROVEL_Shape _s
                                      )
    {
      int cnt ;
      DRAROVEL_Point3D v = new DRAROVEL_Point3D() ;

      if ( GisFileJSON.JSONObjectGetType( _a ) == DRAROVEL_JSONType.gisGeoJSONTypeArray)
      {
        cnt = _a.AsArray.Count;
        // Z and M are zeroed only once X and Y are read; the checks below overwrite them when
        // present.
        if ( cnt > 1)
        {
          v.X = (_a.AsArray[0] as DRAROVEL_JSONObject).AsDouble() ;
          v.Y = (_a.AsArray[1] as DRAROVEL_JSONObject).AsDouble() ;
          v.Z = 0;
          v.M = 0;
        }
        if ( cnt > 2)
        {
          v.Z = (_a.AsArray[2] as DRAROVEL_JSONObject).AsDouble() ;
        }
        if ( cnt > 3 )
        {
          v.M = (_a.AsArray[3] as DRAROVEL_JSONObject).AsDouble() ;
        }

        _s.AddPoint3D( v ) ;
      }
    }

    /// <summary>
    /// Builds a ZM point shape from the member named by resource 753908: one part holding one
    /// position. If that member is missing, the shape is returned with no part. The iterator is
    /// closed in the outer finally and the shape unlocked in the inner one, so both happen even
    /// when a coordinate fails.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static DRAROVEL_Shape ParseJsonPoint( ref LayerRecord _record,
                                               DRAROVEL_JSONObject _a
                                             )
    {
      DRAROVEL_Shape lcResult = new DRAROVEL_ShapePoint( _record.Shape
                                               , _record.Bytes
                                               , _record.IsVisible
                                               , _record.Index
                                               , _record.Layer
                                               , DRAROVEL_DimensionType.gisDimensionTypeZM) ;
      DRAROVEL_JSONIter glRec = new DRAROVEL_JSONIter() ;

      try
      {
        if ( GisFileJSON.JSONObjectFindFirst( Strings.ResourceStrings.ResolveString(753908), _a, ref glRec))
        {
          try
          {
            lcResult.Lock( DRAROVEL_Lock.gisLockProjection) ;
            lcResult.AddPart(  ) ;
            GisGeometryFactory.ReadJsonPoint( glRec.val, lcResult );
          }
          finally { lcResult.Unlock(); }
        }
      }
      finally
      {
        GisFileJSON.JSONObjectFindClose( ref glRec ) ;
      }
      return lcResult ;
    }


    /// <summary>
    /// Each position in the member named by resource 753934 gets its own part, so three positions
    /// give three one-point parts. A missing member, or a value that is not an array, returns the
    /// shape without parts.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static DRAROVEL_Shape ParseJsonMultiPoint( ref LayerRecord _record,
                                                    DRAROVEL_JSONObject _a
                                                  )
    {
      DRAROVEL_Shape lcResult = new DRAROVEL_ShapeMultiPoint( _record.Shape
                                                    , _record.Bytes
                                                    , _record.IsVisible
                                                    , _record.Index
                                                    , _record.Layer
                                                    , DRAROVEL_DimensionType.gisDimensionTypeZM
                                                  ) ;
      DRAROVEL_JSONIter glRec = new DRAROVEL_JSONIter() ;

      try
      {
        if ( GisFileJSON.JSONObjectFindFirst( Strings.ResourceStrings.ResolveString(753934), _a, ref glRec) )
        {
          try
          {
            lcResult.Lock( DRAROVEL_Lock.gisLockProjection ) ;
            if ( GisFileJSON.JSONObjectGetType( glRec.val ) == DRAROVEL_JSONType.gisGeoJSONTypeArray )
              for ( int i = 0
                  ; i <= glRec.val.AsArray.Count - 1 ;
                    i++ )
              {
                lcResult.AddPart() ;
                GisGeometryFactory.ReadJsonPoint(
                  glRec.val.AsArray[i] as DRAROVEL_JSONObject,
                  lcResult
                ) ;
              }
          }
          finally { lcResult.Unlock(); }
        }
      }
      finally { GisFileJSON.JSONObjectFindClose( ref glRec ); }
      return lcResult ;
    }


    /// <summary>
    /// A LineString becomes one part holding every position in order. The part is added as soon as
    /// the member is found, so a value that is not an array still yields one empty part; a missing
    /// member yields none.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static DRAROVEL_Shape ParseJsonArc( ref LayerRecord _record,
                                             DRAROVEL_JSONObject _a
                                           )
    {
      DRAROVEL_Shape lcResult = new DRAROVEL_ShapeArc( _record.Shape,
                                               _record.Bytes,
                                               _record.IsVisible,
                                               _record.Index,
                                               _record.Layer,
                                               DRAROVEL_DimensionType.gisDimensionTypeZM
                                             ) ;
      DRAROVEL_JSONIter glRec = new DRAROVEL_JSONIter() ;

      try
      {
        if ( GisFileJSON.JSONObjectFindFirst( Strings.ResourceStrings.ResolveString(753960), _a, ref glRec) )
        {
          try
          {
            lcResult.Lock( DRAROVEL_Lock.gisLockProjection ) ;
            lcResult.AddPart(  ) ;
            if ( GisFileJSON.JSONObjectGetType( glRec.val ) == DRAROVEL_JSONType.gisGeoJSONTypeArray)
              for ( int i = 0
                  ; i <= glRec.val.AsArray.Count - 1
                  ; i++
                  )
              {
                GisGeometryFactory.ReadJsonPoint( glRec.val.AsArray[i] as DRAROVEL_JSONObject,
                                                  lcResult
                                                );
              }
          }
          finally { lcResult.Unlock(); }
        }
      }
      finally { GisFileJSON.JSONObjectFindClose( ref glRec ); }
      return lcResult ;
    }


    /// <summary>
    /// One part per inner array of the member, each filled with its positions in order. Example:
    /// [[[0,0],[1,1]],[[2,2],[3,3],[4,4]]] gives two parts with two and three points.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static DRAROVEL_Shape ParseJsonMultiLine( ref LayerRecord _record,
                                                   DRAROVEL_JSONObject _a
                                                 )
    {
      DRAROVEL_Shape lcResult = new DRAROVEL_ShapeArc( _record.Shape,
                                                _record.Bytes,
                                                _record.IsVisible,
                                                _record.Index,
                                                _record.Layer,
                                                DRAROVEL_DimensionType.gisDimensionTypeZM
                                              ) ;
      DRAROVEL_JSONIter i = new DRAROVEL_JSONIter() ;

      try
      {
        if ( GisFileJSON.JSONObjectFindFirst( Strings.ResourceStrings.ResolveString(753986), _a, ref i ) )
        {
          try
          {
            lcResult.Lock( DRAROVEL_Lock.gisLockProjection) ;
            if ( GisFileJSON.JSONObjectGetType( i.val ) == DRAROVEL_JSONType.gisGeoJSONTypeArray)
              for ( int nPart = 0
                  ; nPart <= i.val.AsArray.Count - 1
                  ; nPart++
                  )
              {
                lcResult.AddPart(  );
                for ( int nPoint = 0
                    ; nPoint <= (i.val.AsArray[nPart] as
                             DRAROVEL_JSONObject).AsArray.Count - 1
                    ; nPoint++
                    )
                {
                  GisGeometryFactory.ReadJsonPoint( (i.val.AsArray[nPart] as
                                                         DRAROVEL_JSONObject).AsArray[nPoint] as
                                                         DRAROVEL_JSONObject,
                                                    lcResult
                                                  );
                }
              }
          }
          finally { lcResult.Unlock(); }
        }
      }
      finally { GisFileJSON.JSONObjectFindClose( ref i ); }
      return lcResult ;
    }


    /// <summary>
    /// Each ring of the member becomes one part, outer ring first, in stored point order. Unlike
    /// ReadPolygonRing, no winding test reverses any ring here.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static DRAROVEL_Shape ParseJsonPolygon( ref LayerRecord _record,
                                                 DRAROVEL_JSONObject _a
                                               )
    {
      DRAROVEL_Shape lcResult = new DRAROVEL_ShapePolygon( _record.Shape,
                                                  _record.Bytes,
                                                  _record.IsVisible,
                                                  _record.Index,
                                                  _record.Layer,
                                                  DRAROVEL_DimensionType.gisDimensionTypeZM
                                                ) ;
      DRAROVEL_JSONIter i = new DRAROVEL_JSONIter() ;

      try
      {
        if ( GisFileJSON.JSONObjectFindFirst( Strings.ResourceStrings.ResolveString(754012), _a, ref i ) )
        {
          try
          {
            lcResult.Lock( DRAROVEL_Lock.gisLockProjection) ;
            if ( GisFileJSON.JSONObjectGetType( i.val ) == DRAROVEL_JSONType.gisGeoJSONTypeArray)
              for ( int nPart = 0
                  ; nPart <= i.val.AsArray.Count - 1
                  ; nPart++
                  )
              {
                lcResult.AddPart(  ) ;
                for ( int nPoint = 0
                    ; nPoint <= (i.val.AsArray[nPart] as DRAROVEL_JSONObject).AsArray.Count - 1
                    ; nPoint++
                    )
                {
                  GisGeometryFactory.ReadJsonPoint( (i.val.AsArray[nPart] as
                                                         DRAROVEL_JSONObject).AsArray[nPoint] as
                                                         DRAROVEL_JSONObject,
                                                    lcResult
                                                  );
                }
              }
          }
          finally { lcResult.Unlock() ; }
        }
      }
      finally { GisFileJSON.JSONObjectFindClose( ref i ) ; }

      return lcResult ;
    }
    /// <summary>
    /// Builds the shape of one GeoJSON geometry object, chosen by its "type" member. An object
    /// without a known type raises EGIS_Exception carrying the type found.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static DRAROVEL_Shape ParseJsonShape( ref LayerRecord _record,
                                               DRAROVEL_JSONObject _a
                                             )
    {
      // Starting from an empty type means that a non-object value, or one without "type", matches
      // no case and throws.
      String lcType = "" ;
      DRAROVEL_JSONIter glRec = new DRAROVEL_JSONIter() ;

      if ( GisFileJSON.JSONObjectGetType( _a ) == DRAROVEL_JSONType.gisGeoJSONTypeObject )
      {
        try
        {
          if ( GisFileJSON.JSONObjectFindFirst( "type", _a, ref glRec ) )
            lcType = glRec.val.AsString() ;
        }
        finally { GisFileJSON.JSONObjectFindClose( ref glRec ) ; }
      }

      // Matching is ordinal and case-sensitive, so "point" or "POINT" is rejected.
      switch ( lcType )
      {
        case "Point" :
          return ParseJsonPoint( ref _record, _a ) ;
        case "MultiPoint" :
          return ParseJsonMultiPoint( ref _record, _a ) ;
        case "LineString" :
          return ParseJsonArc( ref _record, _a ) ;
        case "MultiLineString" :
          return ParseJsonMultiLine( ref _record, _a ) ;
        case "Polygon" :
          return ParseJsonPolygon( ref _record, _a ) ;
        case "MultiPolygon" :
          return ParseJsonMultiPolygon( ref _record, _a ) ;
        case "GeometryCollection" :
          return ParseJsonCollection( ref _record, _a ) ;
        default :
          throw new EGIS_Exception( GisResource.GIS_RS_ERR_UNSUPPORTEDJSON
                                  , lcType
                                  , 0
                                  ) ;
      }
    }


    /// <summary>
    /// Merges a MultiPolygon into one polygon shape: each ring of each member polygon becomes a
    /// part, so members with two rings and one ring give three parts. A member that is not an array
    /// is skipped without adding a part. A ring that is not an array still adds an empty part,
    /// because AddPart runs before its check.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static DRAROVEL_Shape ParseJsonMultiPolygon( ref LayerRecord _record,
                                                      DRAROVEL_JSONObject _a
                                                    )
    {
      DRAROVEL_Shape lcResult = new DRAROVEL_ShapePolygon( _record.Shape,
                                                  _record.Bytes,
                                                  _record.IsVisible,
                                                  _record.Index,
                                                  _record.Layer,
                                                  DRAROVEL_DimensionType.gisDimensionTypeZM
                                                ) ;
      DRAROVEL_JSONIter i = new DRAROVEL_JSONIter() ;
      DRAROVEL_JSONObject lcPoly, lcRing ;

      try
      {
        if ( GisFileJSON.JSONObjectFindFirst( "coordinates", _a, ref i ) )
        {
          try
          {
            lcResult.Lock( DRAROVEL_Lock.gisLockProjection) ;
            if ( GisFileJSON.JSONObjectGetType( i.val ) == DRAROVEL_JSONType.gisGeoJSONTypeArray)
              for ( int nPoly = 0 ; nPoly <= i.val.AsArray.Count - 1 ; nPoly++ )
              {
                lcPoly = i.val.AsArray[nPoly] as DRAROVEL_JSONObject ;
                if ( GisFileJSON.JSONObjectGetType( lcPoly ) != DRAROVEL_JSONType.gisGeoJSONTypeArray )
                  continue ;
                // Every ring of every member polygon becomes one part, as in ParseJsonPolygon.
                for ( int nPart = 0 ; nPart <= lcPoly.AsArray.Count - 1 ; nPart++ )
                {
                  lcRing = lcPoly.AsArray[nPart] as DRAROVEL_JSONObject ;
                  lcResult.AddPart(  ) ;
                  if ( GisFileJSON.JSONObjectGetType( lcRing ) != DRAROVEL_JSONType.gisGeoJSONTypeArray )
                    continue ;
                  for ( int nPoint = 0 ; nPoint <= lcRing.AsArray.Count - 1 ; nPoint++ )
                  {
                    GisGeometryFactory.ReadJsonPoint( lcRing.AsArray[nPoint] as DRAROVEL_JSONObject,
                                                      lcResult
                                                    );
                  }
                }
              }
          }
          finally { lcResult.Unlock() ; }
        }
      }
      finally { GisFileJSON.JSONObjectFindClose( ref i ) ; }

      return lcResult ;
    }


    /// <summary>
    /// A GeometryCollection: a complex shape with one member per entry of "geometries", each
    /// built by ParseJsonShape, in stored order.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static DRAROVEL_Shape ParseJsonCollection( ref LayerRecord _record,
                                                    DRAROVEL_JSONObject _a
                                                  )
    {
      // Nested collections recurse through ParseJsonShape. An unsupported member type throws out
      // of the loop, and the finally blocks still unlock the complex shape and close the iterator.
      DRAROVEL_Shape lcResult = new DRAROVEL_ShapeComplex( _record.Shape,
                                                  _record.Bytes,
                                                  _record.IsVisible,
                                                  _record.Index,
                                                  _record.Layer,
                                                  DRAROVEL_DimensionType.gisDimensionTypeZM
                                                ) ;
      DRAROVEL_JSONIter i = new DRAROVEL_JSONIter() ;

      try
      {
        if ( GisFileJSON.JSONObjectFindFirst( "geometries", _a, ref i ) )
        {
          try
          {
            // This parser takes the internal lock, where the single-geometry parsers take the
            // projection lock.
            lcResult.Lock( DRAROVEL_Lock.gisLockInternal ) ;
            if ( GisFileJSON.JSONObjectGetType( i.val ) == DRAROVEL_JSONType.gisGeoJSONTypeArray)
              for ( int nShp = 0 ; nShp <= i.val.AsArray.Count - 1 ; nShp++ )
              {
                ((DRAROVEL_ShapeComplex)(lcResult)).AddShape(
                  ParseJsonShape( ref _record, i.val.AsArray[nShp] as DRAROVEL_JSONObject )
                ) ;
              }
          }
          finally { lcResult.Unlock() ; }
        }
      }
      finally { GisFileJSON.JSONObjectFindClose( ref i ) ; }

      return lcResult ;
    }
#endregion

  }
}
