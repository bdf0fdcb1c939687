/*
 * Turns a pixel layer's source, either an in-memory bitmap or a float grid, into 24-bit scan lines
 * of three bytes per pixel and paints them into a target bitmap for a requested map extent.
 * setWorldFile places the layer by reading six values from a world file, or else hands a matching
 * raster TAB file the job. The line readers fill a byte buffer from bitmap rows, palette-indexed
 * 1-, 4- and 8-bit data or grid cells mapped through a color ramp; setLineFuncAddr supplies a
 * default reader when the delegate passed to it is null. DrawExtent computes the visible cell
 * window and repeats each fetched line and cell over destination rows and columns using fractional
 * accumulators. GetGridValues reads per-cell values back, and the reprojection helpers pass a
 * bitmap or grid to a RasterReprojector and free it afterwards.
 */
namespace LorlaRel.NDK
{
    using System ;
    using System.Runtime.InteropServices ;
    using System.Runtime.CompilerServices;

    using Borland.Vcl;
    using Borland.Vcl.Units;
    using Math = System.Math;
    using LorlaRel.NDK;
    using LorlaRel.NDK.Units;
    using App.Files;
    using Rendering;
    using static Borland.Delphi.Units.System;
    using static LorlaRel.NDK.Units.GisDefs;

    public partial class DRAROVEL_LayerPixel : DRAROVEL_LayerAbstract
    {
        /// <summary>
        /// Builds the world-file name from Path without its extension plus _ext, and the TAB name
        /// from PathTAB or from that base path plus a resource string. A world file sets the
        /// scales, rotation terms and a point extent. Failing that, a raster TAB file that names
        /// this layer's file is read. When neither file exists, the extent is reset to the zero
        /// rectangle.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void setWorldFile(
            /// <summary>
            /// file extension
            /// </summary>
            [In] string _ext
        )
        {
            // The holder wraps the stream so ReadDoubleFromLine can advance it through a ref
            // parameter.
            FileHolder fileHolder = new FileHolder() ;
            double               d_value;
            double xRot, yRot ;
            string fname, fnameT;
            // tmpExt is also the extent assigned when neither file exists.
            DRAROVEL_Extent tmpExt = GisExtent( 0, 0, 0, 0 );

            fname = GetPathNoExt( Path ) + _ext ;
            if ( IsStringEmpty( PathTAB ) )
                fnameT = GetPathNoExt( Path ) + Strings.ResourceStrings.ResolveString( 58490 );
            else
                fnameT = PathTAB;

            // determine by worldfile
            if ( SafeFileExists( fname ) )
            {
                try
                {
                    fileHolder.Stream = new DRAROVEL_BufferedFileStream( fname, DRAROVEL_StreamMode.gisStreamRead );
                    try
                    {
                        // Each call consumes the next line, so the read order fixes the meaning: X
                        // scale, X rotation term, Y rotation term, Y scale, then the X and Y
                        // origin.
                        d_value = ReadDoubleFromLine( ref fileHolder ) ;
                        scaleX = d_value;
                        d_value = ReadDoubleFromLine( ref fileHolder ) ;
                        xRot = d_value;
                        d_value = ReadDoubleFromLine( ref fileHolder ) ;
                        yRot = d_value;
                        d_value = ReadDoubleFromLine( ref fileHolder ) ;
                        scaleY = d_value;
                        d_value = ReadDoubleFromLine( ref fileHolder ) ;
                        // Min and max both get the origin, so at this point the extent is a single
                        // point, not the full image footprint.
                        tmpExt.XMin = d_value;
                        tmpExt.XMax = d_value;
                        d_value = ReadDoubleFromLine( ref fileHolder ) ;
                        tmpExt.YMin = d_value;
                        tmpExt.YMax = d_value;

                        // calculate the rotation
                        if ((yRot != 0) || (xRot != 0))
                        {
                            // The terms are crossed: yRotDivSc uses xRot over scaleY, and
                            // xRotDivSc uses yRot over scaleX. Example: xRot=1, yRot=1, scaleX=2,
                            // scaleY=-2 gives -0.5 and 0.5, so one_yRotDivScxRotDivSc = 1 -
                            // (-0.25) = 1.25 and rotation is turned on.
                            yRotDivSc = xRot / scaleY;
                            xRotDivSc = yRot / scaleX;
                            one_yRotDivScxRotDivSc = 1 - (yRotDivSc * xRotDivSc);
                            // A determinant of exactly zero leaves baseRotation unchanged, so
                            // rotation is only enabled when the two terms can be inverted.
                            if (one_yRotDivScxRotDivSc != 0)
                                baseRotation = true;
                        }
                    }
                    finally
                    {
                          // FreeObject takes a ref object, so the stream goes through an object
                          // variable and is cast back into the holder. This runs whether or not a
                          // read failed.
                          object stream = fileHolder.Stream ;
                          FreeObject( ref stream ) ;
                          fileHolder.Stream = stream as DRAROVEL_BufferedFileStream ;
                    }
                }
                catch (System.Exception ee)
                {
                    // Any open or parse failure is parked in ExceptionObject, zeroes both scales
                    // and is then cleared, so the error does not propagate out of this method.
                    object TempData = ee;
                    ExceptionObject = TempData;
                    scaleX = 0;
                    scaleY = 0;
                    ExceptionObject = null;
                }

                // Assigned even after a failed read, so the layer gets whatever origin values were
                // read before the error, or zeros.
                FExtent = tmpExt;
            }
            // determine by TAB file
            else if ( SafeFileExists( fnameT ) )
            {
                // Only a TAB file that prerecognizes as raster is applied.
                DRAROVEL_FileTAB file = new DRAROVEL_FileTAB( fnameT, false );
                try{
                    if (file.Prerecognize() == DRAROVEL_FileTABPrerecognition.Raster)
                    {
                        string cp,fnCP;
                        string fn = file.FilePath;
                        cp=Path;
                        // Only the layer's bare file name is compared, without its directory.
                        // CompareText makes the match case-insensitive, so ReadRaster runs only
                        // when the TAB file refers to this image.
                        fnCP = System.IO.Path.GetFileName(cp);
                        if (SysUtils.CompareText(fn, fnCP) == 0)
                        {
                            file.ReadRaster(this);
                        }
                    }
                }
                finally
                  {
                      object fileObj = file ;
                      FreeObject( ref fileObj ) ;
                      file = fileObj as DRAROVEL_FileTAB ;
                  }
            }
            else {
                // With no georeferencing file, the layer goes through the Extent property rather
                // than the FExtent field.
                Extent = tmpExt;
            }
        }

        /// <summary>
        /// DrawExtent rescales its cell counts only when this returns less than 1, so the base
        /// value of 1.0 means that lines are read at full resolution.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual double setFileScale(
            /// <summary>
            /// width of destination bitmap
            /// </summary>
            [In] double _dwidth,
            /// <summary>
            /// width of source bitmap
            /// </summary>
            [In] double _swidth
        )
        {
            return 1.0;
        }

        /// <summary>
        /// DrawExtent calls this hook with the source cell window before it reads any line. The
        /// base version ignores it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void setFileView(
            /// <summary>
            /// source rectangle
            /// </summary>
            [In] Borland.Vcl.TRect _viewRect
        )
        {
        }

        /// <summary>
        /// For non-grid images, each pixel triplet of 0,0,0 is replaced by 1,1,1 in place, so no
        /// pure-zero pixel is left in the line. DrawExtent makes the same substitution when it
        /// copies. Pixels are counted as _bytes/3 with truncation, so for _bytes=10 three triplets
        /// are checked and byte 9 is never touched. Grid images are left unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void makeLineSafe(
            /// <summary>
            /// line buffer
            /// </summary>
            [In] byte[] _buffer,
            /// <summary>
            /// start offset
            /// </summary>
            [In] int _offset,
            /// <summary>
            /// length of buffer
            /// </summary>
            [In] int _bytes
        )
        {
            int i  ;
            int cols  ;
            int ndx  ;
            if ( !IsGridImage )
            {
                cols = _bytes/3 ;
                ndx = _offset ;
                i = 0 ;
                while ( i <= cols-1 )
                {
                    if (
                        ( _buffer[ ndx + 3 * i   ] == 0 ) &&
                        ( _buffer[ ndx + 3 * i +1] == 0 ) &&
                        ( _buffer[ ndx + 3 * i +2] == 0 )
                    )
                    {
                        _buffer[ ndx + 3 * i   ] = 1 ;
                        _buffer[ ndx + 3 * i +1] = 1 ;
                        _buffer[ ndx + 3 * i +2] = 1 ;
                    }

                    i++ ;
                }
            }
        }

        /// <summary>
        /// Recolors a line in place. The band byte selected by FGridBand (band 2 gives offset 1,
        /// band 3 gives offset 2, anything else gives 0) is taken as the value, and each triplet is
        /// replaced by the no-data color or the ramp color.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void makeLineGrid(
            /// <summary>
            /// line buffer
            /// </summary>
            [In] byte[] _buffer,
            /// <summary>
            /// start offset
            /// </summary>
            [In] int _offset,
            /// <summary>
            /// length of buffer
            /// </summary>
            [In] int _bytes
        )
        {
            Borland.Vcl.TColor colorPixel;
            int cols;
            int ndx;
            float value;
            int i, cntr, i0, i1  ;
            if (            FGridBand == 2)
                i1 = 1 ;
            else if ( FGridBand == 3 )
                i1 = 2 ;
            else
                i1 = 0 ;

            cols = _bytes/3 ;
            ndx = _offset ;
            // The value of the next pixel is read before the current pixel is overwritten, so each
            // source byte is taken while it is still raw.
            value = _buffer[ ndx + i1];
            i0 = 2 ;
            cntr = cols ;
            i = i0 ;
            // The loop runs cols-1 times and the last pixel is handled after the loop. Example:
            // cols=4 gives cntr=3 for pixels 0 to 2, then pixel 3. For cols=1 the loop is skipped.
            cntr = cntr - i0 + 1 ;
            if ( cols >= i )
            {
                do
                {
                    if ( value == this.FNoDataValue )
                        colorPixel = this.colorNoData ;
                    else
                        colorPixel = GetColorRamp(value);


                    value = _buffer[ ndx + i1 + 3 ] ;
                    // The color's low byte goes first in the triplet, then bits 8 to 15, then bits
                    // 16 to 23.
                    _buffer[ ndx ] = unchecked((byte)(((int)(colorPixel) & 0xFF)));
                    _buffer[ ndx + 1 ] = unchecked((byte)(((int)(colorPixel) >> 8) & 0xFF)) ;
                    _buffer[ ndx + 2 ] = unchecked((byte)(((int)(colorPixel) >> 16))) ;
                    ndx = ndx + 3 ;
                    cntr-- ;
                } while (cntr != 0);
            }
            // The final pixel is converted through GetColorRamp alone, with no comparison against
            // FNoDataValue.
            colorPixel = GetColorRamp(value);
            _buffer[ ndx ] = unchecked((byte)(((int)(colorPixel) & 0xFF))) ;
            _buffer[ ndx + 1 ] = unchecked((byte)(((int)(colorPixel) >> 8) & 0xFF)) ;
            _buffer[ ndx + 2 ] = unchecked((byte)(((int)(colorPixel) >> 16))) ;
        }

        /// <summary>
        /// The base state is always ready and never no-data, and _abort is left untouched.
        /// DrawExtent spins while _nodata stays true, so this makes its wait loop end at once. An
        /// override that kept _nodata true would block that loop.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void getAsyncState(
            /// <summary>
            ///   abort flag (or true)
            /// </summary>
            ref bool _abort,
            /// <summary>
            ///   ready flag (or false)
            /// </summary>
            ref bool _ready,
            /// <summary>
            /// nodata data flag (or false)
            /// </summary>
            ref bool _nodata
        )
        {
            _ready = true ;
            _nodata = false ;
        }


        /// <summary>
        /// A delegate that is already set is kept. Otherwise an 8-bit source gets the palette
        /// reader get8BLine and every other bit count gets GetRawLine. This method never selects
        /// get1BLine or get4BLine.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void setLineFuncAddr(
            ref T_GetLineFunc _func
        )
        {
            if ( _func == null )
            {
                if(realBitCount==8)
                    _func = new T_GetLineFunc(get8BLine) ;
                else
                    _func = new T_GetLineFunc(GetRawLine) ;
            }
        }


        /// <summary>
        /// Expands a 1-bit row through the two-entry palette. _start and _bytes are measured in
        /// output bytes at three per pixel. They are turned into a column range, and then into the
        /// packed source bytes that hold eight pixels each. The return value is _bytes, whatever
        /// GetRawLine copied.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal int get1BLine(
            ref byte [] _buffer,
            [In] int _offset,
            [In] int _linenr,
            [In] int _start,
            [In] int _bytes
        ) {
            int i  ;
            int cnt, cycles, bit, b0  ;
            int index ;
            int value  ;
            byte[] buffer;

            int cols, line, cols4, line4  ;
            int width  ;
            cols = _start/3 ;
            line = cols/8 ;
            cols4 = cols+_bytes/3 ;
            line4 = cols4/8 ;
            // Example: _start=30, _bytes=60 gives cols=10, cols4=30, line=1 and line4=3, so three
            // packed bytes covering columns 8 to 31 are fetched.
            width = line4 - line + 1 ;
            buffer = new byte[width] ;
            GetRawLine( ref buffer, 0, _linenr, line, width ) ;

            // bit is the position of the first wanted pixel inside the first fetched byte.
            // Counting starts there, so index i/8 stays relative to the fetched buffer. In the
            // example, i runs from 2 to 21, which is 20 pixels, and each pixel's output lands at
            // 3*(i-2).
            bit = cols%8 ;
            cnt = bit ;
            cycles = bit + cols4 - cols ;
            i = cnt ;
            while ( i < cycles )
            {
                index = i/8 ;
                if ( ( buffer[index]&(testMask[bit]) ) > 0 )
                    b0 = 1 ;
                else
                    b0 = 0 ;

                // Palette entries are split low byte first, in the same triplet order the other
                // readers use.
                _buffer[ 3 * (i - cnt) + 0 ] =
                    unchecked((byte)(bitmapInfo.bmiColors[b0]));
                _buffer[ 3 * (i - cnt) + 1 ] =
                    unchecked((byte)((bitmapInfo.bmiColors[b0])>>8));
                _buffer[ 3 * (i - cnt) + 2 ] =
                    unchecked((byte)((bitmapInfo.bmiColors[b0])>>16));

                // bit wraps from 0 to 7 to select the testMask entry for the next pixel within the
                // byte.
                bit = bit + 1 ;
                bit = bit & 7 ;
                i = i + 1 ;
            }
            value = _bytes ;
            return value ;
        }

        /// <summary>
        /// Expands a 4-bit row through the palette, two pixels per source byte, with the same unit
        /// conventions as get1BLine.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal int get4BLine(
            ref byte [] _buffer,
            [In] int _offset,
            [In] int _linenr,
            [In] int _start,
            [In] int _bytes
        )
        {
            int i  ;
            int b0, cnt, cycles, bit  ;
            int index  ;
            int value  ;
            byte [] buffer;

            int cols, cols4, line, line4, width  ;
            cols = _start/3 ;
            line = cols/2 ;
            cols4 = cols+_bytes/3 ;
            line4 = ( cols4-1 )/2 ;
            // Example: _start=9, _bytes=12 gives cols=3, cols4=7, line=1 and line4=3, so three
            // bytes covering columns 2 to 7 are fetched. bit=1, and i runs from 1 to 4 over buffer
            // indexes 0, 1, 1, 2.
            width = line4 - line + 1 ;
            buffer = new byte[width] ;
            GetRawLine( ref buffer, 0, _linenr, line, width ) ;

            bit = cols%2 ;
            cnt = bit ;
            cycles = bit + cols4 - cols ;
            i = cnt ;
            while ( i < cycles )
            {
                index = i/2 ;
                b0 = buffer[index] & ( testMask[bit] ) ;
                // A mask of 0xF0 selects the high nibble, which is shifted down so that b0 is a
                // palette index from 0 to 15.
                if ( testMask[bit] == 0xF0 )
                    b0 = unchecked((byte)((uint)b0 >> 4)) ;

                _buffer[ 3 * (i - cnt) + 0 ] =
                    unchecked((byte)(bitmapInfo.bmiColors[b0]));
                _buffer[ 3 * (i - cnt) + 1 ] =
                    unchecked((byte)((bitmapInfo.bmiColors[b0])>>8));
                _buffer[ 3 * (i - cnt) + 2] =
                    unchecked((byte)((bitmapInfo.bmiColors[b0])>>16));

                bit = bit + 1 ;
                bit = bit & 1 ;
                i = i + 1 ;
            }
            value = _bytes ;
            return value ;
        }


        /// <summary>
        /// Expands an 8-bit row, one source byte per pixel, each byte looked up directly in the
        /// palette. Example: _start=6, _bytes=9 fetches three bytes starting at source column 2 and
        /// writes nine output bytes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal int get8BLine(
            ref byte[] _buffer,
            [In] int _offset,
            [In] int _linenr,
            [In] int _start,
            [In] int _bytes
        ) {
            int i  ;
            int cnt, cycles  ;
            int index ;
            int b0 ;
            int value  ;
            byte[] buffer ;
            int cols, line, cols4 ;
            int width  ;
            cols = _start/3 ;
            line = cols ;
            cols4 = _bytes/3 ;
            width = cols4 ;
            buffer = new byte[width] ;
            GetRawLine( ref buffer, 0, _linenr, line, width ) ;
            cnt = 0 ;
            cycles = cnt + cols4 ;
            i = cnt ;
            while( i < cycles )
            {
                index = i ;
                b0 = buffer[index] ;

                _buffer[3*(i-cnt)+0] =
                    unchecked((byte)(bitmapInfo.bmiColors[b0]));
                _buffer[3*(i-cnt)+1] =
                    unchecked((byte)((bitmapInfo.bmiColors[b0])>>8));
                _buffer[3*(i-cnt)+2] =
                    unchecked((byte)((bitmapInfo.bmiColors[b0])>>16));
                i = i + 1 ;
            }
            value = _bytes ;
            return value ;
        }

        /// <summary>
        /// Copies raw bytes for one row and returns the count actually produced, which is 0 when
        /// the row lies past the height or nothing is left to the right of _start. A bitmap source
        /// takes priority over GridData.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual int GetRawLine(
            ref byte [] _buffer,
            [In] int _offset,
            [In] int _linenr,
            [In] int _start,
            [In] int _bytes
        ) {
            int includedBytes ;
            int rest ,b,i,maxi,up ;
            Borland.Vcl.TColor colorPixel ;

            includedBytes = 0 ;

            if ( LayerBitmap != null )
            {
                if ( _linenr < LayerBitmap.Height )
                {
                    // The copy is capped at the bytes remaining between _start and 4*Width, so a
                    // request that runs past the row end is shortened rather than overrunning.
                    rest = 4*LayerBitmap.Width - _start ;
                    if ( rest < _bytes )
                        i = rest ;
                    else
                        i = _bytes ;

                    if ( i > 0 )
                    {
                        includedBytes = i ;
                        try{
                            // The row pointer from LayerBitmap is offset by _start and copied into
                            // _buffer at _offset.
                            Marshal.Copy( (IntPtr)((long)LayerBitmap[_linenr] + _start), _buffer, _offset, i ) ;
                            }finally{
                            }
                    }
                }
            }
            else if ( GridData != null)
            {
                if ( _linenr < FCellHeight )
                {
                    // translate bytes to cols
                    maxi = _bytes / 3;
                    // For grid data, _start and _bytes are also in three-byte pixel units.
                    // Example: FCellWidth=100, _start=270 and _bytes=60 give up=90 and maxi=20.
                    // rest=10 limits that to 10 cells, so includedBytes=30, the loop covers
                    // columns 90 to 98 and column 99 is written after the loop.
                    up = _start / 3;
                    // max cell col to get
                    rest = FCellWidth-up;
                    if ( rest < maxi )
                        maxi = rest;
                    if ( maxi > 0 )
                    {
                        includedBytes = 3*maxi ;
                        b=0;
                        maxi += up;
                        GetColorRamp( FNoDataValue ) ;

                        for ( i=up ; i < maxi - 1 ; i++ )
                        {
                            if ( GridData[_linenr][i] == FNoDataValue )
                            {
                                colorPixel = colorNoData ;
                                _buffer[ _offset+b ] = unchecked((byte)(((int)(colorPixel) & 0xFF))) ;
                                _buffer[ _offset+b+1 ] = unchecked((byte)(((int)(colorPixel) >> 8) & 0xFF)) ;
                                _buffer[ _offset+b+2 ] = unchecked((byte)(((int)(colorPixel) >> 16))) ;
                                // A no-data cell gets colorNoData and sets makeTransparent on the
                                // layer.
                                makeTransparent = true ;
                            }
                            else
                            colorPixel =
                                GetColorRamp(GridData[_linenr][i]);

                            _buffer[ _offset+b ] = unchecked((byte)(((int)(colorPixel) & 0xFF))) ;
                            _buffer[ _offset+b+1 ] = unchecked((byte)(((int)(colorPixel) >> 8) & 0xFF)) ;
                            _buffer[ _offset+b+2 ] = unchecked((byte)(((int)(colorPixel) >> 16))) ;
                            b += 3;
                        }
                        if (
                            ( GridData[_linenr][maxi-1] == FNoDataValue ) )
                        {
                            colorPixel = colorNoData ;
                            makeTransparent = true ;
                        }
                        else
                            colorPixel =
                                GetColorRamp(GridData[_linenr][maxi-1]);
                        // The last cell is split by shifting the color right eight bits at a time.
                        // This gives the same byte order as the loop.
                        _buffer[ _offset+b ] = unchecked((byte)(((uint)(colorPixel) & 0xFF))) ;
                        colorPixel = (Borland.Vcl.TColor)(((uint)(colorPixel) >> 8)) ;
                        _buffer[ _offset+b+1 ] = unchecked((byte)(((uint)(colorPixel) & 0xFF)));
                        colorPixel = (Borland.Vcl.TColor)(((uint)(colorPixel) >> 8)) ;
                        _buffer[ _offset+b+2 ] = unchecked((byte)(((uint)(colorPixel) & 0xFF)));
                    }
                }
            }

            return includedBytes ;
        }

        /// <summary>
        /// The base layer supplies no alpha row and reports 0 bytes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual int getAlphaLine(
            ref byte[] _buffer,
            [In] int _offset,
            [In] int _linenr,
            [In] int _start,
            [In] int _bytes
        ) {
            int includedBytes ;

            includedBytes = 0 ;
            return includedBytes ;
        }

        /// <summary>
        /// Resets the shadow state from the GridShadow parameter, reads the row through the current
        /// getLineFunc and recolors it with makeLineGrid. It reports _bytes, not the count the
        /// reader returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual int getGridLine(
            /// <summary>
            /// buffer
            /// </summary>
            ref byte[] _buffer,
            /// <summary>
            /// Line offset
            /// </summary>
            [In] int _offset,
            /// <summary>
            /// Line number
            /// </summary>
            [In] int _linenr,
            /// <summary>
            /// Start offset in bytes
            /// </summary>
            [In] int _start,
            /// <summary>
            /// Buffer length in bytes
            /// </summary>
            [In] int _bytes
        )
        {
            int value ;
            resetShadow(Params.Pixel.GridShadow);

            getLineFunc( ref _buffer,
                _offset, _linenr, _start, _bytes
                ) ;
            makeLineGrid(_buffer, _offset, _bytes) ;

            value = _bytes ;
            return value;
        }

        /// <summary>
        /// The base layer reports that no point is contained.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual bool ContainsPoint(
            /// <summary>
            /// mouse point
            /// </summary>
            [In] TPoint _pt,
            /// <summary>
            /// extent array ( like: left, top, right, bottom )
            /// </summary>
            [In] double[] _ar
        )
        {
            return false;
        }

        /// <summary>
        /// Fills _buffer with numeric values for cells _startIdx onward and returns the clipped
        /// count. It returns 0 for a null buffer or for a grid row past the height. The count is
        /// cut to the grid width: FCellWidth=50, _startIdx=45 and _count=10 give 5.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual int GetGridValues(
            /// <summary>
            /// buffer
            /// </summary>
            ref float[] _buffer,
            /// <summary>
            /// Line number
            /// </summary>
            [In] int _linenr,
            /// <summary>
            /// Start index
            /// </summary>
            [In] int _startIdx,
            /// <summary>
            /// Buffer length
            /// </summary>
            [In] int _count
        )
        {
            int result  , i, ii  ;
            byte blue, green  ;
            int red  ;
            byte[] buffer ;
            int cnt, bufwidth  ;
            if ( _buffer == null )
                result = 0;
            else {
                if ( ( _startIdx + _count ) > FCellWidth )
                    cnt = FCellWidth-_startIdx;
                else
                    cnt = _count ;
                result = cnt ;
                if ( GridData != null)
                {
                    if ( _linenr < FCellHeight )
                    {
                        for ( i = 0 ; i <= cnt-1 ; i++ )
                        {
                            // Grid data is copied as floats with no conversion.
                            _buffer[i] = GridData[_linenr][i+_startIdx] ;
                        }
                    }
                    else
                        result = 0;
                }
                else
                {
                    // Image rows are read at extZoom scale. Example: extZoom=0.5 and cnt=10 give
                    // bufwidth=15, so 5 values are written. The number of values written equals
                    // cnt only when extZoom is 1.
                    bufwidth = (int)(Math.Round(extZoom*cnt*3)) ;
                    // With more than three bands the value always comes from the first byte of
                    // each triplet. Otherwise FGridBand picks the offset, as in makeLineGrid.
                    if (BandsCount > 3)
                        i = 0;
                    else if(FGridBand == 2 )
                        i = 1 ;
                    else if ( FGridBand == 3 )
                        i = 2 ;
                    else
                        i = 0 ;

                    // The scratch row always holds a full row plus one byte, because the reader
                    // writes from offset 0 whatever _startIdx is.
                    buffer = new byte[FCellWidth*3+1] ;

                    resetShadow(Params.Pixel.GridShadow, _linenr);

                    getLineFunc( ref buffer,
                                0, _linenr, (_startIdx)*3, bufwidth
                                ) ;
                    bufwidth = bufwidth / 3 ;
                    for ( ii = 0 ; ii <= bufwidth-1 ; ii++ )
                    {
                        blue = CorrectionTable[buffer[3*ii+0]].rgbtBlue ;
                        green = CorrectionTable[buffer[3*ii+1]].rgbtGreen ;
                        red = CorrectionTable[buffer[3*ii+2]].rgbtRed ;

                        // A pixel keeps its raw band byte if any corrected channel is not marked
                        // transparent. Only when all three are marked does it become FNoDataValue,
                        // except that pure black is kept for grid images.
                        if (!(blueTransp[blue]) || !(greenTransp[green]) || !(redTransp[red]))
                        {
                            _buffer[ii] = buffer[3*ii+i] ;
                        }
                        else{
                            if((FIsGridImage) && (blue == 0) && (green == 0 ) && ( red == 0))
                                _buffer[ii] = buffer[3*ii+i] ;
                            else
                                _buffer[ii] = FNoDataValue;
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Paints the part of the layer that overlaps _extent into _bitmap, one source line and one
        /// source cell at a time. Each is repeated over as many destination rows and columns as its
        /// scale covers. It returns false when nothing overlaps, the grid or bitmap is empty, or
        /// the view has zero size, and true otherwise.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual bool DrawExtent(
            /// <summary>
            /// current extent
            /// </summary>
            [In] DRAROVEL_Extent _extent,
            /// <summary>
            /// target bitmap
            /// </summary>
            [In] Borland.Vcl.TBitmap _bitmap
        )
        {
            int _iowidth, _ioheight ;
            double cBmpExtW, cBmpExtH ;
            double cellExtW, cellExtH ;
            double hw, hh ;
            double cellRestW, cellRestH ;
            int destLeft, destTop ;
            int whCells, hhCells ;
            int maxCi, maxLi, ii, h_, zz ;
            double scaleFactor ;
            DRAROVEL_Extent dRect ;
            int ll, lineNr, destRow, buffWdth ;
            double lineRest, cellWW ;
            int ww, nn, colsDone, minCi, ptrOffset ;
            byte[] buffer ;
            IntPtr ptr ;
            bool result ;
            bool data_nodata, data_ready = false, data_abort = false ;

            // is any visible
            if ( _extent.XMin > this.FExtent.XMax ||
                _extent.XMax < this.FExtent.XMin ||
                _extent.YMin > this.FExtent.YMax ||
                _extent.YMax < this.FExtent.YMin
            )
                return false ;

            if ( ( FCellWidth == 0 ) || ( FCellHeight == 0 ) )
                return false ;

            _ioheight = _bitmap.Height;
            _iowidth = _bitmap.Width;
            if ( ( _ioheight == 0 ) || ( _iowidth == 0 ) )
                return false ;

            // Forcing 24-bit makes every row pointer hold three-byte triplets, which matches the
            // 3*ww offsets used below.
            if ( _bitmap.PixelFormat != TPixelFormat.pf24bit )
                _bitmap.PixelFormat = TPixelFormat.pf24bit ;

            Alive();
            rowsNr = 1 ;

            // These are map units per destination pixel. Divided into the map size of a source
            // cell, they give hw and hh, the destination pixels per cell. Example: a layer 1000
            // units wide with 500 cells gives cellExtW=2, and a 400-unit view on 200 pixels gives
            // cBmpExtW=2, so hw=1.
            cBmpExtW = (_extent.XMax-_extent.XMin)/_iowidth;
            cBmpExtH = (_extent.YMax-_extent.YMin)/_ioheight;

            if ( cBmpExtW == 0 || cBmpExtH == 0 )
                return false;

            cellExtW = (FExtent.XMax-FExtent.XMin)/baseCellWidth ;
            cellExtH = (FExtent.YMax-FExtent.YMin)/baseCellHeight ;
            hw = cellExtW/cBmpExtW ;
            hh = cellExtH/cBmpExtH ;

            // If the view starts inside the layer, drawing begins at pixel 0. whCells is then the
            // whole cells skipped, and cellRestW is the leftover fraction in destination pixels.
            // Example: a 5-unit offset with cellExtW=2 and hw=1.5 gives whCells=2 and
            // cellRestW=0.75. Otherwise the layer starts destLeft pixels into the bitmap.
            if ( _extent.XMin >= FExtent.XMin )
            {
                dRect.XMin = _extent.XMin;
                destLeft = 0 ;
                whCells = (int)TruncToInt64( (_extent.XMin - FExtent.XMin)/cellExtW ) ;
                cellRestW = ( (_extent.XMin - FExtent.XMin)/cellExtW - whCells ) * hw ;
            }else{
                dRect.XMin = FExtent.XMin;
                destLeft = (int)(Math.Round((FExtent.XMin - _extent.XMin)/cBmpExtW)) ;
                cellRestW = 0 ;
                whCells = 0 ;
            }

            if ( _extent.YMin > FExtent.YMin )
                dRect.YMin = _extent.YMin;
            else
                dRect.YMin = FExtent.YMin;

            if ( _extent.XMax < FExtent.XMax )
                dRect.XMax = _extent.XMax;
            else
                dRect.XMax = FExtent.XMax;

            // Vertical skipping is measured down from the layer's top (YMax), because bitmap rows
            // run top to bottom.
            if ( _extent.YMax <= FExtent.YMax )
            {
                dRect.YMax = _extent.YMax;
                destTop = 0 ;
                hhCells = (int)TruncToInt64( (FExtent.YMax - _extent.YMax)/cellExtH ) ;
                cellRestH = ( (FExtent.YMax - _extent.YMax)/cellExtH - hhCells ) * hh ;
            }else{
                dRect.YMax = FExtent.YMax;
                destTop = (int)(Math.Round(Math.Abs((_extent.YMax - FExtent.YMax)/cBmpExtH))) ;
                cellRestH = 0 ;
                hhCells = 0 ;
            }
            // dRect is made relative to the layer's left and top edges, so the divisions below
            // count cells from the layer origin.
            dRect.XMin = dRect.XMin - FExtent.XMin;
            dRect.XMax = dRect.XMax - FExtent.XMin;
            dRect.YMin = dRect.YMin - FExtent.YMax;
            dRect.YMax = dRect.YMax - FExtent.YMax;

            maxCi = (int)(Math.Round((dRect.XMax - dRect.XMin)/cBmpExtW));

            // Counts the source cells touched by the clipped X range, partial cells at both ends
            // included, and keeps whCells+ii within baseCellWidth. Example: relative X from 5 to
            // 15 with cellExtW=2 gives 7-2+1=6.
            ii = (int)( TruncToInt64(dRect.XMax/ cellExtW) - TruncToInt64(dRect.XMin/ cellExtW) + 1 );
            if( ii == 0 ) ii++;
            if ( whCells+ii > baseCellWidth)
            {
                if(whCells < baseCellWidth)
                    ii = baseCellWidth - whCells;
                else
                    whCells = baseCellWidth - ii ;
            }

            maxLi = (int)(Math.Round((dRect.YMax - dRect.YMin)/cellExtH));

            scaleFactor = setFileScale( maxCi, ii );

            Alive();
            // A scale below 1 means a reduced image is read. The cell counts shrink, the pixels
            // per cell grow by the same factor and the fractional offsets are dropped. zz becomes
            // the last row index of the reduced image.
            if ( scaleFactor < 1 )
            {
                whCells = (int)(Math.Round(whCells*scaleFactor));
                hhCells = (int)(Math.Round(hhCells*scaleFactor)) ;
                zz = (int)(Math.Round(baseCellHeight*scaleFactor)-1);
                ii = (int)(Math.Round(ii*scaleFactor));
                maxLi = (int)(Math.Round(maxLi*scaleFactor));
                hh = hh / scaleFactor;
                hw = hw / scaleFactor;
                cellRestH = 0;
                cellRestW = 0;
            }
            else
                zz = baseCellHeight-1;
            h_ = (int)(Math.Round((dRect.YMax - dRect.YMin)/cBmpExtH));

            // Destination width and height are at least 1 and are clipped so they never run past
            // the bitmap edge.
            if ( maxCi == 0 )
                maxCi = 1 ;
            else
                if ( (destLeft + maxCi) > _iowidth)
                    maxCi = _iowidth - destLeft;

            if ( h_ == 0 )
                h_ = 1 ;
            else
                if ( (destTop + h_) > _ioheight)
                    h_ = _ioheight - destTop;

            result = true ;
            ll = 0 ;

            // lineRest is how many destination rows the current source line still has to fill.
            // When enlarging, the first line gets hh minus its hidden part. Example: hh=2.5 and
            // cellRestH=0.75 give 1.75, so one row is drawn, and after adding hh the total of 3.25
            // gives three rows. When reducing, 1 plus the fractional carry lets the first row draw
            // at once.
            if ( hh > 1 )
                lineRest = hh - cellRestH ;
            else
                lineRest = 1 + hh*hhCells - TruncToInt64(hh*hhCells) ;

            lineNr = hhCells ;
            destRow = destTop ;
            buffWdth = ii*3;

            // One buffer, reused for every line, is sized for a full base-width row plus spare
            // bytes.
            buffer = new byte[baseCellWidth*3+12] ;

            // The source window in cells is given to setFileView before any line is fetched.
            partSrcRect = Types.Rect(
                                whCells, hhCells,
                                whCells + maxCi - 1, hhCells + h_ - 1
                            );
            setFileView( partSrcRect );

            if ( ( maxLi > h_ ) && ( lineNr > 0 ) )
                lineNr++ ;

            while ( ll < h_ )
            {
                // A source line is fetched only when it will fill at least one row. Otherwise hh
                // is added again and lineNr advances, which skips source lines when reducing.
                if ( lineRest >= 1 )
                {
                    if ( lineNr >= baseCellHeight )
                        lineNr = baseCellHeight - 1;

                    resetShadow(Params.Pixel.GridShadow, lineNr);

                    // Polls until the source reports that data is present. The base getAsyncState
                    // ends this loop after a single call.
                    data_nodata = true ;
                    while ( data_nodata )
                        getAsyncState(ref data_abort, ref data_ready, ref data_nodata) ;

                    // Reads ii cells (3*ii bytes) starting at source column whCells into the start
                    // of the buffer.
                    getLineFunc( ref buffer, 0, lineNr, 3*whCells, buffWdth );
                }

                // Each pass writes one destination row from the same fetched line.
                while ( lineRest >= 1 )
                {
                    ww = destLeft ;
                    nn = 0 ;
                    colsDone = 0 ;

                    // cellWW is the horizontal counterpart of lineRest: the destination columns
                    // still owed to the current cell.
                    if ( hw > 1 )
                        cellWW = hw - cellRestW ;
                    else
                        cellWW = 1 + hw*whCells - TruncToInt64(hw*whCells) ;

                    ptr = _bitmap[destRow] ;
                    ptrOffset = 3*ww ;
                    minCi = 0 ;

                    while ( colsDone < maxCi )
                    {
                        while ( cellWW >= 1 )
                        {
                            // A 0,0,0 triplet is written as 1,1,1, the same substitution
                            // makeLineSafe performs.
                            if ( ( buffer[nn] != 0 ) || ( buffer[nn+1] != 0 ) || ( buffer[nn+2] != 0 ) )
                            {
                                Marshal.WriteByte( ptr, ptrOffset, buffer[nn] );
                                ptrOffset++ ;
                                Marshal.WriteByte( ptr, ptrOffset, buffer[nn+1] );
                                ptrOffset++ ;
                                Marshal.WriteByte( ptr, ptrOffset, buffer[nn+2] );
                                ptrOffset++ ;
                            }
                            else
                            {
                                Marshal.WriteByte( ptr, ptrOffset, 1 );
                                ptrOffset++ ;
                                Marshal.WriteByte( ptr, ptrOffset, 1 );
                                ptrOffset++ ;
                                Marshal.WriteByte( ptr, ptrOffset, 1 );
                                ptrOffset++ ;
                            }

                            ww++ ;
                            if ( ww >= _iowidth )
                                break ;

                            colsDone++ ;
                            cellWW = cellWW - 1 ;
                        }
                        if ( ww >= _iowidth )
                            break ;

                        // After the last fetched cell, nn stays on that cell, so columns left by
                        // rounding repeat the final cell rather than reading past the fetched
                        // data.
                        minCi++ ;
                        if ( minCi < ii )
                            nn += 3 ;
                        else
                            nn = (ii-1)*3 ;

                        cellWW = cellWW + hw ;
                    }

                    // Reaching the bitmap bottom ends both loops, through the matching check after
                    // the inner loop.
                    destRow++ ;
                    if ( destRow >= _ioheight )
                        break ;

                    lineRest = lineRest - 1 ;
                    ll++ ;
                }

                if ( destRow >= _ioheight )
                    break ;

                // Adds the next line's row share. lineNr stops advancing at zz, so the last source
                // line is repeated if rows remain.
                lineRest = lineRest + hh ;
                if ( lineNr < zz )
                    lineNr++ ;
            }

            return result;
        }

        /// <summary>
        /// Forces the caller's bitmap to 24-bit, which changes the passed object, then resamples it
        /// with a RasterReprojector bound to this layer. Width and height may come back changed
        /// through the ref parameters. The reprojector is freed after the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void getTransformedBitmapData(
            /// <summary>
            /// source bitmap
            /// </summary>
            [In] Borland.Vcl.TBitmap _bmp,
            /// <summary>
            /// source extent
            /// </summary>
            [In] DRAROVEL_Extent _inImageExtent,
            /// <summary>
            /// output width
            /// </summary>
            ref int _iowidth,
            /// <summary>
            /// output height
            /// </summary>
            ref int _ioheight
        )
        {
            Borland.Vcl.TBitmap fBitmap ;
            object transfObj ;

            RasterReprojector transf = new RasterReprojector( this ) ;

            fBitmap = _bmp;
            if ( fBitmap.PixelFormat != TPixelFormat.pf24bit )
                fBitmap.PixelFormat = TPixelFormat.pf24bit ;
            transf.ResampleBitmap( fBitmap,
                _inImageExtent,
                ref _iowidth,
                ref _ioheight
                );
            transfObj = transf ;
            FreeObject( ref transfObj ) ;
            transf = transfObj as RasterReprojector ;
        }

        /// <summary>
        /// Grid counterpart of getTransformedBitmapData: resamples into the caller's float rows,
        /// updates the sizes by ref and frees the reprojector.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void getTransformedGridData(
            /// <summary>
            /// output grid
            /// </summary>
            [In] float[][] _bufOut,
            /// <summary>
            /// source extent
            /// </summary>
            [In] DRAROVEL_Extent _inImageExtent,
            /// <summary>
            /// output width
            /// </summary>
            ref int _iowidth,
            /// <summary>
            /// output height
            /// </summary>
            ref int _ioheight
        )
        {
            object transfObj ;

            RasterReprojector transf = new RasterReprojector( this ) ;

            transf.ResampleGrid( _bufOut, _inImageExtent,
                                ref _iowidth,
                                ref _ioheight
                                );
            transfObj = transf ;
            FreeObject( ref transfObj ) ;
            transf = transfObj as RasterReprojector ;
        }

}
}
//=========================== end of file =============================
