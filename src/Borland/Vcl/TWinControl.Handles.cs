namespace Borland.Vcl
{
	using System;
	using System.Runtime.CompilerServices;
	using Borland.Delphi;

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
					Borland.Vcl.Units.SysUtils.RaiseLastOSError();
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

		/// <summary>
		/// Paints the non-windowed children on DC, in their z-order from First on (all of them when
		/// First is null). Each one shown (or shown at design time) whose bounds meet the clip
		/// region gets WM_PAINT with DC moved to its origin and clipped to its size; a paint copy
		/// of this control is one for the child too. A dock site with a dock manager lets the
		/// manager paint its grabbers first.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void PaintControls(IntPtr DC, TControl First)
		{
			if (DockSite && UseDockManager && DockManager != null)
				DockManager.PaintSite(DC);
			if (graphicControls == null)
				return;
			int i = 0;
			if (First != null)
			{
				i = graphicControls.IndexOf(First);
				if (i < 0)
					i = 0;
			}
			int count = graphicControls.Count;
			for (; i < count; i++)
			{
				TControl control = graphicControls[i] as TControl;
				bool shown = control.Visible || ((TComponentHelper.get_ComponentState(control) & TComponentState.csDesigning) != 0 && (control.ControlStyle & TControlStyle.csNoDesignVisible) == 0);
				if (!shown)
					continue;
				TRect bounds = control.BoundsRect;
				if (!(bool) Interop.NativeMethods.RectVisible(DC, ref bounds))
					continue;
				if ((ControlStateValue & TControlState.csPaintCopy) != 0)
					control.ControlStateValue = control.ControlStateValue | TControlState.csPaintCopy;
				int saved = Interop.NativeMethods.SaveDC(DC);
				try
				{
					Borland.Vcl.Units.Controls.MoveWindowOrg(DC, control.Left, control.Top);
					Interop.NativeMethods.IntersectClipRect(DC, 0, 0, control.Width, control.Height);
					control.Perform(0x000F, DC, IntPtr.Zero);
				}
				finally
				{
					Interop.NativeMethods.RestoreDC(DC, saved);
				}
				control.ControlStateValue = control.ControlStateValue & ~TControlState.csPaintCopy;
			}
		}

		/// <summary>
		/// Lays out the children within the client area, AControl being the one that moved or
		/// changed (null for all). Without a window, or while the control is destroyed, nothing
		/// happens; while alignment is disabled the request is kept (csAlignmentNeeded) and carried
		/// out by the EnableAlign that brings the count back to zero.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void AlignControl(TControl AControl)
		{
			if (!HandleAllocated() || (TComponentHelper.get_ComponentState(this) & TComponentState.csDestroying) != 0)
				return;
			if (AlignDisableCount != 0)
			{
				ControlStateValue = ControlStateValue | TControlState.csAlignmentNeeded;
				return;
			}
			DisableAlign();
			try
			{
				TRect rect = GetClientRect();
				AlignControls(AControl, ref rect);
			}
			finally
			{
				ControlStateValue = ControlStateValue & ~TControlState.csAlignmentNeeded;
				EnableAlign();
			}
		}
	}
}
