#pragma warning disable 1591

namespace Borland.Vcl {
using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using System.Security.Permissions;
using DragObjectModels;

public partial class TControl : System.ComponentModel.Component, IDisposable, IControl, IPersistentComponent, IVclComponent
{
  /// <summary>
  /// The change check means setting the same value twice sends no notice.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal virtual void SetParentBiDiMode(bool Value)
  {
    if (UsesParentBiDiMode != Value)
    {
      UsesParentBiDiMode = Value;
      // The notice is held back while the control is read from a stream and while it has no
      // parent, so loading sets only the flag.
      if (ParentControl != null && (TComponentHelper.get_ComponentState(this) & TComponentState.csReading) == 0)
      {
         // The message number is sent as is through Perform, with zero for both parameters.
         Perform(45117u, IntPtr.Zero, IntPtr.Zero);
      }
    }
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal virtual void SetBiDiMode(TBiDiMode Value)
  {
    // An unchanged mode is a no-op, so no notice is sent.
    if (BiDiModeValue != Value)
    {
      BiDiModeValue =  Value;
      // Setting a mode explicitly stops the control following its parent's mode, even if the value
      // happens to match the parent's.
      UsesParentBiDiMode =  false;
      // Unlike SetParentBiDiMode, this notice is sent even with no parent and even while reading.
      Perform(45116u, IntPtr.Zero, IntPtr.Zero);
    }
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  [UIPermission(SecurityAction.LinkDemand, Window=UIPermissionWindow.AllWindows)]
  protected internal virtual void SetZOrder(bool TopMost)
  {
    // With no parent there is no sibling list to reorder, so the call does nothing.
    if (ParentControl != null)
    {
      if (TopMost)
      {
        // The last slot in the parent's graphicControls is taken as the top. With three siblings the
        // control moves to index 2.
        SetControlIndex(ParentControl.graphicControls.Count - 1);
      }
      else
      {
        // Index 0 is the bottom of the order.
        SetControlIndex(0);
      }
    }
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal void UpdateExplicitBounds()
  {
    // Explicit bounds keep only sizes set outside alignment and outside loading. If this check
    // were dropped, bounds forced by aligning would overwrite them.
    if ((ControlState & TControlState.csAligning) == 0 && (TComponentHelper.get_ComponentState(this) & TComponentState.csReading) == 0)
    {
      FExplicitLeft = boundsLeft;
      FExplicitTop = boundsTop;
      FExplicitWidth = boundsWidth;
      FExplicitHeight = boundsHeight;
    }
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal void UpdateBoundsRect([In] TRect R)
  {
    // All four fields are assigned before the two calls below, because UpdateExplicitBounds copies
    // these fields.
    boundsLeft = R.Left;
    boundsTop = R.Top;
    // The size comes from the edges. R = (10, 20, 110, 70) gives width 100 and height 50. An
    // inverted rect gives a negative size, because nothing clamps it.
    boundsWidth = R.Right - R.Left;
    boundsHeight = R.Bottom - R.Top;
    UpdateAnchorRules();
    UpdateExplicitBounds();
  }

  /// <summary>
  /// This is empty in the base class and exists only as an override point.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal virtual void VisibleChanging()
  {
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal virtual void DoMouseEnter()
  {
    // This needs a parent, because a null ParentControl throws. It passes 1 and this control's
    // index among the parent's controls. IndexOf gives -1 if the control is not in graphicControls.
    ParentControl.Perform(45075u, (IntPtr)1, (IntPtr)ParentControl.graphicControls.IndexOf(this));
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal virtual void DoMouseLeave()
  {
    // This has the same precondition and parameters as DoMouseEnter, with a different message
    // number.
    ParentControl.Perform(45076u, (IntPtr)1, (IntPtr)ParentControl.graphicControls.IndexOf(this));
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal virtual void FloatControl(TDragDockObject DockSource)
  {
    TWinControl DockTarget  = default(TWinControl);
    // The holder is passed by ref so that AdjustParentBoundsForDock can act on the same drag
    // object.
    var dockHolder = new DragObjectHolder{DragObject = DockSource};
    // A control that is already floating and has a parent only has its parent's bounds adjusted.
    // No dock target is searched for.
    if (Floating && (Parent != null))
    {
      AdjustParentBoundsForDock(ref dockHolder, this);
    }
    else
    {
      DockTarget = CreateFloatingDockSite(dockHolder.DragObject.DockRect);
      // When no target is found at DockRect, the drag object's target and handle are left as they
      // were.
      if (DockTarget != null)
      {
        dockHolder.DragObject.DragTarget = DockTarget;
        // The handle is taken from the same target that was just stored, so the two stay paired.
        dockHolder.DragObject.DragHandle = DockTarget.Handle;
      }
    }
  }

  /// <summary>
  /// The control borrows its parent's device context instead of owning one. The origin is shifted
  /// to Left, Top and the context is clipped to the control's size. With Left 30, Top 40, Width 100
  /// and Height 20, drawing at (0, 0) lands at the parent's (30, 40). Output is then clipped to the
  /// parent's (30, 40)–(130, 60).
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]
  [return: THandle]
  protected internal virtual IntPtr GetDeviceContext(ref THwndWrapper WindowHandle)
  {
    IntPtr GetDeviceContext  = default(IntPtr);
    if (Parent == null)
    {
      // A control with no parent has no context to borrow, so the call throws, naming the control.
      throw EInvalidOperation.CreateFmt(EInvalidOperation.EInvalidOperationMetaclass.Instance, Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.Consts), Strings.ResourceStrings.ResolveString(24794)), new object[] { Name });
    }
    
    // The call recurses up the parent chain until it reaches a parent that supplies a context.
    GetDeviceContext = Parent.GetDeviceContext(ref WindowHandle);
    Interop.NativeMethods.SetViewportOrgEx(GetDeviceContext,  Left,  Top,  IntPtr.Zero);
    // The clip rect is in logical units and is converted using the origin that is current at call
    // time. It must therefore follow SetViewportOrgEx. In the other order it would clip to the
    // parent's top-left corner.
    Interop.NativeMethods.IntersectClipRect(GetDeviceContext,  0,  0,  Width,  Height);
    return GetDeviceContext;
  }

  /// <summary>
  /// This is a plain field read and write, with no notice on change.
  /// </summary>
  protected internal TControlActionLink ActionLink
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    get
    {
      TControlActionLink ActionLink  = default(TControlActionLink);
      ActionLink = actionLinkObject;
      return ActionLink;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    set
    {
      actionLinkObject = value;
    }
  }

  protected internal bool AutoSize
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    get
    {
      bool AutoSize  = default(bool);
      AutoSize = dragFlag;
      return AutoSize;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    set
    {
      SetAutoSize(value);
    }
  }

  /// <summary>
  /// Caption and Text both go through GetText and SetText, so they read and write the same value.
  /// </summary>
  [TCaption]
  protected internal string Caption
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    [return: TCaption]
    get
    {
      string Caption  = default(string);
      Caption = GetText();
      return Caption;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    [param: TCaption]
    [param: In]
    set
    {
      SetText(value);
    }
  }

  /// <summary>
  /// The answer comes entirely from ShouldStoreCaption.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal bool stored_Caption()
  {
    bool stored_Caption  = default(bool);
    stored_Caption = ShouldStoreCaption();
    return stored_Caption;
  }

  protected internal bool DesktopFont
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    get
    {
      bool DesktopFont  = default(bool);
      DesktopFont = UsesSystemFont;
      return DesktopFont;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    set
    {
      SetEnabled2(value);
    }
  }

  protected internal TDragKind DragKind
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    get
    {
      TDragKind DragKind  = default(TDragKind);
      DragKind = dragKind;
      return DragKind;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    set
    {
      dragKind = value;
    }
  }

  protected internal TCursor DragCursor
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    get
    {
      TCursor DragCursor  = default(TCursor);
      DragCursor = dragCursorValue;
      return DragCursor;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    set
    {
      dragCursorValue = value;
    }
  }

  protected internal TDragMode DragMode
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    get
    {
      TDragMode DragMode  = default(TDragMode);
      DragMode = GetDragMode();
      return DragMode;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    set
    {
      SetDragMode(value);
    }
  }

  protected internal bool IsControl
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    get
    {
      bool IsControl  = default(bool);
      IsControl = ExplicitlyAnchored;
      return IsControl;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    set
    {
      ExplicitlyAnchored = value;
    }
  }

  protected internal bool MouseCapture
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    get
    {
      bool MouseCapture  = default(bool);
      MouseCapture = GetMouseCapture();
      return MouseCapture;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    set
    {
      SetMouseCapture(value);
    }
  }

  /// <summary>
  /// The setter goes through SetParentBiDiMode, so a change from here sends the same notice under
  /// the same conditions.
  /// </summary>
  protected internal bool ParentBiDiMode
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    get
    {
      bool ParentBiDiMode  = default(bool);
      ParentBiDiMode = UsesParentBiDiMode;
      return ParentBiDiMode;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    set
    {
      SetParentBiDiMode(value);
    }
  }

  protected internal bool ParentColor
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    get
    {
      bool ParentColor  = default(bool);
      ParentColor = ColorValid;
      return ParentColor;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    set
    {
      SetParentColor(value);
    }
  }

  protected internal bool ParentFont
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    get
    {
      bool ParentFont  = default(bool);
      ParentFont = UsesParentFont;
      return ParentFont;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    set
    {
      SetDoubleBuffered(value);
    }
  }

  protected internal bool ParentShowHint
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    get
    {
      bool ParentShowHint  = default(bool);
      ParentShowHint = UsesParentShowHint;
      return ParentShowHint;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    set
    {
      SetShowHint(value);
    }
  }

  protected internal TPopupMenu PopupMenu
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    get
    {
      TPopupMenu PopupMenu  = default(TPopupMenu);
      PopupMenu = popupMenuObject;
      return PopupMenu;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    set
    {
      SetPopupMenu(value);
    }
  }

  /// <summary>
  /// This is a plain field read and write, with no other effect.
  /// </summary>
  protected internal TScalingFlags ScalingFlags
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    get
    {
      TScalingFlags ScalingFlags  = default(TScalingFlags);
      ScalingFlags = ScalingState;
      return ScalingFlags;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    set
    {
      ScalingState = value;
    }
  }

  [TCaption]
  protected internal string Text
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    [return: TCaption]
    get
    {
      string Text  = default(string);
      Text = GetText();
      return Text;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    [param: TCaption]
    [param: In]
    set
    {
      SetText(value);
    }
  }

  protected internal int WheelAccumulator
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    get
    {
      int WheelAccumulator  = default(int);
      WheelAccumulator = undockLeft;
      return WheelAccumulator;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    set
    {
      undockLeft = value;
    }
  }

  /// <summary>
  /// This reads and writes TextValue directly, bypassing GetText and SetText.
  /// </summary>
  protected internal string WindowText
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    get
    {
      string WindowText  = default(string);
      WindowText = TextValue;
      return WindowText;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    set
    {
      TextValue = value;
    }
  }

  /// <summary>
  /// Synchronized on an instance method locks on the control itself for the duration of the read.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
  protected internal TCanResizeEvent get_OnCanResize()
  {
    return CanResizeHandler;
  }

  [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
  protected internal void set_OnCanResize(TCanResizeEvent Value)
  {
    CanResizeHandler = Value;
  }

  /// <summary>
  /// Each event stores one handler. Adding a handler replaces any earlier one instead of combining
  /// with it.
  /// </summary>
  [Browsable(false)]
  protected internal event TCanResizeEvent OnCanResize
  {
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    add
    {
      // This goes through the synchronized setter, so adding holds the same lock as
      // set_OnCanResize.
      set_OnCanResize(value);
    }
    remove
    {
    }
  }

  /// <summary>
  /// This accessor pair and those that follow share the same pattern: a synchronized read or write
  /// of one handler field.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
  protected internal TNotifyEvent get_OnClick()
  {
    return dblClickHandler;
  }

  [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
  protected internal void set_OnClick(TNotifyEvent Value)
  {
    dblClickHandler = Value;
  }

  /// <summary>
  /// The answer comes entirely from ShouldStoreOnExecute.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
  protected internal bool stored_OnClick()
  {
    bool stored_OnClick  = default(bool);
    stored_OnClick = ShouldStoreOnExecute();
    return stored_OnClick;
  }

  [Browsable(false)]
  protected internal event TNotifyEvent OnClick
  {
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    add
    {
      set_OnClick(value);
    }
    remove
    {
    }
  }

  [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
  protected internal TConstrainedResizeEvent get_OnConstrainedResize()
  {
    return constrainedResizeHandler;
  }

  [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
  protected internal void set_OnConstrainedResize(TConstrainedResizeEvent Value)
  {
    constrainedResizeHandler = Value;
  }

  [Browsable(false)]
  protected internal event TConstrainedResizeEvent OnConstrainedResize
  {
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    add
    {
      set_OnConstrainedResize(value);
    }
    remove
    {
    }
  }

  [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
  protected internal TContextPopupEvent get_OnContextPopup()
  {
    return contextPopupHandler;
  }

  [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
  protected internal void set_OnContextPopup(TContextPopupEvent Value)
  {
    contextPopupHandler = Value;
  }

  [Browsable(false)]
  protected internal event TContextPopupEvent OnContextPopup
  {
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    add
    {
      set_OnContextPopup(value);
    }
    remove
    {
    }
  }

  [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
  protected internal TNotifyEvent get_OnDblClick()
  {
    return enterHandler;
  }

  [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
  protected internal void set_OnDblClick(TNotifyEvent Value)
  {
    enterHandler = Value;
  }

  [Browsable(false)]
  protected internal event TNotifyEvent OnDblClick
  {
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    add
    {
      set_OnDblClick(value);
    }
    remove
    {
    }
  }

  [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
  protected internal TDragDropEvent get_OnDragDrop()
  {
    return dragDropHandler;
  }

  [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
  protected internal void set_OnDragDrop(TDragDropEvent Value)
  {
    dragDropHandler = Value;
  }

  [Browsable(false)]
  protected internal event TDragDropEvent OnDragDrop
  {
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    add
    {
      set_OnDragDrop(value);
    }
    remove
    {
    }
  }

  [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
  protected internal TDragOverEvent get_OnDragOver()
  {
    return dragOverHandler;
  }

  [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
  protected internal void set_OnDragOver(TDragOverEvent Value)
  {
    dragOverHandler = Value;
  }

  [Browsable(false)]
  protected internal event TDragOverEvent OnDragOver
  {
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    add
    {
      set_OnDragOver(value);
    }
    remove
    {
    }
  }

  [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
  protected internal TEndDragEvent get_OnEndDock()
  {
    return endDragHandler;
  }

  [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
  protected internal void set_OnEndDock(TEndDragEvent Value)
  {
    endDragHandler = Value;
  }

  [Browsable(false)]
  protected internal event TEndDragEvent OnEndDock
  {
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    add
    {
      set_OnEndDock(value);
    }
    remove
    {
    }
  }

  [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
  protected internal TEndDragEvent get_OnEndDrag()
  {
    return endDockHandler;
  }

  [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
  protected internal void set_OnEndDrag(TEndDragEvent Value)
  {
    endDockHandler = Value;
  }

  [Browsable(false)]
  protected internal event TEndDragEvent OnEndDrag
  {
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    add
    {
      set_OnEndDrag(value);
    }
    remove
    {
    }
  }

  [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
  protected internal TMouseActivateEvent get_OnMouseActivate()
  {
    return mouseActivateHandler;
  }

  [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
  protected internal void set_OnMouseActivate(TMouseActivateEvent Value)
  {
    mouseActivateHandler = Value;
  }

  [Browsable(false)]
  protected internal event TMouseActivateEvent OnMouseActivate
  {
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    add
    {
      set_OnMouseActivate(value);
    }
    remove
    {
    }
  }

  [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
  protected internal TMouseEvent get_OnMouseDown()
  {
    return mouseDownHandler;
  }

  [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
  protected internal void set_OnMouseDown(TMouseEvent Value)
  {
    mouseDownHandler = Value;
  }

  [Browsable(false)]
  protected internal event TMouseEvent OnMouseDown
  {
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    add
    {
      set_OnMouseDown(value);
    }
    remove
    {
    }
  }

  [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
  protected internal TNotifyEvent get_OnMouseEnter()
  {
    return MouseEnterHandler;
  }

  [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
  protected internal void set_OnMouseEnter(TNotifyEvent Value)
  {
    MouseEnterHandler = Value;
  }

  [Browsable(false)]
  protected internal event TNotifyEvent OnMouseEnter
  {
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    add
    {
      set_OnMouseEnter(value);
    }
    remove
    {
    }
  }

  [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
  protected internal TNotifyEvent get_OnMouseLeave()
  {
    return MouseLeaveHandler;
  }

  [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
  protected internal void set_OnMouseLeave(TNotifyEvent Value)
  {
    MouseLeaveHandler = Value;
  }

  [Browsable(false)]
  protected internal event TNotifyEvent OnMouseLeave
  {
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    add
    {
      set_OnMouseLeave(value);
    }
    remove
    {
    }
  }

  [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
  protected internal TMouseMoveEvent get_OnMouseMove()
  {
    return mouseMoveHandler;
  }

  [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
  protected internal void set_OnMouseMove(TMouseMoveEvent Value)
  {
    mouseMoveHandler = Value;
  }

  [Browsable(false)]
  protected internal event TMouseMoveEvent OnMouseMove
  {
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    add
    {
      set_OnMouseMove(value);
    }
    remove
    {
    }
  }

  [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
  protected internal TMouseEvent get_OnMouseUp()
  {
    return mouseUpHandler;
  }

  [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
  protected internal void set_OnMouseUp(TMouseEvent Value)
  {
    mouseUpHandler = Value;
  }

  [Browsable(false)]
  protected internal event TMouseEvent OnMouseUp
  {
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    add
    {
      set_OnMouseUp(value);
    }
    remove
    {
    }
  }

  [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
  protected internal TMouseWheelEvent get_OnMouseWheel()
  {
    return mouseWheelHandler;
  }

  [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
  protected internal void set_OnMouseWheel(TMouseWheelEvent Value)
  {
    mouseWheelHandler = Value;
  }

  [Browsable(false)]
  protected internal event TMouseWheelEvent OnMouseWheel
  {
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    add
    {
      set_OnMouseWheel(value);
    }
    remove
    {
    }
  }

  [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
  protected internal TMouseWheelUpDownEvent get_OnMouseWheelDown()
  {
    return mouseWheelUpHandler;
  }

  [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
  protected internal void set_OnMouseWheelDown(TMouseWheelUpDownEvent Value)
  {
    mouseWheelUpHandler = Value;
  }

  [Browsable(false)]
  protected internal event TMouseWheelUpDownEvent OnMouseWheelDown
  {
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    add
    {
      set_OnMouseWheelDown(value);
    }
    remove
    {
    }
  }

  [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
  protected internal TMouseWheelUpDownEvent get_OnMouseWheelUp()
  {
    return mouseWheelDownHandler;
  }

  [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
  protected internal void set_OnMouseWheelUp(TMouseWheelUpDownEvent Value)
  {
    mouseWheelDownHandler = Value;
  }
}
}
