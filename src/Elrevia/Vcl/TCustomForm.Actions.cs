namespace Elrevia.Vcl
{
	using System;
	using System.Runtime.CompilerServices;
	using Elrevia.Delphi;

	public partial class TCustomForm
	{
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
			Elrevia.Vcl.Units.Controls.CancelDrag();
			if (Interop.NativeMethods.GetCapture() != IntPtr.Zero)
				Interop.NativeMethods.SendMessage(Interop.NativeMethods.GetCapture(), 0x001F, IntPtr.Zero, IntPtr.Zero);
			Interop.NativeMethods.ReleaseCapture();
			Elrevia.Vcl.Units.Forms.Application.ModalStarted();
			try
			{
				FFormState = FFormState | TFormState.fsModal;
				IntPtr activeWindow = Interop.NativeMethods.GetActiveWindow();
				object windowList = Elrevia.Vcl.Units.Forms.DisableTaskWindows(IntPtr.Zero);
				try
				{
					Show();
					try
					{
						Interop.NativeMethods.SendMessage(Handle, Elrevia.Vcl.Units.Controls.CM_ACTIVATE, IntPtr.Zero, IntPtr.Zero);
						ModalResult = 0;
						do
						{
							Elrevia.Vcl.Units.Forms.Application.HandleMessage();
							if (Elrevia.Vcl.Units.Forms.Application.Terminated)
								ModalResult = TModalResult.mrCancel;
							else if (ModalResult != 0)
								CloseModal();
						}
						while (ModalResult == 0);
						result = (int) ModalResult;
						Interop.NativeMethods.SendMessage(Handle, Elrevia.Vcl.Units.Controls.CM_DEACTIVATE, IntPtr.Zero, IntPtr.Zero);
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
					Elrevia.Vcl.Units.Forms.EnableTaskWindows(windowList);
					if (activeWindow != IntPtr.Zero)
						Interop.NativeMethods.SetActiveWindow(activeWindow);
					FFormState = FFormState & ~TFormState.fsModal;
				}
			}
			finally
			{
				Elrevia.Vcl.Units.Forms.Application.ModalFinished();
			}
			return result;
		}
	}
}
