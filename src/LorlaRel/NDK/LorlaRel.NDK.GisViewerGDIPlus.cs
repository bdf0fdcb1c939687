/*
 * A GDI+ drawing canvas that renders through a System.Drawing.Graphics. Its constructors take that
 * Graphics from a caller, an HDC or a bitmap, or leave it unset for a metafile or a later
 * AssignCanvas to supply. Pen, brush and font wrapper objects hold the drawing state that every
 * method reads. Text methods switch the brush to the font colour and restore it in a finally
 * block, and rectangle methods copy the brush colour into the pen. FAdjustFactor scales every font
 * selection here: AssignCanvas resets it to 1, and AssignBitmapCanvas derives it from the font's
 * pixels per inch against the canvas DPI. Dispose runs once, and frees the Graphics and the VCL
 * bitmap only when the IsInitialized and IsReady flags allow it.
 */
namespace LorlaRel.NDK {
  using System;
  using Borland.Vcl;

  public partial class DRAROVEL_GDIPlus : DRAROVEL_GDI {

    #region Methods

    /// <summary>
    /// Frees the canvas Graphics, then either discards the native bitmap or, when a target Graphics
    /// is given, first composites the native bitmap onto that target at the origin. _destroy
    /// decides whether FBitmapNative is freed afterwards. With no target and _destroy false, the
    /// bitmap is kept. With a target but no bitmap, nothing is drawn or freed.
    /// </summary>
    protected internal void FreeBitmap( [global::System.Runtime.InteropServices.In] System.Drawing.Graphics _graphics,
                                        [global::System.Runtime.InteropServices.In] bool _destroy
                                      ) {
      int  i                ;
      global::System.Drawing.Graphics dc_local                 ;
      float[][]                    matrixItems      = null   ;
      System.Drawing.Imaging.ColorMatrix colorMatrix           ;
      System.Drawing.Imaging.ImageAttributes imageAttributes   ;
      object obj_graphics ;
      object obj_bitmap ;
      object obj_attributes ;

      // CanvasGraphics is freed and Graphics cleared before any drawing, so the draw below reaches
      // only the caller's _graphics. dc_local then holds whatever FreeObject leaves in the
      // reference.
      dc_local = CanvasGraphics ;
      Graphics = null ;
      obj_graphics = dc_local ;
      LorlaRel.NDK.Units.GisDefs.FreeObject( ref obj_graphics ) ;
      dc_local = obj_graphics as System.Drawing.Graphics;
      // With no target Graphics, the only remaining work is freeing the bitmap when _destroy asks
      // for it.
      if (_graphics == null) {
        if (_destroy)  {
          obj_bitmap = FBitmapNative ;
          LorlaRel.NDK.Units.GisDefs.FreeObject( ref obj_bitmap ) ;
          FBitmapNative = obj_bitmap as System.Drawing.Bitmap;
        }
      }
      else {
        if ( FBitmapNative != null ) {
          dc_local = _graphics ;
          // A value of 100 takes the plain DrawImage path. Any other value draws through a colour
          // matrix that scales alpha.
          if (FSourceTransparency != 100)
          {
            float[][] rows_old ;
            float[][] rows_new ;
            // matrixItems is still null here, so no old rows are copied and the two resize steps
            // leave a 5 by 5 array of zeros. The loop runs exactly five times, for i from 0 to 4.
            rows_old = matrixItems ;
            rows_new = new float[5][];
            if ( rows_old != null )     {
              global::System.Array.Copy( rows_old, rows_new, System.Math.Min( rows_old.Length, 5 ) ) ;
            }
            matrixItems = rows_new;
            i = 0;
            do {
              float[] row_old ;
              float[] row_new ;
              row_old = matrixItems[ i ];
              row_new = new float[5];
              if ( row_old != null )     {
                global::System.Array.Copy( row_old, row_new, System.Math.Min( row_old.Length, 5 ) ) ;
              }
              matrixItems[ i ] = row_new;
              i ++;
            } while (i != 5);
            // Every diagonal entry except alpha is one, so red, green and blue pass through
            // unchanged and only opacity is scaled.
            matrixItems[0][0] = 1f ;
            matrixItems[1][1] = 1f ;
            matrixItems[2][2] = 1f ;
            // The division is done in double and then narrowed to float. For example,
            // FSourceTransparency 40 gives 0.4, so a fully opaque pixel is drawn at 40 percent
            // alpha.
            matrixItems[3][3] = (float)(FSourceTransparency / 100d) ;
            matrixItems[4][4] = 1f ;
            colorMatrix = new System.Drawing.Imaging.ColorMatrix( matrixItems ) ;
            imageAttributes = new System.Drawing.Imaging.ImageAttributes();
            try {
              imageAttributes.SetColorMatrix( colorMatrix ) ;
              // Source and destination both cover the full bitmap in pixels, so the image is drawn
              // unscaled at the origin with the attributes applied.
              dc_local.DrawImage(FBitmapNative,LorlaRel.NDK.Units.GisDefs.ConvertRect( 0, 0, FBitmapNative.Width, FBitmapNative.Height ), 0, 0, FBitmapNative.Width, FBitmapNative.Height, System.Drawing.GraphicsUnit.Pixel, imageAttributes);
            }
            finally {
              // The ImageAttributes is released even when DrawImage throws.
              obj_attributes = imageAttributes ;
              LorlaRel.NDK.Units.GisDefs.FreeObject( ref obj_attributes ) ;
              imageAttributes = obj_attributes as System.Drawing.Imaging.ImageAttributes;
            }
          }
          else
            dc_local.DrawImage( FBitmapNative, 0, 0 ) ;
          // The bitmap is freed only after it has been drawn, so a composite-then-destroy call
          // still leaves its content on the target.
          if (_destroy)  {
            obj_bitmap = FBitmapNative ;
            LorlaRel.NDK.Units.GisDefs.FreeObject( ref obj_bitmap ) ;
            FBitmapNative = obj_bitmap as System.Drawing.Bitmap;
          }
        }
      }
    }

    #endregion

    #region Constructors

    /// <inheritdoc cref="LorlaRel.NDK.DRAROVEL_GDI._ctor"/>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public DRAROVEL_GDIPlus(
    ) : base() {

      // Builds a canvas with no Graphics and a zero clip. A Graphics must be assigned later, for
      // example through AssignCanvas, before any drawing method is used.
      ClipBounds = LorlaRel.NDK.Units.GisDefs.ConvertRect( 0, 0, 0, 0 ) ;
      setGraphics( null ) ;
      FBitmap = null ;
      FMetafile = null ;
      FMetafileNative = null ;
      IsInitialized = false ;
      IsReady = false ;
      // A fixed 96 is passed to ResetState, where the Graphics-based constructors pass the rounded
      // DpiX.
      ResetState( 96 ) ;
    }

    /// <inheritdoc cref="LorlaRel.NDK.DRAROVEL_GDI._ctor"/>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public DRAROVEL_GDIPlus(
      [global::System.Runtime.InteropServices.In] System.Drawing.Graphics _graphics,
      [global::System.Runtime.InteropServices.In] System.Drawing.Rectangle _clipRect
    ) : base() {

      // IsInitialized stays false below, so Dispose leaves this caller's Graphics alone. SetClip
      // acts on that same Graphics, so the clip also applies to the caller's later drawing on it.
      ClipBounds = LorlaRel.NDK.Units.GisDefs.ConvertRect( 0, 0, 0, 0 ) ;
      setGraphics( _graphics ) ;
      ClipBounds = _clipRect ;
      Graphics.SetClip( _clipRect ) ;
      FBitmap = null ;
      FMetafile = null ;
      FMetafileNative = null ;
      IsInitialized = false ;
      IsReady = false ;
      // DpiX is rounded to an int, so 96.0 gives 96 and 120.4 gives 120.
      ResetState( (int)System.Math.Round( Graphics.DpiX ) ) ;
    }

    /// <inheritdoc cref="LorlaRel.NDK.DRAROVEL_GDI._ctor"/>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public DRAROVEL_GDIPlus(
      [global::System.Runtime.InteropServices.In] nint _dc
    ) : base() {

      ClipBounds = LorlaRel.NDK.Units.GisDefs.ConvertRect( 0, 0, 0, 0 ) ;
      setGraphics( System.Drawing.Graphics.FromHdc( _dc ) ) ;
      FBitmap = null ;
      FMetafile = null ;
      FMetafileNative = null ;
      // The Graphics was created here from the device context, so IsInitialized is true and
      // Dispose frees it.
      IsInitialized = true ;
      IsReady = false ;
      ResetState( (int)System.Math.Round( Graphics.DpiX ) ) ;
    }

    /// <inheritdoc cref="LorlaRel.NDK.DRAROVEL_GDI._ctor"/>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public DRAROVEL_GDIPlus(
      [global::System.Runtime.InteropServices.In] System.Drawing.Bitmap _bitmap
    ) : base() {

      // A null bitmap falls back to InitDefaults and returns before any field below is set.
      if ( _bitmap == null ) {
        InitDefaults() ;
        return ;
      }

      ClipBounds = LorlaRel.NDK.Units.GisDefs.ConvertRect( 0, 0, 0, 0 ) ;
      // The same bitmap is stored in both FBitmap and FNativeBitmap. FBitmap's size is what
      // AssignBitmapCanvas later uses.
      FBitmap = _bitmap ;
      FNativeBitmap = _bitmap ;
      // IsReady is left false below, so Dispose does not free this TBitmap.
      FVclBitmap = new TBitmap();
      // The canvas draws straight into the bitmap, clipped to it; the Graphics is its own.
      setGraphics( System.Drawing.Graphics.FromImage( _bitmap ) ) ;
      // The earlier zero clip is replaced by the full bitmap extent.
      ClipBounds = LorlaRel.NDK.Units.GisDefs.ConvertRect( 0, 0, _bitmap.Width, _bitmap.Height ) ;
      Graphics.SetClip( ClipBounds ) ;
      FMetafile = null ;
      FMetafileNative = null ;
      IsInitialized = true ;
      IsReady = false ;
      ResetState( 96 ) ;
    }

    /// <inheritdoc cref="LorlaRel.NDK.DRAROVEL_GDI._ctor"/>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public DRAROVEL_GDIPlus(
      [global::System.Runtime.InteropServices.In] System.Drawing.Graphics _graphics,
      [global::System.Runtime.InteropServices.In] DRAROVEL_Metafile _metafile
    ) : this(
          _metafile
        ) {
      // This overload first runs the metafile-only constructor. It then initialises the metafile
      // with the given Graphics only when the metafile has none yet, so one that already has a
      // metafile is kept as it is.
      if ( _metafile.Metafile == null ) {
        _metafile.Init( _graphics ) ;
      }
    }

    /// <inheritdoc cref="LorlaRel.NDK.DRAROVEL_GDI._ctor"/>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public DRAROVEL_GDIPlus(
      [global::System.Runtime.InteropServices.In] DRAROVEL_Metafile _metafile
    ) : base() {

      // No Graphics is set, so one must be assigned before drawing. The metafile is only stored,
      // and only when it is not null; otherwise FMetafileNative stays null.
      ClipBounds = LorlaRel.NDK.Units.GisDefs.ConvertRect( 0, 0, 0, 0 ) ;
      setGraphics( null ) ;
      FBitmap = null ;
      FMetafile = null ;
      FMetafileNative = null ;
      IsInitialized = false ;
      IsReady = false ;
      ResetState( 96 ) ;
      if ( _metafile != null ) {
        FMetafileNative = _metafile ;
      }
    }

    #endregion

    #region TMultiDisposable (inheritance helpars)

    /// <inheritdoc/>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override void Dispose() {
      System.Drawing.Graphics graphics_local ;
      object obj_matrix ;
      object obj_format ;
      object obj_pen ;
      object obj_brush ;
      object obj_font ;
      object obj_native ;
      object obj_selection ;
      object obj_cache ;
      object obj_graphics ;
      object obj_vcl ;

      // Disposed_ makes a second call do nothing, so each resource is freed at most once.
      if (!Disposed_) {
      // Each resource goes through FreeObject by reference via an object local, and the field
      // takes back whatever is left in that reference. The matrix, text format, pen, brush, font
      // wrapper and three bitmaps are released this way regardless of the flags.
      obj_matrix = TransformMatrix ;
      LorlaRel.NDK.Units.GisDefs.FreeObject( ref obj_matrix ) ;
      TransformMatrix = obj_matrix as System.Drawing.Drawing2D.Matrix ;
      obj_format = TextFormat ;
      LorlaRel.NDK.Units.GisDefs.FreeObject( ref obj_format ) ;
      TextFormat = obj_format as System.Drawing.StringFormat ;
      obj_pen = pen ;
      LorlaRel.NDK.Units.GisDefs.FreeObject( ref obj_pen ) ;
      pen = obj_pen as DRAROVEL_PenPlus;
      obj_brush = brush ;
      LorlaRel.NDK.Units.GisDefs.FreeObject( ref obj_brush ) ;
      brush = obj_brush as DRAROVEL_BrushPlus;
      obj_font = FontObject ;
      LorlaRel.NDK.Units.GisDefs.FreeObject( ref obj_font ) ;
      FontObject = obj_font as DRAROVEL_FontPlus;
      obj_native = FBitmapNative ;
      LorlaRel.NDK.Units.GisDefs.FreeObject( ref obj_native ) ;
      FBitmapNative = obj_native as System.Drawing.Bitmap;
      obj_selection = FBitmapSelection ;
      LorlaRel.NDK.Units.GisDefs.FreeObject( ref obj_selection ) ;
      FBitmapSelection = obj_selection as System.Drawing.Bitmap;
      obj_cache = FBitmapCache ;
      LorlaRel.NDK.Units.GisDefs.FreeObject( ref obj_cache ) ;
      FBitmapCache = obj_cache as System.Drawing.Bitmap;
      graphics_local = Graphics ;
      // The Graphics is freed only when IsInitialized is true, which the HDC and the bitmap
      // constructors set. A Graphics handed in by a caller is left to its owner.
      if ( IsInitialized == true )
        {
          obj_graphics = graphics_local ;
          LorlaRel.NDK.Units.GisDefs.FreeObject( ref obj_graphics ) ;
          graphics_local = obj_graphics as System.Drawing.Graphics;
        }
      // FVclBitmap is freed only when IsReady is true, and every constructor here sets IsReady to
      // false.
      if ( IsReady == true )
        {
          obj_vcl = FVclBitmap ;
          LorlaRel.NDK.Units.GisDefs.FreeObject( ref obj_vcl ) ;
          FVclBitmap = obj_vcl as TBitmap;
        }
        // The base class is disposed after this class's resources, and Disposed_ is set only once
        // that call returns.
        base.Dispose() ;
        Disposed_ = true;
      }
    }
    #endregion

    #region DRAROVEL_Graphics (inheritance helpars)

    /// <inheritdoc/>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override bool TestCanvas() {
      bool result ;

      // Reports the canvas as usable unconditionally, without checking any state.
      result = true;
      return result ;
    }

    /// <inheritdoc/>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override bool AssignCanvas( [global::System.Runtime.InteropServices.In] System.Drawing.Graphics _graphics,
		                                   [global::System.Runtime.InteropServices.In] System.Drawing.Rectangle _clipRect
                                     ) {
      bool result ;

      result = false ;
      
      // Antialiasing for shapes and text is set on the caller's Graphics before it is taken, so
      // the setting remains on that Graphics after release.
      if ( _graphics != null ) {
        _graphics.SmoothingMode     = System.Drawing.Drawing2D.SmoothingMode.AntiAlias ;
        _graphics.TextRenderingHint  = System.Drawing.Text.TextRenderingHint.AntiAlias  ;
      }

      // setGraphics runs even with null, which clears the current Graphics. In that case the
      // result stays false and no clip is set.
      setGraphics( _graphics ) ;
      
      if ( _graphics != null ) { 
        ClipBounds  = _clipRect        ;
        Graphics.SetClip( _clipRect ) ;
        result     = true ;
      }

      // FAdjustFactor returns to 1 on every call, null or not, so fonts are selected unscaled on
      // an assigned canvas.
      FAdjustFactor = 1 ;
      return result ;
    }

    /// <inheritdoc/>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override bool AssignBitmapCanvas( [global::System.Runtime.InteropServices.In] System.Drawing.Graphics _graphics
                                           ) {
      int ppi;
      bool result;
      
      // Lock and Unlock bracket the whole setup, and Unlock runs even when setup throws.
      Lock() ;
      result = false;
      try {
        // The metafile is sized from FBitmap. A null FBitmap throws here, and the catch turns that
        // into a false result.
        InitMetafile(_graphics, 100, FBitmap.Width, FBitmap.Height) ;
        result = true ;
        // result is set true before the DPI step, so a failure there still ends as false through
        // the catch. DpiX is read from Graphics as it stands after InitMetafile.
        ppi = (int)System.Math.Round( Graphics.DpiX ) ;
        if ( ppi != FontObject.PixelsPerInch ) {
          // The factor is the font's pixels per inch divided by the canvas DPI. For example, 96
          // over 120 gives 0.8, which every later SelectFont call then applies.
          FAdjustFactor = (float)( 1d * FontObject.PixelsPerInch / ppi ) ;
        }
        else {
          FAdjustFactor = 1 ;
        }
      }
      catch( System.Exception ) {
        result = false ;
      }
      finally {
        Unlock() ;
      }
      return result ;
    }

    /// <inheritdoc/>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override bool AssignCanvasEx( [global::System.Runtime.InteropServices.In] System.Drawing.Graphics _graphics,
		                                     [global::System.Runtime.InteropServices.In] System.Drawing.Rectangle _clipRect
                                       ) {
      bool result ;

      result = false ;
      
      // An already assigned canvas is left untouched and false is returned. Only an unassigned
      // canvas is handed to AssignCanvas, whose result is passed back.
      if ( !AssignedCanvas )
        result = AssignCanvas( _graphics, _clipRect ) ;
      
      return result ;
    }

    /// <inheritdoc/>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override void ReleaseCanvas( [global::System.Runtime.InteropServices.In] bool _canvas_set
                                      ) {
      // With _canvas_set false, only ReleaseHandle is called, and Graphics and FAdjustFactor are
      // kept. With true, the Graphics is dropped and the factor is reset.
      if ( !_canvas_set ) {
        ReleaseHandle() ;
      }
      else {
        FAdjustFactor = 1 ;
        setGraphics( null ) ;
      }
    }

    /// <inheritdoc/>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override void ReleaseBitmapCanvas( [global::System.Runtime.InteropServices.In] bool _canvas_set
                                            ) {
      // Nothing happens when _canvas_set is false. Otherwise the parameterless FreeBitmap overload
      // runs before the factor is reset.
      if ( _canvas_set ) {
        FreeBitmap() ;
        FAdjustFactor = 1 ;
      }
    }

    /// <inheritdoc/>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override int SetBkMode( [global::System.Runtime.InteropServices.In] int _bkMode
                                 ) {
      int result ;

      // The mode is only echoed back and is not stored.
      result = _bkMode ;
      return result ;
    }

    /// <inheritdoc/>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override void ResetBrushAndPen(
    ) {
    }

    /// <inheritdoc/>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override int SetTextAlign( [global::System.Runtime.InteropServices.In] int _flags
                                    ) {
      int result ;
      object obj_format ;

      result = _flags ;
      // The previous StringFormat is freed before a new one replaces it. Every call therefore
      // starts from GenericTypographic settings, and earlier alignments are not kept.
      if ( TextFormat != null ) {
        obj_format = TextFormat ;
        LorlaRel.NDK.Units.GisDefs.FreeObject( ref obj_format ) ;
        TextFormat = obj_format as System.Drawing.StringFormat;
      }
      TextFormat = new System.Drawing.StringFormat( System.Drawing.StringFormat.GenericTypographic  ) ;

      // Vertical alignment tests the value 24 first, so flags holding both of its bits give
      // Center; otherwise bit 8 gives Far. For example, 24 gives Center and 8 gives Far. 16 gives
      // Near, since 16 & 24 is 16, not 24, and 16 & 8 is 0.
      if ( ( _flags & 24 ) == 24 ) {
        TextFormat.LineAlignment = System.Drawing.StringAlignment.Center ;
      } else 
      if ( ( _flags & 8 ) == 8 ) {
        TextFormat.LineAlignment = System.Drawing.StringAlignment.Far ;
      }
      else
      if ( ( _flags & 0 ) == 0 ) {
        // Any value & 0 is 0, so this last test always holds and Near is the default for flags
        // that matched neither test above.
        TextFormat.LineAlignment = System.Drawing.StringAlignment.Near ;
      }

      // Horizontal alignment follows the same pattern: both bits of 6 give Center, otherwise bit 2
      // gives Far, otherwise Near. For example, 6 gives Center, 2 gives Far and 4 gives Near.
      if ( ( _flags & 6 ) == 6 ) {
        TextFormat.Alignment = System.Drawing.StringAlignment.Center ;
      } else
      if ( ( _flags & 2 ) == 2 ) {
        TextFormat.Alignment = System.Drawing.StringAlignment.Far ;
      } else 
      if ( ( _flags & 0 ) == 0 ) {
        TextFormat.Alignment = System.Drawing.StringAlignment.Near ;
      }
      // The flags passed in are returned unchanged.
      return result ;
    }

    /// <inheritdoc/>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override int SetHtmlTextAlign( [global::System.Runtime.InteropServices.In] int _flags                                       )
    {
      int result;

      // HTML text uses exactly the same alignment mapping as plain text.
      result = SetTextAlign( _flags ) ;
      return result ;
    }

    /// <inheritdoc/>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override int SetPolyFillMode( [global::System.Runtime.InteropServices.In] int _polyFillMode
                                       ) {
      int result ;

      // As with SetBkMode, the fill mode is returned unchanged and not stored.
      result = _polyFillMode;
      return result ;
    }

    /// <inheritdoc/>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override void SetBrushOrgEx( [global::System.Runtime.InteropServices.In] int _x,
                                        [global::System.Runtime.InteropServices.In] int _y
                                      ) {
    }

    /// <inheritdoc/>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override bool GetTextMetrics(
      ref char _break_char, ref int _height, ref int _ascent, ref bool _true_type
    ) {
      bool result ;
      global::Gis.FontSettings.FontHolder font_holder ;

      font_holder = new global::Gis.FontSettings.FontHolder();
      // The font is selected with FAdjustFactor, so the reported height and ascent match text
      // drawn with the same factor.
      font_holder.TextFont = FontObject.SelectFont( FAdjustFactor ) ;

      _break_char = GetSpaceChar() ;
      _height = GetTextHeight( this, ref font_holder ) ;
      _ascent = GetFontAscent( ref font_holder, this ) ;
      _true_type = GetFalse() ;

      // Success is reported in every case. _break_char and _true_type come from helpers that take
      // no font.
      result = true ;
      return result ;
    }
    
    /// <inheritdoc/>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override TSize GetTextExtent( [global::System.Runtime.InteropServices.In] string _str
                                       ) {
      System.Drawing.SizeF label_size ;
      System.Drawing.Font hnd ;
      System.Drawing.StringFormat strfmt ;
      object obj_format ;

      // Measures with the current font and a copy of TextFormat, rounding the size to whole
      // pixels. Math.Round rounds halves to even, so a width of 12.5 becomes 12 and 13.5 becomes
      // 14.
      hnd = FontObject.SelectFont( FAdjustFactor  ) ;
      TSize result = new TSize();
      try{
        // A copy is changed so that the extra format flag does not stick to TextFormat, which
        // TextOut and TextRect also use.
        strfmt = new System.Drawing.StringFormat( TextFormat  ) ;
        try {
          strfmt.FormatFlags |= LorlaRel.NDK.Units.GisGDIPlusTypes.ConvertGdipStringFormatFlags( 2048 ) ;
          // 1000 caps the layout width given to MeasureString.
          label_size = Graphics.MeasureString( _str, hnd, 1000, strfmt ) ;
          result.ExtentX = ( int ) System.Math.Round( label_size.Width ) ;
          result.ExtentY = ( int ) System.Math.Round( label_size.Height ) ;
        }
        finally {
          obj_format = strfmt ;
          LorlaRel.NDK.Units.GisDefs.FreeObject( ref obj_format ) ;
          strfmt = obj_format as System.Drawing.StringFormat;
        }
      }
      catch( System.Exception ) {
        // do nothing
      }
      // Any exception while measuring is swallowed. The TSize built before the failure is
      // returned, which is the freshly constructed one if the measuring itself threw.
      return result ;
    }
    
    /// <inheritdoc/>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override int TextHeight( [global::System.Runtime.InteropServices.In] string _str
                                  ) {
      int result ;

      // Each call measures the whole string again. A caller needing both dimensions can call
      // GetTextExtent once instead.
      result = GetTextExtent( _str ).ExtentY ;
      return result ;
    }

    /// <inheritdoc/>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override int TextWidth( [global::System.Runtime.InteropServices.In] string _str
                                 ) {
      int result ;

      result = GetTextExtent( _str ).ExtentX ;
      return result ;
    }
    
    /// <inheritdoc/>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override void TextOut(
    [global::System.Runtime.InteropServices.In] int _x,
		[global::System.Runtime.InteropServices.In] int _y,
		[global::System.Runtime.InteropServices.In] string _text
    ) {
      System.Drawing.Brush brush_local   ;
      System.Drawing.Font font_local     ;
      DRAROVEL_BrushStyle brushStyle_local   ;
      System.Drawing.Color color_local   ;
      System.Drawing.SizeF txt_extfnt_Dim;
      int rect_x;
      int rect_y;

      // The brush style is saved first because the brush is switched to a solid font colour below
      // and restored from the saved values in the finally block.
      brushStyle_local = brush.Style ;
      font_local = FontObject.SelectFont(  FAdjustFactor ) ;
      // The size is measured with TextFormat as it is and a width of 1000, and only the background
      // box uses it.
      txt_extfnt_Dim = Graphics.MeasureString( _text, font_local, 1000, TextFormat ) ;

      // A background box is filled only when the brush is not clear, using the brush as it was on
      // entry.
      if ( brushStyle_local != DRAROVEL_BrushStyle.gisBsClear ) {
        rect_x = _x ;
        rect_y = _y ;

        // The box moves up to follow the text's vertical alignment, and the rounded height is a
        // long, so halving it truncates. For example, _y 100 with height 15.4 rounds to 15, giving
        // 93 for Center and 85 for Far.
        if ( TextFormat.LineAlignment == System.Drawing.StringAlignment.Center ) {
          rect_y = (int) ( _y - (long)System.Math.Round( txt_extfnt_Dim.Height ) / 2 ) ;
        }

        if ( TextFormat.LineAlignment == System.Drawing.StringAlignment.Far ) {
          rect_y = (int) ( _y - (long)System.Math.Round( txt_extfnt_Dim.Height ) ) ;
        }
        
        brush_local = brush.SelectBrush() ;
        // Right and bottom are passed as the start plus the rounded size, minus one.
        Graphics.FillRectangle( brush_local, LorlaRel.NDK.Units.GisDefs.ConvertRect( rect_x, rect_y, (int)( rect_x + (long)System.Math.Round( txt_extfnt_Dim.Width ) - 1), (int)( rect_y + (long)System.Math.Round( txt_extfnt_Dim.Height ) - 1)) );
      }
      // From here the brush is solid in FontObject.Color, so the text takes the font colour
      // whatever the fill style was.
      color_local =  brush.Color;
      brush.Color = FontObject.Color;
      brush.Style = DRAROVEL_BrushStyle.gisBsSolid;
      brush_local = brush.SelectBrush() ;
      try {
        if ( ( brush_local != null ) && ( font_local != null ) ) {
          // Orientation is divided by 10 and subtracted from 360, so 900 gives a RotateTransform
          // of 270 degrees.
          if (FontObject.Orientation != 0) {
            rect_x = _x;
            rect_y = _y;
            // Translating to the anchor first lets the rotated text be drawn at 0,0 and turn about
            // (_x, _y).
            Graphics.TranslateTransform( (float)(double)(rect_x), (float)(double)(rect_y) );
            Graphics.RotateTransform( (float)( 360 - FontObject.Orientation / 10d ) );
            Graphics.DrawString( _text, font_local, brush_local, 0, 0, TextFormat);
            // ResetTransform returns the Graphics to the identity, so a transform set before this
            // call is not restored.
            Graphics.ResetTransform();
          }
          else {
            Graphics.DrawString( _text,  font_local, brush_local, _x, _y, TextFormat);
          }
        }
      }
      finally {
        // Brush colour and style are put back even if drawing throws, so callers see the brush
        // unchanged.
        brush.Color = color_local;
        brush.Style = brushStyle_local;
      }
    }

    /// <inheritdoc/>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override void TextRect( [global::System.Runtime.InteropServices.In] System.Drawing.Rectangle _rect,
		                               [global::System.Runtime.InteropServices.In] int _x,
		                               [global::System.Runtime.InteropServices.In] int _y,
		                               [global::System.Runtime.InteropServices.In] string _text
    ) {
      // Both rectangle overloads forward their edges as left, top, right and bottom to the integer
      // overload.
      TextRect( _rect.Left, _rect.Top, _rect.Right, _rect.Bottom, _x, _y, _text );
    }
    
    /// <inheritdoc/>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override void TextRect( [global::System.Runtime.InteropServices.In] TRect _rect, 
		                               [global::System.Runtime.InteropServices.In] int _x,
		                               [global::System.Runtime.InteropServices.In] int _y,
		                               [global::System.Runtime.InteropServices.In] string _text
                                 ) {
      TextRect( _rect.Left, _rect.Top, _rect.Right, _rect.Bottom, _x, _y, _text );
    }

    /// <inheritdoc/>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override void TextRect( [global::System.Runtime.InteropServices.In] int _left,
                                   [global::System.Runtime.InteropServices.In] int _top,
                                   [global::System.Runtime.InteropServices.In] int _right,
                                   [global::System.Runtime.InteropServices.In] int _bottom,
                                   [global::System.Runtime.InteropServices.In] int _x,
                                   [global::System.Runtime.InteropServices.In] int _y,
                                   [global::System.Runtime.InteropServices.In] string _text
                                 ) {
      System.Drawing.Brush brush_local;
      System.Drawing.Font font_loacl;
      DRAROVEL_BrushStyle brushStyle_local;
      double x, y, width, height;
      System.Drawing.Color color_local;
      
      // The brush is switched to the font colour and a solid style for the text, then restored in
      // the finally block.
      color_local = brush.Color;
      brush.Color = FontObject.Color ;
      
      brushStyle_local = brush.Style;
      try{
        brush.Style = DRAROVEL_BrushStyle.gisBsSolid;
        brush_local = brush.SelectBrush();
        font_loacl = FontObject.SelectFont( FAdjustFactor  ) ;
        if ( ( brush_local != null ) && ( font_loacl != null ) ) {
          // x becomes the left edge and width the right edge of the layout box; the real box width
          // is computed later as width - x. Near: the text starts at the later of _left and _x and
          // runs to _right, so _left 10, _x 30 and _right 100 give a box from 30 to 100.
          if ( TextFormat.Alignment == System.Drawing.StringAlignment.Near ) {
            if ( _left < _x )
              x = _x;
            else
              x = _left;
            width = _right;
          }
          else
          if ( TextFormat.Alignment == System.Drawing.StringAlignment.Center ) {
            // Center: the box is made symmetric about _x by moving one edge, with the midpoint
            // taken by integer division. With _left 0 and _right 100 the midpoint is 50. _x 30
            // keeps x at 0 and sets the right edge to 100 - 2 * 20 = 60, a box centred on 30. _x
            // 70 sets x to 0 + 2 * 20 = 40 and keeps the right edge at 100.
            if ( _x < ( _left + _right ) / 2 ) { //Left align
              x = _left ;
              width = _right - 2 * ( (_left + _right) / 2 - _x );
            }
            else
            if ( ( _left + _right ) / 2 < _x )  {//Right align
              x =  _left + 2 * ( _x - ( _left + _right ) / 2 );
              width = _right ;
            }
            else {//Center
              x = _left ;
              width = _right ;
            }
          } else 
          { //Far align
            // Far: the box keeps _left and ends at the smaller of _x and _right, so the text ends
            // at _x when _x lies inside the rectangle.
            x = _left ;
            if ( _x < _right )
              width = _x;
            else
              width = _right;
          }
          // Vertically the box always spans _top to _bottom; _y serves only as the rotation
          // anchor.
          y = _top ;
          height = _bottom ;

          // Size is the right edge minus the left edge, so the Near example above gives a width of
          // 100 - 30 = 70.
          System.Drawing.RectangleF rectF = new System.Drawing.RectangleF( (float)x, (float)y, (float)( width - x ), (float)( height - y ) );
          
          // With an orientation, the Graphics is translated to (_x, _y) while rectF keeps its own
          // coordinates, so the box is laid out relative to that anchor and then rotated.
          if ( FontObject.Orientation != 0 ) {
            Graphics.TranslateTransform( (float)(double)(_x), (float)(double)(_y) );
            Graphics.RotateTransform( (float)( 360 - FontObject.Orientation / 10d ) );
            Graphics.DrawString( _text, font_loacl, brush_local, rectF, TextFormat );
            Graphics.ResetTransform();
          }
          else {
            Graphics.DrawString( _text, font_loacl, brush_local, rectF, TextFormat );
          }
        }
      }
      finally{
        brush.Style = brushStyle_local ;
        brush.Color = color_local;
      }
    }

    /// <inheritdoc/>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override void DrawText(
      [global::System.Runtime.InteropServices.In] string _txt,
      ref Borland.Vcl.TRect _rect,
      [global::System.Runtime.InteropServices.In] int _align,
      [global::System.Runtime.InteropServices.In] double _angle,
      [global::System.Runtime.InteropServices.In] bool _shadow,
      [global::System.Runtime.InteropServices.In] bool _draw )
    {
      int off;
      int a, b;
      DRAROVEL_HtmlLabel label_local ;

      // The label is built for an inclusive rectangle, hence the plus one: edges from 10 to 109
      // give a width of 100.
      label_local = new DRAROVEL_HtmlLabel( this, _txt, _align,
                                        _rect.Right - _rect.Left + 1,
                                        _rect.Bottom - _rect.Top + 1
                                      ) ;
      try {
        if ( _draw ) {
          off = 0;
          // The shadow offset grows with the font's pixels per inch in whole steps of 96 and is
          // never below 1. For example, 96 or 150 give 1, 192 gives 2, and 72 gives 0, which is
          // raised to 1.
          if ( _shadow ) {
            b = FontObject.PixelsPerInch / 96;
            a = System.Math.Max( 1, b ) ;
            off = a ;
          }
          // _rect is passed by ref, so after drawing the caller sees its right edge widened by
          // one.
          _rect = Borland.Vcl.Units.Types.Rect( _rect.Left, _rect.Top, _rect.Right + 1, _rect.Bottom ) ;
          label_local.Draw( _rect, _angle, off, LorlaRel.NDK.Units.GisDefs.ConvertColor( Pen.Color ) ) ;
        }
        else {
          // When only measuring, the caller's rectangle is replaced by the label's bounding box.
          _rect = label_local.BoundingBox;
        }
      }
      finally {
        // The label is freed whether drawing or measuring succeeds or throws.
        object obj_label ;
        obj_label = label_local ;
        LorlaRel.NDK.Units.GisDefs.FreeObject( ref obj_label ) ;
        label_local = obj_label as DRAROVEL_HtmlLabel;
      }
    }

    /// <inheritdoc/>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override void FillRect( [global::System.Runtime.InteropServices.In] System.Drawing.Rectangle _rect
                                 ) {
      System.Drawing.Brush brush_local   ;
      System.Drawing.Pen pen_local       ;
      Borland.Vcl.TRect rct_actual_Rct   ;
    
      // The pen takes the brush colour and a width of 1, so the outline matches the fill, and
      // these settings remain on the pen after the call. The pen style is forced to solid only
      // when brush.Style is 0.
      pen.Color = brush.Color ;
      if ( brush.Style == 0 ) {
        pen.Style = DRAROVEL_PenStyle.gisPsSolid ;
      }
      pen.Width = 1 ;

      brush_local = brush.SelectBrush() ;
      pen_local = pen.SelectPen();
      rct_actual_Rct = Borland.Vcl.Units.Types.Rect( _rect.Left, _rect.Top, _rect.Right - 1,  _rect.Bottom - 1 );

      if ( brush_local != null ) {
        Graphics.FillRectangle( brush_local, LorlaRel.NDK.Units.GisDefs.ConvertRect( rct_actual_Rct.Left, rct_actual_Rct.Top, rct_actual_Rct.Right, rct_actual_Rct.Bottom ) ) ;
      }

      // The fill comes first and the outline is drawn over it on the same reduced rectangle. Each
      // is skipped when its selected object is null.
      if ( pen_local != null ) {
        Graphics.DrawRectangle( pen_local, LorlaRel.NDK.Units.GisDefs.ConvertRect( rct_actual_Rct.Left, rct_actual_Rct.Top, rct_actual_Rct.Right, rct_actual_Rct.Bottom ) ) ;
      }
    }

    /// <inheritdoc/>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override void FrameRect( [global::System.Runtime.InteropServices.In] System.Drawing.Rectangle _rect,
	                          	        [global::System.Runtime.InteropServices.In] System.Drawing.Color _color
                                  ) {
      // Only the brush colour is restored afterwards; the pen keeps _color and a width of 1.
      System.Drawing.Color color_local = brush.Color ;
      brush.Color = _color ;
      pen.Color = _color ;
      pen.Width = 1 ;
      // The inner overload copies the brush colour into the pen, which is why the brush is set to
      // _color first.
      FrameRect( _rect ) ;
      brush.Color = color_local ;
    }
     
    /// <inheritdoc/>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override void FrameRect( [global::System.Runtime.InteropServices.In] System.Drawing.Rectangle _rect
                                  ) {
      System.Drawing.Pen pen_loacal   ;
      Borland.Vcl.TRect rct_actual_Rct;

      // The frame colour always comes from the brush, so any pen colour set earlier is
      // overwritten.
      pen.Color = brush.Color;
      pen_loacal = pen.SelectPen() ;
      if ( pen_loacal  != null ) {
        // As in FillRect, right and bottom are reduced by one before ConvertRect. Nothing is drawn
        // when SelectPen returns null.
        rct_actual_Rct = Borland.Vcl.Units.Types.Rect( _rect.Left, _rect.Top, _rect.Right - 1,  _rect.Bottom - 1 );
        Graphics.DrawRectangle( pen_loacal , LorlaRel.NDK.Units.GisDefs.ConvertRect( rct_actual_Rct.Left, rct_actual_Rct.Top, rct_actual_Rct.Right, rct_actual_Rct.Bottom ) ) ;
      }
    }

    /// <inheritdoc/>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override void SetLinePen( [global::System.Runtime.InteropServices.In] System.Drawing.Color _color,
		                                 [global::System.Runtime.InteropServices.In] DRAROVEL_PenStyle _style,
		                                 [global::System.Runtime.InteropServices.In] System.Drawing.Bitmap _bitmap,
		                                 [global::System.Runtime.InteropServices.In] DRAROVEL_BrushStyle _pattern,
		                                 [global::System.Runtime.InteropServices.In] int _width
                                   ) {
      // Forwards with an outline width of 0.
      SetLinePen( _color, _style, _bitmap, _pattern, _width, 0 ) ;
    }

    /// <inheritdoc/>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override void SetLinePen( [global::System.Runtime.InteropServices.In] System.Drawing.Color _color,
		                                 [global::System.Runtime.InteropServices.In] DRAROVEL_PenStyle _style,
		                                 [global::System.Runtime.InteropServices.In] System.Drawing.Bitmap _bitmap,
		                                 [global::System.Runtime.InteropServices.In] DRAROVEL_BrushStyle _pattern,
		                                 [global::System.Runtime.InteropServices.In] int _width,
		                                 [global::System.Runtime.InteropServices.In] int _outlineWidth
                                   ) {
      DRAROVEL_LogBrush logBrush_local;

      pen.Style = _style ;

      // A bitmap takes precedence over any pattern and uses style 3 with a GDI bitmap handle as
      // hatch. Without a bitmap, pattern value 0 gives style 0 and gisBsClear gives 1. Any other
      // pattern gives style 2 with the pattern value minus two as hatch, so a pattern value of 5
      // yields hatch 3.
      if ( _bitmap != null ) {
        logBrush_local.style = 3;
        // GetHbitmap creates a new GDI bitmap each time this branch runs.
        logBrush_local.hatch = (System.IntPtr)(int)_bitmap.GetHbitmap();
      } 
      else {
        logBrush_local.hatch = System.IntPtr.Zero ;
        if ( (int)_pattern == 0) {
          logBrush_local.style = 0;
        }
        else if (_pattern == DRAROVEL_BrushStyle.gisBsClear) {
          logBrush_local.style = 1;
        }
        else {
          logBrush_local.style = 2;
          logBrush_local.hatch = (System.IntPtr)((int)_pattern - 2);
        }
      } 

      // The colour is stored both in the log brush and on the pen, and line pens get an EndCap of
      // 0.
      logBrush_local.color = _color ;
      pen.LogBrush = logBrush_local ;
      pen.Width = _width;
      pen.Color = _color;
      pen.EndCap = 0;
      
      // A width of 0 replaces the requested style with gisPsClear.
      if ( _width == 0 ) {
        pen.Style = DRAROVEL_PenStyle.gisPsClear ;
      }
    }

    /// <inheritdoc/>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override void SetOutlinePen( [global::System.Runtime.InteropServices.In] System.Drawing.Color _outlineColor,
                                        [global::System.Runtime.InteropServices.In] DRAROVEL_PenStyle _outlineStyle,
                                        [global::System.Runtime.InteropServices.In] System.Drawing.Bitmap _outlineBitmap,
                                        [global::System.Runtime.InteropServices.In] DRAROVEL_BrushStyle _outlinePattern,
                                        [global::System.Runtime.InteropServices.In] int _width
                                      ) {
      // Builds the log brush exactly as SetLinePen does. The differences are the outline inputs
      // and an EndCap of 0x200 in place of 0.
      DRAROVEL_LogBrush logBrush_local;

      pen.Style = _outlineStyle ;
      if ( _outlineBitmap != null ) {
        logBrush_local.style = 3;
        logBrush_local.hatch = (System.IntPtr)(int)_outlineBitmap.GetHbitmap();
      } 
      else {
        logBrush_local.hatch = System.IntPtr.Zero ;
        if ( (int)_outlinePattern == 0 ) {
          logBrush_local.style = 0;
        }
        else if (_outlinePattern == DRAROVEL_BrushStyle.gisBsClear) {
          logBrush_local.style = 1;
        }
        else {
          logBrush_local.style = 2;
          logBrush_local.hatch = (System.IntPtr)((int)_outlinePattern - 2);
        }
      } 

      logBrush_local.color = _outlineColor ;
      pen.LogBrush = logBrush_local ;
      pen.Width = _width;
      pen.Color = _outlineColor;
      pen.EndCap = 0x200;
      
      if ( _width == 0 ) {
        pen.Style = DRAROVEL_PenStyle.gisPsClear ;
      }
    }  

    /// <inheritdoc/>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override void SetSelectionPen( [global::System.Runtime.InteropServices.In] int _width,
                                          [global::System.Runtime.InteropServices.In] DRAROVEL_PenStyle _style
                                        ) {
      unsafe {
        // SelectionState is a field, so it is pinned with fixed while it is written through the
        // pointer. Style and Hatch are always zeroed, so only the width and pen style come from
        // the arguments.
        fixed( CanvasBuffer* pca = &SelectionState ) {
          (*pca).Width = _width;
          (*pca).PenStyle = _style;
          (*pca).Style = 0;
          (*pca).Hatch = 0;
        }
      }
    }

    #endregion

    #region Overloaded methods

    /// <summary>
    /// Font equivalent to GDI+ Pen method which does not accept any
    /// parameters.
    /// </summary>
    /// <returns>
    /// New font pen object
    /// </returns>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public System.Drawing.Pen CreateFontPen(
    ) {
      System.Drawing.Pen result ;

      // Returns a pen built from the current pen settings without changing any of them.
      result = pen.SelectPen() ;
      return result ;
    }

    /// <summary>
    /// Font equivalent to GDI+ Pen method which accepts basic parameters.
    /// </summary>
    /// <param name="_color">
    /// pen color
    /// </param>
    /// <param name="_style">
    /// pen style
    /// </param>
    /// <param name="_width">
    /// pen width
    /// </param>
    /// <returns>
    /// new font pen object
    /// </returns>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public System.Drawing.Pen CreateFontPen( [global::System.Runtime.InteropServices.In] System.Drawing.Color _color,
		                                         [global::System.Runtime.InteropServices.In] DRAROVEL_PenStyle _style,
		                                         [global::System.Runtime.InteropServices.In] int _width
                                           ) {
      System.Drawing.Pen result ;

      // Style, width and colour are written to the shared pen, so they persist and affect later
      // drawing that uses it.
      pen.Style = _style ;
      pen.Width = _width ;
      pen.Color = _color ;
      result = pen.SelectPen() ;
      return result ;
    }

    #endregion
  }

}
