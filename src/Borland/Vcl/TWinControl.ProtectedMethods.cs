namespace Borland.Vcl
{
    using Borland.Vcl.Units;
    using Interop;
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;

    public partial class TWinControl : TControl, IWinControl
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void ResetIme()
        {
            if (SysUtils.SysLocale.FarEast)
            {
                if (Borland.Delphi.Units.System.CompareStrings(this.DefaultImeName, "") != 0)
                {
                    int num;
                    string s = this.DefaultImeName;
                    string defaultIme = Forms.Screen.DefaultIme;
                    num = SysUtils.WideCompareText(s, defaultIme);
                    // Restores the screen's default layout when this control had selected a
                    // different IME.
                    if (num != 0)
                    {
                        NativeMethods.ActivateKeyboardLayout(Forms.Screen.DefaultKbLayout, 1);
                    }
                }
                // A control with its IME disabled turns it back on when it gives up the IME.
                if (this.ImeMode2 == TImeMode.imDisable)
                {
                    Borland.Vcl.Units.Controls.Win32NLSEnableIME(this.Handle, true);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal bool ResetImeComposition(uint Action)
        {
            bool result = false;
            // Only an active composition is touched. The result is false when not composing or
            // when no input context exists.
            if (this.FInImeComposition)
            {
                System.IntPtr iMC = Borland.Vcl.Units.Controls.Imm32GetContext(this.Handle);
                if (iMC != IntPtr.Zero)
                {
                    // Action 21 notifies the composition string. The context is released on the
                    // same handle right after.
                    result = Borland.Vcl.Units.Controls.Imm32NotifyIME(iMC, 21, Action, 0);
                    Borland.Vcl.Units.Controls.Imm32ReleaseContext(this.Handle, iMC);
                }
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void ScaleControls(int M, int D)
        {
            int num = 0;
            // Every child gets the same M and D. A control with no children does nothing.
            int num2 = (this.ControlCount - 1);
            int num3 = num;
            if (num2 >= num3)
            {
                num2++;
                do
                {
                    this.get_Controls(num3).ChangeScale(M, D);
                    num3++;
                }
                while (num3 != num2);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void SelectFirst()
        {
            TCustomForm parentForm = Forms.GetParentForm(this, true);
            if (parentForm != null)
            {
                // The first try honours tab stops. If no control qualifies, a second try ignores
                // them. Focus is left alone when nothing is found or there is no parent form.
                TWinControl tWinControl = this.FindNextControl(null, true, true, false);
                if (tWinControl == null)
                {
                    tWinControl = this.FindNextControl(null, true, false, false);
                }
                if (tWinControl != null)
                {
                    parentForm.ActiveControl = tWinControl;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void SelectNext(TWinControl CurControl, bool GoForward, bool CheckTabStop)
        {
            // The last argument is the inverse of CheckTabStop.
            CurControl = this.FindNextControl(CurControl, GoForward, CheckTabStop, !CheckTabStop);
            if (CurControl != null)
            {
                CurControl.SetFocus();
            }
        }

        void IWinControl.SelectNext(TWinControl CurControl, bool GoForward, bool CheckTabStop)
        {
            this.SelectNext(CurControl, GoForward, CheckTabStop);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void SetChildOrder(Component Child, int Order)
        {
            // Windowed children are reordered by Z order index, other controls by control index.
            // Anything else is ignored.
            if (Child is TWinControl)
            {
                ((object)Child as TWinControl).SetZOrderIndex(Order);
            }
            else
            {
                if (Child is TControl)
                {
                    ((object)Child as TControl).SetControlIndex(Order);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void SetIme()
        {
            // IME settings apply only on Far East locales. Elsewhere this method does nothing.
            if (SysUtils.SysLocale.FarEast)
            {
                if (Borland.Delphi.Units.System.CompareStrings(this.DefaultImeName, "") != 0)
                {
                    int num;
                    string s = this.DefaultImeName;
                    string defaultIme = Forms.Screen.DefaultIme;
                    num = SysUtils.WideCompareText(s, defaultIme);
                    // The layout switches only when this control names an IME other than the
                    // screen default and IMEs are installed.
                    if ((num != 0) && (Forms.Screen.Imes.Count != 0))
                    {
                        int num2;
                        System.IntPtr layout = Forms.Screen.DefaultKbLayout;
                        if (this.ImeMode2 != TImeMode.imDisable)
                        {
                            // The layout handle for a named IME is held in the Objects of
                            // Screen.Imes. An unknown name or a disabled IME falls back to the
                            // default layout.
                            num2 = Forms.Screen.Imes.IndexOf(this.DefaultImeName);
                            if (num2 >= 0)
                            {
                                layout = (System.IntPtr)Forms.Screen.Imes.get_Objects(num2);
                            }
                        }
                        NativeMethods.ActivateKeyboardLayout(layout, 1);
                    }
                }
                // The IME mode is applied on every Far East call, even when the layout is left
                // alone.
                Borland.Vcl.Units.Controls.SetImeMode(this.Handle, this.ImeMode2);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal bool SetImeCompositionWindow(TFont Font, int XPos, int YPos)
        {
            bool result = false;
            System.IntPtr iMC = Borland.Vcl.Units.Controls.Imm32GetContext(this.Handle);
            tagCOMPOSITIONFORM lpCompForm = new tagCOMPOSITIONFORM();
            if (iMC != IntPtr.Zero)
            {
                // Style 2 places the composition window at XPos,YPos in client coordinates.
                // Returns false and sets nothing when there is no input context.
                lpCompForm.dwStyle = 2;
                lpCompForm.ptCurrentPos.X = XPos;
                lpCompForm.ptCurrentPos.Y = YPos;
                Borland.Vcl.Units.Controls.Imm32SetCompositionWindow(iMC, lpCompForm);
                // The composition font is set only when a font is given, from its LOGFONT.
                if (Font != null)
                {
                    tagLOGFONT fontData;
                    NativeMethods.GetObject(Font.Handle, Marshal.SizeOf(typeof(tagLOGFONT)), out fontData);
                    Borland.Vcl.Units.Controls.Imm32SetCompositionFont(iMC, ref fontData);
                }
                Borland.Vcl.Units.Controls.Imm32ReleaseContext(this.Handle, iMC);
                result = true;
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void SetParent(TWinControl AParent)
        {
            // The recreating flag is set only if a handle exists and no recreate is already
            // running. A nested SetParent therefore never clears an outer caller's flag early. The
            // finally block resets it even when base.SetParent throws.
            bool flag = (this.HandleAllocated() && ((base.ControlState & TControlState.csRecreating) == 0));
            if (flag)
            {
                this.UpdateRecreatingFlag(true);
            }
            try
            {
                base.SetParent(AParent);
            }
            finally
            {
                if (flag)
                {
                    this.UpdateRecreatingFlag(false);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void SetParentBackground(bool Value)
        {
            // Changing the flag repaints the control. Setting the same value does nothing.
            if (this.ParentBackground != Value)
            {
                if (Value)
                {
                    this.ControlStyle |= TControlStyle.csParentBackground;
                }
                else
                {
                    this.ControlStyle = (this.ControlStyle & ~TControlStyle.csParentBackground);
                }
                this.Invalidate();
            }
        }

        [UIPermissionAttribute(SecurityAction.LinkDemand, Window=UIPermissionWindow.AllWindows), MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void SetZOrder(bool TopMost)
        {
            if (base.ParentControl != null)
            {
                int num;
                int hwndInsertAfter;
                if (TopMost)
                {
                    // The target index is the parent's last child slot for topmost, else 0, offset
                    // by the count of ParentControl.graphicControls when that list exists. Example: 5
                    // children and a list of 3 give 7 for topmost and 3 otherwise.
                    hwndInsertAfter = (base.ParentControl.childControls.Count - 1);
                }
                else
                {
                    hwndInsertAfter = 0;
                }
                num = 0;
                if (base.ParentControl.graphicControls != null)
                {
                    num = base.ParentControl.graphicControls.Count;
                }
                this.SetZOrderIndex((num + hwndInsertAfter));
            }
            else
            {
                // Without a parent control, a native window is reordered only if its handle
                // already exists. Flags 3 keep its size and position.
                if (this.WindowHandle != System.IntPtr.Zero)
                {
                    NativeMethods.SetWindowPos(this.WindowHandle, (System.IntPtr)WindowZOrderTables.FlagLookup.Values[TopMost ? 1 : 0], 0, 0, 0, 0, 3);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void ShowControl(TControl AControl)
        {
            if (this.Parent != null)
            {
                this.Parent.ShowControl(this);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void UpdateBounds()
        {
            System.IntPtr hWnd;
            TRect rect;
            tagWINDOWPLACEMENT wndpl = new tagWINDOWPLACEMENT();
            // For a minimized window the restored (normal) rectangle is used, so bounds do not
            // shrink to the icon.
            if ((int)NativeMethods.IsIconic(this.WindowHandle) != 0)
            {
                wndpl.length = (uint)Marshal.SizeOf(wndpl.GetType());
                NativeMethods.GetWindowPlacement(this.WindowHandle, out wndpl);
                rect = wndpl.rcNormalPosition;
            }
            else
            {
                NativeMethods.GetWindowRect(this.WindowHandle, out rect);
            }
            // WS_CHILD windows have their screen rectangle converted into the parent's client
            // coordinates. Top-level windows keep screen coordinates.
            if (((NativeMethods.GetWindowLong(this.WindowHandle, -16)) & 0x40000000L) != 0)
            {
                hWnd = NativeMethods.GetWindowLong(this.WindowHandle, -8);
                if (hWnd != System.IntPtr.Zero)
                {
                    TPoint topLeft = rect.TopLeft;
                    NativeMethods.ScreenToClient(hWnd, ref topLeft);
                    rect.TopLeft = topLeft;
                    topLeft = rect.BottomRight;
                    NativeMethods.ScreenToClient(hWnd, ref topLeft);
                    rect.BottomRight = topLeft;
                }
            }
            base.boundsLeft = rect.Left;
            base.boundsTop = rect.Top;
            // Size comes from the rectangle edges. Example: Left 10, Right 110 gives width 100.
            base.boundsWidth = (rect.Right - rect.Left);
            base.boundsHeight = (rect.Bottom - rect.Top);
            this.UpdateAnchorRules();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void UpdateControlOriginalParentSize(TControl AControl, ref TPoint AOriginalParentSize)
        {
            // While loading, only a non-designing child gets the stored design size. A designing
            // child keeps the incoming value, yet padding is still subtracted below.
            if ((TComponentHelper.get_ComponentState(this) & TComponentState.csReading) != 0)
            {
                if ((TComponentHelper.get_ComponentState(AControl) & TComponentState.csDesigning) == 0)
                {
                    AOriginalParentSize = this.FDesignSize;
                }
            }
            else if (this.HandleAllocated())
            {
                AOriginalParentSize = this.ClientRect.BottomRight;
            }
            else
            {
                AOriginalParentSize.X = base.Width;
                AOriginalParentSize.Y = base.Height;
            }
            // Padding is taken out of both axes. Example: client 200x100 with padding 4 on every
            // side gives 192x92.
            AOriginalParentSize.X -= ((int)this.Padding.Left + (int)this.Padding.Right);
            AOriginalParentSize.Y -= ((int)this.Padding.Top + (int)this.Padding.Bottom);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void UpdateUIState(ushort CharCode)
        {
            TCustomForm parentForm = Forms.GetParentForm(this, true);
            if (parentForm != null)
            {
                // Tab and arrow keys clear the hidden-focus cue. Alt clears the hidden-accelerator
                // cue. Other keys change nothing.
                switch (CharCode)
                {
                    case 9:
                    case 0x25:
                    case 0x26:
                    case 0x27:
                    case 0x28:
                        parentForm.Perform(0x127, new System.IntPtr(0x10002), System.IntPtr.Zero);
                        break;

                    case 0x12:
                        parentForm.Perform(0x127, new System.IntPtr(0x20002), System.IntPtr.Zero);
                        break;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void WndProc(ref TMessage Message)
        {
            tagTRACKMOUSEEVENT tTrackMouseEvent = default(tagTRACKMOUSEEVENT);
            bool callDefault = true;
            int msg = Message.Msg;
            // Keyboard messages in the 0x100..0x109 range are swallowed during a drag.
            if ((msg >= 0x100) && (msg < 0x10a))
            {
                if (this.Dragging())
                {
                    callDefault = false;
                }
            }
            else if ((msg >= 0x200) && (msg < 0x20b))
            {
                TWMMouse mouse = new TWMMouse(Message);
                if (Message.Msg == Borland.Vcl.Units.Messages.WM_MOUSEMOVE)
                {
                    TPoint point2 = this.ClientToScreen(Borland.Vcl.Units.Types.Point(mouse.XPos, mouse.YPos));
                    Borland.Vcl.Units.Controls.PendingCaptureControl = Borland.Vcl.Units.Controls.GetCaptureControl();
                    TControl tControl;
                    if (Borland.Vcl.Units.Controls.PendingCaptureControl == null)
                    {
                        tControl = Borland.Vcl.Units.Controls.FindDragTarget(point2, true);
                    }
                    else
                    {
                        tControl = Borland.Vcl.Units.Controls.PendingCaptureControl;
                    }
                    if (!object.Equals(this.FocusedChild, tControl))
                    {
                        // This leave notice is sent only if the old child was getting notices:
                        // either no capture is pending, or the capture control is the old child or
                        // sits directly on it. This keeps enter and leave notices paired per
                        // child.
                        if (((this.FocusedChild != null) && (Borland.Vcl.Units.Controls.PendingCaptureControl == null)) || ((Borland.Vcl.Units.Controls.PendingCaptureControl != null) && object.Equals(this.FocusedChild, Borland.Vcl.Units.Controls.PendingCaptureControl)) || ((Borland.Vcl.Units.Controls.PendingCaptureControl != null) && object.Equals(Borland.Vcl.Units.Controls.PendingCaptureControl.Parent, this.FocusedChild)))
                        {
                            this.FocusedChild.Perform(0xb014, System.IntPtr.Zero, System.IntPtr.Zero);
                        }
                        if (this.FocusedChild != null)
                        {
                            // Drop the free notification on the old child before replacing the
                            // reference, and register it on the new one. FocusedChild is then
                            // cleared if that control is freed while under the cursor.
                            this.FocusedChild.RemoveFreeNotification(this);
                        }
                        this.FocusedChild = tControl;
                        if (this.FocusedChild != null)
                        {
                            this.FocusedChild.FreeNotification(this);
                        }
                        // The enter notice goes to the new child only when no capture is pending
                        // or the child is itself the capture holder. That matches the leave rule
                        // above, so a child never gets a leave without a prior enter.
                        if (((this.FocusedChild != null) && (Borland.Vcl.Units.Controls.PendingCaptureControl == null)) || ((Borland.Vcl.Units.Controls.PendingCaptureControl != null) && object.Equals(this.FocusedChild, Borland.Vcl.Units.Controls.PendingCaptureControl)))
                        {
                            this.FocusedChild.Perform(0xb013, System.IntPtr.Zero, System.IntPtr.Zero);
                        }
                    }
                    // AlignmentPending marks that a TrackMouseEvent leave request (TME_LEAVE,
                    // default hover time) is armed. WM_MOUSELEAVE clears it, so the next mouse
                    // move re-arms tracking once, not on every move.
                    if (!this.AlignmentPending)
                    {
                        this.AlignmentPending = true;
                        tTrackMouseEvent.dwFlags = 2;
                        tTrackMouseEvent.hwndTrack = this.Handle;
                        tTrackMouseEvent.dwHoverTime = uint.MaxValue;
                        tTrackMouseEvent.cbSize = (uint)Marshal.SizeOf(tTrackMouseEvent.GetType());
                        NativeMethods.TrackMouseEvent(ref tTrackMouseEvent);
                    }
                }
                if (this.IsControlMouseMsg(ref mouse))
                {
                    // A graphic child took the mouse message. If nothing set a result,
                    // DefWindowProc still runs so native default handling is kept, without a
                    // second pass through the inherited handler.
                    if ((Message.Result == System.IntPtr.Zero) && this.HandleAllocated())
                    {
                        NativeMethods.DefWindowProc(this.Handle, (uint)Message.Msg, Message.WParam, Message.LParam);
                    }
                    callDefault = false;
                }
            }
            else
            {
                switch (msg)
                {
                    case 7:
                    {
                        TCustomForm parentForm = Forms.GetParentForm(this, true);
                        // WM_SETFOCUS is not passed on when the parent form refuses this control
                        // as the focused one. The check is skipped at design time unless the form
                        // is top-level.
                        if ((parentForm != null) && (((TComponentHelper.get_ComponentState(parentForm) & TComponentState.csDesigning) == 0) || (parentForm.Parent == null)) && !parentForm.SetFocusedControl(this))
                        {
                            callDefault = false;
                        }
                        break;
                    }
                    case 8:
                    {
                        // While csFocusing is set, WM_KILLFOCUS is kept from the default handler.
                        if ((this.ControlState & TControlState.csFocusing) != 0)
                        {
                            callDefault = false;
                        }
                        break;
                    }
                    case 0x1f:
                    {
                        // WM_CANCELMODE is forwarded only when this window holds the mouse capture
                        // on behalf of a direct child.
                        if ((NativeMethods.GetCapture() == this.Handle) && (Borland.Vcl.Units.Controls.PendingCaptureControl != null) && object.Equals(Borland.Vcl.Units.Controls.PendingCaptureControl.Parent, this))
                        {
                            Borland.Vcl.Units.Controls.PendingCaptureControl.Perform(Borland.Vcl.Units.Messages.WM_CANCELMODE, System.IntPtr.Zero, System.IntPtr.Zero);
                        }
                        break;
                    }
                    case 0x21:
                    {
                        TWMMouseActivate activate = new TWMMouseActivate(Message);
                        if (this.IsControlActivateMsg(ref activate, null))
                        {
                            if ((Message.Result == System.IntPtr.Zero) && this.HandleAllocated())
                            {
                                base.WndProc(ref Message);
                            }
                            callDefault = false;
                        }
                        break;
                    }
                    case 0x84:
                    {
                        TSmallPoint position;
                        TPoint point;
                        base.WndProc(ref Message);
                        // A transparent hit test (-1) is upgraded to client (1) when a child
                        // control lies under the point. Hits then reach graphic children drawn on
                        // transparent areas. The base result is computed first and the default is
                        // not called again.
                        if (Message.Result == new System.IntPtr(-1))
                        {
                            position = ((TWMPosition)Message).Pos;
                            point.X = position.X;
                            point.Y = position.Y;
                            if (this.ControlAtPos(this.ScreenToClient(point), false, false, false) != null)
                            {
                                Message.Result = new System.IntPtr(1);
                            }
                        }
                        callDefault = false;
                        break;
                    }
                    case 0x2a3:
                    {
                        // WM_MOUSELEAVE ends tracking. The leave notice goes to the tracked child,
                        // or to this control when no child was tracked, and the child reference is
                        // reset.
                        this.AlignmentPending = false;
                        if (this.FocusedChild != null)
                        {
                            this.FocusedChild.Perform(0xb014, System.IntPtr.Zero, System.IntPtr.Zero);
                        }
                        else
                        {
                            this.Perform(0xb014, System.IntPtr.Zero, System.IntPtr.Zero);
                        }
                        this.FocusedChild = null;
                        break;
                    }
                    case 0xb047:
                    {
                        TCustomForm form2 = Forms.GetParentForm(this, true);
                        if ((form2 != null) && !object.Equals(form2, this))
                        {
                            form2.Perform(0xb047, Message.WParam, Message.LParam);
                        }
                        break;
                    }
                    case 0xb04a:
                    {
                        // A nonzero WParam marks the handle destruction as part of a recreate. The
                        // flag is cleared in finally even if DestroyHandle throws.
                        if (Message.WParam != System.IntPtr.Zero)
                        {
                            this.UpdateRecreatingFlag(true);
                        }
                        try
                        {
                            this.DestroyHandle();
                        }
                        finally
                        {
                            if (Message.WParam != System.IntPtr.Zero)
                            {
                                this.UpdateRecreatingFlag(false);
                            }
                        }
                        callDefault = false;
                        break;
                    }
                    case 0xb04e:
                    {
                        if (((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) != 0) && Borland.Vcl.Units.Themes.ThemeServices().ThemesAvailable)
                        {
                            Gdi.MarginsLoader.SetWindowThemeChecked(this.Handle, Strings.ResourceStrings.ResolveString(0x5f16), Strings.ResourceStrings.ResolveString(0x5f1c));
                            // Flags 0x77 leave size, position and Z order unchanged but force the
                            // frame to be recalculated after the theme change.
                            NativeMethods.SetWindowPos(this.Handle, System.IntPtr.Zero, 0, 0, 0, 0, 0x77);
                        }
                        break;
                    }
                }
            }
            if (callDefault)
            {
                base.WndProc(ref Message);
                // WM_UPDATEUISTATE changes focus and accelerator cue visibility, so the control is
                // repainted after the default handling.
                if (Message.Msg == 0x128)
                {
                    this.Invalidate();
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [UIPermission(SecurityAction.LinkDemand, Window=UIPermissionWindow.AllWindows), UIPermission(SecurityAction.InheritanceDemand, Window=UIPermissionWindow.AllWindows)]
        protected internal virtual void FocusChanged(TWinControl NewFocusControl)
        {
            int num = 0;
            int num3;
            int num2 = (this.ControlCount - 1);
            num3 = num;
            if (num2 >= num3)
            {
                num2++;
                do
                {
                    // Only windowed children are visited, so the focus change reaches every
                    // windowed descendant.
                    if (this.get_Controls(num3) is TWinControl)
                    {
                        ((object)this.get_Controls(num3) as TWinControl).FocusChanged(NewFocusControl);
                    }
                    num3++;
                }
                while (num3 != num2);
            }
        }

        void IWinControl.FocusChanged(TWinControl NewFocusControl)
        {
            this.FocusChanged(NewFocusControl);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void FloatControl(TDragDockObject DockSource)
        {
            // When the floating site class is this control's own class, the control floats by
            // docking to no host. It is brought to front afterwards if it was visible, even if
            // Dock throws.
            if (object.Equals(base.FloatingDockSiteClass, this.ClassType()))
            {
                bool visible = this.Visible;
                try
                {
                    this.Dock(null, DockSource.CurrentDockRect);
                }
                finally
                {
                    if (visible)
                    {
                        this.BringToFront();
                    }
                }
            }
            else
            {
                base.FloatControl(DockSource);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual int DockClient(TDragDockObject DockSource, TPoint MousePos)
        {
            TCustomForm parentForm;
            int num;
            TRect dockRect = DockSource.DockRect;
            // The dock rectangle arrives in screen coordinates. Two points are mapped into this
            // control's client coordinates.
            NativeMethods.MapWindowPoints(System.IntPtr.Zero, this.Handle, ref dockRect, 2);
            // Alignment is suspended during the dock so children realign once, in EnableAlign,
            // even if Dock throws.
            this.DisableAlign();
            try
            {
                DockSource.Control.Dock(this, dockRect);
                if ((this.DockBoundsStale && (this.DockManager2 != null)))
                {
                    this.DockManager2.InsertControl(DockSource.Control, DockSource.DropAlign, DockSource.DropOnControl);
                }
            }
            finally
            {
                this.EnableAlign();
            }
            parentForm = Forms.GetParentForm(this, true);
            if (parentForm != null)
            {
                parentForm.BringToFront();
            }
            // The result is always 1.
            num = 1;
            return num;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual bool UndockClient(TControl NewTarget, TControl Client)
        {
            bool flag = true;
            if ((this.DockBoundsStale && (this.DockManager2 != null)))
            {
                this.DockManager2.RemoveControl(Client);
            }
            return flag;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void ControlChange(bool Inserting, TControl Child)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void ControlListChange(bool Inserting, TControl Child)
        {
            if (base.ParentControl != null)
            {
                base.ParentControl.ControlListChange(Inserting, Child);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void ControlListChanging(bool Inserting, TControl Child, TWinControl AParent)
        {
            if (base.ParentControl != null)
            {
                base.ParentControl.ControlListChanging(Inserting, Child, AParent);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void CreateSubClass(ref TCreateParams Params, string ControlClassName)
        {
            if (Borland.Delphi.Units.System.CompareStrings(ControlClassName, null) != 0)
            {
                // The caller's hInstance is saved because GetClassInfo overwrites WindowClass. It
                // is restored afterwards so the subclass is registered under this module.
                System.IntPtr hInstance = Params.WindowClass.hInstance;
                // The class is looked up first in this module, then among the system classes.
                if (((int)NativeMethods.GetClassInfo(WinUtils.HInstance(), ControlClassName, out Params.WindowClass) == 0) && ((int)NativeMethods.GetClassInfo(System.IntPtr.Zero, ControlClassName, out Params.WindowClass) == 0))
                {
                    NativeMethods.GetClassInfo(Params.WindowClass.hInstance, ControlClassName, out Params.WindowClass);
                }
                Params.WindowClass.hInstance = hInstance;
                // The window procedure is cleared so the inherited class procedure is not used in
                // place of the control's own.
                Params.WndProc = null;
                // CS_OWNDC, CS_CLASSDC, CS_PARENTDC and CS_GLOBALCLASS are cleared, and CS_VREDRAW
                // and CS_HREDRAW are set so the control repaints fully on resize.
                Params.WindowClass.style = (((Params.WindowClass.style & 0xffffbf1f) | 1) | 2);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void DoMouseEnter()
        {
            // The enter notice (2, index of this control among the parent's children) goes to the
            // parent control, so ParentControl must be set.
            base.ParentControl.Perform(0xb013, new System.IntPtr(2), new System.IntPtr(base.ParentControl.childControls.IndexOf(this)));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void DoMouseLeave()
        {
            // Sends the leave counterpart of the enter notice above, with the same arguments.
            base.ParentControl.Perform(0xb014, new System.IntPtr(2), new System.IntPtr(base.ParentControl.childControls.IndexOf(this)));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: THandle]
        protected internal override System.IntPtr GetDeviceContext(ref THwndWrapper WindowHandle)
        {
            System.IntPtr dc;
            if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) != 0)
            {
                // At design time a cached DC is taken that clips siblings. A zero DC throws
                // EOutOfResources, not returning an invalid handle.
                dc = NativeMethods.GetDCEx(this.Handle, System.IntPtr.Zero, 0x12);
            }
            else
            {
                dc = NativeMethods.GetDC(this.Handle);
            }
            if (dc == System.IntPtr.Zero)
            {
                throw EOutOfResources.CreateRes(EOutOfResources.OutOfResourcesMetaclass.Instance, Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.Consts), Strings.ResourceStrings.ResolveString(0x5f22)));
            }
            WindowHandle = this.FHandle;
            return dc;
        }

        protected internal TBevelEdges BevelEdges
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                return this.BevelEdgeSet;
            }
            [MethodImpl(MethodImplOptions.NoInlining)] set
            {
                this.SetBevelEdges(value);
            }
        }

        protected internal TBevelCut BevelInner
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                return this.BevelOuter2;
            }
            [MethodImpl(MethodImplOptions.NoInlining)] set
            {
                this.SetBevelCut(0, value);
            }
        }

        protected internal TBevelCut BevelOuter
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                return this.BevelInner2;
            }
            [MethodImpl(MethodImplOptions.NoInlining)] set
            {
                this.SetBevelCut(1, value);
            }
        }

        protected internal TBevelKind BevelKind
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                return this.BevelKind2;
            }
            [MethodImpl(MethodImplOptions.NoInlining)] set
            {
                this.SetBevelKind(value);
            }
        }

        protected internal TBevelWidth BevelWidth
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                return this.BevelWidth2;
            }
            [MethodImpl(MethodImplOptions.NoInlining)] set
            {
                this.SetBevelWidth(value);
            }
        }

        protected internal TBorderWidth BorderWidth
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                return this.BorderWidth2;
            }
            [MethodImpl(MethodImplOptions.NoInlining)] set
            {
                this.SetBorderWidth(value);
            }
        }

        protected internal bool Ctl3D
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                return this.ContainerFlag;
            }
            [MethodImpl(MethodImplOptions.NoInlining)] set
            {
                this.SetContainerFlag(value);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal bool stored_Ctl3D()
        {
            return this.HasOwnCtl3D();
        }

        protected internal TImeMode ImeMode
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                return this.ImeMode2;
            }
            [MethodImpl(MethodImplOptions.NoInlining)] set
            {
                this.ImeMode2 = value;
            }
        }

        [TImeName]
        protected internal string ImeName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            [return: TImeName]
            get
            {
                return this.DefaultImeName;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            [param: TImeName]
            set
            {
                this.DefaultImeName = value;
            }
        }

        protected internal bool ParentBackground
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                return this.IsParentBackgroundSet();
            }
            [MethodImpl(MethodImplOptions.NoInlining)] set
            {
                this.SetParentBackground(value);
            }
        }

        protected internal bool ParentCtl3D
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                return this.ChildrenReadNotifier;
            }
            [MethodImpl(MethodImplOptions.NoInlining)] set
            {
                this.SetReparentNeeded(value);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        protected internal TFNWndProc get_DefWndProc()
        {
            return this.WindowProcDelegate;
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        protected internal void set_DefWndProc(TFNWndProc Value)
        {
            this.WindowProcDelegate = Value;
        }

        [Browsable(false)]
        protected internal event TFNWndProc DefWndProc
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)] add
            {
                this.set_DefWndProc(value);
            }
            remove
            {
            }
        }
    }
}
