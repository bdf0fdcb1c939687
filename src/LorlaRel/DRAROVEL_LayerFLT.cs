/*
 * Loads a single-band grid of 4-byte float cells and serves it both as raw values and as 24-bit
 * colour rows. setUp builds a .HDR path from a .FLT path and lets readHeader, which readWords
 * feeds one line at a time, set the grid size, extent, cell size, no-data value and byte order. It
 * then opens the data file, where row r starts at byte r times the row's cell count times 4, and
 * samples rows through prepareMinMaxZ to find the Z range. GetRawLine, GetGridValues and
 * prepareMinMaxZ all load rows into the shared LineBuffer, and the first two skip the file read
 * when CachedLineIndex already names the requested row. ContainsPoint reads one cell without the
 * buffer, and LayerFactory builds new layers on which setUp has not yet run.
 */
namespace LorlaRel {
    namespace NDK {
        using System.Runtime.InteropServices;
        using System.Runtime.CompilerServices;
        using LorlaRel.NDK.Units;

        [Borland.Delphi.TUnitName("LorlaRel.NDK.GisLayerFLT")]
        public class DRAROVEL_LayerFLT
        : 
          DRAROVEL_LayerPixel
        {
        
            #region Fields
            /// <summary>
            /// True until a BYTEORDER line says otherwise: LSBFIRST keeps it true, any other value
            /// makes it false, and then each cell read is swapped to little-endian order.
            /// </summary>
            internal bool IsLittleEndian;
            /// <summary>
            /// Holds one row of cell values, sized to FBitWidth in setUp. A row is already swapped
            /// to little-endian when IsLittleEndian is false. GetRawLine, GetGridValues and
            /// prepareMinMaxZ all overwrite it.
            /// </summary>
            internal float[] LineBuffer;
            /// <summary>
            /// Row number whose values LineBuffer currently holds, or -1 for none. GetRawLine and
            /// GetGridValues set it after loading a row and skip the file read when it already
            /// matches. prepareMinMaxZ fills LineBuffer without changing it.
            /// </summary>
            internal int CachedLineIndex;
            #endregion
        
            #region Constructors
            /// <summary>
            /// Marks the layer as a persistent, native single-band grid and starts with
            /// little-endian cells; a BYTEORDER header line read in setUp can change that.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public DRAROVEL_LayerFLT(
                                 )
            : base(
                   )
            {
                FSubType |= DRAROVEL_LayerSubType.gisLayerSubTypePersistent;
                FIsGridImage = true;
                FIsNativeGridImage = true;
                FBandsCount = 1;
                IsLittleEndian = true;
            }
            #endregion
        
            #region Regular Methods
            /// <summary>
            /// Runs the whole load in this order: header, output bitmap format, row buffer, data
            /// stream, Z range, and then the base setup. Header failures are absorbed, leaving zero
            /// scales and whatever extent readHeader had reached. Any other failure surfaces as a
            /// file-read EGIS_Exception naming Path.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal override unsafe void setUp(
                                                               )
            {
                // z carries both the header stream and the extent that readHeader fills in. Its
                // all-zero extent is what is used when there is no header.
                FileExtents.FileExtentRecord z = default( FileExtents.FileExtentRecord )
                ;
                z.Extent = GisDefs.GisExtent( 0, 0, 0, 0 ) ;
                string fileName = null;
                try
                {
                    string s = GisDefs.GetFileExt(
                                                   Path
                                                   ) ;
                    // Upper-casing lets .flt, .Flt and .FLT all match. A null extension becomes an
                    // empty string, which never matches.
                    string extr = s != null ? s.ToUpper(
                         
                                                  ) : "";
                    string hBuf = extr;
                    // Only the grid extension yields a header path. For any other extension
                    // fileName stays null.
                    if ( 0 == Borland.Delphi.Units.System.CompareStrings( hBuf, ".FLT")) {
                        fileName = GisDefs.GetPathNoExt(
                                                     Path
                                                     ) + ".HDR";
                    }
                    if ( GisDefs.SafeFileExists( fileName )) {
                        try
                        {
                            // The header stream is freed in the finally block whether readHeader
                            // finishes or throws; an exception is then caught by the handler
                            // below.
                            try
                            {
                                z.Stream = new DRAROVEL_BufferedFileStream( fileName, (
                                    DRAROVEL_StreamMode.gisStreamRead
                                ) ) ;
                                readHeader( this, ref z) ;
                            }
                            finally
                            {
                                z.Stream.Free() ;
                            }
                        }
                        catch (System.Exception ex)
                        {
                            // A header failure, such as NROWS text that StrToInt rejects, is
                            // absorbed here. Both scales become 0 and the extent is whatever
                            // readHeader had stored in z before it stopped, so loading carries on
                            // with a partial header.
                            object xex = ex;
                            Borland.Delphi.Units.System.ExceptionObject = xex;
                            scaleX = 0 ;
                            scaleY = 0 ;
                            FExtent = z.Extent ;
                            Borland.Delphi.Units.System.ExceptionObject = null;
                        }
                    }
                    else {
                        // Without a header file the extent stays all zero, and the grid size is
                        // whatever FBitWidth and FBitHeight already held.
                        this.Extent = z.Extent ;
                    }
                    // realBitCount, biBitCount and intBitCount all give 24 bits per pixel, which
                    // matches the 3 bytes that GetRawLine writes per cell.
                    realBitCount = 24 ;
                    colorsNo = 0 ;
                    // biSize is the byte size of the header struct, as the bitmap info format
                    // requires. Width and height stay 0 here.
                    bitmapInfo.bmiHeader.biSize = (uint) sizeof(
                                                                Borland.Vcl.tagBITMAPINFOHEADER
                                                                );
                    bitmapInfo.bmiHeader.biWidth = 0 ;
                    bitmapInfo.bmiHeader.biHeight = 0 ;
                    bitmapInfo.bmiHeader.biPlanes = 1 ;
                    bitmapInfo.bmiHeader.biBitCount = 24 ;
                    // In the bitmap header format, compression 0 means uncompressed RGB.
                    bitmapInfo.bmiHeader.biCompression = 0 ;
                    bitmapInfo.bmiHeader.biSizeImage = 0 ;
                    bitmapInfo.bmiHeader.biXPelsPerMeter = 0 ;
                    bitmapInfo.bmiHeader.biYPelsPerMeter = 0 ;
                    bitmapInfo.bmiHeader.biClrUsed = 0 ;
                    bitmapInfo.bmiHeader.biClrImportant = 0 ;
                    intBitCount = 24 ;
                    // Bytes per output row, rounded up to whole bytes. At 24 bits this equals
                    // FBitWidth * 3; for example, width 100 gives (2400 + 7) / 8 = 300, the same
                    // as intLineWidth.
                    realLineWidth = (
                                     FBitWidth * realBitCount + 7
                                    ) / 8 ;
                    intLineWidth = FBitWidth * 3 ;
                    // Max keeps Array.Resize from receiving a negative size, which it rejects with
                    // an exception. A width of 0 gives an empty buffer.
                    System.Array.Resize( ref LineBuffer, System.Math.Max( FBitWidth, 0 )) ;
                    // Reset before prepareMinMaxZ so that the rows it leaves in LineBuffer are not
                    // taken for a cached row. The first GetRawLine or GetGridValues call then
                    // reads from the file.
                    CachedLineIndex = -1 ;
                    // The bounds start at the extreme float values so that the first valid cell
                    // replaces both. If every sampled cell equals NoDataValue they stay like this,
                    // with FMinZ above FMaxZ.
                    FMaxZ = -3.4e+38f ;
                    FMinZ = 3.4e+38f ;
                    // The data stream stays open on the layer for every later row and cell read.
                    // It has to exist before prepareMinMaxZ runs below.
                    fileStream = new Borland.Vcl.TFileStream( Path, 0 ) ;
                    // -1 lies outside (0, 1], so sampling uses the default of at most 750 rows.
                    prepareMinMaxZ(  - 1 ) ;
                    base.setUp() ;
                    // FAge is set only when the data file exists; otherwise it keeps its earlier
                    // value.
                    if ( GisDefs.SafeFileExists( Path )) {
                        FAge = (
                            System.DateTime
                        )
                        GisDefs.GisFileAge( Path ) ;
                    }
                    // For example, a grid 100 cells wide and 50 high gives "FLT file [100x50]".
                    FFileInfo = Borland.Vcl.Units.SysUtils.Format( "FLT file [%dx%d]",  new object[]{
                         FBitWidth, FBitHeight});
                }
                catch (System.Exception e)
                {
                    object xe = e;
                    Borland.Delphi.Units.System.ExceptionObject = xe;
                    throw new
                    EGIS_Exception( LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEREAD, Path, 0 ) ;
                }
            }
            
            /// <summary>
            /// Applies SwapSingle in place to each of the first FBitWidth cells of LineBuffer.
            /// Callers run it only when IsLittleEndian is not set and only right after reading a
            /// row, so a held row is swapped once.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal void convertLineToLE(
                                                            )
            {
                int i = 0;
                // cnt is the last index, so when FBitWidth is 0 or less the loop body never runs.
                int cnt = FBitWidth - 1;
                if ( cnt >= 0 ) {
                    do {
                        LineBuffer[ i] = LorlaRel.NDK.Units.GisLayerPixel.SwapSingle( LineBuffer[ i]) ;
                        i ++ ;
                    }
                    while ( i != cnt + 1) ;
                }
            }
            
            /// <summary>
            /// Renders part of row _linenr into _buffer from _offset, writing 3 bytes per cell.
            /// _start and _bytes are byte positions in the output row, so drawing begins at cell
            /// _start / 3 and covers _bytes / 3 cells. The return value is _bytes whenever no
            /// exception occurs. Cells equal to NoDataValue get colorNoData and set
            /// makeTransparent, and every other cell takes its colour from GetColorRamp. Any
            /// exception, including an index outside LineBuffer or _buffer, becomes a file-read
            /// EGIS_Exception.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal override int GetRawLine(
                                                       ref  byte[] _buffer,
                                                       [In] int _offset,
                                                       [In] int _linenr,
                                                       [In] int _start, // bytes
                                                       [In] int _bytes  // bytes
                                                       )
            {
                    Borland.Vcl.TColor clr;
                    int i ;
                    int j ;
                    int cnt ;
                    int len ;
                    int result  ;
                    try
                    {
                        int col_cnt ;
                        int l ;
                        result = _bytes ;
                        col_cnt = _bytes / 3 ;
                        l = _linenr ;
                        if ( CachedLineIndex != l ) // if not read alredy
                         {
                            // Row 0 starts at byte 0 and rows follow one another at 4 bytes per
                            // cell, so row l starts at l * baseCellWidth * 4. For example, row 2
                            // of a 100-cell-wide grid starts at byte 800.
                            i = l * baseCellWidth * 4;
                            fileStream.Seek(i, Borland.Vcl.TSeekOrigin.soBeginning);
                            {
                                int k = 0;
                                int last = baseCellWidth - 1;
                                if ( last >= 0 ) {
                                    do {
                                        // Each Read call fills one float in place with 4 raw bytes
                                        // from the stream.
                                        fileStream.Read( ref  LineBuffer[ k], 4);
                                        k ++ ;
                                    }
                                    while ( k != last + 1) ;
                                }
                            }
                            // The swap happens straight after the read, so a row held for later
                            // cache hits is already little-endian and is never swapped twice.
                            if (!IsLittleEndian){
                                convertLineToLE();
                            }
                            CachedLineIndex = l;
                        }
                        // Worked example: _start 30 and _bytes 12 give j 10, col_cnt 4 and cnt 14.
                        // The loop below draws cells 10 to 12 at i 0, 3 and 6, and the tail step
                        // after it draws cell 13 at i 9.
                        j = _start / 3;
                        i = 0;
                        cnt = col_cnt + j;
                        {
                            int k = j;
                            // After the increment, len equals cnt - 1, so the loop stops before
                            // the last cell. With col_cnt 1 the loop is skipped and only the tail
                            // step draws.
                            len = cnt - 2;
                            if ( len >= k ) {
                                {
                                    len ++ ;
                                    do {
                                        if(LineBuffer[k] == NoDataValue){
                                            clr = colorNoData;
                                            // The low byte of the colour value goes first, then
                                            // bits 8 to 15, then bits 16 to 23.
                                            _buffer[ _offset + i] = (
                                                byte
                                            )(
                                              int
                                              )
                                              clr;
                                            _buffer[ _offset + i + 1] = (
                                                byte
                                            )(
                                              (
                                               int
                                              )
                                              clr >> 8
                                             );
                                            _buffer[ _offset + i + 2] = (
                                                byte
                                            )(
                                              (
                                               int
                                              )
                                              clr >> 16
                                             );
                                            // Set whenever a no-data cell is drawn; nothing in
                                            // this method clears it.
                                            makeTransparent = true;}
                                            else{
                                                clr = GetColorRamp( LineBuffer[ k]) ;
                                                _buffer[ _offset + i] = (
                                                    byte
                                                )(
                                                  int
                                                  )
                                                  clr;
                                                _buffer[ _offset + i + 1] = (
                                                    byte
                                                )(
                                                  (
                                                   int
                                                  )
                                                  clr >> 8
                                                 );
                                                _buffer[ _offset + i + 2] = (
                                                    byte
                                                )(
                                                  (
                                                   int
                                                  )
                                                  clr >> 16
                                                 );}
                                                 i += 3 ;
                                                k ++ ;
                                    }
                                    while ( k != len ) ;
                                }
                            }
                        }
                        // The last cell is drawn outside the loop using masks and stepwise shifts.
                        // This writes the same three bytes in the same order as the direct shifts
                        // inside the loop.
                        if ( LineBuffer[ cnt - 1] == NoDataValue) {
                            clr = colorNoData ;
                            makeTransparent = true ;
                        }
                        else {
                            clr = GetColorRamp( LineBuffer[ cnt - 1]) ;
                        }
                        _buffer[ _offset + i] = (
                            byte
                        )(
                          (
                           int
                          )
                          clr &
                          0xff
                         );
                        clr = (
                            Borland.Vcl.TColor
                        )(
                          (
                           int
                          )
                          clr >> 8
                         );
                        _buffer[ _offset + i + 1] = (
                            byte
                        )(
                          (
                           int
                          )
                          clr &
                          0xff
                         );
                        clr = (
                            Borland.Vcl.TColor
                        )(
                          (
                           int
                          )
                          clr >> 8
                         );
                        _buffer[ _offset + i + 2] = (
                            byte
                        )(
                          (
                           int
                          )
                          clr &
                          0xff
                         );
                    }
                    catch (System.Exception e)
                    {
                        object xe = e;
                        Borland.Delphi.Units.System.ExceptionObject = xe;
                        throw new
                        EGIS_Exception( LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEREAD, Path, 0 ) ;
                    }
                    return result;
            }
            
            /// <summary>
            /// Reads the single cell at _pt straight from the file into _ar[0], swapped when
            /// IsLittleEndian is not set. Returns false when the value equals NoDataValue, and
            /// _ar[0] holds the value in both cases. It leaves LineBuffer and CachedLineIndex untouched.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal override bool ContainsPoint(
                                                        [In] Borland.Vcl.TPoint _pt,
                                                        [In] double[] _ar
                                                        )
            {
                    int pos ;
                    int offset;
                    bool result;
                    float val = 0 ;
                    try
                    {
                        result = true;
                        pos = _pt.X * 4;
                        // For example, _pt (5, 2) with baseCellWidth 100 gives 2 * 100 * 4 + 5 * 4
                        // = 820.
                        offset = (_pt.Y * baseCellWidth * 4) + pos;
                        fileStream.Seek(offset, Borland.Vcl.TSeekOrigin.soBeginning);
                        fileStream.Read(ref val,4);
                        if(!IsLittleEndian){
                            _ar[0] = LorlaRel.NDK.Units.GisLayerPixel.SwapSingle(val);
                        }
                        else{
                            _ar[0] = val;}
                            // The comparison runs after any swap, so a cell counts as missing only
                            // when its float value equals NoDataValue exactly.
                            if(_ar[0] == NoDataValue){
                                result = false;}
                    }
                    catch (System.Exception e)
                    {
                        object xe = e;
                        Borland.Delphi.Units.System.ExceptionObject = xe;
                        throw new
                        EGIS_Exception( LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEREAD, Path, 0 ) ;
                    }
                    return result;
            }
            
            /// <summary>
            /// Copies _count raw values of row _linenr, starting at column _startIdx, into _buffer
            /// from index 0 and returns _count. Values are byte-swapped when IsLittleEndian is not
            /// set but are not coloured, so missing cells keep NoDataValue.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal override int GetGridValues(
                                                ref  float[] _buffer,
                                                [In] int _linenr,
                                                [In] int _startIdx,
                                                [In] int _count
                                                )
            {
                    int result  ;
                    int offset ;
                    int cnt;
                    try
                    {
                        result = 0;
                        // A negative row, or one above FBitHeight, returns 0 without touching the
                        // file or the cache.
                        if ( ( _linenr < 0 ) || ( _linenr > FBitHeight )) {
                            Borland.Delphi.Units.System.ExceptionObject = null ;
                            return result;
                        }
                        // Shares LineBuffer and CachedLineIndex with GetRawLine, so rendering and
                        // value queries on the same row read the file only once between them.
                        if ( CachedLineIndex != _linenr ) // if not read alredy
                         {
                            offset = _linenr * baseCellWidth * 4;
                            fileStream.Seek(offset, Borland.Vcl.TSeekOrigin.soBeginning);
                            {
                                int k = 0;
                                cnt = baseCellWidth - 1;
                                if ( cnt >= 0 ) {
                                    do {
                                        fileStream.Read( ref  LineBuffer[ k], 4);
                                        k ++ ;
                                    }
                                    while ( k != cnt + 1) ;
                                }
                            }
                            if (!IsLittleEndian){
                                convertLineToLE();
                            }
                            CachedLineIndex = _linenr;
                        }
                        {
                            int k = 0;
                            cnt = _count - 1;
                            if ( cnt >= 0 ) {
                                do {
                                    // _startIdx + _count must stay within LineBuffer. An index
                                    // outside it throws, and that is reported as a file-read
                                    // EGIS_Exception.
                                    _buffer[ k] = LineBuffer[ _startIdx + k];
                                    k ++ ;
                                }
                                while ( k != cnt + 1) ;
                            }
                        }
                        result = _count;
                    }
                    catch (System.Exception e)
                    {
                        object xe = e;
                        Borland.Delphi.Units.System.ExceptionObject = xe;
                        throw new
                        EGIS_Exception( LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEREAD, Path, 0 ) ;
                    }
                    return result;
            }
            
            /// <summary>
            /// Widens FMinZ and FMaxZ to the smallest and largest values that are not no-data, over
            /// a sample of rows read whole into LineBuffer. It only compares against the current
            /// bounds and never resets them; setUp sets them to their extremes before calling it.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal void prepareMinMaxZ(
                                                           [In] [DefaultParameterValue(- 1d)] double _zoom
                                                           )
            {
                    int i ;
                    int j ;
                    int cnt;
                    int rows;
                    int cols;
                    double step ;
                    int offset;
                    int ii;
                    double l;
                    double acc;
                    offset = FBitWidth * 4;
                    // A _zoom in (0, 1] samples that fraction of the rows, rounded by Math.Round's
                    // default to-even rule and raised to at least 1. For example, height 5 and
                    // zoom 0.5 give 2.5, which rounds to 2. Any other _zoom samples all rows up to
                    // a cap of 750.
                    if ( ( _zoom > 0 ) && ( _zoom <= 1 )) {
                        l = System.Math.Round( FBitHeight * _zoom );
                        if ( l == 0 ) {
                            l = 1;
                        }
                    }
                    else {
                        if ( 750 > FBitHeight ) {
                            l = FBitHeight;
                        }
                        else {
                            l = 750;
                        }
                    }
                    // acc grows by l / FBitHeight per row, and a row is read each time acc reaches
                    // 1; starting at half a step spreads the picks over the grid. For example,
                    // 3000 rows and l 750 give step 0.25 and a start of 0.125, so rows 3, 7, 11
                    // and so on are read, 750 in all. With 750 rows or fewer the step is 1 and
                    // every row is read.
                    step = (double)(
                                    l / FBitHeight
                                   );
                    acc = step / 2;
                    {
                        rows = FBitHeight - 1;
                        ii = 0;
                        if ( rows >= ii ) {
                            do {
                                acc += step;
                                if ( acc >= 1 ) {
                                    acc --;
                                    // offset is FBitWidth * 4, so this seeks to the first byte of
                                    // row ii.
                                    fileStream.Seek(offset * ii, Borland.Vcl.TSeekOrigin.soBeginning);
                                    {
                                        cols = FBitWidth - 1;
                                        j = 0;
                                        if ( cols >= j ) {
                                            do {
                                                fileStream.Read( ref  LineBuffer[ j], 4);
                                                j ++ ;
                                            }
                                            while ( j != cols + 1) ;
                                        }
                                    }
                                    if (!IsLittleEndian){
                                        convertLineToLE();
                                    }
                                    {
                                        cnt = FBitWidth - 1;
                                        i = 0;
                                        if ( cnt >= i ) {
                                            do {
                                                // Cells equal to NoDataValue are left out of the
                                                // range.
                                                if ( LineBuffer[ i] != NoDataValue) {
                                                    if ( LineBuffer[ i] < FMinZ) {
                                                        FMinZ = LineBuffer[ i];
                                                    }
                                                    if ( LineBuffer[ i] > FMaxZ) {
                                                        FMaxZ = LineBuffer[ i];
                                                    }
                                                }
                                                i ++ ;
                                            }
                                            while ( i != cnt + 1) ;
                                        }
                                    }
                                }
                                ii ++ ;
                            }
                            while ( ii != rows + 1) ;
                        }
                    }
            }
            
            /// <summary>
            /// Reads the header line by line into the layer and into s.Extent, then completes the
            /// extent from the cell size and grid size and applies it with setExtent. readWords
            /// supplies each line as an upper-cased key and value. An empty key, which comes from
            /// end of file or a blank line, ends the loop. An unknown key whose first character is
            /// not an ASCII letter also ends it, while unknown keys starting with a letter are
            /// skipped. A later line with the same key overrides an earlier one.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            private static void readHeader([In] DRAROVEL_LayerFLT a, [In] ref FileExtents.FileExtentRecord s )
            {
                StringArrays.StringArrayHolder pa;
                pa.Values = new string[2];
                bool hasOrigin= false ;
                double originX=0;
                double originY=0;
                do {
                    readWords( ref  s, ref  pa) ;
                    if ( 0 == Borland.Delphi.Units.System.CompareStrings( pa.Values[ 0], "")) {
                        break;
                    }
                    if ( 0 == Borland.Delphi.Units.System.CompareStrings( pa.Values[ 0], "NROWS")) {
                        // StrToInt throws on text that is not an integer. That ends the header
                        // read, and setUp absorbs the exception.
                        a.FBitHeight = Borland.Vcl.Units.SysUtils.StrToInt( pa.Values[ 1]) ;
                    }
                    else if ( 0 == Borland.Delphi.Units.System.CompareStrings( pa.Values[ 0], "NCOLS")) {
                        a.FBitWidth = Borland.Vcl.Units.SysUtils.StrToInt( pa.Values[ 1]) ;
                    }
                    else if ( 0 == Borland.Delphi.Units.System.CompareStrings( pa.Values[ 0], "XLLCENTER")) {
                        // Centre coordinates go straight into the extent, but corner values read
                        // anywhere in the header replace them after the loop.
                        s.Extent.XMin = GisDefs.DotStrToFloat( pa.Values[ 1]) ;
                    }
                    else if ( 0 == Borland.Delphi.Units.System.CompareStrings( pa.Values[ 0], "YLLCENTER")) {
                        s.Extent.YMin = GisDefs.DotStrToFloat( pa.Values[ 1]) ;
                    }
                    else if ( 0 == Borland.Delphi.Units.System.CompareStrings( pa.Values[ 0], "XLLCORNER")) {
                        originX = GisDefs.DotStrToFloat( pa.Values[ 1]) ;
                        hasOrigin = true ;
                    }
                    else if ( 0 == Borland.Delphi.Units.System.CompareStrings( pa.Values[ 0], "YLLCORNER")) {
                        originY = GisDefs.DotStrToFloat( pa.Values[ 1]) ;
                        hasOrigin = true ;
                    }
                    else if ( 0 == Borland.Delphi.Units.System.CompareStrings( pa.Values[ 0], "CELLSIZE")) {
                        a.scaleX = GisDefs.DotStrToFloat( pa.Values[ 1]) ;
                    }
                    else if ( 0 == Borland.Delphi.Units.System.CompareStrings( pa.Values[ 0], "NODATA") ||
                             0 == Borland.Delphi.Units.System.CompareStrings( pa.Values[ 0], "NODATA_VALUE")) {
                        // The value is narrowed to float, the type that cells are compared in. It
                        // is also copied into the pixel parameters, and transparency is switched
                        // on for entry 0 of each colour channel.
                        a.NoDataValue = (
                            float
                        )
                        GisDefs.DotStrToFloat( pa.Values[ 1]) ;
                        a.Params.Pixel.GridNoValue = a.NoDataValue ;
                        a.redTransp[ 0] = true ;
                        a.greenTransp[ 0] = true ;
                        a.blueTransp[ 0] = true ;
                    }
                    else if ( 0 == Borland.Delphi.Units.System.CompareStrings( pa.Values[ 0], "BYTEORDER")) {
                        if ( 0 == Borland.Delphi.Units.System.CompareStrings( pa.Values[ 1], "LSBFIRST")) {
                            a.IsLittleEndian = true ;
                        }
                        else {
                            a.IsLittleEndian = false ;
                        }
                    }
                    else {
                        // The key cannot be empty here, because an empty key broke out above. Its
                        // first character is tested by byte value against 65–90 (A–Z) and 97–122
                        // (a–z).
                        Borland.Delphi.AnsiChar ch = (
                            Borland.Delphi.AnsiChar
                        )(
                          byte
                          )
                          pa.Values[ 0][ 0];
                        if ( ( (
                              byte
                             )
                             ch < 65u ) ||
                             ( (
                              byte
                             )
                             ch >= 91u &&
                              (
                              byte
                             )
                             ch < 97u ) ||
                             ( (
                              byte
                             )
                             ch >= 123u )) {
                            break;
                        }
                    }
                }
                while ( 0 != Borland.Delphi.Units.System.CompareStrings( pa.Values[ 0], "")) ;
                // scaleY is the negated cell size, since CELLSIZE sets only scaleX.
                a.scaleY =  - a.scaleX;
                // If either corner key appeared, both corner coordinates replace the centre ones.
                // A header with XLLCORNER but no YLLCORNER therefore ends with YMin 0.
                if ( hasOrigin ) {
                    s.Extent.XMin = originX;
                    s.Extent.YMin = originY;
                }
                // For example, NCOLS 100, NROWS 50, CELLSIZE 0.5 and corner 10, 20 give XMax 60
                // and YMax 45. YMax uses the positive scaleX, not scaleY.
                s.Extent.XMax = s.Extent.XMin + a.FBitWidth * a.scaleX;
                s.Extent.YMax = s.Extent.YMin + a.FBitHeight * a.scaleX;
                (a).setExtent( s.Extent) ;
            }
        
            /// <summary>
            /// Splits the next header line into at most two upper-cased words held in
            /// _wrd.Values[0] and [1]. Both are cleared first, so the end of the stream yields two
            /// empty words. Spaces and carriage returns separate words, and runs of them before or
            /// between words are skipped; other whitespace such as a tab stays inside a word. For
            /// example, "  ncols   100" gives NCOLS and 100, and anything after the second word is
            /// ignored.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            private static void readWords([In] ref FileExtents.FileExtentRecord _fss, [In] ref StringArrays.StringArrayHolder _wrd )
            {
                _wrd.Values[ 0] = "";
                _wrd.Values[ 1] = "";
                if ( !(_fss.Stream).Eof()) {
                    int j ;
                    int k ;
                    int cnt  ;
                    int len;
                    string bf = _fss.Stream.ReadLine();
                    len = bf != null ? bf.Length : 0;
                    k = 0;
                    {
                        cnt = len;
                        // j counts from 1, so bf[j - 1] is the current character.
                        j = 1;
                        if ( cnt >= j ) {
                            do {
                                char c = bf[ j - 1];
                                if ( (
                                     c == '\r' // carriage return
                                    ) ||
                                     (
                                     c == ' ' // space
                                    )) {
                                    // The first separator after a non-empty first word switches to
                                    // the second word. The first separator after a non-empty
                                    // second word stops the scan.
                                    if ( 0 == k && 0 != Borland.Delphi.Units.System.CompareStrings( _wrd.Values[ 0], "")) {
                                        k = 1;
                                    }
                                    else if ( 1 == k && 0 != Borland.Delphi.Units.System.CompareStrings( _wrd.Values[ 1], "")) {
                                        break;
                                    }
                                }
                                else {
                                    _wrd.Values[ k] += Borland.Delphi.Units.System.CharToString( Borland.Delphi.Units.System.UpCase( bf[ j - 1]));
                                }
                                j ++ ;
                            }
                            while ( j != cnt + 1) ;
                        }
                    }
                }
            }
            #endregion
        
            /// <summary>
            ///   Internal class.
            /// </summary>
            [System.CLSCompliant(false)]
            [ComVisible(false)]
            public class LayerFactory
            : 
              DRAROVEL_LayerPixel.PixelLayerFactory
            {
            
                #region Fields
                /// <summary>
                /// Set by the class constructor below, so it is in place as soon as LayerFactory is
                /// first used.
                /// </summary>
                public static DRAROVEL_LayerFLT.LayerFactory Instance389;
                #endregion
            
                #region Constructors
                [MethodImpl(MethodImplOptions.NoInlining)]
                public LayerFactory(
                           )
                {
                    // Records DRAROVEL_LayerFLT as the type this factory builds, with the pixel-layer
                    // factory as its parent.
                    FInstanceTypeHandle = typeof(
                                                 DRAROVEL_LayerFLT
                                                ).TypeHandle;
                    FClassParent = 
                                   DRAROVEL_LayerPixel.PixelLayerFactory.Instance382;
                }
                
                #region Class constructor
                [MethodImpl(MethodImplOptions.NoInlining)]
                static LayerFactory(){
                    {
                        // The instance exists before the class constructor of DRAROVEL_LayerFLT is
                        // made to run.
                        Instance389 = new DRAROVEL_LayerFLT.LayerFactory() ;
                        RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_LayerFLT).TypeHandle );
                    }
                }
                #endregion
                #endregion
            
                #region Regular Methods
                /// <summary>
                /// Each call returns a new layer in the state its constructor leaves; setUp has not
                /// run on it yet.
                /// </summary>
                [MethodImpl(MethodImplOptions.NoInlining)]
                public override object CreateInstance(
                                          )
                {
                        object result;
                        result = new DRAROVEL_LayerFLT() ;
                        return result;
                }
                #endregion
            } // class DRAROVEL_LayerFLT.LayerFactory
        } // class DRAROVEL_LayerFLT
    }
}
