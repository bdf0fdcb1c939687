using Interop;
using Strings;
using Borland.Delphi;
#pragma warning disable 1591

using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Resources;
using System.Security.Permissions;
using Borland.Delphi.Units;
using Borland.Vcl.Units;

namespace Borland.Vcl
{
    public partial class TCustomForm : TScrollingWinControl, IMDIForm, IServiceProvider
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void DefaultHandler(ref object Message)
        {
            // When an MDI client window exists, default handling goes to the frame procedure with
            // the client handle, except for message code 5, which goes to the plain window
            // procedure.
            if (THandleHelper.op_Inequality(ClientHandle, 0L))
            {
                TMessage msg = Borland.Vcl.Units.Messages.UnwrapMessage(Message);
                if (msg.Msg == Borland.Vcl.Units.Messages.WM_SIZE)
                    msg.Result = NativeMethods.DefWindowProc(Handle, (uint)msg.Msg, msg.WParam, msg.LParam);
                else
                    msg.Result = NativeMethods.DefFrameProc(Handle, ClientHandle, (uint)msg.Msg, msg.WParam, msg.LParam);
            }
            else
                base.DefaultHandler(ref Message);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [UIPermission(SecurityAction.LinkDemand, Window = UIPermissionWindow.AllWindows)]
        public void DefocusControl(TWinControl Control, bool Removing)
        {
            // When a subtree is being removed, the focus container is moved up to the subtree's
            // parent first, so it never points into controls that are going away.
            if (Removing && Control.ContainsControl(FocusContainer))
                FocusContainer = Control.Parent;
            // If the focused control sits anywhere inside the subtree, the form is left with no
            // active control.
            if (Control.ContainsControl(focusedControl))
                SetActiveControl(null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Dock(TWinControl NewDockSite, TRect ARect)
        {
            // Parent and host dock site are read before base.Dock because the call can change
            // both.
            TWinControl oldHostDockSite;
            TWinControl oldParent = Parent;
            oldHostDockSite = HostDockSite;
            base.Dock(NewDockSite, ARect);
            // The window is recreated only when the parent did not change but the host dock site
            // did.
            if (Parent != null && object.Equals(Parent, oldParent) && !object.Equals(oldHostDockSite, HostDockSite))
                RecreateWnd();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [UIPermission(SecurityAction.LinkDemand, Window = UIPermissionWindow.AllWindows)]
        public void FocusControl(TWinControl Control)
        {
            // Activation is read before SetActiveControl, so a form that was inactive also gets
            // SetFocus afterwards.
            bool wasActive = IsActive;
            SetActiveControl(Control);
            if (!wasActive)
                SetFocus();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [UIPermission(SecurityAction.LinkDemand, Window = UIPermissionWindow.AllWindows)]
        protected internal override void GetChildren(TGetChildProc Proc, Component Root)
        {
            base.GetChildren(Proc, Root);
            // Extra children are added only when this form is the streaming root. Owned components
            // that report a parent are skipped here, and only parentless ones are passed to Proc.
            if (object.Equals(Root, this))
            {
                int count = TComponentHelper.get_ComponentCount(this);
                for (int index = 0; index < count; index++)
                {
                    Component child = TComponentHelper.get_Components(this, index);
                    if (!(Borland.Delphi.Units.System.ObjectAsHelper(child, typeof(TComponentHelper)) as IVclComponent).HasParent())
                        Proc.Invoke(child);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TBitmap GetFormImage()
        {
            TBitmap bitmap;
            int offset;
            // The offset is -1 when this style bit is set, so painting is shifted one pixel up and
            // left.
            if (THandleHelper.op_BitwiseAnd(NativeMethods.GetWindowLong(Handle, -16), 8388608L) != 0L)
                offset = -1;
            else
                offset = 0;
            // The screen DC is needed only to make the bitmap compatible with the display, so it
            // is released right after the bitmap is created.
            IntPtr screenDC = NativeMethods.GetDC(IntPtr.Zero);
            IntPtr memoryDC;
            IntPtr memoryBitmap = NativeMethods.CreateCompatibleBitmap(screenDC, ClientWidth, ClientHeight);
            NativeMethods.ReleaseDC(IntPtr.Zero, screenDC);
            memoryDC = NativeMethods.CreateCompatibleDC(IntPtr.Zero);
            IntPtr oldBitmap = NativeMethods.SelectObject(memoryDC, memoryBitmap);
            try
            {
                PaintTo(memoryDC, offset, offset);
                // The returned TBitmap belongs to the caller. If PaintTo throws, no TBitmap is
                // created and the GDI objects are still freed.
                bitmap = new TBitmap();
                bitmap.Width = ClientWidth;
                bitmap.Height = ClientHeight;
                NativeMethods.BitBlt(bitmap.Canvas.Handle, 0, 0, ClientWidth, ClientHeight, memoryDC, 0, 0, 13369376U);
            }
            finally
            {
                // The previous bitmap is selected back before the DC and bitmap are deleted,
                // because GDI must not delete a bitmap that is still selected into a DC.
                NativeMethods.SelectObject(memoryDC, oldBitmap);
                NativeMethods.DeleteDC(memoryDC);
                NativeMethods.DeleteObject(memoryBitmap);
            }
            return bitmap;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Hide()
        {
            Visible = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [UIPermission(SecurityAction.LinkDemand, Window = UIPermissionWindow.AllWindows)]
        public virtual bool IsShortCut(ref TWMKey Message)
        {
            bool handled = false;
            if (ShortCutHandler != null)
                ShortCutHandler.Invoke(ref Message, ref handled);
            // Checked in order and stopped at the first hit: the shortcut handler, then the main
            // menu (only if it has a window handle), then action shortcuts.
            return handled
                || (Menu != null && THandleHelper.op_Inequality(Menu.WindowHandle, 0L) && Menu.IsShortCut(ref Message))
                || DispatchActionShortCut(ref Message, this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void MakeFullyVisible([DefaultParameterValue(null)] TMonitor AMonitor)
        {
            // A null monitor means the monitor the form is currently on.
            if (AMonitor == null)
                AMonitor = Monitor;
            int newLeft = Left;
            int newTop = Top;
            // Example: with a monitor at Left 0 and Width 1920, a form at Left 1800 with Width 400
            // moves to 1920 - 400 = 1520.
            if (Left + Width > AMonitor.Left + AMonitor.Width)
                newLeft = AMonitor.Left + AMonitor.Width - Width;
            // These tests use the original Left and Top, not the adjusted values. The size is
            // never changed, only the position.
            if (Left < AMonitor.Left)
                newLeft = AMonitor.Left;
            if (Top + Height > AMonitor.Top + AMonitor.Height)
                newTop = AMonitor.Top + AMonitor.Height - Height;
            if (Top < AMonitor.Top)
                newTop = AMonitor.Top;
            (this).SetBounds(newLeft, newTop, Width, Height);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void MouseWheelHandler(ref TMessage Message)
        {
            // Wheel messages go to the focus container, and its result becomes the result of this
            // message.
            if (FocusContainer != null)
                Message.Result = FocusContainer.Perform(45123U, Message.WParam, Message.LParam);
            else
                base.MouseWheelHandler(ref Message);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RecreateAsPopup([THandle] IntPtr AWindowHandle)
        {
            // The new owner handle is picked up when the window is next created. Clearing
            // LastActiveForm drops any link to the previous owner.
            popupParentHandle = AWindowHandle;
            LastActiveForm = null;
            // Without a window handle there is nothing to recreate, so only the control state is
            // refreshed.
            if (HandleAllocated())
                RecreateWnd();
            else
                UpdateControlState();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Release()
        {
            // The message is posted rather than sent, so it is handled only after the current
            // message processing returns.
            NativeMethods.PostMessage(Handle, 45089U, IntPtr.Zero, IntPtr.Zero);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SendCancelMode(TControl Sender)
        {
            if (Active && ActiveControl != null)
            {
                TCMCancelMode cancelMessage = new TCMCancelMode();
                cancelMessage.Sender = Sender;
                ActiveControl.Perform(45316U, IntPtr.Zero, cancelMessage.OriginalMessage.LParam);
                object messageObject = cancelMessage;
                Borland.Vcl.Units.SysUtils.FreeAndNil(ref messageObject);
                cancelMessage = messageObject as TCMCancelMode;
            }
            // On an MDI frame the same cancel is passed down to the active child as well.
            if (FormStyle == TFormStyle.fsMDIForm && ActiveMDIChild != null)
                ActiveMDIChild.SendCancelMode(Sender);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [UIPermission(SecurityAction.LinkDemand, Window = UIPermissionWindow.AllWindows)]
        public override void SetFocus()
        {
            // Does nothing if the form is already active.
            if (!IsActive)
            {
                if (!Visible || !Enabled)
                {
                    // A hidden or disabled form cannot take focus. The only exception is design
                    // time with an existing handle.
                    if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) == 0 || !HandleAllocated())
                    {
                        throw new EInvalidOperation(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.Consts), ResourceStrings.ResolveString(25922)));
                    }
                }
                FocusActiveControl();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [UIPermission(SecurityAction.InheritanceDemand, Window = UIPermissionWindow.AllWindows)]
        [UIPermission(SecurityAction.LinkDemand, Window = UIPermissionWindow.AllWindows)]
        public virtual bool SetFocusedControl(TWinControl Control)
        {
            // Runs before the re-entrancy check, so the focus counter and the Screen bookkeeping
            // below are updated even when this call returns false because the control is already
            // being focused.
            Borland.Vcl.Units.Forms.FocusState++;
            if (designerHook == null)
            {
                // Focusing the form itself means no control is focused. Without a designer hook,
                // the form's own focused control field is not changed.
                if (!object.Equals(Control, this))
                    focusedControl = Control;
                else
                    focusedControl = null;
            }
            Borland.Vcl.Units.Forms.Screen.CurrentControl = Control;
            Borland.Vcl.Units.Forms.Screen.CurrentCustomForm = this;
            // Moves this form to the front of the Screen lists. Remove comes first so the form
            // never appears twice.
            Borland.Vcl.Units.Forms.Screen.CustomFormList.Remove(this);
            Borland.Vcl.Units.Forms.Screen.CustomFormList.Insert(0, this);
            // Only TForm instances become Screen.CurrentForm. Any other form clears it.
            if (this is TForm)
            {
                Borland.Vcl.Units.Forms.Screen.CurrentForm = this as TForm;
                Borland.Vcl.Units.Forms.Screen.FormList.Remove(this);
                Borland.Vcl.Units.Forms.Screen.FormList.Insert(0, this);
            }
            else
                Borland.Vcl.Units.Forms.Screen.CurrentForm = null;
            // Re-entrancy guard: a focus message sent below can call back into this method for the
            // same control. A nested call stops here and returns false.
            if ((Control.ControlState & TControlState.csFocusing) != 0)
                return false;
            Control.ControlState = Control.ControlState | TControlState.csFocusing;
            try
            {
                IntPtr previousHandle;
                if (!object.Equals(Borland.Vcl.Units.Forms.Screen.FocusedCustomForm, this))
                {
                    if (Borland.Vcl.Units.Forms.Screen.FocusedCustomForm != null)
                    {
                        previousHandle = Borland.Vcl.Units.Forms.Screen.FocusedCustomForm.Handle;
                        // The field is cleared before the old form is notified, so a nested focus
                        // call made while that message is handled does not treat the old form as
                        // focused.
                        Borland.Vcl.Units.Forms.Screen.FocusedCustomForm = null;
                        if (!Borland.Vcl.Units.Forms.SendFocusMessage(previousHandle, 45057))
                        {
                            // A failed focus message counts as a veto. The pending exception is
                            // dropped and the method returns false without reaching
                            // NotifyActiveChanges.
                            Borland.Delphi.Units.System.ExceptionObject = null;
                            return false;
                        }
                    }
                    Borland.Vcl.Units.Forms.Screen.FocusedCustomForm = this;
                    if (!Borland.Vcl.Units.Forms.SendFocusMessage(Handle, 45056))
                    {
                        Borland.Delphi.Units.System.ExceptionObject = null;
                        return false;
                    }
                }
                if (FocusContainer == null)
                    FocusContainer = this;
                if (!object.Equals(FocusContainer, Control))
                {
                    // Walks up from the current focus container and notifies each container that
                    // does not hold the new control. When the loop ends, the container is an
                    // ancestor of Control or is null.
                    while (FocusContainer != null && !FocusContainer.ContainsControl(Control))
                    {
                        previousHandle = FocusContainer.Handle;
                        FocusContainer = FocusContainer.Parent;
                        if (!Borland.Vcl.Units.Forms.SendFocusMessage(previousHandle, 45083))
                        {
                            Borland.Delphi.Units.System.ExceptionObject = null;
                            return false;
                        }
                    }
                    // Walks back down one level at a time, notifying each container entered, until
                    // the focus container is Control itself.
                    while (!object.Equals(FocusContainer, Control))
                    {
                        // Finds the direct child of the current container on the path down to
                        // Control. This step assumes Control lies inside the container, which the
                        // upward walk above established.
                        TWinControl child = Control;
                        while (!object.Equals(child.Parent, FocusContainer))
                        {
                            child = child.Parent;
                        }
                        FocusContainer = child;
                        if (!Borland.Vcl.Units.Forms.SendFocusMessage(child.Handle, 45082))
                        {
                            Borland.Delphi.Units.System.ExceptionObject = null;
                            return false;
                        }
                    }
                    TWinControl parent = Control.Parent;
                    // Scrolling is skipped at design time. At run time every scrolling ancestor is
                    // asked to bring the control into view, from the nearest parent outward.
                    if ((TComponentHelper.get_ComponentState(Control) & TComponentState.csDesigning) == 0)
                    {
                        while (parent != null)
                        {
                            if (parent is TScrollingWinControl)
                                (parent as TScrollingWinControl).AutoScrollInView(Control);
                            parent = parent.Parent;
                        }
                    }
                    FocusChanged(Control);
                    // The active OLE window is told about the change unless it is the control that
                    // just got focus.
                    if (ActiveOleWindow != null && !object.Equals(ActiveOleWindow, Control))
                        ActiveOleWindow.Perform(45098U, IntPtr.Zero, IntPtr.Zero);
                }
            }
            finally
            {
                // Runs on every exit, including the early false returns, so a failed focus change
                // never leaves the control stuck in the focusing state.
                Control.ControlState = Control.ControlState & ~TControlState.csFocusing;
            }
            // Reached only when no focus message failed.
            Borland.Vcl.Units.Forms.Screen.NotifyActiveChanges();
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Show()
        {
            Visible = true;
            BringToFront();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool WantChildKey(TControl Child, ref TMessage Message)
        {
            // Always returns false. Subclasses override this to take keys meant for a child.
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override IDesignerNotify GetRootDesigner()
        {
            IDesignerNotify result;
            // A designer is exposed only at design time and only when a hook is set.
            if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) != 0 && designerHook != null)
                result = designerHook;
            else
                result = null;
            return result;
        }
        [Browsable(false)]
        public TCustomForm PopupParent
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            [UIPermission(SecurityAction.LinkDemand, Window = UIPermissionWindow.AllWindows)]
            get
            {
                return PopupParentForm;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            [UIPermission(SecurityAction.LinkDemand, Window = UIPermissionWindow.AllWindows)]
            set
            {
                // Setting the same form again does nothing, so free notifications are not
                // registered twice.
                if (!object.Equals(value, PopupParentForm))
                {
                    // The free notification on the old popup parent is removed and one is added on
                    // the new parent, so this form is told if its popup parent is destroyed.
                    if (PopupParentForm != null)
                        PopupParentForm.RemoveFreeNotification(this);
                    PopupParentForm = value;
                    if (value != null)
                    {
                        value.FreeNotification(this);
                        // An assigned popup parent forces explicit mode. Assigning null leaves the
                        // mode unchanged.
                        popupMode = TPopupMode.pmExplicit;
                    }
                    LastActiveForm = null;
                    // The raw owner handle is cleared so the popup parent form takes precedence
                    // over any handle set through RecreateAsPopup.
                    popupParentHandle = IntPtr.Zero;
                    // The window is recreated only at run time and only if a handle exists.
                    if (HandleAllocated() && (TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) == 0)
                        RecreateWnd();
                }
            }
        }
        [Browsable(false)]
        public bool Active
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return IsActive;
            }
        }
        [Browsable(false)]
        public TWinControl ActiveControl
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return focusedControl;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                SetActiveControl(value);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool stored_ActiveControl()
        {
            // The active control is streamed only for top-level forms. The other stored_ methods
            // that call IsTopLevelForm follow the same rule.
            return IsTopLevelForm();
        }
        [Browsable(false)]
        public TBasicAction Action
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return base.Action;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                base.Action = value;
            }
        }
        [Browsable(false)]
        public TWinControl ActiveOleControl
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ActiveOleWindow;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                SetActiveControlField(value);
            }
        }
        [Browsable(false)]
        public TFormBorderStyle BorderStyle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return BorderStyleValue;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                SetBorderStyleInternal(value);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool stored_BorderStyle()
        {
            return IsTopLevelForm();
        }
        [Browsable(false)]
        public TCanvas Canvas
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return GetCanvas();
            }
        }

        [Browsable(false)]
        [TCaption]
        public string Caption
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            [return: TCaption]
            get
            {
                return base.Caption;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            [param: In]
            [param: TCaption]
            set
            {
                base.Caption = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool stored_Caption()
        {
            return IsTopLevelForm();
        }
        [Browsable(false)]
        public TColor Color
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return base.Color;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                base.Color = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool stored_Color()
        {
            return base.stored_Color();
        }
        [Browsable(false)]
        public IDesignerHook Designer
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return designerHook;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                SetDesignerHook(value);
            }
        }
        [Browsable(false)]
        public bool DropTarget
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return IsDropTarget;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                IsDropTarget = value;
            }
        }
        [Browsable(false)]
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
        [Browsable(false)]
        public TFormState FormState
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return FFormState;
            }
        }
        [Browsable(false)]
        public TGlassFrame GlassFrame
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return glassFrame;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            [param: In]
            set
            {
                SetGlassFrame(value);
            }
        }
        [Browsable(false)]
        public string HelpFile
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return HelpFilePath;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                HelpFilePath = value;
            }
        }
        [Browsable(false)]
        public bool KeyPreview
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return KeyPreviewEnabled;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                KeyPreviewEnabled = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool stored_KeyPreview()
        {
            return IsTopLevelForm();
        }
        [Browsable(false)]
        public TMainMenu Menu
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return mainMenu;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                SetMainMenu(value);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool stored_Menu()
        {
            return IsTopLevelForm();
        }
        [Browsable(false)]
        public TModalResult ModalResult
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ModalResultValue;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                ModalResultValue = value;
            }
        }
        [Browsable(false)]
        public TMonitor Monitor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Worked out again on every read from the form's current position.
                return FindCurrentMonitor();
            }
        }
        [Browsable(false)]
        public IOleForm OleFormObject
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return OleForm;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                OleForm = value;
            }
        }
        [Browsable(false)]
        public TPopupMode PopupMode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return popupMode;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                SetPopupMode(value);
            }
        }
        [Browsable(false)]
        public bool ScreenSnap
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ScreenSnapEnabled;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                ScreenSnapEnabled = value;
            }
        }
        [Browsable(false)]
        public int SnapBuffer
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DefaultGap;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                DefaultGap = value;
            }
        }
        [Browsable(false)]
        public TWindowState WindowState
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return WindowStateValue;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                SetWindowState(value);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool stored_WindowState()
        {
            return IsTopLevelForm();
        }
        [Browsable(false)]
        public int Height
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return base.Height;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                base.Height = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool stored_Height()
        {
            // The size is streamed only when HasScrollRange is true, and Width follows the same
            // rule.
            return HasScrollRange();
        }
        [Browsable(false)]
        public int Width
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return base.Width;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                base.Width = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool stored_Width()
        {
            return HasScrollRange();
        }
        [Browsable(true)]
        public int Left
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return GetDesignLeft();
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                SetDesignLeft(value);
            }
        }
        [Browsable(true)]
        public int Top
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return GetDesignTop();
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                SetDesignTop(value);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        static TCustomForm()
        {
            // The runtime is initialized before the Forms unit's class constructor runs, because
            // that constructor may rely on it.
            Bootstrap.RuntimeInitializer.Initialize();
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ForwardToClientWindow([In] TCustomForm form, [In] ref TMessage message)
        {
            // The frame window handle is invoked as the window procedure for the client handle,
            // and its result is stored in the message.
            message.Result = NativeMethods.CallWindowProc(form.FrameWindowHandle, form.ClientHandle, (uint)message.Msg, message.WParam, message.LParam);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool HasMaximizedMdiChild([In] TCustomForm form)
        {
            int count = form.MDIChildCount;
            // Stops at the first maximized child. With no MDI children the result is false.
            for (int index = 0; index < count; index++)
            {
                if (form.get_MDIChildren(index).WindowState == TWindowState.wsMaximized)
                    return true;
            }
            return false;
        }
    }
}
