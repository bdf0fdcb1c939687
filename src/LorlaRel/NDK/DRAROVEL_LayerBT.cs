namespace LorlaRel.NDK
{
    /// <summary>
    /// Pixel layer holding BT grid files.
    /// </summary>
    [Borland.Delphi.TUnitName("LorlaRel.NDK.GisLayerBT")]
    public class DRAROVEL_LayerBT : LorlaRel.NDK.DRAROVEL_LayerPixel
    {
        /// <summary>
        /// The value 2 selects 16-bit integer samples. setUp sizes the data and buffers as 4-byte
        /// floats for any other value, while the row readers test for 4 to pick the float path.
        /// </summary>
        internal ushort SampleFormat;
        /// <summary>
        /// Holds one row of 16-bit samples at the current scale. It is sized to FBitWidth in setUp
        /// only for 16-bit files.
        /// </summary>
        internal short[] Int16Samples;
        /// <summary>
        /// Part of the cache key for GetRawLine. It is the FileScale that was in force when the
        /// cached row was read.
        /// </summary>
        internal double CachedZoom;
        /// <summary>
        /// Ratio of displayed width to file width, kept in (0, 1] by setFileScale. The row readers
        /// step through file columns with it, and it starts at 1, which reads every column.
        /// </summary>
        internal double FileScale;
        /// <summary>
        /// Holds one row of float samples. GetGridValues also fills it for 16-bit files, widening
        /// each value.
        /// </summary>
        internal float[] Float32Samples;
        /// <summary>
        /// File row index held in the cache. A value of -1 matches no row, so the next GetRawLine
        /// call must read from the stream.
        /// </summary>
        internal int CachedLine;
        /// <summary>
        /// File column of the first cached sample, the third part of the cache key.
        /// </summary>
        internal int CachedColumn;

        /// <summary>
        /// Constructor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DRAROVEL_LayerBT()
        {
            // Marks the layer as a persistent, native single-band grid. The no-data value -9999 is
            // copied into the pixel parameters so that both places hold the same value.
            FSubType |= DRAROVEL_LayerSubType.gisLayerSubTypePersistent;
            FIsGridImage = true;
            FNoDataValue = -9999f;
            Params.Pixel.GridNoValue = FNoDataValue;
            FIsNativeGridImage = true;
            FBandsCount = 1;
        }

        /// <summary>
        /// Resizes an array, keeping as many of its values as fit.
        /// </summary>
        private static T[] setLength<T>(T[] _source, int _length)
        {
            // A negative length yields an empty array. When shrinking, the tail is dropped; when
            // growing, the new slots keep default values.
            T[] result = new T[System.Math.Max(_length, 0)];
            if (_source != null) {
                System.Array.Copy(_source, result, System.Math.Min(_source.Length, result.Length));
            }
            return result;
        }

        /// <summary>
        /// Reads the file header and prepares the layer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override void setUp()
        {
            // The header struct's signature buffer must exist before ReadHeader fills it, which is
            // why AllocateSignature comes first.
            var newHeader = new App.Menus.MenuHolder();
            try {
                newHeader.Item.AllocateSignature();
                DRAROVEL_Extent me = LorlaRel.NDK.Units.GisDefs.GisExtent(0, 0, 0, 0);
                string s = LorlaRel.NDK.Units.GisDefs.GetFileExt(Path);
                // When the file extension matches one resource string, the layer name becomes the
                // path without its extension plus a second resource string.
                if (Borland.Delphi.Units.System.CompareStrings(s,
                    global::Strings.ResourceStrings.ResolveString(373494))
                    == 0) {
                    FName = LorlaRel.NDK.Units.GisDefs.GetPathNoExt(Path) +
                        global::Strings.ResourceStrings.ResolveString(373504);
                }
                // The layer is presented to the base class as a 24-bit bitmap with no palette. Its
                // width and height stay 0 at this point.
                realBitCount = 24;
                colorsNo = 0;
                bitmapInfo.bmiHeader.biSize =
                    (uint)System.Runtime.InteropServices.Marshal.SizeOf(
                    typeof(Borland.Vcl.tagBITMAPINFOHEADER));
                bitmapInfo.bmiHeader.biWidth = 0;
                bitmapInfo.bmiHeader.biHeight = 0;
                bitmapInfo.bmiHeader.biPlanes = 1;
                bitmapInfo.bmiHeader.biBitCount = 24;
                bitmapInfo.bmiHeader.biCompression = 0;
                bitmapInfo.bmiHeader.biSizeImage = 0;
                bitmapInfo.bmiHeader.biXPelsPerMeter = 0;
                bitmapInfo.bmiHeader.biYPelsPerMeter = 0;
                bitmapInfo.bmiHeader.biClrUsed = 0;
                bitmapInfo.bmiHeader.biClrImportant = 0;
                intBitCount = 24;
                fileStream = new LorlaRel.NDK.DRAROVEL_FileStream(Path, 0);
                // The returned byte count is not checked. Bad dimensions are instead caught by the
                // tests that follow.
                newHeader.Item.ReadHeader(fileStream);
                FBitWidth = newHeader.Item.BitWidth;
                FBitHeight = newHeader.Item.BitHeight;
                SampleFormat = newHeader.Item.SampleFormat;
                if ((FBitWidth <= 0) || (FBitHeight <= 0)) {
                    throw new LorlaRel.NDK.EGIS_Exception(
                        LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEREAD, Path, 0);
                }
                // This is the file size the header implies, computed in long so that a large width
                // times height cannot overflow. Example: width 1000, height 500, 16-bit samples
                // gives 256 + 1,000,000 = 1,000,256 bytes. Files shorter than this, or positions
                // beyond int range, are rejected because all later seeks use int offsets.
                long dataEnd = 256 + FBitWidth * (long)FBitHeight *
                    ((SampleFormat == 2) ? 2L : 4L);
                if ((dataEnd > int.MaxValue) || (dataEnd > fileStream.Size)) {
                    throw new LorlaRel.NDK.EGIS_Exception(
                        LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEREAD, Path, 0);
                }
                // With 24 bits per pixel both widths work out to 3 bytes per pixel. Example: width
                // 500 gives (12000 + 7) / 8 = 1500.
                realLineWidth = (FBitWidth * realBitCount + 7) / 8;
                intLineWidth = FBitWidth * 3;
                if (SampleFormat == 2) {
                    // Only the buffer matching the sample format is allocated here. GetGridValues
                    // later allocates Float32Samples for 16-bit files when it needs it.
                    Int16Samples = setLength(Int16Samples, FBitWidth);
                } else {
                    Float32Samples = setLength(Float32Samples, FBitWidth);
                }
                // Resetting the cache key forces the first GetRawLine call to read from the file.
                CachedLine = -1;
                FileScale = 1;
                CachedZoom = 1;
                // The Z range starts inverted, so the first sample read by prepareMinMaxZ replaces
                // both bounds.
                FMaxZ = (float) -3.4e+38;
                FMinZ = (float) 3.4e+38;
                // Pixel width in map units. Example: XMin 0, XMax 1000, width 500 gives 2.
                scaleX = (newHeader.Item.XMax -
                    newHeader.Item.XMin) /
                    FBitWidth;
                // Pixel height is negative because image rows run from YMax downwards. Example:
                // YMin 0, YMax 500, height 250 gives -2. A non-zero vertical scale from the header
                // multiplies this value.
                scaleY = (newHeader.Item.YMin -
                    newHeader.Item.YMax) /
                    FBitHeight;
                if (newHeader.Item.VerticalScale != 0) {
                    scaleY *= newHeader.Item.VerticalScale;
                }
                me.XMin = newHeader.Item.XMin;
                me.YMin = newHeader.Item.YMin;
                me.XMax = newHeader.Item.XMax;
                me.YMax = newHeader.Item.YMax;
                Extent = me;
                // The extent must be set before this call, and the min/max scan must run before
                // the base setUp.
                doReadHeaderPCS(ref newHeader, this);
                // A zoom of 1 reads every column, so the Z range covers the entire grid.
                prepareMinMaxZ(1);
                base.setUp();
                if (LorlaRel.NDK.Units.GisDefs.SafeFileExists(Path)) {
                    FAge = (System.DateTime)LorlaRel.NDK.Units.GisDefs.GisFileAge(Path);
                }
                FFileInfo = Borland.Vcl.Units.SysUtils.Format(
                    global::Strings.ResourceStrings.ResolveString(373516),
                    new object[] { FBitWidth, FBitHeight });
                // The file description adds one of two resource strings, chosen by whether the
                // samples are 16-bit.
                if (SampleFormat == 2) {
                    FFileInfo = FFileInfo + global::Strings.ResourceStrings.ResolveString(373602);
                } else {
                    FFileInfo = FFileInfo + global::Strings.ResourceStrings.ResolveString(373622);
                }
            } catch (System.Exception ex) {
                // Any failure in setUp is reported as one file-read EGIS_Exception for Path. This
                // includes the explicit size checks above and failing stream reads. The caught
                // exception is first stored in ExceptionObject.
                object exObject = ex;
                Borland.Delphi.Units.System.ExceptionObject =
                    (System.Exception)exObject;
                throw new LorlaRel.NDK.EGIS_Exception(
                    LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEREAD, Path, 0);
            }
        }

        ///<summary>
        ///  Set new scale on a file opened in predefined scale mode.
        ///</summary>
        ///<param name="_dwidth">width in pixels after change</param>
        ///<param name="_swidth">width in pixels before change</param>
        ///<returns>
        ///  Scale value.
        ///</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override double setFileScale(
            System.Double _dwidth, System.Double _swidth)
        {
            double result;
            // A zero source width gives 1. Ratios above 1, or exactly 0, are also clamped to 1, so
            // the layer never reads more than one sample per file column. Example: 500 / 2000
            // gives 0.25, and 3000 / 1000 gives 1.
            if (_swidth != 0) {
                result = _dwidth / _swidth;
            } else {

                result = 1;
            }
            if ((result > 1) || (result == 0)) {
                result = 1;
            }
            FileScale = result;
            return result;
        }

        /// <summary>
        /// Internal use only.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override int GetRawLine(
            ref System.Byte[] _buffer, System.Int32 _offset,
            System.Int32 _linenr, System.Int32 _start, System.Int32 _bytes)
        {
            int result;
            // The caller's byte count is returned unchanged as the result, whatever the number of
            // samples actually read.
            int width = _bytes;
            try {
                // Each output pixel takes 3 bytes. Example: _bytes 300 gives 100 pixels.
                int range = _bytes / 3;
                int pos, idx;
                int i;
                Borland.Vcl.TColor idx2rgb;
                int band1byteposy = (int)(FBitHeight -
                    System.Math.Round((System.Single)(_linenr) / FileScale) - 1);
                if (band1byteposy < 0) {
                    band1byteposy = 0;
                }
                // _start is a byte offset. Dividing by 3 (integer division) gives a pixel, and
                // dividing that by FileScale gives a file column. Example: _start 30, FileScale
                // 0.5 gives column 20.
                int id0 = (int)(System.Int64)(
                    System.Math.Round(_start / 3 / FileScale));
                // The cache key is the file row together with the scale and the first column. When
                // all match, the samples from the previous call are reused and the stream is not
                // touched.
                if ((CachedLine != band1byteposy) || (CachedZoom != FileScale) || (CachedColumn != id0)) {
                    i = 0;
                    // sc is an accumulator that starts at half a step. Each file column adds
                    // FileScale, and a sample is taken whenever sc reaches 1. Example: at 0.5, sc
                    // goes 0.75 (skip), 1.25 (read, back to 0.25), 0.75 (skip), and so on, so
                    // every second column is read. At 1, every column is read.
                    double sc = FileScale / 2;
                    if (SampleFormat == 4) {
                        // Byte offset of the sample at this row in column id0. Example: row 479,
                        // id0 20, height 500, float samples gives (479 + 10000) * 4 + 256 = 42172.
                        pos = (band1byteposy + (id0 * FBitHeight) << 2) + 256;
                        int reducefactor;
                        for (reducefactor = 0; reducefactor <= (FBitWidth - 1); reducefactor++) {
                            sc = sc + FileScale;
                            if (sc >= 1) {
                                fileStream.Seek(pos, Borland.Vcl.TSeekOrigin.soBeginning);
                                fileStream.Read(ref Float32Samples[i], 4);
                                sc = sc - 1;
                                i++;
                                // Reading stops as soon as one sample per output pixel has been
                                // collected. Otherwise the loop runs at most FBitWidth iterations.
                                if (i == range) {
                                    break;
                                }
                            }
                            // The position advances by one whole column on every iteration,
                            // whether or not a sample was taken. This keeps pos aligned with the
                            // file column that sc is counting.
                            pos = pos + (FBitHeight << 2);
                        }
                    } else {
                        // Same offset as the float path, but with 2-byte samples.
                        pos = (band1byteposy + (id0 * FBitHeight) << 1) + 256;
                        int reducefactor;
                        for (reducefactor = 0; reducefactor <= (FBitWidth - 1); reducefactor++) {
                            sc = sc + FileScale;
                            if (sc >= 1) {
                                fileStream.Seek(pos, Borland.Vcl.TSeekOrigin.soBeginning);
                                fileStream.Read(ref Int16Samples[i], 2);
                                sc = sc - 1;
                                i++;
                                if (i == range) {
                                    break;
                                }
                            }
                            pos = pos + (FBitHeight << 1);
                        }
                    }

                    // The key is recorded only after the buffer is filled, so repeated calls for
                    // the same row, scale and first column reuse these samples.
                    CachedZoom = FileScale;
                    CachedLine = band1byteposy;
                    CachedColumn = id0;
                }
                idx = 0;
                // Every pixel except the last is written here, three bytes per pixel with the
                // lowest byte of the ramp colour first. The last pixel is handled after the loop.
                for (i = 0; i <= (range - 2); i = i + 1) {
                    if (SampleFormat == 2) {
                        idx2rgb = GetColorRamp(Int16Samples[i]);
                        _buffer[_offset + idx] = (byte)idx2rgb;
                        _buffer[_offset + idx + 1] = (byte)((uint)idx2rgb >> 8);
                        _buffer[_offset + idx + 2] = (byte)((uint)idx2rgb >> 16);
                    } else {
                        idx2rgb = GetColorRamp(Float32Samples[i]);
                        _buffer[_offset + idx] = (byte)idx2rgb;
                        _buffer[_offset + idx + 1] = (byte)((uint)idx2rgb >> 8);
                        _buffer[_offset + idx + 2] = (byte)((uint)idx2rgb >> 16);
                    }

                    idx = idx + 3;
                }
                if (SampleFormat == 2) {
                    idx2rgb = GetColorRamp(Int16Samples[range - 1]);
                } else {
                    idx2rgb = GetColorRamp(Float32Samples[range - 1]);
                }
                // Writes the same three bytes for the last pixel by masking and shifting the
                // colour step by step. For range 1, idx is 0, so this writes the only pixel.
                _buffer[_offset + idx] = (byte)((int)idx2rgb & 0xff);
                idx2rgb = (Borland.Vcl.TColor)((uint)idx2rgb >> 8);
                _buffer[_offset + idx + 1] = (byte)((int)idx2rgb & 0xff);
                idx2rgb = (Borland.Vcl.TColor)((uint)idx2rgb >> 8);
                _buffer[_offset + idx + 2] = (byte)((int)idx2rgb & 0xff);
            } catch (System.Exception ex) {
                object exObject = ex;
                Borland.Delphi.Units.System.ExceptionObject =
                    (System.Exception)exObject;
                throw new LorlaRel.NDK.EGIS_Exception(
                    LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEREAD, Path, 0);
            }
            result = width;
            return result;
        }

        ///<summary>
        ///  Get grid value for a given pixel.
        ///</summary>
        ///<param name="_pt">pixel coordinates.</param>
        ///<param name="_ar">
        ///  array of read values where first index is band.
        ///</param>
        ///<returns>
        ///  True when the value was read.
        ///</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override bool ContainsPoint(
            Borland.Vcl.TPoint _pt, System.Double[] _ar)
        {
            bool result;
            try {
                // The result is true whenever the read succeeds. Failures surface as an exception
                // instead of false.
                result = true;
                int pos;
                if (SampleFormat == 2) {
                    // This uses the same column-major layout as the line readers, with the offset
                    // counted back from the last sample of column X by Y. Example: 16-bit file,
                    // FBitHeight 100, X 2, Y 10 gives (300 - 10 - 1) * 2 + 256 = 834.
                    pos = ((_pt.X + 1) * FBitHeight - _pt.Y - 1 << 1) + 256;
                    short tmpshort = default;
                    fileStream.Seek(pos, Borland.Vcl.TSeekOrigin.soBeginning);
                    fileStream.Read(ref tmpshort, 2);
                    // Only band 0 is filled, because the layer has a single band.
                    _ar[0] = tmpshort;
                } else {
                    pos = ((_pt.X + 1) * FBitHeight - _pt.Y - 1 << 2) + 256;
                    System.Single tmpfloat = default;
                    fileStream.Seek(pos, Borland.Vcl.TSeekOrigin.soBeginning);
                    fileStream.Read(ref tmpfloat, 4);
                    _ar[0] = tmpfloat;
                }
            } catch (System.Exception ex) {
                object exObject = ex;
                Borland.Delphi.Units.System.ExceptionObject =
                    (System.Exception)exObject;
                throw new LorlaRel.NDK.EGIS_Exception(
                    LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEREAD, Path, 0);
            }
            return result;
        }

        /// <summary>
        /// Read band data into float array.
        /// </summary>
        /// <param name="_buffer">
        /// Buffer to be filled with data.
        /// </param>
        /// <param name="_linenr">
        /// Line number to be read.
        /// </param>
        /// <param name="_startIdx">
        /// Starting point of the scanline.
        /// </param>
        /// <param name="_count">
        /// Amount of values to be read.
        /// </param>
        /// <returns>
        /// Amount of values copied.
        /// </returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override int GetGridValues(
            ref System.Single[] _buffer, System.Int32 _linenr,
            System.Int32 _startIdx, System.Int32 _count)
        {
            int result, i;
            double sc;

            try {
                int width = _count;
                int band1byteposy = (int)(FBitHeight -
                    System.Math.Round((System.Single)(_linenr) / FileScale) - 1);
                if (band1byteposy < 0) {
                    band1byteposy = 0;
                }
                // 16-bit files reach this method without a float buffer from setUp. The buffer is
                // needed here because converted values are staged in it.
                if (Float32Samples == null) {
                    Float32Samples = setLength(Float32Samples, FBitWidth);
                }
                result = width;
                // Unlike GetRawLine, _startIdx is already a sample index, so it is divided only by
                // the scale. Example: _startIdx 40, FileScale 0.5 gives column 80.
                int id0 = (int)(System.Int64)(System.Math.Round((float)_startIdx / FileScale));
                // The row is read every time: CachedLine and CachedZoom describe the samples of
                // GetRawLine, which this read overwrites, so that cache is dropped below.
                {
                    i = 0;
                    sc = FileScale / 2;
                    int pos;
                    if (SampleFormat == 4) {
                        pos = (band1byteposy + (id0 * FBitHeight) << 2) + 256;
                        int reducefactor;
                        for (reducefactor = 0; reducefactor <= (FBitWidth - 1); reducefactor++) {
                            sc = sc + FileScale;
                            if (sc >= 1) {
                                fileStream.Seek(pos, Borland.Vcl.TSeekOrigin.soBeginning);
                                fileStream.Read(ref Float32Samples[i], 4);
                                sc = sc - 1;
                                i++;
                                // Collects at most _count samples, using the same sc stepping as
                                // GetRawLine.
                                if (i == _count) {
                                    break;
                                }
                            }
                            pos = pos + (FBitHeight << 2);
                        }
                    } else {
                        pos = (band1byteposy + (id0 * FBitHeight) << 1) + 256;
                        int reducefactor;
                        for (reducefactor = 0; reducefactor <= (FBitWidth - 1); reducefactor++) {
                            sc = sc + FileScale;
                            if (sc >= 1) {
                                fileStream.Seek(pos, Borland.Vcl.TSeekOrigin.soBeginning);
                                fileStream.Read(ref Int16Samples[i], 2);
                                sc = sc - 1;
                                i++;
                                if (i == _count) {
                                    break;
                                }
                            }
                            pos = pos + (FBitHeight << 1);
                        }

                        // Widens the 16-bit samples into the float buffer so that one copy loop
                        // serves both formats.
                        for (i = 0; i <= (_count - 1); i = i + 1) {
                            Float32Samples[i] = Int16Samples[i];
                        }
                    }

                    CachedLine = -1;
                }
                // Copies _count values to the caller. The number returned is _count, whatever was
                // read.
                for (i = 0; i <= (_count - 1); i = i + 1) {
                    _buffer[i] = Float32Samples[i];
                }
            } catch (System.Exception ex) {
                object exObject = ex;
                Borland.Delphi.Units.System.ExceptionObject = (System.Exception)exObject;
                throw new LorlaRel.NDK.EGIS_Exception(
                    LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEREAD, Path, 0);
            }

            return result;
        }

        /// <summary>
        /// Recalculate minimal and maximal Z value for entire grid.
        /// </summary>
        /// <param name="_zoom">
        /// step factor as a fraction of width;for example 0.5 will
        /// sample every second value; default = -1 meaning automatic.
        /// </param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal void prepareMinMaxZ(
            [System.Runtime.InteropServices.DefaultParameterValue(-1d)]
            [System.Runtime.InteropServices.In]System.Double _zoom)
        {
            int i;
            double sc;
            int linenr;
            double pixel;
            double mapsw;
            int ii;
            float[] fbuf0 = default;
            short[] sbuf0 = default;

            // One buffer holds a whole file column. ii is the byte length of a column, so column n
            // starts at 256 + ii * n.
            if (SampleFormat == 2) {
                sbuf0 = setLength(sbuf0, FBitHeight);
                ii = FBitHeight << 1;
            } else {
                fbuf0 = setLength(fbuf0, FBitHeight);
                ii = FBitHeight << 2;
            }

            // A zoom in (0, 1] sets how many columns to scan, with at least 1. Example: width 400,
            // zoom 0.5 gives 200; width 10, zoom 0.01 rounds to 0 and becomes 1. Any other zoom,
            // including the default -1, scans up to 200 columns.
            if ((_zoom > 0) && (_zoom <= 1)) {
                mapsw = System.Math.Round(FBitWidth * _zoom);
                if (mapsw == 0) {
                    mapsw = 1;
                }
            } else if (200 > FBitWidth) {
                mapsw = FBitWidth;
            } else {
                mapsw = 200;
            }
            // pixel is the fraction of columns to read, and sc steps by it as in the row readers.
            // Example: width 1000 with the automatic setting gives 0.2, so sc starts at 0.1 and
            // every fifth column is read.
            pixel = mapsw / FBitWidth;
            sc = pixel / 2;
            int linecount;
            for (linecount = 0; linecount <= (FBitWidth - 1); linecount++) {
                sc = sc + pixel;
                if (sc >= 1) {
                    linenr = linecount;
                    sc = sc - 1;
                    // Columns are contiguous in the file, so one seek is followed by FBitHeight
                    // sequential reads.
                    fileStream.Seek(256 + (ii * linenr), Borland.Vcl.TSeekOrigin.soBeginning);
                    if (SampleFormat == 2) {
                        int reducefactor;
                        for (reducefactor = 0; reducefactor <= (FBitHeight - 1); reducefactor++) {
                            fileStream.Read(ref sbuf0[reducefactor], 2);
                        }
                    } else {
                        int reducefactor;
                        for (reducefactor = 0; reducefactor <= (FBitHeight - 1); reducefactor++) {
                            fileStream.Read(ref fbuf0[reducefactor], 4);
                        }
                    }

                    // Every sample of the chosen column updates the bounds. FMinZ and FMaxZ
                    // accumulate across calls, starting from the inverted values set in setUp.
                    for (i = 0; i <= (FBitHeight - 1); i = i + 1) {
                        if (SampleFormat == 2) {
                            if (sbuf0[i] < FMinZ) {
                                FMinZ = sbuf0[i];
                            }
                            if (sbuf0[i] > FMaxZ) {
                                FMaxZ = sbuf0[i];
                            }
                        } else {
                            if (fbuf0[i] < FMinZ) {
                                FMinZ = fbuf0[i];
                            }
                            if (fbuf0[i] > FMaxZ) {
                                FMaxZ = fbuf0[i];
                            }
                        }
                    }
                }
            }

            // Drops the local column buffer once the scan ends.
            if (SampleFormat == 2) {
                sbuf0 = null;
            } else {
                fbuf0 = null;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override void doDestroy()
        {
            // Dormant runs before the base teardown.
            Dormant();
            base.doDestroy();
        }

        /// <summary>
        /// Sets the coordinate system of the layer from a companion WKT file
        /// or from the datum, units and UTM zone stored in the header.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void doReadHeaderPCS(
            [System.Runtime.InteropServices.In] ref App.Menus.MenuHolder _header,
            [System.Runtime.InteropServices.In] DRAROVEL_LayerBT _layer)
        {
            DRAROVEL_CSDatum datum;
            DRAROVEL_CSGeographicCoordinateSystem gcs;
            int datumEpsg;
            DRAROVEL_CSAbstract units;
            DRAROVEL_CSProjParameters prms;
            string name;
            // The companion file path is the layer path without its extension plus a
            // resource-string extension.
            string prjPath = LorlaRel.NDK.Units.GisDefs.GetPathNoExt(_layer.Path) +
                global::Strings.ResourceStrings.ResolveString(373638);
            // A companion file is used only when the header flag equals 1 and the file exists. In
            // that case the header's datum and unit fields are ignored.
            if ((_header.Item.UseWktFile == 1) && LorlaRel.NDK.Units.GisDefs.SafeFileExists(prjPath)) {
                _layer.SetCSByWKTFile(prjPath);
                return;
            }

            // Header codes -2 and -1 both become -1, codes 0 to 23 go through this fixed table,
            // and any other value is used as the datum EPSG code directly.
            switch (_header.Item.EpsgCode) {
                case -2: datumEpsg = -1; break;
                case -1: datumEpsg = -1; break;
                case 0: datumEpsg = 6201; break;
                case 1: datumEpsg = 6209; break;
                case 2: datumEpsg = 6210; break;
                case 3: datumEpsg = 6202; break;
                case 4: datumEpsg = 6203; break;
                case 5: datumEpsg = 6715; break;
                case 6: datumEpsg = 6222; break;
                case 7: datumEpsg = 6230; break;
                case 8: datumEpsg = 6668; break;
                case 9: datumEpsg = 6631; break;
                case 10: datumEpsg = 6738; break;
                case 11: datumEpsg = 6236; break;
                case 12: datumEpsg = 6240; break;
                case 13: datumEpsg = 6267; break;
                case 14: datumEpsg = 6269; break;
                case 15: datumEpsg = 6135; break;
                case 16: datumEpsg = 106206; break;
                case 17: datumEpsg = 6277; break;
                case 18: datumEpsg = 6139; break;
                case 19: datumEpsg = 6178; break;
                case 20: datumEpsg = 6248; break;
                case 21: datumEpsg = 6301; break;
                case 22: datumEpsg = 6322; break;
                case 23: datumEpsg = 6326; break;
                default: datumEpsg = _header.Item.EpsgCode; break;
            }

            datum = LorlaRel.NDK.Units.GisCsBase.CSDatumList().ByEPSG(datumEpsg);
            // An unknown datum or geographic system leaves the layer's CS unchanged. This method
            // does not raise an error for it.
            if (datum == null) {
                return;
            }
            // Builds a geographic system whose WKT is a resource-string prefix followed by the
            // datum WKT, keyed by the datum's EPSG code and fixed meridian and angular unit codes.
            gcs = LorlaRel.NDK.Units.GisCsSystems.CSGeographicCoordinateSystemList().Prepare(
                -1, global::Strings.ResourceStrings.ResolveString(373650) + datum.WKT,
                datum.EPSG, 8901, 9122);
            if (gcs == null) {
                return;
            }
            // A unit code of 0 makes the layer geographic. Any positive code builds a projected
            // system from default parameters for the header's zone.
            if (_header.Item.UnitCode > 0) {
                prms = LorlaRel.NDK.Units.GisCsSystems.CSProjectedCoordinateSystemList().DefaultParamsForUTM(
                    _header.Item.UtmZone);
                // Unit codes 1, 2 and 3 select distinct units. Any other positive code falls back
                // to the same units as code 1.
                switch (_header.Item.UnitCode) {
                    case 1:
                        units = LorlaRel.NDK.Units.GisCsBase.CSUnitsList().ByEPSG(9001);
                        break;
                    case 2:
                        units = LorlaRel.NDK.Units.GisCsBase.CSUnitsList().ByEPSG(9002);
                        break;
                    case 3:
                        units = LorlaRel.NDK.Units.GisCsBase.CSUnitsList().ByEPSG(9003);
                        break;
                    default:
                        units = LorlaRel.NDK.Units.GisCsBase.CSUnitsList().ByEPSG(9001);
                        break;
                }
                // The system name comes from one of two format templates. A zone above 0 uses the
                // first, and 0 or a negative zone uses the second.
                if (_header.Item.UtmZone > 0) {
                    name = Borland.Vcl.Units.SysUtils.Format(
                        global::Strings.ResourceStrings.ResolveString(373662),
                        new object[] { _header.Item.UtmZone });
                } else {
                    name = Borland.Vcl.Units.SysUtils.Format(
                        global::Strings.ResourceStrings.ResolveString(373690),
                        new object[] { _header.Item.UtmZone });
                }
                // gcs was already checked for null, so only missing units lead to the unknown
                // coordinate system.
                if ((gcs != null) && (units != null)) {
                    _layer.CS = LorlaRel.NDK.Units.GisCsSystems.CSProjectedCoordinateSystemList().Prepare(
                        -1, name, gcs.EPSG, units.EPSG, 9807, prms);
                } else {
                    _layer.CS = LorlaRel.NDK.Units.GisCsSystems.CSUnknownCoordinateSystem();
                }
            } else {
                _layer.CS = gcs;
            }
        }

        /// <summary>
        /// Class factory for DRAROVEL_LayerBT.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public class BTLayerFactory : LorlaRel.NDK.DRAROVEL_LayerPixel.PixelLayerFactory
        {   // static access
            /// <summary>
            /// Shared factory instance, created once when the class initialises.
            /// </summary>
            public static DRAROVEL_LayerBT.BTLayerFactory Instance384 = new DRAROVEL_LayerBT.BTLayerFactory();

            /// <summary>
            /// Constructor.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public BTLayerFactory()
            {
                FInstanceTypeHandle = typeof(LorlaRel.NDK.DRAROVEL_LayerBT).TypeHandle;
                // Links this factory to the pixel layer factory as its parent, and records the BT
                // layer type as the type it creates.
                FClassParent = LorlaRel.NDK.DRAROVEL_LayerPixel.PixelLayerFactory.Instance382;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override object CreateInstance()
            {
                // Each call returns a fresh, unopened layer. setUp must still run before any
                // sample can be read.
                return new LorlaRel.NDK.DRAROVEL_LayerBT();
            }
        }
    }
}
