namespace LorlaRel.NDK
{
  using Microsoft.Win32;
  using System;
  using System.Text;
  using System.Threading;
  using System.ComponentModel;
  using System.Xml.Serialization;
  using System.Data;
  using EncodingEx = System.Text.Encoding;
  using Borland.Vcl;
  using System.Drawing;
  using Borland.Delphi;
  using LorlaRel.NDK.Units;
  using App.Spans;
  using DataReaders;

  /// <summary>
  /// <para>Abstract base of the shapes stored in vector layers.</para>
  /// <note type="warning">It is not recommended to inherit and/or to provide own implementation.</note>
  /// </summary>
  public abstract partial class DRAROVEL_Shape
     : DRAROVEL_ShapeAbstract
  {

    /// <summary>
    /// <para>Import shape from JSON structure. 
    /// Note that a full JSON string is here expected.
    /// </para>
    /// </summary>
    /// <param name="_json">JSON string to import</param>
    public virtual void ImportFromJSON(String _json
    )
    {
      var geometry = CreateFromJSON(_json);
      geometry.Lock(
                    DRAROVEL_Lock.gisLockProjection
                   );
      try
      {
        // Reset runs before either branch, so existing geometry is discarded even when nothing is
        // copied afterwards.
        Reset(
            );
        // A complex shape takes the parsed geometry through Recreate and keeps its own Uid, Layer
        // and Dimension. Any other shape copies points only when the parsed geometry has the same
        // class. A different class leaves the shape empty.
        if (
          FShapeType == DRAROVEL_ShapeType.gisShapeTypeComplex
        )
        {
          this.Recreate(
                        geometry,
                        null,
                        false,
                        this.Uid,
                        this.Layer,
                        this.Dimension
                       );
        }
        else if (
          Borland.Delphi.Units.System.CompareStrings(
              DRAROVEL_BaseObject.ClassName(
                                        Borland.Delphi.Units.System.GetObjectClassInfo( geometry ) as DRAROVEL_Shape.ShapeClassRef
                                        ),
              DRAROVEL_BaseObject.ClassName(
                                        Borland.Delphi.Units.System.GetObjectClassInfo( this ) as DRAROVEL_Shape.ShapeClassRef
                                        )
                        ) == 0
        )
        {
          for ( int pp = 0; pp <= geometry.GetNumParts() - 1; pp++ )
          {
            // A part is added before the inner loop, so each source part, even an empty one,
            // becomes its own part here.
            AddPart(
                   );
            for ( int i = 0; i <= geometry.GetPartSize( pp ) - 1; i++ )
            {
              // The 2D or 3D add is chosen from this shape's Is3D, not from the parsed geometry.
              if ( Is3D )
                AddPointUnconditional3D( geometry.GetPoint3D( pp, i ) );
              else
                AddPointUnconditional( geometry.GetPoint( pp, i ) );
            }
          }
        }
      }
      finally
      {
        // Runs even if Reset or the copy throws. The geometry is unlocked before it is freed.
        geometry.Unlock(
                       );
        object obj = geometry;
        GisDefs.FreeObject( ref obj );
      }
    }

    /// <summary>
    /// <para>Prepare a temporary mask of the contour (border) of a shape.</para>
    /// </summary>
    /// <param name="_bmp">Bitmap object as a canvas.</param>
    /// <param name="_margin">Additional margin (pixels to draw outside) in pixels.</param>
    /// <returns>Position of the bitmap.</returns>
    public virtual DRAROVEL_Point PrepareContour(Borland.Vcl.TBitmap _bmp, int _margin
    )
    {
      // The base version draws nothing into _bmp, ignores _margin and returns a default point.
      return new DRAROVEL_Point();
    }

    /// <summary>
    /// <para>Transforms a copy of shape despite of the layer's CS and  Lock level.</para>
    /// </summary>
    /// <param name="_origin">Origin.</param>
    /// <param name="_m1">Transform matrix.</param>
    /// <param name="_dx">Origin shift in first dimension.</param>
    /// <param name="_dy">Origin shift in second dimension.</param>
    /// <param name="_dz">Origin shift in third dimension.</param>
    /// <returns>Transformed geometry.</returns>
    public DRAROVEL_Shape Transform(DRAROVEL_Point3D _origin, double _m11, double _m12, double _m13, double _m21, double _m22, double _m23, double _m31, double _m32, double _m33, double _dx, double _dy, double _dz
    )
    {
      // Always transforms a new copy; this shape is not changed.
      return Transform( _origin, _m11, _m12, _m13, _m21, _m22, _m23, _m31, _m32, _m33, _dx, _dy, _dz, true );
    }

    /// <summary>
    /// <para>Transforms shape with possibility to not create a copy() despite of the layer's CS
    /// and Lock level.
    /// </para>
    /// </summary>
    /// <param name="_origin">Origin.</param>
    /// <param name="_m1">Transform matrix.</param>
    /// <param name="_dx">Origin shift in first dimension.</param>
    /// <param name="_dy">Origin shift in second dimension.</param>
    /// <param name="_dz">Origin shift in third dimension.</param>
    /// <param name="_returnnewobj">True, if new instance should be return (False will
    /// transform current instance</param>
    /// <returns>Transformed geometry.</returns>
    public DRAROVEL_Shape Transform(DRAROVEL_Point3D _origin, double _m11, double _m12, double _m13, double _m21, double _m22, double _m23, double _m31, double _m32, double _m33, double _dx, double _dy, double _dz, bool _returnnewobj
    )
    {
      ViewTransform frame = new ViewTransform();
      frame.Opacity = _dz;
      frame.Yaw = _dy;
      frame.MaxX = _dx;
      frame.Scale = _m33;
      frame.Pitch = _m32;
      frame.MinZ = _m31;
      frame.Zoom = _m23;
      frame.MaxZ = _m22;
      frame.MinY = _m21;
      frame.Roll = _m13;
      frame.MaxY = _m12;
      frame.MinX = _m11;
      frame.Center = _origin;

      DRAROVEL_Shape result ;
      // With _returnnewobj false, the result is whatever MakeEditable returns, and that instance
      // is rebuilt in place.
      if ( _returnnewobj )
        result = CreateCopy(
        );
      else
        result = MakeEditable(
                           );
      // Snapshot of result, taken before Reset clears it. The loop reads source points from this
      // copy and writes into result. The copy is freed in the outer finally whether or not the
      // rebuild throws.
      var geometry = result.CreateCopy( );
      try
      {
        result.Reset(
                    );
        // The extent lock covers the whole rebuild. It is released in the inner finally even if
        // adding a point throws.
        result.Lock
               (
               DRAROVEL_Lock.gisLockExtent
               );
        try
        {
          // One part is added per source part, so part boundaries survive the transform.
          for ( int pp = 0; pp <= geometry.GetNumParts() - 1; pp++ )
          {
            result.AddPart(
                          );
            for ( int i = 0; i <= geometry.GetPartSize( pp ) - 1; i++ )
              result.AddPoint3D(
                              TransformPoint3D(
                                             ref frame,
                                             geometry.GetPoint3D( pp, i )
                                             )
                             );
          }
        }
        finally
        {
          result.Unlock();
        }
      }
      finally
      {
        object obj = geometry;
        GisDefs.FreeObject( ref obj );
      }
      return result;
    }

    /// <summary>
    /// <para>Strokes the arc of ellipse. Common arc is a partial stroke of $ 2\pi $
    /// radians. Arc starts at angle <paramref name="_start "/> and ends at
    /// angle <paramref name="_stop "/>. If an <paramref name="_stop"/> is less than
    /// <paramref name="_start "/>, arc starts at angle <paramref name="_start "/>
    /// and goes counter-clockwise to the angle <paramref name="_stop "/>
    /// </para>
    /// </summary>
    /// <param name="_center">Center of arc.</param>
    /// <param name="_radiusa">A-radius of the ellipse.</param>
    /// <param name="_radiusb">B-radius of the ellipse.</param>
    /// <param name="_start">Start angle.</param>
    /// <param name="_stop">End angle.</param>
    /// <param name="_rotation">Rotation of the major axis.</param>
    public void StrokeArc(DRAROVEL_Point3D _center, double _radiusA, double _radiusB, double _start, double _stop, double _rotation
    )
    {
      StrokeArc( _center, _radiusA, _radiusB, _start, _stop, _rotation, 360 );
    }

    /// <summary>
    /// <para>Strokes the arc of ellipse. Common arc is a partial stroke of $ 2\pi $
    /// radians. Arc starts at angle <paramref name="_start "/> and ends at
    /// angle <paramref name="_stop "/>
    /// </para>
    /// </summary>
    /// <param name="_center">Center of arc.</param>
    /// <param name="_radiusa">A-radius of the ellipse.</param>
    /// <param name="_radiusb">B-radius of the ellipse.</param>
    /// <param name="_start">Start angle.</param>
    /// <param name="_stop">End angle.</param>
    /// <param name="_rotation">Rotation of the major axis.</param>
    /// <param name="_segments">Number of segments of the 2PI revolution made of a circle.</param>
    public void StrokeArc(DRAROVEL_Point3D _center, double _radiusA, double _radiusB, double _start, double _stop, double _rotation, int _segments
    )
    {
      double a;
      double sin_rot;
      double cos_rot;
      double ratio;
      double arc_stroke;
      int nbSegments;
      double dif;
      DRAROVEL_Point3D p = new DRAROVEL_Point3D();
      bool fl;
      // Take the extent lock only when none is held, and release only the lock taken here, so a
      // caller's own lock survives this call.
      fl = ExtentLock == DRAROVEL_Lock.gisLockNone;
      if ( fl )
        Lock( DRAROVEL_Lock.gisLockExtent );
      try
      {
        // Points go onto the shape as it stands. A part is added only when the shape has none, so
        // repeated calls extend the current geometry.
        if ( GetNumParts(
                        ) == 0 )
        {
          AddPart(
        );
        }

        sin_rot = Borland.Delphi.Units.System.Sin( -_rotation
                               );
        cos_rot = Borland.Delphi.Units.System.Cos( -_rotation
                               );
        a = _start;
        dif = _stop - _start;
        if ( dif > 0 )
        {
          // Adding 4π to a forward span and subtracting it from a backward or zero span keeps the
          // Modulo argument's sign equal to the sweep direction, so ratio carries the direction
          // into arc_stroke. Example: start 0 and stop π/2 give Modulo(4.5π, 2π), which is π/2.
          ratio = Modulo( _stop - _start + 12.566370614359173, 6.2831853071795862 );
        }
        else
        {
          ratio = Modulo( _stop - _start - 12.566370614359173, 6.2831853071795862 );
        }

        // A nonzero span that is a whole number of turns reduces to 0 above. It is drawn as one
        // full turn instead of nothing. Example: start 0 and stop 2π give Modulo(6π, 2π) = 0, so
        // ratio becomes 2π.
        if ( ratio == 0 && _stop != _start )
        {
          ratio = 6.2831853071795862;
        }

        // Segments scale with the share of a full turn. Example: ratio π/2 with 360 segments gives
        // 90 segments and a step of π/180. Because the loop is inclusive, that makes 91 points,
        // with both ends included.
        nbSegments = (int)System.Math.Round( System.Math.Abs( ratio ) / ( 2.0 * 3.1415926535897931 ) * _segments );
        // At least 4 segments, so a span that rounds to zero segments does not divide by zero;
        // the loop runs over the same count, so the last point is at _stop.
        nbSegments = System.Math.Max( 4, nbSegments );
        arc_stroke = ratio / nbSegments;
        for ( int step = 0; step <= nbSegments; step++)
        {
          // Y is the negated rotated y offset. With rotation 0, angle 0 gives (center.X + A,
          // center.Y) and angle π/2 gives (center.X, center.Y − B). Growing angles therefore run
          // clockwise in a Y-up system.
          p.Y = -_radiusB * Borland.Delphi.Units.System.Sin( a ) * cos_rot + _radiusA * Borland.Delphi.Units.System.Cos( a ) * sin_rot + _center.Y;
          p.X = _radiusA * Borland.Delphi.Units.System.Cos( a ) * cos_rot + _radiusB * Borland.Delphi.Units.System.Sin( a ) * sin_rot + _center.X;
          // Z is always 0; the center's Z is not used.
          p.Z = 0;
          this.AddPoint3D( p );
          a = a + arc_stroke;
        }
      }
      finally
      {
        if ( fl )
          Unlock(
        );
      }
    }


    #region Properties

    /// <inheritdoc/>
    [Browsable(false)]
    public DRAROVEL_Viewer Viewer
    {
      get
      {
        return getViewer(
                        );
      }
    }

    /// <summary>
    /// <para>Layer in which shape is stored.</para>
    /// <para>If set, layer may have information about filtering so it is used to properly 
    /// calculate extent.
    /// </para>
    /// </summary>

    [Browsable(false)]
    public DRAROVEL_LayerVector Layer
    {
      get => this.OwnerLayer;
      set
      {
        // Reading returns OwnerLayer directly, but setting goes through setLayer.
        this.setLayer(value
                      );
      }
    }

    /// <inheritdoc/>
    [Browsable(false)]
    public DRAROVEL_Extent Extent
    {
      get
      {
        return getExtent(
               );
      }
    }


    /// <inheritdoc/>
    [Browsable(false)]
    public DRAROVEL_Extent ProjectedExtent
    {
      get
      {
        return getProjectedExtent(
               );
      }
    }

    /// <inheritdoc/>
    [Browsable(false)]
    public DRAROVEL_Lock LockLevel
    {
      // Reports the extent lock only.
      get => this.ExtentLock;
    }

    /// <inheritdoc/>
    [Browsable(false)]
    public byte[] Parts
    {
      get
      {
        return getParts(
               );
      }
    }

    /// <inheritdoc/>
    [Browsable(false)]
    public int PartsSize
    {
      get
      {
        return getPartsSize(
               );
      }
    }

    /// <inheritdoc/>
    [Browsable(false)]
    public byte[] Points
    {
      get
      {
        return getPoints(
               );
      }
    }

    /// <inheritdoc/>
    [Browsable(false)]
    public byte[] PointsZ
    {
      get
      {
        return getPointsZ(
               );
      }
    }

    /// <inheritdoc/>
    [Browsable(false)]
    public byte[] PointsM
    {
      get
      {
        return getPointsM(
               );
      }
    }

    /// <inheritdoc/>
    [Browsable(false)]
    public int PointsSize
    {
      get
      {
        return getPointsSize(
               );
      }
    }

    /// <inheritdoc/>
    [Browsable(false)]
    public int PointsZSize
    {
      get
      {
        return getPointsZSize(
               );
      }
    }
    /// <inheritdoc/>
    [Browsable(false)]
    public int PointsMSize
    {
      get
      {
        return getPointsMSize(
               );
      }
    }

    /// <inheritdoc/>
    [Browsable(false)]
    public double PointsZMin
    {
      get
      {
        return getPointsZMin(
               );
      }
    }

    /// <inheritdoc/>
    [Browsable(false)]
    public double PointsZMax
    {
      get
      {
        return getPointsZMax(
               );
      }
    }

    /// <inheritdoc/>
    [Browsable(false)]
    public double PointsMMin
    {
      get
      {
        return getPointsMMin(
               );
      }
    }

    /// <inheritdoc/>
    [Browsable(false)]
    public double PointsMMax
    {
      get
      {
        return getPointsMMax(
               );
      }
    }

    /// <inheritdoc/>
    [Browsable(false)]
    public int GeometrySize
    {
      get
      {
        return getGeometrySize(
               );
      }
    }

    /// <inheritdoc/>
    [Browsable(false)]
    public int SmartSize
    {
      get
      {
        return getSmartSize(
               );
      }
    }

    /// <inheritdoc/>
    [Browsable(false)]
    public int Uid
    {
      get => this.FUid;
    }

    /// <inheritdoc/>
    [Browsable(false)]
    public DRAROVEL_ShapeType ShapeType
    {
      get => this.FShapeType;
    }

    /// <inheritdoc/>
    [Browsable(false)]
    public bool IsMapped
    {
      get => this.FIsMapped;
    }

    /// <inheritdoc/>
    [Browsable(false)]
    public bool IsReverted
    {
      get => this.FIsReverted;
    }

    /// <inheritdoc/>
    [Browsable(false)]
    public bool IsDeleted
    {
      get => this.FIsDeleted;
    }

    /// <inheritdoc/>
    [Browsable(false)]
    public bool IsFixed
    {
      get => this.FIsFixed;
      set => this.FIsFixed = value;
    }

    /// <inheritdoc/>
    [Browsable(false)]
    public bool IsHidden
    {
      get => this.FIsHidden;
      set => this.FIsHidden = value;
    }

    /// <inheritdoc/>
    [Browsable(false)]
    public bool IsSelected
    {
      get => this.FIsSelected;
      set => this.FIsSelected = value;
    }

    /// <inheritdoc/>
    [Browsable(false)]
    public bool IsEditable
    {
      get
      {
        return getIsEditable(
               );
      }
    }

    /// <inheritdoc/>
    [Browsable(false)]
    public bool IsNewShape
    {
      get => this.FIsNewShape;
    }

    /// <inheritdoc/>
    [Browsable(false)]
    public bool IsModified
    {
      get => this.FIsModified;
    }

    /// <inheritdoc/>
    [Browsable(false)]
    public DRAROVEL_DimensionType Dimension
    {
      get => this.FDimension;
    }

    /// <inheritdoc/>
    [Browsable(false)]
    public bool IsEmpty
    {
      // Reads a cached flag; no geometry is inspected here.
      get => this.CachedIsEmpty;
    }

    /// <inheritdoc/>
    [Browsable(false)]
    public DRAROVEL_ParamsSectionVector Params
    {
      get
      {
        return getParams(
               );
      }
      set
      {
        this.setParams(value
                       );
      }
    }

    /// <inheritdoc/>
    [Browsable(false)]
    public bool LocalParams
    {
      get
      {
        return getLocalParams(
               );
      }
      set
      {
        this.setLocalParams(value
                            );
      }
    }

    /// <inheritdoc/>
    [Browsable(false)]
    public bool ManageRTree
    {
      get
      {
        return getManageRTree(
               );
      }
    }

    /// <inheritdoc/>
    [Browsable(false)]
    public DRAROVEL_Shape ParentShape
    {
      get => this.LinkedShape;
      set => this.LinkedShape = value;
    }
    #endregion
    #region Internal

    /// <summary>
    /// Updates bounding box.
    /// </summary>
    /// <param name="_bounds">Bounding box structure to update.  </param>
    /// <param name="_pt"> Point.</param>
    private static void ExpandExtent(
                                ref SpanHolder _bounds,
                                DRAROVEL_Point _pt
                              )
    {
      // Only X and Y are considered, and the span only grows. It must start either from values
      // that any point will replace or from the first point; otherwise the seed values stay in the
      // result.
      if ( _pt.X < _bounds.Span.XMin )
        _bounds.Span.XMin = _pt.X;
      if ( _pt.X > _bounds.Span.XMax )
        _bounds.Span.XMax = _pt.X;
      if ( _pt.Y < _bounds.Span.YMin )
        _bounds.Span.YMin = _pt.Y;
      if ( _pt.Y > _bounds.Span.YMax )
        _bounds.Span.YMax = _pt.Y;
    }

    /// <summary>
    /// Compares variants.
    /// </summary>
    /// <param name="_a">First field.</param>
    /// <param name="_b">Second field.</param>
    /// <returns>-1, 0, 1</returns>
    private static int CompareVariants(
                               [Borland.Vcl.Variant] Object _a,
                               [Borland.Vcl.Variant] Object _b
                             )
    {
      // Only _a's type picks the mode. When _a is a wide string, _b is converted to text as well,
      // so numbers then compare as text: "10" sorts before "9".
      if ( GisDefs.GetVariantType( _a ) == DRAROVEL_VariantType.gisVarWideString )
      {
        if ( Borland.Delphi.Units.System.CompareStrings( GisDefs.VarToString( _a ), GisDefs.VarToString( _b ) ) < 0 )
          return -1;
        else if ( Borland.Delphi.Units.System.CompareStrings( GisDefs.VarToString( _a ), GisDefs.VarToString( _b ) ) > 0 )
          return 1;
        else
          return 0;
      }
      else
      {
        // Values that are neither less nor greater, including equal ones, give 0.
        if ( Borland.Vcl.VariantHelper.op_LessThan( _a, _b ) )
          return -1;
        else if ( Borland.Vcl.VariantHelper.op_GreaterThan( _a, _b ) )
          return 1;
        else
          return 0;
      }
    }

    /// <summary>
    /// Check for join table EOF if necessary. Execute it once.
    /// </summary>
    /// <param name="_shp">Shape.</param>
    /// <param name="_first">First shape.</param>
    /// <param name="_checkEOF">If need to check for JOIN Eof.</param>
    /// <returns>If not eof</returns>
    private static bool PrepareJoinDb(
                                DRAROVEL_Shape _shp,
                                ref DataReaderCache _first,
                                bool _checkEOF
                              )
    {
      bool result = false;
      // The do/while(false) gives a single pass that break can leave early.
      do
      {
        // Runs only while Ordinal is 0 or below, and each pass adds 1. Starting from 0 it runs
        // once, and later calls return false.
        if ( !( _first.Ordinal <= 0 ) )
          break;
        _first.Ordinal = _first.Ordinal + 1;
        result = true;
        var lv = _shp.Layer;
        // Rewinding is the default; only the key check below can cancel it.
        lv.joinState.Restart = true;
        if ( _checkEOF )
        {
          lv.joinState.DBField = lv.JoinDB.FieldByName( lv.JoinForeign );
          if ( !( lv.JoinDB.Eof ) )
          {
            _first.IsOpen = false;
            _first.Current = GisDefs.ConvertDBFieldCP(
                                                          lv.joinState.DBField,
                                                          lv.JoinCodePage,
                                                          lv.OutCodePage
                                                        );
            // The cursor stays where it is only when the current foreign key compares at or below
            // Previous. At Eof, without _checkEOF, or with a larger key, the table goes back to
            // its first row.
            if (
              CompareVariants( _first.Current, _first.Previous ) <= 0
            )
            {
              lv.joinState.Restart = false;
            }
          }
        }
        if ( lv.joinState.Restart )
        {
          // After First, the foreign field is fetched again and LastKey is cleared, so the next
          // key match starts with no remembered key.
          lv.JoinDB.First(
                         );
          lv.joinState.DBField = lv.JoinDB.FieldByName( lv.JoinForeign );
          lv.joinState.Restart = false;
          lv.joinState.LastKey = Borland.Vcl.Units.Variants.Unassigned(
                         );
        }
      }
      while ( false );
      return result;
    }

    /// <summary>
    /// Check for join table EOF if necessary. Execute it once.
    /// </summary>
    /// <param name="_shp">Shape.</param>
    /// <param name="_first">First shape.</param>
    /// <param name="_checkEOF">If need to check for JOIN Eof.</param>
    /// <returns>If not eof</returns>
    private static bool PrepareJoinNet(
                                DRAROVEL_Shape _shp,
                                ref DataReaderCache _first,
                                bool _checkEOF
                              )
    {
      bool result = false;
      do
      {
        if ( !( _first.Ordinal <= 0 ) )
          break;
        _first.Ordinal = _first.Ordinal + 1;
        result = true;
        var lv = _shp.Layer;
        lv.joinState.Restart = true;
        if ( _checkEOF )
        {
          if ( lv.JoinNET is IDataReader )
          {
            _first.Reader = (IDataReader)( lv.JoinNET );
            lv.joinState.SchemaRow = null;
            for (
              int row = 0, rowCount = _first.Reader.GetSchemaTable().Rows.Count;
              row < rowCount;
              row++
            )
            {
              // Column names match by ordinal, case-sensitive comparison. With no match,
              // ForeignSchemaRow stays null.
              if (
                string.CompareOrdinal(
                                          (string)(
                                                     _first.Reader.GetSchemaTable().Rows[row][System.Data.Common.SchemaTableColumn.ColumnName]
                                                   ),
                                          lv.JoinForeign
                                        ) == 0
              )
              {
                lv.joinState.SchemaRow = _first.Reader.GetSchemaTable().Rows[row];
                break;
              }
            }
            if ( !( _first.Reader.NextResult() ) )
            {
              _first.IsOpen = false;
              _first.Current = GisDefs.ConvertNETFieldCP(
                                                           _first.Reader,
                                                           lv.joinState.SchemaRow,
                                                           lv.JoinCodePage,
                                                           lv.OutCodePage
                                                         );
              if (
                CompareVariants( _first.Current, _first.Previous ) <= 0
              )
              {
                lv.joinState.Restart = false;
              }
            }
          }
          else if ( lv.JoinNET is DataTable )
          {
            _first.Table = (DataTable)( lv.JoinNET );
            // The DataColumnCollection indexer gives null when no column has that name.
            lv.joinState.Column = _first.Table.Columns[lv.JoinForeign];
            // A RowIndex equal to Rows.Count is treated as past the last row, so no key is read.
            if ( lv.joinState.RowIndex != _first.Table.Rows.Count )
            {
              _first.IsOpen = false;
              _first.Current = GisDefs.ConvertNETFieldCP(
                                                           _first.Table.Rows[lv.joinState.RowIndex],
                                                           lv.joinState.Column,
                                                           lv.JoinCodePage,
                                                           lv.OutCodePage
                                                         );
              if (
                CompareVariants( _first.Current, _first.Previous ) <= 0
              )
              {
                lv.joinState.Restart = false;
              }
            }
          }
        }
        if ( lv.joinState.Restart )
        {
          if ( lv.JoinNET is IDataReader )
          {
            _first.Reader = (IDataReader)( lv.JoinNET );
            // IDataReader is forward-only. Read moves to the next row and cannot return to an
            // earlier one.
            _first.Reader.Read(
                            );
            for (
              int row = 0,
                  rowCount = _first.Reader.GetSchemaTable().Rows.Count;
              row < rowCount;
              row++
            )
            {
              // This search has no break, so the last matching schema row is kept.
              if (
                string.CompareOrdinal(
                                          (string)(
                                                     _first.Reader.GetSchemaTable().Rows[row][System.Data.Common.SchemaTableColumn.ColumnName]
                                                   ),
                                          lv.JoinForeign
                                        ) == 0
              )
              {
                lv.joinState.SchemaRow = _first.Reader.GetSchemaTable().Rows[row];
              }
            }
          }
          else if ( lv.JoinNET is DataTable )
          {
            _first.Table = (DataTable)( lv.JoinNET );
            // For a DataTable, rewinding only resets the row index to 0.
            lv.joinState.RowIndex = 0;
            lv.joinState.Column = _first.Table.Columns[lv.JoinForeign];
          }
          lv.joinState.Restart = false;
          lv.joinState.LastKey = Borland.Vcl.Units.Variants.Unassigned(
                         );
        }
      }
      while ( false );
      return result;
    }
    #endregion
  }
}
