/*
 * Wraps the printer setup common dialog as a standard action and republishes the inherited action
 * members for the designer. GetDialogClass tells the common-dialog action base which dialog class
 * to build. The Dialog property hands that instance back through GetPrinterSetupDialog. The nested
 * FilePrintSetupClassInfo is a factory whose singleton links to the base action factory and
 * creates new actions for a given owner. The static constructors chain, so touching either type
 * first also runs the StdActns unit initialisation.
 */
namespace Borland.Vcl
{
    using Borland.Delphi;
    using Borland.Vcl.Units;
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [TUnitName("Borland.Vcl.StdActns")]
    public class TFilePrintSetup : TCommonDialogAction
    {
        /// <summary>
        /// Forces the StdActns unit's class constructor to run before any member of this action is
        /// used, so unit-level setup is in place whichever code touches the class first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static TFilePrintSetup()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdActns).TypeHandle);
        }

        /// <summary>
        /// Passes the owner straight to the common-dialog action base; no dialog setup happens in
        /// this class.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TFilePrintSetup(Component AOwner) : base(AOwner)
        {
        }

        /// <summary>
        /// Returns the printer setup dialog's class singleton, which the base action uses as the
        /// kind of dialog to create; changing it also changes what GetPrinterSetupDialog and Dialog
        /// can return.
        /// </summary>
        [return: TAliasType(typeof(TCommonDialog.CommonDialogClass))]
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override TCommonDialog.CommonDialogClass GetDialogClass() => 
            TPrinterSetupDialog.PrinterSetupDialogClass.Instance;

        /// <summary>
        /// Uses an as-cast on the inherited FDialog, so the result is null rather than an exception
        /// when FDialog is null or holds a dialog of another class.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal TPrinterSetupDialog GetPrinterSetupDialog() => 
            (this.FDialog as TPrinterSetupDialog);

        /// <summary>
        /// This and the following properties only forward to the inherited members; Browsable(true)
        /// is what makes them visible in the designer's property list.
        /// </summary>
        [Browsable(true)]
        public string Caption
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                base.Caption;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                base.Caption = value;
        }

        /// <summary>
        /// Read-only: callers can configure the existing dialog but cannot replace it, and the
        /// value may be null as described for GetPrinterSetupDialog.
        /// </summary>
        [Browsable(true)]
        public TPrinterSetupDialog Dialog
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this.GetPrinterSetupDialog();
        }

        [Browsable(true), DefaultValue((short)(-1))]
        public bool Enabled
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                base.Enabled;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                base.Enabled = value;
        }

        [DefaultValue(0), Browsable(true)]
        public THelpContext HelpContext
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                base.HelpContext;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                base.HelpContext = value;
        }

        [Browsable(true)]
        public string HelpKeyword
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                base.HelpKeyword;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                base.HelpKeyword = value;
        }

        [Browsable(true), DefaultValue((short)0)]
        public THelpType HelpType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                base.HelpType;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                base.HelpType = value;
        }

        [Browsable(true)]
        public string Hint
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                base.Hint;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                base.Hint = value;
        }

        [TImageIndex, Browsable(true), DefaultValue(-1)]
        public int ImageIndex
        {
            [return: TImageIndex]
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                base.ImageIndex;
            [param: TImageIndex]
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                base.ImageIndex = value;
        }

        [Browsable(true), DefaultValue((short)0)]
        public TShortCut ShortCut
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                base.ShortCut;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                base.ShortCut = value;
        }

        [Browsable(true)]
        public TShortCutList SecondaryShortCuts
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                base.SecondaryShortCuts;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                base.SecondaryShortCuts = value;
        }

        /// <summary>
        /// Forwards the inherited stored check, so streaming decides whether SecondaryShortCuts is
        /// written exactly as the base class decides.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool stored_SecondaryShortCuts()
        {
            return base.stored_SecondaryShortCuts();
        }

        [DefaultValue((short)(-1)), Browsable(true)]
        public bool Visible
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                base.Visible;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                base.Visible = value;
        }

        /// <summary>
        /// The accessor pairs and events from here on forward to the base handlers; Synchronized
        /// makes each call lock on this instance, so concurrent get, set, add and remove calls on
        /// the same action run one at a time.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
        public TNotifyEvent get_BeforeExecute() => 
            base.get_BeforeExecute();

        [MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
        public void set_BeforeExecute(TNotifyEvent Value) => 
            base.set_BeforeExecute(Value);

        public event TNotifyEvent BeforeExecute
        {
            [MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
            add => 
                base.BeforeExecute += value;
            [MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
            remove => 
                base.BeforeExecute -= value;
        }

        [MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
        public TNotifyEvent get_OnAccept() => 
            base.get_OnAccept();

        [MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
        public void set_OnAccept(TNotifyEvent Value) => 
            base.set_OnAccept(Value);

        public event TNotifyEvent OnAccept
        {
            [MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
            add => 
                base.OnAccept += value;
            [MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
            remove => 
                base.OnAccept -= value;
        }

        [MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
        public TNotifyEvent get_OnCancel() => 
            base.get_OnCancel();

        [MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
        public void set_OnCancel(TNotifyEvent Value) => 
            base.set_OnCancel(Value);

        public event TNotifyEvent OnCancel
        {
            [MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
            add => 
                base.OnCancel += value;
            [MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
            remove => 
                base.OnCancel -= value;
        }

        [MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
        public THintEvent get_OnHint() => 
            base.get_OnHint();

        [MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
        public void set_OnHint(THintEvent Value) => 
            base.set_OnHint(Value);

        public event THintEvent OnHint
        {
            [MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
            add => 
                base.OnHint += value;
            [MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
            remove => 
                base.OnHint -= value;
        }

        [MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
        public TNotifyEvent get_OnUpdate() => 
            base.get_OnUpdate();

        [MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
        public void set_OnUpdate(TNotifyEvent Value) => 
            base.set_OnUpdate(Value);

        public event TNotifyEvent OnUpdate
        {
            [MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
            add => 
                base.OnUpdate += value;
            [MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
            remove => 
                base.OnUpdate -= value;
        }

        /// <summary>
        /// Factory that describes the action class and builds instances for an owner, with
        /// FClassParent chained to the common-dialog action factory.
        /// </summary>
        [CLSCompliant(false), ComVisible(false)]
        public class FilePrintSetupClassInfo : TCommonDialogAction.CommonDialogActionFactoryBase
        {
            /// <summary>
            /// Assigned once by the static constructor and then shared by every caller.
            /// </summary>
            public static TFilePrintSetup.FilePrintSetupClassInfo Instance;

            [MethodImpl(MethodImplOptions.NoInlining)]
            static FilePrintSetupClassInfo()
            {
                // The singleton is assigned before the action's class constructor runs, so
                // Instance is already set while the StdActns unit setup executes.
                Instance = new TFilePrintSetup.FilePrintSetupClassInfo();
                RuntimeHelpers.RunClassConstructor(typeof(TFilePrintSetup).TypeHandle);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public FilePrintSetupClassInfo()
            {
                // Records the runtime type this factory produces and the parent factory instance
                // it hangs under.
                FInstanceTypeHandle = typeof(TFilePrintSetup).TypeHandle;
                FClassParent = TCommonDialogAction.CommonDialogActionFactoryBase.Instance;
            }

            /// <summary>
            /// Returns the new action typed as object, so callers must cast it to use it as
            /// TFilePrintSetup.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override object CreateInstance(Component AOwner)
            {
                return new TFilePrintSetup(AOwner);
            }
        }
    }
}
