/*
 * TFlowPanel exposes the members of TCustomFlowPanel publicly by declaring a matching member for
 * each property, each stored_ method, each get_/set_ pair and each event, and forwarding it
 * straight to the base. It adds design-time metadata along the way: Browsable(true) on every
 * property and, for most of them, a DefaultValue. The class holds no state of its own, so every
 * read, write, subscription and query lands in the base implementation. Type initialization is
 * chained: the nested FlowPanelFactory's static constructor builds the shared factory instance and
 * then forces TFlowPanel's static constructor, which in turn forces the class constructor of
 * Borland.Vcl.Units.ExtCtrls. CreateInstance is how the factory produces new panels for a given
 * owner.
 */
namespace Borland.Vcl {
using System;
using System.ComponentModel;
using System.Reflection.Emit;
using System.Runtime.CompilerServices;
#pragma warning disable 169
#pragma warning disable 219
#pragma warning disable 414
#pragma warning disable 649
using System.Runtime.InteropServices;
using Borland.Delphi;


    /// <summary>
    /// Tags the class with the unit name Borland.Vcl.ExtCtrls. That is the same unit whose type
    /// Borland.Vcl.Units.ExtCtrls the static constructor initializes before the panel is used.
    /// </summary>
    [TUnitName (@"Borland.Vcl.ExtCtrls")]
    public class TFlowPanel : TCustomFlowPanel
    {
        /// <summary>
        /// Hides the inherited Align with new. Browsable(true) lets property browsers list it, and
        /// DefaultValue(alNone) lets a designer show alNone as unmodified and a serializer leave it
        /// out. Because this uses new rather than override, a caller holding a TCustomFlowPanel
        /// reference calls the base member directly; both paths end at the same base accessor and
        /// see the same value.
        /// </summary>
        [Browsable (true)]
        [DefaultValue (TAlign.alNone)]
        new public TAlign Align
        {
            // NoInlining keeps this accessor a separate call at run time instead of letting the
            // JIT fold it into callers. Every method, accessor and constructor in this file
            // carries the same flag.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Reads straight from the base property. Nothing is cached here, so the result
                // always reflects the base's current state.
                return base.Align;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // The value goes to the base setter unchanged, so any range check, clamping or
                // side effect there still applies. TFlowPanel adds none of its own.
                base.Align = value;
            }
        }

        /// <summary>
        /// With DefaultValue(taCenter), a designer counts centred text as the untouched state and
        /// treats taLeftJustify or taRightJustify as a change worth saving.
        /// </summary>
        [Browsable (true)]
        [DefaultValue (TAlignment.taCenter)]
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
        /// The default is written as a short constant rather than as a TAnchors value. Whether
        /// Anchors is written out is also shaped by stored_Anchors below.
        /// </summary>
        [Browsable (true)]
        [DefaultValue (( short )3)]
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
        /// Returns the base class's stored_Anchors result unchanged. The rule for whether Anchors
        /// counts as stored is decided entirely in TCustomFlowPanel.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        new public bool stored_Anchors()
        {
            return base.stored_Anchors();
        }

        /// <summary>
        /// DefaultValue(false): a panel that does not size itself to its content is the baseline a
        /// designer compares against.
        /// </summary>
        [Browsable (true)]
        [DefaultValue (false)]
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

        /// <summary>
        /// DefaultValue(true) marks wrapping as the untouched state, so only a panel with AutoWrap
        /// switched off shows as modified. Reads and writes go to TCustomFlowPanel's own AutoWrap.
        /// </summary>
        [Browsable (true)]
        [DefaultValue (true)]
        public bool AutoWrap
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return base.AutoWrap;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                base.AutoWrap = value;
            }
        }

        /// <summary>
        /// The default is given as a short constant, not as a TBevelEdges value. The designer
        /// compares the current value against that constant.
        /// </summary>
        [Browsable (true)]
        [DefaultValue (( short )15)]
        new public TBevelEdges BevelEdges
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

        /// <summary>
        /// BevelInner, BevelKind, BevelOuter and BevelWidth follow the same forwarding pattern.
        /// Their DefaultValue entries are bvNone, bkNone, bvRaised and 1, the values a designer
        /// treats as unchanged.
        /// </summary>
        [Browsable (true)]
        [DefaultValue (TBevelCut.bvNone)]
        new public TBevelCut BevelInner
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

        [Browsable (true)]
        [DefaultValue (TBevelKind.bkNone)]
        new public TBevelKind BevelKind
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

        [Browsable (true)]
        [DefaultValue (TBevelCut.bvRaised)]
        new public TBevelCut BevelOuter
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
        /// The default here is the int literal 1 while the property is typed TBevelWidth, so the
        /// designer compares against that literal.
        /// </summary>
        [Browsable (true)]
        [DefaultValue (1)]
        new public TBevelWidth BevelWidth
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
        /// BiDiMode carries no DefaultValue. Whether it counts as stored depends only on
        /// stored_BiDiMode.
        /// </summary>
        [Browsable (true)]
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

        /// <summary>
        /// Forwards to the base stored_BiDiMode and returns its answer unchanged. Any tie to
        /// ParentBiDiMode lives in the base, not here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        new public bool stored_BiDiMode()
        {
            return base.stored_BiDiMode();
        }

        /// <summary>
        /// DefaultValue(0): a panel with no border width is the baseline, so any positive width
        /// shows as a change.
        /// </summary>
        [Browsable (true)]
        [DefaultValue (0)]
        new public TBorderWidth BorderWidth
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
        /// bsNone is the default border style. The base alone decides how a change is applied.
        /// </summary>
        [Browsable (true)]
        [DefaultValue (TBorderStyle.bsNone)]
        new public TBorderStyle BorderStyle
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
        /// TCaption is attached to the property, to the getter's return value and to the setter's
        /// parameter. Every place the string crosses this wrapper carries the same marker.
        /// </summary>
        [Browsable (true)]
        [TCaption ()]
        new public string Caption
        {
            [return: TCaption ()]
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return base.Caption;
            }

            [param: TCaption ()]
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // The string goes to the base unchanged. A null or empty caption is handled
                // however the base setter handles it.
                base.Caption = value;
            }
        }

        /// <summary>
        /// The base's stored_Caption result is returned as is. Caption has no DefaultValue, so this
        /// method is the only storing rule the panel exposes for it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        new public bool stored_Caption()
        {
            return base.stored_Caption();
        }

        /// <summary>
        /// The default colour is given as a plain int constant. Color has both this DefaultValue
        /// and stored_Color, so two separate rules describe when it differs from the baseline.
        /// </summary>
        [Browsable (true)]
        [DefaultValue (-16777201)]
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

        /// <summary>
        /// Passes through the base decision on whether Color is stored. ParentColor, declared
        /// further down, is also forwarded to the base.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        new public bool stored_Color()
        {
            return base.stored_Color();
        }

        /// <summary>
        /// Constraints is object-typed, and the setter hands the reference to the base. Whether the
        /// base keeps that object or copies its values is decided there. There is neither a
        /// DefaultValue nor a stored_ method for it here.
        /// </summary>
        [Browsable (true)]
        new public TSizeConstraints Constraints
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

        /// <summary>
        /// Ctl3D has no DefaultValue. Its storing rule comes only from stored_Ctl3D.
        /// </summary>
        [Browsable (true)]
        new public bool Ctl3D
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
        /// Returns base.stored_Ctl3D() unchanged, alongside ParentCtl3D, which is also forwarded
        /// further down.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        new public bool stored_Ctl3D()
        {
            return base.stored_Ctl3D();
        }

        /// <summary>
        /// UseDockManager defaults to true and DockSite to false. A designer treats a panel that
        /// accepts no docked controls but would use a dock manager if it did as the untouched
        /// state.
        /// </summary>
        [Browsable (true)]
        [DefaultValue (true)]
        new public bool UseDockManager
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

        [Browsable (true)]
        [DefaultValue (false)]
        new public bool DockSite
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
        /// The drag cursor default is a short constant cast to the TCursor default. Its meaning
        /// belongs to TCursor and is not shown here.
        /// </summary>
        [Browsable (true)]
        [DefaultValue (( short )(- 12))]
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

        /// <summary>
        /// DragKind defaults to dkDrag and DragMode to dmManual. These are the values serializers
        /// can omit.
        /// </summary>
        [Browsable (true)]
        [DefaultValue (TDragKind.dkDrag)]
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

        [Browsable (true)]
        [DefaultValue (TDragMode.dmManual)]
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

        /// <summary>
        /// Enabled has both a DefaultValue of true and a stored_Enabled method. Visible, Color,
        /// Anchors and ParentBackground follow the same pattern.
        /// </summary>
        [Browsable (true)]
        [DefaultValue (true)]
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

        /// <summary>
        /// Returns whatever the base reports for storing Enabled. This class never overrides that
        /// decision.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        new public bool stored_Enabled()
        {
            return base.stored_Enabled();
        }

        /// <summary>
        /// DefaultValue(fsLeftRightTopBottom) is the flow order a designer treats as unchanged. The
        /// value itself is held and applied by TCustomFlowPanel.
        /// </summary>
        [Browsable (true)]
        [DefaultValue (TFlowStyle.fsLeftRightTopBottom)]
        public TFlowStyle FlowStyle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return base.FlowStyle;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                base.FlowStyle = value;
            }
        }

        /// <summary>
        /// FullRepaint defaults to true. Setting it false only changes what the base does on
        /// repaint, since nothing here reads it.
        /// </summary>
        [Browsable (true)]
        [DefaultValue (true)]
        new public bool FullRepaint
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
        /// Font is passed through as an object reference with no DefaultValue. Storing depends on
        /// stored_Font.
        /// </summary>
        [Browsable (true)]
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

        /// <summary>
        /// Forwards the base's stored_Font answer, which sits alongside the separately forwarded
        /// ParentFont flag.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        new public bool stored_Font()
        {
            return base.stored_Font();
        }

        /// <summary>
        /// Locked defaults to false and is passed through to the base unchanged.
        /// </summary>
        [Browsable (true)]
        [DefaultValue (false)]
        new public bool Locked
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
        /// Padding, like Constraints and PopupMenu, has no DefaultValue and no stored_ method in
        /// this class.
        /// </summary>
        [Browsable (true)]
        new public TPadding Padding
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

        /// <summary>
        /// ParentBiDiMode, ParentBackground, ParentCtl3D, ParentFont and ParentShowHint all default
        /// to true, while ParentColor defaults to false. A fresh panel is expected to take
        /// everything except its colour from its parent.
        /// </summary>
        [Browsable (true)]
        [DefaultValue (true)]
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

        [Browsable (true)]
        [DefaultValue (true)]
        new public bool ParentBackground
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
        /// Returns base.stored_ParentBackground(). ParentBackground is one of the properties with
        /// both a DefaultValue and a stored_ method.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        new public bool stored_ParentBackground()
        {
            return base.stored_ParentBackground();
        }

        [Browsable (true)]
        [DefaultValue (false)]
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

        [Browsable (true)]
        [DefaultValue (true)]
        new public bool ParentCtl3D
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

        [Browsable (true)]
        [DefaultValue (true)]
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

        [Browsable (true)]
        [DefaultValue (true)]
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

        /// <summary>
        /// The menu reference is handed to the base as given, including null. Ownership and
        /// lifetime of the menu stay with whoever created it.
        /// </summary>
        [Browsable (true)]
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

        /// <summary>
        /// ShowHint has no DefaultValue. Its storing rule comes from stored_ShowHint, which sits
        /// alongside the forwarded ParentShowHint.
        /// </summary>
        [Browsable (true)]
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

        /// <summary>
        /// Returns the base class's stored_ShowHint result without change.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        new public bool stored_ShowHint()
        {
            return base.stored_ShowHint();
        }

        /// <summary>
        /// The tab order default is a short constant cast to TTabOrder. The designer compares
        /// against that constant.
        /// </summary>
        [Browsable (true)]
        [DefaultValue (( short )(- 1))]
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

        /// <summary>
        /// TabStop defaults to false, so a panel is left out of keyboard tab navigation unless that
        /// is switched on.
        /// </summary>
        [Browsable (true)]
        [DefaultValue (false)]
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

        /// <summary>
        /// taVerticalCenter is the default vertical placement. Together with Alignment's taCenter
        /// default, the untouched state is centred both ways.
        /// </summary>
        [Browsable (true)]
        [DefaultValue (TVerticalAlignment.taVerticalCenter)]
        new public TVerticalAlignment VerticalAlignment
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return base.VerticalAlignment;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                base.VerticalAlignment = value;
            }
        }

        /// <summary>
        /// Visible defaults to true and also has stored_Visible. Both describe the baseline.
        /// </summary>
        [Browsable (true)]
        [DefaultValue (true)]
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

        /// <summary>
        /// Passes the base decision on storing Visible straight back to the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        new public bool stored_Visible()
        {
            return base.stored_Visible();
        }

        /// <summary>
        /// Synchronized on an instance method locks the TFlowPanel object itself for the call's
        /// duration. Any two synchronized members of the same panel therefore never run at once on
        /// different threads, and outside code that locks on the panel blocks them. All event
        /// getters, setters and add/remove accessors here, plus stored_OnClick, carry this flag.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        new public TAlignInsertBeforeEvent get_OnAlignInsertBefore() {
            return base.get_OnAlignInsertBefore();
        }

        /// <summary>
        /// Hands the delegate to base.set_OnAlignInsertBefore. The event's add accessor goes
        /// through += instead, so the two routes reach different base members, and what each does
        /// with an existing handler is decided in the base.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        new public void set_OnAlignInsertBefore(TAlignInsertBeforeEvent Value) {
            base.set_OnAlignInsertBefore(Value);
        }

        /// <summary>
        /// Subscriptions made here are passed to the base event's add and remove accessors.
        /// Subscribing through TFlowPanel or through a TCustomFlowPanel reference affects the same
        /// base handler storage.
        /// </summary>
        new public event TAlignInsertBeforeEvent OnAlignInsertBefore
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add {
                base.OnAlignInsertBefore += value;
            }

            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove {
                base.OnAlignInsertBefore -= value;
            }
        }

        /// <summary>
        /// OnAlignPosition follows the same pattern of getter, setter and event, each holding the
        /// panel's lock while it forwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        new public TAlignPositionEvent get_OnAlignPosition() {
            return base.get_OnAlignPosition();
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        new public void set_OnAlignPosition(TAlignPositionEvent Value) {
            base.set_OnAlignPosition(Value);
        }

        new public event TAlignPositionEvent OnAlignPosition
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add {
                base.OnAlignPosition += value;
            }

            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove {
                base.OnAlignPosition -= value;
            }
        }

        /// <summary>
        /// OnCanResize's getter returns whatever the base currently holds, possibly null when
        /// nothing has been assigned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        new public TCanResizeEvent get_OnCanResize() {
            return base.get_OnCanResize();
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        new public void set_OnCanResize(TCanResizeEvent Value) {
            base.set_OnCanResize(Value);
        }

        new public event TCanResizeEvent OnCanResize
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add {
                base.OnCanResize += value;
            }

            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove {
                base.OnCanResize -= value;
            }
        }

        /// <summary>
        /// OnClick is the only event that also has a stored_ method, and that method is the only
        /// stored_ member marked Synchronized.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        new public TNotifyEvent get_OnClick() {
            return base.get_OnClick();
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        new public void set_OnClick(TNotifyEvent Value) {
            base.set_OnClick(Value);
        }

        /// <summary>
        /// Returns base.stored_OnClick() while holding the panel's lock, unlike the property
        /// stored_ methods above, which take no lock.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        new public bool stored_OnClick()
        {
            return base.stored_OnClick();
        }

        /// <summary>
        /// Adding the same handler twice calls the base += twice. Whether that yields one or two
        /// invocations is decided by the base event.
        /// </summary>
        new public event TNotifyEvent OnClick
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add {
                base.OnClick += value;
            }

            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove {
                base.OnClick -= value;
            }
        }

        /// <summary>
        /// OnConstrainedResize is forwarded through its own delegate type, separate from the
        /// TCanResizeEvent used by OnCanResize.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        new public TConstrainedResizeEvent get_OnConstrainedResize() {
            return base.get_OnConstrainedResize();
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        new public void set_OnConstrainedResize(TConstrainedResizeEvent Value) {
            base.set_OnConstrainedResize(Value);
        }

        new public event TConstrainedResizeEvent OnConstrainedResize
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add {
                base.OnConstrainedResize += value;
            }

            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove {
                base.OnConstrainedResize -= value;
            }
        }

        /// <summary>
        /// OnContextPopup keeps the same three routes of get_, set_ and the event, all ending in
        /// TCustomFlowPanel.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        new public TContextPopupEvent get_OnContextPopup() {
            return base.get_OnContextPopup();
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        new public void set_OnContextPopup(TContextPopupEvent Value) {
            base.set_OnContextPopup(Value);
        }

        new public event TContextPopupEvent OnContextPopup
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add {
                base.OnContextPopup += value;
            }

            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove {
                base.OnContextPopup -= value;
            }
        }

        /// <summary>
        /// OnDockDrop and OnDockOver are the panel's docking notifications. They pair with the
        /// DockSite and UseDockManager properties above, whose values also live in the base.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        new public TDockDropEvent get_OnDockDrop() {
            return base.get_OnDockDrop();
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        new public void set_OnDockDrop(TDockDropEvent Value) {
            base.set_OnDockDrop(Value);
        }

        new public event TDockDropEvent OnDockDrop
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add {
                base.OnDockDrop += value;
            }

            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove {
                base.OnDockDrop -= value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        new public TDockOverEvent get_OnDockOver() {
            return base.get_OnDockOver();
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        new public void set_OnDockOver(TDockOverEvent Value) {
            base.set_OnDockOver(Value);
        }

        new public event TDockOverEvent OnDockOver
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add {
                base.OnDockOver += value;
            }

            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove {
                base.OnDockOver -= value;
            }
        }

        /// <summary>
        /// OnDblClick uses TNotifyEvent, the same delegate type as OnClick, OnEnter, OnExit,
        /// OnMouseEnter, OnMouseLeave and OnResize, so one handler method can be attached to any of
        /// them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        new public TNotifyEvent get_OnDblClick() {
            return base.get_OnDblClick();
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        new public void set_OnDblClick(TNotifyEvent Value) {
            base.set_OnDblClick(Value);
        }

        new public event TNotifyEvent OnDblClick
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add {
                base.OnDblClick += value;
            }

            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove {
                base.OnDblClick -= value;
            }
        }

        /// <summary>
        /// OnDragDrop and OnDragOver use their own delegate types, while OnEndDrag below shares
        /// TEndDragEvent with OnEndDock.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        new public TDragDropEvent get_OnDragDrop() {
            return base.get_OnDragDrop();
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        new public void set_OnDragDrop(TDragDropEvent Value) {
            base.set_OnDragDrop(Value);
        }

        new public event TDragDropEvent OnDragDrop
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add {
                base.OnDragDrop += value;
            }

            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove {
                base.OnDragDrop -= value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        new public TDragOverEvent get_OnDragOver() {
            return base.get_OnDragOver();
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        new public void set_OnDragOver(TDragOverEvent Value) {
            base.set_OnDragOver(Value);
        }

        new public event TDragOverEvent OnDragOver
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add {
                base.OnDragOver += value;
            }

            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove {
                base.OnDragOver -= value;
            }
        }

        /// <summary>
        /// OnEndDock is typed TEndDragEvent, the same delegate type as OnEndDrag, so a single
        /// handler can serve both the end of a dock and the end of a drag.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        new public TEndDragEvent get_OnEndDock() {
            return base.get_OnEndDock();
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        new public void set_OnEndDock(TEndDragEvent Value) {
            base.set_OnEndDock(Value);
        }

        new public event TEndDragEvent OnEndDock
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add {
                base.OnEndDock += value;
            }

            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove {
                base.OnEndDock -= value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        new public TEndDragEvent get_OnEndDrag() {
            return base.get_OnEndDrag();
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        new public void set_OnEndDrag(TEndDragEvent Value) {
            base.set_OnEndDrag(Value);
        }

        new public event TEndDragEvent OnEndDrag
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add {
                base.OnEndDrag += value;
            }

            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove {
                base.OnEndDrag -= value;
            }
        }

        /// <summary>
        /// OnEnter and OnExit are both TNotifyEvent and forward to the base events of the same
        /// names.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        new public TNotifyEvent get_OnEnter() {
            return base.get_OnEnter();
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        new public void set_OnEnter(TNotifyEvent Value) {
            base.set_OnEnter(Value);
        }

        new public event TNotifyEvent OnEnter
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add {
                base.OnEnter += value;
            }

            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove {
                base.OnEnter -= value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        new public TNotifyEvent get_OnExit() {
            return base.get_OnExit();
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        new public void set_OnExit(TNotifyEvent Value) {
            base.set_OnExit(Value);
        }

        new public event TNotifyEvent OnExit
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add {
                base.OnExit += value;
            }

            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove {
                base.OnExit -= value;
            }
        }

        /// <summary>
        /// OnGetSiteInfo is forwarded like the docking events, with the panel's lock held during
        /// each accessor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        new public TGetSiteInfoEvent get_OnGetSiteInfo() {
            return base.get_OnGetSiteInfo();
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        new public void set_OnGetSiteInfo(TGetSiteInfoEvent Value) {
            base.set_OnGetSiteInfo(Value);
        }

        new public event TGetSiteInfoEvent OnGetSiteInfo
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add {
                base.OnGetSiteInfo += value;
            }

            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove {
                base.OnGetSiteInfo -= value;
            }
        }

        /// <summary>
        /// OnMouseActivate has its own delegate type, TMouseActivateEvent, separate from the
        /// TMouseEvent used by OnMouseDown and OnMouseUp.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        new public TMouseActivateEvent get_OnMouseActivate() {
            return base.get_OnMouseActivate();
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        new public void set_OnMouseActivate(TMouseActivateEvent Value) {
            base.set_OnMouseActivate(Value);
        }

        new public event TMouseActivateEvent OnMouseActivate
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add {
                base.OnMouseActivate += value;
            }

            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove {
                base.OnMouseActivate -= value;
            }
        }

        /// <summary>
        /// OnMouseDown and OnMouseUp share TMouseEvent, so one handler can serve both, while
        /// OnMouseMove uses TMouseMoveEvent.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        new public TMouseEvent get_OnMouseDown() {
            return base.get_OnMouseDown();
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        new public void set_OnMouseDown(TMouseEvent Value) {
            base.set_OnMouseDown(Value);
        }

        new public event TMouseEvent OnMouseDown
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add {
                base.OnMouseDown += value;
            }

            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove {
                base.OnMouseDown -= value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        new public TNotifyEvent get_OnMouseEnter() {
            return base.get_OnMouseEnter();
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        new public void set_OnMouseEnter(TNotifyEvent Value) {
            base.set_OnMouseEnter(Value);
        }

        new public event TNotifyEvent OnMouseEnter
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add {
                base.OnMouseEnter += value;
            }

            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove {
                base.OnMouseEnter -= value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        new public TNotifyEvent get_OnMouseLeave() {
            return base.get_OnMouseLeave();
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        new public void set_OnMouseLeave(TNotifyEvent Value) {
            base.set_OnMouseLeave(Value);
        }

        new public event TNotifyEvent OnMouseLeave
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add {
                base.OnMouseLeave += value;
            }

            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove {
                base.OnMouseLeave -= value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        new public TMouseMoveEvent get_OnMouseMove() {
            return base.get_OnMouseMove();
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        new public void set_OnMouseMove(TMouseMoveEvent Value) {
            base.set_OnMouseMove(Value);
        }

        new public event TMouseMoveEvent OnMouseMove
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add {
                base.OnMouseMove += value;
            }

            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove {
                base.OnMouseMove -= value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        new public TMouseEvent get_OnMouseUp() {
            return base.get_OnMouseUp();
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        new public void set_OnMouseUp(TMouseEvent Value) {
            base.set_OnMouseUp(Value);
        }

        new public event TMouseEvent OnMouseUp
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add {
                base.OnMouseUp += value;
            }

            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove {
                base.OnMouseUp -= value;
            }
        }

        /// <summary>
        /// OnResize is a plain TNotifyEvent, separate from OnCanResize and OnConstrainedResize.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        new public TNotifyEvent get_OnResize() {
            return base.get_OnResize();
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        new public void set_OnResize(TNotifyEvent Value) {
            base.set_OnResize(Value);
        }

        new public event TNotifyEvent OnResize
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add {
                base.OnResize += value;
            }

            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove {
                base.OnResize -= value;
            }
        }

        /// <summary>
        /// OnStartDock, OnStartDrag and OnUnDock close the list of forwarded events, each with the
        /// same get_, set_ and add/remove trio.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        new public TStartDockEvent get_OnStartDock() {
            return base.get_OnStartDock();
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        new public void set_OnStartDock(TStartDockEvent Value) {
            base.set_OnStartDock(Value);
        }

        new public event TStartDockEvent OnStartDock
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add {
                base.OnStartDock += value;
            }

            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove {
                base.OnStartDock -= value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        new public TStartDragEvent get_OnStartDrag() {
            return base.get_OnStartDrag();
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        new public void set_OnStartDrag(TStartDragEvent Value) {
            base.set_OnStartDrag(Value);
        }

        new public event TStartDragEvent OnStartDrag
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add {
                base.OnStartDrag += value;
            }

            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove {
                base.OnStartDrag -= value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        new public TUnDockEvent get_OnUnDock() {
            return base.get_OnUnDock();
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        new public void set_OnUnDock(TUnDockEvent Value) {
            base.set_OnUnDock(Value);
        }

        new public event TUnDockEvent OnUnDock
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add {
                base.OnUnDock += value;
            }

            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove {
                base.OnUnDock -= value;
            }
        }

        /// <summary>
        /// Runs once, before the first static access to TFlowPanel or the first instance is
        /// created, and ensures the ExtCtrls unit type has been initialized first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static TFlowPanel() {
            // RunClassConstructor runs a type initializer at most once. If ExtCtrls was already
            // initialized, this call does nothing.
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
        }

        /// <summary>
        /// The owner goes to the base constructor unchanged. All initialization, including the
        /// property defaults listed above, is left to TCustomFlowPanel.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TFlowPanel(Component AOwner) : base(AOwner) {
        }

    /// <summary>
    /// ComVisible(false) keeps the factory hidden from COM, and CLSCompliant(false) marks it as not
    /// claiming CLS compliance.
    /// </summary>
    [ComVisible(false)][CLSCompliant(false)]
    public class FlowPanelFactory : TCustomFlowPanel.FlowPanelClassInfo
    {
        /// <summary>
        /// This is the shared factory, assigned by the static constructor below. The field is
        /// public and writable, so code elsewhere can replace it.
        /// </summary>
        public static TFlowPanel.FlowPanelFactory Instance167;
        
        /// <summary>
        /// Fills in the two class-info fields that identify what this factory creates and which
        /// class info it derives from.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FlowPanelFactory() {
            // Records TFlowPanel's runtime type handle, so the class info identifies the concrete
            // panel type it stands for.
            FInstanceTypeHandle = typeof(TFlowPanel).TypeHandle;
            // The parent link is read once, at construction time. If Instance150 is still null
            // when this runs, FClassParent stays null for this factory.
            FClassParent = TCustomFlowPanel.FlowPanelClassInfo.Instance150;
        }
        
        /// <summary>
        /// Order matters: the factory instance is built first, which reads Instance150, and then
        /// TFlowPanel's type initializer is forced, which chains on to ExtCtrls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static FlowPanelFactory() {
            // Calling the instance constructor here is the point where FInstanceTypeHandle and
            // FClassParent are filled for the shared factory.
            Instance167 = new TFlowPanel.FlowPanelFactory();
            // Forces TFlowPanel's static constructor, so touching the factory alone is enough to
            // bring the panel type and its unit into an initialized state.
            RuntimeHelpers.RunClassConstructor(typeof(TFlowPanel).TypeHandle);
        }
        
        /// <summary>
        /// Lets code that only holds the class info create a TFlowPanel for a given owner without
        /// naming the type. The result is typed object, so callers must cast it back.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object CreateInstance(Component AOwner) {
            // Always creates a new panel through the public constructor, so the owner reaches
            // TCustomFlowPanel exactly as it would for direct construction.
            object @__result = new TFlowPanel(AOwner);
            return @__result;
        }
    }
    }
}
