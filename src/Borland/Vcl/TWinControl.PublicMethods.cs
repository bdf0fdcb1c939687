using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Delphi;
using Borland.Delphi.Units;
using System.ComponentModel.Design;
using System.Resources;
using Gis.ViewControls;
using Interop;

namespace Borland.Vcl
{
	public partial class TWinControl : TControl, IWinControl
	{
		#region _MethodsGetHandleAndGetProc_



		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[ TMethodAttribute( 4u ) ]
		public static TWinControl CreateParented ( TWinControl.ControlFactory Self , [THandle] System.IntPtr AParentWindow )
		{
			TWinControl result;
			System.IntPtr Temp1;
			Temp1 = SharedWindowHandle;
			try
			{
				// SharedWindowHandle is static and works as a handoff: the constructor reads it
				// and zeroes it, so it must be set just before CreateInstance. The finally puts
				// the earlier value back even when construction throws, so a failed create leaves
				// no parent handle for the next control built.
				SharedWindowHandle = AParentWindow;
				result = Self.CreateInstance(null) as TWinControl;
			}
			finally
			{
				SharedWindowHandle = Temp1;
			}
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[ TMethodAttribute( 4u ) ]
		public static TWinControl CreateParentedControl ( TWinControl.ControlFactory Self , [THandle] System.IntPtr ParentWindow )
		{
			// The Self argument is passed on, so the requested factory builds the control.
			return CreateParented( Self , ParentWindow );
		}

		#endregion


		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TWinControl ( System.ComponentModel.Component AOwner ) : base( AOwner )
		{
				// Takes the parent window handle left by CreateParented and clears the static
				// field at once, so only the control built inside that call picks it up.
				if (SharedWindowHandle != System.IntPtr.Zero)
				{
					ParentWindowHandle = SharedWindowHandle;
					SharedWindowHandle = System.IntPtr.Zero;
				}
				FHandle = new THwndWrapper();
				// The object instance wraps MainWndProc and is released in Dispose with
				// FreeObjectInstance.
				FHandle.FObjInstance = Borland.Vcl.Units.WinUtils.MakeObjectInstance(MainWndProc);
				BackgroundBrush = new TBrush();
				BackgroundBrush.Color = ColorStorage;
				ChildrenReadNotifier = true;
				SiblingIndex = -1;
				ImeMode2 = TImeMode.imDontCare;
				// DefaultImeName comes from Screen.DefaultIme unless the primary language id is
				// 17, in which case it is left empty.
				DefaultImeName = ((Borland.Vcl.Units.SysUtils.SysLocale.PriLangID == 17)
						? ""
						: Borland.Vcl.Units.Forms.Screen.DefaultIme);
				DockBoundsStale = false;
				// All four bevel edges are on by default.
				BevelEdgeSet = ( ( TBevelEdges.beLeft | TBevelEdges.beTop ) | TBevelEdges.beRight ) | TBevelEdges.beBottom ;
				BevelOuter2 = TBevelCut.bvRaised ;
				BevelInner2 = TBevelCut.bvLowered ;
				BevelWidth2 = TBevelWidth.MinValue ;
				HelpTypeValue = THelpType.htContext ;
				InnerPadding = new TPadding(this);
				// Padding changes go to DoRealign; InnerPadding is freed in Dispose.
				InnerPadding.set_OnChange(DoRealign);
				IsDesignTimeHost = false;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void Dispose ()
		{
			// Disposed_ makes repeat calls do nothing; it is set only after base.Dispose returns.
			if (this.Disposed_ == false)
			{
				// Order matters here. Dock registration is dropped and focus moved off before the
				// window is destroyed, and the window goes before the children. The window
				// procedure instance is freed only after DestroyWindowHandle, so the window no
				// longer calls into it.
				Destroying() ;
				if (DockManagerEnabled)
				{
					DockManagerEnabled = false;
					Borland.Vcl.Units.Controls.RegisterDockSite(this, false);
				}
				DockManager2 = null;
				DockClients.Free() ;
				if (Parent != null)
					DefocusInParentForm(true) ;
				if (WindowHandle != System.IntPtr.Zero)
				{
					DestroyWindowHandle();
				}
				int i = ControlCount;
				if (i > 0)
				{
					// Children are taken from the end, and ControlCount is read again after each
					// Dispose because disposing a child can change the list. The loop ends only
					// when the count reaches zero.
					while (true)
					{
						TControl l = get_Controls(i - 1);
						RemoveChildControl(l);
						l.Dispose();
						i = ControlCount;
						if (i <= 0)
							break;
					}
				}
				BackgroundBrush.Free() ;
				if (FHandle.FObjInstance != null)
				{
					Borland.Vcl.Units.WinUtils.FreeObjectInstance(FHandle.FObjInstance);
					FHandle.FObjInstance = null;
				}
				InnerPadding.Free() ;
				base.Dispose();
				this.Disposed_ = true;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, UnmanagedCode = true)]
		public void Broadcast ( ref System.Object Message )
		{
			TMessage xx = Borland.Vcl.Units.Messages.UnwrapMessage(Message);
			int i1 = 0;
			int end = ControlCount - 1;
			for (int i = i1; i <= end; i++)
			{
				get_Controls(i).get_WindowProc()(ref xx);

				// The first child that sets a nonzero Result stops the broadcast, so later
				// children never receive the message. Children are visited in index order.
				if (xx.Result != System.IntPtr.Zero)
					break ;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual System.Boolean CanFocus ()
		{
			TWinControl i;
			System.Boolean result = false ;
			TCustomForm f = Borland.Vcl.Units.Forms.GetParentForm(this, true);

			if (f != null)
			{
				i = this ;
				// Every control from this one up to the parent form must be visible and enabled;
				// the form itself is not tested. With no parent form the result is false.
				while (System.Object.Equals(i,f)==false)
				{
				 if (i.IsVisible==false || i.Enabled==false)
						return false;
				 i = i.Parent ;
				}
				result = true ;
			}
			return result ;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public System.Boolean ContainsControl ( TControl Control )
		{
			// Walks up Parent links. The result is true when this control is Control itself or one
			// of its ancestors, and false for null.
			while (Control != null && System.Object.Equals(Control,this)==false)
			{
				Control = Control.Parent;
			}
			return Control != null;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Security.Permissions.UIPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Window = System.Security.Permissions.UIPermissionWindow.AllWindows)]
		public TControl ControlAtPos( [In] TPoint Pos , System.Boolean AllowDisabled , [DefaultParameterValue( false )] System.Boolean AllowWinControls , [DefaultParameterValue( false )] System.Boolean AllLevels )
		{
			ControlPlacement placement = default(ControlPlacement);
			// IsVisible carries the AllowDisabled flag into HitTestChild.
			placement.IsVisible = AllowDisabled;
			placement.Offset = Pos;
			placement.Control = null;
			if (AllowWinControls && childControls != null)
			{
				// Windowed children are searched from the last index down, so the highest-indexed
				// hit wins. With AllLevels set, each child is searched for a descendant at the
				// point before the child itself is tested.
				for (int i = childControls.Count - 1; i >= 0; --i)
				{
				 if (AllLevels)
						placement.Control = (childControls[i] as TWinControl).ControlAtPos(placement.Offset, placement.IsVisible, true, true);
				 if (placement.Control == null && HitTestChild(ref placement, childControls[i] as TWinControl))
						break ;
				}
			}

			// The second list is searched only when no windowed child was found, so a windowed
			// child covering the point takes precedence.
			if (graphicControls!=null && placement.Control == null)
			{
				for (int k = graphicControls.Count - 1; k >= 0; --k)
				{
				 if (HitTestChild(ref placement, graphicControls[k] as TControl))
						break ;
				}
			}
			return placement.Control;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void DefaultHandler ( ref System.Object Message )
		{
			// Without a window handle nothing is sent natively; the message goes to the inherited
			// handler.
			if (WindowHandle != System.IntPtr.Zero)
			{
				TMessage msg = Borland.Vcl.Units.Messages.UnwrapMessage(Message);
				// Message 123 is offered to the parent first. A nonzero result from the parent
				// ends handling here, and the window procedure never sees the message.
				if (msg.Msg == 123 && Parent != null)
				{
					msg.Result = Parent.Perform((System.UInt32)(msg.Msg), (msg.WParam), (msg.LParam));
					if (msg.Result != System.IntPtr.Zero)
						return;
				}
				{
					System.Int32 Case1 = msg.Msg;
					if (Case1 >= 306 && Case1 <= 312)
					{
						// Messages 306 to 312 are sent back to the window whose handle arrives in
						// LParam, shifted by 48128. So 306 becomes 48434 and 312 becomes 48440,
						// which is exactly the range the next branch answers, and a child control
						// can supply its own colours.
						msg.Result = NativeMethods.SendMessage(msg.LParam, (System.UInt32)(48128 + msg.Msg), msg.WParam, msg.LParam);
					}
					else if (Case1 >= 48434 && Case1 <= 48440)
					{
						// Answers the shifted range. The device context in WParam gets this
						// control's font colour as text colour and its brush colour as background,
						// both through ColorToRGB, and the brush handle becomes the result.
						NativeMethods.SetTextColor(msg.WParam, (System.UInt32)(Borland.Vcl.Units.Graphics.ColorToRGB(FontStorage.Color)));
						NativeMethods.SetBkColor(msg.WParam, (System.UInt32)(Borland.Vcl.Units.Graphics.ColorToRGB(BackgroundBrush.Color)));
						msg.Result = BackgroundBrush.Handle;
					}
					else
					{
						msg.Result = NativeMethods.CallWindowProc(WindowProcDelegate, WindowHandle, (System.UInt32)(msg.Msg), msg.WParam, msg.LParam);
					}
				}
				// After the window procedure has run, message 12 is also passed on through
				// SendDockNotification. This does not happen when message 123 returned early.
				if (msg.Msg == Borland.Vcl.Units.Messages.WM_SETTEXT)
				{
					SendDockNotification((System.UInt32)(msg.Msg), msg.WParam, msg.LParam);
				}
			}
			else
			{
				base.DefaultHandler( ref Message );
			}
		}
	
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void DisableAlign ()
		{
			// Calls nest: each DisableAlign needs one EnableAlign, and realignment waits until the
			// count is back to zero. For example, two DisableAlign calls followed by one
			// EnableAlign leave the count at 1, and no Realign runs.
			this.AlignDisableCount++;
		}

		[System.ComponentModel.Browsable(false)]
		public int DockClientCount
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return GetDockClientCount();
			}
		}

		[System.ComponentModel.Browsable(false)]
		public TControl this [int Index]
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return GetDockClient(Index);
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void DockDrop ( TDragDockObject Source , System.Int32 X , System.Int32 Y )
		{
			// The handler runs only when DockClient returns zero or more and a handler is stored
			// in CreateLeft.
			if (DockClient(Source, Borland.Vcl.Units.Types.Point(X, Y)) >= 0 && CreateLeft != null)
			{
			 CreateLeft(this, Source, X, Y);
			}
		}

		[System.ComponentModel.Browsable(false)]
		public System.Boolean DockSite
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return DockManagerEnabled;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				// The getter reports DockManagerEnabled, which Dispose clears.
				SetDockSiteEnabled(value);
			}
		}

		[System.ComponentModel.Browsable(false)]
		public IDockManager DockManager
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return DockManager2;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				DockManager2 = value;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public System.Boolean DoubleBuffered
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return FDoubleBuffered;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				// Only the flag is stored here; nothing is redrawn.
				FDoubleBuffered = value;
			}
		}

		[THandle]
		protected internal nint WindowHandle
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[return: THandle]
			get
			{
				System.IntPtr result = GetHandleValue();
				return result;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[param: THandle]
			set
			{
				SetHandleValue(value);
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void EnableAlign ()
		{
			this.AlignDisableCount--;
			// Realign runs only if an alignment was requested while disabled, which
			// csAlignmentNeeded records.
			if (AlignDisableCount == 0 && (ControlState & TControlState.csAlignmentNeeded) != 0)
			{
				Realign();
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TControl FindChildControl ( [In] System.String ControlName )
		{
			int i;
			System.Int32 l, end;
			TControl result = null;
			if (childControls != null)
			{
				l = 0;
			 end = childControls.Count - 1;
			 i = l;
			 if (end >= i)
			 {
					end++;
					do
					{
					 // Names are compared with CompareText, so the match ignores case. The first
					 // match is returned, or null when there is none, and only childControls is
					 // searched.
					 if (Borland.Vcl.Units.SysUtils.CompareText((childControls[i] as TWinControl).Name, ControlName) == 0)
						{
							result = childControls[i] as TControl;
							break;
						}
					 i++;
					}
					while (i != end);
				}
			}
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void FlipChildren ( System.Boolean AllLevels )
		{
            // An empty control list skips everything, including the recursion into children.
            if (this.ControlCount != 0)
            {
                TList flipped = new TList();
                // Alignment stays disabled for the whole flip, so the Align changes below do not
                // realign one by one. EnableAlign in the finally runs at most one realign.
                this.DisableAlign();
                try
                {
                    int index;
                    TControl restored;
                    TControl control;
                    {
                        System.Int32 Temp1, end;
                        Temp1 = 0;
                        end = this.ControlCount - 1;
                        index = Temp1;
                        if (end >= index)
                        {
                            end++;
                            do
                            {
                                control = this.get_Controls(index);
                                TAlign i = control.Align;
                                // Left- and right-aligned children are collected before
                                // DoFlipChildren so their Align can be swapped afterwards.
                                // Children with any other alignment keep it.
                                if (i == TAlign.alLeft || i == TAlign.alRight)
                                    flipped.Add(this.get_Controls(index));
                                index++;
                            }
                            while (index != end);
                        }
                    }
                    this.DoFlipChildren();
                }
                finally
                {
                    // This runs in finally, so the collected children swap alLeft and alRight even
                    // if DoFlipChildren throws. Each entry is taken from the end and deleted,
                    // which leaves the list empty before it is freed.
                    while (flipped.Count > 0)
                    {
                        TControl restored = flipped[flipped.Count - 1] as TControl;
                        restored.Align = ((restored.Align == TAlign.alLeft)
                            ? TAlign.alRight
                            : TAlign.alLeft);
                        flipped.Delete(flipped.Count - 1);
                    }
                    flipped.Free();
                    this.EnableAlign();
                }
                // Recursion happens after this level's alignment is enabled again; non-windowed
                // children are skipped.
                if (AllLevels)
                {
                    {
                        System.Int32 Temp2, end;
                        Temp2 = 0;
                        end = this.ControlCount - 1;
                        int i1_ = Temp2;
                        if (end >= i1_)
                        {
                            end++;
                            do
                            {
                                if (this.get_Controls(i1_) as TWinControl != null)
                                    (this.get_Controls(i1_) as TWinControl).FlipChildren(true);
                                i1_++;
                            }
                            while (i1_ != end);
                        }
                    }
                }
            }
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual System.Boolean Focused ()
		{
			System.Int32 Case1;
			// True only when this control has a window and GetFocus reports that same window.
			if (WindowHandle == System.IntPtr.Zero || System.IntPtr.Equals(WindowHandle, NativeMethods.GetFocus()) == false)
				Case1 = 0;
			else
				Case1 = 1;
			return Case1 != 0;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Security.Permissions.UIPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Window = System.Security.Permissions.UIPermissionWindow.AllWindows)]
		[System.Security.Permissions.UIPermissionAttribute(System.Security.Permissions.SecurityAction.InheritanceDemand, Window = System.Security.Permissions.UIPermissionWindow.AllWindows)]
		protected internal override void GetChildren ( TGetChildProc Proc , System.ComponentModel.Component Root )
		{
			System.Int32 start = 0;
			TControl control;
			System.Int32 last;
			System.Int32 index = ControlCount - 1;
			System.Int32 first = start;
			if (index >= first)
			{
				last = index;
				index = first;
				while (true)
				{
					control = this.get_Controls(index);
					// Only children whose Owner is Root are passed to Proc, in index order.
					if (System.Object.Equals(Borland.Vcl.TComponentHelper.get_Owner(control),Root))
						Proc(control);
					if ((index>=last))
						break;
					else
						index++;
				}
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void GetTabOrderList ( TList List )
		{

            if (TabOrderControls == null)
                return;

			System.Int32 start = 0;
			TWinControl control;
			System.Int32 end = this.TabOrderControls.Count - 1;
			System.Int32 index = start;
			if (end >= index)
			{
				end++;
				do
				{
					// Depth first: each control is added before its own tab-order list, so a
					// container comes before the controls inside it. A null TabOrderControls
					// leaves List unchanged.
					control = this.TabOrderControls[index] as TWinControl;
					List.Add(control);
					control.GetTabOrderList(List);
					index++;
				}
				while (index != end);
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public System.Boolean HandleAllocated ()
		{
			return WindowHandle != System.IntPtr.Zero;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Security.Permissions.UIPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Window = System.Security.Permissions.UIPermissionWindow.AllWindows)]
		public void HandleNeeded ()
		{
			if (WindowHandle == System.IntPtr.Zero)
			{
				if (Parent != null)
				{
					// Parent handles are created first, up the whole chain, so the parent window
					// exists when this one is created.
					Parent.HandleNeeded();
				}
				CreateHandle();
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void InsertControl ( TControl AControl )
		{
			// ValidateContainer runs before anything changes, so an exception there leaves the
			// control list untouched.
			AControl.ValidateContainer( this );
			ControlListChanging(true, AControl, this);
			ControlListChange(true, AControl);
			AddChildControl(AControl);
			// While the control is being read, the notifications and AlignControl are skipped.
			// ControlListChanging, AddChildControl and ControlChange still run.
			if ((Borland.Vcl.TComponentHelper.get_ComponentState(AControl) & TComponentState.csReading) == 0)
			{
				AControl.Perform( 45065u, System.IntPtr.Zero, System.IntPtr.Zero );
				AControl.Perform( 45320u, System.IntPtr.Zero, System.IntPtr.Zero );
				AControl.Perform( 45091u, System.IntPtr.Zero, System.IntPtr.Zero );
				AControl.Perform( 45117u, System.IntPtr.Zero, System.IntPtr.Zero );

				// A windowed child updates this control's state; a non-windowed child is repainted
				// only when this control already has a window.
				if (AControl as TWinControl != null)
				{
					AControl.Perform( 45073u, System.IntPtr.Zero, System.IntPtr.Zero );
					UpdateControlState();
				}
				else if (HandleAllocated())
				{
					AControl.Invalidate();
				}
				
				AlignControl(AControl);
			}
			ControlChange(true, AControl);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void Invalidate ()
		{
			// Invalidation goes through Perform on this control instead of a direct call, so
			// message handlers can act on it.
			Perform( 45108u, System.IntPtr.Zero, System.IntPtr.Zero );
		}


		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		protected internal TAlignInsertBeforeEvent get_OnAlignInsertBefore ()
		{
			return this.OnAlignInsertBefore2;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		protected internal void set_OnAlignInsertBefore ( TAlignInsertBeforeEvent Value )
		{
			this.OnAlignInsertBefore2 = Value;
		}

		/// <summary>
		/// Each event holds a single handler. Add replaces whatever was set, and remove clears the
		/// slot only when given the same delegate; otherwise nothing changes. The accessors are
		/// Synchronized, so they lock this instance.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		protected internal event TAlignInsertBeforeEvent OnAlignInsertBefore
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				set_OnAlignInsertBefore(value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				if (get_OnAlignInsertBefore() == value)
					set_OnAlignInsertBefore(null);
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		protected internal TAlignPositionEvent get_OnAlignPosition ()
		{
			return this. OnAlignPosition2;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		protected internal void set_OnAlignPosition ( TAlignPositionEvent Value )
		{
			this. OnAlignPosition2 = Value;
		}

		[System.ComponentModel.Browsable(false)]
		protected internal event TAlignPositionEvent OnAlignPosition
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				set_OnAlignPosition(value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				if (get_OnAlignPosition() == value)
					set_OnAlignPosition(null);
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		protected internal TDockDropEvent get_OnDockDrop ()
		{
			return CreateLeft;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		protected internal void set_OnDockDrop ( TDockDropEvent Value )
		{
			CreateLeft = Value;
		}

		/// <summary>
		/// Same single-handler rule; the handler is kept in CreateLeft, which DockDrop reads.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		protected internal event TDockDropEvent OnDockDrop
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				set_OnDockDrop(value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				if (get_OnDockDrop() == value)
					set_OnDockDrop(null);
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		protected internal TDockOverEvent get_OnDockOver ()
		{
			return CreateTop;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		protected internal void set_OnDockOver ( TDockOverEvent Value )
		{
			CreateTop = Value;
		}

		/// <summary>
		/// Same single-handler rule; the handler is kept in CreateTop.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		protected internal event TDockOverEvent OnDockOver
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				set_OnDockOver(value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				if (get_OnDockOver() == value)
					set_OnDockOver(null);
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		protected internal TNotifyEvent get_OnEnter ()
		{
			return CreateWidth;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		protected internal void set_OnEnter ( TNotifyEvent Value )
		{
			CreateWidth = Value;
		}

		/// <summary>
		/// Same single-handler rule; the handler is kept in CreateWidth.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		protected internal event TNotifyEvent OnEnter
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				set_OnEnter(value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				if (get_OnEnter() == value)
					set_OnEnter(null);
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		protected internal TNotifyEvent get_OnExit ()
		{
			return CreateHeight;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		protected internal void set_OnExit ( TNotifyEvent Value )
		{
			CreateHeight = Value;
		}

		/// <summary>
		/// Same single-handler rule; the handler is kept in CreateHeight.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		protected internal event TNotifyEvent OnExit
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				set_OnExit(value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				if (get_OnExit() == value)
					set_OnExit(null);
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		protected internal TGetSiteInfoEvent get_OnGetSiteInfo ()
		{
			return OnGetSiteInfo2;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		protected internal void set_OnGetSiteInfo ( TGetSiteInfoEvent Value )
		{
			OnGetSiteInfo2 = Value;
		}

		[System.ComponentModel.Browsable(false)]
		protected internal event TGetSiteInfoEvent OnGetSiteInfo
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				set_OnGetSiteInfo(value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				if (get_OnGetSiteInfo() == value)
					set_OnGetSiteInfo(null);
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		protected internal TKeyEvent get_OnKeyDown ()
		{
			return KeyDownHandler;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		protected internal void set_OnKeyDown ( TKeyEvent Value )
		{
			KeyDownHandler = Value;
		}

		[System.ComponentModel.Browsable(false)]
		protected internal event TKeyEvent OnKeyDown
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				set_OnKeyDown(value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				if (get_OnKeyDown() == value)
					set_OnKeyDown(null);
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		protected internal TKeyPressEvent get_OnKeyPress ()
		{
			return KeyPressHandler;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		protected internal void set_OnKeyPress ( TKeyPressEvent Value )
		{
			KeyPressHandler = Value;
		}

		[System.ComponentModel.Browsable(false)]
		protected internal event TKeyPressEvent OnKeyPress
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				set_OnKeyPress(value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				if (get_OnKeyPress() == value)
					set_OnKeyPress(null);
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		protected internal TKeyEvent get_OnKeyUp ()
		{
			return KeyUpHandler;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		protected internal void set_OnKeyUp ( TKeyEvent Value )
		{
			KeyUpHandler = Value ;
		}

		[System.ComponentModel.Browsable(false)]
		protected internal event TKeyEvent OnKeyUp
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				set_OnKeyUp(value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				if (get_OnKeyUp() == value)
					set_OnKeyUp(null);
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		protected internal TUnDockEvent get_OnUnDock ()
		{
			return OnUnDock2;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		protected internal void set_OnUnDock ( TUnDockEvent Value )
		{
			OnUnDock2 = Value;
		}

		[System.ComponentModel.Browsable(false)]
		protected internal event TUnDockEvent OnUnDock
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				set_OnUnDock(value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				if (get_OnUnDock() == value)
					set_OnUnDock(null);
			}
		}

	}
}
