namespace LorlaRel.NDK
{
  using Borland.Delphi;
  using Borland.Vcl;
  using System;
  using LorlaRel.NDK;

  using LorlaRel.NDK.Units;
  using App.Matrices;
  using Interop;

  /// <summary>
  ///  Pixel layer.
  /// </summary>
  [Borland.Delphi.TUnitName("LorlaRel.NDK.GisLayerPixel")]
  public partial class DRAROVEL_LayerPixel : DRAROVEL_LayerAbstract
  {
    internal int ChannelCount;
    internal bool FinalTableNeeded;
    internal bool HasGrayMapZones;
    internal bool HasColorAdjust;
    internal bool HasFullRGBMapZones;
    internal bool HasRedMapZones;
    internal bool HasGreenMapZones;
    internal bool HasBlueMapZones;
    internal bool HistogramBuilt;
    internal bool IsBusy;
    internal bool LastInversion;
    internal bool isRleEncoded;
    internal tagRGBQUAD[] SecondPaletteCopy;
    internal tagRGBQUAD[] FirstPaletteCopy;
    internal int[] histRed;
    internal int[] dstPixelOffsets;
    internal int[] bandIdxMap;
    internal int[] bandIdxReverseMap;
    internal tagRGBTRIPLE[] CorrectionTable;
    internal tagRGBTRIPLE[] ColorMapTable;
    internal tagRGBTRIPLE[] FullRgbMapTable;
    internal tagRGBTRIPLE[] FullRgbFlagTable;
    internal tagRGBTRIPLE[] GrayMapTable;

    #region protected fields

    /// <summary>
    ///  Original size of image.
    /// </summary>
    protected internal DRAROVEL_Extent baseProjectedExtent ;

    /// <summary>
    ///  Original scale of image.
    /// </summary>
    protected internal int baseCellWidth ;

    /// <summary>
    ///  Original scale of image.
    /// </summary>
    protected internal int baseCellHeight ;

    /// <summary>
    ///  Count of rows in image.
    /// </summary>
    protected internal int rowsNr ;

    /// <summary>
    /// Mark if image is from server.
    /// </summary>
    protected internal bool isFromNet ;

    /// <summary>
    /// Mark if viewing progresively.
    /// </summary>
    protected internal bool isProgressiveView ;

    /// <summary>
    /// True is file is not bellow 4GB.
    /// </summary>
    protected internal bool noBigImgMinMax ;

    /// <summary>
    /// Target rectangle when aligned to rotation axis.
    /// </summary>
    protected internal TRect workDestRect ;

    /// <summary>
    /// Source rectangle when aligned to rotation axis.
    /// </summary>
    protected internal TRect workSrcRect ;

    /// <summary>
    /// Region required to paint.
    /// </summary>
    protected internal TRect partSrcRect ;

    /// <summary>
    /// Special import of an image (NetCDF)
    /// </summary>
    protected internal bool specialImport ;

    /// <summary>
    /// True if alpha call back is required.
    /// </summary>
    protected internal bool useCallBack ;

    /// <summary>
    /// True if any alpha value differs from 0 and 255.
    /// </summary>
    protected internal bool isPartialTransparent ;

    /// <summary>
    /// Buffer for alpha values.
    /// </summary>
    protected internal byte[] alphaBuffer ;
    internal DRAROVEL_Extent ScreenExtent ;
    internal DRAROVEL_Extent CellExtent ;
    internal TBitmap LayerBitmap ;
    internal float[][] GridData ;
    internal double lightAltitude ;

    /// <summary>
    /// Shadow state of the previous line.
    /// </summary>
    protected internal ShadowState prevShadow ;

    /// <summary>
    /// True if shadow is applied.
    /// </summary>
    protected internal bool isShadow ;

    /// <summary>
    /// Test mask.
    /// </summary>
    protected internal byte[] testMask ;

    /// <summary>
    /// True if color mapping is active.
    /// </summary>
    protected internal bool isColorMapping ;

    /// <summary>
    /// Altitude zones.
    /// </summary>
    protected internal DRAROVEL_AltitudeZone[] altitudeZones ;

    /// <summary>
    /// Color for no data values.
    /// </summary>
    protected internal TColor colorNoData ;

    /// <summary>
    /// Internal transparent color.
    /// </summary>
    protected internal tagRGBQUAD internalTransparentColor ;

    /// <summary>
    /// Bands map.
    /// </summary>
    protected internal int[] bandsMap ;

    /// <summary>
    /// Red band index.
    /// </summary>
    protected internal int iRedBand ;

    /// <summary>
    /// Green band index.
    /// </summary>
    protected internal int iGreenBand ;

    /// <summary>
    /// Blue band index.
    /// </summary>
    protected internal int iBlueBand ;

    /// <summary>
    /// Grid band index.
    /// </summary>
    protected internal int iGridBand ;

    /// <summary>
    /// Path of the TAB file.
    /// </summary>
    protected internal string FPathTAB ;

    /// <summary>
    /// Width of the image.
    /// </summary>
    protected internal int FBitWidth ;

    /// <summary>
    /// Height of the image.
    /// </summary>
    protected internal int FBitHeight ;

    /// <summary>
    /// Cell width.
    /// </summary>
    protected internal int FCellWidth ;

    /// <summary>
    /// Cell height.
    /// </summary>
    protected internal int FCellHeight ;

    /// <summary>
    /// Count of bands.
    /// </summary>
    protected internal int FBandsCount ;

    /// <summary>
    /// Count of pages.
    /// </summary>
    protected internal int FPagesCount ;

    /// <summary>
    /// Current page.
    /// </summary>
    protected internal int FCurrentPage ;

    /// <summary>
    /// True if image in memory is a grid.
    /// </summary>
    protected internal bool FIsGridImage ;

    /// <summary>
    /// True if image is a native grid.
    /// </summary>
    protected internal bool FIsNativeGridImage ;

    /// <summary>
    /// Minimal Z value.
    /// </summary>
    protected internal float FMinZ ;

    /// <summary>
    /// Maximal Z value.
    /// </summary>
    protected internal float FMaxZ ;

    /// <summary>
    /// Grid band.
    /// </summary>
    protected internal int FGridBand ;

    /// <summary>
    /// No data value.
    /// </summary>
    protected internal float FNoDataValue ;

    /// <summary>
    /// Pixel file information.
    /// </summary>
    protected internal DRAROVEL_PixelFileInfo FPixelFileInfo ;

    /// <summary>
    /// Memory threshold.
    /// </summary>
    protected internal int FMemoryThreshold ;

    /// <summary>
    /// Zoom of the extent.
    /// </summary>
    protected internal double extZoom ;

    /// <summary>
    /// True if image is gray scale.
    /// </summary>
    protected internal bool isGrayScaleImage ;

    /// <summary>
    /// True if image has 48 bits per pixel.
    /// </summary>
    protected internal bool is48BitsPerPixel ;

    /// <summary>
    /// Count of colors.
    /// </summary>
    protected internal int colorsNo ;

    /// <summary>
    /// File stream.
    /// </summary>
    protected internal TStream fileStream ;

    /// <summary>
    /// Bitmap file header.
    /// </summary>
    protected internal tagBITMAPFILEHEADER fileHeader ;

    /// <summary>
    /// Bitmap info.
    /// </summary>
    protected internal tagBITMAPINFO bitmapInfo ;

    /// <summary>
    /// Offset of bits.
    /// </summary>
    protected internal int bitsOffset ;

    /// <summary>
    /// Horizontal scale.
    /// </summary>
    protected internal double scaleX ;

    /// <summary>
    /// Vertical scale.
    /// </summary>
    protected internal double scaleY ;

    /// <summary>
    /// Y rotation divided by scale.
    /// </summary>
    protected internal double yRotDivSc ;

    /// <summary>
    /// X rotation divided by scale.
    /// </summary>
    protected internal double xRotDivSc ;

    /// <summary>
    /// Rotation divider.
    /// </summary>
    protected internal double one_yRotDivScxRotDivSc ;

    /// <summary>
    /// True if image is rotated.
    /// </summary>
    protected internal bool baseRotation ;

    /// <summary>
    /// Size of image.
    /// </summary>
    protected internal int imageSize ;

    /// <summary>
    /// Real bit count.
    /// </summary>
    protected internal int realBitCount ;

    /// <summary>
    /// Real line width.
    /// </summary>
    protected internal int realLineWidth ;

    /// <summary>
    /// Internal bit count.
    /// </summary>
    protected internal int intBitCount ;

    /// <summary>
    /// Internal line width.
    /// </summary>
    protected internal int intLineWidth ;

    /// <summary>
    /// True if transparency is required.
    /// </summary>
    protected internal bool makeTransparent ;

    /// <summary>
    /// Red transparency table.
    /// </summary>
    protected internal bool[] redTransp ;

    /// <summary>
    /// Green transparency table.
    /// </summary>
    protected internal bool[] greenTransp ;

    /// <summary>
    /// Blue transparency table.
    /// </summary>
    protected internal bool[] blueTransp ;

    /// <summary>
    /// Bands index map.
    /// </summary>
    protected internal int[] bandsIdxMapArray ;

    /// <summary>
    /// Bands index reverse map.
    /// </summary>
    protected internal int[] bandsIdxReMapArray ;

    /// <summary>
    /// Grid columns.
    /// </summary>
    protected internal float[][] gridCol ;

    /// <summary>
    /// Line reading function.
    /// </summary>
    protected internal T_GetLineFunc getLineFunc ;
    #endregion

    #region protected methods

    /// <summary>
    ///  Prepare shadow effect of image.
    /// </summary>
    /// <param name="_extent">
    ///  extent
    /// </param>
    /// <param name="_width">
    ///  width
    /// </param>
    protected internal void prepareShadow(
      DRAROVEL_Extent _extent, int _width
    )
    {
      // When the projected extent is narrower than 360 units, the altitude scales scaleX by a
      // fixed factor and by the ratio of requested map units per screen pixel to layer map units
      // per image pixel. Otherwise it is simply map units per screen pixel. Example: a width of
      // 1000 over 500 pixels gives 2. All operands are double, so a zero _width yields infinity or
      // NaN rather than an exception.
      if ( (FProjectedExtent.XMax - FProjectedExtent.XMin) < 360 )
       lightAltitude  = ( scaleX * 40000000.0/360 ) *
                      ( (_extent.XMax - _extent.XMin) / _width /
                        ((FProjectedExtent.XMax - FProjectedExtent.XMin) / BitWidth)
                      ) ;
      else
        lightAltitude  = (_extent.XMax - _extent.XMin) / _width ;
    }

    /// <summary>
    ///  Set shadow parameters for given line.
    /// </summary>
    /// <param name="_shadow">
    ///  true if shadow is required.
    /// </param>
    protected internal void resetShadow(
      bool _shadow
    )
    {
      // Passing -1 keeps the previous shadow value and delta when grid columns exist.
      resetShadow( _shadow, -1 ) ;
    }

    /// <summary>
    ///  Set shadow parameters for given line.
    /// </summary>
    /// <param name="_shadow">
    ///  true if shadow is required.
    /// </param>
    /// <param name="_line">
    ///  line number.
    /// </param>
    protected internal void resetShadow(
      bool _shadow,
      int _line
    )
    {
      // With gridCol present, prevShadow is seeded from columns 0 and 1 of the given line, and a
      // line of -1 leaves it unchanged. Without gridCol, both values become the no-data value
      // whatever the line.
      if ( gridCol != null )
      {
        if ( _line != -1 )
        {
          prevShadow.value = gridCol[_line][0] ;
          prevShadow.delta = gridCol[_line][1] ;
        }
      }
      else
      {
        prevShadow.value = FNoDataValue ;
        prevShadow.delta = FNoDataValue ;
      }
      isShadow = _shadow ;

      // Shadowing is kept only when the viewer does a full paint. With no viewer, the requested
      // value stands.
      if ( Viewer != null)
        isShadow = isShadow && Viewer.FullPaint ;
    }

    /// <summary>
    ///  Get rotated point.
    /// </summary>
    /// <param name="_pt">
    ///  non-rotated point
    /// </param>
    /// <returns>
    ///  point, rotated to match image plane;
    /// </returns>
    protected internal DRAROVEL_Point basePointRot(
      DRAROVEL_Point _pt
    )
    {
      DRAROVEL_Point oPoint = new DRAROVEL_Point() ;

      // This shears around the upper-left corner (XMin, YMax). X moves by the point's distance
      // from the top times yRotDivSc, and Y by its distance from the left edge times xRotDivSc.
      // Both lines read the unchanged _pt. Example: with yRotDivSc 0.1, a point 10 units below
      // YMax moves 1 unit left.
      oPoint.X =  _pt.X + ( _pt.Y - FExtent.YMax ) * yRotDivSc ;
      oPoint.Y =  _pt.Y + ( _pt.X - FExtent.XMin ) * xRotDivSc ;

      return oPoint ;
    }

    /// <summary>
    ///  Get unrotated point.
    /// </summary>
    /// <param name="_pt">
    ///  rotated point
    /// </param>
    /// <returns>
    ///  point, not-rotated to match real world;
    /// </returns>
    protected internal DRAROVEL_Point basePointUnRot(
      DRAROVEL_Point _pt
    )
    {
      DRAROVEL_Point oPoint = new DRAROVEL_Point() ;

      // This is the exact inverse of basePointRot only when one_yRotDivScxRotDivSc holds 1 -
      // yRotDivSc * xRotDivSc. Both terms use the input point, so X and Y are solved together, not
      // one after the other. A zero divisor gives infinite coordinates, not an exception.
      oPoint.X =  (_pt.X - FExtent.XMin - ( _pt.Y - FExtent.YMax ) * yRotDivSc)
                  / one_yRotDivScxRotDivSc + FExtent.XMin;
      oPoint.Y =  (_pt.Y - FExtent.YMax - ( _pt.X - FExtent.XMin ) * xRotDivSc)
                  / one_yRotDivScxRotDivSc + FExtent.YMax;

      return oPoint ;
    }

    /// <summary>
    ///  Get rotated extent.
    /// </summary>
    /// <param name="_ext">
    ///  non-rotated extent
    /// </param>
    /// <returns>
    ///  extent, rotated to match image plane;
    /// </returns>
    protected internal DRAROVEL_Extent baseRotatedExtent(
      DRAROVEL_Extent _ext
    )
    {
      double a, b, c, d ;
      DRAROVEL_Extent oExt ;
      DRAROVEL_Point ptLL  = basePointRot(GisDefs.GisPoint(_ext.XMin, _ext.YMin)) ;
      DRAROVEL_Point ptUL  = basePointRot(GisDefs.GisPoint(_ext.XMin, _ext.YMax)) ;
      DRAROVEL_Point ptUR  = basePointRot(GisDefs.GisPoint(_ext.XMax, _ext.YMax)) ;
      DRAROVEL_Point ptLR  = basePointRot(GisDefs.GisPoint(_ext.XMax, _ext.YMin)) ;

      // The sheared rectangle is a parallelogram, so the result is the bounding box of its four
      // corners and can be larger than the input. Example: a 10 by 10 extent with yRotDivSc 0.1
      // becomes 11 units wide.
      a          = ptLL.X ;
      b          = ptUL.X ;
      c          = Math.Min(a,b) ;
      d          = ptUR.X ;
      c          = Math.Min(c,d) ;
      d          = ptLR.X ;
      c          = Math.Min(c,d) ;
      oExt.XMin  = c ;

      a          = ptLL.Y ;
      b          = ptUL.Y ;
      c          = Math.Min(a,b) ;
      d          = ptUR.Y ;
      c          = Math.Min(c,d) ;
      d          = ptLR.Y ;
      c          = Math.Min(c,d) ;
      oExt.YMin  = c ;

      a          = ptLL.X ;
      b          = ptUL.X ;
      c          = Math.Max(a,b) ;
      d          = ptUR.X ;
      c          = Math.Max(c,d) ;
      d          = ptLR.X ;
      c          = Math.Max(c,d) ;
      oExt.XMax  = c ;

      a          = ptLL.Y ;
      b          = ptUL.Y ;
      c          = Math.Max(a,b) ;
      d          = ptUR.Y ;
      c          = Math.Max(c,d) ;
      d          = ptLR.Y ;
      c          = Math.Max(c,d) ;
      oExt.YMax  = c ;

      return oExt ;
    }

    /// <summary>
    ///  Get unrotated extent.
    /// </summary>
    /// <param name="_ext">
    ///  rotated extent
    /// </param>
    /// <returns>
    ///  extent, not-rotated to match real world;
    /// </returns>
    protected internal DRAROVEL_Extent baseUnrotatedExtent(
      DRAROVEL_Extent _ext
    )
    {
      double        a, b, c, d ;
      DRAROVEL_Extent   oExt ;
      DRAROVEL_Point    ptLL = basePointUnRot( GisDefs.GisPoint( _ext.XMin, _ext.YMin) ) ;
      DRAROVEL_Point    ptUL = basePointUnRot( GisDefs.GisPoint( _ext.XMin, _ext.YMax) ) ;
      DRAROVEL_Point    ptUR = basePointUnRot( GisDefs.GisPoint( _ext.XMax, _ext.YMax) ) ;
      DRAROVEL_Point    ptLR = basePointUnRot( GisDefs.GisPoint( _ext.XMax, _ext.YMin) ) ;

      // This is also a bounding box, so rotating and then unrotating an extent gives one at least
      // as large as the original. The two are equal only without rotation.
      a         = ptLL.X ;
      b         = ptUL.X ;
      c         = Math.Min( a, b ) ;
      d         = ptUR.X ;
      c         = Math.Min( c, d ) ;
      d         = ptLR.X ;
      c         = Math.Min( c, d ) ;
      oExt.XMin = c ;

      a         = ptLL.Y ;
      b         = ptUL.Y ;
      c         = Math.Min( a, b ) ;
      d         = ptUR.Y ;
      c         = Math.Min( c, d ) ;
      d         = ptLR.Y ;
      c         = Math.Min( c, d ) ;
      oExt.YMin = c;

      a         = ptLL.X ;
      b         = ptUL.X ;
      c         = Math.Max( a, b ) ;
      d         = ptUR.X ;
      c         = Math.Max( c, d ) ;
      d         = ptLR.X ;
      c         = Math.Max( c, d ) ;
      oExt.XMax = c;

      a         = ptLL.Y ;
      b         = ptUL.Y ;
      c         = Math.Max( a, b ) ;
      d         = ptUR.Y ;
      c         = Math.Max( c, d ) ;
      d         = ptLR.Y ;
      c         = Math.Max( c, d ) ;
      oExt.YMax = c ;

      return oExt ;
    }

    /// <summary>
    /// Return layer parameters. Should be overriden in relevant classes.
    /// </summary>
    /// <returns>
    /// layer parameters
    /// </returns>
    protected internal virtual DRAROVEL_ParamsSectionPixel getParams(
    )
    {
      // as yields null when Params is not a DRAROVEL_ParamsSectionPixel.
      return base.Params as DRAROVEL_ParamsSectionPixel;
    }

    /// <summary>
    /// Assign layer parameters. Should be overriden in relevant classes.
    /// </summary>
    /// <param name="_value">
    /// layer parameters
    /// </param>
    protected internal virtual void setParams(
      DRAROVEL_ParamsSectionPixel _value
    )
    {
      base.Params = _value;
    }

    /// <summary>
    ///  Set width of the image.
    /// </summary>
    /// <param name="_width">
    ///  width
    /// </param>
    protected internal void setBitWidth( int _width )
    {
      int i, j, cellw, cellh;

      // Negative sizes are ignored and leave the image unchanged.
      if (_width >= 0)
      {
        // The grid is reallocated from the current FBitHeight, discarding earlier data, and every
        // cell is filled with 32768f. Setting width and height allocates twice, and either order
        // ends with a full grid.
        FBitWidth = _width;
        if (FIsGridImage)
        {
          GridData = new float[FBitHeight][];
          for ( i = 0; i < FBitHeight; i++ )
            GridData[i] = new float[FBitWidth];

          if ( (FBitHeight > 0) && ( FBitWidth > 0) )
          {
            for (i = 0, cellh = FBitHeight - 1; i <= cellh; i++)
              for (j = 0, cellw = FBitWidth - 1; j <= cellw; j++)
                GridData[i][j] = 32768f;
          }
        }
        else
        {
          // In bitmap mode the bitmap is created on first use and forced to 24 bits after every
          // resize.
          if (LayerBitmap == null)
          LayerBitmap = new TBitmap() ;
          LayerBitmap.Width = _width;
          LayerBitmap.PixelFormat = TPixelFormat.pf24bit;
        }
      }
    }

    /// <summary>
    ///  Set height of the image.
    /// </summary>
    /// <param name="_height">
    ///  height
    /// </param>
    protected internal void setBitHeight( int _height )
    {
      int i, j, celw, celh;

      if (_height >= 0)
      {
        FBitHeight = _height;
        if (FIsGridImage)
        {
          GridData = new float[FBitHeight][];
          for ( i = 0; i < FBitHeight; i++ )
            GridData[i] = new float[FBitWidth];
          if ( (FBitHeight > 0) && ( FBitWidth > 0) )
          {
            for (i = 0, celh = FBitHeight - 1; i <= celh; i++)
              for (j = 0, celw = FBitWidth - 1; j <= celw; j++)
                GridData[i][j] = 32768f;
          }
        }
        else
        {
          if (LayerBitmap == null)
          LayerBitmap = new TBitmap() ;
          LayerBitmap.Height = _height;
          LayerBitmap.PixelFormat = TPixelFormat.pf24bit;
        }
      }
    }

    /// <summary>
    ///  Set grid mode. Reload an image if necessary.
    /// </summary>
    /// <param name="_isgrid">
    ///  true if image in memory is a grid
    /// </param>
    protected internal virtual void setGridImage(bool _isgrid)
    {
      // This also runs when only the grid band differs from Params, even though the mode is
      // unchanged.
      if (FIsGridImage != _isgrid ||
          Params.Pixel.GridBand != FGridBand)
      {
        FIsGridImage = _isgrid ;

        if (FIsGridImage)
        {
          // A band index above the band count falls back to band 1.
          if (FGridBand > FBandsCount)
            FGridBand = 1;

          Params.Pixel.GridBand = FGridBand;
        }
        else
          Params.Pixel.GridBand = 0;
        // Params is updated before setupParams runs, so setupParams sees the new grid band.
        setupParams();
      }
    }

    /// <summary>
    ///  Set current image page.
    /// </summary>
    /// <param name="_page">
    ///  page number
    /// </param>
    protected internal virtual void setPage(
      int _page
    )
    {}

    /// <summary>
    ///  Set extent of the image in current coordinates.
    /// </summary>
    /// <param name="_value">
    ///  Extent of the layers.
    /// </param>
    protected internal override void setExtent(DRAROVEL_Extent _value)
    {
      base.setExtent(_value);
      // Scale is updated only when both dimensions are nonzero, and otherwise keeps its previous
      // value. scaleY is negative because rows run downward. Example: Y from 0 to 600 over 300
      // rows gives -2.
      if (FBitWidth !=0 && FBitHeight != 0)
      {
        scaleX = (Extent.XMax - Extent.XMin)/ FBitWidth;
        scaleY = -(Extent.YMax - Extent.YMin)/ FBitHeight;
      }
    }

    /// <summary>
    ///  Read little endian double from stream.
    /// </summary>
    /// <returns>
    ///  result
    /// </returns>
    protected internal double readDoubleLE(

    )
    {
      double result = 0;

      // The bytes are copied unchanged into the double, so this matches little-endian data on a
      // little-endian host.
      fileStream.Read( ref result, 8);
      return result;
    }

    /// <summary>
    ///  Read big endian double from stream.
    /// </summary>
    /// <returns>
    ///  result
    /// </returns>
    protected internal double readDoubleBE(

    )
    {
      int i;
      byte c;
      byte[] buf = new byte[ 8 ];

      fileStream.Read( ref buf, 8);
      // Four swaps reverse all 8 bytes: 0 with 7, 1 with 6, 2 with 5, and 3 with 4.
      for (i = 0; i <= 3; i++)
      {
        c = buf[i];
        buf[i] = buf[7 - i];
        buf[7 - i] = c;
      }
      return BitConverter.ToDouble(buf, 0);
    }

    /// <summary>
    ///  Enlarge one line of data.
    /// </summary>
    /// <param name="_srcbuffer">
    ///  source array
    /// </param>
    /// <param name="_srcoffset">
    ///  source offset
    /// </param>
    /// <param name="_dstbuffer">
    ///  destination array
    /// </param>
    /// <param name="_dstoffset">
    ///  destination offset
    /// </param>
    /// <param name="_swidth">
    ///  source width
    /// </param>
    /// <param name="_dwidth">
    ///  destination width
    /// </param>
    /// <param name="_initialval">
    ///  initial offset value
    /// </param>
    protected internal void zoom24bLineExt(
       byte[]           _srcbuffer,
       int              _srcoffset,
       byte[]           _dstbuffer,
       int              _dstoffset,
       double           _swidth,
       double           _dwidth,
       double           _initialval
    )
    {
      double val;
      int bfi, i, j, bfoff ;
      double factor ;
      bool r,g,b ;
      byte red, green, blue ;

      // val is a fractional countdown, and each source pixel yields factor = _dwidth / _swidth
      // destination pixels on average. Example: 4 source pixels into 10 gives factor 2.5, so
      // pixels repeat two or three times. With _initialval 1.0, the first output is source pixel
      // 0.
      val = _initialval;
      factor = _dwidth / _swidth ;
      bfi = 0;
      i = 0;

      // For grids, all three channels are written unless GridBand is -1. Otherwise each RGB band
      // set to -1 writes 0 into that channel.
      if (FIsGridImage)
      {
         if (Params.Pixel.GridBand == -1)
         {
           r = false;
           g = false;
           b = false;
         }
         else
         {
           r = true;
           g = true;
           b = true;
         }
      }
      else
      {
        if (Params.Pixel.BlueBand == -1)
          b =  false;
        else
          b = true;
        if (Params.Pixel.GreenBand == -1)
          g = false;
        else
          g = true;
        if (Params.Pixel.RedBand == -1)
          r = false;
        else
          r = true;
      }

      // For 1-bit data, each channel is ANDed over every source pixel consumed since the last
      // output, then reset to 255. A destination pixel is therefore white only if all of its
      // covered source pixels are, and a black pixel is not dropped when shrinking.
      if (realBitCount == 1)
      {
        red = 255;
        green = 255;
        blue = 255;

        while ( i < _dwidth )
        {
          // Source and destination use 3 bytes per pixel, and the destination is written blue,
          // green, red. bandsIdxReMapArray[0..2] pick the byte within the source pixel for each of
          // them.
          j = _srcoffset + 3 * bfi;
          if (b == false)
            blue = 0;
          else
            blue = (byte) (blue & _srcbuffer[j + bandsIdxReMapArray[0]] );
          if (g == false)
           green = 0;
          else
            green = (byte)(green & _srcbuffer[j + bandsIdxReMapArray[1]]);
          if (r == false)
            red = 0;
          else
            red = (byte)(red & _srcbuffer[j + bandsIdxReMapArray[2]]);
          if (val >= 1.0)
          {
            bfoff = _dstoffset + 3 * i;
            _dstbuffer[bfoff] = blue;
            _dstbuffer[bfoff + 1] = green;
            _dstbuffer[bfoff + 2] = red;
            red = 255;
            green = 255;
            blue = 255;
            val--;
            i++;
          }
          // When factor is below 1, several loop turns advance bfi with no output, so source
          // pixels are skipped. bfi is clamped to baseCellWidth - 1, so running past the line end
          // repeats the last pixel.
          if (val < 1.0)
          {
            val +=  factor ;
            bfi++;
            if (bfi >= baseCellWidth)
              bfi =  baseCellWidth - 1 ;
          }
        }
      }
      else
      {
        while ( i < _dwidth )
        {
          if (val >= 1.0)
          {
            j = _srcoffset + 3 * bfi;
            bfoff = _dstoffset + 3 * i;

            if (b == false)
              _dstbuffer[bfoff] = 0;
            else
              _dstbuffer[bfoff] = _srcbuffer[ j + bandsIdxReMapArray[0] ] ;

            if (g == false)
              _dstbuffer[bfoff + 1] = 0;
            else
              _dstbuffer[bfoff + 1] = _srcbuffer[ j + bandsIdxReMapArray[1] ] ;

            if (r == false)
              _dstbuffer[bfoff + 2] = 0;
            else
              _dstbuffer[bfoff + 2] = _srcbuffer[ j + bandsIdxReMapArray[2] ] ;

            val--;
            i++;
          }
          if (val < 1.0)
          {
            val +=  factor ;
            bfi++;
            if (bfi >= baseCellWidth)
              bfi =  baseCellWidth - 1 ;
          }
        }
      }
    }

    /// <summary>
    ///  Enlarge grid line of data.
    /// </summary>
    /// <param name="_srcbuffer">
    ///  source array
    /// </param>
    /// <param name="_srcidx">
    ///  source index
    /// </param>
    /// <param name="_srcwidth">
    ///  source array width
    /// </param>
    /// <param name="_dstbuffer">
    ///  destination array
    /// </param>
    /// <param name="_dstidx">
    ///  destination index
    /// </param>
    /// <param name="_dstwidth">
    ///  destination array width
    /// </param>
    /// <param name="_scale">
    ///  source width
    /// </param>
    /// <param name="_initialval">
    ///  initial offset value
    /// </param>
    protected internal void zoomGridLine(
       float[] _srcbuffer,
       int _srcidx,
       int _srcwidth,
       float[] _dstbuffer,
       int _dstidx,
       int _dstwidth,
       double _scale,
       double _initialval
    )
    {
        App.Matrices.MatrixData data = new App.Matrices.MatrixData();
        double val;
        int i;
        int bfidx;
        double si;

        data.Weights = _srcbuffer;
        data.Values = new float[5];
        bfidx = _dstidx + _dstwidth - 1;
        if (bfidx >= (_dstbuffer != null ? _dstbuffer.Length : 0))
          bfidx = (_dstbuffer != null ? _dstbuffer.Length : 0) - _dstidx - 1;

        // data.Capacity is the last source index the replication branch may read, and data.Rows is
        // capped to it.
        data.Capacity = _srcidx + _srcwidth - 1;
        if (data.Capacity >= (data.Weights != null ? data.Weights.Length : 0))
          data.Capacity = (data.Weights != null ? data.Weights.Length : 0) - _srcidx - 1;

        si = _scale;
        // With _scale at or above 1, values are replicated, not interpolated. Each source value
        // repeats while val counts down from _scale. Example: _scale 3 and _initialval 3 write
        // source 0 three times, then source 1 three times.
        if (si >= 1.0)
        {
          val = _initialval;
          data.Rows = 0;
          for ( i = _dstidx; i <= bfidx; i++ )
          {
            if (data.Rows > data.Capacity)
              data.Rows = data.Capacity;
            _dstbuffer[i] = data.Weights[data.Rows];

            val--;
            if ( val <= 0.0 )
            {
              val +=  si ;
              data.Rows++;
            }
          }
        }
        else
        {
          // Below 1, data.Scale is the source position relative to _dstidx, and Rows and Columns
          // sit one below and one above its truncated value. Example: si 0.5, i 3, _dstidx 0 give
          // Scale 6, Rows 5, Columns 7. data.Weights carries the source samples here.
          for ( i = _dstidx; i <= bfidx; i++ )
          {
            data.Scale = ( i / si) - (_dstidx / si) ;
            data.Rows = (int)(Borland.Delphi.Units.System.TruncToInt64(data.Scale) - 1) ;
            data.Columns = (int)(Borland.Delphi.Units.System.TruncToInt64(data.Scale) + 1);
            ComputeWeights(ref data);
            _dstbuffer[i] = InterpolateValue(this, ref data);
          }
        }
    }

    /// <summary>
    ///  "Enlarge" one line of alpha data.
    /// </summary>
    /// <param name="_srcbuffer">
    ///  source array
    /// </param>
    /// <param name="_srcoffset">
    ///  source offset
    /// </param>
    /// <param name="_dstbuffer">
    ///  destination array
    /// </param>
    /// <param name="_dstoffset">
    ///  destination offset
    /// </param>
    /// <param name="_swidth">
    ///  source width
    /// </param>
    /// <param name="_dwidth">
    ///  destination width
    /// </param>
    /// <param name="_initialval">
    ///  initial offset value
    /// </param>
    protected internal void zoomAlphaLine(
       byte[]           _srcbuffer,
       int              _srcoffset,
       byte[]           _dstbuffer,
       int              _dstoffset,
       double           _swidth,
       double           _dwidth,
       double           _initialval
    )
    {
      double val;
      int bfi, i;

      val = _initialval;
      // This uses the same stepping as zoom24bLineExt at one byte per pixel, so alpha stays
      // aligned with colour when both get the same widths and initial value.
      double factor =  _dwidth / _swidth;
      bfi = 0;
      i = 0;
      while ( i < _dwidth )
      {
        if (val >= 1.0)
        {
          _dstbuffer[_dstoffset + i] = _srcbuffer[_srcoffset + bfi];

          val--;
          i++;
        }
        if (val < 1.0)
        {
          val +=  factor;
          bfi++;
          if (bfi >= baseCellWidth)
            bfi = baseCellWidth - 1;
        }
      }
    }

    /// <summary>
    ///  Cut derived scanlines into destination array with zoom 24 bits
    /// </summary>
    /// <param name="_pbitmap">
    ///  destination bitmap array
    /// </param>
    /// <param name="_srcrect">
    ///  source rectangle rectangle
    /// </param>
    /// <param name="_dstheight">
    ///  destination bitmap height
    /// </param>
    /// <param name="_dstwidth">
    ///  destination bitmap width
    /// </param>
    protected internal void cutBitmapExt(
      ref byte[] _pbitmap,
      TRect _srcrect,
      int _dstheight,
      int _dstwidth
    )
    {
      double i;
      int bufoffset, srcoffset ;
      byte[] srcele;
      byte[] alphaline;
      int dstcount ;
      int sourcewidth, width, stridebits, stride, bitmapoffset, pbitmapoffset ;
      double val, factor ;

      sourcewidth = _srcrect.Right - _srcrect.Left + 1;
      // factor is the number of destination rows per source row, and the absolute height is used
      // when Bottom is above Top. Example: 100 source rows drawn into 250 give 2.5.
      if ((_srcrect.Bottom - _srcrect.Top) < 0)
        factor = 1.0 * _dstheight / (Math.Abs(_srcrect.Bottom - _srcrect.Top) + 1);
      else
        factor = 1.0*_dstheight/(_srcrect.Bottom - _srcrect.Top + 1 );
      val = 1.0;
      srcoffset = _srcrect.Left * 3;
      width = sourcewidth * 3 ;
      stridebits = 3 * _dstwidth ;
      // The destination stride is rounded up to a multiple of 4 bytes. Example: 5 pixels need 15
      // bytes, so the stride is 16.
      stride = (stridebits + 3) / 4 << 2;
      // Writing starts at the last row and moves up one stride per output row, so the first source
      // row lands at the bottom of the buffer. The alpha offset steps the same way, but it is
      // tightly packed at one byte per pixel with no padding.
      pbitmapoffset = stride * ( _dstheight - 1 );
      bitmapoffset = _dstwidth * ( _dstheight - 1 );
      i = 1.0;
      dstcount = 0;

      // The byte count read is clipped so the row read stops at baseCellWidth. Example:
      // baseCellWidth 100, Left 90 and 20 pixels give 270 + 60 bytes, so 110 pixels are cut to 30
      // bytes.
      if ((srcoffset + width) / 3 > baseCellWidth )
        width = 3 * baseCellWidth - srcoffset;

      // If Left is at or past baseCellWidth, width is not positive and the destination is left
      // untouched.
      if (width > 0)
      {
        srcele = new byte[ width ];
        alphaline = null;
        if (isPartialTransparent)
          alphaline = new byte[ width / 3 ];
        bufoffset = _srcrect.Top;
        while (dstcount < _dstheight)
        {
          if (i >= 1.0)
          {
            // Rows past the image bottom repeat the last row instead of reading beyond it.
            if (bufoffset > (baseCellHeight - 1))
              bufoffset = baseCellHeight - 1;

            // Shadow state is reseeded from the current source row before that row is read and
            // drawn.
            resetShadow(Params.Pixel.GridShadow, bufoffset);

              //read 24 line
            T_GetLineFunc gl = getLineFunc;
            gl(ref srcele, 0, bufoffset, srcoffset, width);

            if (isPartialTransparent)
            {
              // Alpha is addressed in pixels, so the byte offset and width are divided by 3.
              getAlphaLine(ref alphaline, 0, bufoffset, srcoffset / 3, width / 3);
              zoomAlphaLine(alphaline, 0, alphaBuffer, bitmapoffset, sourcewidth, _dstwidth, val);
            }

            // Per-line conversions run on the source bytes before zooming. Gray scale, correction
            // and RGB zone mapping run afterwards on the zoomed destination row.
            if (!FIsGridImage)
            {
              if (LayerBitmap == null && realBitCount == 24)
                makeLineSafe(srcele, 0, width);
            }
            else if ((!FIsNativeGridImage) && (!is48BitsPerPixel))
              makeLineGrid(srcele, 0, width);

            zoom24bLineExt(srcele, 0, _pbitmap, pbitmapoffset, sourcewidth,
              _dstwidth, val);
            // Gray scale takes precedence over the final correction table, and RGB map zones are
            // applied after either of them.
            if (Params.Pixel.GrayScale)
              full2Gray (ref _pbitmap, pbitmapoffset, stridebits);
            else if (FinalTableNeeded)
              fullCorrection(_pbitmap, pbitmapoffset, stridebits);
            if (HasFullRGBMapZones)
              fullRGBCorrection(_pbitmap, pbitmapoffset, stridebits);

            pbitmapoffset = pbitmapoffset - stride;
            if (isPartialTransparent)
              bitmapoffset -= (_dstwidth);
            i--;
            dstcount++;
          }
          if (i < 1.0)
          {
            i += factor;
            bufoffset++;
          }
        }
      }
    }

    /// <summary>
    ///  Set Bitmap palette (BitmapInfo.Colors)
    /// </summary>
    protected internal void setBitmapPalette(

    )
    {
      int mount, i;
      byte gradient;

      mount = 0;
      // This builds an even gray ramp using the integer step 255 / (colorsNo - 1). Example: 16
      // colours step by 17, ending at 255. Two colours give 0 and 255.
      gradient = ( byte )( 255 / ( colorsNo - 1 ) );
      for ( i = 0 ; i <= colorsNo - 1 ; i++ )
      {
         bitmapInfo.bmiColors[i] = NativeMethods.MakeRgbQuad((byte)mount, (byte)mount, (byte)mount);
         mount += gradient;
      }

      // ChannelCount is 1 only for two-colour palettes and 2 for any other count.
      if (colorsNo == 2)
        ChannelCount  = 1;
      else
        ChannelCount  = 2;
    }

    /// <summary>
    ///  Add black pixels to image to get good result to grid image. Bitmap
    ///  with transparency should use this function if they are not HDTM.
    /// </summary>
    protected internal void makeBitmapPaletteSafe (
    )
    {
      int i;
      byte r, g, b;

      for (i = 0; i <= colorsNo - 1; i++)
      {
        // Red, green and blue are taken from bits 16 to 23, 8 to 15 and 0 to 7 of the packed
        // entry.
        r = (byte)( bitmapInfo.bmiColors[i] >> 16) ;
        g = (byte)((ushort)( bitmapInfo.bmiColors[i]) >> 8) ;
        b = (byte)(ushort)( bitmapInfo.bmiColors[i]) ;
        // Only entries with all three channels zero are rewritten, and other colours are left as
        // they are.
        if (r == 0 && g == 0 && b == 0)
        {
          bitmapInfo.bmiColors[i] = NativeMethods.MakeRgbQuad(b, g, 1);
          bitmapInfo.bmiColors[i] = NativeMethods.MakeRgbQuad(b, 1, r);
          bitmapInfo.bmiColors[i] = NativeMethods.MakeRgbQuad(1, g, r);
        }
      }
    }
    #endregion
  }

}
