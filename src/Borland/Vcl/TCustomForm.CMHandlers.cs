using Interop;
using Borland.Vcl.Units;
using Borland.Delphi;
using Compositing.Dwm;
using App.HwndGuards;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Permissions;
namespace Borland.Vcl 
{
	public partial class TCustomForm : TScrollingWinControl, IMDIForm, IServiceProvider
	{
		[ MethodImpl(MethodImplOptions.NoInlining),  MessageMethod(
			45072)]
		public virtual void CMCtl3DChanged(ref TMessage Message)
		{
			base.CMCtl3DChanged(ref Message);
            // Swaps between the background colour and the fixed colour value, and only when the
            // current colour is exactly the one being replaced. Any custom colour is left alone.
            if (this.Ctl3D)
            {
                if (this.Color == this.GetBackgroundColor())
                {
                    this.Color = TColor.clBtnFace;
                }

            }
			else if (this.Color == TColor.clBtnFace)
			{
				this.Color = this.GetBackgroundColor();
			}

		}


		[ MethodImpl(MethodImplOptions.NoInlining),  MessageMethod(
			45070)]
		public virtual void CMFontChanged(ref TMessage Message)
		{
			base.CMFontChanged(ref Message);
			if (this.formCanvas != null)
			{
				this.formCanvas.Font = this.Font;
			}

		}


		[ MethodImpl(MethodImplOptions.NoInlining),  MessageMethod(
			45077)]
		public virtual void CMMenuChanged(ref TMessage Message)
		{
			this.SetMdiMenu();
			this.SetMainMenu(this.mainMenu);
		}


		[ MethodImpl(MethodImplOptions.NoInlining),  MessageMethod(
			45085)]
		public virtual void CMIconChanged(ref TMessage Message)
		{
			// The frame is rebuilt only when no icon handle is set.
			if (this.FormIcon.Handle == IntPtr.Zero)
			{
				this.ApplyNewStyleFrame(null);
			}

		}


		[ MethodImpl(MethodImplOptions.NoInlining),  MessageMethod(
			45089)]
		public virtual void CMRelease(ref TMessage Message)
		{
			base.Free();
		}


		[ MethodImpl(MethodImplOptions.NoInlining),  MessageMethod(
			45074)]
		public virtual void CMTextChanged(ref TMessage Message)
		{
			base.CMTextChanged(ref Message);
			// When an MDI child's caption changes, the main form's client window is asked to
			// refresh its window menu, which lists child captions.
			if (this.FormStyle == TFormStyle.fsMDIChild && Forms.Application.MainForm != null && ((TCustomForm) Forms.Application.MainForm).ClientHandle != IntPtr.Zero)
			{
				NativeMethods.SendMessage(((TCustomForm) Forms.Application.MainForm).ClientHandle, 564, IntPtr.Zero, IntPtr.Zero);
			}

		}


		[ MethodImpl(MethodImplOptions.NoInlining),  MessageMethod(
			45097)]
		public virtual void CMUIActivate(ref object Message)
		{
			base.DefaultHandler(ref Message);
		}


		[ MethodImpl(MethodImplOptions.NoInlining),  MessageMethod(
			45117)]
		public virtual void CMParentBiDiModeChanged(ref TMessage Message)
		{
			// Guard against re-entry: assigning BiDiMode can raise this message again while it is
			// being handled.
			if (IsFlagSet == false)
			{
				IsFlagSet = true;
				try
				{
					if (this.ParentBiDiMode)
					{
						if (this.Parent == null)
						{
							this.BiDiMode = Forms.Application.BiDiMode;
						}
						else
						{
							this.BiDiMode = (this.Parent).BiDiMode;
						}

						// Set back to true after the assignment so the form keeps following its
						// parent's mode.
						base.ParentBiDiMode = true;
					}

				}
				finally
				{
					IsFlagSet = false;
				}

			}

		}


		[ MethodImpl(MethodImplOptions.NoInlining),  MessageMethod(
			45320)]
		public virtual void CMParentFontChanged(ref TCMParentFontChanged Message)
		{
			if (this.ParentFont)
			{
				// A zero WParam means no font was passed, so a newly created default font is
				// copied and then freed even if Assign throws.
				if (Message.WParam != IntPtr.Zero)
				{
					this.Font.Assign(Message.Font);
				}
				else
				{
					TFont defaultFont = new TFont();
					try
					{
						this.Font.Assign(defaultFont);
					}
					finally
					{
						defaultFont.Free();
					}
				}

			}

		}


		[ MethodImpl(MethodImplOptions.NoInlining),  MessageMethod(
			45128)]
		public virtual void CMPopupHwndDestroy(ref TCMPopupHWndDestroy Message)
		{
            int I;
            TPopupFormInfo Info = Message.PopupFormInfo;
            // The popup is recorded for a later handle update if its control is gone or it is not
            // a popup. A null array counts as length 0.
            if ((Borland.Vcl.Units.Controls.FindControl(Info.PopupWnd) == null) || !(Message.PopupFormInfo.IsPopup))
            {
                I = ((popupWindows != null) ? (popupWindows.Length) : 0);
                Array.Resize(ref popupWindows, I + 1);
                popupWindows[I].ID = Message.PopupFormInfo.PopupID;
                popupWindows[I].ControlWnd = Message.PopupControlWnd;
            }
		}


		[ MethodImpl(MethodImplOptions.NoInlining),  MessageMethod(
			45125)]
		public virtual void CMUpdateActions(ref TMessage Message)
		{
			this.UpdateActions();
		}


		[ MethodImpl(MethodImplOptions.NoInlining),  MessageMethod(
			45124)]
		public virtual void CMIsShortCut(ref TWMKey Message)
		{
			if (this.IsShortCut(ref Message))
			{
				Message.Result = (IntPtr) 1;
			}
			else
			{
				Message.Result = IntPtr.Zero;
			}

		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetActiveControlField(TWinControl a)
		{
			if (!object.Equals(
				(ActiveOleWindow), (a)))
			{
				ActiveOleWindow = a;
			}

		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void UpdateLayeredAttributes()
		{
			int exStyle;
			if ((ComponentState & TComponentState.csDesigning) == 0 && Forms.SetLayeredWindowAttributes != null && base.HandleAllocated())
			{
				exStyle = (int) NativeMethods.GetWindowLong(
					Handle, unchecked(
					-20));
				// The layered extended style must already be on the window before
				// SetLayeredWindowAttributes can take effect.
				if (alphaBlend || colorKeyEnabled)
				{
					if ((exStyle & 524288) == 0)
					{
						NativeMethods.SetWindowLong(Handle, unchecked(
							-20), (IntPtr) (exStyle | 524288));
					}

					Forms.SetLayeredWindowAttributes(Handle, (uint) BackgroundColor, alphaBlendValue, (uint) ((alphaBlend ? 2 : 0) | (colorKeyEnabled ? 1 : 0)) /* LWA_ALPHA, LWA_COLORKEY */);
				}
				else
				{
					// Turning off both alpha and colour key removes the layered bit. The whole
					// window, frame and children are then redrawn so no layered content stays on
					// screen.
					NativeMethods.SetWindowLong(this.Handle, -20, (IntPtr) ((int) (exStyle & 0xfff7ffff)));
					NativeMethods.RedrawWindow(
						Handle, IntPtr.Zero, IntPtr.Zero, 1157);
				}

			}

		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetAlphaBlend([In] bool a)
		{
			if (alphaBlend != a)
			{
				alphaBlend = a;
				this.UpdateLayeredAttributes();
			}

		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetAlphaValue([In] byte a)
		{
			if (alphaBlendValue != a)
			{
				alphaBlendValue = a;
				this.UpdateLayeredAttributes();
			}

		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetColorKeyEnabled([In] bool a)
		{
			if (colorKeyEnabled != a)
			{
				colorKeyEnabled = a;
				// A colour key and the glass frame cannot be active together, so enabling the key
				// turns glass off.
				if (colorKeyEnabled && glassFrame.Enabled)
				{
					glassFrame.Enabled = false;
				}

				this.UpdateLayeredAttributes();
			}

		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetColorKey([In] TColor a)
		{
			if (BackgroundColor != a)
			{
				BackgroundColor = a;
				this.UpdateLayeredAttributes();
			}

		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void AddLayeredStyle(ref TCreateParams a)
		{
			// At creation time the layered bit goes into the create parameters, under the same
			// conditions UpdateLayeredAttributes uses, so the window starts out layered.
			if ((ComponentState & TComponentState.csDesigning) == 0 && Forms.SetLayeredWindowAttributes != null)
			{
				if (alphaBlend || colorKeyEnabled)
				{
					a.ExStyle = a.ExStyle | 524288;
				}

			}

		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetGlassFrame([In] TGlassFrame a)
		{
			glassFrame.Assign(a);
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void UpdateGlassFrame(object a)
		{
			TGlassFrame frame;
			// With glass disabled the margins stay all zero, which removes any frame extension
			// already applied.
			_MARGINS margins = default(_MARGINS);
			if (DwmApi.IsAeroEnabled() && base.HandleAllocated())
			{
				frame = glassFrame;
				if (frame.Enabled)
				{
					if (!frame.SheetOfGlass)
					{
						margins.cxLeftWidth = frame.Left;
						margins.cxRightWidth = frame.Right;
						margins.cyTopHeight = frame.Top;
						margins.cyBottomHeight = frame.Bottom;
					}
					else
					{
						// Margins of -1 on every side extend the glass over the whole client area.
						margins.cxLeftWidth = -1;
						margins.cxRightWidth = -1;
						margins.cyTopHeight = -1;
						margins.cyBottomHeight = -1;
					}

				}

				// While designing, only a repaint is done and the frame is never extended.
				if ((ComponentState & TComponentState.csDesigning) != 0)
				{
					NativeMethods.InvalidateRect(base.Handle, IntPtr.Zero, unchecked(
						(LongBool) (-1)));
				}
				else
				{
					DwmApi.ExtendFrameSafe(Handle, margins);
					(this).Invalidate();
				}

			}
			else if ((ComponentState & TComponentState.csDesigning) != 0)
			{
				NativeMethods.InvalidateRect(base.Handle, IntPtr.Zero, unchecked(
					(LongBool) (-1)));
			}

		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: THandle]
		internal IntPtr GetWrapperHandle()
		{
			IntPtr result;
			if (HandleWrapper != null)
			{
				result = HandleWrapper.Handle;
			}
			else
			{
				result = IntPtr.Zero;
			}

			return result;
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		internal TFormStyle GetFormStyle()
		{
			return currentFormStyle;
		}


		TFormStyle IMDIForm.GetFormStyle()
		{
			return this.GetFormStyle();
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void ReadFormIdent(TReader a)
		{
			a.ReadIdent();
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool TryDispatchAction([In] TBasicAction a)
		{
			ActionModels.ActionHolder holder;
			bool result;
			holder.Action = a;
			// Actions are never dispatched while designing or while the form is not showing.
			if ((ComponentState & TComponentState.csDesigning) != 0 || !Showing)
			{
				result = false;
			}
			else
			{
				// Order matters: the active control gets the action first, then the form, then its
				// clients. The first handler that accepts it stops the search.
				result = (this.ProcessAction(ref holder, ActiveControl) || this.ProcessAction(ref holder, this) || this.TraverseClients(ref holder, this));
			}

			return result;
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool TryDispatchActionLegacy([In] TBasicAction a)
		{
			Actions.ActionHolder holder;
			bool result;
			holder.Action = a;
			if ((ComponentState & TComponentState.csDesigning) != 0 || !Showing)
			{
				result = false;
			}
			else
			{
				result = (this.ProcessActionLegacy(ref holder, ActiveControl) || this.ProcessActionLegacy(ref holder, this) || this.TraverseClientsLegacy(ref holder, this));
			}

			return result;
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override object GetService(Type AType)
		{
			object result = base.GetService(AType);
			if (result == null)
			{
				// When the base finds nothing, the form itself answers for any type it implements,
				// and only after that is the designer hook asked.
				if (AType.IsAssignableFrom(this.GetType()))
				{
					result = this;
				}
				else if (designerHook != null)
				{
					result = designerHook.GetService(AType);
				}

			}

			return result;
		}


		[ MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void Activate()
		{
			Forms.SendMessageToOwnerForm(
				45056, ActiveControl, this);
			if (ActivateHandler != null)
			{
				ActivateHandler(this);
			}

		}


		[ MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void ActiveChanged()
		{
		}


		[ MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void AlignControls(TControl AControl, ref TRect Rect)
		{
			TRect clientRect;
			base.AlignControls(AControl, ref Rect);
			if (this.ClientHandle != IntPtr.Zero)
			{
				// The MDI client window fills the rectangle left after alignment; the flags keep
				// its Z order and do not activate it.
				NativeMethods.SetWindowPos(this.ClientHandle, unchecked(
					(IntPtr) (1)), Rect.Left, Rect.Top, Rect.Right - Rect.Left, Rect.Bottom - Rect.Top, 20);
				if (this.FormStyle == TFormStyle.fsMDIForm && (int) NativeMethods.GetClientRect(this.ClientHandle, out clientRect) != 0)
				{
					NativeMethods.InvalidateRect(this.ClientHandle, IntPtr.Zero, unchecked(
						(LongBool) (-1)));
				}

			}

		}


		[ MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void BeginAutoDrag()
		{
			return;
		}


		[ MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void ChangeScale(int M, int D)
		{
			int oldClientHeight;
			this.ScaleScrollBars(M, D);
			this.ScaleControls(M, D);
			if (this.HasNoScrollRange())
			{
				// The old height is saved because setting ClientWidth can change ClientHeight
				// before it is scaled. Example: M=3, D=2 turns a 200-pixel width into 300.
				oldClientHeight = ClientHeight;
				ClientWidth = NativeMethods.MulDiv(ClientWidth, M, D);
				ClientHeight = NativeMethods.MulDiv(oldClientHeight, M, D);
			}

			Font.Size = NativeMethods.MulDiv(Font.Size, M, D);
			this.ScaleConstraints(M, D);
		}


		[ MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void CloseModal()
		{
            TCloseAction action;
            try
            {
                action = TCloseAction.caNone;
                // If CloseQuery refuses, the action stays caNone and ModalResult is reset so the
                // modal loop keeps running. Exceptions also reset it and are handed to the
                // application.
                if (this.CloseQuery())
                {
                    action = TCloseAction.caHide;
                    this.DoClose(ref action);
                }

                switch (action)
                {
                    case TCloseAction.caNone:
                        ModalResult = 0;
                        break;
                    case TCloseAction.caFree:
                        this.Release();
                        break;
                }

            }
            catch (Exception e)
            {
                Borland.Delphi.Units.System.ExceptionObject = e;
                ModalResult = 0;
                Forms.Application.HandleException(this);
                Borland.Delphi.Units.System.ExceptionObject = null;
            }
		}


		[ MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void CreateParams(ref TCreateParams Params)
		{
            TFormBorderStyle effectiveBorderStyle;
            TCustomForm popupOwner;
            TPopupMode effectivePopupMode;
            base.CreateParams(ref Params);
			this.AddLayeredStyle(ref Params);
			// Owner selection applies only to top-level forms; a form with a parent control or
			// parent window keeps the owner set by the base class.
			if (Parent == null && ParentWindow == IntPtr.Zero)
			{
				popupOwner = null;
				if ((this.ComponentState & TComponentState.csDesigning) != 0)
				{
					effectivePopupMode = TPopupMode.pmExplicit;
				}
				else if ((this.FormState & TFormState.fsModal) != 0 && this.popupMode == TPopupMode.pmNone)
				{
					effectivePopupMode = TPopupMode.pmAuto;
				}
				else if (this.FormStyle == TFormStyle.fsNormal)
				{
					effectivePopupMode = this.popupMode;
				}
				else
				{
					effectivePopupMode = TPopupMode.pmNone;
				}

				// A cached owner (LastActiveForm or popupParentHandle) is reused when the window
				// is re-created, so re-creation keeps the same owner instead of choosing again.
				if (LastActiveForm == null && popupParentHandle == IntPtr.Zero)
				{
					switch (effectivePopupMode)
					{
						case TPopupMode.pmNone:
							if (Forms.Application.MainFormOnTaskBar )
							{
							    if (isGlassEnabled || this.Equals(Forms.Application.MainForm))
							    {
							        Params.WndParent = IntPtr.Zero;
                                }
                                else if (Forms.Application.MainForm != null && Forms.Application.MainForm.HandleAllocated())
							    {
							        Params.WndParent = Forms.Application.MainFormHandle;
							        if (Params.WndParent == Forms.Application.MainForm.Handle)
							        {
							            if (Forms.Application.MainForm.PopupChildren.IndexOf(this) < 0)
							            {
							                Forms.Application.MainForm.PopupChildren.Add(this);
                                        }
							            FreeNotification(Forms.Application.MainForm);
							        }
                                }
								else
								{
                                    Params.WndParent = Forms.Application.Handle;
								}
                            }
							else
							{
								Params.WndParent = Forms.Application.Handle;
							}

							break;
						case TPopupMode.pmAuto:
							// Auto mode borrows the active form as owner but drops it when the
							// checks fail, for example when it is hidden or disabled. A tool
							// window is swapped for its nearest non-tool window.
							Params.WndParent = Forms.Application.ActiveFormHandle;
							if (Params.WndParent != IntPtr.Zero)
							{
								if ((int) Forms.GetWindowEnabled(Params.WndParent) != 0 || (int) NativeMethods.IsWindowVisible(Params.WndParent) == 0 || (int) NativeMethods.IsWindowEnabled(Params.WndParent) == 0)
								{
									Params.WndParent = IntPtr.Zero;
								}

							}

							if (Params.WndParent != IntPtr.Zero && ((long) NativeMethods.GetWindowLong(
								Params.WndParent, -20) & 128) == 128)
							{
								Params.WndParent = Forms.FindNonToolWindow(Params.WndParent);
							}


							if (Params.WndParent != IntPtr.Zero && Forms.Screen.ActiveForm != null && ((IntPtr) Forms.Screen.ActiveForm.WindowHandle) == Params.WndParent)
							{
								popupOwner = Forms.Screen.ActiveForm;
							}

							else if (Params.WndParent == IntPtr.Zero)
							{
								if( Forms.Application.MainFormOnTaskBar )
								{
								    if (isGlassEnabled || this.Equals(Forms.Application.MainForm))
								    {
								        Params.WndParent = IntPtr.Zero;
                                    }
								    else if (Forms.Application.MainForm != null && Forms.Application.MainForm.HandleAllocated())
								    {
								        Params.WndParent = Forms.Application.MainFormHandle;
								        if (Params.WndParent == Forms.Application.MainForm.Handle)
								        {
								            if (Forms.Application.MainForm.PopupChildren.IndexOf(this) < 0)
								            {
								                Forms.Application.MainForm.PopupChildren.Add(this);
								            }
								            FreeNotification(Forms.Application.MainForm);
								        }
								    }
                                    else
                                    {								
							            Params.WndParent = Forms.Application.Handle;
								    }
							    }
							    else
							    {
								    Params.WndParent = Forms.Application.Handle;
                                }

							}

							break;
						case TPopupMode.pmExplicit:
							if (PopupParentForm != null && (this.ComponentState & TComponentState.csDesigning) == 0)
							{
								Params.WndParent = PopupParentForm.Handle;
								popupOwner = PopupParentForm;
							}
							else
							{
								Params.WndParent = Forms.Application.MainFormHandle;
							}

							if (Params.WndParent != IntPtr.Zero && Forms.Application.MainForm != null && ((IntPtr) Forms.Application.MainForm.WindowHandle) == Params.WndParent)
							{
								popupOwner = (Forms.Application.MainForm);
							}

							else if (Params.WndParent == IntPtr.Zero)
							{
								Params.WndParent = Forms.Application.Handle;
							}

							break;
					}

				}
				else if (popupParentHandle != IntPtr.Zero)
				{
					Params.WndParent = popupParentHandle;
				}
				else
				{
					popupOwner = LastActiveForm;
					Params.WndParent = LastActiveForm.Handle;
				}


				// The owner form tracks this form as a popup child, added at most once.
				// FreeNotification lets the owner learn when this form is destroyed.
				if (popupOwner != null)
				{
					if (popupOwner.PopupChildren.IndexOf(this) < 0)
					{
						popupOwner.PopupChildren.Add(this);
					}

					FreeNotification(popupOwner);
					LastActiveForm = popupOwner;
				}
				else if (Params.WndParent != Forms.Application.Handle)
				{
					popupParentHandle = Params.WndParent;
				}


				// Clears the child-window style bits so the top-level window is created as an
				// owned popup.
				Params.Style = Params.Style & 0xbffcffff;
			}


			Params.WindowClass.style = 8;

			if ((ComponentState & TComponentState.csDesigning) != 0 && Parent == null)
			{
				Params.Style = Params.Style | 0xcf0000;
			}
            else
            {
                if (((ComponentState & TComponentState.csDesigning) == 0 || this.Parent == null) && (position == TPosition.poDefault || position == TPosition.poDefaultPosOnly))
                {
                    // int.MinValue is CW_USEDEFAULT, letting Windows choose the position for the
                    // default placement modes.
                    Params.X = unchecked(int.MinValue);
                    Params.Y = unchecked(int.MinValue);
                }


                GetBorderStyles(ref Params.Style, ref Params.ExStyle, ref Params.WindowClass.style);
                effectiveBorderStyle = BorderStyleValue;
                // An MDI child cannot be borderless or a dialog here, so it falls back to a
                // sizeable frame.
                if (FormStyle == TFormStyle.fsMDIChild && (effectiveBorderStyle == TFormBorderStyle.bsNone || effectiveBorderStyle == TFormBorderStyle.bsDialog))
                {
                    effectiveBorderStyle = TFormBorderStyle.bsSizeable;
                }


                if (effectiveBorderStyle == TFormBorderStyle.bsSizeable || effectiveBorderStyle == TFormBorderStyle.bsSizeToolWin)
                {
                    if (((ComponentState & TComponentState.csDesigning) == 0 || this.Parent == null) && (position == TPosition.poDefault || position == TPosition.poDefaultSizeOnly))
                    {
                        Params.Width = unchecked(int.MinValue);
                        Params.Height = unchecked(int.MinValue);
                    }

                }

                if (effectiveBorderStyle <= TFormBorderStyle.bsSizeable)
                {
                    if ((ComponentState & TComponentState.csDesigning) == 0)
                    {
                        if (WindowStateValue == TWindowState.wsMinimized)
                        {
                            // With the main form on the taskbar and glass enabled, a minimized
                            // start is handed to the application instead of creating the window
                            // with WS_MINIMIZE.
                            if (Forms.Application.MainFormOnTaskBar && isGlassEnabled)
                            {
                                Forms.Application.InitialMainFormState = TWindowState.wsMinimized;
                            }
                            else
                            {
                                Params.Style = Params.Style | 0x20000000;
                            }
                        }
                        else if (WindowStateValue == TWindowState.wsMaximized)
                        {
                            Params.Style = Params.Style | 0x1000000;
                        }

                    }

                }
                else
                {
                    WindowStateValue = TWindowState.wsNormal;
                }


                if ((ComponentState & TComponentState.csInline) != 0)
                {
                    // Inline forms lose their caption.
                    Params.Style = Params.Style & 0xff3fffff;
                }


                if (FormStyle == TFormStyle.fsMDIChild)
                {
                    Params.WndProc = new TFNWndProc(NativeMethods.DefMDIChildProc);
                }


                GetBorderIconStyles(ref Params.Style, ref Params.ExStyle);

				if (Forms.Application.MainFormOnTaskBar)
				{
				    // WS_EX_APPWINDOW gives the form its own taskbar button when the main form
				    // sits on the taskbar and glass is enabled. Outside that case it is set only
				    // while designing or re-creating the main form, and never for an MDI child.
				    if (isGlassEnabled || (((ComponentState & TComponentState.csDesigning) != 0 || (this.ControlState & TControlState.csRecreating) != 0) && (FormStyle != TFormStyle.fsMDIChild && this.Equals(Forms.Application.MainForm))))
				    {
				        Params.ExStyle = Params.ExStyle | 0x00040000;
				    }
				}
			}
        }


		[ MethodImpl(MethodImplOptions.NoInlining),  UIPermission(
			SecurityAction.LinkDemand, Window = UIPermissionWindow.AllWindows)]
		protected internal override void CreateWnd()
		{
			int i;
			int last;
			tagCLIENTCREATESTRUCT clientCreateStruct;
			TFormStyle style;
			base.CreateWnd();
			if (Borland.Vcl.Units.Controls.NewStyleControls)
			{
				// Dialog-border forms get no big icon; every other style gets the window icon.
				if (BorderStyle != TFormBorderStyle.bsDialog)
				{
					NativeMethods.SendMessage(
						Handle, 128, new IntPtr(1), GetWindowIconHandle());
				}
				else
				{
					NativeMethods.SendMessage(
						Handle, 128, new IntPtr(1), IntPtr.Zero);
				}

			}


			if ((ComponentState & TComponentState.csDesigning) == 0)
			{
				style = FormStyle;
				switch (style)
				{
					case TFormStyle.fsMDIForm:
						// MDI child windows receive IDs counting up from this value.
						clientCreateStruct.idFirstChild = 65280;

						clientCreateStruct.hWindowMenu = IntPtr.Zero;
						if (windowMenu != null)
						{
							clientCreateStruct.hWindowMenu = windowMenu.Handle;
						}


						HandleWrapper = new HwndFinalizeGuard(FHandle);

						HandleWrapper.Handle = NativeMethods.CreateWindowEx(512, Strings.ResourceStrings.ResolveString(25622), "", 1446182913, 0, 0, ClientWidth, ClientHeight, Handle, IntPtr.Zero, WinUtils.HInstance(), ref clientCreateStruct);
						HandleWrapper.FObjInstance = WinUtils.MakeObjectInstance(new TWndMethod(ProcessFormMessage));

						// The MDI client window is subclassed so its messages reach
						// ProcessFormMessage; the previous window procedure returned by
						// SetWindowLong (GWL_WNDPROC, -4) is kept in FrameWindowHandle.
						FrameWindowHandle = NativeMethods.SetWindowLong(ClientHandle, -4, HandleWrapper.FObjInstance);
						break;
					case TFormStyle.fsStayOnTop:
						// Topmost placement without moving, resizing or activating the window.
						NativeMethods.SetWindowPos(
							Handle, (IntPtr) (-1), 0, 0, 0, 0, 19);
						break;
				}

			}


			// Forms queued while this form had no window refresh their control state now that it
			// exists. The list is cleared so each is refreshed only once.
			if (FreeNotifyList != null)
			{
				for (i = 0, last = FreeNotifyList.Count - 1; i <= last; i++)
				{
					((TCustomForm) FreeNotifyList[i]).UpdateControlState();
				}

				FreeNotifyList.Clear();
			}


			// Popups that recorded themselves while this form had no window are told the new
			// handle, each under its own ID. The list is then emptied so a later re-creation does
			// not send these again.
			for (i = 0, last = ((popupWindows != null) ? (popupWindows.Length) : 0) - 1; i <= last; i++)
			{
				NativeMethods.SendMessage(popupWindows[i].ControlWnd, 45129, ((IntPtr) popupWindows[i].ID), WindowHandle);
			}


			popupWindows = new TPopupWnd[0];
			if ((ComponentState & TComponentState.csLoading) == 0)
			{
				if (glassFrame.FrameExtended())
				{
					UpdateGlassFrame(null);
				}

			}

		}


	}

}
