namespace Borland.Vcl {
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Borland.Delphi;
    using Borland.Vcl;
    
    
    /// <summary>
    ///Represents the Borland.Vcl.TLabel class.
    ///</summary>
    [TUnitName("Borland.Vcl.StdCtrls")]
    public class TLabel : TCustomLabel {
        
        /// <summary>
        ///Represents the Borland.Vcl.TLabel.LabelFactory class.
        ///</summary>
        [CLSCompliant(false), ComVisible(false)]
        public class LabelFactory : TCustomLabel.ClassFactory {
            
            /// <summary>
            /// Single shared factory for TLabel. The static constructor below fills it in, so it is
            /// non-null once any static member of LabelFactory has been touched or an instance
            /// created.
            /// </summary>
            public static LabelFactory Instance178;
            
            /// <summary>
            /// NoInlining here and on every accessor in this file keeps each one as a real call, so
            /// each shows up as its own frame.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public LabelFactory() {
                // This names the same type that CreateInstance builds. Keep the two in step when
                // changing either.
                FInstanceTypeHandle = typeof(TLabel).TypeHandle;
                // Links this factory to the TCustomLabel factory, mirroring the class inheritance.
                // Reading Instance111 first runs that factory's type initializer if it has not run
                // yet, so the parent link is taken after the parent's own setup.
                FClassParent = TCustomLabel.ClassFactory.Instance111;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            static LabelFactory() {
                // Instance178 is assigned before TLabel's type initializer is forced on the next
                // line. It is therefore already non-null during that initializer and anything it
                // triggers.
                TLabel.LabelFactory.Instance178 = new TLabel.LabelFactory();
                // RunClassConstructor runs TLabel's static constructor at most once and does
                // nothing if it has already run. This brings forward the StdCtrls unit setup in
                // TLabel's static constructor to the moment the factory is first used, even before
                // any TLabel exists.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TLabel).TypeHandle);
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override object CreateInstance(System.ComponentModel.Component AOwner) {
                // Returns a new label on every call, never a cached one. AOwner goes to the TLabel
                // constructor unchecked. The return type is object, so callers cast to TLabel.
                object result = new TLabel(AOwner);
                return result;
            }
        }
        
        /// <summary>
        /// This and every property below hide the base member with new and only forward to it.
        /// Browsable(true) lists them in the property grid. Calls made through a TCustomLabel
        /// reference bypass these wrappers but reach the same base storage, so behaviour is the
        /// same either way. DefaultValue is what the designer compares against to show a value as
        /// changed and to reset it.
        /// </summary>
        [Browsable(true), DefaultValue(((short)(0)))]
        public new TAlign Align {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return base.Align;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                base.Align = value;
            }
        }
        
        [Browsable(true), DefaultValue(((short)(0)))]
        public new TAlignment Alignment {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return base.Alignment;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                base.Alignment = value;
            }
        }
        
        [Browsable(true), DefaultValue(((short)(3)))]
        public new TAnchors Anchors {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return base.Anchors;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                base.Anchors = value;
            }
        }
        
        /// <summary>
        /// Returns the base answer unchanged, as every stored_ method in this class does. Any rule
        /// about when the value counts as stored lives in the base class.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool stored_Anchors() {
            return base.stored_Anchors();
        }
        
        [Browsable(true), DefaultValue(((short)(-1)))]
        public new bool AutoSize {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return base.AutoSize;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                base.AutoSize = value;
            }
        }
        
        [Browsable(true)]
        public new TBiDiMode BiDiMode {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return base.BiDiMode;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                base.BiDiMode = value;
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool stored_BiDiMode() {
            return base.stored_BiDiMode();
        }
        
        /// <summary>
        /// TCaption is applied to the property, the getter's return value and the setter's
        /// parameter, so every route to the text carries it. The In attribute marks the setter
        /// parameter as input only.
        /// </summary>
        [Browsable(true), TCaption()]
        public new string Caption {
            [MethodImpl(MethodImplOptions.NoInlining)]
            [return: TCaption()]
            get {
                return base.Caption;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            [param: In, TCaption()]
            set {
                base.Caption = value;
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool stored_Caption() {
            return base.stored_Caption();
        }
        
        /// <summary>
        /// Unlike the enum and bool settings, this property has no DefaultValue, so the property
        /// grid has no fixed value to compare it against. The matching stored_Color below is the
        /// only per-property hook in this class. Font, ShowHint and Transparent follow the same
        /// pattern.
        /// </summary>
        [Browsable(true)]
        public new TColor Color {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return base.Color;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                base.Color = value;
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool stored_Color() {
            return base.stored_Color();
        }
        
        /// <summary>
        /// The setter hands the given object straight to the base, and whether the base copies it
        /// or keeps the reference is decided there. The same holds for Font, FocusControl and
        /// PopupMenu.
        /// </summary>
        [Browsable(true)]
        public new TSizeConstraints Constraints {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return base.Constraints;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            [param: In]
            set {
                base.Constraints = value;
            }
        }
        
        [Browsable(true), DefaultValue(((short)(-12)))]
        public new TCursor DragCursor {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return base.DragCursor;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                base.DragCursor = value;
            }
        }
        
        [Browsable(true), DefaultValue(((short)(0)))]
        public new TDragKind DragKind {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return base.DragKind;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                base.DragKind = value;
            }
        }
        
        [Browsable(true), DefaultValue(((short)(0)))]
        public new TDragMode DragMode {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return base.DragMode;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                base.DragMode = value;
            }
        }
        
        [Browsable(true), DefaultValue(((short)(0)))]
        public new TEllipsisPosition EllipsisPosition {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return base.EllipsisPosition;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                base.EllipsisPosition = value;
            }
        }
        
        [Browsable(true), DefaultValue(((short)(-1)))]
        public new bool Enabled {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return base.Enabled;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                base.Enabled = value;
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool stored_Enabled() {
            return base.stored_Enabled();
        }
        
        [Browsable(true)]
        public new TWinControl FocusControl {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return base.FocusControl;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                base.FocusControl = value;
            }
        }
        
        [Browsable(true)]
        public new TFont Font {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return base.Font;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                base.Font = value;
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool stored_Font() {
            return base.stored_Font();
        }
        
        [Browsable(true), DefaultValue(((short)(-1)))]
        public new bool ParentBiDiMode {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return base.ParentBiDiMode;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                base.ParentBiDiMode = value;
            }
        }
        
        [Browsable(true), DefaultValue(((short)(-1)))]
        public new bool ParentColor {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return base.ParentColor;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                base.ParentColor = value;
            }
        }
        
        [Browsable(true), DefaultValue(((short)(-1)))]
        public new bool ParentFont {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return base.ParentFont;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                base.ParentFont = value;
            }
        }
        
        [Browsable(true), DefaultValue(((short)(-1)))]
        public new bool ParentShowHint {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return base.ParentShowHint;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                base.ParentShowHint = value;
            }
        }
        
        [Browsable(true)]
        public new TPopupMenu PopupMenu {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return base.PopupMenu;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                base.PopupMenu = value;
            }
        }
        
        [Browsable(true), DefaultValue(((short)(-1)))]
        public new bool ShowAccelChar {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return base.ShowAccelChar;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                base.ShowAccelChar = value;
            }
        }
        
        [Browsable(true)]
        public new bool ShowHint {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return base.ShowHint;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                base.ShowHint = value;
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool stored_ShowHint() {
            return base.stored_ShowHint();
        }
        
        [Browsable(true)]
        public new bool Transparent {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return base.Transparent;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                base.Transparent = value;
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool stored_Transparent() {
            return base.stored_Transparent();
        }
        
        [Browsable(true), DefaultValue(((short)(0)))]
        public new TTextLayout Layout {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return base.Layout;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                base.Layout = value;
            }
        }
        
        [Browsable(true), DefaultValue(((short)(-1)))]
        public new bool Visible {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return base.Visible;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                base.Visible = value;
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool stored_Visible() {
            return base.stored_Visible();
        }
        
        [Browsable(true), DefaultValue(((short)(0)))]
        public new bool WordWrap {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return base.WordWrap;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                base.WordWrap = value;
            }
        }
        
        /// <summary>
        /// Synchronized on an instance method locks this label object for the whole call, and every
        /// event accessor below does the same. Handler reads, writes, adds and removes on one label
        /// are therefore serialized. Any other code that locks the label object waits on the same
        /// lock. Property accessors take no lock.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public new TNotifyEvent get_OnClick() {
            return base.get_OnClick();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public new void set_OnClick(TNotifyEvent Value) {
            base.set_OnClick(Value);
        }
        
        /// <summary>
        /// Unlike the property stored_ methods, this one takes the same lock as the OnClick
        /// accessors.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public new bool stored_OnClick() {
            return base.stored_OnClick();
        }
        
        /// <summary>
        /// Each event offers two routes, the get_/set_ pair above and this add/remove pair, and
        /// both forward to the base. How a handler set through set_OnClick relates to one added
        /// with += is decided in the base.
        /// </summary>
        public new event TNotifyEvent OnClick {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add {
                base.OnClick += value;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove {
                base.OnClick -= value;
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public new TContextPopupEvent get_OnContextPopup() {
            return base.get_OnContextPopup();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public new void set_OnContextPopup(TContextPopupEvent Value) {
            base.set_OnContextPopup(Value);
        }
        
        public new event TContextPopupEvent OnContextPopup {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add {
                base.OnContextPopup += value;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove {
                base.OnContextPopup -= value;
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public new TNotifyEvent get_OnDblClick() {
            return base.get_OnDblClick();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public new void set_OnDblClick(TNotifyEvent Value) {
            base.set_OnDblClick(Value);
        }
        
        public new event TNotifyEvent OnDblClick {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add {
                base.OnDblClick += value;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove {
                base.OnDblClick -= value;
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public new TDragDropEvent get_OnDragDrop() {
            return base.get_OnDragDrop();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public new void set_OnDragDrop(TDragDropEvent Value) {
            base.set_OnDragDrop(Value);
        }
        
        public new event TDragDropEvent OnDragDrop {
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
        public new TDragOverEvent get_OnDragOver() {
            return base.get_OnDragOver();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public new void set_OnDragOver(TDragOverEvent Value) {
            base.set_OnDragOver(Value);
        }
        
        public new event TDragOverEvent OnDragOver {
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
        /// OnEndDock uses TEndDragEvent, the same handler type as OnEndDrag, so one method can
        /// serve both events.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public new TEndDragEvent get_OnEndDock() {
            return base.get_OnEndDock();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public new void set_OnEndDock(TEndDragEvent Value) {
            base.set_OnEndDock(Value);
        }
        
        public new event TEndDragEvent OnEndDock {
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
        public new TEndDragEvent get_OnEndDrag() {
            return base.get_OnEndDrag();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public new void set_OnEndDrag(TEndDragEvent Value) {
            base.set_OnEndDrag(Value);
        }
        
        public new event TEndDragEvent OnEndDrag {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add {
                base.OnEndDrag += value;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove {
                base.OnEndDrag -= value;
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public new TMouseActivateEvent get_OnMouseActivate() {
            return base.get_OnMouseActivate();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public new void set_OnMouseActivate(TMouseActivateEvent Value) {
            base.set_OnMouseActivate(Value);
        }
        
        public new event TMouseActivateEvent OnMouseActivate {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add {
                base.OnMouseActivate += value;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove {
                base.OnMouseActivate -= value;
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public new TMouseEvent get_OnMouseDown() {
            return base.get_OnMouseDown();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public new void set_OnMouseDown(TMouseEvent Value) {
            base.set_OnMouseDown(Value);
        }
        
        public new event TMouseEvent OnMouseDown {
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
        public new TMouseMoveEvent get_OnMouseMove() {
            return base.get_OnMouseMove();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public new void set_OnMouseMove(TMouseMoveEvent Value) {
            base.set_OnMouseMove(Value);
        }
        
        public new event TMouseMoveEvent OnMouseMove {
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
        public new TMouseEvent get_OnMouseUp() {
            return base.get_OnMouseUp();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public new void set_OnMouseUp(TMouseEvent Value) {
            base.set_OnMouseUp(Value);
        }
        
        public new event TMouseEvent OnMouseUp {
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
        /// OnMouseEnter and OnMouseLeave use plain TNotifyEvent, the same type as OnClick and
        /// OnDblClick, so one handler can be shared across them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public new TNotifyEvent get_OnMouseEnter() {
            return base.get_OnMouseEnter();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public new void set_OnMouseEnter(TNotifyEvent Value) {
            base.set_OnMouseEnter(Value);
        }
        
        public new event TNotifyEvent OnMouseEnter {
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
        public new TNotifyEvent get_OnMouseLeave() {
            return base.get_OnMouseLeave();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public new void set_OnMouseLeave(TNotifyEvent Value) {
            base.set_OnMouseLeave(Value);
        }
        
        public new event TNotifyEvent OnMouseLeave {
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
        public new TStartDockEvent get_OnStartDock() {
            return base.get_OnStartDock();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public new void set_OnStartDock(TStartDockEvent Value) {
            base.set_OnStartDock(Value);
        }
        
        public new event TStartDockEvent OnStartDock {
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
        public new TStartDragEvent get_OnStartDrag() {
            return base.get_OnStartDrag();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public new void set_OnStartDrag(TStartDragEvent Value) {
            base.set_OnStartDrag(Value);
        }
        
        public new event TStartDragEvent OnStartDrag {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add {
                base.OnStartDrag += value;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove {
                base.OnStartDrag -= value;
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        static TLabel() {
            // Forces the StdCtrls unit class's static constructor before any TLabel member is used
            // or any instance is built, so unit-level setup always comes before the first label.
            // Like the call in the factory, it runs that constructor at most once.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
        }
        
        /// <summary>
        /// Adds nothing beyond the base constructor. A label built by LabelFactory.CreateInstance
        /// is therefore the same as one built here directly with the same owner.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TLabel(System.ComponentModel.Component AOwner) : 
                base(AOwner) {
        }
    }
}
