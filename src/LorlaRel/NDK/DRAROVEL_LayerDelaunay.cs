/*
 * Builds a triangulated irregular network from another vector layer and answers altitude queries
 * on it. A FortuneTriangulator kept in TriangulationData collects DelaunayTriangle objects.
 * ImportLayer turns each one into a three-point polygon with TIN_V0..TIN_V2 fields and then drops
 * the list, while PrepareAltitudeData keeps the list sorted and sets the extent from it.
 * PointAltitude searches that kept list first and the layer's own shapes second, fitting a plane
 * in InterpolateAltitude; doDestroy frees whatever triangles remain.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using Borland.Delphi;
using Borland.Vcl;

using Delaunay;
using Geodesics;
using Triangulation;

using LorlaRel.NDK;
using LorlaRel.NDK.Units;

#pragma warning disable 1591

namespace LorlaRel.NDK {
  /// <summary>
  ///   Internal use only.
  /// </summary>
  [TUnitName("LorlaRel.NDK.GisTriangulation")]
  public class DRAROVEL_LayerDelaunay : DRAROVEL_LayerVector
  {
    /// <summary>
    /// Holds the FortuneTriangulator made by the constructor; its Triangles list is the state
    /// shared by PrepareAltitudeData, PointAltitude and doDestroy.
    /// </summary>
    internal object TriangulationData;

    internal protected override void doDestroy()
    {
      int I;

      FortuneTriangulator _LayerDelaunayAssistant = (FortuneTriangulator)(this.TriangulationData);

      // ImportLayer leaves Triangles null, so only a list kept by PrepareAltitudeData is freed
      // here: each triangle from the last index down, then the list, whose ref result is written
      // back. The triangulator is freed after that, because its list is read here.
      if (_LayerDelaunayAssistant.Triangles != null)
      {
        I = _LayerDelaunayAssistant.Triangles.Count - 1;
        if (I >= 0)
          do
          {
            GisDefs.FreeObjectNotNil((DelaunayTriangle)_LayerDelaunayAssistant.Triangles[I]);
            I--;
          }
          while (I != -1);
        object oTmp0 = (_LayerDelaunayAssistant.Triangles);
        GisDefs.FreeObject(ref oTmp0);
        _LayerDelaunayAssistant.Triangles = (TList)oTmp0;
      }
      GisDefs.FreeObjectNotNil((FortuneTriangulator)(this.TriangulationData));
      base.doDestroy();
    }

    public DRAROVEL_LayerDelaunay ()
    {
      this.TriangulationData = new FortuneTriangulator();
      ((FortuneTriangulator)(this.TriangulationData)).Dimension =
        DRAROVEL_DimensionType.gisDimensionTypeUnknown;
    }

    /// <inheritdoc />
    public override void ImportLayer( DRAROVEL_LayerVector _layer    , DRAROVEL_Extent    _extent   ,
                                      DRAROVEL_ShapeType _type        , string         _scope    , bool _truncated )
    {
      int             I;
      DRAROVEL_ShapePolygon  l ;
      FortuneTriangulator _LayerDelaunayAssistant = (FortuneTriangulator)(this.TriangulationData);
      // Every import hands a new list to the triangulator, and the loop below reads its elements
      // as DelaunayTriangle objects.
      _LayerDelaunayAssistant.CollectTriangles = true;
      _LayerDelaunayAssistant.Triangles = new TList();
      _LayerDelaunayAssistant.Triangulate( _layer , _extent , _type , _scope , _truncated ) ;
      _LayerDelaunayAssistant.ReleaseAll()  ;
      // Three numeric fields of width 10 and no decimals receive Attribute1..Attribute3 of each
      // triangle.
      AddField(@"TIN_V0", DRAROVEL_FieldType.gisFieldTypeNumber, 10, 0);
      AddField(@"TIN_V1", DRAROVEL_FieldType.gisFieldTypeNumber, 10, 0);
      AddField(@"TIN_V2", DRAROVEL_FieldType.gisFieldTypeNumber, 10, 0);
      // A single polygon, built with the triangulator's Dimension, is reused for every triangle:
      // Reset clears it and AddToLayer stores it.
      l = new DRAROVEL_ShapePolygon(null, null, false, 0,
                                                          (this),
                                                          _LayerDelaunayAssistant.Dimension);
      I= (_LayerDelaunayAssistant.Triangles.Count - 1)            ;
      if (I>=0) do { l.Reset();
        l.Lock(DRAROVEL_Lock.gisLockExtent);
                     l.AddPart();
                     l.AddPoint3D(( (DelaunayTriangle)_LayerDelaunayAssistant.Triangles[I]).Vertex1 ) ;
        l.AddPoint3D(( (DelaunayTriangle)_LayerDelaunayAssistant.Triangles[I]).Vertex2 ) ;
                     l.AddPoint3D(( (DelaunayTriangle)_LayerDelaunayAssistant.Triangles[I]).Vertex3 ) ;
                     l.SetField("TIN_V0", ( (DelaunayTriangle)_LayerDelaunayAssistant.Triangles[I]).Attribute1 );
                     l.SetField("TIN_V1", ( (DelaunayTriangle)_LayerDelaunayAssistant.Triangles[I]).Attribute2 );
                     l.SetField("TIN_V2", ( (DelaunayTriangle)_LayerDelaunayAssistant.Triangles[I]).Attribute3 ) ;
        GisDefs.FreeObjectNotNil((DelaunayTriangle)_LayerDelaunayAssistant.Triangles[I]);
                     l.Unlock()      ;
                     l.AddToLayer()  ;
        I= (I - 1) ;
                   } while (!(I==-1));
      // The triangles were already freed in the loop, so only the shape and the list remain to be
      // released. Triangles ends null, so PointAltitude then goes straight to searching the
      // layer's shapes.
      object oTmp0 = (l);
      GisDefs.FreeObject(ref oTmp0);
      l = (DRAROVEL_ShapePolygon)oTmp0 ;
      object oTmp1 = (_LayerDelaunayAssistant.Triangles);
      GisDefs.FreeObject(ref oTmp1);
      _LayerDelaunayAssistant.Triangles = (TList)oTmp1 ;
      _LayerDelaunayAssistant.Triangles = null ;
    }

    /// <summary>
    ///   Internal use only.
    /// </summary>
    public void PrepareAltitudeData( DRAROVEL_LayerVector _layer , DRAROVEL_Extent _extent ,
                                     DRAROVEL_ShapeType _type   , string _scope , bool _truncated )
    {
      int            I;

      if ( _layer == null )
        return ;

      FortuneTriangulator _LayerDelaunayAssistant = (FortuneTriangulator)(this.TriangulationData);
      _LayerDelaunayAssistant.CollectTriangles = true;
      _LayerDelaunayAssistant.Triangles = new TList();
      _LayerDelaunayAssistant.Triangulate( _layer , _extent , _type , _scope , _truncated );
      // If Triangulate left no list, the method returns and the extent is not recomputed.
      if ( _LayerDelaunayAssistant.Triangles == null )
        return ;

      _LayerDelaunayAssistant.ReleaseAll();

      // PointAltitude's binary search steps right while the query Y exceeds Vertex1.Y, so it
      // relies on this sort leaving Vertex1.Y in ascending order.
      _LayerDelaunayAssistant.Triangles.Sort(new TListSortCompare(LorlaRel.NDK.Units.GisTriangulation.ComparePointValues));

      // Starting at ±3.4e+38 lets the first triangle set every bound; an empty list leaves the
      // extent inverted (XMin above XMax), so every extent test against it fails.
      FExtent.XMin = 3.4e+38;
      FExtent.XMax = -3.4e+38;
      FExtent.YMin = 3.4e+38;
      FExtent.YMax = -3.4e+38;
      {
        // YMax comes only from Vertex1, and YMin only from Vertex2 and Vertex3, while the X bounds
        // use all three corners. The triangles stay in the list for later queries.
        for (I = 0; I <= _LayerDelaunayAssistant.Triangles.Count - 1; I++)
        {
          if ( ( (DelaunayTriangle)_LayerDelaunayAssistant.Triangles[I]).Vertex1.Y > FExtent.YMax )
            FExtent.YMax = ( (DelaunayTriangle)_LayerDelaunayAssistant.Triangles[I]).Vertex1.Y;
          if ( ( (DelaunayTriangle)_LayerDelaunayAssistant.Triangles[I]).Vertex1.X > FExtent.XMax )
            FExtent.XMax = ( (DelaunayTriangle)_LayerDelaunayAssistant.Triangles[I]).Vertex1.X;
          if ( ( (DelaunayTriangle)_LayerDelaunayAssistant.Triangles[I]).Vertex1.X < FExtent.XMin )
            FExtent.XMin = ( (DelaunayTriangle)_LayerDelaunayAssistant.Triangles[I]).Vertex1.X;
          if ( ( (DelaunayTriangle)_LayerDelaunayAssistant.Triangles[I]).Vertex3.Y < FExtent.YMin )
            FExtent.YMin = ( (DelaunayTriangle)_LayerDelaunayAssistant.Triangles[I]).Vertex3.Y;
          if ( ( (DelaunayTriangle)_LayerDelaunayAssistant.Triangles[I]).Vertex3.X > FExtent.XMax )
            FExtent.XMax = ( (DelaunayTriangle)_LayerDelaunayAssistant.Triangles[I]).Vertex3.X;
          if ( ( (DelaunayTriangle)_LayerDelaunayAssistant.Triangles[I]).Vertex3.X < FExtent.XMin )
            FExtent.XMin = ( (DelaunayTriangle)_LayerDelaunayAssistant.Triangles[I]).Vertex3.X;
          if ( ( (DelaunayTriangle)_LayerDelaunayAssistant.Triangles[I]).Vertex2.Y < FExtent.YMin )
            FExtent.YMin = ( (DelaunayTriangle)_LayerDelaunayAssistant.Triangles[I]).Vertex2.Y;
          if ( ( (DelaunayTriangle)_LayerDelaunayAssistant.Triangles[I]).Vertex2.X > FExtent.XMax )
            FExtent.XMax = ( (DelaunayTriangle)_LayerDelaunayAssistant.Triangles[I]).Vertex2.X;
          if ( ( (DelaunayTriangle)_LayerDelaunayAssistant.Triangles[I]).Vertex2.X < FExtent.XMin )
            FExtent.XMin = ( (DelaunayTriangle)_LayerDelaunayAssistant.Triangles[I]).Vertex2.X;
        }
      }
    }

    /// <summary>
    ///  Internal use only.
    /// </summary>
    /// <param name="_pt">
    ///   query point
    /// </param>
    /// <returns>
    ///  altitude
    /// </returns>
    public float PointAltitude( DRAROVEL_Point _pt )
    {
        GeodesicRecord rec = new GeodesicRecord();
        rec.Origin = _pt;
        rec.Points = new DRAROVEL_Point3D[4];
        DRAROVEL_Shape   shp ;
        DelaunayTriangle tri ;
        // 32768 is returned when the dimension has no Z or when no triangle holds the point.
        float Result = 32768;

      if ( ( ((FortuneTriangulator)(this.TriangulationData)).Dimension ==
DRAROVEL_DimensionType.gisDimensionTypeZ ) || ( ((FortuneTriangulator)(this.TriangulationData)).Dimension == DRAROVEL_DimensionType.gisDimensionTypeZM ) )
      {

        {
          FortuneTriangulator _LayerDelaunayAssistant = (FortuneTriangulator)(this.TriangulationData);
          DRAROVEL_Extent extent;
          DRAROVEL_Extent extentFIN;
          if ( _LayerDelaunayAssistant.Triangles != null )
          {
            int          i;
            int          j, iFrom, iTo, iMid;
            if (((rec.Origin.X >= this.Extent.XMin) && (rec.Origin.X <= this.Extent.XMax)) &&
                ((rec.Origin.Y >= this.Extent.YMin) && (rec.Origin.Y <= this.Extent.YMax)))
            {
              // Trace with eight triangles whose Vertex1.Y values are 0..7 and a query Y of 5.5: i
              // takes the values 4, 6, 5 and 5, then breaks because iFrom has reached i. The scan
              // below skips any triangle whose top lies below the point, so a stop one step early
              // does no harm.
              iTo = (_LayerDelaunayAssistant.Triangles).Count;
              i= iTo / 2 ;
              iMid = 0;
              iFrom = 0;
              while (true) // binary search
              {
                tri = (_LayerDelaunayAssistant.Triangles)[i] as DelaunayTriangle ;
                if ( rec.Origin.Y > tri.Vertex1.Y)
                {
                  iMid = i;
                  if (iFrom >= i)
                    break;
                  iFrom = i;
                  i = iMid + (iTo - iMid) / 2;
                }
                else
                {
                  iTo = i;
                  i = iMid + (iTo - iMid) / 2;
                  if (iFrom >= i)
                    break;
                }
              }

              // The scan runs on to the end of the list instead of stopping, and the first
              // triangle that interpolates gives the answer.
              for (j = i; j<= ( (_LayerDelaunayAssistant.Triangles) ).Count - 1; j++)
              {
                tri = ( (_LayerDelaunayAssistant.Triangles)[j] as DelaunayTriangle );
                if (tri.Vertex1.Y < rec.Origin.Y)
                  continue;

                // Goes on only when the point is not below both lower corners: its Y is at least
                // Vertex3.Y or at least Vertex2.Y.
                if ((!( rec.Origin.Y < tri.Vertex3.Y) || !( rec.Origin.Y < tri.Vertex2.Y)))
                {
                  // extent.YMin and extent.YMax hold the triangle's X range here. The else-if is
                  // enough, because a Vertex2.X below the minimum is also below the maximum.
                  if (tri.Vertex3.X < tri.Vertex1.X)
                  {
                    extent.YMin = tri.Vertex3.X ;
                    extent.YMax = tri.Vertex1.X ;
                  }
                  else
                  {
                    extent.YMin = tri.Vertex1.X ;
                    extent.YMax = tri.Vertex3.X ;
                  }
                  if (extent.YMin > tri.Vertex2.X)
                    extent.YMin = tri.Vertex2.X ;
                  else if (extent.YMax < tri.Vertex2.X)
                    extent.YMax = tri.Vertex2.X ;

                  if ((rec.Origin.X < extent.YMin) || (rec.Origin.X > extent.YMax))
                    continue;

                  rec.Points[0] = tri.Vertex1;
                  rec.Points[1] = tri.Vertex2 ;
                  rec.Points[2] = tri.Vertex3 ;
                  rec.Points[3] = rec.Points[0] ;

                  if(InterpolateAltitude(ref rec, ref Result)) return Result ;
                }
              }
            }
          }

          // This path runs when there is no list or no triangle in it holds the point, and it
          // searches the layer's own polygons, such as those ImportLayer adds.
          if ((Items != null) && (Items.Count != 0))
          {
            if((rec.Origin.X >= this.Extent.XMin) && (rec.Origin.X <= this.Extent.XMax))
              if((rec.Origin.Y >= this.Extent.YMin) && (rec.Origin.Y <= this.Extent.YMax))
              {
                // The window spans the extent divided by the item count on each side of the point:
                // a width of 100 with 50 items gives deltaX 2.
                double deltaX = (this.Extent.XMax - Extent.XMin) / Items.Count;
                double deltaY = (this.Extent.YMax - Extent.YMin) / Items.Count;
                extentFIN.XMin = rec.Origin.X - deltaX;
                extentFIN.XMax = rec.Origin.X + deltaX;
                extentFIN.YMin = rec.Origin.Y - deltaY;
                extentFIN.YMax = rec.Origin.Y + deltaY;

                shp = FindFirst(extentFIN);
                while (shp != null)
                {
                  if(rec.Origin.X <= shp.Extent.XMax)
                    if(rec.Origin.X >= shp.Extent.XMin)
                      if(rec.Origin.Y <= shp.Extent.YMax)
                        if(rec.Origin.Y >= shp.Extent.YMin)
                        {
                          // Only the first three points of part 0 are read, and the first shape
                          // that interpolates ends the loop.
                          rec.Points[0] = shp.GetPoint3D(0, 0);
                          rec.Points[1] = shp.GetPoint3D(0, 1);
                          rec.Points[2] = shp.GetPoint3D(0, 2);
                          rec.Points[3] = rec.Points[0];

                          if(InterpolateAltitude(ref rec, ref Result)) break;
                        }
                  shp = FindNext();
                }
              }
          }
        }
      }
      return Result ;
    }
    /// <summary>
    ///  Internal use only.
    /// </summary>
    private static bool InterpolateAltitude( ref GeodesicRecord rec , ref float AltSHEP )
    {
      int I ;
      bool Result = true ;

      // Each pass takes the cross product of edge I→I+1 with the vector to the point. A positive
      // value rejects the point, while zero accepts it at once without testing the other edges.
      // Three negative values accept it. Example: corners (0,0), (0,1), (1,0) and point (0.2,0.2)
      // give -0.2, -0.6 and -0.2.
      for (I = 0; I <= 2; I++)
      {
        rec.Azimuth =
         (rec.Points[I+1].X -
            rec.Points[I].X) *
             (rec.Origin.Y -
                rec.Points[I].Y) -
                  (rec.Origin.X -
                       rec.Points[I].X) *
                         (rec.Points[I+1].Y -
                              rec.Points[I].Y);

        if (rec.Azimuth == 0) break ;

        if (rec.Azimuth > 0) {Result = false ;  break;}
      }
      if (Result)
      {
        // Fits z = Bearing·x + Distance·y + Height. Longitude is the edge determinant, Distance is
        // the y slope and Bearing is the x slope. Example: (0,0,1), (1,0,3), (0,1,4) give
        // Longitude 1, Distance 3, Bearing 2 and Height 1.
        rec.Latitude = rec.Points[1].X - rec.Points[0].X;

        if (rec.Latitude != 0.0)
        {
          rec.Longitude = (rec.Points[2].Y - rec.Points[1].Y) *
                            (rec.Points[1].X - rec.Points[0].X) -
                              (rec.Points[1].Y - rec.Points[0].Y) *
                                (rec.Points[2].X - rec.Points[1].X);

          rec.Distance  = ((rec.Points[2].Z - rec.Points[1].Z) *
                              (rec.Points[1].X - rec.Points[0].X) -
                                (rec.Points[1].Z - rec.Points[0].Z) *
                                  (rec.Points[2].X - rec.Points[1].X)) /
                                    rec.Longitude;

          rec.Bearing   = (rec.Points[1].Z - rec.Points[0].Z -
                               rec.Distance *
                                (rec.Points[1].Y - rec.Points[0].Y)) /
                             rec.Latitude;

          rec.Height = rec.Points[0].Z - rec.Bearing * rec.Points[0].X -
                            rec.Distance * rec.Points[0].Y;
        }
        else
        {
          // When the first edge has no change in X, the same fit uses corners 1, 2 and 3, where
          // corner 3 is corner 0 again.
          rec.Latitude = rec.Points[2].X - rec.Points[1].X;

          rec.Longitude = (rec.Points[3].Y - rec.Points[2].Y) *
                            (rec.Points[2].X - rec.Points[1].X) -
                              (rec.Points[2].Y - rec.Points[1].Y) *
                                (rec.Points[3].X - rec.Points[2].X);

          rec.Distance  = ((rec.Points[3].Z - rec.Points[2].Z) *
                              (rec.Points[2].X - rec.Points[1].X) -
                                (rec.Points[2].Z - rec.Points[1].Z) *
                                  (rec.Points[3].X - rec.Points[2].X)) /
                                    rec.Longitude;

          rec.Bearing  = (rec.Points[2].Z - rec.Points[1].Z -
                              rec.Distance *
                                (rec.Points[2].Y - rec.Points[1].Y)) /
                            rec.Latitude;

          rec.Height = rec.Points[1].Z - rec.Bearing * rec.Points[1].X -
                            rec.Distance * rec.Points[1].Y;
        }
        // AltSHEP is written only on success; when the point is rejected, the caller's value stays
        // unchanged.
        AltSHEP = (float)(rec.Bearing * rec.Origin.X +
                            rec.Distance * rec.Origin.Y +
                              rec.Height);
      }
      return Result ;
    }

        // static constructor
      static DRAROVEL_LayerDelaunay () {
          RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisTriangulation).TypeHandle);
      }
      
      
      #region Nested Types

      /// <summary>
      /// The class reference for the layer: FClassParent links it to the vector layer's class
      /// reference, and CreateInstance builds a new layer, which also gets a new triangulator.
      /// </summary>
      [ComVisible(false), CLSCompliant(false)]
      public class DelaunayLayerClass : DRAROVEL_LayerVector.LayerVectorClass {
        public static DRAROVEL_LayerDelaunay.DelaunayLayerClass TypeInstance ;

        public DelaunayLayerClass() {
          FInstanceTypeHandle = typeof(DRAROVEL_LayerDelaunay).TypeHandle;
          FClassParent = DRAROVEL_LayerVector.LayerVectorClass.Instance;
        }

        static DelaunayLayerClass() {
          TypeInstance = new DRAROVEL_LayerDelaunay.DelaunayLayerClass() ;
          RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_LayerDelaunay).TypeHandle);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object CreateInstance() {
          object res = new DRAROVEL_LayerDelaunay() ;
          return res ;
        }

      }
      
      #endregion
  }

}

#pragma warning restore 1591
