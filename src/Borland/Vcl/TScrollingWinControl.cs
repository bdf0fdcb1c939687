using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl.Units;

namespace Borland.Vcl
{
	/// <summary>
	/// A windowed control with a horizontal and a vertical scroll bar. With AutoScroll the bars'
	/// ranges follow the extent of the child controls; scrolling moves the children.
	/// </summary>
	[TUnitName("Borland.Vcl.Forms")]
	public class TScrollingWinControl : TWinControl
	{
		internal TControlScrollBar FHorzScrollBar;
		internal TControlScrollBar FVertScrollBar;
		/// <summary>Cleared by an explicit Range on either bar; the ranges are then kept.</summary>
		internal bool FAutoScroll;
		internal int FAutoRangeCount;
		internal bool FUpdatingScrollBars;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TScrollingWinControl(Component AOwner) : base(AOwner)
		{
			FHorzScrollBar = new TControlScrollBar(this, TScrollBarKind.sbHorizontal);
			FVertScrollBar = new TControlScrollBar(this, TScrollBarKind.sbVertical);
			FAutoScroll = true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static TScrollingWinControl()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
		}

		public bool AutoScroll
		{
			get { return FAutoScroll; }
			set
			{
				if (FAutoScroll != value)
				{
					FAutoScroll = value;
					if (value)
					{
						CalcAutoRange();
					}
					else
					{
						FHorzScrollBar.SetRangeValue(0);
						FVertScrollBar.SetRangeValue(0);
						FAutoScroll = false;
						UpdateScrollBars();
					}
				}
			}
		}

		public TControlScrollBar HorzScrollBar
		{
			get { return FHorzScrollBar; }
			set { FHorzScrollBar.Assign(value); }
		}

		public TControlScrollBar VertScrollBar
		{
			get { return FVertScrollBar; }
			set { FVertScrollBar.Assign(value); }
		}

		/// <summary>Whether the ranges may follow the children (not while the control sizes itself).</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual bool AutoScrollEnabled()
		{
			return !AutoSize && !(DockSite && UseDockManager);
		}

		/// <summary>Recomputes both ranges from the children, unless DisableAutoRange is in force.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void CalcAutoRange()
		{
			if (FAutoRangeCount <= 0)
			{
				FHorzScrollBar.UpdateRange();
				FVertScrollBar.UpdateRange();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void DisableAutoRange()
		{
			FAutoRangeCount++;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void EnableAutoRange()
		{
			if (FAutoRangeCount > 0)
			{
				FAutoRangeCount--;
				if (FAutoRangeCount == 0)
				{
					CalcAutoRange();
				}
			}
		}

		/// <summary>
		/// Sends the bars' ranges and positions to the window. The bar that needs scrolling is
		/// set up first, assuming the other bar shows, so each bar's page accounts for the other.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void UpdateScrollBars()
		{
			if (!FUpdatingScrollBars && HandleAllocated())
			{
				FUpdatingScrollBars = true;
				try
				{
					if (FVertScrollBar.NeedsScroll())
					{
						FHorzScrollBar.UpdateScrollInfo(false, true);
						FVertScrollBar.UpdateScrollInfo(true, false);
					}
					else if (FHorzScrollBar.NeedsScroll())
					{
						FVertScrollBar.UpdateScrollInfo(false, true);
						FHorzScrollBar.UpdateScrollInfo(true, false);
					}
					else
					{
						FVertScrollBar.UpdateScrollInfo(false, false);
						FHorzScrollBar.UpdateScrollInfo(true, false);
					}
				}
				finally
				{
					FUpdatingScrollBars = false;
				}
			}
		}

		/// <summary>
		/// WM_NCCALCSIZE: the window's default handling works out the client area.
		/// </summary>
		[Borland.Delphi.MessageMethod(0x83)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void WMNCCalcSize(ref TWMNCCalcSize Message)
		{
			object message = Message;
			DefaultHandler(ref message);
			Message = message as TWMNCCalcSize;
		}

		/// <summary>
		/// Scrolls AControl into view, unless it or this control is being loaded or this control
		/// is being destroyed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void AutoScrollInView(TControl AControl)
		{
			if (AControl != null && (TComponentHelper.get_ComponentState(AControl) & TComponentState.csLoading) == 0 && (TComponentHelper.get_ComponentState(this) & (TComponentState.csLoading | TComponentState.csDestroying)) == 0)
				ScrollInView(AControl);
		}

		/// <summary>
		/// Moves the scroll bars just far enough for AControl, with the bars' margins around it, to
		/// lie in the client area; a control larger than the client area shows its left or top
		/// part.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ScrollInView(TControl AControl)
		{
			if (AControl == null)
				return;
			TRect r = AControl.ClientRect;
			r.Left -= HorzScrollBar.Margin;
			r.Right += HorzScrollBar.Margin;
			r.Top -= VertScrollBar.Margin;
			r.Bottom += VertScrollBar.Margin;
			r.TopLeft = ScreenToClient(AControl.ClientToScreen(r.TopLeft));
			r.BottomRight = ScreenToClient(AControl.ClientToScreen(r.BottomRight));
			if (r.Left < 0)
				HorzScrollBar.Position = HorzScrollBar.Position + r.Left;
			else if (r.Right > ClientWidth)
			{
				if (r.Right - r.Left > ClientWidth)
					r.Right = r.Left + ClientWidth;
				HorzScrollBar.Position = HorzScrollBar.Position + r.Right - ClientWidth;
			}
			if (r.Top < 0)
				VertScrollBar.Position = VertScrollBar.Position + r.Top;
			else if (r.Bottom > ClientHeight)
			{
				if (r.Bottom - r.Top > ClientHeight)
					r.Bottom = r.Top + ClientHeight;
				VertScrollBar.Position = VertScrollBar.Position + r.Bottom - ClientHeight;
			}
		}

		/// <summary>
		/// Scales the scroll ranges by M/D along with the controls: both bars go back to position 0
		/// and, unless the ranges follow the controls by themselves (AutoScroll), their ranges are
		/// scaled.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void ScaleScrollBars(int M, int D)
		{
			if (M != D)
			{
				HorzScrollBar.Position = 0;
				VertScrollBar.Position = 0;
				if (!FAutoScroll)
				{
					HorzScrollBar.Range = Interop.NativeMethods.MulDiv(HorzScrollBar.Range, M, D);
					VertScrollBar.Range = Interop.NativeMethods.MulDiv(VertScrollBar.Range, M, D);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void AlignControls(TControl AControl, ref TRect Rect)
		{
			CalcAutoRange();
			base.AlignControls(AControl, ref Rect);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void CreateWnd()
		{
			base.CreateWnd();
			UpdateScrollBars();
		}

		[MessageMethod(5)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void WMSize(ref TWMSize Message)
		{
			FUpdatingScrollBars = true;
			try
			{
				CalcAutoRange();
			}
			finally
			{
				FUpdatingScrollBars = false;
			}
			base.WMSize(ref Message);
			UpdateScrollBars();
		}

		/// <summary>WM_HSCROLL from the window's own bar scrolls the children; others go on.</summary>
		[MessageMethod(276)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void WMHScroll(ref TWMScroll Message)
		{
			if (Message.ScrollBar == IntPtr.Zero && FHorzScrollBar.Visible)
			{
				FHorzScrollBar.HandleScroll(ref Message);
			}
			else
			{
				base.WMHScroll(ref Message);
			}
		}

		/// <summary>WM_VSCROLL from the window's own bar scrolls the children; others go on.</summary>
		[MessageMethod(277)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void WMVScroll(ref TWMScroll Message)
		{
			if (Message.ScrollBar == IntPtr.Zero && FVertScrollBar.Visible)
			{
				FVertScrollBar.HandleScroll(ref Message);
			}
			else
			{
				base.WMVScroll(ref Message);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Dispose()
		{
			if (!Disposed_)
			{
				FHorzScrollBar.Free();
				FVertScrollBar.Free();
				base.Dispose();
			}
		}

		[ComVisible(false)]
		[CLSCompliant(false)]
		public class ScrollingWinControlClass : TWinControl.ControlFactory
		{
			public static new TScrollingWinControl.ScrollingWinControlClass Instance;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public ScrollingWinControlClass() : base()
			{
				FInstanceTypeHandle = typeof(TScrollingWinControl).TypeHandle;
				FClassParent = TWinControl.ControlFactory.Instance;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			static ScrollingWinControlClass()
			{
				Instance = new TScrollingWinControl.ScrollingWinControlClass();
				RuntimeHelpers.RunClassConstructor(typeof(TScrollingWinControl).TypeHandle);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override object CreateInstance(Component AOwner)
			{
				return new TScrollingWinControl(AOwner);
			}
		}
	}
}
