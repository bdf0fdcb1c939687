/*
 * Presents a CADRG source as one three-band RGB pixel layer built from several CadrgPixelLayer
 * sublayers. setUp creates the shared decoder, either from Path or from a frame-reading callback.
 * It adds one sublayer per database sublayer entry or per usable boundary rectangle, then
 * accumulates their combined extent and finest scales and derives the pixel size. Drawing,
 * locating, grid reading and painting all loop over the sublayers. Each time, they hand each
 * sublayer the current Viewer and copy Params into it before delegating to the sublayers that
 * overlap. DoReload rebuilds the sublayers only in callback mode, and Dispose frees the decoder.
 */
#pragma warning disable 1591

using System ;
using System.IO ;
using System.Runtime.CompilerServices ;
using System.Runtime.InteropServices ;
using Borland.Vcl ;
using Borland.Delphi ;
using LorlaRel.NDK ;
using LorlaRel.NDK.Units ;
using CadrgRendering ;

namespace LorlaRel.NDK
{
[TUnitName("LorlaRel.NDK.GisLayerCADRG")]
public class
    DRAROVEL_LayerCADRG : DRAROVEL_LayerPixel
{
  /// <summary>
  /// Must be set before setUp for the decoder to read frames through the callback; DoReload also
  /// does nothing while this is null.
  /// </summary>
  internal DRAROVEL_FileCADRG_ReadFrameEvent ReadFrameEventHandler ;
  internal DRAROVEL_FileCADRGDecoder         Decoder ;

  protected internal override void setUp()
  {
    try {
      FBandsCount = 3 ;
      Params.Pixel.RedBand   = 1 ;
      Params.Pixel.GreenBand = 2 ;
      Params.Pixel.BlueBand  = 3 ;

      if ( ReadFrameEventHandler == null )
        Decoder = new DRAROVEL_FileCADRGDecoder( Path ) ;
      else
        Decoder = new DRAROVEL_FileCADRGDecoder( ReadFrameEventHandler ) ;

      SubLayers = new TObjectList() ;

      int last ;
      // Gets the sublayer count from BDSubLayersList when present, otherwise from the boundary
      // records. For example, 4 records give last = 3, and null records give last = -1, so the
      // loop below runs zero times.
      if ( Decoder.BDSubLayersList != null ) {
        last = Decoder.BDSubLayersList.Count - 1 ;
      }
      else {
        DRAROVEL_FileCADRG_BoundaryRectangleRec[] recs = Decoder.BoundaryRectangleRecords ;
        last = ( recs != null ? recs.Length : 0 ) - 1 ;
      }

      FExtent.XMin =  1.7e+308 ;
      FExtent.YMin =  1.7e+308 ;
      FExtent.XMax = -1.7e+308 ;
      FExtent.YMax = -1.7e+308 ;
      // scaleX starts huge and takes Math.Min, and scaleY starts hugely negative and takes
      // Math.Max. Each therefore ends as the finest value across all sublayers.
      scaleX =  1.7e+308 ;
      scaleY = -1.7e+308 ;

      for ( int i = 0 ; i <= last ; i++ ) {
        if ( Decoder.BDSubLayersList == null ) {
          // Reads the first 12 bytes of the record's scale or resolution text, trimmed. A record
          // whose text is empty or does not start with a digit is skipped, unless it is the only
          // record (last == 0).
          string scale = Borland.Vcl.Units.SysUtils.Trim(
                           Borland.Delphi.Units.System.SubBytesToString(
                             Decoder.BoundaryRectangleRecords[i].ScaleOrResolution, 0, 12
                           )
                         ) ;
          if ( ( scale.Length == 0 || scale[0] < '0' || scale[0] > '9' ) && last > 0 )
            continue ;
        }

        CadrgPixelLayer layer = new CadrgPixelLayer() ;
        layer.Path           = "" ;
        layer.cadrgLayer     = this ;
        // The record index is kept even when earlier records were skipped, so indices can have
        // gaps. For example, if record 1 is skipped, the sublayers have indices 0 and 2.
        layer.subLayerIndex  = i ;
        layer.Name           = Convert.ToString( i ) ;
        layer.Caption        = Convert.ToString( i ) ;
        layer.setUp() ;
        layer.SetCSByEPSG( 4326 ) ;
        Extent = GisDefs.GisMaxExtent( Extent, layer.Extent ) ;
        scaleX = Math.Min( scaleX, layer.scaleX ) ;
        scaleY = Math.Max( scaleY, layer.scaleY ) ;
        SubLayers.Add( layer ) ;
      }

      // Converts the extent into whole pixels. For example, a width of 0.5 divided by scaleX
      // 0.0005 gives 1000 pixels, and a height of (YMin - YMax) = -0.25 divided by scaleY -0.0005
      // gives 500 pixels.
      baseCellWidth = (int)(long)Math.Round( ( Extent.XMax - Extent.XMin ) / scaleX ) ;
      FCellWidth = baseCellWidth ;
      FBitWidth  = baseCellWidth ;
      baseCellHeight = (int)(long)Math.Round( ( Extent.YMin - Extent.YMax ) / scaleY ) ;
      FCellHeight = baseCellHeight ;
      FBitHeight  = baseCellHeight ;

      // Sets the order in which DrawExtent, Locate, GetGrid and Paint visit the sublayers, using
      // GisLayerCADRG.CompareByScale.
      SubLayers.Sort( new TListSortCompare( GisLayerCADRG.CompareByScale ) ) ;

      UseConfig     = false ;
      specialImport = true ;
      SetCSByEPSG( 4326 ) ;

      // FAge is set only when Path names an existing file, so in callback mode it usually stays
      // unchanged.
      if ( GisDefs.SafeFileExists( Path ) )
        FAge = (DateTime) GisDefs.GisFileAge( Path ) ;

      FFileInfo = Strings.ResourceStrings.ResolveString( 386102 ) ;
    }
    catch ( Exception e ) {
      // Records the original exception as the current exception object, then rethrows every
      // failure as a file-read EGIS_Exception naming Path.
      Borland.Delphi.Units.System.ExceptionObject = e ;
      throw new EGIS_Exception( GisResource.GIS_RS_ERR_FILEREAD, Path, 0 ) ;
    }
  }

  protected internal override void setGridImage( bool _isgrid )
  {
    // Acts only when the flag changes. Turning grid mode on fixes the Z range to 0..255, while
    // turning it off keeps the last range; either way, the flag is pushed to every sublayer.
    if ( FIsGridImage != _isgrid ) {
      FIsGridImage = _isgrid ;
      if ( FIsGridImage ) {
        FMaxZ = 255f ;
        FMinZ = 0f ;
      }
      for ( int i = 0 ; i < SubLayers.Count ; i++ )
        ( SubLayers[i] as CadrgPixelLayer ).IsGridImage = _isgrid ;
    }
  }

  protected internal DRAROVEL_FileCADRG_MapSeries getMapSeries()
  {
    if ( Decoder != null )
      return Decoder.MapSeriesCadrg ;
    else
      return null ;
  }

  protected internal override bool DrawExtent( DRAROVEL_Extent _extent, TBitmap _bitmap )
  {
    bool result = false ;

    // Fills each pixel with the decoder's transparent colour in blue, green, red order at three
    // bytes per pixel, so any area no sublayer draws stays transparent.
    for ( int row = 0 ; row < _bitmap.Height ; row++ ) {
      IntPtr line = _bitmap[row] ;
      int offset = 0 ;
      for ( int col = 0 ; col < _bitmap.Width ; col++ ) {
        Marshal.WriteByte( line, offset    , Decoder.TransparentBlue  ) ;
        Marshal.WriteByte( line, offset + 1, Decoder.TransparentGreen ) ;
        Marshal.WriteByte( line, offset + 2, Decoder.TransparentRed   ) ;
        offset += 3 ;
      }
    }

    for ( int i = 0 ; i < SubLayers.Count ; i++ ) {
      CadrgPixelLayer layer = SubLayers[i] as CadrgPixelLayer ;
      layer.FViewer = Viewer ;
      if ( GisDefs.GisIsCommonExtent( _extent, layer.FExtent ) ) {
        layer.Params.Assign( Params ) ;
        // The result is true if at least one overlapping sublayer reports drawing.
        result |= layer.DrawExtent( _extent, _bitmap ) ;
      }
    }

    return result ;
  }

  public DRAROVEL_LayerCADRG()
  {
    FSubType |= DRAROVEL_LayerSubType.gisLayerSubTypePersistent ;
  }

  public override void Dispose()
  {
    // The Disposed_ guard makes repeated calls do nothing; the decoder is freed before the base
    // layer is disposed.
    if ( !Disposed_ ) {
      object obj = Decoder ;
      GisDefs.FreeObject( ref obj ) ;
      // FreeObject works on a ref object, so whatever it leaves there is copied back into Decoder.
      Decoder = obj as DRAROVEL_FileCADRGDecoder ;
      base.Dispose() ;
      Disposed_ = true ;
    }
  }

  public override void ReadConfig()
  {
    base.ReadConfig() ;
    // Without a decoder, the sublayers keep their own transparent colour.
    if ( Decoder != null ) {
      internalTransparentColor.rgbBlue     = Decoder.TransparentBlue  ;
      internalTransparentColor.rgbGreen    = Decoder.TransparentGreen ;
      internalTransparentColor.rgbRed      = Decoder.TransparentRed   ;
      internalTransparentColor.rgbReserved = 255 ;
      for ( int i = 0 ; i < SubLayers.Count ; i++ )
        ( SubLayers[i] as CadrgPixelLayer ).internalTransparentColor = internalTransparentColor ;
    }
  }

  public override bool Locate( DRAROVEL_Point _ptg, ref Borland.Vcl.tagRGBTRIPLE _rgbMapped,
                               ref double[] _nativesVals, ref bool _transparency )
  {
    bool result = false ;

    // Points outside the combined extent return false without querying any sublayer.
    if ( _ptg.X < Extent.XMin || _ptg.X > Extent.XMax ||
         _ptg.Y < Extent.YMin || _ptg.Y > Extent.YMax )
      return result ;

    // Sublayers are queried only outside incremental painting, or when this layer paints
    // incrementally itself. They are selected by the viewer's visible extent, not by the point.
    if ( !Viewer.InIncrementalPaint || IncrementalPaint ) {
      for ( int i = 0 ; i < SubLayers.Count ; i++ ) {
        CadrgPixelLayer layer = SubLayers[i] as CadrgPixelLayer ;
        layer.FViewer = Viewer ;
        if ( GisDefs.GisIsCommonExtent( Viewer.VisibleExtent, layer.Extent ) ) {
          layer.Params.Assign( Params ) ;
          result |= layer.Locate( _ptg, ref _rgbMapped, ref _nativesVals, ref _transparency ) ;
        }
      }
    }

    return result ;
  }

  public override bool GetGrid( DRAROVEL_Extent _extent, float[][] _grid )
  {
    bool result = false ;

    for ( int i = 0 ; i < SubLayers.Count ; i++ ) {
      CadrgPixelLayer layer = SubLayers[i] as CadrgPixelLayer ;
      layer.FViewer = Viewer ;
      // Sublayers are selected by overlap with the viewer's visible extent rather than with
      // _extent, and the results are combined with OR.
      if ( GisDefs.GisIsCommonExtent( Viewer.VisibleExtent, layer.Extent ) ) {
        layer.Params.Assign( Params ) ;
        result |= layer.GetGrid( _extent, _grid ) ;
      }
    }

    return result ;
  }

  public override void Paint()
  {
    for ( int i = 0 ; i < SubLayers.Count ; i++ ) {
      CadrgPixelLayer layer = SubLayers[i] as CadrgPixelLayer ;
      layer.FViewer = Viewer ;
      // Skips a sublayer whose map is disabled or that is inactive. The projected extent is
      // recomputed before the overlap test so the test uses the current projection.
      if ( layer.currentMap == null || layer.currentMap.Enabled ) {
        if ( layer.Active ) {
          ( layer ).RecalcProjectedExtent() ;
          if ( GisDefs.GisIsCommonExtent( Viewer.VisibleExtent, layer.ProjectedExtent ) ) {
            layer.Params.Assign( Params ) ;
            ( layer ).Paint() ;
          }
        }
      }
    }
  }

  public void DoReload()
  {
    if ( ReadFrameEventHandler != null && Decoder != null ) {
      FExtent.XMin =  1.7e+308 ;
      FExtent.YMin =  1.7e+308 ;
      FExtent.XMax = -1.7e+308 ;
      FExtent.YMax = -1.7e+308 ;

      Decoder.DoReload() ;
      SubLayers.Clear() ;

      // Assumes BDSubLayersList is non-null after the decoder reloads. Unlike setUp, this does not
      // filter by scale or set names, caption or coordinate system, and it leaves scaleX, scaleY
      // and the cell sizes unchanged.
      int last = Decoder.BDSubLayersList.Count - 1 ;
      for ( int i = 0 ; i <= last ; i++ ) {
        CadrgPixelLayer layer = new CadrgPixelLayer() ;
        layer.Path          = "" ;
        layer.cadrgLayer    = this ;
        layer.subLayerIndex = i ;
        layer.setUp() ;
        Extent = GisDefs.GisMaxExtent( Extent, layer.Extent ) ;
        SubLayers.Add( layer ) ;
      }

      SubLayers.Sort( new TListSortCompare( GisLayerCADRG.CompareByScale ) ) ;
    }
  }

  [System.ComponentModel.Browsable(false)]
  public DRAROVEL_FileCADRG_MapSeries MapSeries
  {
    get {
      return getMapSeries() ;
    }
  }

  /// <summary>
  /// These Synchronized accessors lock on the instance, so getting and setting the handler cannot
  /// interleave.
  /// </summary>
  [MethodImpl(MethodImplOptions.Synchronized)]
  public DRAROVEL_FileCADRG_ReadFrameEvent get_OnReadFrame()
  {
    return ReadFrameEventHandler ;
  }

  [MethodImpl(MethodImplOptions.Synchronized)]
  public void set_OnReadFrame( DRAROVEL_FileCADRG_ReadFrameEvent Value )
  {
    ReadFrameEventHandler = Value ;
  }

  [System.ComponentModel.Browsable(false)]
  public event DRAROVEL_FileCADRG_ReadFrameEvent OnReadFrame
  {
    [MethodImpl(MethodImplOptions.Synchronized)]
    add {
      set_OnReadFrame( value ) ;
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    remove {
      set_OnReadFrame( null ) ;
    }
  }

  static DRAROVEL_LayerCADRG()
  {
    // Makes sure GisLayerCADRG's static state, including CompareByScale's owner, is initialised
    // before this layer is used.
    RuntimeHelpers.RunClassConstructor( typeof( GisLayerCADRG ).TypeHandle ) ;
  }

  [CLSCompliant(false)]
  [ComVisible(false)]
  public class LayerCADRGClassInfo : DRAROVEL_LayerPixel.PixelLayerFactory
  {
    public static DRAROVEL_LayerCADRG.LayerCADRGClassInfo Instance385 ;

    public LayerCADRGClassInfo()
    {
      FInstanceTypeHandle = typeof( DRAROVEL_LayerCADRG ).TypeHandle ;
      // Links this metaclass to the pixel-layer factory singleton as its parent class.
      FClassParent = DRAROVEL_LayerPixel.PixelLayerFactory.Instance382 ;
    }

    static LayerCADRGClassInfo()
    {
      Instance385 = new DRAROVEL_LayerCADRG.LayerCADRGClassInfo() ;
      RuntimeHelpers.RunClassConstructor( typeof( DRAROVEL_LayerCADRG ).TypeHandle ) ;
    }

    public override object CreateInstance()
    {
      // Returns a new, unconfigured layer, which still needs Path or OnReadFrame set before setUp.
      return new DRAROVEL_LayerCADRG() ;
    }
  }
}
}
#pragma warning restore 1591
