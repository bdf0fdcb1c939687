using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using Interop;
using Strings;
using App.Filing;
#pragma warning disable 109
#region TControl
namespace Borland.Vcl {
  public partial class TControl : global::System.ComponentModel.Component, global::System.IDisposable, global::Borland.Vcl.IControl, global::Borland.Vcl.IPersistentComponent, global::Borland.Vcl.IVclComponent {
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal virtual void ChangeScale(int M, int D) {
      if (M != D) {
        TScalingFlags SFlags;
        // While loading, only the flags in ScalingFlags are applied; at any other time all five
        // parts are scaled.
        if ((TComponentHelper.get_ComponentState(this) & (TComponentState.csLoading)) != 0) {
          SFlags = ScalingFlags;
        }
        else {
          SFlags = (((TScalingFlags.sfLeft | TScalingFlags.sfTop) | TScalingFlags.sfWidth) | TScalingFlags.sfHeight) | TScalingFlags.sfFont;
        }
        int L;
        if ((SFlags & TScalingFlags.sfLeft) != 0) {
          L = NativeMethods.MulDiv(boundsLeft, M, D);
        }
        else {
          L = boundsLeft;
        }
        int T;
        if ((SFlags & TScalingFlags.sfTop) != 0) {
          T = NativeMethods.MulDiv(boundsTop, M, D);
        }
        else {
          T = boundsTop;
        }
        int W;
        if ((SFlags & TScalingFlags.sfWidth) != 0 && (ControlStyle & (TControlStyle.csFixedWidth)) == 0) {
          if ((SFlags & TScalingFlags.sfLeft) != 0) {
            // Width is the scaled right edge minus the scaled left edge, not the scaled width, so
            // a control keeps touching a neighbour that starts where it ends. Example with M=3,
            // D=2, Left=1, Width=1: L=MulDiv(1,3,2)=2, right edge MulDiv(2,3,2)=3, so W=1. Scaling
            // the width alone would give 2 and a right edge of 4, past a neighbour at Left=2,
            // which scales to 3.
            W = NativeMethods.MulDiv(boundsLeft + boundsWidth, M, D) - L;
          }
          else {
            W = NativeMethods.MulDiv(boundsWidth, M, D);
          }
        }
        else {
          W = boundsWidth;
        }
        int H;
        if ((SFlags & TScalingFlags.sfHeight) != 0 && (ControlStyle & (TControlStyle.csFixedHeight)) == 0) {
          if ((SFlags & TScalingFlags.sfTop) != 0) {
            // Same rule as for the width: the bottom edge is scaled and the scaled top is
            // subtracted, so stacked controls stay flush after rounding.
            H = NativeMethods.MulDiv(boundsTop + boundsHeight, M, D) - T;
          }
          else {
            H = NativeMethods.MulDiv(boundsHeight, M, D);
          }
        }
        else {
          H = boundsHeight;
        }
        // Constraints are scaled before SetBounds so the new bounds are checked against limits in
        // the same scale.
        ScaleConstraints(M, D);
        SetBounds(L, T, W, H);
        if ((5 & (byte)Borland.Delphi.Units.System.ShiftSetBits((byte)SFlags, 1, 0, 1, 0)) != 0) {
          // The stored parent size is rescaled with the same M/D, so it stays in the same scale as
          // the bounds just set.
          FOriginalParentSize.X = NativeMethods.MulDiv(FOriginalParentSize.X, M, D);
        }
        if ((10 & (byte)Borland.Delphi.Units.System.ShiftSetBits((byte)SFlags, 1, 0, 1, 0)) != 0) {
          FOriginalParentSize.Y = NativeMethods.MulDiv(FOriginalParentSize.Y, M, D);
        }
        if (!(ParentFont) && (SFlags & TScalingFlags.sfFont) != 0) {
          // A control that takes its parent's font never scales its own font here.
          Font.Size = NativeMethods.MulDiv(Font.Size, M, D);
        }
      }
      // Cleared even when M equals D and nothing was scaled.
      ScalingState = default(TScalingFlags);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal virtual void Click() {
      // A handler that differs from the action's OnExecute takes precedence over the action link.
      if (dblClickHandler != null && Action != null && !(Borland.Vcl.Units.Classes.DelegatesEqual(dblClickHandler, Action.get_OnExecute()))) {
        dblClickHandler(this);
      }
      else if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) == 0 && ActionLink != null) {
        ActionLink.Execute(this);
      }
      else if (dblClickHandler != null) {
        dblClickHandler(this);
      }
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal virtual void ConstrainedResize(ref int MinWidth, ref int MinHeight, ref int MaxWidth, ref int MaxHeight) {
      if (constrainedResizeHandler != null) {
        constrainedResizeHandler(this, ref MinWidth, ref MinHeight, ref MaxWidth, ref MaxHeight);
      }
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal TPoint CalcCursorPos() {
      Borland.Vcl.TPoint Result;
      var Pos = new TPoint();
      NativeMethods.GetCursorPos(out Pos);
      // The screen cursor position is converted to this control's client coordinates.
      Result = ScreenToClient(Pos);
      return Result;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal virtual void DblClick() {
      if (enterHandler != null) {
        enterHandler(this);
      }
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal virtual void DefaultDockImage(Borland.Vcl.TDragDockObject DragDockObject, bool Erase) {
      int FrameWidth;
      TRect R;
      IntPtr DC, Original;
      FrameWidth = DragDockObject.FrameWidth;
      if (Erase) {
        R = DragDockObject.EraseRect;
      }
      else {
        R = DragDockObject.CurrentDockRect;
      }
      DC = NativeMethods.GetDesktopWindow();
      Original = NativeMethods.GetDCEx(DC, IntPtr.Zero, 1026U);
      try {
        IntPtr OriginalBrush = NativeMethods.SelectObject(Original, DragDockObject.Brush.Handle);
        // The four strips never overlap: each corner square belongs to exactly one strip. With
        // R=(0,0,100,50) and FrameWidth 4: the top strip covers x 4..100, the right strip y 4..50,
        // the bottom strip x 0..96 and the left strip y 0..46.
        NativeMethods.PatBlt(Original, R.Left + FrameWidth, R.Top, R.Right - R.Left - FrameWidth, FrameWidth, 5898313U);
        NativeMethods.PatBlt(Original, R.Right - FrameWidth, R.Top + FrameWidth, FrameWidth, R.Bottom - R.Top - FrameWidth, 5898313U);
        NativeMethods.PatBlt(Original, R.Left, R.Bottom - FrameWidth, R.Right - R.Left - FrameWidth, FrameWidth, 5898313U);
        NativeMethods.PatBlt(Original, R.Left, R.Top, FrameWidth, R.Bottom - R.Top - FrameWidth, 5898313U);
        NativeMethods.SelectObject(Original, OriginalBrush);
      }
      finally {
        // The desktop DC is released even if drawing throws.
        NativeMethods.ReleaseDC(DC, Original);
      }

    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal virtual void DefineProperties(TFiler Filer) {
      FilerHolder ARg = new FilerHolder();
      ARg.Filer = Filer;
      // The last argument of each DefineProperty decides whether the value is written. ARg is
      // passed by ref so the helpers see this same filer.
      ARg.Filer.DefineProperty(ResourceStrings.ResolveString(24424), ReadAutoSize, WriteExplicitlyAnchored, IsAncestorControlMismatch(this, ref ARg));
      // An explicit bound is written only when the component is not being read and
      // NeedsExplicitBound asks for that edge.
      ARg.Filer.DefineProperty(ResourceStrings.ResolveString(24446), ReadExplicitLeft, WriteExplicitLeft, (((TComponentHelper.get_ComponentState(this) & TComponentState.csReading)) != 0) == false && NeedsExplicitBound(this, ref ARg, TControl.ExplicitBoundsEdge.Left));
      ARg.Filer.DefineProperty(ResourceStrings.ResolveString(24474), ReadExplicitTop, WriteExplicitTop, (((TComponentHelper.get_ComponentState(this) & TComponentState.csReading)) != 0) == false && NeedsExplicitBound(this, ref ARg, TControl.ExplicitBoundsEdge.Top));
      ARg.Filer.DefineProperty(ResourceStrings.ResolveString(24500), ReadExplicitWidth, WriteExplicitWidth, (((TComponentHelper.get_ComponentState(this) & TComponentState.csReading)) != 0) == false && NeedsExplicitBound(this, ref ARg, TControl.ExplicitBoundsEdge.Width));
      ARg.Filer.DefineProperty(ResourceStrings.ResolveString(24530), ReadExplicitHeight, WriteExplicitHeight, (((TComponentHelper.get_ComponentState(this) & TComponentState.csReading)) != 0) == false && NeedsExplicitBound(this, ref ARg, TControl.ExplicitBoundsEdge.Height));
    }
    void IPersistentComponent.DefineProperties(TFiler Filer) {
      this.DefineProperties(Filer);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal virtual void DockTrackNoTarget(Borland.Vcl.TDragDockObject Source, int X, int Y) {
      PositionDockRect(Source);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal virtual void DoContextPopup(Borland.Vcl.TPoint MousePos, ref bool Handled) {
      if (contextPopupHandler != null) {
        contextPopupHandler(this, MousePos, ref Handled);
      }
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal virtual void DoEndDock(object Target, int X, int Y) {
      if (endDragHandler != null) {
        endDragHandler(this, Target, X, Y);
      }
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal virtual void DoDock(TWinControl NewDockSite, ref Borland.Vcl.TRect ARect) {
      if (((this as TWinControl) == null)) {
        RepositionWindow(Visible, false);
      }
      // Moving to a different site goes through UpdateBoundsRect; on the same parent the bounds
      // are set directly.
      if (!(object.Equals(Parent, NewDockSite))) {
        UpdateBoundsRect(ARect);
      }
      else {
        BoundsRect = ARect;
      }
      // The parent is cleared only after the bounds are updated; a null site and NullDockSite both
      // leave the control without a parent.
      if ((NewDockSite == null) || (object.Equals(NewDockSite, Units.Controls.NullDockSite))) {
        Parent = null;
      }
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal virtual void DoStartDock(ref global::Borland.Vcl.TDragObject DragObject) {
      if (startDockHandler != null) {
        // If DragObject is not a TDragDockObject, the handler gets null, and DragObject is
        // replaced with whatever the handler leaves.
        TDragDockObject TDragDockObject_DragObject = DragObject as TDragDockObject;
        startDockHandler(this, ref TDragDockObject_DragObject);
        DragObject = TDragDockObject_DragObject;
      }
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal virtual bool DoMouseWheel(global::Borland.Vcl.TShiftState Shift, int WheelDelta, global::Borland.Vcl.TPoint MousePos) {
      bool Result;
      bool Negative;
      Result = false;
      if (mouseWheelHandler != null) {
        mouseWheelHandler(this, Shift, WheelDelta, MousePos, ref Result);
      }
      // The wheel handler gets the first chance; the stepped up/down calls run only if it left
      // Result false.
      if (!(Result)) {
        undockLeft += WheelDelta;
        // undockLeft carries the wheel delta left over between calls. Each full 120 units fires
        // one up or down step, and the remainder keeps its sign. Example: a delta of -300 gives
        // two down steps and leaves -60 for the next call.
        while (Math.Abs(undockLeft) >= 120) {
          Negative = undockLeft < 0;
          undockLeft = (Math.Abs(undockLeft) - 120);
          if (Negative) {
            if (undockLeft != 0) {
              undockLeft = -undockLeft;
            }
            Result = DoMouseWheelDown(Shift, MousePos);
          }
          else {
            Result = DoMouseWheelUp(Shift, MousePos);
          }
        }
      }
      // When several steps fire, only the last step's result is returned.
      return Result;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal virtual bool DoMouseWheelDown(Borland.Vcl.TShiftState Shift, Borland.Vcl.TPoint MousePos) {
      bool Result;
      Result = false;
      if (mouseWheelUpHandler != null) {
        mouseWheelUpHandler(this, Shift, MousePos, ref Result);
      }
      return Result;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal virtual bool DoMouseWheelUp(Borland.Vcl.TShiftState Shift, Borland.Vcl.TPoint MousePos) {
      bool Result;
      Result = false;
      if (mouseWheelDownHandler != null) {
        mouseWheelDownHandler(this, Shift, MousePos, ref Result);
      }
      return Result;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal virtual void DragCanceled() {
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal virtual void DragOver(object Source, int X, int Y, Borland.Vcl.TDragState State, ref bool Accept) {
      // With no handler the drop is refused. With a handler it starts as accepted and the handler
      // may refuse it.
      Accept = false;
      if (dragOverHandler != null) {
        Accept = true;
        dragOverHandler(this, Source, X, Y, State, ref Accept);
      }
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal virtual void DoEndDrag(object Target, int X, int Y) {
      if (endDockHandler != null) {
        endDockHandler(this, Target, X, Y);
      }
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal virtual void DoStartDrag(ref global::Borland.Vcl.TDragObject DragObject) {
      if (startDragHandler != null) {
        startDragHandler(this, ref DragObject);
      }
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal virtual void DrawDragDockImage(Borland.Vcl.TDragDockObject DragDockObject) {
      DefaultDockImage(DragDockObject, false);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal virtual void EraseDragDockImage(Borland.Vcl.TDragDockObject DragDockObject) {
      DefaultDockImage(DragDockObject, true);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal virtual Borland.Vcl.TBasicAction GetAction() {
      Borland.Vcl.TBasicAction Result;
      if (ActionLink != null) {
        Result = ActionLink.Action;
      }
      else {
        Result = null;
      }
      return Result;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    [return: Borland.Delphi.TAliasType(typeof(TControlActionLink.ActionLinkClass))]
    protected internal virtual TControlActionLink.ActionLinkClass GetActionLinkClass() {
      return TControlActionLink.ActionLinkClass.Instance;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal virtual Borland.Vcl.TPoint GetClientOrigin() {
      Borland.Vcl.TPoint Result;
      if (Parent == null) {
        // A control without a parent has no screen origin. Otherwise the origin is the parent's
        // client origin plus this control's left and top.
        throw EInvalidOperation.CreateFmt(EInvalidOperation.EInvalidOperationMetaclass.Instance, Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.Consts), ResourceStrings.ResolveString(24562)), new object[] { Name });
      }
      Result = Parent.ClientOrigin;
      Result.X += boundsLeft;
      Result.Y += boundsTop;
      return Result;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal virtual Borland.Vcl.TRect GetClientRect() {
      Borland.Vcl.TRect Result;
      Result.Left = 0;
      Result.Top = 0;
      // The client rect always starts at 0,0 and has the control's own size.
      Result.Right = Width;
      Result.Bottom = Height;
      return Result;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    [return: THandle]
    protected internal virtual IntPtr GetDeviceContext([THandle] ref IntPtr WindowHandle) {
      IntPtr Result;
      if (Parent == null) {
        throw EInvalidOperation.CreateFmt(EInvalidOperation.EInvalidOperationMetaclass.Instance, Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.Consts), ResourceStrings.ResolveString(24634)), new object[] { Name });
      }
      Result = Parent.GetDeviceContext(ref WindowHandle);
      NativeMethods.SetViewportOrgEx(Result, Left, Top, IntPtr.Zero);
      NativeMethods.IntersectClipRect(Result, 0, 0, Width, Height);
      return Result;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal virtual TAlign GetDockEdge(Borland.Vcl.TPoint MousePos) {
      TAlign Result;
      int BottomDist;
      int TopDist;
      int LeftDist;
      int RightDist;
      Result = TAlign.alNone;
      RightDist = Width;
      BottomDist = Height;
      if (MousePos.X <= 0) {
        Result = TAlign.alLeft;
      }
      else if (MousePos.X >= RightDist) {
        Result = TAlign.alRight;
      }
      else if (MousePos.Y <= 0) {
        Result = TAlign.alTop;
      }
      else if (MousePos.Y >= BottomDist) {
        Result = TAlign.alBottom;
      }
      else {
        // Inside the control the nearest edge wins. Example: size 100x40 at (30,10) gives
        // distances L30, R70, T10, B30, so the result is alTop.
        TopDist = MousePos.Y;
        BottomDist = (BottomDist - MousePos.Y);
        LeftDist = MousePos.X;
        RightDist = (RightDist - MousePos.X);
        switch (IndexOfMinimum(new double[] { LeftDist, RightDist, TopDist, BottomDist })) {
          case 0: Result = TAlign.alLeft; break;
          case 1: Result = TAlign.alRight; break;
          case 2: Result = TAlign.alTop; break;
          case 3: Result = TAlign.alBottom; break;
        }
      }
      return Result;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal virtual bool GetEnabled() {
      return isDockedFlag;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal virtual bool GetFloating() {
      bool Result;
      // Floating means being hosted by an instance of the floating dock site class; being undocked
      // with no host is not floating.
      Result = (HostDockSite != null) && FloatingDockSiteClass.InstanceType().IsInstanceOfType(HostDockSite);
      return Result;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    [return: Borland.Delphi.TAliasType(typeof(TWinControl.ControlFactory))]
    protected internal virtual TWinControl.ControlFactory GetFloatingDockSiteClass() {
      return FloatingDockSiteClassValue;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    [return: THandle]
    protected internal virtual IntPtr GetPalette() {
      return IntPtr.Zero;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal virtual Borland.Vcl.TPopupMenu GetPopupMenu() {
      return popupMenuObject;
    }
    Borland.Vcl.TPopupMenu IControl.GetPopupMenu() {
      return this.GetPopupMenu();
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal Borland.Vcl.TDragMode GetDragMode() {
      return dragModeValue;
    }
    Borland.Vcl.TDragMode IControl.GetDragMode() {
      return this.GetDragMode();
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal virtual void Loaded() {
      // The base Loaded runs first, then the action is reapplied, then anchor rules are set with
      // the loaded bounds.
      TComponentHelper.Loaded(this);
      if (Action != null) {
        ActionChange(Action, true);
      }
      UpdateAnchorRules();
    }
    void IVclComponent.Loaded() {
      this.Loaded();
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal virtual Borland.Vcl.TMouseActivate MouseActivate(Borland.Vcl.TMouseButton Button, Borland.Vcl.TShiftState Shift, int X, int Y, int HitTest) {
      Borland.Vcl.TMouseActivate Result = TMouseActivate.maDefault;
      if (mouseActivateHandler != null) {
        mouseActivateHandler(this, Button, Shift, X, Y, HitTest, ref Result);
      }
      return Result;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal virtual void MouseDown(Borland.Vcl.TMouseButton Button, Borland.Vcl.TShiftState Shift, int X, int Y) {
      if (mouseDownHandler != null) {
        mouseDownHandler(this, Button, Shift, X, Y);
      }
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal virtual void MouseMove(Borland.Vcl.TShiftState Shift, int X, int Y) {
      if (mouseMoveHandler != null) {
        mouseMoveHandler(this, Shift, X, Y);
      }
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal virtual void MouseUp(Borland.Vcl.TMouseButton Button, Borland.Vcl.TShiftState Shift, int X, int Y) {
      if (mouseUpHandler != null) {
        mouseUpHandler(this, Button, Shift, X, Y);
      }
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal virtual void Notification(global::System.ComponentModel.Component AComponent, Borland.Vcl.TOperation Operation) {
      TComponentHelper.Notification(this, AComponent, Operation);
      // The base notification runs first. Then references to the removed component are cleared so
      // none outlives it.
      if (Operation == Borland.Vcl.TOperation.opRemove) {
        if (object.Equals(AComponent, PopupMenu)) {
          PopupMenu = null;
        }
        else if (object.Equals(AComponent, Action)) {
          Action = null;
        }
        else if (object.Equals(AComponent, hostDockSiteValue)) {
          hostDockSiteValue = null;
        }
      }
    }
    void IVclComponent.Notification(global::System.ComponentModel.Component AComponent, Borland.Vcl.TOperation Operation) {
      this.Notification(AComponent, Operation);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal virtual bool PaletteChanged(bool Foreground) {
      bool Result;
      IntPtr OldPal, DC, NewPal, WindowHandle = default(IntPtr);
      Result = false;
      if (Visible) {
        NewPal = GetPalette();
        if (!(THandleHelper.op_Equality(NewPal, 0L))) {
          DC = GetDeviceContext(ref WindowHandle);
          OldPal = NativeMethods.SelectPalette(DC, NewPal, (Borland.Delphi.LongBool)((Foreground == false ? -1 : 0)));
          // Repaints only when realizing the palette changed entries. The result is true whenever
          // a palette was selected, even if nothing changed.
          if (NativeMethods.RealizePalette(DC) != 0U) {
            Invalidate();
          }
          // The old palette goes back before the DC is released.
          NativeMethods.SelectPalette(DC, OldPal, (Borland.Delphi.LongBool)(-1));
          NativeMethods.ReleaseDC(WindowHandle, DC);
          Result = true;
        }
      }
      return Result;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal virtual void ReadState(TReader Reader) {
      unsafe {
        // The flag set here is cleared once the base ReadState returns, so it holds only while the
        // properties are being read.
        fixed (TControlState* pControlStateValue = &ControlStateValue) {
          *(((Int16*)pControlStateValue)) = ((Int16)(*(((UInt16*)pControlStateValue)) | 8));
          // The parent is set before the properties are read, so they are applied with the control
          // already inside its parent.
          if ((Reader.Parent as TWinControl) != null) {
            Parent = Reader.Parent as TWinControl;
          }
          TComponentHelper.ReadState(this, Reader);
          fixed (TControlState* pControlStateValue_1 = &ControlStateValue) {
            *(((Int16*)pControlStateValue_1)) = ((Int16)(*(((UInt16*)pControlStateValue_1)) & ~8));
            // These messages are sent only to a control that ended up with a parent.
            if (Parent != null) {
              Perform(45065U, IntPtr.Zero, IntPtr.Zero);
              Perform(45320U, IntPtr.Zero, IntPtr.Zero);
              Perform(45091U, IntPtr.Zero, IntPtr.Zero);
              Perform(45109U, IntPtr.Zero, IntPtr.Zero);
              Perform(45117U, IntPtr.Zero, IntPtr.Zero);
            }
          }
        }
      }
    }
    void IVclComponent.ReadState(TReader Reader) {
      this.ReadState(Reader);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal virtual void RequestAlign() {
      if (Parent != null) {
        Parent.AlignControl(this);
      }
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal virtual void Resize() {
      if (resizeHandler != null) {
        resizeHandler(this);
      }
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal void ScaleConstraints(int M, int D) {
      TSizeConstraints SC;
      SC = Constraints;
      // Only non-zero limits are scaled; zero stays zero.
      if ((uint)SC.MinWidth > 0) {
        SC.MinWidth = (TConstraintSize)(uint)NativeMethods.MulDiv((int)(uint)SC.MinWidth, M, D);
      }
      if ((uint)SC.MaxWidth > 0) {
        SC.MaxWidth = (TConstraintSize)(uint)NativeMethods.MulDiv((int)(uint)SC.MaxWidth, M, D);
      }
      if ((uint)SC.MinHeight > 0) {
        SC.MinHeight = (TConstraintSize)(uint)NativeMethods.MulDiv((int)(uint)SC.MinHeight, M, D);
      }
      if ((uint)SC.MaxHeight > 0) {
        SC.MaxHeight = (TConstraintSize)(uint)NativeMethods.MulDiv((int)(uint)SC.MaxHeight, M, D);
      }
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal void SendCancelMode(TControl Sender) {
      TControl P;
      P = this;
      // Walks up from this control through every parent, and each form on the way, this control
      // included, receives SendCancelMode.
      if (P != null) {
        do {
          if ((P as TCustomForm) != null) {
            (P as TCustomForm).SendCancelMode(Sender);
          }
          P = P.Parent;
        } while (!(P == null));
      }
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal void SendDockNotification(uint Msg, [THandle] IntPtr WParam, [THandle] IntPtr LParam) {
      TCMDockNotification Message = null;
      TDockNotifyRec NotifyRec = new TDockNotifyRec();
      // Nothing is sent while unhosted, during a drag, or while loading or destroying.
      if (hostDockSiteValue != null && (Units.Controls.CurrentDragObject == null) && ((TComponentHelper.get_ComponentState(this) & (TComponentState.csLoading | TComponentState.csDestroying)) == 0)) {
        NotifyRec.ClientMsg = Msg;
        NotifyRec.MsgWParam = WParam;
        NotifyRec.MsgLParam = LParam;
        Message = new TCMDockNotification();
        Message.Client = this;
        Message.NotifyRec = NotifyRec;
        hostDockSiteValue.Perform(45378U, Message.OriginalMessage.WParam, Message.OriginalMessage.LParam);
      }
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal virtual void SetAutoSize(bool Value) {
      if (dragFlag != Value) {
        dragFlag = Value;
        // AdjustSize runs only when the flag turns on, not when it turns off.
        if (Value) {
          AdjustSize();
        }
      }
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal virtual void SetDragMode(Borland.Vcl.TDragMode Value) {
      dragModeValue = Value;
    }
    void IControl.SetDragMode(Borland.Vcl.TDragMode Value) {
      this.SetDragMode(Value);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal virtual void SetEnabled(bool Value) {
      // The message is sent only when the value actually changes.
      if (isDockedFlag != Value) {
        isDockedFlag = Value;
        Perform(45068U, IntPtr.Zero, IntPtr.Zero);
      }
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal virtual void SetName([In] [TComponentName] string Value) {
      bool SetCaption;
      // Computed before the base SetName runs, because it compares Text with the old Name. The
      // caption follows the name only when the style has csSetCaption, neither this control nor an
      // owning control is loading, and Text still equals the old name.
      SetCaption = ((!(((ControlStyle & TControlStyle.csSetCaption) != 0)) || ((TComponentHelper.get_ComponentState(this) & TComponentState.csLoading) != 0)) || Borland.Delphi.Units.System.CompareStrings(Name, Text) != 0) == false && (((TComponentHelper.get_Owner(this) != null) && (TComponentHelper.get_Owner(this) as TControl) != null) && ((TComponentHelper.get_ComponentState((TComponentHelper.get_Owner(this) as TControl)) & TComponentState.csLoading) != 0)) == false;
      // Name changes here, so SetCaption must already be decided.
      TComponentHelper.SetName(this, Value);
      if (SetCaption) {
        Text = Value;
      }
    }
    void IVclComponent.SetName(string Value) {
      this.SetName(Value);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    [UIPermission(SecurityAction.LinkDemand, Window = UIPermissionWindow.AllWindows)]
    protected internal virtual void SetParent(Borland.Vcl.TWinControl AParent) {
      // Setting the same parent again does nothing.
      if (!(object.Equals(ParentControl, AParent))) {
        // A control cannot be its own parent.
        if (object.Equals(AParent, this)) {
          throw EInvalidOperation.CreateRes(EInvalidOperation.EInvalidOperationMetaclass.Instance, Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.Consts), ResourceStrings.ResolveString(24706)));
        }
        if (ParentControl != null) {
          // The control leaves its old parent before joining the new one, so it is never in two
          // parents at once.
          ParentControl.RemoveControl(this);
        }
        if (AParent != null) {
          AParent.InsertControl(this);
          // Anchor rules are refreshed only when there is a new parent.
          UpdateAnchorRules();
        }
      }
    }
  }
  #pragma warning restore 109
}
#endregion
