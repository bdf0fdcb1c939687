/*
 * Draws, prints and exports the viewer's layer stack. Draw walks the layer list from bottom to top
 * with a split point at the topmost cached layer. Charts and labels of LabelsOnTop layers are held
 * back for later passes so they land above every layer's geometry. The print and export paths swap
 * in another canvas and device, then paint through the same machinery. GhostPaintCount is shared
 * state: the outermost Draw raises it, and ExportToImage raises it while the output file is
 * written. Print and ExportToImage refuse to start while it is above zero, and state captured
 * before a redirected paint is restored in finally blocks.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Vcl;
namespace LorlaRel.NDK
{
    /// <summary>
    ///   Component for presentation of GIS layers.
    /// </summary>
	public partial class DRAROVEL_Viewer : LorlaRel.NDK.DRAROVEL_BaseControl, System.IDisposable
	{
        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Draw()
        {
            DRAROVEL_LayerAbstract ll ;
            int i ;
            int j ;
            int ie ;
            bool bg ;
            bool bm ;
            int fi ;
            int fti ;
            int lti ;
            int tr ;
            bool rv ;

            // A zero or negative zoom, or an empty viewer, leaves nothing to draw; this exit comes
            // before the thread lock is taken, so nothing needs releasing.
            if ( ( Zoom <= 0 ) || ( IsEmpty ) )
                return ;

            // Only the outermost call (count 0) captures fullDrawExtent and raises the counter; rv
            // records this so the finally block lowers the counter only for that call.
            if ( GhostPaintCount == 0 )
            {
                ++GhostPaintCount ;
                fullDrawExtent = getVisibleExtentEx() ;
                rv = true ;
            }
            else {
                rv = false;
            }
            // The viewer's thread lock is held for the whole paint; the outer finally releases it
            // on every exit, including the early returns after HourglassShake.
            LorlaRel.NDK.Units.GisViewer.GetThreadInstance().LockThread() ;
            try {
                bg = false ;
                bm = false ;
                fi = 0 ;
                // Scans from the top layer down and stops at the first layer with CachedPaint set.
                // Afterwards i is that layer's index (-1 if none), and bg is true if any
                // non-cached layer sat above it. Example with five layers where only index 2 is
                // cached: i=2, bg=true.
                i = Items.Count - 1;
                if ( i >= 0 )
                {
                    do
                    {
                        if (( Items[i  ] as LorlaRel.NDK.DRAROVEL_LayerAbstract )
                          .CachedPaint
                          )
                            break  ;

                        bg = true ;
                        --i ;
                    }while (!( i < 0 ));
                }
                // fi is still 0 here, so lti is always 0. fti is the top cached index found by the
                // scan; together they bound the lower, cached part of the stack.
                lti = fi ;
                fti = i ;
                // Sets the drawn range fi..i and bm, which gates the editing points. With the
                // five-layer example: gisDrawAll draws 0..4; gisDrawAllExceptTop draws 0..2;
                // gisDrawTop draws 3..4.
                switch( DrawMode )
                {
                    case LorlaRel.NDK.DRAROVEL_DrawMode.gisDrawAll : fi = 0 ;
                                   i = Items.Count - 1 ;
                                   bm = true ;
                                   break ;
                    // When the top layer is itself cached (bg false), no uncached layers lie above
                    // it, so the whole stack is drawn.
                    case LorlaRel.NDK.DRAROVEL_DrawMode.gisDrawAllExceptTop : bm = false ;
                                           if ( !bg )
                                               i = Items.Count - 1  ;
                                         break ;
                    // If no non-cached layers lie above the top cached one, i=-1 leaves the main
                    // loop empty. Otherwise only the layers above the split are drawn.
                    case LorlaRel.NDK.DRAROVEL_DrawMode.gisDrawTop : if ( bg )
                                 {
                                   fi = i + 1   ;
                                   i = Items.Count - 1  ;
                                 }
                                 bm = true ;
                                 if ( !bg )
                                   i = -1   ;
                                 break  ;
                }
                // Selection setup must come before any layer paints, because layers add to the
                // selection that DrawSelection fills in the finally block.
                InitSelection();
                FCachedControl = 0 ;
                // When only the top part is redrawn onto a DC, the lower layers 0..fti are not
                // painted again. Their deferred charts and then labels are drawn here first, so
                // the upper layers paint over them.
                try {   if (( DrawMode == LorlaRel.NDK.DRAROVEL_DrawMode.gisDrawTop ) &&
                         ( DeviceOld == LorlaRel.NDK.DRAROVEL_Device.gisDeviceDC
                         )
                       )
                    {
                       tr = lti;
                       ie = fti;
                       for( j = tr ; j <= ie ; j++ ) {
                          ll = Items[j] as DRAROVEL_LayerAbstract;
                          if (ll.LabelsOnTop && IsLayerVisible(this, ll))
                          {
                            // A layer that throws is switched off and reported. The loop
                            // continues, so one bad layer does not stop the rest of the map.
                            try {
                              ll.PaintChart();
                            } catch (Exception e) {
                              ll.Active = false ;
                              notifyPaintExceptionEvent( ll.Name, e ) ;
                            }
                          }
                          // HourglassShake returning true aborts the draw; the finally blocks
                          // still draw the selection, post the cache and unlock the thread.
                          if (HourglassShake())
                            return ;
                       }
                       // This second pass runs after all charts, so every label ends up above
                       // every chart in this range.
                       tr = lti;
                       ie = fti;
                       for( j = tr ; j <= ie ; j++ ) {
                          ll = Items[j] as DRAROVEL_LayerAbstract;
                          if (ll.LabelsOnTop && IsLayerVisible(this, ll))
                          {
                            try {
                              ll.PaintLabel();
                            } catch (Exception e) {
                              ll.Active = false ;
                              notifyPaintExceptionEvent( ll.Name, e ) ;
                            }
                          }
                          if (HourglassShake())
                            return ;
                       }
                    }
                    // A nonzero FCachedControl means a cache is active. That changes the later
                    // steps: the deferred label passes are skipped, and PostCache is called in the
                    // finally block.
                    FCachedControl = PrepareCache() ;
                    tr = fi;
                    ie = i;
                    for( j = tr ; j <= ie ; j++ ) {
                       ll = Items[j] as DRAROVEL_LayerAbstract;
                       if (IsLayerVisible(this, ll))
                       {
                         // During an incremental paint only layers flagged IncrementalPaint are
                         // repainted; the others in range are still visited and still passed to
                         // SetLayersDormant.
                         if (( !InIncrementalPaint ) || ll.IncrementalPaint)
                         {
                           // The transparency state is locked per layer and always unlocked in
                           // finally, even when Paint throws.
                           int ltr = LockTransparent(ll.Transparency, ll.Addition);
                           try {
                             try {
                               ll.Paint();
                               // Layers without LabelsOnTop draw their charts and labels right
                               // after their own geometry; the others wait for the passes further
                               // down.
                               if (!ll.LabelsOnTop) {
                                 ll.PaintChart();
                                 ll.PaintLabel();
                               }
                             } catch (Exception e) {
                               ll.Active = false ;
                               notifyPaintExceptionEvent( ll.Name, e ) ;
                             }
                           }
                           finally {
                             UnlockTransparent(ltr);
                           }
                         }
                         SetLayersDormant(this, ll);
                       }
                       if (HourglassShake())
                         return ;
                    }
                }
                finally {
                    // Runs even after an abort or an exception, so the selection overlay and the
                    // cache posting always follow whatever layers were painted.
                    DrawSelection() ;
                    if ( FCachedControl != 0  )
                        PostCache( FCachedControl ) ;
                }
                // With a cache in use, every mode except gisDrawTop stops here, before editing
                // points and deferred labels.
                if ( ( FCachedControl != 0  )
                   && ( DrawMode != LorlaRel.NDK.DRAROVEL_DrawMode.gisDrawTop
                     )
                   )
                    return ;

                if ( InIncrementalPaint )
                    return ;

                // Editing points are drawn only in modes that set bm (gisDrawAll and gisDrawTop),
                // so they are not drawn in gisDrawAllExceptTop.
                if ( ( Editor.InEdit )
                   && ( bm )
                   && ( Editor.CurrentShape != null )
                   )
                    ( Editor.CurrentShape
                     as LorlaRel.NDK.DRAROVEL_Shape
                    )
                    .DrawEditingPoints()  ;

                // With no cache, the LabelsOnTop layers in fi..i get their charts and then their
                // labels, after all geometry and the editing points.
                if (FCachedControl == 0) {
                  tr = fi;
                  ie = i;
                  for( j = tr ; j <= ie ; j++ ) {
                     ll = Items[j] as DRAROVEL_LayerAbstract;
                     if (ll.LabelsOnTop && IsLayerVisible(this, ll))
                     {
                       try {
                         ll.PaintChart();
                       } catch (Exception e) {
                         ll.Active = false ;
                         notifyPaintExceptionEvent( ll.Name, e ) ;
                       }
                     }
                     if (HourglassShake())
                       return ;
                  }
                  tr = fi;
                  ie = i;
                  for( j = tr ; j <= ie ; j++ ) {
                     ll = Items[j] as DRAROVEL_LayerAbstract;
                     if (ll.LabelsOnTop && IsLayerVisible(this, ll))
                     {
                       try {
                         ll.PaintLabel();
                       } catch (Exception e) {
                         ll.Active = false ;
                         notifyPaintExceptionEvent( ll.Name, e ) ;
                       }
                       SetLayersDormant(this, ll);
                     }
                     if (HourglassShake())
                       return  ;
                  }
                }
            }
            finally {
              // On the bitmap device the off-screen canvas is copied to the native surface before
              // the lock is released, whether the draw finished, aborted or threw.
              if (Device == LorlaRel.NDK.DRAROVEL_Device.gisDeviceBitmap)
                BitmapCanvas.CopyToNative();
              LorlaRel.NDK.Units.GisViewer.GetThreadInstance().UnlockThread() ;
              if ( rv )
                GhostPaintCount-- ;
            }
        }
        /// <inheritdoc cref="LorlaRel.NDK.DRAROVEL_ViewerAbstract.InitSelection"/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void InitSelection()
        {
          // Passes the viewer's current selection colour, pattern and outline flag to the canvas
          // before layers paint.
          Canvas.InitSelection(SelectionColor,
                               SelectionPattern, SelectionOutlineOnly
                              );
        }

        /// <inheritdoc cref="LorlaRel.NDK.DRAROVEL_ViewerAbstract.DrawSelection"/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void DrawSelection()
        {
            LorlaRel.NDK.DRAROVEL_Point org ;
            TPoint cnv ;
            TPoint shift ;
            TRect rect ;
            int ltr;
            // The selection gathered during painting is closed first. ResetSelection in the outer
            // finally clears it on every path, including the early return for a tiny pattern.
            Canvas.FinishSelection();
            try {
              // DrawSelection is tried first and DrawSelectionEx only if it returns false; both
              // branches fill the selection in the same way.
              if (Canvas.DrawSelection()) {
                ltr = LockTransparent(SelectionTransparency, 0);
                try {
                   // A colour other than white fills solidly. With white, the pattern bitmap is
                   // used instead; with white and no pattern, nothing is filled.
                   if (SelectionColor != LorlaRel.NDK.Units.GisDefs.ConvertColor( Borland.Vcl.TColor.clWhite )
                     )
                     Canvas.FillSelection(SelectionColor);
                   else if ( SelectionPattern != null )
                   {
                     cnv.X = SelectionPattern.Width ;
                     cnv.Y = SelectionPattern.Height ;
                     // A pattern 1 pixel wide or high is not tiled; the return still runs both
                     // finally blocks.
                     if (( cnv.X <= 1 ) || ( cnv.Y <= 1 ))
                       return;
                     // The pattern is anchored to the screen position of the map's top-left corner
                     // (XMin, YMax), so the tiles move with the map when it is panned.
                     org = MapToScreenEx(
                         LorlaRel.NDK.Units.GisDefs.GisPoint( VisibleExtent.XMin,
                                          VisibleExtent.YMax
                                        )
                       );
                     // shift is that corner's offset within one tile. Example: org.X=250.7 and
                     // tile width 8 give Int(31.34)=31, 250.7-248=2.7, truncated to 2. Y is
                     // rounded rather than truncated.
                     shift.X = (int)( Borland.Delphi.Units.System.TruncToInt64( org.X - Borland.Delphi.Units.System.Int( org.X / cnv.X ) * cnv.X ) ) ;
                     shift.Y = (int)(long)( Math.Round( org.Y - Borland.Delphi.Units.System.Int( org.Y / cnv.Y ) * cnv.Y ) );

                     // The fill rectangle starts at the tile offset and spans the client size.
                     rect = LorlaRel.NDK.Units.GisDefs.ConvertRectEx( shift.X, shift.Y,
                                                ClientWidth, ClientHeight
                                              ) ;
                     Canvas.FillSelection(SelectionPattern, rect, CachedPaint);
                   }
                } finally {
                   UnlockTransparent(ltr);
                }
              } else if (Canvas.DrawSelectionEx()) {
                  ltr = LockTransparent(SelectionTransparency, 0);
                  try {
                    if (SelectionColor != LorlaRel.NDK.Units.GisDefs.ConvertColor( Borland.Vcl.TColor.clWhite )
                      )
                      Canvas.FillSelection(SelectionColor);
                    else if ( SelectionPattern != null )
                    {
                      // Same minimum pattern size rule as the first branch.
                      cnv.X = SelectionPattern.Width ;
                      cnv.Y = SelectionPattern.Height ;
                      if (( cnv.X <= 1 ) || ( cnv.Y <= 1 ))
                        return;
                      org = MapToScreenEx(
                          LorlaRel.NDK.Units.GisDefs.GisPoint( VisibleExtent.XMin,
                                           VisibleExtent.YMax
                                       )
                        );
                      // Same tile offset calculation: X truncated, Y rounded.
                      shift.X = (int)( Borland.Delphi.Units.System.TruncToInt64( org.X - Borland.Delphi.Units.System.Int( org.X / cnv.X ) * cnv.X ) ) ;
                      shift.Y = (int)(long)( Math.Round( org.Y - Borland.Delphi.Units.System.Int( org.Y / cnv.Y ) * cnv.Y ) );

                      rect = LorlaRel.NDK.Units.GisDefs.ConvertRectEx( shift.X, shift.Y,
                                                 ClientWidth, ClientHeight
                                               ) ;
                      Canvas.FillSelection(SelectionPattern, rect, CachedPaint);
                    }
                 } finally {
                    UnlockTransparent(ltr);
                 }
              }
            }
            finally {
                Canvas.ResetSelection();
            }
        }
        /// <inheritdoc cref="LorlaRel.NDK.DRAROVEL_ViewerAbstract.Print"/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void Print()
        {
            // Prints to a PrintDocument created here and freed afterwards, together with its
            // wrapper, starting at page 1.
            System.Drawing.Printing.PrintDocument _printer;
            DRAROVEL_Printer _wrp;

            // Nothing is printed while a draw or an image export holds GhostPaintCount above zero.
            if (GhostPaintCount <= 0)
            {
              _printer = new System.Drawing.Printing.PrintDocument();
              _wrp = new DRAROVEL_Printer(_printer);
              _wrp.PageNumber = 1;
              try {
                // The wrapper overload does all the work; both objects are freed in finally even
                // if printing throws.
                Print(_wrp);
              }
              finally {
                object objWrp = _wrp;
                LorlaRel.NDK.Units.GisDefs.FreeObject(ref objWrp);
                _wrp = objWrp as DRAROVEL_Printer;
                object objPrinter = _printer;
                LorlaRel.NDK.Units.GisDefs.FreeObject(ref objPrinter);
                _printer = objPrinter as System.Drawing.Printing.PrintDocument;
              }
            }
        }

        /// <inheritdoc cref="LorlaRel.NDK.DRAROVEL_ViewerAbstract.Print(System.Drawing.Printing.PrintDocument)"/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void Print(
             [System.Runtime.InteropServices.In]
             System.Drawing.Printing.PrintDocument _printer
        )
        {
            DRAROVEL_Printer _wrp;
            // Prints to the caller's PrintDocument. Only the wrapper made here is freed; the
            // document stays with the caller.
            if (GhostPaintCount <= 0)
            {
              _wrp = new DRAROVEL_Printer(_printer);
              _wrp.PageNumber = 1;
              try {
                Print(_wrp);
              }
              finally {
                object objWrp = _wrp;
                LorlaRel.NDK.Units.GisDefs.FreeObject(ref objWrp);
                _wrp = objWrp as DRAROVEL_Printer;
              }
            }
        }
        /// <inheritdoc cref="LorlaRel.NDK.DRAROVEL_ViewerAbstract.Print(LorlaRel.NDK.DRAROVEL_Printer)"/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void Print(
             [System.Runtime.InteropServices.In]
             LorlaRel.NDK.DRAROVEL_Printer _printer
        )
        {
            // A null printer or an active ghost paint makes this a no-op, so neither print event
            // fires.
            if (( GhostPaintCount <= 0 ) &&
                ( _printer != null )
               ) {
                // CurrentPrinter is visible to the page handler for the duration of the print and
                // is cleared in finally.
                CurrentPrinter = _printer;
                try {
                    if (FOnBeforePrint != null)
                      FOnBeforePrint(this, new DRAROVEL_PrintEventArgs(CurrentPrinter.Printer));
                    // Document name order: PrintTitle, plus " [subtitle]" when a subtitle is set
                    // (title "Map", subtitle "North" gives "Map [North]"). If still empty, the
                    // product name is used, then the executable's file name.
                    CurrentPrinter.Printer.DocumentName = PrintTitle;
                    if (!LorlaRel.NDK.Units.GisDefs.IsStringEmpty( PrintSubtitle ))
                        CurrentPrinter.Printer.DocumentName = CurrentPrinter.Printer.DocumentName
                                                        + " [" + PrintSubtitle + "]" ;

                    if (LorlaRel.NDK.Units.GisDefs.IsStringEmpty( CurrentPrinter.Printer.DocumentName ))
                      CurrentPrinter.Printer.DocumentName = System.Windows.Forms.Application.ProductName ;
                    if (LorlaRel.NDK.Units.GisDefs.IsStringEmpty( CurrentPrinter.Printer.DocumentName ))
                      CurrentPrinter.Printer.DocumentName = LorlaRel.NDK.Units.GisDefs.GetFileName( System.Windows.Forms.Application.ExecutablePath ) ;

                    // An extent with no world returns after OnBeforePrint has fired; the finally
                    // block still fires OnAfterPrint, so the two events always come in pairs.
                    if ( LorlaRel.NDK.Units.GisDefs.GisIsNoWorld(Extent) )
                        return ;

                    // EventBeforePrint is attached to PrintPage only while Print() runs and is
                    // detached in finally, so repeated prints do not stack handlers.
                    CurrentPrinter.Printer.PrintPage += new System.Drawing.Printing.PrintPageEventHandler( EventBeforePrint ) ;
                    try {
                       CurrentPrinter.Printer.Print();
                    }
                    finally
                    {
                        CurrentPrinter.Printer.PrintPage -= new System.Drawing.Printing.PrintPageEventHandler( EventBeforePrint ) ;
                    }
                }
                finally {
                    if (FOnAfterPrint != null)
                      FOnAfterPrint(this, new DRAROVEL_PrintEventArgs(CurrentPrinter.Printer));
                    CurrentPrinter = null ;
                }
            }
        }

        /// <inheritdoc cref="LorlaRel.NDK.DRAROVEL_ViewerAbstract.PrintBmp(System.Drawing.Bitmap)"/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void PrintBmp(
            ref System.Drawing.Bitmap _bmp
       )
        {
            // Renders the current view into the caller's bitmap or, when _bmp is null, into a new
            // client-sized bitmap that is handed back through _bmp.
            System.Drawing.Bitmap inbmp;
            System.Drawing.Graphics grp = null;
            System.Drawing.Rectangle rect;
            DRAROVEL_GDI prvCanvas;
            double scale;
            DRAROVEL_Extent ext;

            if (_bmp != null)
                inbmp = _bmp;
            else
                inbmp = new System.Drawing.Bitmap(ClientWidth, ClientHeight);
            grp = System.Drawing.Graphics.FromImage(inbmp);
            // The whole bitmap is the target rectangle, so a bitmap larger than the client area
            // gets the same extent at a higher resolution.
            rect = LorlaRel.NDK.Units.GisDefs.ConvertRect( 0, 0, inbmp.Width, inbmp.Height ) ;
            // The visible extent is saved here and put back in finally, so the on-screen view is
            // unchanged after the export.
            ext = VisibleExtent;
            try {
                // A scale of 0 is below PrintDC's threshold, so the scale follows from the extent
                // and rectangle instead of being forced.
                scale = 0;
                // A temporary GDI canvas of the viewer's GdiType wraps the bitmap's Graphics and
                // is freed right after painting.
                prvCanvas = LorlaRel.NDK.Units.GisGDI.DRAROVEL_GDICreateProc( GdiType, grp, rect );
                try {
                  PrintDC(prvCanvas, rect, VisibleExtent, ref scale);
                } finally {
                  object objCanvas = prvCanvas;
                  LorlaRel.NDK.Units.GisDefs.FreeObject(ref objCanvas);
                  prvCanvas = objCanvas as DRAROVEL_GDI;
                }
                // _bmp is replaced only when the method created the bitmap, so a caller's bitmap
                // is drawn into in place.
                if (_bmp == null)
                    _bmp = inbmp;
            } finally {
                object objGrp = grp;
                LorlaRel.NDK.Units.GisDefs.FreeObject(ref objGrp);
                grp = objGrp as System.Drawing.Graphics;
                VisibleExtent = ext;
            }
        }

        /// <inheritdoc cref="LorlaRel.NDK.DRAROVEL_ViewerAbstract.PrintWmf(System.Drawing.Imaging.Metafile)"/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void PrintWmf(
            ref System.Drawing.Imaging.Metafile _wmf
        )
        {
            // Renders the current view into an enhanced metafile: the caller's one, or a new
            // client-sized one returned through _wmf.
            System.Drawing.Imaging.Metafile inwmf;
            System.Drawing.Graphics grp = null;
            double _scale;
            int dpi;

            IntPtr _dc;
            if (_wmf != null)
                inwmf = _wmf;
            else {
                // A new metafile needs a reference DC. The control's screen DC is borrowed for
                // this and released, with its Graphics, as soon as the metafile exists.
                grp = CreateGraphics();
                _dc = grp.GetHdc();
                try {
                    inwmf = new System.Drawing.Imaging.Metafile(_dc,
                                         LorlaRel.NDK.Units.GisDefs.ConvertRect( 0, 0,
                                                          ClientWidth,
                                                          ClientHeight
                                                        ),
                                         System.Drawing.Imaging.MetafileFrameUnit.Pixel,
                                         System.Drawing.Imaging.EmfType.EmfOnly
                              );
                }
                finally {
                    grp.ReleaseHdc(_dc);
                    object objScreen = grp;
                    LorlaRel.NDK.Units.GisDefs.FreeObject(ref objScreen);
                    grp = objScreen as System.Drawing.Graphics;
                }
            }
            grp = System.Drawing.Graphics.FromImage(inwmf);
            try {
                _scale = 0;
                // The metafile's horizontal DPI, rounded, becomes the font resolution of the
                // canvas that PrintDC(IntPtr, ...) creates.
                dpi = (int)(long)Math.Round((double)grp.DpiX);
                // The HDC is released in finally before the Graphics is freed; the Graphics cannot
                // be used while the DC is held.
                _dc = grp.GetHdc();
                try {
                    // The client rectangle is the target, so the metafile covers the same pixel
                    // area as the control.
                    PrintDC(_dc, dpi, ClientRectangle, VisibleExtent, ref _scale);
                }
                finally {
                    grp.ReleaseHdc(_dc);
                }
                if (_wmf == null)
                    _wmf = inwmf;
            }
            finally {
                object objGrp = grp;
                LorlaRel.NDK.Units.GisDefs.FreeObject(ref objGrp);
                grp = objGrp as System.Drawing.Graphics;
            }
        }

        /// <inheritdoc cref="LorlaRel.NDK.DRAROVEL_ViewerAbstract.PrintClipboard"/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void PrintClipboard()
        {
            // Renders the view to a new metafile and places its native handle on the clipboard in
            // place of the current contents; the managed Metafile object is freed afterwards.
            System.Drawing.Imaging.Metafile wmf = null;
            IntPtr emf;

            try {
                PrintWmf(ref wmf);
                emf = wmf.GetHenhmetafile();
                Interop.NativeMethods.OpenClipboard(Handle);
                Interop.NativeMethods.EmptyClipboard();
                // The metafile handle is passed as clipboard data under format 14.
                Interop.NativeMethods.SetClipboardData(14, emf);
                Interop.NativeMethods.CloseClipboard();
            }
            finally {
                object objWmf = wmf;
                LorlaRel.NDK.Units.GisDefs.FreeObject(ref objWmf);
                wmf = objWmf as System.Drawing.Imaging.Metafile;
            }
        }

        /// <inheritdoc cref="LorlaRel.NDK.DRAROVEL_ViewerAbstract.PrintRect(LorlaRel.NDK.DRAROVEL_GDI,System.Drawing.Rectangle,LorlaRel.NDK.DRAROVEL_Extent,double)"/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void PrintRect(
             [System.Runtime.InteropServices.In]
             LorlaRel.NDK.DRAROVEL_GDI _printer,
             [System.Runtime.InteropServices.In]
             System.Drawing.Rectangle _rect,
             [System.Runtime.InteropServices.In]
             LorlaRel.NDK.DRAROVEL_Extent _extent,
             ref double _scale
        )
        {
            // Forwards to PrintDC with the same canvas, rectangle, extent and scale; _scale
            // returns the scale actually used.
            PrintDC(_printer, _rect, _extent, ref _scale);
        }

        /// <inheritdoc cref="LorlaRel.NDK.DRAROVEL_ViewerAbstract.PrintDC(System.IntPtr,System.Int32,System.Drawing.Rectangle,LorlaRel.NDK.DRAROVEL_Extent,double)"/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void PrintDC(
             [System.Runtime.InteropServices.In]
             IntPtr _dc,
             [System.Runtime.InteropServices.In]
             int _dpi,
             [System.Runtime.InteropServices.In]
             System.Drawing.Rectangle _rect,
             [System.Runtime.InteropServices.In]
             LorlaRel.NDK.DRAROVEL_Extent _extent,
             ref double _scale
        )
        {
            DRAROVEL_GDI _pdc;
            // A zero handle is ignored, so no canvas is created.
            if ( _dc == System.IntPtr.Zero )
                return ;

            // Wraps the raw DC in a canvas of the viewer's GdiType and sets the font DPI, so text
            // is sized for the target device rather than the screen.
            _pdc = LorlaRel.NDK.Units.GisGDI.DRAROVEL_GDICreateProc( GdiType, _dc );
            _pdc.Font.PixelsPerInch = _dpi ;
            try {
                PrintDC(_pdc, _rect, _extent, ref _scale);
            } finally {
                object objPdc = _pdc;
                LorlaRel.NDK.Units.GisDefs.FreeObject(ref objPdc);
                _pdc = objPdc as DRAROVEL_GDI;
            }
        }


        /// <inheritdoc cref="LorlaRel.NDK.DRAROVEL_ViewerAbstract.PrintDC(LorlaRel.NDK.DRAROVEL_GDI,System.Drawing.Rectangle,LorlaRel.NDK.DRAROVEL_Extent,double)"/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void PrintDC(
             [System.Runtime.InteropServices.In]
             LorlaRel.NDK.DRAROVEL_GDI _dc,
             [System.Runtime.InteropServices.In]
             System.Drawing.Rectangle _rect,
             [System.Runtime.InteropServices.In]
             LorlaRel.NDK.DRAROVEL_Extent _extent,
             ref double _scale
        )
        {
            // Core of every redirected paint: temporarily makes _dc the active canvas and DC the
            // device, paints, then restores everything.
            DRAROVEL_GDI canvasOld;
            DRAROVEL_Device devOld ;
            object rtr;
            // A null canvas returns before any state is captured or changed.
            if (_dc == null)
              return ;
            // Viewer state, the active canvas and the device are saved before switching; all three
            // are restored in finally even if painting throws.
            rtr = CaptureState();
            canvasOld = ActiveDeviceCanvas;
            devOld = Device;
            ActiveDeviceCanvas = _dc;
            Device = DRAROVEL_Device.gisDeviceDC;
            try {
                // printSize is the target's width and height and printShift its origin. Example:
                // rect (100,50)-(500,350) gives size 400x300 and shift (100,50).
                printSize = Borland.Vcl.Units.Types.Point( _rect.Right - _rect.Left,
                                             _rect.Bottom - _rect.Top
                                             );
                VisibleExtent = _extent;
                // Only a positive scale overrides the one implied by the extent; the tiny
                // threshold treats rounding noise around zero as "not given".
                if (_scale > 0.0000000001 /*for float rounding errors*/)
                    ScaleAsFloat = _scale;
                // The label register is cleared so labels placed in earlier paints do not block
                // labels on this target.
                LabelsReg.Reset();
                printShift = Borland.Vcl.Units.Types.Point(_rect.Left, _rect.Top);
                PaintClipped(this, _rect);
                // The scale actually used is written back through _scale for the caller.
                _scale = ScaleAsFloat;
            }
            finally {
                // The device and canvas are put back before RestoreState receives the object
                // CaptureState returned.
                Device = devOld;
                ActiveDeviceCanvas = canvasOld;
                RestoreState(ref rtr);
            }
        }
        
        /// <inheritdoc cref="LorlaRel.NDK.DRAROVEL_ViewerAbstract.GetGrid"/>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool GetGrid( 
                                     [System.Runtime.InteropServices.In]
                                     LorlaRel.NDK.DRAROVEL_Extent _extent,
                                     [System.Runtime.InteropServices.In]
                                     float[][] _grid
                                    )      
        {
            int i ;
            bool z ;
            int fnd ;
            int tr ;

            // Each pixel layer receives the same _grid array for _extent, in list order; other
            // layer types are skipped.
            fnd = 0 ;
            tr = Items.Count - 1;
            for( i = 0 ; i <= tr ; i++ ) {
                if ( !(Items[i] is DRAROVEL_LayerPixel) )
                    continue ;
                z = ( Items[i] as DRAROVEL_LayerPixel ).GetGrid( _extent, _grid
                        ) ;
                if ( z )
                    ++fnd ;
            }
            // True when at least one pixel layer reported success; false when there are no pixel
            // layers or none succeeded.
            return ( fnd > 0 ) ;
        }

        /// <inheritdoc cref="LorlaRel.NDK.DRAROVEL_ViewerAbstract.ExportToImageCapabilities"/>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TObjectList ExportToImageCapabilities(
                                              [System.Runtime.InteropServices.In]
                                              string _path
                                              )
        {
            int i ;
            TObjectList c ;
            DRAROVEL_FilePixel pix = null;
            LorlaRel.NDK.DRAROVEL_FilePixelStoreAbstract2 pix2 = null;
            TextModels.TextHolder extp ;
            object obj ;

            // The output format is chosen from the file extension of _path.
            extp.Text = LorlaRel.NDK.Units.GisDefs.GetFileExt( _path );

            // The extension is compared with four resource strings in turn, and the first match
            // picks the matching file class.
            if ( NamedItemMatches( ref extp, Strings.ResourceStrings.ResolveString( 32770 ) ) )
                pix = new DRAROVEL_FileBMP();
            else if ( NamedItemMatches( ref extp, Strings.ResourceStrings.ResolveString( 32782 ) ) )
                pix = new DRAROVEL_FileTIFF();
            else if ( NamedItemMatches( ref extp, Strings.ResourceStrings.ResolveString( 32794 ) ) )
                pix = new DRAROVEL_FilePNG();
            else if ( NamedItemMatches( ref extp, Strings.ResourceStrings.ResolveString( 32806 ) ) )
                pix = new DRAROVEL_FileJPEG();
            else {
                // With no extension match, two pixel-store classes are probed in order through
                // Prerecognize. A probe that does not recognise the path is freed at once.
                pix2 = new DRAROVEL_FilePixelStoreAdo2();
                if ( pix2.Prerecognize( _path ) )
                    pix = pix2;
                else {
                    obj = pix2;
                    LorlaRel.NDK.Units.GisDefs.FreeObject( ref obj );
                    pix2 = obj as DRAROVEL_FilePixelStoreAbstract2;
                }
                // The second store class is tried only when pix2 is null after the first attempt.
                if ( pix2 == null ) {
                    pix2 = new DRAROVEL_FilePixelStoreDbx2();
                    if ( pix2.Prerecognize( _path ) )
                        pix = pix2;
                    else {
                        obj = pix2;
                        LorlaRel.NDK.Units.GisDefs.FreeObject( ref obj );
                        pix2 = obj as DRAROVEL_FilePixelStoreAbstract2;
                    }
                }
            }
            // The capabilities are copied into a new list owned by the caller, so the probe object
            // can be freed right away.
            if ( pix != null ) {
                c = new TObjectList();
                for( i = 0 ; i <= pix.Capabilities.Count - 1 ; i++ ) {
                    c.Add( ( pix.Capabilities[i] as LorlaRel.NDK.DRAROVEL_PixelCapabilities
                          )
                          .CreateCopy() );
                }
                obj = pix;
                LorlaRel.NDK.Units.GisDefs.FreeObject( ref obj );
                pix = obj as DRAROVEL_FilePixel;
            } else
                throw new EGIS_Exception( LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEEXTENSION , _path , 0 )
                    ;
            return c;
        }

        /// <inheritdoc cref="LorlaRel.NDK.DRAROVEL_ViewerAbstract.ExportToImage(System.String,LorlaRel.NDK.DRAROVEL_Extent)"/>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ExportToImage(
                                  [System.Runtime.InteropServices.In]
                                  string _path,
                                  [System.Runtime.InteropServices.In]
                                  LorlaRel.NDK.DRAROVEL_Extent _extent
        )
        {
          // Defaults: 1024x1024 pixels, compression 90, subformat 0, 300 dpi.
          ExportToImage(_path, _extent, 1024, 1024, 90, 0, 300);
        }

        /// <inheritdoc cref="LorlaRel.NDK.DRAROVEL_ViewerAbstract.ExportToImage(System.String,LorlaRel.NDK.DRAROVEL_Extent,System.Int32,System.Int32,System.Int32,System.Int32,System.Int32)"/>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ExportToImage(
                                  [System.Runtime.InteropServices.In]
                                  string _path,
                                  [System.Runtime.InteropServices.In]
                                  LorlaRel.NDK.DRAROVEL_Extent _extent,
                                  [System.Runtime.InteropServices.In]
                                  int _width,
                                  [System.Runtime.InteropServices.In]
                                  int _height,
                                  [System.Runtime.InteropServices.In]
                                  int _compression,
                                  [System.Runtime.InteropServices.In]
                                  int _subformat,
                                  [System.Runtime.InteropServices.In]
                                  int _dpi
        )
        {
            App.Labels.LabelText extp;
            DRAROVEL_Extent expe;
            int i;
            int w;
            int h;
            LorlaRel.NDK.DRAROVEL_FilePixelStoreAbstract2 pix ;
            expe = _extent;
            // Refuses to export during another ghost paint or export, which would share BigImage
            // and the device state.
            if ( GhostPaintCount > 0 )
                return ;

            extp.Text = LorlaRel.NDK.Units.GisDefs.GetFileExt( _path );
            // An extent with no world returns before any state is captured or a file is created.
            if ( LorlaRel.NDK.Units.GisDefs.GisIsNoWorld(_extent) )
                return ;

            this.LabelsReg.Reset();
            object rtr;
            rtr = CaptureState();
            try {
              w = _width;
              h = _height;
              // Missing sizes follow the extent's aspect ratio, and both zero means height 1024.
              // Example: an extent 2000 wide and 1000 high with w=h=0 gives h=1024,
              // w=round(2000/1000*1024)=2048. With w=500 and h=0 it gives h=250.
              if ((w == 0) && (h == 0))
                h = 1024;
              if (w == 0)
                w = (int)Math.Round((expe.XMax - expe.XMin) / (expe.YMax - expe.YMin) * h);
              if (h == 0)
                h = (int)Math.Round((expe.YMax - expe.YMin) / (expe.XMax - expe.XMin) * w);
              // The extent is adjusted to the final pixel size before it is passed to the writer
              // and made visible.
              expe = GetExtentForSize( expe, w, h ) ;

              // The writer is picked by extension in the same order as ExportToImageCapabilities,
              // using a separate set of resource strings.
              if ( ExtentNameMatches( ref extp, Strings.ResourceStrings.ResolveString( 32818 ) ) )
                BigImage = new DRAROVEL_FileBMP(
                  _path, expe, w, h,
                  _compression, _subformat, _dpi, CS
                );
              else if ( ExtentNameMatches( ref extp, Strings.ResourceStrings.ResolveString( 32830 ) ) )
                BigImage = new DRAROVEL_FileTIFF(
                  _path, expe, w, h,
                  _compression, _subformat, _dpi, CS
                );
              else if ( ExtentNameMatches( ref extp, Strings.ResourceStrings.ResolveString( 32842 ) ) )
                BigImage = new DRAROVEL_FilePNG(
                  _path, expe, w, h,
                  _compression, _subformat, _dpi, CS
                );
              else if ( ExtentNameMatches( ref extp, Strings.ResourceStrings.ResolveString( 32854 ) ) )
                BigImage = new DRAROVEL_FileJPEG(
                  _path, expe, w, h,
                  _compression, _subformat, _dpi, CS
                );
              else {
                // A probe instance tests the path and is freed in finally; only when it recognises
                // the path is a writing instance created into BigImage.
                pix = new DRAROVEL_FilePixelStoreAdo2();
                try {
                  if ( pix.Prerecognize( _path ) )
                  {
                    BigImage = new DRAROVEL_FilePixelStoreAdo2(
                      _path, expe, w, h,
                      _compression, _subformat, _dpi, CS
                    ) ;
                  }
                }
                finally {
                  object objAdo = pix;
                  LorlaRel.NDK.Units.GisDefs.FreeObject(ref objAdo);
                  pix = objAdo as DRAROVEL_FilePixelStoreAbstract2;
                }
                // The second store class is probed only if the first did not produce a writer.
                if ( BigImage == null )
                {
                    pix = new DRAROVEL_FilePixelStoreDbx2();
                    try {
                      if ( pix.Prerecognize( _path ) )
                      {
                        BigImage = new DRAROVEL_FilePixelStoreDbx2(
                          _path, expe, w, h,
                          _compression, _subformat, _dpi, CS
                        ) ;
                      }
                    }
                    finally {
                      object objDbx = pix;
                      LorlaRel.NDK.Units.GisDefs.FreeObject(ref objDbx);
                      pix = objDbx as DRAROVEL_FilePixelStoreAbstract2;
                    }
                }
                // No matching writer raises an exception. The path in it goes through
                // GetSafeSQLPath, unlike the capabilities query.
                if ( BigImage == null )
                    throw new EGIS_Exception( LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEEXTENSION , LorlaRel.NDK.Units.GisDefs.GetSafeSQLPath( _path ) , 0 )
                            ;
              }
              try {
                // The busy message names just the file, not the full path. BusyRelease in finally
                // ends it whether the export succeeds or throws.
                BusyPrepare( this, Borland.Vcl.Units.SysUtils.Format( LorlaRel.NDK.Units.GisResource.GIS_RS_BUSY_EXPORT, new object[] { LorlaRel.NDK.Units.GisDefs.GetFileName( _path ) } ) ) ;
                if ( BigImage != null )
                {
                  // The writer's progress is forwarded through the viewer's busy event while
                  // painting and finalising, and unsubscribed in finally.
                  BigImage.Busy += new DRAROVEL_BusyEvent( FireEventBusy ) ;
                  try {
                    // Painting goes to the big-image device at the requested dpi. The extent is
                    // set between Lock and Unlock so the change is applied in one step.
                    Device = DRAROVEL_Device.gisDeviceBigImage;
                    Canvas.Font.PixelsPerInch = _dpi;
                    Lock();
                    VisibleExtent = expe;
                    Unlock();
                    GhostCanvas.Lock();
                    try {
                      GhostCanvas.SetGhostFormat(0, 0);
                    }
                    finally {
                      GhostCanvas.Unlock();
                    }
					// One full paint renders every layer into the writer; afterwards every layer
					// is set dormant.
					this.PaintFull(new System.Windows.Forms.PaintEventArgs( CreateGraphics(), this.ClientRectangle ));
                    for( i = 0 ; i <= Items.Count - 1 ; i++ ) {
                        ( Items[i] as DRAROVEL_LayerAbstract ).Dormant();
                    }
                    // The counter is raised only around FinalizeWrite, so print and export calls
                    // made during the write do nothing, and any Draw in that window leaves
                    // fullDrawExtent alone.
                    ++GhostPaintCount;
                    try {
                      BigImage.FinalizeWrite();
                    }
                    finally {
                      --GhostPaintCount;
                    }
                  }
                  finally {
                    BigImage.Busy -= new DRAROVEL_BusyEvent( FireEventBusy ) ;
                  }
                }
              }
              finally {
                BusyRelease( this ) ;
                // BigImage is freed and the field reassigned from FreeObject's result in every
                // case; RestoreState then receives the object captured before the export.
                object objImage = BigImage;
                LorlaRel.NDK.Units.GisDefs.FreeObject(ref objImage);
                BigImage = objImage as DRAROVEL_FilePixel;
              }
            } finally {
              RestoreState(ref rtr);
            }
        }

        /// <inheritdoc cref="LorlaRel.NDK.DRAROVEL_ViewerAbstract.ExportToGrid(System.String,LorlaRel.NDK.DRAROVEL_Extent)"/>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ExportToGrid(
                             [System.Runtime.InteropServices.In]
                             string _path,
                             [System.Runtime.InteropServices.In]
                             LorlaRel.NDK.DRAROVEL_Extent _extent
       )
        {
          // Forwards with the same size and compression defaults as ExportToImage; subformat 0,
          // and no dpi is passed.
          ExportToGrid(_path, _extent, 1024, 1024, 90, 0);
        }        
    }
}
