using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace Borland.Vcl
{
	/// <summary>
	/// Scroll box that hosts child controls. The only state it adds is the border style; the rest
	/// republishes inherited members or adjusts how the window is created.
	/// </summary>
	[TUnitName("Borland.Vcl.Forms")]
	public class TScrollBox : TScrollingWinControl
	{
		/// <summary>
		/// Ordinal of this enum indexes the style-flag table in CreateParams. Write it through
		/// ApplyBorderStyle once the window exists, or the change never reaches the window.
		/// </summary>
		internal TBorderStyle borderStyle;

		/// <summary>
		/// Stores a new border style and rebuilds the window so CreateParams runs again. Border
		/// style bits are fixed when a window is created and are not re-read afterwards.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void ApplyBorderStyle(TBorderStyle a)
		{
			// Setting the same value again is a no-op, so redundant assignments (for example,
			// repeated designer writes) do not destroy and recreate the window handle and its
			// children's handles.
			if (a != borderStyle)
			{
				borderStyle = a;
				// Must follow the field update: RecreateWnd leads back into CreateParams, which
				// reads borderStyle.
				RecreateWnd();
			}
		}

		/// <summary>
		/// Handler for the standard non-client hit-test message (132). It goes straight to
		/// DefaultHandler and skips the inherited handler for this message, so the default window
		/// procedure decides the hit-test result.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[MessageMethod(132)]
		public virtual void WMNCHitTest(ref TWMPosition Message)
		{
			// DefaultHandler takes the message by reference as object, so it is boxed here and
			// unboxed after the call.
			object message = Message;
			DefaultHandler(ref message);
			// The result is written back so that anything DefaultHandler sets on the message, such
			// as the hit-test result, reaches the caller.
			Message = message as TWMPosition;
		}

		/// <summary>
		/// Runs when the 3D setting changes. With new-style controls and a single border,
		/// CreateParams picks the border kind from Ctl3D, so the window has to be rebuilt. With no
		/// border, Ctl3D changes nothing here and no rebuild happens.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[MessageMethod(45072)]
		public virtual void CMCtl3DChanged(ref TMessage Message)
		{
			// This condition must stay in step with the one in CreateParams. If they drift apart,
			// Ctl3D changes either leave a stale border or cause pointless rebuilds.
			if (Borland.Vcl.Units.Controls.NewStyleControls && borderStyle == TBorderStyle.bsSingle)
			{
				RecreateWnd();
			}
			// The inherited handling always runs, whether or not the window was recreated.
			base.CMCtl3DChanged(ref Message);
		}

		/// <summary>
		/// Adds the border style to the window styles used when the handle is created. Nothing else
		/// reads borderStyle into the window, so both the BorderStyle setter and the 3D-change
		/// handler work by recreating the window.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void CreateParams(ref TCreateParams Params)
		{
			// Base parameters come first. The lines below only OR in or mask out bits, so base
			// styles are kept unless they are cleared on purpose here.
			base.CreateParams(ref Params);
			// Flags is indexed by the enum ordinal of borderStyle. Adding or reordering
			// TBorderStyle values without matching entries in that table breaks this lookup.
			Params.Style = Params.Style | ScrollBoxStyleTables.FlagHolder.Flags[(int)borderStyle];
			// The sunken look applies only with new-style controls, Ctl3D on and a single border.
			// In any other combination, the flags from the table stand as they are.
			if (Borland.Vcl.Units.Controls.NewStyleControls && Ctl3D && borderStyle == TBorderStyle.bsSingle)
			{
				// Clears the Win32 WS_BORDER bit (0x00800000) so that no flat one-pixel line is
				// drawn together with the 3D edge.
				Params.Style = Params.Style & 0xFF7FFFFFu;
				// Sets WS_EX_CLIENTEDGE (0x200), which gives the sunken 3D frame in place of the
				// plain border.
				Params.ExStyle = Params.ExStyle | 0x200u;
			}
		}

		/// <summary>
		/// Replaces the inherited painting with an empty body, so the box draws no content of its
		/// own into the device context. What appears inside comes from its child controls and from
		/// paint handling outside this method.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void PaintWindow([THandle] nint DC)
		{
		}

		/// <summary>
		/// Sets the default look and behavior. It writes the border field directly because no
		/// window exists yet; going through ApplyBorderStyle would call RecreateWnd during
		/// construction.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TScrollBox(Component AOwner)
			: base(AOwner)
		{
			// Assigned as a whole set, so any ControlStyle flags the base constructor set are
			// replaced, not merged. csAcceptsControls is what lets other controls be dropped into
			// or parented by the box.
			ControlStyle = TControlStyle.csAcceptsControls | TControlStyle.csCaptureMouse | TControlStyle.csClickEvents | TControlStyle.csSetCaption | TControlStyle.csDoubleClicks | TControlStyle.csPannable;
			// Scrolling is on by default. This must match the (short)(-1) default declared on
			// AutoScroll below, or streaming would drop or wrongly store the value.
			AutoScroll = true;
			Width = 185;
			Height = 41;
			// The single border is the starting style. The BorderStyle default attribute must
			// describe this same value so that streamed forms agree with new instances.
			borderStyle = TBorderStyle.bsSingle;
		}

		/// <summary>
		/// Properties from here on are redeclared with new only to mark them Browsable for
		/// designers. Each getter and setter passes straight to the inherited member, so behavior
		/// and validation stay the base class's. The DefaultValue attributes decide when a value
		/// counts as non-default for storing.
		/// </summary>
		[Browsable(true)]
		[DefaultValue((short)0)]
		public new TAlign Align
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.Align;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				base.Align = value;
			}
		}

		[DefaultValue((short)3)]
		[Browsable(true)]
		public new TAnchors Anchors
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.Anchors;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				base.Anchors = value;
			}
		}

		/// <summary>
		/// The stored_ methods also just forward. Whether a property is written out is still
		/// decided by the base class, even though the property is redeclared here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public new bool stored_Anchors()
		{
			return base.stored_Anchors();
		}

		/// <summary>
		/// (short)(-1) on a bool property is the default that matches true, the value the
		/// constructor assigns. The same pattern is used by Enabled, Visible and the Parent* flags.
		/// </summary>
		[Browsable(true)]
		[DefaultValue((short)(-1))]
		public new bool AutoScroll
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.AutoScroll;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				base.AutoScroll = value;
			}
		}

		[DefaultValue((short)0)]
		[Browsable(true)]
		public new bool AutoSize
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.AutoSize;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				base.AutoSize = value;
			}
		}

		[DefaultValue((short)0xF)]
		[Browsable(true)]
		public new TBevelEdges BevelEdges
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.BevelEdges;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				base.BevelEdges = value;
			}
		}

		[Browsable(true)]
		[DefaultValue((short)2)]
		public new TBevelCut BevelInner
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.BevelInner;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				base.BevelInner = value;
			}
		}

		[DefaultValue((short)1)]
		[Browsable(true)]
		public new TBevelCut BevelOuter
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.BevelOuter;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				base.BevelOuter = value;
			}
		}

		[DefaultValue((short)0)]
		[Browsable(true)]
		public new TBevelKind BevelKind
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.BevelKind;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				base.BevelKind = value;
			}
		}

		[DefaultValue(1)]
		[Browsable(true)]
		public new TBevelWidth BevelWidth
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.BevelWidth;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				base.BevelWidth = value;
			}
		}

		[Browsable(true)]
		public new TBiDiMode BiDiMode
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.BiDiMode;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				base.BiDiMode = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public new bool stored_BiDiMode()
		{
			return base.stored_BiDiMode();
		}

		/// <summary>
		/// Unlike the forwarded properties, this one is backed by the local field. Its DefaultValue
		/// must match the bsSingle assigned in the constructor.
		/// </summary>
		[DefaultValue((short)1)]
		[Browsable(true)]
		public TBorderStyle BorderStyle
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return borderStyle;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				// Goes through ApplyBorderStyle, so setting an equal value does nothing and a
				// different value recreates the window.
				ApplyBorderStyle(value);
			}
		}

		[Browsable(true)]
		public new TSizeConstraints Constraints
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.Constraints;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				base.Constraints = value;
			}
		}

		[Browsable(true)]
		[DefaultValue((short)0)]
		public new bool DockSite
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.DockSite;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				base.DockSite = value;
			}
		}

		[DefaultValue((short)(-12))]
		[Browsable(true)]
		public new TCursor DragCursor
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.DragCursor;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				base.DragCursor = value;
			}
		}

		[DefaultValue((short)0)]
		[Browsable(true)]
		public new TDragKind DragKind
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.DragKind;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				base.DragKind = value;
			}
		}

		[Browsable(true)]
		[DefaultValue((short)0)]
		public new TDragMode DragMode
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.DragMode;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				base.DragMode = value;
			}
		}

		[DefaultValue((short)(-1))]
		[Browsable(true)]
		public new bool Enabled
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.Enabled;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				base.Enabled = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public new bool stored_Enabled()
		{
			return base.stored_Enabled();
		}

		[Browsable(true)]
		public new TColor Color
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.Color;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				base.Color = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public new bool stored_Color()
		{
			return base.stored_Color();
		}

		/// <summary>
		/// Changing Ctl3D has a visible effect on the border only while BorderStyle is bsSingle and
		/// new-style controls are active. See CMCtl3DChanged and CreateParams.
		/// </summary>
		[Browsable(true)]
		public new bool Ctl3D
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.Ctl3D;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				base.Ctl3D = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public new bool stored_Ctl3D()
		{
			return base.stored_Ctl3D();
		}

		[Browsable(true)]
		public new TFont Font
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.Font;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				base.Font = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public new bool stored_Font()
		{
			return base.stored_Font();
		}

		[Browsable(true)]
		public new TPadding Padding
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.Padding;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				base.Padding = value;
			}
		}

		[Browsable(true)]
		[DefaultValue((short)(-1))]
		public new bool ParentBiDiMode
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.ParentBiDiMode;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				base.ParentBiDiMode = value;
			}
		}

		[Browsable(true)]
		[DefaultValue((short)0)]
		public new bool ParentBackground
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.ParentBackground;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				base.ParentBackground = value;
			}
		}

		[DefaultValue((short)(-1))]
		[Browsable(true)]
		public new bool ParentColor
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.ParentColor;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				base.ParentColor = value;
			}
		}

		[DefaultValue((short)(-1))]
		[Browsable(true)]
		public new bool ParentCtl3D
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.ParentCtl3D;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				base.ParentCtl3D = value;
			}
		}

		[Browsable(true)]
		[DefaultValue((short)(-1))]
		public new bool ParentFont
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.ParentFont;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				base.ParentFont = value;
			}
		}

		[Browsable(true)]
		[DefaultValue((short)(-1))]
		public new bool ParentShowHint
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.ParentShowHint;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				base.ParentShowHint = value;
			}
		}

		[Browsable(true)]
		public new TPopupMenu PopupMenu
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.PopupMenu;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				base.PopupMenu = value;
			}
		}

		[Browsable(true)]
		public new bool ShowHint
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.ShowHint;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				base.ShowHint = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public new bool stored_ShowHint()
		{
			return base.stored_ShowHint();
		}

		[Browsable(true)]
		[DefaultValue((short)(-1))]
		public new TTabOrder TabOrder
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.TabOrder;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				base.TabOrder = value;
			}
		}

		[DefaultValue((short)0)]
		[Browsable(true)]
		public new bool TabStop
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.TabStop;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				base.TabStop = value;
			}
		}

		[DefaultValue((short)(-1))]
		[Browsable(true)]
		public new bool Visible
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.Visible;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				base.Visible = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public new bool stored_Visible()
		{
			return base.stored_Visible();
		}

		/// <summary>
		/// Event accessors are marked Synchronized, so for these instance methods the runtime locks
		/// on the TScrollBox instance. Get, set, add and remove on one box are serialized with each
		/// other. They still forward to the base accessors unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new TCanResizeEvent get_OnCanResize()
		{
			return base.get_OnCanResize();
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new void set_OnCanResize(TCanResizeEvent Value)
		{
			base.set_OnCanResize(Value);
		}

		/// <summary>
		/// Republishes the inherited event. Handlers added here are attached to the base event, so
		/// subscribing through either the base or this class affects the same handler list.
		/// </summary>
		public new event TCanResizeEvent OnCanResize
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add
			{
				base.OnCanResize += value;
			}
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove
			{
				base.OnCanResize -= value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new TNotifyEvent get_OnClick()
		{
			return base.get_OnClick();
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new void set_OnClick(TNotifyEvent Value)
		{
			base.set_OnClick(Value);
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new bool stored_OnClick()
		{
			return base.stored_OnClick();
		}

		/// <summary>
		/// stored_OnClick forwards like the property stored_ methods, so whether the click handler
		/// is written out is decided by the base class.
		/// </summary>
		public new event TNotifyEvent OnClick
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add
			{
				base.OnClick += value;
			}
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove
			{
				base.OnClick -= value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new TConstrainedResizeEvent get_OnConstrainedResize()
		{
			return base.get_OnConstrainedResize();
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new void set_OnConstrainedResize(TConstrainedResizeEvent Value)
		{
			base.set_OnConstrainedResize(Value);
		}

		public new event TConstrainedResizeEvent OnConstrainedResize
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add
			{
				base.OnConstrainedResize += value;
			}
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove
			{
				base.OnConstrainedResize -= value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new TContextPopupEvent get_OnContextPopup()
		{
			return base.get_OnContextPopup();
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new void set_OnContextPopup(TContextPopupEvent Value)
		{
			base.set_OnContextPopup(Value);
		}

		public new event TContextPopupEvent OnContextPopup
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add
			{
				base.OnContextPopup += value;
			}
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove
			{
				base.OnContextPopup -= value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new TNotifyEvent get_OnDblClick()
		{
			return base.get_OnDblClick();
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new void set_OnDblClick(TNotifyEvent Value)
		{
			base.set_OnDblClick(Value);
		}

		public new event TNotifyEvent OnDblClick
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add
			{
				base.OnDblClick += value;
			}
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove
			{
				base.OnDblClick -= value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new TDockDropEvent get_OnDockDrop()
		{
			return base.get_OnDockDrop();
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new void set_OnDockDrop(TDockDropEvent Value)
		{
			base.set_OnDockDrop(Value);
		}

		public new event TDockDropEvent OnDockDrop
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add
			{
				base.OnDockDrop += value;
			}
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove
			{
				base.OnDockDrop -= value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new TDockOverEvent get_OnDockOver()
		{
			return base.get_OnDockOver();
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new void set_OnDockOver(TDockOverEvent Value)
		{
			base.set_OnDockOver(Value);
		}

		public new event TDockOverEvent OnDockOver
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add
			{
				base.OnDockOver += value;
			}
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove
			{
				base.OnDockOver -= value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new TDragDropEvent get_OnDragDrop()
		{
			return base.get_OnDragDrop();
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new void set_OnDragDrop(TDragDropEvent Value)
		{
			base.set_OnDragDrop(Value);
		}

		public new event TDragDropEvent OnDragDrop
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add
			{
				base.OnDragDrop += value;
			}
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove
			{
				base.OnDragDrop -= value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new TDragOverEvent get_OnDragOver()
		{
			return base.get_OnDragOver();
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new void set_OnDragOver(TDragOverEvent Value)
		{
			base.set_OnDragOver(Value);
		}

		public new event TDragOverEvent OnDragOver
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add
			{
				base.OnDragOver += value;
			}
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove
			{
				base.OnDragOver -= value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new TEndDragEvent get_OnEndDock()
		{
			return base.get_OnEndDock();
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new void set_OnEndDock(TEndDragEvent Value)
		{
			base.set_OnEndDock(Value);
		}

		public new event TEndDragEvent OnEndDock
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add
			{
				base.OnEndDock += value;
			}
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove
			{
				base.OnEndDock -= value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new TEndDragEvent get_OnEndDrag()
		{
			return base.get_OnEndDrag();
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new void set_OnEndDrag(TEndDragEvent Value)
		{
			base.set_OnEndDrag(Value);
		}

		public new event TEndDragEvent OnEndDrag
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add
			{
				base.OnEndDrag += value;
			}
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove
			{
				base.OnEndDrag -= value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new TNotifyEvent get_OnEnter()
		{
			return base.get_OnEnter();
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new void set_OnEnter(TNotifyEvent Value)
		{
			base.set_OnEnter(Value);
		}

		public new event TNotifyEvent OnEnter
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add
			{
				base.OnEnter += value;
			}
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove
			{
				base.OnEnter -= value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new TNotifyEvent get_OnExit()
		{
			return base.get_OnExit();
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new void set_OnExit(TNotifyEvent Value)
		{
			base.set_OnExit(Value);
		}

		public new event TNotifyEvent OnExit
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add
			{
				base.OnExit += value;
			}
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove
			{
				base.OnExit -= value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new TGetSiteInfoEvent get_OnGetSiteInfo()
		{
			return base.get_OnGetSiteInfo();
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new void set_OnGetSiteInfo(TGetSiteInfoEvent Value)
		{
			base.set_OnGetSiteInfo(Value);
		}

		public new event TGetSiteInfoEvent OnGetSiteInfo
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add
			{
				base.OnGetSiteInfo += value;
			}
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove
			{
				base.OnGetSiteInfo -= value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new TMouseActivateEvent get_OnMouseActivate()
		{
			return base.get_OnMouseActivate();
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new void set_OnMouseActivate(TMouseActivateEvent Value)
		{
			base.set_OnMouseActivate(Value);
		}

		public new event TMouseActivateEvent OnMouseActivate
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add
			{
				base.OnMouseActivate += value;
			}
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove
			{
				base.OnMouseActivate -= value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new TMouseEvent get_OnMouseDown()
		{
			return base.get_OnMouseDown();
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new void set_OnMouseDown(TMouseEvent Value)
		{
			base.set_OnMouseDown(Value);
		}

		public new event TMouseEvent OnMouseDown
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add
			{
				base.OnMouseDown += value;
			}
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove
			{
				base.OnMouseDown -= value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new TNotifyEvent get_OnMouseEnter()
		{
			return base.get_OnMouseEnter();
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new void set_OnMouseEnter(TNotifyEvent Value)
		{
			base.set_OnMouseEnter(Value);
		}

		public new event TNotifyEvent OnMouseEnter
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add
			{
				base.OnMouseEnter += value;
			}
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove
			{
				base.OnMouseEnter -= value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new TNotifyEvent get_OnMouseLeave()
		{
			return base.get_OnMouseLeave();
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new void set_OnMouseLeave(TNotifyEvent Value)
		{
			base.set_OnMouseLeave(Value);
		}

		public new event TNotifyEvent OnMouseLeave
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add
			{
				base.OnMouseLeave += value;
			}
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove
			{
				base.OnMouseLeave -= value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new TMouseMoveEvent get_OnMouseMove()
		{
			return base.get_OnMouseMove();
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new void set_OnMouseMove(TMouseMoveEvent Value)
		{
			base.set_OnMouseMove(Value);
		}

		public new event TMouseMoveEvent OnMouseMove
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add
			{
				base.OnMouseMove += value;
			}
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove
			{
				base.OnMouseMove -= value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new TMouseEvent get_OnMouseUp()
		{
			return base.get_OnMouseUp();
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new void set_OnMouseUp(TMouseEvent Value)
		{
			base.set_OnMouseUp(Value);
		}

		public new event TMouseEvent OnMouseUp
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add
			{
				base.OnMouseUp += value;
			}
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove
			{
				base.OnMouseUp -= value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new TMouseWheelEvent get_OnMouseWheel()
		{
			return base.get_OnMouseWheel();
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new void set_OnMouseWheel(TMouseWheelEvent Value)
		{
			base.set_OnMouseWheel(Value);
		}

		public new event TMouseWheelEvent OnMouseWheel
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add
			{
				base.OnMouseWheel += value;
			}
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove
			{
				base.OnMouseWheel -= value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new TMouseWheelUpDownEvent get_OnMouseWheelDown()
		{
			return base.get_OnMouseWheelDown();
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new void set_OnMouseWheelDown(TMouseWheelUpDownEvent Value)
		{
			base.set_OnMouseWheelDown(Value);
		}

		public new event TMouseWheelUpDownEvent OnMouseWheelDown
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add
			{
				base.OnMouseWheelDown += value;
			}
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove
			{
				base.OnMouseWheelDown -= value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new TMouseWheelUpDownEvent get_OnMouseWheelUp()
		{
			return base.get_OnMouseWheelUp();
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new void set_OnMouseWheelUp(TMouseWheelUpDownEvent Value)
		{
			base.set_OnMouseWheelUp(Value);
		}

		public new event TMouseWheelUpDownEvent OnMouseWheelUp
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add
			{
				base.OnMouseWheelUp += value;
			}
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove
			{
				base.OnMouseWheelUp -= value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new TNotifyEvent get_OnResize()
		{
			return base.get_OnResize();
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new void set_OnResize(TNotifyEvent Value)
		{
			base.set_OnResize(Value);
		}

		public new event TNotifyEvent OnResize
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add
			{
				base.OnResize += value;
			}
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove
			{
				base.OnResize -= value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new TStartDockEvent get_OnStartDock()
		{
			return base.get_OnStartDock();
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new void set_OnStartDock(TStartDockEvent Value)
		{
			base.set_OnStartDock(Value);
		}

		public new event TStartDockEvent OnStartDock
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add
			{
				base.OnStartDock += value;
			}
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove
			{
				base.OnStartDock -= value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new TStartDragEvent get_OnStartDrag()
		{
			return base.get_OnStartDrag();
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new void set_OnStartDrag(TStartDragEvent Value)
		{
			base.set_OnStartDrag(Value);
		}

		public new event TStartDragEvent OnStartDrag
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add
			{
				base.OnStartDrag += value;
			}
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove
			{
				base.OnStartDrag -= value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new TUnDockEvent get_OnUnDock()
		{
			return base.get_OnUnDock();
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new void set_OnUnDock(TUnDockEvent Value)
		{
			base.set_OnUnDock(Value);
		}

		public new event TUnDockEvent OnUnDock
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add
			{
				base.OnUnDock += value;
			}
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove
			{
				base.OnUnDock -= value;
			}
		}

		/// <summary>
		/// Runs the Forms unit's class constructor before TScrollBox is first used, so unit-level
		/// setup there is complete before any instance is created.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static TScrollBox()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
		}

		/// <summary>
		/// Class-info object for TScrollBox, giving the class reference through which the framework
		/// can create boxes by type instead of through the constructor directly.
		/// </summary>
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class ClassInfo2 : TScrollingWinControl.ScrollingWinControlClass
		{
			public new static ClassInfo2 Instance;

			/// <summary>
			/// Records the instance type and the parent class info taken from the base, linking
			/// this class into the class hierarchy.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public ClassInfo2()
			{
				FInstanceTypeHandle = typeof(TScrollBox).TypeHandle;
				FClassParent = TScrollingWinControl.ScrollingWinControlClass.Instance;
			}

			/// <summary>
			/// Creates the single shared Instance before forcing the TScrollBox class constructor.
			/// Because of this order, Instance is already set when the Forms unit setup runs.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			static ClassInfo2()
			{
				Instance = new ClassInfo2();
				RuntimeHelpers.RunClassConstructor(typeof(TScrollBox).TypeHandle);
			}

			/// <summary>
			/// Virtual constructor used for creation by class reference, for example when loading a
			/// form. The owner is passed through unchanged to the TScrollBox constructor.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override object CreateInstance(Component AOwner)
			{
				return new TScrollBox(AOwner);
			}
		}
	}
}
