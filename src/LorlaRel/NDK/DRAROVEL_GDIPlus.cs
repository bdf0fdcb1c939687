using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Runtime.CompilerServices;

using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using Graphics = System.Drawing.Graphics;
using Math = System.Math;

using LorlaRel.NDK.Units;

using Interop;
using HandleSetModels;
using HandleQuadModels;
using App.HandleValues;

namespace LorlaRel.NDK
{
	/// <summary>
	/// GDI+ renderer class.
	/// </summary>
	[TUnitName("LorlaRel.NDK.GisGDI")]
	public partial class DRAROVEL_GDIPlus : DRAROVEL_GDI
	{
        /// <summary>
        /// Base graphics used for transparent rendering.
        /// </summary>
		internal Graphics BaseGraphics;
        /// <summary>
        /// Direct graphics. 
        /// </summary>
		internal Graphics CanvasGraphics;
        /// <summary>
        /// Cached handle to graphics to provide readonly Canvas operations. 
        /// </summary>
		internal System.IntPtr Hdc;
		internal Region ClipRegion2 = null;
		internal Region ExtraRegion = null;
        /// <summary>
        /// Pen. 
        /// </summary>
		internal DRAROVEL_PenPlus pen;
        /// <summary>
        /// Brush. 
        /// </summary>
		internal DRAROVEL_BrushPlus brush;
        /// <summary>
        /// Font.
        /// </summary>
		internal DRAROVEL_FontPlus FontObject;

        /// <summary>
        /// Internal bitmap.
        /// </summary>
		protected internal Bitmap FBitmap;
        /// <summary>
        /// Native bitmap.
        /// </summary>
		protected internal Bitmap FBitmapNative;
        /// <summary>
        /// Cache bitmap.
        /// </summary>
		protected internal Bitmap FBitmapCache;
        /// <summary>
        /// Selection bitmap.
        /// </summary>
		protected internal Bitmap FBitmapSelection;
        /// <summary>
        /// Native source transparency.
        /// </summary>
		protected internal int FSourceTransparency;
        /// <summary>
        /// Recording surface: drawing goes here until FreeMetafile lays it onto the target.
        /// </summary>
		protected internal Image FMetafile;
        /// <summary>
        /// Native metafile. 
        /// </summary>
		protected internal DRAROVEL_Metafile FMetafileNative;

		internal bool IsInitialized;
		internal bool IsReady;
        /// <summary>
        /// Cached clip rectangle.
        /// </summary>
		internal Rectangle ClipBounds;
		internal GraphicsPath CurrentPath;
		internal Region ClipRegion;
		internal Region OutRegion;
		internal Region WorkRegion;
		internal Region SelectionRegion;
		internal int CacheDepth;
        /// <summary>
        /// Matrix. 
        /// </summary>
		internal Matrix TransformMatrix;
        /// <summary>
        /// StringFormat.
        /// </summary>
		internal StringFormat TextFormat;
        /// <summary>
        /// Bitmap graphics. 
        /// </summary>
		internal Graphics BitmapGraphics;
		/// <summary>
		/// 100 selects the metafile path in InitTransparent and FreeTransparent. Other values
		/// select the bitmap path and act as a transparency percentage.
		/// </summary>
		internal int RenderMode;
		internal CanvasBuffer SelectionState;

        /// <summary>
        /// Initialize all variables.
        /// </summary>
        /// <param name="_fontSize">
        /// default size of font in renderer
        /// </param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void ResetState(int _fontSize)
		{
			BaseGraphics = null;
			FBitmapNative = null;
            FBitmapCache = null;
            FBitmapSelection = null;
			Hdc = System.IntPtr.Zero;
			ClipRegion2 = null;
			ExtraRegion = null;
			// Pen, brush and font are recreated on every call, so earlier settings on them do not
			// carry over.
			pen = new DRAROVEL_PenPlus();
		 	brush = new DRAROVEL_BrushPlus();
            FontObject = new DRAROVEL_FontPlus(_fontSize);

            ClipRegion = null;
			CurrentPath = null;
			SelectionRegion = null;
			OutRegion = null;
			WorkRegion = null;
			CacheDepth = 0;
			TransformMatrix = null;
			BitmapGraphics = null;

			FAdjustFactor = 1f;
			SetTextAlign(0);
			// This makes InitTransparent and FreeTransparent take the metafile path by default.
			RenderMode = 100;
		}

		/// <summary>
		/// Initialize default state.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void InitDefaults()
		{
			ClipBounds = GisDefs.ConvertRect(0, 0, 0, 0);

			FVclBitmap = new TBitmap();
			// A DIB handle type keeps the VCL bitmap's pixels device-independent.
			FVclBitmap.HandleType = TBitmapHandleType.bmDIB;
			FBitmap = null;

			setGraphics(null);

			FMetafile = null;
            FMetafileNative = null;
			IsInitialized = false;
			IsReady = true;		
			// This runs last, so the fresh pen, brush, font and RenderMode override anything set
			// earlier in this method.
			ResetState(96);
		}

		/// <summary>
		/// Release graphic handle if exists
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void ReleaseHandle()
		{
			// Hdc is zeroed only after a real release, so a later getHandle obtains a new handle
			// rather than reusing a released one.
			if ((CanvasGraphics != null) && (Hdc != System.IntPtr.Zero))
			{
				CanvasGraphics.ReleaseHdc(Hdc);
				Hdc = System.IntPtr.Zero;
			}
		}

		/// <summary>
		/// Draw a rectangle outline.
		/// </summary>
		/// <param name="_x1">
		/// x1-coordinate of the upper-left corner of the rectangle.
		/// </param>
		/// <param name="_y1">
		/// y1-coordinate of the upper-left corner of the rectangle.
		/// </param>
		/// <param name="_x2">
		/// x2-coordinate of the lower-right corner of the rectangle.
		/// </param>
		/// <param name="_y2">
		/// y2-coordinate of the lower-right corner of the rectangle.
		/// </param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void DrawQuad(int _x1, int _y1, int _x2, int _y2)
		{
			HandleQuad TheSave = default;
			CreatePenHandle(ref TheSave, this);
			CreateBrushHandle(ref TheSave, this);
			int ARop    = NativeMethods.SetROP2(Handle, LorlaRel.NDK.Units.GisGDI.PermutationTable[(int)pen.Mode]);
			try
			{
				NativeMethods.MoveToEx(Handle, _x1, _y1, out TPoint ThisTempTPoint);
				NativeMethods.LineTo(Handle, _x1, _y2);
				NativeMethods.LineTo(Handle, _x2, _y2);
				NativeMethods.LineTo(Handle, _x2, _y1);
				NativeMethods.LineTo(Handle, _x1, _y1);
			}
			finally
			{
				// The previous raster operation and previously selected objects are restored in
				// the finally block, so the DC leaves this method as it came, even if a GDI call
				// throws. Each SelectObject runs before its paired DeleteObject, because GDI will
				// not delete an object that is still selected into a DC.
				NativeMethods.SetROP2(Handle, ARop);
				NativeMethods.SelectObject(Handle, TheSave.Fourth);
				NativeMethods.DeleteObject(TheSave.Third);
				NativeMethods.SelectObject(Handle, TheSave.Second);
				NativeMethods.DeleteObject(TheSave.First);
			}
		}

		/// <summary>
		/// Draw an ellipse.
		/// </summary>
		/// <param name="_x1">
		/// x1-coordinate of the upper-left corner of ellipse's bounding rectangle.
		/// </param>
		/// <param name="_y1">
		/// y1-coordinate of the upper-left corner of ellipse's bounding rectangle.
		/// </param>
		/// <param name="_x2">
		/// x2-coordinate of the lower-right corner of ellipse's bounding rectangle.
		/// </param>
		/// <param name="_y2">
		/// y2-coordinate of the lower-right corner of ellipse's bounding rectangle.
		/// </param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void DrawRectangle(int _x1, int _y1, int _x2, int _y2)
		{
			HandleSet TheSave = default;
			SetPenHandle(ref TheSave, this);
			SelectBrushHandle(ref TheSave, this);
			try
			{
				NativeMethods.Ellipse(Handle, _x1 , _y1, _x2, _y2);
			}
			finally
			{
				// Objects are selected back before the created ones are deleted; GDI refuses to
				// delete an object still selected into a DC.
				NativeMethods.SelectObject(Handle, TheSave.Fourth);
				NativeMethods.DeleteObject(TheSave.Third);
				NativeMethods.SelectObject(Handle, TheSave.Second);
				NativeMethods.DeleteObject(TheSave.First);
			}
		}

		/// <summary>
		/// Draw a line.
		/// </summary>
		/// <param name="_x1">
		/// x-coordinate of the start point.
		/// </param>
		/// <param name="_y1">
		/// y-coordinate of the start point.
		/// </param>
		/// <param name="_x2">
		/// x-coordinate of the end point.
		/// </param>
		/// <param name="_y2">
		/// y-coordinate of the end point.
		/// </param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void DrawLine(int _x1, int _y1, int _x2, int _y2)
		{
			HandlePair TheSave = default;
			SelectPenHandle(ref TheSave, this);
			try
			{
				NativeMethods.MoveToEx(Handle, _x1, _y1, out TPoint ThisTempTPoint);
				NativeMethods.LineTo(Handle, _x2, _y2);
			}
			finally
			{
				// The previous pen is selected back before the created one is deleted, for the
				// same reason as in DrawQuad.
				NativeMethods.SelectObject(Handle, TheSave.SecondHandle);
				NativeMethods.DeleteObject(TheSave.Handle);
			}
		}

		/// <summary>
		/// Combines the specified Region objects using the specified mode.
		/// </summary>
		/// <param name="_region1">
		/// The first region.
		/// </param>
		/// <param name="_region2">
		/// The second region.
		/// </param>
		/// <returns>
		/// The combined region.
		/// </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal Region CombineRegions(Region _region1, Region _region2)
		{
			// The union (RGN_OR) of both regions, as a new region; the two are left unchanged.
            Region result = _region1.Clone();
            result.Union(_region2);
            return result;
		}

		/// <summary>
		/// draw native image.
		/// </summary>
		/// <param name="_bitmap">
		/// source bitmap.
		/// </param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void DrawBitmap(Bitmap _bitmap)
		{
			Graphics.DrawImage(_bitmap, 0, 0);
		}

		/// <summary>
		/// Translate DRAROVEL pen style to GDI+ dash style.
		/// </summary>
		/// <param name="_penStyle">
		/// pen style.
		/// </param>
		/// <returns>
		/// GDI+ dash style.
		/// </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal DashStyle ToDashStyle(DRAROVEL_PenStyle _penStyle)
		{
			if (_penStyle == DRAROVEL_PenStyle.gisPsSolid)      return DashStyle.Solid;

			return DashStyle.Solid;
		}

		/// <summary>
		/// Translate pen LineCap to GDI+ one.
		/// </summary>
		/// <param name="_penCap">
		/// A pen LineCap.
		/// </param>
		/// <returns>
		/// The GDI+ LineCap.
		/// </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal LineCap ToLineCap(int _penCap)
		{
			// Values that are not listed, including a cap value combined with other flags, fall
			// back to Round.
			switch (_penCap)
			{
				case 0 /*PS_ENDCAP_ROUND*/:
					return LineCap.Round;
				case 256 /*PS_ENDCAP_SQUARE*/:
					return LineCap.Square;
				case 512 /*PS_ENDCAP_FLAT*/:
					return LineCap.Flat;
				case 3840 /*PS_ENDCAP_MASK*/:
					return LineCap.AnchorMask;
				default:
					return LineCap.Round;
			}
		}

        /// <summary>
        /// Translate pen LineJoin to GDI+ one.
        /// </summary>
        /// <param name="_penJoin">
        /// A pen LineJoin.
        /// </param>
        /// <returns>
        /// The GDI+ LineJoin.
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal LineJoin ToLineJoin(int _penJoin)
        {
            // Unlisted join values fall back to Round.
            switch (_penJoin)
            {
                case 0 /*PS_JOIN_ROUND*/:
                    return LineJoin.Round;
                case 4096 /*PS_JOIN_BEVEL*/:
                    return LineJoin.Bevel;
                case 8192 /*PS_JOIN_MITER*/:
                    return LineJoin.Miter;
                default:
                    return LineJoin.Round;
            }
        }

        /// <inheritdoc/>
	    [MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override bool getAssignedGraphics()
		{
			return getAssignedCanvasEx();
		}

		/// <inheritdoc/>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override bool getAssignedCanvas()
		{
			bool result;

			// This is true only when drawing goes straight to CanvasGraphics; an active metafile
			// or bitmap makes it false.
			if (FMetafile != null) return false;

			if (FBitmap != null) return false;

			result = CanvasGraphics != null;
			return result;
		}

		/// <inheritdoc/>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override bool getAssignedCanvasEx()
		{
			bool result;
			// Unlike getAssignedCanvas, this is true for any drawing target: a metafile, a bitmap
			// or a direct canvas.
			if (FMetafile != null) return true;

			if (FBitmap != null) return true;

			result = CanvasGraphics != null;
			return result;
		}

		/// <inheritdoc/>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override Graphics getCanvas()
		{
			return getGraphics();
		}

		/// <inheritdoc/>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void setCanvas(Graphics _value)
		{
			setGraphics(_value);
		}

        /// <summary>
        /// Gets graphics associated with renderer.
        /// </summary>
        /// <returns>
        /// Graphics assocoated with renderer.
        /// </returns>
	    [MethodImpl(MethodImplOptions.NoInlining)]
		protected internal Graphics getGraphics()
		{
			// The cached HDC is released first so the returned Graphics can be drawn on. The next
			// getHandle call takes a fresh one.
			if ((CanvasGraphics != null) && (Hdc != System.IntPtr.Zero))
				CanvasGraphics.ReleaseHdc(Hdc);

			Hdc = System.IntPtr.Zero;
			return CanvasGraphics;
		}

        /// <summary>
        /// Sets new graphics on the renderer.
        /// </summary>
        /// <param name="_value">New graphics.</param>
	    [MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void setGraphics(Graphics _value)
		{
			// The HDC belongs to the old Graphics, so it is released before that Graphics is
			// replaced.
			if ((CanvasGraphics != null) && (Hdc != System.IntPtr.Zero))
				CanvasGraphics.ReleaseHdc(Hdc);

			Hdc = System.IntPtr.Zero;
			CanvasGraphics = _value;
		}

		/// <inheritdoc/>
	    [MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override System.IntPtr getHandle()
		{
			// The HDC is acquired lazily and cached. While it is held, GDI+ calls on
			// CanvasGraphics fail, so getGraphics, setGraphics and ReleaseHandle release it before
			// the Graphics is used or replaced. A null CanvasGraphics throws here.
			if (Hdc == System.IntPtr.Zero)
				Hdc = CanvasGraphics.GetHdc();

			return Hdc;
		}

		/// <inheritdoc/>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override Rectangle getClipRect()
		{
			Rectangle Result;
			System.IntPtr region;

			Rectangle RgnBox;
			TRect Foo;
			uint DCType;

			if (Graphics != null)
			{
				// An all-zero clip box from the Graphics falls back to the cached ClipBounds set
				// by InitMetafile or InitBitmap.
				RgnBox = System.Drawing.Rectangle.Ceiling(Graphics.ClipBounds);
                if (RgnBox.Left == 0 && RgnBox.Right == 0 && RgnBox.Top == 0 && RgnBox.Bottom == 0)
					Result = ClipBounds;
				else
					Result = RgnBox;
				return Result;
			}

			DCType = NativeMethods.GetObjectType(Handle);
			// OBJ_METADC or OBJ_ENHMETADC
			if ((DCType == 4u) || (DCType == 12u))
			{
				region = CreateRectRgn(0, 0, 0, 0);
				try
				{
					if (NativeMethods.GetClipRgn(Handle, region) > 0)
						GetRgnBox(region, out Foo);
					else
						Foo = Types.Rect(0, 0, 32767, 32767);
				}
				finally
				{
					// The temporary region is deleted in every case, including when GetClipRgn or
					// GetRgnBox throws.
					NativeMethods.DeleteObject(region);
				}
			}
			else
			{
				// GetClipBox returns 0 on error, and that case yields an empty rectangle.
				if (NativeMethods.GetClipBox(Handle, out Foo) == 0)
					Foo = Types.Rect(0, 0, 0, 0);
			}

			Result = GisDefs.ConvertRect(Foo.Left, Foo.Top, Foo.Right, Foo.Bottom);
            return Result;
		}

        /// <summary>
		/// Gets the internal Metafile object.
		/// </summary>
		/// <returns>
		/// The internal Metafile object
		/// </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal Metafile getMetafile()
		{
			return FMetafile as Metafile;
		}

		/// <inheritdoc/>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override DRAROVEL_Pen getPen()
		{
			DRAROVEL_Pen result = pen;
			return result;
		}

		/// <inheritdoc/>
	    [MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override DRAROVEL_Brush getBrush()
		{
			DRAROVEL_Brush result = brush;
			return result;
		}

		/// <inheritdoc/>
	    [MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override DRAROVEL_Font getFont()
		{
			DRAROVEL_Font result = FontObject;
			return result;
		}

		/// <inheritdoc/>
	    [MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override int getWidth()
		{
			return FBitmap.Width;
		}

		/// <inheritdoc/>
	    [MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void setWidth(int _width)
		{
            if (FBitmap.Width != _width)
            {
                // new Bitmap(Image, width, height) scales the old content to the new size instead
                // of cropping it. The old bitmap is freed before the replacement is stored.
                // FBitmap must be non-null.
                Bitmap bmp = new Bitmap(FBitmap, _width, FBitmap.Height);
                // FreeObject takes an object by reference, so the field goes through a local and
                // is read back from it.
                object TMP119 = FBitmap;
                GisDefs.FreeObject(ref TMP119);
                FBitmap = TMP119 as Bitmap;
                FBitmap = bmp;
            }
		}

		/// <inheritdoc/>
	    [MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override int getHeight()
		{
			return FBitmap.Height;
		}

		/// <inheritdoc/>
	    [MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void setHeight(int _height)
		{
		    if (FBitmap.Height != _height)
            {
                // This scales the old content like setWidth does, and needs a non-null FBitmap.
                Bitmap bmp = new Bitmap(FBitmap, FBitmap.Width, _height);
                object TMP120 = FBitmap;
                GisDefs.FreeObject(ref TMP120);
                FBitmap = TMP120 as Bitmap;
                FBitmap = bmp;
            }
        }

		/// <inheritdoc/>
	    [MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override object getInternalBitmap()
		{
			object result = FBitmap;
			return result;
		}

		/// <inheritdoc/>
	    [MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override TBitmap getVclBitmap()
		{
			// FVclBitmap is refreshed from Bitmap on every call, and the same TBitmap instance is
			// returned each time.
			FVclBitmap.Assign(Bitmap);
			return FVclBitmap;
		}

        /// <inheritdoc/>
	    [MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override Bitmap getBitmapSelection()
		{
			return FBitmapSelection;
		}

        /// <summary>
        /// Initialize transparent renderer.
        /// </summary>
        /// <param name="_width">Width.</param>
        /// <param name="_height">Height.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void InitTransparent(int _width, int _height)
		{
			// RenderMode 100 records into a metafile. Any other value uses a native bitmap and is
			// passed on as the transparency percentage.
			if (RenderMode == 100)
				InitMetafile(BaseGraphics, RenderMode, _width, _height);
			else
				InitBitmap(BaseGraphics, RenderMode, _width, _height);
		}

		/// <summary>
		/// Free transparent renderer.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void FreeTransparent()
		{
			// This must pick the same branch as InitTransparent, so RenderMode should not change
			// between the two calls.
			if (RenderMode == 100)
				FreeMetafile(BaseGraphics, true);
			else
				FreeBitmap(BaseGraphics, true);
		}

		/// <summary>
		/// Init a metafile object.
		/// </summary>
		/// <param name="_graphics">
		/// graphics object.
		/// </param>
		/// <param name="_width">
		/// width of bitmap to create.
		/// </param>
		/// <param name="_height">
		/// height of bitmap to create.
		/// </param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void InitMetafile(Graphics _graphics, int _width, int _height)
		{
			// A transparency of 100 means FreeMetafile later draws the metafile without a colour
			// matrix.
			InitMetafile(_graphics, 100, _width, _height);
		}

		/// <summary>
        /// Initialize a metafile object.
        /// </summary>
        /// <param name="_graphics">
        /// Graphics object.
        /// </param>
        /// <param name="_transparency">
        /// Image's transparency.
        /// </param>
        /// <param name="_width">
        /// Width of bitmap to create.
        /// </param>
        /// <param name="_height">
        /// Height of bitmap to create.
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void InitMetafile(Graphics _graphics, int _transparency, int _width, int _height)
		{
			Graphics graphicsNoChangeClip;
			object TMP121;

	        // The previous drawing Graphics is freed before a new metafile replaces FMetafile, so
	        // no Graphics is left recording into a freed metafile.
	        if (CanvasGraphics != null)
	        {
	            graphicsNoChangeClip = CanvasGraphics;
	            Graphics = null;
	            TMP121 = graphicsNoChangeClip;
	            GisDefs.FreeObject(ref TMP121);
                graphicsNoChangeClip = TMP121 as Graphics;
	        }

	        if (FMetafile != null)
	        {
	            TMP121 = FMetafile;
	            GisDefs.FreeObject(ref TMP121);
                FMetafile = TMP121 as Image;
	        }

	        FSourceTransparency = _transparency;
            // Drawing is recorded on a transparent bitmap of the frame's size in pixels, at the
            // resolution of _graphics, so FreeMetafile can lay it over the target.
            Bitmap recording = new Bitmap(_width, _height);
            recording.SetResolution(_graphics.DpiX, _graphics.DpiY);
            FMetafile = recording;

            Graphics = Graphics.FromImage(FMetafile);
			Graphics.SmoothingMode = SmoothingMode.AntiAlias;
			Graphics.TextRenderingHint=TextRenderingHint.AntiAlias;
			// The whole frame is set as the clip and cached, and getClipRect returns this cache
			// when the Graphics reports an empty clip.
			ClipBounds = new Rectangle(0, 0, _width, _height);
			Graphics.SetClip(ClipBounds);
		}

		/// <summary>
		/// Free a metafile object.
		/// </summary>
		/// <param name="_graphics">
		/// Graphics to of this bitmat should be drawn.
		/// </param>
        /// <param name="_destroy">
        /// If true destroys bitmap and graphics.
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void FreeMetafile(Graphics _graphics, bool _destroy)
		{
			// The recording Graphics is freed before the metafile is played back, because a
			// metafile cannot be drawn while a Graphics opened on it is still recording.
			Graphics graphicsNoChangeClip = CanvasGraphics;
			Graphics = null;
			object TMP122;
			TMP122 = graphicsNoChangeClip;
			GisDefs.FreeObject(ref TMP122);
			graphicsNoChangeClip = TMP122 as System.Drawing.Graphics;

            // With no target Graphics nothing is drawn. The metafile is only freed when _destroy
            // is true, and otherwise stays in FMetafile.
            if (_graphics == null)
            {
                if (_destroy)
                {
                    object TMP123 = FMetafile;
                    GisDefs.FreeObject(ref TMP123);
                    FMetafile = TMP123 as Image;
                }
            }
            else
            {
                if (FMetafile != null)
                {
                    object TMP124;
                    // A value of 100 draws the metafile as is. Any other value goes through an
                    // ImageAttributes colour matrix that scales alpha only.
                    if (FSourceTransparency != 100)
                    {
                        // This builds a 5x5 matrix as jagged rows. Each row is replaced by a new
                        // zeroed float[5], so every cell not set below stays 0.
                        var ColorMatrix = new float[5][];
                        {
                            var _ColorMatrix = new float[5][];
                            if (ColorMatrix != null)
                            {
                                int _ColorMatrix_len;
                                if ((_ColorMatrix_len = ColorMatrix.Length) > 5) _ColorMatrix_len = 5;
                                if (_ColorMatrix_len > 0) Array.Copy(ColorMatrix, _ColorMatrix, _ColorMatrix_len);
                            }

                            ColorMatrix = _ColorMatrix;
                        }
                        int LCounter = 0;
                        do
                        {
                            ref float[] tmpRef123 = ref ColorMatrix[LCounter];
                            float[] __ColorMatrixLCounter = tmpRef123;
                            {
                                float[] _ColorMatrixLCounter = new float[5];
                                if (__ColorMatrixLCounter != null)
                                {
                                    int _ColorMatrixLCounter_len;
                                    if ((_ColorMatrixLCounter_len = __ColorMatrixLCounter.Length) > 5)
                                        _ColorMatrixLCounter_len = 5;
                                    if (_ColorMatrixLCounter_len > 0)
                                        Array.Copy(__ColorMatrixLCounter, _ColorMatrixLCounter,
                                                   _ColorMatrixLCounter_len);
                                }

                                tmpRef123 = _ColorMatrixLCounter;
                            }

                            ++LCounter;
                        } while (LCounter != 5);
                        ColorMatrix[0][0] = 1.0f;
                        ColorMatrix[1][1] = 1.0f;
                        ColorMatrix[2][2] = 1.0f;
                        // The alpha row scales each pixel's alpha by the transparency percentage.
                        // For example, 40 gives 0.4, so a fully opaque pixel with alpha 255 is
                        // drawn with alpha 102, while the colour channels pass through unchanged.
                        ColorMatrix[3][3] = (float)(FSourceTransparency/100.0);
                        ColorMatrix[4][4] = 1.0f;
                        var ColorMatrixAttribute = new ColorMatrix(ColorMatrix);
                        ImageAttributes ia = new ImageAttributes();
                        try
                        {
                            ia.SetColorMatrix(ColorMatrixAttribute);
                            _graphics.DrawImage(FMetafile,
                                                GisDefs.ConvertRect(0, 0, FMetafile.Width, FMetafile.Height), 0, 0,
                                                FMetafile.Width, FMetafile.Height, GraphicsUnit.Pixel, ia);
                        }
                        finally
                        {
                            TMP124 = ia;
                            GisDefs.FreeObject(ref TMP124);
                            ia = TMP124 as ImageAttributes;
                        }
                    }
                    else
                        _graphics.DrawImage(FMetafile,
                                            GisDefs.ConvertRect(0, 0, FMetafile.Width, FMetafile.Height), 0, 0,
                                            FMetafile.Width, FMetafile.Height, GraphicsUnit.Pixel);

                    // When _destroy is false, FMetafile survives the draw and can be played again.
                    if (_destroy)
                    {
                        TMP124 = FMetafile;
                        GisDefs.FreeObject(ref TMP124);
                        FMetafile = TMP124 as Image;
                    }
                }
            }
		}

		/// <summary>
		/// Assginto metafile.
		/// </summary>
		/// <param name="_metafile">
		/// Source DRAROVEL_Metafile.
		/// </param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void AssignMetafile(DRAROVEL_Metafile _metafile)
		{
            // The metafile and its drawing Graphics come from _metafile, and antialiasing is
            // switched on for that Graphics.
            FMetafile = _metafile.Metafile;
            Graphics = _metafile.Canvas;
			Graphics.SmoothingMode = SmoothingMode.AntiAlias;
			Graphics.TextRenderingHint=TextRenderingHint.AntiAlias;
		}

		/// <summary>
		/// Init a native image object.
		/// </summary>
		/// <param name="_graphics">
		/// graphics to of this image should be drawn.
		/// </param>
		/// <param name="_width">
		/// width of bitmap to create.
		/// </param>
		/// <param name="_height">
		/// height of bitmap to create.
		/// </param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void InitBitmap(Graphics _graphics, int _width, int _height)
		{
            object TMP125;
			if (FBitmap != null)
			{
				TMP125 = FBitmap;
				GisDefs.FreeObject(ref TMP125);
                FBitmap = TMP125 as Bitmap;
			}

		    // The target bitmap is 24bpp and has no alpha channel. Drawing is recorded into a
		    // same-size metafile, and FreeBitmap later plays that metafile into this bitmap.
		    FBitmap = new Bitmap(_width, _height, PixelFormat.Format24bppRgb);

            InitMetafile(_graphics, 100, FBitmap.Width, FBitmap.Height);
            // This keeps the Graphics the bitmap was initialised against.
            BitmapGraphics = _graphics;
		}

		/// <summary>
        /// Init a native image object.
        /// </summary>
        /// <param name="_graphics">
        /// Graphics to of this image should be drawn.
        /// </param>
        /// <param name="_transparency">
        /// Image's transparency.
        /// </param>
        /// <param name="_width">
        /// Width of bitmap to create.
        /// </param>
        /// <param name="_height">
        /// Height of bitmap to create.
        /// </param>
		[MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void InitBitmap(Graphics _graphics, int _transparency, int _width, int _height)
        {
            object TMP126;
            Graphics graphicsNoChangeClip;
            if (CanvasGraphics != null)
            {
                graphicsNoChangeClip = CanvasGraphics;
                Graphics = null;
                TMP126 = graphicsNoChangeClip;
                GisDefs.FreeObject(ref TMP126);
                graphicsNoChangeClip = TMP126 as Graphics;
            }

            if (FBitmapNative != null)
            {
                TMP126 = FBitmapNative;
                GisDefs.FreeObject(ref TMP126);
                FBitmapNative = TMP126 as Bitmap;
            }

            FSourceTransparency = _transparency;

            // The default Bitmap pixel format keeps an alpha channel, so untouched pixels stay
            // transparent. Resolution is copied from the target so DPI-dependent sizes match when
            // drawn back.
            FBitmapNative = new Bitmap(_width, _height);
            FBitmapNative.SetResolution(_graphics.DpiX, _graphics.DpiY);
            // The DPI is rounded to an integer, for example 143.9 becomes 144.
            FontObject.PixelsPerInch = (int)Math.Round((double)_graphics.DpiX);
            Graphics = Graphics.FromImage(FBitmapNative);
            ClipBounds = GisDefs.ConvertRect(0, 0, _width, _height);
            Graphics.SetClip(ClipBounds);
            Graphics.PageUnit = GraphicsUnit.Pixel;
        }

        /// <summary>
        /// Init a native image object.
        /// </summary>
        /// <param name="_graphics">
        /// Graphics to of this image should be drawn.
        /// </param>
        /// <param name="_bitmap">
        ///  Source bitmap.
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void ReinitBitmap(Graphics _graphics, Bitmap _bitmap)
        {
            // A new metafile is started and the current FBitmap is replayed into it first, so
            // further drawing lands on top of the existing content. FBitmap must be non-null.
            InitMetafile(_graphics, 100, FBitmap.Width, FBitmap.Height);
            Graphics.DrawImage(FBitmap, 0, 0);
        }

        /// <summary>
        /// Free a native bitmap object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void FreeBitmap()
        {
            Graphics graphics;
            object TMP127;
            
            // This does nothing when no metafile is active. Otherwise FBitmap must be non-null,
            // because the metafile is played onto a Graphics created over it, applying
            // FSourceTransparency, and that Graphics is freed afterwards even on failure.
            if (FMetafile != null)
			{
				graphics = CanvasGraphics;
				Graphics = null;
				TMP127 = graphics;
				GisDefs.FreeObject(ref TMP127);
				graphics = TMP127 as Graphics;
				graphics = Graphics.FromImage(FBitmap);

				try
				{
					FreeMetafile(graphics, true);
				}
				finally
				{
					TMP127 = graphics;
					GisDefs.FreeObject(ref TMP127);
					graphics = TMP127 as Graphics;
				}
			}
		}
	}
}
