using System;
using System.Runtime.InteropServices;
using System.Runtime;
using Borland.Delphi;
using Borland.Vcl;

namespace Borland.Vcl {
	public partial class TWinControl : TControl, Borland.Vcl.IWinControl {

		#region Public Methods

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[MessageMethod(WinControlConsts.CM_ENTER)]
		public virtual void CMEnter(ref TWMNoParams Message) {
			// A keyboard layout is loaded only in a Middle East locale, and only when the name for
			// the current reading order is non-empty.
			if (Borland.Vcl.Units.SysUtils.SysLocale.MiddleEast) {
				if (UseRightToLeftReading()) {
					if (Borland.Delphi.Units.System.CompareStrings(Borland.Vcl.Units.Forms.Application.BiDiKeyboard, "") != 0)
						Interop.NativeMethods.LoadKeyboardLayout(Borland.Vcl.Units.Forms.Application.BiDiKeyboard, 1);
				} else { if (Borland.Delphi.Units.System.CompareStrings(Borland.Vcl.Units.Forms.Application.NonBiDiKeyboard, "") != 0)
						Interop.NativeMethods.LoadKeyboardLayout(Borland.Vcl.Units.Forms.Application.NonBiDiKeyboard, 1); }
			}
			DoEnter();
		}


		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[MessageMethod(WinControlConsts.CM_EXIT)]
		public virtual void CMExit(ref TWMNoParams Message) {
			DoExit();
		}


		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[MessageMethod(WinControlConsts.CM_DESIGNHITTEST)]
		public virtual void CMDesignHitTest(ref TWMMouse Message) {
			// Base hit testing runs only when no child control took the mouse message.
			if (!IsControlMouseMsg(ref Message))
				base.CMDesignHitTest(ref Message);
		}


		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[MessageMethod(WinControlConsts.CM_SYSCOLORCHANGE)]
		public virtual void CMSysColorChange(ref TMessage Message) {
			// Every broadcast handler boxes the message for Broadcast and casts it back, so a
			// Result set by a child reaches the caller.
			object sender = Message;
			Broadcast(ref sender);
			Message = sender as TMessage;
		}


		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[MessageMethod(WinControlConsts.CM_SYSFONTCHANGED)]
		public virtual void CMSysFontChanged(ref TMessage Message) {
			base.CMSysFontChanged(ref Message);
			object sender = Message;
			Broadcast(ref sender);
			Message = sender as TMessage;
		}


		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[MessageMethod(WinControlConsts.CM_WININICHANGE)]
		public virtual void CMWinIniChange(ref TWMWinIniChange Message) {
			object sender = Message;
			Broadcast(ref sender);
			Message = sender as TWMWinIniChange;
		}


		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[MessageMethod(WinControlConsts.CM_FONTCHANGE)]
		public virtual void CMFontChange(ref TMessage Message) {
			object sender = Message;
			Broadcast(ref sender);
			Message = sender as TMessage;
		}


		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[MessageMethod(WinControlConsts.CM_TIMECHANGE)]
		public virtual void CMTimeChange(ref TMessage Message) {
			object sender = Message;
			Broadcast(ref sender);
			Message = sender as TMessage;
		}


		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[MessageMethod(WinControlConsts.CM_DRAG)]
		public virtual void CMDrag(ref TCMDrag Message) {
			TDragRec Rec = Message.DragRec;
			switch (Message.DragMessage) {
				case TDragMessage.dmDragEnter:
				case TDragMessage.dmDragLeave:
				case TDragMessage.dmDragMove:
				case TDragMessage.dmDragDrop:
					if (Rec.Target != null)
						(Rec.Target as TControl).HandleDragMessage(ref Message);
					break;
				case TDragMessage.dmFindTarget:
					// A drag target is the child under the cursor, or this control when there is
					// none.
					TControl ffTar = ControlAtPos(ScreenToClient(Rec.Pos), false, false, false);
					if (ffTar == null)
						ffTar = this;
					Rec.Target = ffTar;
					// Rec is written back so that the chosen target reaches the sender.
					Message.DragRec = Rec;
					break;
			}
		}


		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[MessageMethod(WinControlConsts.CN_KEYDOWN)]
		public virtual void CNKeyDown(ref TWMKey Message) {
			// Assume the key is handled and clear Result only at the end, so any early return
			// leaves it marked as consumed.
			Message.Result = (System.IntPtr)1;
			UpdateUIState(Message.CharCode);
			if (!IsShortCutKey(ref Message)) {
				if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) == 0) {
					// A nonzero reply to CM_CHILDKEY means some handler took the key, so it stays
					// consumed.
					if (Perform(WinControlConsts.CM_CHILDKEY, unchecked((System.IntPtr)Message.CharCode), Handle) != System.IntPtr.Zero)
						return;
					long KeyType = 0L;
					switch (Message.CharCode) {
						case (ushort)System.Windows.Forms.Keys.Cancel:
						case (ushort)System.Windows.Forms.Keys.Return:
						case (ushort)System.Windows.Forms.Keys.Escape:
						case (ushort)System.Windows.Forms.Keys.Execute:
							// Each KeyType value is the bit tested against the WM_GETDLGCODE reply
							// at the check below; keys outside these groups keep 0 and never reach
							// the parent form.
							KeyType = 4;
							break;
						case (ushort)System.Windows.Forms.Keys.Left:
						case (ushort)System.Windows.Forms.Keys.Up:
						case (ushort)System.Windows.Forms.Keys.Right:
						case (ushort)System.Windows.Forms.Keys.Down:
							KeyType = 1;
							break;
						case (ushort)System.Windows.Forms.Keys.Tab:
							KeyType = 2;
							break;
					}
					// Short-circuit order matters: the parent form is asked to run the dialog key
					// only for navigation keys that the control neither claims through
					// CM_WANTSPECIALKEY nor keeps through the matching bit of its WM_GETDLGCODE
					// reply.
					if ((KeyType != 0L) && (Perform(WinControlConsts.CM_WANTSPECIALKEY, unchecked((System.IntPtr)Message.CharCode), System.IntPtr.Zero) == System.IntPtr.Zero) && ((Perform(WinControlConsts.WM_GETDLGCODE, System.IntPtr.Zero, System.IntPtr.Zero).ToInt64() & KeyType) == 0L) && (Borland.Vcl.Units.Forms.GetParentForm(this, true).Perform(WinControlConsts.CM_DIALOGKEY, unchecked((System.IntPtr)Message.CharCode), Message.KeyData) != System.IntPtr.Zero))
						return;
				}
				Message.Result = System.IntPtr.Zero;
			}
		}


		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[MessageMethod(WinControlConsts.CN_KEYUP)]
		public virtual void CNKeyUp(ref TWMKey Message) {
			if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) == 0) {
				switch (Message.CharCode) {
					case (ushort)System.Windows.Forms.Keys.Cancel:
					case (ushort)System.Windows.Forms.Keys.Tab:
					case (ushort)System.Windows.Forms.Keys.Return:
					case (ushort)System.Windows.Forms.Keys.Escape:
					case (ushort)System.Windows.Forms.Keys.Left:
					case (ushort)System.Windows.Forms.Keys.Up:
					case (ushort)System.Windows.Forms.Keys.Right:
					case (ushort)System.Windows.Forms.Keys.Down:
					case (ushort)System.Windows.Forms.Keys.Execute:
						// A key release counts as handled only when the control claimed the key as
						// special.
						Message.Result = Perform(WinControlConsts.CM_WANTSPECIALKEY, unchecked((System.IntPtr)Message.CharCode), System.IntPtr.Zero);
						break;
				}
			}
		}


		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[MessageMethod(WinControlConsts.CN_CHAR)]
		public virtual void CNChar(ref TWMKey Message) {
			if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) == 0) {
				Message.Result = (System.IntPtr)1;
				// Through short-circuiting, the parent form is never asked when the control wants
				// all characters; Result stays 1 only when the form consumed the character.
				if (((Perform(WinControlConsts.WM_GETDLGCODE, System.IntPtr.Zero, System.IntPtr.Zero).ToInt64() & WinControlConsts.DLGC_WANTCHARS) != 0L) || (Borland.Vcl.Units.Forms.GetParentForm(this, true).Perform(WinControlConsts.CM_DIALOGCHAR, unchecked((System.IntPtr)Message.CharCode), Message.KeyData) == System.IntPtr.Zero)) {
					Message.Result = System.IntPtr.Zero;
				}
			}
		}


		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[MessageMethod(WinControlConsts.CN_SYSKEYDOWN)]
		public virtual void CNSysKeyDown(ref TWMKey Message) {
			Message.Result = (System.IntPtr)1;
			if (!IsShortCutKey(ref Message)) {
				// At design time the key is always left unhandled; otherwise it is cleared only
				// when neither a child handler nor the parent form consumed it.
				if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) != 0 || (Perform(WinControlConsts.CM_CHILDKEY, unchecked((System.IntPtr)Message.CharCode), Handle) == System.IntPtr.Zero) && (Borland.Vcl.Units.Forms.GetParentForm(this, true).Perform(WinControlConsts.CM_DIALOGKEY, unchecked((System.IntPtr)Message.CharCode), Message.KeyData) == System.IntPtr.Zero)) {
					Message.Result = System.IntPtr.Zero;
				}
			}
		}


		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[MessageMethod(WinControlConsts.CN_SYSCHAR)]
		public virtual void CNSysChar(ref TWMKey Message) {
			if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) == 0) {
				// Space is left out, so Alt+Space keeps its incoming Result.
				if (Message.CharCode != System.Convert.ToUInt16(System.Windows.Forms.Keys.Space))
					Message.Result = Borland.Vcl.Units.Forms.GetParentForm(this, true).Perform(WinControlConsts.CM_DIALOGCHAR, unchecked((System.IntPtr)Message.CharCode), Message.KeyData);
			}
		}


		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[MessageMethod(WinControlConsts.CM_RECREATEWND)]
		public virtual void CMRecreateWnd(ref TMessage Message) {
			// Focus is read before the handle is destroyed, because it cannot be read afterwards.
			bool Focused = this.Focused();
			UpdateRecreatingFlag(true);
			try {
				DestroyHandle();
				UpdateControlState();
			} finally {
				// The recreating flag is cleared even when destroy or update throws.
				UpdateRecreatingFlag(false);
			}
			// Focus is restored only if a window handle exists again after UpdateControlState.
			if (Focused && (unchecked((System.IntPtr)0L) != WindowHandle))
				Interop.NativeMethods.SetFocus(WindowHandle);
		}


		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[MessageMethod(WinControlConsts.CM_INVALIDATE)]
		public virtual void CMInvalidate(ref TMessage Message) {
			if (HandleAllocated()) {
				// WParam 1 tells the parent this is a child notification, so the parent passes it
				// up and does not repaint itself.
				if (Parent != null)
					Parent.Perform(WinControlConsts.CM_INVALIDATE, unchecked((System.IntPtr)1), System.IntPtr.Zero);
				if (Message.WParam == System.IntPtr.Zero) {
					// Non-opaque controls ask for their background to be erased, passed as
					// LongBool -1 for true.
					Interop.NativeMethods.InvalidateRect(WindowHandle, System.IntPtr.Zero, unchecked((Borland.Delphi.LongBool)(((ControlStyle & TControlStyle.csOpaque) == 0 ? 1 : 0) * (-1)))); if (Borland.Vcl.Units.Themes.ThemeServices().ThemesEnabled) {
						// With themes, children marked csParentBackground draw this control's
						// background, so they must repaint too.
						for (System.Int32 FIdx = 0; FIdx < ControlCount; FIdx++) {
							if ((get_Controls(FIdx).ControlStyle & TControlStyle.csParentBackground) != 0)
								get_Controls(FIdx).Invalidate();
						}
					}
				}
			}
		}


		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[MessageMethod(WinControlConsts.CM_BIDIMODECHANGED)]
		public virtual void CMBiDiModeChanged(ref TMessage Message) {
			base.CMBiDiModeChanged(ref Message);
			// In a Middle East locale the window is recreated, because the right-to-left ex-styles
			// are applied only in CreateParams. Children are notified in every case.
			if ((Borland.Vcl.Units.SysUtils.SysLocale.MiddleEast) && (Message.WParam == System.IntPtr.Zero))
				RecreateWnd();
			NotifyControls(WinControlConsts.CM_PARENTBIDIMODECHANGED);
		}


		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[MessageMethod(WinControlConsts.CM_TEXTCHANGED)]
		public virtual void CMTextChanged(ref TMessage Message) {
			object Sender = Message;
			DefaultHandler(ref Sender);
			Message = Sender as TMessage;
			// The dock host site is refreshed after default handling so that it shows the new
			// text.
			InvalidateDockHostSite(false);
		}


		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[MessageMethod(WinControlConsts.WM_PRINTCLIENT)]
		public virtual void WMPrintClient(ref TWMPrint Message) {
			// A Result of 1 means the message is already handled, so it goes to default handling.
			if (Message.Result != unchecked((System.IntPtr)1)) {
				if (((Message.Flags.ToInt64() & WinControlConsts.PRF_CHECKVISIBLE) == 0L) || Visible) {
					// The device context is saved and restored so that changes PaintHandler makes
					// do not reach the caller's context.
					int SavedIndex = Interop.NativeMethods.SaveDC(Message.DeviceContext);
					try {
						TWMPaint PaintMsg = new TWMPaint(Message.OriginalMessage);
						PaintHandler(ref PaintMsg);
					} finally {
						Interop.NativeMethods.RestoreDC(Message.DeviceContext, SavedIndex);
					}
				} else {
					object Sender = Message;
					DefaultHandler(ref Sender);
					Message = Sender as TWMPrint;
				}
			} else {
				object Sender = Message;
				DefaultHandler(ref Sender);
				Message = Sender as TWMPrint;
			}
		}

		#endregion Public Methods 

		#region Internal Methods

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: THandle]
		internal System.IntPtr GetHandleValue() {
			System.IntPtr Result;
			if (FHandle != null) {
				var _temp_Result = FHandle.Handle;
				Result = _temp_Result;
			} else {
				var _temp_Result = @System.IntPtr.Zero;
				Result = _temp_Result;
			}
			return Result;
		}


		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void SetHandleValue([THandle] System.IntPtr Value) {
			// Setting zero without a wrapper allocates nothing, and reading it back then still
			// gives zero.
			if (FHandle == null) {
				if (Value == System.IntPtr.Zero)
					return;
				FHandle = new THwndWrapper();
			}
			FHandle.Handle = Value;
		}

		#endregion Internal Methods

		#region Methods

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[MessageMethod(WinControlConsts.WM_IME_CHAR)]
		public virtual void WMIMEChar(ref TWMKey Message) {
			// A default character size of 1 means an ANSI system, so IME characters go through the
			// byte-based handler.
			if (System.Runtime.InteropServices.Marshal.SystemDefaultCharSize == 1) {
				HandleImeCharMessage(this, ref Message);
			} else {
				object Sender = Message;
				DefaultHandler(ref Sender);
				Message = Sender as TWMKey;
			}
		}


		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: TCaption]
		public override string GetTextPiece(int Size) {
			string Result, Buffer = null;
			if (WindowHandle != System.IntPtr.Zero) {
				// One extra slot is allowed for the terminating null.
				Perform(WinControlConsts.WM_GETTEXT, unchecked((System.IntPtr)(Size + 1)), ref Buffer, (uint)(Size + 1), true);
				Result = Buffer;
			} else {
				Result = base.GetTextPiece(Size);
			}
			return Result;
		}


		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override int GetTextLen() {
			int Result;
			if (WindowHandle != System.IntPtr.Zero) {
				Result = (int)Perform(WinControlConsts.WM_GETTEXTLENGTH, System.IntPtr.Zero, System.IntPtr.Zero).ToInt64();
			} else {
				string Text = TextValue;
				// With no window, the stored text is used and null counts as length 0.
				Result = (Text == null) ? 0 : Text.Length;
			}
			return Result;
		}


		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void SetText([System.Runtime.InteropServices.In] [TCaption] string Value) {
			// Unchanged text is skipped, so CM_TEXTCHANGED fires only on a real change.
			if (Borland.Delphi.Units.System.CompareStrings(GetText(), Value) != 0) {
				if (WindowHandle != System.IntPtr.Zero)
					Perform(WinControlConsts.WM_SETTEXT, System.IntPtr.Zero, Value);
				else
					TextValue = Value;
				Perform(WinControlConsts.CM_TEXTCHANGED, System.IntPtr.Zero, System.IntPtr.Zero);
			}
		}


		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void ActionChange(object Sender, bool CheckDefaults) {
			base.ActionChange(Sender, CheckDefaults);
			if (Sender is TCustomAction) {
				TCustomAction Action = Sender as TCustomAction;
				// With CheckDefaults set, only a HelpContext still at 0 is overwritten.
				if (!CheckDefaults || HelpContext == 0)
					HelpContext = Action.HelpContext;
			}
		}


		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void AddBiDiModeExStyle(ref uint ExStyle) {
			if (UseRightToLeftReading())
				ExStyle = ExStyle | WinControlConsts.WS_EX_RTLREADING;
			if (UseRightToLeftScrollBar())
				ExStyle = ExStyle | WinControlConsts.WS_EX_LEFTSCROLLBAR;
			// Alignment is mirrored: left-justify becomes WS_EX_RIGHT. WS_EX_LEFT is 0, so
			// right-justify adds no bit, and centred text is left untouched.
			if (UseRightToLeftAlignment()) {
				TAlignment EffectiveAlignment = GetControlsAlignment();
				switch (EffectiveAlignment) {
					case TAlignment.taLeftJustify:
						ExStyle = ExStyle | WinControlConsts.WS_EX_RIGHT;
						break;
					case TAlignment.taRightJustify:
						ExStyle = ExStyle | WinControlConsts.WS_EX_LEFT;
						break;
				}
			}
		}


		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void AssignTo(System.MarshalByRefObject Dest) {
			base.AssignTo(Dest);
			if (Dest is TCustomAction)
				(Dest as TCustomAction).HelpContext = HelpContext;
		}


		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual void AdjustClientRect(ref TRect Rect) {
			// The rect shrinks by Padding: (0,0,200,100) with padding 5 on every side gives
			// (5,5,195,95).
			Rect.Left += (int) Padding.Left;
			Rect.Top += (int) Padding.Top;
			Rect.Right = Rect.Right - (int) Padding.Right;
			Rect.Bottom = Rect.Bottom - (int) Padding.Bottom;
		}


		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void AdjustSize() {
			// Skipped while loading or without a window, because SetWindowPos needs a handle.
			if ((TComponentHelper.get_ComponentState(this) & TComponentState.csLoading) == 0 && HandleAllocated()) {
				Interop.NativeMethods.SetWindowPos(Handle, System.IntPtr.Zero, 0, 0, Width, Height, WinControlConsts.SWP_NOZORDER | WinControlConsts.SWP_NOMOVE | WinControlConsts.SWP_NOACTIVATE);
				RequestAlign();
			}
		}


		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual void AlignControls(TControl AControl, ref TRect Rect) {
			ControlListModels.ControlListHolder rec;
			rec.Control = AControl;
			// Stale dock bounds are reset before any layout uses them.
			if (DockManagerEnabled && DockBoundsStale && DockManager2 != null)
				DockManager2.ResetBounds(false);
			if (AllChildrenAnchoredTopLeft(this)) {
				AdjustClientRect(ref Rect);
				rec.Items = new TList();
				try {
					// The order is fixed: top and bottom strips take the full width first, left
					// and right share the remaining height, and client gets what is left.
					CollectAlignList(ref Rect, this, ref rec, TAlign.alTop);
					CollectAlignList(ref Rect, this, ref rec, TAlign.alBottom);
					CollectAlignList(ref Rect, this, ref rec, TAlign.alLeft);
					CollectAlignList(ref Rect, this, ref rec, TAlign.alRight);
					CollectAlignList(ref Rect, this, ref rec, TAlign.alClient);
					CollectAlignList(ref Rect, this, ref rec, TAlign.alCustom);
					CollectAlignList(ref Rect, this, ref rec, TAlign.alNone);
					ControlsAligned();
				} finally {
					// The list is freed even if collecting throws.
					rec.Items.Free();
				}
			}
			// AdjustSize pushes the size to the window and asks for a parent realign.
			if (Showing)
				AdjustSize();
		}


		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void ArrangeControl(TControl AControl, [System.Runtime.InteropServices.In] TPoint ParentSize, TAlign AAlign, TAlignInfo AAlignInfo, ref TRect Rect, [System.Runtime.InteropServices.DefaultParameterValue(false)] bool UpdateAnchorOrigin) {
			int iALeft, iATop, iAWidth, iAHeight;

			// Anchor rules apply for alNone and for aligned controls whose anchors differ from the
			// set that matches their align.
			if ((AAlign == TAlign.alNone) || (AControl.Anchors != Borland.Vcl.Units.Controls.AnchorAlign[(System.Int32)AAlign])) {
				// Both original parent sizes are MulDiv divisors below, so anchoring is skipped
				// while either is zero.
				if ((AControl.FOriginalParentSize.X != 0) && (AControl.FOriginalParentSize.Y != 0)) {
					iALeft = AControl.Margins.ControlLeft;
					iATop = AControl.Margins.ControlTop;
					iAWidth = AControl.Margins.ControlWidth;
					iAHeight = AControl.Margins.ControlHeight;
					if ((AControl.Anchors & TAnchors.akRight) != 0) {
						if ((AControl.Anchors & TAnchors.akLeft) != 0)
							iAWidth = ParentSize.X - (AControl.FOriginalParentSize.X - AControl.FAnchorRules.X);
						else
							iALeft = ParentSize.X - (AControl.FOriginalParentSize.X - AControl.FAnchorRules.X);
					} else if ((AControl.Anchors & TAnchors.akLeft) == 0)
						iALeft = Interop.NativeMethods.MulDiv(AControl.FAnchorRules.X, ParentSize.X, AControl.FOriginalParentSize.X) - (iAWidth / 2);

					if ((AControl.Anchors & TAnchors.akBottom) != 0) {
						if ((AControl.Anchors & TAnchors.akTop) != 0)
							iAHeight = ParentSize.Y - (AControl.FOriginalParentSize.Y - AControl.FAnchorRules.Y);
						else
							iATop = ParentSize.Y - (AControl.FOriginalParentSize.Y - AControl.FAnchorRules.Y);
					} else if ((AControl.Anchors & TAnchors.akTop) == 0)
						iATop = Interop.NativeMethods.MulDiv(AControl.FAnchorRules.Y, ParentSize.Y, AControl.FOriginalParentSize.Y) - (iAHeight / 2);

					// When requested, any horizontal or vertical anchor recentres from
					// FAnchorOrigin and overrides the left or top worked out above.
					if (UpdateAnchorOrigin) {
						if ((AControl.Anchors & (TAnchors.akLeft | TAnchors.akRight)) != 0)
							iALeft = Interop.NativeMethods.MulDiv(AControl.FAnchorOrigin.X, ParentSize.X, AControl.FOriginalParentSize.X) - (iAWidth / 2);
						if ((AControl.Anchors & (TAnchors.akTop | TAnchors.akBottom)) != 0)
							iATop = Interop.NativeMethods.MulDiv(AControl.FAnchorOrigin.Y, ParentSize.Y, AControl.FOriginalParentSize.Y) - (iAHeight / 2);
					}
					AControl.Margins.SetControlBounds(iALeft, iATop, iAWidth, iAHeight, true);
				}

				// Unaligned controls end here; aligned ones go on to take space from Rect.
				if (AAlign == TAlign.alNone)
					return;
			}

			iAWidth = Rect.Right - Rect.Left;
			// This relies on the declared order of TAlign: only alTop, alBottom and alClient take
			// their width from Rect. A negative width from a used-up Rect falls back to the
			// control's own width.
			if ((iAWidth < 0) || ((AAlign >= TAlign.alLeft) && ((AAlign < TAlign.alClient) || (AAlign == TAlign.alCustom))))
				iAWidth = AControl.Margins.ControlWidth;
			iAHeight = Rect.Bottom - Rect.Top;
			// Only alLeft, alRight and alClient take their height from Rect.
			if ((iAHeight < 0) || ((AAlign >= TAlign.alTop) && ((AAlign < TAlign.alLeft) || (AAlign == TAlign.alCustom))))
				iAHeight = AControl.Margins.ControlHeight;
			iALeft = Rect.Left;
			iATop = Rect.Top;
			// Each side alignment takes its strip off Rect, so later controls get only what is
			// left.
			switch (AAlign) {
				case TAlign.alTop:
					Rect.Top = Rect.Top + iAHeight;
					break;
				case TAlign.alBottom:
					Rect.Bottom = Rect.Bottom - iAHeight;
					iATop = Rect.Bottom;
					break;
				case TAlign.alLeft:
					Rect.Left = Rect.Left + iAWidth;
					break;
				case TAlign.alRight:
					Rect.Right = Rect.Right - iAWidth;
					iALeft = Rect.Right;
					break;
				case TAlign.alCustom:
					iALeft = AControl.Left;
					iATop = AControl.Top;
					CustomAlignPosition(AControl, ref iALeft, ref iATop, ref iAWidth, ref iAHeight, ref Rect, AAlignInfo);
					break;
				default:
					break;
			}
			// SetControlBounds may leave a different size, so the difference is handed back to
			// Rect. If alTop asks for 50 and the control keeps 40, Rect.Top moves back by 10.
			AControl.Margins.SetControlBounds(iALeft, iATop, iAWidth, iAHeight, true);
			// Need to realign margins after resize
			if ((AControl.Margins.ControlWidth != iAWidth) || (AControl.Margins.ControlHeight != iAHeight)) {
				switch (AAlign) {
					case TAlign.alNone:
						break;
					case TAlign.alTop:
						Rect.Top = Rect.Top - (iAHeight - AControl.Margins.ControlHeight);
						break;
					case TAlign.alBottom:
						Rect.Bottom = Rect.Bottom + (iAHeight - AControl.Margins.ControlHeight);
						break;
					case TAlign.alLeft:
						Rect.Left = Rect.Left - (iAWidth - AControl.Margins.ControlWidth);
						break;
					case TAlign.alRight:
						Rect.Right = Rect.Right + (iAWidth - AControl.Margins.ControlWidth);
						break;
					case TAlign.alClient:
						Rect.Right = Rect.Right + (iAWidth - AControl.Margins.ControlWidth);
						Rect.Bottom = Rect.Bottom + (iAHeight - AControl.Margins.ControlHeight);
						break;
					default:
						break;
				}
			}
		}


		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override bool CanResize(ref System.Int32 NewWidth, ref System.Int32 NewHeight) {
			return base.CanResize(ref NewWidth, ref NewHeight);
		}


		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void ChangeScale(System.Int32 M, System.Int32 D) {
			// Alignment is held off until scaling ends, and the finally block ensures it is always
			// re-enabled.
			DisableAlign();
			try {
				ScaleControls(M, D);
				// The design size scales only while reading with sfDesignSize, for example
				// MulDiv(400, 120, 96) = 500.
				if ((M != D) && ((TComponentHelper.get_ComponentState(this) & TComponentState.csReading) != 0) && ((ScalingFlags & TScalingFlags.sfDesignSize) != 0)) {
					FDesignSize.X = Interop.NativeMethods.MulDiv(FDesignSize.X, M, D);
					FDesignSize.Y = Interop.NativeMethods.MulDiv(FDesignSize.Y, M, D);
				}
				base.ChangeScale(M, D);
			} finally {
				EnableAlign();
			}
		}


		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void ConstrainedResize(ref System.Int32 MinWidth, ref System.Int32 MinHeight, ref System.Int32 MaxWidth, ref System.Int32 MaxHeight) {
			ComputeAlignedBounds(ref MinWidth, ref MinHeight, ref MaxWidth, ref MaxHeight);
			base.ConstrainedResize(ref MinWidth, ref MinHeight, ref MaxWidth, ref MaxHeight);
		}


		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual void ControlsAligned() {
		}


		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual IDockManager CreateDockManager() {
			IDockManager Result;
			if ((DockManager2 == null) && DockSite && UseDockManager)
				Result = (Borland.Vcl.Units.Controls.DefaultDockTreeClass.CreateDockTree(this)) as TDockTree;
			else
				Result = DockManager2;
			// Double buffering is switched on once a dock manager exists and is never switched off
			// here.
			DoubleBuffered = (DoubleBuffered || (Result != null));
			return Result;
		}


		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Security.Permissions.UIPermissionAttribute(System.Security.Permissions.SecurityAction.InheritanceDemand, Window=System.Security.Permissions.UIPermissionWindow.AllWindows)]
		[System.Security.Permissions.UIPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Window=System.Security.Permissions.UIPermissionWindow.AllWindows)]
		protected internal virtual void CreateHandle() {
			if (WindowHandle == unchecked((System.IntPtr)0L)) {
				CreateWnd();
				if (Parent != null)
					Interop.NativeMethods.SetWindowPos(WindowHandle, Parent.GetNextWindowHandle(this), 0, 0, 0, 0, WinControlConsts.SWP_NOSIZE | WinControlConsts.SWP_NOMOVE | WinControlConsts.SWP_NOACTIVATE);
				// Anchor rules are refreshed once the window exists.
				for (System.Int32 FIdx = 0; FIdx < ControlCount; FIdx++)
					get_Controls(FIdx).UpdateAnchorRules();
			}
		}


		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual void CreateParams(ref TCreateParams Params) {
			Params.Caption = TextValue;
			Params.Style = WinControlConsts.WS_CHILD | WinControlConsts.WS_CLIPSIBLINGS;
			AddBiDiModeExStyle(ref Params.ExStyle);
			if ((ControlStyle & TControlStyle.csAcceptsControls) != 0) {
				Params.Style = Params.Style | WinControlConsts.WS_CLIPCHILDREN;
				Params.ExStyle = Params.ExStyle | WinControlConsts.WS_EX_CONTROLPARENT;
			}
			if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) == 0 && !Enabled)
				Params.Style = Params.Style | WinControlConsts.WS_DISABLED;
			if (HasBorder)
				Params.Style = Params.Style | WinControlConsts.WS_TABSTOP;
			Params.X = base.boundsLeft;
			Params.Y = base.boundsTop;
			Params.Width = base.boundsWidth;
			Params.Height = base.boundsHeight;
			if (Parent != null)
				Params.WndParent = Parent.EnsureWindowHandle();
			else
				Params.WndParent = ParentWindowHandle;
			// The class-style bits are distinct, so adding them equals OR-ing them.
			Params.WindowClass.style = WinControlConsts.CS_VREDRAW + WinControlConsts.CS_HREDRAW + WinControlConsts.CS_DBLCLKS;
			Params.WindowClass.hCursor = Interop.NativeMethods.LoadCursor(System.IntPtr.Zero, WinControlConsts.IDC_ARROW);
			// With no class brush, the window class paints no background of its own.
			Params.WindowClass.hbrBackground = unchecked((System.IntPtr)0);
			Params.WindowClass.hInstance = Borland.Vcl.Units.WinUtils.HInstance();
			Params.WindowClass.hIcon = unchecked((System.IntPtr)0);
			Params.WndProc = Borland.Vcl.Units.Controls.WindowProcDelegate;
			Params.WinClassName = TControl.ClassName(Borland.Delphi.Units.System.GetObjectClassInfo(this) as TWinControl.ControlFactory);
		}
		void Borland.Vcl.IWinControl.CreateParams(ref TCreateParams Params) {
			CreateParams(ref Params);
		}


		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Security.Permissions.UIPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Window=System.Security.Permissions.UIPermissionWindow.AllWindows)]
		[System.Security.Permissions.UIPermissionAttribute(System.Security.Permissions.SecurityAction.InheritanceDemand, Window=System.Security.Permissions.UIPermissionWindow.AllWindows)]
		protected internal virtual void CreateWindowHandle([System.Runtime.InteropServices.In] TCreateParams Params) {
			this.WindowHandle = Interop.NativeMethods.CreateWindowEx(Params.ExStyle, Params.WinClassName, Params.Caption, Params.Style, Params.X, Params.Y, Params.Width, Params.Height, Params.WndParent, unchecked((System.IntPtr)0), Params.WindowClass.hInstance, Params.Param);
		}

		#endregion Methods 


	}

	internal static class WinControlConsts {
		public const int WM_SETTEXT = 12;
		public const int WM_GETTEXT = 13;
		public const int WM_GETTEXTLENGTH = 14;
		public const int WM_GETDLGCODE = 135;
		public const int WM_IME_CHAR = 646;
		public const int WM_PRINTCLIENT = 792;

		public const int CM_DIALOGKEY = 45061;
		public const int CM_DIALOGCHAR = 45062;
		public const int CM_TEXTCHANGED = 45074;
		public const int CM_ENTER = 45082;
		public const int CM_EXIT = 45083;
		public const int CM_DESIGNHITTEST = 45084;
		public const int CM_WANTSPECIALKEY = 45086;
		public const int CM_SYSCOLORCHANGE = 45092;
		public const int CM_WININICHANGE = 45093;
		public const int CM_FONTCHANGE = 45094;
		public const int CM_TIMECHANGE = 45095;
		public const int CM_CHILDKEY = 45102;
		public const int CM_RECREATEWND = 45107;
		public const int CM_INVALIDATE = 45108;
		public const int CM_SYSFONTCHANGED = 45109;
		public const int CM_BIDIMODECHANGED = 45116;
		public const int CM_PARENTBIDIMODECHANGED = 45117;
		public const int CM_DRAG = 45359;

		public const int CN_KEYDOWN = 48384;
		public const int CN_KEYUP = 48385;
		public const int CN_CHAR = 48386;
		public const int CN_SYSKEYDOWN = 48388;
		public const int CN_SYSCHAR = 48390;

		public const int DLGC_WANTCHARS = 128;
		public const int PRF_CHECKVISIBLE = 1;

		public const int WS_TABSTOP = 0x00010000;
		public const int WS_CLIPCHILDREN = 0x02000000;
		public const int WS_CLIPSIBLINGS = 0x04000000;
		public const int WS_DISABLED = 0x08000000;
		public const int WS_CHILD = 0x40000000;

		public const int WS_EX_LEFT = 0;
		public const int WS_EX_RIGHT = 0x1000;
		public const int WS_EX_RTLREADING = 0x2000;
		public const int WS_EX_LEFTSCROLLBAR = 0x4000;
		public const int WS_EX_CONTROLPARENT = 0x10000;

		public const int SWP_NOSIZE = 0x0001;
		public const int SWP_NOMOVE = 0x0002;
		public const int SWP_NOZORDER = 0x0004;
		public const int SWP_NOACTIVATE = 0x0010;

		public const int CS_VREDRAW = 1;
		public const int CS_HREDRAW = 2;
		public const int CS_DBLCLKS = 8;

		public const int IDC_ARROW = 32512;
	}
}
