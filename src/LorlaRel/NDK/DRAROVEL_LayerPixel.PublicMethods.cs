/*
 * Implements a pixel raster layer: opening and releasing its backing stream, computing its
 * projected extent and cell counts, painting, probing one map point, counting pixels inside value
 * bounds and filling a float grid for a requested extent. Each read follows the same order. Alive
 * opens the stream, setFileScale chooses a read scale and setFileView sets the source rectangle. A
 * getAsyncState poll loop then waits until its last flag clears, and a line reader (GetGridValues
 * or getLineFunc) fills a row buffer. Pixel positions come from scaleX and scaleY, which
 * RecalcProjectedExtent sets, with rows counted down from the extent's YMax. GetGrid either
 * resamples through a raster reprojector or hands the work to getGridData.
 */
namespace LorlaRel.NDK {
    using System;
    using Borland.Delphi;
    using LorlaRel.NDK.Units;
    using Borland.Vcl;
    using Borland.Vcl.Units;


    public partial class DRAROVEL_LayerPixel : DRAROVEL_LayerAbstract {
        /// <summary>
        /// Fills _grid (outer index = rows from the top, inner = columns) for _extent with values
        /// sampled from the overlapping source rows and columns. Writing starts at target column p
        /// and row o. Cells equal to FNoDataValue are written as 32768. Returns false when the
        /// extents do not overlap, a cell count is zero, the grid is empty, a target cell size is
        /// zero, the overlap starts past the grid's last row or column, or a row read returns null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal virtual bool getGridData([System.Runtime.InteropServices.In] DRAROVEL_Extent _extent, [System.Runtime.InteropServices.In] float[][] _grid) {
            float[] h = null;
            bool dx = false, dy = false;
            int a, b, c, e;
            bool f;
            float[] i;
            float[] l = null;
            i = null;
            if (_extent.XMin > FExtent.XMax || _extent.XMax < FExtent.XMin || _extent.YMin > FExtent.YMax || _extent.YMax < FExtent.YMin) {
                f = false;
            } else if (FCellWidth == 0 || FCellHeight == 0) {
                f = false;
            } else {
                DRAROVEL_Extent n;
                int o, p, r, s, t, w, x;
                double y, z;
                // @as is the target row count; az, below, the column count, which is taken from
                // the first row only and used as the column range for every row.
                int @as = (_grid != null) ? _grid.Length : 0;
                int az, bc, by;
                double cb, cc, ch, ci, cp, cx, cy, dc;
                int @do;
                bool fs;
                int hi, hm, hr;
                double @in, @is;
                int ki, lb;
                float[] lp = _grid[0];
                az = (lp != null) ? lp.Length : 0;
                if (@as == 0 || az == 0) {
                    f = false;
                    return f;
                }
                Alive();
                // cb and cc are the target cell width and height in map units; e.g. an extent 100
                // wide over 50 columns gives cb = 2.
                cb = (_extent.XMax - _extent.XMin) / az;
                cc = (_extent.YMax - _extent.YMin) / @as;
                if (cb == 0 || cc == 0) {
                    f = false;
                    return f;
                }
                // y and z are the source cell size in map units at full resolution. ch and ci are
                // how many target cells one source cell covers. Example: layer X 0..100 over 100
                // cells gives y = 1; with cb = 2, ch = 0.5, so two source columns feed one target
                // column.
                y = (FExtent.XMax - FExtent.XMin) / baseCellWidth;
                z = (FExtent.YMax - FExtent.YMin) / baseCellHeight;
                ch = y / cb;
                ci = z / cc;
                // When the request starts inside the layer, p is 0, s is the first source column
                // and cy is the part of that source cell already passed, in target cells. Example:
                // y = 1, ch = 0.5, layer starting at 0 and XMin 50.4 give s = 50 and cy = 0.4 *
                // 0.5 = 0.2. When the request starts left of the layer, p counts the target
                // columns before the layer's edge and reading starts at source column 0.
                if (_extent.XMin >= FExtent.XMin) {
                    n.XMin = _extent.XMin;
                    p = 0;
                    s = (int)Borland.Delphi.Units.System.TruncToInt64((_extent.XMin - FExtent.XMin) / y);
                    cy = ((_extent.XMin - FExtent.XMin) / y - s) * ch;
                } else {
                    n.XMin = FExtent.XMin;
                    p = (int)System.Math.Round((FExtent.XMin - _extent.XMin) / cb);
                    cy = 0;
                    s = 0;
                }
                if (_extent.YMin > FExtent.YMin) {
                    n.YMin = _extent.YMin;
                } else {
                    n.YMin = FExtent.YMin;
                }
                if (_extent.XMax < FExtent.XMax) {
                    n.XMax = _extent.XMax;
                } else {
                    n.XMax = FExtent.XMax;
                }
                // Rows run down from YMax, so the vertical offsets mirror the X case from the top
                // edge: o is the number of target rows above the layer, r the first source row and
                // dc the partial source row in target rows.
                if (_extent.YMax <= FExtent.YMax) {
                    n.YMax = _extent.YMax;
                    o = 0;
                    r = (int)Borland.Delphi.Units.System.TruncToInt64((FExtent.YMax - _extent.YMax) / z);
                    dc = ((FExtent.YMax - _extent.YMax) / z - r) * ci;
                } else {
                    n.YMax = FExtent.YMax;
                    o = (int)System.Math.Round(System.Math.Abs((_extent.YMax - FExtent.YMax) / cc));
                    dc = 0;
                    r = 0;
                }
                // hi and hm are the last valid target row and column indexes; an overlap starting
                // after them leaves nothing to write.
                hi = (_grid != null ? _grid.Length : 0) - 1;
                float[] lt = _grid[0];
                hm = (lt != null ? lt.Length : 0) - 1;
                if (p > hm) {
                    f = false;
                    return f;
                }
                if (o > hi) {
                    f = false;
                    return f;
                }
                // n becomes relative to the layer's top-left corner (XMin, YMax), so its Y values
                // are zero or negative; only differences and truncations of them are used below.
                n.XMin -= FExtent.XMin;
                n.XMax -= FExtent.XMin;
                n.YMin -= FExtent.YMax;
                n.YMax -= FExtent.YMax;
                // bc is the overlap width in target cells and w in source columns, with w forced
                // to at least one; hr is the overlap height in source rows.
                bc = (int)System.Math.Round((n.XMax - n.XMin) / cb);
                w = (int)(Borland.Delphi.Units.System.TruncToInt64(n.XMax / y) - Borland.Delphi.Units.System.TruncToInt64(n.XMin / y));
                if (w == 0) {
                    w++;
                }
                hr = (int)System.Math.Round((n.YMax - n.YMin) / z);
                // setFileScale gets the target and source column counts and returns the read scale
                // @in. Below 1, the source indices, counts and cells-per-source ratios are
                // rescaled, the fractional starts are dropped and @do is the last row index at
                // that scale. Example: @in = 0.5 turns s = 50 into 25 and ch = 0.5 into 1.
                @in = setFileScale(bc, w);
                Alive();
                if (@in < 1) {
                    s = (int)System.Math.Round(s * @in);
                    r = (int)System.Math.Round(r * @in);
                    @do = (int)System.Math.Round(baseCellHeight * @in) - 1;
                    w = (int)System.Math.Round(w * @in);
                    hr = (int)System.Math.Round(hr * @in);
                    ci /= @in;
                    ch /= @in;
                    dc = 0;
                    cy = 0;
                }
                else {
                    @do = baseCellHeight - 1;
                }
                by = (int)System.Math.Round((n.YMax - n.YMin) / cc);
                // bc and by are kept at least one and clipped so p + bc and o + by stay inside the
                // grid. Example: az = 50, p = 10, bc = 45 gives bc = 40.
                if (bc == 0) {
                    bc++;
                }
                else if (p + bc > az) {
                    bc = az - p;
                }
                if (by == 0) {
                    by++;
                }
                else if (o + by > @as) {
                    by = @as - o;
                }
                // t counts target rows written. cx is the vertical accumulator: the number of
                // target rows the current source row still owes. When ci > 1 the part already
                // passed (dc) is removed. Otherwise cx starts between 1 and 2, from the fractional
                // part of ci * r.
                t = 0;
                if (ci > 1) {
                    cx = ci - dc;
                }
                else {
                    cx = 1 + ci * r - Borland.Delphi.Units.System.TruncToInt64(ci * r);
                }
                x = r;
                c = o;
                lb = 1;
                // With more than three bands, the selected grid band is switched to FGridBand and
                // setupParams is rerun; the old value kept in lb is put back on both return paths
                // after this point.
                if (BandsCount > 3) {
                    lb = Params.Pixel.GridBand;
                    Params.Pixel.GridBand = FGridBand;
                    setupParams();
                }
                f = true;
                // h is still null here, so this yields a new zero-filled buffer of baseCellWidth
                // floats that receives one source row per read.
                float[] pl = h;
                float mi = baseCellWidth;
                float[] mk = pl;
                float ps = mi;
                if (0 > mi) {
                    ps = 0;
                }
                float[] pt = new float[(int)ps];
                float[] mm = pt;
                if (mi > 0 && mk != null) {
                    int nr;
                    if ((nr = mk.Length) > (int)mi) {
                        nr = (int)mi;
                    }
                    if (nr > 0) {
                        Array.Copy(mk, mm, nr);
                    }
                }
                h = pt;
                // The source rectangle covers columns s to s + bc - 1 and rows r to r + by - 1,
                // and is kept in partSrcRect.
                partSrcRect = Borland.Vcl.Units.Types.Rect(s, r, s + bc - 1, r + by - 1);
                setFileView(partSrcRect);
                // w is clipped so a row read starting at column s stops at the last source column.
                if (s + w > baseCellWidth) {
                    w = baseCellWidth - s;
                }
                // cp is the horizontal counterpart of cx and is passed to zoomGridLine together
                // with ch.
                if (ch > 1) {
                    cp = ch - cy;
                }
                else {
                    cp = 1 + ch * s - Borland.Delphi.Units.System.TruncToInt64(ch * s);
                }
                // @is scales the source column count into ki, the length handed to zoomGridLine;
                // extZoom is used only at a read scale of exactly 1 and is reset to 1 on both
                // exits below.
                if (@in != 1) {
                    @is = 1;
                }
                else {
                    @is = extZoom;
                }
                // When there are more source rows than target rows and the start row is strictly
                // inside the layer, reading starts one source row lower.
                if (hr > by && x > 0 && x < baseCellHeight - 1) {
                    x++;
                }
                ki = (int)System.Math.Round(w * @is);
                // Each outer pass moves one source row down (x stops at @do); a row is read only
                // when cx has reached 1. Example: ci = 0.5 and cx = 1 means a row is read and one
                // target row written (cx 0), the next pass skips (cx 0.5), the next reads again,
                // so every second source row is used. The inner loop writes target rows from one
                // read while cx stays at or above 1.
                if (t < by) {
                    do {
                        if (cx >= 1) {
                            fs = true;
                            while (fs) {
                                getAsyncState(ref dx, ref dy, ref fs);
                            }
                            // A null row ends the call with false, after extZoom and the band are
                            // restored.
                            GetGridValues(ref h, x, s, w);
                            l = h;
                            if (l == null) {
                                f = false;
                                extZoom = 1;
                                if (BandsCount > 3) {
                                    Params.Pixel.GridBand = lb;
                                }
                                return f;
                            }
                        }
                        i = l;
                        while (cx >= 1) {
                            e = p;
                            // zoomGridLine fills bc cells of target row c from column p out of the
                            // source row, using ch and cp; the loop after it rewrites the NoData
                            // cells in that same range.
                            zoomGridLine(i, 0, ki, _grid[c], e, bc, ch, cp);
                            int rc = 0;
                            b = bc - 1;
                            a = rc;
                            if (b >= a) {
                                b++;
                                do {
                                    if (_grid[c][e + a] == FNoDataValue) {
                                        _grid[c][e + a] = 32768f;
                                    }
                                    a++;
                                } while (!(a == b));
                            }
                            // c does not advance past the last row index hi.
                            if (c < hi) {
                                c++;
                            }
                            if (c >= @as) {
                                break;
                            }
                            cx--;
                            t++;
                        }
                        if (c >= @as) {
                            break;
                        }
                        cx += ci;
                        if (x < @do) {
                            x++;
                        }
                    } while (!(t >= by));
                }
                extZoom = 1;
                h = null;
                if (BandsCount > 3) {
                    Params.Pixel.GridBand = lb;
                }
            }
            return f;
        }

        /// <summary>
        /// Frees the pixel file info and the layer bitmap, and clears GridData. The file stream is
        /// freed only when the layer opened it itself. When Stream is set, Alive made fileStream
        /// that same Stream, so the reference is only dropped. The base destruction runs last.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override void doDestroy() {
            object a;
            a = FPixelFileInfo;
            // FreeObject takes the reference through an object variable, and the result is cast
            // back into the field.
            GisDefs.FreeObject(ref a);
            FPixelFileInfo = a as DRAROVEL_PixelFileInfo;
            if (Stream != null) {
                fileStream = null;
            } else {
                object b;
                b = fileStream;
                GisDefs.FreeObject(ref b);
                fileStream = b as TStream;
            }
            if (LayerBitmap != null) {
                object c;
                c = LayerBitmap;
                GisDefs.FreeObject(ref c);
                LayerBitmap = c as TBitmap;
            }
            if (GridData != null) {
                GridData = null;
            }
            base.doDestroy();
        }

        /// <summary>
        /// Allocates the fixed lookup tables (256 entries, one per byte value, plus three-entry
        /// band maps) and sets the default flags and counters. The band index maps start as 0, 1,
        /// 2, and the bitmap header describes one plane at 24 bits per pixel.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public unsafe DRAROVEL_LayerPixel()
            : base() {
            FirstPaletteCopy = new tagRGBQUAD[256];
            SecondPaletteCopy = new tagRGBQUAD[256];
            histRed = new int[256];
            dstPixelOffsets = new int[256];
            bandIdxMap = new int[256];
            bandIdxReverseMap = new int[256];
            CorrectionTable = new tagRGBTRIPLE[256];
            ColorMapTable = new tagRGBTRIPLE[256];
            FullRgbMapTable = new tagRGBTRIPLE[256];
            FullRgbFlagTable = new tagRGBTRIPLE[256];
            GrayMapTable = new tagRGBTRIPLE[256];
            testMask = new byte[8];
            bandsMap = new int[3];
            bitmapInfo.__Initialize__();
            redTransp = new bool[256];
            greenTransp = new bool[256];
            blueTransp = new bool[256];
            bandsIdxMapArray = new int[3];
            bandsIdxReMapArray = new int[3];
            FPathTAB = "";
            // The pixel parameter section is registered here, before FNoDataValue is read from
            // Params.Pixel.GridNoValue below.
            ParamsList.SetUp(new DRAROVEL_ParamsSectionPixel());
            ChannelCount = 0;
            colorNoData = 0;
            isColorMapping = false;
            isGrayScaleImage = false;
            FIsGridImage = false;
            is48BitsPerPixel = false;
            HistogramBuilt = false;
            IsBusy = false;
            specialImport = false;
            LastInversion = false;
            isRleEncoded = false;
            FPagesCount = 0;
            FCurrentPage = 0;
            extZoom = 1;
            baseRotation = false;
            FMemoryThreshold = 12;
            internalTransparentColor.rgbReserved = 0;
            iRedBand = 0;
            iGreenBand = 0;
            iBlueBand = 0;
            FNoDataValue = (float)Params.Pixel.GridNoValue;
            bandsIdxMapArray[0] = 0;
            bandsIdxMapArray[1] = 1;
            bandsIdxMapArray[2] = 2;
            bandsIdxReMapArray[0] = 0;
            bandsIdxReMapArray[1] = 1;
            bandsIdxReMapArray[2] = 2;
            bitmapInfo.bmiHeader.biSize = (uint)sizeof(tagBITMAPINFOHEADER);
            FPixelFileInfo = new DRAROVEL_PixelFileInfo();
            bitmapInfo.bmiHeader.biPlanes = 1;
            bitmapInfo.bmiHeader.biBitCount = 24;
        }

        /// <summary>
        /// Does nothing when the viewer's zoom is 0. Otherwise it either raises the paint event,
        /// with event args that are freed even if the handler throws, or draws the layer itself.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void Paint() {
            DRAROVEL_LayerEventArgs a;
            if (Viewer.Zoom != 0) {
                if (FOnPaintLayer != null) {
                    a = new DRAROVEL_LayerEventArgs(this);
                    try {
                        FOnPaintLayer(Viewer, a);
                    } finally {
                        object b;
                        b = a;
                        GisDefs.FreeObject(ref b);
                        a = b as DRAROVEL_LayerEventArgs;
                    }
                } else {
                    Draw();
                }
            }
        }

        /// <summary>
        /// Returns false without a viewer; otherwise the result of drawing the viewer's draw
        /// extent.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override bool Draw() {
            bool a;
            a = false;
            if (Viewer != null) {
                a = drawInternal(drawExtent());
            }
            return a;
        }

        /// <summary>
        /// The editing, label, chart, revert and extent hooks have empty bodies for this layer;
        /// DrawLabel, DrawChart and MustSave return false, and SaveData only calls the base.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void DrawEditingPoints() {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void PaintLabel() {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override bool DrawLabel() {
            bool a;
            a = false;
            return a;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void PaintChart() {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override bool DrawChart() {
            bool a;
            a = false;
            return a;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void RevertAll() {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void SaveData() {
            base.SaveData();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override bool MustSave() {
            bool a;
            a = false;
            return a;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void RecalcExtent() {
        }

        /// <summary>
        /// Sets baseProjectedExtent, FProjectedExtent, scaleX, scaleY and the displayed cell
        /// counts. Reprojection is needed only when both coordinate systems have positive EPSG
        /// codes that differ; rotation comes from the viewer angle or baseRotation. scaleY is
        /// negative because rows run down from YMax: Y 0..50 over 25 rows gives -2.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void RecalcProjectedExtent() {
            int @is;
            if ((CS.EPSG <= 0) || (Viewer.CS.EPSG <= 0) || (CS.EPSG == Viewer.CS.EPSG)) {
                @is = 0;
            } else {
                @is = 1;
            }
            bool a = @is != 0;
            bool b = !(Viewer.RotationAngle == 0);
            double c, e;
            Rendering.RasterReprojector f;
            DRAROVEL_Point h, i, l, n;
            object o;
            DRAROVEL_Extent p, r, s, t;
            if (a || b || baseRotation) {
                f = new Rendering.RasterReprojector(this);
                // The base extent is transformed only for reprojection or baseRotation; a viewer
                // rotation alone keeps FExtent as the base.
                if (a || baseRotation) {
                    baseProjectedExtent = f.ToBaseExtent(FExtent);
                } else {
                    baseProjectedExtent = FExtent;
                }
                // Map units per pixel from the base extent and bit dimensions; a scale keeps its
                // previous value when its dimension is 0.
                if (FBitWidth != 0) {
                    scaleX = (baseProjectedExtent.XMax - baseProjectedExtent.XMin) / FBitWidth;
                }
                if (FBitHeight != 0) {
                    scaleY = -(baseProjectedExtent.YMax - baseProjectedExtent.YMin) / FBitHeight;
                }
                if (Viewer.RotationAngle == 0) {
                    FProjectedExtent = baseProjectedExtent;
                    FCellWidth = baseCellWidth;
                    FCellHeight = baseCellHeight;
                } else {
                    // For a rotated view, reprojection uses the viewer's rotated extent; otherwise
                    // the four projected corners are collected and their bounding box taken.
                    if (a) {
                        FProjectedExtent = Viewer.RotatedExtent(baseProjectedExtent);
                    } else {
                        h = f.ProjectPoint(GisDefs.GisPoint(FExtent.XMin, FExtent.YMin));
                        i = f.ProjectPoint(GisDefs.GisPoint(FExtent.XMin, FExtent.YMax));
                        l = f.ProjectPoint(GisDefs.GisPoint(FExtent.XMax, FExtent.YMax));
                        n = f.ProjectPoint(GisDefs.GisPoint(FExtent.XMax, FExtent.YMin));
                        c = h.X;
                        e = i.X;
                        double w = System.Math.Min(c, e);
                        double x = l.X;
                        double y = System.Math.Min(w, x);
                        double z = n.X;
                        double @as = System.Math.Min(y, z);
                        FProjectedExtent.XMin = @as;
                        double az = h.Y;
                        double bc = i.Y;
                        double by = System.Math.Min(az, bc);
                        double cb = l.Y;
                        double cc = System.Math.Min(by, cb);
                        double ch = n.Y;
                        double ci = System.Math.Min(cc, ch);
                        FProjectedExtent.YMin = ci;
                        double cp = h.X;
                        double cx = i.X;
                        double cy = System.Math.Max(cp, cx);
                        double dc = l.X;
                        double @do = System.Math.Max(cy, dc);
                        double dx = n.X;
                        double dy = System.Math.Max(@do, dx);
                        FProjectedExtent.XMax = dy;
                        double fs = h.Y;
                        double hi = i.Y;
                        double hm = System.Math.Max(fs, hi);
                        double hr = l.Y;
                        double id = System.Math.Max(hm, hr);
                        double @if = n.Y;
                        double @in = System.Math.Max(id, @if);
                        FProjectedExtent.YMax = @in;
                    }
                    // Cell counts are re-derived from the projected extent; for the height, (YMin
                    // - YMax) and scaleY are both negative, so the count is positive. Example:
                    // width 100 at scaleX 2 gives 50 cells.
                    if (scaleX != 0) {
                        FCellWidth = (int)System.Math.Round((FProjectedExtent.XMax - FProjectedExtent.XMin) / scaleX);
                    }
                    if (scaleY != 0) {
                        FCellHeight = (int)System.Math.Round((FProjectedExtent.YMin - FProjectedExtent.YMax) / scaleY);
                    }
                }
                o = f;
                GisDefs.FreeObject(ref o);
                f = o as Rendering.RasterReprojector;
            } else {
                // Without projection or rotation, the extents and cell counts are the layer's own
                // and the scales come from Extent; e.g. X 0..200 over FBitWidth 100 gives scaleX =
                // 2.
                baseProjectedExtent = FExtent;
                FProjectedExtent = FExtent;
                FCellWidth = baseCellWidth;
                FCellHeight = baseCellHeight;
                if (FBitWidth != 0) {
                    p = Extent;
                    double lb = p.XMax;
                    r = Extent;
                    scaleX = (lb - r.XMin) / FBitWidth;
                }
                if (FBitHeight != 0) {
                    s = Extent;
                    double lt = s.YMax;
                    t = Extent;
                    scaleY = -(lt - t.YMin) / FBitHeight;
                }
            }
        }

        /// <summary>
        /// Opens the data source only while fileStream is null. An external Stream is rewound to
        /// position 0 and used directly. Otherwise the file at Path is opened, and only if it
        /// exists.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void Alive() {
            base.Alive();
            if (fileStream == null) {
                if (Stream != null) {
                    Stream.Position = 0;
                    fileStream = Stream;
                }
                else if (!GisDefs.IsStringEmpty(Path) && GisDefs.SafeFileExists(Path)) {
                    fileStream = new DRAROVEL_FileStream(Path, 0);
                }
            }
        }

        /// <summary>
        /// Frees fileStream only when the layer opened it; with an external Stream, fileStream
        /// stays set.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void Dormant() {
            base.Dormant();
            if (Stream == null) {
                object a;
                a = fileStream;
                GisDefs.FreeObject(ref a);
                fileStream = a as TStream;
            }
        }

        /// <summary>
        /// Maps a map point to a pixel and reports its raw values in _nativesVals, its colour after
        /// the layer's corrections in _rgbMapped, and whether that colour is transparent. Returns
        /// false outside the extent or pixel range, or when ContainsPoint rejects the pixel, in
        /// which case _nativesVals becomes null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual bool Locate([System.Runtime.InteropServices.In] DRAROVEL_Point _ptg, ref Borland.Vcl.tagRGBTRIPLE _rgbMapped, ref double[] _nativesVals, ref bool _transparency) {
            byte[] f = null;
            bool h = false, i = false;
            int a;
            bool b;
            TPoint c;
            DRAROVEL_Point e;
            bool l;
            b = false;
            if (_ptg.X > Extent.XMax || _ptg.Y > Extent.YMax || _ptg.X < Extent.XMin || _ptg.Y < Extent.YMin) {
                return b;
            }
            // Offsets are taken from the top-left corner; scaleY is negative, so Y becomes a
            // positive row. Example: XMin 0, YMax 50, scaleX 2, scaleY -2 and point (9, 45) give
            // column 4, row 2.
            e.X = _ptg.X - Extent.XMin;
            e.Y = _ptg.Y - Extent.YMax;
            e.X = e.X / scaleX;
            e.Y = e.Y / scaleY;
            c.X = (int)Borland.Delphi.Units.System.TruncToInt64(e.X);
            c.Y = (int)Borland.Delphi.Units.System.TruncToInt64(e.Y);
            if (c.Y < 0 || c.Y >= FCellHeight || c.X < 0 || c.X >= FCellWidth) {
                return b;
            }
            Alive();
            // The row buffer holds 3 bytes per cell plus 3 spare; f is null, so this is a new
            // zero-filled array.
            a = FCellWidth * 3;
            setFileScale(FBitWidth, FBitWidth);
            byte[] @do = f;
            int w = (a + 3);
            byte[] x = @do;
            int dx = w;
            if (w < 0) {
                dx = 0;
            }
            byte[] dy = new byte[dx];
            byte[] y = dy;
            if (w > 0 && x != null) {
                int z;
                if ((z = x.Length) > w) {
                    z = w;
                }
                if (z > 0) {
                    Array.Copy(x, y, z);
                }
            }
            f = dy;
            try {
                resetShadow(false);
                // Exactly one full row, c.Y, is selected and read from column 0.
                partSrcRect = Borland.Vcl.Units.Types.Rect(0, c.Y, FCellWidth - 1, c.Y);
                setFileView(partSrcRect);
                l = true;
                while (l) {
                    getAsyncState(ref h, ref i, ref l);
                }
                getLineFunc(ref f, 0, c.Y, 0, a);
                if (IsGridImage) {
                    // hi and id are ref aliases of the caller's parameter, so _nativesVals is
                    // replaced with a new array of one element (grid) or three (colour) that keeps
                    // up to that many of the caller's leading values.
                    ref double[] hi = ref _nativesVals;
                    double[] @as = hi;
                    double[] hm = new double[1];
                    double[] az = hm;
                    if (@as != null) {
                        int bc;
                        if ((bc = @as.Length) > 1) {
                            bc = 1;
                        }
                        if (bc > 0) {
                            Array.Copy(@as, az, bc);
                        }
                    }
                    hi = hm;
                    if (!ContainsPoint(c, _nativesVals)) {
                        _nativesVals = null;
                        Borland.Delphi.Units.System.ExceptionObject = null;
                        return b;
                    }
                } else {
                    ref double[] id = ref _nativesVals;
                    double[] by = id;
                    double[] @if = new double[3];
                    double[] cb = @if;
                    if (by != null) {
                        int cc;
                        if ((cc = by.Length) > 3) {
                            cc = 3;
                        }
                        if (cc > 0) {
                            Array.Copy(by, cb, cc);
                        }
                    }
                    id = @if;
                    // 48-bit images get their values through ContainsPoint; other images copy the
                    // pixel's three row bytes in stored order, which below is read as blue, green,
                    // red.
                    if (is48BitsPerPixel) {
                        if (!ContainsPoint(c, _nativesVals)) {
                            _nativesVals = null;
                            Borland.Delphi.Units.System.ExceptionObject = null;
                            return b;
                        }
                    }
                    else {
                        _nativesVals[0] = (uint)f[3 * c.X];
                        _nativesVals[1] = (uint)f[3 * c.X + 1];
                        _nativesVals[2] = (uint)f[3 * c.X + 2];
                    }
                }
                // The corrections rewrite the whole row buffer in place before the pixel is
                // picked, so _rgbMapped reflects gray scale, the final table and the RGB zones,
                // while _nativesVals keeps the values taken before them.
                if (realBitCount == 24) {
                    makeLineSafe(f, 0, a);
                }
                if (!IsGridImage) {
                    if (Params.Pixel.GrayScale) {
                        full2Gray(ref f, 0, a);
                    }
                    else if (FinalTableNeeded) {
                        fullCorrection(f, 0, a);
                    }
                    if (HasFullRGBMapZones) {
                        fullRGBCorrection(f, 0, a);
                    }
                }
                _rgbMapped.rgbtRed = f[3 * c.X + 2];
                _rgbMapped.rgbtGreen = f[3 * c.X + 1];
                _rgbMapped.rgbtBlue = f[3 * c.X];
                // The pixel is transparent only when each of its three channel values is flagged
                // in its own table.
                if (makeTransparent) {
                    if (redTransp[_rgbMapped.rgbtRed] && greenTransp[_rgbMapped.rgbtGreen] && blueTransp[_rgbMapped.rgbtBlue]) {
                        _transparency = true;
                    } else {
                        _transparency = false;
                    }
                } else {
                    _transparency = false;
                }
            } finally {
                f = null;
            }
            b = true;
            return b;
        }

        /// <summary>
        /// Same count at zoom 1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual int CountPixels([System.Runtime.InteropServices.In] double[] _ntvsValsStart, [System.Runtime.InteropServices.In] double[] _ntvsValsStop, [System.Runtime.InteropServices.In] DRAROVEL_Extent _extent) {
            int a;
            a = CountPixels(_ntvsValsStart, _ntvsValsStop, _extent, 1);
            return a;
        }

        /// <summary>
        /// Counts pixels in the overlap of _extent and Extent whose values lie within the inclusive
        /// bounds: index 0 for grids, and for colour images each of the three bytes against the
        /// bound at the same index. Returns 0 with no overlap or a null bound. Rows and columns are
        /// sampled at a density set by _zoom and the read scale.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual int CountPixels([System.Runtime.InteropServices.In] double[] _ntvsValsStart, [System.Runtime.InteropServices.In] double[] _ntvsValsStop, [System.Runtime.InteropServices.In] DRAROVEL_Extent _extent, [System.Runtime.InteropServices.In] double _zoom) {
            float[] w = null;
            byte[] @as = null;
            bool bc = false, by = false;
            double a;
            int b;
            double c;
            int e;
            int f = 0;
            if (!GisDefs.GisIsCommonExtent(_extent, Extent)) {
                return f;
            }
            if (_ntvsValsStart == null) {
                return f;
            }
            if (_ntvsValsStop == null) {
                return f;
            }
            // The overlap is converted to pixel coordinates from the top-left; its YMax becomes
            // the top row and its YMin the bottom row.
            DRAROVEL_Extent h = GisDefs.GisCommonExtent(_extent, Extent);
            h.XMin -= Extent.XMin;
            h.XMax -= Extent.XMin;
            h.YMin -= Extent.YMax;
            h.YMax -= Extent.YMax;
            h.XMin = h.XMin / scaleX;
            h.XMax = h.XMax / scaleX;
            h.YMin = h.YMin / scaleY;
            h.YMax = h.YMax / scaleY;
            double i;
            TRect l;
            int n, o, p, r;
            double s = h.XMax - h.XMin;
            // setFileScale gets the requested and full pixel widths and returns the read scale i;
            // coordinates are scaled by i, and t = _zoom / i is the share of read rows and columns
            // counted. Example: _zoom 0.5 with i = 1 gives t = 0.5.
            i = setFileScale(s * _zoom, s);
            double t = _zoom / i;
            h.XMin *= i;
            h.XMax *= i;
            h.YMin *= i;
            h.YMax *= i;
            // Left and top are truncated, right and bottom are the ceiling minus one, then clipped
            // to the bit dimensions; e.g. XMin 2.3 and XMax 7.6 give columns 2 to 7.
            n = (int)Borland.Delphi.Units.System.TruncToInt64(System.Math.Abs(h.XMin));
            p = (int)Borland.Delphi.Units.System.TruncToInt64(System.Math.Ceiling(System.Math.Abs(h.XMax)) - 1);
            o = (int)Borland.Delphi.Units.System.TruncToInt64(System.Math.Abs(h.YMax));
            r = (int)Borland.Delphi.Units.System.TruncToInt64(System.Math.Ceiling(System.Math.Abs(h.YMin)) - 1);
            if (p >= FBitWidth) {
                p = FBitWidth - 1;
            }
            if (r >= FBitHeight) {
                r = FBitHeight - 1;
            }
            l = Borland.Vcl.Units.Types.Rect(n, o, p, r);
            c = 0;
            e = l.Top;
            int x;
            float z;
            int y = (l.Right - l.Left) + 1;
            x = y * 3;
            int az;
            bool cb;
            // The row buffer is 3 bytes per cell for colour images or one float per cell for
            // grids.
            if (!IsGridImage) {
                byte[] @in = @as;
                int cx = 3 * FCellWidth;
                byte[] cy = @in;
                int @is = cx;
                if (cx < 0) {
                    @is = 0;
                }
                byte[] ki = new byte[@is];
                byte[] dc = ki;
                if (cx > 0 && cy != null) {
                    int @do;
                    if ((@do = cy.Length) > cx) {
                        @do = cx;
                    }
                    if (@do > 0) {
                        Array.Copy(cy, dc, @do);
                    }
                }
                @as = ki;
            } else {
                float[] lp = w;
                int dx = FCellWidth;
                float[] dy = lp;
                int lt = dx;
                if (dx < 0) {
                    lt = 0;
                }
                float[] mi = new float[lt];
                float[] fs = mi;
                if (dx > 0 && dy != null) {
                    int hi;
                    if ((hi = dy.Length) > dx) {
                        hi = dx;
                    }
                    if (hi > 0) {
                        Array.Copy(dy, fs, hi);
                    }
                }
                w = mi;
            }
            setFileView(l);
            cb = true;
            while (cb) {
                getAsyncState(ref bc, ref by, ref cb);
            }
            for (; e <= l.Bottom; e++) {
                if (e >= FCellHeight) {
                    break;
                }
                // A row is counted only when the accumulator c reaches 1, and columns likewise
                // with a. Example: t = 0.5 skips the first row (0.5) and counts the second (1.0).
                c += t;
                if (c >= 1) {
                    c--;
                } else {
                    continue;
                }
                if (IsGridImage) {
                    // Grid rows are read in full and indexed by absolute column b; colour rows are
                    // read from byte 3 * l.Left, so there b is the offset from the left edge.
                    GetGridValues(ref w, e, 0, FCellWidth);
                    b = l.Left;
                    a = 0;
                    for (; b <= l.Right; b++) {
                        if (b >= FCellWidth) {
                            break;
                        }
                        a += t;
                        if (a >= 1) {
                            a--;
                        } else {
                            continue;
                        }
                        z = w[b];
                        if (z >= _ntvsValsStart[0] && z <= _ntvsValsStop[0]) {
                            f++;
                        }
                    }
                } else {
                    resetShadow(Params.Pixel.GridShadow, e);
                    getLineFunc(ref @as, 0, e, 3 * l.Left, x);
                    b = 0;
                    a = 0;
                    az = l.Left;
                    while (az <= l.Right) {
                        a += t;
                        if (a >= 1) {
                            a--;
                            if ((uint)@as[3 * b] >= _ntvsValsStart[0] && (uint)@as[3 * b] <= _ntvsValsStop[0] && (uint)@as[3 * b + 1] >= _ntvsValsStart[1] && (uint)@as[3 * b + 1] <= _ntvsValsStop[1] && (uint)@as[3 * b + 2] >= _ntvsValsStart[2] && (uint)@as[3 * b + 2] <= _ntvsValsStop[2]) {
                                f++;
                            }
                        }
                        az++;
                        b++;
                    }
                }
            }
            if (!IsGridImage) {
                @as = null;
            } else {
                w = null;
            }
            return f;
        }

        /// <summary>
        /// Fills _grid for _extent. It resamples through the reprojector when both coordinate
        /// systems have positive, differing EPSG codes, the view is rotated, or baseRotation is
        /// set. That path returns true unless the overlap with FProjectedExtent has zero width or
        /// height. Otherwise the result of getGridData is returned.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual bool GetGrid([System.Runtime.InteropServices.In] DRAROVEL_Extent _extent, [System.Runtime.InteropServices.In] float[][] _grid) {
            bool a;
            bool b;
            int n;
            b = true;
            if ((CS.EPSG <= 0) || (Viewer.CS.EPSG <= 0) || (CS.EPSG == Viewer.CS.EPSG)) {
                if ((Viewer.RotationAngle == 0) && !baseRotation) {
                    n = 0;
                }
                else {
                    n = 1;
                }
            }
            else {
                n = 1;
            }
            a = n!=0;
            if (a) {
                Rendering.RasterReprojector c;
                DRAROVEL_Extent e;
                c = new Rendering.RasterReprojector(this);
                e = GisDefs.GisCommonExtent(_extent, FProjectedExtent);
                if ((e.XMin == e.XMax) || (e.YMin == e.YMax)) {
                    b = false;
                } else {
                    int f;
                    int h = (_grid != null) ? _grid.Length : 0;
                    object i;
                    float[] l = _grid[0];
                    f = (l!=null) ?  l.Length : 0;
                    // The column and row counts passed to the resampler come from the first row
                    // and the grid length.
                    c.ResampleGrid(_grid, _extent, ref f, ref h);
                    i = c;
                    GisDefs.FreeObject(ref i);
                    c = i as Rendering.RasterReprojector;
                }
            } else {
                b = getGridData(_extent, _grid);
            }
            return b;
        }
    }
}
