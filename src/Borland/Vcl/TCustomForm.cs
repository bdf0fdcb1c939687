using Borland.Vcl;
using System;
using System.Runtime.CompilerServices;
using Interop;
using Display.Monitoring;
using Native.Handles;
using Strings;

namespace Borland.Vcl
{
	[Borland.Delphi.TUnitName("Borland.Vcl.Forms")]
	public partial class TCustomForm 
		: TScrollingWinControl, IMDIForm, System.IServiceProvider
	{
		internal TWinControl focusedControl;
		internal TWinControl FocusContainer;
		internal TBorderIcons borderIcons;
		internal TFormBorderStyle BorderStyleValue;
		internal bool isModalFlag;
		internal TWindowState WindowStateValue;
		internal TShowAction showAction;
		internal bool KeyPreviewEnabled;
		internal bool IsActive;
		internal TFormStyle currentFormStyle;
		internal TPosition position;
		internal TDefaultMonitor defaultMonitor;
		internal TTileMode tileMode;
		internal bool IsDropTarget;
		internal TPrintScale printScale;
		internal TControlCanvas formCanvas;
		internal string HelpFilePath;
		internal TIcon FormIcon;
		internal bool IsFlagSet;
		internal TMainMenu mainMenu;
		internal TModalResult ModalResultValue;
		internal IDesignerHook designerHook;
		internal TMenuItem windowMenu;
		internal int DesignPixelsPerInch;
		internal TMenuItem cachedWindowMenuItem;
		internal IOleForm OleForm;
		internal int DesignClientWidth;
		internal int DesignClientHeight;
		internal int LoadedPixelsPerInch;
		internal IntPtr FrameWindowHandle;
		internal TWinControl ActiveOleWindow;
		internal TFormBorderStyle SavedBorderStyle;
		internal TNotifyEvent ActivateHandler;
		internal TCloseEvent OnClose2;
		internal TCloseQueryEvent CloseQueryHandler;
		internal TNotifyEvent DeactivateHandler;
		internal THelpEvent HelpHandler;
		internal TNotifyEvent OnHide2;
		internal TNotifyEvent OnPaint2;
		internal TShortCutEvent ShortCutHandler;
		internal TNotifyEvent OnDestroy2;
		internal TNotifyEvent CreateHandler;
		internal TNotifyEvent DestroyHandler;
		internal bool alphaBlend;
		internal byte alphaBlendValue;
		internal TList FixupList;
		internal TPopupMode popupMode;
		internal TCustomForm PopupParentForm;
		internal TList FreeNotifyList;
		internal TPopupWnd[] popupWindows;
		internal TCustomForm LastActiveForm;
		internal IntPtr popupParentHandle;
		internal bool ScreenSnapEnabled;
		internal int DefaultGap;
		internal bool colorKeyEnabled;
		internal TColor BackgroundColor;
		internal bool isGlassEnabled;
		internal TGlassFrame glassFrame;
		internal bool SkipGlassErase;
		internal THwndWrapper HandleWrapper;
		protected internal TFormState FFormState;
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetMdiMenu()
		{
			if (FormStyle == TFormStyle.fsMDIForm && ClientHandle != IntPtr.Zero)
			{
				bool menuChanged;
				IntPtr menuHandle = IntPtr.Zero;
				if (Menu != null)
				{
					menuHandle = Menu.Handle;
				}
				IntPtr windowMenuHandle = IntPtr.Zero;
				if (WindowMenu != null)
				{
					windowMenuHandle = WindowMenu.Handle;
				}
				// The current frame menu is checked before the MDI menu message is sent, so
				// DrawMenuBar runs only when the frame menu actually changes.
				menuChanged = NativeMethods.GetMenu(Handle) != menuHandle;
				NativeMethods.SendMessage(ClientHandle, 560u, menuHandle, windowMenuHandle);
				if (menuChanged)
				{
					NativeMethods.DrawMenuBar(Handle);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void ProcessFormMessage(ref TMessage message)
		{
			IntPtr dc;
			tagPAINTSTRUCT ps = new tagPAINTSTRUCT();
			TWMPaint paintMessage;
			TRect rect;
			switch (message.Msg)
			{
				// When the message brings no DC, the form paints into the MDI client window
				// itself; BeginPaint is called on the client handle, so EndPaint in the finally
				// block must be called on the same handle and only in that case.
				case 15:
				{
					paintMessage = new TWMPaint(message);
					dc = paintMessage.DC;
					if (dc == IntPtr.Zero)
					{
						paintMessage.DC = NativeMethods.BeginPaint(ClientHandle, out ps);
					}
					try
					{
						if (dc == IntPtr.Zero)
						{
							// Shifts the DC origin by the client window's offset inside the form,
							// so the form's own painting lines up with form coordinates. For
							// example, a client window at form position (0, 24) gets an origin of
							// (0, -24).
							NativeMethods.GetWindowRect(ClientHandle, out rect);
							rect.TopLeft = ScreenToClient(rect.TopLeft);
							Units.Controls.MoveWindowOrg(paintMessage.DC, -rect.Left, -rect.Top);
						}
						PaintHandler(ref paintMessage);
						// The break leaves the try block, so the finally block still runs and
						// EndPaint is still called.
						break;
					}
					finally
					{
						if (dc == IntPtr.Zero)
						{
							NativeMethods.EndPaint(ClientHandle, ref ps);
						}
					}
				}
				case 20:
				{
					// Fills the form's client rectangle and then the whole MDI client area with
					// the form brush. A result of 1 tells Windows the background is erased.
					dc = ((TWMEraseBkgnd)message).DeviceContext;
					IntPtr targetDc = dc;
					rect = ClientRect;
					NativeMethods.FillRect(targetDc, ref rect, Brush.Handle);
					if (FormStyle == TFormStyle.fsMDIForm && ClientHandle != IntPtr.Zero)
					{
						NativeMethods.GetClientRect(ClientHandle, out rect);
						NativeMethods.FillRect(dc, ref rect, Brush.Handle);
					}
					message.Result = new IntPtr(1);
					break;
				}
				case 63:
					ForwardToClientWindow(this, ref message);
					if (currentFormStyle == TFormStyle.fsMDIForm)
					{
						IntPtr clientWindow = ClientHandle;
						int showEdge;
						// The client edge is hidden only while an MDI child is maximized, and
						// shown again otherwise.
						if (MDIChildCount != 0 && HasMaximizedMdiChild(this))
						{
							showEdge = 0;
						}
						else
						{
							showEdge = 1;
						}
						global::Borland.Vcl.Units.Forms.SetClientEdgeStyle(clientWindow, showEdge != 0);
					}
					break;
				case Borland.Vcl.Units.Messages.WM_NCHITTEST:
					ForwardToClientWindow(this, ref message);
					// A hit-test result of 1 (HTCLIENT) from the client window is turned into -1
					// (HTTRANSPARENT), so the hit test goes on to the window beneath. All other
					// results pass through unchanged.
					if (message.Result.ToInt64() == 1)
					{
						message.Result = (IntPtr)(-1);
					}
					break;
				default:
					ForwardToClientWindow(this, ref message);
					break;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal TCanvas GetCanvas()
		{
			return formCanvas;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: THandle]
		internal IntPtr GetWindowIconHandle()
		{
			IntPtr iconHandle = FormIcon.Handle;
			if (iconHandle == IntPtr.Zero)
			{
				iconHandle = Units.Forms.Application.GetIconHandle();
			}
			return iconHandle;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal int GetDesignLeft()
		{
			int result;
			if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) != 0 && Parent != null)
			{
				// DesignInfo packs the design-time position as two signed 16-bit halves: Left in
				// the high word and Top in the low word. Left 100 with Top 50 is stored as
				// 0x00640032, and a Left of -8 reads back as -8 through the short cast.
				result = (short)((uint)(TComponentHelper.get_DesignInfo(this) & -65536) >> 16);
			}
			else
			{
				result = base.Left;
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal TMonitor FindCurrentMonitor()
		{
			TMonitor result = null;
			// Asks for the nearest monitor, so a form placed off-screen still maps to one. A zero
			// handle raises the last Win32 error.
			IntPtr monitorHandle = MonitorApi.MonitorFromWindowSafe(Handle, 2u);
			if (monitorHandle == IntPtr.Zero)
			{
				Units.SysUtils.RaiseLastWin32Error();
			}
			int index;
			int lastIndex = Units.Forms.Screen.MonitorCount - 1;
			for (index = 0; index <= lastIndex; index++)
			{
				if (Units.Forms.Screen.get_Monitors(index).Handle == monitorHandle)
				{
					result = Units.Forms.Screen.get_Monitors(index);
					return result;
				}
			}
			// The cached monitor list may not hold the handle, so the search is repeated after
			// Screen.EnumerateMonitors. If neither pass finds it, null is returned.
			Units.Forms.Screen.EnumerateMonitors();
			int retryIndex;
			int retryLastIndex = Units.Forms.Screen.MonitorCount - 1;
			for (retryIndex = 0; retryIndex <= retryLastIndex; retryIndex++)
			{
				if (Units.Forms.Screen.get_Monitors(retryIndex).Handle == monitorHandle)
				{
					result = Units.Forms.Screen.get_Monitors(retryIndex);
					break;
				}
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal int GetCurrentPixelsPerInch()
		{
			int pixelsPerInch = DesignPixelsPerInch;
			if (pixelsPerInch == 0)
			{
				pixelsPerInch = Units.Forms.Screen.PixelsPerInch;
			}
			return pixelsPerInch;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal TList GetFixupList()
		{
			if (FixupList == null)
			{
				FixupList = new TList();
			}
			return FixupList;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal TList GetPopupForms()
		{
			// Created on first use; callers always get a list, never null.
			if (FreeNotifyList == null)
			{
				FreeNotifyList = new TList();
			}
			return FreeNotifyList;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool IsPixelsPerInchCustom()
		{
			return DesignPixelsPerInch != 0;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal int GetCanvasTextHeight()
		{
			return Canvas.TextHeight(ResourceStrings.ResolveString(25344));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal int GetDesignTop()
		{
			int result;
			if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) != 0 && Parent != null)
			{
				result = (short)(TComponentHelper.get_DesignInfo(this) & 65535);
			}
			else
			{
				result = base.Top;
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void ApplyNewStyleFrame(object sender)
		{
			if (Units.Controls.NewStyleControls)
			{
				if (HandleAllocated() && BorderStyle != TFormBorderStyle.bsDialog)
				{
					NativeMethods.SendMessage(Handle, 128u, new IntPtr(1), GetWindowIconHandle());
				}
			}
			else if ((int)Units.Forms.GetWindowEnabled(Handle) != 0)
			{
				(this).Invalidate();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool ShouldAutoScroll()
		{
			return IsTopLevelForm() && AutoScroll != (BorderStyle == TFormBorderStyle.bsSizeable || BorderStyle == TFormBorderStyle.bsSizeToolWin);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool HasNoScrollRange()
		{
			return !HasScrollRange();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool IsTopLevelForm()
		{
			return !IsControl;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool HasScrollRange()
		{
			int result;
			if (!AutoScroll && HorzScrollBar.Range == 0 && VertScrollBar.Range == 0)
			{
				result = 0;
			}
			else
			{
				result = 1;
			}
			return (byte)result != 0;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool HasFormIcon()
		{
			int result;
			if (!IsTopLevelForm() || !(Icon.Handle != IntPtr.Zero))
			{
				result = 0;
			}
			else
			{
				result = 1;
			}
			return (byte)result != 0;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void MergeMainMenu(bool merge)
		{
			// Merging is skipped for modal forms, when the main form has no menu, and for the main
			// form itself. Under an MDI main form, only MDI children take part.
			if ((FFormState & TFormState.fsModal) == 0 && Units.Forms.Application.MainForm != null && Units.Forms.Application.MainForm.Menu != null && !object.Equals(Units.Forms.Application.MainForm, this))
			{
				if (FormStyle == TFormStyle.fsMDIChild || Units.Forms.Application.MainForm.FormStyle != TFormStyle.fsMDIForm)
				{
					TMainMenu mergedMenu = null;
					if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) == 0 && Menu != null)
					{
						// A menu that is not AutoMerge, and any menu at design time, merges as
						// null. MDI children always merge their menu.
						if (Menu.AutoMerge || FormStyle == TFormStyle.fsMDIChild)
						{
							mergedMenu = Menu;
						}
					}
					TMainMenu mainFormMenu = Units.Forms.Application.MainForm.Menu;
					if (merge)
					{
						mainFormMenu.Merge(mergedMenu);
					}
					else
					{
						mainFormMenu.Unmerge(mergedMenu);
					}
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void ReadParentFont(TReader reader)
		{
			if (reader.ReadBoolean())
			{
				ParentFont = true;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void ReadLoadedOffset(TReader reader)
		{
			LoadedPixelsPerInch = reader.ReadInteger();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetActivated(bool active)
		{
			IsActive = active;
			ActiveOleWindow?.Perform(45099u, new IntPtr((sbyte)(active ? 1 : 0)), IntPtr.Zero);
			if (active)
			{
				if (ActiveControl == null && (TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) == 0)
				{
					// With no active control, activation picks the first tab stop, except at
					// design time.
					ActiveControl = FindNextControl(null, true, true, false);
				}
				MergeMainMenu(true);
				FocusActiveControl();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetActiveControl(TWinControl control)
		{
			if (!object.Equals(focusedControl, control))
			{
				// Rejects the form itself, a control owned by another form, or, outside loading, a
				// control that cannot take focus. While loading, the control is only stored; focus
				// and ActiveChanged wait until loading ends.
				if (control != null && (TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) == 0 && (object.Equals(control, this) || !object.Equals(Units.Forms.FindParentForm(control, true), this) || ((TComponentHelper.get_ComponentState(this) & TComponentState.csLoading) == 0 && !control.CanFocus())))
				{
					throw new EInvalidOperation(global::Borland.Delphi.Units.System.LoadResStringForType(typeof(Units.Consts), ResourceStrings.ResolveString(25350)));
				}
				focusedControl = control;
				if ((TComponentHelper.get_ComponentState(this) & TComponentState.csLoading) == 0)
				{
					if (IsActive)
					{
						FocusActiveControl();
					}
					ActiveChanged();
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetBorderIcons(TBorderIcons value)
		{
			if (borderIcons != value)
			{
				borderIcons = value;
				if (HandleAllocated() && ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) == 0 || ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) != 0 && Parent != null)))
				{
					// A maximized MDI child cannot just have its styles patched; its window is
					// recreated instead.
					if (currentFormStyle != TFormStyle.fsMDIChild || WindowStateValue != TWindowState.wsMaximized)
					{
						uint style = (uint)(int)NativeMethods.GetWindowLong(Handle, -16);
						uint exStyle = (uint)(int)NativeMethods.GetWindowLong(Handle, -20);
						GetBorderIconStyles(ref style, ref exStyle);
						NativeMethods.SetWindowLong(Handle, -16, new IntPtr((int)style));
						NativeMethods.SetWindowLong(Handle, -20, new IntPtr((int)exStyle));
						// Flags 55 keep the size, position, Z-order and activation unchanged and
						// make Windows redraw the frame with the new styles.
						NativeMethods.SetWindowPos(Handle, IntPtr.Zero, 0, 0, 0, 0, 55u);
					}
					else
					{
						RecreateWnd();
					}
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetBorderStyleInternal(TFormBorderStyle value)
		{
			if (BorderStyleValue != value)
			{
				BorderStyleValue = value;
				// AutoScroll stays on only for the sizeable border styles; any other style
				// switches it off.
				AutoScroll = AutoScroll && (BorderStyleValue == TFormBorderStyle.bsSizeable || BorderStyleValue == TFormBorderStyle.bsSizeToolWin);
				if (HandleAllocated() && ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) == 0 || ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) != 0 && Parent != null)))
				{
					uint style = (uint)(int)NativeMethods.GetWindowLong(Handle, -16);
					uint exStyle = (uint)(int)NativeMethods.GetWindowLong(Handle, -20);
					uint classStyle = (uint)(int)NativeMethods.GetClassLong(Handle, -26);
					GetBorderStyles(ref style, ref exStyle, ref classStyle);
					GetBorderIconStyles(ref style, ref exStyle);
					NativeMethods.SetWindowLong(Handle, -16, new IntPtr((int)style));
					NativeMethods.SetWindowLong(Handle, -20, new IntPtr((int)exStyle));
					NativeMethods.SetClassLong(Handle, -26, new IntPtr((int)classStyle));
					if (HandleAllocated())
					{
						if (Units.Controls.NewStyleControls)
						{
							if (BorderStyle != TFormBorderStyle.bsDialog)
							{
								NativeMethods.SendMessage(Handle, 128u, new IntPtr(1), GetWindowIconHandle());
							}
							else
							{
								// Dialog borders get no big title-bar icon.
								NativeMethods.SendMessage(Handle, 128u, new IntPtr(1), IntPtr.Zero);
							}
						}
						// Passing true resets the system menu, so its items are rebuilt to match
						// the new border style.
						NativeMethods.GetSystemMenu(Handle, (Borland.Delphi.LongBool)(-1));
						Perform(129u, IntPtr.Zero, IntPtr.Zero);
					}
					NativeMethods.SetWindowPos(Handle, IntPtr.Zero, 0, 0, 0, 0, 55u);
					(this).Invalidate();
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetClientHeightValue(int value)
		{
			// While the form is being read from a stream, the value is kept as the design client
			// size and marked for scaling instead of resizing the window.
			if ((ControlState & TControlState.csReadingState) != 0)
			{
				DesignClientHeight = value;
				ScalingFlags |= TScalingFlags.sfHeight;
			}
			else
			{
				base.ClientHeight = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetClientWidthValue(int value)
		{
			if ((ControlState & TControlState.csReadingState) != 0)
			{
				DesignClientWidth = value;
				ScalingFlags |= TScalingFlags.sfWidth;
			}
			else
			{
				base.ClientWidth = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetDesignerHook(IDesignerHook value)
		{
			designerHook = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetFormStyle(TFormStyle value)
		{
			if (currentFormStyle == value)
			{
				return;
			}
			// Switching between normal and stay-on-top only changes the Z-order with SetWindowPos.
			// Every other change destroys the handle and rebuilds the window.
			if ((value == TFormStyle.fsNormal && currentFormStyle == TFormStyle.fsStayOnTop) || (value == TFormStyle.fsStayOnTop && currentFormStyle == TFormStyle.fsNormal))
			{
				currentFormStyle = value;
				if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) == 0 && HandleAllocated())
				{
					NativeMethods.SetWindowPos(Handle, PseudoHandleTable.Handles[(currentFormStyle == TFormStyle.fsStayOnTop) ? 1 : 0], 0, 0, 0, 0, 531u);
				}
				return;
			}
			// MDI children cannot use a designed position and fall back to poDefault.
			if (value == TFormStyle.fsMDIChild && Position == TPosition.poDesigned)
			{
				Position = TPosition.poDefault;
			}
			bool recreate = (TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) == 0;
			if (recreate)
			{
				UpdateRecreatingFlag(true);
			}
			// The recreating flag is cleared in finally, so a failure while rebuilding does not
			// leave it set.
			try
			{
				if (recreate)
				{
					DestroyHandle();
				}
				TFormStyle oldStyle = currentFormStyle;
				currentFormStyle = value;
				if ((value == TFormStyle.fsMDIForm || oldStyle == TFormStyle.fsMDIForm) && !Ctl3D)
				{
					Color = GetBackgroundColor();
				}
				if (recreate)
				{
					UpdateControlState();
				}
				// MDI children are always made visible.
				if (value == TFormStyle.fsMDIChild)
				{
					Visible = true;
				}
			}
			finally
			{
				if (recreate)
				{
					UpdateRecreatingFlag(false);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetIcon(TIcon value)
		{
			FormIcon.Assign(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetDesignLeft(int value)
		{
			if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) != 0 && Parent != null)
			{
				// Values outside the short range wrap on the round trip: a Left of 40000 reads
				// back as -25536. Moving the form in the designer switches Position to poDesigned,
				// except while loading or when Position is poDefaultSizeOnly.
				TComponentHelper.set_DesignInfo(this, (TComponentHelper.get_DesignInfo(this) & 0xFFFF) | (value << 16));
				if ((TComponentHelper.get_ComponentState(this) & TComponentState.csLoading) == 0 && Position != TPosition.poDefaultSizeOnly)
				{
					Position = TPosition.poDesigned;
				}
			}
			else
			{
				base.Left = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetMainMenu(TMainMenu value)
		{
			if (value != null)
			{
				int index;
				int lastIndex = Units.Forms.Screen.FormCount - 1;
				for (index = 0; index <= lastIndex; index++)
				{
					// A main menu may belong to one form only; assigning a menu already used by
					// another form throws.
					if (object.Equals(Units.Forms.Screen.get_Forms(index).Menu, value) && !object.Equals(Units.Forms.Screen.get_Forms(index), this))
					{
						throw EInvalidOperation.CreateFmt(EInvalidOperation.EInvalidOperationMetaclass.Instance, global::Borland.Delphi.Units.System.LoadResStringForType(typeof(Units.Consts), ResourceStrings.ResolveString(25416)), new object[] { value.Name });
					}
				}
			}
			if (mainMenu != null)
			{
				// Detaches the old menu from this window before it is replaced.
				mainMenu.WindowHandle = IntPtr.Zero;
			}
			// A menu, or a form, that is being destroyed is treated as no menu.
			if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDestroying) != 0 || (value != null && (TComponentHelper.get_ComponentState(value) & TComponentState.csDestroying) != 0))
			{
				value = null;
			}
			mainMenu = value;
			value?.FreeNotification(this);
			if (value != null && ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) != 0 || BorderStyle != TFormBorderStyle.bsDialog))
			{
				// At run time an AutoMerge menu, or an MDI child's menu, is not attached to this
				// window; it is merged into the main form's menu instead. At design time the menu
				// is always attached.
				if ((!Menu.AutoMerge && FormStyle != TFormStyle.fsMDIChild) || (TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) != 0)
				{
					if (HandleAllocated())
					{
						if (NativeMethods.GetMenu(Handle) != Menu.Handle)
						{
							NativeMethods.SetMenu(Handle, Menu.Handle);
						}
						value.WindowHandle = Handle;
					}
				}
				else if (FormStyle != TFormStyle.fsMDIChild && HandleAllocated())
				{
					NativeMethods.SetMenu(Handle, IntPtr.Zero);
				}
			}
			else if (HandleAllocated())
			{
				NativeMethods.SetMenu(Handle, IntPtr.Zero);
			}
			if (Active)
			{
				MergeMainMenu(true);
			}
			SetMdiMenu();
			if (designerHook != null && (TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) != 0 && Parent != null)
			{
				NativeMethods.SetWindowPos(Handle, IntPtr.Zero, 0, 0, 0, 0, 55u);
				Perform(133u, IntPtr.Zero, IntPtr.Zero);
				Perform(15u, IntPtr.Zero, IntPtr.Zero);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetPixelsPerInchValue(int value)
		{
			// Accepts 0 (use the screen value) or at least 36. While loading, the value is ignored
			// unless a custom value is already set.
			if (value != GetCurrentPixelsPerInch() && (value == 0 || value >= 36) && ((TComponentHelper.get_ComponentState(this) & TComponentState.csLoading) == 0 || DesignPixelsPerInch != 0))
			{
				DesignPixelsPerInch = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetPositionValue(TPosition value)
		{
			if (position != value)
			{
				position = value;
				if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) == 0)
				{
					RecreateWnd();
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetPopupMode(TPopupMode value)
		{
			if (value == popupMode)
			{
				return;
			}
			popupMode = value;
			// Automatic popup mode drops any explicit popup parent. The cached owner state is
			// reset and the window is recreated, so the new owner takes effect.
			if (value == TPopupMode.pmAuto && PopupParentForm != null)
			{
				PopupParent = null;
			}
			LastActiveForm = null;
			popupParentHandle = IntPtr.Zero;
			if (HandleAllocated() && (TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) == 0)
			{
				RecreateWnd();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetCustomPixelsPerInch(bool value)
		{
			if (value != IsPixelsPerInchCustom())
			{
				DesignPixelsPerInch = 0;
				// Turning custom DPI on captures the current screen DPI; turning it off stores 0.
				if (value)
				{
					DesignPixelsPerInch = Units.Forms.Screen.PixelsPerInch;
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetDesignTop(int value)
		{
			if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) != 0 && Parent != null)
			{
				// Top is masked to 16 bits so a negative value cannot overwrite the Left half.
				TComponentHelper.set_DesignInfo(this, (TComponentHelper.get_DesignInfo(this) & -65536) | (value & 0xFFFF));
				if ((TComponentHelper.get_ComponentState(this) & TComponentState.csLoading) == 0 && Position != TPosition.poDefaultSizeOnly)
				{
					Position = TPosition.poDesigned;
				}
			}
			else
			{
				base.Top = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void FocusActiveControl()
		{
			TWinControl control;
			// With a designer hook, focus always goes to the form itself. A parented form without
			// a focused control falls back to its first tab stop, or to itself if it has none.
			if (focusedControl != null && designerHook == null)
			{
				control = focusedControl;
			}
			else if (Parent != null && designerHook == null)
			{
				control = FindNextControl(null, true, true, false);
				if (control == null)
				{
					control = this;
				}
			}
			else
			{
				control = this;
			}
			NativeMethods.SetFocus(control.Handle);
			// The follow-up message is sent only if focus actually landed on the control.
			if (NativeMethods.GetFocus() == control.Handle)
			{
				control.Perform(45097u, IntPtr.Zero, IntPtr.Zero);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetActiveMenuItem(TMenuItem value)
		{
			if (!object.Equals(windowMenu, value))
			{
				windowMenu = value;
				value?.FreeNotification(this);
				SetMdiMenu();
			}
		}
	}
}
