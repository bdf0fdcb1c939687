/*
 * Writes a raster to a PNG file through GDI+. The full constructor checks the pixel format and
 * writes a world file for the extent and coordinate system. It then picks an encoder, builds a
 * quality parameter and allocates an in-memory bitmap of the target size. Callers draw tiles into
 * that bitmap with Write, and nothing reaches the output path until Dispose saves the bitmap and
 * frees the encoder objects. The nested factory lets the pixel-file factory chain build instances
 * through the same three constructor shapes.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace LorlaRel.NDK {

  [Borland.Delphi.TUnitName("LorlaRel.NDK.GisFilePNG")]
  public class DRAROVEL_FilePNG : DRAROVEL_FilePixel
  {
    /// <summary>
    /// In-memory canvas that Write draws into; the whole image stays here until Dispose, so memory
    /// grows with Width times Height and the bit depth.
    /// </summary>
    internal Borland.Vcl.TBitmap Bitmap;
    internal System.Drawing.Imaging.ImageCodecInfo EncoderInfo;
    internal System.Drawing.Imaging.EncoderParameters EncoderParams;
    internal System.Drawing.Imaging.EncoderParameter QualityParam;
    /// <summary>
    /// Only the full constructor sets this to true; the other two constructors leave it false, so
    /// their instances skip the save in Dispose.
    /// </summary>
    internal bool SaveOnDispose;
    [MethodImpl( MethodImplOptions.NoInlining )]
    protected internal override void prepareCapabilities()
    {
      base.prepareCapabilities();
      Capabilities.Add( new DRAROVEL_PixelCapabilities(
        Borland.Vcl.TPixelFormat.pf8bit, false, 0,
        LorlaRel.NDK.DRAROVEL_CompressionType.gisCompressionTypePNG ) );
      Capabilities.Add( new DRAROVEL_PixelCapabilities(
        Borland.Vcl.TPixelFormat.pf24bit, false, 1,
        LorlaRel.NDK.DRAROVEL_CompressionType.gisCompressionTypePNG ) );
      Capabilities.Add( new DRAROVEL_PixelCapabilities(
        Borland.Vcl.TPixelFormat.pf1bit, false, 2,
        LorlaRel.NDK.DRAROVEL_CompressionType.gisCompressionTypePNG ) );
    }
    [MethodImpl( MethodImplOptions.NoInlining )]
    protected internal System.Drawing.Imaging.ImageCodecInfo getEncoderInfo(
      string _mimeType )
    {
      // Linear scan over the installed GDI+ encoders: the first whose MIME type compares equal to
      // the argument wins, and null is returned when none matches or the array is null.
      System.Drawing.Imaging.ImageCodecInfo result = null;
      System.Drawing.Imaging.ImageCodecInfo[] encoders =
      System.Drawing.Imaging.ImageCodecInfo.GetImageEncoders();
      if ( encoders != null )
      {
        for ( int index = 0; index < encoders.Length; index++ )
        {
          if ( Borland.Delphi.Units.System.CompareStrings( encoders[index].MimeType, _mimeType ) == 0 )
          {
            result = encoders[index];
            break;
          }
        }
      }
      return result;
    }
    [MethodImpl( MethodImplOptions.NoInlining )]
    public DRAROVEL_FilePNG(
      [In()] string _path,
      [In()] DRAROVEL_Extent _ext,
      [In()] int _width,
      [In()] int _height,
      [In()] int _compression,
      [In()] int _subformat,
      [In()] int _dpi,
      [In()] DRAROVEL_CSCoordinateSystem _cs
    ) : base( _path, _ext, _width, _height, _compression, _subformat, _dpi, _cs )
    {
      SaveOnDispose = true;
      System.Drawing.Imaging.Encoder qualityEncoder;
      int compression, clampedCompression;
      // Only 8-bit, 1-bit and 24-bit pass; any other format throws before the world file or the
      // bitmap is created.
      Borland.Vcl.TPixelFormat pixelFormat = subFormat.PixelFormat;
      switch ( pixelFormat )
      {
        case Borland.Vcl.TPixelFormat.pf8bit:
          FPixelFormat = Borland.Vcl.TPixelFormat.pf8bit;
          break;
        case Borland.Vcl.TPixelFormat.pf1bit:
          FPixelFormat = Borland.Vcl.TPixelFormat.pf1bit;
          break;
        default:
          if ( pixelFormat == Borland.Vcl.TPixelFormat.pf24bit )
            FPixelFormat = Borland.Vcl.TPixelFormat.pf24bit;
          else
            throw new
            EGIS_Exception(
              LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_BADPIXELFORMAT, "", 0 );
          break;
      }
      // The world file is written at construction, before any pixel data exists; the image itself
      // is only saved on Dispose.
      writeWorldFile( _ext, Strings.ResourceStrings.ResolveString( 586492 ), _cs );
      EncoderInfo = getEncoderInfo( Strings.ResourceStrings.ResolveString( 586504 ) );
      qualityEncoder = System.Drawing.Imaging.Encoder.Quality;
      EncoderParams = new System.Drawing.Imaging.EncoderParameters( 1 );
      // Quality is Compression clamped to 0..90 and integer-divided by 10, giving 0 to 9: 75 gives
      // 7, 120 gives 90 / 10 = 9, and -5 gives 0.
      compression = Compression;
      clampedCompression = System.Math.Max( compression, 0 );
      QualityParam =
      new System.Drawing.Imaging.EncoderParameter(
        qualityEncoder,
      ( System.Math.Min( clampedCompression, 90 ) / 10 ) );
      EncoderParams.Param[0] = QualityParam;
      Bitmap = new Borland.Vcl.TBitmap();
      // Write takes the same canvas lock, so drawing cannot overlap with setting the format and
      // size here.
      Bitmap.Canvas.Lock();
      try
      {
        Bitmap.PixelFormat = FPixelFormat;
        Bitmap.Width = Width;
        Bitmap.Height = Height;
      }
      finally
      {
        Bitmap.Canvas.Unlock();
      }
    }
    [MethodImpl( MethodImplOptions.NoInlining )]
    public override void Dispose()
    {
      // Disposed_ turns repeat calls into no-ops, but it is set only after the finally block. If
      // saving throws, cleanup still runs and the exception propagates with the flag unset.
      if ( !Disposed_ )
      {
        try
        {
          // The save needs a live bitmap handle; with SaveOnDispose false or a zero handle, no
          // file is written and only cleanup runs.
          if ( SaveOnDispose )
            if ( Borland.Vcl.THandleHelper.op_Inequality( Bitmap.Handle, 0 ) )
            {
              System.Drawing.Bitmap image = Bitmap.ConvertToBitmap();
              image.Save( Path, EncoderInfo, EncoderParams );
            }
        }
        finally
        {
          // FreeObject takes a ref object, so each field is copied into a local, freed, and cast
          // back, and the field receives whatever FreeObject leaves in the local.
          object paramsToFree = EncoderParams;
          LorlaRel.NDK.Units.GisDefs.FreeObject( ref paramsToFree );
          EncoderParams = paramsToFree as System.Drawing.Imaging.EncoderParameters;
          object qualityToFree = QualityParam;
          LorlaRel.NDK.Units.GisDefs.FreeObject( ref qualityToFree );
          QualityParam = qualityToFree as System.Drawing.Imaging.EncoderParameter;
          object bitmapToFree = Bitmap;
          LorlaRel.NDK.Units.GisDefs.FreeObject( ref bitmapToFree );
          Bitmap = bitmapToFree as Borland.Vcl.TBitmap;
          base.Dispose();
        }
        Disposed_ = true;
      }
    }
    [MethodImpl( MethodImplOptions.NoInlining )]
    public override void Write( [In()] int _x, [In()] int _y, [In()]
      Borland.Vcl.TBitmap _bmp )
    {
      // Draws the supplied bitmap at (_x, _y) on the shared canvas; the pixels reach disk only
      // when Dispose saves the whole bitmap.
      Bitmap.Canvas.Lock();
      try { Bitmap.Canvas.Draw( _x, _y, _bmp ); }
      finally { Bitmap.Canvas.Unlock(); }
    }
    [MethodImpl( MethodImplOptions.NoInlining )]
    static DRAROVEL_FilePNG()
    {
      // Forces the class constructor of the GisFilePNG unit type so its initialization runs before
      // this class is used.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof(
      LorlaRel.NDK.Units.GisFilePNG).TypeHandle );
    }
    [MethodImpl( MethodImplOptions.NoInlining )]
    public DRAROVEL_FilePNG() { }
    [MethodImpl( MethodImplOptions.NoInlining )]
    public DRAROVEL_FilePNG(
      [In()] string _path,
      [In()] DRAROVEL_Extent _ext,
      [In()] int _width,
      [In()] int _height
    ) : base( _path, _ext, _width, _height ) { }
    /// <summary>
    /// Factory that registers DRAROVEL_FilePNG under the FilePixel factory chain. Each CreateInstance
    /// overload maps to the constructor with the same parameters.
    /// </summary>
    [ComVisible( false ), System.CLSCompliant( false )]
    public class PngFileClass : DRAROVEL_FilePixel . FilePixelFactory
    {
      public static DRAROVEL_FilePNG.PngFileClass Instance374;
      [MethodImpl( MethodImplOptions.NoInlining )]
      public PngFileClass()
      {
        FInstanceTypeHandle = typeof(DRAROVEL_FilePNG).TypeHandle;
        // Links this factory to the pixel-file factory singleton as its parent.
        FClassParent = DRAROVEL_FilePixel . FilePixelFactory . Instance;
      }
      [MethodImpl( MethodImplOptions.NoInlining )]
      static PngFileClass()
      {
        // Creates the singleton first, then forces the static constructor of DRAROVEL_FilePNG,
        // which in turn runs the unit initialization.
        Instance374 = new DRAROVEL_FilePNG.PngFileClass();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof(
        DRAROVEL_FilePNG).TypeHandle );
      }
      [MethodImpl( MethodImplOptions.NoInlining )]
      public override object CreateInstance(
        [In()] string _path,
        [In()] DRAROVEL_Extent _ext,
        [In()] int _width,
        [In()] int _height,
        [In()] int _compression,
        [In()] int _subformat,
        [In()] int _dpi,
        [In()] DRAROVEL_CSCoordinateSystem _cs
      )
      {
        object instance =
        new LorlaRel.NDK.DRAROVEL_FilePNG(
        _path, _ext, _width, _height, _compression, _subformat, _dpi, _cs );
        return instance;
      }
      [MethodImpl( MethodImplOptions.NoInlining )]
      public override object CreateInstance() { object instance = new DRAROVEL_FilePNG(); return instance; }
      [MethodImpl( MethodImplOptions.NoInlining )]
      public override object CreateInstance(
        [In()] string _path,
        [In()] DRAROVEL_Extent _ext,
        [In()] int _width,
        [In()] int _height ) { object instance = new DRAROVEL_FilePNG( _path, _ext, _width, _height );
        return instance; }
    }
  }
}
