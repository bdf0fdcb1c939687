/*
 * Loads a gridded value file entirely into memory as a float matrix and shows it as a 24-bit
 * colour-ramped pixel layer. setUp opens the file, testFormat checks a four-byte signature to
 * choose between two binary layouts and a text token layout, setHdrInfo reads size, extent, Z
 * range and no-data value, and prepareImage fills arGrid row by row. The text path keeps one
 * look-ahead token in fileToken, which setHdrInfo leaves on the first data value for prepareImage
 * to consume. Once setUp has released the stream, GetRawLine, GetGridValues and ContainsPoint
 * answer every request from arGrid, and the nested ClassInfo2 factory builds new instances.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;
using LorlaRel.NDK.Units;

namespace LorlaRel.NDK {
  /// <summary>
  ///   Grid Surfer layer.
  /// </summary>
  [Borland.Delphi.TUnitName( "LorlaRel.NDK.GisLayerGRD" )]
  public class DRAROVEL_LayerGRD : DRAROVEL_LayerPixel {
    /// <summary>
    /// Whole grid, indexed [row][column], allocated and filled by prepareImage. When
    /// reversedRowOrder is set, the last file row ends up at index 0.
    /// </summary>
    protected internal float[][] arGrid ;
    protected internal string fileName ;
    /// <summary>
    /// Open only while setUp runs; its finally block releases it, so the read methods below must
    /// not touch it afterwards.
    /// </summary>
    protected internal DRAROVEL_Stream fileStream ;
    /// <summary>
    /// Current look-ahead token for the text layout. An empty string means the end of input to
    /// every loop that reads tokens.
    /// </summary>
    protected internal string fileToken ;
    /// <summary>
    /// Sized to FBitWidth in setUp; convertLineToLE swaps its first FBitWidth entries.
    /// </summary>
    protected internal float[] lineBuffer ;
    /// <summary>
    /// Filled from the header's centre keywords. If either is seen, setHdrInfo builds the extent
    /// around the centre of the lower-left cell instead of its corner.
    /// </summary>
    protected internal double xllCenter ;
    protected internal double yllCenter ;
    protected internal double xllCorner ;
    protected internal double yllCorner ;
    protected internal bool bigEndian ;
    /// <summary>
    /// Set for both binary layouts and for the single-keyword text header. It makes prepareImage
    /// store rows bottom-up and setHdrInfo treat the extent edges as cell centres.
    /// </summary>
    protected internal bool reversedRowOrder ;
    /// <summary>
    /// Set by testFormat; with surferVersion (6 or 7) it picks the header offsets and the width of
    /// each stored value.
    /// </summary>
    protected internal bool isBinary ;
    protected internal int surferVersion ;
    /// <summary>
    /// File offset of the first grid value in the version 7 layout, recorded at the end of
    /// setHdrInfo.
    /// </summary>
    protected internal long dataPosition ;

    /// <summary>
    ///   Get next token.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
    internal string nextToken(  )
    {
      // Returns the token as well as storing it, so callers can parse the value directly, e.g.
      // StrToInt(nextToken()).
      fileToken = fileStream.ReadToken( ) ;
      return fileToken;
    }

    /// <summary>
    /// Reads the whole file during layer setup: format detection, header, full grid, Z range, then
    /// a 24-bit bitmap description. Every failure surfaces as one file-read EGIS_Exception carrying
    /// Path.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
    protected internal override void setUp(  )
    {
      // Zero extent used when the file is missing or its header cannot be parsed.
      DRAROVEL_Extent exnull = GisDefs.GisExtent( 0 , 0 , 0 , 0 ) ;
      string s ;
      object oPtr;
      try {
        // Busy notifications are sent only when the layer is attached to a viewer; BusyRelease in
        // the finally block pairs with this call.
        if ( Viewer != null )
          Viewer.BusyPrepare( this , Borland.Vcl.Units.SysUtils.Format( 
                              LorlaRel.NDK.Units.GisResource.GIS_RS_BUSY_READ ,
                              new object[] { Name }) ) ;
        try {

          // The extension is upper-cased so it can be compared against the three accepted
          // extensions whatever its case; a null extension becomes "".
          s = GisDefs.GetFileExt( Path ) ;
          if ( Borland.Delphi.Units.System.CompareStrings( s , null ) != 0 ) s = s.ToUpper( ) ;
          else                 s = "" ;

          
          // fileName is assigned only when the extension matches one of the three resource
          // strings; otherwise it keeps its earlier value.
          if ( Borland.Delphi.Units.System.CompareStrings(
                                     s ,
                                     Strings.ResourceStrings.ResolveString( 358682 ) ) == 0
             || Borland.Delphi.Units.System.CompareStrings(
                                     s , 
                                     Strings.ResourceStrings.ResolveString( 358694 ) ) == 0
             || Borland.Delphi.Units.System.CompareStrings(
                                     s , 
                                     Strings.ResourceStrings.ResolveString( 358706 ) ) == 0
           ) 
            fileName = Path ;

          // A missing file is not an error at this point: the layer just gets the empty extent.
          if ( GisDefs.SafeFileExists( fileName ) )
          {
            // Errors from testFormat or setHdrInfo are absorbed here by zeroing the scale and
            // extent; the stream stays open, so the size check and prepareImage still run.
            try {
              fileStream = new
                           DRAROVEL_BufferedFileStream( fileName , DRAROVEL_StreamMode.gisStreamRead ) ;
              testFormat(  ) ;
              setHdrInfo(  ) ;
            }
            catch ( System.Exception ) {
              // Zero scale and extent mark the layer as having no usable georeference after a
              // failed header read.
              scaleX = 0 ;
              scaleY = 0 ;
              FExtent = exnull ;
            }
          }
          else 
            Extent = exnull ;

          // every cell takes at least one byte of the file
          if ( ( fileStream != null ) &&
               ( ( long )System.Math.Max( FBitWidth, 0 ) *
                 System.Math.Max( FBitHeight, 0 ) > fileStream.Size ) )
            throw new EGIS_Exception( LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEREAD ,
                                      Path , 0 ) ;

          // Output is always 24-bit BGR with no palette, whatever the value range in the file.
          realBitCount = 24 ;
          colorsNo = 0 ;
          bitmapInfo.bmiHeader.biSize = ( uint )System.Runtime.InteropServices.Marshal.SizeOf(
                                       typeof( Borland.Vcl.tagBITMAPINFOHEADER ) ) ;
          bitmapInfo.bmiHeader.biWidth = 0 ;
          bitmapInfo.bmiHeader.biHeight = 0 ;
          bitmapInfo.bmiHeader.biPlanes = 1 ;
          bitmapInfo.bmiHeader.biBitCount = 24 ;
          bitmapInfo.bmiHeader.biCompression = 0 ;
          bitmapInfo.bmiHeader.biSizeImage = 0 ;
          bitmapInfo.bmiHeader.biXPelsPerMeter = 0 ;
          bitmapInfo.bmiHeader.biYPelsPerMeter = 0 ;
          bitmapInfo.bmiHeader.biClrUsed = 0 ;
          bitmapInfo.bmiHeader.biClrImportant = 0 ;
          intBitCount = 24 ;
          // Bytes per output row, rounded up to whole bytes; for width 10, (10*24+7)/8 = 30, which
          // matches intLineWidth = 10*3 = 30.
          realLineWidth = ( FBitWidth * realBitCount + 7 ) / 8 ;
          intLineWidth = FBitWidth * 3 ;
          // A negative width from a damaged header is clamped to an empty buffer.
          System.Array.Resize( ref lineBuffer, System.Math.Max( FBitWidth, 0 ) ) ;
          // The grid has to be read here, after setHdrInfo has set the dimensions and position and
          // before the finally block releases the stream.
          prepareImage(  ) ;
          // A Z range of exactly 0..0 counts as "not given". The bounds are seeded with opposite
          // extremes so that the first valid cell replaces both, and then every cell is scanned.
          if ( ( FMaxZ == 0 ) && ( FMinZ == 0 ) ) {
            FMaxZ = -3.4e38f ;
            FMinZ = 3.4e38f ;
            prepareMinMaxZ( -1 ) ;
          }
          // The base setup runs only after the grid and Z range exist, so it sees final values.
          base.setUp(  ) ;

          if ( GisDefs.SafeFileExists( Path ) )
            FAge = (DateTime)GisDefs.GisFileAge( Path );

          // The file-info text depends on the format: binary includes the version number, and text
          // has separate wordings for the single-keyword header and the keyword-per-line header.
          if ( isBinary ) {
            FFileInfo = Borland.Vcl.Units.SysUtils.Format(
                        Strings.ResourceStrings.ResolveString( 358718 ) ,
                        new object []
                        { 
                          surferVersion ,
                          FBitWidth ,
                          FBitHeight }) ;
          }
          else if ( reversedRowOrder ) {
            FFileInfo = Borland.Vcl.Units.SysUtils.Format( 
                        Strings.ResourceStrings.ResolveString( 358826 ) ,
                        new object [] {
                        FBitWidth ,
                        FBitHeight }) ;
          }
          else {
            FFileInfo =
               Borland.Vcl.Units.SysUtils.Format( 
                 Strings.ResourceStrings.ResolveString( 358940 ) ,
                 new object [] {
                 FBitWidth , 
                 FBitHeight }) ;
          }
        } 
        finally {
          // FreeObject works on an object reference, so the stream goes through oPtr and whatever
          // FreeObject leaves there is cast back into fileStream. This runs on success and on
          // failure.
          oPtr = fileStream; GisDefs.FreeObject(ref oPtr); fileStream = (DRAROVEL_Stream)oPtr;
          if ( Viewer != null )
            Viewer.BusyRelease( this ) ;
        } 
      }
      catch ( System.Exception ex ) {
        // Any inner exception, including the cell-count check, is replaced by a generic file-read
        // error for Path.
        throw new EGIS_Exception( LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEREAD ,
                                  Path , 0 ) ;
      }
    }

    /// <summary>
    ///   Read grid header and set layer extent.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
    protected internal void setHdrInfo(  )
    {
      // Cleared first so that, in the text layout, only the single-keyword header can switch row
      // order on.
      reversedRowOrder = false ;
      bool found = false ;
      DRAROVEL_Extent ext = default( DRAROVEL_Extent ) ;
      ushort cnt = 0 ;
      double val=0d;
      int cid=0, len=0, uid=0, flg=0;

      if ( isBinary ) {
        // Fixed no-data value for both binary layouts; version 7 replaces it below with the blank
        // value stored in the file.
        FNoDataValue = 1.70141e+38f ;
        if ( surferVersion == 6 ) { // Surfer v.6
          // Version 6 header after the four-byte signature: 16-bit width and height, four doubles
          // for X/Y bounds, two doubles for Z. That is 4+2+2+32+16 = 56 bytes, which is where
          // prepareImage starts reading data.
          fileStream.Position = 4;

          fileStream.Read( ref cnt, 2 );
          FBitWidth = cnt ;
          fileStream.Read( ref cnt, 2 );
          FBitHeight = cnt ;

          fileStream.Read( ref val, 8 );
          ext.XMin = val ;
          fileStream.Read( ref val, 8 );
          ext.XMax = val ;
          fileStream.Read( ref val, 8 );
          ext.YMin = val ;
          fileStream.Read( ref val, 8 );
          ext.YMax = val ;

          fileStream.Read( ref val, 8 );
          FMinZ = (Single)val ;
          
          fileStream.Read( ref val, 8 );
          FMaxZ = (Single)val ;

        }
        else if ( surferVersion == 7 ) { // Surfer v.7
          // Version 7 is a sequence of sections, each opened by a 4-byte id and a 4-byte length.
          // The first id, length and one more integer are read from offset 0.
          fileStream.Position = 0 ;
          
          fileStream.Read( ref cid, 4 );
          fileStream.Read( ref len, 4 );
          fileStream.Read( ref uid, 4 );

          // Sections whose id differs from the grid id are skipped by their length. The loop stops
          // just after the grid section's id and length, where its header fields start.
          if ( cid != 0x44495247 ) {
            do {
              fileStream.Read( ref cid, 4 );
              fileStream.Read( ref len, 4 );
              if ( cid != 0x44495247 )
                fileStream.Position = fileStream.Position + len;
            } while( cid != 0x44495247 ) ;
          }

          // This layout stores height before width, the reverse of version 6.
          fileStream.Read( ref flg, 4 );
          FBitHeight = flg ;
          fileStream.Read( ref flg, 4 );
          FBitWidth = flg ;

          // Bounds come from the origin and cell spacing: max = min + spacing*(n-1), which is the
          // centre of the last cell. E.g. XMin 100, spacing 10, width 5 gives XMax 140.
          fileStream.Read( ref val, 8 );
          ext.XMin = val ;
          fileStream.Read( ref val, 8 );
          ext.YMin = val ;
          fileStream.Read( ref val, 8 );
          ext.XMax = ext.XMin + val *( FBitWidth - 1 ) ;
          fileStream.Read( ref val, 8 );
          ext.YMax = ext.YMin + val *( FBitHeight - 1 ) ;

          fileStream.Read( ref val, 8 );
          FMinZ = (Single)val ;

          fileStream.Read( ref val, 8 );
          FMaxZ = (Single)val ;

          // rotation and blank
          fileStream.Read( ref val, 8 );
          // The first of these two doubles is read and discarded; the second, kept in val, is the
          // blank value used as no-data.
          fileStream.Read( ref val, 8 );

          FNoDataValue = ( float )val ;
          // The next section's id and length are consumed, so the position recorded next is the
          // first data value.
          fileStream.Read( ref cid, 4 );
          fileStream.Read( ref len, 4 );

          dataPosition = fileStream.Position ;
        }

        // The no-data value is published to the pixel parameters, and palette entry 0 is marked
        // transparent in all three channels.
        Params.Pixel.GridNoValue = FNoDataValue ;
        redTransp[0] = true ;
        greenTransp[0] = true ;
        blueTransp[0] = true ;
        // Cell size = span / count. scaleY is negative because row 0 is drawn at the top; e.g.
        // YMin 0, YMax 90, height 10 gives -9.
        scaleX = ( ext.XMax - ext.XMin ) / FBitWidth ;
        scaleY = ( ext.YMin - ext.YMax ) / FBitHeight ;
        // Both binary layouts store the bottom row first.
        reversedRowOrder = true ;
      }
      else {
        // Keywords are read until the token is empty or something that doesn't start with a
        // letter; each recognised keyword consumes its value token(s) right after it.
        do { // read headers
          nextToken(  ) ;
          if ( Borland.Delphi.Units.System.CompareStrings(
                                fileToken , ""
                               ) == 0 ) break ;

          // isToken compares fileToken case-insensitively, so keyword case in the file does not
          // matter.
          if ( isToken( this, Strings.ResourceStrings.ResolveString( 359026 ) ) )
            FBitWidth = Borland.Vcl.Units.SysUtils.StrToInt( nextToken(  ) ) ;

          else if ( isToken( this, Strings.ResourceStrings.ResolveString( 359040 ) ) )
            FBitHeight = Borland.Vcl.Units.SysUtils.StrToInt( nextToken(  ) ) ;

          else if ( isToken( this, Strings.ResourceStrings.ResolveString( 359054 ) ) ) 
            ext.XMin = GisDefs.DotStrToFloat( nextToken(  ) ) ;

          else if ( isToken( this, Strings.ResourceStrings.ResolveString( 359076 ) ) )
            ext.YMin = GisDefs.DotStrToFloat( nextToken(  ) ) ;

          else if ( isToken( this, Strings.ResourceStrings.ResolveString( 359098 ) ) ) 
          {
            // Centre coordinates set found, and that flag overrides any corner values when the
            // extent is built below.
            xllCenter = GisDefs.DotStrToFloat( nextToken(  ) ) ;
            found = true ;
          }
          else if ( isToken( this, Strings.ResourceStrings.ResolveString( 359120 ) ) )
          {
            yllCenter = GisDefs.DotStrToFloat( nextToken(  ) ) ;
            found = true ;
          }
          else if ( isToken( this, Strings.ResourceStrings.ResolveString( 359142 ) ) ) 
            scaleX = GisDefs.DotStrToFloat( nextToken(  ) ) ;
          
          else if ( isToken( this, Strings.ResourceStrings.ResolveString( 359162 ) ) ) 
            scaleX = GisDefs.DotStrToFloat(
                            nextToken(  ) ) ;

          else if ( isToken( this, Strings.ResourceStrings.ResolveString( 359174 ) ) )
            scaleY = GisDefs.DotStrToFloat( nextToken(  ) ) ;

          else if ( isToken( this, Strings.ResourceStrings.ResolveString( 359186 ) ) ){
            // A no-data keyword also marks palette entry 0 transparent, just as the binary path
            // does.
            FNoDataValue = (float)GisDefs.DotStrToFloat( nextToken(  ) ) ;
            Params.Pixel.GridNoValue = FNoDataValue ;
            redTransp[0] = true ;
            greenTransp[0] = true ;
            blueTransp[0] = true ;
          }
          else if ( isToken( this, Strings.ResourceStrings.ResolveString( 359214 ) ) ){
            // The value token after the byte-order keyword sets bigEndian only when it equals one
            // specific resource string; any other value clears it.
            nextToken(  ) ;
            if ( isToken( this, Strings.ResourceStrings.ResolveString( 359236 ) ) )
              bigEndian = true ;
            else         bigEndian = false ;
          }
          else if ( isToken( this, Strings.ResourceStrings.ResolveString( 359256 ) ) ) {
            // The single-keyword header is followed by eight values in fixed order: width, height,
            // X min, X max, Y min, Y max, Z min, Z max. It is then handled like the binary
            // layouts: rows bottom-up, fixed no-data value, scale from span / count.
            reversedRowOrder = true ;
            FBitWidth  = Borland.Vcl.Units.SysUtils.StrToInt(
                              nextToken(  ) ) ;
            FBitHeight = Borland.Vcl.Units.SysUtils.StrToInt(
                              nextToken(  ) ) ;
            ext.XMin = GisDefs.DotStrToFloat(
                              nextToken(  ) ) ;
            ext.XMax = GisDefs.DotStrToFloat(
                              nextToken(  ) ) ;
            ext.YMin = GisDefs.DotStrToFloat(
                              nextToken(  )) ;
            ext.YMax = GisDefs.DotStrToFloat(
                              nextToken(  ) ) ;

            FMinZ = ( Single )GisDefs.DotStrToFloat( nextToken(  )  ) ;
            FMaxZ = ( Single )GisDefs.DotStrToFloat( nextToken(  )  ) ;
            scaleX = ( ext.XMax - ext.XMin ) / FBitWidth ;
            scaleY = ( ext.YMin - ext.YMax ) / FBitHeight ;
            FNoDataValue = 1.70141e+38f ;
            Params.Pixel.GridNoValue = FNoDataValue ;
            redTransp[0] = true ;
            greenTransp[0] = true ;
            blueTransp[0] = true ;
          }     
          else {
            // An unrecognised token that starts with an ASCII letter is skipped. Anything else
            // ends the header and stays in fileToken as the first grid value for prepareImage.
            char chr = ( char )( byte )fileToken[0] ;
            if ( !( ( ( chr >= 'A' ) && ( chr <= 'Z' ) ) ||
                    ( ( chr >= 'a' ) && ( chr <= 'z' ) ) )
               ) break ;
          }

        }
        // An empty token (end of input) also ends the header loop.
        while( Borland.Delphi.Units.System.CompareStrings(
                                fileToken , ""
                               ) != 0 ) ;
      }

      // If only one cell size was given, square cells are assumed, with Y negated so rows run
      // top-down.
      if ( scaleY == 0 )  scaleY = -scaleX ;

      // Centre-based extent: e.g. xllCenter 50, scaleX 10, width 4 gives XMin 45 and XMax 85.
      if ( found ) {
        ext.XMin = xllCenter - System.Math.Abs( scaleX ) / 2 ;
        ext.YMin = yllCenter - System.Math.Abs( scaleY ) / 2 ;
        ext.XMax = ext.XMin +
                   FBitWidth * System.Math.Abs( scaleX ) ;
        ext.YMax = ext.YMin +
                   FBitHeight * System.Math.Abs( scaleY ) ;
      }
      else {
        // Here the stored bounds are outer cell centres, so each edge moves out by half a cell.
        // Since scaleY is negative, YMax 90 with scaleY -9 becomes 94.5.
        if ( isBinary || reversedRowOrder) {
          ext.XMin = ext.XMin - scaleX / 2 ;
          ext.XMax = ext.XMax + scaleX / 2 ;
          ext.YMax = ext.YMax - scaleY / 2 ;
          ext.YMin = ext.YMin + scaleY / 2 ;
        }
        else {
        // Corner-based extent: the bounds grow from the lower-left corner by count times the cell
        // size.
        ext.XMax = ext.XMin +
                   FBitWidth * System.Math.Abs( scaleX ) ;
        ext.YMax = ext.YMin +
                   FBitHeight * System.Math.Abs( scaleY ) ;
        }
      }
      setExtent( ext ) ;
    }

    /// <summary>
    ///   Check what type of file is opened.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
    protected internal void testFormat(  )
    {
      // The first four bytes are compared with two signatures that differ only in their third
      // byte; anything else is treated as text.
      fileStream.Position = 0 ;
      byte[] b4=null;
      fileStream.ReadBytesSafe( ref b4,  4 );
      if ( b4[0] == 0x44 && b4[1] == 0x53 && b4[2] == 0x42 && b4[3] == 0x42 ) {
        isBinary = true ;
        surferVersion = 6 ; // Surfer v.6
      }
      else if ( b4[0] == 0x44 && b4[1] == 0x53 && b4[2] == 0x52 && b4[3] == 0x42 ) {
        isBinary = true ;
        surferVersion = 7 ; // Surfer v.7
      }
      else isBinary = false ;
      // Rewinds so that both setHdrInfo and the text tokenizer start from the beginning of the
      // file.
      fileStream.Position = 0 ;
    }

    /// <summary>
    ///   Swap byte order of one scan line.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
    protected internal void convertLineToLE(  )
    {
      int i ;
      int stop ;
      i = 0 ;
      // Swaps the byte order of the first FBitWidth values in place; lineBuffer must hold at least
      // that many, which setUp arranges.
      stop = FBitWidth - 1 ;
      for( i = 0 ; i <= stop - 0 ; i += ( 0 + 1 ) ){
        lineBuffer[i] = LorlaRel.NDK.Units.GisLayerPixel.SwapSingle( lineBuffer[i] ) ;
      }
    }

    /// <summary>
    ///   Calculate minimal and maximal value of a grid (if not provided).
    /// </summary>
    /// <remarks>
    ///   <para>
    ///     Warning! Slow!
    ///   </para>
    /// </remarks>
    /// <param name="_zoom">
    ///  zoom for which minimal and maximal values should be prepared; all
    ///  pixels are analyzed
    /// </param>
    [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
    protected internal virtual void prepareMinMaxZ( [System.Runtime.InteropServices.In]
                                                    [System.Runtime.InteropServices.DefaultParameterValue((Double)(-1))]  double _zoom  )
    {
      // Only widens the current FMinZ/FMaxZ, so callers must seed them first, as setUp does. Cells
      // equal to FNoDataValue are left out.
      int i, j, stopx, stopy ;
      i = 0 ;
      stopy = FBitHeight - 1 ;
      for( i = 0 ; i <= stopy - 0 ; i += ( 0 + 1 ) ){
        j = 0 ;
        stopx = FBitWidth - 1 ;
        for( j = 0 ; j <= stopx - 0 ; j += ( 0 + 1 ) ){
          if ( arGrid[i][j] != FNoDataValue ) {
            if ( arGrid[i][j] < FMinZ )  FMinZ = arGrid[i][j] ;
            if ( arGrid[i][j] > FMaxZ )  FMaxZ = arGrid[i][j] ;
          }
        }
      }
    }

    /// <summary>
    ///   Fetch one whole grid.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
    protected internal void prepareImage(  )
    {
      float singleVal =0f;
      double doubleVal=0d;

      // Negative dimensions are clamped to empty arrays. New elements start at 0, so any rows left
      // unread stay 0.
      System.Array.Resize( ref arGrid, System.Math.Max( FBitHeight, 0 ) ) ;
      for( int _i = 0 ; _i < FBitHeight ; _i++ ) {
        System.Array.Resize( ref arGrid[_i], System.Math.Max( FBitWidth, 0 ) ) ;
      }
      int rowNr = 0 ;

      if ( isBinary ) {
        switch ( surferVersion ) {
          // Version 6 data starts right after the 56-byte header; version 7 starts at the offset
          // saved by setHdrInfo.
          case 6 : fileStream.Position = 56 ; break ;
          case 7 : fileStream.Position = dataPosition ; break ;
        }
      }

      // Despite its name, byteCounter counts rows. Progress is reported and cancellation checked
      // on rows 1, 501, 1001 and so on.
      long byteCounter = 0 ;

      int i, j, stopx, stopy;
      i = 0 ;
      stopy = FBitHeight - 1 ;
      for( i = 0 ; i <= stopy - 0 ; i += ( 0 + 1 ) ){
        // Reversed order fills from the bottom: with height 3, file row 0 goes to arGrid[2].
        if ( reversedRowOrder ) 
          rowNr = FBitHeight - 1 - i ;
        else 
          rowNr = i ;

        byteCounter ++ ;
        if ( ( byteCounter % 500 == 1  ) && ( Viewer != null ) ) {
          bool hSt = false ;

          Viewer.BusyShake( this ,
                            (int)fileStream.Position ,
                            (int)fileStream.Size ,
                            ref hSt ) ;
          // Cancelling stops reading and leaves the remaining rows at 0.
          if ( hSt )  break ;
        }

        j = 0 ;
        stopx = FBitWidth - 1 ;
        for( j = 0 ; j <= stopx - 0 ; j += ( 0 + 1 ) ){
          if ( isBinary ) {
            switch ( surferVersion ) {
              case 6 :
                // Version 6 stores 4-byte floats; version 7 stores 8-byte doubles, narrowed to
                // float here.
                fileStream.Read( ref singleVal, 4 ) ;
                arGrid[rowNr][j] = singleVal ;
              break;
              case 7 :
                fileStream.Read( ref doubleVal, 8 ) ;
                arGrid[rowNr][j] = ( float )doubleVal ;
              break;
            }
          }
          else {
            // fileToken already holds the current value, left there by setHdrInfo or the previous
            // step. An empty token means the data ended early, and the rest of the grid stays 0.
            if ( Borland.Delphi.Units.System.CompareStrings(
                  fileToken , ""
                 ) == 0 )  return ;

            arGrid[rowNr][j] = ( float )GisDefs.DotStrToFloat( fileToken ) ;

            // Moves the look-ahead on to the next value.
            nextToken(  ) ;
          }
        }
      }
    }

    /// <summary>
    ///   Rasterize a scanline.
    /// </summary>
    /// <param name="_buffer">
    ///   where to store
    /// </param>
    /// <param name="_offset">
    ///   where to start storing
    /// </param>
    /// <param name="_linenr">
    ///   which scanline
    /// </param>
    /// <param name="_start">
    ///   which pixel in scan line
    /// </param>
    /// <param name="_bytes">
    ///   bytes to read
    /// </param>
    /// <returns>
    ///   number of bytes stored
    /// </returns>
    [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
    protected internal override int GetRawLine(ref byte[] _buffer,
                                           [System.Runtime.InteropServices.In]  int _offset,
                                           [System.Runtime.InteropServices.In]  int _linenr,
                                           [System.Runtime.InteropServices.In]  int _start,
                                           [System.Runtime.InteropServices.In]  int _bytes
                                          ) {
      // Converts part of row _linenr into BGR bytes. _start and _bytes count bytes, three per
      // pixel. The loop writes every pixel but the last, and the last is written after it.
      Borland.Vcl.TColor color =0;
      int idx, bLen=0, stop=0, i=0, wd=0;
      try {
        wd = _bytes;
        bLen = wd / 3 ; // BGR
        // E.g. _start 30 and _bytes 12 cover pixels 10..13: the loop writes 10..12, and pixel 13
        // is written at idx 9.
        int stopIdx = _start / 3 + bLen - 2 ;

        idx = 0 ;
        i = _start / 3 ;
        stop = stopIdx ;
        for( i = i ; i <= stop - (0) ; i += (0) + (1) ){
          // No-data cells get colorNoData and set makeTransparent; all other cells are coloured
          // through GetColorRamp.
          if ( arGrid[_linenr][i] == FNoDataValue ) {
            color = colorNoData ;
            // The lowest byte of the colour goes first, then the next two, each cell taking three
            // bytes.
            _buffer[_offset + idx ] = ( byte )color ;
            _buffer[_offset + idx + 1] = ( byte )( ( int )color >> 8 ) ;
            _buffer[_offset + idx + 2] = ( byte )( ( int )color >> 16 ) ;
            makeTransparent = true ;
          }
          else {
            color = GetColorRamp( arGrid[_linenr][i] ) ;
            _buffer[_offset + idx ] = ( byte )color ;
            _buffer[_offset + idx + 1] = ( byte )( ( int )color >> 8 ) ;
            _buffer[_offset + idx + 2] = ( byte )( ( int )color >> 16 ) ;
          }
          idx += 3 ;
        }

        if ( arGrid[_linenr][_start / 3 + bLen - 1] == FNoDataValue  )
        {
          makeTransparent = true ;
          color = colorNoData ;
        }
        else                     
          color = GetColorRamp(
                       arGrid[_linenr][ ( _start / 3 + bLen - 1)]
                     );

        // The same three-byte split, done here by masking and shifting the colour in steps.
        _buffer[ _offset + idx ] = ( byte )( ( int )color & 0x000000FF ) ;
        color = ( Borland.Vcl.TColor )( ( int )color >> 8 ) ;
        _buffer[ _offset + idx + 1 ] = ( byte )( ( int )color & 0x000000FF ) ;
        color = ( Borland.Vcl.TColor )( ( int )color >> 8 ) ;
        _buffer[ _offset + idx + 2 ] = ( byte )( ( int )color & 0x000000FF ) ;
      } catch ( System.Exception ex ) {
        throw new EGIS_Exception( LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEREAD ,
                                  Path , 0 ) ;
      }
      // Always reports the requested byte count; any indexing error has already been turned into a
      // file-read exception.
      return _bytes ;
    }

    /// <summary>
    ///   Read the grid value at a point.
    /// </summary>
    /// <param name="_pt">
    ///   coordinates
    /// </param>
    /// <param name="_ar">
    ///   where to store value
    /// </param>
    /// <returns>
    ///   false if the value is no data
    /// </returns>
    [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
    protected internal override bool ContainsPoint( [System.Runtime.InteropServices.In] TPoint _pt,
                                                 [System.Runtime.InteropServices.In] double[]  _ar 
                                                ) {
      bool rslt=false;
      try {
        rslt = true ;
        // _pt is used directly as grid indices, with Y as the row and X as the column. An index
        // outside the grid throws and is rethrown as a file-read error.
        _ar[0] = arGrid[_pt.Y][_pt.X] ;
        if ( _ar[0] == FNoDataValue ) rslt = false ;
      } catch ( System.Exception ex ) {
        throw new EGIS_Exception( LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEREAD ,
                                  Path , 0 ) ;
      } 
      return rslt ;
    }

    /// <summary>
    ///   Read grid values of a scanline.
    /// </summary>
    /// <param name="_buffer">
    ///   where to store
    /// </param>
    /// <param name="_linenr">
    ///   which scanline
    /// </param>
    /// <param name="_startIdx">
    ///   which pixel in scan line
    /// </param>
    /// <param name="_count">
    ///   pixels to read
    /// </param>
    /// <returns>
    ///   number of pixels stored
    /// </returns>
    [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
    protected internal override int GetGridValues( ref float[] _buffer,
                                     [System.Runtime.InteropServices.In]  int _linenr,
                                     [System.Runtime.InteropServices.In]  int _startIdx,
                                     [System.Runtime.InteropServices.In]  int _count ) {
      int i, stop;
      int _count_=0;
      try {
        // A negative line returns 0 values copied.
        if ( _linenr < 0 || _linenr > FBitHeight ) {
          return _count_ ;
        }
        _count_ = _count ;

        i = 0 ;
        stop = _count - 1 ;
        // Copies _count values starting at column _startIdx into the front of _buffer, and returns
        // _count.
        for( i = i ; i <= (stop) - (0) ; i += (0) + (1) ){
          _buffer[i] = arGrid[_linenr][i + _startIdx] ;
        }
      } catch ( System.Exception ex ) {
        throw new EGIS_Exception( LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEREAD ,
                                  Path , 0 ) ;
      }

      return _count_ ;
    }

    /// <summary>
    ///   Standard constructor
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
    public DRAROVEL_LayerGRD(  )
    {
      // Marks the layer as persistent and as a native single-band grid image.
      Bootstrap.RuntimeInitializer.Initialize();

      FSubType |= DRAROVEL_LayerSubType.gisLayerSubTypePersistent ;
      FIsGridImage = true ;
      FIsNativeGridImage = true ;
      FBandsCount = 1 ;
    }

    [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
    public override void Dispose() { 
      if ( !Disposed_ ) {
        {
          // Dormant runs before the grid is dropped. The Disposed_ guard makes repeated Dispose
          // calls do nothing.
          Dormant(  ) ;    arGrid = null;
          base.Dispose() ;
          Disposed_ = true ;
        }
      }
    }


    #region ClassInfo2 nested type
    /// <summary>
    /// Factory that gives the pixel-layer class machinery this class's type handle and a way to
    /// create instances.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible( false )]
    [System.CLSCompliant(false)]
    public class ClassInfo2 : DRAROVEL_LayerPixel.PixelLayerFactory{
      [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
      public ClassInfo2(  )  {
        Bootstrap.RuntimeInitializer.Initialize();

        // The factory records this class's type handle and links to the parent pixel-layer
        // factory.
        FInstanceTypeHandle = typeof( DRAROVEL_LayerGRD  ).TypeHandle;
        FClassParent = DRAROVEL_LayerPixel.PixelLayerFactory.Instance382 ;
      }
      /// <summary>
      /// Single factory instance, created by the static constructor below.
      /// </summary>
      public static DRAROVEL_LayerGRD.ClassInfo2 Instance390 ;
      [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
      public override object CreateInstance(  )
      {
        object result = 
                 (new DRAROVEL_LayerGRD( )) ;
        return result;
      }
      #region native

      /// <summary>
      ///   Static constructor.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
   static
         ClassInfo2()
   {
         Bootstrap.RuntimeInitializer.Initialize();
         // The factory instance is created first, and then this layer class's own static
         // constructor is forced to run.
         Instance390 = new DRAROVEL_LayerGRD.ClassInfo2() ;
         System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof( DRAROVEL_LayerGRD ).TypeHandle) ;
      }
      #endregion native
    }
    #endregion ClassInfo2 nested type


    #region native
    /// <summary>
    /// Case-insensitive comparison of the layer's current fileToken with a keyword; returns true on
    /// a match.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
   private
      static 
            bool
            isToken(
               [System.Runtime.InteropServices.In]
                     LorlaRel.NDK.DRAROVEL_LayerGRD
                        a,
               [System.Runtime.InteropServices.In]
                     string
                        b)
   {
      bool result;
      result = 
            Borland.Vcl.Units.SysUtils.CompareText(
               a.fileToken, b) == 0;
      return result;
   }

    /// <summary>
    ///   Static constructor.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
   static
         DRAROVEL_LayerGRD()
   {
         Bootstrap.RuntimeInitializer.Initialize();
      // Forces the unit class's static constructor to run before this class is used.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof( LorlaRel.NDK.Units.GisLayerGRD ).TypeHandle) ;
   }
    #endregion native
  } //end class DRAROVEL_LayerGRD
} //end namespace
//------------------------------------------------------------------------------
//End of file
