/*
 * Defines an abstract combo box control that wraps the native combo box window and its edit and
 * list child windows. Native notifications come back to the control through CNCommand, which turns
 * them into Change, Select, DropDown and CloseUp events. The edit and list children are routed
 * through EditWndProc and ListWndProc, via callable instances built in the constructor, into the
 * shared ComboWndProc before the default procedures stored in FDefEditProc and FDefListProc run.
 * While the component is loading, ItemIndex lives in FItemIndex and is applied in Loaded.
 * FSaveIndex links WndProc and EditWndProc so that at most one buffered repaint of the edit over a
 * glass frame is pending at a time.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using Compositing.Dwm;
using Gdi;
using Interop;


namespace Borland.Vcl
{
	using Messages = Borland.Vcl.Units.Messages;
  [TUnitName("Borland.Vcl.StdCtrls")]
  public abstract class TCustomCombo : TCustomListControl
  {
    /// <summary>
    /// Created in the constructor as a control canvas bound to this combo, and freed in Dispose.
    /// </summary>
    internal TCanvas FCanvas;
    /// <summary>
    /// FItemIndex holds the requested selection only while the component is loading; otherwise the
    /// native window's current selection is used.
    /// </summary>
    internal int FMaxLength; internal int FDropDownCount; internal int FItemIndex;
    internal TNotifyEvent FOnChange;
    internal TNotifyEvent FOnSelect;
    internal TNotifyEvent FOnDropDown;
    internal TNotifyEvent FOnCloseUp;
    internal int FItemHeight; internal TStrings FItems;
    /// <summary>
    /// The handles of the edit, list and drop-down windows are zeroed in CreateWnd and
    /// DestroyWindowHandle, so zero means "not known for the current window".
    /// </summary>
    protected internal IntPtr FEditHandle;
    protected internal IntPtr FListHandle;
    protected internal IntPtr FDropHandle;
    protected internal IntPtr FDefEditProc;
    protected internal IntPtr FDefListProc;
    /// <summary>
    /// True only during the resize in AdjustDropDown, so WndProc sends that WM_SIZE to
    /// DefaultHandler instead of the base handling.
    /// </summary>
    protected internal bool FDroppingDown;
    /// <summary>
    /// Set by the CBN_SETFOCUS and CBN_KILLFOCUS notifications, so CNCommand can tell whether focus
    /// moved while the DropDown handler ran.
    /// </summary>
    protected internal bool FFocusChanged;
    protected internal bool FIsFocused;
    /// <summary>
    /// Repaint state for the edit over glass: -1 means idle, and 0 means a CM_BUFFEREDPRINTCLIENT
    /// message has been posted but not yet handled.
    /// </summary>
    protected internal int FSaveIndex;
    /// <summary>
    /// Holds the two callable window-procedure instances made in the constructor; Dispose frees
    /// them and sets this field to null.
    /// </summary>
    protected internal TComboChildren FChildInstances;

    private const int CM_CANCELMODE = 0xB104;
    private const int CM_BUFFEREDPRINTCLIENT = 0xB04D;
    private const int KEY_MESSAGE_LAST = 0x0109;
    private const int DLGC_WANTALLKEYS = 0x0004;
    private const int PRF_CLIENT = 0x0004;
    private const int EC_LEFTMARGIN = 0x0001;
    private const int EC_RIGHTMARGIN = 0x0002;
    private const uint BPBF_TOPDOWNDIB = 2;
    /// <summary>
    /// Standard Win32 SetWindowPos flags, combined in AdjustDropDown.
    /// </summary>
    private const uint SWP_NOSIZE = 0x0001;
    private const uint SWP_NOMOVE = 0x0002;
    private const uint SWP_NOZORDER = 0x0004;
    private const uint SWP_NOREDRAW = 0x0008;
    private const uint SWP_NOACTIVATE = 0x0010;
    private const uint SWP_SHOWWINDOW = 0x0040;
    private const uint SWP_HIDEWINDOW = 0x0080;

    /// <summary>
    /// The concrete subclass supplies the strings class, the item height and the item count;
    /// ItemHeight and ItemCount read through these methods.
    /// </summary>
    [return: TAliasType(typeof(TCustomComboBoxStrings.ComboBoxStringsClassInfo))]
    protected internal abstract TCustomComboBoxStrings.ComboBoxStringsClassInfo GetItemsClass();
    
    protected internal abstract int GetItemHt();

    protected internal abstract int GetItemCount();

    [MessageMethod(Messages.WM_CREATE)]
    public virtual void WMCreate(ref TWMCreate Message)
    {
      // The message is boxed so DefaultHandler can take it by reference, and the result is cast
      // back because the handler may have replaced the object.
      object pv_Object = Message;
      DefaultHandler(ref pv_Object);
      Message = pv_Object as TWMCreate;
      // The window text is set only after the default creation has run, and an empty or null text
      // is skipped.
      if ((WindowText != "") && (WindowText != null))
      {
        NativeMethods.SetWindowText(Handle, WindowText);
      }
    }

    [MessageMethod(CM_CANCELMODE)]
    public virtual void CMCancelMode(ref TCMCancelMode Message)
    {
      // Closes the drop-down when cancel mode comes from any other control. The combo's own
      // cancel-mode messages leave it open.
      if (!object.Equals(Message.Sender, this))
      {
        Perform(Messages.CB_SHOWDROPDOWN, IntPtr.Zero, IntPtr.Zero);
      }
    }

    [MessageMethod(Controls.CM_CTL3DCHANGED)]
    public virtual void CMCtl3DChanged(ref TMessage Message)
    {
      // On new-style controls the whole window is recreated before the base handler runs, so the
      // new 3D setting takes effect.
      if (Controls.NewStyleControls)
      {
        RecreateWnd();
      }
      base.CMCtl3DChanged(ref Message);
    }

    [MessageMethod(Controls.CN_COMMAND)]
    public virtual void CNCommand(ref TWMCommand Message)
    {
      switch (Message.NotifyCode)
      {
        case Messages.CBN_DBLCLK :
        {
          DblClick();
          break;
        }

        case Messages.CBN_EDITCHANGE :
        {
          Change();
          break;
        }

        case Messages.CBN_DROPDOWN :
        {
          // Cleared first, so that a focus change raised by the DropDown handler can be seen
          // afterwards.
          FFocusChanged = false;
          DropDown();
          AdjustDropDown();
          // If focus moved while the drop-down was opening, cancel mode is posted. If the combo
          // has lost focus, a CB_SHOWDROPDOWN with wParam zero is also posted to close the list
          // again.
          if (FFocusChanged)
          {
            NativeMethods.PostMessage(Handle, Messages.WM_CANCELMODE, IntPtr.Zero, IntPtr.Zero);
            if (!FIsFocused)
            {
              NativeMethods.PostMessage(Handle, Messages.CB_SHOWDROPDOWN, IntPtr.Zero, IntPtr.Zero);
            }
          }
          break;
        }

        case Messages.CBN_SELCHANGE :
        {
          if (ItemIndex != -1)
          {
            // Text is updated from the selected item before Click and Select run, so their
            // handlers already see the new text; an index of -1 fires nothing.
            this.Text = Items[ItemIndex];
            Click();
            Select();
          }
          break;
        }

        case Messages.CBN_CLOSEUP :
        {
          CloseUp();
          break;
        }

        case Messages.CBN_SETFOCUS :
        {
          FIsFocused = true;
          FFocusChanged = true;
          SetIme();
          break;
        }

        case Messages.CBN_KILLFOCUS :
        {
          FIsFocused = false;
          FFocusChanged = true;
          ResetIme();
          break;
        }
      }
    }

    [MessageMethod(Messages.WM_DRAWITEM)]
    public virtual void WMDrawItem(ref TWMDrawItem Message)
    {
      // WM_DRAWITEM, WM_MEASUREITEM and WM_DELETEITEM go only to DefaultHandler, using the same
      // box-and-cast-back pattern as WMCreate.
      object pv_Object = Message;
      DefaultHandler(ref pv_Object);
      Message = pv_Object as TWMDrawItem;
    }

    [MessageMethod(Messages.WM_MEASUREITEM)]
    public virtual void WMMeasureItem(ref TWMMeasureItem Message)
    {
      object pv_Object = Message;
      DefaultHandler(ref pv_Object);
      Message = pv_Object as TWMMeasureItem;
    }

    [MessageMethod(Messages.WM_DELETEITEM)]
    public virtual void WMDeleteItem(ref TWMDeleteItem Message)
    {
      object pv_Object = Message;
      DefaultHandler(ref pv_Object);
      Message = pv_Object as TWMDeleteItem;
    }

    [MessageMethod(Messages.WM_GETDLGCODE)]
    public virtual void WMGetDlgCode(ref TWMNoParams Message)
    {
      object pv_Object = Message;
      DefaultHandler(ref pv_Object);
      Message = pv_Object as TWMNoParams;
      if (DroppedDown)
      {
        // While the list is open, DLGC_WANTALLKEYS is ORed into the default result, so keys such
        // as Enter and Escape come to the combo instead of driving dialog navigation.
        Message.Result = new IntPtr((long)Message.Result | DLGC_WANTALLKEYS);
      }
    }

    /// <summary>
    /// Returns null once Dispose has cleared FChildInstances; GetListInstance follows the same rule
    /// for the list procedure.
    /// </summary>
    internal TFNWndProc GetEditInstance()
    {
      TFNWndProc fNWndProc;
      if (FChildInstances != null)
      {
        fNWndProc = FChildInstances.EditWndProc;
      }
      else
      {
        fNWndProc = null;
      }
      return fNWndProc;
    }

    internal TFNWndProc GetListInstance()
    {
      TFNWndProc fNWndProc;
      if (FChildInstances != null)
      {
        fNWndProc = FChildInstances.ListWndProc;
      }
      else
      {
        fNWndProc = null;
      }
      return fNWndProc;
    }

    /// <summary>
    /// Sizes the drop-down window to fit its visible rows and then shows it. The row count is
    /// clamped to the range 1 through DropDownCount. Example: 20 items, DropDownCount 8, ItemHeight
    /// 16 and Height 25 give a height of 16*8+25+2 = 155; with 0 items, one row is still reserved.
    /// </summary>
    protected internal virtual void AdjustDropDown()
    {
      int itemCount = ItemCount;
      if (itemCount > DropDownCount)
      {
        itemCount = DropDownCount;
      }
      if (itemCount < 1)
      {
        itemCount = 1;
      }
      // The resize is done hidden and without redraw while FDroppingDown is set. The finally block
      // clears the flag even if SetWindowPos throws, before a second call shows the window at its
      // new size.
      FDroppingDown = true;
      try
      {
        NativeMethods.SetWindowPos(FDropHandle, IntPtr.Zero, 0, 0, Width, ItemHeight * itemCount + Height + 2, SWP_NOMOVE | SWP_NOZORDER | SWP_NOACTIVATE | SWP_NOREDRAW | SWP_HIDEWINDOW);
      }
      finally
      {
        FDroppingDown = false;
      }
      NativeMethods.SetWindowPos(FDropHandle, IntPtr.Zero, 0, 0, 0, 0, SWP_NOMOVE | SWP_NOSIZE | SWP_NOZORDER | SWP_NOACTIVATE | SWP_SHOWWINDOW);
    }

    [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.InheritanceDemand, UnmanagedCode = true)]
    protected internal virtual void ComboWndProc(ref TMessage Message, [THandle] IntPtr ComboWnd, IntPtr ComboProc)
    {
      try
      {
        switch (Message.Msg)
        {
          case Messages.WM_SETFOCUS:
            {
              TCustomForm pv_TCustomForm;
              // If the parent form refuses to make this combo its focused control, WM_SETFOCUS is
              // swallowed and the child never gets focus.
              pv_TCustomForm = Forms.GetParentForm(this, true);
              if ((pv_TCustomForm != null) && !pv_TCustomForm.SetFocusedControl(this))
              {
                Borland.Delphi.Units.System.ExceptionObject = null;
                return;
              }
              break;
            }

          case Messages.WM_KILLFOCUS:
            {
              // A kill-focus that arrives while the control is in the middle of focusing is
              // dropped.
              if ((ControlState & TControlState.csFocusing) != 0)
              {
                Borland.Delphi.Units.System.ExceptionObject = null;
                return;
              }
              break;
            }

          case Messages.WM_CHAR:
            {
              TWMKey tag_TWMKey = new TWMKey(Message);
              if (DoKeyPress(ref tag_TWMKey))
              {
                Borland.Delphi.Units.System.ExceptionObject = null;
                return;
              }
              // Carriage return and Escape close an open list and are then consumed; when the list
              // is closed they pass on to the default procedure.
              if (tag_TWMKey.CharCode == Convert.ToByte('\x000D') || tag_TWMKey.CharCode == Convert.ToByte('\x001B'))
              {
                if (DroppedDown)
                {
                  DroppedDown = false;
                  Borland.Delphi.Units.System.ExceptionObject = null;
                  return;
                }
              }
              break;
            }

          case Messages.WM_KEYDOWN:
          case Messages.WM_SYSKEYDOWN:
            {
              TWMKey tag_TWMKey2 = new TWMKey(Message);
              // Key-down from the list child skips DoKeyDown, so only key-downs from the edit
              // raise OnKeyDown here.
              if (!((ComboWnd == FListHandle)) && DoKeyDown(ref tag_TWMKey2))
              {
                Borland.Delphi.Units.System.ExceptionObject = null;
                return;
              }
              break;
            }

          case Messages.WM_KEYUP:
          case Messages.WM_SYSKEYUP:
            {
              TWMKey tag_TWMKey3 = new TWMKey(Message);
              if (DoKeyUp(ref tag_TWMKey3))
              {
                Borland.Delphi.Units.System.ExceptionObject = null;
                return;
              }
              break;
            }

          case Messages.WM_MOUSEMOVE :
            {
              Forms.Application.HintMouseMessage(this, ref Message);
              break;
            }

          case Messages.WM_RBUTTONUP :
            {
              if (StdCtrls.HasPopupMenu(this))
              {
                // The mouse position is converted from the child's client coordinates into the
                // combo's coordinates before the message is passed to WndProc, which handles the
                // popup menu.
                TWMMouse tag_TWMMouse = (TWMMouse)Message;
                TPoint pv_TPoint;
                pv_TPoint.X = tag_TWMMouse.Pos.X;
                pv_TPoint.Y = tag_TWMMouse.Pos.Y;
                NativeMethods.MapWindowPoints(ComboWnd, Handle, ref pv_TPoint, 1u);
                tag_TWMMouse.Pos = Types.SmallPoint((short)pv_TPoint.X, (short)pv_TPoint.Y);
                WndProc(ref Message);
                Borland.Delphi.Units.System.ExceptionObject = null;
                return;
              }
              break;
            }

          case Messages.WM_GETDLGCODE :
          {
            if (DroppedDown)
            {
              // This sets exactly DLGC_WANTALLKEYS and does not merge in the default result,
              // unlike WMGetDlgCode.
              Message.Result = new IntPtr(DLGC_WANTALLKEYS);
              Borland.Delphi.Units.System.ExceptionObject = null;
              return;
            }
            break;
          }

          case Messages.WM_NCHITTEST :
          {
            if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) != 0)
            {
              // In the designer, -1 makes the child transparent to hit testing, so mouse input
              // goes to the combo itself.
              Message.Result = new IntPtr(-1);
              Borland.Delphi.Units.System.ExceptionObject = null;
              return;
            }
            break;
          }

          case Controls.CN_KEYDOWN :
          case Controls.CN_CHAR :
          case Controls.CN_SYSKEYDOWN :
          case Controls.CN_SYSCHAR :
          {
            // Notification key messages go to the control's own WndProc and never to the child's
            // default procedure.
            WndProc(ref Message);
            Borland.Delphi.Units.System.ExceptionObject = null;
            return;
          }
        }
        Message.Result = NativeMethods.CallWindowProc(ComboProc, ComboWnd, (uint)Message.Msg, Message.WParam, Message.LParam);
        // The double-click event fires only after the default procedure has handled the click, and
        // only if the control style allows double-clicks.
        if (Message.Msg == Messages.WM_LBUTTONDBLCLK && (ControlStyle & TControlStyle.csDoubleClicks) != 0)
        {
          DblClick();
        }
      }
      catch (Exception pv_Exception)
      {
        Borland.Delphi.Units.System.ExceptionObject = pv_Exception;
        Forms.Application.HandleException(this);
        Borland.Delphi.Units.System.ExceptionObject = null;
      }
    }

    [System.Security.Permissions.UIPermission(System.Security.Permissions.SecurityAction.LinkDemand, Window = System.Security.Permissions.UIPermissionWindow.AllWindows)]
    protected internal override void CreateWnd()
    {
      base.CreateWnd();
      // The stored MaxLength is applied again to every new window, because SetMaxLength sends
      // CB_LIMITTEXT only while a handle exists.
      NativeMethods.SendMessage(Handle, Messages.CB_LIMITTEXT, new IntPtr(FMaxLength), IntPtr.Zero);
      FEditHandle = IntPtr.Zero;
      FListHandle = IntPtr.Zero;
      // The minimum visible item count is sent only on Windows 5.1 or later with themes enabled,
      // the same test that SetDropDownCount uses.
      if (SysUtils.CheckWin32Version(5, 1) && Themes.ThemeServices().ThemesEnabled)
      {
        NativeMethods.SendMessage(Handle, Messages.CB_SETMINVISIBLE, new IntPtr(DropDownCount), IntPtr.Zero);
      }
    }

    /// <summary>
    /// Window procedure for the edit child. The parent form gets the first chance at key messages
    /// from WM_KEYFIRST through KEY_MESSAGE_LAST. The message then goes through ComboWndProc, after
    /// which a few cases get extra handling.
    /// </summary>
    protected internal virtual void EditWndProc(ref TMessage Message)
    {
      if (Message.Msg == Messages.WM_SYSCOMMAND)
      {
        WndProc(ref Message);
        return;
      }
      if (Message.Msg >= Messages.WM_KEYFIRST && Message.Msg <= KEY_MESSAGE_LAST)
      {
        TCustomForm pv_TCustomForm = Forms.GetParentForm(this, true);
        if (pv_TCustomForm != null && pv_TCustomForm.WantChildKey(this, ref Message))
        {
          return;
        }
      }
      ComboWndProc(ref Message, FEditHandle, FDefEditProc);
      switch (Message.Msg)
      {
        case Messages.WM_SETFONT:
          {
            if (Controls.NewStyleControls)
            {
              // The margins are reset after each font change, and only on new-style controls.
              NativeMethods.SendMessage(FEditHandle, Messages.EM_SETMARGINS, new IntPtr(EC_LEFTMARGIN | EC_RIGHTMARGIN), IntPtr.Zero);
            }
            break;
          }

        case Messages.WM_MOUSEMOVE:
          {
            // Edit mouse moves are re-sent to the combo itself with the same parameters, so its
            // own mouse-move handling runs.
            Perform(Messages.WM_MOUSEMOVE, Message.WParam, Message.LParam);
            break;
          }

        case Messages.WM_LBUTTONDOWN :
        case Messages.WM_LBUTTONDBLCLK :
          {
            if (DragMode == TDragMode.dmAutomatic)
            {
              TPoint pv_CursorPos;
              NativeMethods.GetCursorPos(out pv_CursorPos);
              // A button-up at the cursor position is sent to the edit before BeginDrag starts an
              // automatic drag.
              NativeMethods.SendMessage(FEditHandle, Messages.WM_LBUTTONUP, IntPtr.Zero, WinUtils.PointToLParam(ScreenToClient(pv_CursorPos)));
              BeginDrag(false, -1);
            }
            break;
          }

        case CM_BUFFEREDPRINTCLIENT :
          {
            // Runs only when WndProc has set FSaveIndex to 0. The window rectangle is mapped from
            // screen coordinates to edit-client coordinates before painting. FSaveIndex returns to
            // -1 even if painting throws, so a later WM_CTLCOLOR message can post the request
            // again.
            if (FSaveIndex == 0)
            {
              IntPtr pv_DC = NativeMethods.GetDC(EditHandle);
              try
              {
                TRect pv_TRect;
                NativeMethods.GetWindowRect(EditHandle, out pv_TRect);
                NativeMethods.MapWindowPoints(IntPtr.Zero, EditHandle, ref pv_TRect, 2u);
                PrintEditBuffered(this, pv_DC, pv_TRect);
              }
              finally
              {
                FSaveIndex = -1;
                NativeMethods.ReleaseDC(EditHandle, pv_DC);
              }
            }
            break;
          }
      }
    }

    protected internal override void WndProc(ref TMessage Message)
    {
      // At run time with automatic dragging, left-button down and double-click are dispatched
      // directly with csLButtonDown set, skipping base.WndProc; IsControlMouseMsg may consume them
      // first.
      if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) == 0)
      {
        if (Message.Msg == Messages.WM_LBUTTONDOWN || Message.Msg == Messages.WM_LBUTTONDBLCLK)
        {
          if (!Dragging() && DragMode == TDragMode.dmAutomatic)
          {
            TWMMouse pv_TWMMouse = new TWMMouse(Message);
            if (IsControlMouseMsg(ref pv_TWMMouse))
            {
              return;
            }
            else
            {
              ControlState |= TControlState.csLButtonDown;
              object pv_Object = Message;
              Dispatch(ref pv_Object);
              Message = pv_Object as TMessage;
            }
            return;
          }
        }
      }
      int pv_int = Message.Msg;
      switch (pv_int)
      {
        case Messages.WM_SIZE:
        {
          // Resize messages raised by AdjustDropDown's hidden resize go only to DefaultHandler.
          if (FDroppingDown)
          {
            object pv_Object2 = Message;
            DefaultHandler(ref pv_Object2);
            Message = pv_Object2 as TMessage;
            return;
          }
          break;
        }

        case Messages.WM_CHAR:
        {
          TWMKey tag_TWMKey = new TWMKey(Message);
          if (DoKeyPress(ref tag_TWMKey))
          {
            return;
          }
          if (tag_TWMKey.CharCode == Convert.ToByte('\x000D') || tag_TWMKey.CharCode == Convert.ToByte('\x001B'))
          {
            if (DroppedDown)
            {
              DroppedDown = false;
              return;
            }
          }
          break;
        }

        case Messages.WM_NCCALCSIZE:
        {
          // WM_NCCALCSIZE is consumed here, and neither the base nor the default handler sees it.
          return;
        }

        default:
        {
          // This unsigned range test covers every WM_CTLCOLOR* message from MSGBOX through STATIC
          // in one comparison; a lower message number wraps to a large unsigned value and fails
          // the test.
          if ((uint)(pv_int - Messages.WM_CTLCOLORMSGBOX) <= (Messages.WM_CTLCOLORSTATIC - Messages.WM_CTLCOLORMSGBOX))
          {
            NativeMethods.SetTextColor(Message.WParam, (uint)Graphics.ColorToRGB(Font.Color));
            NativeMethods.SetBkColor(Message.WParam, (uint)Graphics.ColorToRGB(Brush.Color));
            // Returning the control's brush handle makes the child paint its background with the
            // combo's Color, and Font.Color sets the text.
            Message.Result = Brush.Handle;
            // Over an extended glass frame that overlaps this control, a buffered repaint of the
            // edit is posted. Setting FSaveIndex to 0 keeps further color messages from posting
            // again until EditWndProc handles the first one.
            if (DoubleBuffered && DwmApi.IsAeroEnabled() && FSaveIndex == -1)
            {
              TCustomForm pv_TCustomForm2 = Forms.GetParentForm(this, true);
              if (pv_TCustomForm2?.GlassFrame.FrameExtended() == true && pv_TCustomForm2.GlassFrame.IntersectsControl(this))
              {
                FSaveIndex = 0;
                NativeMethods.PostMessage(EditHandle, CM_BUFFEREDPRINTCLIENT, IntPtr.Zero, IntPtr.Zero);
              }
            }
            return;
          }
          break;
        }
      }
      base.WndProc(ref Message);
    }

    protected internal virtual void SetItemHeight(int Value)
    {
      // Zero and negative heights are ignored. A valid height recreates the window so the new
      // height takes effect.
      if (Value > 0)
      {
        FItemHeight = Value;
        RecreateWnd();
      }
    }

    protected internal override int GetItemIndex()
    {
      int result;
      // While loading, the stored index is returned, because the list may not yet hold the items
      // it refers to.
      if ((TComponentHelper.get_ComponentState(this) & TComponentState.csLoading) != 0)
      {
        result = FItemIndex;
      }
      else
      {
        result = ((int)NativeMethods.SendMessage(Handle, Messages.CB_GETCURSEL, IntPtr.Zero, IntPtr.Zero));
      }
      return result;
    }

    protected internal bool GetDroppedDown()
    {
      return ((int)NativeMethods.SendMessage(Handle, Messages.CB_GETDROPPEDSTATE, IntPtr.Zero, IntPtr.Zero)) != 0;
    }

    protected internal int GetSelLength()
    {
      int result;
      TSelection pv_Selection = default(TSelection);
      // The selection is read as a start and end position, so the length is end minus start; for
      // example, start 2 and end 5 give 3.
      Messages.SendGetIntMessage(Handle, Messages.CB_GETEDITSEL, ref pv_Selection.StartPos, ref pv_Selection.EndPos);
      result = pv_Selection.EndPos - pv_Selection.StartPos;
      return result;
    }

    protected internal int GetSelStart()
    {
      int result;
      int startPos = 0, EndPos = 0;
      Messages.SendGetIntMessage(Handle, Messages.CB_GETEDITSEL, ref startPos, ref EndPos);
      result = startPos;
      return result;

    }

    /// <summary>
    /// Window procedure for the list child; it differs from the edit path only in the handle and
    /// default procedure it passes.
    /// </summary>
    protected internal void ListWndProc(ref TMessage Message)
    {
      ComboWndProc(ref Message, FListHandle, FDefListProc);
    }

    protected internal override void Loaded()
    {
      base.Loaded();
      // Applies an index that was stored during loading; -1 means none was set.
      if (FItemIndex != -1)
      {
        SetItemIndex(FItemIndex);
      }
    }

    protected internal virtual void Change()
    {
      // Changed runs before the OnChange handler.
      Changed();
      if (FOnChange != null)
      {
        FOnChange(this);
      }
    }

    protected internal virtual void Select()
    {
      // With no OnSelect handler, a selection falls back to Change, so OnChange still fires.
      if (FOnSelect != null)
      {
        FOnSelect(this);
      }
      else
      {
        Change();
      }
    }

    protected internal virtual void DropDown()
    {
      if (FOnDropDown != null)
      {
        FOnDropDown(this);
      }
    }

    protected internal virtual void CloseUp()
    {
      if (FOnCloseUp != null)
      {
        FOnCloseUp(this);
      }
    }

    protected internal override void DestroyWindowHandle()
    {
      base.DestroyWindowHandle();
      // The child handles are cleared together with the main handle, so stale values are never
      // reused after the window is destroyed.
      FEditHandle = IntPtr.Zero;
      FListHandle = IntPtr.Zero;
      FDropHandle = IntPtr.Zero;
    }

    protected internal void SetDroppedDown(bool Value)
    {
      NativeMethods.SendMessage(Handle, Messages.CB_SHOWDROPDOWN, new IntPtr(Value ? 1 : 0), IntPtr.Zero);
      TRect pv_TRect = ClientRect;
      // The client area is invalidated and erased after the drop state changes, so the control
      // redraws.
      NativeMethods.InvalidateRect(Handle, ref pv_TRect, (Borland.Delphi.LongBool)(-1));
    }

    protected internal void SetSelLength(int Value)
    {
      TSelection pv_Selection = default(TSelection);
      Messages.SendGetIntMessage(Handle, Messages.CB_GETEDITSEL, ref pv_Selection.StartPos, ref pv_Selection.EndPos);
      // Keeps the current start and moves the end to start plus Value. Both positions go into
      // lParam as 16-bit words. For example, start 3 and Value 4 give end 7 and lParam 3 | 7 << 16
      // = 0x00070003.
      pv_Selection.EndPos = pv_Selection.StartPos + Value;
      NativeMethods.SendMessage(Handle, Messages.CB_SETEDITSEL, IntPtr.Zero, new IntPtr((ushort)(pv_Selection.StartPos) | ((ushort)(pv_Selection.EndPos)) << 16));
    }

    protected internal void SetSelStart(int Value)
    {
      TSelection pv_Selection = default(TSelection);
      // Start and end are the same, which places the caret at Value with no text selected.
      pv_Selection.StartPos = Value;
      pv_Selection.EndPos = Value;
      NativeMethods.SendMessage(Handle, Messages.CB_SETEDITSEL, IntPtr.Zero, new IntPtr((ushort)(pv_Selection.StartPos) | ((ushort)(pv_Selection.EndPos)) << 16));
    }

    protected internal void SetMaxLength(int Value)
    {
      // Negative lengths are clamped to 0. The value is stored even without a window, and
      // CreateWnd sends it later.
      if (Value < 0)
      {
        Value = 0;
      }
      if (FMaxLength != Value)
      {
        FMaxLength = Value;
        if (HandleAllocated())
        {
          NativeMethods.SendMessage(Handle, Messages.CB_LIMITTEXT, new IntPtr(Value), IntPtr.Zero);
        }
      }
    }

    protected internal virtual void SetDropDownCount([In] int Value)
    {
      if (Value != FDropDownCount)
      {
        // The count is kept even without a handle, because AdjustDropDown uses it and CreateWnd
        // sends it to a new window.
        FDropDownCount = Value;
        if (HandleAllocated() && SysUtils.CheckWin32Version(5, 1) && Themes.ThemeServices().ThemesEnabled)
        {
          NativeMethods.SendMessage(Handle, Messages.CB_SETMINVISIBLE, new IntPtr(FDropDownCount), IntPtr.Zero);
        }
      }
    }

    protected internal override void SetItemIndex([In] int Value)
    {
      // During loading the index is only stored, and Loaded applies it. Otherwise CB_SETCURSEL is
      // sent only if the index actually differs.
      if ((TComponentHelper.get_ComponentState(this) & TComponentState.csLoading) != 0)
      {
        FItemIndex = Value;
      }
      else
      {
        if (GetItemIndex() != Value)
        {
          NativeMethods.SendMessage(Handle, Messages.CB_SETCURSEL, new IntPtr(Value), IntPtr.Zero);
        }
      }
    }

    protected internal virtual void SetItems([In] TStrings Value)
    {
      // Once a list exists, its contents are copied from Value and the current instance is kept.
      // Only when none exists yet is the given reference taken over.
      if (FItems != null)
      {
        FItems.Assign(Value);
      }
      else
      {
        FItems = Value;
      }
    }

    protected internal int DropDownCount
    {
      get
      {
        return FDropDownCount;
      }
      [param: In]
      set
      {
        SetDropDownCount(value);
      }
    }

    [THandle]
    protected internal IntPtr EditHandle 
    {
      [return: THandle]
      get
      {
        return FEditHandle;
      }
    }

    /// <summary>
    /// The getters for both procedure instances are synchronized and return null after Dispose.
    /// </summary>
    protected internal TFNWndProc FEditInstance
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      get
      {
        return GetEditInstance();
      }
    }

    protected internal TFNWndProc FListInstance
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      get
      {
        return GetListInstance();
      }
    }

    protected internal int ItemCount
    {
      get
      {
        return GetItemCount();
      }
    }

    protected internal int ItemHeight
    {
      get
      {
        return GetItemHt();
      }
      set
      {
        SetItemHeight(value);
      }
    }

    [THandle]
    protected internal IntPtr ListHandle
    {
      [return: THandle]
      get
      {
        return FListHandle;
      }
    }

    protected internal int MaxLength
    {
      get
      {
        return FMaxLength;
      }
      set
      {
        SetMaxLength(value);
      }
    }

    protected internal new bool ParentColor
    {
      get
      {
        return base.ParentColor;
      }
      set
      {
        base.ParentColor = value;
      }
    }

    /// <summary>
    /// The accessors for each handler are synchronized on this instance, and the event add and
    /// remove blocks go through them.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    protected internal TNotifyEvent get_OnChange()
    {
      return FOnChange;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    protected internal void set_OnChange(TNotifyEvent Value)
    {
      FOnChange = Value;
    }

    /// <summary>Holds one handler: adding replaces it, removing the same handler clears it.</summary>
    [Browsable(false)]
    protected internal event TNotifyEvent OnChange
    {
      add
      {
        set_OnChange(value);
      }
      remove
      {
        if (get_OnChange() == value)
          set_OnChange(null);
      }
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    protected internal TNotifyEvent get_OnDropDown()
    {
      return FOnDropDown;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    protected internal void set_OnDropDown(TNotifyEvent Value)
    {
      FOnDropDown = Value;
    }

    /// <summary>Holds one handler: adding replaces it, removing the same handler clears it.</summary>
    [Browsable(false)]
    protected internal event TNotifyEvent OnDropDown
    {
      add
      {
        set_OnDropDown(value);
      }
      remove
      {
        if (get_OnDropDown() == value)
          set_OnDropDown(null);
      }
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    protected internal TNotifyEvent get_OnSelect()
    {
      return FOnSelect;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    protected internal void set_OnSelect(TNotifyEvent Value)
    {
      FOnSelect = Value;
    }

    /// <summary>Holds one handler: adding replaces it, removing the same handler clears it.</summary>
    [Browsable(false)]
    protected internal event TNotifyEvent OnSelect
    {
      add
      {
        set_OnSelect(value);
      }
      remove
      {
        if (get_OnSelect() == value)
          set_OnSelect(null);
      }
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    protected internal TNotifyEvent get_OnCloseUp()
    {
      return FOnCloseUp;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    protected internal void set_OnCloseUp(TNotifyEvent Value)
    {
      FOnCloseUp = Value;
    }

    /// <summary>Holds one handler: adding replaces it, removing the same handler clears it.</summary>
    [Browsable(false)]
    protected internal event TNotifyEvent OnCloseUp
    {
      add
      {
        set_OnCloseUp(value);
      }
      remove
      {
        if (get_OnCloseUp() == value)
          set_OnCloseUp(null);
      }
    }

    public TCustomCombo(System.ComponentModel.Component AOwner)
      : base(AOwner)
    {
      // New-style controls leave out csFramed; every other style flag is the same in both
      // branches.
      if (Controls.NewStyleControls)
      {
        ControlStyle = TControlStyle.csCaptureMouse | TControlStyle.csSetCaption | TControlStyle.csDoubleClicks | TControlStyle.csFixedHeight | TControlStyle.csReflector | TControlStyle.csPannable;
      }
      else
      {
        ControlStyle = TControlStyle.csCaptureMouse | TControlStyle.csFramed | TControlStyle.csSetCaption | TControlStyle.csDoubleClicks | TControlStyle.csFixedHeight | TControlStyle.csReflector | TControlStyle.csPannable;
      }
      Width = 145;
      Height = 25;
      TabStop = true;
      ParentColor = false;
      FCanvas = new TControlCanvas();
      ((TControlCanvas)FCanvas).Control = this;
      FItemHeight = 16;
      // Callable instances are made for EditWndProc and ListWndProc, so the native children can be
      // routed into this object; Dispose frees both.
      FChildInstances = new TComboChildren();
      FChildInstances.EditWndProc = WinUtils.MakeObjectInstance(new TWndMethod(EditWndProc));
      FChildInstances.ListWndProc = WinUtils.MakeObjectInstance(new TWndMethod(ListWndProc));
      // Defaults: eight rows in the drop-down, no selection, and no pending buffered repaint.
      FDropDownCount = 8; FItemIndex = -1;
      FSaveIndex = -1;
    }

    public override void Dispose()
    {
      // Disposed_ makes later calls do nothing. The window is destroyed before the procedure
      // instances are freed, and the canvas is freed before the base class is disposed.
      if (!Disposed_)
      {
        if (HandleAllocated())
        {
          DestroyWindowHandle();
        }
        if (FChildInstances != null)
        {
          if (FListInstance != null)
          {
            WinUtils.FreeObjectInstance(FListInstance);
          }
          FChildInstances.ListWndProc = null;
          if (FEditInstance != null)
          {
            WinUtils.FreeObjectInstance(FEditInstance);
          }
          FChildInstances.EditWndProc = null;
          GC.SuppressFinalize(FChildInstances);
          FChildInstances = null;
        }
        object pv_Object = FCanvas;
        SysUtils.FreeAndNil(ref pv_Object);
        FCanvas = pv_Object as TCanvas;
        base.Dispose();
        Disposed_ = true;
      }
    }

    public override void AddItem(string Item, object AObject)
    {
      Items.AddObject(Item, AObject);
    }

    public override void Clear()
    {
      // Clears the text and the items, and resets the buffered-repaint state.
      SetTextBuf("");
      FItems.Clear();
      FSaveIndex = -1;
    }

    public override void ClearSelection()
    {
      ItemIndex = -1;
    }

    public override void CopySelection(TCustomListControl Destination)
    {
      // Copies both the string and its attached object to Destination; nothing happens when no
      // item is selected.
      if (ItemIndex != -1)
      {
        Destination.AddItem(Items[ItemIndex], Items.get_Objects(ItemIndex));
      }
    }

    public override void DeleteSelected()
    {
      if (ItemIndex != -1)
      {
        Items.Delete(ItemIndex);
      }
    }

    public override bool Focused()
    {
      bool result = false;
      if (HandleAllocated())
      {
        IntPtr focus2 = NativeMethods.GetFocus();
        int pv_int;
        // Counts as focused when focus is on the combo window or on its edit or list child; the
        // result is false if no handle has been allocated.
        if (focus2 == IntPtr.Zero || (!((focus2 == FEditHandle)) && !((focus2 == FListHandle)) && !((focus2 == Handle))))
        {
          pv_int = 0;
        }
        else
        {
          pv_int = 1;
        }
        result = pv_int != 0;
      }
      return result;
    }

    public override int GetCount()
    {
      return GetItemCount();
    }

    public override void SelectAll()
    {
      // Packs start 0 into the low word and 0xFFFF into the high word of lParam, using the same
      // layout as SetSelStart.
      NativeMethods.SendMessage(Handle, Messages.CB_SETEDITSEL, IntPtr.Zero, new IntPtr(-65536));
    }

    [Browsable(false)]
    public TCanvas Canvas
    {
      get
      {
        return FCanvas;
      }
    }

    [Browsable(false)]
    public bool DroppedDown
    {
      get
      {
        return GetDroppedDown();
      }
      set
      {
        SetDroppedDown(value);
      }
    }

    [Browsable(false)]
    public TStrings Items
    {
      get
      {
        return FItems;
      }
      [param: In]
      set
      {
        SetItems(value);
      }
    }

    [Browsable(false)]
    public int SelLength
    {
      get
      {
        return GetSelLength();
      }
      set
      {
        SetSelLength(value);
      }
    }

    [Browsable(false)]
    public int SelStart
    {
      get
      {
        return GetSelStart();
      }
      set
      {
        SetSelStart(value);
      }
    }

    [Browsable(false)]
    public new bool TabStop
    {
      get
      {
        return base.TabStop;
      }
      set
      {
        base.TabStop = value;
      }
    }

    static TCustomCombo()
    {
      // The StdCtrls unit's class constructor runs before this class is first used.
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
    }

    [CLSCompliant(false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class ClassFactoryBase : TCustomListControl.ListControlClassInfo
    {
      public static TCustomCombo.ClassFactoryBase ComboClassInstance;

      public ClassFactoryBase()
      {
        FInstanceTypeHandle = typeof(TCustomCombo).TypeHandle;
        FClassParent = TCustomListControl.ListControlClassInfo.ListControlClassInstance;
      }

      static ClassFactoryBase()
      {
        // Creates the shared class-info instance, then runs TCustomCombo's own class constructor.
        ComboClassInstance = new TCustomCombo.ClassFactoryBase();
        RuntimeHelpers.RunClassConstructor(typeof(TCustomCombo).TypeHandle);
      }

      /// <summary>
      /// Always returns null rather than building a control.
      /// </summary>
      public override object CreateInstance(System.ComponentModel.Component AOwner)
      {
        return null;
      }
    }

    private static void PrintEditBuffered([In] TCustomCombo ACombo, [THandle] IntPtr DC, TRect ARect)
    {
      IntPtr tva_Result = IntPtr.Zero;
      // Opens a buffered paint over ARect on DC, and the edit prints its client area into the
      // buffer's device context (tva_Result). Setting alpha to 255 makes the painted region fully
      // opaque, and the finally block ends the buffered paint with update set, even if printing
      // throws.
      IntPtr PaintBuffer = MarginsLoader.BeginBufferedPaintChecked(DC, ref ARect, BPBF_TOPDOWNDIB, IntPtr.Zero, ref tva_Result);
      try
      {
        NativeMethods.SendMessage(ACombo.EditHandle, Messages.WM_PRINTCLIENT, tva_Result, new IntPtr(PRF_CLIENT));
        MarginsLoader.BufferedPaintSetAlphaChecked(PaintBuffer, ARect, (255));
      }
      finally
      {
        MarginsLoader.EndBufferedPaintChecked(PaintBuffer, (Borland.Delphi.LongBool)(-1));
      }
    }
  }
}
