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
    /// Base task-dialog button: caption, enabled state, result ID, and an unmanaged copy of the
    /// text for the native dialog.
    /// </summary>
    [TUnitName("Borland.Vcl.Dialogs")]
    public class TTaskDialogBaseButtonItem : TCollectionItem {
        
        /// <summary>
        /// Message IDs sent to the dialog window. wParam always carries the button's ModalResult as
        /// its ID.
        /// </summary>
        internal const uint TD_CLICK_BUTTON = 1126;
        
        internal const uint TD_ENABLE_BUTTON = 1135;
        
        internal const uint TD_SET_BUTTON_ELEVATION_REQUIRED_STATE = 1139;
        
        internal string CaptionValue;
        
        internal TCustomTaskDialog OwnerDialog;
        
        internal bool EnabledFlag;
        
        internal TModalResult ModalResultValue;
        
        internal System.IntPtr TextBufferPointer;

        /// <summary>
        /// Requires the owning collection to be a TTaskDialogButtons; with any other collection the
        /// cast yields null and the lookup throws.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal bool IsDefaultButton() {
            bool Result;
            bool isDefault;
            TTaskDialogButtons buttons = (this.Collection as TTaskDialogButtons);
            isDefault = System.Object.Equals(buttons.DefaultButton, this);
            Result = isDefault;
            return Result;
        }

        /// <summary>
        /// Each call frees the previous buffer before allocating a new one. A pointer handed out
        /// earlier is invalid after the next call or after Dispose.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal System.IntPtr BuildTextWStr() {
            System.IntPtr Result;
            string text = GetButtonText();
            if ((this.TextBufferPointer != ((System.IntPtr)(0)))) {
                System.IntPtr buffer = this.TextBufferPointer;
                // The buffer from AllocUnicodeString is released with FreeCoTaskMem, so the two
                // must stay matched.
                Marshal.FreeCoTaskMem(buffer);
            }
            this.TextBufferPointer = Borland.Vcl.Units.Dialogs.AllocUnicodeString(text);
            Result = this.TextBufferPointer;
            return Result;
        }

        /// <summary>
        /// An empty caption is rejected only when it differs from the current value. Because the
        /// caption starts empty, assigning an empty string to a fresh item does not throw.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal void SetCaptionText([In()] string value) {
            if ((Borland.Delphi.Units.System.CompareStrings(value, this.CaptionValue) != 0)) {
                if ((Borland.Delphi.Units.System.CompareStrings(value, "") == 0)) {
                    System.Type exceptionType = typeof(System.Exception);
                    System.Type constsType = typeof(Borland.Vcl.Units.Consts);
                    throw ExceptionHelper.CreateRes(Borland.Delphi.Units.System.GetClassInfo(exceptionType.TypeHandle), Borland.Delphi.Units.System.LoadResStringForType(constsType, 
                                    Strings.ResourceStrings.ResolveString(629772)));
                }
                this.CaptionValue = value;
            }
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal void SetDefault([In()] bool value) {
            if ((value != false)) {
                TTaskDialogButtons buttons = (this.Collection as TTaskDialogButtons);
                buttons.DefaultButton = this;
            }
            else {
                TTaskDialogButtons buttons_1 = (this.Collection as TTaskDialogButtons);
                buttons_1.DefaultButton = null;
            }
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal void SetEnabledState([In()] bool value) {
            if ((value != this.EnabledFlag)) {
                this.EnabledFlag = value;
                DoSetEnabled();
            }
        }

        /// <summary>
        /// Presses the button in the live dialog by its result ID. Before the dialog has a window
        /// handle this does nothing.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        protected virtual void DoButtonClick() {
            if ((this.OwnerDialog.Handle != System.IntPtr.Zero)) {
                Interop.NativeMethods.SendMessage(this.OwnerDialog.Handle, TD_CLICK_BUTTON, ((System.IntPtr)(((int)(this.ModalResultValue)))), ((System.IntPtr)(0)));
            }
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        protected virtual void DoSetEnabled() {
            // The lParam is 0 to disable and -1 to enable; any nonzero value enables.
            if ((this.OwnerDialog.Handle != System.IntPtr.Zero)) {
                Interop.NativeMethods.SendMessage(this.OwnerDialog.Handle, TD_ENABLE_BUTTON, ((System.IntPtr)(((int)(this.ModalResultValue)))), 
                    ((System.IntPtr)(-((this.EnabledFlag == false) 
                                ? 0 : 1))));
            }
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        protected virtual string GetButtonText() {
            string Result;
            string text = this.CaptionValue;
            Result = text;
            return Result;
        }

        protected TCustomTaskDialog Client {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get {
                TCustomTaskDialog Result;
                TCustomTaskDialog dialog = this.OwnerDialog;
                Result = dialog;
                return Result;
            }
        }

        /// <summary>
        /// When the caption is empty, the base display name is used.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        protected internal override string GetDisplayName() {
            string Result;
            string name = this.CaptionValue;
            if ((Borland.Delphi.Units.System.CompareStrings(name, "") == 0)) {
                name = base.GetDisplayName();
            }
            Result = name;
            return Result;
        }

        /// <summary>
        /// OwnerDialog is null when the collection's owner is not a TCustomTaskDialog, and Click
        /// and Enabled then fail on it.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public TTaskDialogBaseButtonItem(TCollection Collection) : 
                base(Collection) {
            this.CaptionValue = "";
            this.OwnerDialog = (Collection.Owner() as TCustomTaskDialog);
            this.EnabledFlag = true;
            // The default result is ID + 100. For example, the item with ID 2 starts with result
            // 102.
            this.ModalResultValue = ((TModalResult)(((this.ID + 100))));
            this.TextBufferPointer = ((System.IntPtr)(0));
        }
        
        /// <summary>
        /// The Disposed_ guard makes repeated calls no-ops, so the text buffer is freed only once.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override void Dispose() {
            if ((this.Disposed_ == false)) {
                if ((this.TextBufferPointer != ((System.IntPtr)(0)))) {
                    System.IntPtr buffer = this.TextBufferPointer;
                    Marshal.FreeCoTaskMem(buffer);
                }
                base.Dispose();
                this.Disposed_ = true;
            }
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void Click() {
            DoButtonClick();
        }
        
        /// <summary>
        /// Called once the dialog exists. The dialog's buttons start enabled, so only a disabled
        /// button needs a message.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public virtual void SetInitialState() {
            if ((this.EnabledFlag == false)) {
                DoSetEnabled();
            }
        }

        [Browsable(false)]
        public TModalResult ModalResult {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get {
                TModalResult Result;
                TModalResult modalResult = this.ModalResultValue;
                Result = modalResult;
                return Result;
            }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            set {
                this.ModalResultValue = value;
            }
        }

        /// <summary>
        /// Every read allocates a fresh buffer and frees the one returned by the previous read.
        /// </summary>
        [Browsable(false)]
        public System.IntPtr TextWStr {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get {
                System.IntPtr Result;
                System.IntPtr text = BuildTextWStr();
                Result = text;
                return Result;
            }
        }

        [Browsable(true)]
        public string Caption {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get {
                string Result;
                string caption = this.CaptionValue;
                Result = caption;
                return Result;
            }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            [param: In()]
            set {
                SetCaptionText(value);
            }
        }

        [DefaultValue(((short)(0)))]
        [Browsable(true)]
        public bool Default {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get {
                bool Result;
                bool isDefault = IsDefaultButton();
                Result = isDefault;
                return Result;
            }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            [param: In()]
            set {
                SetDefault(value);
            }
        }

        /// <summary>
        /// A default of -1 marks the property as true by default, matching the constructor.
        /// </summary>
        [DefaultValue(((short)(-1)))]
        [Browsable(true)]
        public bool Enabled {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get {
                bool Result;
                bool enabled = this.EnabledFlag;
                Result = enabled;
                return Result;
            }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            [param: In()]
            set {
                SetEnabledState(value);
            }
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        static TTaskDialogBaseButtonItem() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
        }
        
        /// <summary>
        /// Class-reference factory for the base item. It chains to the generic collection-item
        /// factory.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public class BaseButtonItemClass : Borland.Vcl.TCollectionItem.CollectionItemFactory {
            
            public static Borland.Vcl.TTaskDialogBaseButtonItem.BaseButtonItemClass Instance208;

            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            public BaseButtonItemClass() {
                this.FInstanceTypeHandle = typeof(TTaskDialogBaseButtonItem).TypeHandle;
                this.FClassParent = Borland.Vcl.TCollectionItem.CollectionItemFactory.Instance;
            }
            
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            static BaseButtonItemClass() {
                Borland.Vcl.TTaskDialogBaseButtonItem.BaseButtonItemClass.Instance208 = new Borland.Vcl.TTaskDialogBaseButtonItem.BaseButtonItemClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TTaskDialogBaseButtonItem).TypeHandle);
            }

            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            public override object CreateInstance(TCollection Collection) {
                object Result;
                object item = new TTaskDialogBaseButtonItem(Collection);
                Result = item;
                return Result;
            }
        }
    }
}
