using System;

using Borland.Delphi;

namespace Borland.Vcl
{
    public partial class TCustomForm : TScrollingWinControl, IMDIForm, System.IServiceProvider
    {
        // Methods
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override void WndProc(ref TMessage Message)
        {
            // Cases that break fall through to the base handler at the end. Cases that return skip
            // it, so the ancestor's window procedure never sees those messages.
            switch (Message.Msg)
            {
                // WM_SYSCOMMAND. The system reserves the low four bits of wParam, so the command
                // is compared after masking with 0xFFF0.
                case Borland.Vcl.Units.Messages.WM_SYSCOMMAND:
                    // SC_RESTORE always qualifies. SC_MAXIMIZE qualifies only when the application
                    // is minimized, this is the main form and the main form has its own taskbar
                    // button.
                    if (((Message.WParam.ToInt64() & 65520L) == 61728L) || (((Message.WParam.ToInt64() & 65520L) == 61488L) && Borland.Vcl.Units.Forms.Application.IsIconic && object.Equals(this, Borland.Vcl.Units.Forms.Application.MainForm) && Borland.Vcl.Units.Forms.Application.MainFormOnTaskBar))
                    {
                        // The default restore or maximize runs first, so RestoreMinimizedApp sees
                        // the window's new state.
                        base.WndProc(ref Message);
                        Borland.Vcl.Units.Forms.Application.RestoreMinimizedApp();
                        return;
                    }
                    break;

                // WM_ACTIVATE, WM_SETFOCUS and WM_KILLFOCUS share this branch.
                case 6:

                case Borland.Vcl.Units.Messages.WM_SETFOCUS:

                case Borland.Vcl.Units.Messages.WM_KILLFOCUS:
                    // Until the forms unit has loaded, these three messages are dropped without
                    // reaching the base handler.
                    if (!Borland.Vcl.Units.Forms.IsLoaded)
                    {
                        return;
                    }
                    // On WM_SETFOCUS at run time, the form passes focus on instead of keeping it.
                    if ((Message.Msg == Borland.Vcl.Units.Messages.WM_SETFOCUS) && ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) == 0))
                    {
                        System.IntPtr hWnd = System.IntPtr.Zero;
                        // An MDI parent hands focus to its active child. Other forms hand it to
                        // their focused control, unless that control is the form itself, which
                        // would just send focus back here.
                        if (FormStyle == TFormStyle.fsMDIForm)
                        {
                            if (null != ActiveMDIChild)
                            {
                                hWnd = ActiveMDIChild.Handle;
                            }
                        }
                        else if ((focusedControl != null) && !object.Equals(focusedControl, this))
                        {
                            hWnd = focusedControl.Handle;
                        }
                        // With no target, the message falls through to the default handling.
                        if (hWnd != System.IntPtr.Zero)
                        {
                            Interop.NativeMethods.SetFocus(hWnd);
                            // Returning keeps the base handler from taking focus back for the
                            // form.
                            return;
                        }
                    }
                    break;

                // WM_WINDOWPOSCHANGING. Placement is adjusted only while loading at run time, so
                // the default-placement positions keep what the system chose instead of the
                // streamed bounds.
                case 0x46:

                {
                    // This breaks unless the state is exactly loading. The mask takes in both
                    // flags, so loading in the designer also breaks.
                    if ((TComponentHelper.get_ComponentState(this) & (TComponentState.csLoading | TComponentState.csDesigning)) != TComponentState.csLoading)
                    {
                        break;
                    }
                    bool flag = false;
                    TWMWindowPosMsg newMessage = new TWMWindowPosMsg(Message);
                    tagWINDOWPOS windowPos = newMessage.WindowPos;
                    switch (Position)
                    {
                        case TPosition.poDefault:

                        case TPosition.poDefaultPosOnly:
                            // SWP_NOMOVE keeps the default position. A maximized window is left to
                            // move as requested.
                            if (WindowState != TWindowState.wsMaximized)
                            {
                                windowPos.flags = windowPos.flags | 2u;
                                flag = true;
                            }
                            break;
                    }
                    // This is a separate switch because poDefault belongs to both lists and takes
                    // both adjustments.
                    switch (Position)
                    {
                        case TPosition.poDefault:

                        case TPosition.poDefaultSizeOnly:
                            // SWP_NOSIZE is added only for sizeable border styles. Other borders
                            // keep the size they are given.
                            switch (BorderStyle)
                            {
                                case TFormBorderStyle.bsSizeable:

                                case TFormBorderStyle.bsSizeToolWin:
                                    windowPos.flags = windowPos.flags | 1u;
                                    flag = true;
                                    break;
                            }
                            break;
                    }
                    // The changed flags are written back to the message only when one was added.
                    if (flag)
                    {
                        newMessage.WindowPos = windowPos;
                    }
                    break;
                }
                // WM_DRAWITEM. Only menu items (CtlType 1 is ODT_MENU) of this form's Menu are
                // painted here, looked up by command ID.
                case 0x2b:

                {
                    tagDRAWITEMSTRUCT drawItemStruct = new TWMDrawItem(Message).DrawItemStruct;
                    TMenuItem drawItem = null;
                    if ((drawItemStruct.CtlType == 1) && (null != Menu))
                    {
                        drawItem = Menu.FindItem((int)drawItemStruct.itemID, TFindItemKind.fkCommand);
                    }
                    if (null != drawItem)
                    {
                        // The canvas borrows the DC that comes with the message.
                        TCanvas drawingCanvas = new TControlCanvas();
                        try
                        {
                            // The DC state is saved, so objects that DrawMenuItem selects are put
                            // back before the system uses the DC again.
                            int oldDC = Interop.NativeMethods.SaveDC(drawItemStruct.hDC);
                            try
                            {
                                drawingCanvas.Handle = drawItemStruct.hDC;
                                drawingCanvas.Font = Borland.Vcl.Units.Forms.Screen.MenuFont;
                                // The system's item state bits are remapped into a TOwnerDrawState
                                // set before drawing.
                                Borland.Vcl.Units.Menus.DrawMenuItem(drawItem, drawingCanvas, drawItemStruct.rcItem, (TOwnerDrawState)(ushort)Borland.Delphi.Units.System.ShiftSetBits((ushort)drawItemStruct.itemState, 2, 0, 2, 0));
                            }
                            finally
                            {
                                // The canvas is detached before RestoreDC, so it no longer refers
                                // to a DC it did not create.
                                drawingCanvas.Handle = System.IntPtr.Zero;
                                Interop.NativeMethods.RestoreDC(drawItemStruct.hDC, oldDC);
                            }
                        }
                        finally
                        {
                            drawingCanvas.Free();
                        }
                        // Items drawn here return without the base handler. Items not found in
                        // Menu fall through to it.
                        return;
                    }
                    break;
                }
                // WM_MEASUREITEM, handled only for menu items (ODT_MENU) found in this form's
                // Menu.
                case 0x2c:

                {
                    TWMMeasureItem measureMessage = new TWMMeasureItem(Message);
                    tagMEASUREITEMSTRUCT measureItemStruct = measureMessage.MeasureItemStruct;
                    if (measureItemStruct.CtlType == 1)
                    {
                        TMenuItem item = null;
                        if (Menu != null)
                        {
                            item = Menu.FindItem((int)measureItemStruct.itemID, TFindItemKind.fkCommand);
                        }
                        if (item != null)
                        {
                            // No DC comes with this message, so the window DC is borrowed for font
                            // metrics and released in the outer finally block.
                            IntPtr dc = Interop.NativeMethods.GetWindowDC(Handle);
                            try
                            {
                                TCanvas refCanvas = new TControlCanvas();
                                try
                                {
                                    int oldDC = Interop.NativeMethods.SaveDC(dc);
                                    try
                                    {
                                        refCanvas.Handle = dc;
                                        refCanvas.Font = Borland.Vcl.Units.Forms.Screen.MenuFont;
                                        // Width and height start from the values the system put in
                                        // the struct, so MeasureItem adjusts them rather than
                                        // starting from zero.
                                        int height = (int)measureItemStruct.itemHeight;
                                        int width = (int)measureItemStruct.itemWidth;
                                        ((IMenuItem)item).MeasureItem(refCanvas, ref width, ref height);
                                        measureItemStruct.itemHeight = (uint)height;
                                        measureItemStruct.itemWidth = (uint)width;
                                    }
                                    finally
                                    {
                                        refCanvas.Handle = System.IntPtr.Zero;
                                        Interop.NativeMethods.RestoreDC(dc, oldDC);
                                    }
                                }
                                finally
                                {
                                    refCanvas.Free();
                                }
                            }
                            finally
                            {
                                Interop.NativeMethods.ReleaseDC(Handle, dc);
                            }
                            // The measured sizes are written back into the message for the system
                            // to read.
                            measureMessage.MeasureItemStruct = measureItemStruct;
                            return;
                        }
                    }
                    break;
                }
                // WM_DWMCOMPOSITIONCHANGED and WM_DWMNCRENDERINGCHANGED. The glass frame is
                // reapplied, then the base handler also runs.
                case 0x31e:

                case 0x31f:

                    UpdateGlassFrame(null);
                    break;

                default:

                    // A registered message ID is only known at run time, so it cannot be a case
                    // label and is tested in the default branch.
                    if (Message.Msg == Borland.Vcl.Units.Forms.RegisteredMessageId)
                    {
                        Perform(45093, System.IntPtr.Zero, System.IntPtr.Zero);
                        Perform(45092, System.IntPtr.Zero, System.IntPtr.Zero);
                        Perform(45109, System.IntPtr.Zero, System.IntPtr.Zero);
                        Perform(45065, System.IntPtr.Zero, System.IntPtr.Zero);
                        Perform(45320, System.IntPtr.Zero, System.IntPtr.Zero);
                        Perform(45117, System.IntPtr.Zero, System.IntPtr.Zero);
                    }
                    break;

                // WParam holds a window handle. The loop climbs its parent chain until a window
                // maps to a control, or the chain ends at a zero handle.
                case 0xb047:
                {
                    System.IntPtr windowHandle = Message.WParam;
                    TWinControl controlOut = null;
                    while ((windowHandle != System.IntPtr.Zero) && (controlOut == null))
                    {
                        controlOut = Borland.Vcl.Units.Controls.FindControl(windowHandle);
                        windowHandle = Interop.NativeMethods.GetParent(windowHandle);
                    }
                    if (controlOut != null)
                    {
                        TCustomForm form = Borland.Vcl.Units.Forms.GetParentForm(controlOut, false);
                        // The focused control is set only when it changes, and only if its form is
                        // this form or is not the screen's focused form.
                        if (!object.Equals(focusedControl, controlOut) && (object.Equals(form, this) || !object.Equals(form, Borland.Vcl.Units.Forms.Screen.FocusedForm)))
                        {
                            form.SetFocusedControl(controlOut);
                        }
                    }
                    break;
                }
                // This message and the next one are acted on only while the form is docked in a
                // host site. Otherwise they just pass to the base handler.
                case 0xb01b:

                    if (null != HostDockSite)
                    {
                        Deactivate();
                    }
                    break;

                case 0xb01a:

                    if (null != HostDockSite)
                    {
                        Activate();
                    }
                    break;
            }
            base.WndProc(ref Message);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override void Resizing(TWindowState State)
        {
            // The window state is recorded only at run time and not while the handle is being
            // recreated, so a state passed through during recreation does not replace the stored
            // one.
            if (((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) == 0) && ((ControlState & TControlState.csRecreating) == 0))
            {
                WindowStateValue = State;
            }
            // Alignment is requested for every state except minimized.
            if (State != TWindowState.wsMinimized)
            {
                RequestAlign();
            }
            if (OleForm != null)
            {
                OleForm.OnResize();
            }
        }

        protected internal TForm ActiveMDIChild
        {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get
        {
            // This returns null unless the form is an MDI parent with a client window.
            // WM_MDIGETACTIVE (553) asks the client window for its active child, and a handle that
            // does not map to a TForm also gives null.
            if ((FormStyle == TFormStyle.fsMDIForm) && (ClientHandle != System.IntPtr.Zero))
            {
                return (Borland.Vcl.Units.Controls.FindControl(Interop.NativeMethods.SendMessage(ClientHandle, 553u, System.IntPtr.Zero, System.IntPtr.Zero)) as TForm);
            }
            return null;
        }
        }

        protected internal int MDIChildCount
        {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get
        {
            // This counts every fsMDIChild form on the screen, not only children of this form. It
            // is zero when this form is not an MDI parent or has no client window.
            int count = 0;
            if ((FormStyle == TFormStyle.fsMDIForm) && (ClientHandle != System.IntPtr.Zero))
            {
                int lastIndex = Borland.Vcl.Units.Forms.Screen.FormCount - 1;
                for (int index = 0; index <= lastIndex; index++)
                {
                    if (Borland.Vcl.Units.Forms.Screen.get_Forms(index).FormStyle == TFormStyle.fsMDIChild)
                    {
                        count++;
                    }
                }
            }
            return count;
        }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal TForm get_MDIChildren(int I)
        {
            if ((FormStyle == TFormStyle.fsMDIForm) && (ClientHandle != System.IntPtr.Zero))
            {
                int lastIndex = Borland.Vcl.Units.Forms.Screen.FormCount - 1;
                for (int index = 0; index <= lastIndex; index++)
                {
                    TForm form = Borland.Vcl.Units.Forms.Screen.get_Forms(index);
                    if (form.FormStyle == TFormStyle.fsMDIChild)
                    {
                        I--;
                        if (I < 0)
                        {
                            return form;
                        }
                    }
                }
            }
            return null;
        }

        // Properties
        protected internal bool AlphaBlend
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return alphaBlend;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [param: System.Runtime.InteropServices.In]
            set
            {
                SetAlphaBlend(value);
            }
        }

        protected internal byte AlphaBlendValue
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return alphaBlendValue;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [param: System.Runtime.InteropServices.In]
            set
            {
                SetAlphaValue(value);
            }
        }

        protected internal TBorderIcons BorderIcons
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return borderIcons;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                SetBorderIcons(value);
            }
        }

        /// <summary>
        /// This is written to the form file only for top-level forms. The other stored_ methods
        /// that call IsTopLevelForm follow the same rule.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal bool stored_BorderIcons()
        {
            return IsTopLevelForm();
        }

        protected internal bool AutoScroll
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return base.AutoScroll;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                base.AutoScroll = value;
            }
        }

        /// <summary>
        /// AutoScroll is streamed only when ShouldAutoScroll says so.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal bool stored_AutoScroll()
        {
            return ShouldAutoScroll();
        }

        protected internal int ClientHeight
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return base.ClientHeight;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                SetClientHeightValue(value);
            }
        }

        /// <summary>
        /// Client height is streamed only when there is no scroll range. Client width below follows
        /// the same rule.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal bool stored_ClientHeight()
        {
            return HasNoScrollRange();
        }

        protected internal int ClientWidth
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return base.ClientWidth;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                SetClientWidthValue(value);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal bool stored_ClientWidth()
        {
            return HasNoScrollRange();
        }

        protected internal bool TransparentColor
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return colorKeyEnabled;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [param: System.Runtime.InteropServices.In]
            set
            {
                SetColorKeyEnabled(value);
            }
        }

        protected internal TColor TransparentColorValue
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return BackgroundColor;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [param: System.Runtime.InteropServices.In]
            set
            {
                SetColorKey(value);
            }
        }

        protected internal bool Ctl3D
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return base.Ctl3D;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                base.Ctl3D = value;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal bool stored_Ctl3D()
        {
            return base.stored_Ctl3D();
        }

        protected internal TDefaultMonitor DefaultMonitor
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return defaultMonitor;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                defaultMonitor = value;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal bool stored_DefaultMonitor()
        {
            return IsTopLevelForm();
        }

        protected internal TControlScrollBar HorzScrollBar
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return base.HorzScrollBar;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                base.HorzScrollBar = value;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal bool stored_HorzScrollBar()
        {
            return IsTopLevelForm();
        }

        protected internal TIcon Icon
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return FormIcon;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                SetIcon(value);
            }
        }

        /// <summary>
        /// The icon is streamed only when the form has its own icon.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal bool stored_Icon()
        {
            return HasFormIcon();
        }

        protected internal TMenuItem ObjectMenuItem
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return cachedWindowMenuItem;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                SetMenu(value);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal bool stored_ObjectMenuItem()
        {
            return IsTopLevelForm();
        }

        protected internal int PixelsPerInch
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return GetCurrentPixelsPerInch();
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                SetPixelsPerInchValue(value);
            }
        }

        /// <summary>
        /// PixelsPerInch is never streamed through this property.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal bool stored_PixelsPerInch()
        {
            return false;
        }

        protected internal bool ParentFont
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return base.ParentFont;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                base.ParentFont = value;
            }
        }

        protected internal TPopupMenu PopupMenu
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return base.PopupMenu;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                base.PopupMenu = value;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal bool stored_PopupMenu()
        {
            return IsTopLevelForm();
        }

        protected internal TList PopupChildren
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return GetFixupList();
            }
        }

        protected internal TPosition Position
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return position;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                SetPositionValue(value);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal bool stored_Position()
        {
            return IsTopLevelForm();
        }

        protected internal TPrintScale PrintScale
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return printScale;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                printScale = value;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal bool stored_PrintScale()
        {
            return IsTopLevelForm();
        }

        protected internal bool Scaled
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return IsPixelsPerInchCustom();
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                SetCustomPixelsPerInch(value);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal bool stored_Scaled()
        {
            return IsTopLevelForm();
        }

        protected internal TTileMode TileMode
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return tileMode;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                tileMode = value;
            }
        }

        protected internal TControlScrollBar VertScrollBar
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return base.VertScrollBar;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                base.VertScrollBar = value;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal bool stored_VertScrollBar()
        {
            return IsTopLevelForm();
        }

        protected internal bool Visible
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return base.Visible;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                SetVisible(value);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal bool stored_Visible()
        {
            return base.stored_Visible();
        }

        protected internal TMenuItem WindowMenu
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return windowMenu;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                SetActiveMenuItem(value);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal bool stored_WindowMenu()
        {
            return IsTopLevelForm();
        }

        /// <summary>
        /// This is zero when no client window exists. The MDI members test for zero before
        /// messaging it.
        /// </summary>
        [THandle]
        protected internal System.IntPtr ClientHandle
        {
            [return: THandle]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return GetWrapperHandle();
            }
        }

        protected internal TFormStyle FormStyle
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return GetFormStyle();
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                SetFormStyle(value);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal bool stored_FormStyle()
        {
            return IsTopLevelForm();
        }

        /// <summary>
        /// Synchronized methods lock the form instance, so reads and writes of the handler fields
        /// are serialized with each other.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        protected internal TNotifyEvent get_OnActivate()
        {
            return ActivateHandler;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        protected internal void set_OnActivate(TNotifyEvent Value)
        {
            ActivateHandler = Value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        protected internal bool stored_OnActivate()
        {
            return IsTopLevelForm();
        }

        /// <summary>
        /// OnActivate holds a single handler. Adding replaces the current one, and removing clears
        /// it only when the given handler is the current one.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        protected internal event TNotifyEvent OnActivate
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                set_OnActivate(value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                if (get_OnActivate() == value)
                {
                    set_OnActivate(null);
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        protected internal TCanResizeEvent get_OnCanResize()
        {
            return base.get_OnCanResize();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        protected internal void set_OnCanResize(TCanResizeEvent Value)
        {
            base.set_OnCanResize(Value);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        protected internal bool stored_OnCanResize()
        {
            return IsTopLevelForm();
        }

        /// <summary>
        /// OnCanResize keeps the base class's handling. These accessors only pass through to it.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        protected internal event TCanResizeEvent OnCanResize
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                base.OnCanResize += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                base.OnCanResize -= value;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        protected internal TNotifyEvent get_OnClick()
        {
            return base.get_OnClick();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        protected internal void set_OnClick(TNotifyEvent Value)
        {
            base.set_OnClick(Value);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        protected internal bool stored_OnClick()
        {
            return IsTopLevelForm();
        }

        /// <summary>
        /// OnClick passes through to the base class event unchanged.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        protected internal event TNotifyEvent OnClick
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                base.OnClick += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                base.OnClick -= value;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        protected internal TCloseEvent get_OnClose()
        {
            return OnClose2;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        protected internal void set_OnClose(TCloseEvent Value)
        {
            OnClose2 = Value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        protected internal bool stored_OnClose()
        {
            return IsTopLevelForm();
        }

        /// <summary>
        /// OnClose holds a single handler, like OnActivate. Adding replaces it, and removing clears
        /// it only if it matches.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        protected internal event TCloseEvent OnClose
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                set_OnClose(value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                if (get_OnClose() == value)
                {
                    set_OnClose(null);
                }
            }
        }

        /// <summary>
        /// OnCloseQuery keeps one handler in CloseQueryHandler, and setting it replaces any earlier
        /// one.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        protected internal TCloseQueryEvent get_OnCloseQuery()
        {
            return CloseQueryHandler;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        protected internal void set_OnCloseQuery(TCloseQueryEvent Value)
        {
            CloseQueryHandler = Value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        protected internal bool stored_OnCloseQuery()
        {
            return IsTopLevelForm();
        }
    }
}
