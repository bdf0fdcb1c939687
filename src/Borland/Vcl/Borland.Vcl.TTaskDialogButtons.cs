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
    /// Owned collection of task-dialog buttons. It builds the unmanaged TASKDIALOG_BUTTON block and
    /// keeps the default-button reference.
    /// </summary>
    [TUnitName("Borland.Vcl.Dialogs")]
    public class TTaskDialogButtons : TOwnedCollection {
        
        internal TASKDIALOG_BUTTON[] NativeButtons;
        
        internal System.IntPtr NativeButtonsPointer;
        
        internal TTaskDialogBaseButtonItem DefaultButtonValue;

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal TTaskDialogBaseButtonItem GetItemAt([In()] int index) {
            TTaskDialogBaseButtonItem Result;
            TTaskDialogBaseButtonItem item = (GetItem(index) as TTaskDialogBaseButtonItem);
            Result = item;
            return Result;
        }

        /// <summary>
        /// Only stores the reference. No message is sent to a live dialog here.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal void SetDefaultButton([In()] TTaskDialogBaseButtonItem value) {
            if ((System.Object.Equals(value, this.DefaultButtonValue) == false)) {
                this.DefaultButtonValue = value;
            }
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal void SetItemAt([In()] int index, [In()] TTaskDialogBaseButtonItem value) {
            SetItem(index, value);
        }

        /// <summary>
        /// Frees the native button block once. Item text buffers are freed by each item's own
        /// Dispose.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override void Dispose() {
            if ((this.Disposed_ == false)) {
                if ((this.NativeButtonsPointer != ((System.IntPtr)(0)))) {
                    Marshal.FreeHGlobal(this.NativeButtonsPointer);
                }
                base.Dispose();
                this.Disposed_ = true;
            }
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public TTaskDialogBaseButtonItem Add() {
            TTaskDialogBaseButtonItem Result;
            TTaskDialogBaseButtonItem item = (base.Add() as TTaskDialogBaseButtonItem);
            Result = item;
            return Result;
        }
        
        /// <summary>
        /// Returns a block the dialog reads. The pointer, and each text pointer in it, stays valid
        /// only until the next call or until Dispose.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public System.IntPtr Buttons() {
            System.IntPtr Result;
            int count = this.Count;
            TASKDIALOG_BUTTON[] oldButtons = this.NativeButtons;
            // The array length always equals Count. A negative count is clamped to an empty array.
            TASKDIALOG_BUTTON[] newButtons = new TASKDIALOG_BUTTON[((count < 0) ? 0 : count)];
            if (((count > 0) 
                        && (oldButtons != null))) {
                int copyLength = System.Math.Min(oldButtons.Length, count);
                if ((copyLength > 0)) {
                    System.Array.Copy(oldButtons, newButtons, copyLength);
                }
            }
            this.NativeButtons = newButtons;
            for (int i = 0; (i < this.Count); i++) {
                // nButtonID is ModalResult, so later click, enable and elevation messages find the
                // button by the same value.
                this.NativeButtons[i].nButtonID = ((int)(this[i].ModalResult));
                // Reading TextWStr reallocates the item's text and frees its previous buffer.
                this.NativeButtons[i].pszButtonText = this[i].TextWStr;
            }
            // The old block is released before the new one replaces it. It was allocated for
            // FreeHGlobal, so the allocator must stay matched.
            if ((this.NativeButtonsPointer != ((System.IntPtr)(0)))) {
                Marshal.FreeHGlobal(this.NativeButtonsPointer);
            }
            this.NativeButtonsPointer = WinUtils.ArrayToNativeBuf(this.NativeButtons, ((System.IntPtr)(0)));
            Result = this.NativeButtonsPointer;
            return Result;
        }
        
        /// <summary>
        /// Returns the first button whose ModalResult matches. Duplicate results resolve to the
        /// earliest item, and no match gives null.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public TTaskDialogBaseButtonItem FindButton(TModalResult AModalResult) {
            TTaskDialogButtonsEnumerator Enumerator;
            TTaskDialogBaseButtonItem Button;
            TTaskDialogBaseButtonItem Result = null;
            Enumerator = GetEnumerator();
            try {
                while (Enumerator.MoveNext()) {
                    Button = Enumerator.Current;
                    if ((Button.ModalResult == AModalResult)) {
                        Result = Button;
                        break;
                    }
                }
            }
            finally {
                // The enumerator is disposed only when it implements IDisposable.
                if (((Enumerator is System.IDisposable) 
                            == false)) {
                }
                else {
                    ((System.IDisposable)(Enumerator)).Dispose();
                }
                Enumerator = null;
            }
            return Result;
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public TTaskDialogButtonsEnumerator GetEnumerator() {
            TTaskDialogButtonsEnumerator Result;
            TTaskDialogButtonsEnumerator enumerator = new TTaskDialogButtonsEnumerator(this);
            Result = enumerator;
            return Result;
        }
        
        /// <summary>
        /// Pushes each item's non-default state to the dialog. Called before the dialog has a
        /// handle, every item skips its message.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public virtual void SetInitialState() {
            TTaskDialogButtonsEnumerator Enumerator = GetEnumerator();
            try {
                while (Enumerator.MoveNext()) {
                    TTaskDialogBaseButtonItem Button = Enumerator.Current;
                    Button.SetInitialState();
                }
            }
            finally {
                if (((Enumerator is System.IDisposable) 
                            == false)) {
                }
                else {
                    ((System.IDisposable)(Enumerator)).Dispose();
                }
                Enumerator = null;
            }
        }

        [Browsable(false)]
        public TTaskDialogBaseButtonItem DefaultButton {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get {
                TTaskDialogBaseButtonItem Result;
                TTaskDialogBaseButtonItem button = this.DefaultButtonValue;
                Result = button;
                return Result;
            }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            [param: In()]
            set {
                SetDefaultButton(value);
            }
        }

        [Browsable(false)]
        [IndexerName("Items")]
        public TTaskDialogBaseButtonItem this[[In()] int Index] {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get {
                TTaskDialogBaseButtonItem Result;
                TTaskDialogBaseButtonItem item = GetItemAt(Index);
                Result = item;
                return Result;
            }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            [param: In()]
            set {
                SetItemAt(Index, value);
            }
        }

        /// <summary>
        /// Runs the Dialogs unit's class constructor before this type is first used.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        static TTaskDialogButtons() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public TTaskDialogButtons(System.MarshalByRefObject AOwner, [Borland.Delphi.TAliasType(typeof(TCollectionItem.CollectionItemFactory))] TCollectionItem.CollectionItemFactory ItemClass) : 
                base(AOwner, ItemClass) {
        }
        
        /// <summary>
        /// Class-reference factory that creates TTaskDialogButtons. It chains to the
        /// owned-collection factory.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public class ButtonsClass : Borland.Vcl.TOwnedCollection.OwnedCollectionFactory {
            
            public static Borland.Vcl.TTaskDialogButtons.ButtonsClass Instance210;

            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            public ButtonsClass() {
                this.FInstanceTypeHandle = typeof(TTaskDialogButtons).TypeHandle;
                this.FClassParent = Borland.Vcl.TOwnedCollection.OwnedCollectionFactory.Instance127;
            }
            
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            static ButtonsClass() {
                Borland.Vcl.TTaskDialogButtons.ButtonsClass.Instance210 = new Borland.Vcl.TTaskDialogButtons.ButtonsClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TTaskDialogButtons).TypeHandle);
            }

            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            public virtual object CreateCollection(System.MarshalByRefObject AOwner, [Borland.Delphi.TAliasType(typeof(TCollectionItem.CollectionItemFactory))] TCollectionItem.CollectionItemFactory ItemClass) {
                object Result;
                object collection = new TTaskDialogButtons(AOwner, ItemClass);
                Result = collection;
                return Result;
            }
        }
    }
}
