/*
 * Publishes a panel control type: TPanel derives from TCustomPanel and redeclares a long list of
 * inherited properties, stored_ checks and events with `new`, and each of those members only
 * forwards to the base member of the same name. What the redeclarations add is metadata.
 * Browsable(true) and DefaultValue attributes let System.ComponentModel tools such as a property
 * grid list each property and compare it with a default, while DockManager is hidden with
 * Browsable(false). Event access comes in two forms, explicit get_/set_ methods and add/remove
 * accessors, and every one of them is marked Synchronized. The nested PanelFactory is a singleton
 * that builds TPanel objects for an owner, and its static constructor and TPanel's own force type
 * initializers to run in a fixed order.
 */
using Borland.Delphi;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Borland.Vcl
{
	/// <summary>
	/// Every member below uses `new` rather than override, so a caller holding a TCustomPanel
	/// reference reaches the base members directly. The forwarding only changes what is seen
	/// through a TPanel reference and which attributes reflection finds on it.
	/// </summary>
	[TUnitName("Borland.Vcl.ExtCtrls")]
	public class TPanel : TCustomPanel
	{
		/// <summary>
		/// Factory for TPanel that derives from the TCustomPanel factory. Its constructor links it
		/// to that factory, so the chain of factories follows the chain of classes.
		/// CLSCompliant(false) and ComVisible(false) keep the type out of CLS checks and COM
		/// exposure.
		/// </summary>
		[CLSCompliant(false), ComVisible(false)]
		public class PanelFactory : TCustomPanel.PanelFactory
		{
			/// <summary>
			/// Shared factory assigned once by the static constructor below. Because the class
			/// declares an explicit static constructor, the runtime runs it before this field is
			/// first read, so readers get the instance rather than null.
			/// </summary>
			public static TPanel.PanelFactory Instance188;

			/// <summary>
			/// Overrides the base factory method, so code that holds this factory through the base
			/// type still gets a TPanel. The owner goes unchanged to the TPanel constructor, and
			/// the result is typed as object, so callers must cast it. NoInlining, used on every
			/// method in this file, stops the JIT from inlining the method into its callers.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override object CreateInstance(Component AOwner)
			{
				object result = new TPanel(AOwner);
				return result;
			}

			/// <summary>
			/// Sets the two base-class fields that describe this factory: the type it produces and
			/// its parent factory.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public PanelFactory()
			{
				// A TypeHandle, not a Type object, is what identifies the built class here; it
				// must stay typeof(TPanel) to match what CreateInstance returns.
				this.FInstanceTypeHandle = typeof(TPanel).TypeHandle;
				// Reading TCustomPanel.PanelFactory.Instance can start that class's own static
				// initialization first. The stored parent mirrors TPanel : TCustomPanel.
				base.FClassParent = TCustomPanel.PanelFactory.Instance;
			}

			/// <summary>
			/// Runs once, before the first use of PanelFactory. It builds the singleton first, then
			/// forces TPanel's type initializer, which in turn forces the ExtCtrls unit
			/// initializer. RunClassConstructor does not run an initializer that has already run,
			/// so reaching these types in a different order does not run anything twice.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			static PanelFactory()
			{
				// Building the instance runs the instance constructor above, which reads the
				// parent factory singleton.
				TPanel.PanelFactory.Instance188 = new TPanel.PanelFactory();
				// Makes sure TPanel's static constructor has run even when the factory is reached
				// before any TPanel is touched.
				RuntimeHelpers.RunClassConstructor(typeof(TPanel).TypeHandle);
			}
		}

		/// <summary>
		/// Hidden from property browsers by Browsable(false). The getter and setter pass straight
		/// through, with no checks of their own, so null or any other value reaches the base setter
		/// unchanged.
		/// </summary>
		[Browsable(false)]
		public new IDockManager DockManager
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.DockManager;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				base.DockManager = value;
			}
		}

		/// <summary>
		/// A designer compares the current value with this DefaultValue to decide whether to show
		/// it as changed, whether to write it out and what to reset it to. The accessors themselves
		/// only forward to the base property.
		/// </summary>
		[DefaultValue((short)0)]
		[Browsable(true)]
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

		/// <summary>
		/// The default is given as a short, not as an enum member, and the designer's default
		/// handling compares it with the value read from base. Editing this number changes which
		/// alignment counts as unmodified.
		/// </summary>
		[DefaultValue((short)2)]
		[Browsable(true)]
		public new TAlignment Alignment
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
		/// Paired with stored_Anchors below; the attribute gives the short 3 as the default.
		/// </summary>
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
		/// Returns whatever the inherited stored_Anchors returns. No condition is evaluated in this
		/// class, so any change to when Anchors counts as stored has to be made in the base.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public new bool stored_Anchors()
		{
			return base.stored_Anchors();
		}

		/// <summary>
		/// The default is a short on a bool property; all sizing behaviour lives in the base
		/// property reached by these accessors.
		/// </summary>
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

		/// <summary>
		/// The setter's value parameter carries [param: In], an interop marshaling attribute that
		/// does not change a plain managed call.
		/// </summary>
		[DefaultValue((short)15)]
		[Browsable(true)]
		public new TBevelEdges BevelEdges
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.BevelEdges;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: In]
			set
			{
				base.BevelEdges = value;
			}
		}

		/// <summary>
		/// Same forwarding pattern as the other bevel properties; the base setter decides any
		/// repaint.
		/// </summary>
		[DefaultValue((short)0)]
		[Browsable(true)]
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

		/// <summary>
		/// As with BevelEdges, the setter parameter carries [param: In] and goes unchanged to base.
		/// </summary>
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
			[param: In]
			set
			{
				base.BevelKind = value;
			}
		}

		/// <summary>
		/// Its default short differs from BevelInner's, so each property's default is checked
		/// against its own number.
		/// </summary>
		[DefaultValue((short)2)]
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

		/// <summary>
		/// Unlike most defaults in this class, this one is an int literal, not a short.
		/// </summary>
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

		/// <summary>
		/// No DefaultValue here; whether the value counts as stored is left to the stored_BiDiMode
		/// check below.
		/// </summary>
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

		/// <summary>
		/// Result comes from the base check of the same name, unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public new bool stored_BiDiMode()
		{
			return base.stored_BiDiMode();
		}

		/// <summary>
		/// Int default, like BevelWidth; the value goes to the base setter without range checks in
		/// this class.
		/// </summary>
		[DefaultValue(0)]
		[Browsable(true)]
		public new TBorderWidth BorderWidth
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.BorderWidth;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				base.BorderWidth = value;
			}
		}

		/// <summary>
		/// The setter forwards the value unchanged; any window recreation or repaint is up to the
		/// base property.
		/// </summary>
		[DefaultValue((short)0)]
		[Browsable(true)]
		public new TBorderStyle BorderStyle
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
		/// TCaption is applied to the property, the getter's return value and the setter's
		/// parameter, so reflection finds it at each level. A null or empty string goes to the base
		/// setter as given.
		/// </summary>
		[TCaption]
		[Browsable(true)]
		public new string Caption
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			[return: TCaption]
			get
			{
				return base.Caption;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: In, TCaption]
			set
			{
				base.Caption = value;
			}
		}

		/// <summary>
		/// Pairs with Caption, which has no DefaultValue; the stored decision is the base's.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public new bool stored_Caption()
		{
			return base.stored_Caption();
		}

		/// <summary>
		/// Int default compared against the TColor read from base; paired with stored_Color.
		/// </summary>
		[DefaultValue(-16777201)]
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

		/// <summary>
		/// Returns the base stored_Color result as is.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public new bool stored_Color()
		{
			return base.stored_Color();
		}

		/// <summary>
		/// No DefaultValue. The setter hands the given object to the base setter, and whether it is
		/// copied or kept is decided there.
		/// </summary>
		[Browsable(true)]
		public new TSizeConstraints Constraints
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

		/// <summary>
		/// No DefaultValue; paired with stored_Ctl3D.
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

		/// <summary>
		/// Forwards to base without adding conditions.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public new bool stored_Ctl3D()
		{
			return base.stored_Ctl3D();
		}

		/// <summary>
		/// The short -1 is the default used for this bool property and for several others below.
		/// </summary>
		[DefaultValue((short)(-1))]
		[Browsable(true)]
		public new bool UseDockManager
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.UseDockManager;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				base.UseDockManager = value;
			}
		}

		/// <summary>
		/// Pairs with UseDockManager and DockManager, all three forwarding to their base
		/// counterparts independently.
		/// </summary>
		[DefaultValue((short)0)]
		[Browsable(true)]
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

		/// <summary>
		/// The default is a negative short; it only sets what the designer treats as unchanged and
		/// does not limit the values the setter accepts.
		/// </summary>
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

		/// <summary>
		/// Forwards both ways to base.
		/// </summary>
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

		/// <summary>
		/// Forwards both ways to base.
		/// </summary>
		[DefaultValue((short)0)]
		[Browsable(true)]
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

		/// <summary>
		/// Has both a DefaultValue and a stored_ check, stored_Enabled below.
		/// </summary>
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

		/// <summary>
		/// Result of the base stored_Enabled.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public new bool stored_Enabled()
		{
			return base.stored_Enabled();
		}

		/// <summary>
		/// The setter only forwards; how much of the panel is repainted is decided by the base.
		/// </summary>
		[DefaultValue((short)(-1))]
		[Browsable(true)]
		public new bool FullRepaint
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.FullRepaint;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				base.FullRepaint = value;
			}
		}

		/// <summary>
		/// Like Constraints, the setter passes the object reference to base, and any copying is the
		/// base's concern.
		/// </summary>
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

		/// <summary>
		/// Base result, unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public new bool stored_Font()
		{
			return base.stored_Font();
		}

		/// <summary>
		/// Forwards both ways to base.
		/// </summary>
		[DefaultValue((short)0)]
		[Browsable(true)]
		public new bool Locked
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.Locked;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				base.Locked = value;
			}
		}

		/// <summary>
		/// No DefaultValue; the setter carries [param: In] and passes the object on.
		/// </summary>
		[Browsable(true)]
		public new TPadding Padding
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.Padding;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: In]
			set
			{
				base.Padding = value;
			}
		}

		/// <summary>
		/// Forwards both ways to base.
		/// </summary>
		[DefaultValue((short)(-1))]
		[Browsable(true)]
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

		/// <summary>
		/// Has a DefaultValue and a stored_ check, stored_ParentBackground below.
		/// </summary>
		[DefaultValue((short)(-1))]
		[Browsable(true)]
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

		/// <summary>
		/// Base result, unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public new bool stored_ParentBackground()
		{
			return base.stored_ParentBackground();
		}

		/// <summary>
		/// Default 0, unlike the other Parent* flags here, which use -1.
		/// </summary>
		[DefaultValue((short)0)]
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

		[DefaultValue((short)(-1))]
		[Browsable(true)]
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

		[DefaultValue((short)(-1))]
		[Browsable(true)]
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

		/// <summary>
		/// No DefaultValue; a null menu is passed through to base unchanged.
		/// </summary>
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

		/// <summary>
		/// Paired with stored_ShowHint rather than a DefaultValue.
		/// </summary>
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

		/// <summary>
		/// The default is the short -1; the given order goes to base unchanged.
		/// </summary>
		[DefaultValue((short)(-1))]
		[Browsable(true)]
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

		/// <summary>
		/// Its [param: In] setter forwards to base, with a default of the short 2.
		/// </summary>
		[DefaultValue((short)2)]
		[Browsable(true)]
		public new TVerticalAlignment VerticalAlignment
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.VerticalAlignment;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: In]
			set
			{
				base.VerticalAlignment = value;
			}
		}

		/// <summary>
		/// Has both a DefaultValue and stored_Visible below.
		/// </summary>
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
		/// For an instance method, Synchronized makes the runtime lock the TPanel object for the
		/// whole call. This getter, the setter below and the add/remove accessors of every event in
		/// this class therefore run one at a time on the same panel.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new TAlignInsertBeforeEvent get_OnAlignInsertBefore()
		{
			return base.get_OnAlignInsertBefore();
		}

		/// <summary>
		/// Hands the value to the base setter under the instance lock; whether a null value clears
		/// the handler is up to the base.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new void set_OnAlignInsertBefore(TAlignInsertBeforeEvent Value)
		{
			base.set_OnAlignInsertBefore(Value);
		}

		/// <summary>
		/// Adding or removing through this event reaches the inherited event, so handlers added
		/// here are the ones the base raises. Removing a handler that was never added is handled
		/// however the base event handles it.
		/// </summary>
		public event TAlignInsertBeforeEvent OnAlignInsertBefore
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add
			{
				base.OnAlignInsertBefore += value;
			}
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove
			{
				base.OnAlignInsertBefore -= value;
			}
		}

		/// <summary>
		/// Same locked forwarding as get_OnAlignInsertBefore.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new TAlignPositionEvent get_OnAlignPosition()
		{
			return base.get_OnAlignPosition();
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new void set_OnAlignPosition(TAlignPositionEvent Value)
		{
			base.set_OnAlignPosition(Value);
		}

		/// <summary>
		/// Add and remove take the instance lock, then forward to the inherited event.
		/// </summary>
		public event TAlignPositionEvent OnAlignPosition
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add
			{
				base.OnAlignPosition += value;
			}
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove
			{
				base.OnAlignPosition -= value;
			}
		}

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
		/// Forwards to the inherited event under the instance lock.
		/// </summary>
		public event TCanResizeEvent OnCanResize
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

		/// <summary>
		/// Forwards to the inherited event under the instance lock.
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

		/// <summary>
		/// Unlike the property stored_ checks, this one is Synchronized and takes the instance
		/// lock; its result is still the base's.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new bool stored_OnClick()
		{
			return base.stored_OnClick();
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

		/// <summary>
		/// Forwards to the inherited event under the instance lock.
		/// </summary>
		public event TConstrainedResizeEvent OnConstrainedResize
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

		/// <summary>
		/// Forwards to the inherited event under the instance lock.
		/// </summary>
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
		public new TDockDropEvent get_OnDockDrop()
		{
			return base.get_OnDockDrop();
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new void set_OnDockDrop(TDockDropEvent Value)
		{
			base.set_OnDockDrop(Value);
		}

		/// <summary>
		/// Docking events here follow the same pattern: a locked forward to the inherited event.
		/// </summary>
		public event TDockDropEvent OnDockDrop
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

		public event TDockOverEvent OnDockOver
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
		public new TNotifyEvent get_OnDblClick()
		{
			return base.get_OnDblClick();
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new void set_OnDblClick(TNotifyEvent Value)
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
		public new TDragDropEvent get_OnDragDrop()
		{
			return base.get_OnDragDrop();
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new void set_OnDragDrop(TDragDropEvent Value)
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
		public new TDragOverEvent get_OnDragOver()
		{
			return base.get_OnDragOver();
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new void set_OnDragOver(TDragOverEvent Value)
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
		/// OnEndDock uses TEndDragEvent, the same delegate type as OnEndDrag below, so one handler
		/// method can serve both.
		/// </summary>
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
		public new TEndDragEvent get_OnEndDrag()
		{
			return base.get_OnEndDrag();
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new void set_OnEndDrag(TEndDragEvent Value)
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
		public new TNotifyEvent get_OnEnter()
		{
			return base.get_OnEnter();
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new void set_OnEnter(TNotifyEvent Value)
		{
			base.set_OnEnter(Value);
		}

		/// <summary>
		/// Enter and exit events use TNotifyEvent and forward under the instance lock.
		/// </summary>
		public event TNotifyEvent OnEnter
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

		public event TNotifyEvent OnExit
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

		public event TGetSiteInfoEvent OnGetSiteInfo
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

		/// <summary>
		/// Forwards to the inherited event under the instance lock.
		/// </summary>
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
		public new TNotifyEvent get_OnMouseLeave()
		{
			return base.get_OnMouseLeave();
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new void set_OnMouseLeave(TNotifyEvent Value)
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

		/// <summary>
		/// Shares TMouseEvent with OnMouseDown; each event keeps its own subscription in base.
		/// </summary>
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
		public new TNotifyEvent get_OnResize()
		{
			return base.get_OnResize();
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new void set_OnResize(TNotifyEvent Value)
		{
			base.set_OnResize(Value);
		}

		public event TNotifyEvent OnResize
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

		/// <summary>
		/// Start and undock events below follow the same locked forwarding.
		/// </summary>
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
		public new TStartDragEvent get_OnStartDrag()
		{
			return base.get_OnStartDrag();
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new void set_OnStartDrag(TStartDragEvent Value)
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

		/// <summary>
		/// Last event in the class; it forwards to the inherited OnUnDock under the instance lock.
		/// </summary>
		public event TUnDockEvent OnUnDock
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
		/// Forces the ExtCtrls unit class's type initializer before TPanel is used. PanelFactory's
		/// static constructor triggers this one, so the unit initializer has run before the factory
		/// is used to build any TPanel.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static TPanel()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
		}

		/// <summary>
		/// The owner goes to the TCustomPanel constructor; this class adds no setup of its own, so
		/// a new TPanel starts in whatever state the base constructor leaves.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TPanel(Component AOwner) : base(AOwner)
		{
		}
	}
}
