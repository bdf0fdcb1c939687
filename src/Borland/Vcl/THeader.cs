using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace Borland.Vcl
{
    /// <summary>
    /// The THeader component is a container component that is logically divided into sections. The user can resize
    /// sections by dragging the boundaries between them.
    /// </summary>
    [TUnitName("Borland.Vcl.ExtCtrls")]
    public class THeader : TCustomControl
    {
        internal TStrings sectionList;
        internal TPoint lastMousePos;
        internal bool isSizing;

        internal bool allowResize;
        internal TBorderStyle borderStyle;
        internal int sizingSection;
        internal int hitOffset;

        internal TSectionEvent sizingEvent;
        internal TSectionEvent sizedEvent;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetBorderStyle(TBorderStyle value)
        {
            if (value != borderStyle)
            {
                borderStyle = value;
                // The new border only shows once the window is rebuilt through CreateParams.
                RecreateWnd();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ClearSections()
        {
            if (sectionList != null)
                sectionList.Clear();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void AssignSections(TStrings value)
        {
            sectionList.Assign(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int GetSectionWidth(int index)
        {
            int result;
            // The last section has no width of its own: it gets what the other sections leave of
            // the client width. Example: ClientWidth 250 and the first two of three sections at
            // 100 and 80 leave 70 for the last. The result goes negative if the others exceed the
            // client width. With an empty list, index -1 takes this branch and returns the whole
            // ClientWidth.
            if (index == sectionList.Count - 1)
            {
                int total = 0;
                for (int i = 0; i < index; i++)
                    total += ((sectionList as HeaderControls.HeaderStrings).items[i] as StringItems.StringItem).Width;

                result = ClientWidth - total;
            }
            else
            {
                // Any other index outside the list reads as 0 instead of failing.
                if (index >= 0 && index < sectionList.Count)
                    result = ((sectionList as HeaderControls.HeaderStrings).items[index] as StringItems.StringItem).Width;
                else
                    result = 0;
            }

            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetSectionWidth(int index, int value)
        {
            // The width is stored even for the last section, though GetSectionWidth and Paint do
            // not use it there.
            if (index >= 0)
            {
                ((sectionList as HeaderControls.HeaderStrings).items[index] as StringItems.StringItem).Width = value;
                Invalidate();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [MessageMethod(32)]
        public virtual void WMSetCursor(ref TWMSetCursor Msg)
        {
            IntPtr cursor = IntPtr.Zero;
            // Reset on every cursor query; isSizing below decides whether the value counts.
            sizingSection = 0;
            // lastMousePos holds the screen position stored by WMNCHitTest and is converted to
            // client coordinates in place.
            lastMousePos = ScreenToClient(lastMousePos);
            // Boundaries are measured from x = 2, and the pointer is shifted by the same 2 pixels
            // before comparing.
            int right = 2;
            // HitTest 1 is HTCLIENT, so over the border or other non-client parts no boundary is
            // looked for.
            if (Msg.HitTest == 1)
            {
                // Only boundaries between sections are draggable; the last section has none
                // because it always runs to the right edge.
                for (int i = 0; i < sectionList.Count - 1; i++)
                {
                    right += ((sectionList as HeaderControls.HeaderStrings).items[i] as StringItems.StringItem).Width;
                    // hitOffset is the signed distance from the pointer to the boundary, kept so
                    // MouseMove holds the boundary at that distance while dragging. A boundary
                    // counts as hit within 3 pixels either side, and the first one found wins.
                    hitOffset = right - (lastMousePos.X + 2);
                    if (Math.Abs(hitOffset) < 4)
                    {
                        // 32644 is the standard IDC_SIZEWE left-right resize cursor.
                        cursor = Interop.NativeMethods.LoadCursor(IntPtr.Zero, 32644);
                        sizingSection = i;
                        break;
                    }
                }
            }

            bool designing = (TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) != 0;
            // Dragging is offered when resizing is allowed, and always at design time, but only
            // while the pointer is on a boundary. MouseDown, MouseMove and MouseUp all read this
            // flag.
            isSizing = (allowResize || designing) && cursor != IntPtr.Zero;
            if (isSizing)
                Interop.NativeMethods.SetCursor(cursor);
            else
                base.WMSetCursor(ref Msg);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [MessageMethod(132)]
        public virtual void WMNCHitTest(ref TWMPosition Msg)
        {
            base.WMNCHitTest(ref Msg);
            TSmallPoint position = Msg.Pos;
            TPoint point;
            point.X = position.X;
            point.Y = position.Y;
            // Stores the pointer in screen coordinates for the WM_SETCURSOR handler that follows,
            // which converts it.
            lastMousePos = point;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [MessageMethod(5)]
        public virtual void WMSize(ref TWMSize Msg)
        {
            base.WMSize(ref Msg);
            // The last section's width depends on ClientWidth, so the whole header is repainted on
            // every size change.
            Invalidate();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void Paint()
        {
            const uint BDR_RAISEDINNER = 4;
            const uint BF_TOPLEFT = 3;
            const uint BF_BOTTOMRIGHT = 12;
            int index;
            TRect rect;
            int width;
            string text;
            TCanvas canvas;
            canvas = Canvas;
            canvas.Font = Font;
            canvas.Brush.Color = TColor.clBtnFace;
            index = 0;
            // Text is centred vertically using the height of one resource string, so every section
            // shares the same baseline.
            int textTop = (ClientHeight - Canvas.TextHeight(Strings.ResourceStrings.ResolveString(627020))) / 2;
            // rect starts with zero width at x = 0; each pass moves its left edge to the previous
            // right edge.
            rect = Borland.Vcl.Units.Types.Rect(0, 0, 0, ClientHeight);
            width = 0;
            text = "";
            // Runs at least once, so an empty list still paints one blank section across the whole
            // control.
            do
            {
                if (index < sectionList.Count)
                {
                    StringItems.StringItem item = (sectionList as HeaderControls.HeaderStrings).items[index] as StringItems.StringItem;
                    width = item.Width;
                    text = item.Text;
                    index++;
                }

                rect.Left = rect.Right;
                rect.Right = rect.Right + width;
                // A section ending within 2 pixels of the right edge, or the last section, is
                // stretched to the edge, which also ends the loop; sections beyond it are not
                // drawn. Example: ClientWidth 250 and widths 100 and 149 make the second section
                // end at 250 instead of 249.
                if (ClientWidth - rect.Right < 2 || index == sectionList.Count)
                    rect.Right = ClientWidth;
                // Text is clipped inside the 1-pixel edge and starts 3 pixels from the section's
                // left side.
                canvas.TextRect(Borland.Vcl.Units.Types.Rect(rect.Left + 1, rect.Top + 1, rect.Right - 1, rect.Bottom - 1), rect.Left + 3, textTop, text);
                // The two DrawEdge calls together give each cell a raised inner edge on all four
                // sides.
                Interop.NativeMethods.DrawEdge(Canvas.Handle, ref rect, BDR_RAISEDINNER, BF_TOPLEFT);
                Interop.NativeMethods.DrawEdge(Canvas.Handle, ref rect, BDR_RAISEDINNER, BF_BOTTOMRIGHT);
            } while (rect.Right != ClientWidth);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void CreateParams(ref TCreateParams Params)
        {
            base.CreateParams(ref Params);
            // Border style bits are applied only here, when the window is created.
            Params.Style |= FloatMasks.MaskConstants.Masks[(byte)borderStyle];
            ref TWndClassInfo windowClass = ref Params.WindowClass;
            // Clears the low two class-style bits, CS_VREDRAW and CS_HREDRAW, so resizing does not
            // by itself repaint the whole window; WMSize invalidates explicitly instead.
            windowClass.style &= 4294967292;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void MouseDown(TMouseButton Button, TShiftState Shift, int X, int Y)
        {
            base.MouseDown(Button, Shift, X, Y);
            // The left button starts a drag, and at design time the right button does too. Nothing
            // happens unless WMSetCursor found a boundary under the pointer.
            if ((((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) != 0) && (Button == TMouseButton.mbRight)) || (Button == TMouseButton.mbLeft))
            {
                if (isSizing)
                {
                    // Capture keeps MouseMove and MouseUp coming to this control when the pointer
                    // leaves it mid-drag.
                    Interop.NativeMethods.SetCapture(Handle);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void MouseMove(TShiftState Shift, int X, int Y)
        {
            base.MouseMove(Shift, X, Y);
            // Resizes only during a drag this control started, while it holds capture and a
            // boundary was hit.
            if ((Interop.NativeMethods.GetCapture() == Handle) && isSizing)
            {
                // Same 2-pixel origin as in WMSetCursor, so right here is the boundary position
                // that hitOffset was measured against.
                int right = 2;
                for (int i = 0; i <= sizingSection; i++)
                    right += ((sectionList as HeaderControls.HeaderStrings).items[i] as StringItems.StringItem).Width;

                // Lower bound for X, taken from where the dragged section starts. Example: widths
                // 50 and 60, section 1, so right = 112 and minX = 112 - 60 + 2 = 54; for section 0
                // the bound is simply 2.
                int minX;
                if (sizingSection > 0)
                    minX = right - ((sectionList as HeaderControls.HeaderStrings).items[sizingSection] as StringItems.StringItem).Width + 2;
                else
                    minX = 2;
                // The boundary stops 2 pixels short of the right client edge. Only this section's
                // width changes, so later sections shift with the boundary and Paint cuts off
                // whatever passes the edge.
                int maxX = ClientWidth - 2;
                if (X < minX)
                    X = minX;
                if (X > maxX)
                    X = maxX;
                ((sectionList as HeaderControls.HeaderStrings).items[sizingSection] as StringItems.StringItem).Width -= right - X - 2 - hitOffset;
                Sizing(sizingSection, ((sectionList as HeaderControls.HeaderStrings).items[sizingSection] as StringItems.StringItem).Width);
                // Refresh repaints at once so the section follows the pointer during the drag.
                Refresh();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void MouseUp(TMouseButton Button, TShiftState Shift, int X, int Y)
        {
            // Any button release ends the drag; the flag is cleared before base.MouseUp so its
            // handlers see no drag in progress.
            if (isSizing)
            {
                Interop.NativeMethods.ReleaseCapture();
                // Sized reports the final width once, after capture is released.
                Sized(sizingSection, ((sectionList as HeaderControls.HeaderStrings).items[sizingSection] as StringItems.StringItem).Width);
                isSizing = false;
            }

            base.MouseUp(Button, Shift, X, Y);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void Sizing(int ASection, int AWidth)
        {
            if (sizingEvent != null)
                sizingEvent(this, ASection, AWidth);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void Sized(int ASection, int AWidth)
        {
            if (sizedEvent != null)
                sizedEvent(this, ASection, AWidth);
            // At design time the parent form's designer is told, so the new widths count as a
            // change to the form.
            if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) != 0)
            {
                TCustomForm form = Borland.Vcl.Units.Forms.GetParentForm(this, true);
                form?.Designer.Modified();
            }
        }

        /// <summary>
        /// Create and initialize an instance of THeader.
        /// </summary>
        /// <param name="AOwner">The component that is the Owner of the THeader and is responsible for freeing it.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public THeader(System.ComponentModel.Component AOwner) : base(AOwner)
        {
            // csOpaque matches Paint, which covers the whole client area; csDesignInteractive goes
            // with MouseDown accepting the right button at design time.
            ControlStyle |= TControlStyle.csDesignInteractive | TControlStyle.csOpaque;
            Width = 250;
            Height = 25;
            sectionList = new HeaderControls.HeaderStrings();
            (sectionList as HeaderControls.HeaderStrings).header = this;
            allowResize = true;
            borderStyle = TBorderStyle.bsSingle;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Dispose()
        {
            if (!Disposed_)
            {
                // Sections are cleared before the list is freed; Disposed_ makes repeated Dispose
                // calls do nothing.
                this.ClearSections();
                sectionList.Free();
                base.Dispose();
                Disposed_ = true;
            }
        }

        /// <summary>
        /// Width of each section, indexed by section number. The last section fills the remaining client width.
        /// </summary>
        [IndexerName("SectionWidth")]
        [Browsable(false)]
        public int this[int X]
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The last index returns the remaining client width rather than a stored value.
                return this.GetSectionWidth(X);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.SetSectionWidth(X, value);
            }
        }

        /// <summary>
        /// Aligns the THeader component within the interior of its parent.
        /// </summary>
        [DefaultValue((short)0)]
        [Browsable(true)]
        public TAlign Align
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return base.Align;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                base.Align = value;
            }
        }

        /// <summary>
        /// If True, the user can resize header sections by dragging the boundaries between sections.
        /// </summary>
        [Browsable(true)]
        [DefaultValue((short)(-1))]
        public bool AllowResize
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.allowResize;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.allowResize = value;
            }
        }

        /// <summary>
        /// Determines how the control is anchored within its parent.
        /// </summary>
        [DefaultValue((short)3)]
        [Browsable(true)]
        public TAnchors Anchors
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return base.Anchors;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                base.Anchors = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool stored_Anchors()
        {
            return base.stored_Anchors();
        }

        /// <summary>
        /// THeader.BorderStyle determines the border of the component. Changing it recreates the window.
        /// </summary>
        [Browsable(true)]
        [DefaultValue((short)1)]
        public TBorderStyle BorderStyle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.borderStyle;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.SetBorderStyle(value);
            }
        }

        /// <summary>
        /// The minimum and maximum size constraints of the component.
        /// </summary>
        [Browsable(true)]
        public TSizeConstraints Constraints
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return base.Constraints;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [param: In]
            set
            {
                base.Constraints = value;
            }
        }

        /// <summary>
        /// Determines whether the control is enabled.
        /// </summary>
        [DefaultValue((short)(-1))]
        [Browsable(true)]
        public bool Enabled
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return base.Enabled;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                base.Enabled = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool stored_Enabled()
        {
            return base.stored_Enabled();
        }

        /// <summary>
        /// Font used for the header text
        /// </summary>
        [Browsable(true)]
        public TFont Font
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return base.Font;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                base.Font = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool stored_Font()
        {
            return base.stored_Font();
        }

        /// <summary>
        /// THeader.ParentFont determines whether or not the THeader will adopt the Font property values of its parent.
        /// </summary>
        [Browsable(true)]
        [DefaultValue((short)(-1))]
        public bool ParentFont
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return base.ParentFont;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                base.ParentFont = value;
            }
        }

        /// <summary>
        /// If True, the THeader takes its ShowHint value from its parent.
        /// </summary>
        [Browsable(true)]
        [DefaultValue((short)(-1))]
        public bool ParentShowHint
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return base.ParentShowHint;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                base.ParentShowHint = value;
            }
        }

        /// <summary>
        /// Pop-up menu associated with the control
        /// </summary>
        [Browsable(true)]
        public TPopupMenu PopupMenu
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return base.PopupMenu;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                base.PopupMenu = value;
            }
        }

        /// <summary>
        /// THeader.Sections is an array of string objects. Each string in the array represents one segment in the header control.
        /// </summary>
        [Browsable(true)]
        public TStrings Sections
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.sectionList;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.AssignSections(value);
            }
        }

        /// <summary>
        /// Determines whether a hint is displayed when the user moves the mouse over the THeader.
        /// </summary>
        [Browsable(true)]
        public bool ShowHint
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return base.ShowHint;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                base.ShowHint = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool stored_ShowHint()
        {
            return base.stored_ShowHint();
        }

        /// <summary>
        /// When multiple controls appear within a single container, TabOrder specifies the order in which controls receive
        /// focus when Tab is pressed on the keyboard.
        /// </summary>
        [Browsable(true)]
        [DefaultValue((short)(-1))]
        public TTabOrder TabOrder
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return base.TabOrder;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                base.TabOrder = value;
            }
        }

        /// <summary>
        /// TabStop determines whether the user can tab into this control or not.
        /// </summary>
        [DefaultValue((short)0)]
        [Browsable(true)]
        public bool TabStop
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return base.TabStop;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                base.TabStop = value;
            }
        }

        /// <summary>
        /// Visible determines whether the header is displayed.
        /// </summary>
        [Browsable(true)]
        [DefaultValue((short)(-1))]
        public bool Visible
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return base.Visible;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                base.Visible = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool stored_Visible()
        {
            return base.stored_Visible();
        }

        /// <summary>
        /// OnContextPopup is generated when a mouse operated pop-up menu is about to appear, typically because the user pressed
        /// the right mouse button or an equivalent.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public TContextPopupEvent get_OnContextPopup()
        {
            return base.get_OnContextPopup();
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public void set_OnContextPopup(TContextPopupEvent Value)
        {
            base.set_OnContextPopup(Value);
        }
        public event TContextPopupEvent OnContextPopup
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                base.OnContextPopup += value;
            }

            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                base.OnContextPopup -= value;
            }
        }

        /// <summary>
        /// OnSizing is triggered while a section of the THeader is being resized.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public TSectionEvent get_OnSizing()
        {
            return this.sizingEvent;
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public void set_OnSizing(TSectionEvent Value)
        {
            this.sizingEvent = Value;
        }
        public event TSectionEvent OnSizing
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                // OnSizing holds a single handler: adding one replaces any previous handler.
                this.set_OnSizing(value);
            }

            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                // Removing clears the handler only if it is the one currently set; anything else
                // is ignored.
                if (this.sizingEvent == value)
                    this.set_OnSizing(null);
            }
        }

        /// <summary>
        /// OnSized is generated after a section of the THeader has been resized.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public TSectionEvent get_OnSized()
        {
            return this.sizedEvent;
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public void set_OnSized(TSectionEvent Value)
        {
            this.sizedEvent = Value;
        }
        public event TSectionEvent OnSized
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                // OnSized also holds a single handler, replaced on each add.
                this.set_OnSized(value);
            }

            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                // Cleared only when the given handler is the current one.
                if (this.sizedEvent == value)
                    this.set_OnSized(null);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        static THeader()
        {
            // Makes sure the ExtCtrls unit's static initialization has run before THeader is used.
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
        }

        /// <summary>
        /// Class information through which THeader instances are created; its parent is
        /// TCustomControl's class information.
        /// </summary>
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class HeaderFactory : TCustomControl.ControlClassInfo
        {
            public static HeaderFactory Instance;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public HeaderFactory()
            {
                base.FInstanceTypeHandle = typeof(THeader).TypeHandle;
                base.FClassParent = TCustomControl.ControlClassInfo.Instance;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            static HeaderFactory()
            {
                // Instance is created before THeader's static constructor is forced to run.
                HeaderFactory.Instance = new HeaderFactory();
                RuntimeHelpers.RunClassConstructor(typeof(THeader).TypeHandle);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override object CreateInstance(System.ComponentModel.Component AOwner)
            {
                return (object)new THeader(AOwner);
            }
        }
    }
}
