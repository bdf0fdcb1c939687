/*
 * Wraps a native device context as a drawing surface: the handle, font, pen and brush are realized
 * into it lazily, and each drawing call wraps its native call in change notifications. Nearly
 * every drawing method first raises OnChanging, then calls RequiredState with the parts it needs,
 * then makes the native call, then raises OnChanged. StateFlags records which of the handle, font,
 * pen and brush have already been realized, so repeated calls skip work until ResetStockObjects
 * clears the bits. Locking uses the instance's own monitor, which is shared by Lock, TryLock,
 * Unlock, the OnChange and OnChanging accessors and the synchronized event accessors. Each canvas
 * registers itself in the Graphics unit's ActiveCanvases list when it is built and removes itself
 * on Dispose.
 */
using System;
using System.Runtime.InteropServices;

namespace Borland.Vcl
{
    #region TCanvas

    [Borland.Delphi.TUnitName("Borland.Vcl.Graphics")]
    public partial class TCanvas
        : System.MarshalByRefObject, System.IDisposable, IPersistentComponent
    {
        /// <summary>
        /// Class reference for TCanvas: a single shared Instance is built by the static
        /// constructor, and CreateInstance produces new canvases from it.
        /// </summary>
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class CanvasMetaclass
            : Borland.Delphi.ComponentClassType
        {
            public static TCanvas.CanvasMetaclass Instance;

            public CanvasMetaclass()
            {
                Bootstrap.RuntimeInitializer.Initialize();
                this.FInstanceTypeHandle = typeof(TCanvas).TypeHandle;
            }

            /// <summary>
            /// Builds the singleton Instance, then forces TCanvas's own class constructor to run so
            /// the canvas type's static setup is finished before the metaclass is used.
            /// </summary>
            static CanvasMetaclass()
            {
                Bootstrap.RuntimeInitializer.Initialize();
                Instance = new TCanvas.CanvasMetaclass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TCanvas).TypeHandle);
            }

            /// <summary>
            /// Returns a fresh TCanvas through the parameterless constructor, so the new canvas
            /// starts with no realized state.
            /// </summary>
            public virtual object CreateInstance()
            {
                object result = default(object);
                result = new TCanvas();
                return result;
            }
        }

        /// <summary>
        /// Builds the font, pen and brush the canvas owns, hooks each one's change event to this
        /// canvas and sets the canvas as its OwnerLock.
        /// </summary>
        public TCanvas()
        {
            Bootstrap.RuntimeInitializer.Initialize();
            TPersistentHelper.Create(this);
            this.FontObject = new TFont();
            this.FontObject.set_OnChange(new TNotifyEvent(this.FontChanged));
            this.FontObject.OwnerLock = this;
            this.PenObject = new TPen();
            this.PenObject.set_OnChange(new TNotifyEvent(this.PenChanged));
            this.PenObject.OwnerLock = this;
            this.BrushObject = new TBrush();
            this.BrushObject.set_OnChange(new TNotifyEvent(this.BrushChanged));
            this.BrushObject.OwnerLock = this;
            // Same value as the DefaultValue on CopyMode, so a new canvas reports its CopyMode as
            // the default.
            this.CopyModeValue = (Int32)(0x00CC0020L);
            // With no state bits set, the first drawing call makes RequiredState create the handle
            // and apply the font, pen and brush as that call needs them.
            this.StateFlags = 0;
            // Registers the canvas in the Graphics unit's ActiveCanvases list; Dispose removes it
            // again.
            Borland.Vcl.Units.Graphics.ActiveCanvases.Add(this);
        }

        /// <summary>
        /// Can be called any number of times: the Disposed_ guard means the list removal and the
        /// SetHandle call run only once.
        /// </summary>
        public virtual void Dispose()
        {
            if (!this.Disposed_)
            {
                Borland.Vcl.Units.Graphics.ActiveCanvases.Remove(this);
                // Passes a zero handle to SetHandle, so HandleAllocated reports false afterwards
                // unless a handle is set again.
                this.SetHandle(global::System.IntPtr.Zero);
                this.Disposed_ = true;
            }
        }

        #region Delphi Methods

        public void Arc(Int32 X1, Int32 Y1, Int32 X2, Int32 Y2, Int32 X3, Int32 Y3, Int32 X4, Int32 Y4)
        {
            // Order used by the drawing primitives: OnChanging fires before the handle exists or
            // any object is selected, and OnChanged only after the native call returns. If
            // RequiredState throws, OnChanged is not raised.
            this.Changing();
            this.RequiredState(TCanvasState.csHandleValid | TCanvasState.csPenValid | TCanvasState.csBrushValid);
            Interop.NativeMethods.Arc(this.CanvasHandle, X1, Y1, X2, Y2, X3, Y3, X4, Y4);
            this.Changed();
        }

        /// <summary>
        /// Copies the Source area of Bitmap to Dest, stretching as needed, and treats pixels of
        /// Color as transparent through a mask. A null Bitmap does nothing and raises no events.
        /// </summary>
        public void BrushCopy([In]TRect Dest, TBitmap Bitmap, [In]TRect Source, TColor Color)
        {
            if (Bitmap != null)
            {
                // Takes this canvas's monitor first and then the source bitmap's canvas monitor,
                // and releases them in reverse order in the nested finally blocks.
                this.Lock();
                try
                {
                    this.Changing();
                    this.RequiredState(TCanvasState.csHandleValid | TCanvasState.csBrushValid);
                    Bitmap.Canvas.Lock();
                    try
                    {
                        TBitmap tbLocalBitmap;
                        Int32 iWidth;
                        Int32 iHeight;
                        Int32 iDestWidth;
                        Int32 iDestHeight;
                        // Destination and source sizes are taken separately so StretchBlt can
                        // scale; for example Dest (10,10,110,60) gives 100x50 and Source
                        // (0,0,50,25) gives 50x25, which is drawn at twice the size.
                        iDestWidth = Dest.Right - Dest.Left;
                        iDestHeight = Dest.Bottom - Dest.Top;
                        iWidth = Source.Right - Source.Left;
                        iHeight = Source.Bottom - Source.Top;
                        UInt32 OldTextColor;
                        IntPtr MaskDC;
                        IntPtr OldBitmap;
                        // When Color is already the bitmap's transparent color, the bitmap's
                        // existing mask is used directly; any other color needs a newly built
                        // mask.
                        if (Color == Bitmap.TransparentColor)
                        {
                            tbLocalBitmap = null;
                            // Selects the bitmap's mask into a new memory DC and keeps the object
                            // that selection returns in OldBitmap, so the finally block can put it
                            // back before deleting the DC.
                            OldBitmap = Bitmap.MaskHandle;
                            MaskDC = Interop.NativeMethods.CreateCompatibleDC(IntPtr.Zero);
                            OldBitmap = Interop.NativeMethods.SelectObject(MaskDC, OldBitmap);
                        }
                        else
                        {
                            // Any other color works on a copy of the bitmap, so calling Mask does
                            // not alter the caller's bitmap; the copy's canvas handle then serves
                            // as the mask DC.
                            tbLocalBitmap = new TBitmap();
                            tbLocalBitmap.Assign(Bitmap);
                            tbLocalBitmap.Mask(Color);
                            tbLocalBitmap.Canvas.RequiredState(TCanvasState.csHandleValid);
                            MaskDC = tbLocalBitmap.Canvas.CanvasHandle;
                            OldBitmap = IntPtr.Zero;
                        }
                        try
                        {
                            Bitmap.Canvas.RequiredState(TCanvasState.csHandleValid);
                            // A clear brush draws through TransparentStretchBlt with the mask. Any
                            // other brush style uses two StretchBlt passes.
                            if (this.Brush.Style == TBrushStyle.bsClear)
                            {
                                Borland.Vcl.Units.Graphics.TransparentStretchBlt(this.CanvasHandle, Dest.Left, Dest.Top, iDestWidth, iDestHeight, Bitmap.Canvas.CanvasHandle, Source.Left, Source.Top, iWidth, iHeight, MaskDC, Source.Left, Source.Top);
                            }
                            else
                            {
                                // First pass copies the bitmap; the second pass combines the mask
                                // with the destination while the text and background colors are
                                // held at fixed values, and then both colors are restored.
                                Interop.NativeMethods.StretchBlt(this.CanvasHandle, Dest.Left, Dest.Top, iDestWidth, iDestHeight, Bitmap.Canvas.CanvasHandle, Source.Left, Source.Top, iWidth, iHeight, 0x00CC0020);
                                OldTextColor = Interop.NativeMethods.SetTextColor(this.CanvasHandle, 0);
                                UInt32 OldBkColor;
                                OldBkColor = Interop.NativeMethods.SetBkColor(this.CanvasHandle, 16777215);
                                Interop.NativeMethods.StretchBlt(this.CanvasHandle, Dest.Left, Dest.Top, iDestWidth, iDestHeight, MaskDC, Source.Left, Source.Top, iWidth, iHeight, 14812998);
                                Interop.NativeMethods.SetTextColor(this.CanvasHandle, OldTextColor);
                                Interop.NativeMethods.SetBkColor(this.CanvasHandle, OldBkColor);
                            }
                        }
                        finally
                        {
                            // Cleanup depends on the branch taken: the copied bitmap is freed, or
                            // the original selection is restored into the memory DC and the DC is
                            // deleted.
                            if (tbLocalBitmap != null) tbLocalBitmap.Free();
                            else
                            {
                                if (OldBitmap != IntPtr.Zero) Interop.NativeMethods.SelectObject(MaskDC, OldBitmap);
                                Interop.NativeMethods.DeleteDC(MaskDC);
                            }
                        }
                    }
                    finally
                    {
                        Bitmap.Canvas.Unlock();
                    }
                    // Raised only when drawing succeeded, because it sits outside the finally
                    // blocks.
                    this.Changed();
                }
                finally
                {
                    this.Unlock();
                }
            }
        }

        public void Chord(Int32 X1, Int32 Y1, Int32 X2, Int32 Y2, Int32 X3, Int32 Y3, Int32 X4, Int32 Y4)
        {
            this.Changing();
            this.RequiredState(TCanvasState.csHandleValid | TCanvasState.csPenValid | TCanvasState.csBrushValid);
            Interop.NativeMethods.Chord(this.CanvasHandle, X1, Y1, X2, Y2, X3, Y3, X4, Y4);
            this.Changed();
        }

        /// <summary>
        /// Copies a rectangle from another canvas using the current CopyMode as the raster
        /// operation. The source canvas is realized only as far as handle and brush, and no change
        /// events fire on it.
        /// </summary>
        public void CopyRect([In]TRect Dest, TCanvas Canvas, [In]TRect Source)
        {
            this.Changing();
            this.RequiredState(TCanvasState.csHandleValid | TCanvasState.csFontValid | TCanvasState.csBrushValid);
            Canvas.RequiredState(TCanvasState.csHandleValid | TCanvasState.csBrushValid);
            // The unchecked cast keeps the bit pattern of a negative CopyMode rather than
            // throwing.
            Interop.NativeMethods.StretchBlt(this.CanvasHandle, Dest.Left, Dest.Top, Dest.Right - Dest.Left, Dest.Bottom - Dest.Top, Canvas.CanvasHandle, Source.Left, Source.Top, Source.Right - Source.Left, Source.Bottom - Source.Top, unchecked((UInt32)(this.CopyMode)));
            this.Changed();
        }

        /// <summary>
        /// Skips a null or Empty graphic without raising events; otherwise the graphic is drawn at
        /// its natural size.
        /// </summary>
        public void Draw(Int32 X, Int32 Y, TGraphic Graphic)
        {
            if (Graphic != null)
            {
                if (!Graphic.Empty)
                {
                    this.Changing();
                    this.RequiredState(TCanvasState.csHandleValid);
                    // Loads the brush and font colors into the device context as background and
                    // text colors before the graphic draws, because only the handle was required
                    // here.
                    Interop.NativeMethods.SetBkColor(this.CanvasHandle, (uint)(Borland.Vcl.Units.Graphics.ColorToRGB(this.BrushObject.Color)));
                    Interop.NativeMethods.SetTextColor(this.CanvasHandle, (uint)(Borland.Vcl.Units.Graphics.ColorToRGB(this.FontObject.Color)));
                    // Target rectangle is built from the graphic's size; for example X=5, Y=5 with
                    // a 32x16 graphic gives (5,5,37,21).
                    Graphic.Draw(this, Borland.Vcl.Units.Types.Rect(X, Y, X + Graphic.Width, Y + Graphic.Height));
                    this.Changed();
                }
            }
        }

        public void DrawFocusRect([In]TRect Rect)
        {
            this.Changing();
            this.RequiredState(TCanvasState.csHandleValid | TCanvasState.csBrushValid);
            Interop.NativeMethods.DrawFocusRect(this.CanvasHandle, ref Rect);
            this.Changed();
        }

        public void Ellipse(Int32 X1, Int32 Y1, Int32 X2, Int32 Y2)
        {
            this.Changing();
            this.RequiredState(TCanvasState.csHandleValid | TCanvasState.csPenValid | TCanvasState.csBrushValid);
            Interop.NativeMethods.Ellipse(this.CanvasHandle, X1, Y1, X2, Y2);
            this.Changed();
        }

        /// <summary>
        /// Rectangle overload that passes Left, Top, Right, Bottom as the two corners, so it raises
        /// the same events as the four-integer form.
        /// </summary>
        public void Ellipse([In]TRect Rect)
        {
            this.Ellipse(Rect.Left, Rect.Top, Rect.Right, Rect.Bottom);
        }

        /// <summary>
        /// Fills the rectangle with the brush's handle, which is passed directly, so the pen is not
        /// involved.
        /// </summary>
        public void FillRect([In]TRect Rect)
        {
            this.Changing();
            this.RequiredState(TCanvasState.csHandleValid | TCanvasState.csBrushValid);
            Interop.NativeMethods.FillRect(this.CanvasHandle, ref Rect, this.Brush.GetHandle());
            this.Changed();
        }

        /// <summary>
        /// FillStyle selects its native fill type by its ordinal position in WordTable.WordValues.
        /// </summary>
        public void FloodFill(Int32 X, Int32 Y, TColor Color, TFillStyle FillStyle)
        {
            this.Changing();
            this.RequiredState(TCanvasState.csHandleValid | TCanvasState.csBrushValid);
            Interop.NativeMethods.ExtFloodFill(this.CanvasHandle, X, Y, unchecked((UInt32)(Color)), (Borland.Vcl.LookupTables.WordTable.WordValues[(Int32)(FillStyle)]));
            this.Changed();
        }

        public void FrameRect([In]TRect Rect)
        {
            this.Changing();
            this.RequiredState(TCanvasState.csHandleValid | TCanvasState.csBrushValid);
            Interop.NativeMethods.FrameRect(this.CanvasHandle, ref Rect, this.Brush.GetHandle());
            this.Changed();
        }

        /// <summary>
        /// Only checks the handle field, unlike the Handle property, which creates the handle and
        /// realizes every drawing object.
        /// </summary>
        public bool HandleAllocated()
        {
            bool result = default(bool);
            result = THandleHelper.op_Inequality(this.CanvasHandle, 0);
            return result;
        }

        public void LineTo(Int32 X, Int32 Y)
        {
            this.Changing();
            this.RequiredState(TCanvasState.csHandleValid | TCanvasState.csPenValid | TCanvasState.csBrushValid);
            Interop.NativeMethods.LineTo(this.CanvasHandle, X, Y);
            this.Changed();
        }

        /// <summary>
        /// Enters this instance's monitor. It is reentrant, so lock(this) in the event accessors
        /// still works on a thread that holds it, and each Lock needs a matching Unlock.
        /// </summary>
        public void Lock()
        {
            System.Threading.Monitor.Enter(this);
        }

        /// <summary>
        /// Moves the current position without raising OnChanging or OnChanged. The zero pointer
        /// means the previous position is not returned.
        /// </summary>
        public void MoveTo(Int32 X, Int32 Y)
        {
            this.RequiredState(TCanvasState.csHandleValid);
            Interop.NativeMethods.MoveToEx(this.CanvasHandle, X, Y, IntPtr.Zero);
        }

        public void Pie(Int32 X1, Int32 Y1, Int32 X2, Int32 Y2, Int32 X3, Int32 Y3, Int32 X4, Int32 Y4)
        {
            this.Changing();
            this.RequiredState(TCanvasState.csHandleValid | TCanvasState.csPenValid | TCanvasState.csBrushValid);
            Interop.NativeMethods.Pie(this.CanvasHandle, X1, Y1, X2, Y2, X3, Y3, X4, Y4);
            this.Changed();
        }

        public void Polygon([In]params TPoint[] Points)
        {
            this.Changing();
            this.RequiredState(TCanvasState.csHandleValid | TCanvasState.csPenValid | TCanvasState.csBrushValid);
            // Passes the array length as the point count, or 0 for a null array.
            Interop.NativeMethods.Polygon(this.CanvasHandle, Points, ((Points != null) ? Points.Length : 0) - 1 + 1);
            this.Changed();
        }

        public void Polyline([In]params TPoint[] Points)
        {
            this.Changing();
            this.RequiredState(TCanvasState.csHandleValid | TCanvasState.csPenValid | TCanvasState.csBrushValid);
            Interop.NativeMethods.Polyline(this.CanvasHandle, Points, ((Points != null) ? Points.Length : 0) - 1 + 1);
            this.Changed();
        }

        public void PolyBezier([In]params TPoint[] Points)
        {
            this.Changing();
            this.RequiredState(TCanvasState.csHandleValid | TCanvasState.csPenValid | TCanvasState.csBrushValid);
            Interop.NativeMethods.PolyBezier(this.CanvasHandle, Points, (uint)(((Points != null) ? Points.Length : 0) - 1 + 1));
            this.Changed();
        }

        public void PolyBezierTo([In]params TPoint[] Points)
        {
            this.Changing();
            this.RequiredState(TCanvasState.csHandleValid | TCanvasState.csPenValid | TCanvasState.csBrushValid);
            Interop.NativeMethods.PolyBezierTo(this.CanvasHandle, Points, (uint)(((Points != null) ? Points.Length : 0) - 1 + 1));
            this.Changed();
        }

        public void Rectangle(Int32 X1, Int32 Y1, Int32 X2, Int32 Y2)
        {
            this.Changing();
            this.RequiredState(TCanvasState.csHandleValid | TCanvasState.csPenValid | TCanvasState.csBrushValid);
            Interop.NativeMethods.Rectangle(this.CanvasHandle, X1, Y1, X2, Y2);
            this.Changed();
        }

        public void Rectangle([In]TRect Rect)
        {
            this.Rectangle(Rect.Left, Rect.Top, Rect.Right, Rect.Bottom);
        }

        /// <summary>
        /// Selects the stock objects back into the device context and clears the realized-state
        /// bits, so the next drawing call reselects the current font, pen and brush.
        /// </summary>
        public void Refresh()
        {
            this.ResetStockObjects();
        }

        public void RoundRect(Int32 X1, Int32 Y1, Int32 X2, Int32 Y2, Int32 X3, Int32 Y3)
        {
            this.Changing();
            this.RequiredState(TCanvasState.csHandleValid | TCanvasState.csPenValid | TCanvasState.csBrushValid);
            Interop.NativeMethods.RoundRect(this.CanvasHandle, X1, Y1, X2, Y2, X3, Y3);
            this.Changed();
        }

        /// <summary>
        /// Unlike Draw, the graphic is scaled to Rect and its Empty flag is not checked; every part
        /// of the canvas state is realized first.
        /// </summary>
        public void StretchDraw([In]TRect Rect, TGraphic Graphic)
        {
            if (Graphic != null)
            {
                this.Changing();
                this.RequiredState(TCanvasState.csHandleValid | TCanvasState.csFontValid | TCanvasState.csPenValid | TCanvasState.csBrushValid);
                Graphic.Draw(this, Rect);
                this.Changed();
            }
        }

        /// <summary>
        /// Measures Text with the current font and returns a zeroed size before the native call
        /// fills it; a null Text is measured with length 0.
        /// </summary>
        public TSize TextExtent([In]string Text)
        {
            TSize result = default(TSize);
            result.ExtentX = 0;
            result.ExtentY = 0;
            this.RequiredState(TCanvasState.csHandleValid | TCanvasState.csFontValid);
            Interop.NativeMethods.GetTextExtentPoint32(this.CanvasHandle, Text, (Text != null) ? Text.Length : 0, out result);
            return result;
        }

        /// <summary>
        /// Each call performs a full TextExtent measurement, so calling TextWidth and TextHeight
        /// together measures the text twice.
        /// </summary>
        public Int32 TextHeight([In]string Text)
        {
            Int32 result = default(Int32);
            result = this.TextExtent(Text).ExtentY;
            return result;
        }

        /// <summary>
        /// Draws Text at X,Y and afterwards moves the current position to the end of the text.
        /// </summary>
        public void TextOut(Int32 X, Int32 Y, [In]string Text)
        {
            this.Changing();
            this.RequiredState(TCanvasState.csHandleValid | TCanvasState.csFontValid | TCanvasState.csBrushValid);
            // In right-to-left orientation, X is moved past the text width plus one; for example
            // X=10 and a width of 50 gives 61.
            if (CanvasOrientation == TCanvasOrientation.coRightToLeft) X = X + TextWidth(Text) + 1;
            Interop.NativeMethods.ExtTextOut(this.CanvasHandle, X, Y, this.TextFlagValue, IntPtr.Zero, Text, ((Text != null) ? Text.Length : 0), null);
            // Measures the text again to place the current position after it; with the value 61
            // from the example above and width 50, it moves to 111.
            this.MoveTo(X + this.TextWidth(Text), Y);
            this.Changed();
        }

        /// <summary>
        /// Draws Text formatted inside Rect through DrawTextEx. Rect and, with tfModifyString, Text
        /// can come back changed. Handle is used rather than the raw field, so the getter raises
        /// OnChanging and realizes all state; OnChanged is not raised.
        /// </summary>
        public void TextRect(ref TRect Rect, ref string Text, [Optional]TTextFormat TextFormat)
        {
            TTextFormats I;
            Int32 Flags;
            Flags = 0;
            // Turns each set bit of TextFormat, from tfBottom to tfWordBreak, into its native flag
            // by looking up the member's ordinal in FlagTable.FlagValues and ORing the result into
            // Flags.
            for (I = TTextFormats.tfBottom; I <= TTextFormats.tfWordBreak; I++)
            {
                // The check below 32 keeps the shift within a 32-bit word; a member with ordinal 3
                // tests mask 8.
                if ((byte)I < 32 && ((UInt32)TextFormat & (1U << (Int32)(I))) != 0) Flags = Flags | Borland.Vcl.FlagTables.FlagTable.FlagValues[(Int32)(I)];
            }
            if ((TextFormat & TTextFormat.tfModifyString) != 0)
            {
                // The builder gets four characters of spare capacity beyond the text so DrawTextEx
                // can write back a changed string, which is then copied into the ref parameter.
                System.Text.StringBuilder Builder = new System.Text.StringBuilder(Text, ((Text != null) ? Text.Length : 0) + 4);
                Interop.NativeMethods.DrawTextEx(this.Handle, Builder, (Text != null) ? Text.Length : 0, ref Rect, (uint)Flags, IntPtr.Zero);
                Text = Builder.ToString();
            }
            else
            {
                Interop.NativeMethods.DrawTextEx(this.Handle, Text, (Text != null) ? Text.Length : 0, ref Rect, (uint)Flags, IntPtr.Zero);
            }
        }

        /// <summary>
        /// Draws Text at X,Y with clipping to Rect and adds the current TextFlags.
        /// </summary>
        public void TextRect(TRect Rect, Int32 X, Int32 Y, [In]string Text)
        {
            this.Changing();
            this.RequiredState(TCanvasState.csHandleValid | TCanvasState.csFontValid | TCanvasState.csBrushValid);
            Int32 Options;
            Options = 4 | TextFlagValue;
            // With any brush other than a clear brush, one more option bit is added to the
            // ExtTextOut call.
            if (this.Brush.Style != TBrushStyle.bsClear) Options |= 2;
            // The right-to-left shift applies only when bit 128 of TextFlags is set and the
            // orientation is right-to-left; it works like the shift in TextOut.
            if ((TextFlagValue & 128) != 0 && CanvasOrientation == TCanvasOrientation.coRightToLeft) X = X + TextWidth(Text) + 1;
            Interop.NativeMethods.ExtTextOut(this.CanvasHandle, X, Y, Options, ref Rect, Text, Text != null ? Text.Length : 0, null);
            this.Changed();
        }

        public Int32 TextWidth([In]string Text)
        {
            Int32 result = default(Int32);
            result = this.TextExtent(Text).ExtentX;
            return result;
        }

        /// <summary>
        /// Returns false at once if another thread holds the monitor. It succeeds again on a thread
        /// that already holds it, and each success needs an Unlock.
        /// </summary>
        public bool TryLock()
        {
            bool result = default(bool);
            result = System.Threading.Monitor.TryEnter(this);
            return result;
        }

        /// <summary>
        /// Exits the monitor; calling it on a thread that does not hold the lock throws
        /// SynchronizationLockException.
        /// </summary>
        public void Unlock()
        {
            System.Threading.Monitor.Exit(this);
        }

        #endregion Delphi Methods

        #region Property Accessors

        /// <summary>
        /// Reading ClipRect creates the handle if needed, but raises no change events.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public TRect ClipRect
        {
            get
            {
                TRect result = default(TRect);
                result = this.GetClipRect();
                return result;
            }
        }

        [THandle]
        [System.ComponentModel.Browsable(false)]
        public IntPtr Handle
        {
            [return:THandle]
            get
            {
                IntPtr result = default(IntPtr);
                result = this.GetHandleValue();
                return result;
            }

            [param:THandle]
            set
            {
                this.SetHandle(value);
            }

        }

        /// <summary>
        /// Reading it can go through Handle, so it may raise OnChanging and realize the full state.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public TCanvasOrientation CanvasOrientation
        {
            get
            {
                TCanvasOrientation result = default(TCanvasOrientation);
                result = this.GetCanvasOrientation();
                return result;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public TPoint PenPos
        {
            get
            {
                TPoint result = default(TPoint);
                result = this.GetPenPosition();
                return result;
            }

            // Setting PenPos is a MoveTo and raises no change events.
            set
            {
                this.SetPenPosition(value);
            }

        }

        /// <summary>
        /// Exposed under the name Pixels. Reading needs only the handle; writing raises OnChanging
        /// and OnChanged and also realizes the pen.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("Pixels")]
        [System.ComponentModel.Browsable(false)]
        public TColor this[Int32 X, Int32 Y]
        {
            get
            {
                TColor result = default(TColor);
                result = this.GetPixel(X, Y);
                return result;
            }

            set
            {
                this.SetPixel(X, Y, value);
            }

        }

        /// <summary>
        /// Raw flag word used by TextOut, both TextRect overloads and GetCanvasOrientation; setting
        /// it does not touch the device context.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public Int32 TextFlags
        {
            get
            {
                Int32 result = default(Int32);
                result = this.TextFlagValue;
                return result;
            }

            set
            {
                this.TextFlagValue = value;
            }

        }

        /// <summary>
        /// Reads the handler under this instance's monitor; Changed and Changing read the field
        /// without taking it.
        /// </summary>
        public TNotifyEvent get_OnChange()
        {
            TNotifyEvent result = default(TNotifyEvent);
            lock (this) result = ChangedHandler;
            return result;
        }

        public void set_OnChange(TNotifyEvent Value)
        {
            lock (this) ChangedHandler = Value;
        }

        /// <summary>
        /// Holds only one handler: add replaces any earlier one, and remove clears it only when the
        /// handler given is the one stored. The Synchronized option locks this instance around each
        /// accessor.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public event TNotifyEvent OnChange
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.set_OnChange(value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                if (this.ChangedHandler == value) this.set_OnChange(null);
            }
        }

        public TNotifyEvent get_OnChanging()
        {
            TNotifyEvent result = default(TNotifyEvent);
            lock (this) result = ChangingHandler;
            return result;
        }

        public void set_OnChanging(TNotifyEvent Value)
        {
            lock (this) ChangingHandler = Value;
        }

        [System.ComponentModel.Browsable(false)]
        public event TNotifyEvent OnChanging
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.set_OnChanging(value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                if (this.ChangingHandler == value) this.set_OnChanging(null);
            }
        }

        /// <summary>
        /// Setting Brush copies the given brush's settings into the canvas's own brush through
        /// Assign, so the canvas keeps the object it owns.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public TBrush Brush
        {
            get
            {
                TBrush result = default(TBrush);
                result = this.BrushObject;
                return result;
            }

            set
            {
                this.SetBrush(value);
            }

        }

        [System.ComponentModel.DefaultValueAttribute((Int32)(0x00CC0020L))]
        [System.ComponentModel.Browsable(true)]
        public Int32 CopyMode
        {
            get
            {
                Int32 result = default(Int32);
                result = this.CopyModeValue;
                return result;
            }

            set
            {
                this.CopyModeValue = value;
            }

        }

        [System.ComponentModel.Browsable(true)]
        public TFont Font
        {
            get
            {
                TFont result = default(TFont);
                result = this.FontObject;
                return result;
            }

            set
            {
                this.SetFont(value);
            }

        }

        [System.ComponentModel.Browsable(true)]
        public TPen Pen
        {
            get
            {
                TPen result = default(TPen);
                result = this.PenObject;
                return result;
            }

            set
            {
                this.SetPen(value);
            }

        }

        /// <summary>
        /// The explicit interface members forward to these protected virtuals, so overrides in
        /// derived classes also apply when the canvas is reached through IPersistentComponent.
        /// </summary>
        protected internal virtual void AssignTo(System.MarshalByRefObject Dest)
        {
            TPersistentHelper.AssignTo(this, Dest);
        }

        void IPersistentComponent.AssignTo(System.MarshalByRefObject Dest)
        {
            this.AssignTo(Dest);
        }

        protected internal virtual void DefineProperties(TFiler Filer)
        {
            TPersistentHelper.DefineProperties(this, Filer);
        }

        void IPersistentComponent.DefineProperties(TFiler Filer)
        {
            this.DefineProperties(Filer);
        }

        protected internal virtual System.MarshalByRefObject GetOwner()
        {
            return TPersistentHelper.GetOwner(this);
        }

        System.MarshalByRefObject IPersistentComponent.GetOwner()
        {
            return this.GetOwner();
        }

        public virtual void Assign(System.MarshalByRefObject Source)
        {
            TPersistentHelper.Assign(this, Source);
        }

        public virtual string GetNamePath()
        {
            return TPersistentHelper.GetNamePath(this);
        }

        public virtual IDesignerNotify GetRootDesigner()
        {
            return TPersistentHelper.GetRootDesigner(this);
        }

        #endregion Property Accessors

        #region TObject Methods

        /// <summary>
        /// TObject-style services all delegate to TObjectHelper; the static ones take the metaclass
        /// as Self.
        /// </summary>
        public void Free()
        {
            Borland.Delphi.TObjectHelper.Free(this);
        }

        [return:Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
        public Borland.Delphi.ComponentClassType ClassType()
        {
            return Borland.Delphi.TObjectHelper.ClassType(this);
        }

        [Borland.Delphi.TMethodAttribute(4u)]
        public static string ClassName(TCanvas.CanvasMetaclass Self)
        {
            return Borland.Delphi.TObjectHelper.ClassName(Self);
        }

        [Borland.Delphi.TMethodAttribute(4u)]
        public static bool ClassNameIs(TCanvas.CanvasMetaclass Self, [In]string Name)
        {
            return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        }

        [Borland.Delphi.TMethodAttribute(4u)]
        [return:Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
        public static Borland.Delphi.ComponentClassType ClassParent(TCanvas.CanvasMetaclass Self)
        {
            return Borland.Delphi.TObjectHelper.ClassParent(Self);
        }

        [Borland.Delphi.TMethodAttribute(4u)]
        public static global::System.Type ClassInfo(TCanvas.CanvasMetaclass Self)
        {
            return Borland.Delphi.TObjectHelper.ClassInfo(Self);
        }

        [Borland.Delphi.TMethodAttribute(4u)]
        public static bool InheritsFrom(TCanvas.CanvasMetaclass Self, Borland.Delphi.ComponentClassType AClass)
        {
            return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        }

        [Borland.Delphi.TMethodAttribute(4u)]
        public static global::System.Reflection.MemberInfo MethodAddress(TCanvas.CanvasMetaclass Self, [In]string AName)
        {
            return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
        }

        [Borland.Delphi.TMethodAttribute(4u)]
        public static string MethodName(TCanvas.CanvasMetaclass Self, global::System.Reflection.MemberInfo ACode)
        {
            return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
        }

        public object FieldAddress([In]string AName)
        {
            return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message)
        {
            Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }

        #endregion TObject Methods

        #region Implementation

        /// <summary>
        /// Runs the Graphics unit's class constructor before any TCanvas member is used, since the
        /// canvas draws on that unit's ActiveCanvases list, stock handles and ColorToRGB.
        /// </summary>
        static TCanvas()
        {
            Bootstrap.RuntimeInitializer.Initialize();
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
        }

        /// <summary>
        /// Native device context handle; zero means none, and RequiredState treats zero after
        /// CreateHandle as a failure.
        /// </summary>
        internal nint CanvasHandle;

        /// <summary>
        /// Bit set recording which of the handle, font, pen and brush are already realized in the
        /// device context; RequiredState sets bits and ResetStockObjects clears the three object
        /// bits.
        /// </summary>
        internal TCanvasState StateFlags;

        internal TFont FontObject;

        internal TPen PenObject;

        internal TBrush BrushObject;

        internal TPoint CurrentPenPosition;

        /// <summary>
        /// Raster operation used by CopyRect, stored without any check.
        /// </summary>
        internal Int32 CopyModeValue;

        /// <summary>
        /// Single handler slots behind OnChange and OnChanging; both are invoked with this canvas
        /// as the sender.
        /// </summary>
        internal TNotifyEvent ChangedHandler;

        internal TNotifyEvent ChangingHandler;

        internal Int32 TextFlagValue;

        /// <summary>
        /// Set by the first Dispose call so that later calls do nothing.
        /// </summary>
        protected internal bool Disposed_;

        /// <summary>
        /// Unrealizes the brush before selecting it, then sets the background color and mode to
        /// match the brush style.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void ApplyBrush()
        {
            Interop.NativeMethods.UnrealizeObject(this.Brush.Handle);
            Interop.NativeMethods.SelectObject(this.CanvasHandle, this.Brush.Handle);
            if (this.Brush.Style == TBrushStyle.bsSolid)
            {
                Interop.NativeMethods.SetBkColor(this.CanvasHandle, (uint)(Borland.Vcl.Units.Graphics.ColorToRGB(this.Brush.Color)));
                Interop.NativeMethods.SetBkMode(this.CanvasHandle, 2);
            }
            else
            {
                // For styles other than solid, the background color is the bitwise complement of
                // the brush color; for example RGB 0x000000FF becomes 0xFFFFFF00, and a different
                // background mode is set.
                Interop.NativeMethods.SetBkColor(this.CanvasHandle, ~((UInt32)(Borland.Vcl.Units.Graphics.ColorToRGB(this.Brush.Color))));
                Interop.NativeMethods.SetBkMode(this.CanvasHandle, 1);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void ApplyFont()
        {
            Interop.NativeMethods.SelectObject(this.CanvasHandle, this.Font.GetHandle());
            Interop.NativeMethods.SetTextColor(this.CanvasHandle, (uint)(Borland.Vcl.Units.Graphics.ColorToRGB(this.Font.Color)));
        }

        /// <summary>
        /// Selects the pen and sets the native mix mode by looking up Pen.Mode's ordinal in
        /// PenModeTable.ModeValues.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void ApplyPen()
        {
            Interop.NativeMethods.SelectObject(this.CanvasHandle, this.Pen.GetHandle());
            Interop.NativeMethods.SetROP2(this.CanvasHandle, PenModeTable.ModeValues[(int)(this.Pen.Mode)]);
        }

        /// <summary>
        /// Acts only when a handle exists and at least one of the font, pen or brush bits is set.
        /// Clearing those bits from StateFlags then changes the value, which is what the comparison
        /// tests.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void ResetStockObjects()
        {
            if ((THandleHelper.op_Inequality(this.CanvasHandle, 0)) && ((this.StateFlags & ~(TCanvasState.csFontValid | TCanvasState.csPenValid | TCanvasState.csBrushValid)) != this.StateFlags))
            {
                Interop.NativeMethods.SelectObject(this.CanvasHandle, Borland.Vcl.Units.Graphics.BlackPenHandle);
                Interop.NativeMethods.SelectObject(this.CanvasHandle, Borland.Vcl.Units.Graphics.NullBrushHandle);
                Interop.NativeMethods.SelectObject(this.CanvasHandle, Borland.Vcl.Units.Graphics.SystemFontHandle);
                // Keeps csHandleValid and clears only the three object bits; for example
                // Handle|Pen becomes Handle.
                this.StateFlags = this.StateFlags & ~(TCanvasState.csFontValid | TCanvasState.csPenValid | TCanvasState.csBrushValid);
            }
        }

        /// <summary>
        /// Reports right-to-left only when bit 128 of TextFlags is set and the window origin's X is
        /// not zero; in every other case it is left-to-right.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal TCanvasOrientation GetCanvasOrientation()
        {
            TCanvasOrientation result = TCanvasOrientation.coLeftToRight;
            if ((TextFlagValue & 128) != 0)
            {
                TPoint Origin;
                // Uses the Handle property, so this query raises OnChanging and realizes the full
                // state.
                Interop.NativeMethods.GetWindowOrgEx(Handle, out Origin);
                if (Origin.X != 0)
                {
                    result = TCanvasOrientation.coRightToLeft;
                }
            }
            return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal TRect GetClipRect()
        {
            TRect result = default(TRect);
            this.RequiredState(TCanvasState.csHandleValid);
            Interop.NativeMethods.GetClipBox(CanvasHandle, out result);
            return result;
        }

        /// <summary>
        /// Backs the Handle getter: it raises OnChanging and realizes every part of the state, but
        /// raises no OnChanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [return:THandle]
        internal IntPtr GetHandleValue()
        {
            IntPtr result = default(IntPtr);
            this.Changing();
            this.RequiredState(TCanvasState.csHandleValid | TCanvasState.csFontValid | TCanvasState.csPenValid | TCanvasState.csBrushValid);
            result = CanvasHandle;
            return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal TPoint GetPenPosition()
        {
            TPoint result = default(TPoint);
            this.RequiredState(TCanvasState.csHandleValid);
            Interop.NativeMethods.GetCurrentPositionEx(this.CanvasHandle, out result);
            return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal TColor GetPixel(Int32 X, Int32 Y)
        {
            TColor result = default(TColor);
            this.RequiredState(TCanvasState.csHandleValid);
            // The native value is reinterpreted as Int32 and then cast to TColor without any
            // conversion.
            result = (TColor)(Int32)(Interop.NativeMethods.GetPixel(this.CanvasHandle, X, Y));
            return result;
        }

        /// <summary>
        /// The setters copy values into the owned objects through Assign.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void SetBrush(TBrush Value)
        {
            BrushObject.Assign(Value);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void SetFont(TFont Value)
        {
            FontObject.Assign(Value);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void SetPen(TPen Value)
        {
            PenObject.Assign(Value);
        }

        /// <summary>
        /// Goes through MoveTo, so it realizes the handle but raises no change events.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void SetPenPosition(TPoint Value)
        {
            MoveTo(Value.X, Value.Y);
        }

        /// <summary>
        /// Converts Value with ColorToRGB before writing it. Besides the handle, the pen is also
        /// realized.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void SetPixel(Int32 X, Int32 Y, TColor Value)
        {
            this.Changing();
            this.RequiredState(TCanvasState.csHandleValid | TCanvasState.csPenValid);
            Interop.NativeMethods.SetPixel(this.CanvasHandle, X, Y, unchecked((uint)(Borland.Vcl.Units.Graphics.ColorToRGB(Value))));
            this.Changed();
        }

        /// <summary>
        /// Change hooks used by every drawing method. They invoke the single stored handler, if
        /// any, and derived classes can override them.
        /// </summary>
        protected internal virtual void Changed()
        {
            if (this.ChangedHandler != null)
                this.ChangedHandler(this);
        }

        protected internal virtual void Changing()
        {
            if (this.ChangingHandler != null)
                this.ChangingHandler(this);
        }

        /// <summary>
        /// The base version creates nothing, so unless a derived class sets a handle, RequiredState
        /// throws on the first drawing call.
        /// </summary>
        protected internal virtual void CreateHandle()
        {
        }

        /// <summary>
        /// Makes sure the parts in ReqState are realized, doing work only for bits not yet in
        /// StateFlags.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal void RequiredState(TCanvasState ReqState)
        {
            TCanvasState NeededState;
            // Finds only the missing bits; for example with StateFlags = Handle and ReqState =
            // Handle|Pen|Brush, NeededState is Pen|Brush, so only ApplyPen and ApplyBrush run.
            NeededState = ReqState & ~(this.StateFlags);
            if (NeededState != 0)
            {
                // The handle comes first because applying the font, pen and brush all select
                // objects into it. If the handle is still zero after CreateHandle, an
                // EInvalidOperation is thrown.
                if ((NeededState & TCanvasState.csHandleValid) != 0)
                {
                    this.CreateHandle();
                    if (THandleHelper.op_Equality(CanvasHandle, 0))
                    {
                        throw EInvalidOperation.CreateRes(EInvalidOperation.EInvalidOperationMetaclass.Instance, Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.Consts), Strings.ResourceStrings.ResolveString(12774)));
                    }
                }
                if ((NeededState & TCanvasState.csFontValid) != 0)
                {
                    ApplyFont();
                }
                if ((NeededState & TCanvasState.csPenValid) != 0)
                {
                    ApplyPen();
                }
                if ((NeededState & TCanvasState.csBrushValid) != 0)
                {
                    ApplyBrush();
                }
                // Marks the parts just applied as realized only after all steps succeed, so a
                // throw leaves StateFlags unchanged and the next call tries again.
                this.StateFlags |= NeededState;
            }
        }

        #endregion Implementation

    }

    #endregion TCanvas
}
