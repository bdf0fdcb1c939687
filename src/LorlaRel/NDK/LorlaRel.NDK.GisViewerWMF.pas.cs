namespace LorlaRel.NDK
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using Borland.Delphi;
    using LorlaRel.NDK;
    using LorlaRel.NDK.Units;
    using Borland.Vcl;
    using System.Runtime.InteropServices;


    /// <summary>
    /// WMF viewer component.
    /// </summary>
    [Borland.Delphi.TUnitName("LorlaRel.NDK.GisViewerWMF")]
	public partial class DRAROVEL_ViewerWMF : DRAROVEL_Viewer 
	{
        static DRAROVEL_ViewerWMF()
        {
            // Forces the unit's class constructor to run before any viewer is created, so
            // unit-level state is initialized first.
            RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisViewerWMF ).TypeHandle );
        }

        /// <summary>
        /// See Create(int _width, int _height) for details.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DRAROVEL_ViewerWMF() : this(320, 240)
		{
            // Only this constructor resets the last-draw state. A zoom of 0 differs from any
            // nonzero Zoom, so the first Draw raises OnZoomChange.
            viewState.LastZoom = 0;
            viewState.LastExtent = GisDefs.GisNoWorld();
        }

        /// <summary>
        /// Viewer drawing into a new metafile of _width x _height pixels. The metafile has its
        /// size before the base constructor records it (Mono's libgdiplus records no 0 x 0 frame).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DRAROVEL_ViewerWMF([In] int _width, [In] int _height) : base(new DRAROVEL_Metafile() { Width = _width, Height = _height })
		{
            SetSize(_width, _height);
        }

        /// <summary>
        /// See Create(DRAROVEL_Bitmap _bitmap) for details.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DRAROVEL_ViewerWMF([In] System.Drawing.Bitmap _bitmap) : base(_bitmap)
		{
        }

        /// <summary>
        /// See Create(DRAROVEL_Metafile _metafile) for details.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DRAROVEL_ViewerWMF([In] DRAROVEL_Metafile _metafile) : base(_metafile)
		{
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DRAROVEL_ViewerWMF(System.ComponentModel.IContainer Container) : base(Container)
		{
        }

        /// <summary>
        /// Use instance to call "Create" on an object implementing
        /// "Borland.Delphi.IInstance".
        /// </summary>
		[CLSCompliant(false)]
		[ComVisible(false)]
        public class ViewerWmfFactory : DRAROVEL_Viewer.ViewerFactory
		{
            static ViewerWmfFactory()
            {
                // Running the viewer's class constructor here also runs the unit initialization
                // before the factory creates anything.
                RuntimeHelpers.RunClassConstructor( typeof( DRAROVEL_ViewerWMF ).TypeHandle );
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public ViewerWmfFactory()
            {
                FInstanceTypeHandle = typeof(DRAROVEL_ViewerWMF).TypeHandle;
                // Links this factory to the base viewer's factory instance as its parent.
                FClassParent = DRAROVEL_Viewer.ViewerFactory.Instance436;
            }

            public virtual object Create()
			{
                object result = new DRAROVEL_ViewerWMF();

                return result;
            }

            public virtual object CreateInstance([In] int _width, [In] int _height)
            {
                object result = new DRAROVEL_ViewerWMF(_width, _height);

                return result;
            }

            public virtual object Create([In] System.Drawing.Bitmap _bitmap)
            {
                object result = new DRAROVEL_ViewerWMF(_bitmap);

                return result;
            }

            public virtual object Create([In] DRAROVEL_Metafile _metafile)
            {
                object result = new DRAROVEL_ViewerWMF(_metafile);

                return result;
            }

            public virtual object Create(System.ComponentModel.IContainer Container)
            {
                object result = new DRAROVEL_ViewerWMF(Container);

                return result;
            }

            /// <summary>
            /// An instance containing the constructors.
            /// </summary>
            public static DRAROVEL_ViewerWMF.ViewerWmfFactory Instance437 = new DRAROVEL_ViewerWMF.ViewerWmfFactory();
        }

        internal DRAROVEL_Extent LastFullExtent;
        internal DRAROVEL_Bitmap tileBitmap = new DRAROVEL_Bitmap();

        [StructLayout(LayoutKind.Sequential, Pack = 8)]
        internal struct ViewState
        {
            public Double LastZoom;
            public DRAROVEL_Extent LastExtent;

            static ViewState()
            {
                RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisViewerWMF ).TypeHandle );
            }
        }

        internal DRAROVEL_ViewerWMF.ViewState viewState;
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void CenterViewport2()
		{
			// Targets the middle pixel of the metafile, using integer division; a 320x240 metafile
			// gives (160,120). That pixel's map position becomes CenterPtg.
			System.Drawing.Point ptg = default( System.Drawing.Point );
			ptg.X = Metafile.Width / 2;
			ptg.Y = Metafile.Height / 2;
			CenterPtg = ScreenToMap( ptg );
        }

        /// <summary>
        /// Get bitmap that has to be used for drawing. If set it will used in place of Metafile object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal System.Drawing.Bitmap getTilePicture()
		{
            return tileBitmap.Bitmap;
        }

        /// <summary>
        /// Set bitmap that has to be used for drawing. If set it will used in place of Metafile object. Only square and multiply 32 bitmaps are supported.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void setTilePicture([In] System.Drawing.Bitmap _bitmap)
		{
            tileBitmap.Bitmap = _bitmap;
        }

        /// <summary>
        /// Metafile used as the drawing target.
        /// </summary>
        [Browsable( false )]
		public DRAROVEL_Metafile Metafile
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
                return Metafile2;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
			{
                Metafile2 = value;
            }
        }

        /// <summary>
        /// If set it will be used in place of Metafile object to increase drawing speed. You need also to reimplement OnAfterPaint to handle screen resize.
        /// </summary>
        [Browsable( true )]
		public System.Drawing.Bitmap TilePicture
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
                return getTilePicture();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [param: In]
            set
			{
                setTilePicture(value);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Dispose()
		{
            // Guard so repeated Dispose calls do nothing. The base viewer is disposed before the
            // tile and metafile holders are freed.
            if (!Disposed_)
			{
                base.Dispose();
                tileBitmap.Free();
                Metafile2.Free();
                Disposed_ = true;
            }
        }

        /// <summary>
        /// Initializes new WMF preview window.
        /// </summary>
        /// <param name="_width">
        /// visual width </param>
        /// <param name="_height">
        /// visual height </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetSize([In] int _width, [In] int _height)
		{
            // The metafile is re-initialized only when the size actually changes.
            if ((Metafile.Width != _width) || (Metafile.Height != _height))
			{
                System.Drawing.Graphics g = CreateGraphics();

				// The reference Graphics is freed in finally, even if Init throws.
				try
				{
					Metafile.Init(g, _width, _height);
				}
				finally
				{
					object __tmp0 = g;
					GisDefs.FreeObject( ref __tmp0 );
					g = __tmp0 as System.Drawing.Graphics;
				}
            }
        }

        /// <summary>
        /// Shows all visible layers in maximum extent and Draw().
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void FullExtent()
		{
			base.FullExtent();
			// Recorded after base.FullExtent has set VisibleExtent.
			LastFullExtent = VisibleExtent;
        }

        /// <summary>
        /// Zoom display in by a factor of 1.8.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ZoomIn()
		{
			// ZoomIn followed by ZoomOut returns to the same zoom, up to floating-point rounding.
			Zoom = Zoom * 1.8;
        }

        /// <summary>
        /// Zoom display out by a factor of 1.8.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ZoomOut()
		{
			Zoom = Zoom / 1.8;
        }

        /// <summary>
        /// Clears all layers. Clear screen with BackColor or TilePicture if set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Clear()
		{
			System.Drawing.SolidBrush brush;

			LabelsReg.Reset();
			System.Drawing.Rectangle rc = GisDefs.ConvertRect( 0, 0, Metafile.Width, Metafile.Height );
			// Without a tile picture the whole metafile is filled with BackColor; otherwise only
			// the clip area is tiled.
			if (TilePicture == null)
			{
				brush = new System.Drawing.SolidBrush( BackColor );

				try
				{
					Metafile.Canvas.FillRectangle( brush, rc );
				}
				finally
				{
					object __tmp1 = brush;
					GisDefs.FreeObject( ref __tmp1 );
					brush = __tmp1 as System.Drawing.SolidBrush;
				}
			}
			else
			{
				int ofsx;
				int ofsy;
				System.Drawing.Graphics g;
				int y;
				int x;

				// The offset is trunc(Viewport.X * Zoom) modulo the tile width, so tiles scroll
				// with the map. Example: 1000.7 with a 64 px tile gives 1000 - 960 = 40. Int64
				// division truncates toward zero, so a negative remainder is moved up by one tile.
				ofsx = (int)( Borland.Delphi.Units.System.TruncToInt64( Viewport.X * Zoom ) - 
					Borland.Delphi.Units.System.TruncToInt64( Viewport.X * Zoom ) / TilePicture.Width * TilePicture.Width );
				if (ofsx < 0) ofsx = ofsx + TilePicture.Width;

				ofsy = (int)( Borland.Delphi.Units.System.TruncToInt64( Viewport.Y * Zoom ) - 
					Borland.Delphi.Units.System.TruncToInt64( Viewport.Y * Zoom ) / TilePicture.Height * TilePicture.Height );
				if (ofsy < 0) ofsy = ofsy + TilePicture.Height;

				g = Metafile.Canvas;

				System.Drawing.RectangleF clip = g.ClipBounds;

				// rc is replaced by the rounded clip bounds, so only the region being painted is
				// tiled.
				rc = GisDefs.ConvertRect( (int)Math.Round(clip.Left), (int)Math.Round(g.ClipBounds.Top), 
					(int)Math.Round(g.ClipBounds.Width), (int)Math.Round(g.ClipBounds.Height) );

				// Starts at the tile boundary at or left of the clip edge, shifted by the offset.
				// Example: clip left 100, tile 64, offset 40 gives 64 - 40 = 24.
				for (x = rc.Left / TilePicture.Width * TilePicture.Width - 
					ofsx; x < rc.Right; x = x + TilePicture.Width)
				{
					for (y = rc.Top / TilePicture.Height * TilePicture.Height - 
						ofsy; y <= rc.Bottom; y = y + TilePicture.Height)
					{
						g.DrawImage( TilePicture, x, y );
					}
				}
			}
		}

        /// <summary>
        /// Draw visible layers with visible labels in Metafile.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Draw()
		{
			bool lockstate;
			System.Drawing.Rectangle rc;

			// OnZoomChange fires whenever the zoom differs from the one at the last completed
			// Draw.
			if (( FOnZoomChange != null ) && ( viewState.LastZoom != Zoom ))
			{
				FOnZoomChange( this, System.EventArgs.Empty );
			}

			// A visible-extent change is reported only when the zoom is unchanged, so a zoom step
			// raises OnZoomChange alone.
			if (( FOnVisibleExtentChange != null ) && ( !GisDefs.GisIsSameExtent( viewState.LastExtent, VisibleExtent )) && ( viewState.LastZoom == Zoom ))
			{
				FOnVisibleExtentChange( this, System.EventArgs.Empty );
			}

			// The canvas is created lazily on the first Draw.
			if (Metafile.Canvas == null)
			{
				Metafile.CreateCanvas();
			}

			rc = new System.Drawing.Rectangle(0, 0, Metafile.Width, Metafile.Height);

			if (FOnBeforePaint != null)
			{
				// OnBeforePaint receives the metafile canvas before it is cleared.
				FOnBeforePaint( this, new System.Windows.Forms.PaintEventArgs(Metafile.Canvas, rc) );
			}

			// The returned lock state must be passed back to ReleaseCanvas. Both the release and
			// PostCanvas run in finally, even if drawing throws.
			lockstate = Canvas.AssignCanvas( Metafile.Canvas, rc );

			try
			{
				Clear();
				base.Draw();
			}
			finally
			{
				Canvas.ReleaseCanvas( lockstate );
				Metafile.PostCanvas();
			}

			// Updated only after a successful draw. If drawing throws, the next Draw reports the
			// same changes again.
			viewState.LastZoom = Zoom;
			viewState.LastExtent = VisibleExtent;

			if (FOnAfterPaint != null)
			{
				FOnAfterPaint( this, new System.Windows.Forms.PaintEventArgs(Metafile.Canvas, rc) );
			}
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DrawBorder()
		{
        }

        /// <summary>
        /// Scroll map one page up.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ScrollPgUp()
		{
			int dX = 0;
			// A page is 90% of the metafile size in integer pixels; a height of 240 gives -216.
			// After moving, CenterPtg is recomputed from the middle pixel.
			int dY = -Metafile.Height * 90 / 100;
			MoveViewport( ref dX, ref dY );
			CenterViewport2();
        }

        /// <summary>
        /// Scroll map one page down.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ScrollPgDn()
		{
			int dX = 0;
			int dY = Metafile.Height * 90 / 100;
			MoveViewport( ref dX, ref dY );
			CenterViewport2();
        }

        /// <summary>
        /// Scroll map one page right.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ScrollPgRight()
		{
			int dX = Metafile.Width * 90 / 100;
			int dY = 0;
			MoveViewport( ref dX, ref dY );
			CenterViewport2();
        }

        /// <summary>
        /// Scroll map one page left.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ScrollPgLeft()
		{
			int dX = -Metafile.Width * 90 / 100;
			int dY = 0;
			MoveViewport( ref dX, ref dY );
			CenterViewport2();
        }

        /// <summary>
        /// Scroll map one step up.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ScrollUp()
		{
			int dX = 0;
			// A step is 20% of the size; a height of 240 gives 48 pixels.
			int dY = -Metafile.Height * 20 / 100;
			MoveViewport( ref dX, ref dY );
			CenterViewport2();
        }

        /// <summary>
        /// Scroll map one step down.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ScrollDn()
		{
			int dX = 0;
			int dY = Metafile.Height * 20 / 100;
			MoveViewport( ref dX, ref dY );
			CenterViewport2();
        }

        /// <summary>
        /// Scroll map one step right.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ScrollRight()
		{
			int dX = Metafile.Width * 20 / 100;
			int dY = 0;
			MoveViewport( ref dX, ref dY );
			CenterViewport2();
        }

        /// <summary>
        /// Scroll map one step left.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ScrollLeft()
		{
			int dX = -Metafile.Width * 20 / 100;
			int dY = 0;
			MoveViewport( ref dX, ref dY );
			CenterViewport2();
        }
	}
}
