namespace Borland.Vcl {
    /// <summary>
    ///   Typical file-exit action, usable with a main-menu bar item.
    /// <para>
    ///   TFileExit supports the typical action interface. You can assign it to a
    ///   menu item (in the main menu of the application's main form) by selecting
    ///   it in the Action property of the menu item's property inspector. By
    ///   doing so, you automatically make available all of TFileExit's predefined
    ///   features.
    /// </para>
    /// </summary>
    /// <param name="Caption">
    ///   value of the Caption property
    /// </param>
    /// <param name="Enabled">
    ///   value of the Enabled property
    /// </param>
    /// <param name="HelpContext">
    ///   value of the HelpContext property
    /// </param>
    /// <param name="HelpKeyword">
    ///   value of the HelpKeyword property
    /// </param>
    /// <param name="HelpType">
    ///   value of the HelpType property
    /// </param>
    /// <param name="Hint">
    ///   value of the Hint property
    /// </param>
    /// <param name="ImageIndex">
    ///   value of the ImageIndex property
    /// </param>
    /// <param name="ShortCut">
    ///   value of the ShortCut property
    /// </param>
    /// <param name="SecondaryShortCuts">
    ///   value of the SecondaryShortCuts property
    /// </param>
    /// <param name="Visible">
    ///   value of the Visible property
    /// </param>
    /// <paramref name="OnHint"/>
    /// <paramref name="OnUpdate"/>
    /// <seealso cref="TOnHint"/>
    /// <seealso cref="TNotifyEvent"/>
    [global::Borland.Delphi.TUnitName("Borland.Vcl.StdActns")]
    public class TFileExit : /* virtual override */ global::Borland.Vcl.TCustomAction {
        /// <inheritdoc/>
        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public class FileExitFactory
            : /* TCustomAction.ActionFactoryBase */ global::Borland.Vcl.TCustomAction.ActionFactoryBase {
            public static global::Borland.Vcl.TFileExit.FileExitFactory DefaultInstance;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public FileExitFactory()
                : base() {
                // Ties this factory to TFileExit, so instances it reports and creates are of that
                // type.
                FInstanceTypeHandle = typeof(TFileExit).TypeHandle;
                FClassParent = global::Borland.Vcl.TCustomAction.ActionFactoryBase.Instance;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static FileExitFactory() {
                // The default factory is created once, the first time the factory type is used.
                DefaultInstance = new global::Borland.Vcl.TFileExit.FileExitFactory();
                // Forces TFileExit's static constructor to run, which in turn runs the StdActns
                // unit setup, before any instance can be produced through this factory.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TFileExit).TypeHandle);
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override object CreateInstance(System.ComponentModel.Component AOwner) {
                object Result = default(object);
                // Each call creates a new action owned by AOwner. No instance is reused.
                Result = new TFileExit(AOwner);
                return Result;
            }
        }
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override bool HandlesTarget(object Target) {
            bool Result = false;
            // The exit action accepts every target, so it stays available whatever control has
            // focus.
            Result = true;
            return Result;
        }
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ExecuteTarget(object Target) {
            // With no main form there is nothing to close, so the action does nothing at all, not
            // even the help command.
            if (global::Borland.Vcl.Units.Forms.Application.MainForm != null) {
                // Help is dismissed before the main form closes, in line with this action's stated
                // behaviour. The call is never reached when MainForm is null.
                global::Borland.Vcl.Units.Forms.Application.HelpCommand(2,0);
                global::Borland.Vcl.Units.Forms.Application.MainForm.Close();
            }
        }
        /// <summary>
        /// The properties below only forward to the inherited members. They are redeclared so that
        /// Browsable(true) lists them in the designer, and reading or writing them changes the base
        /// value directly.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public string Caption {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string Result = default(string);
                Result = base.Caption;
                return Result;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [param:System.Runtime.InteropServices.InAttribute()]
                set {
                base.Caption = value;
            }
        }
        [System.ComponentModel.DefaultValueAttribute((short)(-1))]
        [System.ComponentModel.Browsable(true)]
        public new bool Enabled {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                bool Result = default(bool);
                Result = base.Enabled;
                return Result;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                base.Enabled = value;
            }
        }
        [System.ComponentModel.DefaultValueAttribute(0)]
        [System.ComponentModel.Browsable(true)]
        public new global::Borland.Vcl.THelpContext HelpContext {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                global::Borland.Vcl.THelpContext Result = default(global::Borland.Vcl.THelpContext);
                Result = base.HelpContext;
                return Result;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                base.HelpContext = value;
            }
        }
        [System.ComponentModel.Browsable(true)]
        public new string HelpKeyword {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string Result = default(string);
                Result = base.HelpKeyword;
                return Result;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [param:System.Runtime.InteropServices.InAttribute()]
                set {
                base.HelpKeyword = value;
            }
        }
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValueAttribute((short)0)]
        public new global::Borland.Vcl.THelpType HelpType {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                global::Borland.Vcl.THelpType Result = default(global::Borland.Vcl.THelpType);
                Result = base.HelpType;
                return Result;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                base.HelpType = value;
            }
        }
        [System.ComponentModel.Browsable(true)]
        public new string Hint {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string Result = default(string);
                Result = base.Hint;
                return Result;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [param:System.Runtime.InteropServices.InAttribute()]
                set {
                base.Hint = value;
            }
        }
        [global::Borland.Vcl.TImageIndex()]
        [System.ComponentModel.DefaultValueAttribute(-1)]
        [System.ComponentModel.Browsable(true)]
        public new int ImageIndex {
            [return:global::Borland.Vcl.TImageIndex()]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                int Result = default(int);
                Result = base.ImageIndex;
                return Result;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [param:global::Borland.Vcl.TImageIndex()]
                set {
                base.ImageIndex = value;
            }
        }
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValueAttribute((short)0)]
        public new global::Borland.Vcl.TShortCut ShortCut {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                global::Borland.Vcl.TShortCut Result = default(global::Borland.Vcl.TShortCut);
                Result = base.ShortCut;
                return Result;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                base.ShortCut = value;
            }
        }
        [System.ComponentModel.Browsable(true)]
        public new global::Borland.Vcl.TShortCutList SecondaryShortCuts {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                global::Borland.Vcl.TShortCutList Result = default(global::Borland.Vcl.TShortCutList);
                Result = base.SecondaryShortCuts;
                return Result;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [param:System.Runtime.InteropServices.InAttribute()]
                set {
                base.SecondaryShortCuts = value;
            }
        }
        /// <summary>
        /// Forwards the decision on whether SecondaryShortCuts is written out to the base class.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public new bool stored_SecondaryShortCuts() {
            bool Result = false;
            Result = base.stored_SecondaryShortCuts();
            return Result;
        }
        [System.ComponentModel.DefaultValueAttribute((short)(-1))]
        [System.ComponentModel.Browsable(true)]
        public new bool Visible {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                bool Result = default(bool);
                Result = base.Visible;
                return Result;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                base.Visible = value;
            }
        }
        /// <summary>
        /// Synchronized locks on this instance, so these accessors cannot run at the same time on
        /// one action from two threads.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public global::Borland.Vcl.THintEvent get_OnHint() {
            global::Borland.Vcl.THintEvent Result = default(global::Borland.Vcl.THintEvent);
            Result = base.get_OnHint();
            return Result;
        }
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnHint(global::Borland.Vcl.THintEvent Value) {
            base.set_OnHint(Value);
        }
        /// <summary>
        /// Occurs when a component detects its associated object's Hint property.
        /// </summary>
        /// <remarks>
        /// This event occurs when the user moves the mouse over a component whose
        /// ShowHint property is true. It passes a string parameter that can be used
        /// to change the hint's string before it is displayed. The initial string
        /// is the value of the Hint property.
        /// </remarks>
        public event global::Borland.Vcl.THintEvent OnHint {
            // Adding and removing handlers both go straight to the base event under the instance
            // lock, so the handler list is the one the base class raises.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                base.OnHint += value;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                base.OnHint -= value;
            }
        }
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public global::Borland.Vcl.TNotifyEvent get_OnUpdate() {
            global::Borland.Vcl.TNotifyEvent Result = default(global::Borland.Vcl.TNotifyEvent);
            Result = base.get_OnUpdate();
            return Result;
        }
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnUpdate(global::Borland.Vcl.TNotifyEvent Value) {
            base.set_OnUpdate(Value);
        }
        /// <summary>
        /// Event handler called when the Action List UpdateAction method is called.
        /// </summary>
        /// <remarks>
        /// <para>
        /// An action's Update method tries to call the OnUpdate handler, if there
        /// is one.
        /// </para>
        /// <para>
        /// The Action List's UpdateAction method calls the Update method for each
        /// action in the list. This allows clients to update any action just by
        /// calling UpdateAction, rather than calling each individual action's
        /// Update.
        /// </para>
        /// <para>
        /// Unlike OnExecute, which defines what the action does when invoked (that
        /// is, when its Execute method is called), OnUpdate gives clients a way to
        /// tailor an action's state to the current situation during idle time (that
        /// is, when UpdateAction is called).
        /// </para>
        /// </remarks>
        public event global::Borland.Vcl.TNotifyEvent OnUpdate {
            // Subscriptions are stored on the base event, so OnUpdate raised by the base class
            // reaches handlers added here.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                base.OnUpdate += value;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                base.OnUpdate -= value;
            }
        }
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static TFileExit() {
            // Ensures the StdActns unit's class constructor has run before any TFileExit is used,
            // so unit-level initialisation is complete.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.StdActns).TypeHandle);
        }
        /// <summary>
        ///   Constructs a TFileExit instance.
        /// </summary>
        /// <param name="AOwner">
        ///   AOwner is a reference to the form owning this action.
        /// </param>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TFileExit(System.ComponentModel.Component AOwner)
            : base(AOwner) {
        }
    }
    /// <summary>
    ///   Provides a method for responding to the Find menu item on the Edit menu. 
    /// </summary>
    /// <remarks>
    ///   TSearchAction is derived from the TCommonDialogAction class and
    ///   implements an action interface (an action attachable to a menu item or
    ///   toolbar button. TSearchAction provides a way to display a modeless Find
    ///   common dialog box and perform searches for text selections in Edit,
    ///   Spin Edit, and Masked Edit controls on the current form.
    /// </remarks>
    [global::Borland.Delphi.TUnitName("Borland.Vcl.StdActns")]
    public class TSearchAction
        : /* TCommonDialogAction */ global::Borland.Vcl.TCommonDialogAction {
        /// <inheritdoc/>
        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public class SearchActionFactory
            : /* TCommonDialogAction.CommonDialogActionFactoryBase */ global::Borland.Vcl.TCommonDialogAction.CommonDialogActionFactoryBase {
            public static global::Borland.Vcl.TSearchAction.SearchActionFactory DefaultInstance;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public SearchActionFactory()
                : base() {
                // Ties this factory to TSearchAction.
                FInstanceTypeHandle = typeof(TSearchAction).TypeHandle;
                FClassParent = global::Borland.Vcl.TCommonDialogAction.CommonDialogActionFactoryBase.Instance;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static SearchActionFactory() {
                // The default factory is created once, the first time the factory type is used.
                DefaultInstance = new global::Borland.Vcl.TSearchAction.SearchActionFactory();
                // Forces TSearchAction's static constructor, and through it the StdActns unit
                // setup, to run before the factory creates instances.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TSearchAction).TypeHandle);
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override object CreateInstance(System.ComponentModel.Component AOwner) {
                object Result = default(object);
                // Each call creates a new search action, with its own find dialog and handler,
                // owned by AOwner.
                Result = new TSearchAction(AOwner);
                return Result;
            }
        }
        /// <summary>
        /// The edit that searches run against. It is set by ExecuteTarget and is null when no edit
        /// was targeted or the edit has been removed.
        /// </summary>
        protected internal global::Borland.Vcl.TCustomEdit FControl;
        protected internal bool FFindFirst;
        /// <summary>
        ///   Responds to a request made to either the action itself or to an
        ///   object with which it has been associated to notify it when one of its
        ///   properties changes.
        /// </summary>
        /// <param name="AComponent">
        ///   The component which is about to be changed or destroyed.
        /// </param>
        /// <param name="Operation">
        ///   Indicates whether the associated component is about to change (opInsert)
        ///   or be destroyed (opRemove).
        /// </param>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override void Notification(System.ComponentModel.Component AComponent, global::Borland.Vcl.TOperation Operation) {
            // The base class handles its own references first. This class then drops its edit
            // reference only when that edit is being removed.
            base.Notification(AComponent,Operation);
            if ((Operation == global::Borland.Vcl.TOperation.opRemove)
                        && object.Equals(AComponent,FControl)) {
                // Clearing the reference keeps Search from using an edit that has been destroyed.
                // After this, a find does nothing until ExecuteTarget supplies a new edit.
                FControl = null;
            }
        }
        /// <summary>
        ///   Constructs a TSearchAction instance.
        /// </summary>
        /// <param name="AOwner">
        ///   AOwner is a reference to the form owning this action.
        /// </param>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TSearchAction(System.ComponentModel.Component AOwner)
            : base(AOwner) {
            (FDialog as global::Borland.Vcl.TFindDialog).set_OnFind(Search);
            // This flag is passed to FindTextInEdit on every search. Nothing in this class changes
            // it after this point.
            FFindFirst = false;
        }
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void Dispose() {
            // The Disposed_ guard makes repeated Dispose calls harmless; only the first call does
            // any work.
            if (!Disposed_) {
                if (FControl != null) {
                    // Unregisters from the edit before the base disposal runs, so the edit no
                    // longer holds this action in its notification list and will not call back
                    // into a disposed action.
                    FControl.RemoveFreeNotification(this);
                }
                base.Dispose();
                Disposed_ = true;
            }
        }
        /// <summary>
        ///   Indicates whether the action can be executed on the given target.
        /// </summary>
        /// <param name="Target">
        ///   object to be checked for interface compatibility
        /// </param>
        /// <returns>
        ///   true if the active control is a TCustomEdit; false otherwise.
        /// </returns>
        /// <remarks>
        ///   HandlesTarget checks to see if the current focus is handled by
        ///   a TCustomEdit object (<c> if (Screen.ActiveControl is TCustomEdit)</c> )
        ///   and disables the action and returns false if not.
        /// </remarks>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override bool HandlesTarget(object Target) {
            bool Result = false;
            // The Target argument is not consulted; only the control that currently has focus
            // decides whether this action applies.
            Result = (global::Borland.Vcl.Units.Forms.Screen.ActiveControl is global::Borland.Vcl.TCustomEdit);
            // Disabling happens here as a side effect, but a true result does not re-enable the
            // action. Enabling is left to UpdateTarget.
            if (!Result) {
                Enabled = false;
            }
            return Result;
        }
        /// <summary>
        ///   Searches for the specified text literal.
        /// </summary>
        /// <param name="Sender">
        ///   Object that represents the sender.
        /// </param>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void Search(object Sender) {
            // Called as the dialog's OnFind handler, wired in the constructor. With no edit
            // recorded, it returns silently and shows no message. The message appears only when
            // FindTextInEdit reports that the text was not found.
            if ((FControl != null) && !global::Borland.Vcl.Units.StdActns.FindTextInEdit(FControl,(FDialog as global::Borland.Vcl.TFindDialog).FindText,(FDialog as global::Borland.Vcl.TFindDialog).Options,FFindFirst)) {
                string messageFormat = default(string);
                // The message format takes exactly one argument, the text that was searched for.
                object[] formatArgs = new object[0 + 1];
                // The format string comes from the resource strings kept for Consts, so its
                // wording can be localised without changing this code.
                messageFormat = global::Borland.Delphi.Units.System.LoadResStringForType(typeof(global::Borland.Vcl.Units.Consts),global::Strings.ResourceStrings.ResolveString(629406));
                formatArgs[0] = (FDialog as global::Borland.Vcl.TFindDialog).FindText;
                global::Borland.Vcl.Units.Dialogs.ShowMessage(global::Borland.Vcl.Units.SysUtils.Format(messageFormat,formatArgs));
            }
        }
        /// <summary>
        ///   Disables the action when the current focus is not an edit-capable control.
        /// </summary>
        /// <param name="Target">
        ///   Target object
        /// </param>
        /// <remarks>
        ///   UpdateTarget checks to see if the Target is a TCustomEdit object
        ///   (<c> if Target is TCustomEdit </c>) and to see that its has a non-zero
        ///   length (<c> GetTextLen() &gt; 0 </c>). If either of these checks
        ///   fails, the action is disabled.
        /// </remarks>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void UpdateTarget(object Target) {
            int enabledFlag = 0;
            // Enabled only for an edit that holds at least one character. An empty edit
            // (GetTextLen() == 0) or a non-edit target disables the action.
            if ((Target is global::Borland.Vcl.TCustomEdit) && ((Target as global::Borland.Vcl.TCustomEdit).GetTextLen() > 0)) {
                enabledFlag = 1;
            }
            else {
                enabledFlag = 0;
            }
            Enabled =  enabledFlag != 0 ;
        }
        /// <summary>
        ///   When the action is invoked, its OnExecute event handler is called.
        /// </summary>
        /// <remarks>
        ///   ExecuteTarget assigns the current Target property to FControl,
        ///   which finds the specified search text. Then, it
        ///   executes the code in the inherited ExecuteTarget (see
        ///   System.Vcl.Dialogs.TCommonDialogAction.ExecuteTarget), which creates a
        ///   TFindDialog (see System.Vcl.Dialogs.TFindDialog).
        ///   <para>
        ///     You can construct your own variations on ExecuteTarget.
        ///   </para>
        /// </remarks>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ExecuteTarget(object Target) {
            // The edit must be stored before the inherited call shows the dialog, because the
            // dialog's OnFind calls Search, which reads FControl. A non-edit target leaves
            // FControl null, so later finds do nothing.
            FControl =  Target as global::Borland.Vcl.TCustomEdit ;
            if (FControl != null) {
                // Registers for removal notices so that Notification can clear FControl if this
                // edit is destroyed while the modeless dialog is still open.
                FControl.FreeNotification(this);
            }
            // The inherited ExecuteTarget opens the find dialog. The search itself runs later,
            // from the dialog's OnFind event.
            base.ExecuteTarget(Target);
        }
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static TSearchAction() {
            // Ensures the StdActns unit's class constructor has run before any TSearchAction is
            // used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.StdActns).TypeHandle);
        }
    }
}
