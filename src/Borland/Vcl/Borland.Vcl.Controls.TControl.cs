namespace Borland.Vcl
{
	using System;
	using System.Runtime.InteropServices;
	using System.Runtime.CompilerServices;

	public partial class TControl : System.ComponentModel.Component, System.IDisposable, Borland.Vcl.IControl, Borland.Vcl.IPersistentComponent, Borland.Vcl.IVclComponent
	{
		private static class WinConstants
		{
			internal const int WM_SETTEXT = 0x000C;
			internal const int WM_GETTEXT = 0x000D;
			internal const int WM_GETTEXTLENGTH = 0x000E;
			internal const int WM_WINDOWPOSCHANGED = 0x0047;
			internal const int WM_MOUSEMOVE = 0x0200;
			internal const int WM_LBUTTONUP = 0x0202;
			internal const int WM_RBUTTONDOWN = 0x0204;
			internal const int WM_RBUTTONUP = 0x0205;
			internal const int WM_RBUTTONDBLCLK = 0x0206;
			internal const int CM_MOUSEWHEEL = 0xB043;
			internal const int DT_CENTER = 0x0001;
			internal const int DT_RIGHT = 0x0002;
			internal const int DT_RTLREADING = 0x20000;
		}

		[System.ComponentModel.Browsable(false)]
		protected internal event Borland.Vcl.TMouseWheelUpDownEvent OnMouseWheelUp
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add
			{
				// This event keeps one handler. Adding replaces the previous handler instead of
				// combining with it, and removing clears it only when the same delegate is passed.
				this.set_OnMouseWheelUp(value);
			}
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove
			{
				if (this.get_OnMouseWheelUp() == value) {
					this.set_OnMouseWheelUp(null);
				}
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		protected internal Borland.Vcl.TNotifyEvent get_OnResize()
		{
			return this.resizeHandler;
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		protected internal void set_OnResize(Borland.Vcl.TNotifyEvent Value)
		{
			this.resizeHandler = Value;
		}

		[System.ComponentModel.Browsable(false)]
		protected internal event Borland.Vcl.TNotifyEvent OnResize
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add
			{
				// Single handler slot, as for OnMouseWheelUp.
				this.set_OnResize(value);
			}
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove
			{
				if (this.get_OnResize() == value) {
					this.set_OnResize(null);
				}
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		protected internal Borland.Vcl.TStartDockEvent get_OnStartDock()
		{
			return this.startDockHandler;
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		protected internal void set_OnStartDock(Borland.Vcl.TStartDockEvent Value)
		{
			this.startDockHandler = Value;
		}

		[System.ComponentModel.Browsable(false)]
		protected internal event Borland.Vcl.TStartDockEvent OnStartDock
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add
			{
				// Single handler slot, as for OnMouseWheelUp.
				this.set_OnStartDock(value);
			}
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove
			{
				if (this.get_OnStartDock() == value) {
					this.set_OnStartDock(null);
				}
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		protected internal Borland.Vcl.TStartDragEvent get_OnStartDrag()
		{
			return this.startDragHandler;
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		protected internal void set_OnStartDrag(Borland.Vcl.TStartDragEvent Value)
		{
			this.startDragHandler = Value;
		}

		[System.ComponentModel.Browsable(false)]
		protected internal event Borland.Vcl.TStartDragEvent OnStartDrag
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add
			{
				// Single handler slot, as for OnMouseWheelUp.
				this.set_OnStartDrag(value);
			}
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove
			{
				if (this.get_OnStartDrag() == value) {
					this.set_OnStartDrag(null);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TControl(System.ComponentModel.Component AOwner)
		{
			Bootstrap.RuntimeInitializer.Initialize();
			TComponentHelper.Create(this, AOwner);
			// WndProc is the message target until WindowProc is replaced.
			this.windowProc = new Borland.Vcl.TWndMethod(this.WndProc);
			this.ControlStyleValue = Borland.Vcl.TControlStyle.csCaptureMouse | Borland.Vcl.TControlStyle.csClickEvents | Borland.Vcl.TControlStyle.csSetCaption | Borland.Vcl.TControlStyle.csDoubleClicks;
			this.FontStorage = new Borland.Vcl.TFont();
			this.FontStorage.set_OnChange(new TNotifyEvent(this.FontChanged));
			// New controls anchor to the left and top edges.
			this.Anchors2 = Borland.Vcl.TAnchors.akLeft | Borland.Vcl.TAnchors.akTop;
			this.ConstraintsStorage = new Borland.Vcl.TSizeConstraints(this);
			// Constraint changes trigger a size adjustment and margin changes request realignment.
			this.ConstraintsStorage.set_OnChange(new TNotifyEvent(this.HandleAdjustSize));
			this.MarginsStorage = new Borland.Vcl.TMargins(this);
			this.MarginsStorage.set_OnChange(new TNotifyEvent(this.HandleRequestAlign));
			this.ColorStorage = TColor.clWindow;
			this.IsVisible = true;
			this.isDockedFlag = true;
			this.UsesParentFont = true;
			this.ColorValid = true;
			this.UsesParentShowHint = true;
			this.UsesParentBiDiMode = true;
			this.ExplicitlyAnchored = false;
			this.dragCursorValue = TCursor.crDrag;
			this.FloatingDockSiteClassValue = TCustomDockForm.DockFormFactory.Instance;
			this.HelpTypeValue = Borland.Vcl.THelpType.htContext;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void Dispose()
		{
			// Repeat calls do nothing once Disposed_ has been set at the end.
			if (!this.Disposed_) {
				Borland.Vcl.Units.Forms.Application.ControlDestroyed(this);
				// Undocking and removing the free notification happen only while the host site is
				// not itself being destroyed. Otherwise only the parent link is cleared.
				if ((this.hostDockSiteValue != null) && ((Borland.Vcl.TComponentHelper.get_ComponentState(this.hostDockSiteValue) & Borland.Vcl.TComponentState.csDestroying) == 0)) {
					this.hostDockSiteValue.RemoveFreeNotification(this);
					this.hostDockSiteValue.UndockClient(null, this);
					this.SetParent(null);
					// Docking into NullDockSite with the current bounds detaches the control from
					// any real dock site.
					this.Dock(Borland.Vcl.Units.Controls.NullDockSite, this.BoundsRect);
					this.hostDockSiteValue = null;
				}
				else {
					this.SetParent(null);
				}
				this.actionLinkObject.Free();
				this.actionLinkObject = null;
				this.ConstraintsStorage.Free();
				this.FontStorage.Free();
				this.MarginsStorage.Free();
				base.Dispose();
				this.Disposed_ = true;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void BeginDrag(bool Immediate, [DefaultParameterValue(-1)] int Threshold)
		{
			if (Borland.Vcl.Units.Controls.Mouse.IsPanning) {
				Borland.Vcl.Units.Controls.Mouse.PanningWindow = null;
			}
			// A form may only be dragged for docking; any other drag kind throws.
			if ((this is TCustomForm) && (this.dragKind != Borland.Vcl.TDragKind.dkDock)) {
				throw EInvalidOperation.CreateRes(EInvalidOperation.EInvalidOperationMetaclass.Instance, Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.Consts), Strings.ResourceStrings.ResolveString(24866)));
			}
			this.SaveDockSize();
			// A drag starts only when no other drag source is active. HiddenControl counts as idle
			// and is reset to null here.
			if ((Borland.Vcl.Units.Controls.DragSourceControl == null) || object.Equals(Borland.Vcl.Units.Controls.DragSourceControl, Borland.Vcl.Units.Controls.HiddenControl)) {
				Borland.Vcl.Units.Controls.DragSourceControl = null;
				if ((this.ControlState & Borland.Vcl.TControlState.csLButtonDown) != 0) {
					Borland.Vcl.TPoint lp;
					Interop.NativeMethods.GetCursorPos(out lp);
					// A pressed left button is released first by sending WM_LBUTTONUP at the
					// current cursor position, converted to client coordinates. This ends the
					// control's own mouse-down handling before the drag takes over.
					this.Perform(WinConstants.WM_LBUTTONUP, IntPtr.Zero, Borland.Vcl.Units.WinUtils.PointToLParam(this.ScreenToClient(lp)));
				}
				// A negative threshold, including the default -1, means the global mouse drag
				// threshold.
				if (Threshold < 0) {
					Threshold = Borland.Vcl.Units.Controls.Mouse.DragThreshold;
				}
				// The WM_LBUTTONUP sent above can end up calling EndDrag. With no drag running,
				// EndDrag stores HiddenControl as the drag source, and this second check lets that
				// cancel the drag before it begins.
				if (!object.Equals(Borland.Vcl.Units.Controls.DragSourceControl, Borland.Vcl.Units.Controls.HiddenControl)) {
					Borland.Vcl.Units.Controls.BeginControlDrag(this, Immediate, Threshold);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[System.Security.Permissions.UIPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Window = System.Security.Permissions.UIPermissionWindow.SafeTopLevelWindows)]
		public void BringToFront()
		{
			this.SetZOrder(true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Borland.Vcl.TPoint ClientToScreen([In] Borland.Vcl.TPoint Point)
		{
			Borland.Vcl.TPoint result;
			Borland.Vcl.TPoint P0 = this.ClientOrigin;
			result.X = Point.X + P0.X;
			result.Y = Point.Y + P0.Y;
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Borland.Vcl.TPoint ClientToParent([In] Borland.Vcl.TPoint Point, [DefaultParameterValue(null)] Borland.Vcl.TWinControl AParent)
		{
			if (AParent == null) {
				AParent = this.Parent;
			}
			Borland.Vcl.TWinControl TempControl;
			Borland.Vcl.TPoint result;
			if (AParent == null) {
				throw EInvalidOperation.CreateFmt(EInvalidOperation.EInvalidOperationMetaclass.Instance, Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.Consts), Strings.ResourceStrings.ResolveString(24938)), new object[]{this.Name});
			}
			result = Point;
			result.X = result.X + this.Left;
			result.Y = result.Y + this.Top;
			TempControl = this.Parent;
			// The walk goes up from the immediate parent until it reaches AParent, adding each
			// intermediate container's offset. An ancestor with no parent of its own adds nothing.
			// Example: a control at Left 5, Top 5 sits in a panel at 10, 20 on the form.
			// ClientToParent((1, 1), form) then gives (16, 26).
			for (; (TempControl != null) && !(object.Equals(TempControl, AParent)); TempControl = TempControl.Parent) {
				if (TempControl.Parent != null) {
					result.X = result.X + TempControl.Left;
					result.Y = result.Y + TempControl.Top;
				}
			}
			// Reaching null means AParent is not an ancestor of this control, so this throws.
			if (TempControl == null) {
				throw EInvalidOperation.CreateFmt(EInvalidOperation.EInvalidOperationMetaclass.Instance, Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.Consts), Strings.ResourceStrings.ResolveString(25010)), new object[]{this.Name});
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool Dragging()
		{
			return (object.Equals(Borland.Vcl.Units.Controls.DragSourceControl, this)) ? true : false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void DragDrop(object Source, int X, int Y)
		{
			if (this.dragDropHandler != null) {
				this.dragDropHandler(this, Source, X, Y);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int DrawTextBiDiModeFlags(int Flags)
		{
			int result = Flags;
			if (this.UseRightToLeftAlignment()) {
				if ((result & WinConstants.DT_RIGHT) == WinConstants.DT_RIGHT) {
					// -3 is every bit except DT_RIGHT. Under right-to-left alignment the
					// horizontal sense flips: Flags 2 (right) becomes 0 (left), 0 (left) becomes 2
					// (right), and 1 (center) stays 1.
					result &= -3;
				}
				else if ((result & WinConstants.DT_CENTER) != WinConstants.DT_CENTER) {
					result |= WinConstants.DT_RIGHT;
				}
			}
			// The reading-order flag is added apart from the alignment swap. A non-zero BiDiMode
			// other than bdRightToLeft gets DT_RTLREADING without the swap.
			result |= this.DrawTextBiDiModeFlagsReadingOnly();
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int DrawTextBiDiModeFlagsReadingOnly()
		{
			int result;
			if (this.UseRightToLeftReading()) {
				result = WinConstants.DT_RTLREADING;
			}
			else {
				result = 0;
			}
			return result;
		}

		[System.ComponentModel.Browsable(false)]
		public System.Boolean Enabled
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.GetEnabled();
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.SetEnabled(value);
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool stored_Enabled()
		{
			return this.ShouldStoreEnabled();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void EndDrag(bool Drop)
		{
			if (this.Dragging()) {
				Borland.Vcl.Units.Controls.DragDone(Drop);
			}
			else if (Borland.Vcl.Units.Controls.DragSourceControl == null) {
				// With no drag in progress, HiddenControl is stored as a marker. A BeginDrag that
				// is still sending its button-up sees it and starts no drag.
				Borland.Vcl.Units.Controls.DragSourceControl = Borland.Vcl.Units.Controls.HiddenControl;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual Borland.Vcl.TAlignment GetControlsAlignment()
		{
			return Borland.Vcl.TAlignment.taLeftJustify;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[System.Security.Permissions.UIPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Window = System.Security.Permissions.UIPermissionWindow.AllWindows)]
		[System.Security.Permissions.UIPermissionAttribute(System.Security.Permissions.SecurityAction.InheritanceDemand, Window = System.Security.Permissions.UIPermissionWindow.AllWindows)]
		public virtual System.ComponentModel.Component GetParentComponent()
		{
			System.ComponentModel.Component result = this.Parent;
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool HasParent()
		{
			return (this.ParentControl != null) ? true : false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Hide()
		{
			this.Visible = false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void InitiateAction()
		{
			if (this.ActionLink != null) {
				this.ActionLink.Update();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void Invalidate()
		{
			this.RepositionWindow(this.Visible, ((this.ControlStyle & Borland.Vcl.TControlStyle.csOpaque) != 0) ? true : false);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void MouseWheelHandler(ref Borland.Vcl.TMessage Message)
		{
			Borland.Vcl.TControl TempControl;
			Borland.Vcl.TCustomForm ParentForm = Borland.Vcl.Units.Forms.GetParentForm(this, true);
			TempControl = Borland.Vcl.Units.Controls.GetCaptureControl();
			// A control holding mouse capture gets the wheel message first. This applies only when
			// it is not this control, not the parent form, and has no parent of its own.
			if (((TempControl != null) && !object.Equals(TempControl, ParentForm)) && !object.Equals(TempControl, this) && (TempControl.Parent == null)) {
				TempControl.WndProc(ref Message);
			}
			// A zero Result means no handler consumed the message. It then goes up to the parent
			// form, and the form itself, or a control with no form, turns it into CM_MOUSEWHEEL.
			if (Message.Result == IntPtr.Zero) {
				if ((ParentForm != null) && !object.Equals(ParentForm, this)) {
					ParentForm.MouseWheelHandler(ref Message);
				}
				else {
					Message.Result = this.Perform(WinConstants.CM_MOUSEWHEEL, Message.WParam, Message.LParam);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool IsRightToLeft()
		{
			int Temp;
			// True for any BiDiMode with a non-zero ordinal, and only on a Middle East locale.
			// UseRightToLeftReading applies the same test.
			if (!(Borland.Vcl.Units.SysUtils.SysLocale.MiddleEast) || (this.BiDiMode == 0)) {
				Temp = 0;
			}
			else {
				Temp = 1;
			}
			return Temp != 0;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ManualDock(Borland.Vcl.TWinControl NewDockSite, [DefaultParameterValue(null)] Borland.Vcl.TControl DropControl, [DefaultParameterValue(Borland.Vcl.TAlign.alNone)] Borland.Vcl.TAlign ControlSide)
		{
			Borland.Vcl.TDragDockObject DragDockObject = null;
			bool result;
			Borland.Vcl.TRect R = default(Borland.Vcl.TRect);
			// A null site or NullDockSite means float. The float rectangle keeps the current
			// screen position, taken from the dock manager when the host uses one, else from
			// Left/Top mapped through the parent. Its size comes from UndockWidth and
			// UndockHeight.
			if ((NewDockSite == null) || object.Equals(NewDockSite, Borland.Vcl.Units.Controls.NullDockSite)) {
				if ((this.HostDockSite != null) && (this.HostDockSite.UseDockManager && (this.HostDockSite.DockManager != null))) {
					this.HostDockSite.DockManager.GetControlBounds(this, out R);
					// Passing 2 points maps both corners of the rectangle from the host site's
					// client area to screen coordinates.
					Interop.NativeMethods.MapWindowPoints(this.HostDockSite.Handle, System.IntPtr.Zero, ref R, 2u);
				}
				else {
					R.Left = this.Left;
					R.Top = this.Top;
					if (this.Parent != null) {
						R.TopLeft = this.Parent.ClientToScreen(R.TopLeft);
					}
				}
				R = Borland.Vcl.Units.Types.Bounds(R.Left, R.Top, this.UndockWidth, this.UndockHeight);
				result = this.ManualFloat(R);
			}
			else {
				this.SaveDockSize();
				int Temp;
				// The current host may refuse the undock. In that case nothing is docked and false
				// is returned.
				if ((this.HostDockSite != null) && !this.HostDockSite.DoUnDock(NewDockSite, this)) {
					Temp = 0;
				}
				else {
					Temp = 1;
				}
				result = Temp != 0;
				if (result) {
					DragDockObject = new Borland.Vcl.TDragDockObject(this);
					try {
						IntPtr TempHandle;
						if (this.HostDockSite != null) {
							TempHandle = this.HostDockSite.Handle;
						}
						else {
							TempHandle = System.IntPtr.Zero;
						}
						R = this.BoundsRect;
						if (!object.Equals(TempHandle, System.IntPtr.Zero)) {
							Interop.NativeMethods.MapWindowPoints(TempHandle, System.IntPtr.Zero, ref R, 2u);
						}
						DragDockObject.DragTargetObject = NewDockSite;
						DragDockObject.DockAlign = ControlSide;
						DragDockObject.DropControl = DropControl;
						// DockRect stays in screen coordinates. Only the drop point passed to
						// DockDrop is mapped into NewDockSite's client coordinates.
						DragDockObject.DockRect = R;
						Borland.Vcl.TPoint TempPoint = R.TopLeft;
						Interop.NativeMethods.MapWindowPoints(System.IntPtr.Zero, NewDockSite.Handle, ref TempPoint, 1);
						R.TopLeft = TempPoint;
						NewDockSite.DockDrop(DragDockObject, R.Left, R.Top);
					}
					finally {
						// The dock object is freed even when DockDrop throws.
						DragDockObject.Free();
					}
				}
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ManualFloat(Borland.Vcl.TRect ScreenPos)
		{
			int Temp;
			if ((this.HostDockSite != null) && !this.HostDockSite.DoUnDock(null, this)) {
				Temp = 0;
			}
			else {
				Temp = 1;
			}
			Borland.Vcl.TWinControl Target;
			bool result = Temp != 0;
			if (result) {
				Target = this.CreateFloatingDockSite(ScreenPos);
				if (Target != null) {
					// With a non-null target, the control is docked across the target's whole
					// client area. With null, it docks into no site at ScreenPos.
					this.Dock(Target, Borland.Vcl.Units.Types.Rect(0, 0, Target.ClientWidth, Target.ClientHeight));
				}
				else {
					this.Dock(Target, ScreenPos);
				}
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[System.Security.Permissions.UIPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Window = System.Security.Permissions.UIPermissionWindow.AllWindows)]
		[return: THandle]
		public IntPtr Perform(uint Msg, [THandle] IntPtr WParam, [THandle] IntPtr LParam)
		{
			IntPtr result;
			Borland.Vcl.TMessage Message = new Borland.Vcl.TMessage(Msg, WParam, LParam);
			if (this != null) {
				// Messages go through the current WindowProc, which starts as WndProc but can be
				// replaced. Perform therefore reaches any installed hook.
				this.get_WindowProc()(ref Message);
			}
			result = Message.Result;
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Refresh()
		{
			this.Repaint();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void Repaint()
		{
			// At design time a hidden control is still painted unless csNoDesignVisible is set.
			if (this.Visible || (((Borland.Vcl.TComponentHelper.get_ComponentState(this) & Borland.Vcl.TComponentState.csDesigning) != 0) && ((this.ControlStyle & Borland.Vcl.TControlStyle.csNoDesignVisible) == 0))) {
				if ((this.Parent != null) && this.Parent.HandleAllocated()) {
					if ((this.ControlStyle & Borland.Vcl.TControlStyle.csOpaque) != 0) {
						// An opaque control repaints straight onto the parent's DC, clipped to its
						// own bounds, so the area beneath is not invalidated. Other controls
						// invalidate and then force an immediate update of the parent.
						IntPtr DC = Interop.NativeMethods.GetDC(this.Parent.Handle);
						try {
							Interop.NativeMethods.IntersectClipRect(DC, this.Left, this.Top, this.Left + this.Width, this.Top + this.Height);
							this.Parent.PaintControls(DC, this);
						}
						finally {
							// The DC from GetDC is handed back in finally, so it is released even
							// when painting throws.
							Interop.NativeMethods.ReleaseDC(this.Parent.Handle, DC);
						}
					}
					else {
						this.Invalidate();
						this.Update();
					}
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ReplaceDockedControl(Borland.Vcl.TControl Control, Borland.Vcl.TWinControl NewDockSite, Borland.Vcl.TControl DropControl, Borland.Vcl.TAlign ControlSide)
		{
			bool result = false;
			if ((Control.HostDockSite == null) || (Control.HostDockSite.UseDockManager && (Control.HostDockSite.DockManager != null))) {
				Borland.Vcl.TWinControl OldDockSite = Control.HostDockSite;
				if (OldDockSite != null) {
					// While this control takes Control's place, the dock manager is told which
					// control is being replaced. The mark is cleared in finally even if docking
					// throws.
					OldDockSite.DockManager.SetReplacingControl(Control);
				}
				try {
					this.ManualDock(OldDockSite, null, Borland.Vcl.TAlign.alTop);
				}
				finally {
					if (OldDockSite != null) {
						OldDockSite.DockManager.SetReplacingControl(null);
					}
				}
				// Control moves to the new site only after this control has taken its old slot.
				result = Control.ManualDock(NewDockSite, DropControl, ControlSide);
			}
			else if (Control.HostDockSite != null) {
				// A site that does not use a dock manager performs the replacement itself.
				result = Control.HostDockSite.DockReplaceDockClient(Control, NewDockSite, DropControl, ControlSide, this);
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Borland.Vcl.TPoint ScreenToClient([In] Borland.Vcl.TPoint Point)
		{
			Borland.Vcl.TPoint result;
			Borland.Vcl.TPoint P0 = this.ClientOrigin;
			result.X = Point.X - P0.X;
			result.Y = Point.Y - P0.Y;
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Borland.Vcl.TPoint ParentToClient([In] Borland.Vcl.TPoint Point, [DefaultParameterValue(null)] Borland.Vcl.TWinControl AParent)
		{
			if (AParent == null) {
				AParent = this.Parent;
			}
			Borland.Vcl.TWinControl TempControl;
			Borland.Vcl.TPoint result;
			if (AParent == null) {
				throw EInvalidOperation.CreateFmt(EInvalidOperation.EInvalidOperationMetaclass.Instance, Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.Consts), Strings.ResourceStrings.ResolveString(25096)), new object[]{this.Name});
			}
			result = Point;
			result.X = result.X - this.Left;
			result.Y = result.Y - this.Top;
			TempControl = this.Parent;
			// This is the same walk as ClientToParent, but the offsets are subtracted. In that
			// example, ParentToClient((16, 26), form) gives (1, 1).
			for (; (TempControl != null) && !(object.Equals(TempControl, AParent)); TempControl = TempControl.Parent) {
				if (TempControl.Parent != null) {
					result.X = result.X - TempControl.Left;
					result.Y = result.Y - TempControl.Top;
				}
			}
			if (TempControl == null) {
				throw EInvalidOperation.CreateFmt(EInvalidOperation.EInvalidOperationMetaclass.Instance, Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.Consts), Strings.ResourceStrings.ResolveString(25168)), new object[]{this.Name});
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[System.Security.Permissions.UIPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Window = System.Security.Permissions.UIPermissionWindow.SafeSubWindows)]
		public void SendToBack()
		{
			this.SetZOrder(false);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void SetBounds(int ALeft, int ATop, int AWidth, int AHeight)
		{
			// ConstrainAutoSize may adjust AWidth and AHeight and can refuse the change. Nothing
			// happens then, nor when the bounds are unchanged.
			if (this.ConstrainAutoSize(ref AWidth, ref AHeight)) {
				if (((ALeft != this.boundsLeft) || (ATop != this.boundsTop)) || ((AWidth != this.boundsWidth) || (AHeight != this.boundsHeight))) {
					// The old area is invalidated before the fields change and the new area after,
					// so both get repainted.
					this.RepositionWindow(this.Visible, false);
					this.boundsLeft = ALeft;
					this.boundsTop = ATop;
					this.boundsWidth = AWidth;
					this.boundsHeight = AHeight;
					// Anchor rules and explicit bounds are recomputed from the new values before
					// alignment is requested.
					this.UpdateAnchorRules();
					this.UpdateExplicitBounds();
					this.Invalidate();
					this.Perform(WinConstants.WM_WINDOWPOSCHANGED, System.IntPtr.Zero, System.IntPtr.Zero);
					this.RequestAlign();
					// Resize is not called while the component is still loading.
					if ((Borland.Vcl.TComponentHelper.get_ComponentState(this) & Borland.Vcl.TComponentState.csLoading) == 0) {
						this.Resize();
					}
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[System.Security.Permissions.UIPermissionAttribute(System.Security.Permissions.SecurityAction.InheritanceDemand, Window = System.Security.Permissions.UIPermissionWindow.AllWindows)]
		[System.Security.Permissions.UIPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Window = System.Security.Permissions.UIPermissionWindow.AllWindows)]
		public virtual void SetParentComponent(System.ComponentModel.Component Value)
		{
			if (!object.Equals(this.Parent, Value) && (Value is Borland.Vcl.TWinControl)) {
				this.SetParent((Borland.Vcl.TWinControl)Value);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Show()
		{
			if (this.Parent != null) {
				this.Parent.ShowControl(this);
			}
			// At design time Visible is set only for csNoDesignVisible controls; the others keep
			// their current state.
			if (((Borland.Vcl.TComponentHelper.get_ComponentState(this) & Borland.Vcl.TComponentState.csDesigning) == 0) || ((this.ControlStyle & Borland.Vcl.TControlStyle.csNoDesignVisible) != 0)) {
				this.Visible = true;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void Update()
		{
			if (this.Parent != null) {
				this.Parent.Update();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool UseRightToLeftAlignment()
		{
			int Temp;
			// Only bdRightToLeft flips alignment.
			if (!(Borland.Vcl.Units.SysUtils.SysLocale.MiddleEast) || (this.BiDiMode != Borland.Vcl.TBiDiMode.bdRightToLeft)) {
				Temp = 0;
			}
			else {
				Temp = 1;
			}
			return Temp != 0;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool UseRightToLeftReading()
		{
			int Temp;
			if (!(Borland.Vcl.Units.SysUtils.SysLocale.MiddleEast) || (this.BiDiMode == 0)) {
				Temp = 0;
			}
			else {
				Temp = 1;
			}
			return Temp != 0;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool UseRightToLeftScrollBar()
		{
			bool result = false;
			if (Borland.Vcl.Units.SysUtils.SysLocale.MiddleEast) {
				Borland.Vcl.TBiDiMode B0 = this.BiDiMode;
				// The scroll bar side changes for both bdRightToLeft and bdRightToLeftNoAlign.
				result = (B0 == Borland.Vcl.TBiDiMode.bdRightToLeft) || (B0 == Borland.Vcl.TBiDiMode.bdRightToLeftNoAlign);
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.InheritanceDemand, UnmanagedCode = true)]
		public virtual void DefaultHandler(ref object Message)
		{
			Borland.Vcl.TMessage TempMessage = Borland.Vcl.Units.Messages.UnwrapMessage(Message);
			Borland.Vcl.TWMSetText wmSetText;
			Borland.Vcl.TWMGetText wmGetText;
			long TempLongInt;
			long TempLongInt0, TempLongInt1, TextLength;
			int i = TempMessage.Msg;
			switch (i) {
			case WinConstants.WM_SETTEXT:
				wmSetText = new Borland.Vcl.TWMSetText(TempMessage);
				this.TextValue = wmSetText.Text;
				// The new text is also forwarded to the dock site.
				this.SendDockNotification(WinConstants.WM_SETTEXT, TempMessage.WParam, TempMessage.LParam);
				break;
			case WinConstants.WM_GETTEXT:
				wmGetText = new Borland.Vcl.TWMGetText(TempMessage);
				// Null text counts as length 0.
				TextLength = ((this.TextValue != null) ? this.TextValue.Length : 0);
				TempLongInt0 = TextLength;
				// At most TextMax - 1 characters are copied, which leaves one slot of the caller's
				// buffer for the terminator, and the copied count is the result. For example, text
				// "Hello" with TextMax 4 returns 3 and "Hel".
				TempLongInt1 = (long)wmGetText.TextMax - 1;
				TempLongInt = Math.Min(TempLongInt0, TempLongInt1);
				wmGetText.Result = (IntPtr)TempLongInt;
				wmGetText.Text = Borland.Delphi.Units.System.CopyStringPart(this.TextValue, 1, (int)wmGetText.Result);
				break;
			case WinConstants.WM_GETTEXTLENGTH:
				TempMessage.Result = (IntPtr)((this.TextValue != null) ? this.TextValue.Length : 0);
				break;
			default:
				break;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.InheritanceDemand, UnmanagedCode = true)]
		public virtual bool DesignWndProc(ref Borland.Vcl.TMessage Message)
		{
			int Temp;
			// Returns true only for csDesignInteractive controls, and only for right-button
			// messages and mouse moves. Every other message gets false.
			if (((this.ControlStyle & Borland.Vcl.TControlStyle.csDesignInteractive) == 0) || ((((Message.Msg != WinConstants.WM_RBUTTONDOWN) && (Message.Msg != WinConstants.WM_RBUTTONUP)) && (Message.Msg != WinConstants.WM_MOUSEMOVE)) && (Message.Msg != WinConstants.WM_RBUTTONDBLCLK))) {
				Temp = 0;
			}
			else {
				Temp = 1;
			}
			return Temp != 0;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual Borland.Vcl.TDragImageList GetDragImages()
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[System.Security.Permissions.UIPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Window = System.Security.Permissions.UIPermissionWindow.AllWindows)]
		[return: THandle]
		public IntPtr Perform(uint Msg, Borland.Vcl.TCMObjectMsg AObjectMsg)
		{
			IntPtr result;
			Borland.Vcl.TMessage Message = new Borland.Vcl.TMessage(Msg, AObjectMsg.OriginalMessage.WParam, AObjectMsg.OriginalMessage.LParam);
			Message.Result = System.IntPtr.Zero;
			if (this != null) {
				this.get_WindowProc()(ref Message);
			}
			// WParam and LParam are copied back so that changes made by handlers reach the
			// original message.
			AObjectMsg.OriginalMessage.WParam = Message.WParam;
			AObjectMsg.OriginalMessage.LParam = Message.LParam;
			result = Message.Result;
			return result;
		}
	}
}
