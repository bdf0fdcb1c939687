/*
 * Implements a canvas's drawing calls on GDI+ System.Drawing objects, with a few calls passed to
 * native functions on the device-context Handle. Two clip regions are kept as fields. OutRegion is
 * built by DrawPolygonWithRegions and PolygonPathToRegion, while ClipRegion is built by the
 * Selection*PathToRegion methods; both start from CurrentPath. A region build runs BeginPath, then
 * the Add* helpers, then EndPath, then a *PathToRegion method that turns CurrentPath into a region
 * and frees it. Selection drawing fills SelectionState bitmaps: InitSelection creates them,
 * SetSelectionState and the Draw/Selection calls change them, and FinishSelection hands the
 * texture over or frees it. Calls that draw through CanvasGraphics first give back any device
 * context held in Hdc.
 */
using System;

using _Rtl  = Borland.Vcl.Units;

namespace LorlaRel.NDK
{
	
	using LorlaRel.NDK.Units;

	/// <summary>
	///         GIS Drawing Interface class using GDI+ library.
	///       
	/// </summary>
	public partial class DRAROVEL_GDIPlus : DRAROVEL_GDI
	{
			#region proxy methods
			
			/// <summary>
			///   Draw a stretch image on canvas.
			/// </summary>
			/// <param name="_rect">
			///   destination rectangle
			/// </param>
			/// <param name="_graphic">
			///   source graphic
			/// </param>
			[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
			public override void StretchDrawSimple( global::System.Drawing.Rectangle _rect, global::Borland.Vcl.TGraphic _graphic)
			{
				// A temporary VCL canvas is bound to this object's device-context Handle, so
				// StretchDraw paints onto the same surface; it is freed in the finally block even
				// if drawing throws.
				global::Borland.Vcl.TCanvas cvs;
				cvs= new Borland.Vcl.TCanvas() ;
				try
				{
					cvs.Handle = Handle;
					// The System.Drawing rectangle is rebuilt as a VCL rect from its four edges,
					// so Right and Bottom carry over as edges and not as width and height.
					cvs.StretchDraw( _Rtl.Types.Rect(  _rect.Left, _rect.Top,  _rect.Right, _rect.Bottom  ), _graphic);
				}
				finally
				{
					// FreeObject takes an object by reference, so the canvas passes through an
					// object local and whatever FreeObject leaves there is cast back into cvs; the
					// same pattern is used for every release below.
					object objCvs = cvs;
					global::LorlaRel.NDK.Units.GisDefs.FreeObject( ref objCvs );
					cvs = objCvs as global::Borland.Vcl.TCanvas;
				}
			}

			/// <summary>
			///   Return max allowed text size in points for the given height.
			/// </summary>
			/// <param name="_size">
			///   text size in points
			/// </param>
			/// <param name="_height">
			///   max height in pixels
			/// </param>
			/// <returns>
			///   allowed size
			/// </returns>
			[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
			public override float AdjustFontSize( float _size , int _height )
			{
				float res;
				// The result depends only on _height and the font's PixelsPerInch. A two-pixel
				// margin, scaled by PixelsPerInch/96, is taken off, and two thirds of the rest is
				// returned: at 96 ppi and height 30 this is (30 - 2) * 2 / 3, that is 56 / 3.
				res = ( _height - 2 * Font.PixelsPerInch / 96 ) * 2 / 3 ;
				return res;
			}

			/// <summary>
			///   Draw bitmap image to printer.
			/// </summary>
			/// <param name="_x">
			///   x coordinate
			/// </param>
			/// <param name="_y">
			///   y coordinate
			/// </param>
			/// <param name="_image">
			///   Graphic image
			/// </param>
			[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
			public override void Print( int _x, int _y, global::System.Drawing.Image _image)
			{
				global::System.Drawing.Rectangle r ;
				global::System.Drawing.Region saved_clip;

				// The destination rectangle has the image's own pixel size, placed with its
				// top-left corner at (_x, _y).
				r = GisDefs.ConvertRect( _x, _y, _x + _image.Width, _y + _image.Height);
				if (Hdc != global::System.IntPtr.Zero)
				{
					// The device context handed out by CanvasGraphics is given back before GDI+
					// draws with it, because a Graphics object rejects most calls while its HDC is
					// held; Hdc is zeroed so it is not released twice.
					CanvasGraphics.ReleaseHdc(Hdc);
					Hdc = global::System.IntPtr.Zero;
				}

				// Bug #18379 -ignoring the GDI clipping
				saved_clip =CanvasGraphics.Clip;
				// The clip is narrowed to the image rectangle only while drawing, and the saved
				// clip is put back in finally, so later drawing is not limited to this image.
				try{
					CanvasGraphics.IntersectClip( r);
					CanvasGraphics.DrawImage( _image, r);
				} finally {
					CanvasGraphics.Clip =saved_clip;
				}
			}

			[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
			public override void CreateRectOutRgn( int _x1, int _y1, int _x2, int _y2)
			{
				// The four arguments go to ConvertRect in the order left, top, right, bottom. The
				// new region replaces OutRegion, which PolygonPathToRegion later merges shapes
				// into.
				OutRegion = new global::System.Drawing.Region( GisDefs.ConvertRect(_x1, _y1, _x2, _y2)) ;
			}

			[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
			public override void SetOutRgn(  global::System.Drawing.Rectangle _rect)
			{
				// Clipping starts from OutRegion and is then limited to _rect, so drawing lands
				// only where both allow.
				Graphics.Clip = OutRegion ;
				// Each edge is pushed out by one pixel before intersecting, so that strokes on the
				// border stay visible; for a rect of (10,10)-(20,20), the clip is intersected with
				// (9,9)-(21,21).
				Graphics.IntersectClip( GisDefs.ConvertRect(_rect.Left-1, _rect.Top-1, _rect.Right+1, _rect.Bottom+1)) ;
			}

			[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
			public override void FillOutRgn()
			{
				global::System.Drawing.RectangleF rect ;
				// The fill covers the bounds of the currently visible clip, which SetOutRgn set
				// up.
				rect = Graphics.VisibleClipBounds ;
				// Rectangle.Ceiling rounds X, Y, Width and Height up separately; bounds of (0.5,
				// 0.5, 10.2, 10.2) become (1, 1, 11, 11).
				FillRect(global::System.Drawing.Rectangle.Ceiling(rect)) ;
			}

			[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
			public override void DeleteOutRgn()
			{
				// FreeObject releases the out region, and OutRegion takes whatever FreeObject
				// leaves in the variable, so IsClipRgn-style null checks see the released state.
				object objOut = OutRegion;
				global::LorlaRel.NDK.Units.GisDefs.FreeObject( ref objOut );
				OutRegion = objOut as global::System.Drawing.Region;
			}

			[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
			public override void ResetClipRgn()
			{
				// nothing to do
			}

			[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
			public override void SetClipRgn(  global::System.Drawing.Rectangle _rect)
			{
				// This is the same pattern as SetOutRgn, but it starts from ClipRegion, the region
				// built by the selection path methods.
				Graphics.Clip =  ClipRegion ;
				// Bug #20960 - so we will allow to draw on the borders
				Graphics.IntersectClip( GisDefs.ConvertRect(_rect.Left-1, _rect.Top-1, _rect.Right+1, _rect.Bottom+1)) ;
			}

			[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
			public override bool IsClipRgn()
			{
				bool res;
				res = ClipRegion != null;
				return res;
			}

			[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
			public override void CreateRectClipRgn( int _x1, int _y1, int _x2, int _y2)
			{
				// The region is built from the corners, given as left, top, right, bottom, and
				// becomes the base that SelectionPolygonPathToRegion and the other selection
				// methods combine with.
				ClipRegion = new global::System.Drawing.Region( GisDefs.ConvertRect(_x1, _y1, _x2, _y2)) ;
			}

			[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
			public override void FillClipRgn( global::System.Drawing.Rectangle _rect, global::System.Drawing.Image _image)
			{
				int x , y;
				int cw, ch;
				global::System.Drawing.Region savedClip, tmpClip ;
				global::ImageHolder holder = new global::ImageHolder() ;

				holder.Picture = _image ;
				// The tile step is the picture size times the truncated ratio PixelsPerInch/96: at
				// 192 ppi a 16-pixel tile steps 32, while at 144 ppi the ratio 1.5 truncates to 1
				// and the step stays 16.
				cw = (int)( holder.Picture.Width * Borland.Delphi.Units.System.TruncToInt64(Font.PixelsPerInch / 96.0));
				ch = (int)( holder.Picture.Height * Borland.Delphi.Units.System.TruncToInt64(Font.PixelsPerInch / 96.0));
				savedClip = null ;
				// The canvas clip is changed only when drawing straight to the window, that is,
				// when neither a metafile nor an offscreen bitmap is in use.
				if ( FMetafile == null && FBitmap == null )
				{
					if (Hdc != global::System.IntPtr.Zero)
					{
						CanvasGraphics.ReleaseHdc(Hdc);
						Hdc = global::System.IntPtr.Zero;
					}

					// The current clip is kept so the finally block can put it back after tiling.
					if ( CanvasGraphics.Clip != null )
						savedClip = CanvasGraphics.Clip;

					// With a selection clip region present, the tiles are limited to it; otherwise
					// the existing clip stays in effect.
					if ( ClipRegion != null )
					{
						tmpClip = ClipRegion ;
						CanvasGraphics.Clip = tmpClip ;
					}
					else
						tmpClip = null;
				}
				try
				{
					// Both loops use <=, so a tile also starts exactly on the Bottom and Right
					// edges; for Left 0, Right 100 and step 32, tiles start at x = 0, 32, 64 and
					// 96.
					for (y = _rect.Top; y <= _rect.Bottom; y = y + ch)
					{
						for (x = _rect.Left; x <= _rect.Right; x = x + cw)
						{
							DrawBitmap( this , ref holder , x, y);
						}
					}
				}
				finally
				{
					// The restore test matches the setup test, so the clip is only put back when
					// this method changed it.
					if ( FMetafile == null && FBitmap == null )
					{
						CanvasGraphics.Clip = savedClip;
						tmpClip = null ;
					}
				}
			}

			[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
			public override void DeleteClipRgn(){
				object objClip = ClipRegion;
				global::LorlaRel.NDK.Units.GisDefs.FreeObject( ref objClip );
				ClipRegion = objClip as global::System.Drawing.Region;
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
			public override void SetPrintGhostClip()
			{
				global::System.Drawing.Rectangle r = ClipRect ;
				// This works on the native device context and not on the GDI+ Graphics. Passing a
				// zero region removes any clip, so the next intersection starts from the whole
				// surface.
				global::Interop.NativeMethods.SelectClipRgn( (int)Handle, global::System.IntPtr.Zero) ;
				// After the reset, output is limited to ClipRect alone.
				global::Interop.NativeMethods.IntersectClipRect( (int)Handle, r.Left, r.Top, r.Right, r.Bottom) ;
			}

			[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
			public override void ResetPrintGhostClip()
			{
				// This removes the native clip set by SetPrintGhostClip, leaving the device
				// context without a clip region.
				global::Interop.NativeMethods.SelectClipRgn( (int)Handle, global::System.IntPtr.Zero) ;
			}

			/// <summary>
			/// The pen position that MoveTo sets and LineTo and LineToEx draw from and move on.
			/// </summary>
			internal global::Borland.Vcl.TPoint penPosition;

			[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
			public override void MoveTo( int _x, int _y)
			{
				penPosition = global::Borland.Vcl.Units.Types.Point( _x, _y ) ;
			}

			[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
			public override void LineTo( int _x, int _y)
			{
				global::System.Drawing.Pen pen ;
				global::Borland.Vcl.TPoint oldp;

				// The line starts at the pen position. The MoveTo call below then moves the position
				// to the line's end so the next call continues from there. The position advances
				// even when no pen is selected and nothing is drawn.
				oldp = penPosition ;

				pen = this.pen.SelectPen();
				if (pen != null)
					Graphics.DrawLine( pen, oldp.X, oldp.Y, _x, _y);
				MoveTo( _x, _y) ;
			}

			[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
			public override void LineToEx( int _x, int _y)
			{
				global::System.Drawing.Pen pen ;
				global::Borland.Vcl.TPoint oldp;

				// This works like LineTo, except that the pen comes from SelectPenEx.
				oldp = penPosition ;

				pen = this.pen.SelectPenEx();
				if (pen != null)
					Graphics.DrawLine( pen, oldp.X, oldp.Y, _x, _y);
				MoveTo( _x, _y);
			}


			/// <summary>
			/// _canvas must be a DRAROVEL_GDIPlus; for any other type the as-cast yields null and the
			/// call throws.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
			public override void CopyRect( global::Borland.Vcl.TRect _dest, global::LorlaRel.NDK.DRAROVEL_GDI _canvas, global::Borland.Vcl.TRect _src, bool _free)
			{
				(_canvas as DRAROVEL_GDIPlus).CopyRectangle( _dest, Graphics, _src, _free ) ;
			}

			[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
			public override void InitSelection(global::System.Drawing.Color _color, global::System.Drawing.Bitmap _pattern,
							bool _selectionOutlineOnly)
			{
				global::Borland.Vcl.TRect t;

				// The selection bitmaps are sized from the canvas clip bounds, rounded up; bounds
				// of (0.5, 0.5, 99.2, 49.7) become Left 1, Top 1, Width 100 and Height 50, so
				// Right is 101 and Bottom is 51.
				global::System.Drawing.Rectangle t2 = global::System.Drawing.Rectangle.Ceiling(CanvasGraphics.ClipBounds);

				t.Left   = t2.Left;
				t.Top    = t2.Top;
				t.Right  = t2.Right;
				t.Bottom = t2.Bottom;

				SelectionState.IsSolid = false;
				// White would vanish when the textures below make white transparent, so it is
				// shown as yellow instead, and that selection is marked as not cached.
				if (_color == GisDefs.ConvertColor(global::Borland.Vcl.TColor.clWhite))
				{
					SelectionState.Color = GisDefs.ConvertColor(global::Borland.Vcl.TColor.clYellow);
					SelectionState.IsCached = false;
				}
				else
				{
					SelectionState.Color = _color;
					SelectionState.IsCached = true;
				}
				SelectionState.IsTransparent = _selectionOutlineOnly;
				// The texture is filled white and then white is made transparent, so the selection
				// drawing starts on a fully see-through bitmap.
				SelectionState.Texture = new global::System.Drawing.Bitmap( t.Right - t.Left, t.Bottom - t.Top );
				global::System.Drawing.Brush b = new global::System.Drawing.SolidBrush( global::System.Drawing.Color.White );
				global::System.Drawing.Graphics g = global::System.Drawing.Graphics.FromImage(SelectionState.Texture );
				try
				{
					// The Graphics and the brush are freed in finally, so a failed fill does not
					// leave them open.
					g.FillRectangle( b , t2 );
				}
				finally
				{
					object objG = g;
					global::LorlaRel.NDK.Units.GisDefs.FreeObject( ref objG );
					g = objG as global::System.Drawing.Graphics;
					object objB = b;
					global::LorlaRel.NDK.Units.GisDefs.FreeObject( ref objB );
					b = objB as global::System.Drawing.Brush;
				}

				// Only pixels that a later draw paints in another colour will stay visible on the
				// texture.
				SelectionState.Texture.MakeTransparent( global::System.Drawing.Color.White ) ;


				// The pattern bitmap uses the same size, but it is cleared with black and black is
				// then made transparent, so pixels drawn white on it survive.
				SelectionState.PatternBitmap = new global::System.Drawing.Bitmap( t.Right - t.Left, t.Bottom - t.Top );

				b = new global::System.Drawing.SolidBrush( global::System.Drawing.Color.Black );
				g = global::System.Drawing.Graphics.FromImage(SelectionState.PatternBitmap );
				try
				{
					g.FillRectangle( b , t2 );
				}
				finally
				{
					object objG2 = g;
					global::LorlaRel.NDK.Units.GisDefs.FreeObject( ref objG2 );
					g = objG2 as global::System.Drawing.Graphics;
					object objB2 = b;
					global::LorlaRel.NDK.Units.GisDefs.FreeObject( ref objB2 );
					b = objB2 as global::System.Drawing.Brush;
				}
				SelectionState.PatternBitmap.MakeTransparent( global::System.Drawing.Color.Black ) ;

				// No image bitmap is held until SetSelectionState supplies one; FinishSelection
				// frees whatever is there.
				SelectionState.ImageBitmap = null ;
			}

			[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
			public override void FinishSelection()
			{
				// IsSolid is false after InitSelection and is only set to true by
				// SetSelectionState, so without that call the texture is simply discarded.
				if (SelectionState.IsSolid)
				{
					// For an outline-only selection, the pattern is stamped onto the texture in
					// one pass, and white is made transparent again afterwards.
					if  (SelectionState.IsTransparent)
					{
						global::System.Drawing.Graphics g = global::System.Drawing.Graphics.FromImage(SelectionState.Texture ) ;
						try
						{
							// must be done - multiple Draw operations for single stage - it's look ugly!
							g.DrawImage( SelectionState.PatternBitmap , 0,0) ;
						}
						finally
						{
							object objG = g;
							global::LorlaRel.NDK.Units.GisDefs.FreeObject( ref objG ) ;
							g = objG as global::System.Drawing.Graphics;
							// The stamp can bring in white pixels, so white is cleared again
							// inside finally, even if drawing failed.
							SelectionState.Texture.MakeTransparent(global::System.Drawing.Color.White);
						}
					}
					// The previous selection bitmap is freed before it is replaced, so only one is
					// held at a time.
					object objSel = FBitmapSelection;
					global::LorlaRel.NDK.Units.GisDefs.FreeObject( ref objSel ) ;
					FBitmapSelection = objSel as global::System.Drawing.Bitmap;
					// The texture is handed over without copying; FBitmapSelection and
					// SelectionState.Texture now refer to the same bitmap.
					FBitmapSelection = SelectionState.Texture ;
				}
				else
				{
					// A selection that is not solid keeps no result, so its texture is released.
					object objTex = SelectionState.Texture;
					global::LorlaRel.NDK.Units.GisDefs.FreeObject( ref objTex );
					SelectionState.Texture = objTex as global::System.Drawing.Bitmap;
				}
				// Both helper bitmaps are released on either branch, whatever state
				// SetSelectionState left them in.
				object objPat = SelectionState.PatternBitmap;
				global::LorlaRel.NDK.Units.GisDefs.FreeObject( ref objPat );
				SelectionState.PatternBitmap = objPat as global::System.Drawing.Bitmap;
				object objImg = SelectionState.ImageBitmap;
				global::LorlaRel.NDK.Units.GisDefs.FreeObject( ref objImg );
				SelectionState.ImageBitmap = objImg as global::System.Drawing.Bitmap;
			}

			[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
			public void SetSelectionState(bool _something,
							global::System.Drawing.Color _color,
							DRAROVEL_PenStyle _penStyle,
							int _penWidth,
							int _penCap,
							int _penJoin,
							bool _outlineOnly,
							global::System.Drawing.Bitmap _bmp ,
							global::System.Drawing.Bitmap _bmpInside ,
							global::System.Drawing.Bitmap _pattern,
							bool _antiAlias
				)
			{
				// Each argument is stored into the SelectionState field it is assigned to, as
				// written; FinishSelection reads IsSolid, IsTransparent and the three bitmaps set
				// here.
				SelectionState.IsSolid = _something;
				SelectionState.Color = _color;
				SelectionState.PenStyle = _penStyle;
				SelectionState.Width = _penWidth;
				SelectionState.Style = _penCap;
				SelectionState.Hatch = _penJoin;
				SelectionState.IsTransparent = _outlineOnly;
				SelectionState.Texture = _bmp;
				SelectionState.PatternBitmap = _bmpInside;
				SelectionState.ImageBitmap = _pattern;
				SelectionState.IsCached = _antiAlias;
			}

			[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
			public override void BeginPath()
			{
				// An existing path is kept, so several BeginPath calls before a *PathToRegion call
				// all add figures to one path. Winding fill mode means overlapping figures are
				// filled, not cut out.
				if (CurrentPath == null)
					CurrentPath = new global::System.Drawing.Drawing2D.GraphicsPath(global::System.Drawing.Drawing2D.FillMode.Winding);
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
			public override void EndPath()
			{
				// nothing to do
			}

			[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
			public override bool StrokePath()
			{
				bool res;
				// This strokes the path selected in the native device context, not CurrentPath; a
				// nonzero native result counts as success.
				res = (int)global::Interop.NativeMethods.StrokePath( (int)Handle)!=0;
				return res;
			}

			[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
			public override void WidenPath()
			{
				global::System.Drawing.Pen pen ;
				
				// CurrentPath is replaced in place by its outline at the extended pen's width, so
				// BeginPath must have been called first.
				pen = this.pen.SelectPenEx();
				CurrentPath.Widen(pen);
			}

			[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
			[return: global::Borland.Vcl.THandle]
			public global::System.IntPtr CreateRectRgn( int _x1, int _y1, int _x2, int _y2)
			{
				global::System.IntPtr res;
				// The native region handle is returned as is, with no wrapper object.
				res = global::Interop.NativeMethods.CreateRectRgn( _x1, _y1, _x2, _y2) ;
				return res;
			}
			/// <summary>
			///  Create region from path
			/// </summary>
			/// <param name="_winding">
			///  winding
			/// </param>
			[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
			public override void PolygonPathToRegion(int _winding )
			{
				global::System.Drawing.Region r1, r2 ;

				// The finally block frees both this region and CurrentPath, so the path is used up
				// on every exit, including the early return.
				r1 = new global::System.Drawing.Region(CurrentPath);
				try{
					global::System.Drawing.RectangleF b ;
					if ( r1 == null )
						b = new global::System.Drawing.RectangleF(0,0,0,0);
					else
						b = r1.GetBounds(Graphics);

					// Only a region whose bounds are empty in both directions is dropped; a flat
					// shape with zero height but nonzero width, such as bounds (0,5)-(40,5),
					// passes the test.
					if ( (b.Left == b.Right) && (b.Top == b.Bottom) )
					{
						return ;
					}

					// r1 is cloned because it is freed in finally; the clone is the copy that
					// stays in OutRegion.
					if ( OutRegion == null )
						OutRegion = r1.Clone() ;
					else
					{
						// When _winding is 1, the combined result from CombineRegions replaces
						// OutRegion after the old region is freed; any other value XORs the shape
						// in place, so overlaps become holes.
						if ( _winding == 1 )
						{
							r2 = CombineRegions(OutRegion, r1);
							object objOut = OutRegion;
							global::LorlaRel.NDK.Units.GisDefs.FreeObject(ref objOut);
							OutRegion = objOut as global::System.Drawing.Region;
							OutRegion = r2;
						}
						else
							OutRegion.Xor(r1);
					}
				} finally {
					object objR1 = r1;
					global::LorlaRel.NDK.Units.GisDefs.FreeObject(ref objR1);
					r1 = objR1 as global::System.Drawing.Region;
					object objPath = CurrentPath;
					global::LorlaRel.NDK.Units.GisDefs.FreeObject(ref objPath);
					CurrentPath = objPath as global::System.Drawing.Drawing2D.GraphicsPath;
				}
			}

			/// <summary>
			///   Create selection region from path
			/// </summary>
			/// <param name="_winding">
			///   path winding
			/// </param>
			[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
			public override void SelectionPolygonPathToRegion(int _winding )
			{
				global::System.Drawing.Region r1, r2 ;

				r1 = new global::System.Drawing.Region(CurrentPath);
				try{
					global::System.Drawing.RectangleF b ;

					if ( r1 == null )
						b = new global::System.Drawing.RectangleF(0,0,0,0);
					else
						b = r1.GetBounds(Graphics);

					if ( (b.Left == b.Right) && (b.Top == b.Bottom) )
					{
						return ;
					}

					// This is the same flow as PolygonPathToRegion, but the result goes into
					// ClipRegion, the selection clip used by SetClipRgn and FillClipRgn.
					if ( ClipRegion == null )
					{
						ClipRegion = r1.Clone() ;
					}
					else
					{
						if ( _winding == 1 )
						{
							r2 = CombineRegions(ClipRegion, r1);
							object objClip = ClipRegion;
							global::LorlaRel.NDK.Units.GisDefs.FreeObject(ref objClip);
							ClipRegion = objClip as global::System.Drawing.Region;
							ClipRegion = r2;
						}
						else
							ClipRegion.Xor(r1);
					}
				} finally {
					object objR1 = r1;
					global::LorlaRel.NDK.Units.GisDefs.FreeObject(ref objR1);
					r1 = objR1 as global::System.Drawing.Region;
					object objPath = CurrentPath;
					global::LorlaRel.NDK.Units.GisDefs.FreeObject(ref objPath);
					CurrentPath = objPath as global::System.Drawing.Drawing2D.GraphicsPath;
				}
			}

			/// <summary>
			///   Create selection outline region from path
			/// </summary>
			/// <param name="_outlinewidth">
			///   outline width
			/// </param>
			/// <param name="_markselected">
			///   mark also selected
			/// </param>
			/// <param name="_x">
			///   x coordinate
			/// </param>
			/// <param name="_y">
			///   y coordinate
			/// </param>
			[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
			public override void SelectionPolygonOutlinePathToRegion(  int _outlinewidth, bool _markselected, int _x, int _y)
			{
				global::System.Drawing.Drawing2D.GraphicsPath origpath;
				global::System.Drawing.Region r1, r2, r3 ;

				r1 = new global::System.Drawing.Region(CurrentPath);

				try{
					global::System.Drawing.RectangleF b ;

					if ( r1 == null )
						b = new global::System.Drawing.RectangleF(0,0,0,0);
					else
						b = r1.GetBounds(Graphics);

					// A shape narrower or shorter than twice the outline width counts as too
					// small; with _outlinewidth 3, a 5-pixel-wide shape is caught, since 5 < 6.
					if ( ( b.Right - b.Left < 2* _outlinewidth ) || (b.Bottom - b.Top < 2* _outlinewidth) )
					{
						// If it is not to be marked, a too-small shape adds nothing, though
						// finally still frees its region and the path.
						if ( !_markselected )
							return ;
						else
						{
							// The original path is set aside and CurrentPath is cleared, so
							// BeginPath below starts a fresh path for the marker.
							origpath = CurrentPath ;
							CurrentPath = null;
							// Five points close a square two pixels on a side around (_x, _y),
							// with the last point repeating the first.
							global::Borland.Vcl.TPoint[] ptsTmp = new global::Borland.Vcl.TPoint[5];  
							try
							{
								BeginPath();
								ptsTmp[0] = _Rtl.Types.Point(_x - 1, _y -1) ;  
								ptsTmp[1] = _Rtl.Types.Point(_x - 1, _y +1) ;  
								ptsTmp[2] = _Rtl.Types.Point(_x + 1, _y +1) ;  
								ptsTmp[3] = _Rtl.Types.Point(_x + 1, _y -1);  
								ptsTmp[4] = _Rtl.Types.Point(_x - 1, _y -1) ;
								AddPolyline(this, ptsTmp, 5); 
	 
								EndPath();
								// Widening with the extended pen turns the small square's outline
								// into an area the size of that pen.
								WidenPath();
								r2 = new global::System.Drawing.Region(CurrentPath);
								if (r1 != null)
								{	 
									// The marker is merged with the shape's region, and both
									// inputs are freed, leaving only the combined region in r1.
									r3 = CombineRegions(r1, r2);
									object objInR1 = r1;
									global::LorlaRel.NDK.Units.GisDefs.FreeObject(ref objInR1);	//  disposing r1
									r1 = objInR1 as global::System.Drawing.Region;
									object objInR2 = r2;
									global::LorlaRel.NDK.Units.GisDefs.FreeObject(ref objInR2);	//  disposing r2
									r2 = objInR2 as global::System.Drawing.Region;
									r1 = r3;
								}
								else 
								{
									r1 = r2;
								}
								// The bounds are read again so the empty test below sees the
								// marked region.
								b = r1.GetBounds(Graphics);
							}  finally {
								// The marker path is freed and the original path is put back, so
								// the outer finally frees the original.
								object objTmpPath = CurrentPath;
								global::LorlaRel.NDK.Units.GisDefs.FreeObject( ref objTmpPath);
								CurrentPath = objTmpPath as global::System.Drawing.Drawing2D.GraphicsPath;
								CurrentPath = origpath ;
							}
						}
					}

					if ( (b.Left == b.Right) && (b.Top == b.Bottom) )
						return ;
					// Unlike the winding-based methods, the outline region is always merged with
					// CombineRegions and never XORed.
					if ( ClipRegion == null )
					{
						ClipRegion = r1.Clone() ;
					}
					else
					{
						r2 = CombineRegions(ClipRegion, r1);
						object objClip = ClipRegion;
						global::LorlaRel.NDK.Units.GisDefs.FreeObject(ref objClip);
						ClipRegion = objClip as global::System.Drawing.Region;
						ClipRegion = r2;
					}
				} finally {
					object objR1 = r1;
					global::LorlaRel.NDK.Units.GisDefs.FreeObject(ref objR1);
					r1 = objR1 as global::System.Drawing.Region;
					object objPath = CurrentPath;
					global::LorlaRel.NDK.Units.GisDefs.FreeObject(ref objPath);
					CurrentPath = objPath as global::System.Drawing.Drawing2D.GraphicsPath;
				}
			}

			[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
			public override void SelectionArcPathToRegion(int _width, int _x, int _y)
			{
				// nothing to do
			}

			[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
			public override void SelectionPointPathToRegion( bool _selectionOutlineOnly )
			{
				global::System.Drawing.Region saveRgn;
				// The region is only passed to BuildSelectionRegion; it is freed afterwards even
				// if that call throws, while CurrentPath is left as it is.
				saveRgn = new global::System.Drawing.Region(CurrentPath);
				try
				{
					BuildSelectionRegion(_selectionOutlineOnly, saveRgn);
				} finally {
					object objRgn = saveRgn;
					global::LorlaRel.NDK.Units.GisDefs.FreeObject(ref objRgn);
					saveRgn = objRgn as global::System.Drawing.Region;
				}
			}

			[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
			public override void DrawSelectionRectangle(  global::Borland.Vcl.TRect _rect, global::System.Drawing.Color _color, bool _selectionOutlineOnly)
			{
				// _rect and _color are packed into one ColorRect, which is passed to both drawing
				// helpers below.
				global::ColorRectModels.ColorRect colorRect = new global::ColorRectModels.ColorRect() ;
				colorRect.Color = _color;
				colorRect.Bounds = _rect;

				// The focus frame is drawn first, and then the fill uses the same bounds.
				DrawFocusRect(this , ref colorRect) ;
				FillRect2( ref colorRect, this, colorRect.Bounds) ;
			}

			[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
			public override void DrawSelectionPolylineEx( global::Borland.Vcl.TPoint[] _points, int _part, int _count, int _width)
			{
				// The call passes the same slice of points, given by _part and _count, to
				// DrawPolyline.
				DrawPolyline( this , _points, _part, _count) ;
			}


			[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
			public override void DrawSelectionPolylineEx( global::Borland.Vcl.TPoint[] _points, int _part, int _count, int _outlinewidth, bool _markselected)
			{
				// This overload draws the same slice of points through DrawPolylineLayer.
				DrawPolylineLayer( this , _points, _part, _count) ;
			}

			[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
			public override void DrawSelectionPolygonEx( global::Borland.Vcl.TPoint[] _points, int _part, int _count, int _winding, bool _markselected)
			{
				// A marked selection is painted directly; otherwise the polygon only adds to the
				// ClipRegion selection mask.
				if (_markselected)
					DrawPolygonFilled( this , _points, _part, _count) ;
				else
				{
					// At least three points are needed to enclose an area; with fewer, nothing is
					// added.
					if (_count >= 3)
					{
						BeginPath();
						AddPolygonPath(this, _points, _part, _count);
						EndPath();
						SelectionPolygonPathToRegion(_winding);
					}
				}
			}

			[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
			public override void CreateSelectionRegion()
			{
				// A selection region is only made while a selection texture exists. It starts
				// empty, from rect (0,0,0,0), for later region calls to build on.
				if (SelectionState.Texture != null)
					SelectionRegion = new global::System.Drawing.Region( GisDefs.ConvertRect(0,0,0,0)) ;
			}

			[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
			public override void DrawSelectionRegion( global::System.Drawing.Rectangle _rect)
			{
				if (SelectionState.Texture != null)
				{
					// The fill goes into the offscreen selection texture and not onto the canvas;
					// FinishSelection later hands that texture to FBitmapSelection.
					global::System.Drawing.Graphics g = global::System.Drawing.Graphics.FromImage(SelectionState.Texture );
					try
					{
						// Clipping to SelectionRegion keeps the fill of _rect inside the selected
						// shapes only.
						g.Clip = SelectionRegion ;
						global::System.Drawing.SolidBrush b = new global::System.Drawing.SolidBrush(SelectionState.Color);
						try
						{
							// must be done - multiple Draw operations for single stage - it's look ugly!
							g.FillRectangle(b , _rect ) ;
						}
						finally
						{
							object objB = b;
							global::LorlaRel.NDK.Units.GisDefs.FreeObject( ref objB ) ;
							b = objB as global::System.Drawing.SolidBrush;
						}
					}
					finally
					{
						object objG = g;
						global::LorlaRel.NDK.Units.GisDefs.FreeObject( ref objG ) ;
						g = objG as global::System.Drawing.Graphics;
					}
				}
			}

			[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
			public override void DeleteSelectionRegion( global::System.Drawing.Rectangle _rect)
			{
				// Both conditions are needed: the region is only freed while a texture exists and
				// the region is present.
				if ( (SelectionState.Texture != null)  && ( SelectionRegion != null ) )
				{
					object objSel = SelectionRegion;
					global::LorlaRel.NDK.Units.GisDefs.FreeObject(ref objSel) ;
					SelectionRegion = objSel as global::System.Drawing.Region;
				}
			}

			[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
			public override void DrawPolygonWithRegions( global::Borland.Vcl.TPoint[] _points, int _part, int _count, int _winding)
			{
				// Fewer than three points cannot form an area, so nothing is built and OutRegion
				// is left unchanged.
				if (_count >= 3)
				{
						BeginPath();
						AddPolygonShape( this , _points, _part, _count) ;
						EndPath();
						// The new polygon is merged into OutRegion according to _winding, and the
						// path is freed.
						PolygonPathToRegion(_winding);
				}
			}

			[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
			public override bool InvalidateRect( global::System.IntPtr _handle, global::Borland.Vcl.TRect _rect, bool _erase)
			{
				bool res;
				// The window is invalidated through Windows Forms (user32 is not available on
				// every platform); Windows Forms decides about erasing the background itself, so
				// _erase has no effect. The call succeeds when _handle belongs to a control.
				global::System.Windows.Forms.Control ctl = global::System.Windows.Forms.Control.FromHandle( _handle );
				res = ctl != null;
				if ( res )
					ctl.Invalidate( global::System.Drawing.Rectangle.FromLTRB( _rect.Left, _rect.Top, _rect.Right, _rect.Bottom ) );
				return res;
			}
			#endregion proxy methods
	}
}
