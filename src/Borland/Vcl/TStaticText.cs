/*
 * Exposes a static-text control whose properties, storage checks and events are thin pass-throughs
 * to TCustomStaticText. Each member is redeclared with `new`, so System.ComponentModel attributes
 * such as Browsable and DefaultValue attach to this class while the value itself stays in the
 * base. Getters return the base property, setters assign it, and stored_ methods return the base
 * answer unchanged. Each event has a get_/set_ method pair and an add/remove event, all forwarding
 * to the base while holding the instance's lock. A static constructor forces StdCtrls's class
 * initialization first, and a nested factory, created once in its own static constructor, builds
 * instances and links to the parent factory.
 */
using System;
using global::System.Runtime.CompilerServices;
using global::Borland.Delphi;
using global::System.Runtime.InteropServices;
using global::System.ComponentModel;
using global::Borland.Vcl.Units;

namespace Borland.Vcl
{
	/// <summary>
	/// Adds no state of its own; it only chooses which inherited members are surfaced and what
	/// metadata they carry, so behaviour changes belong in TCustomStaticText. Because members are
	/// hidden with `new` rather than overridden, binding follows the reference's static type: code
	/// holding a TCustomStaticText reference reaches the base members and never sees the attributes
	/// added here, though it touches the same stored value.
	/// </summary>
	[global::Borland.Delphi.TUnitName("Borland.Vcl.StdCtrls")]
	public class TStaticText : TCustomStaticText
	{
		/// <summary>
		/// Every property below follows this pattern: validation, repainting and notification all
		/// happen in the base. Browsable(true) lists the property in property grids. DefaultValue
		/// tells designers and serializers which value counts as unchanged. That default is written
		/// as a short constant, not as a value of the property's own type. NoInlining keeps the JIT
		/// from folding the wrapper into its caller.
		/// </summary>
		[DefaultValue((short)0), Browsable(true)]
		new public TAlign Align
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

		/// <summary>
		/// The setter passes the value straight to the base with no range check of its own.
		/// </summary>
		[DefaultValue((short)0), Browsable(true)]
		new public TAlignment Alignment
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.Alignment;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				base.Alignment = value;
			}
		}

		/// <summary>
		/// If this default constant differs from the value the base sets on a new control, a
		/// designer reading DefaultValue treats a freshly created control's Anchors as changed.
		/// </summary>
		[Browsable(true), DefaultValue((short)3)]
		new public TAnchors Anchors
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
		/// Anchors, BiDiMode, Caption, Color, Enabled, Font, ShowHint and Visible each have a
		/// stored_ companion like this one. All of them return the base result untouched, so the
		/// decision rests entirely with TCustomStaticText.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		new public bool stored_Anchors()
		{
			return base.stored_Anchors();
		}

		[Browsable(true), DefaultValue((short)(-1))]
		new public bool AutoSize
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

		[Browsable(true), DefaultValue((short)15)]
		new public TBevelEdges BevelEdges
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.BevelEdges;
			}
			// [param: In] puts the interop InAttribute on the setter's value parameter; in an
			// ordinary managed call it does not change the value that reaches the base. The
			// BevelInner, BevelKind, BevelOuter, Caption, Constraints and Transparent setters
			// carry the same marker.
			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: In]
			set
			{
				base.BevelEdges = value;
			}
		}

		[Browsable(true), DefaultValue((short)2)]
		new public TBevelCut BevelInner
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.BevelInner;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: In]
			set
			{
				base.BevelInner = value;
			}
		}

		[DefaultValue((short)0), Browsable(true)]
		new public TBevelKind BevelKind
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.BevelKind;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: In]
			set
			{
				base.BevelKind = value;
			}
		}

		[Browsable(true), DefaultValue((short)1)]
		new public TBevelCut BevelOuter
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.BevelOuter;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: In]
			set
			{
				base.BevelOuter = value;
			}
		}

		/// <summary>
		/// BiDiMode has no DefaultValue, and neither do Caption, Color, Constraints, FocusControl,
		/// Font, PopupMenu or ShowHint.
		/// </summary>
		[Browsable(true)]
		new public TBiDiMode BiDiMode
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
		new public bool stored_BiDiMode()
		{
			return base.stored_BiDiMode();
		}

		[Browsable(true), DefaultValue((short)0)]
		new public TStaticBorderStyle BorderStyle
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.BorderStyle;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				base.BorderStyle = value;
			}
		}

		/// <summary>
		/// TCaption is placed on the property, the getter's return value and the setter's
		/// parameter, so attribute readers find it at any of the three. The wrapper does no null or
		/// empty check of its own.
		/// </summary>
		[Browsable(true), TCaption]
		new public string Caption
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			[return: TCaption]
			get
			{
				return base.Caption;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: In]
			[param: TCaption]
			set
			{
				base.Caption = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		new public bool stored_Caption()
		{
			return base.stored_Caption();
		}

		[Browsable(true)]
		new public TColor Color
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
		new public bool stored_Color()
		{
			return base.stored_Color();
		}

		/// <summary>
		/// The given TSizeConstraints reference goes to the base as is; whether the base keeps that
		/// object or copies from it is decided there.
		/// </summary>
		[Browsable(true)]
		new public TSizeConstraints Constraints
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.Constraints;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: In]
			set
			{
				base.Constraints = value;
			}
		}

		[Browsable(true), DefaultValue((short)(-12))]
		new public TCursor DragCursor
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

		[DefaultValue((short)0), Browsable(true)]
		new public TDragKind DragKind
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

		[Browsable(true), DefaultValue((short)0)]
		new public TDragMode DragMode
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

		[DefaultValue((short)(-1)), Browsable(true)]
		new public bool Enabled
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
		new public bool stored_Enabled()
		{
			return base.stored_Enabled();
		}

		/// <summary>
		/// Forwards a TWinControl reference without a null check or any tracking of that control's
		/// lifetime.
		/// </summary>
		[Browsable(true)]
		new public TWinControl FocusControl
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.FocusControl;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				base.FocusControl = value;
			}
		}

		[Browsable(true)]
		new public TFont Font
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
		new public bool stored_Font()
		{
			return base.stored_Font();
		}

		/// <summary>
		/// The Parent* flags forward independently. This class never sets Font, Color, BiDiMode or
		/// ShowHint when a Parent* flag changes, or the reverse, so any such link lives in the
		/// base.
		/// </summary>
		[Browsable(true), DefaultValue((short)(-1))]
		new public bool ParentBiDiMode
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

		[Browsable(true), DefaultValue((short)(-1))]
		new public bool ParentColor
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

		[DefaultValue((short)(-1)), Browsable(true)]
		new public bool ParentFont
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

		[Browsable(true), DefaultValue((short)(-1))]
		new public bool ParentShowHint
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
		new public TPopupMenu PopupMenu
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

		[DefaultValue((short)(-1)), Browsable(true)]
		new public bool ShowAccelChar
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.ShowAccelChar;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				base.ShowAccelChar = value;
			}
		}

		[Browsable(true)]
		new public bool ShowHint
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
		new public bool stored_ShowHint()
		{
			return base.stored_ShowHint();
		}

		[DefaultValue((short)(-1)), Browsable(true)]
		new public TTabOrder TabOrder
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

		[Browsable(true), DefaultValue((short)0)]
		new public bool TabStop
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

		[DefaultValue((short)(-1)), Browsable(true)]
		new public bool Transparent
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.Transparent;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: In]
			set
			{
				base.Transparent = value;
			}
		}

		[Browsable(true), DefaultValue((short)(-1))]
		new public bool Visible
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
		new public bool stored_Visible()
		{
			return base.stored_Visible();
		}

		/// <summary>
		/// Synchronized on an instance method locks the TStaticText object itself for the whole
		/// call. As a result, event get_/set_ calls and add/remove accessors on one control run one
		/// at a time across threads. The lock is Monitor-based and reentrant, so nested calls on
		/// the same thread do not block themselves.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		new public TNotifyEvent get_OnClick()
		{
			return base.get_OnClick();
		}

		/// <summary>
		/// Replaces the handler through the base setter; null is forwarded as is, and its effect is
		/// decided by the base.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		new public void set_OnClick(TNotifyEvent Value)
		{
			base.set_OnClick(Value);
		}

		/// <summary>
		/// OnClick is the only event here with a stored_ method.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		new public bool stored_OnClick()
		{
			return base.stored_OnClick();
		}

		/// <summary>
		/// Unlike set_OnClick, which replaces the handler, this form composes through += and -= on
		/// the base event. Whether the base keeps several handlers or just one is decided in
		/// TCustomStaticText.
		/// </summary>
		public event TNotifyEvent OnClick
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add
			{
				base.OnClick += value;
			}
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove
			{
				// Removing a handler that was never added goes to the base unchanged.
				base.OnClick -= value;
			}
		}

		/// <summary>
		/// The remaining events repeat the OnClick pattern of get_, set_ and add/remove, all
		/// Synchronized and forwarding to the same-named base member.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		new public TContextPopupEvent get_OnContextPopup()
		{
			return base.get_OnContextPopup();
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		new public void set_OnContextPopup(TContextPopupEvent Value)
		{
			base.set_OnContextPopup(Value);
		}

		public event TContextPopupEvent OnContextPopup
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
		new public TNotifyEvent get_OnDblClick()
		{
			return base.get_OnDblClick();
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		new public void set_OnDblClick(TNotifyEvent Value)
		{
			base.set_OnDblClick(Value);
		}

		public event TNotifyEvent OnDblClick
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
		new public TDragDropEvent get_OnDragDrop()
		{
			return base.get_OnDragDrop();
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		new public void set_OnDragDrop(TDragDropEvent Value)
		{
			base.set_OnDragDrop(Value);
		}

		public event TDragDropEvent OnDragDrop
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
		new public TDragOverEvent get_OnDragOver()
		{
			return base.get_OnDragOver();
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		new public void set_OnDragOver(TDragOverEvent Value)
		{
			base.set_OnDragOver(Value);
		}

		public event TDragOverEvent OnDragOver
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

		/// <summary>
		/// OnEndDock uses TEndDragEvent, the same delegate type as OnEndDrag, so one handler method
		/// can be attached to both.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		new public TEndDragEvent get_OnEndDock()
		{
			return base.get_OnEndDock();
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		new public void set_OnEndDock(TEndDragEvent Value)
		{
			base.set_OnEndDock(Value);
		}

		public event TEndDragEvent OnEndDock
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
		new public TEndDragEvent get_OnEndDrag()
		{
			return base.get_OnEndDrag();
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		new public void set_OnEndDrag(TEndDragEvent Value)
		{
			base.set_OnEndDrag(Value);
		}

		public event TEndDragEvent OnEndDrag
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
		new public TMouseActivateEvent get_OnMouseActivate()
		{
			return base.get_OnMouseActivate();
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		new public void set_OnMouseActivate(TMouseActivateEvent Value)
		{
			base.set_OnMouseActivate(Value);
		}

		public event TMouseActivateEvent OnMouseActivate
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

		/// <summary>
		/// OnMouseDown and OnMouseUp share TMouseEvent, so a single handler can serve both.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		new public TMouseEvent get_OnMouseDown()
		{
			return base.get_OnMouseDown();
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		new public void set_OnMouseDown(TMouseEvent Value)
		{
			base.set_OnMouseDown(Value);
		}

		public event TMouseEvent OnMouseDown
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
		new public TNotifyEvent get_OnMouseEnter()
		{
			return base.get_OnMouseEnter();
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		new public void set_OnMouseEnter(TNotifyEvent Value)
		{
			base.set_OnMouseEnter(Value);
		}

		public event TNotifyEvent OnMouseEnter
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
		new public TNotifyEvent get_OnMouseLeave()
		{
			return base.get_OnMouseLeave();
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		new public void set_OnMouseLeave(TNotifyEvent Value)
		{
			base.set_OnMouseLeave(Value);
		}

		public event TNotifyEvent OnMouseLeave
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
		new public TMouseMoveEvent get_OnMouseMove()
		{
			return base.get_OnMouseMove();
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		new public void set_OnMouseMove(TMouseMoveEvent Value)
		{
			base.set_OnMouseMove(Value);
		}

		public event TMouseMoveEvent OnMouseMove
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
		new public TMouseEvent get_OnMouseUp()
		{
			return base.get_OnMouseUp();
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		new public void set_OnMouseUp(TMouseEvent Value)
		{
			base.set_OnMouseUp(Value);
		}

		public event TMouseEvent OnMouseUp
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
		new public TStartDockEvent get_OnStartDock()
		{
			return base.get_OnStartDock();
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		new public void set_OnStartDock(TStartDockEvent Value)
		{
			base.set_OnStartDock(Value);
		}

		public event TStartDockEvent OnStartDock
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
		new public TStartDragEvent get_OnStartDrag()
		{
			return base.get_OnStartDrag();
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		new public void set_OnStartDrag(TStartDragEvent Value)
		{
			base.set_OnStartDrag(Value);
		}

		public event TStartDragEvent OnStartDrag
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

		/// <summary>
		/// Runs before any TStaticText is created or its static members are used. It forces
		/// StdCtrls's type initializer through RunClassConstructor, which returns at once if that
		/// initializer has already run, so StdCtrls is always set up before this class executes.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static TStaticText()
		{
			RuntimeHelpers.RunClassConstructor(typeof(StdCtrls).TypeHandle);
		}

		/// <summary>
		/// All construction happens in the base constructor with AOwner. By this point the static
		/// constructor above has finished.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TStaticText(Component AOwner)
			: base(AOwner)
		{
		}

		/// <summary>
		/// Builds TStaticText objects for code that holds only a
		/// TCustomStaticText.StaticTextFactory reference. CLSCompliant(false) and ComVisible(false)
		/// keep it out of CLS compliance checks and COM exposure.
		/// </summary>
		[CLSCompliant(false), ComVisible(false)]
		public class StaticTextFactory : TCustomStaticText.StaticTextFactory
		{
			/// <summary>
			/// Shared factory instance. The static constructor below assigns it before it forces
			/// TStaticText's class constructor.
			/// </summary>
			public static TStaticText.StaticTextFactory Instance207;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public StaticTextFactory()
			{
				// Records, in the inherited FInstanceTypeHandle field, the type this factory
				// produces.
				FInstanceTypeHandle = typeof(TStaticText).TypeHandle;
				// Links this factory to the parent factory's shared instance, forming a chain from
				// TStaticText to TCustomStaticText. Reading a static field runs that class's type
				// initializer first if it has not yet run.
				FClassParent = TCustomStaticText.StaticTextFactory.Instance155;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			static StaticTextFactory()
			{
				// Creating the shared factory inside the static constructor means it happens once
				// per application domain, before any static member of this factory is used.
				TStaticText.StaticTextFactory.Instance207 = new TStaticText.StaticTextFactory();
				// Then forces TStaticText's class constructor, which in turn forces StdCtrls's.
				// Reaching the factory therefore also initializes the control type; an initializer
				// that already ran is not repeated.
				RuntimeHelpers.RunClassConstructor(typeof(TStaticText).TypeHandle);
			}

			/// <summary>
			/// Overrides the parent factory's method, so callers working through the parent type
			/// receive a TStaticText, typed as object.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override object CreateInstance(Component AOwner)
			{
				// AOwner, including null, goes unchanged to the TStaticText constructor.
				object result = new TStaticText(AOwner);
				return result;
			}
		}
	}
}
