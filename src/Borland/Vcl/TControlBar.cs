/*
 * Wraps TCustomControlBar and changes none of its behaviour. Every property reads or writes the
 * base member of the same name, every event accessor and get_/set_ pair passes the delegate to the
 * base, and each stored_ method returns the base's result unchanged. This layer adds only
 * attributes: Browsable(true) and DefaultValue on the listed properties, Browsable(false) on
 * Canvas, and MethodImpl flags, where Synchronized makes the event members hold the instance's
 * lock. The nested ControlBarFactory builds controls through CreateInstance. Its static
 * constructor creates the shared factory and then forces TControlBar's class constructor, which in
 * turn forces the ExtCtrls unit type to initialize.
 */
namespace Borland.Vcl {
    /// <summary>
    /// TUnitName ties the class by name to the Borland.Vcl.ExtCtrls unit, and the static
    /// constructor below initializes Borland.Vcl.Units.ExtCtrls. The class declares no fields, so
    /// an instance holds only the base's state. Its members are declared without override, so they
    /// hide the base members of the same name. A call made through a TCustomControlBar reference
    /// binds to the base member and never passes through these wrappers or their attributes.
    /// </summary>
    [Borland.Delphi.TUnitName("Borland.Vcl.ExtCtrls")]
    public class TControlBar : TCustomControlBar {
        /// <summary>
        /// Lists Align in a property browser with a short zero as its default. Both accessors go
        /// straight to base.Align, so any realignment a change causes happens in the base.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue((short)0)]
        public TAlign Align {
            // NoInlining keeps each accessor a separate call, so this forwarding frame is not
            // merged into its caller. Every accessor and method in the class carries the flag.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Nothing is cached here, so each read returns whatever the base holds at that
                // moment.
                return base.Align;
            }
            // The setter has NoInlining but not Synchronized, so property writes take no lock
            // here, unlike the event members further down.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                // The value reaches the base setter unchecked, so range and validity handling are
                // left to the base.
                base.Align = value;
            }
        }
        /// <summary>
        /// Anchors has a short default of 3 and also a stored_Anchors method below. Reads and
        /// writes go to base.Anchors.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue((short)3)]
        public TAnchors Anchors {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Returns the base's current anchor set with no conversion.
                return base.Anchors;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                base.Anchors = value;
            }
        }
        /// <summary>
        /// Returns base.stored_Anchors() exactly. This class adds no condition, so the answer
        /// depends only on the base's state.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool stored_Anchors() {
            return base.stored_Anchors();
        }
        /// <summary>
        /// A bool property whose DefaultValue is written as the short (-1), not a bool literal.
        /// Code that reads the attribute gets a boxed Int16 and not a bool. The value itself lives
        /// in base.AutoDock.
        /// </summary>
        [System.ComponentModel.DefaultValue((short)(-1))]
        [System.ComponentModel.Browsable(true)]
        public bool AutoDock {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return base.AutoDock;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                // Assigns base.AutoDock directly. Any docking work the change triggers is done by
                // the base at that moment.
                base.AutoDock = value;
            }
        }
        /// <summary>
        /// Works like AutoDock, with the same short (-1) default. The two attributes are listed in
        /// the other order, which does not affect how they are read.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue((short)(-1))]
        public bool AutoDrag {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return base.AutoDrag;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                base.AutoDrag = value;
            }
        }
        /// <summary>
        /// Forwards to base.AutoSize. Its DefaultValue is the short 0, unlike the short (-1) on
        /// most bool properties here; TabStop also uses 0.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue((short)0)]
        public bool AutoSize {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return base.AutoSize;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                // This class defers or batches nothing, so the base sees the new AutoSize value as
                // soon as it is assigned.
                base.AutoSize = value;
            }
        }
        /// <summary>
        /// BevelEdges has the short default 15. Its setter marks the value parameter with
        /// InAttribute.
        /// </summary>
        [System.ComponentModel.DefaultValue((short)15)]
        [System.ComponentModel.Browsable(true)]
        public TBevelEdges BevelEdges {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return base.BevelEdges;
            }
            // The [param: In] target applies only to the setter's implicit value parameter.
            // InAttribute is interop marshaling metadata and does not change an ordinary managed
            // assignment.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [param: System.Runtime.InteropServices.In]
            set {
                base.BevelEdges = value;
            }
        }
        /// <summary>
        /// BevelInner, a TBevelCut, has the short default 2. Like the other bevel setters, it marks
        /// its value In and passes it to the base unchanged.
        /// </summary>
        [System.ComponentModel.DefaultValue((short)2)]
        [System.ComponentModel.Browsable(true)]
        public TBevelCut BevelInner {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return base.BevelInner;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [param: System.Runtime.InteropServices.In]
            set {
                base.BevelInner = value;
            }
        }
        /// <summary>
        /// BevelOuter uses the same TBevelCut type as BevelInner but has the short default 1, so
        /// the two attributes carry different defaults.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue((short)1)]
        public TBevelCut BevelOuter {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return base.BevelOuter;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [param: System.Runtime.InteropServices.In]
            set {
                base.BevelOuter = value;
            }
        }
        /// <summary>
        /// BevelKind has the short default 1. The getter and setter forward to base.BevelKind with
        /// no conversion.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue((short)1)]
        public TBevelKind BevelKind {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return base.BevelKind;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [param: System.Runtime.InteropServices.In]
            set {
                base.BevelKind = value;
            }
        }
        /// <summary>
        /// The DefaultValue here is the int 1, not a short, so the attribute's boxed value is an
        /// Int32. The TBevelWidth value itself is stored by the base.
        /// </summary>
        [System.ComponentModel.DefaultValue(1)]
        [System.ComponentModel.Browsable(true)]
        public TBevelWidth BevelWidth {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return base.BevelWidth;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [param: System.Runtime.InteropServices.In]
            set {
                base.BevelWidth = value;
            }
        }
        /// <summary>
        /// BorderWidth also has an int default, 0, and no InAttribute on its setter, unlike the
        /// bevel properties above it.
        /// </summary>
        [System.ComponentModel.DefaultValue(0)]
        [System.ComponentModel.Browsable(true)]
        public TBorderWidth BorderWidth {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return base.BorderWidth;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                base.BorderWidth = value;
            }
        }
        /// <summary>
        /// Color has no DefaultValue attribute. stored_Color below returns the base's result and is
        /// the only Color-related member besides the property.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public TColor Color {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return base.Color;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                base.Color = value;
            }
        }
        /// <summary>
        /// Returns base.stored_Color() unchanged. Because Color carries no DefaultValue, this
        /// method is the only stored-related member exposed for it here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool stored_Color() {
            return base.stored_Color();
        }
        /// <summary>
        /// Constraints has no default. The setter passes the TSizeConstraints reference itself, so
        /// the base decides whether to keep that object or copy its values.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public TSizeConstraints Constraints {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return base.Constraints;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [param: System.Runtime.InteropServices.In]
            set {
                // The reference reaches the base unchanged, null included. This wrapper does no
                // checking.
                base.Constraints = value;
            }
        }
        /// <summary>
        /// CornerEdge has the short default 2. Reads and writes go directly to base.CornerEdge.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue((short)2)]
        public TCornerEdge CornerEdge {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return base.CornerEdge;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                base.CornerEdge = value;
            }
        }
        /// <summary>
        /// DockSite has the short (-1) default like the other bool flags. Reads and writes reach
        /// base.DockSite directly.
        /// </summary>
        [System.ComponentModel.DefaultValue((short)(-1))]
        [System.ComponentModel.Browsable(true)]
        public bool DockSite {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return base.DockSite;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                base.DockSite = value;
            }
        }
        /// <summary>
        /// DragCursor has the short default (-12). The TCursor value passes through unconverted in
        /// both directions.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue((short)(-12))]
        public TCursor DragCursor {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return base.DragCursor;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                base.DragCursor = value;
            }
        }
        /// <summary>
        /// DragKind has the short default 0. The setter forwards to base.DragKind without checking
        /// the value.
        /// </summary>
        [System.ComponentModel.DefaultValue((short)0)]
        [System.ComponentModel.Browsable(true)]
        public TDragKind DragKind {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return base.DragKind;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                base.DragKind = value;
            }
        }
        /// <summary>
        /// DragMode also has a short 0 default. DragKind and DragMode are separate base members,
        /// and setting one here does not touch the other.
        /// </summary>
        [System.ComponentModel.DefaultValue((short)0)]
        [System.ComponentModel.Browsable(true)]
        public TDragMode DragMode {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return base.DragMode;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                base.DragMode = value;
            }
        }
        /// <summary>
        /// DrawingStyle has the short default 0. Its setter's value is marked In, as on the bevel
        /// setters.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue((short)0)]
        public TBandDrawingStyle DrawingStyle {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return base.DrawingStyle;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [param: System.Runtime.InteropServices.In]
            set {
                base.DrawingStyle = value;
            }
        }
        /// <summary>
        /// Enabled has the short (-1) default and also a stored_Enabled method below. Both members
        /// go to the base.
        /// </summary>
        [System.ComponentModel.DefaultValue((short)(-1))]
        [System.ComponentModel.Browsable(true)]
        public bool Enabled {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return base.Enabled;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                base.Enabled = value;
            }
        }
        /// <summary>
        /// Returns base.stored_Enabled() unchanged. Like the other property stored_ methods, it
        /// takes no lock.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool stored_Enabled() {
            return base.stored_Enabled();
        }
        /// <summary>
        /// GradientDirection has the short default 1. The value reaches base.GradientDirection
        /// untouched.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue((short)1)]
        public TGradientDirection GradientDirection {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return base.GradientDirection;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                base.GradientDirection = value;
            }
        }
        /// <summary>
        /// GradientEndColor has no DefaultValue. It is paired with stored_GradientEndColor below,
        /// as Color is with stored_Color.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public TColor GradientEndColor {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return base.GradientEndColor;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                base.GradientEndColor = value;
            }
        }
        /// <summary>
        /// Returns base.stored_GradientEndColor() with nothing added.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool stored_GradientEndColor() {
            return base.stored_GradientEndColor();
        }
        /// <summary>
        /// Unlike GradientEndColor, this property has an int DefaultValue and no stored_ method.
        /// The attribute constant stays on the attribute; only the assigned value goes to the base.
        /// </summary>
        [System.ComponentModel.DefaultValue(-16777211)]
        [System.ComponentModel.Browsable(true)]
        public TColor GradientStartColor {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return base.GradientStartColor;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                base.GradientStartColor = value;
            }
        }
        /// <summary>
        /// ParentBackground has the short (-1) default. Reads and writes go to
        /// base.ParentBackground.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue((short)(-1))]
        public bool ParentBackground {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return base.ParentBackground;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                base.ParentBackground = value;
            }
        }
        /// <summary>
        /// ParentColor and Color both forward to the base, so any interaction between them is
        /// handled there. Setting them here in either order makes two separate base calls.
        /// </summary>
        [System.ComponentModel.DefaultValue((short)(-1))]
        [System.ComponentModel.Browsable(true)]
        public bool ParentColor {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return base.ParentColor;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                base.ParentColor = value;
            }
        }
        /// <summary>
        /// ParentCtl3D has the short (-1) default. Its accessors forward to the base with no
        /// checks.
        /// </summary>
        [System.ComponentModel.DefaultValue((short)(-1))]
        [System.ComponentModel.Browsable(true)]
        public bool ParentCtl3D {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return base.ParentCtl3D;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                base.ParentCtl3D = value;
            }
        }
        /// <summary>
        /// ParentFont has the same short (-1) default and forwarding as the other Parent flags.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue((short)(-1))]
        public bool ParentFont {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return base.ParentFont;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                base.ParentFont = value;
            }
        }
        /// <summary>
        /// ParentShowHint has the short (-1) default. Like ShowHint below, it lives only in the
        /// base.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue((short)(-1))]
        public bool ParentShowHint {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return base.ParentShowHint;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                base.ParentShowHint = value;
            }
        }
        /// <summary>
        /// Picture has no default. The setter is marked In and passes the TPicture reference to the
        /// base as is, so the base decides whether to keep or copy it.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public TPicture Picture {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return base.Picture;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [param: System.Runtime.InteropServices.In]
            set {
                base.Picture = value;
            }
        }
        /// <summary>
        /// PopupMenu has no default. A null menu passes to the base unchanged, and this wrapper
        /// neither checks nor rejects it.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public TPopupMenu PopupMenu {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return base.PopupMenu;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                base.PopupMenu = value;
            }
        }
        /// <summary>
        /// RowSize has the int default 26. The TRowSize value is forwarded with no range check
        /// here.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue(26)]
        public TRowSize RowSize {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return base.RowSize;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                base.RowSize = value;
            }
        }
        /// <summary>
        /// RowSnap has the short (-1) default. Its accessors reach base.RowSnap directly.
        /// </summary>
        [System.ComponentModel.DefaultValue((short)(-1))]
        [System.ComponentModel.Browsable(true)]
        public bool RowSnap {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return base.RowSnap;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                base.RowSnap = value;
            }
        }
        /// <summary>
        /// ShowHint has no DefaultValue but has the stored_ShowHint method below. ParentShowHint is
        /// a separate property above.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public bool ShowHint {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return base.ShowHint;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                base.ShowHint = value;
            }
        }
        /// <summary>
        /// Returns base.stored_ShowHint() unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool stored_ShowHint() {
            return base.stored_ShowHint();
        }
        /// <summary>
        /// TabOrder has the short default (-1), the same constant as the bool flags but on a
        /// TTabOrder property. The value goes to the base unchecked.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue((short)(-1))]
        public TTabOrder TabOrder {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return base.TabOrder;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                base.TabOrder = value;
            }
        }
        /// <summary>
        /// TabStop has the short default 0. Assignments reach base.TabStop directly.
        /// </summary>
        [System.ComponentModel.DefaultValue((short)0)]
        [System.ComponentModel.Browsable(true)]
        public bool TabStop {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return base.TabStop;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                base.TabStop = value;
            }
        }
        /// <summary>
        /// Visible has the short (-1) default and a stored_Visible method below. Showing and hiding
        /// happen in the base when the value is set.
        /// </summary>
        [System.ComponentModel.DefaultValue((short)(-1))]
        [System.ComponentModel.Browsable(true)]
        public bool Visible {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return base.Visible;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                base.Visible = value;
            }
        }
        /// <summary>
        /// Returns base.stored_Visible(). Like the other stored_ methods for properties, it has no
        /// Synchronized flag.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool stored_Visible() {
            return base.stored_Visible();
        }
        /// <summary>
        /// Add and remove pass the handler to base.OnAlignInsertBefore. The get_ and set_ methods
        /// below reach the base through its own get_OnAlignInsertBefore and
        /// set_OnAlignInsertBefore. The same layout repeats for every event in this class.
        /// </summary>
        public event TAlignInsertBeforeEvent OnAlignInsertBefore {
            // Synchronized makes the runtime hold this instance's monitor for the whole call, as
            // lock(this) would. Adds and removes on one control therefore never interleave with
            // each other or with the equally marked get_ and set_ methods.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                // A null handler passes to the base as is; this layer adds no check.
                base.OnAlignInsertBefore += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                // Removal is also forwarded. Whether removing a handler that was never added is
                // ignored is left to the base.
                base.OnAlignInsertBefore -= value;
            }
        }
        /// <summary>
        /// Returns the handler the base holds, read under the same instance lock as add and remove.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public TAlignInsertBeforeEvent get_OnAlignInsertBefore() {
            return base.get_OnAlignInsertBefore();
        }
        /// <summary>
        /// Passes Value to base.set_OnAlignInsertBefore under the instance lock. Unlike add, this
        /// is a single assignment call, and any handler already set is handled by the base.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnAlignInsertBefore(TAlignInsertBeforeEvent Value) {
            base.set_OnAlignInsertBefore(Value);
        }
        /// <summary>
        /// Forwards OnAlignPosition handlers to the base in the same way, with every accessor
        /// serialized on the instance lock.
        /// </summary>
        public event TAlignPositionEvent OnAlignPosition {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                // The += on base.OnAlignPosition calls the base event's add accessor.
                base.OnAlignPosition += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                base.OnAlignPosition -= value;
            }
        }
        /// <summary>
        /// Reads the base's current OnAlignPosition handler.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public TAlignPositionEvent get_OnAlignPosition() {
            return base.get_OnAlignPosition();
        }
        /// <summary>
        /// Sets the handler through the base method, not through the += path above.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnAlignPosition(TAlignPositionEvent Value) {
            base.set_OnAlignPosition(Value);
        }
        /// <summary>
        /// Band-drag handlers are forwarded to base.OnBandDrag. This class never raises the event
        /// itself.
        /// </summary>
        public event TBandDragEvent OnBandDrag {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                base.OnBandDrag += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                base.OnBandDrag -= value;
            }
        }
        /// <summary>
        /// Returns the base's OnBandDrag handler, under the instance lock.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public TBandDragEvent get_OnBandDrag() {
            return base.get_OnBandDrag();
        }
        /// <summary>
        /// Hands Value to base.set_OnBandDrag while holding the instance lock.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnBandDrag(TBandDragEvent Value) {
            base.set_OnBandDrag(Value);
        }
        /// <summary>
        /// OnBandInfo add and remove forward to the base under the instance lock.
        /// </summary>
        public event TBandInfoEvent OnBandInfo {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                base.OnBandInfo += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                base.OnBandInfo -= value;
            }
        }
        /// <summary>
        /// Reads the OnBandInfo handler from the base.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public TBandInfoEvent get_OnBandInfo() {
            return base.get_OnBandInfo();
        }
        /// <summary>
        /// Replaces the OnBandInfo handler through the base setter method.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnBandInfo(TBandInfoEvent Value) {
            base.set_OnBandInfo(Value);
        }
        /// <summary>
        /// OnBandMove is a separate event from OnBeginBandMove and OnEndBandMove below. Each has
        /// its own delegate type and base member.
        /// </summary>
        public event TBandMoveEvent OnBandMove {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                base.OnBandMove += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                base.OnBandMove -= value;
            }
        }
        /// <summary>
        /// Returns base.get_OnBandMove() under the lock.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public TBandMoveEvent get_OnBandMove() {
            return base.get_OnBandMove();
        }
        /// <summary>
        /// Passes the new OnBandMove handler to the base.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnBandMove(TBandMoveEvent Value) {
            base.set_OnBandMove(Value);
        }
        /// <summary>
        /// OnBandPaint uses its own TBandPaintEvent type, separate from the TNotifyEvent-typed
        /// OnPaint further down.
        /// </summary>
        public event TBandPaintEvent OnBandPaint {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                base.OnBandPaint += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                base.OnBandPaint -= value;
            }
        }
        /// <summary>
        /// Reads the base's OnBandPaint handler.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public TBandPaintEvent get_OnBandPaint() {
            return base.get_OnBandPaint();
        }
        /// <summary>
        /// Sets OnBandPaint through the base method.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnBandPaint(TBandPaintEvent Value) {
            base.set_OnBandPaint(Value);
        }
        /// <summary>
        /// Begin- and end-of-band-move handlers use separate delegate types, so one method cannot
        /// be attached to both unless its signature fits each.
        /// </summary>
        public event TBeginBandMoveEvent OnBeginBandMove {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                base.OnBeginBandMove += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                base.OnBeginBandMove -= value;
            }
        }
        /// <summary>
        /// Returns the base's OnBeginBandMove handler.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public TBeginBandMoveEvent get_OnBeginBandMove() {
            return base.get_OnBeginBandMove();
        }
        /// <summary>
        /// Hands the OnBeginBandMove handler to the base.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnBeginBandMove(TBeginBandMoveEvent Value) {
            base.set_OnBeginBandMove(Value);
        }
        /// <summary>
        /// OnEndBandMove is forwarded like OnBeginBandMove, with the same locking.
        /// </summary>
        public event TEndBandMoveEvent OnEndBandMove {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                base.OnEndBandMove += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                base.OnEndBandMove -= value;
            }
        }
        /// <summary>
        /// Reads base.get_OnEndBandMove() under the instance lock.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public TEndBandMoveEvent get_OnEndBandMove() {
            return base.get_OnEndBandMove();
        }
        /// <summary>
        /// Sets OnEndBandMove through the base method.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnEndBandMove(TEndBandMoveEvent Value) {
            base.set_OnEndBandMove(Value);
        }
        /// <summary>
        /// OnCanResize handlers are forwarded to the base. This class does not evaluate the resize
        /// answer itself.
        /// </summary>
        public event TCanResizeEvent OnCanResize {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                base.OnCanResize += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                base.OnCanResize -= value;
            }
        }
        /// <summary>
        /// Returns the base's OnCanResize handler.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public TCanResizeEvent get_OnCanResize() {
            return base.get_OnCanResize();
        }
        /// <summary>
        /// Sets OnCanResize through the base method.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnCanResize(TCanResizeEvent Value) {
            base.set_OnCanResize(Value);
        }
        /// <summary>
        /// OnClick uses TNotifyEvent, as do OnDblClick, OnEnter, OnExit, OnMouseEnter,
        /// OnMouseLeave, OnPaint and OnResize, so one TNotifyEvent method can be attached to any of
        /// them.
        /// </summary>
        public event TNotifyEvent OnClick {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                base.OnClick += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                base.OnClick -= value;
            }
        }
        /// <summary>
        /// Returns the base's OnClick handler under the instance lock.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnClick() {
            return base.get_OnClick();
        }
        /// <summary>
        /// Passes the new OnClick handler to the base.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnClick(TNotifyEvent Value) {
            base.set_OnClick(Value);
        }
        /// <summary>
        /// Returns base.stored_OnClick(). Unlike the stored_ methods for properties, this one is
        /// Synchronized and holds the instance lock.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public bool stored_OnClick() {
            return base.stored_OnClick();
        }
        /// <summary>
        /// OnConstrainedResize handlers are forwarded to the base unchanged.
        /// </summary>
        public event TConstrainedResizeEvent OnConstrainedResize {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                base.OnConstrainedResize += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                base.OnConstrainedResize -= value;
            }
        }
        /// <summary>
        /// Reads the OnConstrainedResize handler from the base.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public TConstrainedResizeEvent get_OnConstrainedResize() {
            return base.get_OnConstrainedResize();
        }
        /// <summary>
        /// Sets OnConstrainedResize through the base method.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnConstrainedResize(TConstrainedResizeEvent Value) {
            base.set_OnConstrainedResize(Value);
        }
        /// <summary>
        /// OnContextPopup is forwarded like the others. Showing the PopupMenu property's menu is
        /// the base's concern, not this wrapper's.
        /// </summary>
        public event TContextPopupEvent OnContextPopup {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                base.OnContextPopup += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                base.OnContextPopup -= value;
            }
        }
        /// <summary>
        /// Returns the base's OnContextPopup handler.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public TContextPopupEvent get_OnContextPopup() {
            return base.get_OnContextPopup();
        }
        /// <summary>
        /// Hands Value to base.set_OnContextPopup.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnContextPopup(TContextPopupEvent Value) {
            base.set_OnContextPopup(Value);
        }
        /// <summary>
        /// OnDockDrop handlers go to the base. The DockSite property above lives in the base as
        /// well.
        /// </summary>
        public event TDockDropEvent OnDockDrop {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                base.OnDockDrop += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                base.OnDockDrop -= value;
            }
        }
        /// <summary>
        /// Reads base.get_OnDockDrop() under the lock.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public TDockDropEvent get_OnDockDrop() {
            return base.get_OnDockDrop();
        }
        /// <summary>
        /// Sets OnDockDrop through the base method.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnDockDrop(TDockDropEvent Value) {
            base.set_OnDockDrop(Value);
        }
        /// <summary>
        /// OnDockOver is forwarded with the same lock-guarded add and remove.
        /// </summary>
        public event TDockOverEvent OnDockOver {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                base.OnDockOver += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                base.OnDockOver -= value;
            }
        }
        /// <summary>
        /// Returns the base's OnDockOver handler.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public TDockOverEvent get_OnDockOver() {
            return base.get_OnDockOver();
        }
        /// <summary>
        /// Replaces the OnDockOver handler through the base.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnDockOver(TDockOverEvent Value) {
            base.set_OnDockOver(Value);
        }
        /// <summary>
        /// OnDblClick shares TNotifyEvent with OnClick but is a separate base event, so attaching
        /// to one does not attach to the other.
        /// </summary>
        public event TNotifyEvent OnDblClick {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                base.OnDblClick += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                base.OnDblClick -= value;
            }
        }
        /// <summary>
        /// Reads the base's OnDblClick handler.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnDblClick() {
            return base.get_OnDblClick();
        }
        /// <summary>
        /// Sets OnDblClick through the base method.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnDblClick(TNotifyEvent Value) {
            base.set_OnDblClick(Value);
        }
        /// <summary>
        /// OnDragDrop handlers go to the base, like the drag settings DragKind, DragMode and
        /// DragCursor above.
        /// </summary>
        public event TDragDropEvent OnDragDrop {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                base.OnDragDrop += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                base.OnDragDrop -= value;
            }
        }
        /// <summary>
        /// Returns the base's OnDragDrop handler.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public TDragDropEvent get_OnDragDrop() {
            return base.get_OnDragDrop();
        }
        /// <summary>
        /// Sets OnDragDrop through the base method.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnDragDrop(TDragDropEvent Value) {
            base.set_OnDragDrop(Value);
        }
        /// <summary>
        /// OnDragOver is forwarded to the base under the instance lock.
        /// </summary>
        public event TDragOverEvent OnDragOver {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                base.OnDragOver += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                base.OnDragOver -= value;
            }
        }
        /// <summary>
        /// Reads base.get_OnDragOver().
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public TDragOverEvent get_OnDragOver() {
            return base.get_OnDragOver();
        }
        /// <summary>
        /// Passes the OnDragOver handler to the base.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnDragOver(TDragOverEvent Value) {
            base.set_OnDragOver(Value);
        }
        /// <summary>
        /// OnEndDock has the same TEndDragEvent type as OnEndDrag below, so one handler method fits
        /// both, though each must be attached separately.
        /// </summary>
        public event TEndDragEvent OnEndDock {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                base.OnEndDock += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                base.OnEndDock -= value;
            }
        }
        /// <summary>
        /// Returns the base's OnEndDock handler.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public TEndDragEvent get_OnEndDock() {
            return base.get_OnEndDock();
        }
        /// <summary>
        /// Sets OnEndDock through the base method.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnEndDock(TEndDragEvent Value) {
            base.set_OnEndDock(Value);
        }
        /// <summary>
        /// OnEndDrag is the TEndDragEvent counterpart of OnEndDock, forwarded to its own base
        /// event.
        /// </summary>
        public event TEndDragEvent OnEndDrag {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                base.OnEndDrag += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                base.OnEndDrag -= value;
            }
        }
        /// <summary>
        /// Reads the base's OnEndDrag handler under the lock.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public TEndDragEvent get_OnEndDrag() {
            return base.get_OnEndDrag();
        }
        /// <summary>
        /// Hands the OnEndDrag handler to the base.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnEndDrag(TEndDragEvent Value) {
            base.set_OnEndDrag(Value);
        }
        /// <summary>
        /// OnEnter, a TNotifyEvent, is forwarded to the base. Whether the bar can take focus
        /// depends on TabStop, which the base also holds.
        /// </summary>
        public event TNotifyEvent OnEnter {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                base.OnEnter += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                base.OnEnter -= value;
            }
        }
        /// <summary>
        /// Returns the base's OnEnter handler.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnEnter() {
            return base.get_OnEnter();
        }
        /// <summary>
        /// Sets OnEnter through the base method.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnEnter(TNotifyEvent Value) {
            base.set_OnEnter(Value);
        }
        /// <summary>
        /// OnExit is the TNotifyEvent paired with OnEnter and is forwarded the same way.
        /// </summary>
        public event TNotifyEvent OnExit {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                base.OnExit += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                base.OnExit -= value;
            }
        }
        /// <summary>
        /// Reads base.get_OnExit().
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnExit() {
            return base.get_OnExit();
        }
        /// <summary>
        /// Passes the OnExit handler to the base.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnExit(TNotifyEvent Value) {
            base.set_OnExit(Value);
        }
        /// <summary>
        /// OnGetSiteInfo handlers are forwarded to the base unchanged.
        /// </summary>
        public event TGetSiteInfoEvent OnGetSiteInfo {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                base.OnGetSiteInfo += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                base.OnGetSiteInfo -= value;
            }
        }
        /// <summary>
        /// Returns the base's OnGetSiteInfo handler.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public TGetSiteInfoEvent get_OnGetSiteInfo() {
            return base.get_OnGetSiteInfo();
        }
        /// <summary>
        /// Sets OnGetSiteInfo through the base method.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnGetSiteInfo(TGetSiteInfoEvent Value) {
            base.set_OnGetSiteInfo(Value);
        }
        /// <summary>
        /// OnMouseActivate uses its own TMouseActivateEvent type and is forwarded under the
        /// instance lock.
        /// </summary>
        public event TMouseActivateEvent OnMouseActivate {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                base.OnMouseActivate += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                base.OnMouseActivate -= value;
            }
        }
        /// <summary>
        /// Reads the base's OnMouseActivate handler.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public TMouseActivateEvent get_OnMouseActivate() {
            return base.get_OnMouseActivate();
        }
        /// <summary>
        /// Sets OnMouseActivate through the base method.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnMouseActivate(TMouseActivateEvent Value) {
            base.set_OnMouseActivate(Value);
        }
        /// <summary>
        /// OnMouseDown and OnMouseUp both use TMouseEvent, so one handler method fits both,
        /// attached separately.
        /// </summary>
        public event TMouseEvent OnMouseDown {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                base.OnMouseDown += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                base.OnMouseDown -= value;
            }
        }
        /// <summary>
        /// Returns the base's OnMouseDown handler.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public TMouseEvent get_OnMouseDown() {
            return base.get_OnMouseDown();
        }
        /// <summary>
        /// Passes the OnMouseDown handler to the base.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnMouseDown(TMouseEvent Value) {
            base.set_OnMouseDown(Value);
        }
        /// <summary>
        /// OnMouseEnter and OnMouseLeave are TNotifyEvent events forwarded to their own base
        /// members.
        /// </summary>
        public event TNotifyEvent OnMouseEnter {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                base.OnMouseEnter += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                base.OnMouseEnter -= value;
            }
        }
        /// <summary>
        /// Reads base.get_OnMouseEnter().
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnMouseEnter() {
            return base.get_OnMouseEnter();
        }
        /// <summary>
        /// Sets OnMouseEnter through the base method.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnMouseEnter(TNotifyEvent Value) {
            base.set_OnMouseEnter(Value);
        }
        /// <summary>
        /// OnMouseLeave is forwarded like OnMouseEnter, with the same locking.
        /// </summary>
        public event TNotifyEvent OnMouseLeave {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                base.OnMouseLeave += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                base.OnMouseLeave -= value;
            }
        }
        /// <summary>
        /// Returns the base's OnMouseLeave handler.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnMouseLeave() {
            return base.get_OnMouseLeave();
        }
        /// <summary>
        /// Sets OnMouseLeave through the base method.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnMouseLeave(TNotifyEvent Value) {
            base.set_OnMouseLeave(Value);
        }
        /// <summary>
        /// OnMouseMove uses TMouseMoveEvent, a different type from the TMouseEvent used by
        /// OnMouseDown and OnMouseUp.
        /// </summary>
        public event TMouseMoveEvent OnMouseMove {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                base.OnMouseMove += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                base.OnMouseMove -= value;
            }
        }
        /// <summary>
        /// Reads the base's OnMouseMove handler.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public TMouseMoveEvent get_OnMouseMove() {
            return base.get_OnMouseMove();
        }
        /// <summary>
        /// Passes the OnMouseMove handler to the base.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnMouseMove(TMouseMoveEvent Value) {
            base.set_OnMouseMove(Value);
        }
        /// <summary>
        /// OnMouseUp completes the TMouseEvent pair with OnMouseDown.
        /// </summary>
        public event TMouseEvent OnMouseUp {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                base.OnMouseUp += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                base.OnMouseUp -= value;
            }
        }
        /// <summary>
        /// Returns base.get_OnMouseUp() under the instance lock.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public TMouseEvent get_OnMouseUp() {
            return base.get_OnMouseUp();
        }
        /// <summary>
        /// Sets OnMouseUp through the base method.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnMouseUp(TMouseEvent Value) {
            base.set_OnMouseUp(Value);
        }
        /// <summary>
        /// OnPaint is a TNotifyEvent, unlike OnBandPaint above. The Canvas property below reads the
        /// base's canvas.
        /// </summary>
        public event TNotifyEvent OnPaint {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                base.OnPaint += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                base.OnPaint -= value;
            }
        }
        /// <summary>
        /// Reads the base's OnPaint handler.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnPaint() {
            return base.get_OnPaint();
        }
        /// <summary>
        /// Sets OnPaint through the base method.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnPaint(TNotifyEvent Value) {
            base.set_OnPaint(Value);
        }
        /// <summary>
        /// OnResize handlers are forwarded to the base, separate from OnCanResize and
        /// OnConstrainedResize.
        /// </summary>
        public event TNotifyEvent OnResize {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                base.OnResize += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                base.OnResize -= value;
            }
        }
        /// <summary>
        /// Returns the base's OnResize handler.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnResize() {
            return base.get_OnResize();
        }
        /// <summary>
        /// Passes the OnResize handler to the base.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnResize(TNotifyEvent Value) {
            base.set_OnResize(Value);
        }
        /// <summary>
        /// OnStartDock handlers go to the base under the instance lock.
        /// </summary>
        public event TStartDockEvent OnStartDock {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                base.OnStartDock += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                base.OnStartDock -= value;
            }
        }
        /// <summary>
        /// Reads base.get_OnStartDock().
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public TStartDockEvent get_OnStartDock() {
            return base.get_OnStartDock();
        }
        /// <summary>
        /// Sets OnStartDock through the base method.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnStartDock(TStartDockEvent Value) {
            base.set_OnStartDock(Value);
        }
        /// <summary>
        /// OnStartDrag uses TStartDragEvent, a different type from the TStartDockEvent of
        /// OnStartDock.
        /// </summary>
        public event TStartDragEvent OnStartDrag {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                base.OnStartDrag += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                base.OnStartDrag -= value;
            }
        }
        /// <summary>
        /// Returns the base's OnStartDrag handler.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public TStartDragEvent get_OnStartDrag() {
            return base.get_OnStartDrag();
        }
        /// <summary>
        /// Sets OnStartDrag through the base method.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnStartDrag(TStartDragEvent Value) {
            base.set_OnStartDrag(Value);
        }
        /// <summary>
        /// OnUnDock, the last forwarded event, follows the same lock-guarded add, remove, get_ and
        /// set_ layout as the others.
        /// </summary>
        public event TUnDockEvent OnUnDock {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                base.OnUnDock += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                base.OnUnDock -= value;
            }
        }
        /// <summary>
        /// Reads the base's OnUnDock handler.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public TUnDockEvent get_OnUnDock() {
            return base.get_OnUnDock();
        }
        /// <summary>
        /// Passes the OnUnDock handler to the base under the instance lock.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnUnDock(TUnDockEvent Value) {
            base.set_OnUnDock(Value);
        }
        /// <summary>
        /// Canvas is read-only and hidden from the property browser by Browsable(false). This
        /// declaration has no setter and hides the base member, so assigning Canvas through a
        /// TControlBar reference does not compile.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public TCanvas Canvas {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Returns the base canvas reference itself; no wrapper object is created.
                return base.Canvas;
            }
        }
        /// <summary>
        /// Passes AOwner to the base constructor and does nothing else, so every initial value
        /// comes from TCustomControlBar. A null owner reaches the base unchanged. The static
        /// constructor below runs before the first instance is built.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TControlBar(System.ComponentModel.Component AOwner) : base(AOwner) {
        }

        /// <summary>
        /// RunClassConstructor runs the type initializer of Borland.Vcl.Units.ExtCtrls if it has
        /// not run yet and does nothing if it has. That unit's static state is therefore set up
        /// before any TControlBar is constructed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static TControlBar() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
        }
        /// <summary>
        /// Marked not CLS-compliant and hidden from COM. It extends ControlBarClassInfo, and its
        /// CreateInstance builds TControlBar objects for a given owner.
        /// </summary>
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class ControlBarFactory : TCustomControlBar.ControlBarClassInfo {
            /// <summary>
            /// Puts TControlBar's runtime type handle in the inherited FInstanceTypeHandle and sets
            /// FClassParent to ControlBarClassInfo.Instance. Instance is read once here and not
            /// read again by this constructor.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public ControlBarFactory() {
                // typeof(TControlBar).TypeHandle only fetches the handle and does not run
                // TControlBar's class constructor. The static constructor below forces that
                // explicitly.
                FInstanceTypeHandle = typeof(TControlBar).TypeHandle;
                FClassParent = TCustomControlBar.ControlBarClassInfo.Instance;
            }
            /// <summary>
            /// Public and static, and assigned by the static constructor below. Because the class
            /// has an explicit static constructor, any outside read of Instance144 runs that
            /// constructor first and so sees the built factory. The field is not readonly.
            /// </summary>
            public static TControlBar.ControlBarFactory Instance144;

            /// <summary>
            /// Creates the shared factory first and then forces TControlBar's class constructor,
            /// which in turn initializes ExtCtrls. So the factory's instance constructor runs
            /// before this code has forced TControlBar's static initialization. TControlBar's own
            /// static constructor does not touch this class.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static ControlBarFactory() {
                // Creating the factory here runs its instance constructor, which fills
                // FInstanceTypeHandle and FClassParent.
                Instance144 = new TControlBar.ControlBarFactory();
                // RunClassConstructor does nothing if TControlBar's static constructor has already
                // run, for example because a TControlBar was created earlier.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TControlBar).TypeHandle);
            }
            /// <summary>
            /// Each call builds a new TControlBar owned by AOwner and returns it typed as object,
            /// so callers must cast it. A null owner is passed to the TControlBar constructor
            /// unchanged.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override object CreateInstance(System.ComponentModel.Component AOwner) {
                // Building the control also runs TControlBar's static constructor on first use, if
                // nothing has done so already.
                object a = new TControlBar(AOwner);
                return a;
            }
        }
    }
}
