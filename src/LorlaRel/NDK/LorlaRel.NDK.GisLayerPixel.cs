/*
 * Holds the pixel-layer members of DRAROVEL_LayerPixel: a class-info factory that creates layers,
 * designer-hidden properties over the layer's fields, and static helpers for resampling, color
 * adjustment and drawing. InterpolateValue sums a MatrixData window and substitutes the last valid
 * sample for NoDataValue entries, while CubicWeight, BSplineWeight and ComputeWeights produce
 * kernel weights. UpdateViewWindow fills a ViewState's rectangles and sizes from the layer's zoom
 * and cell dimensions. BlendShadow reads view.Id, view.Top and ClientRect from that ViewState when
 * it alpha-blends view.Buffer onto the viewer's bitmap. ComputeShadowColor carries a smoothed
 * slope across calls in layer.prevShadow, so its calls must follow sample order along a line.
 */
namespace LorlaRel.NDK
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    public partial class DRAROVEL_LayerPixel : DRAROVEL_LayerAbstract
    {
        /// <summary>
        /// Pair of doubles, value and delta; Pack=8 puts both on 8-byte boundaries.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 8)]
        protected internal struct ShadowState
        {
            public double value;
            public double delta;
            [MethodImpl(MethodImplOptions.NoInlining)]
            static ShadowState()
            {
                // Using this type first runs the class constructor of
                // LorlaRel.NDK.Units.GisLayerPixel.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisLayerPixel).TypeHandle);
            }
        }

        /// <summary>
        /// Class info for DRAROVEL_LayerPixel, with the DRAROVEL_LayerAbstract class info as its parent.
        /// </summary>
        [CLSCompliant(false), ComVisible(false)]
        public class PixelLayerFactory : DRAROVEL_LayerAbstract.LayerAbstractClassInfo
        {
            /// <summary>
            /// Shared class-info object, created once by the static constructor below.
            /// </summary>
            public static DRAROVEL_LayerPixel.PixelLayerFactory Instance382;
            [MethodImpl(MethodImplOptions.NoInlining)]
            public PixelLayerFactory() : base()
            {
                // Records the concrete type this class info stands for and links it to the parent
                // class info, so the chain leads up to DRAROVEL_LayerAbstract.
                base.FInstanceTypeHandle = typeof(DRAROVEL_LayerPixel).TypeHandle;
                base.FClassParent = DRAROVEL_LayerAbstract.LayerAbstractClassInfo.Instance;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override object CreateInstance()
            {
                // Builds a fresh layer through its parameterless constructor; callers receive it
                // typed as object.
                object instance = new DRAROVEL_LayerPixel();
                return instance;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            static PixelLayerFactory()
            {
                // A static constructor runs once per AppDomain, so Instance382 is a single shared
                // object; the layer type's static initialization is forced right after it is set.
                Instance382 = new DRAROVEL_LayerPixel.PixelLayerFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_LayerPixel).TypeHandle);
            }
        }

        /// <summary>
        /// Browsable(false) hides this from designer property grids; reading returns the stored
        /// page, but writing goes through setPage instead of the field.
        /// </summary>
        [Browsable(false)]
        public int CurrentPage
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.FCurrentPage;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [param: In]
            set
            {
                this.setPage(value);
            }
        }

        /// <summary>
        /// Backs FMinZ, which InterpolateValue uses as the floor for every result that is not
        /// NoDataValue.
        /// </summary>
        [Browsable(false)]
        public float MinHeight
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.FMinZ;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.FMinZ = value;
            }
        }

        /// <summary>
        /// Backs FMaxZ with plain field access and no comparison against MinHeight.
        /// </summary>
        [Browsable(false)]
        public float MaxHeight
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.FMaxZ;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.FMaxZ = value;
            }
        }

        [Browsable(false)]
        public int BandsCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.FBandsCount;
            }
        }

        /// <summary>
        /// Reading returns the field, but assignments go through setGridImage.
        /// </summary>
        [Browsable(false)]
        public bool IsGridImage
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.FIsGridImage;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [param: In]
            set
            {
                this.setGridImage(value);
            }
        }

        /// <summary>
        /// Sentinel for missing samples: InterpolateValue and ComputeShadowColor test it with exact
        /// equality, so a value that only nearly matches counts as real data.
        /// </summary>
        [Browsable(false)]
        public float NoDataValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.FNoDataValue;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.FNoDataValue = value;
            }
        }

        [Browsable(false)]
        public bool IsNativeGridImage
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.FIsNativeGridImage;
            }
        }

        [Browsable(false)]
        public int GridBand
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.FGridBand;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.FGridBand = value;
            }
        }

        [Browsable(false)]
        public DRAROVEL_PixelFileInfo PixelFileInfo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.FPixelFileInfo;
            }
        }

        [Browsable(false)]
        public int MemoryThreshold
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.FMemoryThreshold;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.FMemoryThreshold = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static DRAROVEL_LayerPixel()
        {
            // Forces the GisLayerPixel unit's static initialization before any use of this class.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisLayerPixel).TypeHandle);
        }

        /// <summary>
        /// Smooth kernel 2|d|³ − 3|d|² + 1 on |d| &lt; 1 and 0 beyond: it is 1 at d = 0, 0.5 at d =
        /// ±0.5, and reaches 0 with zero slope at |d| = 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static float CubicWeight([In] float distance)
        {
            float weight = (float)Math.Abs((double)distance);
            if (weight < 1f)
            {
                weight = (float)((2d * weight - 3d) * ((double)weight * (double)weight) + 1d);
            }
            else
            {
                weight = 0f;
            }
            return weight;
        }

        /// <summary>
        /// Fills data.Values with CubicWeight(Scale − index) for each index from Rows to Columns −
        /// 1, then overwrites one of the first three entries so those three sum to 1. Example: Rows
        /// = 0, Columns = 3, Scale = 0.5 and Capacity at least 3 give 0.5, 0.5, 0, and the fix-up
        /// keeps Values[2] = 1 − 0.5 − 0.5 = 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ComputeWeights([In, Out] ref App.Matrices.MatrixData data)
        {
            int index, last;
            int slot = 0;
            int first = data.Rows;
            last = data.Columns - 1;
            index = first;
            // When Columns ≤ Rows the loop is skipped; last is raised by one so the do-while stops
            // after index Columns − 1.
            if (last >= index)
            {
                last++;
                do
                {
                    // Positions before the first sample get zero weight.
                    if (index < 0)
                    {
                        data.Values[slot] = 0f;
                    }
                    else
                    {
                        data.Values[slot] = CubicWeight((float)(data.Scale - index));
                    }
                    slot++;
                    index++;
                }
                while (index != last);
            }
            // While Columns is within Capacity the third weight takes the remainder; otherwise the
            // third weight is set to 0 and the first becomes 1 − Values[1]. Values needs at least
            // three entries either way.
            if (data.Columns <= data.Capacity)
            {
                data.Values[2] = (float)(1d - data.Values[0] - data.Values[1]);
            }
            else
            {
                data.Values[2] = 0f;
                data.Values[0] = (float)(1d - data.Values[1]);
            }
        }

        /// <summary>
        /// Cubic B-spline kernel: 0.5|d|³ − |d|² + 2/3 on |d| &lt; 1, (2 − |d|)³/6 on 1 ≤ |d| &lt;
        /// 2, else 0. Both pieces give 1/6 at |d| = 1, and d = 0 gives 2/3.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static float BSplineWeight([In] float distance)
        {
            float weight = (float)Math.Abs((double)distance);
            if (weight < 1f)
            {
                float square = (float)((double)weight * (double)weight);
                weight = (float)(0.5 * square * weight - square + 0.6666666666666666);
            }
            else if (weight < 2f)
            {
                weight = (float)(2d - weight);
                weight = (float)(0.16666666666666666 * ((double)weight * (double)weight) * weight);
            }
            else
            {
                weight = 0f;
            }
            return weight;
        }

        /// <summary>
        /// Sums data.Values[slot] × data.Weights[index] for index from Rows to Columns inclusive,
        /// with slot counting from 0. An index outside 0..Capacity, or one whose Weights entry
        /// equals NoDataValue, borrows Weights[lastValid], the latest in-range entry that was not
        /// NoDataValue; if that entry is NoDataValue as well, the whole result becomes NoDataValue.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static float InterpolateValue([In] DRAROVEL_LayerPixel layer, [In, Out] ref App.Matrices.MatrixData data)
        {
            int index, end;
            int slot = 0;
            float result = 0f;
            bool hasNoData = false;
            int lastValid;
            // lastValid starts at Rows when positive, else 0, so a leading out-of-range index
            // borrows Weights[0]. Example: with Rows = −1, index −1 repeats the edge sample
            // Weights[0].
            if (data.Rows > 0)
            {
                lastValid = data.Rows;
            }
            else
            {
                lastValid = 0;
            }
            int start = data.Rows;
            end = data.Columns;
            index = start;
            // end is raised by one so index Columns is included; when Columns < Rows nothing is
            // summed and the result stays 0 before the FMinZ floor.
            if (end >= index)
            {
                end++;
                do
                {
                    if ((index >= 0) && (index <= data.Capacity))
                    {
                        if (data.Weights[index] != (double)layer.NoDataValue)
                        {
                            result = (float)(result + data.Values[slot] * data.Weights[index]);
                            // Only in-range real samples move lastValid, so later gaps reuse the
                            // most recent real sample.
                            lastValid = index;
                        }
                        else if (data.Weights[lastValid] != (double)layer.NoDataValue)
                        {
                            result = (float)(result + data.Values[slot] * data.Weights[lastValid]);
                        }
                        else
                        {
                            hasNoData = true;
                        }
                    }
                    else if (data.Weights[lastValid] != (double)layer.NoDataValue)
                    {
                        result = (float)(result + data.Values[slot] * data.Weights[lastValid]);
                    }
                    else
                    {
                        hasNoData = true;
                    }
                    slot++;
                    index++;
                }
                while (index != end);
            }
            // NoDataValue takes priority over the FMinZ floor, so a missing result is never
            // raised.
            if (hasNoData)
            {
                result = layer.NoDataValue;
            }
            else if (result < layer.FMinZ)
            {
                result = layer.FMinZ;
            }
            return result;
        }

        /// <summary>
        /// Adds brightness percent of 255 using integer division, so 10 adds 25. Contrast then
        /// pushes the level away from 128 by that percent of its distance, truncating. Example:
        /// value 100, brightness 0, contrast 50 gives 100 − 28 × 0.5 = 86, and value 200 gives 200
        /// + 72 × 0.5 = 236. Negative contrast pulls levels toward 128.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static byte AdjustChannel([In] byte value, [In] int brightness, [In] int contrast)
        {
            int level = value + brightness * 255 / 100;
            if (level < 128)
            {
                level = (int)Borland.Delphi.Units.System.TruncToInt64(level - Math.Abs(128 - level) * (1d * contrast) / 100d);
            }
            else
            {
                level = (int)Borland.Delphi.Units.System.TruncToInt64(level + Math.Abs(128 - level) * (1d * contrast) / 100d);
            }
            byte result;
            if (level < 0)
            {
                result = 1;
            }
            else if (level > 255)
            {
                // Levels above 255 saturate at 255.
                result = 255;
            }
            else
            {
                result = (byte)level;
            }
            return result;
        }

        /// <summary>
        /// Rewrites exactly 256 entries in place, so the array must hold at least 256 triples; red,
        /// green and blue are the brightness percentages for their own channels, and all three
        /// share one contrast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void AdjustPalette([In, Out] ref Borland.Vcl.tagRGBTRIPLE[] palette, [In] int red, [In] int green, [In] int blue, [In] int contrast)
        {
            int index = 0;
            do
            {
                palette[index].rgbtRed = AdjustChannel(palette[index].rgbtRed, red, contrast);
                palette[index].rgbtGreen = AdjustChannel(palette[index].rgbtGreen, green, contrast);
                palette[index].rgbtBlue = AdjustChannel(palette[index].rgbtBlue, blue, contrast);
                index++;
            }
            while (index != 256);
        }

        /// <summary>
        /// Draws view.Buffer onto the viewer's bitmap and uses the layer's alphaBuffer as per-pixel
        /// opacity. The bitmap comes from StartBitmapEdition and always goes back through
        /// SaveBitmap in the finally block, even if drawing throws. Source pixels are three bytes
        /// each in rows stride bytes long, and rows are read bottom-up.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void BlendShadow([In, Out] ref App.PixelViews.ViewState view, [In] DRAROVEL_LayerPixel layer)
        {
            int srcX, col;
            byte alpha;
            int bytesPerPixel;
            Borland.Vcl.TBitmap bitmap = layer.Viewer.Canvas.StartBitmapEdition();
            try
            {
                IntPtr line;
                byte[] buffer;
                int rowOffset, row, width, height, skipTop, skipLeft, destTop, destLeft, stride, alphaOffset, background, foreground, blended;
                double scaleY, scaleX;
                // When view.Id exceeds view.Left, each destination column steps through the source
                // at Left/Id. For example, Left 100 and Id 200 give 0.5, so each source column is
                // used twice; otherwise the mapping is one to one.
                if (view.Id > view.Left)
                {
                    scaleX = 1d * view.Left / view.Id;
                }
                else
                {
                    scaleX = 1d;
                }
                // Same rule vertically, with view.Height over view.Top.
                if (view.Top > view.Height)
                {
                    scaleY = 1d * view.Height / view.Top;
                }
                else
                {
                    scaleY = 1d;
                }
                // Any format other than pf24bit is addressed at 4 bytes per pixel, yet only the
                // first three bytes of each pixel are written.
                if (bitmap.PixelFormat == Borland.Vcl.TPixelFormat.pf24bit)
                {
                    bytesPerPixel = 3;
                }
                else
                {
                    bytesPerPixel = 4;
                }
                // A negative ClientRect origin is clipped: drawing starts at the bitmap edge and
                // the hidden part is skipped in the source, so Top −5 gives destTop 0 and skipTop
                // 5.
                if (view.ClientRect.Top < 0)
                {
                    destTop = 0;
                    skipTop = -view.ClientRect.Top;
                }
                else
                {
                    destTop = view.ClientRect.Top;
                    skipTop = 0;
                }
                if (view.ClientRect.Left < 0)
                {
                    destLeft = 0;
                    skipLeft = -view.ClientRect.Left;
                }
                else
                {
                    destLeft = view.ClientRect.Left;
                    skipLeft = 0;
                }
                // Rows past the bitmap's bottom are cut off; otherwise the skipped rows are
                // removed from the count, but only while height plus skipTop stays under the
                // bitmap height.
                if (destTop + view.Top > bitmap.Height)
                {
                    height = bitmap.Height - destTop;
                }
                else
                {
                    height = view.Top;
                    if (height + skipTop < bitmap.Height)
                    {
                        height = height - skipTop;
                    }
                }
                // Same clipping for columns, against the bitmap width.
                if (destLeft + view.Id > bitmap.Width)
                {
                    width = bitmap.Width - destLeft;
                }
                else
                {
                    width = view.Id;
                    if (width + skipLeft < bitmap.Width)
                    {
                        width = width - skipLeft;
                    }
                }
                // Byte length of one source row: three bytes for each of view.Left + 1 pixels,
                // divided by 4 and shifted back up, so Left = 10 gives 33 / 4 = 8, then 32.
                stride = ((view.Left + 1) * 3 / 4) << 2;
                int srcY;
                int rowEnd = height - 1;
                row = 0;
                if (rowEnd >= row)
                {
                    rowEnd++;
                    do
                    {
                        // Destination row 0 reads near the last source row, so the buffer is
                        // consumed bottom-up; Scale shifts the source row, and the result is
                        // clamped into 0..Height − 1.
                        srcY = (int)Borland.Delphi.Units.System.TruncToInt64((view.Top - row - 1 - skipTop - view.Scale) * scaleY);
                        if (srcY >= view.Height)
                        {
                            srcY = view.Height - 1;
                        }
                        else if (srcY < 0)
                        {
                            srcY = 0;
                        }
                        // Address of the first destination pixel in this bitmap row, moved right
                        // by destLeft pixels.
                        line = System.IntPtr.Add((System.IntPtr)bitmap[destTop + row], bytesPerPixel * destLeft);
                        buffer = view.Buffer;
                        rowOffset = srcY * stride;
                        // alphaBuffer holds one byte per source pixel in rows view.Left long,
                        // unlike the padded RGB stride.
                        alphaOffset = srcY * view.Left;
                        int colEnd = width - 1;
                        col = 0;
                        if (colEnd >= col)
                        {
                            colEnd++;
                            do
                            {
                                // Rotation and skipLeft shift the source column before scaling;
                                // once it reaches view.Left the rest of the destination row is
                                // left untouched.
                                srcX = (int)Borland.Delphi.Units.System.TruncToInt64((col + view.Rotation + skipLeft) * scaleX);
                                if (srcX >= view.Left)
                                {
                                    break;
                                }
                                alpha = layer.alphaBuffer[alphaOffset + srcX];
                                // Alpha 0 leaves the pixel as it is, 255 copies the source bytes,
                                // and any other value mixes each byte as (background × (255 −
                                // alpha) + foreground × alpha) / 255. For example, background 200
                                // and foreground 100 at alpha 128 give 38200 / 255 = 149.
                                if (alpha != 0)
                                {
                                    if (alpha == 255)
                                    {
                                        System.Runtime.InteropServices.Marshal.WriteByte(line,
                                            (bytesPerPixel * col), buffer[rowOffset + 3 * srcX]);
                                        System.Runtime.InteropServices.Marshal.WriteByte(line,
                                            (bytesPerPixel * col) + 1, buffer[rowOffset + 3 * srcX + 1]);
                                        System.Runtime.InteropServices.Marshal.WriteByte(line,
                                            (bytesPerPixel * col) + 2, buffer[rowOffset + 3 * srcX + 2]);
                                    }
                                    else
                                    {
                                        background = System.Runtime.InteropServices.Marshal.ReadByte(line,
                                            bytesPerPixel * col);
                                        foreground = buffer[rowOffset + 3 * srcX];
                                        blended = (background * (255 - alpha) + foreground *
                                            alpha) / 255;
                                        System.Runtime.InteropServices.Marshal.WriteByte(line,
                                            bytesPerPixel * col, (byte)blended);
                                        background = System.Runtime.InteropServices.Marshal.ReadByte(line,
                                            bytesPerPixel * col + 1);
                                        foreground = buffer[rowOffset + 3 * srcX + 1];
                                        blended = (background * (255 - alpha) + foreground *
                                            alpha) / 255;
                                        System.Runtime.InteropServices.Marshal.WriteByte(line,
                                            bytesPerPixel * col + 1, (byte)blended);
                                        background = System.Runtime.InteropServices.Marshal.ReadByte(line,
                                            bytesPerPixel * col + 2);
                                        foreground = buffer[rowOffset + 3 * srcX + 2];
                                        blended = (background * (255 - alpha) + foreground *
                                            alpha) / 255;
                                        System.Runtime.InteropServices.Marshal.WriteByte(line,
                                            bytesPerPixel * col + 2, (byte)blended);
                                    }
                                }
                                col++;
                            }
                            while (col != colEnd);
                        }
                        row++;
                    }
                    while (row != rowEnd);
                }
            }
            finally
            {
                layer.Viewer.Canvas.SaveBitmap(bitmap);
            }
        }

        /// <summary>
        /// Scales FullExtent by extZoom, turns it into an inclusive cell window capped by the
        /// layer's cell size, and stores the work rectangles and extents on the layer. It then
        /// reads the image and screen view rectangles back from the layer. Returns false when the
        /// resulting ClientRect has no interior, and in that case Version and Flags keep their
        /// previous values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool UpdateViewWindow([In] DRAROVEL_LayerPixel layer, [In, Out] ref App.PixelViews.ViewState view)
        {
            view.VisibleExtent.XMin = view.FullExtent.XMin * layer.extZoom;
            view.VisibleExtent.XMax = view.FullExtent.XMax * layer.extZoom;
            view.VisibleExtent.YMin = view.FullExtent.YMin * layer.extZoom;
            view.VisibleExtent.YMax = view.FullExtent.YMax * layer.extZoom;
            view.OffsetX = (int)Borland.Delphi.Units.System.TruncToInt64(view.VisibleExtent.XMin);
            // Adding 0.4999, rounding and subtracting 1 gives the last cell the extent reaches:
            // 10.0 gives 9 and 10.2 gives 10. The result is then capped at FCellWidth − 1.
            view.OffsetY = ((int)Math.Round(view.VisibleExtent.XMax + 0.4999) - 1);
            if (view.OffsetY >= layer.FCellWidth)
            {
                view.OffsetY = layer.FCellWidth - 1;
            }
            view.Zoom = (int)Borland.Delphi.Units.System.TruncToInt64(view.VisibleExtent.YMin);
            // Same conversion vertically, capped at FCellHeight − 1.
            view.Dpi = ((int)Math.Round(view.VisibleExtent.YMax + 0.4999) - 1);
            if (view.Dpi >= layer.FCellHeight)
            {
                view.Dpi = layer.FCellHeight - 1;
            }
            // Rect takes left, top, right, bottom, so the window runs from OffsetX, Zoom to
            // OffsetY, Dpi.
            view.WindowRect = Borland.Vcl.Units.Types.Rect(view.OffsetX, view.Zoom, view.OffsetY, view.Dpi);
            layer.workSrcRect = view.WindowRect;
            layer.workDestRect = Borland.Vcl.Units.Types.Rect(view.ScreenRect.Left, view.ScreenRect.Top, view.ScreenRect.Right, view.ScreenRect.Bottom);
            layer.CellExtent = view.VisibleExtent;
            layer.ScreenExtent = view.ViewExtent;
            // calcRowsNr and the view queries run after the layer fields above are set; their
            // results supply the padding, client and clip rectangles used below.
            layer.calcRowsNr();
            view.PaddingRect = layer.getImgViewRect(0);
            view.ClientRect = layer.getScrViewRect(0);
            view.ClipExtent = layer.getImgViewExtent(0);
            view.PreviousExtent = layer.getScrViewExtent(0);
            // Inclusive width of PaddingRect; a zero result is bumped to 1.
            view.Frame = (view.PaddingRect.Right - view.PaddingRect.Left) + 1;
            if (view.Frame == 0)
            {
                view.Frame = view.Frame + 1;
            }
            // Inclusive height and width of ClientRect, which BlendShadow later uses as the
            // destination size.
            view.Top = (view.ClientRect.Bottom - view.ClientRect.Top) + 1;
            view.Id = (view.ClientRect.Right - view.ClientRect.Left) + 1;
            bool visible;
            // A rect with Bottom equal to Top, or Right equal to Left, counts as not visible even
            // though the inclusive sizes above are 1.
            if (view.ClientRect.Bottom <= view.ClientRect.Top || view.ClientRect.Right <= view.ClientRect.Left)
            {
                visible = false;
            }
            else
            {
                // Row sizes in bytes at three bytes per pixel, rounded up to a multiple of 4.
                // Frame 5 gives (15 + 3) / 4 × 4 = 16, and Id is first padded by 3 pixels, so Id 5
                // gives (24 + 3) / 4 × 4 = 24.
                view.Version = ((view.Frame * 3 + 3) / 4) << 2;
                view.Flags = (((view.Id + 3) * 3 + 3) / 4) << 2;
                visible = true;
            }
            return visible;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static double ReadDoubleFromLine([In, Out] ref App.Files.FileHolder file)
        {
            // Reads the next text line from the file's stream, trims surrounding whitespace and
            // converts the text with DotStrToFloat.
            return LorlaRel.NDK.Units.GisDefs.DotStrToFloat(Borland.Vcl.Units.SysUtils.Trim(file.Stream.ReadLine()));
        }

        /// <summary>
        /// Replaces the lightness in HSL space and keeps hue and saturation; the color's own
        /// lightness is read but not used, and the rebuilt color passes through GisSafeColor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Borland.Vcl.TColor SetLightness([In] Borland.Vcl.TColor color, [In] double lightness)
        {
            Borland.Vcl.TColor result;
            double hue = default(double), saturation = default(double), currentLightness = default(double);
            LorlaRel.NDK.Units.GisDefs.ColorToHSL(color, ref hue, ref saturation, ref currentLightness);
            result = LorlaRel.NDK.Units.GisDefs.GisSafeColor(LorlaRel.NDK.Units.GisDefs.HSLToColor(hue, saturation, lightness));
            return result;
        }

        /// <summary>
        /// Multiplies HSL lightness by factor, floored at 0, and keeps hue and saturation; no upper
        /// limit is applied here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Borland.Vcl.TColor ScaleLightness([In] Borland.Vcl.TColor color, [In] double factor)
        {
            Borland.Vcl.TColor result;
            double hue = default(double), saturation = default(double), lightness = default(double);
            LorlaRel.NDK.Units.GisDefs.ColorToHSL(color, ref hue, ref saturation, ref lightness);
            result = LorlaRel.NDK.Units.GisDefs.GisSafeColor(LorlaRel.NDK.Units.GisDefs.HSLToColor(hue, saturation, Math.Max(0d, lightness * factor)));
            return result;
        }

        /// <summary>
        /// Hill-shades one sample. The slope is a running blend of 2/3 of the previous slope and
        /// 1/3 of the height step, kept in layer.prevShadow between calls. The slope's angle
        /// against lightAltitude, in degrees over 90, lightens rising terrain and darkens falling
        /// terrain 1.5 times as strongly, around a base factor of 0.8.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Borland.Vcl.TColor ComputeShadowColor([In] DRAROVEL_LayerPixel layer, [In, Out] ref App.Scales.ScaleHolder height, [In] Borland.Vcl.TColor color)
        {
            double slope;
            Borland.Vcl.TColor result = color;
            // A NoDataValue height leaves the color unchanged and clears the slope history.
            if (height.Factor != layer.FNoDataValue)
            {
                // After a gap, the first valid sample is flat and leaves delta at NoDataValue, so
                // the second is flat too and sets delta to 0; smoothing resumes with the third.
                if (layer.prevShadow.value == layer.FNoDataValue)
                {
                    slope = 0d;
                }
                else
                {
                    if (layer.prevShadow.delta == layer.FNoDataValue)
                    {
                        slope = 0d;
                    }
                    else
                    {
                        slope = 0.6666666666666666 * layer.prevShadow.delta + 0.3333333333333333 * (height.Factor - layer.prevShadow.value);
                    }
                    layer.prevShadow.delta = slope;
                }
                double shade;
                double altitude = layer.lightAltitude;
                double angle = Math.Atan2(slope, altitude);
                // 57.29… converts radians to degrees. Example with positive lightAltitude: a slope
                // equal to it gives 45°, so shade 0.5 and factor 1.3; the negative slope gives
                // −0.75 and factor 0.05.
                shade = angle * 57.29577951308232;
                if (slope > 0f)
                {
                    shade = shade / 90d;
                }
                else if (slope < 0f)
                {
                    shade = shade / 90d * 3d / 2d;
                }
                else
                {
                    shade = 0d;
                }
                result = ScaleLightness(result, 0.8 + shade);
            }
            else
            {
                layer.prevShadow.delta = layer.FNoDataValue;
            }
            // Stored even when it is NoDataValue, so the next call sees the gap.
            layer.prevShadow.value = height.Factor;
            return result;
        }

        /// <summary>
        /// Copies color, transparency and correction tables from source.PixelLayer into layer and
        /// marks layer's histogram as not built. Each copied table is walked for 256 entries, so
        /// both sides need at least that many.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void CopyRenderState([In, Out] ref Gis.PixelLayers.PixelLayerHolder source, [In] DRAROVEL_LayerPixel layer)
        {
            layer.HistogramBuilt = false;
            // A specialImport source skips the busy flag, the histogram and the band-index tables
            // entirely.
            if (source.PixelLayer.specialImport)
            {
                layer.IsBusy = false;
            }
            else
            {
                layer.IsBusy = source.PixelLayer.IsBusy;
                // The source histogram is rebuilt before histRed is copied, but only when the
                // source is not busy.
                if (!layer.IsBusy)
                {
                    source.PixelLayer.makeHistogram();
                }
                for (int index = 0; index < 256; index++)
                {
                    layer.histRed[index] = source.PixelLayer.histRed[index];
                }
                for (int index = 0; index < 256; index++)
                {
                    layer.dstPixelOffsets[index] = source.PixelLayer.dstPixelOffsets[index];
                }
                for (int index = 0; index < 256; index++)
                {
                    layer.bandIdxMap[index] = source.PixelLayer.bandIdxMap[index];
                }
                for (int index = 0; index < 256; index++)
                {
                    layer.bandIdxReverseMap[index] = source.PixelLayer.bandIdxReverseMap[index];
                }
            }
            layer.LastInversion = source.PixelLayer.LastInversion;
            // The copy is always set up as a transparent 24-bit layer that takes isShadow from the
            // source.
            layer.makeTransparent = true;
            layer.isShadow = source.PixelLayer.isShadow;
            layer.realBitCount = 24;
            layer.internalTransparentColor = source.PixelLayer.internalTransparentColor;
            // A transparent color whose rgbReserved is not 255 is replaced by black with
            // rgbReserved 255.
            if (layer.internalTransparentColor.rgbReserved != 255)
            {
                layer.internalTransparentColor.rgbReserved = 255;
                layer.internalTransparentColor.rgbBlue = 0;
                layer.internalTransparentColor.rgbGreen = 0;
                layer.internalTransparentColor.rgbRed = 0;
            }
            for (int index = 0; index < 256; index++)
            {
                layer.redTransp[index] = source.PixelLayer.redTransp[index];
            }
            for (int index = 0; index < 256; index++)
            {
                layer.greenTransp[index] = source.PixelLayer.greenTransp[index];
            }
            for (int index = 0; index < 256; index++)
            {
                layer.blueTransp[index] = source.PixelLayer.blueTransp[index];
            }
            for (int index = 0; index < 256; index++)
            {
                layer.CorrectionTable[index] = source.PixelLayer.CorrectionTable[index];
            }
        }

        /// <summary>
        /// Picks decimal places from the gap between ScaleX and ScaleY: below 1 gives 3, below 10
        /// gives 2, below 100 gives 1, and anything else 0. For example, 5 and 2 differ by 3, so
        /// Steps is 2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void UpdatePrecision([In, Out] ref App.Transforms.TransformParams parameters)
        {
            double range = Math.Abs(parameters.ScaleX - parameters.ScaleY);
            if (range < 1f)
            {
                parameters.Steps = 3;
            }
            else if (range < 10f)
            {
                parameters.Steps = 2;
            }
            else if (range < 100f)
            {
                parameters.Steps = 1;
            }
            else
            {
                parameters.Steps = 0;
            }
        }

        /// <summary>
        /// Rounds value to Steps decimal places through 10^Steps. Math.Round rounds halves to even,
        /// so with Steps 2, 0.125 becomes 12.5, then 12, then 0.12.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static double RoundToPrecision([In, Out] ref App.Transforms.TransformParams parameters, [In] double value)
        {
            double factor = (Borland.Vcl.Units.Math.IntPower(10d, parameters.Steps));
            return ((long)Math.Round(value * factor) / factor);
        }
    }
}
