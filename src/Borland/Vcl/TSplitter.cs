/*
 * Implements a thin control that lets the user drag to resize the sibling control it sits against.
 * On a left-button press, MouseDown picks that neighbour with FindControlUnderSplitter, works out
 * the size limit, takes a drawing context on the parent and hooks a key handler on the form's
 * active control. MouseMove turns each pointer position into a clamped proposed size through
 * ComputeSizeChange and DoCanResize, then either moves an outline drawn by DrawSizingOutline or
 * resizes the neighbour at once. MouseUp applies the last proposed size with ApplySize, and
 * StopSizing undoes what MouseDown set up. The drag-state fields only hold meaningful values
 * between those calls.
 */
using System;
using System.ComponentModel;

namespace Borland.Vcl
{
    public class TSplitter : TGraphicControl
    {
        /// <summary>
        /// Control whose key events are hooked for the length of a drag, so the key handler can end
        /// sizing; kept so StopSizing can unhook the same delegate.
        /// </summary>
        internal TWinControl hookedControl;
        internal bool autoSnapEnabled;
        internal bool isBeveled;
        internal TBrush sizingBrush;
        /// <summary>
        /// Neighbour being resized; non-null exactly while a drag is in progress, and every sizing
        /// method relies on that.
        /// </summary>
        internal TControl sizedControl;
        /// <summary>
        /// Pointer position at the left-button press, in this control's coordinates;
        /// ComputeSizeChange measures every move against it.
        /// </summary>
        internal TPoint mouseDownPoint;
        /// <summary>
        /// Parent window drawing context, held from PrepareOverlay until ReleaseOverlay.
        /// </summary>
        internal IntPtr overlayDC;
        /// <summary>
        /// Flips on every DrawSizingOutline call, so an even number of calls leaves it false;
        /// StopSizing uses it to erase an outline still on screen.
        /// </summary>
        internal bool outlineVisible;
        internal NaturalNumber minimumSize;
        /// <summary>
        /// Largest size the neighbour may reach during the current drag, computed once in
        /// MouseDown.
        /// </summary>
        internal Int32 maxPosition;
        /// <summary>
        /// Size the neighbour will get on ApplySize; sizeDelta holds the matching pointer offset
        /// used to place the outline.
        /// </summary>
        internal Int32 proposedSize;
        internal TKeyEvent keyHandler;
        /// <summary>
        /// Size last applied, compared with proposedSize so ApplySize does nothing when they are
        /// equal.
        /// </summary>
        internal Int32 appliedSize;
        /// <summary>
        /// Object that was selected in overlayDC before the pattern brush, restored by
        /// ReleaseOverlay.
        /// </summary>
        internal IntPtr patternBrushHandle;
        internal TResizeStyle resizeMode;
        internal Int32 sizeDelta;
        internal TSplitterCanResizeEvent canResizeHandler;
        internal TNotifyEvent movedHandler;
        internal TNotifyEvent paintHandler;

        internal void PrepareOverlay()
        {
            // Draws on the parent's window rather than on this control, so the outline can move
            // across sibling controls.
            overlayDC = Interop.NativeMethods.GetDCEx(Parent.Handle, IntPtr.Zero, 1042u);
            if (ResizeStyle == TResizeStyle.rsPattern)
            {
                // The brush is created only when missing; ReleaseOverlay frees it, so each drag in
                // pattern style creates it again.
                if (sizingBrush == null)
                {
                    sizingBrush = new TBrush();
                    sizingBrush.Bitmap = Borland.Vcl.Units.Graphics.AllocPatternBitmap(TColor.clBlack, TColor.clWhite);
                }
                patternBrushHandle = Interop.NativeMethods.SelectObject(overlayDC, sizingBrush.Handle);
            }
        }

        /// <summary>
        /// Turns a pointer position into the neighbour's new size and the pointer offset that
        /// matches it. The offset is taken along X for left/right alignment and along Y otherwise.
        /// It is added to the width or height for left/top and subtracted for right/bottom, because
        /// dragging toward the neighbour shrinks it. The size is then clamped to the range
        /// minimumSize..maxPosition.
        /// </summary>
        internal void ComputeSizeChange(Int32 x, Int32 y, ref Int32 newSize, ref Int32 delta)
        {
            Int32 size;
            switch (Align)
            {
                case TAlign.alLeft:
                case TAlign.alRight:
                    delta = x - mouseDownPoint.X;
                    break;
                default:
                    delta = y - mouseDownPoint.Y;
                    break;
            }
            size = 0;
            switch (Align)
            {
                case TAlign.alLeft:
                    size = sizedControl.Width + delta;
                    break;
                case TAlign.alRight:
                    size = sizedControl.Width - delta;
                    break;
                case TAlign.alTop:
                    size = sizedControl.Height + delta;
                    break;
                case TAlign.alBottom:
                    size = sizedControl.Height - delta;
                    break;
            }

            newSize = size;
            if (size < (int)minimumSize)
                newSize = (int)minimumSize;
            else
            {
                if (size > maxPosition)
                    newSize = maxPosition;
            }
            // When clamping changed the size, the offset is corrected to agree with it. Example,
            // alLeft: width 100, press at X=1, move to X=-150 gives delta -151 and size -51,
            // clamped to 30; size becomes 30-(-51)=81 and delta -70, and 100-70 is 30. Example,
            // alRight: width 100, delta 90 gives size 10, clamped to 30; size becomes 10-30=-20
            // and delta 70, and 100-70 is 30.
            if (size != newSize)
            {
                switch (Align)
                {
                    case TAlign.alBottom:
                    case TAlign.alRight:
                        size -= newSize;
                        break;
                    default:
                        size = newSize - size;
                        break;
                }
                delta = (delta + size);
            }
        }
        /// <summary>
        /// Draws the splitter-sized rectangle on the parent's context, shifted by sizeDelta along
        /// the drag axis. The position comes from Left and Top, which do not change during the
        /// drag, plus the current sizeDelta. Callers rely on pairing the calls: one call at the old
        /// offset and one at the new offset moves the outline.
        /// </summary>
        internal void DrawSizingOutline()
        {
            TPoint point;
            outlineVisible = (outlineVisible == false);
            point = Borland.Vcl.Units.Types.Point(Left, Top);
            switch (Align)
            {
                case TAlign.alLeft:
                case TAlign.alRight:
                    point.X = Left + sizeDelta;
                    break;
                default:
                    point.Y = Top + sizeDelta;
                    break;
            }
            Interop.NativeMethods.PatBlt(overlayDC, point.X, point.Y, Width, Height, 5898313u);
        }
        /// <summary>
        /// Finds the neighbour by probing one point just outside the splitter: one pixel before its
        /// left or top edge, or at its right or bottom edge. Splitters with any other alignment
        /// return null, so no drag starts.
        /// </summary>
        internal TControl FindControlUnderSplitter()
        {
            TControl control;
            TRect bounds;
            TPoint point = Borland.Vcl.Units.Types.Point(Left, Top);
            switch (Align)
            {
                case TAlign.alLeft:
                    point.X = point.X - 1;
                    break;
                case TAlign.alRight:
                    point.X = point.X + Width;
                    break;
                case TAlign.alTop:
                    point.Y = point.Y - 1;
                    break;
                case TAlign.alBottom:
                    point.Y = point.Y + Height;
                    break;
                default:
                    return null;
            }
            // Returns the first visible, enabled child of Parent whose bounds contain the probe
            // point, in Parent's control order, or null if none does.
            for (int i = 0; i < Parent.ControlCount; i++)
            {
                control = Parent.get_Controls(i);
                if ((control.Visible) && (control.Enabled))
                {
                    bounds = control.BoundsRect;
                    // Gives a control with zero width or height a one-pixel extent toward the side
                    // the probe comes from, so a collapsed neighbour can still be found and
                    // dragged open.
                    if ((bounds.Right - bounds.Left) == 0)
                    {
                        switch (Align)
                        {
                            case TAlign.alTop:
                            case TAlign.alLeft:
                                bounds.Left = bounds.Left - 1;
                                break;
                            default:
                                bounds.Right = bounds.Right + 1;
                                break;
                        }
                    }
                    if ((bounds.Bottom - bounds.Top) == 0)
                    {
                        switch (Align)
                        {
                            case TAlign.alTop:
                            case TAlign.alLeft:
                                bounds.Top = bounds.Top - 1;
                                break;
                            default:
                                bounds.Bottom = bounds.Bottom + 1;
                                break;
                        }
                    }
                    if (Borland.Vcl.Units.Types.PtInRect(bounds, point))
                        return control;
                }
            }
            return null;
        }
        internal void OnSizingKeyDown(object sender, ref ushort key, TShiftState shift)
        {
            // Key code 27 cancels the drag through StopSizing without calling ApplySize, so in
            // outline styles the neighbour keeps its size.
            if (key == 27)
                StopSizing();
        }
        /// <summary>
        /// Reverses PrepareOverlay: it puts the saved object back into the context before releasing
        /// it, then frees the pattern brush.
        /// </summary>
        internal void ReleaseOverlay()
        {
            if (patternBrushHandle != IntPtr.Zero)
                Interop.NativeMethods.SelectObject(overlayDC, patternBrushHandle);
            Interop.NativeMethods.ReleaseDC(Parent.Handle, overlayDC);
            if (sizingBrush != null)
            {
                sizingBrush.Free();
                sizingBrush = null;
            }
        }
        internal void SetBeveled(Boolean value)
        {
            isBeveled = value;
            Repaint();
        }
        /// <summary>
        /// Resizes the neighbour to proposedSize when that differs from the last applied size, then
        /// calls Update and raises OnMoved.
        /// </summary>
        internal void ApplySize()
        {
            if (proposedSize != appliedSize)
            {
                switch (Align)
                {
                    case TAlign.alLeft:
                        sizedControl.Width = proposedSize;
                        break;
                    case TAlign.alTop:
                        sizedControl.Height = proposedSize;
                        break;
                    // For right and bottom alignment the neighbour's left or top edge moves by the
                    // size change, so its far edge stays where it is. Parent alignment is switched
                    // off around the two assignments so the parent does not realign between them.
                    // The try/finally makes sure alignment is switched back on even if an
                    // assignment throws.
                    case TAlign.alRight:
                        Parent.DisableAlign();
                        try
                        {
                            sizedControl.Left = sizedControl.Left + (sizedControl.Width - proposedSize);
                            sizedControl.Width = proposedSize;
                        }
                        finally
                        {
                            Parent.EnableAlign();
                        }
                        break;
                    case TAlign.alBottom:
                        Parent.DisableAlign();
                        try
                        {
                            sizedControl.Top = sizedControl.Top + (sizedControl.Height - proposedSize);
                            sizedControl.Height = proposedSize;
                        }
                        finally
                        {
                            Parent.EnableAlign();
                        }
                        break;
                }
                Update();
                if (movedHandler != null)
                    movedHandler(this);
                // Recorded last, so a handler that triggers ApplySize again during OnMoved still
                // sees the old applied size.
                appliedSize = proposedSize;
            }
        }
        /// <summary>
        /// Stores the result straight into the drag fields; MouseDown uses it to start the outline
        /// at the splitter's current position.
        /// </summary>
        internal void ComputeNewSize(Int32 x, Int32 y)
        {
            ComputeSizeChange(x, y, ref proposedSize, ref sizeDelta);
        }
        /// <summary>
        /// Returns true unless an OnCanResize handler sets the result to false; the handler may
        /// also change the proposed size through NewSize.
        /// </summary>
        protected internal virtual Boolean CanResize(ref Int32 NewSize)
        {
            Boolean result = true;
            if (canResizeHandler != null)
                canResizeHandler(this, ref NewSize, ref result);
            return result;
        }
        /// <summary>
        /// Adds auto-snap to CanResize. ComputeSizeChange never returns less than MinSize, so
        /// dragging below it gives exactly MinSize, which then becomes 0. For example, with MinSize
        /// 30 a drag to size 12 is clamped to 30 and snapped to 0, collapsing the neighbour.
        /// </summary>
        protected internal virtual Boolean DoCanResize(ref Int32 NewSize)
        {
            Boolean result = CanResize(ref NewSize);
            if ((result) && (NewSize <= (int)MinSize) && (autoSnapEnabled))
                NewSize = 0;
            return result;
        }
        protected internal override void MouseDown(TMouseButton Button, TShiftState Shift, Int32 X, Int32 Y)
        {
            TControl control;
            TCustomForm form;
            base.MouseDown(Button, Shift, X, Y);
            if (Button == TMouseButton.mbLeft)
            {
                // The press point is recorded even when no neighbour is found, but the rest of the
                // drag setup only runs when one is found.
                sizedControl = FindControlUnderSplitter();
                mouseDownPoint = Borland.Vcl.Units.Types.Point(X, Y);
                if (sizedControl != null)
                {
                    switch (Align)
                    {
                        case TAlign.alLeft:
                        case TAlign.alRight:
                            // The limit is the parent's client extent minus MinSize, minus every
                            // visible sibling aligned on the same axis (this splitter and the
                            // neighbour included), plus the neighbour's own size back. Example:
                            // client width 500, MinSize 30, neighbour 100, this 3-wide splitter,
                            // nothing else: 500-30-100-3+100 = 467.
                            maxPosition = Parent.ClientWidth - (int)minimumSize;
                            for (int i = 0; i < Parent.ControlCount; i++)
                            {
                                control = Parent.get_Controls(i);
                                if (control.Visible)
                                {
                                    switch (control.Align)
                                    {
                                        case TAlign.alLeft:
                                        case TAlign.alRight:
                                            maxPosition = maxPosition - control.Width;
                                            break;
                                    }
                                }
                            }
                            maxPosition = maxPosition + sizedControl.Width;
                            break;
                        default:
                            maxPosition = Parent.ClientHeight - (int)minimumSize;
                            for (int i = 0; i < Parent.ControlCount; i++)
                            {
                                control = Parent.get_Controls(i);
                                if (control.Visible)
                                {
                                    switch (control.Align)
                                    {
                                        case TAlign.alTop:
                                        case TAlign.alBottom:
                                            maxPosition = maxPosition - control.Height;
                                            break;
                                    }
                                }
                            }
                            maxPosition = maxPosition + sizedControl.Height;
                            break;
                    }
                    // Called with the press point itself, so the offset starts at 0 and
                    // proposedSize at the neighbour's current size, clamped to the limits.
                    ComputeNewSize(X, Y);
                    PrepareOverlay();
                    // Hooks the key handler on the form's active control, not on this control,
                    // because a graphic control does not take keyboard focus.
                    form = Borland.Vcl.Units.Forms.ValidParentForm(this, true);
                    if (form.ActiveControl != null)
                    {
                        hookedControl = form.ActiveControl;
                        keyHandler = OnSizingKeyDown;
                        ((IControl)hookedControl).HookDelegate(Strings.ResourceStrings.ResolveString(627090), keyHandler);
                    }
                    // Draws the first outline; from here on outlineVisible is true until it is
                    // erased.
                    switch (ResizeStyle)
                    {
                        case TResizeStyle.rsLine:
                        case TResizeStyle.rsPattern:
                            DrawSizingOutline();
                            break;
                    }
                }
            }
        }
        protected internal override void MouseMove(TShiftState Shift, Int32 X, Int32 Y)
        {
            Int32 newSize = default;
            Int32 delta = default;
            base.MouseMove(Shift, X, Y);
            // Works only while the left button is held and a drag started in MouseDown. When
            // DoCanResize refuses a size, the fields and the outline stay as they were.
            if ((Shift & TShiftState.ssLeft) != 0)
            {
                if (sizedControl != null)
                {
                    ComputeSizeChange(X, Y, ref newSize, ref delta);
                    if (DoCanResize(ref newSize))
                    {
                        // The outline is erased at the old offset before the fields change and
                        // drawn again at the new one afterwards. Reversing this order would leave
                        // stale outlines on the parent.
                        switch (ResizeStyle)
                        {
                            case TResizeStyle.rsLine:
                            case TResizeStyle.rsPattern:
                                DrawSizingOutline();
                                break;
                        }
                        proposedSize = newSize;
                        sizeDelta = delta;
                        // In update style the neighbour is resized on every accepted move; in the
                        // outline styles only MouseUp applies the size.
                        if (ResizeStyle == TResizeStyle.rsUpdate)
                            ApplySize();
                        switch (ResizeStyle)
                        {
                            case TResizeStyle.rsLine:
                            case TResizeStyle.rsPattern:
                                DrawSizingOutline();
                                break;
                        }
                    }
                }
            }
        }
        protected internal override void MouseUp(TMouseButton Button, TShiftState Shift, Int32 X, Int32 Y)
        {
            base.MouseUp(Button, Shift, X, Y);
            if (sizedControl != null)
            {
                // The outline is erased before the size is applied, and that call clears
                // outlineVisible, so StopSizing does not draw it again.
                switch (ResizeStyle)
                {
                    case TResizeStyle.rsLine:
                    case TResizeStyle.rsPattern:
                        DrawSizingOutline();
                        break;
                }
                ApplySize();
                StopSizing();
            }
        }
        protected internal override void Paint()
        {
            TCanvas canvas;
            IntPtr brush;
            // rect is a copy of the client area, so the bevel changes below do not affect the
            // FillRect call.
            TRect rect = ClientRect;
            Canvas.Brush.Color = Color;
            Canvas.FillRect(ClientRect);
            if (Beveled)
            {
                // Shrinks the rectangle by one pixel across the thin axis and grows it by two
                // along the long axis, so the bevel frame extends past the ends. The highlight
                // frame is drawn offset by (1,1), the shadow frame at (-1,-1) from the original
                // position. Each brush is deleted right after its FrameRect call.
                switch (Align)
                {
                    case TAlign.alLeft:
                    case TAlign.alRight:
                        Interop.NativeMethods.InflateRect(ref rect, -1, 2);
                        break;
                    default:
                        Interop.NativeMethods.InflateRect(ref rect, 2, -1);
                        break;
                }
                Borland.Vcl.Units.Types.OffsetRect(ref rect, 1, 1);
                brush = Interop.NativeMethods.CreateSolidBrush((uint)Borland.Vcl.Units.Graphics.ColorToRGB(Borland.Vcl.Units.Graphics.clBtnHighlight));
                Interop.NativeMethods.FrameRect(Canvas.Handle, ref rect, brush);
                Interop.NativeMethods.DeleteObject(brush);
                Borland.Vcl.Units.Types.OffsetRect(ref rect, -2, -2);
                brush = Interop.NativeMethods.CreateSolidBrush((uint)Borland.Vcl.Units.Graphics.ColorToRGB(Borland.Vcl.Units.Graphics.clBtnShadow));
                Interop.NativeMethods.FrameRect(Canvas.Handle, ref rect, brush);
                Interop.NativeMethods.DeleteObject(brush);
            }
            // At design time a dotted outline is drawn over the whole control, so the splitter
            // stays visible even when its colour matches the parent.
            if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) != 0)
            {
                canvas = Canvas;
                canvas.Pen.Style = TPenStyle.psDot;
                canvas.Pen.Mode = TPenMode.pmXor;
                canvas.Pen.Color = (TColor)16767182;
                canvas.Brush.Style = TBrushStyle.bsClear;
                canvas.Rectangle(0, 0, ClientWidth, ClientHeight);
            }
            if (paintHandler != null)
                paintHandler(this);
        }
        protected internal override void RequestAlign()
        {
            base.RequestAlign();
            // Changes the cursor only if it is still one of the two split cursors, so a custom
            // cursor chosen by the user survives a change of alignment.
            if ((Cursor == TCursor.crVSplit) || (Cursor == TCursor.crHSplit))
            {
                switch (Align)
                {
                    case TAlign.alTop:
                    case TAlign.alBottom:
                        Cursor = TCursor.crVSplit;
                        break;
                    default:
                        Cursor = TCursor.crHSplit;
                        break;
                }
            }
        }
        /// <summary>
        /// Ends a drag, whether it finished normally or was cancelled by key. sizedControl is
        /// cleared before the overlay is released, which stops further MouseMove and MouseUp
        /// processing. The key hook is removed only if one was installed. OnMoved is raised on
        /// every call, even when no drag was active.
        /// </summary>
        protected internal virtual void StopSizing()
        {
            if (sizedControl != null)
            {
                if (outlineVisible)
                    DrawSizingOutline();
                sizedControl = null;
                ReleaseOverlay();
                if ((hookedControl != null) && (keyHandler != null))
                {
                    ((IControl)hookedControl).UnhookDelegate(Strings.ResourceStrings.ResolveString(627112), keyHandler);
                    hookedControl = null;
                    keyHandler = null;
                }
            }
            if (movedHandler != null)
                movedHandler(this);
        }
        public TSplitter(Component AOwner) : base(AOwner)
        {
            // Defaults match the designer attributes on the properties below: a 3-pixel,
            // left-aligned splitter with a minimum neighbour size of 30.
            AutoSnap = true;
            Height = 100;
            Align = TAlign.alLeft;
            Width = 3;
            Cursor = TCursor.crHSplit;
            minimumSize = (NaturalNumber)30;
            ResizeStyle = TResizeStyle.rsPattern;
            // -1 makes the first ApplySize differ from any proposed size of zero or more, so it
            // always takes effect.
            appliedSize = -1;
        }
        public override void Dispose()
        {
            // The Disposed_ guard makes a second Dispose call do nothing.
            if (!Disposed_)
            {
                sizingBrush.Free();
                base.Dispose();
                Disposed_ = true;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public new TCanvas Canvas
        {
            get
            {
                return base.Canvas;
            }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue(TAlign.alLeft)]
        public new TAlign Align
        {
            get
            {
                return base.Align;
            }
            set => base.Align = value;
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue(true)]
        public Boolean AutoSnap
        {
            get
            {
                return autoSnapEnabled;
            }
            set => autoSnapEnabled = value;
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue(false)]
        public Boolean Beveled
        {
            get
            {
                return isBeveled;
            }
            // Goes through SetBeveled so the new bevel setting is painted right away.
            set => SetBeveled(value);
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue(-16777211)]
        public new TColor Color
        {
            get
            {
                return base.Color;
            }
            set => base.Color = value;
        }

        public new Boolean stored_Color()
        {
            return base.stored_Color();
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue(TCursor.crHSplit)]
        public new TCursor Cursor
        {
            get
            {
                return base.Cursor;
            }
            set => base.Cursor = value;
        }

        [System.ComponentModel.Browsable(true)]
        public new TSizeConstraints Constraints
        {
            get
            {
                return base.Constraints;
            }
            set => base.Constraints = value;
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue(30)]
        public NaturalNumber MinSize
        {
            get
            {
                return minimumSize;
            }
            set => minimumSize = value;
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue(true)]
        public new Boolean ParentColor
        {
            get
            {
                return base.ParentColor;
            }
            set => base.ParentColor = value;
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue(TResizeStyle.rsPattern)]
        public TResizeStyle ResizeStyle
        {
            get
            {
                return resizeMode;
            }
            set => resizeMode = value;
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue(true)]
        public new Boolean Visible
        {
            get
            {
                return base.Visible;
            }
            set => base.Visible = value;
        }

        public new Boolean stored_Visible()
        {
            return base.stored_Visible();
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue(3)]
        public new Int32 Width
        {
            get
            {
                return base.Width;
            }
            set => base.Width = value;
        }

        public TSplitterCanResizeEvent get_OnCanResize()
        {
            return canResizeHandler;
        }

        public void set_OnCanResize(TSplitterCanResizeEvent Value)
        {
            canResizeHandler = Value;
        }

        /// <summary>
        /// Each event holds a single handler: adding replaces the current one, and removing clears
        /// it only if the same delegate is passed.
        /// </summary>
        public event TSplitterCanResizeEvent OnCanResize
        {
            add => set_OnCanResize(value);
            remove { if (get_OnCanResize() == value) set_OnCanResize(null); }
        }

        public TNotifyEvent get_OnMoved()
        {
            return movedHandler;
        }

        public void set_OnMoved(TNotifyEvent Value)
        {
            movedHandler = Value;
        }

        public event TNotifyEvent OnMoved
        {
            add => set_OnMoved(value);
            remove { if (get_OnMoved() == value) set_OnMoved(null); }
        }

        public TNotifyEvent get_OnPaint()
        {
            return paintHandler;
        }

        public void set_OnPaint(TNotifyEvent Value)
        {
            paintHandler = Value;
        }

        public event TNotifyEvent OnPaint
        {
            add => set_OnPaint(value);
            remove { if (get_OnPaint() == value) set_OnPaint(null); }
        }

        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public class SplitterClassFactory : TGraphicControl.GraphicControlFactory
        {
            /// <summary>
            /// Single factory instance, created by the static constructor when the class is first
            /// used.
            /// </summary>
            public static TSplitter.SplitterClassFactory SharedInstance;
            public SplitterClassFactory()
            {
                // Links this factory to the TSplitter type and chains it to the graphic-control
                // factory as its parent.
                FInstanceTypeHandle = typeof(TSplitter).TypeHandle;
                FClassParent = TGraphicControl.GraphicControlFactory.Instance;
            }
            static SplitterClassFactory()
            {
                SharedInstance = new SplitterClassFactory();
            }
            public override Object CreateInstance(Component AOwner)
            {
                Object result = new TSplitter(AOwner);
                return result;
            }
        }
    }
}
