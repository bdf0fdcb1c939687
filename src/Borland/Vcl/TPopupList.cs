using System;
using System.Runtime.CompilerServices;
using Borland.Delphi;

namespace Borland.Vcl
{
	/// <summary>
	/// The popup menus of the application and the hidden window that owns them while they are
	/// shown: the window routes menu commands and popup initialisation to the menu whose item
	/// they concern. The window exists while the list holds menus and is made on first use.
	/// </summary>
	[TUnitName("Borland.Vcl.Menus")]
	public class TPopupList : TList
	{
		internal nint window;

		[MethodImpl(MethodImplOptions.NoInlining)]
		static TPopupList()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Menus).TypeHandle);
		}

		public TPopupList() : base()
		{
		}

		/// <summary>The owner window passed to TrackPopupMenu.</summary>
		[THandle]
		public nint Window
		{
			[return: THandle]
			get
			{
				if (window == 0 && Count > 0)
					window = Borland.Vcl.Units.WinUtils.AllocateHWnd(new TWndMethod(MainWndProc));
				return window;
			}
		}

		/// <summary>The window goes when the last menu leaves the list.</summary>
		protected internal override void Notify(object Instance, TListNotification Action)
		{
			base.Notify(Instance, Action);
			if (Action != TListNotification.lnAdded && Count == 0 && window != 0)
			{
				Borland.Vcl.Units.WinUtils.DeallocateHWnd(window);
				window = 0;
			}
		}

		/// <summary>
		/// WM_COMMAND runs the item with that command id, WM_INITMENUPOPUP lets the menu that owns
		/// the submenu prepare it; everything else goes to the default window procedure.
		/// </summary>
		protected internal virtual void WndProc(ref TMessage Message)
		{
			switch (Message.Msg)
			{
				case 0x0111: // WM_COMMAND
					for (int i = 0; i < Count; i++)
					{
						if ((this[i] as TPopupMenu).DispatchCommand(Message.WParamLo))
							return;
					}
					break;
				case 0x0117: // WM_INITMENUPOPUP
					for (int i = 0; i < Count; i++)
					{
						if ((this[i] as TPopupMenu).DispatchPopup(Message.WParam))
							return;
					}
					break;
			}
			Message.Result = Interop.NativeMethods.DefWindowProc(window, (uint)Message.Msg, Message.WParam, Message.LParam);
		}

		internal void MainWndProc(ref TMessage Message)
		{
			WndProc(ref Message);
		}
	}
}
