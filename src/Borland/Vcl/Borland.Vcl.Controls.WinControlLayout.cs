using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Windows.Forms;
using Borland.Delphi;

namespace Borland.Vcl
{
	public partial class TWinControl :
		TControl, Borland.Vcl.IWinControl
	{
		#region Constructors

		[MethodImpl(MethodImplOptions.NoInlining)]
		static TWinControl()
		{
			// The runtime and the Controls unit are initialized before any TWinControl static
			// state is used.
			Bootstrap.RuntimeInitializer.Initialize();
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
		}

		#endregion

		#region _Class TWinControl

		/* Protection Level: Public */
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void PaintTo([THandle]
		System.IntPtr DC, int X, int Y)
		{
			TWinControl child;
			int count;
			int flags;
			int edge;
			int saveIndex;
			TRect rect;
			this.ControlStateValue = this.ControlStateValue | TControlState.csPaintCopy;
			// Origin and clip changes made here and by nested calls are undone by RestoreDC.
			saveIndex = Interop.NativeMethods.SaveDC(DC);
			try
			{
				Borland.Vcl.Units.Controls.MoveWindowOrg(DC, X, Y);
				Interop.NativeMethods.IntersectClipRect(DC, 0, 0, this.Width, this.Height);
				flags = 0;
				edge = 0;
				// The client-edge extended style (GWL_EXSTYLE, WS_EX_CLIENTEDGE) selects a sunken
				// edge. Otherwise the plain WS_BORDER style selects a flat mono edge. With
				// neither, no frame is drawn.
				if (((Interop.NativeMethods.GetWindowLong(this.Handle, -20) & 512L)) != 0)
				{
					edge = 10;
					flags = 8207;
				}
				else if (((Interop.NativeMethods.GetWindowLong(this.Handle, -16) & 8388608L)) != 0)
				{
					edge = 3;
					flags = 40975;
				}
				// The themed frame replaces only the sunken edge. In the designer it is used only
				// when the designer is not unthemed.
				if (((edge == 10)) && ((global::Borland.Vcl.Units.Themes.ThemeServices().ThemesEnabled))
					&& (((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) == 0) || !(Borland.Vcl.Units.Themes.UnthemedDesigner(this))))
				{
					rect = Borland.Vcl.Units.Types.Rect(0, 0, this.Width, this.Height);
					if ((this.ControlStyle & TControlStyle.csNeedsBorderPaint) != 0)
					{
						DrawThemedBorder(DC, ref rect);
					}
					else
					{
						// The flag is set just for the draw and removed afterwards, so
						// ControlStyle ends as it began.
						this.ControlStyle = this.ControlStyle | TControlStyle.csNeedsBorderPaint;
						DrawThemedBorder(DC, ref rect);
						this.ControlStyle = this.ControlStyle & ~TControlStyle.csNeedsBorderPaint;
					}
					// DrawThemedBorder has already shrunk rect by 2 on every side, so the origin
					// moves onto the client area and clipping is narrowed to it. For example, a
					// 100×50 control leaves rect (2,2,98,48) and a 96×46 clip.
					Borland.Vcl.Units.Controls.MoveWindowOrg(DC, rect.Left, rect.Top);
					Interop.NativeMethods.IntersectClipRect(DC, 0, 0, rect.Right - rect.Left, rect.Bottom - rect.Top);
				}
				else if ((flags != 0))
				{
					rect = Borland.Vcl.Units.Types.Rect(0, 0, this.Width, this.Height);
					Interop.NativeMethods.DrawEdge(DC, ref rect, (uint)(edge), (uint)(flags));
					Borland.Vcl.Units.Controls.MoveWindowOrg(DC, rect.Left, rect.Top);
					Interop.NativeMethods.IntersectClipRect(DC, 0, 0, rect.Right - rect.Left, rect.Bottom - rect.Top);
				}
				// Erase and paint are sent with the target DC as their parameter, so the output
				// goes into that DC and not onto the screen.
				this.Perform(20, DC, IntPtr.Zero);
				this.Perform(15, DC, IntPtr.Zero);
				// Children paint after their parent, in list order, at Left/Top relative to the
				// shifted origin. Each call saves and restores its own DC state.
				if ((this.childControls != null))
				{
					count = this.childControls.Count;
					for (int index = 0; index < count; index++)
					{
						child = this.childControls[index] as TWinControl;
						if (child.Visible)
						{
							child.PaintTo(DC, child.Left, child.Top);
						}
					}
				}
			}
			finally
			{
				Interop.NativeMethods.RestoreDC(DC, saveIndex);
			}
			this.ControlStateValue = this.ControlStateValue & ~TControlState.csPaintCopy;
		}
		/* Protection Level: Public */
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void PaintTo(TCanvas Canvas, int X, int Y)
		{
			// The canvas stays locked for the whole paint so no other thread can use its handle.
			Canvas.Lock();
			try
			{
				PaintTo(Canvas.Handle, X, Y);
			}
			finally
			{
				Canvas.Unlock();
			}
		}
		/* Protection Level: Public */
		[MethodImpl(MethodImplOptions.NoInlining)]
		[UIPermission(SecurityAction.InheritanceDemand, Window = UIPermissionWindow.AllWindows)]
		[UIPermission(SecurityAction.LinkDemand, Window = UIPermissionWindow.AllWindows)]
		public virtual bool PreProcessMessage(ref tagMSG Msg)
		{
			// The base implementation pre-processes no message. Subclasses override it to claim a
			// message.
			bool result;
			result = false;
			return result;
		}
		/* Protection Level: Public */
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void RemoveControl(TControl AControl)
		{
			// The windowed child loses focus before its handle is destroyed. The control is then
			// unlinked, and the container realigns to fill the freed space.
			ControlChange(false, AControl);
			if (AControl is TWinControl)
			{
				TWinControl winControl;
				winControl = AControl as TWinControl;
				winControl.DefocusInParentForm(true);
				winControl.DestroyHandle();
			}
			else
			{
				if (HandleAllocated())
				{
					AControl.RepositionWindow(AControl.Visible, false);
				}
			}
			RemoveChildControl(AControl);
			ControlListChange(false, AControl);
			ControlListChanging(false, AControl, this);
			Realign();
		}
		/* Protection Level: Public */
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Realign()
		{
			AlignControl(null);
		}
		/* Protection Level: Public */
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Repaint()
		{
			// Invalidate followed by Update forces an immediate, synchronous repaint.
			Invalidate();
			Update();
		}
		/* Protection Level: Public */
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ScaleBy(int M, int D)
		{
			bool wasVisible;
			TRect bounds;
			wasVisible = ((HandleAllocated()) && ((int)Interop.NativeMethods.IsWindowVisible(this.Handle) != 0));
			if ((wasVisible))
			{
				// The window is hidden while scaling so the intermediate sizes are not drawn. It
				// is shown again afterwards without activation.
				Interop.NativeMethods.SetWindowPos(this.Handle, IntPtr.Zero, 0, 0, 0, 0, 151);
			}
			bounds = this.BoundsRect;
			this.ChangeScale(M, D);
			// Only the size from ChangeScale is kept. The position goes back to the Left/Top from
			// before scaling.
			this.SetBounds(bounds.Left, bounds.Top, this.Width, this.Height);
			if ((wasVisible))
			{
				Interop.NativeMethods.SetWindowPos(this.Handle, IntPtr.Zero, 0, 0, 0, 0, 87);
			}
		}
		/* Protection Level: Public */
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ScrollBy(int DeltaX, int DeltaY)
		{
			bool wasVisible;
			TControl control;
			int count;
			TWinControl winControl;
			wasVisible = ((this.WindowHandle != IntPtr.Zero) && ((int)Interop.NativeMethods.IsWindowVisible(this.WindowHandle) != 0));
			if ((wasVisible))
			{
				// ScrollWindow moves the pixels and the child windows together, so windowed
				// children need no further move in this case.
				Interop.NativeMethods.ScrollWindow(this.WindowHandle, DeltaX, DeltaY, IntPtr.Zero, IntPtr.Zero);
			}
			count = this.ControlCount;
			for (int index = 0; index < count; index++)
			{
				control = this.get_Controls(index);
				// Children without a window only have their stored bounds shifted. For example,
				// DeltaY = -20 moves Top 50 to 30.
				if (!(control is TWinControl) || ((control as TWinControl).WindowHandle == IntPtr.Zero))
				{
					control.boundsLeft = control.boundsLeft + (DeltaX);
					control.boundsTop = control.boundsTop + (DeltaY);
				}
				else if ((!wasVisible))
				{
					winControl = (control as TWinControl);
					Interop.NativeMethods.SetWindowPos(winControl.WindowHandle, IntPtr.Zero, winControl.boundsLeft + DeltaX, winControl.boundsTop + DeltaY, winControl.boundsWidth, winControl.boundsHeight, 20);
				}
			}
			Realign();
		}
		#region Override Methods

		/* Protection Level: Public */
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override unsafe void SetBounds(int ALeft, int ATop, int AWidth, int AHeight)
		{
			tagWINDOWPLACEMENT placement = default(tagWINDOWPLACEMENT);
			// Unchanged bounds return at once, with no anchor update or realign.
			if (((ALeft != base.boundsLeft) || ((ATop != base.boundsTop) || ((AWidth != base.boundsWidth) || (AHeight != base.boundsHeight)))))
			{
				if (((this.HandleAllocated()) && ((int)Interop.NativeMethods.IsIconic(this.WindowHandle) == 0)))
				{
					Interop.NativeMethods.SetWindowPos(this.WindowHandle, IntPtr.Zero, ALeft, ATop, AWidth, AHeight, 20);
				}
				else
				{
					base.boundsLeft = ALeft;
					base.boundsTop = ATop;
					base.boundsWidth = AWidth;
					base.boundsHeight = AHeight;
					if (this.HandleAllocated())
					{
						// length must be set before the placement is read.
						placement.length = (uint)(sizeof(tagWINDOWPLACEMENT));
						Interop.NativeMethods.GetWindowPlacement(this.WindowHandle, out placement);
						// For a minimized window the new bounds become the normal position, which
						// is used when it is restored.
						placement.rcNormalPosition = this.BoundsRect;
						Interop.NativeMethods.SetWindowPlacement(this.WindowHandle, ref placement);
					}
				}
				UpdateAnchorRules();
				this.UpdateExplicitBounds();
				this.RequestAlign();
			}
		}

		#endregion

		#region Properties

		/* Protection Level: Public */
		[Browsable(false)]
		public bool AlignDisabled
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				var result = default(bool);
				result = HasExtendedFlags();
				return result;
			}
		}
		/* Protection Level: Public */
		[Browsable(false)]
		public bool MouseInClient
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				var result = default(bool);
				result = AlignmentPending;
				return result;
			}
		}
		/* Protection Level: Public */
		[Browsable(false)]
		public int VisibleDockClientCount
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				var result = default(int);
				result = CountVisibleDockClients();
				return result;
			}
		}
		/* Protection Level: Public */
		[Browsable(false)]
		public TBrush Brush
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				var result = default(TBrush);
				result = BackgroundBrush;
				return result;
			}
		}
		/* Protection Level: Public */
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public TControl get_Controls(int Index)
		{
			TControl result = default(TControl);
			result = GetControlFromLists(Index);
			return result;
		}
		/* Protection Level: Public */
		[Browsable(false)]
		public int ControlCount
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				var result = default(int);
				result = CountAllControls();
				return result;
			}
		}
		/* Protection Level: Public */
		[THandle]
		[Browsable(false)]
		public System.IntPtr Handle
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			[return: THandle]
			get
			{
				var result = default(System.IntPtr);
				result = EnsureWindowHandle();
				return result;
			}
		}
		/* Protection Level: Public */
		[Browsable(false)]
		public TPadding Padding
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				var result = default(TPadding);
				result = InnerPadding;
				return result;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: In]
			set
			{
				SetInnerPadding(value);
			}
		}
		/* Protection Level: Public */
		[Browsable(false)]
		[THandle]
		public System.IntPtr ParentWindow
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			[return: THandle]
			get
			{
				var result = default(System.IntPtr);
				result = this.ParentWindowHandle;
				return result;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: THandle]
			set
			{
				SetParentWindowHandle(value);
			}
		}
		/* Protection Level: Public */
		[Browsable(false)]
		public bool Showing
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				var result = default(bool);
				result = HandleVisibleFlag;
				return result;
			}
		}
		/* Protection Level: Public */
		[Browsable(false)]
		public TTabOrder TabOrder
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				var result = default(TTabOrder);
				result = GetTabOrderIndex();
				return result;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				SetTabOrderValue(value);
			}
		}
		/* Protection Level: Public */
		[Browsable(false)]
		public bool TabStop
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				var result = default(bool);
				result = HasBorder;
				return result;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				SetTabStopEnabled(value);
			}
		}
		/* Protection Level: Public */
		[Browsable(false)]
		public bool UseDockManager
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				var result = default(bool);
				result = DockBoundsStale;
				return result;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				SetDockingEnabled(value);
			}
		}
		/* Protection Level: Public */
		[MethodImpl(MethodImplOptions.NoInlining)]
		[UIPermission(SecurityAction.InheritanceDemand, Window = UIPermissionWindow.AllWindows)]
		[UIPermission(SecurityAction.LinkDemand, Window = UIPermissionWindow.AllWindows)]
		public virtual void SetFocus()
		{
			TCustomForm parentForm;
			parentForm = Borland.Vcl.Units.Forms.GetParentForm(this, true);
			if ((parentForm != null))
			{
				parentForm.FocusControl(this);
			}
			else
			{
				if ((ParentWindow != IntPtr.Zero))
				{
					// With no parent form, a control hosted in a foreign parent window takes focus
					// through Win32 directly.
					Interop.NativeMethods.SetFocus(Handle);
				}
				else
				{
					Borland.Vcl.Units.Forms.ValidParentForm(this, true);
				}
			}
		}
		/* Protection Level: Public */
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Update()
		{
			// WindowHandle is used here because reading Handle would create the window.
			if ((HandleAllocated()))
			{
				Interop.NativeMethods.UpdateWindow(WindowHandle);
			}
		}
		/* Protection Level: Public */
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void UpdateControlState()
		{
			TWinControl parent;
			parent = this;
			// If any ancestor is not showing, this control is hidden once and the walk stops. The
			// IsDesignTimeHost flag blocks re-entry while the message is handled.
			while ((parent.Parent != null))
			{
				parent = parent.Parent;
				if (!parent.Showing)
				{
					if ((HandleVisibleFlag))
					{
						if (!IsDesignTimeHost)
						{
							IsDesignTimeHost = true;
							try
							{
								HandleVisibleFlag = false;
								Perform(45081, IntPtr.Zero, IntPtr.Zero);
							}
							finally
							{
								IsDesignTimeHost = false;
							}
						}
					}
					return;
				}
			}
			// Visibility is updated only when the top of the chain is a form or is hosted in a
			// parent window, and never while destroying.
			if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDestroying) == 0)
			{
				if ((parent is TCustomForm) || (parent.ParentWindowHandle != IntPtr.Zero))
				{
					UpdateVisibleState();
				}
			}
		}

		#endregion

		#region Methods

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static TPoint GetInnerSize(TWinControl a)
		{
			Borland.Vcl.TPoint result = default(Borland.Vcl.TPoint);
			if (a.HandleAllocated())
				result = a.ClientRect.BottomRight;
			else
				result = Borland.Vcl.Units.Types.Point(a.Width, a.Height);
			// Padding is subtracted from the client area, or from Width/Height when no handle
			// exists yet. For example, client 200×100 with padding 5 on every side gives 190×90.
			result.X = result.X - ((int)(a.Padding.Left) +
				(int)(a.Padding.Right));
			result.Y = result.Y - ((int)(a.Padding.Top) +
				(int)(a.Padding.Bottom));
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool IsAlignedBefore([In] TWinControl container, TControl control,
			TControl existing, TAlign align)
		{
			bool result = default(bool);
			switch (align)
			{
				case TAlign.alTop:
					result = (control.Margins.ControlTop < existing.Margins.ControlTop);
					break;
				case TAlign.alBottom:
					// For bottom and right, edges are compared with >=, so the control that
					// reaches further goes first. For top and left, the strict < puts a tie after
					// the item already in the list, which keeps list order stable.
					result = (control.Margins.ControlTop + control.Margins.ControlHeight >=
						existing.Margins.ControlTop + existing.Margins.ControlHeight);
					break;
				case TAlign.alLeft:
					result = (control.Margins.ControlLeft < existing.Margins.ControlLeft);
					break;
				case TAlign.alRight:
					result = (control.Margins.ControlLeft + control.Margins.ControlWidth >=
						existing.Margins.ControlLeft + existing.Margins.ControlWidth);
					break;
				case TAlign.alCustom:
					result = container.CustomAlignInsertBefore(control, existing);
					break;
			}
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void ArrangeAlignedControl([In] ref TRect rect, [In] TWinControl container,
			TControl control, TAlign align, TAlignInfo alignInfo)
		{
			container.ArrangeControl(control, GetInnerSize(control.Parent), align, alignInfo, ref rect, false);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool IsAnchoredToAlignEdge(TAlign a, TAnchors b)
		{
			bool result = default(bool);
			switch (a)
			{
				case TAlign.alLeft:
					result = ((b & TAnchors.akLeft) != 0);
					break;
				case TAlign.alTop:
					result = ((b & TAnchors.akTop) != 0);
					break;
				case TAlign.alRight:
					result = ((b & TAnchors.akRight) != 0);
					break;
				case TAlign.alBottom:
					result = ((b & TAnchors.akBottom) != 0);
					break;
				case TAlign.alClient:
					// For alClient only all four anchors match exactly.
					result = ((b == (TAnchors.akLeft | TAnchors.akTop |
						TAnchors.akRight | TAnchors.akBottom)));
					break;
				default:
					result = false;
					break;
			}
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void CollectAlignList([In] ref TRect rect, [In] TWinControl container, [In] ref ControlListModels.ControlListHolder holder, TAlign align)
		{
			holder.Items.Clear();
			// holder.Control always goes first when it qualifies. The loop below skips it so it is
			// never listed twice.
			if ((holder.Control != null))
			{
				if (((align == TAlign.alNone) || (holder.Control.Visible) || (((TComponentHelper.get_ComponentState(holder.Control) & TComponentState.csDesigning) != 0) && ((holder.Control.ControlStyle & TControlStyle.csNoDesignVisible) == 0))))
				{
					if ((holder.Control.Align == align))
					{
						holder.Items.Add(holder.Control);
					}
				}
			}
			TControl control;
			int count;
			int insertIndex;
			count = container.ControlCount;
			for (int index = 0; index < count; index++)
			{
				control = container.get_Controls(index);
				if (control.Align == align)
				{
					// With alNone every control is included. Hidden controls count at design time
					// unless csNoDesignVisible is set, or at any time when both csAcceptsControls
					// and csNoDesignVisible are set.
					if (((align == TAlign.alNone) || (control.Visible) || ((control.ControlStyle & (TControlStyle.csAcceptsControls | TControlStyle.csNoDesignVisible)) == (TControlStyle.csAcceptsControls | TControlStyle.csNoDesignVisible)) || (((TComponentHelper.get_ComponentState(control) & TComponentState.csDesigning) != 0) && ((control.ControlStyle & TControlStyle.csNoDesignVisible) == 0))))
					{
						// Forms being designed are never arranged as children.
						if (!((control) is TCustomForm) || ((TComponentHelper.get_ComponentState(control) & TComponentState.csDesigning) == 0))
						{
							if (!(object.Equals(control, holder.Control)))
							{
								insertIndex = 0;
								// This is an insertion sort. The control goes before the first
								// item it IsAlignedBefore, or at the end if there is none.
								while ((insertIndex < holder.Items.Count) && (!(IsAlignedBefore(container, control, (holder.Items[insertIndex]) as TControl, align))))
								{
									insertIndex++;
								}
								holder.Items.Insert(insertIndex, control);
							}
						}
					}
				}
			}
			int itemCount;
			TAlignInfo alignInfo = default(TAlignInfo);
			itemCount = holder.Items.Count;
			// Every call gets the same shared list, its own index and the same rect, in sorted
			// order.
			for (int index = 0; index < itemCount; index++)
			{
				alignInfo.AlignList = holder.Items;
				alignInfo.ControlIndex = index;
				alignInfo.Align = align;
				ArrangeAlignedControl(ref rect, container, (holder.Items[index]) as TControl, align, alignInfo);
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool AllChildrenAnchoredTopLeft([In] TWinControl a)
		{
			// Returns true at the first child that is aligned or is anchored other than left and
			// top. With no children it returns false.
			for (int index = a.ControlCount - 1; index >= 0; index--)
			{
				if (a.get_Controls(index).Align != TAlign.alNone ||
					a.get_Controls(index).Anchors != (TAnchors.akLeft | TAnchors.akTop))
					return true;
			}
			return false;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool PointsEqual([In] TPoint a, [In] TPoint b)
		{
			return ((a.X == b.X) && (a.Y == b.Y));
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool IsLayoutDefault([In] TWinControl a, [In] ref Persistence.FilerWrapper b)
		{
			TControl control, child;
			int count;
			// Returns true only when there is no ancestor or the design size differs from the
			// ancestor's, and some unaligned child in either list has anchors other than left and
			// top.
			if (b.Filer.Ancestor == null ||
				!PointsEqual(a.FDesignSize, ((b.Filer.Ancestor) as TWinControl).FDesignSize))
			{
				if (a.graphicControls != null)
				{
					count = a.graphicControls.Count;
					for (int index = 0; index < count; index++)
					{
						control = (a.graphicControls[index]) as TControl;
						if (control.Align == TAlign.alNone && control.Anchors !=
							(TAnchors.akLeft | TAnchors.akTop))
							return true;
					}
				}
				if (a.childControls != null)
				{
					count = a.childControls.Count;
					for (int index = 0; index < count; index++)
					{
						child = (a.childControls[index]) as TControl;
						if (child.Align == TAlign.alNone && child.Anchors !=
							(TAnchors.akLeft | TAnchors.akTop))
							return true;
					}
				}
			}
			return false;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool HitTestChild([In] ref Gis.ViewControls.ControlPlacement a, TControl b)
		{
			// The offset is converted to child coordinates. For example, offset (120,40) with the
			// child at (100,30) gives (20,10).
			a.Origin = Borland.Vcl.Units.Types.Point(a.Offset.X -
				b.Left, a.Offset.Y - b.Top);
			bool result;
			// At design time a child is hit whenever the point is inside it, unless it is hidden
			// with csNoDesignVisible. At run time it must be visible, enabled unless a.IsVisible,
			// and answer the hit-test message with a nonzero result.
			if (!Borland.Vcl.Units.Types.PtInRect(b.ClientRect, a.Origin) ||
				((((TComponentHelper.get_ComponentState(b) & TComponentState.csDesigning) == 0) ||
				(!b.Visible && ((b.ControlStyle & TControlStyle.csNoDesignVisible) != 0))) &&
				(!b.Visible || (!b.Enabled && !a.IsVisible) ||
				(b.Perform(45066, IntPtr.Zero, Borland.Vcl.Units.WinUtils.PointToLParam(a.Origin)) == IntPtr.Zero))))
				result = false;
			else
				result = true;
			if (result)
				a.Control = b;
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void DrawThemedBorder([THandle] System.IntPtr DC, ref TRect a)
		{
			int saveIndex = Interop.NativeMethods.SaveDC(DC);
			try
			{
				// Excluding the interior from the clip limits the themed edit element to the
				// 2-pixel frame, so the client content already on the DC is not painted over.
				Interop.NativeMethods.ExcludeClipRect(DC, a.Left + 2,
					a.Top + 2, a.Right - 2, a.Bottom - 2);
				TThemedElementDetails details =
					Borland.Vcl.Units.Themes.ThemeServices().GetElementDetails(TThemedEdit.teEditTextNormal);
				Borland.Vcl.Units.Themes.ThemeServices().DrawElement(DC, details, a);
			}
			finally
			{
				Interop.NativeMethods.RestoreDC(DC, saveIndex);
			}
			// Callers rely on this deflation to find the client area inside the frame. It runs
			// after RestoreDC because it changes only the rect, not the DC.
			Interop.NativeMethods.InflateRect(ref a, -2, -2);
		}
		/// <summary>
		/// This is a depth-first search. The first visible, enabled descendant that handles
		/// WM_SYSCOMMAND with a nonzero result ends it. A container that is not showing is skipped.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool ForwardSysCommand([In] ref TWMSysCommand a, TWinControl container)
		{
			TControl control;
			int count;
			bool result = false;
			if (container.Showing)
			{
				count = container.ControlCount;
				for (int index = 0; index < count; index++)
				{
					control = container.get_Controls(index);
					if (control.Visible && control.Enabled)
					{
						if ((((control.ControlStyle & TControlStyle.csMenuEvents) != 0) &&
							(control.Perform(Borland.Vcl.Units.Messages.WM_SYSCOMMAND, a.OriginalMessage.WParam, a.OriginalMessage.LParam) !=
							IntPtr.Zero)) || (((control) is TWinControl) &&
							ForwardSysCommand(ref a, ((control) as TWinControl))))
						{
							result = true;
							break;
						}
					}
				}
			}
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void GetSizeConstraints(TControl a, ref int minWidth,
			ref int minHeight, ref int maxWidth, ref int maxHeight)
		{
			// A value of zero or less means no limit and is reported as 0.
			if (a.Constraints.MinWidth > 0)
				minWidth = (int)(a.Constraints.MinWidth);
			else
				minWidth = 0;
			if (a.Constraints.MinHeight > 0)
				minHeight = (int)(a.Constraints.MinHeight);
			else
				minHeight = 0;
			if (a.Constraints.MaxWidth > 0)
				maxWidth = (int)(a.Constraints.MaxWidth);
			else
				maxWidth = 0;
			if (a.Constraints.MaxHeight > 0)
				maxHeight = (int)(a.Constraints.MaxHeight);
			else
				maxHeight = 0;
			// Margins raise a positive minimum and a positive maximum. For example, with margins
			// 4+6, MinWidth 50 becomes 60 and MaxWidth 200 becomes 210.
			if ((a.ControlStyle & TControlStyle.csAlignWithMargins) != 0)
			{
				int marginSize = (int)(a.Margins.Left) + (int)(a.Margins.Right);
				if (minWidth > 0)
					minWidth = minWidth + marginSize;
				if (maxWidth > 0)
					maxWidth = maxWidth + marginSize;
				marginSize = (int)(a.Margins.Top) + (int)(a.Margins.Bottom);
				if (minHeight > 0)
					minHeight = minHeight + marginSize;
				if (maxHeight > 0)
					maxHeight = maxHeight + marginSize;
			}
			a.ConstrainedResize(ref minWidth, ref minHeight, ref maxWidth, ref maxHeight);
		}

		#endregion
		
		#endregion

		#region Nested class ControlFactory

		[ComVisible(false)]
		[CLSCompliant(false)]
		public class ControlFactory :
			TControl.ControlMetaclass
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public ControlFactory()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				FInstanceTypeHandle = typeof(TWinControl).TypeHandle;
				FClassParent = TControl.ControlMetaclass.Instance;
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			static ControlFactory()
			{
				// Instance is created first, then TWinControl's class constructor runs.
				Bootstrap.RuntimeInitializer.Initialize();
				Instance = new TWinControl.ControlFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TWinControl).TypeHandle);
			}
			/* Protection Level: Public */
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override object CreateInstance(System.ComponentModel.Component AOwner)
			{
				object result;
				result = new TWinControl(AOwner);
				return result;
			}
			
			public static TWinControl.ControlFactory Instance;
		}
		
		#endregion

	}
}
