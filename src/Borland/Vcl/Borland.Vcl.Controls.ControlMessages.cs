using System;
using Borland.Delphi;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.ComponentModel.Design;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Borland.Vcl
{
public partial class TControl : Component, System.IDisposable, IControl, IPersistentComponent, IVclComponent
{
	#region Methods
  /// <summary>
  /// No-op when the value is unchanged. The order is: VisibleChanging before the field changes,
  /// then the message CMVisibleChanged handles, then realignment.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]
  internal void SetVisibleInternal(bool value)
  {
    if (IsVisible != value)
    {
      VisibleChanging();
      IsVisible = value;
      Perform(Convert.ToUInt32(45067), THandleHelper.op_Implicit((sbyte)(value ? 1 : 0)), IntPtr.Zero);
      RequestAlign();
    }
  }

  /// <summary>
  /// Applies the width through SetBounds, keeping the other three bounds.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]
  internal void SetExplicitWidth(int value)
  {
    SetBounds(boundsLeft, boundsTop, value, boundsHeight);
    ScalingState = ScalingState | TScalingFlags.sfWidth;
    // While reading, the explicit width is taken from boundsWidth after SetBounds, so it records
    // the width SetBounds actually applied rather than the requested value.
    if ((TComponentHelper.get_ComponentState(this) & TComponentState.csReading) != 0)
      FExplicitWidth = boundsWidth;
  }

  /// <summary>
  /// Moves this control to a new position in the parent's control list. Does nothing without a
  /// parent or when the control is not in the list.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]
  internal void SetControlIndex(int index)
  {
    if (ParentControl != null)
    {
      int currentIndex = ParentControl.graphicControls.IndexOf(this);
      if (currentIndex >= 0)
      {
        int count = ParentControl.graphicControls.Count;
        // Out-of-range indexes are clamped, not rejected. With 5 controls, 9 becomes 4 and -2
        // becomes 0.
        if (index < 0)
          index = 0;
        if (index >= count)
          index = count - 1;
        if (index != currentIndex)
        {
          // Delete comes before Insert. After the delete the list holds count - 1 items, so the
          // clamped index count - 1 still lands at the end.
          ParentControl.graphicControls.Delete(currentIndex);
          ParentControl.graphicControls.Insert(index, this);
          RepositionWindow(Visible, true);
          // The form's palette is refreshed only outside loading, and only when the form has
          // csPalette set.
          if ((TComponentHelper.get_ComponentState(this) & TComponentState.csLoading) == 0)
          {
            TCustomForm form = Borland.Vcl.Units.Forms.ValidParentForm(this, true);
            if ((form.ControlState & TControlState.csPalette) != 0)
              form.PaletteChanged(true);
          }
        }
      }
    }
  }

  /// <summary>
  /// Recomputes the anchor rules from the margin rectangle. Nothing is recomputed while FAnchorMove
  /// is set or the component is loading.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]
  internal void UpdateAnchorRules()
  {
    if ((!FAnchorMove) && ((TComponentHelper.get_ComponentState(this) & TComponentState.csLoading) == 0))
    {
      TAnchors anchors = Anchors2;
      // The origin is the centre of the margin rectangle. For example, left 10 and width 40 give X
      // = 10 + 40/2 = 30.
      FAnchorOrigin = Borland.Vcl.Units.Types.Point(Margins.ControlLeft + (Margins.ControlWidth / 2), Margins.ControlTop + (Margins.ControlHeight / 2));
      // With the default left-and-top anchoring, the original parent size is zeroed and the rules
      // are left untouched.
      if (anchors == (TAnchors.akLeft | TAnchors.akTop))
      {
        FOriginalParentSize.X = 0;
        FOriginalParentSize.Y = 0;
      }
      else
      {
        // Anchored on both sides, X holds the width, because the control stretches. Anchored right
        // only, it holds the left edge. Anchored on neither side, it holds the horizontal centre.
        if ((anchors       & TAnchors.akRight) != 0)
        {
          if ((anchors       & TAnchors.akLeft) != 0)
            FAnchorRules.X = Margins.ControlWidth;
          else
            FAnchorRules.X = Margins.ControlLeft;
        }
        else
          FAnchorRules.X = Margins.ControlLeft + (Margins.ControlWidth / 2);
        // Same rule for Y: top and bottom gives the height, bottom only gives the top edge, and
        // neither gives the vertical centre.
        if ((anchors       & TAnchors.akBottom) != 0)
        {
          if ((anchors       & TAnchors.akTop) != 0)
            FAnchorRules.Y = Margins.ControlHeight;
          else
            FAnchorRules.Y = Margins.ControlTop;
        }
        else
          FAnchorRules.Y = Margins.ControlTop + (Margins.ControlHeight / 2);
        if (Parent != null)
          Parent.UpdateControlOriginalParentSize(this, ref FOriginalParentSize);
      }
    }
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  internal void WriteExplicitlyAnchored(TWriter writer)
  {
    writer.WriteBoolean(ExplicitlyAnchored);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  internal void WriteExplicitLeft(TWriter writer)
  {
    writer.WriteInteger(FExplicitLeft);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  internal void WriteExplicitTop(TWriter writer)
  {
    writer.WriteInteger(FExplicitTop);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  internal void WriteExplicitWidth(TWriter writer)
  {
    writer.WriteInteger(FExplicitWidth);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  internal void WriteExplicitHeight(TWriter writer)
  {
    writer.WriteInteger(FExplicitHeight);
  }

  [MessageMethod(161)]
  [MethodImpl(MethodImplOptions.NoInlining)]
  public virtual void WMNCLButtonDown(ref TWMNCHitMessage Message)
  {
    SendCancelMode(this);
    TControl control = this;
    object message = Message;
    control.DefaultHandler(ref message);
    Message = message as TWMNCHitMessage;
  }

  [MessageMethod(516)]
  [MethodImpl(MethodImplOptions.NoInlining)]
  public virtual void WMRButtonDown(ref TWMMouse Message)
  {
    TControl control = this;
    object message = Message;
    control.DefaultHandler(ref message);
    Message = message as TWMMouse;
    HandleMouseDownMessage(ref Message, TMouseButton.mbRight, default(TShiftState));
  }

  [MessageMethod(519)]
  [MethodImpl(MethodImplOptions.NoInlining)]
  public virtual void WMMButtonDown(ref TWMMouse Message)
  {
    TControl control = this;
    object message = Message;
    control.DefaultHandler(ref message);
    Message = message as TWMMouse;
    HandleMouseDownMessage(ref Message, TMouseButton.mbMiddle, default(TShiftState));
  }

  [MessageMethod(515)]
  [MethodImpl(MethodImplOptions.NoInlining)]
  public virtual void WMLButtonDblClk(ref TWMMouse Message)
  {
    // Order matters: capture is taken and DblClick fires before the mouse-down handling marked
    // ssDouble.
    SendCancelMode(this);
    TControl control = this;
    object message = Message;
    control.DefaultHandler(ref message);
    Message = message as TWMMouse;
    if ((ControlStyle & TControlStyle.csCaptureMouse) != 0)
      MouseCapture = true;
    if ((ControlStyle & TControlStyle.csClickEvents) != 0)
      DblClick();
    HandleMouseDownMessage(ref Message, TMouseButton.mbLeft, TShiftState.ssDouble);
  }

  [MessageMethod(518)]
  [MethodImpl(MethodImplOptions.NoInlining)]
  public virtual void WMRButtonDblClk(ref TWMMouse Message)
  {
    TControl control = this;
    object message = Message;
    control.DefaultHandler(ref message);
    Message = message as TWMMouse;
    HandleMouseDownMessage(ref Message, TMouseButton.mbRight, TShiftState.ssDouble);
  }

  [MessageMethod(521)]
  [MethodImpl(MethodImplOptions.NoInlining)]
  public virtual void WMMButtonDblClk(ref TWMMouse Message)
  {
    TControl control = this;
    object message = Message;
    control.DefaultHandler(ref message);
    Message = message as TWMMouse;
    HandleMouseDownMessage(ref Message, TMouseButton.mbMiddle, TShiftState.ssDouble);
  }

  [MessageMethod(512)]
  [MethodImpl(MethodImplOptions.NoInlining)]
  public virtual void WMMouseMove(ref TWMMouse Message)
  {
    TControl control = this;
    object message = Message;
    control.DefaultHandler(ref message);
    Message = message as TWMMouse;
    if ((ControlStyle & TControlStyle.csNoStdEvents) == 0)
    {
      // Beyond 32768 pixels the coordinates packed into the mouse message cannot be relied on, so
      // the position comes from CalcCursorPos.
      if ((Width > 32768) || (Height > 32768))
      {
        TPoint cursorPos = CalcCursorPos();
        MouseMove(Borland.Vcl.Units.Forms.KeysToShiftState((ushort)THandleHelper.op_Implicit(Message.Keys)), cursorPos.X, cursorPos.Y);
      }
      else
        MouseMove(Borland.Vcl.Units.Forms.KeysToShiftState((ushort)THandleHelper.op_Implicit(Message.Keys)), Message.XPos, Message.YPos);
    }
  }

  [MessageMethod(517)]
  [MethodImpl(MethodImplOptions.NoInlining)]
  public virtual void WMRButtonUp(ref TWMMouse Message)
  {
    TControl control = this;
    object message = Message;
    control.DefaultHandler(ref message);
    Message = message as TWMMouse;
    HandleMouseUpMessage(ref Message, TMouseButton.mbRight);
  }

  [MessageMethod(520)]
  [MethodImpl(MethodImplOptions.NoInlining)]
  public virtual void WMMButtonUp(ref TWMMouse Message)
  {
    TControl control = this;
    object message = Message;
    control.DefaultHandler(ref message);
    Message = message as TWMMouse;
    HandleMouseUpMessage(ref Message, TMouseButton.mbMiddle);
  }

  [MessageMethod(522)]
  [MethodImpl(MethodImplOptions.NoInlining)]
  public virtual void WMMouseWheel(ref TWMMouseWheel Message)
  {
    if (!Borland.Vcl.Units.Controls.Mouse.WheelPresent)
    {
      Borland.Vcl.Units.Controls.Mouse.wheelPresent = true;
      Borland.Vcl.Units.Controls.Mouse.SettingChanged(104);
    }
    new TCMMouseWheel(Message.OriginalMessage).ShiftState = Borland.Vcl.Units.Forms.KeysToShiftState((ushort)Message.Keys);
    TMessage originalMessage = Message.OriginalMessage;
    // The default handler runs only if MouseWheelHandler left Result at zero.
    MouseWheelHandler(ref originalMessage);
    if (THandleHelper.op_Equality(Message.Result, 0L))
    {
      TControl control = this;
      object message = Message;
      control.DefaultHandler(ref message);
      Message = message as TWMMouseWheel;
    }
  }

  /// <summary>
  /// Outside loading and reading, the size limits are widened to admit the current size. A zero
  /// limit means no limit and is never changed.
  /// </summary>
  [MessageMethod(71)]
  [MethodImpl(MethodImplOptions.NoInlining)]
  public virtual void WMWindowPosChanged(ref TWMWindowPosMsg Message)
  {
    TControl control = this;
    object message = Message;
    control.DefaultHandler(ref message);
    Message = message as TWMWindowPosMsg;
    if ((TComponentHelper.get_ComponentState(this) & (TComponentState.csLoading | TComponentState.csReading)) == 0)
    {
      TSizeConstraints constraints = Constraints;
      // If the width is above the max, the max is raised to it. Only otherwise can a too-small
      // width lower the min. The same applies to height below.
      if (((uint)constraints.MaxWidth > 0u) && (Width > (int)(uint)constraints.MaxWidth))
        constraints.MaxWidthValue = (TConstraintSize)(uint)Width;
      else if (((uint)constraints.MinWidth > 0u) && (Width < (int)(uint)constraints.MinWidth))
        constraints.MinWidthValue = (TConstraintSize)(uint)Width;
      if (((uint)constraints.MaxHeight > 0u) && (Height > (int)(uint)constraints.MaxHeight))
        constraints.MaxHeightValue = (TConstraintSize)(uint)Height;
      else if (((uint)constraints.MinHeight > 0u) && (Height < (int)(uint)constraints.MinHeight))
        constraints.MinHeightValue = (TConstraintSize)(uint)Height;
      if (!Message.WindowPosIsNil)
      {
        tagWINDOWPOS windowPos = Message.WindowPos;
        // The dock size is saved only when not docking, bit 0 of the flags is clear, and both cx
        // and cy are non-zero.
        if (((hostDockSiteValue != null) && ((ControlState & TControlState.csDocking) == 0)) && (((windowPos.flags & 1u) == 0u) && ((windowPos.cx != 0) && (windowPos.cy != 0))))
          SaveDockSize();
      }
    }
  }

  [MessageMethod(45067)]
  [MethodImpl(MethodImplOptions.NoInlining)]
  public virtual void CMVisibleChanged(ref TMessage Message)
  {
    // At design time the window is repositioned only if csNoDesignVisible is set. The second
    // argument is true only for a visible, opaque control.
    if (((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) == 0) || ((ControlStyle & TControlStyle.csNoDesignVisible) != 0))
      RepositionWindow(true, IsVisible && ((ControlStyle & TControlStyle.csOpaque) != 0));
  }

  [MessageMethod(45068)]
  [MethodImpl(MethodImplOptions.NoInlining)]
  public virtual void CMEnabledChanged(ref TMessage Message)
  {
    Invalidate();
  }

  [MessageMethod(45070)]
  [MethodImpl(MethodImplOptions.NoInlining)]
  public virtual void CMFontChanged(ref TMessage Message)
  {
    Invalidate();
  }

  [MessageMethod(45069)]
  [MethodImpl(MethodImplOptions.NoInlining)]
  public virtual void CMColorChanged(ref TMessage Message)
  {
    Invalidate();
  }

  [MessageMethod(45131)]
  [MethodImpl(MethodImplOptions.NoInlining)]
  public virtual void CMMouseActivate(ref TCMMouseActivate Message)
  {
    HandleMouseActivate(ref Message);
    if (THandleHelper.op_Equality(Message.Result, 0L))
    {
      TControl control = this;
      object message = Message;
      control.DefaultHandler(ref message);
      Message = message as TCMMouseActivate;
    }
  }

  [MessageMethod(45320)]
  [MethodImpl(MethodImplOptions.NoInlining)]
  public virtual void CMParentFontChanged(ref TCMParentFontChanged Message)
  {
    // Only controls that follow the parent font react. A non-zero WParam means the font comes with
    // the message; otherwise it is read from the parent.
    if (UsesParentFont)
    {
      if (THandleHelper.op_Inequality(Message.WParam, 0L))
        SetFont(Message.Font);
      else
        SetFont(ParentControl.FontStorage);
      // Set again after SetFont, so the flag stays true whatever SetFont did to it.
      UsesParentFont = true;
    }
  }

  [MessageMethod(45109)]
  [MethodImpl(MethodImplOptions.NoInlining)]
  public virtual void CMSysFontChanged(ref TMessage Message)
  {
    if (UsesSystemFont)
    {
      SetFont(Borland.Vcl.Units.Forms.Screen.IconFont);
      // Set again after SetFont, as in CMParentFontChanged.
      UsesSystemFont = true;
    }
  }

  [MessageMethod(45065)]
  [MethodImpl(MethodImplOptions.NoInlining)]
  public virtual void CMParentColorChanged(ref TMessage Message)
  {
    if (ColorValid)
    {
      // A non-zero WParam takes the colour from LParam; otherwise it is read from the parent.
      // ColorValid is set again afterwards.
      if (THandleHelper.op_Inequality(Message.WParam, 0L))
        SetColor(this, (TColor)(int)Message.LParam);
      else
        SetColor(this, ParentControl.ColorStorage);
      ColorValid = true;
    }
  }

  [MessageMethod(45091)]
  [MethodImpl(MethodImplOptions.NoInlining)]
  public virtual void CMParentShowHintChanged(ref TMessage Message)
  {
    if (UsesParentShowHint && ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) != 0) == ((TComponentHelper.get_ComponentState(ParentControl) & TComponentState.csDesigning) != 0))
    {
      SetParentFont(ParentControl.ShowHintEnabled);
      UsesParentShowHint = true;
    }
  }

  [MessageMethod(45360)]
  [MethodImpl(MethodImplOptions.NoInlining)]
  public virtual void CMHintShow(ref TCMHintInfo Message)
  {
    if (ActionLink != null)
    {
      THintInfo hintInfo = Message.HintInfo;
      // Result is set to 1 when the action link's DoShowHint returns false. The hint string it may
      // have changed is written back in either case.
      if (!ActionLink.DoShowHint(ref hintInfo.HintStr))
        Message.Result = THandleHelper.op_Implicit((byte)1);
      Message.HintInfo = hintInfo;
    }
  }

  [MessageMethod(45066)]
  [MethodImpl(MethodImplOptions.NoInlining)]
  public virtual void CMHitTest(ref TWMPosition Message)
  {
    // Every point inside the control counts as a hit.
    Message.Result = THandleHelper.op_Implicit((byte)1);
  }

  [MessageMethod(45075)]
  [MethodImpl(MethodImplOptions.NoInlining)]
  public virtual void CMMouseEnter(ref TMessage Message)
  {
    // The parent is notified only when one exists. The user handler fires only when WParam is
    // zero.
    if (ParentControl != null)
      DoMouseEnter();
    if ((THandleHelper.op_Equality(Message.WParam, 0L)) && (MouseEnterHandler != null))
      MouseEnterHandler(this);
  }

  [MessageMethod(45076)]
  [MethodImpl(MethodImplOptions.NoInlining)]
  public virtual void CMMouseLeave(ref TMessage Message)
  {
    // Same rule as CMMouseEnter: the parent step needs a parent, and the handler needs WParam
    // zero.
    if (ParentControl != null)
      DoMouseLeave();
    if ((THandleHelper.op_Equality(Message.WParam, 0L)) && (MouseLeaveHandler != null))
      MouseLeaveHandler(this);
  }

  [MessageMethod(45084)]
  [MethodImpl(MethodImplOptions.NoInlining)]
  public virtual void CMDesignHitTest(ref TWMMouse Message)
  {
    Message.Result = System.IntPtr.Zero;
  }

  [MessageMethod(45116)]
  [MethodImpl(MethodImplOptions.NoInlining)]
  public virtual void CMBiDiModeChanged(ref TMessage Message)
  {
    // Repaints only under a Middle East locale and only when WParam is zero.
    if ((Borland.Vcl.Units.SysUtils.SysLocale.MiddleEast) && (THandleHelper.op_Equality(Message.WParam, 0L)))
      Invalidate();
  }

  [MessageMethod(45117)]
  [MethodImpl(MethodImplOptions.NoInlining)]
  public virtual void CMParentBiDiModeChanged(ref TMessage Message)
  {
    if (UsesParentBiDiMode)
    {
      if (ParentControl != null)
        BiDiMode = ParentControl.BiDiMode;
      // Set again after BiDiMode is assigned. A missing parent leaves BiDiMode as it is.
      UsesParentBiDiMode = true;
    }
  }

  [MessageMethod(45123)]
  [MethodImpl(MethodImplOptions.NoInlining)]
  public virtual void CMMouseWheel(ref TCMMouseWheel Message)
  {
    Message.Result = System.IntPtr.Zero;
    TShiftState shiftState = Message.ShiftState;
    TSmallPoint smallPos = Message.Pos;
    TPoint mousePos;
    mousePos.X = smallPos.X;
    mousePos.Y = smallPos.Y;
    // If DoMouseWheel does not handle the wheel, the same message is passed up to the parent. This
    // lets it bubble until some ancestor handles it or no parent is left.
    if (DoMouseWheel(shiftState, Message.WheelDelta, mousePos))
      Message.Result = THandleHelper.op_Implicit((byte)1);
    else if (Parent != null)
    {
      TMessage unwrapped = Borland.Vcl.Units.Messages.UnwrapMessage(Message);
      unwrapped.Result = Parent.Perform(Convert.ToUInt32(45123), unwrapped.WParam, unwrapped.LParam);
    }
  }

  /// <summary>
  /// A non-zero Result on entry means the menu was already handled, and nothing more is done. At
  /// design time the message goes straight to the default handler.
  /// </summary>
  [MessageMethod(123)]
  [MethodImpl(MethodImplOptions.NoInlining)]
  public virtual void WMContextMenu(ref TWMContextMenu Message)
  {
    if (!THandleHelper.op_Inequality(Message.Result, 0L))
    {
      if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) != 0)
      {
        TControl control = this;
        object message = Message;
        control.DefaultHandler(ref message);
        Message = message as TWMContextMenu;
      }
      else
      {
        TSmallPoint smallPos = Message.Pos;
        TPoint screenPos;
        screenPos.X = smallPos.X;
        screenPos.Y = smallPos.Y;
        TPoint clientPos;
        // An invalid point is passed through unconverted. Otherwise a point outside the client
        // rectangle goes to the default handler and the method returns.
        if (Borland.Vcl.Units.Types.InvalidPoint(screenPos))
          clientPos = screenPos;
        else
        {
          clientPos = ScreenToClient(screenPos);
          if (!Borland.Vcl.Units.Types.PtInRect(ClientRect, clientPos))
          {
            TControl control = this;
            object message = Message;
            control.DefaultHandler(ref message);
            Message = message as TWMContextMenu;
            return;
          }
        }
        bool handled = false;
        DoContextPopup(clientPos, ref handled);
        // Result mirrors the handled flag, so the popup menu and the default handler are reached
        // only if DoContextPopup left it false.
        Message.Result = THandleHelper.op_Implicit((sbyte)(handled ? 1 : 0));
        if (!handled)
        {
          TPopupMenu popupMenu = GetPopupMenu();
          if ((popupMenu != null) && popupMenu.AutoPopup)
          {
            SendCancelMode(this);
            popupMenu.PopupComponent = this;
            // With no usable mouse point, the menu opens at the client origin converted to screen
            // coordinates.
            if (Borland.Vcl.Units.Types.InvalidPoint(screenPos))
              screenPos = ClientToScreen(Borland.Vcl.Units.Types.Point(0, 0));
            popupMenu.Popup(screenPos.X, screenPos.Y);
            Message.Result = THandleHelper.op_Implicit((byte)1);
          }
          // The default handler runs only if neither the event nor an auto-popup menu took the
          // message.
          if (THandleHelper.op_Equality(Message.Result, 0L))
          {
            TControl control = this;
            object message = Message;
            control.DefaultHandler(ref message);
            Message = message as TWMContextMenu;
          }
        }
      }
    }
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  internal void SetConstraints([In]TSizeConstraints value)
  {
    ConstraintsStorage.Assign(value);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  internal void SetMargins([In]TMargins value)
  {
    MarginsStorage.Assign(value);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  internal TFont GetFont()
  {
    return FontStorage;


  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  TFont IControl.GetFont()
  {
    return this.GetFont();

  }

  /// <summary>
  /// Adds Handler to the event named EventName through its add accessor, found by reflection. An
  /// unknown name does nothing.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]
  internal void HookDelegate(string EventName, System.MulticastDelegate Handler)
  {
    System.Reflection.EventInfo Event = this.GetType().GetEvent(EventName);
    object[] Args = default(object[]);
    if (Event != null)
    {
      object[] oldArgs = Args;
      object[] newArgs = new object[1];
      object[] Dest = newArgs;
      if (oldArgs != null)
      {
        int High;
        if ((High = oldArgs.Length) > 1)
          High = 1;
        if (High > 0)
          System.Array.Copy(oldArgs, Dest, High);
      }
      Args = newArgs;
      Args[0] = Handler;
      Event.GetAddMethod(true).Invoke(this, Args);
    }
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  void IControl.HookDelegate(string EventName, System.MulticastDelegate Handler)
  {
    this.HookDelegate(EventName, Handler);

  }

  /// <summary>
  /// Removes Handler through the event's remove accessor. An unknown name does nothing.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]
  internal void UnhookDelegate(string EventName, System.MulticastDelegate Handler)
  {
    System.Reflection.EventInfo Event = this.GetType().GetEvent(EventName);
    object[] Args = default(object[]);
    if (Event != null)
    {
      object[] oldArgs = Args;
      object[] newArgs = new object[1];
      object[] Dest = newArgs;
      if (oldArgs != null)
      {
        int High;
        if ((High = oldArgs.Length) > 1)
          High = 1;
        if (High > 0)
          System.Array.Copy(oldArgs, Dest, High);
      }
      Args = newArgs;
      Args[0] = Handler;
      Event.GetRemoveMethod(true).Invoke(this, Args);
    }
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  void IControl.UnhookDelegate(string EventName, System.MulticastDelegate Handler)
  {
    this.UnhookDelegate(EventName, Handler);

  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  internal void RestoreWndProc()
  {
    set_WindowProc(new TWndMethod(WndProc));

  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  void IControl.RestoreWndProc()
  {
    this.RestoreWndProc();
  }


  [Browsable(false)]
  public TWinControl Parent
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    [System.Security.Permissions.UIPermission(System.Security.Permissions.SecurityAction.LinkDemand, Window = System.Security.Permissions.UIPermissionWindow.AllWindows)]
    get { return ParentControl; }
  // Assigning Parent always goes through SetParent.
  [MethodImpl(MethodImplOptions.NoInlining)]
    set { SetParent(value); }
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  [return: TCaption]
  public string GetText()
  {
    return GetTextPiece(GetTextLen());
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  [return: TCaption]
  public virtual string GetTextPiece(int Size)
  {
    return Borland.Delphi.Units.System.CopyStringPart(TextValue, 1, Size);


  }

  /// <summary>
  /// A null text counts as length 0.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]
  public virtual int GetTextLen()
  {
    int RESULT;
    string text = TextValue;
    RESULT = text?.Length ?? 0; return RESULT;


  }

  /// <summary>
  /// Notifies only when the text actually differs, so assigning an equal string sends no message.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]
  public virtual void SetText([In][TCaption]string Value)
  {
    if (Borland.Delphi.Units.System.CompareStrings(GetText(), Value) != 0)
    {
      TextValue = Value;
      Perform(Convert.ToUInt32(45074), System.IntPtr.Zero, System.IntPtr.Zero);
    }
  }

  /// <summary>
  /// With CheckDefaults false, every property is copied from the action. With it true, only
  /// properties still at their defaults are overwritten: empty caption or caption equal to Name,
  /// Enabled true, empty hint, Visible true, no OnClick.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal virtual void ActionChange(object Sender, bool CheckDefaults)
  {
    bool Checked = true;
    if (Sender is TCustomAction)
    {
      TCustomAction TempAction = Sender as TCustomAction;
      if ((!CheckDefaults) || (Borland.Delphi.Units.System.CompareStrings(Caption, "") == 0) || (Borland.Delphi.Units.System.CompareStrings(Caption, Name) == 0))
        Caption = TempAction.Caption;
      if ((!CheckDefaults) || (Enabled == Checked))
        Enabled = TempAction.Enabled;
      if ((!CheckDefaults) || (Borland.Delphi.Units.System.CompareStrings(Hint, "") == 0))
        Hint = TempAction.Hint;
      if ((!CheckDefaults) || (Visible == Checked))
        Visible = TempAction.Visible;
      if ((!CheckDefaults) || (get_OnClick() == null))
        set_OnClick(TempAction.get_OnExecute());
    }
  }

  /// <summary>
  /// Re-applies the current bounds so SetBounds runs again. Skipped while loading.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal virtual void AdjustSize()
  {
    if ((TComponentHelper.get_ComponentState(this) & TComponentState.csLoading) == 0)
      SetBounds(Left, Top, Width, Height);
  }

  /// <summary>
  /// Copies the same five properties the other way, into an action. Any other target falls back to
  /// the persistent helper.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal virtual void AssignTo(System.MarshalByRefObject Dest)
  {
    if (Dest is TCustomAction)
    {
      TCustomAction action = Dest as TCustomAction;
      action.Enabled = Enabled;
      action.Hint = Hint;
      action.Caption = Caption;
      action.Visible = Visible;
      action.set_OnExecute(get_OnClick());
    }
    else
      TPersistentHelper.AssignTo(this, Dest);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  void IPersistentComponent.AssignTo(System.MarshalByRefObject Dest)
  {
    this.AssignTo(Dest);

  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal virtual void BeginAutoDrag()
  {
    BeginDrag(Borland.Vcl.Units.Controls.Mouse.DragImmediate, Borland.Vcl.Units.Controls.Mouse.DragThreshold);


  }

  /// <summary>
  /// The handler may change NewWidth and NewHeight in place, or veto the resize by clearing the
  /// result. With no handler the resize is always allowed.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal virtual bool CanResize(ref int NewWidth, ref int NewHeight)
  {
    bool RESULT = true;
    if (CanResizeHandler != null)
      CanResizeHandler(this, ref NewWidth, ref NewHeight, ref RESULT);
    return RESULT;


  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal virtual bool CanAutoSize(ref int NewWidth, ref int NewHeight)
  {
    return true;


  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal void Changed()
  {
    Perform(Convert.ToUInt32(45111), System.IntPtr.Zero, THandleHelper.op_Implicit(this.GetHashCode()));
  }

  #endregion
}
}
