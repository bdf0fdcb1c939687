namespace Borland.Vcl
{
	using System;
	using System.Runtime.CompilerServices;
	using Borland.Delphi;

	public partial class TControl
	{
		/// <summary>The component state flags of the control (loading, reading, designing...).</summary>
		[System.ComponentModel.Browsable(false)]
		public TComponentState ComponentState
		{
			get { return TComponentHelper.get_ComponentState(this); }
		}

		/// <summary>
		/// The control's window procedure: keyboard messages the parent form wants go to the form;
		/// mouse messages drive the hint, automatic dragging and the left-button state (double
		/// clicks count as plain clicks for a control without csDoubleClicks); CM_VISIBLECHANGED
		/// is passed on to the dock site. Every message not taken is dispatched to its handler.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void WndProc(ref TMessage Message)
		{
			int msg = Message.Msg;
			if (msg >= 0x0100 && msg <= 0x0109)
			{
				TCustomForm form = Borland.Vcl.Units.Forms.GetParentForm(this, true);
				if (form != null && form.WantChildKey(this, ref Message))
					return;
			}
			else if (msg >= 0x0200 && msg <= 0x020D)
			{
				if ((ControlStyle & TControlStyle.csDoubleClicks) == 0)
				{
					// WM_LBUTTONDBLCLK, WM_RBUTTONDBLCLK and WM_MBUTTONDBLCLK become the button-down
					// message two below.
					if (msg == 0x0203 || msg == 0x0206 || msg == 0x0209)
						Message.Msg = msg - 2;
				}
				switch (Message.Msg)
				{
					case Borland.Vcl.Units.Messages.WM_MOUSEMOVE:
						if (Borland.Vcl.Units.Forms.Application != null)
							Borland.Vcl.Units.Forms.Application.HintMouseMessage(this, ref Message);
						break;
					case Borland.Vcl.Units.Messages.WM_LBUTTONDOWN:
					case Borland.Vcl.Units.Messages.WM_LBUTTONDBLCLK:
						if (dragModeValue == TDragMode.dmAutomatic)
						{
							BeginAutoDrag();
							return;
						}
						ControlState |= TControlState.csLButtonDown;
						break;
					case Borland.Vcl.Units.Messages.WM_LBUTTONUP:
						ControlState &= ~TControlState.csLButtonDown;
						break;
				}
			}
			else if (msg == Borland.Vcl.Units.Controls.CM_VISIBLECHANGED)
			{
				SendDockNotification((uint)msg, Message.WParam, Message.LParam);
			}
			object boxed = Message;
			Dispatch(ref boxed);
			Message = boxed as TMessage ?? Message;
		}

		/// <summary>
		/// Docks the control in NewDockSite at ARect (null or NullDockSite floats it): the control
		/// moves from the old site's dock clients to the new site's, DoDock places it while
		/// csDocking is set, and NewDockSite becomes its host dock site.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void Dock(TWinControl NewDockSite, TRect ARect)
		{
			if (!object.Equals(hostDockSiteValue, NewDockSite))
			{
				if (hostDockSiteValue != null && hostDockSiteValue.DockClients != null)
					hostDockSiteValue.DockClients.Remove(this);
				if (NewDockSite != null && NewDockSite.DockClients != null)
					NewDockSite.DockClients.Add(this);
			}
			ControlState |= TControlState.csDocking;
			try
			{
				DoDock(NewDockSite, ref ARect);
			}
			finally
			{
				ControlState &= ~TControlState.csDocking;
			}
			hostDockSiteValue = NewDockSite;
		}

		/// <summary>
		/// Places the dock rectangle of a docking drag. Without a target that uses a dock manager
		/// the rectangle takes the control's undocked size and is put around the cursor so that the
		/// point where the control was grabbed stays under it; the drag object may then adjust it.
		/// Over such a target it covers the target's window and the dock manager narrows it to the
		/// zone the control would take.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void PositionDockRect(TDragDockObject DragDockObject)
		{
			TWinControl target = DragDockObject.DragTarget as TWinControl;
			if (target == null || !target.UseDockManager)
			{
				int width = DragDockObject.Control.UndockWidth;
				int height = DragDockObject.Control.UndockHeight;
				TPoint pos = DragDockObject.DragPos;
				TRect r;
				r.Left = (int) Math.Round(pos.X - width * DragDockObject.MouseDeltaX);
				r.Top = (int) Math.Round(pos.Y - height * DragDockObject.MouseDeltaY);
				r.Right = r.Left + width;
				r.Bottom = r.Top + height;
				DragDockObject.CurrentDockRect = r;
				DragDockObject.AdjustDockRect(r);
			}
			else
			{
				Interop.NativeMethods.GetWindowRect(target.Handle, out DragDockObject.CurrentDockRect);
				if (target.DockManager != null)
					target.DockManager.PositionDockRect(DragDockObject.Control, DragDockObject.DropControl, DragDockObject.DockAlign, ref DragDockObject.CurrentDockRect);
			}
		}

		/// <summary>
		/// Links the control to an action, or unlinks it with null. The link comes from
		/// GetActionLinkClass; the action's properties are taken over at once (keeping the
		/// control's own values while the action is still loading) and on every change of it, and
		/// the control hears when the action is freed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetAction(TBasicAction Value)
		{
			if (Value == null)
			{
				if (ActionLink != null)
					ActionLink.Free();
				ActionLink = null;
				ControlStyleValue = ControlStyleValue & ~TControlStyle.csActionClient;
			}
			else
			{
				ControlStyleValue = ControlStyleValue | TControlStyle.csActionClient;
				if (ActionLink == null)
					ActionLink = GetActionLinkClass().Create(this) as TControlActionLink;
				ActionLink.Action = Value;
				ActionLink.set_OnChange(new TNotifyEvent(ActionChanged));
				ActionChange(Value, (TComponentHelper.get_ComponentState(Value) & TComponentState.csLoading) != 0);
				TComponentHelper.FreeNotification(Value, this);
			}
		}

		/// <summary>
		/// Whether Align and Anchors leave room for the control's margins; a change realigns the
		/// control.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetAlignWithMargins(bool Value)
		{
			if (IsAlignWithMargins() != Value)
			{
				if (Value)
					ControlStyleValue = ControlStyleValue | TControlStyle.csAlignWithMargins;
				else
					ControlStyleValue = ControlStyleValue & ~TControlStyle.csAlignWithMargins;
				RequestAlign();
			}
		}

		/// <summary>
		/// OnChange of the control's font: the font is now the control's own, not the parent's or
		/// the system's; a new height is remembered for scaling; CM_FONTCHANGED tells the control.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void FontChanged(object Sender)
		{
			UsesParentFont = false;
			UsesSystemFont = false;
			if (FontStorage.Height != fontHeightValue)
			{
				ScalingState |= TScalingFlags.sfFont;
				fontHeightValue = FontStorage.Height;
			}
			Perform(Borland.Vcl.Units.Controls.CM_FONTCHANGED, IntPtr.Zero, IntPtr.Zero);
		}

		/// <summary>
		/// WM_LBUTTONDOWN: ends any mode of other controls, takes the mouse when the control
		/// captures it, remembers the press for a click (csClickEvents) and fires OnMouseDown.
		/// </summary>
		[MessageMethod(513)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void WMLButtonDown(ref TWMMouse Message)
		{
			SendCancelMode(this);
			object message = Message;
			DefaultHandler(ref message);
			Message = message as TWMMouse;
			if ((ControlStyle & TControlStyle.csCaptureMouse) != 0)
				MouseCapture = true;
			if ((ControlStyle & TControlStyle.csClickEvents) != 0)
				ControlStateValue = ControlStateValue | TControlState.csClicked;
			HandleMouseDownMessage(ref Message, TMouseButton.mbLeft, default(TShiftState));
		}

		/// <summary>
		/// WM_LBUTTONUP: lets the mouse go, fires Click when the button was pressed on this control
		/// and is released inside its client area, and fires OnMouseUp.
		/// </summary>
		[MessageMethod(514)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void WMLButtonUp(ref TWMMouse Message)
		{
			object message = Message;
			DefaultHandler(ref message);
			Message = message as TWMMouse;
			if ((ControlStyle & TControlStyle.csCaptureMouse) != 0)
				MouseCapture = false;
			if ((ControlStateValue & TControlState.csClicked) != 0)
			{
				ControlStateValue = ControlStateValue & ~TControlState.csClicked;
				TRect client = ClientRect;
				int x = Message.XPos;
				int y = Message.YPos;
				if (x >= client.Left && x < client.Right && y >= client.Top && y < client.Bottom)
					Click();
			}
			HandleMouseUpMessage(ref Message, TMouseButton.mbLeft);
		}
	}
}
