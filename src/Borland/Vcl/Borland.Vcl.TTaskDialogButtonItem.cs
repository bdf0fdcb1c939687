namespace Borland.Vcl {
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security;
    using System.Windows.Forms;
    
    
    /// <summary>
    /// Button item that adds a command-link hint and an elevation-required state to the caption,
    /// enabled and result handling of the base item.
    /// </summary>
    [TUnitName("Borland.Vcl.Dialogs")]
    public class TTaskDialogButtonItem : TTaskDialogBaseButtonItem {
        
        internal string CommandLinkHintText;
        
        internal bool ElevationRequiredValue;

        /// <summary>
        /// Sends this button's elevation state to the live dialog, addressed by ModalResult, which
        /// must equal the nButtonID put in the native button array. Before the dialog has a window
        /// handle this does nothing.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal void IsDefaultButton() {
            if ((Client.Handle != System.IntPtr.Zero)) {
                // The lParam is 0 for false and -1 for true; the message reads any nonzero value
                // as true.
                Interop.NativeMethods.SendMessage(Client.Handle, TD_SET_BUTTON_ELEVATION_REQUIRED_STATE, ((System.IntPtr)(((int)(ModalResult)))), ((System.IntPtr)(-((this.ElevationRequiredValue == false) 
                                ? 0 : 1))));
            }
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal void SetElevationRequired([In] bool value) {
            // An unchanged value returns early, so no message is sent.
            if ((value != this.ElevationRequiredValue)) {
                this.ElevationRequiredValue = value;
                IsDefaultButton();
            }
        }

        /// <summary>
        /// The hint is appended only when it is non-empty and one of the two command-link flags is
        /// set. With neither flag, a stored hint is never shown.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        protected override string GetButtonText() {
            string text;
            if ((Borland.Delphi.Units.System.CompareStrings(this.CommandLinkHintText, "") != 0)) {
                if (((Client.Flags & TTaskDialogFlags.tfUseCommandLinks) 
                            != 0)) {
                    // A resource string is placed between the caption and the hint.
                    text = (Caption + (Strings.ResourceStrings.ResolveString(629682) + this.CommandLinkHintText));
                    return text;
                }
                if (((Client.Flags & TTaskDialogFlags.tfUseCommandLinksNoIcon) 
                            != 0)) {
                    text = (Caption + (Strings.ResourceStrings.ResolveString(629682) + this.CommandLinkHintText));
                    return text;
                }
            }
            text = base.GetButtonText();
            return text;
        }

        /// <summary>
        /// The default caption is built from a format resource with ID + 1, so the item with ID 0
        /// gets 1 and the item with ID 4 gets 5.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public TTaskDialogButtonItem(TCollection Collection) : 
                base(Collection) {
            System.Type constsType = typeof(Borland.Vcl.Units.Consts);
            string format = Borland.Delphi.Units.System.LoadResStringForType(constsType, 
                    Strings.ResourceStrings.ResolveString(629688));
            object[] args = new object[1];
            args[0] = (((this.ID + 1)));
            this.Caption = SysUtils.Format(format, args);
            this.ElevationRequiredValue = false;
        }
        
        /// <summary>
        /// The base call covers Enabled. Elevation is sent only when true, because the dialog's
        /// buttons start without it.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override void SetInitialState() {
            base.SetInitialState();
            if ((this.ElevationRequiredValue == true)) {
                IsDefaultButton();
            }
        }

        [Browsable(true)]
        public string CommandLinkHint {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get {
                string Result;
                string hint = this.CommandLinkHintText;
                Result = hint;
                return Result;
            }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            set {
                this.CommandLinkHintText = value;
            }
        }

        [DefaultValue(((short)(0)))]
        [Browsable(true)]
        public bool ElevationRequired {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get {
                bool Result;
                bool required = this.ElevationRequiredValue;
                Result = required;
                return Result;
            }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            [param: In()]
            set {
                SetElevationRequired(value);
            }
        }

        /// <summary>
        /// Makes the base ModalResult browsable. Reads and writes go straight to the base storage.
        /// </summary>
        [Browsable(true)]
        public TModalResult ModalResult {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get {
                TModalResult Result;
                TModalResult modalResult = base.ModalResult;
                Result = modalResult;
                return Result;
            }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            set {
                base.ModalResult = value;
            }
        }

        /// <summary>
        /// Runs the Dialogs unit's class constructor before this type is first used.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        static TTaskDialogButtonItem() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
        }
        
        /// <summary>
        /// Class-reference factory for this item type. FClassParent points at the base item's
        /// factory, so the factory chain follows the item inheritance.
        /// </summary>
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class ButtonItemClass : Borland.Vcl.TTaskDialogBaseButtonItem.BaseButtonItemClass {
            
            public static Borland.Vcl.TTaskDialogButtonItem.ButtonItemClass Instance209;

            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            public ButtonItemClass() {
                this.FInstanceTypeHandle = typeof(TTaskDialogButtonItem).TypeHandle;
                this.FClassParent = Borland.Vcl.TTaskDialogBaseButtonItem.BaseButtonItemClass.Instance208;
            }
            
            /// <summary>
            /// Creates the shared Instance209 once, then runs the item type's static constructor.
            /// </summary>
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            static ButtonItemClass() {
                Borland.Vcl.TTaskDialogButtonItem.ButtonItemClass.Instance209 = new Borland.Vcl.TTaskDialogButtonItem.ButtonItemClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TTaskDialogButtonItem).TypeHandle);
            }

            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            public override object CreateInstance(TCollection Collection) {
                object Result;
                object item = new TTaskDialogButtonItem(Collection);
                Result = item;
                return Result;
            }
        }
    }
}
