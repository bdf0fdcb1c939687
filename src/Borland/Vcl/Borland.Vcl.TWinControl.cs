using Borland.Delphi;
using Display.Monitoring;
using Interop;
using WindowVisibilityTables;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Borland.Vcl
{
	public partial class TWinControl : TControl, IWinControl
	{
		[MessageMethod(43)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void WMDrawItem(ref TWMDrawItem Message)
		{
			IntPtr hwndItem = Message.DrawItemStruct.hwndItem;
			object dispatched = Message;
			// Owner-draw messages come to the parent; they are first offered to the control that
			// owns the item window.
			bool handled = Borland.Vcl.Units.Controls.DispatchControlMessage(hwndItem, ref dispatched);
			Message = dispatched as TWMDrawItem;
			if (!handled)
			{
				object boxed = Message;
				DefaultHandler(ref boxed);
				Message = boxed as TWMDrawItem;
			}
		}

		[MessageMethod(44)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void WMMeasureItem(ref TWMMeasureItem Message)
		{
			IntPtr iDCtl = Message.IDCtl;
			object dispatched = Message;
			bool handled = Borland.Vcl.Units.Controls.DispatchControlMessage(iDCtl, ref dispatched);
			Message = dispatched as TWMMeasureItem;
			if (!handled)
			{
				object boxed = Message;
				DefaultHandler(ref boxed);
				Message = boxed as TWMMeasureItem;
			}
		}

		[MessageMethod(20)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void WMEraseBkgnd(ref TWMEraseBkgnd Message)
		{
			TThemeServices themeServices = Borland.Vcl.Units.Themes.ThemeServices();
			if (themeServices.ThemesEnabled && Parent != null && (ControlStyleValue & TControlStyle.csParentBackground) != 0)
			{
				if (Parent.DoubleBuffered)
				{
					Borland.Vcl.Units.Controls.PerformEraseBackground(this, Message.DeviceContext);
				}
				else
				{
					themeServices.DrawParentBackground(Handle, Message.DeviceContext, IntPtr.Zero, false);
				}
			}
			else if (!FDoubleBuffered || Message.OriginalMessage.WParam == Message.OriginalMessage.LParam)
			{
				IntPtr dC = Message.DeviceContext;
				TRect clientRect = ClientRect;
				NativeMethods.FillRect(dC, ref clientRect, BackgroundBrush.Handle);
			}
			// Always reports the background as erased, so Windows does no erase of its own.
			Message.Result = new IntPtr(1);
		}

		[MessageMethod(71)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void WMWindowPosChanged(ref TWMWindowPosMsg Message)
		{
			tagWINDOWPOS windowPos = Message.WindowPos;
			// Flag bits: 1 is SWP_NOSIZE, 2 is SWP_NOMOVE, 8 is SWP_NOREDRAW, and 0xC0 is
			// SWP_SHOWWINDOW|SWP_HIDEWINDOW. A framed control is invalidated before the change and
			// again after it, so both the old frame area and the new one are repainted.
			bool framed = ContainerFlag && (ControlStyle & TControlStyle.csFramed) != 0 && Parent != null && (windowPos.flags & 8) == 0;
			bool moved = (windowPos.flags & 2) == 0 && (int)NativeMethods.IsWindowVisible(WindowHandle) != 0;
			bool sized = (windowPos.flags & 1) == 0 && (int)NativeMethods.IsWindowVisible(WindowHandle) != 0;
			if (framed && (moved | sized))
			{
				InvalidateBounds();
			}
			// Bounds are not read back while the handle is being destroyed.
			if ((ControlState & TControlState.csDestroyingHandle) == 0)
			{
				UpdateBounds();
			}
			base.WMWindowPosChanged(ref Message);
			if (framed && (moved | sized || (windowPos.flags & 0xC0) != 0))
			{
				InvalidateBounds();
			}
		}

		[MessageMethod(70)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void WMWindowPosChanging(ref TWMWindowPosMsg Message)
		{
			if ((TComponentHelper.get_ComponentState(this) & (TComponentState.csReading | TComponentState.csDestroying)) == 0)
			{
				tagWINDOWPOS windowPos = Message.WindowPos;
				// When ConstrainAutoSize rejects the size, SWP_NOSIZE cancels only the resize. A
				// move in the same call still happens.
				if ((windowPos.flags & 1) == 0 && !ConstrainAutoSize(ref windowPos.cx, ref windowPos.cy))
				{
					windowPos.flags |= 1;
				}
				// Written back so the adjusted flags reach the default handler.
				Message.WindowPos = windowPos;
			}
			object boxed = Message;
			DefaultHandler(ref boxed);
			Message = boxed as TWMWindowPosMsg;
		}

		[MessageMethod(5)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void WMSize(ref TWMSize Message)
		{
			// Bounds are updated before the default handler, and children are realigned after it.
			// Resize is not raised while loading.
			UpdateBounds();
			UpdateExplicitBounds();
			object boxed = Message;
			DefaultHandler(ref boxed);
			Message = boxed as TWMSize;
			Realign();
			if ((TComponentHelper.get_ComponentState(this) & TComponentState.csLoading) == 0)
			{
				Resize();
			}
		}

		[MessageMethod(3)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void WMMove(ref TWMPosition Message)
		{
			object boxed = Message;
			DefaultHandler(ref boxed);
			Message = boxed as TWMPosition;
			UpdateBounds();
			UpdateExplicitBounds();
		}

		[MessageMethod(32)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void WMSetCursor(ref TWMSetCursor Message)
		{
			if (Message.CursorWnd == WindowHandle)
			{
				switch (Message.HitTest)
				{
				// HTERROR with a left button press: clicking a disabled area while another window
				// is in front brings the application forward.
				case -2:
					if (Message.MouseMsg == 513 && Borland.Vcl.Units.Forms.Application.Handle != IntPtr.Zero && NativeMethods.GetForegroundWindow() != NativeMethods.GetLastActivePopup(Borland.Vcl.Units.Forms.Application.Handle))
					{
						Borland.Vcl.Units.Forms.Application.BringToFront();
					}
					break;
				case 1:
				{
					// Precedence: a non-default Screen.Cursor wins, then the child control under
					// the mouse, then this control. At design time the arrow is always shown.
					TCursor cursor = Borland.Vcl.Units.Forms.Screen.Cursor;
					if (cursor == TCursor.crDefault)
					{
						TPoint cursorPos;
						NativeMethods.GetCursorPos(out cursorPos);
						TControl control = ControlAtPos(ScreenToClient(cursorPos), false, false, false);
						if (control != null)
						{
							cursor = (((TComponentHelper.get_ComponentState(control) & TComponentState.csDesigning) != 0) ? TCursor.crArrow : control.CursorValue);
						}
						if (cursor == TCursor.crDefault)
						{
							cursor = (((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) != 0) ? TCursor.crArrow : CursorValue);
						}
					}
					if (cursor != TCursor.crDefault)
					{
						NativeMethods.SetCursor(Borland.Vcl.Units.Forms.Screen.get_Cursors((short)cursor));
						// A result of 1 stops Windows from setting its own cursor.
						Message.Result = new IntPtr(1);
						return;
					}
					break;
				}
				}
			}
			object boxed = Message;
			DefaultHandler(ref boxed);
			Message = boxed as TWMSetCursor;
		}

		[MessageMethod(256)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void WMKeyDown(ref TWMKey Message)
		{
			if (!DoKeyDown(ref Message))
			{
				object boxed = Message;
				DefaultHandler(ref boxed);
				Message = boxed as TWMKey;
			}
			UpdateUIState(Message.CharCode);
		}

		[MessageMethod(260)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void WMSysKeyDown(ref TWMKey Message)
		{
			if (!DoKeyDown(ref Message))
			{
				object boxed = Message;
				DefaultHandler(ref boxed);
				Message = boxed as TWMKey;
			}
			UpdateUIState(Message.CharCode);
		}

		[MessageMethod(257)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void WMKeyUp(ref TWMKey Message)
		{
			if (!DoKeyUp(ref Message))
			{
				object boxed = Message;
				DefaultHandler(ref boxed);
				Message = boxed as TWMKey;
			}
		}

		[MessageMethod(261)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void WMSysKeyUp(ref TWMKey Message)
		{
			if (!DoKeyUp(ref Message))
			{
				object boxed = Message;
				DefaultHandler(ref boxed);
				Message = boxed as TWMKey;
			}
		}

		[MessageMethod(258)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void WMChar(ref TWMKey Message)
		{
			// With one-byte system characters, input goes through the ANSI path instead of
			// DoKeyPress.
			if (Marshal.SystemDefaultCharSize == 1)
			{
				HandleAnsiChar(this, ref Message);
			}
			else if (!DoKeyPress(ref Message))
			{
				object boxed = Message;
				DefaultHandler(ref boxed);
				Message = boxed as TWMKey;
			}
		}

		[MessageMethod(274)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void WMSysCommand(ref TWMSysCommand Message)
		{
			// Only SC_KEYMENU is handled here; the low four bits of the command are masked off as
			// Win32 requires. Space and '-' open the system menus and are left to the default
			// path. The keystroke goes to the parent form, but not when minimized, while the mouse
			// is captured, or for the main form.
			if ((Message.CmdType.ToInt64() & 0xFFF0) == 61696 && Message.Key != 32 && Message.Key != 45 && (int)NativeMethods.IsIconic(WindowHandle) == 0 && NativeMethods.GetCapture() == IntPtr.Zero && !object.Equals(Borland.Vcl.Units.Forms.Application.MainForm, this))
			{
				TCustomForm parentForm = Borland.Vcl.Units.Forms.GetParentForm(this, true);
				// A nonzero reply from the parent form means the menu key was consumed.
				if (parentForm != null && parentForm.Perform(45079u, Message.OriginalMessage.WParam, Message.OriginalMessage.LParam) != IntPtr.Zero)
				{
					return;
				}
			}
			if ((Message.CmdType.ToInt64() & 0xFFF0) != 61696 || !ForwardSysCommand(ref Message, this))
			{
				object boxed = Message;
				DefaultHandler(ref boxed);
				Message = boxed as TWMSysCommand;
			}
		}

		[MessageMethod(47)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void WMCharToItem(ref TWMCharToItem Message)
		{
			IntPtr listBox = Message.ListBox;
			object dispatched = Message;
			bool handled = Borland.Vcl.Units.Controls.DispatchControlMessage(listBox, ref dispatched);
			Message = dispatched as TWMCharToItem;
			if (!handled)
			{
				object boxed = Message;
				DefaultHandler(ref boxed);
				Message = boxed as TWMCharToItem;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[MessageMethod(528)]
		public virtual void WMParentNotify(ref TWMParentNotify Message)
		{
			// Only create and destroy notifications carry a child window handle; the other events
			// carry coordinates and go straight to the default handler.
			if (Message.Event == 1 || Message.Event == 2)
			{
				IntPtr childWnd = Message.ChildWnd;
				object dispatched = Message;
				bool handled = Borland.Vcl.Units.Controls.DispatchControlMessage(childWnd, ref dispatched);
				Message = dispatched as TWMParentNotify;
				if (handled)
				{
					return;
				}
			}
			object boxed = Message;
			DefaultHandler(ref boxed);
			Message = boxed as TWMParentNotify;
		}

		[MessageMethod(46)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void WMVKeyToItem(ref TWMCharToItem Message)
		{
			IntPtr listBox = Message.ListBox;
			object dispatched = Message;
			bool handled = Borland.Vcl.Units.Controls.DispatchControlMessage(listBox, ref dispatched);
			Message = dispatched as TWMCharToItem;
			if (!handled)
			{
				object boxed = Message;
				DefaultHandler(ref boxed);
				Message = boxed as TWMCharToItem;
			}
		}

		[MessageMethod(2)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void WMDestroy(ref TWMNoParams Message)
		{
			// The window text is kept only when no text is stored yet, and it is read before the
			// handle goes away.
			if (Borland.Delphi.Units.System.CompareStrings(TextValue, null) == 0)
			{
				TextValue = GetText();
			}
			object boxed = Message;
			DefaultHandler(ref boxed);
			Message = boxed as TWMNoParams;
		}

		[MessageMethod(33)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void WMMouseActivate(ref TWMMouseActivate Message)
		{
			if (IsControlActivateMsg(ref Message, this) && Message.Result == IntPtr.Zero && HandleAllocated())
			{
				object boxed = Message;
				DefaultHandler(ref boxed);
				Message = boxed as TWMMouseActivate;
			}
		}

		[MessageMethod(130)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void WMNCDestroy(ref TWMNoParams Message)
		{
			// The handle is still needed as the map key, so the default handler runs and the map
			// entry is cleared before the handle is zeroed.
			object boxed = Message;
			DefaultHandler(ref boxed);
			Message = boxed as TWMNoParams;
			Borland.Vcl.Units.Controls.HandleControlMap[WindowHandle] = null;
			WindowHandle = IntPtr.Zero;
			HandleVisibleFlag = false;
		}

		[MessageMethod(132)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void WMNCHitTest(ref TWMPosition Message)
		{
			// At design time a child control reports HTCLIENT everywhere, borders included.
			if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) != 0 && ParentControl != null)
			{
				Message.Result = new IntPtr(1);
			}
			else
			{
				object boxed = Message;
				DefaultHandler(ref boxed);
				Message = boxed as TWMPosition;
			}
		}

		[MessageMethod(133)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void WMNCPaint(ref TWMNCPaint Message)
		{
			// GetWindowDC covers the whole window, so all rectangles here end up in window
			// coordinates, with (0,0) at the outer top-left corner. The fill runs only when a
			// bevel or border width is set.
			if (BevelKind != 0 || BorderWidth > 0)
			{
				IntPtr dC = NativeMethods.GetWindowDC(Handle);
				try
				{
					TRect clientRect;
					TRect windowRect;
					NativeMethods.GetClientRect(Handle, out clientRect);
					NativeMethods.GetWindowRect(Handle, out windowRect);
					// Mapping the screen window rect into client coordinates makes Left and Top
					// the negative offset of the client origin. Example: with a 2-pixel frame they
					// are -2, so client (0,0,100,50) is offset to (2,2,102,52).
					NativeMethods.MapWindowPoints(IntPtr.Zero, Handle, ref windowRect, 2u);
					Borland.Vcl.Units.Types.OffsetRect(ref clientRect, -windowRect.Left, -windowRect.Top);
					// Clipping out the client area keeps this painting on the non-client frame
					// only.
					NativeMethods.ExcludeClipRect(dC, clientRect.Left, clientRect.Top, clientRect.Right, clientRect.Bottom);
					TRect savedRect = windowRect;
					NativeMethods.InflateRect(ref clientRect, (int)BorderWidth, (int)BorderWidth);
					windowRect = clientRect;
					int num = (int)NativeMethods.GetWindowLong(Handle, -16);
					// WS_VSCROLL and WS_HSCROLL widen the area by the scroll bar size, so the
					// bevel is drawn outside the bars.
					if ((num & 0x200000) != 0)
					{
						windowRect.Right += MonitorApi.GetMetricSafe(20);
					}
					if ((num & 0x100000) != 0)
					{
						windowRect.Bottom += MonitorApi.GetMetricSafe(21);
					}
					if (BevelKind != 0)
					{
						// Inner and outer bevels each take BevelWidth. Example: BevelWidth 2 with
						// both set grows each selected edge by 4 pixels.
						int num2 = 0;
						if (BevelInner != 0)
						{
							num2 += (int)BevelWidth;
						}
						if (BevelOuter != 0)
						{
							num2 += (int)BevelWidth;
						}
						if ((BevelEdges & TBevelEdges.beLeft) != 0)
						{
							windowRect.Left -= num2;
						}
						if ((BevelEdges & TBevelEdges.beTop) != 0)
						{
							windowRect.Top -= num2;
						}
						if ((BevelEdges & TBevelEdges.beRight) != 0)
						{
							windowRect.Right += num2;
						}
						if ((BevelEdges & TBevelEdges.beBottom) != 0)
						{
							windowRect.Bottom += num2;
						}
						// The 0x2000 flag (BF_ADJUST) makes DrawEdge shrink windowRect to the area
						// inside the bevel. The clip that follows therefore keeps the fill from
						// painting over the edge.
						NativeMethods.DrawEdge(dC, ref windowRect, (uint)(BevelLookup.InnerStyles[(int)BevelInner] | BevelLookup.OuterStyles[(int)BevelOuter]), (uint)((byte)BevelEdges | BevelLookup.EdgeStyles[(int)BevelKind] | BevelLookup.Ctl3DStyles[Ctl3D ? 1 : 0] | 0x2000));
					}
					NativeMethods.IntersectClipRect(dC, windowRect.Left, windowRect.Top, windowRect.Right, windowRect.Bottom);
					windowRect = savedRect;
					// A region of 1 means the whole frame needs repainting. Any other region is
					// mapped and intersected, so only the invalid part is filled.
					if (Message.Region == new IntPtr(1))
					{
						Borland.Vcl.Units.Types.OffsetRect(ref windowRect, -windowRect.Left, -windowRect.Top);
					}
					else
					{
						NativeMethods.GetRgnBox(Message.Region, out clientRect);
						NativeMethods.MapWindowPoints(IntPtr.Zero, Handle, ref clientRect, 2u);
						Borland.Vcl.Units.Types.IntersectRect(out windowRect, windowRect, clientRect);
						Borland.Vcl.Units.Types.OffsetRect(ref windowRect, -savedRect.Left, -savedRect.Top);
					}
					NativeMethods.FillRect(dC, ref windowRect, Brush.Handle);
				}
				finally
				{
					NativeMethods.ReleaseDC(Handle, dC);
				}
			}
			// The default handler runs after the custom frame, so the standard border and scroll
			// bars are drawn last.
			object boxed = Message;
			DefaultHandler(ref boxed);
			Message = boxed as TWMNCPaint;
			if (Borland.Vcl.Units.Themes.ThemeControl(this) && (ControlStyle & TControlStyle.csNeedsBorderPaint) != 0)
			{
				Borland.Vcl.Units.Themes.ThemeServices().PaintBorder(this, false);
			}
		}

		[MessageMethod(785)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void WMPaletteChanged(ref TMessage Message)
		{
			Message.Result = (PaletteChanged(false) ? new IntPtr(1) : IntPtr.Zero);
		}

		[MessageMethod(26)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void WMWinIniChange(ref TMessage Message)
		{
			Perform(45093u, Message.WParam, Message.LParam);
		}

		[MessageMethod(29)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void WMFontChange(ref TMessage Message)
		{
			Perform(45094u, IntPtr.Zero, IntPtr.Zero);
		}

		[MessageMethod(30)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void WMTimeChange(ref TMessage Message)
		{
			Perform(45095u, IntPtr.Zero, IntPtr.Zero);
		}

		[MessageMethod(7)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void WMSetFocus(ref TWMSetFocus Message)
		{
			object boxed = Message;
			DefaultHandler(ref boxed);
			Message = boxed as TWMSetFocus;
			SetIme();
			InvalidateDockHostSite(false);
		}

		[MessageMethod(8)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void WMKillFocus(ref TWMKillFocus Message)
		{
			object boxed = Message;
			DefaultHandler(ref boxed);
			Message = boxed as TWMKillFocus;
			ResetIme();
			InvalidateDockHostSite(true);
		}

		[MessageMethod(269)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void WMIMEStartComp(ref TMessage Message)
		{
			FInImeComposition = true;
			object boxed = Message;
			DefaultHandler(ref boxed);
			Message = boxed as TMessage;
		}

		[MessageMethod(270)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void WMIMEEndComp(ref TMessage Message)
		{
			FInImeComposition = false;
			object boxed = Message;
			DefaultHandler(ref boxed);
			Message = boxed as TMessage;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[MessageMethod(123)]
		public virtual void WMContextMenu(ref TWMContextMenu Message)
		{
			// A nonzero result means the menu was already handled further down.
			if (Message.Result != IntPtr.Zero)
			{
				return;
			}
			TSmallPoint pos = Message.Pos;
			TPoint point = default(TPoint);
			point.X = pos.X;
			point.Y = pos.Y;
			TControl control = ControlAtPos(ScreenToClient(point), false, false, false);
			if (control != null)
			{
				TSmallPoint pos2 = Message.Pos;
				TPoint point2 = default(TPoint);
				point2.X = pos2.X;
				point2.Y = pos2.Y;
				// The child gets the point in screen coordinates as sent; the parent's handler
				// runs only if the child leaves the result zero.
				Message.Result = control.Perform(123u, IntPtr.Zero, Borland.Vcl.Units.WinUtils.PointToLParam(point2));
			}
			if (Message.Result == IntPtr.Zero)
			{
				base.WMContextMenu(ref Message);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[MessageMethod(45111)]
		public virtual void CMChanged(ref TCMChanged Message)
		{
			if (ParentControl != null)
			{
				TMessage Event = Borland.Vcl.Units.Messages.UnwrapMessage(Message);
				ParentControl.get_WindowProc()(ref Event);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[MessageMethod(45102)]
		public virtual void CMChildKey(ref TCMChildKey Message)
		{
			TMessage Event = Borland.Vcl.Units.Messages.UnwrapMessage(Message);
			if (ParentControl != null)
			{
				ParentControl.get_WindowProc()(ref Event);
			}
			// The parent's result is copied back so the sender sees whether the key was taken.
			Message.Result = Event.Result;
		}

		[MessageMethod(45061)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void CMDialogKey(ref TWMKey Message)
		{
			object boxed = Message;
			Broadcast(ref boxed);
			Message = boxed as TWMKey;
		}

		[MessageMethod(45062)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void CMDialogChar(ref TWMKey Message)
		{
			object boxed = Message;
			Broadcast(ref boxed);
			Message = boxed as TWMKey;
		}

		[MessageMethod(45067)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void CMVisibleChanged(ref TMessage Message)
		{
			// Focus is moved away before the control is hidden.
			if (!IsVisible && Parent != null)
			{
				DefocusInParentForm(false);
			}
			if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) == 0 || (ControlStyle & TControlStyle.csNoDesignVisible) != 0)
			{
				UpdateControlState();
			}
		}

		[MessageMethod(45068)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void CMEnabledChanged(ref TMessage Message)
		{
			if (!Enabled && Parent != null)
			{
				DefocusInParentForm(false);
			}
			if (HandleAllocated() && (TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) == 0)
			{
				// At design time the window stays enabled whatever Enabled says.
				NativeMethods.EnableWindow(WindowHandle, (LongBool)(Enabled ? -1 : 0));
			}
		}

		[MessageMethod(45069)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void CMColorChanged(ref TMessage Message)
		{
			base.CMColorChanged(ref Message);
			BackgroundBrush.Color = ColorStorage;
			NotifyControls(45065);
		}

		[MessageMethod(45070)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void CMFontChanged(ref TMessage Message)
		{
			base.CMFontChanged(ref Message);
			if (HandleAllocated())
			{
				// 48 is WM_SETFONT, so the native window uses the new font.
				Perform(48u, FontStorage.Handle, IntPtr.Zero);
			}
			NotifyControls(45320);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[MessageMethod(45115)]
		public virtual void CMBorderChanged(ref TMessage Message)
		{
			object boxed = Message;
			DefaultHandler(ref boxed);
			Message = boxed as TMessage;
			if (HandleAllocated())
			{
				// 55 combines NOSIZE, NOMOVE, NOZORDER, NOACTIVATE and FRAMECHANGED. This makes
				// Windows recompute the frame for the new border without moving the window.
				NativeMethods.SetWindowPos(Handle, IntPtr.Zero, 0, 0, 0, 0, 55u);
				if (Visible)
				{
					Invalidate();
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[MessageMethod(45071)]
		public virtual void CMCursorChanged(ref TMessage Message)
		{
			if (NativeMethods.GetCapture() == IntPtr.Zero)
			{
				TPoint P;
				NativeMethods.GetCursorPos(out P);
				if (object.Equals(Borland.Vcl.Units.Controls.FindDragTarget(P, false), this))
				{
					// Sends WM_SETCURSOR as if over the client area, but only when nothing holds
					// the mouse and the mouse is over this control.
					Perform(32u, Handle, new IntPtr(1));
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[MessageMethod(45072)]
		public virtual void CMCtl3DChanged(ref TMessage Message)
		{
			if ((ControlStyle & TControlStyle.csFramed) != 0 && Parent != null && HandleAllocated() && (int)NativeMethods.IsWindowVisible(WindowHandle) != 0)
			{
				InvalidateBounds();
			}
			NotifyControls(45073);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[MessageMethod(45073)]
		public virtual void CMParentCtl3DChanged(ref TMessage Message)
		{
			if (ChildrenReadNotifier)
			{
				// A nonzero WParam means LParam carries the flag; otherwise the parent's value is
				// taken.
				if (Message.WParam != IntPtr.Zero)
				{
					SetContainerFlag(Message.LParam != IntPtr.Zero);
				}
				else
				{
					SetContainerFlag(ParentControl.ContainerFlag);
				}
				ChildrenReadNotifier = true;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[MessageMethod(45081)]
		public virtual void CMShowingChanged(ref TMessage Message)
		{
			NativeMethods.SetWindowPos(WindowHandle, IntPtr.Zero, 0, 0, 0, 0, WordLookup.Values[HandleVisibleFlag ? 1 : 0]);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[MessageMethod(45090)]
		public virtual void CMShowHintChanged(ref TMessage Message)
		{
			object boxed = Message;
			DefaultHandler(ref boxed);
			Message = boxed as TMessage;
			NotifyControls(45091);
		}
	}
}
