/*
 * Represents a multipoint geometry as a single part whose points are packed into raw byte buffers.
 * X and Y doubles go in FPoints, optional Z and M doubles go in FPointsZ and FPointsM, and FParts
 * holds a header whose int at offset 32 is the point count. Callers in this file call AddPart on a
 * new shape before adding points, which zeroes that header; AddPoint and AddPoint3D then append at
 * the current count. Points are stored in layer coordinates and the getters project them back, so
 * hit tests, clipping and drawing all work on projected values. A nested factory builds instances
 * for each constructor form, and the exports hand the shape to GisGeometryFactory.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.IO;
using Strings;
using Borland.Delphi;
using Borland.Vcl.Units;
using LorlaRel.NDK.Units;
using System.Drawing;
using System.Web;

namespace LorlaRel.NDK
{
  /// <summary>
	/// MultiPoint shape type.
	/// </summary>
	[TUnitName("LorlaRel.NDK.GisLayerVector")]
  public class DRAROVEL_ShapeMultiPoint : DRAROVEL_Shape
  {
		[MethodImpl(MethodImplOptions.NoInlining)]
    static DRAROVEL_ShapeMultiPoint(
    ) 
		{ 
			// Forces GisLayerVector's static initialization to run before any member of this class
			// is used; RunClassConstructor runs a type's static constructor at most once.
			RuntimeHelpers.RunClassConstructor(typeof(GisLayerVector).TypeHandle);
		}
		#region DRAROVEL_ShapeMultiPoint.MultiPointFactory
    #pragma warning disable 1591
    [ComVisible(false)]
    [CLSCompliant(false)]
    public class MultiPointFactory : ShapeClassRef
    {
      /// <summary>
      /// Single shared factory, assigned by the static constructor below.
      /// </summary>
      public static MultiPointFactory Instance431;

			[MethodImpl(MethodImplOptions.NoInlining)]
			static MultiPointFactory(
			) 
			{ 
				// Instance431 is created first; the outer class's static constructor is then
				// forced, and that one in turn initializes GisLayerVector.
				Instance431 = new MultiPointFactory() ;
				RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_ShapeMultiPoint).TypeHandle);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public MultiPointFactory(
			) : 
				base()
			{
				// The factory creates DRAROVEL_ShapeMultiPoint instances and chains to the inherited
				// ShapeClassRef.Instance as its parent.
				FInstanceTypeHandle = typeof(DRAROVEL_ShapeMultiPoint).TypeHandle;
				FClassParent = DRAROVEL_ShapeMultiPoint.ShapeClassRef.Instance;
			}

			/// <summary>
			/// Builds an empty shape through the parameterless constructor chain: uid -1, no layer,
			/// default dimension.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance(
			)
			{
				object retValue = new DRAROVEL_ShapeMultiPoint(
				);
				return retValue;

			}

			/// <summary>
			/// Overload without a dimension; the constructor it calls passes
			/// default(DRAROVEL_DimensionType).
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance(
				[In]DRAROVEL_Shape _source,
				[In]DRAROVEL_Bytes _ptr,
				[In]bool _mapped,
				[In]Int32 _uid,
				[In]DRAROVEL_LayerVector _layer
			)
			{
				object retValue = new DRAROVEL_ShapeMultiPoint(
					_source,_ptr,_mapped,_uid,_layer
				);
				return retValue;

			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override object CreateInstance(
				[In]DRAROVEL_Shape _source,
				[In]DRAROVEL_Bytes _ptr,
				[In]bool _mapped,
				[In]Int32 _uid,
				[In]DRAROVEL_LayerVector _layer,
				[In]DRAROVEL_DimensionType _dim
			)
			{
				object retValue = new DRAROVEL_ShapeMultiPoint(
					_source,_ptr,_mapped,_uid,_layer, _dim
				);
				return retValue;

			}

			/// <summary>
			/// Builds a free-standing shape of the given dimension, with uid -1 and no layer.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override object CreateInstance(
				[In]DRAROVEL_DimensionType _dim
			)
			{
				object retValue = new DRAROVEL_ShapeMultiPoint(
					_dim
				);
				return retValue;
			}
		}

    #pragma warning restore 1591
    #endregion

		#region Protected

		[MethodImpl(MethodImplOptions.NoInlining)]
    protected internal override int getSmartSize(
    ) 
    {
      int retValue = 0;
      DRAROVEL_ParamsMarker prms = Params.Marker;
      // When SmartSizeField names a field, the size is that field's value parsed as an integer,
      // and any failure while reading or parsing is caught and yields 0: a value "12" gives 12,
      // while "abc" gives 0. With no field name, the fixed SmartSize parameter is used.
      if ( !GisDefs.IsStringEmpty( prms.SmartSizeField ) )
      {
        try 
        {
          retValue = SysUtils.StrToInt( GisDefs.VarToString(GetField(prms.SmartSizeField)) ) ;
        } 
        catch( Exception ) 
        {
          retValue = 0;
        }
      }
      else
        retValue = prms.SmartSize;

      return retValue;
    }

		[MethodImpl(MethodImplOptions.NoInlining)]
    protected internal override int getPartOffset(
      int _part
    ) 
    {
      // A multipoint has a single part that starts at point 0, so the offset is 0 for whatever
      // part is asked for.
      return 0;
    }

		/// <summary>
		/// Empty body: calls to setPoint leave the stored points unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
    protected internal override void setPoint(
      [In]int _part,
      [In]int _pos,
      [In]DRAROVEL_Point _ptg
    )
    {
    }

		[MethodImpl(MethodImplOptions.NoInlining)]
    protected internal override void setPoint3D(
      [In]int _part,
      [In]int _pos,
      [In]DRAROVEL_Point3D _ptg
    )
    {
    }

		/// <summary>
		/// Returns a new shape clipped to _extent, or null when the shape is neither fully nor
		/// partly inside it. A fully inside shape is copied point by point, and a partly inside one
		/// keeps only the points within the bounds. The copy gets this shape's uid and layer. It is
		/// locked at the internal or internal2 level, chosen by _lockInternal2, while its points
		/// are added.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
    protected internal override DRAROVEL_Shape getIntersectInternal(
      [In]DRAROVEL_Extent _extent,
      [In]bool _lockInternal2
    )
    {
      DRAROVEL_ShapeMultiPoint res = null;
      int ii;

      if ( IsInsideExtent( _extent, DRAROVEL_InsideType.gisInsideTypeFull ) )
      {
        res = new DRAROVEL_ShapeMultiPoint(
          null, null, false, Uid,
          Layer
        );

        if (_lockInternal2 == true)  
          res.Lock(DRAROVEL_Lock.gisLockInternal2);
        else
          res.Lock(DRAROVEL_Lock.gisLockInternal);

        res.AddPart(); 

        // GetPoint returns projected coordinates. The copy has the same layer, so its AddPoint
        // applies the same lock-and-layer test on the way in.
        for (ii = 0; ii <= GetPartSize(0) - 1; ii++)
          res.AddPoint(GetPoint(0, ii));
        res.Unlock();
      }
      else if ( IsInsideExtent( _extent, DRAROVEL_InsideType.gisInsideTypePartial ) )
      {
        res = new DRAROVEL_ShapeMultiPoint(
          null, null, false, Uid,
          Layer
        );
        if (_lockInternal2 == true)  
          res.Lock(DRAROVEL_Lock.gisLockInternal2);
        else
          res.Lock(DRAROVEL_Lock.gisLockInternal);
        res.AddPart();

        for (ii = 0; ii <= GetPartSize(0) - 1; ii++)
        {
          DRAROVEL_Point ptgr = GetPoint(0, ii);
          // The bounds are inclusive on all four sides: with XMin 0 and XMax 10, a point at X 10
          // is kept and one at X 10.0001 is dropped.
          if (    (ptgr.X <= _extent.XMax)
               && (ptgr.X >= _extent.XMin)
               && (ptgr.Y <= _extent.YMax)
               && (ptgr.Y >= _extent.YMin)
             )
            res.AddPoint(ptgr);
        }
        // If no point survived, the empty copy is passed to FreeObject by ref, and res is set from
        // whatever that ref holds afterwards.
        if (!res.IsEmpty)
          res.Unlock();
        else
        {
          object obj = res;
          GisDefs.FreeObject(ref obj);
          res = obj as DRAROVEL_ShapeMultiPoint;
        }
      }
      return res;
    }

		/// <summary>
		/// Same clipping as getIntersectInternal, but it reads and writes Point3D values and passes
		/// Dimension to the copy so Z and M are carried over. Only X and Y are tested against the
		/// extent.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
    protected internal override DRAROVEL_Shape getIntersectInternal3D(
      [In]DRAROVEL_Extent _extent,
      [In]bool _lockInternal2
    )
    {
      DRAROVEL_ShapeMultiPoint res = null;
      int ii;

      if ( IsInsideExtent( _extent, DRAROVEL_InsideType.gisInsideTypeFull ) )
      {
        res = new DRAROVEL_ShapeMultiPoint(
          null, null, false, Uid,
          Layer, Dimension
        );

        if (_lockInternal2 == true)  
          res.Lock(DRAROVEL_Lock.gisLockInternal2);
        else
          res.Lock(DRAROVEL_Lock.gisLockInternal);

        res.AddPart(); 

        for (ii = 0; ii <= GetPartSize(0) - 1; ii++)
          res.AddPoint3D(GetPoint3D(0, ii));
        res.Unlock();
      }
      else if ( IsInsideExtent( _extent, DRAROVEL_InsideType.gisInsideTypePartial ) )
      {
        res = new DRAROVEL_ShapeMultiPoint(
          null, null, false, Uid,
          Layer, Dimension
        );
        if (_lockInternal2 == true)  
          res.Lock(DRAROVEL_Lock.gisLockInternal2);
        else
          res.Lock(DRAROVEL_Lock.gisLockInternal);
        res.AddPart();

        for (ii = 0; ii <= GetPartSize(0) - 1; ii++)
        {
          DRAROVEL_Point3D ptgr = GetPoint3D(0, ii);
          if (    (ptgr.X <= _extent.XMax)
               && (ptgr.X >= _extent.XMin)
               && (ptgr.Y <= _extent.YMax)
               && (ptgr.Y >= _extent.YMin)
             )
            res.AddPoint3D(ptgr);
        }
        if (!res.IsEmpty)
          res.Unlock();
        else
        {
          object obj = res;
          GisDefs.FreeObject(ref obj);
          res = obj as DRAROVEL_ShapeMultiPoint;
        }
      }
      return res;
    }
 		#endregion Protected

		#region Public
      
		/// <summary>
		/// Uid -1 and a null layer give a shape that is not tied to any layer; the dimension is the
		/// enum's default.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DRAROVEL_ShapeMultiPoint(
		) 
			: this(null, null, false, -1, null, default(DRAROVEL_DimensionType))
		{
    }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public DRAROVEL_ShapeMultiPoint(
      [In]DRAROVEL_Shape _source,
      [In]DRAROVEL_Bytes _ptr,
      [In]bool _mapped,
      [In]Int32 _uid,
      [In]DRAROVEL_LayerVector _layer
    ) 
      : this(_source,_ptr,_mapped,_uid,_layer,default(DRAROVEL_DimensionType))
    { 
    }

		[MethodImpl(MethodImplOptions.NoInlining)]
    public DRAROVEL_ShapeMultiPoint(
      [In]DRAROVEL_Shape _source,
      [In]DRAROVEL_Bytes _ptr,
      [In]bool _mapped,
      [In]Int32 _uid,
      [In]DRAROVEL_LayerVector _layer,
      [In]DRAROVEL_DimensionType _dim
    ) : 
			       base( _source,_ptr,_mapped,_uid,_layer, _dim )
		{
      // Every other constructor chains to this one, so each construction path ends with the
      // multipoint shape type set after the base constructor has run.
      FShapeType = DRAROVEL_ShapeType.gisShapeTypeMultiPoint; 
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
    public DRAROVEL_ShapeMultiPoint(
      [In]DRAROVEL_DimensionType _dim
    )
      : this(null, null, false, -1, null, _dim)
		{ 
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
    public override DRAROVEL_Shape CreateCopy(
    )
    {
      // The copy is built with this shape as its source, uid 0, no layer and the current
      // dimension. unmapGeometry is then called on it, the same step AddPoint and AddPart take
      // before writing geometry.
      DRAROVEL_Shape res = new DRAROVEL_ShapeMultiPoint(
        this, null, false, 0,
        null, FDimension
      );
      res.unmapGeometry();
      return res;            
    }

		[MethodImpl(MethodImplOptions.NoInlining)]
    public override void AddPoint(
      [In]DRAROVEL_Point _ptg
    )
    {
      // A 3D shape converts the point and forwards it to AddPoint3D. That method forwards back
      // here only for 2D shapes, so the two calls cannot loop.
      if ( !Is3D )
      {
        // These preparation steps run once per added point, before the append, so the writes below
        // go to the storage reallocGeometry has just set up.
        unmapGeometry();
				reallocGeometry();
        FIsFixed = false;
        layerModified();
        DRAROVEL_Point ptg = _ptg;
        // When ExtentLock is below gisLockProjection and a layer is set, the point is unprojected into layer
        // coordinates, and GetPoint projects it back under the same test. Changing one condition
        // without the other shifts every stored point.
        if ( ExtentLock < DRAROVEL_Lock.gisLockProjection && Layer != null )
          Layer.Unproject_Ref( ref ptg );
        // The extent grows point by point only while the shape is not locked.
        if ( ExtentLock == DRAROVEL_Lock.gisLockNone )
          setExtentByPoint( ptg );

        // The point goes at index GetNumPoints(): X at count times SizeOf(DRAROVEL_Point), and Y 8
        // bytes after that. A third point (count 2) therefore starts at 2*SizeOf(DRAROVEL_Point).
        // Both writes must come before FParts.Inc(32), because Inc changes the value they use as
        // the index.
        FPoints.WriteDouble(GetNumPoints()*Marshal.SizeOf(typeof(DRAROVEL_Point)), ptg.X);
        FPoints.WriteDouble(GetNumPoints()*Marshal.SizeOf(typeof(DRAROVEL_Point)) + 8, ptg.Y);
          
        // Offset 32 of FParts is where GetNumPoints reads the count, so incrementing it there
        // makes the new point visible; CachedIsEmpty is cleared to match.
        FParts.Inc(32);
        CachedIsEmpty = false;
      }
      else
        AddPoint3D(GisDefs.GisPoint3DFrom2D(_ptg));
    }

		[MethodImpl(MethodImplOptions.NoInlining)]
    public override void AddPoint3D(
      [In]DRAROVEL_Point3D _ptg
    )
    {
      // A 2D shape drops Z and M with GisPoint2DFrom3D and appends through AddPoint instead.
      if (Is3D)
      {
        unmapGeometry();
				reallocGeometry();
        FIsFixed = false;
        layerModified();
        DRAROVEL_Point3D ptg = _ptg;
        if ( ExtentLock < DRAROVEL_Lock.gisLockProjection && Layer != null )
          Layer.Unproject3D_Ref( ref ptg );
        if ( ExtentLock == DRAROVEL_Lock.gisLockNone )
          setExtentByPoint3D( ptg );

        // X and Y use the same 2D layout even in 3D shapes, so GetPoint and GetPoint3D read the
        // same offsets. Z and M are kept in their own buffers at count*8: offset 24 for the fourth
        // point.
        FPoints.WriteDouble(GetNumPoints()*Marshal.SizeOf(typeof(DRAROVEL_Point)), ptg.X);
        FPoints.WriteDouble(GetNumPoints()*Marshal.SizeOf(typeof(DRAROVEL_Point)) + 8, ptg.Y);
          
        // Z is written only for the Z and ZM dimensions, and M only for M and ZM. For other
        // dimensions the values are dropped, and GetPoint3D reads them back as 0.0.
        if     ( FDimension == DRAROVEL_DimensionType.gisDimensionTypeZ
              || FDimension == DRAROVEL_DimensionType.gisDimensionTypeZM )
          FPointsZ.WriteDouble((GetNumPoints() << 3), ptg.Z);

        if     ( FDimension == DRAROVEL_DimensionType.gisDimensionTypeM
              || FDimension == DRAROVEL_DimensionType.gisDimensionTypeZM )
          FPointsM.WriteDouble((GetNumPoints() << 3), ptg.M);

        FParts.Inc(32);
        CachedIsEmpty = false;
      }
      else
        AddPoint(GisDefs.GisPoint2DFrom3D(_ptg));
    }

		[MethodImpl(MethodImplOptions.NoInlining)]
    public override void AddPointUnconditional(
      [In]DRAROVEL_Point _ptg
    )
    {
      // No extra checks apply to a multipoint, so the unconditional add is simply AddPoint.
      AddPoint(_ptg);
    }

		[MethodImpl(MethodImplOptions.NoInlining)]
    public override void AddPointUnconditional3D(
      [In]DRAROVEL_Point3D _ptg
    )
    {
      AddPoint3D(_ptg);
    }

		/// <summary>
		/// AddPart changes geometry only on an empty shape. There it reallocates storage, then
		/// zeroes the count at offset 32 and the four doubles at offsets 0 to 24. On a shape that
		/// already has points, the header and points are left as they are, since a multipoint keeps
		/// a single part.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
    public override void AddPart(
    )
    {
      unmapGeometry();
			FIsFixed = false;
      layerModified();
      if ( IsEmpty )
      {
				reallocGeometry();
        FParts.WriteInt32(32, 0);
        FParts.WriteDouble(0, 0);
        FParts.WriteDouble(8, 0);
        FParts.WriteDouble(16, 0);
        FParts.WriteDouble(24, 0);
      }
    }

		/// <summary>
		/// _part is ignored because every point belongs to part 0. A 3D shape reuses the 3D read
		/// and drops Z and M. Otherwise the stored layer coordinates are projected back under the
		/// same lock-and-layer test that AddPoint used when unprojecting.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
    public override DRAROVEL_Point GetPoint(
			[In]int _part,
			[In]int _pos
		) 
		{
      DRAROVEL_Point res;

      if ( Is3D )
        res = GisDefs.GisPoint2DFrom3D( GetPoint3D(_part, _pos) );
      else
      {
        res.X = FPoints.ReadDouble(_pos*Marshal.SizeOf(typeof(DRAROVEL_Point)));
        res.Y = FPoints.ReadDouble(_pos*Marshal.SizeOf(typeof(DRAROVEL_Point)) + 8);

        if ( ExtentLock < DRAROVEL_Lock.gisLockProjection && Layer != null )
          Layer.Project_Ref( ref res );
      }
      return res;
    }

		/// <summary>
		/// Same as GetPoint, but the result goes out through ref doubles. In the 3D branch, the Z
		/// and M results land in locals and are discarded.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
    public override void GetPointEx(
      [In]int _part,
      [In]int _pos,
      ref double _x,
      ref double _y
    )
    {
      DRAROVEL_Point ptg;
      double zz = 0, mm = 0;

      if ( Is3D )
        GetPoint3DEx( _part, _pos, ref _x, ref _y, ref zz, ref mm );
      else
      {
        ptg.X = FPoints.ReadDouble(_pos*Marshal.SizeOf(typeof(DRAROVEL_Point)));
        ptg.Y = FPoints.ReadDouble(_pos*Marshal.SizeOf(typeof(DRAROVEL_Point)) + 8);

        if ( ExtentLock < DRAROVEL_Lock.gisLockProjection && Layer != null )
          Layer.Project_Ref( ref ptg );

        _x = ptg.X;
        _y = ptg.Y;
      }
    }

		/// <summary>
		/// A 2D shape returns its 2D point widened by GisPoint3DFrom2D. A 3D shape reads Z and M
		/// only when its dimension stores them, uses 0.0 otherwise, and then projects the full
		/// point.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
    public override DRAROVEL_Point3D GetPoint3D(
			[In]int _part,
			[In]int _pos
		) 
		{
      DRAROVEL_Point3D res;

      if ( Is3D )
      {
        res.X = FPoints.ReadDouble(_pos*Marshal.SizeOf(typeof(DRAROVEL_Point)));
        res.Y = FPoints.ReadDouble(_pos*Marshal.SizeOf(typeof(DRAROVEL_Point)) + 8);

        if   ( FDimension == DRAROVEL_DimensionType.gisDimensionTypeZ
            || FDimension == DRAROVEL_DimensionType.gisDimensionTypeZM
             )
          res.Z = FPointsZ.ReadDouble((_pos << 3) );
        else
          res.Z = 0.0;

        if   ( FDimension == DRAROVEL_DimensionType.gisDimensionTypeM
            || FDimension == DRAROVEL_DimensionType.gisDimensionTypeZM
             )
          res.M = FPointsM.ReadDouble((_pos << 3) );
        else
          res.M = 0.0;

        if ( ExtentLock < DRAROVEL_Lock.gisLockProjection && Layer != null )
          Layer.Project3D_Ref( ref res );
      }
      else
        res = GisDefs.GisPoint3DFrom2D(GetPoint(_part, _pos));
      return res;
    }

		/// <summary>
		/// Ref-parameter form of GetPoint3D with the same dimension rules. A 2D shape fills only _x
		/// and _y and leaves _z and _m as they were.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
    public override void GetPoint3DEx(
      [In]int _part,
      [In]int _pos,
      ref double _x,
      ref double _y,
      ref double _z,
      ref double _m
    )
    {
      DRAROVEL_Point3D ptg;

      if ( Is3D )
      {
        ptg.X = FPoints.ReadDouble(_pos*Marshal.SizeOf(typeof(DRAROVEL_Point)));
        ptg.Y = FPoints.ReadDouble(_pos*Marshal.SizeOf(typeof(DRAROVEL_Point)) + 8);

        if (    ( FDimension == DRAROVEL_DimensionType.gisDimensionTypeZ )
             || ( FDimension == DRAROVEL_DimensionType.gisDimensionTypeZM ) )
          ptg.Z = FPointsZ.ReadDouble((_pos << 3) );
        else
          ptg.Z = 0.0;

        if   ( FDimension == DRAROVEL_DimensionType.gisDimensionTypeM
            || FDimension == DRAROVEL_DimensionType.gisDimensionTypeZM
             )
          ptg.M = FPointsM.ReadDouble((_pos << 3) );
        else
          ptg.M = 0.0;

        if (     ( ExtentLock < DRAROVEL_Lock.gisLockProjection )
               &&  ( Layer != null )
           )
          Layer.Project3D_Ref( ref ptg );

        _x = ptg.X;
        _y = ptg.Y;
        _z = ptg.Z;
        _m = ptg.M;
      }
      else
        GetPointEx( _part, _pos, ref _x, ref _y );
    }

		[MethodImpl(MethodImplOptions.NoInlining)]
    public override Int32 GetNumPoints()
    {
			// With no FParts buffer allocated yet, the shape reports 0 points.
			if ( FParts != null )
        return FParts.ReadInt32(32);
      else
        return 0;
    }

		[MethodImpl(MethodImplOptions.NoInlining)]
    public override Int32 GetNumParts()
    {
      // Reports one part as soon as FPoints exists, even if it holds no points, and 0 before any
      // storage is allocated.
      if (FPoints != null)
        return 1;
      else
        return 0;
    }

		[MethodImpl(MethodImplOptions.NoInlining)]
    public override Int32 GetPartSize(
			[In]Int32 _part
		) 
		{
      // Every part index maps to the single part, so its size is the total point count.
      return GetNumPoints();
    }

		/// <summary>
		/// Draws each point of the truncated shape as either a symbol or a marker. Nothing is drawn
		/// when the shape is hidden, deleted or empty, has no truncated shape, or resolves to a
		/// size of 0. A zoom of zero or less aborts the draw.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
    public override void Draw(
    )
    {
      double x = 0, y = 0;
      Int32 xx, yy, ii ;
      Int32 xpos, ypos ;
      double hs, vs, zm ;
      DRAROVEL_ParamsMarker prms;
      DRAROVEL_Viewer vwr;
      DRAROVEL_Shape trnc;
      Int32 mrk_size;

      if ( ( IsHidden ) || ( IsDeleted ) || ( IsEmpty ) ) return;

      trnc = getTruncatedShape(0);
      if ( trnc == null ) return;

      vwr = Viewer;

      prms = Params.Marker ;
      if ( GisParams.GetParamSize(this, prms.Size, prms.SizeEx) == 0 ) return;

      zm = vwr.Zoom;
      if ( zm <= 0.0 )
        SysUtils.Abort();

      xpos = vwr.ViewportOffset.X + vwr.PrintShiftPt.X;
      ypos = vwr.ViewportOffset.Y + vwr.PrintShiftPt.Y;

      // Map coordinates become pixels as (x - Extent.XMin - Viewport.X)*zoom + offset, and
      // (Extent.YMax - Viewport.Y - y)*zoom + offset, which flips the Y axis. With XMin 100,
      // Viewport.X 0, zoom 2 and X offset 10, x = 105 gives pixel 20. With YMax 50, Viewport.Y 0
      // and Y offset 0, y = 45 gives pixel 10.
      hs = -vwr.Extent.XMin - vwr.Viewport.X;
      vs =  vwr.Extent.YMax - vwr.Viewport.Y;

      if ( prms.Symbol != null )
      {
        // The symbol is prepared once with the resolved size, colors and rotation, used for every
        // point, and released by Unprepare after the loop.
        prms.Symbol.Prepare(
                    Viewer,
                    GisParams.GetParamSize(this, prms.Size, prms.SizeEx),
                    GisParams.GetParamColor(this, prms.Color, prms.ColorEx),
                    GisParams.GetParamColor(this, prms.OutlineColor, prms.OutlineColorEx),
                    GisParams.GetParamRotate(this, prms.SymbolRotate, prms.SymbolRotateEx),
                    0, DRAROVEL_LabelPositions.gisLabelPositionMiddleCenter , true
        );
        for (ii = 0; ii <= trnc.GetNumPoints() - 1; ii++)
        {
          trnc.GetPointEx( 0, ii, ref x, ref y );
          xx = (int)(Borland.Delphi.Units.System.TruncToInt64((x + hs)*zm) + xpos);
          yy = (int)(Borland.Delphi.Units.System.TruncToInt64((-y + vs)*zm) + ypos);
          prms.Symbol.Draw(xx,yy);

          // For a selected shape a selection marker is also drawn. Its position comes from this
          // shape's point 0 through GetPointEx, not from trnc.
          if ( IsSelected )
          {
            GetPointEx( 0, 0, ref x, ref y );
            xx = (int)(Borland.Delphi.Units.System.TruncToInt64((x + hs)*zm) + xpos);
            yy = (int)(Borland.Delphi.Units.System.TruncToInt64((-y + vs)*zm) + ypos);
            mrk_size = vwr.TwipsToPixels(GisParams.GetParamSize(this, prms.Size, prms.SizeEx));
            drawMarker(mrk_size, Types.Point(xx,yy), true);
          }
        }
        prms.Symbol.Unprepare();
      }
      else
      {
        Bitmap bmp;
        bmp = prms.Bitmap;

        // For hatch patterns or bitmap fills, the brush origin is pinned to the top-left of the
        // projected extent, so the fill pattern moves with the shape. The origin is reduced modulo
        // the bitmap size, or modulo 8 otherwise: an origin x of 21 with a 16-pixel bitmap gives
        // 5.
        if (((int)prms.Pattern >= (int)DRAROVEL_BrushStyle.gisBsHorizontal) || (prms.Bitmap != null))
        {
          DRAROVEL_Extent ext = ProjectedExtent;
          int orgx = (int)((long)System.Math.Round((ext.XMin + hs) * zm) + xpos);
          int orgy = (int)((long)System.Math.Round((-ext.YMax + vs) * zm) + ypos);
          if ((bmp != null) && (bmp.Width * bmp.Height > 0))
            vwr.Canvas.SetBrushOrgEx((orgx % bmp.Width), (orgy % bmp.Height));
          else
            vwr.Canvas.SetBrushOrgEx((orgx % 8), (orgy % 8));
        }
        // Marker size, pen and brush are set once before the loop, so each iteration only computes
        // a position and calls drawMarker.
        mrk_size = vwr.TwipsToPixels(GisParams.GetParamSize(this, prms.Size, prms.SizeEx));
        vwr.Canvas.SetOutlinePen(GisParams.GetParamColor(this, prms.OutlineColor, prms.OutlineColorEx), prms.OutlineStyle,
          prms.OutlineBitmap, prms.OutlinePattern, vwr.TwipsToPixels(prms.OutlineWidth));
        vwr.Canvas.SetFillBrush(GisParams.GetParamColor(this, prms.Color, prms.ColorEx), prms.Bitmap, prms.Pattern);
        for (ii = 0; ii <= trnc.GetNumPoints() - 1; ii++)
        {
          trnc.GetPointEx( 0, ii, ref x, ref y );
          xx = (int)(Borland.Delphi.Units.System.TruncToInt64((x + hs)*zm) + xpos);
          yy = (int)(Borland.Delphi.Units.System.TruncToInt64((-y + vs)*zm) + ypos);
          drawMarker(mrk_size, Types.Point(xx,yy));
        }
      }
      freeTruncatedShape(ref trnc);
    }

		[MethodImpl(MethodImplOptions.NoInlining)]
    public override void DrawEditingPoints(
    )
    {
      // Hidden, deleted or empty shapes are skipped; the vertices are drawn without connecting
      // lines.
      if ( ( IsHidden ) || ( IsDeleted ) || ( IsEmpty ) ) return;
      drawEditingPointsWithoutLines() ;
    }

		[MethodImpl(MethodImplOptions.NoInlining)]
    public override void DrawEditingPointsEx(
    )
    {
      if ( ( IsHidden ) || ( IsDeleted ) || ( IsEmpty ) ) return;
      drawEditingPointsWithLinesEx();
    }

		/// <summary>
		/// Returns the distance to the nearest point, found by a linear scan; _part is ignored.
		/// _proj receives that nearest point, the first one on ties. An empty shape returns the
		/// 1.7e+308 start value and sets _proj to _ptg itself.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
    public override double Distance2Part(
      [In]DRAROVEL_Point _ptg,
      [In]double _prec,
      [In]Int32 _part,
      ref DRAROVEL_Point _proj
    )
    {
      double d2p;
      Int32 ii;
      double tmp;
      DRAROVEL_Point proj;

      proj = _ptg;
      d2p = 1.7e+308;
      for (ii = 0; ii <= GetPartSize(0) - 1; ii++)
      {
        tmp = GisDefs.GisPoint2Point(_ptg, GetPoint(0, ii));
        if (tmp < d2p)
        {
          d2p = tmp;
          proj = GetPoint(0, ii);
        }
      }
      _proj = proj;
      return d2p;
    }

		[MethodImpl(MethodImplOptions.NoInlining)]
    public override DRAROVEL_Point Centroid(
    )
    {
      // The centroid is the center of the projected bounding box, not the mean of the points.
      // Points (0,0), (0,2) and (10,0) give (5,1), while their mean is about (3.33,0.67).
      return GisDefs.GisCenterPoint(ProjectedExtent);
    }

		/// <summary>
		/// Full needs every point within _range of _center, Partial needs at least one, and
		/// Centroid tests the bounding-box centroid. A distance equal to _range counts as inside.
		/// Empty shapes and unlisted types give false.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
    public override Boolean IsInsideCircle(
      [In]DRAROVEL_Point _center,
      [In]double _range,
      [In]DRAROVEL_InsideType _itype
    )
    {
      Int32 ii;
      Boolean res;
      DRAROVEL_Point ptg;

      if ( IsEmpty ) 
      {
        res = false;
        return res;
      }   

      res = true;
      switch ( _itype )
      {
        case DRAROVEL_InsideType.gisInsideTypeFull:
          for (ii = 0; ii <= GetPartSize(0) - 1; ii++)
          {
            ptg = GetPoint(0, ii);
            if (GisDefs.GisPoint2Point(_center, ptg) > _range)
            {
              res = false;
              break;
            }
          }
          break;

        case DRAROVEL_InsideType.gisInsideTypePartial:
          res = false;
          for (ii = 0; ii <= GetPartSize(0) - 1; ii++)
          {
            ptg = GetPoint(0, ii);
            if (GisDefs.GisPoint2Point(_center, ptg) <= _range)
            {
              res = true;
              break;
            }
          }
          break;

        case DRAROVEL_InsideType.gisInsideTypeCentroid:
          if (GisDefs.GisPoint2Point(_center, Centroid()) <= _range)
            res = true;
          else
            res = false;
          break;

        default:
          res = false;
          break;
      }
      return res;
    }

		/// <summary>
		/// Delegates to DRAROVEL_Topology.Relate with a relation string chosen by _itype. In the
		/// centroid case, a temporary point shape on the polygon's layer carries Centroid() and is
		/// freed after the test. The topology object is freed in the finally block. Null or empty
		/// inputs give false.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
    public override Boolean IsInsidePolygon(
      [In]DRAROVEL_ShapePolygon _shape,
      [In]DRAROVEL_InsideType _itype
    )
    {
      Boolean res;
      DRAROVEL_Topology top;
      DRAROVEL_Shape tmpShp = null;

      if ((_shape == null) || IsEmpty || _shape.IsEmpty)
      {
        res = false;
        return res;
      }

      top = new DRAROVEL_Topology();
      try 
      {
        switch ( _itype )
        {
          case DRAROVEL_InsideType.gisInsideTypeFull:   res = top.Relate(this, _shape, ResourceStrings.ResolveString(55504)); break;
          case DRAROVEL_InsideType.gisInsideTypePartial: res = top.Relate(this, _shape, ResourceStrings.ResolveString(55514)); break;
          case DRAROVEL_InsideType.gisInsideTypeCentroid:
            tmpShp = new DRAROVEL_ShapePoint(null,null,false,0,_shape.Layer);
            tmpShp.AddPart();
            tmpShp.AddPoint(Centroid());
            res = top.Relate(tmpShp, _shape, ResourceStrings.ResolveString(55520));
            object shpObj = tmpShp;
            GisDefs.FreeObject(ref shpObj);
            tmpShp = shpObj as DRAROVEL_Shape;
            break;
          default:
            res = false;
            break;
        }
      }
      finally 
      {
        object topObj = top;
        GisDefs.FreeObject(ref topObj);
        top = topObj as DRAROVEL_Topology;
      }
      return res;
    }

		/// <summary>
		/// Tests whether any point of this shape touches _shape, by shape type. For arcs a point
		/// must be at a distance of exactly 0.0. A Point delegates to that shape's own test with
		/// this as the argument. A multipoint compares every pair with GisIsSamePoint, and a
		/// polygon needs any point inside it. Other types and null or empty inputs give false.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
    public override Boolean IsCommonPoint(
      [In]DRAROVEL_Shape _shape
    )
    {
      Int32 ww;
      Int32 pp;
      Int32 aa;
      Int32 bb;
      Boolean res;
      DRAROVEL_ShapeType tmp;

      if ((_shape == null) || IsEmpty || _shape.IsEmpty)
      {
        res = false;
        return res;
      }
      else
        res = false;

      tmp = _shape.ShapeType;
      switch (tmp)
      {
        case DRAROVEL_ShapeType.gisShapeTypeArc:
          for (aa = 0, ww = GetPartSize(0); aa <= ww - 1; aa++)
          {
            if (_shape.Distance(GetPoint(0, aa), 0.0) == 0.0 )
            {
              res = true;
              break;
            }
          }
          break;

        case DRAROVEL_ShapeType.gisShapeTypePoint:
          res = _shape.IsCommonPoint( this );
          break;

        case DRAROVEL_ShapeType.gisShapeTypeMultiPoint:
          // Compares every pair of points and returns at the first match, so the cost is the
          // product of the sizes: 100 by 200 points means up to 20,000 comparisons.
          for (pp = 0, bb = _shape.GetPartSize(0); pp <= bb - 1; pp++)
            for (aa = 0, ww = GetPartSize(0); aa <= ww - 1; aa++)
              if (GisDefs.GisIsSamePoint(_shape.GetPoint(0, pp), GetPoint(0, aa)))
              {
                res = true;
                return res;
              }
          break;

        case DRAROVEL_ShapeType.gisShapeTypePolygon:
          for (aa = 0, ww = GetPartSize(0); aa <= ww - 1; aa++)
            if (GisLayerVector.GisIsPointInsidePolygon(GetPoint(0, aa), _shape as DRAROVEL_ShapePolygon))
            {
              res = true;
              break;
            }
          break;

        default:
          res = false;
          break;
      }
      return res;
    }

		[MethodImpl(MethodImplOptions.NoInlining)]
    public override String ExportToWKT(
    )
    {
      // All six exports pass this shape to the matching GisGeometryFactory multipoint routine; the
      // ref variants fill the caller's object instead of returning a string.
      return GisGeometryFactory.GisExportMultiPointToWKT(this);
    }

		[MethodImpl(MethodImplOptions.NoInlining)]
    public override String ExportToGML(
    )
    {
      return GisGeometryFactory.GisExportMultiPointToGML(this);
    }

		[MethodImpl(MethodImplOptions.NoInlining)]
    public override void ExportToWKB(
      ref Object _wkb
    )
    {
      GisGeometryFactory.GisExportMultiPointToWKB(this, ref _wkb);
    }

		[MethodImpl(MethodImplOptions.NoInlining)]
    public override void ExportToGDO(
      ref Object _gdo
    )
    {
      GisGeometryFactory.GisExportMultiPointToGDO(this, ref _gdo);
    }

		[MethodImpl(MethodImplOptions.NoInlining)]
    public override void ExportToVAR(
      ref Object _var
    )
    {
      GisGeometryFactory.GisExportMultiPointToVAR(this, ref _var);
    }

		[MethodImpl(MethodImplOptions.NoInlining)]
    public override String ExportToJSON(
    )
    {
      return GisGeometryFactory.GisExportMultiPointToJSON(this);
    }
 		#endregion Public
  }
}
