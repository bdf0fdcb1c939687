/*
 * Builds the lookup tables that recolor raster pixels and uses them to transform pixels, palettes
 * and transparency. prepFinalCorTable fills CorrectionTable, which inversion sets up and color
 * adjustment and map zones then refine, and also builds the gray tables; prepFullRGBMapTbl fills
 * FullRgbMapTable and its per-channel flags. full2Gray, fullCorrection and fullRGBCorrection apply
 * these tables in place to BGR byte triples, and the palette methods apply them to
 * bitmapInfo.bmiColors for indexed images. prepTransparent passes transparent colors through the
 * same tables, so those tables must be ready first for its per-channel flags to match transformed
 * pixels, which get24bAndMask then tests row by row. calcRowsNr picks the strip count, and the
 * extent and rect methods map a strip index to source and screen areas.
 */
using Borland.Vcl;

namespace LorlaRel.NDK {

  public partial class DRAROVEL_LayerPixel : DRAROVEL_LayerAbstract {

    // rows number must not exceed 1MB per table
    private const long MAX_CHUNK_BUF_SIZE = 1024000 ;

    /// <summary>
    /// Chooses rowsNr, the number of horizontal strips drawn separately: a base count from the view
    /// mode, forced to 1 for reprojection, rotation or short areas, then doubled while one strip's
    /// buffer would exceed MAX_CHUNK_BUF_SIZE. The size limit is only checked when more than one
    /// strip was already chosen, so a single-strip area is never split for size.
    /// </summary>
    protected internal void calcRowsNr() {
      TRect wrect ;
      long  height ;
      long  width ;
      long  s ;

      if ( isProgressiveView ) {
        if ( Viewer.InScreenContext )
          rowsNr = 1 ;
        else
          rowsNr = 16 ;
      }
      else
      if ( isPartialTransparent )
        rowsNr = 1 ; // enforce Full Buffer if Partial Transparency option set
      else
        rowsNr = 8 ;

      // Both EPSG codes must be positive before they are compared, so an undefined code on either
      // side does not force single-strip drawing by itself.
      if ( ( ( CS.EPSG > 0 ) && ( Viewer.CS.EPSG > 0 ) &&
             ( CS.EPSG != Viewer.CS.EPSG )
           ) ||
           ( ( Viewer.RotationAngle != 0 ) || baseRotation
           )
         )
        // if data in a different CS or rotated then always 1 is used
        rowsNr = 1 ;

      // The shorter of the destination and source heights sets the strip limits, so a downsampled
      // view is judged by its smaller row count.
      if ( workDestRect.Bottom - workDestRect.Top < workSrcRect.Bottom - workSrcRect.Top )
        wrect = workDestRect ;
      else
        wrect = workSrcRect ;
      height = wrect.Bottom - wrect.Top + 1 ;
      // Each strip needs at least four rows: with rowsNr 8 the area must be 32 rows high, so a
      // height of 20 falls back to one strip.
      if ( height < 4 * rowsNr )
        rowsNr = 1 ;

      if ( rowsNr > 1 ) {
        // Bytes per row at three bytes per pixel, counting two pixels more than the rect width.
        width = ( wrect.Right - wrect.Left + 2 ) * 3 ;
        // Ceiling division gives rows per strip. Example: 1000 pixels wide gives 3006 bytes;
        // height 4000 with rowsNr 8 gives 500 rows, or 1,503,000 bytes, so rowsNr becomes 16,
        // giving 250 rows and 751,500 bytes, and the loop stops.
        s = width * ( ( height + rowsNr - 1 ) / rowsNr ) ;
        while ( s > MAX_CHUNK_BUF_SIZE ) {
          rowsNr = rowsNr << 1 ;
          // Doubling is capped at the height, so a strip never holds fewer than one row.
          if ( rowsNr >= height ) {
            rowsNr = (int)height ;
            break ;
          }
          s = width * ( ( height + rowsNr - 1 ) / rowsNr ) ;
        }
      }
    }

    /// <summary>
    /// Source rect of strip _r: the full width of workSrcRect and the rows of the strip's cell
    /// extent. The top is truncated. The bottom is Round(0.4999 + YMax) - 1, so YMax 10.3 gives 10
    /// and YMax 10.0 gives 9; each strip ends just before the next one starts.
    /// </summary>
    protected internal virtual TRect getImgViewRect( int _r ) {
      DRAROVEL_Extent wext ;
      TRect       result ;

      wext = getImgViewExtent( _r ) ;
      result = Borland.Vcl.Units.Types.Rect( workSrcRect.Left,
                      (int)Borland.Delphi.Units.System.TruncToInt64( wext.YMin ),
                      workSrcRect.Right,
                      (int)( (long)System.Math.Round( 0.4999 + wext.YMax ) - 1 )
                    ) ;
      // The result is also kept in partSrcRect as a side effect, so callers that read partSrcRect
      // see the last strip requested here.
      partSrcRect = result ;
      return result ;
    }

    /// <summary>
    /// Destination rect of strip _r. Extent Y is flipped into rows: the strip whose YMax equals
    /// ScreenExtent.YMax starts at workDestRect.Top, and smaller Y values land further down.
    /// </summary>
    protected internal TRect getScrViewRect( int _r ) {
      DRAROVEL_Extent wext ;

      wext = getScrViewExtent( _r ) ;
      return Borland.Vcl.Units.Types.Rect( workDestRect.Left,
                      (int)( workDestRect.Top + Borland.Delphi.Units.System.TruncToInt64( ScreenExtent.YMax ) - Borland.Delphi.Units.System.TruncToInt64( wext.YMax ) ),
                      workDestRect.Right,
                      (int)( workDestRect.Top + (long)System.Math.Round( 0.4999 + ScreenExtent.YMax ) - Borland.Delphi.Units.System.TruncToInt64( wext.YMin ) - 1 )
                    ) ;
    }

    /// <summary>
    /// Cuts CellExtent into rowsNr equal bands counted upward from YMin. Example: YMin 0, YMax 100,
    /// rowsNr 4 gives strip 1 as 25..50. rowsNr must be set first, since it is the divisor.
    /// </summary>
    protected internal DRAROVEL_Extent getImgViewExtent( int _r ) {
      double      l ;
      DRAROVEL_Extent result = new DRAROVEL_Extent() ;

      l = ( CellExtent.YMax - CellExtent.YMin ) / rowsNr ;
      result.XMax = CellExtent.XMax ;
      result.XMin = CellExtent.XMin ;
      result.YMin = CellExtent.YMin + _r * l ;
      result.YMax = result.YMin + l ;
      return result ;
    }

    /// <summary>
    /// Cuts ScreenExtent into equal bands counted downward from YMax, the opposite of
    /// getImgViewExtent. Example: YMin 0, YMax 600, rowsNr 4 gives strip 1 as 300..450.
    /// </summary>
    protected internal DRAROVEL_Extent getScrViewExtent( int _r ) {
      double      l ;
      DRAROVEL_Extent result = new DRAROVEL_Extent() ;

      l = ( ScreenExtent.YMax - ScreenExtent.YMin ) / rowsNr ;
      result.XMax = ScreenExtent.XMax ;
      result.YMax = ScreenExtent.YMax - _r * l ;
      result.YMin = result.YMax - l ;
      result.XMin = ScreenExtent.XMin ;
      return result ;
    }

    /// <summary>
    /// Writes a linear ramp into one channel of a 256-entry table. Entries X.Start..X.Stop get
    /// values that move from Y.Start toward Y.Stop by integer error accumulation. Colors other than
    /// red, green or blue leave the table unchanged.
    /// </summary>
    protected internal void setMapZone( ref tagRGBTRIPLE[] _pfrgbtrip,
                                        TColor             _color,
                                        DRAROVEL_MapZone       _zone
                                      ) {
      int          numer, denom, yval, xstep, ystep ;
      int          ptr, k, minx ;
      DRAROVEL_MapZone zone = new DRAROVEL_MapZone() ;

      // Only the low byte of each bound is used, so every index and value stays within 0..255.
      zone.X.Start    = _zone.X.Start & 255 ;
      zone.X.Stop     = _zone.X.Stop & 255 ;
      zone.Y.Start    = _zone.Y.Start & 255 ;
      zone.Y.Stop     = _zone.Y.Stop & 255 ;

      // Only X is swapped. Y is not, so after a swap the ramp still starts at Y.Start on the lower
      // index.
      if ( zone.X.Start > zone.X.Stop ) {
        xstep         = zone.X.Start ;
        zone.X.Start  = zone.X.Stop ;
        zone.X.Stop   = xstep ;
      }
      denom           = zone.X.Stop - zone.X.Start ;
      ystep           = zone.Y.Stop - zone.Y.Start ;
      // xstep is the sign of the value change per step and ystep its size; a flat zone (ystep 0)
      // writes Y.Start everywhere.
      if ( ystep > 0 )
        xstep         = 1 ;
      else
      if ( ystep < 0 ) {
        xstep         = -1 ;
        ystep         = -ystep ;
      }
      else
        xstep         = 0 ;

      yval            = zone.Y.Start ;
      numer           = 0 ;
      minx = zone.X.Start ;
      ptr  = zone.X.Start ;

      // Example: X 0..4, Y 0..8 gives denom 4 and ystep 8; each step adds 8 and subtracts 4 twice,
      // so the entries become 0, 2, 4, 6, 8.
      for ( k = minx ; k <= zone.X.Stop ; k++ ) {
        switch ( _color ) {
          case TColor.clRed   : _pfrgbtrip[ptr].rgbtRed = (byte)yval ;
            break ;
          case TColor.clGreen : _pfrgbtrip[ptr].rgbtGreen = (byte)yval ;
            break ;
          case TColor.clBlue  : _pfrgbtrip[ptr].rgbtBlue = (byte)yval ;
            break ;
        }
        ptr++ ;
        numer = numer + ystep ;
        // A one-entry zone (denom 0) never advances, so it just writes Y.Start.
        if ( denom > 0 )
          if ( numer >= denom ) {
            do {
              numer = numer - denom ;
              yval = yval + xstep ;
            } while ( numer >= denom ) ;
          }
      }
    }

    /// <summary>
    /// Parses a zone string into X and Y bounds. At least two colors are needed, otherwise it
    /// returns false and leaves _zone unchanged. Three colors give a flat Y and four give a Y
    /// range. With only two, Y keeps whatever the caller's zone already held, which in the loops
    /// below is the previous entry's Y.
    /// </summary>
    protected internal bool getMapZoneVal( string           _zonestr,
                                           ref DRAROVEL_MapZone _zone
                                         ) {
      int   cnt ;
      int[] prc = new int[ 4 ] ;
      bool  result ;

      result = false ;
      cnt = Units.GisLayerPixel.ParseColors( _zonestr, ref prc ) ;
      if ( cnt >= 2 ) {
        // A color whose low 24 bits are zero is replaced by 65793, the value prepTransparent later
        // tests for.
        if ( ( prc[0] & 16777215 ) == 0 )
          prc[0] = 65793 ;
        if ( ( prc[1] & 16777215 ) == 0 )
          prc[1] = 65793 ;
        _zone.X.Start = prc[0] ;
        _zone.X.Stop  = prc[1] ;
        result      = true ;
      }
      if ( cnt == 3 ) {
        _zone.Y.Start = prc[2] ;
        _zone.Y.Stop  = prc[2] ;
      }
      else
      if ( cnt == 4 ) {
        _zone.Y.Start = prc[2] ;
        _zone.Y.Stop  = prc[3] ;
      }
      return result ;
    }

    /// <summary>
    /// Rebuilds the per-channel transparency flags from three sources: the grid nodata color, the
    /// configured transparent zones, and internalTransparentColor. Each source only sets flags;
    /// none clears what another set.
    /// </summary>
    protected internal void prepTransparent() {
      int    a, b, c, e ;
      int[]  prc = new int[ 4 ] ;
      byte[] tstart, tstop ;
      TColor clr ;
      int    j, l, m, n, p ;
      int    ptr ;

      tstart = new byte[] { 0, 0, 0 } ;
      tstop  = new byte[] { 0, 0, 0 } ;
      // All flags are cleared first, so transparency from an earlier call does not carry over.
      for ( c = 0 ; c <= 255 ; c++ ) {
        redTransp[c] = false ;
        greenTransp[c] = false ;
        blueTransp[c] = false ;
      }

      if ( IsGridImage ) {
        clr = colorNoData ;
        clr = MapColorValue( Params, clr ) ;
        // The nodata color is first passed through MapColorValue; its low byte selects the red
        // flag, the middle byte green and the third byte blue.
        redTransp[ (byte)(int)clr ] = true ;
        greenTransp[ ( (int)clr & 65280 ) >> 8 ] = true ;
        blueTransp[ (byte)( (int)clr >> 16 ) ] = true ;
      }

      if ( Params.Pixel.TransparentZones.Count > 0 ) {
        for ( ptr = 0 ; ptr <= Params.Pixel.TransparentZones.Count - 1 ; ptr++ ) {
          Units.GisLayerPixel.ParseColors( Params.Pixel.TransparentZones[ptr], ref prc ) ;
          // If either end equals 65793 and the two ends differ, value 0 is marked transparent on
          // all three channels.
          if ( ( prc[0] == 65793 ) || ( prc[1] == 65793 ) ) {
            if ( prc[0] != prc[1] ) {
              redTransp[0] = true ;
              greenTransp[0] = true ;
              blueTransp[0] = true ;
            }
          }
          // Each end is split into bytes by position: byte 0 later drives the red flags, byte 1
          // green and byte 2 blue.
          tstart[0] = (byte)prc[0] ;
          tstart[1] = (byte)( ( prc[0] & 65280 ) >> 8 ) ;
          tstart[2] = (byte)( prc[0] >> 16 ) ;
          tstop[0] = (byte)prc[1] ;
          tstop[1] = (byte)( ( prc[1] & 65280 ) >> 8 ) ;
          tstop[2] = (byte)( prc[1] >> 16 ) ;

          // The ends go through the same gray or correction tables and full RGB map as the pixels,
          // so the flags match transformed pixel values rather than raw ones.
          if ( Params.Pixel.GrayScale ) {
            full2Gray( ref tstart, 0, 3 ) ;
            full2Gray( ref tstop, 0, 3 ) ;
          } else
          if ( FinalTableNeeded ) {
            fullCorrection( tstart, 0, 3 ) ;
            fullCorrection( tstop, 0, 3 ) ;
          }
          if ( HasFullRGBMapZones ) {
            fullRGBCorrection( tstart, 0, 3 ) ;
            fullRGBCorrection( tstop, 0, 3 ) ;
          }

          a = tstart[0] ;
          e = tstop[0] ;
          // Each channel's range is sorted and marked on its own. A pixel is later treated as
          // transparent when each channel falls in some marked range, even if the ranges come from
          // different zones.
          if ( a > e ) {
            b = a ;
            a = e ;
            e = b ;
          }
          j = a ;
          p = e ;
          b = j ;
          if ( p >= b ) {
            do {
              redTransp[b] = true ;
              b++ ;
            } while ( b != p + 1 ) ;
          }

          a = tstart[1] ;
          e = tstop[1] ;
          if ( a > e ) {
            b = a ;
            a = e ;
            e = b ;
          }
          l = a ;
          n = e ;
          b = l ;

          if ( n >= b ) {
            do {
              greenTransp[b] = true ;
              b++ ;
            } while ( b != n + 1 ) ;
          }

          a = tstart[2] ;
          e = tstop[2] ;
          if ( a > e ) {
            b = a ;
            a = e ;
            e = b ;
          }
          m = a ;
          n = e ;
          b = m ;

          if ( n >= b ) {
            do {
              blueTransp[b] = true ;
              b++ ;
            } while ( b != n + 1 ) ;
          }
        }
      }

      // rgbReserved 255 marks internalTransparentColor as set. Blue is packed into the low byte
      // and red into the high byte, so after splitting tstart[2] holds red and tstart[0] holds
      // blue.
      if ( internalTransparentColor.rgbReserved == 255 ) {
        ptr = internalTransparentColor.rgbBlue |
              ( internalTransparentColor.rgbGreen << 8 ) |
              ( internalTransparentColor.rgbRed << 16 ) ;

        tstart[0] = (byte)ptr ;
        tstart[1] = (byte)( ( ptr & 0xFF00 ) >> 8 ) ;
        tstart[2] = (byte)( ptr >> 16 ) ;

        if ( Params.Pixel.GrayScale )
          full2Gray( ref tstart, 0, 3 ) ;
        else
        if ( FinalTableNeeded )
          fullCorrection( tstart, 0, 3 ) ;

        if ( HasFullRGBMapZones )
          fullRGBCorrection( tstart, 0, 3 ) ;

        b = tstart[2] ;
        redTransp[b] = true ;

        b = tstart[1] ;
        greenTransp[b] = true ;

        b = tstart[0] ;
        blueTransp[b] = true ;
      }
    }

    /// <summary>
    /// Starts CorrectionTable as the identity, or as 255 - i on every channel when inversion is on.
    /// prepColorMapTbl builds on this table, so it must run first.
    /// </summary>
    protected internal void prepCorTbl() {
      int i ;

      if ( Params.Pixel.Inversion )
        for ( i = 0 ; i <= 255 ; i++ ) {
          CorrectionTable[i].rgbtBlue = (byte)( 255 - i ) ;
          CorrectionTable[i].rgbtGreen = (byte)( 255 - i ) ;
          CorrectionTable[i].rgbtRed = (byte)( 255 - i ) ;
        }
      else
        for ( i = 0 ; i <= 255 ; i++ ) {
          CorrectionTable[i].rgbtBlue = (byte)i ;
          CorrectionTable[i].rgbtGreen = (byte)i ;
          CorrectionTable[i].rgbtRed = (byte)i ;
        }
    }

    /// <summary>
    /// Builds ColorMapTable from the identity: AdjustPalette is given each channel's offset plus
    /// brightness, and contrast, and then each channel's map zones overwrite their ranges as ramps.
    /// </summary>
    protected internal void prepColorMapTbl() {
      int          i ;
      int          ptr ;
      DRAROVEL_MapZone zone = new DRAROVEL_MapZone() ;

      for ( i = 0 ; i <= 255 ; i++ ) {
        ColorMapTable[i].rgbtRed = (byte)i ;
        ColorMapTable[i].rgbtGreen = (byte)i ;
        ColorMapTable[i].rgbtBlue = (byte)i ;
      }

      AdjustPalette( ref ColorMapTable, Params.Pixel.Red + Params.Pixel.Brightness,
                                        Params.Pixel.Green + Params.Pixel.Brightness,
                                        Params.Pixel.Blue + Params.Pixel.Brightness,
                                        Params.Pixel.Contrast ) ;

      if ( Params.Pixel.RedMapZones.Count > 0 )
        for ( ptr = 0 ; ptr <= Params.Pixel.RedMapZones.Count - 1 ; ptr++ )
          if ( getMapZoneVal( Params.Pixel.RedMapZones[ptr], ref zone ) )
            setMapZone( ref ColorMapTable, TColor.clRed, zone ) ;

      if ( Params.Pixel.GreenMapZones.Count > 0 )
        for ( ptr = 0 ; ptr <= Params.Pixel.GreenMapZones.Count - 1 ; ptr++ )
          if ( getMapZoneVal( Params.Pixel.GreenMapZones[ptr], ref zone ) )
            setMapZone( ref ColorMapTable, TColor.clGreen, zone ) ;

      if ( Params.Pixel.BlueMapZones.Count > 0 )
        for ( ptr = 0 ; ptr <= Params.Pixel.BlueMapZones.Count - 1 ; ptr++ )
          if ( getMapZoneVal( Params.Pixel.BlueMapZones[ptr], ref zone ) )
            setMapZone( ref ColorMapTable, TColor.clBlue, zone ) ;

      // Composes the map onto CorrectionTable, so inversion is applied before the adjustment.
      // Example: with inversion on, entry 10 holds 245 and becomes ColorMapTable[245].
      for ( i = 0 ; i <= 255 ; i++ ) {
        CorrectionTable[i].rgbtRed = ColorMapTable[CorrectionTable[i].rgbtRed].rgbtRed ;
        CorrectionTable[i].rgbtGreen = ColorMapTable[CorrectionTable[i].rgbtGreen].rgbtGreen ;
        CorrectionTable[i].rgbtBlue = ColorMapTable[CorrectionTable[i].rgbtBlue].rgbtBlue ;
      }
    }

    /// <summary>
    /// Resets FullRgbMapTable to the identity, then reads each definition as a from color, a to
    /// color and a target color. For each channel, entries between the from and to bytes get the
    /// target's byte and their flag set to 1. Red is taken from bits 16-23 and blue from the low
    /// byte.
    /// </summary>
    protected internal void prepFullRGBMapTbl() {
      int                             i ;
      int                             ptr ;
      DelimitedValues.DelimitedReader mapdef ;
      object                          obj ;
      int                             onei, onej ;
      int                             onek,
                                      onel,
                                      onem ;
      int                             clr, k ;

      for ( i = 0 ; i <= 255 ; i++ ) {
        FullRgbMapTable[i].rgbtRed = (byte)i ;
        FullRgbMapTable[i].rgbtGreen = (byte)i ;
        FullRgbMapTable[i].rgbtBlue = (byte)i ;
      }

      if ( Params.Pixel.FullRGBMapZones.Count > 0 ) {
        for ( ptr = 0 ; ptr <= Params.Pixel.FullRGBMapZones.Count - 1 ; ptr++ ) {
          mapdef = new DelimitedValues.DelimitedReader(
                       Params.Pixel.FullRGBMapZones[ptr]
                   ) ;
          // Definitions with fewer than three values are skipped; the reader is freed on both
          // paths.
          if ( mapdef.Count < 3 ) {
            obj = mapdef ;
            Units.GisDefs.FreeObject( ref obj ) ;
          }
          else {
            onek = (int)mapdef.ReadFloat( 0 ) ;
            // 65793 in the from or to value is read as 0.
            if ( onek == 65793 ) onek = 0 ;
            onel = (int)mapdef.ReadFloat( 1 ) ;
            if ( onel == 65793 ) onel = 0 ;
            onem = (int)mapdef.ReadFloat( 2 ) ;

            onei = (int)( (uint)onek >> 16 ) ;
            onej = (int)( (uint)onel >> 16 ) ;
            clr  = (int)( (uint)onem >> 16 ) ;
            if ( onei > onej ) {
              k    = onei ;
              onei = onej ;
              onej = k ;
            }
            for ( k = onei ; k <= onej ; k++ ) {
              FullRgbMapTable[k].rgbtRed = (byte)clr ;
              FullRgbFlagTable[k].rgbtRed = 1 ;
            }

            onei = ( onek & 65280 ) >> 8 ;
            onej = ( onel & 65280 ) >> 8 ;
            clr  = ( onem & 65280 ) >> 8 ;
            if ( onei > onej ) {
              k    = onei ;
              onei = onej ;
              onej = k ;
            }
            for ( k = onei ; k <= onej ; k++ ) {
              FullRgbMapTable[k].rgbtGreen = (byte)clr ;
              FullRgbFlagTable[k].rgbtGreen = 1 ;
            }

            onei = ( onek & 255 ) ;
            onej = ( onel & 255 ) ;
            clr  = ( onem & 255 ) ;
            if ( onei > onej ) {
              k    = onei ;
              onei = onej ;
              onej = k ;
            }
            for ( k = onei ; k <= onej ; k++ ) {
              FullRgbMapTable[k].rgbtBlue = (byte)clr ;
              FullRgbFlagTable[k].rgbtBlue = 1 ;
            }

            obj = mapdef ;
            Units.GisDefs.FreeObject( ref obj ) ;
          }
        }
      }
    }

    /// <summary>
    /// Resets GrayMapTable to identity and applies each gray zone. The X range holds gray levels,
    /// and the Y start and stop colors are split into channel bytes (red from bits 16-23) to ramp
    /// each channel. clrtbl refers to the same array, so setMapZone writes straight into
    /// GrayMapTable.
    /// </summary>
    protected internal void prepGrayMapTbl() {
      int            i ;
      int            ptr ;
      tagRGBTRIPLE[] clrtbl ;
      DRAROVEL_MapZone   zone    = new DRAROVEL_MapZone() ;
      DRAROVEL_MapZone   mapzone = new DRAROVEL_MapZone() ;

      clrtbl = GrayMapTable ;

      for ( i = 0 ; i <= 255 ; i++ ) {
        GrayMapTable[i].rgbtRed = (byte)i ;
        GrayMapTable[i].rgbtGreen = (byte)i ;
        GrayMapTable[i].rgbtBlue = (byte)i ;
      }

      if ( Params.Pixel.GrayMapZones.Count > 0 ) {
        for ( ptr = 0 ; ptr <= Params.Pixel.GrayMapZones.Count - 1 ; ptr++ ) {
          if ( getMapZoneVal( Params.Pixel.GrayMapZones[ptr], ref zone ) ) {
            mapzone.X = zone.X ;
            mapzone.Y.Start = (byte)( (uint)zone.Y.Start >> 16 ) ;
            mapzone.Y.Stop = (byte)( (uint)zone.Y.Stop >> 16 ) ;
            setMapZone( ref clrtbl, TColor.clRed, mapzone ) ;

            mapzone.Y.Start = (byte)( (uint)zone.Y.Start >> 8 ) ;
            mapzone.Y.Stop = (byte)( (uint)zone.Y.Stop >> 8 ) ;
            setMapZone( ref clrtbl, TColor.clGreen, mapzone ) ;

            mapzone.Y.Start = (byte)zone.Y.Start ;
            mapzone.Y.Stop = (byte)zone.Y.Stop ;
            setMapZone( ref clrtbl, TColor.clBlue, mapzone ) ;
          }
        }
      }
    }

    /// <summary>
    /// Order matters: the base table comes first, histogram equalization runs only while IsBusy,
    /// then color adjustment is composed onto the result. Gray map zones are built only for gray
    /// output or a grayscale image.
    /// </summary>
    protected internal void prepFinalCorTable() {
      prepCorTbl() ;
      if ( Params.Pixel.Histogram && IsBusy )
        histEqPav() ;
      if ( HasColorAdjust )
        prepColorMapTbl() ;
      if ( Params.Pixel.GrayScale )
        prepFullGrayTable() ;
      if ( HasGrayMapZones ) {
        if ( Params.Pixel.GrayScale || isGrayScaleImage )
          prepGrayMapTbl() ;
      }
    }

    /// <summary>
    /// Converts _bytes / 3 BGR pixels in place to gray. Each channel goes through CorrectionTable,
    /// and the FirstPaletteCopy entries for the three channels are summed into one byte, so the
    /// byte cast wraps any sum above 255. The gray level is then mapped through GrayMapTable when
    /// gray zones exist; otherwise it is written to all three bytes. Leftover bytes past the last
    /// full triple are untouched.
    /// </summary>
    protected internal void full2Gray( ref byte[] _buffer,
                                       int        _offset,
                                       int        _bytes
                                     ) {
      int  i, k ;
      byte Y ;
      byte R, G, B ;

      k = 0 ;
      for ( i = 1 ; i <= _bytes / 3 ; i++ ) {
        R = CorrectionTable[_buffer[_offset + k + 2]].rgbtRed ;
        G = CorrectionTable[_buffer[_offset + k + 1]].rgbtGreen ;
        B = CorrectionTable[_buffer[_offset + k]].rgbtBlue ;

        Y = (byte)( FirstPaletteCopy[R].rgbRed + FirstPaletteCopy[G].rgbGreen + FirstPaletteCopy[B].rgbBlue ) ;
        // mask cannot have 0 value, becose 0 is reserved in layer property
        // as nodata transparency
        if ( Y == 0 )
          Y = 1 ;
        if ( HasGrayMapZones ) {
          _buffer[_offset + k + 2] = GrayMapTable[Y].rgbtRed ;
          _buffer[_offset + k + 1] = GrayMapTable[Y].rgbtGreen ;
          _buffer[_offset + k] = GrayMapTable[Y].rgbtBlue ;
        }
        else {
          _buffer[_offset + k] = Y ;
          _buffer[_offset + k + 1] = Y ;
          _buffer[_offset + k + 2] = Y ;
        }
        k += 3 ;
      }
    }

    /// <summary>
    /// Maps each BGR triple in place through CorrectionTable, byte 2 as red and byte 0 as blue; a
    /// trailing partial triple is ignored.
    /// </summary>
    protected internal void fullCorrection( byte[] _buffer,
                                            int    _offset,
                                            int    _bytes
                                          ) {
      int i ;

      for ( i = 0 ; i <= ( _bytes / 3 ) - 1 ; i++ ) {
        _buffer[_offset + i * 3 + 2] = CorrectionTable[_buffer[_offset + i * 3 + 2]].rgbtRed ;
        _buffer[_offset + i * 3 + 1] = CorrectionTable[_buffer[_offset + i * 3 + 1]].rgbtGreen ;
        _buffer[_offset + i * 3 + 0] = CorrectionTable[_buffer[_offset + i * 3 + 0]].rgbtBlue ;
      }
    }

    /// <summary>
    /// A pixel is replaced only when all three of its channel bytes are flagged. The flags may come
    /// from different definitions, so a pixel can match even if it lies in no single definition's
    /// box.
    /// </summary>
    protected internal void fullRGBCorrection( byte[] _buffer,
                                               int    _offset,
                                               int    _bytes
                                             ) {
      int i ;

      for ( i = 0 ; i <= ( _bytes / 3 ) - 1 ; i++ ) {
        if ( ( FullRgbFlagTable[_buffer[_offset + i * 3 + 2]].rgbtRed == 1 ) &&
             ( FullRgbFlagTable[_buffer[_offset + i * 3 + 1]].rgbtGreen == 1 ) &&
             ( FullRgbFlagTable[_buffer[_offset + i * 3 + 0]].rgbtBlue == 1 ) ) {

          _buffer[_offset + i * 3 + 2] = FullRgbMapTable[_buffer[_offset + i * 3 + 2]].rgbtRed ;
          _buffer[_offset + i * 3 + 1] = FullRgbMapTable[_buffer[_offset + i * 3 + 1]].rgbtGreen ;
          _buffer[_offset + i * 3 ] = FullRgbMapTable[_buffer[_offset + i * 3 ]].rgbtBlue ;
        }
      }
    }

    /// <summary>
    /// Turns each palette entry into gray using weights 0.35 red, 0.45 green and 0.2 blue,
    /// truncated. Example: (100, 200, 50) gives 35 + 90 + 10 = 135. The weights add to 1, so the
    /// result fits in a byte. Gray zones then remap the level through GrayMapTable.
    /// </summary>
    protected internal void colorPalette2Gray() {
      int  i, k, l, clr ;
      byte Y ;

      for ( i = 0 ; i <= colorsNo - 1 ; i++ ) {
        k = (byte)( bitmapInfo.bmiColors[i] >> 16 ) ;
        l = (byte)( ( bitmapInfo.bmiColors[i] & 65280 ) >> 8 ) ;
        clr = (byte)( bitmapInfo.bmiColors[i] & 255 ) ;
        Y = (byte)Borland.Delphi.Units.System.TruncToInt64( 0.35 * k + 0.45 * l + 0.2 * clr ) ;
        if ( HasGrayMapZones )
          bitmapInfo.bmiColors[i] = Interop.NativeMethods.MakeRgbQuad( GrayMapTable[Y].rgbtBlue,
                                                                      GrayMapTable[Y].rgbtGreen,
                                                                      GrayMapTable[Y].rgbtRed ) ;
        else
          bitmapInfo.bmiColors[i] = Interop.NativeMethods.MakeRgbQuad( Y, Y, Y ) ;
      }
    }

    /// <summary>
    /// Inverts every channel of the first colorsNo palette entries in place; MakeRgbQuad takes
    /// blue, green, red, as elsewhere in this class.
    /// </summary>
    protected internal void inversePalette() {
      int i, k, l, clr ;

      for ( i = 0 ; i <= colorsNo - 1 ; i++ ) {
        k = (byte)( bitmapInfo.bmiColors[i] >> 16 ) ;
        l = (byte)( ( bitmapInfo.bmiColors[i] & 65280 ) >> 8 ) ;
        clr = (byte)( bitmapInfo.bmiColors[i] & 255 ) ;
        bitmapInfo.bmiColors[i] = Interop.NativeMethods.MakeRgbQuad( (byte)( 255 - clr ),
                                                                    (byte)( 255 - l ),
                                                                    (byte)( 255 - k ) ) ;
      }
    }

    /// <summary>
    /// Runs only the channels that have map zones through ColorMapTable. tab refers to bmiColors,
    /// so entries change in place, and each pass sees the previous channel's result.
    /// </summary>
    protected internal void mapPalette() {
      int    i ;
      uint[] tab ;

      tab = bitmapInfo.bmiColors ;

      if ( HasRedMapZones )
        for ( i = 0 ; i <= colorsNo - 1 ; i++ ) {
          tab[i] = Interop.NativeMethods.MakeRgbQuad( (byte)tab[i],
                                                     (byte)( tab[i] >> 8 ),
                                                     ColorMapTable[(byte)( tab[i] >> 16 )].rgbtRed ) ;
        }

      if ( HasGreenMapZones )
        for ( i = 0 ; i <= colorsNo - 1 ; i++ ) {
          tab[i] = Interop.NativeMethods.MakeRgbQuad( (byte)tab[i],
                                                     ColorMapTable[(byte)( tab[i] >> 8 )].rgbtGreen,
                                                     (byte)( tab[i] >> 16 ) ) ;
        }

      if ( HasBlueMapZones )
        for ( i = 0 ; i <= colorsNo - 1 ; i++ ) {
          tab[i] = Interop.NativeMethods.MakeRgbQuad( ColorMapTable[(byte)tab[i]].rgbtBlue,
                                                     (byte)( tab[i] >> 8 ),
                                                     (byte)( tab[i] >> 16 ) ) ;
        }
    }

    /// <summary>
    /// Snapshots the current palette into FirstPaletteCopy with rgbReserved cleared; full2Gray
    /// reads this copy, so its lookups reflect the palette at the time of this call.
    /// </summary>
    protected internal void copyPalette() {
      int    i ;
      uint[] tabcol ;

      tabcol = bitmapInfo.bmiColors ;

      for ( i = 0 ; i <= colorsNo - 1 ; i++ ) {
        FirstPaletteCopy[i].rgbBlue = (byte)tabcol[i] ;
        FirstPaletteCopy[i].rgbGreen = (byte)( tabcol[i] >> 8 ) ;
        FirstPaletteCopy[i].rgbRed = (byte)( tabcol[i] >> 16 ) ;
        FirstPaletteCopy[i].rgbReserved = 0 ;
      }
    }

    /// <summary>
    /// Keeps a second snapshot of the palette in SecondPaletteCopy, in the same layout.
    /// </summary>
    protected internal void copy2ndPalette() {
      int    i ;
      uint[] tab ;

      tab = bitmapInfo.bmiColors ;

      for ( i = 0 ; i <= colorsNo - 1 ; i++ ) {
        SecondPaletteCopy[i].rgbBlue = (byte)tab[i] ;
        SecondPaletteCopy[i].rgbGreen = (byte)( tab[i] >> 8 ) ;
        SecondPaletteCopy[i].rgbRed = (byte)( tab[i] >> 16 ) ;
        SecondPaletteCopy[i].rgbReserved = 0 ;
      }
    }

    /// <summary>
    /// Builds a 24-bit mask with the same layout as the pixel buffer: 255 in all three bytes where
    /// every channel flag is set, otherwise 0. Row padding bytes are left untouched, and a
    /// non-positive biHeight processes no rows.
    /// </summary>
    protected internal void get24bAndMask( byte[] _pixelstart,
                                           byte[] _maskpixels
                                         ) {
      int    i, j, k, ofs, ptrmsk, lmsk ;
      byte[] buf, msk ;

      buf = _pixelstart ;
      msk = _maskpixels ;

      // Row stride rounded up to whole 4-byte words. Example: width 5 gives 18 / 4 = 4, times 4 =
      // 16 bytes for 15 bytes of pixels; width 4 gives exactly 12.
      lmsk = ( ( ( ( bitmapInfo.bmiHeader.biWidth + 1 ) * 3 ) / 4 ) << 2 ) ;

      ofs  = 0 ;
      for ( i = 1 ; i <= bitmapInfo.bmiHeader.biHeight ; i++ ) {
        for ( j = 0 ; j <= bitmapInfo.bmiHeader.biWidth - 1 ; j++ ) {
          k      = ofs + j * 3 ;
          ptrmsk = ofs + j * 3 ;
          if ( redTransp[buf[k + 2]] &&
               greenTransp[buf[k + 1]] &&
               blueTransp[buf[k]] ) {
            msk[ptrmsk + 2] = 255 ;
            msk[ptrmsk + 1] = 255 ;
            msk[ptrmsk] = 255 ;
          }
          else {
            msk[ptrmsk + 2] = 0 ;
            msk[ptrmsk + 1] = 0 ;
            msk[ptrmsk] = 0 ;
          }
        }
        ofs  = ofs + lmsk ;
      }
    }
  }
}
