/*
 * Holds the viewer's device-dependent geometry and paint bookkeeping: pixel clip rectangles per
 * output device, visible and tile extents in map units, zoom from a requested extent, point
 * rotation about a rotation point, coordinate-system switching with reprojection of the visible
 * extent, deferred painting while locked, and saving and restoring of drawing state. Device, and
 * for the ghost and transparent devices DeviceOld, decide which canvas or target size supplies the
 * clip rectangle that getVisibleExtentEx and getTileExtent map to world coordinates.
 * setRotationAngle caches the sines and cosines that RotatePoint3D and UnrotatePoint3D use for
 * every point. CaptureState produces the object that RestoreState consumes and frees; RestoreState
 * runs between Lock and EndDeferredPaint.
 */
namespace LorlaRel.NDK
{
  using System;
  using System.Drawing;
  using System.Runtime.InteropServices;

  using LorlaRel.NDK.Units;

  using TRect = Borland.Vcl.TRect;
  using TBitmap = Borland.Vcl.TBitmap;

/// <summary>
///   Viewer component. 
/// </summary>
public partial class DRAROVEL_Viewer : DRAROVEL_BaseControl, System.IDisposable {

/// <summary>
/// Returns a pixel rectangle for the active Device. _state matters only for the DC device, where
/// true offsets the rectangle by printShift. An unknown device, or one with no case here, returns
/// the default empty rectangle.
/// </summary>
protected internal virtual System.Drawing.Rectangle getClipRect(
  [In] bool _state
) { 
  bool emulated ;
  System.Drawing.Rectangle result = default( System.Drawing.Rectangle ) ;
  switch( Device ) {
    case DRAROVEL_Device.gisDeviceUnknown: 
      
    break ;
    case DRAROVEL_Device.gisDeviceWindow: 
      emulated = false ;
      // With no graphics behind Canvas, one from CreateGraphics is attached so ClipRect can be
      // read; the finally block detaches it again, but only when it was attached here.
      if( Canvas.Canvas == null ) {
          Canvas.AssignCanvas(
            this.CreateGraphics(),
            this.ClientRectangle
          ) ;
          emulated = true ;
      }
      try {
          result = Canvas.ClipRect ;
      } finally {
        if( emulated ) {
          Canvas.AssignCanvas( null, this.ClientRectangle ) ;
        }
      }
    break ;
    case DRAROVEL_Device.gisDeviceDC: 
      // With printSize (800,600) and printShift (100,50), true gives the rectangle from 100,50 to
      // 900,650 and false gives 0,0 to 800,600.
      if( _state ) {
        result = GisDefs.ConvertRect(
          0 + printShift.X,
          0 + printShift.Y,
          printSize.X + printShift.X,
          printSize.Y + printShift.Y
        ) ;
      }
      else {

      result = GisDefs.ConvertRect(
          0,
          0,
          printSize.X,
          printSize.Y
        ) ;
      }
      
    break ;
    case DRAROVEL_Device.gisDeviceBitmap: 
      result = GisDefs.ConvertRect(
        0, 
        0, 
        BitmapCanvas.Width,
        BitmapCanvas.Height
      ) ;
    break ;
    // For the ghost device the previous device decides: DC and BigImage read GhostCanvas, and
    // every other value reads Canvas.ClipRect whichever way the incremental-paint test goes.
    // HasOverlappingWindow is only called when not in incremental paint and FullPaint is off.
    case DRAROVEL_Device.gisDeviceGhost: 
      switch( DeviceOld ) {
        case DRAROVEL_Device.gisDeviceDC: 
          result = GhostCanvas.ClipRect ;
        break ;
        case DRAROVEL_Device.gisDeviceBigImage: 
          result = GhostCanvas.ClipRect ;
        break ;
        case DRAROVEL_Device.gisDeviceUnknown:
        case DRAROVEL_Device.gisDeviceWindow:
        case DRAROVEL_Device.gisDeviceBitmap:
        case DRAROVEL_Device.gisDeviceMetafile:
        case DRAROVEL_Device.gisDeviceGhost:
        case DRAROVEL_Device.gisDeviceGhostLabel:
        case DRAROVEL_Device.gisDeviceGhostChart:
        case DRAROVEL_Device.gisDeviceTransparent:
        default:
          if( (InIncrementalPaint || 
               (!FullPaint && 
                !HasOverlappingWindow( this, this.Handle )
               )
              )
            )
          {
            result = Canvas.ClipRect ;
          }
          else {
            result = Canvas.ClipRect ;
          }
        break ;
      }
    break ;
    case DRAROVEL_Device.gisDeviceGhostLabel: 
      result = Canvas.ClipRect ;
    break ;
    case DRAROVEL_Device.gisDeviceGhostChart: 
      result = Canvas.ClipRect ;
    break ;
    case DRAROVEL_Device.gisDeviceTransparent: 
      // DC and BigImage read GhostCanvas. A window that became transparent reads GhostCanvas only
      // if it was a ghost before that; every other case reads Canvas.
      switch( DeviceOld ) {
        case DRAROVEL_Device.gisDeviceDC : 
          result = GhostCanvas.ClipRect ;
        break ;
        case DRAROVEL_Device.gisDeviceBigImage :
          result = GhostCanvas.ClipRect ;
        break ;
        case DRAROVEL_Device.gisDeviceWindow :
          switch( PreTransparentDevice ) {
            case DRAROVEL_Device.gisDeviceGhost :
              result = GhostCanvas.ClipRect ;
            break ;
            default :
              result = Canvas.ClipRect ;
            break ;
          }
        break ;
        default :
          result = Canvas.ClipRect ;
        break ;
      }
    break ;
    // BigImage and metafile targets clip to their full size, starting at the origin.
    case DRAROVEL_Device.gisDeviceBigImage: 
      result = GisDefs.ConvertRect(
        0, 
        0, 
        BigImage.Width,
        BigImage.Height
      ) ;
    break ;
    case DRAROVEL_Device.gisDeviceMetafile: 
      result = GisDefs.ConvertRect(
        0, 
        0, 
        Metafile2.Width,
        Metafile2.Height
      ) ;
    break ;
  }

  return result ;
}

protected internal virtual void setIncrementalPaint(
  [In] bool _value
) {
  // Turning incremental paint on also turns FullPaint on, the counterpart of setFullPaint clearing
  // IncrementalPaint when full paint is turned off.
  if( _value ) FullPaint = true ;
  IncrementalPaintFlag = _value ;
}


protected internal virtual void setFullPaint(
  [In] bool _value
) {
  if( !_value ) IncrementalPaint = false ;
  FullPaintFlag = _value ;
}

protected internal virtual void setBackColor(
  [In] System.Drawing.Color _value
) {
  // During destruction nothing is touched.
  if( uponDestroy ) return ;
  // For window, ghost, transparent and BigImage devices the control's BackColor is set on every
  // call, even when the value is unchanged. BackColorValue and Update run only on a real change,
  // for every device.
  switch( Device ) {
    case DRAROVEL_Device.gisDeviceWindow   :
      ((System.Windows.Forms.Control)this).BackColor       = _value ;
    break ;
    case DRAROVEL_Device.gisDeviceGhost       :  
    case DRAROVEL_Device.gisDeviceTransparent :
      ((System.Windows.Forms.Control)this).BackColor       = _value ;
    break ;
    case DRAROVEL_Device.gisDeviceBigImage :
      ((System.Windows.Forms.Control)this).BackColor       = _value ;
    break ;
  }
  if( _value == BackColorValue ) return ;
  BackColorValue = _value ;
  Update() ;
}

protected internal virtual bool getRestrictedDrag() {
  // Drag restriction applies only when neither the current nor the previous device is DC.
  return RestrictDrag &&
         (Device != DRAROVEL_Device.gisDeviceDC) &&
         (DeviceOld != DRAROVEL_Device.gisDeviceDC) ;
}

protected internal virtual DRAROVEL_Extent getBigExtent(
) { 
  DRAROVEL_Extent result ;
  result = ComputeBigExtent(
    ZoomScale
  ) ;

  return result ;
}

protected internal virtual void setBigExtentMargin(
  [In] int _value
) {
  // Clamps the margin to -50..50, so 70 is stored as 50 and -80 as -50.
  if (_value < -50) {
BigExtentMarginValue = -50;
} else if (_value > 50) {
BigExtentMarginValue = 50;
} else {
BigExtentMarginValue = _value;
}
}

protected internal virtual void setRestrictedExtent(
  [In] DRAROVEL_Extent _value
) {
  // do not push more that this safe values otherwise results can be strange
  RestrictedExtentValue.XMin = _value.XMin - ( 1.0 / Zoom ) ;
  // Each side is widened by 1/Zoom; with Zoom 4 the extent grows by 0.25 on every side before
  // RecalcExtent runs.
  RestrictedExtentValue.XMax = _value.XMax + ( 1.0 / Zoom ) ;
  RestrictedExtentValue.YMin = _value.YMin - ( 1.0 / Zoom ) ;
  RestrictedExtentValue.YMax = _value.YMax + ( 1.0 / Zoom ) ;
  RecalcExtent();
}

protected internal virtual void setRotationAngle(
  [In] double _value
) {
  RotationAngleValue = _value ;

  // Rotation uses the negated angle and unrotation uses the angle itself. Caching both pairs keeps
  // trigonometry out of the per-point calls. The Delphi Sin and Cos take radians.
  rotateSin = Borland.Delphi.Units.System.Sin( -RotationAngleValue ) ;
      rotateCos = Borland.Delphi.Units.System.Cos( -RotationAngleValue ) ;
      unrotateSin = Borland.Delphi.Units.System.Sin( RotationAngleValue ) ;
      unrotateCos = Borland.Delphi.Units.System.Cos( RotationAngleValue ) ;
      RecalcExtent(
      ) ;
}

protected internal virtual void setRotationPoint(
  [In] DRAROVEL_Point _value
) {
  DRAROVEL_Point ptr, ptro, ptrc;
  // The new point arrives in rotated coordinates and is unrotated before it is stored. ptro must
  // be computed while the old rotation point is still in place.
  ptr = UnrotatedPoint2( _value );
  ptro = RotatedPoint2( CenterPtg );
  RotationPoint2 = ptr ;
  
      // restore CenterPtg 
      ptrc = RotatedPoint2(
        CenterPtg
      ) ;
      // The viewport moves by the shift of CenterPtg's rotated position between the old and new
      // rotation point, so the centre stays where it was on screen; X takes new minus old and Y
      // takes old minus new.
      double x = ptrc.X - ptro.X + Viewport.X;
      double y = ptro.Y - ptrc.Y + Viewport.Y;
      SetViewport(ref x, ref y);
      
      // Reassigning the current angle runs the angle assignment path again after the rotation
      // point and viewport have changed.
      RotationAngle = RotationAngle ;
}

protected internal virtual DRAROVEL_Extent getVisibleExtentEx(
) { 
  DRAROVEL_Extent result ;
  // A viewer with no world returns a zero extent.
  if( GisDefs.GisIsNoWorld(
      Extent
    )
  ) {
    result = GisDefs.GisExtent(
      0, 0, 0, 0
    ) ;
  }
  else {
    // For printing, label or chart ghosts, or a previous DC or BigImage device, the clip rectangle
    // shifted by printShift is mapped; otherwise the full client area is.
    if (
      (Device == DRAROVEL_Device.gisDeviceDC       ) ||
      (Device == DRAROVEL_Device.gisDeviceGhostLabel) ||
      (Device == DRAROVEL_Device.gisDeviceGhostChart) ||
      (DeviceOld == DRAROVEL_Device.gisDeviceDC    ) ||
      (DeviceOld == DRAROVEL_Device.gisDeviceBigImage)
    ) {
      result = ScreenToMapRect(
        getClipRect( true )
      ) ;
    }
    else {
      result = ScreenToMapRect(
        GisDefs.ConvertRect(
          0,
          0,
          ClientWidth,
          ClientHeight
        )
      ) ;
    }
  }
  return result ;
}

protected internal virtual DRAROVEL_Extent getVisibleExtent(
) { 
  DRAROVEL_Extent result ;

  // While painting, the extent fixed for that paint is returned instead of being recomputed from
  // the device.
  if (InPaint) {
    result = fullDrawExtent;
  }
  else {
    result = getVisibleExtentEx();
  }

  return result ;
}

protected internal virtual void setVisibleExtent(
  [In] DRAROVEL_Extent _value
) {
  // The request is ignored when the viewer is empty, when it has no common area with Extent, or
  // when it is itself empty.
  if (IsEmpty) {
    return;
  }
  if (!GisDefs.GisIsCommonExtent(_value, Extent)) {
    return;
  }

  if (GisDefs.GisIsEmptyExtent(_value))
  {
    return;
  }

  DRAROVEL_Extent ext = _value ;
  CenterPtg = GisDefs.GisCenterPoint( ext ) ;
  double w = System.Math.Abs( ext.XMax - ext.XMin );
  double h = System.Math.Abs( ext.YMax - ext.YMin );
  double z1 = 0;
  double z2 = 0;
  double zm ;

  // Each factor is pixels per map unit along one axis. With a client area of 800x600 and an extent
  // 400 wide and 100 high, z1 is 2 and z2 is 6. The smaller value, 2, is taken so the whole extent
  // fits.
  if( w > 0 ) z1 = ClientWidth / w ;
  if( h > 0 ) z2 = ClientHeight / h ;
  
  // A zero height uses the width factor alone and a zero width uses the height factor. If both are
  // zero, zm stays 0, ZoomScale is left alone and only the centre moves.
  if (h == 0 ) 
  {
    zm = z1; 
  }
  else if (w == 0)
  {
    zm = z2;
  }
  else
  {
    if ( z1 < z2 ) zm = z1; 
    else zm = z2;
  }

  if ( zm > 0 ) ZoomScale = zm ;
  Reposition() ;
}

protected internal virtual DRAROVEL_Extent getTileExtent(
) { 
  DRAROVEL_Extent result ;
  if( GisDefs.GisIsNoWorld(
      Extent
    )
  ) {
    result = GisDefs.GisExtent(
      0, 0, 0, 0
    ) ;
  }
  else {
    if (
      (Device == DRAROVEL_Device.gisDeviceDC       ) ||
      (Device == DRAROVEL_Device.gisDeviceGhostLabel) ||
      (Device == DRAROVEL_Device.gisDeviceGhostChart) ||
      (DeviceOld == DRAROVEL_Device.gisDeviceDC    ) ||
      (DeviceOld == DRAROVEL_Device.gisDeviceBigImage)
    ) {
      // Same as getVisibleExtentEx except that the clip rectangle is taken without printShift.
      result = ScreenToMapRect(
        getClipRect( false )
      ) ;
    }
    else {
      result = ScreenToMapRect(
        GisDefs.ConvertRect(
          0,
          0,
          ClientWidth,
          ClientHeight
        )
      ) ;
    }
  }
  return result ;
}

protected internal virtual void setCS(
  [In] DRAROVEL_CSCoordinateSystem _value
) {
  DRAROVEL_CSCoordinateSystem oldCs ;
  DRAROVEL_Extent visExt ;

  // A null value on an unknown system, or a system with the same EPSG code, changes nothing. A
  // null value otherwise installs the unknown system.
  if ((_value == null) && (this.CS is DRAROVEL_CSUnknownCoordinateSystem)) return;
  if ((_value != null) && (CS.EPSG == _value.EPSG)) return;

      oldCs = CS ;
      // The visible extent is read before the switch so it can be reprojected from the old system.
      visExt = VisibleExtent ;
      
      if( _value != null ) viewerCS = _value ;
      else            viewerCS = GisCsSystems.CSUnknownCoordinateSystem();
      

      RecalcExtent(
      ) ;

      // Reprojection needs positive EPSG codes on both systems and a non-zero visible extent;
      // otherwise the view resets to the full extent.
      if (
        (oldCs.EPSG > 0) &&
        (CS.EPSG > 0) &&
        !GisDefs.GisIsSameExtent(visExt, GisDefs.GisExtent(0,0,0,0))
      )
      {
        VisibleExtent = CS.ExtentFromCS(oldCs, visExt);
        if ( CS.Error > 0 )
        {
          // On a reprojection error, the old system is put back through setCS itself before the
          // exception is raised.
          setCS(oldCs);
          throw new EGIS_Exception(
                   GisResource.GIS_RS_ERR_PRJ_INCOMPATIBLE_CS, "", 0
                 );
        }
      }
      else
      {
        FullExtent();
      }

      if( oldCs.EPSG != CS.EPSG ) CoordinateSystemChanged = true ;
}

protected internal virtual void setSelectionPattern(
  [In] System.Drawing.Bitmap _value
) {
  // The previous pattern is freed before being replaced.
  if( SelectionPatternBitmap != null ) {
    Object tmp = SelectionPatternBitmap ;
    GisDefs.FreeObject(ref tmp) ;
    SelectionPatternBitmap = tmp as System.Drawing.Bitmap ;
  }
      if( _value != null ) {
        // A new Bitmap is built from the value, so the caller keeps its own bitmap.
        SelectionPatternBitmap = new System.Drawing.Bitmap(_value) ;
      }
      else {
        SelectionPatternBitmap = null ;
      }
}

protected internal virtual void setSelectionTransparency(
  [In] int _value
) {
  // Clamps to 0..100, so 150 becomes 100 and -5 becomes 0.
  SelectionTransparencyValue = System.Math.Min( System.Math.Max(0, _value),
                                            100 ) ;
}

protected internal virtual void setEditor(
  [In] DRAROVEL_Editor _value
) {
  // The existing editor receives the value through Assign instead of being replaced.
  Editor2.Assign( _value ) ;
}

protected internal virtual void setPrinterTileSize(
  [In] int _value
) {
  // Clamps the tile size to 128..8192 pixels.
  if (_value < 128) {
PrinterTileSize2 = 128;
} else if (_value > 8192) {
PrinterTileSize2 = 8192;
} else {
PrinterTileSize2 = _value;
}
}

protected internal virtual void setPrintTitleFont(
  [In] System.Drawing.Font _value
) {
  // The old font is freed, and a new Font is built from the value's family, size, style, unit,
  // character set and vertical flag. The value must be non-null and stays owned by the caller.
  if( PrintTitleFont2 != null ) {
    Object tmp = PrintTitleFont2;
    GisDefs.FreeObject(ref tmp) ;
    PrintTitleFont2 = tmp as System.Drawing.Font;
  }
      PrintTitleFont2 = new System.Drawing.Font(
        _value.FontFamily,
        _value.Size,
        _value.Style,
        _value.Unit,
        _value.GdiCharSet,
        _value.GdiVerticalFont
      );

}

protected internal virtual void setPrintSubtitleFont(
  [In] System.Drawing.Font _value
) {
  // Same replacement as the title font, for the subtitle.
  if( PrintSubtitleFont2 != null ) {
    Object tmp = PrintSubtitleFont2 ;
    GisDefs.FreeObject(ref tmp) ;
    PrintSubtitleFont2 = tmp as System.Drawing.Font;
  }
      PrintSubtitleFont2 = new System.Drawing.Font(
        _value.FontFamily,
        _value.Size,
        _value.Style,
        _value.Unit,
        _value.GdiCharSet,
        _value.GdiVerticalFont
      );

}

protected internal virtual void setPrintFooterFont(
  [In] System.Drawing.Font _value
) {
  // Same replacement as the title font, for the footer.
  if( PrintFooterFont2 != null ) {
    Object tmp = PrintFooterFont2;
    GisDefs.FreeObject(ref tmp) ;
    PrintFooterFont2 = tmp as System.Drawing.Font;
  }
      PrintFooterFont2 = new System.Drawing.Font(
        _value.FontFamily,
        _value.Size,
        _value.Style,
        _value.Unit,
        _value.GdiCharSet,
        _value.GdiVerticalFont
      );

}

internal void DeferPaint(
  [In] DRAROVEL_Extent _extent,
  [In] bool _state
) {
  // Requests made while unlocked are dropped. The first deferred request stores its extent and
  // state. Later ones widen the saved extent with GisMaxExtent and OR their states together.
  if ( IsLocked ) {
    if ( !DeferredState.CachedPaintState ) {
      DeferredState.SavedExtent       = _extent ;
      DeferredState.OldCachedPaintState = _state ;
    }
    else {
      DeferredState.SavedExtent       = GisDefs.GisMaxExtent(DeferredState.SavedExtent, _extent);
      DeferredState.OldCachedPaintState = DeferredState.OldCachedPaintState  || _state;
    }
    
    DeferredState.CachedPaintState  = true;
  }

}

internal void EndDeferredPaint(
) {
  // PaintCount never drops below zero. Reaching zero clears the cached flag, so the next
  // DeferPaint starts a fresh saved extent.
  DeferredState.PaintCount = System.Math.Max( DeferredState.PaintCount - 1, 0 ) ;
  if (DeferredState.PaintCount == 0) {
DeferredState.CachedPaintState = false;
}
}

internal object CaptureState(
) {
  // Captures the device, its canvas, the visible extent, the font's pixels per inch, printShift
  // and the centre point.
  ObjectInterop.DelphiObject gisState = new ObjectInterop.DelphiObject(); 

  gisState.device    = Device; 
  gisState.canvas = ActiveDeviceCanvas;
  gisState.extent  = VisibleExtent; 
  gisState.dimension = Canvas.Font.PixelsPerInch ; 
  gisState.offset = printShift; 
  gisState.point = CenterPtg; 

  // backup bitmap contents
  TBitmap mfContents = GhostCanvas.GetBitmap();
  // The ghost bitmap is copied into a new TBitmap so later drawing cannot change the saved copy.
  // The borrowed bitmap is released in finally, even if copying fails.
  try {
    if (mfContents != null) {
      gisState.bitmap = new TBitmap() ;
      gisState.bitmap.Assign(mfContents);
    }
    else gisState.bitmap = null; 
  } finally {
    GhostCanvas.ReleaseBitmap(mfContents); 
  }

  return gisState ;
}

internal void RestoreState(
  ref object _state
) {
  object bitmap;
  
  // Locking first makes the property assignments below defer their paints; EndDeferredPaint always
  // runs, even for a null state.
  Lock();
  try {
    if (_state != null)
    {
    ObjectInterop.DelphiObject ostate = _state as ObjectInterop.DelphiObject;
    
    Device                        = ostate.device;
    ActiveDeviceCanvas                = ostate.canvas;
    Canvas.Font.PixelsPerInch       = ostate.dimension; 
    VisibleExtent                   = ostate.extent; 
    printShift                    = ostate.offset;
    // CenterPtg is set after VisibleExtent because that assignment moves the centre to the
    // extent's middle.
    CenterPtg                    = ostate.point; 

    LabelsReg.Reset();
    // restore bitmap contents
    if (ostate.bitmap != null)  
      { GhostCanvas.GetBitmap().Assign(ostate.bitmap);
        bitmap = ostate.bitmap;
        GisDefs.FreeObject(ref bitmap) ;
        ostate.bitmap = bitmap as TBitmap;
      }
    else GhostCanvas.GetBitmap()?.Assign(null); 
    
    // The state object is freed here, so one captured state can be restored only once.
    GisDefs.FreeObject(ref _state) ;
    }
  } finally {
    EndDeferredPaint();
  }
}

internal string MakeUniqueName(
  [In] string _name
) {
  int t;
  t = 0 ;
  String rt = _name ;
  // Loops while Get finds an object with the candidate name. The first round appends number 1 to
  // the plain name. Each later round cuts from the end a suffix as long as the resource 31544 text
  // for the current count, then appends the next number. This relies on that text being as long as
  // the suffix added in the round before.
  while( Get( rt ) != null ) {
    String stext ;
    if( t > 0 ) {
      String sfx = Borland.Vcl.Units.SysUtils.Format(
                     global::Strings.ResourceStrings.ResolveString( 31544 ),
                     new System.Object[] { t }
                   ) ;
      stext = Borland.Delphi.Units.System.CopyStringPart(
                rt, 1, ( rt == null ? 0 : rt.Length ) - ( sfx == null ? 0 : sfx.Length )
              ) ; 
    }
    else {
      stext = rt ;
    }
    rt = Borland.Vcl.Units.SysUtils.Format(
                         global::Strings.ResourceStrings.ResolveString( 31558 ),
                         new System.Object[] {stext, t + 1}) ;
    ++t;
  }

  return rt ;
}

internal void ResetExtents(
) { 
  // Only has an effect while locked: it defers a paint over the no-world extent and forgets the
  // last ghost extent.
  DeferPaint(
    GisDefs.GisNoWorld(),
    true
  );

  oldGhostExtent = GisDefs.GisNoWorld();
}

internal void RotatePoint3D(
  ref DRAROVEL_Point3D _ptg
) {
  DRAROVEL_Point3D ptr ;
  
  // At angle zero the point is returned unchanged. A copy is kept because X is overwritten before
  // Y is computed from the old X. With angle pi/2 about the origin, rotateSin is -1 and rotateCos
  // is 0, so (1,0) becomes (0,-1). Z and M are untouched.
  if( RotationAngle != 0f ) {
    ptr = _ptg ;
    _ptg.X = (ptr.X - RotationPoint2.X) * rotateCos -
           (ptr.Y - RotationPoint2.Y) * rotateSin +
           RotationPoint2.X ;
      _ptg.Y = (ptr.X - RotationPoint2.X) * rotateSin +
           (ptr.Y - RotationPoint2.Y) * rotateCos +
           RotationPoint2.Y ;
  }
}

internal void UnrotatePoint3D(
  ref DRAROVEL_Point3D _ptg
) {
  DRAROVEL_Point3D ptr ;
  
  // Applies the opposite rotation with the positive-angle cache. With angle pi/2 and the origin as
  // the rotation point, (0,-1) goes back to (1,0).
  if( RotationAngle != 0f ) {
    ptr = _ptg ;
    _ptg.X = (ptr.X - RotationPoint2.X) * unrotateCos -
           (ptr.Y - RotationPoint2.Y) * unrotateSin +
           RotationPoint2.X ;
      _ptg.Y = (ptr.X - RotationPoint2.X) * unrotateSin +
           (ptr.Y - RotationPoint2.Y) * unrotateCos +
           RotationPoint2.Y ;
  }
}

internal DRAROVEL_Point RotatedPoint2(
  [In] DRAROVEL_Point _ptg
) {
  DRAROVEL_Point result ;
  DRAROVEL_Point3D ptr3 ;

  // The 2D point is lifted to 3D with Z and M at zero so the shared rotation code can be used, and
  // only X and Y are returned.
  ptr3.X = _ptg.X;
  ptr3.Y = _ptg.Y;
  ptr3.Z = 0;
  ptr3.M = 0;
  RotatePoint3D(
    ref ptr3
  ) ;

      result.X = ptr3.X;
      result.Y = ptr3.Y;

  return result ;
}

internal DRAROVEL_Point3D RotatedPoint3D2(
  [In] DRAROVEL_Point3D _ptg
) {
  DRAROVEL_Point3D result ;
  DRAROVEL_Point3D ptr ;

  ptr = _ptg ;
      RotatePoint3D(
        ref ptr
      ) ;
      result = ptr ;

  return result ;
}

internal DRAROVEL_Point UnrotatedPoint2(
  [In] DRAROVEL_Point _ptg
) {
  DRAROVEL_Point result ;
  DRAROVEL_Point3D ptr ;

  ptr.X = _ptg.X; ptr.Y=_ptg.Y; ptr.Z=0; ptr.M=0;
  UnrotatePoint3D(
    ref ptr
  ) ;

  result.X = ptr.X;
  result.Y = ptr.Y;

  return result ;
}

internal DRAROVEL_Point3D UnrotatedPoint3D2(
  [In] DRAROVEL_Point3D _ptg
) {
  DRAROVEL_Point3D result ;
  DRAROVEL_Point3D ptr ;

  ptr = _ptg ;
      UnrotatePoint3D(
        ref ptr
      ) ;
      result = ptr ;

  return result ;
}

internal DRAROVEL_Extent ComputeBigExtent(
  [In] double _zoom
) {
  DRAROVEL_Extent result ;
  double e;

      result = Extent ;
      // A negative margin pads by a share of the client size in pixels, turned into map units with
      // _zoom. For margin -20, zoom 2 and width 800, e is 0.05 and XMin drops by 40.
      if( BigExtentMargin < 0 ) {
        e = ( ( System.Math.Abs ( BigExtentMargin ) * 1.0 ) / 100 ) / 2.0 / _zoom ;
        result.XMin = result.XMin - ( (      ClientWidth ) * e ) ;
        result.XMax = result.XMax + ( (      ClientWidth ) * e ) ;
        result.YMin = result.YMin - ( (      ClientHeight) * e ) ;
        result.YMax = result.YMax + ( (      ClientHeight) * e ) ;
      }
      else if( BigExtentMargin > 0 ) {
      e = ( ( System.Math.Abs ( BigExtentMargin ) *  1.0 ) / 100 ) / 2.0;
      result.XMin = result.XMin - ( (result.XMax - result.XMin) * e ) ;
      result.XMax = result.XMax + ( (result.XMax - result.XMin) * e ) ;
      result.YMin = result.YMin - ( (result.YMax - result.YMin) * e ) ;
      result.YMax = result.YMax + ( (result.YMax - result.YMin) * e ) ;
      }
  return result ;
}

internal virtual int getBusyState(
) { 
  int result ;
  // The busy state is the integer stored with the last entry of BusyStates, or 0 when there are
  // none.
  if (BusyStates.Count > 0)
    result = ( int )BusyStates.get_Objects( BusyStates.Count - 1 ) ;
  else 
    result = 0;

  return result ;
}

  protected internal void stretchDrawOnCanvasOld(
    [In] TRect _rect
  ) {
    bool emulated ;
    TBitmap drawBitmap ;
    // The image is composed off-screen in three steps: the ghost bitmap is copied, the clip area
    // is filled with the back colour, and the ghost image is stretched into _rect. The result is
    // then drawn at 0,0 on the window canvas.
    TBitmap bitmap = GhostCanvas.GetBitmap() ;
    try {
      drawBitmap = new TBitmap() ;
      drawBitmap.Canvas.Lock() ;
      try {
        drawBitmap.Assign( bitmap ) ;
        drawBitmap.Canvas.Brush.Color =
          GisDefs.ConvertColor(this.BackColor) ;
        // AssignCanvasEx reports whether a graphics object was attached here; ReleaseCanvas uses
        // that to detach only its own attachment.
        emulated = Canvas.AssignCanvasEx(
          this.CreateGraphics(),
          this.ClientRectangle
        ) ;
        try {
          drawBitmap.Canvas.FillRect(Borland.Vcl.Units.Types.Rect(
              this.Canvas.ClipRect.Left,
              this.Canvas.ClipRect.Top,
              this.Canvas.ClipRect.Right,
              this.Canvas.ClipRect.Bottom
          )) ;
          drawBitmap.Canvas.StretchDraw(
            _rect,
            GhostCanvas.VclBitmap
          ) ;        
          Canvas.Draw(0, 0, 
            drawBitmap
          ) ;
        } finally {
          Canvas.ReleaseCanvas( emulated ) ;
        }
      } finally {
        drawBitmap.Canvas.Unlock() ;
        object tmp = drawBitmap;
        GisDefs.FreeObject(ref tmp) ;
        drawBitmap = tmp as TBitmap;
      }
    } finally {
      GhostCanvas.ReleaseBitmap(bitmap) ;
    }
  }

protected internal void stretchDrawOnCanvas(
    [In] TRect _rect
  ) {
    bool emulated;

    try {
      // Canvas.StretchDrawOnCanvas produces the same stretched output straight from the ghost
      // bitmap over the back colour, with no intermediate copy.
      emulated = Canvas.AssignCanvasEx( this.CreateGraphics(), 
                                        this.ClientRectangle ) ;
      try {
        Canvas.StretchDrawOnCanvas( _rect, GhostCanvas.InternalBitmap, this.BackColor ) ;
      } finally {
        Canvas.ReleaseCanvas( emulated ) ;
      }
    } finally {
    }
  }


protected internal void notifyPaintExceptionEvent(
    String _layerName,
    System.Exception _exception
  ) { 
    // A handler is only invoked when attached. Other exceptions are wrapped in an
    // EGIS_PaintException that carries the layer name.
    if (FOnPaintException != null)
    {
      if (_exception is EGIS_PaintException)
      {
        FOnPaintException( this,
                           new DRAROVEL_PaintExceptionArgs( _exception as EGIS_PaintException )
                         );
      }
      else
      {
        FOnPaintException( this,
                           new DRAROVEL_PaintExceptionArgs( new EGIS_PaintException(
                                                          _layerName, _exception
                                                        )
                           )
                         );
      }
    }
    // Pending window messages are processed whether or not a handler ran, so other event handlers
    // may run before this returns.
    System.Windows.Forms.Application.DoEvents() ;
  }

}

}
//==================================== END =====================================
