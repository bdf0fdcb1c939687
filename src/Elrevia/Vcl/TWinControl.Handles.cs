namespace Elrevia.Vcl
{
	using System;
	using System.Runtime.CompilerServices;
	using Elrevia.Delphi;

	public partial class TWinControl
	{
		/// <summary>
		/// Destroys the control's window (csDestroyingHandle is set meanwhile) and forgets the
		/// handle; a failing DestroyWindow raises the last OS error.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void DestroyWindowHandle()
		{
			ControlState |= TControlState.csDestroyingHandle;
			try
			{
				if ((int)Interop.NativeMethods.DestroyWindow(WindowHandle) == 0)
					Elrevia.Vcl.Units.SysUtils.RaiseLastOSError();
			}
			finally
			{
				ControlState &= ~TControlState.csDestroyingHandle;
			}
			WindowHandle = IntPtr.Zero;
		}

		/// <summary>
		/// Tells the control that its window is being resized into State (normal, minimized,
		/// maximized); nothing to do here, forms record it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void Resizing(TWindowState State)
		{
		}

		/// <summary>
		/// Marks this control and all windowed controls inside it as being recreated (or no longer
		/// being recreated), so that they keep their state while their windows are rebuilt.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void UpdateRecreatingFlag(bool Recreating)
		{
			if (Recreating)
				ControlStateValue = ControlStateValue | TControlState.csRecreating;
			else
				ControlStateValue = ControlStateValue & ~TControlState.csRecreating;
			for (int i = 0; i < ControlCount; i++)
			{
				TWinControl child = get_Controls(i) as TWinControl;
				if (child != null)
					child.UpdateRecreatingFlag(Recreating);
			}
		}
	}
}
