namespace Borland.Vcl
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;

    public partial class TWinControl : TControl, IWinControl
    {
        [UIPermission(SecurityAction.LinkDemand, Window=UIPermissionWindow.AllWindows), MethodImpl(MethodImplOptions.NoInlining), UIPermission(SecurityAction.InheritanceDemand, Window=UIPermissionWindow.AllWindows)]
        protected internal virtual void CreateWnd()
        {
            TWndClassInfo classInfo;
            tagWNDCLASS twndclass;
            TCreateParams cp = new TCreateParams();
            this.CreateParams(ref cp);
            // The class name is combined with the app domain's hash, so each app domain registers
            // and looks up its own window class name.
            string templateString = Strings.ResourceStrings.ResolveString(0x5EA8);
            Object[] args = new Object[] { cp.WinClassName, AppDomain.CurrentDomain.GetHashCode() };
            cp.WinClassName = Borland.Vcl.Units.SysUtils.Format(templateString, args);
            // A child style (0x40000000, WS_CHILD) with no parent window is allowed only while the
            // owner is a TWinControl being streamed in. The window is then parented to the owner's
            // handle, and any other case raises an error naming this control.
            if ((cp.WndParent == 0) && ((cp.Style & 0x40000000) != 0))
            {
                if ((TComponentHelper.get_Owner(this) != null) && ((TComponentHelper.get_ComponentState(TComponentHelper.get_Owner(this)) & TComponentState.csReading) != 0) && (TComponentHelper.get_Owner(this) is TWinControl))
                {
                    cp.WndParent = (TComponentHelper.get_Owner(this) as TWinControl).Handle;
                }
                else
                {
                    throw EInvalidOperation.CreateFmt(EInvalidOperation.EInvalidOperationMetaclass.Instance, Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.Consts), Strings.ResourceStrings.ResolveString(0x5EB6)), new Object[] { this.Name });
                }
            }
            if (cp.WndProc != null)
            {
                this.WindowProcDelegate = cp.WndProc;
            }
            else
            {
                this.WindowProcDelegate = Borland.Vcl.Units.Controls.CreateWndProcThunk(cp.WindowClass.lpfnWndProc);
            }
            // The class is registered only when it is not already known for this instance handle,
            // so later windows of the same class reuse it. A failed registration raises the last
            // OS error.
            bool classRegistered = Interop.NativeMethods.GetClassInfo(cp.WindowClass.hInstance, cp.WinClassName, out classInfo) != 0;
            if (!classRegistered)
            {
                twndclass = Borland.Vcl.Units.Controls.ToWndClass(cp.WindowClass);
                twndclass.lpfnWndProc = Borland.Vcl.Units.Controls.InitProcDelegate;
                twndclass.lpszClassName = cp.WinClassName;
                if (Interop.NativeMethods.RegisterClass(ref twndclass) == 0)
                {
                    Borland.Vcl.Units.SysUtils.RaiseLastOSError();
                }
            }
            // CreationControl must be set immediately before the handle is created, because the
            // registered class procedure is InitProcDelegate and the window's first messages
            // arrive through it.
            Borland.Vcl.Units.Controls.CreationControl = this;
            this.CreateWindowHandle(cp);
            uint num2 = 0x40000000;
            if (this.WindowHandle == 0)
            {
                Borland.Vcl.Units.SysUtils.RaiseLastOSError();
            }
            // For a child window (style read via -16, GWL_STYLE) whose ID (-12, GWL_ID) is still
            // 0, the window handle is used as a nonzero ID.
            if (((Interop.NativeMethods.GetWindowLong(this.WindowHandle, -16) & num2) != 0L) && (Interop.NativeMethods.GetWindowLong(this.WindowHandle, -12) == 0))
            {
                Interop.NativeMethods.SetWindowLong(this.WindowHandle, -12, this.WindowHandle);
            }
            // Text cached by DestroyWnd is dropped here because the new window now holds it.
            base.TextValue = null;
            this.UpdateBounds();
            // WM_SETFONT (0x30) with lParam 1 applies the font and asks for a redraw. AutoSize
            // runs last, after the bounds and font are final.
            base.Perform(Borland.Vcl.Units.Messages.WM_SETFONT, this.FontStorage.Handle, (nint)1);
            if (base.AutoSize)
            {
                this.AdjustSize();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual bool CustomAlignInsertBefore(TControl C1, TControl C2)
        {
            if (!object.ReferenceEquals(this.OnAlignInsertBefore2, null))
            {
                return this.OnAlignInsertBefore2(this, C1, C2);
            }
            // With no handler, no insertion order is requested.
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void CustomAlignPosition(TControl Control, ref int NewLeft, ref int NewTop, ref int NewWidth, ref int NewHeight, ref TRect AlignRect, TAlignInfo AlignInfo)
        {
            if (!object.ReferenceEquals(this.OnAlignPosition2, null))
            {
                this.OnAlignPosition2(this, Control, ref NewLeft, ref NewTop, ref NewWidth, ref NewHeight, ref AlignRect, AlignInfo);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void DefineProperties(TFiler Filer)
        {
            Persistence.FilerWrapper wrapper = default;
            wrapper.Filer = Filer;
            base.DefineProperties(wrapper.Filer);
            // The last argument decides whether the property is written out.
            wrapper.Filer.DefineProperty(Strings.ResourceStrings.ResolveString(0x5EFE), new TReaderProc(this.ReadDesignSize), new TWriterProc(this.WriteDesignSize), IsLayoutDefault(this, ref wrapper));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void DestroyHandle()
        {
            if (this.WindowHandle != 0)
            {
                int num2;
                // Child handles are destroyed before this window, depth first. The enumeration
                // gets lParam 1 only while the control is being recreated.
                if (this.childControls != null)
                {
                    num2 = this.childControls.Count - 1;
                    for (int i = 0; i <= num2; i++)
                    {
                        (this.childControls[i] as TWinControl).DestroyHandle();
                    }
                }
                App.ParentWindows.ParentWindowEnumerator enumerator = new App.ParentWindows.ParentWindowEnumerator();
                enumerator.OwnerWindow = this.WindowHandle;
                Interop.NativeMethods.EnumChildWindows(this.WindowHandle, new TFNWndEnumProc(enumerator.OnEnumWindow), (((base.ControlState & TControlState.csRecreating) != 0) ? 1 : 0));
                this.DestroyWnd();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void DestroyWnd()
        {
            // The text is saved into TextValue only when none is cached, so it survives destroying
            // and recreating the window.
            if (Borland.Delphi.Units.System.CompareStrings(base.TextValue, null) == 0)
            {
                base.TextValue = this.GetText();
            }
            Borland.Vcl.Units.Controls.ReleaseAllCanvasHandles();
            this.DestroyWindowHandle();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void DoAddDockClient(TControl Client, [In] TRect ARect)
        {
            // Reparenting alone docks the client. ARect is not used here.
            Client.Parent = this;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void DockOver(TDragDockObject Source, int X, int Y, TDragState State, ref bool Accept)
        {
            this.PositionDockRect(Source);
            this.DoDockOver(Source, X, Y, State, ref Accept);
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual bool DockReplaceDockClient(TControl Client, TWinControl NewDockSite, TControl DropControl, TAlign ControlSide, TControl ReplacementClient)
        {
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void DoDockOver(TDragDockObject Source, int X, int Y, TDragState State, ref bool Accept)
        {
            if (!object.ReferenceEquals(this.CreateTop, null))
            {
                this.CreateTop(this, Source, X, Y, State, ref Accept);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void DoEnter()
        {
            if (!object.ReferenceEquals(this.CreateWidth, null))
            {
                this.CreateWidth(this);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void DoExit()
        {
            if (!object.ReferenceEquals(this.CreateHeight, null))
            {
                this.CreateHeight(this);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void DoFlipChildren()
        {
            TList termVar = new TList();
            try
            {
                int clientWidth = this.ClientWidth;
                int num2 = this.ControlCount - 1;
                for (int i = 0; i <= num2; i++)
                {
                    TControl control = this.get_Controls(i);
                    // Only children with the same owner as this control are flipped. 0xB03E goes
                    // out in a second pass, after every position has changed.
                    if (object.Equals(TComponentHelper.get_Owner(control), TComponentHelper.get_Owner(this)))
                    {
                        termVar.Add(this.get_Controls(i));
                        // The child is mirrored across the client area: new Left = ClientWidth -
                        // Width - Left. Example: ClientWidth 200, Width 50, Left 10 gives 140.
                        control.Left = (clientWidth - control.Width) - control.Left;
                    }
                }
                int num4 = termVar.Count - 1;
                for (int j = 0; j <= num4; j++)
                {
                    (termVar[j] as TControl).Perform(0xB03E, IntPtr.Zero, IntPtr.Zero);
                }
            }
            finally
            {
                termVar.Free();
            }
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal bool DoKeyDown(ref TWMKey Message)
        {
            TCustomForm forms = Borland.Vcl.Units.Forms.GetParentForm(this, false);
            bool termVar = true;
            // The parent form sees the key first when KeyPreview is set. A form nested inside
            // another form also lets the outer form preview it. A true result means handled.
            if ((forms != null) && !object.Equals(forms, this))
            {
                if (forms.KeyPreview && forms.DoKeyDown(ref Message))
                {
                    return termVar;
                }
                if (forms.Parent != null)
                {
                    TCustomForm form2 = Borland.Vcl.Units.Forms.GetParentForm(forms, true);
                    if (((form2 != null) && !object.Equals(form2, forms)) && (form2.KeyPreview && form2.DoKeyDown(ref Message)))
                    {
                        return termVar;
                    }
                }
            }
            TShiftState shift = Borland.Vcl.Units.Forms.KeyDataToShiftState((int)Message.KeyData);
            if ((base.ControlStyle & TControlStyle.csNoStdEvents) == 0)
            {
                ushort num4 = Message.CharCode;
                this.KeyDown(ref num4, shift);
                Message.CharCode = num4;
                // A handler that sets the key to 0 has consumed it. The method then reports it
                // handled, and the default processing does not run.
                if (num4 == 0)
                {
                    return termVar;
                }
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal bool DoKeyPress(ref TWMKey Message)
        {
            TCustomForm forms = Borland.Vcl.Units.Forms.GetParentForm(this, true);
            bool termVar = true;
            // A form that is this control itself, or that has KeyPreview off or declines the key,
            // passes it on to this control's own KeyPress.
            if (((forms == null) || object.Equals(forms, this)) || (!forms.KeyPreview || !forms.DoKeyPress(ref Message)))
            {
                if ((base.ControlStyle & TControlStyle.csNoStdEvents) == 0)
                {
                    char ch = (char) Message.CharCode;
                    this.KeyPress(ref ch);
                    Message.CharCode = ch;
                    if (Message.CharCode == 0)
                    {
                        return termVar;
                    }
                }
                return false;
            }
            return termVar;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal bool DoKeyUp(ref TWMKey Message)
        {
            TCustomForm forms = Borland.Vcl.Units.Forms.GetParentForm(this, true);
            bool termVar = true;
            if (((forms == null) || object.Equals(forms, this)) || (!forms.KeyPreview || !forms.DoKeyUp(ref Message)))
            {
                TShiftState shift = Borland.Vcl.Units.Forms.KeyDataToShiftState((int)Message.KeyData);
                if ((base.ControlStyle & TControlStyle.csNoStdEvents) == 0)
                {
                    ushort num2 = Message.CharCode;
                    this.KeyUp(ref num2, shift);
                    Message.CharCode = num2;
                    if (num2 == 0)
                    {
                        return termVar;
                    }
                }
                return false;
            }
            return termVar;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void DoRemoveDockClient(TControl Client)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual bool DoUnDock(TWinControl NewTarget, TControl Client)
        {
            bool Allow = true;
            if (!object.ReferenceEquals(this.OnUnDock2, null))
            {
                this.OnUnDock2(this, Client, NewTarget, ref Allow);
            }
            // The event can veto undocking. UndockClient runs only when it is allowed, and its
            // result is returned.
            if (Allow)
            {
                Allow = this.UndockClient(NewTarget, Client);
            }
            return Allow;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal TWinControl FindNextControl(TWinControl CurControl, bool GoForward, bool CheckTabStop, bool CheckParent)
        {
            TWinControl termVar = null;
            TList tabOrderList = new TList();
            try
            {
                this.GetTabOrderList(tabOrderList);
                if (tabOrderList.Count > 0)
                {
                    // When CurControl is not in the list, the start index is chosen so the first
                    // step lands on an end. Forward starts at Count-1 and wraps to 0; backward
                    // starts at 0 and wraps to Count-1.
                    int index = tabOrderList.IndexOf(CurControl);
                    if (index == -1)
                    {
                        if (GoForward)
                        {
                            index = tabOrderList.Count - 1;
                        }
                        else
                        {
                            index = 0;
                        }
                    }
                    int num2 = index;
                    // The search wraps around the list, and the starting entry is tested last.
                    // Example: 3 entries with the current one at index 1 going forward visits 2,
                    // 0, 1. The result is null when nothing qualifies.
                    do
                    {
                        if (GoForward)
                        {
                            num2++;
                            if (num2 == tabOrderList.Count)
                            {
                                num2 = 0;
                            }
                        }
                        else
                        {
                            if (num2 == 0)
                            {
                                num2 = tabOrderList.Count;
                            }
                            num2--;
                        }
                        CurControl = tabOrderList[num2] as TWinControl;
                        if (CurControl.CanFocus() && (!CheckTabStop || CurControl.TabStop))
                        {
                            if (CheckParent)
                            {
                                if (object.Equals(CurControl.Parent, this))
                                {
                                    termVar = CurControl;
                                }
                            }
                            else
                            {
                                termVar = CurControl;
                            }
                        }
                    }
                    while ((termVar == null) && (num2 != index));
                }
            }
            finally
            {
                tabOrderList.Free();
            }
            return termVar;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void FixupTabList()
        {
            if (this.childControls != null)
            {
                int num2;
                TList list = new TList();
                try
                {
                    // Children are placed into slots by SiblingIndex, then get tab orders 0..n-1
                    // in slot order. Indexes outside 0..Count-1 are skipped. With duplicates the
                    // later child overwrites the earlier one, and empty slots are skipped.
                    num2 = this.childControls.Count;
                    list.Count = num2;
                    int index = num2 - 1;
                    for (int i = 0; i <= index; i++)
                    {
                        TWinControl control = this.childControls[i] as TWinControl;
                        int num5 = control.SiblingIndex;
                        if ((num5 >= 0) && (num5 < num2))
                        {
                            list[num5] = control;
                        }
                    }
                    int num6 = num2 - 1;
                    for (int j = 0; j <= num6; j++)
                    {
                        TWinControl control2 = list[j] as TWinControl;
                        if (!object.Equals(control2, null))
                        {
                            control2.ApplyTabOrder((TTabOrder) ((short) j));
                        }
                    }
                }
                finally
                {
                    list.Free();
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: Borland.Delphi.TAliasType(typeof(TControlActionLink.ActionLinkClass))]
        protected internal override TControlActionLink.ActionLinkClass GetActionLinkClass()
        {
            return TWinControlActionLink.ClassInfo2.Instance;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override TPoint GetClientOrigin()
        {
            TPoint point;
            point.X = 0;
            point.Y = 0;
            // Client (0,0) is mapped to screen coordinates, which needs the window handle.
            Interop.NativeMethods.ClientToScreen(this.Handle, ref point);
            return point;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override TRect GetClientRect()
        {
            TRect rect;
            Interop.NativeMethods.GetClientRect(this.Handle, out rect);
            return rect;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual TRect GetControlExtents()
        {
            // Left and Top start at int.MaxValue, and Right and Bottom start at 0. With no
            // qualifying child the result stays (MaxValue, MaxValue, 0, 0), so Left exceeds Right.
            // Right and Bottom never drop below 0.
            TRect termVar = Borland.Vcl.Units.Types.Rect(0x7fffffff, 0x7fffffff, 0, 0);
            int num2 = this.ControlCount - 1;
            for (int i = 0; i <= num2; i++)
            {
                TControl control = this.get_Controls(i);
                if (control.Visible || (((TComponentHelper.get_ComponentState(control) & TComponentState.csDesigning) != 0) && ((control.ControlStyle & TControlStyle.csNoDesignVisible) == 0)))
                {
                    if (control.Margins.ControlLeft < termVar.Left)
                    {
                        termVar.Left = control.Margins.ControlLeft;
                    }
                    if (control.Margins.ControlTop < termVar.Top)
                    {
                        termVar.Top = control.Margins.ControlTop;
                    }
                    if ((control.Margins.ControlLeft + control.Margins.ControlWidth) > termVar.Right)
                    {
                        termVar.Right = control.Margins.ControlLeft + control.Margins.ControlWidth;
                    }
                    if ((control.Margins.ControlTop + control.Margins.ControlHeight) > termVar.Bottom)
                    {
                        termVar.Bottom = control.Margins.ControlTop + control.Margins.ControlHeight;
                    }
                }
            }
            return termVar;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: THandle]
        protected internal override System.IntPtr GetDeviceContext([THandle] ref System.IntPtr WindowHandle)
        {
            THwndWrapper DC = default;
            nint deviceContext = this.GetDeviceContext(ref DC);
            WindowHandle = DC.Handle;
            return deviceContext;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: THandle]
        protected internal nint GetParentHandle()
        {
            // A parent control takes precedence over an explicit ParentWindow handle.
            if (this.Parent != null)
            {
                return this.Parent.Handle;
            }
            return this.ParentWindow;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void GetSiteInfo(TControl Client, ref TRect InfluenceRect, TPoint MousePos, ref bool CanDock)
        {
            Interop.NativeMethods.GetWindowRect(this.Handle, out InfluenceRect);
            // The docking influence area is the window rectangle grown by 10 on every side.
            // Example: (0,0,100,50) becomes (-10,-10,110,60). The event may change it and CanDock.
            Interop.NativeMethods.InflateRect(ref InfluenceRect, 10, 10);
            if (!object.ReferenceEquals(this.OnGetSiteInfo2, null))
            {
                this.OnGetSiteInfo2(this, Client, ref InfluenceRect, MousePos, ref CanDock);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: THandle]
        protected internal nint GetTopParentHandle()
        {
            TWinControl control = this;
            while (control.Parent != null)
            {
                control = control.Parent;
            }
            // The topmost parent's ParentWindow wins. Otherwise that control's own Handle is used,
            // which may create the window.
            nint num = control.ParentWindow;
            if (num == 0)
            {
                num = control.Handle;
            }
            return num;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void InvalidateDockHostSite(bool FocusLost)
        {
            TWinControl parent = this.Parent;
            TControl control = this;
            // The walk climbs to the first control that has a HostDockSite. If none has one, it
            // stops at the topmost parent.
            while ((control.HostDockSite == null) && (parent != null))
            {
                control = parent;
                parent = parent.Parent;
            }
            if (control != null)
            {
                // The GCHandle is freed right after the send, so the receiver may use it only
                // during the call.
                GCHandle handle = GCHandle.Alloc(this);
                try
                {
                    control.SendDockNotification(0xB146, (IntPtr) handle, (IntPtr) (FocusLost ? 1 : 0));
                }
                finally
                {
                    handle.Free();
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal bool IsControlMouseMsg(ref TWMMouse Message)
        {
            TControl control;
            bool termVar = false;
            // While this window holds the mouse capture, only PendingCaptureControl gets the
            // message, and only if it is a direct child. Otherwise the child under the cursor is
            // hit-tested.
            if (Interop.NativeMethods.GetCapture() == this.Handle)
            {
                if ((Borland.Vcl.Units.Controls.PendingCaptureControl != null) && object.Equals(Borland.Vcl.Units.Controls.PendingCaptureControl.Parent, this))
                {
                    control = Borland.Vcl.Units.Controls.PendingCaptureControl;
                }
                else
                {
                    control = null;
                }
            }
            else
            {
                TSmallPoint pos = Message.Pos;
                TPoint point;
                point.X = pos.X;
                point.Y = pos.Y;
                control = this.ControlAtPos(point, false, false, false);
            }
            if (control != null)
            {
                TPoint point2;
                // Coordinates are converted to the child's origin. Example: XPos 30 on a child at
                // Left 10 becomes 20.
                point2.X = Message.XPos - control.Left;
                point2.Y = Message.YPos - control.Top;
                Message.Result = control.Perform((uint) Message.Msg, (IntPtr) Message.Keys, Borland.Vcl.Units.WinUtils.PointToLParam(point2));
                termVar = true;
            }
            return termVar;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal bool IsControlActivateMsg(ref TWMMouseActivate Message, [DefaultParameterValue(null)] TControl Control)
        {
            // GetKeyboardState fills exactly 256 bytes, one per virtual key.
            byte[] keys = new byte[256];
            TMouseActivateRec rec = new TMouseActivateRec();
            // GetMessagePos returns screen coordinates, so they are converted to this window's
            // client coordinates before hit-testing.
            TSmallPoint point = Borland.Vcl.Units.Types.SmallPoint(Interop.NativeMethods.GetMessagePos());
            TPoint point2;
            point2.X = point.X;
            point2.Y = point.Y;
            TPoint point3 = this.ScreenToClient(point2);
            if (Control == null)
            {
                Control = this.ControlAtPos(point3, false, false, false);
            }
            if (Control != null)
            {
                if (!object.Equals(Control, this))
                {
                    rec.MousePos.X = point3.X - Control.Left;
                    rec.MousePos.Y = point3.Y - Control.Top;
                }
                else
                {
                    rec.MousePos = point3;
                }
                rec.HitTest = Message.HitTestCode;
                rec.TopLevel = Message.TopLevel;
                // Non-client (0xA1..0xA8) and client (0x201..0x208) button down/up messages select
                // the button. Any other message is reported as the left button.
                switch (Message.MouseMsg)
                {
                    case 0xa1:
                    case 0xa2:
                        rec.Button = TMouseButton.mbLeft;
                        break;

                    case 0xa4:
                    case 0xa5:
                        rec.Button = TMouseButton.mbRight;
                        break;

                    case 0xa7:
                    case 0xa8:
                        rec.Button = TMouseButton.mbMiddle;
                        break;

                    case Borland.Vcl.Units.Messages.WM_LBUTTONDOWN:
                    case Borland.Vcl.Units.Messages.WM_LBUTTONUP:
                        rec.Button = TMouseButton.mbLeft;
                        break;

                    case 0x204:
                    case Borland.Vcl.Units.Messages.WM_RBUTTONUP:
                        rec.Button = TMouseButton.mbRight;
                        break;

                    case 0x207:
                    case 0x208:
                        rec.Button = TMouseButton.mbMiddle;
                        break;

                    default:
                        rec.Button = TMouseButton.mbLeft;
                        break;
                }
                Interop.NativeMethods.GetKeyboardState(keys);
                rec.ShiftState = Borland.Vcl.Units.Forms.KeyboardStateToShiftState(keys);
                TCMMouseActivate mouseActivate = new TCMMouseActivate();
                mouseActivate.Msg = 0xB04B;
                mouseActivate.MouseActivateRec = rec;
                Message.Result = Control.Perform(0xB04B, mouseActivate);
                return true;
            }
            return false;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual bool IsQualifyingSite([In] TControl Client)
        {
            // A site qualifies unless the client is already docked here as the only visible dock
            // client.
            return (!object.Equals(Client.HostDockSite, this) || (this.VisibleDockClientCount > 1));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void KeyDown(ref ushort Key, TShiftState Shift)
        {
            if (!object.ReferenceEquals(this.KeyDownHandler, null))
            {
                this.KeyDownHandler(this, ref Key, Shift);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void KeyUp(ref ushort Key, TShiftState Shift)
        {
            if (!object.ReferenceEquals(this.KeyUpHandler, null))
            {
                this.KeyUpHandler(this, ref Key, Shift);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void KeyPress(ref char Key)
        {
            if (!object.ReferenceEquals(this.KeyPressHandler, null))
            {
                this.KeyPressHandler(this, ref Key);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void MainWndProc(ref TMessage Message)
        {
            // The finally block frees canvas handles and memory contexts even when the handler
            // throws. The catch keeps exceptions out of the native caller and routes them to
            // Application.HandleException, with ExceptionObject set only for that call.
            try
            {
                try
                {
                    this.get_WindowProc().Invoke(ref Message);
                }
                finally
                {
                    Borland.Vcl.Units.Controls.ReleaseAllCanvasHandles();
                    Borland.Vcl.Units.Graphics.FreeMemoryContexts();
                }
            }
            catch (Exception exception)
            {
                object e = exception;
                Borland.Delphi.Units.System.ExceptionObject = e;
                Borland.Vcl.Units.Forms.Application.HandleException(this);
                Borland.Delphi.Units.System.ExceptionObject = null;
            }
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void Notification(System.ComponentModel.Component AComponent, TOperation Operation)
        {
            base.Notification(AComponent, Operation);
            // The reference is cleared when the focused child is removed, so it never points at a
            // freed component.
            if (object.Equals(AComponent, this.FocusedChild) && object.Equals(Operation, TOperation.opRemove))
            {
                this.FocusedChild = null;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void NotifyControls(ushort Msg)
        {
            // Both message parameters are zero, and every child receives the message through
            // Broadcast.
            TMessage msg = new TMessage(Msg, IntPtr.Zero, IntPtr.Zero);
            object obj2 = msg;
            this.Broadcast(ref obj2);
            msg = obj2 as TMessage;
        }

        /// <summary>
        /// WM_PAINT. A control that paints itself (csCustomPaint) or holds child controls paints
        /// through PaintHandler; any other window is left to the default window procedure.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Borland.Delphi.MessageMethod(15)]
        public virtual void WMPaint(ref TWMPaint Message)
        {
            if (((this.ControlState & TControlState.csCustomPaint) != 0) || (this.ControlCount > 0))
            {
                this.PaintHandler(ref Message);
            }
            else
            {
                object msg = Message;
                this.DefaultHandler(ref msg);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void PaintHandler(ref TWMPaint Message)
        {
            tagPAINTSTRUCT ps = new tagPAINTSTRUCT();
            nint wParam = Message.DC;
            // A DC supplied in the message is used as is. BeginPaint and EndPaint pair up only
            // when this method obtained the DC itself.
            if (wParam == 0)
            {
                wParam = Interop.NativeMethods.BeginPaint(this.Handle, out ps);
            }
            try
            {
                // With no graphicControls list the window paints directly. Otherwise opaque entries are
                // cut out of the clip region first, so the window does not paint underneath them.
                if (this.graphicControls == null)
                {
                    this.PaintWindow(wParam);
                }
                else
                {
                    // SaveDC/RestoreDC undo the clip exclusions, so PaintControls below still
                    // draws over the full area.
                    int rgn = Interop.NativeMethods.SaveDC(wParam);
                    try
                    {
                        // 2 is SIMPLEREGION from ExcludeClipRect. If no opaque control is found,
                        // the window still paints. A result of 1 (NULLREGION) means nothing is
                        // left to paint, so the loop stops and PaintWindow is skipped.
                        int num3 = 2;
                        int num4 = this.graphicControls.Count - 1;
                        for (int i = 0; i <= num4; i++)
                        {
                            TControl control = this.graphicControls[i] as TControl;
                            if ((control.Visible && (((TComponentHelper.get_ComponentState(control) & TComponentState.csDesigning) == 0) || ((control.ControlState & TControlState.csDesignerHide) == 0))) || (((TComponentHelper.get_ComponentState(control) & TComponentState.csDesigning) != 0) && ((control.ControlState & TControlState.csDesignerHide) == 0) && ((control.ControlStyle & TControlStyle.csNoDesignVisible) == 0)))
                            {
                                if ((control.ControlStyle & TControlStyle.csOpaque) != 0)
                                {
                                    num3 = Interop.NativeMethods.ExcludeClipRect(wParam, control.Left, control.Top, control.Left + control.Width, control.Top + control.Height);
                                    if (num3 == 1)
                                    {
                                        break;
                                    }
                                }
                            }
                        }
                        if (num3 != 1)
                        {
                            this.PaintWindow(wParam);
                        }
                    }
                    finally
                    {
                        Interop.NativeMethods.RestoreDC(wParam, rgn);
                    }
                }
                this.PaintControls(wParam, null);
            }
            finally
            {
                if (Message.DC == 0)
                {
                    Interop.NativeMethods.EndPaint(this.Handle, ref ps);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void PaintWindow([THandle] nint DC)
        {
            // 15 is WM_PAINT. It goes to the default handler with the DC in wParam.
            TMessage msg = new TMessage(15U, DC, IntPtr.Zero);
            object obj2 = msg;
            this.DefaultHandler(ref obj2);
            msg = obj2 as TMessage;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override bool PaletteChanged(bool Foreground)
        {
            bool flag = base.PaletteChanged(Foreground);

            if (this.Visible)
            {
                // Children are asked from last to first. In foreground mode the loop stops as soon
                // as any result is true; in background mode every child is notified.
                for (int i = this.ControlCount - 1; i >= 0; i--)
                {
                    if (Foreground && flag)
                    {
                        break;
                    }
                    flag = this.get_Controls(i).PaletteChanged(Foreground) || flag;
                }
            }

            return flag;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void ReadState(TReader Reader)
        {
            // Alignment is suspended while properties stream in and is resumed even if reading
            // throws. Tab order is rebuilt only after all children exist.
            this.DisableAlign();
            try
            {
                base.ReadState(Reader);
            }
            finally
            {
                this.EnableAlign();
            }
            this.FixupTabList();

            if (base.ParentControl != null)
            {
                Perform(0xB011, IntPtr.Zero, IntPtr.Zero);
            }

            this.UpdateControlState();
        }

        [MethodImpl(MethodImplOptions.NoInlining), UIPermission(SecurityAction.LinkDemand, Window=UIPermissionWindow.AllWindows)]
        protected internal void RecreateWnd()
        {
            // With no window handle nothing is recreated, because the window will be created with
            // current settings when first needed.
            if (this.WindowHandle != 0)
            {
                this.Perform(0xB033, IntPtr.Zero, IntPtr.Zero);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void ReloadDockedControl([In] string AControlName, ref TControl AControl)
        {
            AControl = (TControl)TComponentHelper.FindComponent(TComponentHelper.get_Owner(this), AControlName);
        }
    }
}
