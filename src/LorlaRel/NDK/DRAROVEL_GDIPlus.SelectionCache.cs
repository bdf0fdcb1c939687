/*
 * Implements the selection, clipping, rubber-band and off-screen bitmap parts of the GDI+ drawing
 * device. Selections are kept as two GDI+ regions that BuildSelectionRegion grows and
 * ResetSelection disposes, and they are painted from the texture in SelectionState. Clip calls go
 * to the current Graphics, with native GDI used for clip and region boxes when no canvas Graphics
 * exists. Temporary frames and lines are drawn with inverting pen modes, so a second identical
 * call erases them, and each of these helpers restores the pen mode it changes. An off-screen
 * bitmap, FBitmap, backs the ghost, cache and copy operations; their set-up runs under the
 * device's Monitor lock, and PrepareCache and PostCache nest through a depth counter.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Drawing;
using System.ComponentModel;
using Borland.Vcl;
using System.Windows.Forms;
using LorlaRel.NDK.Units;
using Interop;

namespace LorlaRel.NDK
{
   public partial class DRAROVEL_GDIPlus
   {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool InvalidateRect( [In] IntPtr _handle, [In]bool _erase )
       {
          // The whole client area is invalidated through Windows Forms (user32 is not available
          // on every platform), which decides about erasing itself, so _erase has no effect.
          System.Windows.Forms.Control ctl = System.Windows.Forms.Control.FromHandle( _handle );
          // Control.FromHandle gives null for a handle that no Windows Forms control owns, and the
          // call then reports failure without invalidating anything.
          if ( ctl == null )
             return false;
          ctl.Invalidate();
          return true;
       }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool DrawSelection()
        {
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool DrawSelectionEx()
        {
            // The result is the IsSolid flag of the current selection state.
            return SelectionState.IsSolid;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void FillSelection( [In] Color _color )
        {
            // Paints the selection state's texture through DrawBitmap, the same drawing step that
            // ends the pattern overload below.
            DrawBitmap( SelectionState.Texture );
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void FillSelection( [In] Bitmap _pattern,
                                             [In] TRect _rect,
                                             [In] bool _set_clip_rgn
                                            )
        {
            TPoint   size ;
            Bitmap   bitmap   = null ;
            Bitmap   selection = null;
            Graphics graphics = null;
            int i, j         ;

            size.X = _pattern.Width ;
            size.Y = _pattern.Height;

            Rectangle r1 = getClipRect();

            // The working bitmap takes the texture's size, not the pattern's, so the composite
            // lines up with SelectionState.Texture.
            bitmap = new Bitmap( SelectionState.Texture.Width,
                                 SelectionState.Texture.Height );
            try {
                graphics = Graphics.FromImage(bitmap);
                try {
                    j=0 ;
                    // The pattern is tiled from the top-left corner in steps of its own size, and
                    // the <= tests let one tile start at or past each edge, clipped by the bitmap.
                    // With an 8x8 pattern on a 20x20 texture, i and j take 0, 8 and 16, giving
                    // three tiles per row, the last cut to 4 pixels.
                    while  (j <= bitmap.Height) 
                     {
                         i=0 ;
                         while  (i <= bitmap.Width) 
                          {
                             graphics.DrawImage(_pattern, i, j);
                             i=i+size.X ;
                          }
                         j=j+size.Y ;
                      }
                }
                finally {
                    if ( graphics != null)
                        ( graphics as IDisposable ).Dispose();
                 } 

                // The second bitmap is first flooded with the key colour (TColor 67606), so any
                // pixel the texture leaves uncovered can be found again at the end; the texture is
                // then stretched over it at full size.
                selection = new Bitmap( SelectionState.Texture.Width,
                                        SelectionState.Texture.Height
                                       );
                graphics = Graphics.FromImage(selection);
                try {
                    graphics.FillRectangle(new SolidBrush(GisDefs.ConvertColor((TColor)67606)),
                                 0, 0,bitmap.Width, bitmap.Height);
                    graphics.DrawImage(SelectionState.Texture,
                                       0, 0, selection.Width, selection.Height);
                }
                finally {
                    if ( graphics != null)
                        ( graphics as IDisposable ).Dispose();
                    // Pixels of the selection colour become holes, so when this layer is drawn
                    // over the tiled pattern, the pattern shows only where the texture had the
                    // selection colour.
                    selection.MakeTransparent(SelectionState.Color);

                    graphics = Graphics.FromImage(bitmap);
                    try {
                        graphics.DrawImage(selection, 0, 0);
                    }
                    finally {
                        if ( graphics != null)
                            ( graphics as IDisposable ).Dispose();
                    }
                    if ( selection != null)
                        ( selection as IDisposable ).Dispose();
                    // Key-coloured pixels still in the composite become transparent, so nothing is
                    // painted where the key fill stayed visible.
                    bitmap.MakeTransparent(GisDefs.ConvertColor((TColor)67606));
                }
            }
            finally {
                // This sits in a finally block, like the compositing steps above, so the bitmap is
                // drawn and then disposed even when an earlier step threw.
                this.DrawBitmap(bitmap);
                if ( bitmap != null)
                    ( bitmap as IDisposable ).Dispose();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ResetSelection()
        {
            // Each region or bitmap is disposed and its field cleared, so a second call finds
            // nulls and does nothing, and the next BuildSelectionRegion starts from a fresh
            // region.
            if(ClipRegion2!=null)
            (ClipRegion2 as IDisposable).Dispose();
            ClipRegion2 = null;
            if(ExtraRegion != null)
                (ExtraRegion as IDisposable).Dispose();
            ExtraRegion = null;
            if(FBitmapSelection != null)
                (FBitmapSelection as IDisposable).Dispose();
            FBitmapSelection = null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void BuildSelectionRegion( [In] bool _selectionOutlineOnly)
        {
         // Adds ClipRegion to the full selection region.
         BuildSelectionRegion( _selectionOutlineOnly, ClipRegion, true) ;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void BuildSelectionRegion( [In] bool _selectionOutlineOnly,
                                                    [In] bool _full
                                                    )
        {
         BuildSelectionRegion( _selectionOutlineOnly, ClipRegion, _full);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void BuildSelectionRegion( [In] bool _selectionOutlineOnly,
                                            [In] Region _region
                                            )
        {
         BuildSelectionRegion( _selectionOutlineOnly, _region, true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void BuildSelectionRegion( [In] bool _selectionOutlineOnly,
                                    [In] Region _region, 
                                    [In] bool _full )
        {
            Region  r;

            // _full takes precedence and selects ClipRegion2 even when _selectionOutlineOnly is
            // set; outline-only selects ExtraRegion; with both false nothing is created or
            // combined. A missing target is first created from ConvertRect(-1, -1, -1, -1).
            if (_full)
            {
                if (ClipRegion2 == null)
                    ClipRegion2 = new Region(
                        GisDefs.ConvertRect(-1, -1, -1, -1));
            }
            else if (_selectionOutlineOnly)
            {
                if (ExtraRegion == null)
                    ExtraRegion = new Region(
                        GisDefs.ConvertRect(-1, -1, -1, -1));
            }
            else
                return;

            // A null _region leaves the target as it is, possibly just created. _region is never
            // disposed here, so the caller keeps ownership of it.
            if (_region != null)
            {
                if (_full)
                {
                    // The old region is disposed right after combining, so CombineRegions must
                    // hand back a new Region rather than its first argument; the ExtraRegion
                    // branch follows the same rule.
                    r = CombineRegions(ClipRegion2, _region);
                    if (ClipRegion2!=null)
                        (ClipRegion2 as IDisposable).Dispose();
                    ClipRegion2 = r;
                }
                else
                {
                    r = CombineRegions(ExtraRegion, _region);
                    if (ExtraRegion != null)
                        (ExtraRegion as IDisposable).Dispose();
                    ExtraRegion = r;
                }

            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ResetClip()
        {
           // ResetClip, SetClip and IntersectClip act on whatever Graphics the property returns.
           // SetClip replaces the clip with the rectangle, while IntersectClip narrows the current
           // clip to its overlap with it.
           Graphics.ResetClip();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetClip( [In]Rectangle _rect )
        {
           Graphics.SetClip(_rect) ;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetClipEx( [In] Rectangle _rect )
        {
          // The Ex variants only delegate to the plain methods.
          SetClip( _rect );

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void IntersectClip( [In] Rectangle _rect )
        {
              Graphics.IntersectClip(_rect);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void IntersectClipEx( [In] Rectangle _rect )
        {
           IntersectClip(_rect);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int GetClipBox( ref TRect _rect )
        {
          int Result ;
          Rectangle r;
          // The test is on CanvasGraphics while the bounds are read from Graphics. Without a
          // canvas Graphics, the box comes from native GDI on Handle and its return value is
          // passed on.
          if ( CanvasGraphics != null )
          {
             // Rectangle.Ceiling rounds X, Y, Width and Height up separately: ClipBounds (0.5,
             // 0.5, 10.2, 10.2) becomes (1, 1, 11, 11), giving Left 1, Top 1, Right 12 and Bottom
             // 12. Right and Bottom are one past the last pixel.
             r = System.Drawing.Rectangle.Ceiling(Graphics.ClipBounds);
             _rect.Left = r.Left;
             _rect.Top = r.Top ;
             _rect.Right  = r.Left + r.Width ;
             _rect.Bottom = r.Top + r.Height ;
             // The managed path reports 2 whatever the shape of the clip.
             Result = 2 ;
          }
          else
            Result = NativeMethods.GetClipBox(Handle, out _rect);
          return Result;
       }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int GetClipBoxEx( ref TRect _rect )
        {
          int Result ;
          Result = GetClipBox(ref _rect);
          return Result;
       }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetClipRect( [In] Rectangle _clip )
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int GetRgnBox( [In, THandle] IntPtr _rgn, out TRect _rect )
        {
              int Result ;
              int w;
              int h;
              uint objType;

              // Result keeps the native call's return value even when the box is rescaled below.
              Result = NativeMethods.GetRgnBox(_rgn, out _rect);

              objType = NativeMethods.GetObjectType(Handle);
              // Only for device object types 4 and 12 is the box rescaled, by the ratio of the
              // font's PixelsPerInch to device capability 90 of Handle.
              if ((objType == 4) || (objType == 12))
              {
                  w = Font.PixelsPerInch;
                  h = NativeMethods.GetDeviceCaps(Handle, 90);
                  if (w != h)
                  {
                      // Integer arithmetic multiplies before dividing and truncates: with w 96 and
                      // h 120, a Left of 250 becomes 250 * 96 / 120 = 200, and 121 becomes 96.
                      _rect.Left = _rect.Left * w / h;
                      _rect.Right = _rect.Right * w / h;
                      _rect.Top = _rect.Top * w / h;
                      _rect.Bottom = _rect.Bottom * w / h;
                  }
              }

           return Result ;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Lock()
        {
            // Monitor is reentrant, so one thread may nest Lock calls, but each needs a matching
            // Unlock on that same thread; Unlock from a thread that does not hold the lock throws
            // SynchronizationLockException.
            Monitor.Enter(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Unlock()
        {
            Monitor.Exit(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void DrawRectangleFrame( [In]int _x1, [In]int _y1, [In]int _x2, [In]int _y2 )
        {
            DRAROVEL_PenMode LastMode;
            DRAROVEL_BrushStyle LastStyle ;
            LastMode = pen.Mode;
            LastStyle = brush.Style ;
            try {
                // NotXor with a clear brush draws only the outline, and drawing the same frame
                // twice gives back the original pixels, since not(not(a xor b) xor b) = a. A
                // rubber-band frame is therefore erased by repeating the call with the same
                // coordinates.
                pen.Mode = DRAROVEL_PenMode.gisPmNotXor;
                brush.Style = DRAROVEL_BrushStyle.gisBsClear;

                DrawQuad(_x1, _y1, _x2, _y2);

            }
            finally {
                // Style and mode are restored in finally, so a failed draw does not leave the
                // device in inverting mode.
                brush.Style = LastStyle ;
                pen.Mode = LastMode;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void DrawEllipseFrame( [In] int _x1,
                                                [In] int _y1,
                                                [In] int _x2,
                                                [In] int _y2)
        {
            DRAROVEL_PenMode LastMode;
            DRAROVEL_BrushStyle LastStyle;
            LastMode = pen.Mode;
            LastStyle = brush.Style;
            try
            {
                pen.Mode = DRAROVEL_PenMode.gisPmNotXor;
                brush.Style = DRAROVEL_BrushStyle.gisBsClear;

                DrawRectangle(_x1, _y1, _x2, _y2);

            }
            finally
            {
                brush.Style = LastStyle;
                pen.Mode = LastMode;
            }

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void DrawLineFrame( [In] int _x1, [In] int _y1, [In] int _x2, [In] int _y2 )
        {
            // Uses the same save, invert and restore sequence as DrawRectangleFrame, applied to a
            // single line.
            DRAROVEL_PenMode LastMode;
            DRAROVEL_BrushStyle LastStyle;
            LastMode = pen.Mode;
            LastStyle = brush.Style;
            try
            {
                pen.Mode = DRAROVEL_PenMode.gisPmNotXor;
                brush.Style = DRAROVEL_BrushStyle.gisBsClear;

                DrawLine(_x1, _y1, _x2, _y2) ;

            }
            finally
            {
                brush.Style = LastStyle;
                pen.Mode = LastMode;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void StartZooming()
        {
             // These pen and brush settings are not restored, and DrawZoomingLine later overwrites
             // the width and style with its own.
             brush.Color = GisDefs.ConvertColor(TColor.clBlack);
             pen.Width=2;
             pen.Style=DRAROVEL_PenStyle.gisPsDash;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void DrawZoomingFrame( [In] int _x1, [In] int _y1, [In] int _x2, [In] int _y2 )
        {
            // ColorToRGB turns FZoomingColor into a plain RGB value before conversion. Only the
            // pen mode is restored afterwards; the pen colour and the red brush colour stay set.
            pen.Color = GisDefs.ConvertColor((TColor)Borland.Vcl.Units.Graphics.ColorToRGB(FZoomingColor));

            DRAROVEL_PenMode LastMode;
             LastMode = pen.Mode;

             pen.Mode=DRAROVEL_PenMode.gisPmNotXor;
             brush.Color = GisDefs.ConvertColor(TColor.clRed);
             try
             {
                 DrawQuad(_x1, _y1, _x2, _y2);
             }
             finally
             {
                 pen.Mode = LastMode;
             }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void HideZoomingFrame( [In] int _x1, [In] int _y1, [In] int _x2, [In] int _y2 )
        {
            DRAROVEL_PenMode LastMode;

             LastMode = pen.Mode;
             // gisPmNot inverts the pixels under the frame whatever the pen colour, so a second
             // identical call restores them.
             pen.Mode = DRAROVEL_PenMode.gisPmNot;
             try
             {
                 DrawQuad(_x1, _y1, _x2, _y2);
             }
             finally
             {
                 pen.Mode = LastMode;
             }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void DrawZoomingLine( [In] int _x1, [In] int _y1,
                                               [In] int _x2, [In] int _y2
                                               )
        {
            DRAROVEL_PenMode LastMode;

             // Sets width 1 and a dotted style; these settings stay after the call, like the
             // colours, and only the mode is restored.
             brush.Color = GisDefs.ConvertColor(TColor.clBlack);
             pen.Width=1;
             pen.Style=DRAROVEL_PenStyle.gisPsDot;
             pen.Color = GisDefs.ConvertColor((TColor)Borland.Vcl.Units.Graphics.ColorToRGB(FZoomingColor));
             LastMode = pen.Mode;
             try
             {
                 pen.Mode=DRAROVEL_PenMode.gisPmNotXor;
                 // Goes through the DrawLine overload that takes the device as its first argument.
                 DrawLine( this, _x1, _y1, _x2, _y2 );
             }
             finally
             {
                 pen.Mode=LastMode;
             }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int StretchDIBits( [In] int _destX,
                                      [In] int _destY,
                                      [In] int _destWidth,
                                      [In] int _destHeight,
                                      [In] int _srcX,
                                      [In] int _srcY,
                                      [In] int _srcWidth,
                                      [In] int _srcHeight,
                                      [In] Byte[] _bits,
                                      [In] IntPtr _bitsInfo,
                                       [In] UInt32 _usage,
                                      [In] UInt32 _rop )
        {
           // The DIB (header and colours at _bitsInfo, rows in _bits) is read as a BMP image and
           // stretched here, each source pixel a block as GDI stretches it (gdi32 is not available
           // on every platform, and libgdiplus honours neither nearest-neighbour interpolation nor
           // a colour key). SRCAND lays a black and white mask's black, SRCPAINT the image but its
           // black, which is what the two give together; SRCCOPY copies. Returns the rows drawn.
           tagBITMAPINFOHEADER hdr = (tagBITMAPINFOHEADER)Marshal.PtrToStructure( _bitsInfo, typeof(tagBITMAPINFOHEADER) );
           // A 40-byte header of BI_BITFIELDS (3) is followed by its three colour masks.
           int info = (int)hdr.biSize + ( hdr.biCompression == 3 && hdr.biSize == 40 ? 12 : 0 ) + 4 * ( hdr.biClrUsed != 0 ? (int)hdr.biClrUsed : hdr.biBitCount <= 8 ? 1 << hdr.biBitCount : 0 );
           // The 14-byte BMP file header holds the 'BM' signature, the total file size at offset
           // 2, and at offset 10 the start of the pixel rows, which is 14 plus info. For an 8-bit
           // DIB with a 40-byte header and biClrUsed 0, info = 40 + 4 * 256 = 1064, so the rows
           // start at 1078.
           byte[] file = new byte[14 + info + _bits.Length];
           file[0] = (byte)'B';
           file[1] = (byte)'M';
           BitConverter.GetBytes( file.Length ).CopyTo( file, 2 );
           BitConverter.GetBytes( 14 + info ).CopyTo( file, 10 );
           Marshal.Copy( _bitsInfo, file, 14, info );
           _bits.CopyTo( file, 14 + info );
           // An empty or negative destination draws nothing and reports 0 rows; this check comes
           // after the file is built.
           if ( _destWidth <= 0 || _destHeight <= 0 )
              return 0;
           // For a bottom-up DIB (positive biHeight), _srcY counts from the bottom, while the
           // decoded bitmap's rows run top-down, so the first row is flipped: biHeight 100, _srcY
           // 10 and _srcHeight 20 give top 70. A top-down DIB uses _srcY as is.
           int top = hdr.biHeight > 0 ? hdr.biHeight - _srcY - _srcHeight : _srcY;
           // Keys are compared as 32-bit ARGB values: SRCAND skips white, SRCPAINT skips black,
           // and other raster operations use 0, the value of a fully clear pixel, which dest
           // already holds.
           int key = _rop == 0x008800C6u ? Color.White.ToArgb() : _rop == 0x00EE0086u ? Color.Black.ToArgb() : 0;
           // Every element starts at 0, a fully transparent pixel, so destination pixels not
           // written below stay clear.
           int[] dest = new int[_destWidth * _destHeight];
           using ( Bitmap dib = new Bitmap( new System.IO.MemoryStream( file ) ) )
           {
              int[] src = new int[dib.Width * dib.Height];
              // LockBits in Format32bppArgb turns any source depth into one int per pixel, with
              // rows exactly Width * 4 bytes apart, so the whole image copies in one call.
              System.Drawing.Imaging.BitmapData data = dib.LockBits( new Rectangle( 0, 0, dib.Width, dib.Height ), System.Drawing.Imaging.ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format32bppArgb );
              Marshal.Copy( data.Scan0, src, 0, src.Length );
              dib.UnlockBits( data );
              // Destination pixel (x, y) takes the source pixel under its centre; keyed and
              // outside pixels stay clear.
              for ( int y = 0; y < _destHeight; y++ )
              {
                 // Centre sampling uses 64-bit products to avoid overflow. With _srcHeight 2 and
                 // _destHeight 4, y = 0 to 3 gives (1, 3, 5, 7) * 2 / 8 = 0, 0, 1, 1, so each
                 // source row fills two destination rows. Rows outside the decoded image are
                 // skipped by the inner loop's condition.
                 int sy = top + (int)( ( 2L * y + 1 ) * _srcHeight / ( 2L * _destHeight ) );
                 for ( int x = 0; x < _destWidth && sy >= 0 && sy < dib.Height; x++ )
                 {
                    int sx = _srcX + (int)( ( 2L * x + 1 ) * _srcWidth / ( 2L * _destWidth ) );
                    if ( sx >= 0 && sx < dib.Width && src[sy * dib.Width + sx] != key )
                       dest[y * _destWidth + x] = src[sy * dib.Width + sx];
                 }
              }
           }
           // The block has exactly the destination size, so it is drawn 1:1. NearestNeighbor and a
           // Half pixel offset keep pixels from being blended or shifted by half a pixel, and
           // Save/Restore put the caller's settings back.
           using ( Bitmap block = new Bitmap( _destWidth, _destHeight, System.Drawing.Imaging.PixelFormat.Format32bppArgb ) )
           {
              System.Drawing.Imaging.BitmapData data = block.LockBits( new Rectangle( 0, 0, _destWidth, _destHeight ), System.Drawing.Imaging.ImageLockMode.WriteOnly, System.Drawing.Imaging.PixelFormat.Format32bppArgb );
              Marshal.Copy( dest, 0, data.Scan0, dest.Length );
              block.UnlockBits( data );
              System.Drawing.Drawing2D.GraphicsState state = Graphics.Save();
              Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
              Graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Half;
              Graphics.DrawImage( block, new Rectangle( _destX, _destY, _destWidth, _destHeight ), 0, 0, _destWidth, _destHeight, GraphicsUnit.Pixel );
              Graphics.Restore( state );
           }
           // Reports the number of source rows asked for, even when some were skipped as out of
           // range.
           return _srcHeight;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void DrawEditingLines( [In] TPoint[] _points, 
                                                [In] int[] _parts, 
                                                [In] int _count )
        {
            int    p, i, j, n, k;
            DRAROVEL_PenStyle LStyle;
            Color LColor;
            Pen gdiPen;
            int q;
            System.Drawing.Point[] finalpoints = null;

            // Non-dotted pens draw all parts in one PolyPolyline call. A dotted pen draws each
            // part twice: first solid in the brush colour, then in its own dotted style and colour
            // on top, so the gaps between the dots show the brush colour instead of the
            // background.
            if (pen.Style !=  DRAROVEL_PenStyle.gisPsDot)
                PolyPolyline( _points, _parts, _count);
            else
            {
                //polyline of "not solid" color
                LStyle=pen.Style;
                LColor=pen.Color;
                pen.Color=brush.Color;
                pen.Style=DRAROVEL_PenStyle.gisPsSolid;
                // SelectPen builds the drawing pen from the current settings, which is why style
                // and colour are changed before it and again before the second call; a null pen
                // skips that pass.
                gdiPen = pen.SelectPen() ;
                if( gdiPen != null )
                {
                    p = 0 ;
                    // _parts[k] is the point count of part k, and p walks through _points across
                    // all parts, so the first _count entries of _parts must not add up to more
                    // than _points.Length. Parts {3, 2} take points 0-2, then 3-4.
                    q = _count - 1 ;
                    for( k = 0; k <= q; k++ )
                    {
                        // Resizing to the part's count hands DrawLines exactly that part's points.
                        Array.Resize( ref finalpoints, _parts[ k ] );
                        for( i = 0; i <= _parts[ k ] - 1; i++ )
                        {
                            finalpoints[ i ] = GisDefs.ConvertPoint(
                              _points[ p ].X, _points[ p ].Y );
                            p++;
                        }
                        Graphics.DrawLines( gdiPen, finalpoints );
                    }
                }
                
                // The original style and colour are set back here, outside any try block, before
                // the second pass.
                pen.Style=LStyle;
                pen.Color=LColor;
                gdiPen = pen.SelectPen() ;
                if( gdiPen != null )
                {
                    p = 0 ;
                    n = _count - 1 ;
                    for( k = 0; k <= n; k++ )
                    {
                        Array.Resize( ref finalpoints, _parts[ k ] );
                        for( j = 0; j <= _parts[ k ] - 1; j++ )
                        {
                            finalpoints[ j ] = GisDefs.ConvertPoint(
                              _points[ p ].X, _points[ p ].Y );
                            p++;
                        }
                        Graphics.DrawLines( gdiPen, finalpoints );
                    }
                }
            }
        }

        /// <summary>
        /// Save leaves the stream at its end, so Position is reset before loading. The caller owns
        /// the returned TBitmap and should pass it to ReleaseBitmap. Null when there is no bitmap.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override TBitmap GetBitmap()
        {
            TMemoryStream mem;
            TBitmap res;

            if (FBitmap == null)
                return null;
            mem=new TMemoryStream();
            try
            {
                // The copy goes through a BMP stream, so the returned TBitmap is a separate image
                // and drawing on it leaves FBitmap unchanged.
                FBitmap.Save(mem, System.Drawing.Imaging.ImageFormat.Bmp);
                res = new TBitmap();
                mem.Position = 0;
                res.LoadFromStream(mem);                    
            }
            finally
            {
                if ( mem != null)
                    mem.Free();
            }
            return res;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ReleaseBitmap( TBitmap _bitmap )
        {
            // Passing null does nothing.
            if ( _bitmap != null)
                ( _bitmap as IDisposable ).Dispose();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override TBitmap StartBitmapEdition()
        {
            TBitmap Result;
            // When both a Graphics and a bitmap Graphics are present, FreeBitmap runs before the
            // snapshot and ReinitBitmap after it on the same FBitmap, so the copy is taken between
            // the two. Otherwise the snapshot is taken directly.
            if ((Graphics != null) && (BitmapGraphics != null))
            {
                FreeBitmap();
                Result = GetBitmap();
                ReinitBitmap(BitmapGraphics, FBitmap);
            }
            else
                Result = GetBitmap();
            return Result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SaveBitmap( TBitmap _bitmap )
        {
            // The bitmap is disposed after drawing, so the caller must not use it after this call.
            Draw(0, 0, _bitmap);
            ReleaseBitmap(_bitmap);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override IntPtr GetHBitmap()
        {
            // GetHbitmap creates a new GDI bitmap handle on each call; the caller owns it and must
            // free it with DeleteObject.
            return Bitmap.GetHbitmap();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool PrepareGhostDevice( DRAROVEL_GDI _device,
                                                  int _clientWidth,
                                                  int _clientHeight,
                                                  DRAROVEL_Extent _oldExtent,
                                                  DRAROVEL_Extent _extent
                                                  )
        {
            bool Result = false ;
            try {
                // Returns true when the bitmap must be rebuilt: it is missing, its size differs
                // from the client area, or the extent changed. An 800x600 bitmap with a 1024x768
                // client is re-created through InitBitmap, while an unchanged size and extent
                // keeps FBitmap and calls InitMetafile with 100 and the bitmap's size.
                if  ((Bitmap == null) ||
                      (Bitmap.Width != _clientWidth) ||
                      (Bitmap.Height != _clientHeight) ||
                      !GisDefs.GisIsSameExtent(_oldExtent, _extent))
                 {
                    Result = true;
                    Lock();
                    try {
                       InitBitmap(_device.Canvas, _clientWidth, _clientHeight);
                    }
                    finally {
                       Unlock();
                    }
                }
                else
                {
                    Lock();
                    try {
                       InitMetafile(_device.Canvas, 100, FBitmap.Width, FBitmap.Height);
                    }
                    finally {
                       Unlock();
                    }
                }
            }
            finally {
                // The copy cache is dropped on both paths, and also when initialisation throws.
                if ( FBitmapCache != null)
                    ( FBitmapCache as IDisposable ).Dispose();
                FBitmapCache = null;
            }
          return Result ;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void CleanGhostDevice()
        {
            if ( FBitmap != null )
            {
                FreeBitmap();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CopyRectangle( [In] TRect _dest, [In] Graphics _canvas,
                                          [In] TRect _src, [In] bool _free )
        {
            // The whole FBitmap is drawn at the canvas origin at its own pixel size after
            // FreeBitmap. Unless _free is set, ReinitBitmap then reattaches it to _canvas under
            // the lock, and that step runs even if the draw throws.
            if (FBitmap!=null)
            {
                FreeBitmap();
                try {
                   _canvas.DrawImage(FBitmap, GisDefs.ConvertRect(0, 0, FBitmap.Width, FBitmap.Height), 0, 0, FBitmap.Width, FBitmap.Height, GraphicsUnit.Pixel);
                }
                finally {
                   if (!_free)
                   {
                       Lock();
                       try {
                           ReinitBitmap(_canvas, FBitmap);
                       }
                       finally {
                            Unlock();
                       }
                   }
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void CopyToNative()
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetGhostFormat( [In]int _width, [In]int _height )
        {
            // A zero width or height leaves any existing bitmap in place. A change of size
            // disposes the old bitmap and creates a blank 24-bit RGB one, so earlier contents are
            // lost; the same size keeps both bitmap and contents.
            if  ((_width == 0) || (_height == 0))
                return ;
            else
             if  ((FBitmap == null) || (FBitmap.Width != _width) || (FBitmap.Height != _height))
            {
                if ( FBitmap != null)
                   ( FBitmap as IDisposable ).Dispose();
                FBitmap = new Bitmap(_width,
                    _height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            }
        }

        /// <summary>
        /// _device must be a DRAROVEL_GDIPlus, otherwise the as-cast yields null and the first call
        /// throws NullReferenceException. The selection state and region flags are copied before
        /// BaseGraphics is cleared.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void UnlockTransparent( DRAROVEL_GDI _device )
        {
            FreeTransparent();
            (_device as DRAROVEL_GDIPlus).SetSelectionState(
                                     SelectionState.IsSolid,
                                     SelectionState.Color,
                                     SelectionState.PenStyle,
                                     SelectionState.Width,
                                     SelectionState.Style,
                                     SelectionState.Hatch,
                                     SelectionState.IsTransparent,
                                     SelectionState.Texture,
                                     SelectionState.PatternBitmap,
                                     SelectionState.ImageBitmap,
                                     SelectionState.IsCached);
            (_device as DRAROVEL_GDIPlus).RegionSelectedFull = RegionSelectedFull;
            (_device as DRAROVEL_GDIPlus).RegionSelectedInside = RegionSelectedInside;
            this.BaseGraphics = null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void PrepareCache( DRAROVEL_GDI _device )
        {
            // CacheDepth counts nested PrepareCache calls. Only the outermost call initialises the
            // metafile, and the depth becomes 1 in finally even if that throws. Each call must be
            // paired with PostCache: Prepare, Prepare, Post, Post gives depths 1, 2, 1, 0, with
            // one InitMetafile and one FreeMetafile.
            if  (CacheDepth == 0)
             {
                Lock();
                try {
                    InitMetafile(_device.Canvas, _device.Width, _device.Height);
                }
                finally {
                     Unlock();
                     CacheDepth = 1;
                }
            }
            else
                CacheDepth = CacheDepth + 1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void PostCache( DRAROVEL_GDI _device )
        {
            // Only the call that brings the depth from 1 to 0 frees the metafile, and the depth is
            // reset even when freeing throws.
            if  (CacheDepth == 1)
             {
                try {
                    FreeMetafile(_device.Canvas, true);
                }
                finally {
                   CacheDepth = 0;
                }
            }
            else
               CacheDepth = CacheDepth - 1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void LockCache( DRAROVEL_GDI _device )
        {
         // Only copies the other device's adjustment factor; nothing is locked here.
         FAdjustFactor = _device.AdjustFactor;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void InitCopyCache( [In] Graphics _graphics )
        {
            // FBitmap is reinitialised for _graphics under the lock and then cloned;
            // AssignCopyCache later installs or discards that clone. FBitmap must be non-null
            // here, or the Clone call throws NullReferenceException.
            FreeBitmap();
            Lock();
            try {
                ReinitBitmap(_graphics, FBitmap);
            }
            finally {
                Unlock();
            }
            FBitmapCache=FBitmap.Clone() as Bitmap;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void AssignCopyCache( [In] bool _assign )
        {
            // With _assign, the cached clone replaces FBitmap and the old bitmap is disposed; a
            // null cache leaves FBitmap null. Without it, the clone is disposed. Either way
            // FBitmapCache ends null, except when FBitmap is null, where nothing changes.
            if  (FBitmap != null)
            {
                if  (_assign)
                {
                    Bitmap t = FBitmap;
                    FBitmap = FBitmapCache;
                    if ( t != null)
                        ( t as IDisposable ).Dispose();
                    FBitmapCache = null;
                }
                else
                {
                  if ( FBitmapCache != null)
                      ( FBitmapCache as IDisposable ).Dispose();
                  FBitmapCache = null;
                }
            }
        }

        // Graphics canvas.
        protected internal Graphics Graphics
        {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get
         {
             // Every access goes through getGraphics or setGraphics; the clip methods above read
             // the canvas through this property.
             return getGraphics();
         }
         [MethodImpl(MethodImplOptions.NoInlining)]
         [param: In]
         set
         {
             setGraphics(value);
         }
        }

        // Current pen.
        [Browsable(false)]
        public DRAROVEL_Pen Pen
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Read-only; Browsable(false) hides it from the designer's property grid, as for
                // Brush and Font.
                return getPen();
            }

        }

        // Current brush.
        [Browsable(false)]
        public DRAROVEL_Brush Brush
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return getBrush();
            }
        }

        // Current font.
        [Browsable(false)]
        public DRAROVEL_Font Font
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return getFont();
            }
        }
	}

}
