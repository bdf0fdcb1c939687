using Borland.Vcl;
using Microsoft.Win32;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Drawing.Text;
using System.Runtime.CompilerServices;
using System.Web;
using System.Windows.Forms;
namespace Borland.Vcl {
    /// <summary>
    /// Typed view of a message whose WParam holds WasActive as a boolean and whose LParam holds
    /// Pause. Reads and writes go straight to those fields, with no copy kept in this object.
    /// </summary>
    [Borland.Delphi.TUnitName("Borland.Vcl.Forms")]
    public class TCMHintShowPause : TCMObjectMsg {
        [System.ComponentModel.Browsable(false)]
        public Borland.Delphi.LongBool WasActive {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return GetWParamBool();
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [param: System.Runtime.InteropServices.In]
            set {
                SetWParamBool(value);
            }
        }
        /// <summary>
        /// Pause travels in LParam as a pointer-sized value and is passed through unchanged in both
        /// directions.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [THandle]
        public System.IntPtr Pause {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [return: THandle]
            get {
                System.IntPtr result = GetLParam();
                return result;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [param: System.Runtime.InteropServices.In]
            [param: THandle]
            set {
                SetLParam(value);
            }
        }
        /// <summary>
        /// Forces the static constructor of the Forms unit type to run before this class is first
        /// used. This ensures that unit's setup has happened before any instance exists.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static TCMHintShowPause() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TCMHintShowPause() {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TCMHintShowPause(TMessage Message) : base(Message) {
        }
        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public class HintShowPauseFactory : TCMObjectMsg.ObjectMsgFactory {
            public static TCMHintShowPause.HintShowPauseFactory Instance124;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public HintShowPauseFactory() {
                FInstanceTypeHandle = typeof(TCMHintShowPause).TypeHandle;
                FClassParent = TCMObjectMsg.ObjectMsgFactory.Instance;
            }
            /// <summary>
            /// The shared Instance124 is built first, then the message class's static constructor
            /// is forced. That in turn triggers the Forms unit's setup.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static HintShowPauseFactory() {
                Instance124 = new TCMHintShowPause.HintShowPauseFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TCMHintShowPause).TypeHandle);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public virtual object CreateInstance() {
                object result = new TCMHintShowPause();
                return result;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public virtual object CreateInstance(TMessage Message) {
                object result = new TCMHintShowPause(Message);
                return result;
            }
        }
    }
    public class UniqueTypeMarker : Borland.Delphi.TUniqueTypeModifier {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public UniqueTypeMarker() {
        }
    }
    /// <summary>
    /// Message that carries a windowed control. It adds typed access to the object slot inherited
    /// from TCMControlMsg.
    /// </summary>
    [Borland.Delphi.TUnitName("Borland.Vcl.Controls")]
    public class TCMWinControlMsg : TCMControlMsg {
        /// <summary>
        /// Using as means the result is null when the stored object is missing or is not a
        /// TWinControl, instead of throwing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal TWinControl GetControl() {
            return this.GetLObject() as TWinControl;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal void SetControl([System.Runtime.InteropServices.In] TWinControl Value) {
            SetLObject(Value);
        }
        [System.ComponentModel.Browsable(false)]
        public TWinControl Control {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return this.GetControl();
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [param: System.Runtime.InteropServices.In]
            set {
                this.SetControl(value);
            }
        }
        /// <summary>
        /// Forces the Controls unit's static constructor to run first. TControlAction and
        /// TCustomTransparentControl repeat the same step.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static TCMWinControlMsg() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TCMWinControlMsg() {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TCMWinControlMsg(TMessage Message) : base(Message) {
        }
        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public class WinControlMsgFactory : TCMControlMsg.ControlMessageTypeInfo {
            public static TCMWinControlMsg.WinControlMsgFactory Instance126;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public WinControlMsgFactory() {
                FInstanceTypeHandle = typeof(TCMWinControlMsg).TypeHandle;
                FClassParent = TCMControlMsg.ControlMessageTypeInfo.SharedInstance;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static WinControlMsgFactory() {
                Instance126 = new TCMWinControlMsg.WinControlMsgFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TCMWinControlMsg).TypeHandle);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public virtual object CreateInstance() {
                object result = new TCMWinControlMsg();
                return result;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public virtual object CreateInstance(TMessage Message) {
                object result = new TCMWinControlMsg(Message);
                return result;
            }
        }
    }
    /// <summary>
    /// Republishes the inherited action properties and events as browsable so they appear at design
    /// time. Every member only forwards to the base class and adds no logic or storage of its own.
    /// </summary>
    [Borland.Delphi.TUnitName("Borland.Vcl.Controls")]
    public class TControlAction : TCustomControlAction {
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue((short)0)]
        public bool AutoCheck {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return base.AutoCheck;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                base.AutoCheck = value;
            }
        }
        [System.ComponentModel.Browsable(true)]
        public string Caption {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return base.Caption;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [param: System.Runtime.InteropServices.In]
            set {
                base.Caption = value;
            }
        }
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue((short)0)]
        public bool Checked {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return base.Checked;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                base.Checked = value;
            }
        }
        [System.ComponentModel.Browsable(true)]
        public TPopupMenu DropdownMenu {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return base.DropdownMenu;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                base.DropdownMenu = value;
            }
        }
        [System.ComponentModel.DefaultValue((short)-1)]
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
        [System.ComponentModel.DefaultValue((short)0)]
        [System.ComponentModel.Browsable(true)]
        public bool EnableDropdown {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return base.EnableDropdown;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                base.EnableDropdown = value;
            }
        }
        [System.ComponentModel.DefaultValue(0)]
        [System.ComponentModel.Browsable(true)]
        public int GroupIndex {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return base.GroupIndex;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [param: System.Runtime.InteropServices.In]
            set {
                base.GroupIndex = value;
            }
        }
        [System.ComponentModel.DefaultValue(0)]
        [System.ComponentModel.Browsable(true)]
        public THelpContext HelpContext {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return base.HelpContext;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                base.HelpContext = value;
            }
        }
        [System.ComponentModel.Browsable(true)]
        public string HelpKeyword {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return base.HelpKeyword;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [param: System.Runtime.InteropServices.In]
            set {
                base.HelpKeyword = value;
            }
        }
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue((short)0)]
        public THelpType HelpType {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return base.HelpType;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                base.HelpType = value;
            }
        }
        [System.ComponentModel.Browsable(true)]
        public string Hint {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return base.Hint;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [param: System.Runtime.InteropServices.In]
            set {
                base.Hint = value;
            }
        }
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue(-1)]
        [TImageIndex]
        public int ImageIndex {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [return: TImageIndex]
            get {
                return base.ImageIndex;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [param: TImageIndex]
            set {
                base.ImageIndex = value;
            }
        }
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
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue((short)0)]
        public TShortCut ShortCut {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return base.ShortCut;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                base.ShortCut = value;
            }
        }
        [System.ComponentModel.Browsable(true)]
        public TShortCutList SecondaryShortCuts {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return base.SecondaryShortCuts;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [param: System.Runtime.InteropServices.In]
            set {
                base.SecondaryShortCuts = value;
            }
        }
        /// <summary>
        /// Returns the base class's answer to whether SecondaryShortCuts is stored, unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool stored_SecondaryShortCuts() {
            return base.stored_SecondaryShortCuts();
        }
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue((short)-1)]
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
        /// Synchronized makes these accessors lock on the action instance. As a result, getting,
        /// setting, adding and removing handlers for OnExecute, OnHint and OnUpdate are serialized
        /// per action.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnExecute() {
            return base.get_OnExecute();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnExecute(TNotifyEvent Value) {
            base.set_OnExecute(Value);
        }
        /// <summary>
        /// The event wrappers forward to the base event, so a handler added here is the same one
        /// the base class raises.
        /// </summary>
        public event TNotifyEvent OnExecute {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                base.OnExecute += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                base.OnExecute -= value;
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public THintEvent get_OnHint() {
            return base.get_OnHint();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnHint(THintEvent Value) {
            base.set_OnHint(Value);
        }
        public event THintEvent OnHint {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                base.OnHint += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                base.OnHint -= value;
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnUpdate() {
            return base.get_OnUpdate();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnUpdate(TNotifyEvent Value) {
            base.set_OnUpdate(Value);
        }
        public event TNotifyEvent OnUpdate {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                base.OnUpdate += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                base.OnUpdate -= value;
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static TControlAction() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TControlAction(System.ComponentModel.Component AOwner) : base(AOwner) {
        }
        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public class ControlActionFactory : TCustomControlAction.ControlActionClass {
            public static TControlAction.ControlActionFactory Instance143;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public ControlActionFactory() {
                FInstanceTypeHandle = typeof(TControlAction).TypeHandle;
                FClassParent = TCustomControlAction.ControlActionClass.Instance;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static ControlActionFactory() {
                Instance143 = new TControlAction.ControlActionFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TControlAction).TypeHandle);
            }
            /// <summary>
            /// Builds a TControlAction owned by AOwner. The owner is passed straight to the base
            /// constructor.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override object Create(System.ComponentModel.Component AOwner) {
                object result = new TControlAction(AOwner);
                return result;
            }
        }
    }
    [Borland.Delphi.TUnitName("Borland.Vcl.Controls")]
    public class TCustomTransparentControl : TCustomControl {
        /// <summary>
        /// Starts false, so a new control lets mouse hits through until InterceptMouse is set.
        /// </summary>
        internal bool interceptMouseEnabled;
        /// <summary>
        /// Hit test handler for this control. While InterceptMouse is false the result is set to
        /// -1, which lets mouse hits through to what lies beneath. While it is true the inherited
        /// hit test decides, so the control receives the mouse.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Borland.Delphi.MessageMethod(132)]
        public virtual void WMNCHitTest(ref TWMPosition Message) {
            if (!(this.interceptMouseEnabled)) {
                Message.Result = (System.IntPtr) (-1);
            }
            else {
                base.WMNCHitTest(ref Message);
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override void CreateParams(ref TCreateParams Params) {
            base.CreateParams(ref Params);
            Params.ExStyle = Params.ExStyle | 32u;
        }
        /// <summary>
        /// Walks the parent's list from the last index down to 0. Entries are skipped until this
        /// control is found, and every entry after it (those with a lower index) is adjusted. With
        /// four children and this control at index 2, indices 3 and 2 are passed over and 1 and 0
        /// are redrawn. If this control is not in the parent's list, nothing is adjusted, but the
        /// parent is still invalidated.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal void InvalidateControlsUnderneath() {
            int I;
            TControl TempControl;
            bool Started = false;
            // Without a window handle nothing is invalidated, neither the siblings beneath nor the
            // parent.
            if (HandleAllocated()) {
                I = Parent.ControlCount - 1;
                if (I >= 0)
                    do {
                        TempControl = Parent.get_Controls(I);
                        if (Started) {
                            AdjustControlsUnderneath(TempControl);
                        }
                        else if (TempControl == this) {
                            Started = true;
                        }
                        --I;
                    }
                    while (!(I == -1));
                // A null rectangle covers the parent's whole client area, and the nonzero erase
                // flag has its background erased before the repaint. This refreshes what shows
                // through this control as well as the siblings already handled.
                Interop.NativeMethods.InvalidateRect(Parent.Handle, System.IntPtr.Zero, (Borland.Delphi.LongBool)(-1));
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TCustomTransparentControl(System.ComponentModel.Component AOwner) : base(AOwner) {
            this.ControlStyle &= ~TControlStyle.csOpaque;
            this.Brush.Style = TBrushStyle.bsClear;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void Invalidate() {
            this.InvalidateControlsUnderneath();
            base.Invalidate();
        }
        /// <summary>
        /// Not shown at design time. It only switches the hit-test behaviour above and does not by
        /// itself trigger a repaint.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public bool InterceptMouse {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return this.interceptMouseEnabled;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.interceptMouseEnabled = value;
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static TCustomTransparentControl() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
        }
        /// <summary>
        /// Marks a control beneath the transparent one for repainting, and for containers every
        /// descendant as well. Windowed controls go through their handle, other controls through
        /// their own Invalidate.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void AdjustControlsUnderneath(TControl AControl) {
            if (AControl is TWinControl) {
                int I;
                int FStop;
                TControl TempControl;
                if ((AControl as TWinControl).HandleAllocated()) {
                    TWinControl WinControl = AControl as TWinControl;
                    // The control is first redrawn with the given flags, then its whole client
                    // area is invalidated with erasing. Both steps need an allocated handle, so
                    // they are skipped when there is none.
                    Interop.NativeMethods.RedrawWindow(WinControl.Handle, System.IntPtr.Zero, System.IntPtr.Zero, 1025u);
                    Interop.NativeMethods.InvalidateRect(WinControl.Handle, System.IntPtr.Zero, (Borland.Delphi.LongBool)(-1));
                }
                // Only windowed controls that accept child controls are walked. The recursion
                // reaches every nested level, and children are visited even when the container
                // itself has no handle yet.
                if ((AControl.ControlStyle & TControlStyle.csAcceptsControls) != 0) {
                    I = 0;
                    FStop = (AControl as TWinControl).ControlCount - 1;
                    if (I <= FStop) {
                        // FStop is raised from the last index to one past it, so the loop stops at
                        // ControlCount. With 3 children it visits 0, 1 and 2. With none, FStop
                        // starts at -1 and the loop is skipped.
                        FStop++;
                        do {
                            TempControl = (AControl as TWinControl).get_Controls(I);
                            AdjustControlsUnderneath(TempControl);
                            I++;
                        }
                        while (FStop != I);
                    }
                }
            }
            else {
                // Controls that are not windowed are invalidated through their own method, since
                // no handle is used for them here.
                AControl.Invalidate();
            }
        }
        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public class TransparentControlFactory : TCustomControl.ControlClassInfo {
            public static TCustomTransparentControl.TransparentControlFactory Instance;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public TransparentControlFactory() {
                FInstanceTypeHandle = typeof(TCustomTransparentControl).TypeHandle;
                FClassParent = TCustomControl.ControlClassInfo.Instance;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static TransparentControlFactory() {
                Instance = new TCustomTransparentControl.TransparentControlFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TCustomTransparentControl).TypeHandle);
            }
            /// <summary>
            /// Builds a TCustomTransparentControl owned by AOwner. It starts with mouse
            /// interception off.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override object CreateInstance(System.ComponentModel.Component AOwner) {
                object result = new TCustomTransparentControl(AOwner);
                return result;
            }
        }
    }
}
