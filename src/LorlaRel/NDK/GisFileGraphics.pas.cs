/*
 * Writes raster output in three forms: a JPEG image kept in memory and encoded when the object is
 * disposed, a binary float grid with a separate text header, and a text grid whose cells have
 * fixed byte widths. Each writer class has a nested factory whose static instance is built in the
 * factory's static constructor, and whose CreateInstance overloads forward to the writer
 * constructor with the same arguments. For the JPEG writer, Write only draws tiles onto an
 * in-memory bitmap, and the file is produced in Dispose. Both grid writers take tiles through
 * WriteGrid and clip them to the raster size. The float grid writer seeks to each tile row with
 * plain arithmetic, and the text grid writer seeks with ComputeOffset.
 */
namespace LorlaRel.NDK {
  using System;
  using System.IO;
  using System.Web;
  using System.Xml.Serialization;
  using System.Runtime.InteropServices;
  using Borland.Vcl;
  using LorlaRel.NDK;
  using LorlaRel.NDK.Units;

  /// <summary>
  /// JPEG writer that builds the whole image in memory. The image is encoded and saved to Path only
  /// when Dispose runs.
  /// </summary>
  [Borland.Delphi.TUnitName("LorlaRel.NDK.GisFileJPEG")]
  public class DRAROVEL_FileJPEG : DRAROVEL_FilePixel {
    /// <summary>
    /// In-memory image that every Write call draws into. Its contents at Dispose time are what gets
    /// encoded.
    /// </summary>
    internal TBitmap                                      Bitmap        ;
    /// <summary>
    /// Encoder chosen by getEncoderInfo in the full constructor. It stays null when no installed
    /// encoder matched the requested MIME type.
    /// </summary>
    internal System.Drawing.Imaging.ImageCodecInfo        CodecInfo     ;
    /// <summary>
    /// One-entry parameter set holding QualityParam. It is handed to the image Save call in
    /// Dispose.
    /// </summary>
    internal System.Drawing.Imaging.EncoderParameters     EncoderParams ;
    /// <summary>
    /// Quality parameter derived from Compression, with a floor of 1.
    /// </summary>
    internal System.Drawing.Imaging.EncoderParameter      QualityParam  ;
    /// <summary>
    /// Only the eight-argument constructor sets this to true. Objects built by the parameterless or
    /// four-argument constructors keep the default false, so their Dispose saves nothing.
    /// </summary>
    internal Boolean                                      IsValid       ;

        #region JpegFactory

        [CLSCompliant(false)]
        [ComVisible(false)]
        public class JpegFactory : DRAROVEL_FilePixel.FilePixelFactory {
          /// <summary>
          /// Shared factory object, assigned once in the static constructor below.
          /// </summary>
          public static JpegFactory Instance373 ;
          [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
          public JpegFactory(
          )
          {
            // Type handle of the class this factory produces.
            FInstanceTypeHandle = typeof( DRAROVEL_FileJPEG ).TypeHandle ;
            // Links this factory to the base pixel-file factory instance.
            FClassParent = DRAROVEL_FilePixel.FilePixelFactory.Instance ;
          }

          #region Static constructor

          static JpegFactory(
          )
          {
            // Creates the single shared factory before any static member is used.
            Instance373 = new DRAROVEL_FileJPEG.JpegFactory() ;
            // Forces the writer's static constructor to run, which in turn runs the static
            // constructor of the GisFileJPEG unit class.
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( DRAROVEL_FileJPEG ).TypeHandle ) ;
          }


          #endregion

          /// <summary>
          /// Full overload: passes every argument unchanged to the eight-argument constructor. This
          /// is the only path here that yields a writer able to save.
          /// </summary>
          [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
          public override Object CreateInstance(
            [In] String                   _path,
            [In] DRAROVEL_Extent              _ext,
            [In] Int32                    _width,
            [In] Int32                    _height,
            [In] Int32                    _compression,
            [In] Int32                    _subformat,
            [In] Int32                    _dpi,
            [In] DRAROVEL_CSCoordinateSystem  _cs
          )
          { Object result;
            result = new DRAROVEL_FileJPEG( _path,
                                        _ext,
                                        _width,
                                        _height,
                                        _compression,
                                        _subformat,
                                        _dpi,
                                        _cs
                                      ) ;
            return result ;
          }

          #region CreateInstance

          /// <summary>
          /// Builds a writer through the empty constructor. It has no bitmap or encoder, and
          /// IsValid is false.
          /// </summary>
          [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
          public override Object CreateInstance(

          )
          {  Object result;
            result = new DRAROVEL_FileJPEG(

                                      ) ;
            return result ;
          } // CreateInstance

          #endregion  //  CreateInstance

          #region CreateInstance

          /// <summary>
          /// Builds a writer through the four-argument constructor, which only calls the base.
          /// Bitmap and encoder settings are left unset.
          /// </summary>
          [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
          public override Object CreateInstance(
            [In] String path,
            [In] DRAROVEL_Extent ext,
            [In] Int32 width,
            [In] Int32 height
          )
          { Object result;
            result = new DRAROVEL_FileJPEG( path,
                                        ext,
                                        width,
                                        height
                                      ) ;
            return result ;
          } // CreateInstance

          #endregion  //  CreateInstance
        } // JpegFactory

        #endregion  //  DRAROVEL_FileJPEG.JpegFactory

    #region public

    #region prepareCapabilities

    /// <summary>
    /// Adds two JPEG entries to what the base capabilities provide: one for 24-bit pixels and one
    /// for 8-bit pixels. They differ in their boolean and integer arguments as given.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    override protected internal void prepareCapabilities(
    ){
      base.prepareCapabilities() ;
      // 24-bit entry, with false and 0.
      Capabilities.Add( new DRAROVEL_PixelCapabilities( Borland.Vcl.TPixelFormat.pf24bit,
                                                    false,
                                                    0,
                                                    DRAROVEL_CompressionType.gisCompressionTypeJPEG
                                                  )
                      ) ;
      // 8-bit entry, with true and 1.
      Capabilities.Add( new DRAROVEL_PixelCapabilities( Borland.Vcl.TPixelFormat.pf8bit, 
                                                    true,
                                                    1,
                                                    DRAROVEL_CompressionType.gisCompressionTypeJPEG
                                                  )
                      ) ;
    } // prepareCapabilities

    #endregion  //  prepareCapabilities

    #region getEncoderInfo

    /// <summary>
    /// Returns the first GDI+ image encoder whose MimeType compares equal to _mimeType under
    /// CompareStrings, or null when none matches.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal System.Drawing.Imaging.ImageCodecInfo getEncoderInfo(
      String _mimeType
    )
    { 
      Int32 j          ;
      System.Drawing.Imaging.ImageCodecInfo
            result     ;
      System.Drawing.Imaging.ImageCodecInfo[]
            encoders   ;
      result = null ;
      encoders = System.Drawing.Imaging.ImageCodecInfo.GetImageEncoders() ;
      // Linear scan in the order GetImageEncoders returns the encoders. The break keeps the first
      // match.
      for ( j = 0 ; j <= encoders.Length-1 ; j++ )
        if ( Borland.Delphi.Units.System.CompareStrings( encoders[j].MimeType,
                                                         _mimeType
                                                       ) == 0
           ) {
          result = encoders[j] ;
          break ;
        }
      return result ;
    } // getEncoderInfo

    #endregion  //  getEncoderInfo

    #region constructor constructor DRAROVEL_FileJPEG(

    /// <summary>
    ///   Create an object.
    /// </summary>
    /// <param name="_path">
    ///   path
    /// </param>
    /// <param name="_ext">
    ///   extent
    /// </param>
    /// <param name="_width">
    ///   width
    /// </param>
    /// <param name="_height">
    ///   height
    /// </param>
    /// <param name="_compression">
    ///   compression
    /// </param>
    /// <param name="_subformat">
    ///   subformat
    /// </param>
    /// <param name="_dpi">
    ///   DPI
    /// </param>
    /// <param name="_cs">
    ///   coordinates system
    /// </param>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public DRAROVEL_FileJPEG(
      [In] String                  _path,
      [In] DRAROVEL_Extent             _ext,
      [In] Int32                   _width,
      [In] Int32                   _height,
      [In] Int32                   _compression,
      [In] Int32                   _subformat,
      [In] Int32                   _dpi,
      [In] DRAROVEL_CSCoordinateSystem _cs
    )
      : base ( _path,
               _ext,
               _width,
               _height,
               _compression,
               _subformat,
               _dpi,
               _cs
             )
    {
      // Marks this object as one that Dispose should encode and save.
      IsValid = true ;
      // Only 8-bit and 24-bit subformats are accepted, and each is copied to FPixelFormat as is.
      // Any other pixel format throws before the world file, encoder or bitmap is created.
      switch ( subFormat.PixelFormat ) {
        case Borland.Vcl.TPixelFormat.pf8bit  : FPixelFormat = Borland.Vcl.TPixelFormat.pf8bit  ; break ;
        case Borland.Vcl.TPixelFormat.pf24bit : FPixelFormat = Borland.Vcl.TPixelFormat.pf24bit ; break ;
        default : throw new EGIS_Exception( LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_BADPIXELFORMAT,
                                            "", 0
                                          ) ;
      } // switch
      // Writes the georeference side file from the extent and coordinate system. The extension or
      // format argument comes from a resource string.
      writeWorldFile( _ext,
                      Strings.ResourceStrings.ResolveString(586526),
                      _cs
                    ) ;
      // Looks up the encoder by a MIME type string that is read from resources.
      CodecInfo = getEncoderInfo( Strings.ResourceStrings.ResolveString(586538)
                                ) ;
      System.Drawing.Imaging.Encoder
        Encoder  = System.Drawing.Imaging.Encoder.Quality ;
      EncoderParams = new System.Drawing.Imaging.EncoderParameters( 1 ) ;
      Int32 tmp_compression = Compression ;
      // Quality is Compression with a floor of 1. For example, Compression 75 gives 75, while 0 or
      // -5 gives 1.
      Int32 quality = Math.Max( 1, tmp_compression ) ;
      QualityParam  = new System.Drawing.Imaging.EncoderParameter( Encoder,
                                                                   quality
                                                                 ) ;
      // The single slot of EncoderParams, sized 1 above, holds the quality setting.
      EncoderParams.Param[ 0 ] = QualityParam ;
      // Allocates the full-size image once. All later Write calls draw into it.
      Bitmap               = new TBitmap() ;
      // Pixel format is set before the size, both inside a canvas lock. The finally block releases
      // the lock even if one of the setters throws.
      Bitmap.Canvas.Lock() ;
      try {
        Bitmap.PixelFormat = FPixelFormat ;
        Bitmap.Width       = Width        ;
        Bitmap.Height      = Height       ;
      }
      finally {
        Bitmap.Canvas.Unlock() ;
      }
    } // DRAROVEL_FileJPEG

    #endregion  //  constructor DRAROVEL_FileJPEG

    #region Static constructor

    /// <summary>
    /// Forces the static constructor of the GisFileJPEG unit class to run before this class is
    /// used.
    /// </summary>
    static DRAROVEL_FileJPEG(
    )
    {
      global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisFileJPEG ).TypeHandle ) ;
    }

    #endregion

    #region constructor DRAROVEL_FileJPEG

    /// <summary>
    /// Empty constructor. It leaves Bitmap, CodecInfo and the encoder parameters null and IsValid
    /// false.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public DRAROVEL_FileJPEG(
    )
    {
    }

    /// <summary>
    /// Passes path, extent and size to the base only. No bitmap or encoder is prepared.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public DRAROVEL_FileJPEG(
      [In] String      _path,
      [In] DRAROVEL_Extent _ext,
      [In] Int32       _width,
      [In] Int32       _height
    )
      : base ( _path,
               _ext,
               _width,
               _height
             )
    {
    }

    #endregion  //  constructor DRAROVEL_FileJPEG

    #region Dispose

    /// <summary>
    /// Encodes and saves the image, then releases the encoder objects and the bitmap, then disposes
    /// the base. Disposed_ makes later calls do nothing.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override void Dispose(
    )
    {
      if ( !Disposed_ ) {
        try {
          // Saving happens only for a writer built by the full constructor whose bitmap has a
          // non-zero handle.
          if ( IsValid && Borland.Vcl.THandleHelper.op_Inequality( Bitmap.Handle, 0L ) ) {
            // When the subformat requests grayscale, the bitmap is converted by MakeGray before
            // encoding.
            if ( subFormat.GrayScale )
              LorlaRel.NDK.Units.GisFileJPEG.MakeGray( Bitmap ) ;
            System.Drawing.Bitmap jpeg_image ;
            // Wraps the bitmap handle in a GDI+ image so the chosen codec and parameters can
            // encode it.
            jpeg_image = System.Drawing.Image.FromHbitmap( (System.IntPtr)Bitmap.Handle ) ;
            try {
              // Writes the encoded file to Path. The inner finally disposes the GDI+ image whether
              // or not Save succeeds.
              jpeg_image.Save( Path, CodecInfo, EncoderParams ) ;
            }
            finally {
              jpeg_image.Dispose() ;
            }
          } // if
        }
        finally {
          // Each object is passed by reference to FreeObject through an Object local. The result
          // is cast back into the field, so the field reflects whatever FreeObject leaves in the
          // local.
          Object obj_params = EncoderParams ;
          GisDefs.FreeObject( ref obj_params ) ;
          EncoderParams = obj_params as System.Drawing.Imaging.EncoderParameters ;
          Object obj_quality = QualityParam ;
          GisDefs.FreeObject( ref obj_quality ) ;
          QualityParam = obj_quality as System.Drawing.Imaging.EncoderParameter ;
          Object obj_bitmap = Bitmap ;
          GisDefs.FreeObject( ref obj_bitmap ) ;
          Bitmap = obj_bitmap as TBitmap ;
          // Base disposal runs in the finally block, so it also runs when saving throws.
          base.Dispose() ;
        }
        Disposed_ = true ;
      }; // if Dispose
    } // Dispose

    #endregion  //  Dispose

    #region Write

    /// <summary>
    /// Draws _bmp onto the in-memory image with its top-left corner at (_x, _y). Nothing reaches
    /// disk until Dispose.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override void Write(
      [In] Int32  _x,
      [In] Int32  _y,
      [In] TBitmap  _bmp
    )
    {
      // Lock and unlock bracket the draw. The finally block releases the lock if Draw throws.
      Bitmap.Canvas.Lock() ;
      try {
        Bitmap.Canvas.Draw( _x, _y, _bmp ) ;
      }
      finally {
        Bitmap.Canvas.Unlock() ;
      }
    } // Write

    #endregion  //  Write

    #endregion  //  public
  } // DRAROVEL_FileJPEG

  #region DRAROVEL_FileFLT

  /// <summary>
  /// Float grid writer. The constructor writes a text header file next to the data and presizes the
  /// data file to 4 bytes per cell, and WriteGrid fills in rows of 32-bit floats.
  /// </summary>
  [Borland.Delphi.TUnitName("LorlaRel.NDK.GisFileFLT")]
  public class DRAROVEL_FileFLT : LorlaRel.NDK.DRAROVEL_FilePixel {
    /// <summary>
    /// Data file opened by the full constructor. It stays null for the other constructors, so
    /// WriteGrid then does nothing.
    /// </summary>
    protected internal TFileStream fileStream ;

        #region FltFactory

        [CLSCompliant(false)]
        [ComVisible(false)]
        public class FltFactory : DRAROVEL_FilePixel.FilePixelFactory {
          /// <summary>
          /// Shared factory object, assigned in the static constructor.
          /// </summary>
          public static FltFactory Instance371 ;
          [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
          public FltFactory(
          )
          {
            FInstanceTypeHandle = typeof( DRAROVEL_FileFLT ).TypeHandle ;
            FClassParent = DRAROVEL_FilePixel.FilePixelFactory.Instance ;
          }

          #region Static constructor

          static FltFactory(
          )
          {
            // Creates the shared factory and forces the writer's static constructor to run.
            Instance371 = new DRAROVEL_FileFLT.FltFactory() ;
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( DRAROVEL_FileFLT ).TypeHandle ) ;
          }


          #endregion

          #region CreateInstance

          /// <summary>
          /// Forwards all eight arguments to the full constructor. That constructor passes 0 as
          /// subformat to the base, whatever value is given here.
          /// </summary>
          [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
          public override System.Object CreateInstance(
            [In] System.String                   _path,
            [In] DRAROVEL_Extent              _ext,
            [In] System.Int32                    _width,
            [In] System.Int32                    _height,
            [In] System.Int32                    _compression,
            [In] System.Int32                    _subformat,
            [In] System.Int32                    _dpi,
            [In] DRAROVEL_CSCoordinateSystem  _cs
          )
          { 
            System.Object result;
            result = new DRAROVEL_FileFLT( _path,
                                       _ext,
                                       _width,
                                       _height,
                                       _compression,
                                       _subformat,
                                       _dpi,
                                       _cs
                                     ) ;
            return result ;
          } // CreateInstance

          #endregion  //  CreateInstance

          #region CreateInstance

          /// <summary>
          /// Builds a writer with no file stream.
          /// </summary>
          [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
          public override System.Object CreateInstance(

          )
          { System.Object result;
            result = new DRAROVEL_FileFLT(

                                      ) ;
            return result ;
          } // CreateInstance

          #endregion  //  CreateInstance

          #region CreateInstance

          /// <summary>
          /// Builds a writer through the four-argument constructor, which opens no file.
          /// </summary>
          [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
          public override System.Object CreateInstance(
            [In] System.String path,
            [In] DRAROVEL_Extent ext,
            [In] System.Int32 width,
            [In] System.Int32 height
          )
          { 
            System.Object result;
            result = new DRAROVEL_FileFLT( path,
                                       ext,
                                       width,
                                       height
                                     ) ;
            return result ;
          } // CreateInstance

          #endregion  //  CreateInstance
        } // FltFactory

        #endregion  //  DRAROVEL_FileFLT.FltFactory

    #region public

    #region prepareCapabilities

    /// <summary>
    /// Adds a single custom-pixel-format, uncompressed entry to the base capabilities.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    override protected internal void prepareCapabilities(
    ){ 
      base.prepareCapabilities() ;
      Capabilities.Add( new DRAROVEL_PixelCapabilities( Borland.Vcl.TPixelFormat.pfCustom, 
                                                    false, 
                                                    0,
                                                    DRAROVEL_CompressionType.gisCompressionTypeNone
                                                  )
                      ) ;
    }

    #endregion  //  prepareCapabilities

    #region constructor constructor DRAROVEL_FileFLT(

    /// <summary>
    ///   Create an object.
    /// </summary>
    /// <param name="_path">
    ///   path
    /// </param>
    /// <param name="_ext">
    ///   extent
    /// </param>
    /// <param name="_width">
    ///   width
    /// </param>
    /// <param name="_height">
    ///   height
    /// </param>
    /// <param name="_compression">
    ///   compression
    /// </param>
    /// <param name="_subformat">
    ///   subformat
    /// </param>
    /// <param name="_dpi">
    ///   DPI
    /// </param>
    /// <param name="_cs">
    ///   coordinates system
    /// </param>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public DRAROVEL_FileFLT(
      [In] String                  _path,
      [In] DRAROVEL_Extent             _ext,
      [In] Int32                   _width,
      [In] Int32                   _height,
      [In] Int32                   _compression,
      [In] Int32                   _subformat,
      [In] Int32                   _dpi,
      [In] DRAROVEL_CSCoordinateSystem _cs
    )
      : base ( _path,
               _ext,
               _width,
               _height,
               _compression,
               0,
               _dpi,
               _cs
             )
    {
      // The base receives 0 as subformat, whatever _subformat holds.
      TStringList hdr       ;
      Double      cellsize  ;
      Double      no_data   ;

      // Width, extent and height are set here, so the cell size, the header and the file size
      // below use the values passed in.
      FWidth          = _width ;
      FExtent         = _ext   ;
      FHeight         = _height ;
      // Cell size is the extent width divided by the column count. For example, XMin 0 and XMax
      // 100 with 50 columns gives 2. A zero _width makes this floating-point division infinite or
      // NaN.
      cellsize        = ( _ext.XMax - _ext.XMin ) / ( _width ) ;
      // The value written into the header as no-data.
      no_data         = 32768.0  ;
      hdr             = new TStringList() ;
      try {
        // The header text comes from a resource format string filled with columns, rows,
        // lower-left X and Y, cell size and no-data value. The floating-point values are formatted
        // by DotFloatToStr.
        hdr.Text = Borland.Vcl.Units.SysUtils.Format( 
                     Strings.ResourceStrings.ResolveString(586562),
                     new Object[] { _width                              ,
                                    _height                             ,
                                    LorlaRel.NDK.Units.GisDefs.DotFloatToStr   ( _ext.XMin   ),
                                    LorlaRel.NDK.Units.GisDefs.DotFloatToStr   ( _ext.YMin   ),
                                    LorlaRel.NDK.Units.GisDefs.DotFloatToStr   ( cellsize    ),
                                    LorlaRel.NDK.Units.GisDefs.DotFloatToStr ( no_data )
                                  }
                   ) ;
        // The header is saved beside the data file, using the data path without its extension plus
        // a suffix read from resources.
        hdr.SaveToFile( LorlaRel.NDK.Units.GisDefs.GetPathNoExt( _path ) +
                        Strings.ResourceStrings.ResolveString(586812)
                      ) ;

      }
      finally {
        // The string list is freed even if formatting or saving throws.
        hdr.Free() ;
      }
      // Opens the data file at _path.
      fileStream = new TFileStream(
                       _path,
                       0xFFFF
                     ) ;
      // Presizes the file to 4 bytes per cell, with the product computed in 64 bits. For example,
      // 1000 by 500 cells gives 2,000,000 bytes, so WriteGrid can seek anywhere in the raster.
      fileStream.Size = 4L * FWidth * FHeight ;
    } // DRAROVEL_FileFLT

    #endregion  //  constructor DRAROVEL_FileFLT

    #region Static constructor

    /// <summary>
    /// Forces the static constructor of the GisFileFLT unit class to run.
    /// </summary>
    static DRAROVEL_FileFLT(
    )
    {
      global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisFileFLT ).TypeHandle ) ;
    }

    #endregion

    #region constructor DRAROVEL_FileFLT

    /// <summary>
    /// Empty constructor. fileStream stays null.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public DRAROVEL_FileFLT(
    )
    {
    }

    /// <summary>
    /// Passes only path, extent and size to the base. No header or data file is written.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public DRAROVEL_FileFLT(
      [In] String      _path,
      [In] DRAROVEL_Extent _ext,
      [In] Int32       _width,
      [In] Int32       _height
    )
      : base ( _path,
               _ext,
               _width,
               _height
             )
    {
    }

    #endregion  //  constructor DRAROVEL_FileFLT

    #region Dispose

    /// <summary>
    /// Frees the data file if one was opened, then disposes the base. Disposed_ guards repeated
    /// calls.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override void Dispose(
    ){ if ( !Disposed_ ) {
         if ( fileStream != null ) fileStream.Free() ;
         base.Dispose() ;
         Disposed_ = true ;
       }; // if Dispose
     } // Dispose

    #endregion  //  Dispose

    #region WriteGrid

    /// <summary>
    /// Writes a tile of floats whose top-left cell is at column _x and row _y. Each row is a
    /// separate run of 4-byte values.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override void WriteGrid(
      [In] Int32       _x,
      [In] Int32       _y,
      [In] Single[][]  _grd
    )
    {
      // With no open file, nothing is written.
      if ( fileStream != null ) {
        Int32 i ;
        Int32 j ;
        Int64 pos    ;
        Int32 px     ;
        Int32 py     ;
        Int32 bytesP ;

        bytesP = 4 ;
        // Tile size is taken from the row count and from the length of row 0. Every row is read up
        // to that length, and an empty outer array makes the _grd[0] access throw.
        py     = _grd.Length ;
        px     = _grd[0].Length ;
        // Clips the tile to the raster. For example, FHeight 100, _y 90 and a 20-row tile leave py
        // at 10. Columns are clipped the same way against FWidth.
        if ( py + _y > FHeight ) py = FHeight - _y ;
        if ( px + _x > FWidth  ) px = FWidth  - _x ;
        // Byte offset of cell (_x, _y) in a row-major grid of 4-byte cells. For example, FWidth
        // 10, _x 3 and _y 2 give 4*10*2 + 4*3 = 92.
        pos = (Int64)bytesP * FWidth * _y + bytesP * _x ;
        for( j = 0 ; j <= py-1 ; j++ ) {
          // Each tile row needs its own seek, because the tile covers only part of a raster row.
          fileStream.Position = pos ;
          for( i = 0 ; i <= px-1 ; i++ ) {
            byte[] a1 ;
            // Each Single becomes 4 bytes in the machine's byte order, as BitConverter gives it.
            a1 = BitConverter.GetBytes( _grd[j][i] ) ;
            fileStream.Write( a1, a1.Length ) ;
          }
          // Moves down one raster row: 40 bytes when FWidth is 10.
          pos = pos + FWidth * bytesP ;
        }
      }
    }

    #endregion  //  WriteGrid

    #endregion  //  public
  } // DRAROVEL_FileFLT

  #endregion  //  DRAROVEL_FileFLT

  #region DRAROVEL_FileGRD

  [Borland.Delphi.TUnitName("LorlaRel.NDK.GisFileGRD")]
  public partial class DRAROVEL_FileGRD : DRAROVEL_FilePixel {
    /// <summary>
    /// Stream for the text grid. WriteGrid writes only when this is non-null.
    /// </summary>
    protected internal TFileStream fileStream ;
    /// <summary>
    /// Byte count before the first cell. ComputeOffset adds it to every position.
    /// </summary>
    protected internal Int32       headerSize ;

    #region GrdFactory

    [CLSCompliant(false)]
    [ComVisible(false)]
    public class GrdFactory : DRAROVEL_FilePixel.FilePixelFactory {
      /// <summary>
      /// Shared factory object, assigned in the static constructor.
      /// </summary>
      public static GrdFactory Instance372 ;
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public GrdFactory(
      )
      {
        FInstanceTypeHandle = typeof( DRAROVEL_FileGRD ).TypeHandle ;
        FClassParent = DRAROVEL_FilePixel.FilePixelFactory.Instance ;
      }

      #region Static constructor

      static GrdFactory(
      )
      {
        // Creates the shared factory and forces the writer's static constructor to run.
        Instance372 = new DRAROVEL_FileGRD.GrdFactory() ;
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( DRAROVEL_FileGRD ).TypeHandle ) ;
      }


      #endregion

      #region CreateInstance

      /// <summary>
      /// Forwards all eight arguments to the full constructor, which passes them to the base
      /// unchanged.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override System.Object CreateInstance(
        [In] System.String                   _path,
        [In] DRAROVEL_Extent              _ext,
        [In] System.Int32                    _width,
        [In] System.Int32                    _height,
        [In] System.Int32                    _compression,
        [In] System.Int32                    _subformat,
        [In] System.Int32                    _dpi,
        [In] DRAROVEL_CSCoordinateSystem  _cs
      )
      { 
        System.Object result;
        result = new DRAROVEL_FileGRD( _path,
                                _ext,
                                _width,
                                _height,
                                _compression,
                                _subformat,
                                _dpi,
                                _cs
                              ) ;
        return result ;
      } // CreateInstance

      #endregion  //  CreateInstance

      #region CreateInstance

      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override System.Object CreateInstance(

      )
      { System.Object result;
        result = new DRAROVEL_FileGRD(

                               ) ;
        return result ;
      } // CreateInstance

      #endregion  //  CreateInstance

      #region CreateInstance

      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override System.Object CreateInstance(
        [In] System.String path,
        [In] DRAROVEL_Extent ext,
        [In] System.Int32 width,
        [In] System.Int32 height
      )
      { 
        System.Object result;
        result = new DRAROVEL_FileGRD( path,
                                ext,
                                width,
                                height
                              ) ;
        return result ;
      } // CreateInstance

      #endregion  //  CreateInstance
    } // GrdFactory

    #endregion  //  DRAROVEL_FileGRD.GrdFactory

    #region public

    #region prepareCapabilities

    /// <summary>
    /// Adds a single custom-pixel-format, uncompressed entry to the base capabilities.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    override protected internal void prepareCapabilities(
    ){ 
      base.prepareCapabilities() ;
      Capabilities.Add( new DRAROVEL_PixelCapabilities( Borland.Vcl.TPixelFormat.pfCustom, 
                                                    false, 
                                                    0,
                                                    DRAROVEL_CompressionType.gisCompressionTypeNone
                                                   )
                      ) ;
    }

    /// <summary>
    /// Byte position of the cell at column a and row b. Each cell takes 9 bytes, except the last
    /// cell in a row, which takes 10. This must match the lengths WriteGrid writes.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal Int64 ComputeOffset(
      [In] Int32 a,
      [In] Int32 b
    ) {
      Int32 BytesPerRow ;
      Int64 result      ;
      // For example, FWidth 4 gives 9*3 + 10 = 37 bytes per row.
      BytesPerRow = (9 * (FWidth-1))+10 ;
      // Row and column products are taken in 64 bits. With FWidth 4, cell (2, 1) lies at
      // headerSize + 37 + 18.
      result = headerSize + (Int64)b * BytesPerRow + (Int64)a * 9 ;
      return result ;
    }
    #endregion  //  prepareCapabilities

    #region Static constructor

    /// <summary>
    /// Forces the static constructor of the GisFileGRD unit class to run.
    /// </summary>
    static DRAROVEL_FileGRD(
    )
    {
      global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisFileGRD ).TypeHandle ) ;
    }

    #endregion

    #region constructor DRAROVEL_FileGRD

    /// <summary>
    /// Empty constructor. fileStream stays null.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public DRAROVEL_FileGRD(
    )
    {
    }

    /// <summary>
    /// Passes only path, extent and size to the base.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public DRAROVEL_FileGRD(
      [In] String      _path,
      [In] DRAROVEL_Extent _ext,
      [In] Int32       _width,
      [In] Int32       _height
    )
      : base ( _path,
               _ext,
               _width,
               _height
             )
    {
    }

    /// <summary>
    /// Full form used by the factory: compression, subformat, resolution and coordinate system
    /// go to the pixel file base as given.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public DRAROVEL_FileGRD(
      [In] String      _path,
      [In] DRAROVEL_Extent _ext,
      [In] Int32       _width,
      [In] Int32       _height,
      [In] Int32       _compression,
      [In] Int32       _subformat,
      [In] Int32       _dpi,
      [In] DRAROVEL_CSCoordinateSystem _cs
    )
      : base ( _path, _ext, _width, _height, _compression, _subformat, _dpi, _cs )
    {
    }

    #endregion  //  constructor DRAROVEL_FileGRD

    #region Dispose

    /// <summary>
    /// Frees the stream if present, then disposes the base. Disposed_ guards repeated calls.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override void Dispose(
    ){  if ( !Disposed_ ) {
          if ( fileStream != null ) fileStream.Free() ;
          base.Dispose() ;
          Disposed_ = true ;
        }; // if Dispose
    } // Dispose

    #endregion  //  Dispose

    #region WriteGrid

    /// <summary>
    /// Writes a tile as text cells, starting at column _x and row _y. Each cell's place comes from
    /// ComputeOffset, so cells can be rewritten in place.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override void WriteGrid(
      [In] Int32       _x,
      [In] Int32       _y,
      [In] Single[][]  _grd
    )
    {
      // With no stream, nothing is written.
      if ( fileStream != null ) {
        Int32 i ;
        Int32 j ;
        Int32 l ;
        Int32 px ;
        Int32 py ;
        Borland.Delphi.AnsiString
              line ;
        Byte[] s1 ;

        // Tile size comes from the row count and the length of row 0, and is clipped to FWidth and
        // FHeight just as in the float writer.
        py = _grd.Length ;
        px = _grd[0].Length ;
        if ( py + _y > FHeight ) py = FHeight - _y ;
        if ( px + _x > FWidth  ) px = FWidth  - _x ;
        for( j = 0 ; j <= py-1 ; j++ ) {
          // Seeks to the first tile cell of each row. The cells within that row then follow one
          // after another.
          fileStream.Position = ComputeOffset( _x, _y+j ) ;
          for( i = 0 ; i <= px-1 ; i++ ) {
            // Formats the value with a resource format string. Only the first 9 or 10 bytes are
            // written, so the formatted text must reach that length to fill the cell.
            line.Data = Borland.Delphi.Units.System.StringToBytes( Borland.Vcl.Units.SysUtils.Format( Strings.ResourceStrings.ResolveString(587038),
                                                                                                       new Object[] { _grd[j][i] }
                                                                                                     )
                                                                 ) ;
            // The last column of the raster gets the 10-byte form with one suffix, and every other
            // column gets the 9-byte form with another. This matches the widths used by
            // ComputeOffset.
            if ( _x + i == FWidth  - 1 ) {
              line.Data = Borland.Delphi.Units.System.StringToBytes( Borland.Delphi.Units.System.BytesToString( line.Data) +
                                                                     Strings.ResourceStrings.ResolveString(587052)
                                                                   ) ;
              l = 10 ;
            }
            else {
              line.Data = Borland.Delphi.Units.System.StringToBytes( Borland.Delphi.Units.System.BytesToString( line.Data ) +
                                                                     Strings.ResourceStrings.ResolveString(587060)
                                                                   ) ;
              l = 9 ;
            }
            // Converts the text to ASCII bytes, one byte per character.
            s1 = System.Text.Encoding.ASCII.GetBytes( Borland.Delphi.Units.System.BytesToString( line.Data ) ) ;
            // Writes exactly l bytes. For example, with FWidth 4 and _x 2, the cell at i 0 takes 9
            // bytes and the cell at i 1 takes 10.
            fileStream.Write( s1, l ) ;
          }
        }
      }
    } // WriteGrid

    #endregion  //  WriteGrid

    #endregion  //  public
  } // DRAROVEL_FileGRD

  #endregion  //  DRAROVEL_FileGRD
}
