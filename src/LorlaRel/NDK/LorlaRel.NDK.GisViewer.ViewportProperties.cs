/*
 * Converts between screen pixels and map coordinates, converts font-style sizes between twips and
 * pixels, pans the viewport, sets the coordinate system, rotates points and extents, and exposes
 * the viewer's state as non-browsable properties. The three coordinate converters all read the
 * same state: currentExtent, ZoomScale (pixels per map unit), CurrentViewport (a pan offset in map
 * units), screenOrigin and printShift. MoveViewport, MoveViewportEx and SetViewport change
 * CurrentViewport, so any conversion made after a pan gives different results for the same input.
 * TwipsToPixels and PixelsToTwips depend on Canvas.Font.PixelsPerInch, and part of TwipsToPixels
 * also depends on Zoom or getScale().
 */
namespace LorlaRel.NDK
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using LorlaRel.NDK;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using LorlaRel.NDK.Units;
    using Math = System.Math;
    
    public partial class DRAROVEL_Viewer : DRAROVEL_BaseControl, IDisposable
    {
        #region functions
        /// <summary>
        /// Maps a screen pixel to map units by removing the screen origin and print shift, dividing
        /// by ZoomScale, then adding the map's left/top edge and the viewport pan; MapToScreenRect
        /// applies the same steps in reverse.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DRAROVEL_Point ScreenToMapEx(
                                         [In] DRAROVEL_Point _pt
                                         )
        {
            DRAROVEL_Point Result;
            // An empty viewer or a non-positive zoom would make the division meaningless, so the
            // method returns the origin point instead of a coordinate.
            if (IsEmpty || ZoomScale <= 0) {
                Result = GisDefs.GisPoint(0, 0);
            }
            else {
                // Example: XMin 100, screenOrigin.X and printShift.X 0, ZoomScale 2,
                // CurrentViewport.X 5 and pixel X 40 give 100 + 40/2 + 5 = 125.
                Result.X = currentExtent.XMin + (_pt.X - screenOrigin.X - printShift.X) / ZoomScale + CurrentViewport.X;
                // Screen Y grows downward and map Y grows upward, so the offset is measured down
                // from YMax and the viewport Y is subtracted rather than added.
                Result.Y = currentExtent.YMax - (_pt.Y - screenOrigin.Y - printShift.Y) / ZoomScale - CurrentViewport.Y;
            }
            return Result;
        }

        /// <summary>
        /// Converts a map extent to a pixel rectangle, using the same state as ScreenToMapEx, and
        /// rounds each edge to the nearest pixel.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Rectangle MapToScreenRect(
                                         [In] DRAROVEL_Extent _rct
                                         )
        {
            Rectangle Result;
            // Returns an all-zero rectangle when there is no map or no usable zoom, which keeps
            // the multiplication on valid values only.
            if (IsEmpty || ZoomScale <= 0) {
                Result = GisDefs.ConvertRect(0, 0, 0, 0);
            }
            else {
                // Because Y is flipped, the upper pixel edge comes from _rct.YMax and the lower
                // one from _rct.YMin. Example: XMin 100, viewport X 5, ZoomScale 2 and _rct.XMin
                // 125 give round((125-100-5)*2) = 40, plus the origin and print shift.
                Result = GisDefs.ConvertRect(
                                              (int)(Math.Round((_rct.XMin - currentExtent.XMin - CurrentViewport.X) * ZoomScale)) + screenOrigin.X + printShift.X,
                                              (int)(Math.Round((currentExtent.YMax - _rct.YMax - CurrentViewport.Y) * ZoomScale)) + screenOrigin.Y + printShift.Y,
                                              (int)(Math.Round((_rct.XMax - currentExtent.XMin - CurrentViewport.X) * ZoomScale)) + screenOrigin.X + printShift.X,
                                              (int)(Math.Round((currentExtent.YMax - _rct.YMin - CurrentViewport.Y) * ZoomScale)) + screenOrigin.Y + printShift.Y
                                            );
            }
            return Result;
        }

        /// <summary>
        /// The inverse of MapToScreenRect, without rounding, so a map-to-screen-to-map round trip
        /// can move the edges by up to half a pixel's worth of map units.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DRAROVEL_Extent ScreenToMapRect(
                                            [In] Rectangle _rct
                                            )
        {
            DRAROVEL_Extent Result;
            if (IsEmpty || ZoomScale <= 0) {
                Result = GisDefs.GisExtent(0, 0, 0, 0);
            }
            else {
                Result.XMin = currentExtent.XMin + (_rct.Left   - screenOrigin.X - printShift.X) / ZoomScale + CurrentViewport.X;
                Result.XMax = currentExtent.XMin + (_rct.Right  - screenOrigin.X - printShift.X) / ZoomScale + CurrentViewport.X;
                // The rectangle's Bottom (the larger pixel Y) becomes the lower map edge YMin, and
                // Top becomes YMax, so the result keeps Min ≤ Max when Top ≤ Bottom.
                Result.YMin = currentExtent.YMax - (_rct.Bottom - screenOrigin.Y - printShift.Y) / ZoomScale - CurrentViewport.Y;
                Result.YMax = currentExtent.YMax - (_rct.Top    - screenOrigin.Y - printShift.Y) / ZoomScale - CurrentViewport.Y;
            }
            return Result;
        }

        /// <summary>
        /// Uses 1440 twips per inch and the canvas font's pixels per inch. Example: 10 pixels at 96
        /// ppi gives round(10*1440/96) = 150 twips. Multiplying by 1.0 first makes the arithmetic
        /// floating-point, so no integer truncation happens before rounding.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int PixelsToTwips(
                                  [In] int _size
                                  )
        {
            return (int)(Math.Round(1.0 * _size * 1440 / Canvas.Font.PixelsPerInch));
        }

        /// <summary>
        /// Positive and negative inputs follow different rules, and each band is checked in order
        /// below. Zero maps to 0, and any other input gives at least 1 pixel except on the offset
        /// branches, where rounding can still give 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int TwipsToPixels(
                                  [In] int _size
                                  )
        {
            int Result;

            if (_size < 0)
            {
                // Negative values at or below -1000000000 are offset: the offset is removed, the
                // sign is flipped, and the result is multiplied by 100 and by Zoom. Example:
                // -1000000003 with Zoom 0.5 gives 3*100*0.5 = 150. Other negatives are taken as a
                // pixel count directly, so -5 gives 5.
                if (_size <= -1000000000)
                    Result = (int)(Math.Round(-(1.0 * (_size + 1000000000)) * 100 * Zoom));
                else
                    Result = -_size;

                // Guarantees a non-zero size on the negative branch, for example when the offset
                // form rounds to 0 at a very small Zoom.
                if (Result == 0)
                    Result = 1;
            }
            else if (_size > 0)
            {
                double size;
                // Positive values at or above 1000000000 have the offset removed and are scaled by
                // getScale() as well as the font's pixels per inch before the result is divided by
                // 1440.
                if (_size >= 1000000000)
                {
                    size = 1.0 * (_size - 1000000000) * getScale() * Canvas.Font.PixelsPerInch;
                    Result = (int)(Math.Round(size / 1440));
                }
                else
                {
                    size = 1.0 * _size * Canvas.Font.PixelsPerInch;
                    // Plain twips convert at the font's pixels per inch. Example: 2880 twips at 96
                    // ppi gives 276480/1440 = 192. Any product of 1440 or less (for example 15
                    // twips at 96 ppi) is raised to 1 pixel, so a small positive size never
                    // disappears.
                    if (size > 1440)
                        Result = (int)(Math.Round(size / 1440));
                    else
                        Result = 1;
                }
            }
            else
                Result = 0;

            return Result;
        }

        /// <summary>
        /// Pans by a pixel delta. The deltas are passed by reference so that, when RestrictedDrag
        /// is set, the caller gets back the shift that was actually applied after clamping. cw and
        /// ch are the client area in map units, and w and h are the current extent's width and
        /// height.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void MoveViewport(
                                  ref int _dx,
                                  ref int _dy
                                  )
        {
            double cw = ClientWidth  / Zoom;
            double ch = ClientHeight / Zoom;
            double bw, bh, w, h ;
            DRAROVEL_Point pt1 = new DRAROVEL_Point() ;
            DRAROVEL_Point pt2 = new DRAROVEL_Point() ;
            DRAROVEL_Extent be ;
            DRAROVEL_Extent vp = this.Extent;

            w = Math.Abs( vp.XMax - this.Extent.XMin) ;
            h = Math.Abs( vp.YMax - this.Extent.YMin) ;

            be = BigExtent;

            bw = Math.Abs(be.XMax - be.XMin);
            bh = Math.Abs(be.YMax - be.YMin);

            // When the whole BigExtent is wider or taller than the window, the pan on that axis is
            // clamped so that the window stays inside BigExtent. Otherwise the extent is centred
            // in the window and the requested delta is replaced.
            if (RestrictedDrag) {
                if (bw > cw) {
                    // pt1.X and pt2.X are the smallest and largest allowed CurrentViewport.X
                    // values. Example: Extent.XMin 0, BigExtent 0..1000 and cw 200 allow 0..800;
                    // from 750, a pixel _dx of 200 at Zoom 2 would reach 850, so _dx becomes
                    // round((800-750)*2) = 100.
                    pt1.X = (be.XMin - this.Extent.XMin);
                    pt2.X = (be.XMax - this.Extent.XMin - cw);

                    if ((CurrentViewport.X + _dx / Zoom) < pt1.X)
                        _dx = (int)Math.Round((pt1.X - CurrentViewport.X) * Zoom);
                    else if ((CurrentViewport.X + _dx / Zoom) > pt2.X)
                        _dx = (int)Math.Round((pt2.X - CurrentViewport.X) * Zoom);
                }
                else {
                    // This centres the extent's width w in the window: with cw 200 and w 100 the
                    // target offset is -50, and _dx is set to whatever pixel shift reaches it.
                    pt1.X = -(cw - w) / 2;
                    _dx = (int) Math.Round( (pt1.X - CurrentViewport.X)* Zoom );
                }

                if (bh > ch) {
                    pt1.Y = (be.YMin - this.Extent.YMin);
                    pt2.Y = (be.YMax - this.Extent.YMin - ch);

                    if ((CurrentViewport.Y + _dy / Zoom) < pt1.Y)
                        _dy = (int)Math.Round((pt1.Y - CurrentViewport.Y) * Zoom);
                    else if ((CurrentViewport.Y + _dy / Zoom) > pt2.Y)
                        _dy = (int)Math.Round((pt2.Y - CurrentViewport.Y) * Zoom);
                }
                else {
                    pt1.Y = -(ch - h) / 2;
                    _dy = (int) Math.Round( (pt1.Y - CurrentViewport.Y)* Zoom );
                }
            }

            // Pixel deltas become map units by dividing by Zoom. Because clamped deltas were
            // rounded to whole pixels, the new offset can miss a clamp bound by a fraction of a
            // pixel.
            CurrentViewport.X = this.CurrentViewport.X + _dx / Zoom;
            CurrentViewport.Y = this.CurrentViewport.Y + _dy / Zoom;

            // Cached extents are rebuilt only for window drawing with cached painting, so a pan on
            // any other device or without caching leaves them unchanged here.
            if (Device == DRAROVEL_Device.gisDeviceWindow && CachedPaint)
                ResetExtents();
        }

        /// <summary>
        /// Works like MoveViewport, except that _dx and _dy are already in map units, so nothing is
        /// divided by Zoom or rounded and the clamp bounds are reached exactly.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void MoveViewportEx(
                                    ref double _dx,
                                    ref double _dy
                                    )
        {
            double cw = ClientWidth  / Zoom;
            double ch = ClientHeight / Zoom;
            double bw, bh, w, h ;
            DRAROVEL_Point pt1 = new DRAROVEL_Point() ;
            DRAROVEL_Point pt2 = new DRAROVEL_Point() ;
            DRAROVEL_Extent be ;
            DRAROVEL_Extent vp = this.Extent;

            w = Math.Abs( vp.XMax - this.Extent.XMin) ;
            h = Math.Abs( vp.YMax - this.Extent.YMin) ;

            be = BigExtent;

            bw = Math.Abs(be.XMax - be.XMin);
            bh = Math.Abs(be.YMax - be.YMin);

            if (RestrictedDrag) {
                if (bw > cw) {
                    pt1.X = (be.XMin - this.Extent.XMin);
                    pt2.X = (be.XMax - this.Extent.XMin - cw);

                    // Compares the proposed offset, CurrentViewport plus the map-unit delta, with
                    // the same pt1 and pt2 bounds that MoveViewport uses.
                    if ((CurrentViewport.X + _dx) < pt1.X)
                        _dx = (pt1.X - CurrentViewport.X);
                    else if ((CurrentViewport.X + _dx)  > pt2.X)
                        _dx = (pt2.X - CurrentViewport.X);
                }
                else {
                    pt1.X = -(cw - w) / 2;
                    _dx = (pt1.X - CurrentViewport.X);
                }

                if (bh > ch) {
                    pt1.Y = (be.YMin - this.Extent.YMin);
                    pt2.Y = (be.YMax - this.Extent.YMin - ch);

                    if ((CurrentViewport.Y + _dy) < pt1.Y)
                        _dy = (pt1.Y - CurrentViewport.Y);
                    else if ((CurrentViewport.Y + _dy) > pt2.Y)
                        _dy = (pt2.Y - CurrentViewport.Y);
                }
                else {
                    pt1.Y = -(ch - h) / 2;
                    _dy = (pt1.Y - CurrentViewport.Y);
                }
            }

            CurrentViewport.X = this.CurrentViewport.X + _dx;
            CurrentViewport.Y = this.CurrentViewport.Y + _dy;

            if (Device == DRAROVEL_Device.gisDeviceWindow && CachedPaint)
                ResetExtents();
        }

        /// <summary>
        /// Sets an absolute pan offset in map units. Although the parameters are passed by
        /// reference, they are only read, and no RestrictedDrag clamping happens here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetViewport(
                                 ref double _x,
                                 ref double _y
                                 )
        {
            // Uses an exact floating-point comparison, so ResetExtents runs only when at least one
            // coordinate really changes; setting the same values again does no work.
            if ((this.CurrentViewport.X != _x) || (this.CurrentViewport.Y != _y)) {
                    this.CurrentViewport.X = _x;
                    this.CurrentViewport.Y = _y;

                    ResetExtents();
                }
        }

        /// <summary>
        /// Writes the centre through CenterPtg, which assigns the field directly and skips
        /// setCenter, and then calls Reposition to apply it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CenterViewport( [In] DRAROVEL_Point _ptg )
        
        {
            CenterPtg = _ptg;
            Reposition() ;
        }

        /// <summary>
        /// An empty WKT string clears the coordinate system rather than being passed to the
        /// factory. Either way the assignment goes through the CS setter, setCS.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetCSByWKT(
                                [In] String _wkt
                                )
        {
            if (GisDefs.IsStringEmpty(_wkt))
                this.CS = null;
            else
                this.CS = DRAROVEL_CSFactory.ByWKT(_wkt);
        }

        /// <summary>
        /// A zero or negative code clears the coordinate system; only positive codes are looked up
        /// through the factory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetCSByEPSG(
                                 [In] int _epsg
                                 )
        {
            if (_epsg <= 0)
                this.CS = null;
            else
                this.CS = DRAROVEL_CSFactory.ByEPSG(_epsg);
        }

        /// <summary>
        /// Reads the whole file as text and passes it to SetCSByWKT, so an empty file clears the
        /// coordinate system just as a missing file does.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetCSByWKTFile([In] String _path)
        {
            TStringList l = new TStringList();
            try {
                if (!GisDefs.SafeFileExists(_path))
                    this.CS = null;
                else {
                    l.LoadFromFile(_path);
                    SetCSByWKT(l.Text);
                }
            }
            finally {
                // The string list is released in finally, so it is freed even if loading the file
                // or parsing the WKT throws.
                object obj = l;
                GisDefs.FreeObject(ref obj);
            }
        }

        /// <summary>
        /// This method and the three after it only forward to the matching *2 methods, which do the
        /// actual transformation.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DRAROVEL_Point RotatedPoint(
                                        [In] DRAROVEL_Point _ptg
                                        )
        {
            return RotatedPoint2( _ptg);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DRAROVEL_Point UnrotatedPoint(
                                          [In] DRAROVEL_Point _ptg
                                          )
        {
            return UnrotatedPoint2( _ptg);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DRAROVEL_Point3D RotatedPoint3D(
                                            [In] DRAROVEL_Point3D _ptg
                                            )
        {
            return RotatedPoint3D2( _ptg);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DRAROVEL_Point3D UnrotatedPoint3D(
                                              [In] DRAROVEL_Point3D _ptg
                                              )
        {
            return UnrotatedPoint3D2( _ptg);
        }

        /// <summary>
        /// Transforms all four corners of the extent and returns their axis-aligned bounding box.
        /// When the transform turns the corners, the box can be larger than the input and is not
        /// the exact image of the rectangle.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DRAROVEL_Extent RotatedExtent(
                                          [In] DRAROVEL_Extent _ext
                                          )
        {
            double xm, xg, ym, yg;
            DRAROVEL_Extent Result;

            // min is the lower-left corner, max the upper-left, maxO the upper-right and minO the
            // lower-right; each group of steps below folds the four results into a single min or
            // max.
            DRAROVEL_Point min = RotatedPoint2(GisDefs.GisPoint(_ext.XMin, _ext.YMin));
            DRAROVEL_Point max = RotatedPoint2(GisDefs.GisPoint(_ext.XMin, _ext.YMax));
            DRAROVEL_Point maxO = RotatedPoint2(GisDefs.GisPoint(_ext.XMax, _ext.YMax));
            DRAROVEL_Point minO = RotatedPoint2(GisDefs.GisPoint(_ext.XMax, _ext.YMin));

            xm = min.X;
            xg = max.X;
            xm = Math.Min(xm, xg);
            xg = maxO.X;
            xm = Math.Min(xm, xg);
            xg = minO.X;
            xm = Math.Min(xm, xg);
            Result.XMin = xm;

            ym = min.Y;
            yg = max.Y;
            ym = Math.Min(ym, yg);
            yg = maxO.Y;
            ym = Math.Min(ym, yg);
            yg = minO.Y;
            ym = Math.Min(ym, yg);
            Result.YMin = ym;

            xm = min.X;
            xg = max.X;
            xm = Math.Max(xm, xg);
            xg = maxO.X;
            xm = Math.Max(xm, xg);
            xg = minO.X;
            xm = Math.Max(xm, xg);
            Result.XMax = xm;

            ym = min.Y;
            yg = max.Y;
            ym = Math.Max(ym, yg);
            yg = maxO.Y;
            ym = Math.Max(ym, yg);
            yg = minO.Y;
            ym = Math.Max(ym, yg);
            Result.YMax = ym;

            return Result;
        }

        /// <summary>
        /// Mirrors RotatedExtent using UnrotatedPoint2. Because both return bounding boxes,
        /// unrotating a rotated extent can give a larger box than the one started with.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DRAROVEL_Extent UnrotatedExtent(
                                            [In] DRAROVEL_Extent _ext
                                            )
        {
            double xm, xg, ym, yg;
            DRAROVEL_Extent result;

            DRAROVEL_Point min = UnrotatedPoint2(GisDefs.GisPoint(_ext.XMin, _ext.YMin));
            DRAROVEL_Point max = UnrotatedPoint2(GisDefs.GisPoint(_ext.XMin, _ext.YMax));
            DRAROVEL_Point maxO = UnrotatedPoint2(GisDefs.GisPoint(_ext.XMax, _ext.YMax));
            DRAROVEL_Point minO = UnrotatedPoint2(GisDefs.GisPoint(_ext.XMax, _ext.YMin));

            xm = min.X;
            xg = max.X;
            xm = Math.Min(xm, xg);
            xg = maxO.X;
            xm = Math.Min(xm, xg);
            xg = minO.X;
            xm = Math.Min(xm, xg);
            result.XMin = xm;

            ym = min.Y;
            yg = max.Y;
            ym = Math.Min(ym, yg);
            yg = maxO.Y;
            ym = Math.Min(ym, yg);
            yg = minO.Y;
            ym = Math.Min(ym, yg);
            result.YMin = ym;

            xm = min.X;
            xg = max.X;
            xm = Math.Max(xm, xg);
            xg = maxO.X;
            xm = Math.Max(xm, xg);
            xg = minO.X;
            xm = Math.Max(xm, xg);
            result.XMax = xm;

            ym = min.Y;
            yg = max.Y;
            ym = Math.Max(ym, yg);
            yg = maxO.Y;
            ym = Math.Max(ym, yg);
            yg = minO.Y;
            ym = Math.Max(ym, yg);
            result.YMax = ym;

            return result;
        }

        /// <summary>
        /// Raises the busy event only when a handler is attached, so callers do not have to check
        /// for null first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void FireEventBusy(
                                   [In] Object _sender,
                                   [In] DRAROVEL_BusyEventArgs _e
                                   )
        {
            if (FOnBusy != null)
                FOnBusy(_sender, _e);
        }

        /// <summary>
        /// Callers can check this before building DRAROVEL_BusyEventArgs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool AssignedEventBusy()
        {
            bool Result;
            Result = (FOnBusy != null);
            return Result;
        }
        #endregion Functions
        #region Properties
        [Browsable (false)]
        public bool InPaint {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return getInPaint();
            }
        }

        [Browsable (false)]
        public bool InScreenContext {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return getInScreenContext();
            }
        }

        [Browsable (false)]
        public bool IsBusy {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return getIsBusy();
            }
        }

        [Browsable (false)]
        public string BusyText {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return getBusyText();
            }
        }

        [Browsable (false)]
        public int BusyLevel {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return getBusyLevel();
            }
        }

        [Browsable (false)]
        public bool IsEmpty {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return getIsEmpty();
            }
        }

        [Browsable (false)]
        public TObjectList Items {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return itemList;
            }
        }

        [Browsable (false)]
        public bool IsLocked {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return getIsLocked();
            }
        }

        /// <summary>
        /// Reports MinimumPaintActive. There is no setter.
        /// </summary>
        [Browsable (false)]
        [DefaultValue(false)]
        public bool InIncrementalPaint {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return MinimumPaintActive;
            }
        }

        /// <summary>
        /// Reports DrawPending.
        /// </summary>
        [Browsable (false)]
        public bool InDirectPaint {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return DrawPending;
            }
        }

        /// <summary>
        /// Returns the FCachedControl field as it stands.
        /// </summary>
        [Browsable (false)]
        public int ChartLabelCache {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return FCachedControl;
            }
        }

        [Browsable (false)]
        public DRAROVEL_DrawMode DrawMode {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return CurrentDrawMode;
            }
        }

        [Browsable (false)]
        public DRAROVEL_GDI Canvas {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return getCanvas();
            }
        }

        /// <summary>
        /// The setter writes the field directly, with no repaint or extent reset. MoveViewport and
        /// MoveViewportEx read this value to decide whether to call ResetExtents.
        /// </summary>
        [Browsable (false)]
        public DRAROVEL_Device Device {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return currentDevice;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                currentDevice = value;
            }
        }

        /// <summary>
        /// Returns SavedDevice. Nothing in this class changes it.
        /// </summary>
        [Browsable (false)]
        public DRAROVEL_Device DeviceOld {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return SavedDevice;
            }
        }

        [Browsable (false)]
        public Bitmap DeviceGhost {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return getDeviceGhostBitmap();
            }
        }

        [Browsable (false)]
        public string ProjectName {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return projectNameText;
            }
        }

        [Browsable (false)]
        public DRAROVEL_IniProject ProjectFile {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return activeIniProject;
            }
        }

        /// <summary>
        /// The extent whose XMin and YMax anchor all three screen/map converters.
        /// </summary>
        [Browsable (false)]
        public DRAROVEL_Extent Extent {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return currentExtent;
            }
        }

        /// <summary>
        /// Computed on each read. MoveViewport and MoveViewportEx read it once per call and use it
        /// as the pan limit when RestrictedDrag is on.
        /// </summary>
        [Browsable (false)]
        public DRAROVEL_Extent BigExtent {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return getBigExtent();
            }
        }

        [Browsable (false)]
        public DRAROVEL_Extent RestrictedExtent {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return RestrictedExtentValue;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                setRestrictedExtent(value);
            }
        }

        [DefaultValue ((byte)0)]
        [Browsable (false)]
        public double RotationAngle {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return RotationAngleValue;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                setRotationAngle(value);
            }
        }

        [Browsable (false)]
        public DRAROVEL_Point RotationPoint {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return RotationPoint2;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                setRotationPoint(value);
            }
        }

        [Browsable (false)]
        public DRAROVEL_Extent VisibleExtent {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return getVisibleExtent();
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                setVisibleExtent(value);
            }
        }

        [Browsable (false)]
        public DRAROVEL_Extent TileExtent {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return getTileExtent();
            }
        }

        [Browsable (false)]
        public DRAROVEL_CSCoordinateSystem CS {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return viewerCS;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                setCS(value);
            }
        }

        /// <summary>
        /// Unlike SetViewport, this setter assigns CurrentViewport without comparing values or
        /// calling ResetExtents.
        /// </summary>
        [Browsable (false)]
        public DRAROVEL_Point Viewport {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return CurrentViewport;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                CurrentViewport = value;
            }
        }

        /// <summary>
        /// A pixel offset that every screen/map conversion adds or subtracts along with printShift.
        /// </summary>
        [Browsable (false)]
        public System.Drawing.Point ViewportOffset {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return screenOrigin;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                screenOrigin = value;
            }
        }

        /// <summary>
        /// Center and CenterPtg read the same field. This setter goes through setCenter, while
        /// CenterPtg writes the field directly.
        /// </summary>
        [Browsable (false)]
        public DRAROVEL_Point Center {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return centerPoint;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                setCenter(value);
            }
        }

        [Browsable (false)]
        public DRAROVEL_Point CenterPtg {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return centerPoint;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                centerPoint = value;
            }
        }

        /// <summary>
        /// The getter returns ZoomScale, which the converters use as pixels per map unit. The
        /// setter goes through setZoom instead of writing the field.
        /// </summary>
        [DefaultValue (1.0031415926535898)]
        [Browsable (false)]
        public double Zoom {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ZoomScale;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                setZoom(value);
            }
        }

        [Browsable (false)]
        public double ZoomEx {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return getZoomEx();
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                setZoomEx(value);
            }
        }

        [Browsable (false)]
        public double ScaleAsFloat {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return getScale();
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                setScale(value);
            }
        }

        /// <summary>
        /// Reads and writes the temporaryScale field directly, bypassing setScale.
        /// </summary>
        [Browsable (false)]
        public double TemporaryScaleInternal {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return temporaryScale;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                temporaryScale = value;
            }
        }

        [Browsable (false)]
        public string ScaleAsText {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return getScaleAsText();
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                setScaleAsText(value);
            }
        }

        /// <summary>
        /// Read on each call, and divided by Zoom in the pan methods to get the visible width in
        /// map units.
        /// </summary>
        [Browsable (false)]
        public int ClientWidth {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return getClientWidth();
            }
        }

        [Browsable (false)]
        public int ClientHeight {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return getClientHeight();
            }
        }
        #endregion Properties
    }
}
