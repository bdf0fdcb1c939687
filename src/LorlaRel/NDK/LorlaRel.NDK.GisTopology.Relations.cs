namespace LorlaRel.NDK {
  using System ;
  using System.ComponentModel ;
  using System.Collections ;
  using System.Runtime.CompilerServices ;
  using System.Runtime.InteropServices ;
  using LorlaRel.NDK.Units ;

  public partial class DRAROVEL_Topology 
    : IDisposable 
  {
  #region public

    /// <summary>
    /// Method MakeBuffer (RAD Studio like)
    /// </summary>
    /// <param name="_shp">
    /// input shape
    /// </param>
    /// <param name="_dist">
    /// radius of buffer
    /// </param>
    /// <param name="_pi2_points">
    /// number of approximation points for one circle. If less
    /// than 1 then value of 9 will be assumed
    /// </param>
    /// <param name="_fixshape">
    /// if true, a polygon shape is fixed before processing
    /// </param>
    /// <returns>
    /// Buffer Shape
    /// </returns>
    /// <exception cref="DRAROVEL_GeometryInternalException">
    /// if internal error
    /// </exception>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public DRAROVEL_Shape MakeBuffer(
       [In] DRAROVEL_Shape _shp       ,
       [In] Double     _dist      ,
       [In] Int32      _pi2_points,
       [In] Boolean    _fixshape
    ) {
      PolygonModels.PolygonData2 l_var = default( PolygonModels.PolygonData2 ) ;

      DRAROVEL_ShapePolygon   tmppolygon ;
      DRAROVEL_ShapePolygon   tmppolyg    = null ;
      Int32               k          ;
      Int32               i          ;
      DRAROVEL_Shape          shpin      ;
      Int32               j          ;
      Int32               partsize   ;
      Int32               pc         ;
      Int32               pprev      ;
      Int32               pnext      ;
      Int32               offset     ;
      Boolean             needmodify ;
      ArrayList           polys      ;
      ArrayList           shapes     ;
      ArrayList           wmpolys    ;
      DRAROVEL_ShapePolygon   tmpshp      = null ;
      Boolean             wasmodified;
      Int32               groupsize  ;
      Int32               polycount  ;
      Int32               groupcount ;
      Int32               groupstep  ;
      Boolean             onepoint   ;
      Int64               totalpoints;
      Int32               idx        ;
      Object              tmpobj     ;
      DRAROVEL_Shape          result      = null ;

      // All work is done on the clone, so FixShape and the locks never touch _shp. The finally
      // block frees the clone on every path, including the early returns.
      shpin = CloneShape( _shp ) ;
      if ( shpin != null ) {
        try {
          // A zero distance returns a plain copy and builds no buffer.
          if ( _dist == 0 ) {
            result = shpin.CreateCopy() ;
            return result ;
          }
          totalpoints        = shpin.GetNumPoints() ;
          ProcessedPoints = 0 ;
          // The progress budget is three steps per input point. The final StartIndex is taken as
          // PointBudget - ProcessedPoints, which closes the count at this figure.
          PointBudget = ( Int32 )( 3 * totalpoints ) ;
          polys = new ArrayList() ;
          // Polygons accept a negative distance and use its absolute value as tolerance. Other
          // shape types return null for a negative distance.
          if ( shpin.ShapeType == DRAROVEL_ShapeType.gisShapeTypePolygon )
            l_var.Tolerance = Math.Abs( _dist ) ;
          else {
            if ( _dist < 0 )
              return result ;
            l_var.Tolerance = _dist ;
          }
          if ( _fixshape && ( shpin.ShapeType == DRAROVEL_ShapeType.gisShapeTypePolygon ) )
               FixShape( shpin ) ;
          l_var.Polygon              = new DRAROVEL_ShapePolygon(
                                               null ,
                                               null ,
                                               false       ,
                                               0           ,
                                               shpin.Layer ,
                                               shpin.Dimension
                                             )             ;
          if ( _pi2_points < 1 )
            l_var.PartCount = 9 ;
          else
            l_var.PartCount = _pi2_points ;
          // Array sizes follow the circle resolution. With the default of 9, HolePoints holds 41
          // points and Vertices holds 39, and Flags becomes 18.
          Array.Resize<DRAROVEL_Point>( ref l_var.HolePoints , 4 * l_var.PartCount + 3 + 2 ) ;
          Array.Resize<DRAROVEL_Point>( ref l_var.Vertices   , 4 * l_var.PartCount + 3     ) ;
          l_var.Flags = 2 * l_var.PartCount ;
          BuildCirclePoints( ref l_var ) ;
          partsize      = shpin.GetNumParts() ;
          wmpolys       = null ;
          needmodify    = false ;
          // With several parts or more than 1000 points there can be more than one chunk union.
          // These are collected in wmpolys and combined later. Otherwise tmppolyg alone ends up
          // holding the buffer of the whole shape.
          if ( partsize > 1 ) {
            wmpolys  = new ArrayList() ;
            needmodify = true ;
          }
          else if ( shpin.GetNumPoints() > 1000 ) {
            wmpolys  = new ArrayList() ;
            needmodify = true ;
          }
          for ( i = 0 ; i <= partsize - 1 ; i++ ) {
            // pc is the index of the last segment start, which is the part size minus two. A
            // one-point part gives -1. For non-polygons that part is buffered as a single point
            // with pc forced to 0. Empty parts and polygon parts with fewer than two points are
            // skipped.
            pc = shpin.GetPartSize( i ) - 2 ;
            onepoint = false ;
            if ( pc < 0 ) {
              if ( ( shpin.ShapeType != DRAROVEL_ShapeType.gisShapeTypePolygon ) && ( pc == -1 ) ) {
                onepoint = true ;
                pc = 0 ;
              }
              else continue ;
            }
            // Splits the part into pnext+1 chunks of about 1000 segments each, and each chunk is
            // unioned on its own. Example: pc = 2500 gives pnext = 2 and pprev = (2500+2+1)/3 =
            // 834, so the chunks cover 0..833, 834..1667 and 1668..2500. For pc up to 998 there is
            // a single chunk of pc+1 segments.
            pnext = ( pc + 1000 ) / 1000 - 1 ;
            if ( pnext == 0 )
              pprev = pc + 1 ;
            else
              pprev = ( pc + pnext + 1 ) / ( pnext + 1 ) ;
            wasmodified = false ;
            offset = 0 ;
            for ( k = 0 ; k <= pnext ; k++ ) {
              // The last chunk is cut at pc, so every segment start from 0 to pc is visited
              // exactly once across all chunks.
              if ( pc - offset > pprev - 1 )
                j = pprev + offset - 1 ;
              else
                j = pc ;
              for ( idx = offset ; idx <= j ; idx++ ) {
                // wasmodified is reset per part, not per chunk, so later chunks continue from the
                // previous MaxPoint and the segments stay chained across chunk boundaries. For
                // non-polygons the first vertex also gets a full circle, which gives the start its
                // round cap.
                if ( !wasmodified ) {
                  wasmodified = true ;
                  l_var.MinPoint = shpin.GetPoint( i, idx ) ;
                  if ( shpin.ShapeType != DRAROVEL_ShapeType.gisShapeTypePolygon ) {
                    l_var.Polygon.Lock( DRAROVEL_Lock.gisLockExtent ) ;
                    l_var.Polygon.Reset() ;
                    l_var.Polygon.AddPart() ;
                    EmitOffsetPoints( ref l_var, l_var.Polygon ) ;
                    l_var.Polygon.Unlock() ;
                    polys.Add( l_var.Polygon ) ;
                    // The list keeps the polygon just added. The working polygon is replaced by a
                    // copy so that the next Reset does not clear the stored piece.
                    l_var.Polygon = l_var.Polygon.CreateCopy() as DRAROVEL_ShapePolygon ;
                  }
                }
                else
                  l_var.MinPoint = l_var.MaxPoint ;
                if ( shpin.ShapeType != DRAROVEL_ShapeType.gisShapeTypeMultiPoint ) {
                  if ( idx <= pc ) {
                    l_var.MaxPoint = shpin.GetPoint( i, idx + 1 ) ;
                    l_var.Polygon.Lock( DRAROVEL_Lock.gisLockExtent ) ;
                    l_var.Polygon.Reset() ;
                    l_var.Polygon.AddPart() ;
                    // When BuildRoundedEnd returns false, no piece is added and the working
                    // polygon is reused for the next segment.
                    if ( BuildRoundedEnd( ref l_var ) ) {
                      l_var.Polygon.Unlock() ;
                      polys.Add( l_var.Polygon ) ;
                      l_var.Polygon = l_var.Polygon.CreateCopy() as DRAROVEL_ShapePolygon ;
                      if ( onepoint ) break ;
                    }
                  }
                }
                else {
                  // For a multipoint, every point after the first gets its own circle; the first
                  // point was emitted above at idx 0.
                  l_var.MinPoint = shpin.GetPoint( i, idx + 1 ) ;
                  l_var.Polygon.Lock( DRAROVEL_Lock.gisLockExtent ) ;
                  l_var.Polygon.Reset() ;
                  l_var.Polygon.AddPart() ;
                  EmitOffsetPoints( ref l_var, l_var.Polygon ) ;
                  l_var.Polygon.Unlock() ;
                  polys.Add( l_var.Polygon ) ;
                  l_var.Polygon = l_var.Polygon.CreateCopy() as DRAROVEL_ShapePolygon ;
                }
              }
              StartIndex = j - offset ;
              // The chunk's pieces are unioned at once and then freed, so at most one chunk of
              // pieces is held at a time. Without needmodify this union stays in tmppolyg as the
              // final buffer.
              tmppolyg = UnionOnList( polys ) as DRAROVEL_ShapePolygon ;
              if ( needmodify && ( tmppolyg != null ) )
                wmpolys.Add( tmppolyg ) ;
              for ( j = polys.Count - 1 ; j >= 0 ; j-- )
                GisDefs.FreeObjectNotNil( polys[j] as DRAROVEL_Shape ) ;
              offset = offset + pprev ;
              polys.Clear() ;
              // Abort is checked only after a whole chunk is done. The check after the chunk loop
              // then frees everything collected and returns null.
              if ( IsAborted ) break ;
            }
            if ( IsAborted ) {
              if ( wmpolys != null ) {
                for ( j = wmpolys.Count - 1 ; j >= 0 ; j-- )
                  GisDefs.FreeObjectNotNil( wmpolys[j] as DRAROVEL_Shape ) ;
              }
              tmpobj = wmpolys ;
              GisDefs.FreeObject( ref tmpobj ) ;
              wmpolys = tmpobj as ArrayList ;
              tmpobj = polys ;
              GisDefs.FreeObject( ref tmpobj ) ;
              polys = tmpobj as ArrayList ;
              tmpobj = l_var.Polygon ;
              GisDefs.FreeObject( ref tmpobj ) ;
              l_var.Polygon = tmpobj as DRAROVEL_ShapePolygon ;
              return result ;
            }
          }
          // The working polygon is no longer needed once every part has been processed.
          tmpobj = l_var.Polygon ;
          GisDefs.FreeObject( ref tmpobj ) ;
          l_var.Polygon = tmpobj as DRAROVEL_ShapePolygon ;
          if ( needmodify ) {
            // Chunk unions are merged in groups of five, taken from the end of the list, and
            // wmpolys is then replaced by the group results. Example: 12 chunk unions give
            // groupcount 3, with groups of 5, 5 and 2. Groupcount cannot be zero here, because the
            // count exceeds groupsize.
            groupsize = 5 ;
            if ( ( groupsize > 1 ) && ( wmpolys.Count > groupsize ) ) {
              polycount = wmpolys.Count ;
              groupcount = ( polycount + groupsize - 1 ) / groupsize ;
              if ( groupcount == 0 ) groupstep = polycount ;
                                else groupstep = groupsize ;
              pprev = 0 ;
              shapes = new ArrayList() ;
              for ( pnext = 0 ; pnext <= groupcount - 1 ; pnext++ ) {
                if ( polycount - pprev > groupstep )
                  k = groupstep + pprev ;
                else
                  k = polycount ;
                for ( j = pprev ; j <= k - 1 ; j++ ) {
                  polys.Add( wmpolys[ polycount - j - 1 ] ) ;
                }
                StartIndex = ( Int32 )( totalpoints / groupcount ) ;
                // After an abort the union is skipped, but the group's inputs are still freed
                // below.
                if ( !IsAborted ) {
                  tmppolyg = UnionOnList( polys ) as DRAROVEL_ShapePolygon ;
                }
                else
                  tmppolyg = null ;
                if ( tmppolyg != null )
                  shapes.Add( tmppolyg ) ;
                for ( j = 0 ; j <= polys.Count - 1 ; j++ )
                  GisDefs.FreeObjectNotNil( polys[j] as DRAROVEL_Shape ) ;
                pprev = pprev + groupstep ;
                polys.Clear() ;
              }
              wmpolys.Clear() ;
              tmpobj = wmpolys ;
              GisDefs.FreeObject( ref tmpobj ) ;
              wmpolys = tmpobj as ArrayList ;
              wmpolys = shapes ;
            }
          }
          tmpobj = polys ;
          GisDefs.FreeObject( ref tmpobj ) ;
          polys = tmpobj as ArrayList ;
          // Nothing is built unless the last union computed produced a polygon; otherwise result
          // stays null.
          if ( tmppolyg != null ) {
            // For polygons, a positive distance unions the buffer with the shape. A negative one
            // subtracts it, so the shape shrinks by the absolute distance.
            if ( shpin.ShapeType == DRAROVEL_ShapeType.gisShapeTypePolygon ) {
              if ( needmodify ) {
                tmppolygon = shpin as DRAROVEL_ShapePolygon ;
                // The pieces are folded into the shape one at a time. At k = 0, tmppolygon is the
                // clone itself, which the finally block frees, so only later intermediates are
                // freed here. The last step reports PointBudget - ProcessedPoints so that progress
                // ends on the budget.
                for ( k = 0 ; k <= wmpolys.Count - 1 ; k++ ) {
                  if ( k == wmpolys.Count - 1 )
                    StartIndex = PointBudget - ProcessedPoints ;
                  else
                    StartIndex = ( Int32 )( totalpoints / wmpolys.Count ) ;
                  tmppolyg = wmpolys[k] as DRAROVEL_ShapePolygon ;
                  if ( tmppolyg != null ) {
                    if ( _dist > 0 )
                      tmpshp = CombineShapes( tmppolygon, tmppolyg, DRAROVEL_TopologyCombineType.gisTopologyCombineTypeUnion ) as DRAROVEL_ShapePolygon ;
                    else
                    if ( tmppolygon != null )
                      tmpshp = CombineShapes( tmppolygon, tmppolyg, DRAROVEL_TopologyCombineType.gisTopologyCombineTypeDifference ) as DRAROVEL_ShapePolygon ;
                    tmpobj = tmppolyg ;
                    GisDefs.FreeObject( ref tmpobj ) ;
                    tmppolyg = tmpobj as DRAROVEL_ShapePolygon ;
                    if ( k > 0 ) {
                      tmpobj = tmppolygon ;
                      GisDefs.FreeObject( ref tmpobj ) ;
                      tmppolygon = tmpobj as DRAROVEL_ShapePolygon ;
                    }
                    tmppolygon = tmpshp ;
                  }
                }
                wmpolys.Clear() ;
                tmpobj = wmpolys ;
                GisDefs.FreeObject( ref tmpobj ) ;
                wmpolys = tmpobj as ArrayList ;
                result = tmppolygon ;
              }
              else {
                StartIndex = PointBudget - ProcessedPoints ;
                if ( _dist > 0 )
                  result = CombineShapes( shpin as DRAROVEL_ShapePolygon, tmppolyg, DRAROVEL_TopologyCombineType.gisTopologyCombineTypeUnion ) ;
                else
                  result = CombineShapes( shpin as DRAROVEL_ShapePolygon, tmppolyg, DRAROVEL_TopologyCombineType.gisTopologyCombineTypeDifference ) ;
                // CombineShapes may return tmppolyg itself, so it is freed only when it is not the
                // result.
                if ( !Object.Equals( result, tmppolyg ) ) {
                  tmppolyg.Reset() ;
                  tmpobj = tmppolyg ;
                  GisDefs.FreeObject( ref tmpobj ) ;
                  tmppolyg = tmpobj as DRAROVEL_ShapePolygon ;
                }
              }
            }
            else {
              // For lines and points, all pieces are unioned into one. Their parts are then copied
              // into a new polygon on the input's layer and dimension.
              if ( needmodify ) {
                tmppolyg = UnionOnList( wmpolys ) as DRAROVEL_ShapePolygon ;
                for ( j = wmpolys.Count - 1 ; j >= 0 ; j-- )
                  GisDefs.FreeObjectNotNil( wmpolys[j] as DRAROVEL_Shape ) ;
                tmpobj = wmpolys ;
                GisDefs.FreeObject( ref tmpobj ) ;
                wmpolys = tmpobj as ArrayList ;
              }
              result = new DRAROVEL_ShapePolygon(
                                 null ,
                                 null ,
                                 false     ,
                                 0         ,
                                 shpin.Layer ,
                                 shpin.Dimension
                               ) ;
              AppendParts( result, tmppolyg ) ;
              tmppolyg.Reset() ;
              tmpobj = tmppolyg ;
              GisDefs.FreeObject( ref tmpobj ) ;
              tmppolyg = tmpobj as DRAROVEL_ShapePolygon ;
            }
          }
          else if ( wmpolys != null ) {
            if ( wmpolys.Count > 0 ) {
              for ( j = wmpolys.Count - 1 ; j >= 0 ; j-- )
                GisDefs.FreeObjectNotNil( wmpolys[j] as DRAROVEL_Shape ) ;
            }
            tmpobj = wmpolys ;
            GisDefs.FreeObject( ref tmpobj ) ;
            wmpolys = tmpobj as ArrayList ;
          }
          // The closing busy event carries -1 positions and the abort state.
          if ( FOnBusy != null )
            FOnBusy( this,
                     new DRAROVEL_BusyEventArgs(
                       - 1, - 1, IsAborted
                     )
            ) ;
        }
        finally {
          tmpobj = shpin ;
          GisDefs.FreeObject( ref tmpobj ) ;
          shpin = tmpobj as DRAROVEL_Shape ;
        }
      }
      return result ;
    }

    /// <summary>
    /// Method RelatePrepare (RAD Studio like)
    /// </summary>
    /// <param name="_shp">
    /// reference shape
    /// </param>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void RelatePrepare(
       [In] DRAROVEL_Shape _shp
    ) {
      // Both cached operands are freed, and only the reference to _shp is kept.
      GisDefs.FreeObject( ref OperandA ) ;
      GisDefs.FreeObject( ref OperandB ) ;
      CachedShape = _shp ;
    }

    /// <summary>
    /// Method Relate (RAD Studio like)
    /// </summary>
    /// <param name="_shpA">
    /// shape A
    /// </param>
    /// <param name="_shpB">
    /// shape B
    /// </param>
    /// <param name="_de9im">
    /// Topological Relation mask (DE-9IM)
    /// </param>
    /// <returns>
    /// topological relation boolean result
    /// </returns>
    /// <exception cref="DRAROVEL_GeometryNotApplicableException">
    /// if argument(s) are not applicable
    /// </exception>
    /// <exception cref="DRAROVEL_GeometryInternalException">
    /// if internal error
    /// </exception>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public Boolean Relate(
       [In] DRAROVEL_Shape _shpA    ,
       [In] DRAROVEL_Shape _shpB    ,
       [In] String     _de9im
    ) {
      DRAROVEL_Shape  shpsmall   ;
      DRAROVEL_Shape  shplarge   ;
      Boolean     tmpsameprj ;
      String      mask       ;
      Boolean     result     ;

      // Null shapes and types below point give false, but an empty mask gives true without any
      // test.
      if ( ( _shpA == null ) || ( _shpB == null ) ) {
        return false ;
      }
      if ( ( _shpA.ShapeType < DRAROVEL_ShapeType.gisShapeTypePoint ) || ( _shpB.ShapeType < DRAROVEL_ShapeType.gisShapeTypePoint ) ) {
        return false ;
      }
      result = true ;
      if ( String.IsNullOrEmpty( _de9im ) )
        return result ;
      // Shapes are ordered so that the dispatch below only handles small-by-large pairs. When they
      // are swapped, the mask is transposed to match. The last transposition is cached and reused
      // as long as the same mask keeps arriving.
      if ( _shpA.ShapeType <= _shpB.ShapeType ) {
        shpsmall = _shpA ;
        shplarge = _shpB ;
        mask = _de9im ;
      }
      else {
        shpsmall = _shpB ;
        shplarge = _shpA ;
        if ( Borland.Delphi.Units.System.CompareStrings( _de9im, LastDe9im ) != 0 ) {
          LastDe9im = _de9im ;
          TransposedDe9im = TransposeDe9im( _de9im ) ;
        }
        mask = TransposedDe9im ;
      }
      SourceArc = shpsmall ;
      SourceOther = shplarge ;
      // Projection is locked only when both shapes share a layer or an EPSG code. The same flag
      // decides the unlock below, so the locks stay paired.
      if ( Object.Equals( shpsmall.Layer, shplarge.Layer ) || (
         ( shpsmall.Layer != null ) && ( shplarge.Layer != null ) &&
         ( shpsmall.Layer.CS.EPSG == shplarge.Layer.CS.EPSG )
         ) ) {
        tmpsameprj = true ;
        shpsmall.Lock( DRAROVEL_Lock.gisLockProjection ) ;
        shplarge.Lock( DRAROVEL_Lock.gisLockProjection ) ;
       }
       else
         tmpsameprj = false ;
      switch ( shplarge.ShapeType ) {
         case DRAROVEL_ShapeType.gisShapeTypePoint :
         case DRAROVEL_ShapeType.gisShapeTypeMultiPoint :
           result = MatchesRelation( shpsmall, shplarge, mask ) ;
           break ;
         case DRAROVEL_ShapeType.gisShapeTypeArc :
           switch ( shpsmall.ShapeType ) {
             case DRAROVEL_ShapeType.gisShapeTypePoint :
             case DRAROVEL_ShapeType.gisShapeTypeMultiPoint :
                 result = EvaluateArcShapeRelation(
                                 shpsmall,
                                 shplarge as DRAROVEL_ShapeArc,
                                 mask
                               ) ;
                 break ;
             case DRAROVEL_ShapeType.gisShapeTypeArc :
                 result = EvaluateArcRelation(
                                 shpsmall as DRAROVEL_ShapeArc,
                                 shplarge as DRAROVEL_ShapeArc,
                                 mask
                               ) ;
                 break ;
           }
           break ;
         case DRAROVEL_ShapeType.gisShapeTypePolygon :
           switch ( shpsmall.ShapeType ) {
             case DRAROVEL_ShapeType.gisShapeTypePoint :
             case DRAROVEL_ShapeType.gisShapeTypeMultiPoint :
                     result = EvaluatePolygonRelation(
                                 shpsmall,
                                 shplarge as DRAROVEL_ShapePolygon,
                                 mask
                               ) ;
                     break ;
             case DRAROVEL_ShapeType.gisShapeTypeArc :
                     result = EvaluateArcPolygonRelation(
                                 shpsmall as DRAROVEL_ShapeArc,
                                 shplarge as DRAROVEL_ShapePolygon,
                                 mask
                               ) ;
                     break ;
             case DRAROVEL_ShapeType.gisShapeTypePolygon :
                     result = RelatePolygons(
                                 shpsmall as DRAROVEL_ShapePolygon,
                                 shplarge as DRAROVEL_ShapePolygon,
                                 mask
                               ) ;
                     break ;
           }
           break ;
         // Any other type for the larger shape gives false.
         default :
           result = false ;                                                                                   // this operation is not supported
           break ;
      }
      if ( tmpsameprj ) {
        shpsmall.Unlock() ;
        shplarge.Unlock() ;
      }
      return result ;
    }

    /// <summary>
    /// Method Equality (RAD Studio like)
    /// </summary>
    /// <param name="_shpA">
    /// shape A
    /// </param>
    /// <param name="_shpB">
    /// shape B
    /// </param>
    /// <returns>
    /// topological relation boolean result
    /// </returns>
    /// <exception cref="DRAROVEL_GeometryNotApplicableException">
    /// if argument(s) are not applicable
    /// </exception>
    /// <exception cref="DRAROVEL_GeometryInternalException">
    /// if internal error
    /// </exception>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public Boolean Equality(
       [In] DRAROVEL_Shape _shpA,
       [In] DRAROVEL_Shape _shpB
    ) {
      return Relate( _shpA, _shpB, "T*F**FFF*" ) ;
    }

    /// <summary>
    /// Method Disjoint (RAD Studio like)
    /// </summary>
    /// <param name="_shpA">
    /// shape A
    /// </param>
    /// <param name="_shpB">
    /// shape B
    /// </param>
    /// <returns>
    /// topological relation boolean result
    /// </returns>
    /// <exception cref="DRAROVEL_GeometryNotApplicableException">
    /// if argument(s) are not applicable
    /// </exception>
    /// <exception cref="DRAROVEL_GeometryInternalException">
    /// if internal error
    /// </exception>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public Boolean Disjoint(
       [In] DRAROVEL_Shape _shpA,
       [In] DRAROVEL_Shape _shpB
    ) {
      //Find out whether shape A is disjoint from shape B
      return Relate( _shpA, _shpB, "FF*FF****" ) ;
    }

    /// <summary>
    /// Method Intersect (RAD Studio like)
    /// </summary>
    /// <param name="_shpA">
    /// shape A
    /// </param>
    /// <param name="_shpB">
    /// shape B
    /// </param>
    /// <returns>
    /// topological relation boolean result
    /// </returns>
    /// <exception cref="DRAROVEL_GeometryNotApplicableException">
    /// if argument(s) are not applicable
    /// </exception>
    /// <exception cref="DRAROVEL_GeometryInternalException">
    /// if internal error
    /// </exception>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public Boolean Intersect(
       [In] DRAROVEL_Shape _shpA,
       [In] DRAROVEL_Shape _shpB
    ) {
      // True when any of interior/interior, interior/boundary, boundary/interior or
      // boundary/boundary is non-empty. Each mask is a separate Relate call, and evaluation stops
      // at the first success.
      Boolean result ;

      //Find out whether shape A intersects shape B
      if ( Relate( _shpA, _shpB, "T********" ) || Relate( _shpA, _shpB, "*T*******" ) ||
           Relate( _shpA, _shpB, "***T*****" ) || Relate( _shpA, _shpB, "****T****" ) )
        result = true ;
      else
        result = false ;
      return result ;
    }

    /// <summary>
    /// Method Touch (RAD Studio like)
    /// </summary>
    /// <param name="_shpA">
    /// shape A
    /// </param>
    /// <param name="_shpB">
    /// shape B
    /// </param>
    /// <returns>
    /// topological relation boolean result
    /// </returns>
    /// <exception cref="DRAROVEL_GeometryNotApplicableException">
    /// if argument(s) are not applicable
    /// </exception>
    /// <exception cref="DRAROVEL_GeometryInternalException">
    /// if internal error
    /// </exception>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public Boolean Touch(
       [In] DRAROVEL_Shape _shpA,
       [In] DRAROVEL_Shape _shpB
    ) {
      // Interiors must be disjoint while the interior meets the boundary, or a boundary meets the
      // interior or the other boundary.
      Boolean result ;

      //Determine whether shape A touches shape B
      if ( Relate( _shpA, _shpB, "FT*******" ) ||
           Relate( _shpA, _shpB, "F**T*****" ) ||
           Relate( _shpA, _shpB, "F***T****" ) )
        result = true ;
      else
        result = false ;
      return result ;
    }

    /// <summary>
    /// Method Cross (RAD Studio like)
    /// </summary>
    /// <param name="_shpA">
    /// shape A
    /// </param>
    /// <param name="_shpB">
    /// shape B
    /// </param>
    /// <returns>
    /// topological relation boolean result
    /// </returns>
    /// <exception cref="NullReferenceException">
    /// if argument(s) are null
    /// </exception>
    /// <exception cref="DRAROVEL_GeometryNotApplicableException">
    /// if argument(s) are not applicable
    /// </exception>
    /// <exception cref="DRAROVEL_GeometryInternalException">
    /// if internal error
    /// </exception>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public Boolean Cross(
       [In] DRAROVEL_Shape _shpA,
       [In] DRAROVEL_Shape _shpB
    ) {
      // ShapeType is read before any null check, so null arguments throw instead of giving false.
      // A point never crosses. With mixed types the lower type is passed first, and among equal
      // types only arcs can cross, and only where their interiors meet in points.
      Boolean result ;

      //Determine whether shape A crosses shape B
      if ( ( _shpA.ShapeType == DRAROVEL_ShapeType.gisShapeTypePoint ) || ( _shpB.ShapeType == DRAROVEL_ShapeType.gisShapeTypePoint ) )
        result = false ;
      else
        if ( _shpA.ShapeType != _shpB.ShapeType ) {
          if ( _shpA.ShapeType < _shpB.ShapeType )
             result = Relate( _shpA, _shpB, "T*T******" ) ;
          else
             result = Relate( _shpB, _shpA, "T*T******" ) ;
        }
        else
          if ( _shpA.ShapeType != DRAROVEL_ShapeType.gisShapeTypeArc )
            result = false ;
          else {
            result = Relate( _shpA, _shpB, "0********" ) ;
          }
      return result ;
    }

    /// <summary>
    /// Method Within (RAD Studio like)
    /// </summary>
    /// <param name="_shpA">
    /// shape A
    /// </param>
    /// <param name="_shpB">
    /// shape B
    /// </param>
    /// <returns>
    /// topological relation boolean result
    /// </returns>
    /// <exception cref="DRAROVEL_GeometryNotApplicableException">
    /// if argument(s) are not applicable
    /// </exception>
    /// <exception cref="DRAROVEL_GeometryInternalException">
    /// if internal error
    /// </exception>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public Boolean Within(
       [In] DRAROVEL_Shape _shpA,
       [In] DRAROVEL_Shape _shpB
    ) {
      //Determine whether shape A is within shape B
      return Relate( _shpA, _shpB, "T*F**F***" ) ;
    }

    /// <summary>
    /// Method Contains (RAD Studio like)
    /// </summary>
    /// <param name="_shpA">
    /// shape A
    /// </param>
    /// <param name="_shpB">
    /// shape B
    /// </param>
    /// <returns>
    /// topological relation boolean result
    /// </returns>
    /// <exception cref="DRAROVEL_GeometryNotApplicableException">
    /// if argument(s) are not applicable
    /// </exception>
    /// <exception cref="DRAROVEL_GeometryInternalException">
    /// if internal error
    /// </exception>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public Boolean Contains(
       [In] DRAROVEL_Shape _shpA,
       [In] DRAROVEL_Shape _shpB
    ) {
      //Determine whether shape A contains shape B
      return Relate( _shpA, _shpB, "T*****FF*" ) ;
    }

    /// <summary>
    /// Method Overlap (RAD Studio like)
    /// </summary>
    /// <param name="_shpA">
    /// shape A
    /// </param>
    /// <param name="_shpB">
    /// shape B
    /// </param>
    /// <returns>
    /// topological relation boolean result
    /// </returns>
    /// <exception cref="NullReferenceException">
    /// if argument(s) are null
    /// </exception>
    /// <exception cref="DRAROVEL_GeometryNotApplicableException">
    /// if argument(s) are not applicable
    /// </exception>
    /// <exception cref="DRAROVEL_GeometryInternalException">
    /// if internal error
    /// </exception>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public Boolean Overlap(
       [In] DRAROVEL_Shape _shpA,
       [In] DRAROVEL_Shape _shpB
    ) {
      // ShapeType is read without a null check. Mixed types overlap only when both are point
      // types, and two arcs need a one-dimensional interior intersection.
      Boolean result ;

      //Determine whether shape A overlaps shape B
      if ( _shpA.ShapeType != _shpB.ShapeType ) {
        //Overlapping is only allowed between geometries of the same dimension
        if ( ( _shpA.ShapeType <= DRAROVEL_ShapeType.gisShapeTypeMultiPoint ) && ( _shpB.ShapeType <= DRAROVEL_ShapeType.gisShapeTypeMultiPoint ) )
             result = Relate( _shpA, _shpB, "T*T***T**" ) ;
        else result = false ;
      }
      else
        if ( _shpA.ShapeType == DRAROVEL_ShapeType.gisShapeTypeArc ) {
          //DIM(A)=DIM(B)=1
           result = Relate( _shpA, _shpB, "1*T***T**" ) ;
        }
        else {
          //DIM(A)=DIM(B)=0 or DIM(A)=DIM(B)=2
           result = Relate( _shpA, _shpB, "T*T***T**" ) ;
        }
      return result ;
    }

    /// <summary>
    /// Method GetCrossings (RAD Studio like)
    /// </summary>
    /// <param name="_shpA">
    /// shape A
    /// </param>
    /// <param name="_shpB">
    /// shape B
    /// </param>
    /// <returns>
    /// list of crossings
    /// </returns>
    /// <exception cref="DRAROVEL_GeometryNotApplicableException">
    /// if argument(s) are not applicable
    /// </exception>
    /// <exception cref="DRAROVEL_GeometryInternalException">
    /// if internal error
    /// </exception>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public DRAROVEL_PointList GetCrossings(
       [In] DRAROVEL_Shape _shpA,
       [In] DRAROVEL_Shape _shpB
    ) {
      DRAROVEL_PointList      crossings ;
      DRAROVEL_Shape          shpbig    ;
      DRAROVEL_Shape          shpsmall  ;
      DRAROVEL_Shape          ptshp     ;
      DRAROVEL_Point          ptg       ;
      Int32               idx       ;
      Int32               part      ;
      Int32               k         ;
      Points.ColumnInfo   node      ;
      Int32               partsize  ;
      Int32               numparts  ;
      Points.ColumnInfo   nextnode  ;
      Object              tmpobj    ;

      // Null input gives null, not an empty list.
      if ( ( _shpA == null ) || ( _shpB == null ) ) {
        return null ;
      }
      crossings = new DRAROVEL_PointList() ;
      // The higher shape type becomes shpbig, so point-type inputs always end up in shpsmall.
      if ( _shpA.ShapeType >= _shpB.ShapeType ) {
        shpbig = _shpA ;
        shpsmall = _shpB ;
      }
      else {
        shpbig = _shpB ;
        shpsmall = _shpA ;
      }
      SourceArc = shpbig ;
      SourceOther = shpsmall ;
      UpdateTolerance() ;
      // For points, each vertex is wrapped in one reused point shape and kept when its interior
      // meets the big shape's interior. RelatePrepare drops operands left over from an earlier
      // call.
      switch ( shpsmall.ShapeType ) {
        case DRAROVEL_ShapeType.gisShapeTypePoint      :
        case DRAROVEL_ShapeType.gisShapeTypeMultiPoint : {
            switch ( shpbig.ShapeType ) {
              case DRAROVEL_ShapeType.gisShapeTypePolygon :
              case DRAROVEL_ShapeType.gisShapeTypeArc :
                  RelatePrepare( shpbig ) ;
                  break ;
            }
            ptshp = new DRAROVEL_ShapePoint() ;
            ptshp.Lock( DRAROVEL_Lock.gisLockExtent ) ;
            numparts = shpsmall.GetNumParts() ;
            for ( part = 0 ; part <= numparts - 1 ; part++ ) {
              partsize = shpsmall.GetPartSize( part ) ;
              for ( idx = 0 ; idx <= partsize - 1 ; idx++ ) {
                ptshp.Reset() ;
                ptshp.AddPart() ;
                ptg = shpsmall.GetPoint( part, idx ) ;
                ptshp.AddPoint( ptg ) ;
                if ( Relate( ptshp, shpbig, "T********" ) )
                  crossings.Add( ptg ) ;
              }
            }
            tmpobj = ptshp ;
            GisDefs.FreeObject( ref tmpobj ) ;
            ptshp = tmpobj as DRAROVEL_Shape ;
            break ;
        }
        default : {
          switch ( shpbig.ShapeType ) {
            case DRAROVEL_ShapeType.gisShapeTypePolygon :
              OperandA = new Collections.Shape( false, shpbig, this ) ;
              break ;
            default :
              OperandA = new Collections.Shape( true, shpbig, this ) ;
              break ;
          }
          // A shape with no points has no crossings, so the operands and the list are freed before
          // returning.
          if ( ( OperandA as Collections.Shape ).PointCount == 0 ) {
            GisDefs.FreeObject( ref OperandA ) ;
            tmpobj = crossings ;
            GisDefs.FreeObject( ref tmpobj ) ;
            crossings = tmpobj as DRAROVEL_PointList ;
            return crossings ;
          }
          switch ( shpsmall.ShapeType ) {
            case DRAROVEL_ShapeType.gisShapeTypePolygon :
                OperandB = new Collections.Shape( false, shpsmall, this ) ;
                break ;
            default :
                OperandB = new Collections.Shape( true, shpsmall, this ) ;
                break ;
          }
          if ( ( OperandB as Collections.Shape ).PointCount == 0 ) {
            GisDefs.FreeObject( ref OperandA ) ;
            GisDefs.FreeObject( ref OperandB ) ;
            tmpobj = crossings ;
            GisDefs.FreeObject( ref tmpobj ) ;
            crossings = tmpobj as DRAROVEL_PointList ;
            return crossings ;
          }
          // After noding, the nodes on OperandA's rings marked IsModified are the crossings, and
          // their start points are collected. The walk is bounded by the edge count and stops when
          // a node links to itself.
          NodeIntersectingLines() ;
          for ( part = 0 ; part <= ( OperandA as Collections.Shape ).RingCount - 1 ; part++ ) {
            ( OperandA as Collections.Shape ).CurrentIndex = part ;
            node = ( OperandA as Collections.Shape ).CurrentRing.Nodes[ 0 ] as Points.ColumnInfo ;
            nextnode = node.Next ;
            for ( k = 0 ; k <= ( OperandA as Collections.Shape ).CurrentRing.Nodes.Count - 1 ; k++ ) {
              if ( k > 0 ) {
                node = nextnode ;
                nextnode = node.Next ;
                if ( Object.Equals( nextnode, node ) ) break ;
              }
              if ( node.IsModified )
                crossings.Add( node.StartPoint ) ;
            }
          }
          GisDefs.FreeObject( ref OperandA ) ;
          GisDefs.FreeObject( ref OperandB ) ;
          break ;
        }
      }
      // An empty list is freed rather than returned.
      if ( crossings.Count == 0 ) {
        tmpobj = crossings ;
        GisDefs.FreeObject( ref tmpobj ) ;
        crossings = tmpobj as DRAROVEL_PointList ;
      }
      return crossings ;
    }
  #endregion public

  #region properties

    /// <summary>
    /// Tolerance value.
    /// </summary>
    [Browsable(false)]
    public Double     Tolerance {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        return FTolerance ;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      [param: In]
      set {
        // Writes go through setTolerance rather than straight to FTolerance.
        setTolerance( value ) ;
      }
    }

  #endregion properties

  }
}
