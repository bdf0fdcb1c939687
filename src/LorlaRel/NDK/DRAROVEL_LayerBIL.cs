/*
 * Reads a raster stored as raw sample rows next to a text header file, and exposes it as a pixel
 * layer. ReadHeader parses the header's key/value lines through readHeaderLine into size, byte
 * order, band count, bit depth, origin, scale and no-data value. setUp then opens the data file,
 * derives row sizes and bitmap info, applies a world file and, for single-band data, switches to
 * grid mode and scans sampled rows for the Z range. Rows are produced by the function that
 * setLineFuncAddr picks: GetRawLine for imagery, or getGridLine, which colours single-band values.
 * getGridLine, GetGridValues and prepareMinMaxZ share FloatLine, and CachedLine records which row
 * that buffer holds.
 */
using System ;
using System.Runtime.InteropServices;
using System.IO ;
using Borland.Delphi ;
using Borland.Vcl ;

using LorlaRel.NDK ;
using LorlaRel.NDK.Units ;
using FileStreamModels ;

namespace LorlaRel.NDK
{
    /// <summary>
    /// Pixel layer over a raw sample file. Header fields and row buffers are filled in setUp, and
    /// the row readers below depend on them.
    /// </summary>
    [Borland.Delphi.TUnitName( "LorlaRel.NDK.GisLayerBIL" )]
    /// <summary>
    /// DRAROVEL_LayerBIL class for internal use only.
    /// </summary>
    public class DRAROVEL_LayerBIL : DRAROVEL_LayerPixel
    {
        /// <summary>
        /// Class definition.
        /// </summary>
        [ComVisible( false )]
        [CLSCompliant( false )]
        public class BilLayerFactory : DRAROVEL_LayerPixel.PixelLayerFactory
        {
            /// <summary>
            /// Create this class instance.
            /// </summary>
            /// <returns>Create DRAROVEL_Layer.</returns>
            public override object CreateInstance()
            {
                // Returns a new, not yet set-up layer; the caller still has to give it a path
                // before setUp can read anything.
                object Res ;
                
                // A fresh instance per call; instances from one factory share no state.
                Res = new DRAROVEL_LayerBIL() ;
                return Res ;
            }

            /// <summary>
            /// Class instance description.
            /// </summary>

            #pragma warning disable 1591

            public static BilLayerFactory Instance383 = new BilLayerFactory() ;

            #pragma warning restore 1591

            /// <summary>
            /// Class constructor.
            /// </summary>
            public BilLayerFactory()
            {
                // Records the concrete layer type this factory produces.
                FInstanceTypeHandle = typeof( DRAROVEL_LayerBIL ).TypeHandle ;
                // Links to the pixel-layer factory instance as its parent.
                FClassParent = DRAROVEL_LayerPixel.PixelLayerFactory.Instance382 ;
            }
        }

        #pragma warning disable 1591
        /// <summary>
        /// Set to LineBytes in setUp, so it holds a byte count per row rather than a pixel count.
        /// </summary>
        internal int RawWidth ;
        /// <summary>
        /// Row stride in bytes that GetRawLine multiplies by the line number, derived from RawWidth
        /// and realBitCount in setUp.
        /// </summary>
        internal int RawLineBytes ;
        /// <summary>
        /// Row count read from the header; copied to FBitHeight and the bitmap header in setUp.
        /// </summary>
        internal int ImageHeight ;
        /// <summary>
        /// Column count read from the header; copied to FBitWidth and the bitmap header in setUp.
        /// </summary>
        internal int ImageWidth ;
        /// <summary>
        /// Offset value read from the header.
        /// </summary>
        internal int HeaderOffset ;
        /// <summary>
        /// Row length in bytes from the header; if the header omits it, ReadHeader derives it from
        /// width, bit depth and band count.
        /// </summary>
        internal int LineBytes ;
        /// <summary>
        /// Skip value read from the header.
        /// </summary>
        internal int SkipBytes ;
        /// <summary>
        /// True when the header's byte-order value matches the resource string; grid readers then
        /// swap each 16-bit or 32-bit sample.
        /// </summary>
        internal bool SwapBytes ;
        /// <summary>
        /// Marks data stored at 16 bits per sample after realBitCount has been lowered to 8 for
        /// display.
        /// </summary>
        internal bool Stored16Bit ;
        /// <summary>
        /// Bits per stored sample. The grid readers take 8 as one byte per sample, 16 as two, and
        /// any other value as a four-byte float.
        /// </summary>
        internal int StoredBitCount ;
        /// <summary>
        /// Scratch row for 8-bit grid samples; within this class it is sized only in
        /// prepareMinMaxZ.
        /// </summary>
        internal byte[] ByteLine ;
        /// <summary>
        /// Scratch row for 16-bit grid samples; within this class it is sized only in
        /// prepareMinMaxZ.
        /// </summary>
        internal Int16[] ShortLine ;
        /// <summary>
        /// One decoded grid row as floats, FBitWidth long, sized in setUp before any row is read.
        /// </summary>
        internal float[] FloatLine ;
        /// <summary>
        /// Row index currently held in FloatLine; -1 after setUp, so the first request always loads
        /// from the file.
        /// </summary>
        internal int CachedLine ;
        /// <summary>
        /// Lookup tables that InterleaveBands applies per channel: identity for three bands, scaled
        /// by prepareCBTables for more than three.
        /// </summary>
        internal byte[] RedMap ;
        internal byte[] GreenMap ;
        internal byte[] BlueMap ;
        #pragma warning restore 1591
        
        /// <summary>
        /// Returns false when the companion header file is absent or when the header's format value
        /// does not match the expected one; otherwise fills the header fields and the extent and
        /// returns true.
        /// </summary>
        internal bool ReadHeader()
        {
            FileStreamState state ;
            Double dValueX, dValueY ;
            DRAROVEL_Extent ext ;

            // Lines holds the current header line as two upper-cased tokens, key then value.
            state       = new FileStreamState() ;
            state.Lines = new string[ 2 ] ;
            bool Res   = false ;
            // Scales are cleared first, so keys missing from the header leave them at zero.
            scaleX     = 0                                           ;
            scaleY     = 0                                           ;
            // default value in order to omit warning
            dValueX    = 0 ;
            dValueY    = 0 ;
            // The header is found by replacing the layer path's extension with a resource-defined
            // one.
            if( GisDefs.SafeFileExists(
                  GisDefs.GetPathNoExt( Path ) + Strings.ResourceStrings.ResolveString( 392350 )
                ) )
            {
                state.File = new DRAROVEL_BufferedFileStream(
                               GisDefs.GetPathNoExt( Path ) +
                               Strings.ResourceStrings.ResolveString( 392362 ),
                               DRAROVEL_StreamMode.gisStreamRead
                             ) ;
                // The try/finally releases the header stream on every exit, including the early
                // return on a format mismatch and any parse exception from StrToInt or
                // DotStrToFloat.
                try
                {
                    // Reads key/value pairs until a line yields an empty key, which happens at end
                    // of file or on a blank line.
                    do
                    {
                        // readHeaderLine resets both tokens before reading, so an exhausted stream
                        // gives an empty key and ends the loop.
                        readHeaderLine( ref state ) ;
                        // Stops before the key tests run, so a blank line ends parsing even if
                        // more lines follow.
                        if( GisDefs.IsStringEmpty( state.Lines[ 0 ] ) ) break ;
                        // Keys are compared against upper-cased resource strings; readHeaderLine
                        // upper-cases the file's tokens, so matching ignores the case used in the
                        // file.
                        if( 0 == Borland.Delphi.Units.System.CompareStrings(
                                   state.Lines[ 0 ],
                                   Strings.ResourceStrings.ResolveString( 392374 )
                                 ) )
                        {
                            if( 0 == Borland.Delphi.Units.System.CompareStrings(
                                       state.Lines[ 1 ],
                                       Strings.ResourceStrings.ResolveString( 392396 )
                                     ) )
                                SwapBytes = true ;
                            else
                                SwapBytes = false ;
                        }
                        else if( 0 == Borland.Delphi.Units.System.CompareStrings(
                                        state.Lines[ 0 ],
                                        Strings.ResourceStrings.ResolveString( 392402 )
                                      ) )
                        {
                            // Any value other than the accepted one aborts with false; the finally
                            // block still closes the stream.
                            if( 0 != Borland.Delphi.Units.System.CompareStrings(
                                       state.Lines[ 1 ],
                                       Strings.ResourceStrings.ResolveString( 392418 )
                                     ) )
                                return Res ;
                        }
                        else if( 0 == Borland.Delphi.Units.System.CompareStrings(
                                        state.Lines[ 0 ],
                                        Strings.ResourceStrings.ResolveString( 392428 )
                                      ) )
                           ImageHeight = Borland.Vcl.Units.SysUtils.StrToInt( state.Lines[ 1 ] ) ;
                        else if( 0 == Borland.Delphi.Units.System.CompareStrings(
                                        state.Lines[ 0 ],
                                        Strings.ResourceStrings.ResolveString( 392442 )
                                      ) )
                           ImageWidth = Borland.Vcl.Units.SysUtils.StrToInt( state.Lines[ 1 ] ) ;
                        else if( 0 == Borland.Delphi.Units.System.CompareStrings(
                                        state.Lines[ 0 ],
                                        Strings.ResourceStrings.ResolveString( 392456 )
                                      ) )
                           dValueX   =  GisDefs.DotStrToFloat( state.Lines[ 1 ] ) ;
                        else if( 0 == Borland.Delphi.Units.System.CompareStrings(
                                        state.Lines[ 0 ],
                                        Strings.ResourceStrings.ResolveString( 392472 )
                                      ) )
                           dValueY   =  GisDefs.DotStrToFloat( state.Lines[ 1 ] ) ;
                        else if( 0 == Borland.Delphi.Units.System.CompareStrings(
                                        state.Lines[ 0 ],
                                        Strings.ResourceStrings.ResolveString( 392488 )
                                      ) )
                           scaleX    =  GisDefs.DotStrToFloat( state.Lines[ 1 ] ) ;
                        else if( 0 == Borland.Delphi.Units.System.CompareStrings(
                                        state.Lines[ 0 ],
                                        Strings.ResourceStrings.ResolveString( 392500 )
                                      ) )
                           scaleY   =  -GisDefs.DotStrToFloat( state.Lines[ 1 ] ) ;
                        else if( 0 == Borland.Delphi.Units.System.CompareStrings(
                                        state.Lines[ 0 ],
                                        Strings.ResourceStrings.ResolveString( 392512 )
                                      ) )
                        {
                           // The no-data value goes both to the layer field used by the readers
                           // and to the pixel parameters.
                           FNoDataValue =  ( float )
                                           GisDefs.DotStrToFloat( state.Lines[ 1 ] ) ;
                           Params.Pixel.GridNoValue = FNoDataValue ;
                        }
                        else if( 0 == Borland.Delphi.Units.System.CompareStrings(
                                        state.Lines[ 0 ],
                                        Strings.ResourceStrings.ResolveString( 392528 )
                                      ) )
                           FBandsCount = Borland.Vcl.Units.SysUtils.StrToInt( state.Lines[ 1 ] ) ;
                        else if( 0 == Borland.Delphi.Units.System.CompareStrings(
                                        state.Lines[ 0 ],
                                        Strings.ResourceStrings.ResolveString( 392544 )
                                      ) )
                           realBitCount = Borland.Vcl.Units.SysUtils.StrToInt( state.Lines[ 1 ] ) ;
                        else if( 0 == Borland.Delphi.Units.System.CompareStrings(
                                        state.Lines[ 0 ],
                                        Strings.ResourceStrings.ResolveString( 392558 )
                                      ) )
                           HeaderOffset = Borland.Vcl.Units.SysUtils.StrToInt( state.Lines[ 1 ] ) ;
                        else if( 0 == Borland.Delphi.Units.System.CompareStrings(
                                        state.Lines[ 0 ],
                                        Strings.ResourceStrings.ResolveString( 392586 )
                                      ) )
                           LineBytes = Borland.Vcl.Units.SysUtils.StrToInt( state.Lines[ 1 ] ) ;
                        else if( 0 == Borland.Delphi.Units.System.CompareStrings(
                                        state.Lines[ 0 ],
                                        Strings.ResourceStrings.ResolveString( 392616 )
                                      ) )
                           SkipBytes = Borland.Vcl.Units.SysUtils.StrToInt( state.Lines[ 1 ] ) ;
                    }
                    while( !GisDefs.IsStringEmpty( state.Lines[ 0 ] ) );
                }
                finally
                {
                    // FreeObject takes an object by reference, so the stream goes through an
                    // object-typed local and is cast back, leaving state.File in whatever state
                    // FreeObject leaves it.
                    object tmpFile = state.File ;
                    GisDefs.FreeObject( ref tmpFile );
                    state.File = tmpFile as DRAROVEL_BufferedFileStream ;
                }
                // 16-bit samples are shown as 8-bit. Stored16Bit keeps the stored width, and
                // GetRawLine scales each 16-bit sample down to one byte.
                if( realBitCount == 16 )
                {
                    // for elevations
                    realBitCount = 8 ;
                    Stored16Bit  = true ;
                }
                        
                // The extent starts as a single point at the header's X/Y values; the cell size is
                // kept separately in scaleX and scaleY.
                ext = new DRAROVEL_Extent() ;
                ext.XMin = dValueX ;
                ext.XMax = dValueX ;
                ext.YMin = dValueY ;
                ext.YMax = dValueY ;
                // Row length is derived only when the header did not give it. Example: width 100,
                // 8 bits, 3 bands gives (800+7)/8*3 = 300 bytes.
                if( LineBytes == 0 )
                    LineBytes = ( ImageWidth*realBitCount + 7)/8*FBandsCount ;
                
                FExtent = ext ;
                Res = true ;
            }
            return Res ;
        }

        /// <summary>
        /// Converts a planar run into interleaved triples. pb_Src holds nByCount bytes of the first
        /// band, then nByCount of the second, then nByCount of the third. Example with nByCount 4:
        /// pixel 1 writes RedMap[src[1]], GreenMap[src[5]] and BlueMap[src[9]] to dst positions
        /// nDstOff+3..5. The maps must already be allocated, which setUp does only for three or
        /// more bands.
        /// </summary>
        internal void InterleaveBands(
          [In] byte[] pb_Dst,
            [In] int  nDstOff,
            [In] byte[] pb_Src,
            [In] int  nByCount
        )
        {
            int i, j, nOffsetOfWhints;
            // Start of the third band's block in pb_Src.
            nOffsetOfWhints = nByCount*2 ;
            for( i = 0 ; i < nByCount ; i++ )
            {
                j = pb_Src[ i ];
                pb_Dst[ nDstOff + i*3 ]     = RedMap[ j ];
                j = pb_Src[i + nByCount];
                pb_Dst[ nDstOff + i*3 + 1 ] = GreenMap[ j ];
                j = pb_Src[i + nOffsetOfWhints] ;
                pb_Dst[ nDstOff + i * 3 + 2 ] = BlueMap[ j ] ;
            }
        }

        /// <inheritdoc/> 
        protected internal override void setLineFuncAddr(
          ref T_GetLineFunc _func
        )
        {
            // Native grid images, single-band in setUp, are coloured value by value; all others
            // are read as raw bytes.
            if( IsNativeGridImage )
                _func = getGridLine ;
            else
                _func = GetRawLine ;
        }

        /// <inheritdoc/>
        protected internal override unsafe void setUp()
        {
            // Any failure inside is rethrown as a file-read EGIS_Exception carrying Path, and the
            // original exception is discarded.
            int      i ;
            string   sExt ;

            try
            {
                // The image size, bitmap header and palette are set only when the header was read;
                // the steps after this block run either way.
                if (ReadHeader())
                {
                    // The data file is the layer path itself, opened separately from the header
                    // stream, which ReadHeader has already released.
                    fileStream = new DRAROVEL_FileStream(
                                   Path,
                                   0
                                 ) ;
                    bitsOffset = 0 ;

                    FBitWidth = ImageWidth ;
                    RawWidth  = LineBytes ; // number of bytes in row
                    FBitHeight = ImageHeight ;

                    // Example: width 100 at 8 bits gives (800+7)/8 = 100 bytes.
                    realLineWidth = ( FBitWidth*realBitCount + 7 ) / 8 ;
                    // With LineBytes 300 at 8 bits this gives (2400+7)/8 = 300, so the stride
                    // equals the header's row length for 8-bit data.
                    RawLineBytes = ( RawWidth*realBitCount + 7 ) / 8 ;
                    
                    // Three or more bands are composed into 24-bit colour. Fewer bands keep their
                    // stored depth in StoredBitCount and are displayed as 8-bit grey.
                    if( FBandsCount >= 3 )
                    realBitCount = 24 ;
                    else
                    {
                        StoredBitCount = realBitCount ;
                        realBitCount = 8 ;
                        colorsNo = 255 ;    // grayscale only
                    }
              
                    // Fills an uncompressed, single-plane header sized to the image; biBitCount is
                    // adjusted again below.
                    bitmapInfo.bmiHeader.biSize = ( uint ) sizeof( tagBITMAPINFOHEADER ) ;
                    bitmapInfo.bmiHeader.biWidth = ImageWidth ;
                    bitmapInfo.bmiHeader.biHeight = ImageHeight ;
                    bitmapInfo.bmiHeader.biPlanes = 1 ;
                    bitmapInfo.bmiHeader.biBitCount = ( ushort ) realBitCount ;
                    bitmapInfo.bmiHeader.biCompression = 0 ;
                    bitmapInfo.bmiHeader.biSizeImage = 0 ; 
                    bitmapInfo.bmiHeader.biXPelsPerMeter = 0 ;
                    bitmapInfo.bmiHeader.biYPelsPerMeter = 0 ;
                    bitmapInfo.bmiHeader.biClrUsed = 0 ;
                    bitmapInfo.bmiHeader.biClrImportant = 0 ;
                    // A 256-entry grey palette where entry i has equal red, green and blue values
                    // of i.
                    for (i = 0; i < 256; i++ )
                       bitmapInfo.bmiColors[ i ] = Interop.NativeMethods.MakeRgbQuad(
                                                     ( byte ) i, ( byte ) i, ( byte ) i
                                                   ) ;
                }
                        
                // Depths of 1, 4 or 8 bits are expanded to a 24-bit internal buffer of three bytes
                // per pixel, and the palette count is cleared because no palette is used.
                if( ( realBitCount == 1 ) || ( realBitCount == 4 ) ||
                    ( realBitCount == 8 ) )
                {
                    intBitCount  = 24 ;
                    intLineWidth = FBitWidth * 3 ;
                    bitmapInfo.bmiHeader.biBitCount
                                 = ( ushort ) intBitCount ;
                    colorsNo     = 0 ;
                }
                else
                {
                    intBitCount  = realBitCount ;
                    intLineWidth = realLineWidth ;
                }

                // The extension is upper-cased so it can be compared with the resource values
                // regardless of the path's case.
                sExt = GisDefs.GetFileExt( Path ) ;
                if( !String.IsNullOrEmpty( sExt ) )
                    sExt = sExt.ToUpper() ;
                else
                    sExt = "" ;

                // For each recognised data extension, two candidate world-file extensions are
                // tried in order and only the first one found is applied.
                if( 0 == Borland.Delphi.Units.System.CompareStrings(
                           sExt, Strings.ResourceStrings.ResolveString( 392644 )
                         ) )
                {
                    if( GisDefs.SafeFileExists(
                          GisDefs.GetPathNoExt( Path ) +
                          Strings.ResourceStrings.ResolveString( 392656 )
                        ) )
                    {
                        setWorldFile(
                          Strings.ResourceStrings.ResolveString( 392668 )
                        ) ;
                    }
                    else if( GisDefs.SafeFileExists(
                               GisDefs.GetPathNoExt( Path ) +
                               Strings.ResourceStrings.ResolveString( 392680 )
                             ) )
                    {
                        setWorldFile(
                          Strings.ResourceStrings.ResolveString( 392694 )
                        ) ;
                    }
                }
                else if( 0 == Borland.Delphi.Units.System.CompareStrings(
                                sExt, Strings.ResourceStrings.ResolveString( 392708 )
                              ) )
                {
                    if( GisDefs.SafeFileExists(
                          GisDefs.GetPathNoExt( Path ) +
                          Strings.ResourceStrings.ResolveString( 392720 )
                        ) )
                    {
                        setWorldFile(
                          Strings.ResourceStrings.ResolveString( 392732 )
                        ) ;
                    }
                    else if( GisDefs.SafeFileExists(
                               GisDefs.GetPathNoExt( Path ) +
                               Strings.ResourceStrings.ResolveString( 392744 )
                             ) )
                    {
                        setWorldFile(
                          Strings.ResourceStrings.ResolveString( 392758 )
                        ) ;
                    }
                }

                // StoredBitCount decides how many bytes per sample the grid readers consume; for
                // three or more bands it takes the displayed depth, 24.
                if( Stored16Bit ) StoredBitCount = 16 ;
                else if( FBandsCount != 1 ) StoredBitCount = realBitCount ;

                // A single band is handled as a grid of values rather than as an image.
                if( FBandsCount == 1 )
                {
                    FIsGridImage       = true ;
                    FIsNativeGridImage = true ;

                    // FloatLine must be sized before prepareMinMaxZ, which fills it without
                    // resizing.
                    Array.Resize( ref FloatLine, Math.Max( FBitWidth, 0 ) ) ;
                    CachedLine = -1 ;
                    // Min and max start at opposite extremes, so the first valid value replaces
                    // both.
                    FMaxZ = - Convert.ToSingle( 3.4e38 ) ;
                    FMinZ =   Convert.ToSingle( 3.4e38 ) ;
                    // Marks palette entry 0 as transparent in all three channels.
                    redTransp[0]   = true ;
                    greenTransp[0] = true ;
                    blueTransp[0]  = true ;
                    // -1 is outside (0,1], so the scan samples up to 900 rows.
                    prepareMinMaxZ( -1 ) ;
                }
                // Called after the grid flags and Z range are set, so the base setup sees them.
                base.setUp() ;
                 
                // Identity maps let InterleaveBands pass bytes through unchanged unless
                // prepareCBTables replaces them.
                if( FBandsCount >= 3 )
                {
                    Array.Resize( ref RedMap, 256 ) ;
                    Array.Resize( ref GreenMap, 256 ) ;
                    Array.Resize( ref BlueMap, 256 ) ;
                    for( i = 0 ; i < 256 ; i++ )
                    {
                        RedMap[ i ]   = ( byte ) i ;
                        GreenMap[ i ] = ( byte ) i ;
                        BlueMap[ i ]  = ( byte ) i ;
                    }
                    // The scaled tables apply only to images with more than three bands that are
                    // not shown as grids.
                    if( FBandsCount > 3 )
                        if( !FIsGridImage ) prepareCBTables() ;
                }
                    
                // The file age is recorded only when the data file exists.
                if( GisDefs.SafeFileExists( Path ) )
                    FAge = ( DateTime ) GisDefs.GisFileAge( Path ) ;

                // Information text built from width, height, stored bit depth and band count.
                FFileInfo = Borland.Vcl.Units.SysUtils.Format(
                              Strings.ResourceStrings.ResolveString( 392772 ),
                              new object[]{
                                FBitWidth,FBitHeight,StoredBitCount,FBandsCount
                              }
                            ) ;
            }
#pragma warning disable 0168
            catch (Exception exp)
            {
                throw new EGIS_Exception(
                  GisResource.GIS_RS_ERR_FILEREAD,
                  Path, 0 ) ;
            }
#pragma warning restore 0168
         }

        /// <inheritdoc/>
        protected internal override int GetRawLine(
          ref byte[] _buffer,
          [In] int _offset,
          [In] int _linenr,
          [In] int _start,
          [In] int _bytes
        )
        {
            byte[]   rowBuf ;
            int      rowOffset ;
            int      v ;
            ushort   h ;
            int      i, j ;
            int      Res ;

            try
            {

                // Three or more bands: _bytes covers all three output channels, so each band
                // contributes _bytes/3 bytes, read from that band's position for the line.
                // Example: _start 30 and _bytes 60 read 20 bytes per band, beginning 10 bytes into
                // the row.
                if (FBandsCount >= 3)
                {
                    rowBuf = new byte[_bytes];
                    // bandsMap picks which stored band feeds each channel; its index times
                    // realLineWidth selects that band's block within the line.
                    rowOffset = bandsMap[0]*realLineWidth + _linenr*RawLineBytes + _start / 3;
                    j = _bytes / 3;

                    fileStream.Seek(rowOffset, TSeekOrigin.soBeginning) ;
                    // Res adds the bytes actually read across the three bands, so a short read
                    // shows as a total below _bytes.
                    Res = fileStream.Read(ref rowBuf, j);

                    rowOffset = bandsMap[1] * realLineWidth + _linenr *RawLineBytes + _start/3;
                    fileStream.Seek(rowOffset, TSeekOrigin.soBeginning);
                    Res += fileStream.Read(ref rowBuf,j, j);

                    rowOffset = bandsMap[2] * realLineWidth + _linenr  * RawLineBytes + _start / 3;
                    fileStream.Seek(rowOffset, TSeekOrigin.soBeginning);
                    Res += fileStream.Read(ref rowBuf, 2 * j, j);

                    InterleaveBands(
                      _buffer, _offset,
                      rowBuf, j
                    ) ;

                    // Replaces the temporary buffer with an empty one once the interleaved bytes
                    // are in _buffer.
                    rowBuf = new byte[0] ;
                }
                else if (!Stored16Bit)
                {
                    // Byte-per-sample data needs no conversion and is read straight into the
                    // caller's buffer.
                    rowOffset = _linenr * RawLineBytes + _start ;
                    fileStream.Seek( rowOffset, TSeekOrigin.soBeginning ) ;
                    Res = fileStream.Read( ref _buffer, _offset, _bytes ) ;
                }
                else
                {
                    // Two stored bytes per output byte, starting at twice the requested column.
                    rowBuf = new byte[2 * _bytes];
                    rowOffset = _linenr * RawLineBytes + 2*_start;
                    fileStream.Seek(rowOffset, TSeekOrigin.soBeginning);
                    // Halved so the count is in output bytes.
                    Res = fileStream.Read(ref rowBuf, 2*_bytes) / 2;
                    for (i = 0; i < _bytes; i++)
                    {
                        // SwapWord builds a 16-bit value from the two bytes at index 2*i.
                        h = GisLayerPixel.SwapWord( rowBuf, 2*i ) ;
                        // Linear mapping to one byte. Example: h 16364 gives 2*16364-32728 = 0,
                        // then 0/256+128 = 128; h 16492 gives 256, then 129. The cast keeps the
                        // low 8 bits.
                        v = 2*h - 32728 ;
                        v = v / 256 + 128 ;
                        _buffer[ _offset + i ] = ( byte ) v ;
                    }
                    rowBuf = new byte[0] ;
                }
            }
#pragma warning disable 0168
            catch (Exception exp)
            {
                throw new EGIS_Exception(
                  GisResource.GIS_RS_ERR_FILEREAD,
                  Path, 0 ) ;
            }
#pragma warning restore 0168
            return Res ;
        }

        /// <inheritdoc/>
        protected internal override int getGridLine(
          ref byte[] _buffer,
          [In] int _offset,
          [In] int _linenr,
          [In] int _start,
          [In] int _bytes
        )
        {
            int    lineSize, line, first, last, i, k, pos, Res ;
            int    lastColor ;
            TColor C ;
            
            try
            {
                // Number of output pixels; the buffer holds three bytes per pixel.
                last = _bytes/3 ;
                line = _linenr ;
                // Reports the requested byte count rather than the number of bytes read from the
                // file.
                Res  = _bytes ;
                // The cached row is reused when consecutive calls ask for the same line.
                if (CachedLine!=line)
                {
                    // Row size in the file: 1, 2 or 4 bytes per sample for 8, 16 or other depths.
                    // Example: width 100 at 16 bits gives 200 bytes.
                    switch (StoredBitCount)
                    {
                        case 8:
                          lineSize  = FBitWidth << 0 ;
                          break ;
                        case 16:
                          lineSize  = FBitWidth << 1 ;
                          break ;
                        default:
                          lineSize  = FBitWidth << 2 ;
                          break ;
                    }
                    // Rows are located from the start of the file at line*lineSize.
                    k = line*lineSize ;
                    fileStream.Seek( k, TSeekOrigin.soBeginning ) ;
                    switch( StoredBitCount )
                    {
                        case 8:
                            fileStream.Read( ref ByteLine, 0, lineSize ) ;
                            
                            for( i = 0;
                                 i <= FBitWidth - 1;
                                 i++ )
                                FloatLine[ i ] =
                                  ByteLine[ i ] ;
                            break;
                        // 16-bit samples are read one at a time into ShortLine, then widened to
                        // float, with bytes swapped first when SwapBytes is set.
                        case 16:
                            for( i = 0;
                                 i <= FBitWidth - 1;
                                 i++ )
                                fileStream.Read(
                                  ref ShortLine[ i ], 2
                                ) ;
                            
                            if( SwapBytes )
                                for( i = 0 ;
                                     i <= FBitWidth - 1 ;
                                     i++ )
                                    FloatLine[ i ] =
                                      GisLayerPixel.SwapSmallInt(
                                        ShortLine[ i ]
                                      ) ;
                            else
                                for( i = 0 ;
                                     i <= FBitWidth - 1 ;
                                     i++ )
                                    FloatLine[ i ] =
                                      ShortLine[ i ] ;
                            break;
                        // Other depths are read as raw 4-byte floats into FloatLine and swapped in
                        // place if needed.
                        default:
                            for( i = 0 ;
                                 i <= FBitWidth - 1 ;
                                 i++ )
                                fileStream.Read(
                                  ref FloatLine[ i ], 4
                                ) ;
                            if( SwapBytes )
                                convertLineToLE() ;
                            break;
                    }
                    // Set only after the whole row has decoded, so a failed read leaves the
                    // previous line number in place.
                    CachedLine = line ;
                }
                // Column range: first = _start/3, and last becomes one past the final column.
                // Example: _start 0 and _bytes 30 give first 0 and last 10; the loop colours
                // columns 0..8 and column 9 is written after it.
                first = _start/3 ;
                pos   = 0 ;
                last += first ;
                for( i = first ;
                     i <= last - 2 ;
                     i++ )
                {
                    // Exact float equality with the no-data value selects the no-data colour and
                    // enables transparency for this drawing.
                    if( FloatLine[ i ] == FNoDataValue )
                    {
                        C          = colorNoData ;
                        _buffer[ _offset + pos ] = ( byte )( ( int ) C & 255 ) ;
                        _buffer[ _offset + pos + 1 ] = ( byte )( ( ( int ) C >> 8 ) & 255 ) ;
                        _buffer[ _offset + pos + 2 ] = ( byte )( ( int ) C >> 16 ) ;
                        makeTransparent = true ;
                    }
                    else
                        C = GetColorRamp( FloatLine[ i ] ) ;
                    // The colour's low byte goes first, then bits 8-15, then bits 16-23.
                    _buffer[ _offset + pos ] = ( byte )( ( int ) C & 255 ) ;
                    _buffer[ _offset + pos + 1 ] = ( byte )( ( ( int ) C >> 8 ) & 255 ) ;
                    _buffer[ _offset + pos + 2 ] = ( byte )( ( int ) C >> 16 ) ;
                    pos = pos + 3 ;
                }
                // The final column is coloured separately at the position the loop left in pos.
                if ( FloatLine[ last - 1 ] == FNoDataValue )
                {
                    lastColor = ( int ) colorNoData ;
                    makeTransparent = true ;
                }
                else
                    lastColor = ( int ) GetColorRamp( FloatLine[ last - 1 ] ) ;

                _buffer[ _offset + pos ] = ( byte )( lastColor & 255 ) ;
                lastColor = lastColor >> 8 ;
                _buffer[ _offset + pos + 1 ] = ( byte )( lastColor & 255 ) ;
                lastColor = lastColor >> 8 ;
                _buffer[ _offset + pos + 2 ] = ( byte )( lastColor & 255 ) ;
            }
#pragma warning disable 0168
            catch (Exception exp)
            {
                throw new EGIS_Exception(
                  GisResource.GIS_RS_ERR_FILEREAD,
                  Path, 0 ) ;
            }
#pragma warning restore 0168
            return Res ;
        }

        /// <inheritdoc/>
        protected internal override bool ContainsPoint(
          [In] TPoint _pt,
          [In] double[] _ar
        )
        {
            // Reads the single stored sample at pixel _pt into _ar[0] and reports false when it
            // equals the no-data value. Example: 16-bit data of width 100 at (5,2) seeks to
            // 2*100*2 + 5*2 = 410.
            float f = 0 ;
            byte  b = 0 ;
            Int16 i = 0 ;
            bool  Res ;
            ushort elementSize ;
            int   w,l ;

            try
            {
                Res = true;

                switch (StoredBitCount)
                {
                    case 8:
                      elementSize = 1 ;
                      break ;
                    case 16:
                      elementSize = 2 ;
                      break ;
                    default:
                      elementSize = 4 ;
                      break ;
                }

                // Byte offset of the column within the row.
                w = _pt.X*elementSize ;
                l = _pt.Y*FBitWidth*elementSize+w ;
                fileStream.Seek( l, TSeekOrigin.soBeginning );
                switch (StoredBitCount)
                {
                    case 8:
                      fileStream.Read( ref b, 1 ) ;
                      break ;
                    case 16:
                      fileStream.Read( ref i, 2 ) ;
                      break ;
                    default:
                      fileStream.Read( ref f, 4 );
                      break;
                }
                // Single bytes have no byte order, so the 8-bit case is the same in both branches.
                if (SwapBytes)
                {
                    switch (StoredBitCount)
                    {
                        case 8:
                            _ar[0] = b;
                            break;
                        case 16:
                            _ar[0] = GisLayerPixel.SwapSmallInt( i ) ;
                            break;
                        default:
                            _ar[0] = GisLayerPixel.SwapSingle( f ) ;
                            break;
                    }
                }
                else
                {
                    switch (StoredBitCount)
                    {
                        case 8:
                          _ar[ 0 ] = b ;
                          break ;
                        case 16:
                          _ar[ 0 ] = i ;
                          break ;
                        default:
                          _ar[ 0 ] = f ;
                          break ;
                    }
                }
                // _ar[0] keeps the value even when the result is false.
                if( _ar[0] == FNoDataValue ) Res = false ;
            }
#pragma warning disable 0168
            catch (Exception exp)
            {
                throw new EGIS_Exception(
                  GisResource.GIS_RS_ERR_FILEREAD,
                  Path, 0 ) ;
            }
#pragma warning restore 0168
            return Res ;
        }

        /// <inheritdoc/>
        protected internal override int GetGridValues(
          ref float[] _buffer,
          [In] int  _linenr,
          [In] int  _startIdx,
          [In] int  _count
        )
        {
            int j, i, lineSize, line, Res ;

            // Non-grid layers use the base implementation; the code below reads the file directly
            // as a grid.
            if( !FIsNativeGridImage )
               return
                 base.GetGridValues( ref _buffer, _linenr, _startIdx, _count ) ;

            // Stays 0 when _count is zero or negative.
            Res = 0 ;
            try
            {
                line = _linenr ;
                // Uses the same row cache as getGridLine, so alternating calls for one row read
                // the file only once.
                if( CachedLine != line )
                {
                    switch( StoredBitCount )
                    {
                        case 8:
                          lineSize = FBitWidth << 0 ;
                          break ;
                        case 16:
                          lineSize = FBitWidth << 1 ;
                          break ;
                        default:
                          lineSize = FBitWidth << 2 ;
                          break ;
                    }
                    j = line*lineSize ;
                    fileStream.Seek( j, TSeekOrigin.soBeginning );
                    switch( StoredBitCount )
                    {
                        case 8:
                            fileStream.Read(ref ByteLine, 0, lineSize);
                            
                            for( i = 0 ;
                               i <= FBitWidth - 1 ;
                               i++ )
                                FloatLine[ i ] =
                                   ByteLine[ i ] ;
                            break ;
                        case 16:
                            for( i = 0 ;
                               i <= FBitWidth - 1 ;
                               i++ )
                                fileStream.Read(
                                   ref ShortLine[ i ], 2
                                 );
                            
                            if( SwapBytes )
                                for( i = 0 ;
                                   i <= FBitWidth - 1 ;
                                   i++ )
                                    FloatLine[ i ] =
                                      GisLayerPixel.SwapSmallInt(
                                         ShortLine[ i ]
                                       ) ;
                            else
                                for( i = 0 ;
                                   i <= FBitWidth - 1 ;
                                   i++ )
                                    FloatLine[ i ] =
                                      ShortLine[ i ] ;
                            break ;
                        default:
                            for( i = 0 ;
                               i <= FBitWidth - 1 ;
                               i++ )
                                fileStream.Read(
                                   ref FloatLine[ i ], 4
                                 );
                            if( SwapBytes )
                               convertLineToLE() ;
                            break;
                    }
                    CachedLine = line ;
                }
                // Copies _count floats starting at column _startIdx.
                for( i = 0 ;
                     i <= _count - 1 ;
                     i ++ )
                   _buffer[ i ] = FloatLine[ i + _startIdx ] ;
                       
                if( _count > 0 ) Res = _count ;
            }
#pragma warning disable 0168
            catch (Exception exp)
            {
                throw new EGIS_Exception(
                  GisResource.GIS_RS_ERR_FILEREAD,
                  Path, 0 ) ;
            }
#pragma warning restore 0168

            return Res  ;
        }

        /// <inheritdoc/>
        protected internal void convertLineToLE()
        {
            int i ;

            // Reverses the byte order of every float in FloatLine in place; called only when
            // SwapBytes is set.
            for( i = 0 ;
                 i <= FBitWidth -1 ;
                 i ++ )
                     FloatLine[ i ] = GisLayerPixel.SwapSingle( FloatLine[ i ] ) ;
        }

        /// <inheritdoc/>
        protected internal void prepareMinMaxZ(
            [In]
            [DefaultParameterValue( -1.0 )]
            Double _zoom
        )
        {
            // Estimates FMinZ and FMaxZ by scanning a subset of rows. With _zoom in (0,1] about
            // height*_zoom rows are read, at least one; otherwise up to 900. Example: height 1800
            // with no zoom gives step 0.5 and accum 0.25, so every second row is read, 900 in
            // total; height 500 gives step 1 and every row is read.
            Alive() ;
            int      i, lineSize ;
            double   accum, step, linesCount ;
            int      row, col ;

            // Also sizes the byte or short row buffer that the grid readers reuse; float rows use
            // FloatLine, which setUp has already sized.
            switch( StoredBitCount )
            {
                case 8:
                  lineSize = FBitWidth << 0 ;
                  Array.Resize( ref ByteLine, Math.Max( FBitWidth, 0 ) ) ;
                  break ;
                case 16:
                  lineSize = FBitWidth << 1 ;
                  Array.Resize( ref ShortLine, Math.Max( FBitWidth, 0 ) ) ;
                  break ;
                default:
                  lineSize = FBitWidth << 2 ;
                  break ;
            }

            if( 0 < _zoom && 1 >= _zoom )
            {
                linesCount = Math.Round( FBitHeight * _zoom ) ;
                if( 0 == linesCount ) linesCount = 1 ;
            }
            else if( 900 > FBitHeight ) linesCount = FBitHeight ;
            else linesCount = 900 ;
                
            // An accumulator spreads the chosen number of rows evenly over the height; starting at
            // half a step centres the picks.
            step  = linesCount / FBitHeight ;
            accum = step / 2 ;
            for( row = 0 ;
                 row <= FBitHeight -1 ;
                 row ++ )
            {
                accum += step ;
                // A row is read each time the accumulator crosses 1, and one is subtracted to keep
                // the remainder.
                if( 1 <= accum )
                {
                    accum-- ;
                    fileStream.Seek(
                      lineSize*row, TSeekOrigin.soBeginning
                    ) ;

                    switch( StoredBitCount )
                    {
                        case 8:
                            fileStream.Read( ref ByteLine, 0, lineSize ) ;
                            for( col = 0 ;
                                 col <= FBitWidth -1 ;
                                 col ++ )
                                    FloatLine[ col ] =
                                      ByteLine[ col ] ;
                            break ;
                        case 16:
                            for( col = 0 ;
                                 col <= FBitWidth -1 ;
                                 col ++ )
                                fileStream.Read(
                                  ref ShortLine[ col ], 2
                                ) ;
                            if( SwapBytes )
                                for( col = 0 ;
                                     col <= FBitWidth -1 ;
                                     col ++ )
                                    FloatLine[ col ] =
                                      GisLayerPixel.SwapSmallInt(
                                        ShortLine[ col ]
                                      ) ;
                            else
                                for( col = 0 ;
                                     col <= FBitWidth -1 ;
                                     col ++ )
                                    FloatLine[ col ] =
                                      ShortLine[ col ] ;
                            break ;
                        default:
                            for( col = 0 ;
                                 col <= FBitWidth -1 ;
                                 col ++ )
                                fileStream.Read(
                                  ref FloatLine[ col ], 4
                                ) ;
                            if( SwapBytes )
                               convertLineToLE() ;
                            break;
                    }
                    for( i = 0 ;
                         i <= FBitWidth -1 ;
                         i ++ )
                        if( FloatLine[ i ] != FNoDataValue )
                        {
                            if( FloatLine[ i ] < FMinZ )
                                FMinZ = FloatLine[ i ] ;
                            if( FloatLine[ i ] > FMaxZ )
                                FMaxZ = FloatLine[ i ] ;
                        }
                }
            }
        }

        /// <inheritdoc/>
        protected internal void prepareCBTables()
        {
            // Fills the maps with linear gains clamped at 255: red i*110/21, green i*110/18, blue
            // i*110/46. Example: i 21 gives red 110, green 128 and blue 50; red reaches 255 from i
            // 49.
            int i ;

            for( i = 0 ;
                 i <= 0xff ;
                 i++ )
            {
                int v = i*110/21;

                if( v < 255 )
                    RedMap[ i ] = ( byte ) v ;
                else
                    RedMap[ i ] = 255 ;

                v = i*110/18 ;

                if( v < 255 )
                    GreenMap[ i ] = ( byte ) v ;
                else
                    GreenMap[ i ] = 255 ;

                v = i*110/46 ;

                if( v < 255 )
                    BlueMap[ i ] = ( byte ) v;
                else
                    BlueMap[ i ] = 255 ;
            }
        }

        /// <inheritdoc/>
        protected internal override void setupParams()
        {
            // A positive grid band in the parameters forces grid display even for multi-band data.
            if( !FIsGridImage && ( Params.Pixel.GridBand > 0 ) )
                FIsGridImage = true ;

            if( !FIsGridImage )
            {
                // Unset channel bands default to bands 3, 2 and 1 for red, green and blue.
                if( Params.Pixel.RedBand  == 0 )
                    Params.Pixel.RedBand = 3 ;

                if( Params.Pixel.GreenBand == 0 )
                    Params.Pixel.GreenBand = 2 ;

                if( Params.Pixel.BlueBand == 0 )
                    Params.Pixel.BlueBand = 1 ;

            }
            // The base setup runs after the defaults, so it sees them, and before the band maps
            // below are overwritten.
            base.setupParams() ;
            if( FIsGridImage )
            {
                // if layer is a grid image load it in RGB non contrast
                bandsMap[ 0 ] = FGridBand-1 ;
                // All three channels read the same zero-based band, FGridBand-1.
                bandsMap[ 1 ] = bandsMap[ 0 ] ;
                bandsMap[ 2 ] = bandsMap[ 0 ] ;
            }

            // The channel remap is reset to identity on every call.
            bandsIdxReMapArray[ 0 ] = 0 ;
            bandsIdxReMapArray[ 1 ] = 1 ;
            bandsIdxReMapArray[ 2 ] = 2 ;
        }

        /// <overload>
        /// Constructor.
        /// </overload>
        public DRAROVEL_LayerBIL() : base()
        {
            // Persistent is added to the existing subtype flags; the no-data default of -9999
            // holds until a header value replaces it.
            FSubType |= DRAROVEL_LayerSubType.gisLayerSubTypePersistent ;
            FNoDataValue = -9999 ;
        }

        /// <inheritdoc/>
        public override bool PreRecognize(
            [In]      string  _path,
                  ref string _newPath
        )
        {
            // Recognition also needs the companion file at the path with its extension replaced;
            // otherwise the result is false whatever the base returned.
            bool Res = base.PreRecognize( _path, ref _newPath ) ;
            if ( !GisDefs.SafeFileExists(
                    GisDefs.GetPathNoExt( _path ) +
                    Strings.ResourceStrings.ResolveString( 392922 )
                  )
               ) Res = false ;
            return Res ;
        }

        /// <summary>
        /// Splits one header line into two upper-cased tokens: text up to the first space or
        /// carriage return becomes the key, the next run becomes the value, and the rest is
        /// ignored. Example: "  key   12 x" gives "KEY" and "12". Leading and repeated separators
        /// are skipped; a tab counts as part of a token. At end of file both tokens stay empty.
        /// </summary>
        private static void readHeaderLine(
          [In] ref FileStreamState _state
        )
        {
            string line ;
            int    first, last, part, i ;
            char   c ;

            _state.Lines[ 0 ] = "" ;
            _state.Lines[ 1 ] = "" ;
            if( !( _state.File ).Eof() )
            {
                line  = _state.File.ReadLine() ;
                last  = GisDefs.StringLast( line ) ;
                part  = 0 ;
                first = GisDefs.StringFirst() ;
                for( i = first ; i <= last ; i++ )
                {
                    // The loop bounds come from StringFirst and StringLast, and the character
                    // index is shifted down by one.
                    c = line[ i - 1 ] ;
                    if( ( c == '\r' ) || ( c == ' ' ) )
                    {
                        // The first separator after a non-empty key switches to the value; a
                        // separator after a non-empty value ends parsing.
                        if( ( part == 0 ) &&
                            !GisDefs.IsStringEmpty( _state.Lines[ 0 ] ) )
                            part = 1 ;
                        else if( ( part == 1 ) &&
                                 !GisDefs.IsStringEmpty( _state.Lines[ 1 ] ) )
                            break ;
                    }
                    else
                        _state.Lines[ part ] =
                          _state.Lines[ part ] +
                          Borland.Delphi.Units.System.CharToString(
                            Borland.Delphi.Units.System.UpCase( line[ i - 1 ] )
                          ) ;
                }
            }
        }
    }
}
