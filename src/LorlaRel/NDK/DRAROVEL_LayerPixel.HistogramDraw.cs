/*
 * Builds colour histograms from sampled raster rows and turns them into histogram-equalization
 * tables or palette adjustments. It also paints the visible part of a pixel layer onto the viewer
 * canvas, band by band. makeHistogram clears the counts through histClear and feeds sampled rows
 * to prepRGBHist. prepRGBHist counts red, green and blue bytes into histRed, dstPixelOffsets and
 * bandIdxMap, then recomputes a weighted gray histogram in bandIdxReverseMap, which histEqPav and
 * paletteHistEqPav read afterwards. drawInternal writes each band's width and height into
 * bitmapInfo before get24bOrMask, which walks its buffers with those sizes. The methods share
 * state through fields: the 256-bin histogram arrays, CorrectionTable, bitmapInfo, alphaBuffer and
 * the per-channel transparency tables.
 */
namespace LorlaRel.NDK {

    using System ;
    using System.Runtime.CompilerServices ;
    using System.Runtime.InteropServices ;

    using Borland.Vcl;
    using Borland.Vcl.Units ;
    using Math = System.Math;
    using Borland.Delphi ;
    using App.PixelViews ;
    using Rendering ;
    using Interop ;

    public partial class DRAROVEL_LayerPixel :
        DRAROVEL_LayerAbstract {

        /// <summary>
        ///   Copies 24-bit pixels into the mask buffer, zeroing the transparent ones.
        /// </summary>
        /// <param name="_pixelstart">source pixels</param>
        /// <param name="_maskpixels">destination mask pixels</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void get24bOrMask(
            [ In ] byte[] _pixelstart,
            [ In ] byte[] _maskpixels
        ) {
            // Walks the buffers row by row. k is the byte offset of the current row, i the padded
            // row stride, p the row's pixel offset in alphaBuffer and q the number of rows left. s
            // and b address the same pixel in source and mask because both buffers share this
            // layout.
            int w, k, s, x, b, i, p, q ;
            byte[] outp, outpmask ;
            outp      = _pixelstart;
            outpmask  = _maskpixels;
            p = 0 ;
            // The row stride is the width plus one pixel, times 3 bytes, rounded down to a
            // multiple of 4. Example: width 5 gives (6*3)/4*4 = 16 bytes per row, and width 4
            // gives 15/4*4 = 12.
            i = ((( bitmapInfo.bmiHeader.biWidth + 1)*3) / 4)*4 ;
            k = 0 ;
            q = bitmapInfo.bmiHeader.biHeight;
            // The guard matters because the do-while below stops only when q reaches exactly 0, so
            // a zero or negative biHeight must not enter it.
            if (q >= 1) {
                do {
                    x = 0;
                    w = bitmapInfo.bmiHeader.biWidth-1;
                    // A width of zero gives w = -1 and skips the row. Otherwise w becomes the
                    // exclusive end, so the loop runs exactly biWidth times.
                    if (w >= x) {
                        w = w + 1;
                        do {
                            s = k + 3 * x;
                            b = k + 3 * x ;

                            // Bytes are stored blue, green, red, so s + 2 is red. A pixel counts
                            // as transparent only when all three channel tables flag its value.
                            if( redTransp[ outp[ s + 2     ] ]
                                && greenTransp[ outp[ s + 1 ] ]
                                && blueTransp[ outp[ s     ] ]
                            ) {
                                // A zeroed pixel leaves the canvas unchanged when drawInternal ORs
                                // this buffer onto it, while copied pixels are ORed in.
                                outpmask[ b + 2 ] = 0 ;
                                outpmask[ b + 1 ] = 0 ;
                                outpmask[ b     ] = 0 ;
                                // alphaBuffer holds one unpadded byte per pixel, so it is
                                // addressed by p + x rather than by byte offset. Only transparent
                                // pixels are written there.
                                if( alphaBuffer != null)
                                    alphaBuffer[ p + x ] = 0 ;
                            } else {
                                outpmask[ b + 2 ] = outp[ s + 2 ] ;
                                outpmask[ b + 1 ] = outp[ s + 1 ] ;
                                outpmask[ b     ] = outp[ s     ] ;
                            }

                            x = x + 1 ;
                        } while (!(x == w)) ;
                    }
                    k = k + i ;
                    // p advances by the plain width, not the padded stride, because alphaBuffer
                    // rows carry no padding.
                    p = p + bitmapInfo.bmiHeader.biWidth;
                    q = q - 1;
                } while (!(q == 0));
            }
        }
        
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void makeHistogram(
        ) {
            // The value -1 selects the fixed 200-row sample in the overload below.
            makeHistogram(-1);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void makeHistogram(
            [ In ] double _zoom
        ) {

            this.Alive() ;
            // Counts are reset first so every call starts a fresh histogram. HistogramBuilt stays
            // false until histEqPav succeeds.
            this.histClear() ;

            // if uses view then make smaller image;
            double zoomx ;
            // resy is the number of rows to sample: 200 for a negative zoom, otherwise the cell
            // height times the zoom clamped to at most 1, and it is then capped at baseCellHeight.
            // Example: height 800 and zoom 0.25 give 200. A zoom of 0 gives resy 0, so no rows are
            // read.
            int resy;
            if (_zoom < 0) {
                resy = 200;
            } else {
                if (_zoom > 1)
                    zoomx = 1;
                else
                    zoomx = _zoom;
                resy = (int)(Borland.Delphi.Units.System.TruncToInt64(baseCellHeight * zoomx));
            }
            if (resy > baseCellHeight)
                resy = baseCellHeight;
            int i ;
            int n ;
            int p = 0 ;
            n = 0 ;
            // i is a Bresenham-style accumulator. Starting it at FCellHeight means the first
            // source row is read at once when FCellHeight is at least baseCellHeight.
            i = FCellHeight;
            // The zoomx returned by setFileScale scales row numbers and line widths to the reduced
            // view set up next.
            zoomx = setFileScale(resy, baseCellHeight);
            byte[] linebuf  = null ;
            // The view rectangle covers the whole cell scaled by zoomx, from 0 to (size - 1) *
            // zoomx truncated.
            TRect bitmapView = Types.Rect(0, 0, ((int)(Borland.Delphi.Units.System.TruncToInt64((baseCellWidth - 1)*zoomx))), ((int)(Borland.Delphi.Units.System.TruncToInt64((baseCellHeight - 1)*zoomx)))) ;

            setFileView( bitmapView ) ;

            {
                // Allocates linebuf with intLineWidth bytes (0 if negative) and copies over any
                // old content up to that length. linebuf is null here, so the new buffer stays
                // zeroed. The do-while(false) runs once.
                byte[] tmp_ = linebuf;
                int tmpLength_ = intLineWidth;
                byte[] s = tmp_;
                int _i = tmpLength_;
                if (((tmpLength_)) < 0) {
                    _i = ( 0 );
                }
                do {
                    byte[] tmp = new byte[_i + 0];
                    var result  = tmp ;
                    if (tmpLength_ > 0 && s != null) {
                        int _k = -1;
                        if ((_k = s.Length) > tmpLength_)
                            _k = tmpLength_;
                        if (((_k)) > 0) {
                            // copy temporary buffer to new buffer
                            System.Array.Copy(s, result, _k);
                        }
                    }
                    linebuf = tmp;
                } while (false);
            }
            
            Alive() ;
            // Reads resy rows spread evenly over baseCellHeight rows. Each step adds resy to i,
            // and a row is read whenever i reaches baseCellHeight. Example: baseCellHeight 1000,
            // resy 200 and i starting at 1000 read rows 0, 5, 10 and so on, 200 rows in all.
            while (p < resy) {
                if (i >= baseCellHeight) {
                    // Row n and the byte count are scaled by zoomx to address the reduced view.
                    // getLineFunc fills linebuf, then prepRGBHist adds its pixels to the counts.
                    resetShadow( Params.Pixel.GridShadow, ((int)(Borland.Delphi.Units.System.TruncToInt64(n*zoomx))));
                    getLineFunc( ref linebuf, 0, (int)(Borland.Delphi.Units.System.TruncToInt64(n * zoomx)),
                        0, (int)(Borland.Delphi.Units.System.TruncToInt64(intLineWidth * zoomx)) ) ;
                    prepRGBHist( linebuf, (int)(Borland.Delphi.Units.System.TruncToInt64(intLineWidth * zoomx))) ;
                    i = i - baseCellHeight;
                    p = p+1 ;
                }
                i = i + resy;
                n = n + 1 ;
            }
            // free temporary buffer
            linebuf = null ;
            
            // IsBusy is left true after a pass; histClear sets it back to false.
            IsBusy = true;
        }
        
        /// <summary>
        /// Equalizes the gray histogram and maps each of the 256 levels to a new one, stored in
        /// CorrectionTable's blue field and in bandIdxMap. It then rebuilds every entry of
        /// bitmapInfo.bmiColors from SecondPaletteCopy, shifted by each level's change.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void paletteHistEqPav(
        ) {
            int i, x, n, axz, j, z, k;
            uint[] pal ;
            pal = bitmapInfo.bmiColors ; 

            // Sums the gray histogram, so x becomes the total weighted pixel count.
            x = 0;
            n = 0;
            do {
                x = x + bandIdxReverseMap[n];
                n = n + 1;
            } while (!(n == 256));
            // axz is the count each of 255 output levels should hold. With a total under 255 it is
            // 0, and neither the table nor the palette is changed.
            axz = x / 255;
            if (axz != 0) {
                i = 0;
                x = 0;
                k = 0;
                // For each input level k, j keeps the output level reached before the bin and i
                // the level after adding the bin's count, stepping one level per axz counted.
                // Example: axz 10, i 0 and a first bin of 25 make x run 25, 15, 5. i ends at 2, so
                // level 0 maps to (0 + 2) / 2 = 1.
                do {
                    j = i;
                    x = x + bandIdxReverseMap[k];
                    if (x > axz) {
                        do {
                            x = x - axz;
                            i = i + 1;
                        } while (!(x <= axz));
                    }
                    // While no output level has been reached yet, axz grows by one for each bin.
                    if (i == 0)
                        axz = axz + 1;
                    z = i;
                    // Maps the bin to the midpoint of the output levels it spans, clamped to 255.
                    x = (j + z) / 2;
                    if (x > 255)
                        x = 255;
                    CorrectionTable[k].rgbtBlue = (byte)x;
                    // bandIdxMap held blue counts until here; from now on it holds the level
                    // mapping.
                    bandIdxMap[k] = (byte)x;
                    k = k + 1;
                } while (!(k == 256));
                n = 0;
                do {
                    // Levels that map to themselves get their SecondPaletteCopy colour unchanged.
                    // Others shift each channel by a third of the level change, truncated toward
                    // zero and clamped to 0..255. Example: n 100 mapped to 130 adds 10, and mapped
                    // to 90 subtracts 3.
                    if (CorrectionTable[n].rgbtBlue != n) {
                        x = (SecondPaletteCopy[n].rgbRed) + (-n + CorrectionTable[n].rgbtBlue) / 3;
                        if (x < 0)
                            x = 0;
                        else if (x > 255)
                            x = 255;
                        // Each of the three RGB calls replaces one argument position and passes
                        // the other two bytes of pal[n] through. Red goes into the third position,
                        // green the second and blue the first, the same positions the else branch
                        // uses.
                        pal[(n)] = NativeMethods.RGB((byte)((ushort)(pal[n])),
     (byte)(((ushort)(pal[n])) >> 8), (byte)(x)) ;
                        x = (SecondPaletteCopy[n].rgbGreen) + (-n + CorrectionTable[n].rgbtBlue) / 3;
                        if ((x < 0)) {
 	                    x = 0;
 	                } else {
                            if (x > 255) {
     	                        x = 255;
                            }
 	                    }
 	                    pal[ ( ( n ) ) ]= NativeMethods.RGB( ( ( byte ) ( pal [ n ] ) ), ( ( byte ) ( x ) ), ( ( byte ) ( ( pal [ n ] ) >> 16 ) ) ) ;
                        x = (SecondPaletteCopy[n].rgbBlue) + (-n + CorrectionTable[n].rgbtBlue) / 3;
                        if ((x < 0)) {
 	                    x = 0;
 	                } else {
                            if (x > 255) {
     	                        x = 255;
                            }
 	                    }
 	                    pal[ ( ( n ) ) ]= NativeMethods.RGB( ( ( byte ) ( x ) ), ( ( byte ) ( ( int ) ( ( pal [ n ] ) >> 8 ) ) ), ( ( byte ) ( ( pal [ n ] ) >> 16 ) ) ) ;
                    } else {
                        pal[(n)] = NativeMethods.RGB(
            (
            SecondPaletteCopy[n].rgbBlue),
            (
            SecondPaletteCopy[n].rgbGreen),
            (
            SecondPaletteCopy[n].rgbRed));
                    }
                    n = n + 1;
                } while (!(n == 256));
            }
        }
        
        /// <summary>
        /// Builds a gray equalization table into all three channels of CorrectionTable from the
        /// gray histogram and inverts it when LastInversion is set. HistogramBuilt is set only when
        /// the histogram total is at least 255.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void histEqPav(
        ) {
            int i, x, axz, j, z, k;
            
            x = 0;
            k = 0;
            do {
                x = x + bandIdxReverseMap[k];
                k = k + 1;
            } while (!(k == 256));
            axz = x / 255;
            if (axz != 0) {
                i = 0;
                x = 0;
                j = 0;
                do {
                    k = i;
                    x = x + bandIdxReverseMap[j];
                    // Uses the same level stepping as paletteHistEqPav, but without raising axz
                    // while the level is still zero.
                    if (x > axz) {
                        do {
                            x = x - axz;
                            i = i + 1;
                        } while (!(x <= axz));
                    }
                    z = i;
                    x = (k + z) / 2;
                    if (x > 255)
                        x = 255;
                    CorrectionTable[j].rgbtBlue = (byte)x;
                    CorrectionTable[j].rgbtGreen = (byte)x;
                    CorrectionTable[j].rgbtRed = (byte)x;
                    j = j + 1;
                } while (!(j == 256));
                // The double negation means inversion runs when LastInversion is true, mapping
                // each level v to 255 - v.
                if (!(!LastInversion)) {
                    j = 0;
                    do {
                        CorrectionTable[j].rgbtBlue = (byte)(255 - CorrectionTable[j].rgbtBlue);
                        CorrectionTable[j].rgbtGreen = (byte)(255 - CorrectionTable[j].rgbtGreen);
                        CorrectionTable[j].rgbtRed = (byte)(255 - CorrectionTable[j].rgbtRed);
                        j = j + 1;
                    } while (!(j == 256));
                }
                // HistogramBuilt stays false when axz is 0, so no table is marked as built.
                HistogramBuilt = true;
            }
        }
        
        /// <summary>
        /// Zeroes the red, green, blue and gray histogram bins and clears HistogramBuilt and
        /// IsBusy; makeHistogram calls it before counting.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void histClear(
        ) {
            int i;

            i = 0;
            do {
                histRed[i] = 0;
                dstPixelOffsets[i] = 0;
                bandIdxMap[i] = 0;
                bandIdxReverseMap[i] = 0;
                i = i + 1;
            } while (!(i == 256));
            HistogramBuilt = false;
            IsBusy = false;
        }
        
        /// <summary>
        /// Combines the per-channel counts bin by bin, not per pixel: gray bin i is 0.35 times the
        /// red count, plus 0.45 times the green count, plus 0.2 times the blue count of bin i.
        /// Math.Round rounds half to even, so counts 10, 20 and 5 give 13.5 and store 14.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void histRGB2Gray(
        ) {
            int i;

            i = 0;
            do {
                bandIdxReverseMap[i] = ((int)(Math.Round((double)(
      0.35) * histRed[i] +
    (double)(0.45) * dstPixelOffsets[i] +
    (double)(0.2) * bandIdxMap[i])));
                i = i + 1;
            } while (!(i == 256));
        }
        
        /// <summary>
        /// Adds a row of blue-green-red pixels to the channel counts, then refreshes the gray
        /// histogram. After each row, bandIdxReverseMap reflects every row counted so far.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void prepRGBHist(
            [ In ] byte[] _buffer,
            [ In ] int _bytes
        ) {
            int j, w;
            int n;
            int i ;
            // Only whole pixels are counted: 10 bytes give 3 pixels and the last byte is ignored,
            // and fewer than 3 bytes skip the loop. _bytes must not exceed the buffer length.
            n = (( _bytes / 3 ) ) ;
            i = 0;
            w = n - 1;
            j = i;
            if (w >= j) {
                w = w + 1;
                do {
                    histRed[(
            (_buffer[3*j+2])
            )] = histRed[(
            (_buffer[3*j+2])
            )] + 1;
                    dstPixelOffsets[(
            (_buffer[3*j+1])
            )] = dstPixelOffsets[(
            (_buffer[3*j+1])
            )] + 1;
                    bandIdxMap[(
            (_buffer[3*j])
            )] = bandIdxMap[(
            (_buffer[3*j])
            )] + 1;
                    j = j + 1;
                } while (!(j == w));
            }
            histRGB2Gray();
        }
        
        /// <summary>
        /// Sets colorsNo to 256 and fills FirstPaletteCopy with channels equal to truncated
        /// fractions of the index (0.35, 0.45 and 0.2). Entry 255 gets red 89, green 114 and blue
        /// 51.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void prepFullGrayTable(
        ) {
            int i, w;
            tagRGBQUAD[] s;

            colorsNo = 256;

            s = FirstPaletteCopy;
            i = 0;
            w = colorsNo - 1;
            if (w >= i) {
                w = w + 1;
                do {
                    s[i].rgbRed = (byte)(Borland.Delphi.Units.System.TruncToInt64(0.35 * i));
                    s[i].rgbGreen = (byte)(Borland.Delphi.Units.System.TruncToInt64(0.45 * i));
                    s[i].rgbBlue = (byte)(Borland.Delphi.Units.System.TruncToInt64(0.2 * i));
                    i = i + 1;
                } while (!(i == w));
            }
        }

        /// <summary>
        /// Draws the part of the layer that overlaps _extent onto Viewer.Canvas, one band of rowsNr
        /// at a time, and returns true once any band has been drawn. It returns false early when
        /// the zoom is not positive, no parameters are cached, the layer is hidden, incremental
        /// painting is not allowed or the extent misses the layer.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal bool drawInternal(
            [In] DRAROVEL_Extent _extent
        )
        {

            bool result;
            int v, xo, i, ikz, k, w, hgt, size;
            double n, ax, az;
            DRAROVEL_Extent ext1, ext3;
            DRAROVEL_Extent ncExtent2 = default(DRAROVEL_Extent);
            ViewState imgView = default(ViewState);
            byte[] pixels = null;
            bool pending, continuePanRun, aborted;
            IntPtr lpBitsBMI ;
            uint deletedColor;
            RasterReprojector pixelWriter;


            result = false;
            if (Viewer.Zoom <= 0)
                return result;
            prepareParamsCache("");
            optimizeParamsCache(paramsCache.Count - 1);
            if (paramsCache.Count <= 0)
                return result;
            if (!Params.Visible)
                return result;
            // check if we need the conversion
            if ( ( CS.EPSG <= 0 || Viewer.CS.EPSG <= 0 || CS.EPSG == Viewer.CS.EPSG)
                && Viewer.RotationAngle == 0 && baseRotation == false
            ) {
                v = 0;
            } else {
                v = 1;
            }
            // converter is set when both coordinate systems have a positive EPSG code and they
            // differ, or when the viewer or the base raster is rotated. It selects resampling
            // through RasterReprojector instead of direct cutting.
            bool converter = ( v == 1 ) ;

            setupParams();

            if (Viewer.InIncrementalPaint)
                if (!IncrementalPaint)
                    return result;
            Viewer.Canvas.Brush.Color = LorlaRel.NDK.Units.GisDefs.ConvertColor(Borland.Vcl.TColor.clOlive);
            Viewer.Canvas.Brush.Style = DRAROVEL_BrushStyle.gisBsSolid ;
            ext1 = _extent;
            if (!LorlaRel.NDK.Units.GisDefs.GisIsCommonExtent(ext1, FProjectedExtent))
                return result;

            this.Alive() ;
            // ext3 is the map size of a small screen rectangle around the origin. ext1 grows by
            // that width and height on each side before being clipped to the layer extent, so a
            // margin of a couple of screen pixels is read.
            ext3 = Viewer.ScreenToMapRect(LorlaRel.NDK.Units.GisDefs.ConvertRect(-1,-1,1,1));
            ext1.XMin = ext1.XMin - (Math.Abs(ext3.XMax - ext3.XMin));
            ext1.XMax = ext1.XMax + (Math.Abs(ext3.XMax - ext3.XMin));
            ext1.YMin = ext1.YMin - (Math.Abs(ext3.YMax - ext3.YMin));
            ext1.YMax = ext1.YMax + (Math.Abs(ext3.YMax - ext3.YMin));
            ext1 = LorlaRel.NDK.Units.GisDefs.GisCommonExtent(ext1, FProjectedExtent);
            ext3 = ext1;
            imgView.ScreenRect = Viewer.MapToScreenRect(ext1);
            // Offsets from the layer's XMin and YMax corner, divided by the cell sizes, give pixel
            // coordinates. FullExtent.YMin comes from ext3.YMax and FullExtent.YMax from
            // ext3.YMin, since offsets are measured down from YMax.
            ext3.XMin = ext1.XMin - ProjectedExtent.XMin;
            ext3.XMax = ext1.XMax - ProjectedExtent.XMin;
            ext3.YMin = ext1.YMin - ProjectedExtent.YMax;
            ext3.YMax = ext1.YMax - ProjectedExtent.YMax;
            imgView.FullExtent.XMin = ext3.XMin / scaleX;
            imgView.FullExtent.XMax = ext3.XMax / scaleX;
            imgView.FullExtent.YMin = ext3.YMax / scaleY;
            imgView.FullExtent.YMax = ext3.YMin / scaleY;
            imgView.ViewExtent.XMin = ((imgView.ScreenRect.Left));
            imgView.ViewExtent.YMin = ((imgView.ScreenRect.Top));
            imgView.ViewExtent.XMax = ((imgView.ScreenRect.Right));
            imgView.ViewExtent.YMax = ((imgView.ScreenRect.Bottom));
            // With conversion the file scale is 1:1 and the reprojector resamples. Otherwise the
            // scale is screen pixels across divided by image pixels across.
            if (converter)
                // projection or rotation
            {
                extZoom = setFileScale(1d, 1d) ;
            } else {
                extZoom = setFileScale(imgView.ScreenRect.Right - imgView.ScreenRect.Left + 1,
                imgView.FullExtent.XMax - imgView.FullExtent.XMin) ;
            }
            
            if (!UpdateViewWindow(this, ref imgView))
                return result;

            // When Flags exceeds Version, the size is 3 bytes per pixel over the padded rectangle
            // plus 3 rows and 2 columns. Example: Bottom - Top = 9 and Right - Left = 19 give 12 *
            // 21 * 3 = 756 bytes. Otherwise the size comes from Top, Flags and Version, and a
            // negative size gives an empty array.
            if (imgView.Flags > imgView.Version) {
                size = (imgView.PaddingRect.Bottom - imgView.PaddingRect.Top + 3) *
                       (imgView.PaddingRect.Right - imgView.PaddingRect.Left + 2) * 3;
            } else {
                size = (imgView.Top + 1) * imgView.Flags + imgView.Version ;
            }

            pixels = new byte[size < 0 ? 0 : size];

            if (!(pixels != null))
                return result;

            if (isPartialTransparent) {
                // alphaBuffer is resized to one byte per pixel (size / 3), keeping its old leading
                // bytes.
                byte[] newAlpha = new byte[size / 3 < 0 ? 0 : size / 3];
                if (size / 3 > 0 && alphaBuffer != null)
                    Array.Copy(alphaBuffer, newAlpha, Math.Min(alphaBuffer.Length, size / 3));
                alphaBuffer = newAlpha;
                if (alphaBuffer == null) {
                    pixels = null;
                    return result;
                }
            }

            // imgView.Buffer starts as the same array as pixels; it is split off only when masking
            // needs a second buffer.
            imgView.Buffer = pixels;
            xo = 0;
            aborted = false;
            continuePanRun = false;
            pending = false;
            prepareShadow(ext1, imgView.Frame) ;
            imgView.VisibleExtent = imgView.ClipExtent;
            // The visible extent is clipped to at most one cell in width and in height.
            if (imgView.VisibleExtent.XMax - imgView.VisibleExtent.XMin > FCellWidth)
                imgView.VisibleExtent.XMax = FCellWidth + imgView.VisibleExtent.XMin;
            if (imgView.VisibleExtent.YMax - imgView.VisibleExtent.YMin > FCellHeight)
                imgView.VisibleExtent.YMax = FCellHeight + imgView.VisibleExtent.YMin;
            n = imgView.VisibleExtent.XMax - imgView.VisibleExtent.XMin;
            // ax is the vertical ratio from workSrcRect to workDestRect; above 1 it is recomputed
            // as the view's Top over the visible rows. az is Id over the visible width n.
            ax = (1.0 * (workDestRect.Bottom - workDestRect.Top + 1)) /
                   ((workSrcRect.Bottom - workSrcRect.Top + 1)) ;
            if (ax > 1)
                ax = imgView.Top / (imgView.VisibleExtent.YMax - imgView.VisibleExtent.YMin);
            az = imgView.Id / n;
            // When az exceeds 1, Rotation holds the fractional part of the left edge times az, and
            // drawing subtracts it from the destination x. Example: XMin 12.4 and az 3 give 1.2,
            // which rounds to 1 pixel. Scale plays the same role for y below.
            if (az > 1)
                imgView.Rotation = (imgView.VisibleExtent.XMin - Borland.Delphi.Units.System.TruncToInt64(imgView.VisibleExtent.XMin)) * az;
            else
                imgView.Rotation = 0;
            imgView.Scale = 0;
            bitmapInfo.bmiHeader.biSizeImage = 0;
            
            if (converter) {
                pixelWriter = new RasterReprojector(this) ;
            } else {
                pixelWriter = null ;
            }
            
            // Each pass handles band i of rowsNr. Inside, a band repeats until continuePanRun or
            // aborted is set.
            k = 0;
            ikz = rowsNr - 1;
            i = k;
            if (ikz >= i) {
                ikz = ikz + 1;
                do {
                    imgView.ClientRect = getScrViewRect(i);
                    imgView.PaddingRect = getImgViewRect(i);
                    // Clips the image rectangle so its right column stays inside the cell width.
                    if (imgView.PaddingRect.Right >= FCellWidth)
                        imgView.PaddingRect = Types.Rect(imgView.PaddingRect.Left,
                                imgView.PaddingRect.Top, FCellWidth - 1,
                                imgView.PaddingRect.Bottom);
                    imgView.ClipExtent = getImgViewExtent(i);
                    // Left and Height are the source size and Id and Top the drawn size, in the
                    // source and destination size positions of StretchDIBits. When stretching
                    // vertically, the top row comes from the clip extent and Top is Height times
                    // ax. az below 1 shrinks the source width, while az of 1 or more widens the
                    // drawn width.
                    if (ax >= 1) {
                        imgView.Scale = (imgView.ClipExtent.YMin - Borland.Delphi.Units.System.TruncToInt64(imgView.ClipExtent.YMin)) * ax;
                        imgView.PaddingRect = Types.Rect(imgView.PaddingRect.Left,
                                (int)(Borland.Delphi.Units.System.TruncToInt64(LorlaRel.NDK.Units.GisDefs.GisDMin(System.Math.Abs(imgView.ClipExtent.YMin), 
                               System.Math.Abs(imgView.ClipExtent.YMax)))), imgView.PaddingRect.Right,
                               imgView.PaddingRect.Bottom);
                        imgView.Height = imgView.PaddingRect.Bottom - imgView.PaddingRect.Top + 1;
                        imgView.Top = (int)(Math.Round(imgView.Height * ax));
                        if (az < 1) {
                            imgView.Left = (int)(Math.Round((imgView.PaddingRect.Right -
                                                   imgView.PaddingRect.Left + 1) * az)) ;
                            imgView.Id = imgView.Left;
                        } else {
                            imgView.Left = imgView.PaddingRect.Right - imgView.PaddingRect.Left + 1;
                            imgView.Id = (int)(Math.Round(az * imgView.Left));
                        }
                    } else {
                        // Without vertical stretching, the source and drawn heights both equal the
                        // screen band's height.
                        imgView.Height = imgView.ClientRect.Bottom - imgView.ClientRect.Top + 1 ;
                        imgView.Top = imgView.Height ;
                        if (az >= 1) {
                            imgView.Left = imgView.PaddingRect.Right - imgView.PaddingRect.Left + 1;
                            imgView.Id = (int)(Math.Round((imgView.PaddingRect.Right - imgView.PaddingRect.Left
            + 1) * az));
                        } else {
                            imgView.Left = (int)(Math.Round((imgView.PaddingRect.Right - imgView.PaddingRect.Left
            + 1) * az));
                            imgView.Id = imgView.Left;
                        }
                    }
                    // Empty bands are skipped. The band size goes into bitmapInfo here because
                    // get24bOrMask and the BITMAPINFO passed to StretchDIBits both read it.
                    if (imgView.Height > 0 && imgView.Left > 0) {
                        bitmapInfo.bmiHeader.biHeight = imgView.Height;
                        bitmapInfo.bmiHeader.biWidth = imgView.Left;
                        if (!(converter)) setFileView(imgView.PaddingRect);
                        do {
                            // When hourglassShake returns true the draw is aborted and the
                            // remaining bands are skipped.
                            if (hourglassShake()) {
                                aborted = true;
                                getAsyncState(ref aborted, ref continuePanRun, ref pending);
                                break;
                            }
                            // On the direct path, if a read is pending or the viewer is outside
                            // screen context, this waits until pending clears, resetting the file
                            // view when no callback is used. It keeps waiting until panning
                            // continues or screen context returns, then cuts the band into pixels.
                            getAsyncState(ref aborted, ref continuePanRun, ref pending);
                            // which method to use for cutting
                            if ((!converter)) {
                            // simple - no need the projection conversion
                            //
                                if (pending || !Viewer.InScreenContext) {
                                    do {
                                        getAsyncState(ref aborted, ref continuePanRun, ref pending);

                                        while (pending) {
                                            if (!(useCallBack))
                                                setFileView(imgView.PaddingRect);
                                            getAsyncState(ref aborted, ref continuePanRun, ref pending);
                                            if (hourglassShake()) {
                                                aborted = true;
                                                getAsyncState(ref aborted, ref continuePanRun, ref pending);
                                                break;
                                            }
                                        }
                                    } while(!(continuePanRun || Viewer.InScreenContext));
                                }
                                cutBitmapExt(ref pixels, imgView.PaddingRect, imgView.Height, imgView.Left);
                            
                            } else {
                            // complex with projection conversion
                            //

                                redTransp[0] = true;
                                // Together with redTransp[0], this flags value 0 in all three
                                // channel tables, so get24bOrMask masks out every pixel whose
                                // three bytes are zero.
                                greenTransp[0] = true;
                                blueTransp[0] = true;

                                w = imgView.Left;
                                hgt = imgView.Height;
                                // The X bounds are set on the first band and kept. Each band
                                // covers 1/rowsNr of ext1's height from the top; for Y from 0 to
                                // 1000 and 4 bands, band 1 spans 500 to 750.
                                if (i == 0)
                                {
                                    ncExtent2.XMin = ext1.XMin ;
                                    ncExtent2.XMax = ext1.XMax ;
                                }
                                ncExtent2.YMax = ext1.YMax - i * (ext1.YMax - ext1.YMin) / rowsNr ;
                                ncExtent2.YMin = ncExtent2.YMax - (ext1.YMax - ext1.YMin) / rowsNr ;
                                // Alpha resampling is used with partial transparency and RGB
                                // resampling otherwise; w and hgt are passed by reference.
                                if (isPartialTransparent)
                                    pixelWriter.ResampleAlphaBuffer(
                                        pixels,
                                        ncExtent2,
                                        ref w,
                                        ref hgt) ;
                                else
                                    pixelWriter.ResampleRgbBuffer(
                                        pixels,
                                        ncExtent2,
                                        ref w,
                                        ref hgt) ;
                            }
                            // get24bAndMask writes into imgView.Buffer while get24bOrMask still
                            // needs the untouched source in pixels. So the buffer is split off
                            // while it still shares the pixels array.
                            if (makeTransparent || converter) {
                                if (imgView.Buffer == pixels)
                                {
                                    byte[] newBuffer = new byte[size < 0 ? 0 : size];
                                    if (size > 0 && imgView.Buffer != null)
                                        Array.Copy(imgView.Buffer, newBuffer, Math.Min(imgView.Buffer.Length, size));
                                    imgView.Buffer = newBuffer;
                                }
                                if (!isPartialTransparent) {
                                    // The get24bAndMask result is ANDed onto the canvas
                                    // (0x008800C6 is SRCAND). get24bOrMask then zeroes transparent
                                    // pixels, and the buffer is ORed (SRCPAINT), leaving the
                                    // background under zero pixels unchanged. Without masking the
                                    // buffer is copied directly (SRCCOPY).
                                    get24bAndMask(pixels, imgView.Buffer);

                                    // The BITMAPINFO is marshalled into unmanaged memory for the
                                    // call. fDeleteOld is false because the block is freshly
                                    // allocated, and the finally frees it even if drawing throws.
                                    lpBitsBMI = System.Runtime.InteropServices.Marshal.AllocHGlobal(
                                        System.Runtime.InteropServices.Marshal.SizeOf(typeof(tagBITMAPINFO)));
                                    
                                    try {
                                        System.Runtime.InteropServices.Marshal.StructureToPtr(bitmapInfo,
                                            lpBitsBMI, false);

                                        Viewer.Canvas.StretchDIBits(
                                            (int)(imgView.ClientRect.Left - (long)Math.Round(imgView.Rotation)),
                                            (int)(imgView.ClientRect.Top - (long)Math.Round(imgView.Scale)),
                                            imgView.Id,
                                            imgView.Top,
                                            xo,
                                            0,
                                            imgView.Left,
                                            imgView.Height,
                                            imgView.Buffer,
                                            lpBitsBMI, 0,
                                            0x008800C6u);
                                        // copy self-made DIB to real DC
                                    } finally {
                                        
                                        System.Runtime.InteropServices.Marshal.FreeHGlobal(lpBitsBMI);

                                    }
                                }

                                get24bOrMask(pixels, imgView.Buffer) ;
                                deletedColor = 0x00EE0086u;
                            } else {
                                deletedColor  = 0x00CC0020u ;
                            }

                            // With partial transparency, BlendShadow draws the band instead of
                            // StretchDIBits.
                            if (isPartialTransparent)
                                BlendShadow(ref imgView, this);
                            else
                            {
                                lpBitsBMI = System.Runtime.InteropServices.Marshal.AllocHGlobal(
                                    System.Runtime.InteropServices.Marshal.SizeOf(typeof(tagBITMAPINFO)));

                                try
                                {
                                    System.Runtime.InteropServices.Marshal.StructureToPtr(bitmapInfo,
                                        lpBitsBMI, false);

                                    Viewer.Canvas.StretchDIBits(
                                        (int)(imgView.ClientRect.Left - (long)Math.Round(imgView.Rotation)),
                                        (int)(imgView.ClientRect.Top - (long)Math.Round(imgView.Scale)),
                                        imgView.Id,
                                        imgView.Top,
                                        xo,
                                        0,
                                        imgView.Left,
                                        imgView.Height,
                                        imgView.Buffer,
                                        lpBitsBMI, 0,
                                        deletedColor);
                                    // copy self-made DIB to real DC
                                }
                                finally
                                {

                                    System.Runtime.InteropServices.Marshal.FreeHGlobal(lpBitsBMI);

                                }
                            }

                            // result becomes true after any band is drawn. The file view is reset
                            // to the band unless a callback is used or panning continues.
                            result = true;
                            if (!(useCallBack))
                                if (!continuePanRun) {
                                    setFileView(imgView.PaddingRect);
                                }        
                        } while (!(continuePanRun || aborted));
                        // An abort also ends the outer band loop.
                        if (aborted)
                            break;
                    }
                    i = i + 1;
                } while (!(i == ikz));
            }

            // The reprojector is freed through GisDefs.FreeObject, which takes an object
            // reference, and the result is cast back.
            if (converter) {
                object writerObj = pixelWriter ;
                LorlaRel.NDK.Units.GisDefs.FreeObject( ref writerObj ) ;
                pixelWriter = writerObj as RasterReprojector ;
            }

            // Clears noBigImgMinMax and calls Dormant for network sources.
            noBigImgMinMax = false;
            if (isFromNet)
                Dormant();
            // Drops the buffers after drawing; imgView.Buffer is cleared only when it is a
            // separate array from pixels.
            if (size > 0) {
                if (imgView.Buffer != pixels)
                    imgView.Buffer = null;
                if (isPartialTransparent)
                    alphaBuffer = null;
                pixels = null;
            }

            return result;
        }
    }
}
