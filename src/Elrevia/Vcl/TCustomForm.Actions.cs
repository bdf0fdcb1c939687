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
	}
}
