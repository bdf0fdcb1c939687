namespace Borland.Vcl
{
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using Borland.Delphi;
    using System;
    using System.Windows.Forms;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Xml.Serialization;
    
    
    /// <summary>
    ///  TCustomForm class
    /// </summary>
    public partial class TCustomForm : Borland.Vcl.TScrollingWinControl, Borland.Vcl.IMDIForm, System.IServiceProvider
    {
        /// <summary>
        ///  Sets the window menu item and disables it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetMenu(TMenuItem value)
        {
            this.cachedWindowMenuItem = value;
            if ( value != null )
            {
                // FreeNotification tells the form when the item is freed, so the cached reference
                // can be dropped. Any item set here is disabled; null just clears the cache.
                value.FreeNotification(this);
                value.Enabled = false;
            }
        }
        
        /// <summary>
        ///  SetWindowState
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetWindowState(TWindowState value)
        {
            if ( this.WindowStateValue != value )
            {
                this.WindowStateValue = value;
                // The new state is applied only at runtime while showing; otherwise it is only
                // stored. The state's ordinal indexes the default value table.
                if ( ( Borland.Vcl.TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning ) == 0 && Showing )
                {
                    Interop.NativeMethods.ShowWindow(this.Handle, Native.Defaults.DefaultValueTable.Values[ (byte) value ]);
                }
            }
        }

        /// <summary>
        ///  Moves the form to the monitor selected by the default monitor setting.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void PositionOnDefaultMonitor()
        {
            // This runs only with a non-zero default monitor setting and an existing main form,
            // even for settings that do not use the main form.
            if ( this.defaultMonitor != 0 && Borland.Vcl.Units.Forms.Application.MainForm != null )
            {
                System.IntPtr targetHandle = System.IntPtr.Zero;
                if ( this.defaultMonitor == TDefaultMonitor.dmMainForm )
                {
                    targetHandle = Borland.Vcl.Units.Forms.Application.MainForm.Monitor.Handle;
                }
                else if ( this.defaultMonitor == TDefaultMonitor.dmActiveForm && Borland.Vcl.Units.Forms.Screen.ActiveCustomForm
                != null )
                {
                    targetHandle = Borland.Vcl.Units.Forms.Screen.ActiveCustomForm.Monitor.Handle;
                }
                else if ( this.defaultMonitor == TDefaultMonitor.dmPrimary )
                {
                    targetHandle = Borland.Vcl.Units.Forms.Screen.PrimaryMonitor.Handle;
                }
                System.IntPtr currentHandle = this.Monitor.Handle;
                int targetCount = Borland.Vcl.Units.Forms.Screen.MonitorCount;
                for ( int target = 0; target < targetCount; target++ )
                {
                    TMonitor targetMonitor = Borland.Vcl.Units.Forms.Screen.get_Monitors(target);
                    // Nothing moves when the form is already on the target monitor. When no target
                    // was chosen, targetHandle stays zero and only a monitor reporting a zero
                    // handle would match.
                    if ( targetMonitor.Handle == targetHandle && targetHandle != currentHandle )
                    {
                        int currentCount = Borland.Vcl.Units.Forms.Screen.MonitorCount;
                        for ( int current = 0; current < currentCount; current++ )
                        {
                            TMonitor currentMonitor = Borland.Vcl.Units.Forms.Screen.get_Monitors(current);
                            if ( currentMonitor.Handle == currentHandle )
                            {
                                if ( this.position == TPosition.poScreenCenter )
                                {
                                    // Centring example: a monitor 1920 wide at Left 1920 and a
                                    // form 800 wide give 1920 + (1920 - 800) / 2 = 2480.
                                    this.SetBounds(targetMonitor.Left + (targetMonitor.Width - this.Width) / 2, targetMonitor.Top + (targetMonitor.Height - this.Height) / 2, this.Width, this.Height);
                                }
                                else if ( this.position == TPosition.poMainFormCenter )
                                {
                                    this.SetBounds(targetMonitor.Left + (targetMonitor.Width - this.Width) / 2, targetMonitor.Top + (targetMonitor.Height - this.Height) / 2, this.Width, this.Height);
                                }
                                else
                                {
                                    // The form keeps its offset from the monitor corner. For
                                    // example, Left 100 on a monitor at 0 becomes 2020 on a
                                    // monitor at 1920.
                                    int newLeft = targetMonitor.Left + this.Left - currentMonitor.Left;
                                    // Only the right and bottom edges are clamped. A 1900 wide
                                    // form at 2020 would end at 3920, past 3840, so it moves to
                                    // 1940. A form larger than the target monitor still starts
                                    // before its left or top edge.
                                    if ( newLeft + this.Width > targetMonitor.Left + targetMonitor.Width )
                                    {
                                        newLeft = targetMonitor.Left + targetMonitor.Width - this.Width;
                                    }
                                    int newTop = targetMonitor.Top + this.Top - currentMonitor.Top;
                                    if ( newTop + this.Height > targetMonitor.Top + targetMonitor.Height )
                                    {
                                        newTop = targetMonitor.Top + targetMonitor.Height - this.Height;
                                    }
                                    this.SetBounds(newLeft, newTop, this.Width, this.Height);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        ///  Writes the current pixels-per-inch value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void WritePosition(TWriter writer)
        {
            writer.WriteInteger(this.GetCurrentPixelsPerInch());
        }

        /// <summary>
        ///  Writes the canvas text height.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void WriteMonitor(TWriter writer)
        {
            writer.WriteInteger(this.GetCanvasTextHeight());
        }
        
        /// <summary>
        ///  Returns the default background color for the form style.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal TColor GetBackgroundColor()
        {
            TColor result = TColor.clWindow;
            if ( this.FormStyle == TFormStyle.fsMDIForm )
            {
                result = Borland.Vcl.Units.Graphics.clAppWorkSpace;
            }
            return result;
        }

        /// <summary>
        ///  The WMPaint method responds to WM_PAINT messages
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Borland.Delphi.MessageMethod(0xF)]
        public virtual void WMPaint(ref TWMPaint Message)
        {
            System.IntPtr dc;
            tagPAINTSTRUCT paintStruct = default;
            paintStruct.__Initialize__();
            // When GetWindowEnabled reports zero, csCustomPaint is raised only around the
            // inherited paint, and bit 256 of ControlState is cleared afterwards. Otherwise only
            // the icon is painted, at the client origin.
            if ( ( int )Borland.Vcl.Units.Forms.GetWindowEnabled(this.Handle) == 0 )
            {
                this.ControlState |= TControlState.csCustomPaint;
                base.WMPaint(ref Message);
                this.ControlState = (TControlState)(ushort)((ushort)this.ControlState & ~256);
            }
            else
            {
                // BeginPaint and EndPaint must stay paired on the same paint structure so the
                // update region is validated.
                dc = Interop.NativeMethods.BeginPaint(this.Handle,out paintStruct);
                Interop.NativeMethods.DrawIcon(dc, 0, 0, this.GetWindowIconHandle());
                Interop.NativeMethods.EndPaint(this.Handle,ref paintStruct);
            }
        }
        
        /// <summary>
        ///  The WMNCPaint method responds to WM_NCPAINT messages.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Borland.Delphi.MessageMethod(0x85)]
        public virtual void WMNCPaint(ref TWMNCPaint Message)
        {
            base.WMNCPaint(ref Message);
            
            // This runs after the inherited frame paint, so the designer's menu is drawn over it.
            if ( this.designerHook != null && this.Parent != null )
            {
                this.designerHook.PaintMenu();
            }
        }
        
        /// <summary>
        ///  The WMEraseBkGnd method responds to WM_ERASEBKGND messages.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Borland.Delphi.MessageMethod(0x14)]
        public virtual void WMEraseBkgnd(ref TWMEraseBkgnd Message)
        {
            if ( ( int )Borland.Vcl.Units.Forms.GetWindowEnabled(this.Handle) == 0 )
            {
                base.WMEraseBkgnd(ref Message);
            }
            else
            {
                // Relabelling the message as 0x27, the message WMIconEraseBkgnd handles, makes the
                // default handler erase as for an icon.
                Message.Msg = 0x27;
                object a = Message;
                this.DefaultHandler(ref a);
                Message = a as TWMEraseBkgnd;
            }
        }
        
        /// <summary>
        ///  The WMIconEraseBkgnd method responds to WM_ICONERASEBKGND messages.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Borland.Delphi.MessageMethod(0x27)]
        public virtual void WMIconEraseBkgnd(ref TWMEraseBkgnd Message)
        {
            // Only MDI children react. Forms of other styles leave this message unhandled and
            // never reach the default handler.
            if ( this.FormStyle == TFormStyle.fsMDIChild )
            {
                if ( this.FormStyle == TFormStyle.fsMDIChild && ( Borland.Vcl.TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning ) == 0 )
                {
                    System.IntPtr dc;
                     TRect a = this.ClientRect;
                    dc = Message.DeviceContext;
                    // The child is filled with the main form's brush, so Application.MainForm must
                    // exist here.
                    Interop.NativeMethods.FillRect(dc,ref a, Borland.Vcl.Units.Forms.Application.MainForm.Brush.Handle);
                }
                else
                {
                    object a = Message;
                    this.DefaultHandler(ref a);
                    Message = a as TWMEraseBkgnd;
                }
            }
        }
        
        /// <summary>
        ///  The WMQueryDragIcon method is called in response to the WM_QUERYDRAGICON
        ///  message.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Borland.Delphi.MessageMethod(0x37)]
        public virtual void WMQueryDragIcon(ref TWMNoParams Message)
        {
            Message.Result = this.GetWindowIconHandle();
        }
        
        /// <summary>
        ///  The WMNCCreate method is called in response to the WM_NCCREATE message.
        ///  WMNCCreate is typically not called directly in application programs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Borland.Delphi.MessageMethod(0x81)]
        public virtual void WMNCCreate(ref TWMNCCreate Message)
        {
            // The default handler runs first, so the window exists before the main menu is
            // attached. The system menu is changed only at runtime.
            object a = Message;
            this.DefaultHandler(ref a);
            Message = a as TWMNCCreate;
            this.SetMainMenu(this.mainMenu);
            if ( ( Borland.Vcl.TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning ) == 0 )
            {
                ModifySystemMenu(this);
            }
        }

        /// <summary>
        ///  The WMNCHitTest method handles the WM_NCHITTEST message.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Borland.Delphi.MessageMethod(0x84)]
        public virtual void WMNCHitTest(ref TWMPosition Message)
        {
            // A parented form being designed bypasses the inherited hit testing and takes the
            // default window procedure's answer.
            if ( ( Borland.Vcl.TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning ) != 0 && this.Parent != null )
            {
                object a = Message;
                this.DefaultHandler(ref a);
                Message = a as TWMPosition;
            }
            else
            {
                base.WMNCHitTest(ref Message);
            }
        }
        
        /// <summary>
        ///  The WMNCLButtonDown method handles the WM_NCLBUTTONDOWN message.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Borland.Delphi.MessageMethod(0xA1)]
        public virtual void WMNCLButtonDown(ref TWMNCHitMessage Message)
        {
            // Hit test 2 is HTCAPTION. The docking path needs a dock-kind form at runtime whose
            // GetWindowEnabled result is zero; anything else goes to the inherited handler.
            if ( object.Equals(Message.HitTest,(System.IntPtr) 2) && this.DragKind == TDragKind.dkDock && ( Borland.Vcl.TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning ) == 0 && ( int )Borland.Vcl.Units.Forms.GetWindowEnabled(this.Handle) == 0 )
            {
                // Flags 0x7 leave size, position and z-order unchanged.
                Interop.NativeMethods.SetWindowPos(this.Handle, (System.IntPtr) 0, 0, 0, 0, 0, 0x7);
                // A button-up (0xA2) with the same parameters is queued, so it is handled after
                // this message rather than inside it.
                Interop.NativeMethods.PostMessage(this.Handle, 0xA2, Borland.Vcl.Units.Messages.UnwrapMessage(Message).WParam, Borland.Vcl.Units.Messages.UnwrapMessage(Message).LParam);
                if ( this.Active )
                {
                    // An immediate drag is requested only when the form is not floating; the
                    // threshold argument is -1.
                    this.BeginDrag(!this.Floating,  - 1);
                }
            }
            else
            {
                base.WMNCLButtonDown(ref Message);
            }
        }
        
        /// <summary>
        ///  The WMDestroy method is called in response to the WM_DESTROY message.
        ///  WMDestroy is typically not called directly in application programs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Borland.Delphi.MessageMethod(2)]
        public virtual void WMDestroy(ref TWMNoParams Message)
        {
            // The IndexOf check keeps each fixup form in the popup list only once, and only forms
            // that still own a handle are added.
            TList LTop = this.GetPopupForms();
            if ( this.FixupList != null )
            {
                int Count = this.FixupList.Count;
                for ( int Index = 0; Index < Count; Index++ )
                {
                    // Every FixupList entry is cast to TCustomForm, so the list must hold only
                    // forms.
                    if ( ( (Borland.Vcl.TCustomForm) this.FixupList[Index]).HandleAllocated() && LTop.IndexOf(this.FixupList[Index]) < 0 )
                    {
                        LTop.Add(this.FixupList[Index]);
                    }
                }
            }
            if ( this.LastActiveForm != null )
            {
                 // The form is added only if it is the last active form's child and not already
                 // listed, so repeated calls do not duplicate it.
                 if (this.LastActiveForm.GetPopupForms().IndexOf(this) < 0 && this.LastActiveForm.GetFixupList().IndexOf(this) > -1 )
                {
                    this.LastActiveForm.GetPopupForms().Add(this);
                }
            }
            else
            {
                if ((Borland.Vcl.TComponentHelper.get_ComponentState(this) & TComponentState.csDestroying) == 0)
                {
                    System.IntPtr OwnerWindow;
                    OwnerWindow = this.GetOwnerWindow();

                    // Only a real owner other than the application window is told about this
                    // popup. With no owner, or the application handle as owner, nothing is sent.
                    if (OwnerWindow != (System.IntPtr)0 && OwnerWindow != Borland.Vcl.Units.Forms.Application.Handle)
                    {
                        Borland.Vcl.TPopupFormInfo PopupInfo = default;
                        System.IntPtr PopupData;
                        PopupInfo.PopupID = Borland.Vcl.Units.Forms.Application.AddPopupForm(this);
                        PopupInfo.PopupWnd = this.WindowHandle;

                        PopupInfo.IsPopup = this.popupParentHandle != (System.IntPtr)0;

                        // The popup info is marshalled into unmanaged memory because the owner
                        // receives it as a raw pointer. SendMessage returns only after the owner
                        // has processed it, so freeing the block in the finally clause is safe
                        // from the sender's side; a posted message would leave the receiver
                        // reading freed memory.
                        PopupData = System.Runtime.InteropServices.Marshal.AllocHGlobal(System.Runtime.InteropServices.Marshal.SizeOf(typeof(Borland.Vcl.TPopupFormInfo)));
                        try
                        {
                            System.Runtime.InteropServices.Marshal.StructureToPtr((object)PopupInfo, PopupData, false);
                            Interop.NativeMethods.SendMessage(OwnerWindow, 0xB048, PopupData, Borland.Vcl.Units.Forms.Application.PopupControlWnd);
                        }
                        finally
                        {
                            System.Runtime.InteropServices.Marshal.FreeHGlobal(PopupData);
                        }
                    }

                }
                // The popup parent handle is cleared whether or not the owner was notified.
                this.popupParentHandle = (System.IntPtr)0;

            }

            if ( Borland.Vcl.Units.Controls.NewStyleControls )
            {
                // WM_SETICON with wParam 1 (ICON_BIG) and a zero icon removes the large icon
                // before the window goes.
                Interop.NativeMethods.SendMessage(this.Handle, 0x80, (System.IntPtr) 1,(System.IntPtr) 0);
            }
            // The menu is detached and its cached handle zeroed, so it stops referring to this
            // window. MDI children are left alone.
            if ( this.mainMenu != null &&  this.FormStyle != TFormStyle.fsMDIChild)
            {
                Interop.NativeMethods.SetMenu(this.Handle, (System.IntPtr) 0);
                this.mainMenu.WindowHandle = (System.IntPtr) 0;
            }
            // The inherited handler runs last, after the cleanup above has used the still-valid
            // handle.
            base.WMDestroy(ref Message);
        }

        /// <summary>
        ///  The WMCommand method responds to windows command messages.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Borland.Delphi.MessageMethod(0x111)]
        public virtual void WMCommand(ref TWMCommand Message)
        {
            // Only menu commands, which have no control handle, reach DispatchCommand. Control
            // notifications, forms without a menu and unclaimed commands go to the inherited
            // handler.
            if ( !object.Equals(Message.Ctl, (System.IntPtr) 0) || this.Menu == null || !this.Menu.DispatchCommand(Message.ItemID) )
            {
                base.WMCommand(ref Message);
            }
        }
        
        /// <summary>
        ///  The WMInitMenuPopup method handles WM_INITMENUPOPUP messages.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Borland.Delphi.MessageMethod(0x117)]
        public virtual void WMInitMenuPopup(ref TWMInitMenuPopup Message)
        {
            if ( this.mainMenu != null )
            {
                this.mainMenu.DispatchPopup(Message.MenuPopup);
            }
        }

        /// <summary>
        ///  The WMMenuChar method responds to WM_MENUCHAR messages.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Borland.Delphi.MessageMethod(0x120)]
        public virtual void WMMenuChar(ref TWMMenuChar Message)
        {
            if ( this.Menu != null )
            {
                this.Menu.ProcessMenuChar(Message);
                // A zero result means the menu found no match, so the default handler decides.
                if ( Message.Result == (System.IntPtr) 0 )
                {
                    object a = Message;
                    this.DefaultHandler(ref a);
                    Message = a as TWMMenuChar;
                }
            }
            else
            {
                object a = Message;
                this.DefaultHandler(ref a);
                Message = a as TWMMenuChar;
            }
        }
        
        /// <summary>
        ///  The WMMenuSelect method is called in response to WM_MENUSELECT messages.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Borland.Delphi.MessageMethod(0x11F)]
        public virtual void WMMenuSelect(ref TWMMenuSelect Message)
        {
            if ( this.mainMenu != null )
            {
                Borland.Vcl.TMenuItem MenuItem = null;
                // Flags 0xFFFF with item 0 mean the menu closed, so no item is looked up and the
                // hint is cleared.
                if ( Message.MenuFlag != 0xFFFF || Message.IDItem != 0 )
                {
                    System.Int32 Value;
                    Borland.Vcl.TFindItemKind Kind = TFindItemKind.fkCommand;
                    Value = Message.IDItem;
                    // For a popup entry the value is a position, so it is turned into the submenu
                    // handle and the item is found by handle.
                    if ( ( Message.MenuFlag & Borland.Vcl.Units.Messages.MF_POPUP ) != 0 )
                    {
                        Kind = TFindItemKind.fkHandle;
                        Value = ( int )Interop.NativeMethods.GetSubMenu(Message.Menu, Value);
                    }
                    MenuItem = this.mainMenu.FindItem(Value, Kind);
                }
                if ( MenuItem != null )
                {
                    Borland.Vcl.Units.Forms.Application.Hint = Borland.Vcl.Units.Controls.GetLongHint(MenuItem.Hint);
                }
                else
                {
                    Borland.Vcl.Units.Forms.Application.Hint = "";
                }
            }
        }
        
        /// <summary>
        ///  The WMActivate method is called in response to the WM_ACTIVATE message.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Borland.Delphi.MessageMethod(6)]
        public virtual void WMActivate(ref TWMActivate Message)
        {
            // An MDI frame ignores WM_ACTIVATE at runtime, and its children report activation
            // through WM_MDIACTIVATE. Designed frames still track it.
            if ( this.FormStyle != TFormStyle.fsMDIForm || ( Borland.Vcl.TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning ) != 0 )
            {
                this.SetActivated(Message.Active != 0);
            }
        }
        
        /// <summary>
        ///  The WMClose method responds to WM_CLOSE messages.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Borland.Delphi.MessageMethod(0x10)]
        public virtual void WMClose(ref TWMNoParams Message)
        {
            // The default window procedure is not called; Close alone decides the outcome.
            this.Close();
        }
        
        /// <summary>
        ///  The WMQueryEndSession method closes forms in response to a WM_QUERYENDSESSION message.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Borland.Delphi.MessageMethod(0x11)]
        public virtual void WMQueryEndSession(ref TWMQueryEndSession Message)
        {
            // A result of 1 lets the session end; 0 vetoes it.
            Message.Result = (this.CloseQuery() ? (System.IntPtr) 1 : (System.IntPtr) 0);
        }
        
        /// <summary>
        ///  The WMSysCommand method handles system command message. It handles any
        ///  events that need to happen before WMSysCommand is passed to Windows.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Borland.Delphi.MessageMethod(0x112)]
        public virtual void WMSysCommand(ref TWMSysCommand Message)
        {
            // WM_SYSCOMMAND reserves the low four bits of the command for Windows, so 65520
            // (0xFFF0) masks them off before comparing. 61472 is SC_MINIMIZE: minimizing the main
            // form goes to the application's window procedure instead of the inherited handler.
            if ( ( Message.CmdType.ToInt64() & 65520 ) == 61472 && object.Equals( Borland.Vcl.Units.Forms.Application.MainForm,this) )
            {
                 TMessage TempMsg = Message.OriginalMessage;
                Borland.Vcl.Units.Forms.Application.WndProc(ref TempMsg);
            }
            else if ( ( Message.CmdType.ToInt64() & 65520 ) != 61456 || ( Borland.Vcl.TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning ) != 0 || this.Align == TAlign.alNone || this.WindowState == Borland.Vcl.TWindowState.wsMinimized)
            {
                // 61456 is SC_MOVE. An aligned, not minimized form at runtime skips the inherited
                // handler for moves, so it stays in its aligned place. Every other command reaches
                // the inherited handler.
                base.WMSysCommand(ref Message);
            }
            
            // After minimize (61472) or restore (61728, SC_RESTORE), an aligned form at runtime
            // asks for realignment, whichever branch above ran.
            if ( ( Message.CmdType.ToInt64() & 65520 ) == 61472 || ( Message.CmdType.ToInt64() & 65520 ) == 61728 )
            {
                if ( ( Borland.Vcl.TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning ) == 0 && this.Align != TAlign.alNone )
                {
                    this.RequestAlign();
                }
            }
        }
        
        /// <summary>
        ///  The WMShowWindow method is called in response to the WM_SHOWWINDOW message.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Borland.Delphi.MessageMethod(0x18)]
        public virtual void WMShowWindow(ref TWMShowWindow Message)
        {
            System.IntPtr Params;
            Params = Message.Status;
            switch ( (int)Params.ToInt64() )
            {
                // Status 1 is SW_PARENTCLOSING. The form's state is recorded for replay when the
                // parent reopens, and the default handler still runs.
                case 0x1 :
                    if ( ( int )Borland.Vcl.Units.Forms.GetWindowEnabled(this.Handle) != 0 )
                    {
                        this.showAction = TShowAction.saMinimize;
                    }
                    else if ( ( int )Interop.NativeMethods.IsZoomed(this.Handle) != 0 )
                    {
                        this.showAction = TShowAction.saMaximize;
                    }
                    else
                    {
                        this.showAction = TShowAction.saRestore;
                    }
                    object a = Message;
                    this.DefaultHandler(ref a);
                    Message = a as TWMShowWindow;
                    break;
                case 0x3 :
                    // Status 3 is SW_PARENTOPENING. It skips the default handler and replays the
                    // recorded action instead; on the main form it also clears AppIconic.
                    if ( this.showAction != 0 )
                    {
                        // Only a non-zero action is replayed. The table is indexed by ordinal
                        // minus one, so ordinal 1 uses entry 0. Setting saIgnore afterwards stops
                        // the same action being replayed twice.
                        Interop.NativeMethods.ShowWindow(this.Handle, ShowCommands[( byte )this.showAction - 1]);
                        this.showAction = TShowAction.saIgnore;
                        if (  object.Equals(this,Borland.Vcl.Units.Forms.Application.MainForm) )
                        {
                            Borland.Vcl.Units.Forms.Application.AppIconic = false;
                        }
                    }
                    break;
                default :
                    object b = Message;
                    this.DefaultHandler(ref b);
                    Message = b as TWMShowWindow;
                    break;
                }
        }
        
        /// <summary>
        ///  The WMMDIActivate method is called in response to the WM_MDIACTIVATE
        ///  message.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Borland.Delphi.MessageMethod(0x222)]
        public virtual void WMMDIActivate(ref TWMMDIActivate Message)
        {
            bool isActive;
            object f = Message;
            this.DefaultHandler(ref f);
            Message = f as TWMMDIActivate;
            if ( this.FormStyle == TFormStyle.fsMDIChild )
            {
                isActive = Message.ActiveWnd == this.Handle;
                this.SetActivated(isActive);
                // The form is active when it is the window being activated. A palette-aware main
                // form then refreshes its palette, so Application.MainForm must exist.
                if ( isActive && ( Borland.Vcl.Units.Forms.Application.MainForm.ControlState & TControlState.csPalette ) != 0 )
                {
                    (Borland.Vcl.Units.Forms.Application.MainForm).PaletteChanged(true);
                }
            }
        }
        
        /// <summary>
        ///  The WMNextDlgCtl method handles the WM_NEXTDLGCTL message.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Borland.Delphi.MessageMethod(0x28)]
        public virtual void WMNextDlgCtl(ref TWMNextDlgCtl Message)
        {
            // A non-zero low word of lParam means wParam is the handle to focus. Otherwise, a zero
            // wParam moves forward and a non-zero one moves backward.
            if ( Message.Handle )
            {
                Interop.NativeMethods.SetFocus(Message.CtlFocus);
            }
            else
            {
                this.SelectNext(this.focusedControl, Message.CtlFocus == (System.IntPtr) 0,true);
            }
        }
        
        /// <summary>
        ///  The WMEnterMenuLoop method is called in response to the WM_ENTERMENULOOP message.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Borland.Delphi.MessageMethod(0x211)]
        public virtual void WMEnterMenuLoop(ref TMessage Message)
        {
            // Cancel mode is sent before the menu loop starts, so pending mouse modes end first.
            this.SendCancelMode(null);
            object a = Message;
            this.DefaultHandler(ref a);
            Message = a as TMessage;
        }
        
        /// <summary>
        ///  The WMHelp method responds to WM_HELP messages.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Borland.Delphi.MessageMethod(0x53)]
        public virtual void WMHelp(ref TWMHelp Message)
        {
            Borland.Vcl.TWinControl Control;
            System.Int32 ID = default;
            THelpType HelpType = default;
            System.String Keyword = default;
            TPoint HelpPoint;
            if ( ( Borland.Vcl.TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning ) == 0 )
            {
                tagHELPINFO Info = Message.HelpInfo;
                if ( Info.iContextType == Borland.Vcl.Units.Messages.HELPINFO_WINDOW )
                {
                    Control = Borland.Vcl.Units.Controls.FindControl(Info.hItemHandle);
                    // Help comes from the nearest ancestor that has help; with none, nothing is
                    // shown.
                    while ( Control != null && !ControlHasHelp(Control) )
                    {
                        Control = Control.Parent;
                    }
                    if ( Control == null )
                    {
                        return;
                    }
                    GetHelpInfo(Control, ref HelpType, ref ID, ref Keyword);
                    HelpPoint = Control.ClientToScreen(Borland.Vcl.Units.Types.Point(0,0));
                }
                else
                {
                    HelpType = THelpType.htContext;
                    // The context ID comes from the main menu first, then from the popup menu when
                    // that yields 0.
                    ID = GetMenuHelpContext(ref Message, this.mainMenu);
                    if ( ID == 0 )
                    {
                        ID = GetMenuHelpContext(ref Message, this.PopupMenu);
                    }
                    HelpPoint = this.ClientToScreen(Borland.Vcl.Units.Types.Point(0,0));
                }
                // With the help border icon, the popup position (0x000D) is set before the context
                // popup (0x0008) is requested.
                if ( ( this.BorderIcons & TBorderIcons.biHelp ) != 0 && HelpType == THelpType.htContext )
                {
                    Borland.Vcl.Units.Forms.Application.HelpCommand(0x000D, (int) Borland.Vcl.Units.WinUtils.PointToLParam(HelpPoint));
                    Borland.Vcl.Units.Forms.Application.HelpCommand(0x0008, ID);
                }
                else if ( HelpType == THelpType.htContext )
                {
                    Borland.Vcl.Units.Forms.Application.HelpContext((THelpContext) ID);
                }
                else if ( HelpType == THelpType.htKeyword )
                {
                    Borland.Vcl.Units.Forms.Application.HelpKeyword(Keyword);
                }
            }
        }
        
        /// <summary>
        ///  The WMSettingsChange method is called in response to the WM_SETTINGCHANGE
        ///  message. The form is realigned when the work area changes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Borland.Delphi.MessageMethod(0x1A)]
        public virtual void WMSettingChange(ref TMessage Message)
        {
            base.WMWinIniChange(ref Message);
            // wParam 0x2F is SPI_SETWORKAREA; only a work area change realigns the form.
            if ( Message.WParam == (System.IntPtr) 0x2F )
            {
                this.RequestAlign();
            }
        }
        
        /// <summary>
        ///  The WMWindowPosChanging method responds to WM_WINDOWPOSCHANGING messages
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Borland.Delphi.MessageMethod(0x46)]
        public virtual void WMWindowPosChanging(ref TWMWindowPosMsg Message)
        {
            TGlassFrame LFrame;
            System.Int32 dx, dy;
            TRect LClient, LRect;
            tagWINDOWPOS Window = Message.WindowPos;
            // When flag bit 0x8000 is set, the stored window state is refreshed first, before
            // snapping and the inherited handler run.
            if ( ( Window.flags & 0x8000 ) == 0x8000 )
            {
                this.UpdateWindowState();
            }
            if ( this.ScreenSnapEnabled )
            {
                if (  Parent == null || ( ( Borland.Vcl.TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning ) == 0 ) )
                {
                    // Snapping applies only to pure moves. A zero origin is left alone, and a size
                    // change skips it, so resizing is never pulled to an edge.
                    if (Window.x != 0 || Window.y != 0)
                    {
                        if (( Window.cx == Width && Window.cy == Height ))
                        {
                            TRect LRectM;

                            LRectM = Monitor.WorkareaRect;
                            // The left and top edges snap to the work area with no offset. The
                            // right and bottom calls run afterwards on the same coordinates and
                            // pass the form size, so the far edges are matched.
                            SnapBound(this, ref Window.x, LRectM.Left, 0);
                            SnapBound(this, ref Window.y, LRectM.Top, 0);
                            SnapBound(this, ref Window.x, LRectM.Right, Width);
                            SnapBound(this, ref Window.y, LRectM.Bottom, Height);
                            // Window is written back to the message; without this, the snapped
                            // coordinates never reach Windows.
                            Message.WindowPos = Window;
                            
                        }
                    }
                }
            }
            // The inherited handler runs after snapping, so it sees the adjusted position.
            base.WMWindowPosChanging(ref Message);
            LFrame = this.glassFrame;
            // Only a partly extended glass frame on a visible form needs this. A full sheet of
            // glass or a hidden form is skipped.
            if (LFrame.FrameExtended() && !LFrame.SheetOfGlass && Visible)
            {
                // When cx and cy are both zero, the message carries no size and there is nothing
                // to compare.
                if (Window.cx != 0 || Window.cy != 0)
                {
                    // dx and dy are the size change about to happen. For example, a 400 by 300
                    // form resized to 420 by 300 gives dx = 20 and dy = 0.
                    dx = Window.cx - Width;
                    dy = Window.cy - Height;
                    if (dx != 0 || dy != 0)
                    {
                        LClient = this.ClientRect;
                        // This is the client area inside the glass margins. For example, a 392 by
                        // 262 client with all margins 8 gives (8, 8, 384, 254).
                        LRect = Borland.Vcl.Units.Types.Rect(LFrame.Left,LFrame.Top,LClient.Right - LFrame.Right,LClient.Bottom - LFrame.Bottom);
                        // When the inner rectangle has collapsed onto the top margin and the form
                        // grows, the new strip below that margin is invalidated instead, and
                        // SkipGlassErase is raised.
                        if (LRect.Bottom <= LFrame.Top && dy > 0)
                        {
                            LRect.Bottom = LRect.Top - dy;
                            LRect.Top = LFrame.Bottom;
                            this.SkipGlassErase = true;
                        }
                        else
                        {
                            // Growth extends the invalidated area by the same amount. The clamp
                            // keeps Bottom from rising above Top, so the rectangle is never
                            // inverted.
                            if (dy > 0)
                                LRect.Bottom = LRect.Bottom + dy;
                            if (LRect.Bottom < LRect.Top)
                                LRect.Bottom = LRect.Top;
                        }
                        // This is the same handling horizontally, for a rectangle collapsed onto
                        // the left margin.
                        if (LRect.Right < LFrame.Left && dx > 0)
                        {
                            LRect.Left = LRect.Right - dx;
                            LRect.Right = LFrame.Left;
                            this.SkipGlassErase = true;
                        }
                        else
                        {
                            if (dx > 0)
                                LRect.Right = LRect.Right + dx;
                            if (LRect.Right < LRect.Left)
                                LRect.Right = LRect.Left;
                        }
                        // The last argument is false, so the region is repainted without its
                        // background being erased first.
                        Interop.NativeMethods.InvalidateRect(this.Handle,ref LRect, (Borland.Delphi.LongBool) 0);
                    }
                }
            }
        }
        
        /// <summary>
        ///  The WMNCCalcSize method is called in response to
        ///  the WM_NCCALCSIZE message.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Borland.Delphi.MessageMethod(0x83)]
        public override void WMNCCalcSize(ref TWMNCCalcSize Message)
        {
            base.WMNCCalcSize(ref Message);
            // A designed, parented form with menu items reserves system metric 15 at the top of
            // its client area; its designer hook paints the menu during WMNCPaint.
            if ( ( Borland.Vcl.TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning ) != 0 && this.Parent != null && this.Menu != null
             &&	this.Menu.Items != null && this.Menu.Items.Count > 0 )
            {
                tagNCCALCSIZE_PARAMS Params = Message.CalcSize_Params;
                Params.rgrc0.Top = Params.rgrc0.Top + Display.Monitoring.MonitorApi.GetMetricSafe(15);
                Message.CalcSize_Params = Params;
            }
        }

        /// <summary>
        /// VCL Message
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Borland.Delphi.MessageMethod(45079)]
        public virtual void CMAppSysCommand(ref TMessage Message)
        {
            Message.Result = System.IntPtr.Zero;
            // Result starts as 0, meaning not handled. The command is forwarded only while
            // designing, for MDI children, for forms without a menu, or with an auto-merging menu.
            if ( ( Borland.Vcl.TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning ) != 0 || this.FormStyle ==
             TFormStyle.fsMDIChild || Menu == null || this.Menu.AutoMerge )
            {
                Borland.Vcl.TWMSysCommand SysCommand = new Borland.Vcl.TWMSysCommand(Message);
                this.SendCancelMode(null);
                if ( Borland.Vcl.Units.Controls.SendAppMessage(45079, (int) SysCommand.CmdType, SysCommand.Key) != 0 )
                {
                    Message.Result = (System.IntPtr) 1;
                }
            }
        }
        
        /// <summary>
        /// VCL Message
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Borland.Delphi.MessageMethod(45116)]
        public virtual void CMBiDiModeChanged(ref TMessage Message)
        {
            base.CMBiDiModeChanged(ref Message);
            if ( HandleAllocated() )
            {
                // 0x1000, 0x2000 and 0x4000 (WS_EX_RIGHT, WS_EX_RTLREADING, WS_EX_LEFTSCROLLBAR)
                // are cleared first, so bits from a previous mode do not linger.
                uint exStyle = (uint)Interop.NativeMethods.GetWindowLong(this.Handle, Borland.Vcl.Units.Messages.GWL_EXSTYLE) & ~0x1000u & ~0x2000u & ~0x4000u;
                this.AddBiDiModeExStyle(ref exStyle);
                Interop.NativeMethods.SetWindowLong(this.Handle, Borland.Vcl.Units.Messages.GWL_EXSTYLE, (System.IntPtr) exStyle);
            }
            int componentCount = Borland.Vcl.TComponentHelper.get_ComponentCount(this);
            for ( int i = 0; i < componentCount; i++ )
            {
                // Owned menus follow the form's BiDi mode.
                if (Borland.Vcl.TComponentHelper.get_Components(this, i) is Borland.Vcl.TMenu )
                {
                    ((Borland.Vcl.TMenu) Borland.Vcl.TComponentHelper.get_Components(this, i)).ParentBiDiModeChanged();
                }
            }
        }

        /// <summary>
        /// VCL Message
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Borland.Delphi.MessageMethod(45061)]
        public virtual void CMDialogKey(ref TWMKey Message)
        {
            // A negative GetKeyState means the key is down, so these keys are handled only while
            // Alt is up.
            if ( Interop.NativeMethods.GetKeyState(Borland.Vcl.Units.Messages.VK_MENU) >= 0 )
            {
                switch ( Message.CharCode )
                {
                    case Borland.Vcl.Units.Messages.VK_LEFT :
                    case Borland.Vcl.Units.Messages.VK_UP :
                    case Borland.Vcl.Units.Messages.VK_RIGHT :
                    case Borland.Vcl.Units.Messages.VK_DOWN :
                        // Arrow keys move within the focused control's parent without wrapping,
                        // with Right and Down moving forward. With no focused control, the method
                        // returns without the inherited handler and leaves Result unset.
                        if ( this.focusedControl != null )
                        {
                            ((Borland.Vcl.IWinControl)this.focusedControl.Parent).SelectNext(this.focusedControl, ( Message.CharCode == Borland.Vcl.Units.Messages.VK_RIGHT || Message.CharCode == Borland.Vcl.Units.Messages.VK_DOWN), false);
                            Message.Result = (System.IntPtr) 1;
                        }
                        return;
                    case Borland.Vcl.Units.Messages.VK_TAB :
                        // Tab without Ctrl cycles focus with wrapping, and Shift reverses it.
                        // Ctrl+Tab falls through to the inherited handler.
                        if ( Interop.NativeMethods.GetKeyState(Borland.Vcl.Units.Messages.VK_CONTROL) >= 0 )
                        {
                            this.SelectNext(this.focusedControl, (Interop.NativeMethods.GetKeyState(Borland.Vcl.Units.Messages.VK_SHIFT) >= 0), true);
                            Message.Result = (System.IntPtr) 1;
                            return;
                        }
                        break;
                }
            }
            base.CMDialogKey(ref Message);
        }
        
        /// <summary>
        /// VCL Message
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Borland.Delphi.MessageMethod(45069)]
        public virtual void CMColorChanged(ref TMessage Message)
        {
            base.CMColorChanged(ref Message);
            // The canvas may not exist yet; when it does, its brush follows the form colour.
            if ( this.formCanvas != null )
            {
                this.formCanvas.Brush.Color = this.Color;
            }
        }
    }
}
