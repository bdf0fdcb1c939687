namespace Borland.Vcl
{
	using System;
	using System.Runtime.CompilerServices;
	using Borland.Delphi;

	public partial class TCustomForm
	{
		/// <summary>
		/// The ShowWindow command that replays each recorded show action from saRestore on:
		/// SW_SHOWNOACTIVATE, SW_SHOWMINNOACTIVE, SW_SHOWMAXIMIZED.
		/// </summary>
		internal static readonly int[] ShowCommands = new int[] { 4, 7, 3 };

		/// <summary>Whether Control (when there is one) carries out the action.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool ProcessAction(ref ActionModels.ActionHolder Holder, TControl Control)
		{
			return Control != null && Control.ExecuteAction(Holder.Action);
		}

		/// <summary>
		/// Offers the action to the controls of Container that are shown, in their order, going
		/// down into windowed controls; the first that carries it out ends the search. A container
		/// that is not showing offers nothing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool TraverseClients(ref ActionModels.ActionHolder Holder, TWinControl Container)
		{
			if (Container.Showing)
			{
				for (int i = 0; i < Container.ControlCount; i++)
				{
					TControl control = Container.get_Controls(i);
					if ((control.Visible && ProcessAction(ref Holder, control)) || (control is TWinControl && TraverseClients(ref Holder, (TWinControl) control)))
						return true;
				}
			}
			return false;
		}

		/// <summary>Whether Control (when there is one) updates the action.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool ProcessActionLegacy(ref Actions.ActionHolder Holder, TControl Control)
		{
			return Control != null && Control.UpdateAction(Holder.Action);
		}

		/// <summary>
		/// Like TraverseClients, but the controls are asked to update the action.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool TraverseClientsLegacy(ref Actions.ActionHolder Holder, TWinControl Container)
		{
			if (Container.Showing)
			{
				for (int i = 0; i < Container.ControlCount; i++)
				{
					TControl control = Container.get_Controls(i);
					if ((control.Visible && ProcessActionLegacy(ref Holder, control)) || (control is TWinControl && TraverseClientsLegacy(ref Holder, (TWinControl) control)))
						return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Lets every shown action client inside Container update itself from its action, going
		/// down into windowed controls. Nothing happens in a container that is not showing or is
		/// being designed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void TraverseClients(TWinControl Container)
		{
			if (!Container.Showing || (TComponentHelper.get_ComponentState(Container) & TComponentState.csDesigning) != 0)
				return;
			for (int i = 0; i < Container.ControlCount; i++)
			{
				TControl control = Container.get_Controls(i);
				if ((control.ControlStyle & TControlStyle.csActionClient) != 0 && control.Visible)
					control.InitiateAction();
				if (control is TWinControl && ((TWinControl) control).ControlCount > 0)
					TraverseClients((TWinControl) control);
			}
		}

		/// <summary>
		/// Shows the form as a modal dialog: the other windows of the task are disabled, the form is
		/// shown and activated, and messages are handled until ModalResult is set (mrCancel when the
		/// application terminates) and the form agrees to close. The form is then hidden, the other
		/// windows enabled again and the window that was active before gets the focus back.
		/// Returns the ModalResult.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int ShowModal()
		{
			int result;
			Borland.Vcl.Units.Controls.CancelDrag();
			if (Interop.NativeMethods.GetCapture() != IntPtr.Zero)
				Interop.NativeMethods.SendMessage(Interop.NativeMethods.GetCapture(), Borland.Vcl.Units.Messages.WM_CANCELMODE, IntPtr.Zero, IntPtr.Zero);
			Interop.NativeMethods.ReleaseCapture();
			Borland.Vcl.Units.Forms.Application.ModalStarted();
			try
			{
				FFormState = FFormState | TFormState.fsModal;
				IntPtr activeWindow = Interop.NativeMethods.GetActiveWindow();
				object windowList = Borland.Vcl.Units.Forms.DisableTaskWindows(IntPtr.Zero);
				try
				{
					Show();
					try
					{
						Interop.NativeMethods.SendMessage(Handle, Borland.Vcl.Units.Controls.CM_ACTIVATE, IntPtr.Zero, IntPtr.Zero);
						ModalResult = 0;
						do
						{
							Borland.Vcl.Units.Forms.Application.HandleMessage();
							if (Borland.Vcl.Units.Forms.Application.Terminated)
								ModalResult = TModalResult.mrCancel;
							else if (ModalResult != 0)
								CloseModal();
						}
						while (ModalResult == 0);
						result = (int) ModalResult;
						Interop.NativeMethods.SendMessage(Handle, Borland.Vcl.Units.Controls.CM_DEACTIVATE, IntPtr.Zero, IntPtr.Zero);
						if (Interop.NativeMethods.GetActiveWindow() != Handle)
							activeWindow = IntPtr.Zero;
					}
					finally
					{
						Hide();
					}
				}
				finally
				{
					Borland.Vcl.Units.Forms.EnableTaskWindows(windowList);
					if (activeWindow != IntPtr.Zero)
						Interop.NativeMethods.SetActiveWindow(activeWindow);
					FFormState = FFormState & ~TFormState.fsModal;
				}
			}
			finally
			{
				Borland.Vcl.Units.Forms.Application.ModalFinished();
			}
			return result;
		}

		/// <summary>
		/// Offers the key to the action lists among the components owned by Owner, looking into
		/// the components owned by the other components too; the first list whose action has the
		/// key as its shortcut takes it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool DispatchActionShortCut(ref TWMKey Message, System.ComponentModel.Component Owner)
		{
			int count = TComponentHelper.get_ComponentCount(Owner);
			for (int i = 0; i < count; i++)
			{
				System.ComponentModel.Component component = TComponentHelper.get_Components(Owner, i);
				if (component is TCustomActionList)
				{
					if (((TCustomActionList) component).IsShortCut(ref Message))
						return true;
				}
				else if (DispatchActionShortCut(ref Message, component))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>Whether Control names a help topic: a context number or a keyword, as its HelpType says.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool ControlHasHelp(TWinControl Control)
		{
			if (Control.HelpType == THelpType.htContext)
				return Control.HelpContext != 0;
			return Borland.Delphi.Units.System.CompareStrings(Control.HelpKeyword, "") != 0;
		}

		/// <summary>The help topic of Control: its help type, context number and keyword.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void GetHelpInfo(TWinControl Control, ref THelpType HelpType, ref int ContextID, ref string Keyword)
		{
			HelpType = Control.HelpType;
			ContextID = (int) Control.HelpContext;
			Keyword = Control.HelpKeyword;
		}

		/// <summary>
		/// The help context of the item of Menu whose command the help request names; 0 without a
		/// menu or such an item.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static int GetMenuHelpContext(ref TWMHelp Message, TMenu Menu)
		{
			if (Menu == null)
				return 0;
			TMenuItem item = Menu.FindItem(Message.HelpInfo.iCtrlId, TFindItemKind.fkCommand);
			return item != null ? (int) item.HelpContext : 0;
		}

		/// <summary>
		/// Screen snapping of one coordinate: when the form's edge (Value plus Size) comes closer to
		/// Edge than the form's snap distance, Value is moved so the edge lies on it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void SnapBound(TCustomForm Form, ref int Value, int Edge, int Size)
		{
			if (Math.Abs(Value + Size - Edge) < Form.DefaultGap)
				Value = Edge - Size;
		}

		/// <summary>
		/// Makes the form's system menu offer what its border offers. A dialog border keeps only
		/// Move and Close (and drops the task list command and the separators that went with the
		/// removed commands); any other border loses Minimize or Maximize when that border icon is
		/// off. Forms without a border, without a system menu, and MDI children keep the menu.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void ModifySystemMenu(TCustomForm Form)
		{
			const uint SC_SIZE = 0xF000, SC_MINIMIZE = 0xF020, SC_MAXIMIZE = 0xF030, SC_TASKLIST = 0xF130, SC_RESTORE = 0xF120;
			const uint MF_BYCOMMAND = 0x0, MF_BYPOSITION = 0x400;
			if (Form.BorderStyleValue == TFormBorderStyle.bsNone || (Form.borderIcons & TBorderIcons.biSystemMenu) == 0 || Form.FormStyle == TFormStyle.fsMDIChild)
				return;
			IntPtr sysMenu = Interop.NativeMethods.GetSystemMenu(Form.Handle, false);
			if (Form.BorderStyleValue == TFormBorderStyle.bsDialog)
			{
				Interop.NativeMethods.DeleteMenu(sysMenu, SC_TASKLIST, MF_BYCOMMAND);
				Interop.NativeMethods.DeleteMenu(sysMenu, 7, MF_BYPOSITION);
				Interop.NativeMethods.DeleteMenu(sysMenu, 5, MF_BYPOSITION);
				Interop.NativeMethods.DeleteMenu(sysMenu, SC_MAXIMIZE, MF_BYCOMMAND);
				Interop.NativeMethods.DeleteMenu(sysMenu, SC_MINIMIZE, MF_BYCOMMAND);
				Interop.NativeMethods.DeleteMenu(sysMenu, SC_SIZE, MF_BYCOMMAND);
				Interop.NativeMethods.DeleteMenu(sysMenu, SC_RESTORE, MF_BYCOMMAND);
			}
			else
			{
				if ((Form.borderIcons & TBorderIcons.biMinimize) == 0)
					Interop.NativeMethods.DeleteMenu(sysMenu, SC_MINIMIZE, MF_BYCOMMAND);
				if ((Form.borderIcons & TBorderIcons.biMaximize) == 0)
					Interop.NativeMethods.DeleteMenu(sysMenu, SC_MAXIMIZE, MF_BYCOMMAND);
			}
		}

		/// <summary>
		/// Shows or hides the form. While the form is being created, only the wish is kept
		/// (fsVisible), and the form is shown when its creation ends.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetVisible(bool Value)
		{
			if ((FFormState & TFormState.fsCreating) != 0)
			{
				if (Value)
					FFormState = FFormState | TFormState.fsVisible;
				else
					FFormState = FFormState & ~TFormState.fsVisible;
			}
			else
			{
				base.Visible = Value;
			}
		}
	}
}
