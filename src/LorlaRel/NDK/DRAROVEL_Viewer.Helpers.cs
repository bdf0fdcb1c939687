  /*
   * Static helpers for the viewer control, with a nested factory and the state structs it uses.
   * They find the pixel height of the active output device and check whether the control's window
   * reaches off the working area or is covered by a sibling. They poll the hourglass window for
   * Escape so drawing can be interrupted. For printing, they size and copy ghost-canvas tiles and
   * stretch them onto the device canvas, swapping Device to DeviceOld around each copy and
   * restoring it. Other helpers choose the draw mode before painting, put layers to sleep, and fit
   * a map extent into a pixel image at one uniform scale.
   */
  using System;
  using System.ComponentModel;
  using System.Drawing;
  using System.Drawing.Drawing2D;
  using System.Runtime.InteropServices;
  using System.Windows.Forms;

  using Interop;

namespace LorlaRel.NDK
{
  #region GisViewer

  public partial class DRAROVEL_Viewer : DRAROVEL_BaseControl, System.IDisposable
  {
    /// <summary>
    /// Ghost devices take the height of DeviceOld and the transparent device that of
    /// PreTransparentDevice, found by recursion; unknown or unlisted devices give 0. Example:
    /// Device is a ghost, DeviceOld is the window and the client height is 480, so the result is
    /// 480.
    /// </summary>
    private static int GetDeviceHeight(
      DRAROVEL_Viewer _g,
      DRAROVEL_Device _device
     ){
      int heightRet;

      switch (_device) {
        case DRAROVEL_Device.gisDeviceWindow      : heightRet = _g.ClientRectangle.Height; break;
        case DRAROVEL_Device.gisDeviceDC          : heightRet = _g.printSize.Y; break;
        case DRAROVEL_Device.gisDeviceBitmap      : heightRet = _g.BitmapCanvas.Height; break;
        case DRAROVEL_Device.gisDeviceGhost       : heightRet = GetDeviceHeight( _g, _g.DeviceOld ); break;
        case DRAROVEL_Device.gisDeviceGhostLabel  : heightRet = GetDeviceHeight( _g, _g.DeviceOld ); break;
        case DRAROVEL_Device.gisDeviceGhostChart  : heightRet = GetDeviceHeight( _g, _g.DeviceOld ); break;
        case DRAROVEL_Device.gisDeviceTransparent : heightRet = GetDeviceHeight( _g, _g.PreTransparentDevice ); break;
        case DRAROVEL_Device.gisDeviceBigImage    : heightRet = _g.BigImage.Height; break;
        case DRAROVEL_Device.gisDeviceMetafile    : heightRet = _g.Metafile2.Height; break;
        case DRAROVEL_Device.gisDeviceUnknown     : heightRet = 0; break;
        default                            : heightRet = 0; break;
      }

      return heightRet;
    }

    /// <summary>
    /// Returns true when the window is not wholly inside the working area, or when a visible
    /// sibling above it in z-order intersects it.
    /// </summary>
    private static bool HasOverlappingWindow(
      DRAROVEL_Viewer _g,
      IntPtr _hwnd
     ){
      bool rRet;
      Control hwndTmp;
      Borland.Vcl.TRect rectanglePar;
      Borland.Vcl.TRect rectangleChild;
      Borland.Vcl.TRect rectangleOut;


      rRet = false;

      // The window and the working area are both in screen coordinates, so they can be compared
      // directly.
      rectanglePar = GetWindowRect(Control.FromHandle(_hwnd));
      // Check if window is extended with any part, beyond of
      //  working screen area.
      Borland.Vcl.Units.Types.UnionRect( out rectangleOut, rectanglePar, GetWorkingArea(_g) );
      // The union equals the working area only when the window lies wholly inside it.
      if ( !Borland.Vcl.Units.Types.EqualRect( rectangleOut, GetWorkingArea(_g) ) )
      {
        rRet = true;
      }
      else
      {
        // Find all Owned (child) windows
        hwndTmp = GetWindowAbove(Control.FromHandle(_hwnd));
        while ( hwndTmp != null )
        {
          if ( hwndTmp.Visible )
          {
            rectangleChild = GetWindowRect(hwndTmp);
            // Check if owned windows intersect with Owner rectangle
            Borland.Vcl.Units.Types.IntersectRect( out rectangleOut, rectangleChild, rectanglePar );
            if ( !Borland.Vcl.Units.Types.IsRectEmpty( rectangleOut ) )
            {
              rRet = true;
              break;
            }
          }


          // The walk goes up one sibling at a time and stops when GetWindowAbove returns null at
          // the topmost control.
          hwndTmp = GetWindowAbove(hwndTmp);
        }
      }

      return rRet;
    }

    /// <summary>
    /// The window's bounds in screen coordinates (what Win32 GetWindowRect gives).
    /// </summary>
    private static Borland.Vcl.TRect GetWindowRect(
      Control _ctl
     ){
      System.Drawing.Rectangle r;

      // A child's Bounds are in its parent's client coordinates and must be mapped to the screen.
      // Example: Bounds (10,20)-(110,70) in a parent whose client origin is at screen (200,300)
      // become (210,320)-(310,370).
      r = (_ctl.Parent == null) ? _ctl.Bounds : _ctl.Parent.RectangleToScreen(_ctl.Bounds);
      return Borland.Vcl.Units.Types.Rect(r.Left, r.Top, r.Right, r.Bottom);
    }

    /// <summary>
    /// The window just above in z-order (Win32 GetWindow with GW_HWNDPREV): the sibling before it
    /// in its parent's Controls, where WinForms keeps the topmost first. A window without a parent
    /// has none here.
    /// </summary>
    private static Control GetWindowAbove(
      Control _ctl
     ){
      int i;

      if ((_ctl == null) || (_ctl.Parent == null))
        return null;
      i = _ctl.Parent.Controls.GetChildIndex(_ctl);
      // Index 0 is the topmost sibling, so nothing is above it.
      return (i > 0) ? _ctl.Parent.Controls[i - 1] : null;
    }

    private static Borland.Vcl.TRect GetWorkingArea(
      DRAROVEL_Viewer _g
     ){
      Borland.Vcl.TRect rRet;
      System.Drawing.Rectangle desktopArea;

      // The working area is taken from the monitor that shows the control, and its Right and
      // Bottom are exclusive, as Rectangle gives them.
      desktopArea = Screen.GetWorkingArea(_g);
      rRet.Left   = desktopArea.Left;
      rRet.Top    = desktopArea.Top;
      rRet.Right  = desktopArea.Right;
      rRet.Bottom = desktopArea.Bottom;

      return rRet;
    }

    private static bool CheckEscapePressed(
      DRAROVEL_Viewer _g
     ){
      bool rRet;
      Borland.Vcl.tagMSG msg;


      rRet = false;

      // Polling runs only when InterruptByEsc is on and an hourglass window handle is set;
      // otherwise the result is false.
      if (_g.InterruptByEsc && (_g.hourglassState.Handle != IntPtr.Zero))
      {
        // all pending Escape Key pressing events are purged
        while ((int)NativeMethods.PeekMessage(out msg, _g.hourglassState.Handle, 0x0100, 0x0109, 1) != 0)
        {
          // The first message whose wParam is 27 ends the loop and returns true; it is not passed
          // on.
          if (msg.wParam == (IntPtr)27)
          {
           rRet = true;
            break;
          }
          // Any other message taken from the queue is sent on to its window, so it is still
          // handled.
          NativeMethods.SendMessage(msg.hwnd, msg.message, msg.wParam, msg.lParam);
        }
      }

      return rRet;
    }

    private static void CopyGhostToCanvas(
      DRAROVEL_Viewer _g
     ){
      DRAROVEL_Device device;
      System.Drawing.Rectangle rect;

      // The ghost is copied only after ghost painting has run, when cached paint is on now but was
      // not before, the ghost is the current device and the earlier device is neither a DC nor a
      // big image.
      if ( (_g.GhostPaintCount > 0) && _g.CachedPaint && !_g.OldCachedPaint &&
            ( _g.DeviceOld != DRAROVEL_Device.gisDeviceDC        ) &&
            ( _g.DeviceOld != DRAROVEL_Device.gisDeviceBigImage  ) &&
            ( _g.Device == DRAROVEL_Device.gisDeviceGhost        ) )
      {
        device = _g.Device;

        rect = _g.getClipRect(true);
        // The copy runs with DeviceOld active, and Device is restored right after it. The same
        // clip rectangle serves as both source and target.
        _g.Device = _g.DeviceOld;
        _g.Canvas.CopyRect(Borland.Vcl.Units.Types.Rect(rect.Left, rect.Top, rect.Right, rect.Bottom), _g.GhostCanvas, Borland.Vcl.Units.Types.Rect(rect.Left, rect.Top, rect.Right, rect.Bottom), false);
        _g.Device = device;
      }
    }

    /// <summary>
    /// Calculate suitable size of ghost GIS_Viewer for the printing
    /// </summary>
    /// <param name="_g">GIS_Viewer control holder</param>
    /// <param name="_rs">requested real size</param>
    private static void AdjustTileSize(
      DRAROVEL_Viewer _g,
      ref PaintArgs.PaintState _rs,
      System.Drawing.Rectangle _p
     ){
      int i, mod;
      int w, h;
 
      // Index and Count act here as tile width and height.
      w = _p.Right - _p.Left;
      h = _p.Bottom - _p.Top;

      // A requested size larger than the area is first scaled by Opacity.
      if (_rs.Index > w)  _rs.Index  = (int)Math.Round(_rs.Index  * _rs.Opacity);
      if (_rs.Count > h)  _rs.Count  = (int)Math.Round(_rs.Count  * _rs.Opacity);

      // i is the number of whole tiles that fit. If the leftover strip is under 300 px, the tile
      // is resized to area/(i+1)+1, with a floor of 300. Example: w=2000 and Index=900 give i=2
      // and mod=200, so Index becomes max(300, round(667.67)) = 668.
      i = (int) Borland.Delphi.Units.System.TruncToInt64( 1.0*w / _rs.Index );
      mod = Math.Abs( w - i * _rs.Index );
      if (mod > 0)
        if (mod < 300)
          _rs.Index  = Math.Max( 300, (int) Math.Round( 1.0*w / (i+1) + 1 ) );

      i = (int) Borland.Delphi.Units.System.TruncToInt64( 1.0*h / _rs.Count );
      mod = Math.Abs( h - i * _rs.Count );
      if (mod > 0)
        if (mod < 300)
          _rs.Count  = Math.Max( 300, (int) Math.Round( 1.0*h / (i+1) + 1 ) );

      // The ghost canvas takes the final tile size.
      _g.GhostCanvas.Width  = _rs.Index;
      _g.GhostCanvas.Height = _rs.Count;
    }

    private static void PrintGhostBitmap(
      DRAROVEL_Viewer _g,
      int _x,
      int _y,
      double _r
     ){
      byte[] bitsRet = null;
      IntPtr info;
      UInt32 size = 0;
      UInt32 size1 = 0;

      // size is the length of the DIB header, which goes in unmanaged memory at info, and size1 is
      // the length of the pixel bytes.
      Borland.Vcl.Units.Graphics.GetDIBSizes( _g.GhostCanvas.GetHBitmap(), ref size, ref size1 ) ;
      info = System.Runtime.InteropServices.Marshal.AllocHGlobal( (int)size );

      byte[] bmp = bitsRet;
      // A size1 that turns negative as an int is treated as zero.
      if( ( (int) size1 ) < 0 ) size1= 0;
        var tmpArray = new byte[(int)(size1)+0]; byte[] bits = tmpArray;
      if( size1 > 0 )
      {
        if (bmp!=null)
        {
          int length_loc = bmp.Length;
          int i= length_loc;
          if (length_loc>size1) i= (int)(size1);
          if( i > 0 )
            System.Array.Copy( bmp, bits, i );
        };
      };
      bitsRet = bits;

      try
      {
        // GetDIB fills the header and the pixel bytes. StretchDIBits then draws the whole ghost
        // canvas at (_x,_y), with position and size multiplied by _r. Example: _x=300, _r=2 and
        // width 668 give target x 600 and width 1336.
        Borland.Vcl.Units.Graphics.GetDIB( _g.GhostCanvas.GetHBitmap(), IntPtr.Zero, info, ref bitsRet) ;
        _g.ActiveDeviceCanvas.SetPrintGhostClip();
        try
        {
          NativeMethods.StretchDIBits( _g.ActiveDeviceCanvas.Handle,
                        (int)Math.Round( _x * _r ),
                        (int)Math.Round( _y * _r ),
                        (int)Math.Round( _g.GhostCanvas.Width  * _r ),
                        (int)Math.Round( _g.GhostCanvas.Height * _r ),
                        0,
                        0,
                        _g.GhostCanvas.Width,
                        _g.GhostCanvas.Height,
                        bitsRet,
                        info,
                        0,          // DIB_RGB_COLORS
                        0x00CC0020  // SRCCOPY
                      );
        }
        finally
        {
          // The ghost clip is reset even if drawing throws, and the outer finally frees info.
          _g.ActiveDeviceCanvas.ResetPrintGhostClip();
        }
      }
      finally
      {
        bitsRet = null;
        System.Runtime.InteropServices.Marshal.FreeHGlobal( info );
      }
    }

    // Paint control.
    private static void PaintViewer(
      ref PaintArgs.PaintState _r,
      DRAROVEL_Viewer _g
     ){
      // Without a background image, the clip area is filled with BackColor first.
      if (_g.BackgroundImage == null) {
          _g.Canvas.Brush.Style = DRAROVEL_BrushStyle.gisBsSolid;
          _g.Canvas.Brush.Color = _g.BackColor;
          _g.Canvas.FillRect(_g.getClipRect(true));
      }


        if (_g.CachedPaint) {
          // With cached paint over a window, top layers are left out of this pass; in every other
          // case everything is drawn.
          if (_g.DeviceOld == DRAROVEL_Device.gisDeviceWindow) {
            _g.CurrentDrawMode = DRAROVEL_DrawMode.gisDrawAllExceptTop;
              }
          else {
            _g.CurrentDrawMode = DRAROVEL_DrawMode.gisDrawAll;
              }
        }
        else {
          _g.CurrentDrawMode = DRAROVEL_DrawMode.gisDrawAll;
        }

      // A FOnPaint handler, when set, takes the place of Draw.
      if (_g.FOnPaint != null)
        _g.FOnPaint(_g, _r.Args);
      else
        _g.Draw();
    }

    private static void SetLayersDormant(
      DRAROVEL_Viewer _g,
      DRAROVEL_LayerAbstract _layer
     ){
      int i;
      DRAROVEL_LayerAbstract layer;

      // The loop stops at the first layer whose DormantMode is off, so layers after it are never
      // touched.
      for ( i = 0; i <= _g.Items.Count - 1; i++)
      {
        layer = _g.Items[i] as DRAROVEL_LayerAbstract;
        if (layer.DormantMode == DRAROVEL_LayerDormantMode.gisLayerDormantOff) break;
        if (System.Object.Equals(layer, _layer))
        {
          // The given layer sleeps only in aggressive mode; any other layer with the same class
          // name sleeps regardless of its mode.
          if (layer.DormantMode == DRAROVEL_LayerDormantMode.gisLayerDormantAgressive)
          {
            layer.Dormant();
          }
        }
        else if ((Borland.Delphi.Units.System.CompareStrings(
                    DRAROVEL_BaseObject.ClassName(Borland.Delphi.Units.System.GetObjectClassInfo(layer) as DRAROVEL_LayerAbstract.LayerAbstractClassInfo)
                    , DRAROVEL_BaseObject.ClassName(Borland.Delphi.Units.System.GetObjectClassInfo(_layer) as DRAROVEL_LayerAbstract.LayerAbstractClassInfo)
                 ) == 0))
        {
          layer.Dormant();
        }
      }
    }

    private static bool IsLayerVisible(
      DRAROVEL_Viewer _g,
      DRAROVEL_LayerAbstract _layer
     ){
      bool isVisible;

      // Pixel layers are tested against getVisibleExtentEx and all others against VisibleExtent. A
      // layer must be active, have a real extent and overlap the view.
      if (_layer is DRAROVEL_LayerPixel)
        isVisible = _layer.Active &&
                  (!Units.GisDefs.GisIsNoWorld(_layer.ProjectedExtent)) &&
                  Units.GisDefs.GisIsCommonExtent(_layer.ProjectedExtent, _g.getVisibleExtentEx())
                  ;
      else
        isVisible = _layer.Active &&
                  (!Units.GisDefs.GisIsNoWorld(_layer.ProjectedExtent)) &&
                  Units.GisDefs.GisIsCommonExtent(_layer.ProjectedExtent, _g.VisibleExtent)
                  ;

      // Side effect: an invisible layer whose DormantMode is gisLayerDormantStandard or higher in enum
      // order is made dormant here.
      if (!isVisible && (_layer.DormantMode >= DRAROVEL_LayerDormantMode.gisLayerDormantStandard)) _layer.Dormant();

      return isVisible;
    }

    private static void DrawCenteredText(
      DRAROVEL_Viewer _g,
      Borland.Vcl.TRect _rect,
      string _text
     ){
      int x, y;

      // The leftover space is halved by integer division. Example: a rect from 0 to 200 and text
      // 50 wide give x=75. Text wider than the rect starts left of it.
      x =  _rect.Left + ( _rect.Right - _rect.Left - _g.Canvas.TextWidth(_text)) / 2;
      y =  _rect.Top  + ( _rect.Bottom - _rect.Top - _g.Canvas.TextHeight(_text)) / 2;
      _g.Canvas.TextOut(x,y, _text);
    }

    private static void PaintClipped(
      DRAROVEL_Viewer _g,
      System.Drawing.Rectangle _rect
     ){
      System.Drawing.Rectangle clipArea;


      // The clip is narrowed to _rect, and the resulting clip is what PaintFull receives.
      _g.Canvas.IntersectClip(_rect);

      clipArea = _g.Canvas.ClipRect;

      // Without a Graphics on the canvas, one is made from its HDC and freed after painting.
      if (_g.Canvas.Canvas == null)
      {
              System.Drawing.Graphics g_loc1 = System.Drawing.Graphics.FromHdc(_g.Canvas.Handle);
              try
        {
          _g.PaintFull(new PaintEventArgs(g_loc1, clipArea));
              }
              finally
              {
                  object o23= g_loc1; 
           Units.GisDefs.FreeObject(ref o23);

           g_loc1= o23 as System.Drawing.Graphics;
              }
      }
      else
        _g.PaintFull(new PaintEventArgs(_g.Canvas.Canvas, clipArea));

      _g.Canvas.ResetClip();
    }

    private static bool NamedItemMatches(
      ref TextModels.TextHolder _viewer,
      string _value
     ){
      // CompareText gives a case-insensitive match.
      return
        Borland.Vcl.Units.SysUtils.CompareText( _viewer.Text, _value ) == 0;
    }

    private static bool ExtentNameMatches(
      ref App.Labels.LabelText _viewer,
      string _value
     ){
      // Matches case-insensitively, as NamedItemMatches does.
      return
        Borland.Vcl.Units.SysUtils.CompareText( _viewer.Text, _value ) == 0;
    }

    /// <summary>
    /// Convert map extent into exported preview pixel array
    /// </summary>
    /// <param name="_e">extent for conversion</param>
    /// <param name="_width">width of the image</param>
    /// <param name="_height">height of the image</param>
    /// <returns>DRAROVEL_Extent structure</returns>
    private static DRAROVEL_Extent GetExtentForSize(
      DRAROVEL_Extent _e,
      int _width,
      int _height
     ){
      // The scale is in pixels per map unit: the smaller of (width-2)/extent width and
      // (height-2)/extent height. This keeps one uniform scale for both axes and leaves a pixel of
      // margin. A zero-width or zero-height extent uses the other axis.
      ExtentScales.ExtentInfo r = default(ExtentScales.ExtentInfo);
      DRAROVEL_Point sizeRect;
      DRAROVEL_Extent rRet;
      DRAROVEL_Point v;

      r.Extent = _e;

      sizeRect.X  = Math.Abs( r.Extent.XMax - r.Extent.XMin );
      sizeRect.Y  = Math.Abs( r.Extent.YMax - r.Extent.YMin );
      double factorx = 0;
      if (sizeRect.X != 0) factorx = (_width - 2 ) / sizeRect.X;
      double factory = 0;
      if (sizeRect.Y != 0) factory = (_height - 2 ) / sizeRect.Y;
      if (sizeRect.Y == 0) r.Scale = factorx; else
      if (sizeRect.X == 0) r.Scale = factory; else
        if (factorx < factory)
          r.Scale = factorx;
        else
          r.Scale = factory;

      // A scale of 0 or less, from an empty extent or an image of 2 px or less, gives a default
      // extent. Otherwise the image size in map units is centred on the input's centre. Example:
      // extent 0..100 by 0..50 with a 202x202 image gives scale 2 and a result of -0.5..100.5 by
      // -25.5..75.5.
      if (r.Scale <= 0) { rRet = new DRAROVEL_Extent(); }
      else
      {
        rRet.XMin = 0;
        rRet.YMin = 0;
        rRet.XMax = _width  / r.Scale;
        rRet.YMax = _height / r.Scale;
        v.X = _width  / 2.0 / r.Scale;
        v.Y = _height / 2.0 / r.Scale;

        DRAROVEL_Point pt;
        pt.X = Units.GisDefs.GisCenterPoint(r.Extent).X - v.X;
        pt.Y = Units.GisDefs.GisCenterPoint(r.Extent).Y - v.Y;
        rRet.XMin += pt.X;
        rRet.XMax += pt.X;
        rRet.YMin += pt.Y;
        rRet.YMax += pt.Y;
      }
      return rRet;
    }

    /// <summary>
    /// Convert preview pixel array coordinates into map coordinates.
    /// </summary>
    /// <param name="_r"></param>
    /// <param name="_pixel">pixel in preview coordinates</param>
    /// <returns></returns>
    private static DRAROVEL_Point ScaledToMapPoint(
      ref ExtentScales.ExtentInfo _r,
      DRAROVEL_Point _pixel
     ){
      DRAROVEL_Point rRet;

      // A pixel offset is divided by Scale and added to the minimum corner, with no flip of Y.
      // Example: Scale 2, XMin 10 and pixel X 40 give 30.
      rRet.X = _r.Extent.XMin + _pixel.X  / _r.Scale;
      rRet.Y = _r.Extent.YMin + _pixel.Y / _r.Scale;

      return rRet;
    }

    /// <summary>
    /// Convert extent from export bitmap into exported preview.
    /// </summary>
    /// <param name="_r"></param>
    /// <param name="_width">width of the bitmap</param>
    /// <param name="_height">height of the bitmap</param>
    /// <returns>size of exported preview bitmap</returns>
    private static DRAROVEL_Extent GetScaledExtent(
      ref ExtentScales.ExtentInfo _r,
      int _width,
      int _height
     ){
      DRAROVEL_Extent rRet;


      // Gives only the size of the bitmap in map units, anchored at the origin and not positioned.
      rRet.XMin = 0;
      rRet.YMin = 0;
      rRet.XMax = _width  / _r.Scale;
      rRet.YMax = _height / _r.Scale;

      return rRet;
    }

    private static bool TextNameMatches(
      ref App.TextValues.TextHolder _viewer,
      string _value
     ){
      // Matches case-insensitively, as NamedItemMatches does.
      return
        Borland.Vcl.Units.SysUtils.CompareText( _viewer.Text, _value ) == 0;
    }

    /// <summary>
    /// Convert map extent into exported preview pixel array
    /// </summary>
    /// <param name="_e">extent for conversion</param>
    /// <param name="_width">width of the image</param>
    /// <param name="_height">height of the image</param>
    /// <returns>DRAROVEL_Extent structure</returns>
    private static DRAROVEL_Extent GetViewExtentForSize(
      DRAROVEL_Extent _e,
      int _width,
      int _height
     ){
      // Does the same fit as GetExtentForSize, but with an ExtentScaleModels.ExtentScale.
      ExtentScaleModels.ExtentScale r = default(ExtentScaleModels.ExtentScale);
      DRAROVEL_Point sizeRect;
      DRAROVEL_Extent rRet;
      DRAROVEL_Point v;

      r.Extent = _e;

      sizeRect.X  = Math.Abs( r.Extent.XMax - r.Extent.XMin );
      sizeRect.Y  = Math.Abs( r.Extent.YMax - r.Extent.YMin );
      double factorx = 0;
      if (sizeRect.X != 0) factorx = (_width - 2 ) / sizeRect.X;
      double factory = 0;
      if (sizeRect.Y != 0) factory = (_height - 2 ) / sizeRect.Y;
      if (sizeRect.Y == 0) r.Scale = factorx; else
      if (sizeRect.X == 0) r.Scale = factory; else
        if (factorx < factory)
          r.Scale = factorx;
        else
          r.Scale = factory;

      if (r.Scale <= 0) { rRet = new DRAROVEL_Extent(); }
      else
      {
        rRet.XMin = 0;
        rRet.YMin = 0;
        rRet.XMax = _width  / r.Scale;
        rRet.YMax = _height / r.Scale;
        v.X = _width  / 2.0 / r.Scale;
        v.Y = _height / 2.0 / r.Scale;

        DRAROVEL_Point pt;
        pt.X = Units.GisDefs.GisCenterPoint(r.Extent).X - v.X;
        pt.Y = Units.GisDefs.GisCenterPoint(r.Extent).Y - v.Y;
        rRet.XMin += pt.X;
        rRet.XMax += pt.X;
        rRet.YMin += pt.Y;
        rRet.YMax += pt.Y;
      }
      return rRet;
    }

    private static DRAROVEL_Point ViewToMapPoint(
      ref ExtentScaleModels.ExtentScale _r,
      DRAROVEL_Point _pixel
     ){
      DRAROVEL_Point rRet;

      // Does the same conversion as ScaledToMapPoint.
      rRet.X = _r.Extent.XMin + _pixel.X / _r.Scale;
      rRet.Y = _r.Extent.YMin + _pixel.Y / _r.Scale;

      return rRet;
    }

    private static DRAROVEL_Extent GetViewScaledExtent(
      ref ExtentScaleModels.ExtentScale _r,
      int _width,
      int _height
     ){
      DRAROVEL_Extent rRet;

      // Gives the size in map units at the origin, as GetScaledExtent does.
      rRet.XMin = 0;
      rRet.YMin = 0;
      rRet.XMax = _width / _r.Scale;
      rRet.YMax = _height / _r.Scale;

      return rRet;
    }


    [ComVisible(false)]
    [CLSCompliant(false)]
    public class ViewerFactory : DRAROVEL_BaseControl.ControlFactory
    {
      /// <summary>
      /// Singleton, assigned by the static constructor.
      /// </summary>
      public static DRAROVEL_Viewer.ViewerFactory Instance436;

      /// <summary>
      /// Instance436 is set first, then DRAROVEL_Viewer's class constructor is forced, so type setup
      /// has run before any Create.
      /// </summary>
      static ViewerFactory()
      {
        Instance436 = new DRAROVEL_Viewer.ViewerFactory();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_Viewer).TypeHandle);
      }
      public ViewerFactory()
      {
        // Records the viewer's type handle and links to the base control factory as its parent.
        FInstanceTypeHandle=typeof(DRAROVEL_Viewer).TypeHandle;
        FClassParent=DRAROVEL_BaseControl.ControlFactory.Instance;
      }
    #region Public methods

      /// <summary>
      /// Each Create overload maps to the DRAROVEL_Viewer constructor with the same argument.
      /// </summary>
      public virtual object Create()
      {
        return new DRAROVEL_Viewer();
      }

      public virtual object Create(
        Bitmap _bitmap
       ){
        return new DRAROVEL_Viewer(_bitmap);
      }

      public virtual object Create(
        DRAROVEL_Metafile _metafile
       ){
        return new DRAROVEL_Viewer(_metafile);
      }

      public virtual object Create(
      System.ComponentModel.IContainer Container
       ){
        return new DRAROVEL_Viewer(Container);
      }
    #endregion
    }

    /// <summary>
    /// Each of these structs forces the Units.GisViewer class constructor from its own static
    /// constructor, so that setup has run before the struct is first used.
    /// </summary>
    [StructLayout(LayoutKind.Sequential,Pack=8)]
    internal struct CachedViewState
    {
      public int PaintCount;
      public bool CachedPaintState;
      public DRAROVEL_Extent SavedExtent;
      public bool OldCachedPaintState;

      static CachedViewState()
      {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.GisViewer).TypeHandle);
      }
    }

    [StructLayout(LayoutKind.Sequential,Pack=8)]
    protected internal struct HourglassData
    {
      /// <summary>
      /// CheckEscapePressed polls this window's message queue; a zero handle turns the polling off.
      /// </summary>
      public IntPtr Handle;
      public int Lock;
      public uint Tick;
      public Cursor Cursor;
      public bool Changed;
      public uint EscTick;
      public bool Interrupted;

      static HourglassData()
      {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.GisViewer).TypeHandle);
      }
    }

    /// <summary>
    /// Global viewer data.
    /// </summary>
    [StructLayout(LayoutKind.Sequential,Pack=8)]
    protected internal struct PaintState
    {
      /// <summary>
      /// Zoom level.
      /// </summary>
      public double Zoom;

      /// <summary>
      /// Visible extent.
      /// </summary>
      public DRAROVEL_Extent VisibleExtent;

      static PaintState()
      {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.GisViewer).TypeHandle);
      }
    }

    /// <summary>
    /// Data used for internal purposes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential,Pack=8)]
    protected internal struct PaintSettings
    {
      public bool Modified;

      /// <summary>
      ///   BackColor.
      /// </summary>
      public Color Color;

      public bool IncrementalPaint;

      /// <summary>
      /// Input CodePage.
      /// </summary>
      public Int32 CodePage;

      /// <summary>
      /// Output CodePage.
      /// </summary>
      public Int32 OutCodePage;

      static PaintSettings()
      {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.GisViewer).TypeHandle);
      }
    }
  }
  #endregion

}
//==================================== END OF FILE ====================================
