using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using CommonDialogs;
using DialogHostWindows;
using Interop;

namespace Borland.Vcl
{
    [Borland.Delphi.TUnitName("Borland.Vcl.Dialogs")]
    public class TPrinterSetupDialog : TCommonDialog
    {
        private const uint PD_PRINTSETUP = 0x00000040;
        private const uint PD_ENABLESETUPHOOK = 0x00002000;

        protected internal override Borland.Delphi.LongBool LaunchDialog(IntPtr DialogData)
        {
            return CommonDialogNative.PrintDlg(DialogData);
        }

        [UIPermission(SecurityAction.LinkDemand, Window = UIPermissionWindow.SafeSubWindows)]
        public override bool Execute([THandle] IntPtr ParentWnd)
        {
            bool result;
            tagPD printDlg = new tagPD();
            // PrintDlg rejects the call unless lStructSize matches the marshalled size of the
            // structure.
            printDlg.lStructSize = (uint)Marshal.SizeOf(typeof(tagPD));
            printDlg.hInstance = Borland.Vcl.Units.WinUtils.HInstance();
            IntPtr devMode = IntPtr.Zero;
            Borland.Vcl.Units.Dialogs.GetPrinterDeviceHandles(ref devMode, ref printDlg.hDevNames);
            // The dialog gets the result of CopyDeviceMode, not the devMode handle from the
            // current printer.
            printDlg.hDevMode = Borland.Vcl.Units.Dialogs.CopyDeviceMode(devMode);
            // PD_PRINTSETUP shows the printer setup window instead of the print window, and
            // PD_ENABLESETUPHOOK makes it call lpfnSetupHook.
            printDlg.Flags = PD_ENABLESETUPHOOK | PD_PRINTSETUP;
            printDlg.lpfnSetupHook = dialogHookDelegate;
            // With a popup mode set, a host window owns the dialog and carries ParentWnd. With
            // pmNone, the application window owns it and ParentWnd is ignored.
            if (Borland.Vcl.Units.Forms.Application.ModalPopupMode != TPopupMode.pmNone)
            {
                dialogWindow = new DialogHostWindow(null);
                DialogHostWindow host = dialogWindow as DialogHostWindow;
                host.CommonDialog = this;
                host.ParentHandle = ParentWnd;
                printDlg.hWndOwner = dialogWindow.Handle;
            }
            else
            {
                printDlg.hWndOwner = Borland.Vcl.Units.Forms.Application.Handle;
            }

            // LaunchDialog takes a pointer, so the structure is marshalled into unmanaged memory
            // for the call.
            IntPtr dialogData = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(tagPD)));
            try
            {
                Marshal.StructureToPtr(printDlg, dialogData, false);
                result = TaskModalDialog(dialogData);
                // The structure is read back because the dialog may replace hDevMode and hDevNames
                // with new handles.
                printDlg = (tagPD)Marshal.PtrToStructure(dialogData, typeof(tagPD));
            }
            finally
            {
                // DestroyStructure runs before FreeHGlobal so marshalled fields are released while
                // the block still exists. The finally block frees the memory even if the dialog
                // throws.
                Marshal.DestroyStructure(dialogData, typeof(tagPD));
                Marshal.FreeHGlobal(dialogData);
            }

            // On accept, both handles go to SetPrinterFromHandles and are not freed here.
            if (result)
            {
                Borland.Vcl.Units.Dialogs.SetPrinterFromHandles(printDlg.hDevMode, printDlg.hDevNames);
            }
            else
            {
                // On cancel or failure, both global handles are freed. Each is checked for zero
                // first and then cleared so the structure holds no freed handle.
                if (printDlg.hDevMode != IntPtr.Zero)
                {
                    NativeMethods.GlobalFree(printDlg.hDevMode);
                    printDlg.hDevMode = IntPtr.Zero;
                }
                if (printDlg.hDevNames != IntPtr.Zero)
                {
                    NativeMethods.GlobalFree(printDlg.hDevNames);
                    printDlg.hDevNames = IntPtr.Zero;
                }
            }
            return result;
        }

        /// <summary>
        /// Runs the Dialogs unit's class constructor before this type is used.
        /// </summary>
        static TPrinterSetupDialog()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
        }

        public TPrinterSetupDialog(System.ComponentModel.Component AOwner) : base(AOwner)
        {
        }

        /// <summary>
        /// Class reference object for TPrinterSetupDialog, used to create instances by type.
        /// </summary>
        [CLSCompliant(false)]
        [ComVisible(false)]
        public class PrinterSetupDialogClass : TCommonDialog.CommonDialogClass
        {
            public static TPrinterSetupDialog.PrinterSetupDialogClass Instance;

            public PrinterSetupDialogClass()
            {
                FInstanceTypeHandle = typeof(TPrinterSetupDialog).TypeHandle;
                FClassParent = TCommonDialog.CommonDialogClass.SharedInstance;
            }

            /// <summary>
            /// Instance is built first, then the component's own class constructor is forced to
            /// run.
            /// </summary>
            static PrinterSetupDialogClass()
            {
                Instance = new TPrinterSetupDialog.PrinterSetupDialogClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TPrinterSetupDialog).TypeHandle);
            }

            public override object CreateInstance(System.ComponentModel.Component AOwner)
            {
                return new TPrinterSetupDialog(AOwner);
            }
        }
    }

    [Borland.Delphi.TUnitName("Borland.Vcl.StdActns")]
    public class TFilePageSetup : TCommonDialogAction
    {
        /// <summary>
        /// Returns null when FDialog is not a TPageSetupDialog.
        /// </summary>
        internal TPageSetupDialog GetPageSetupDialog()
        {
            return FDialog as TPageSetupDialog;
        }

        [return: Borland.Delphi.TAliasType(typeof(TCommonDialog.CommonDialogClass))]
        protected internal override TCommonDialog.CommonDialogClass GetDialogClass()
        {
            // Factory for the dialog type this action works with.
            return TPageSetupDialog.PageSetupDialogFactory.Instance;
        }

        /// <summary>
        /// Inherited members are redeclared with new only to make them Browsable. Each one forwards
        /// straight to the base member.
        /// </summary>
        [Browsable(true)]
        public new string Caption
        {
            get { return base.Caption; }
            [param: In]
            set { base.Caption = value; }
        }

        [Browsable(true)]
        public TPageSetupDialog Dialog
        {
            get { return GetPageSetupDialog(); }
        }

        [Browsable(true)]
        [DefaultValue((short)(-1))]
        public new bool Enabled
        {
            get { return base.Enabled; }
            set { base.Enabled = value; }
        }

        [Browsable(true)]
        [DefaultValue(0)]
        public new THelpContext HelpContext
        {
            get { return base.HelpContext; }
            set { base.HelpContext = value; }
        }

        [Browsable(true)]
        public new string HelpKeyword
        {
            get { return base.HelpKeyword; }
            [param: In]
            set { base.HelpKeyword = value; }
        }

        [Browsable(true)]
        [DefaultValue((short)0)]
        public new THelpType HelpType
        {
            get { return base.HelpType; }
            set { base.HelpType = value; }
        }

        [Browsable(true)]
        public new string Hint
        {
            get { return base.Hint; }
            [param: In]
            set { base.Hint = value; }
        }

        [DefaultValue(-1)]
        [Browsable(true)]
        [TImageIndex]
        public new int ImageIndex
        {
            [return: TImageIndex]
            get { return base.ImageIndex; }
            [param: TImageIndex]
            set { base.ImageIndex = value; }
        }

        [Browsable(true)]
        [DefaultValue((short)0)]
        public new TShortCut ShortCut
        {
            get { return base.ShortCut; }
            set { base.ShortCut = value; }
        }

        [Browsable(true)]
        public new TShortCutList SecondaryShortCuts
        {
            get { return base.SecondaryShortCuts; }
            [param: In]
            set { base.SecondaryShortCuts = value; }
        }

        /// <summary>
        /// Forwards the base rule for whether SecondaryShortCuts is stored.
        /// </summary>
        public new bool stored_SecondaryShortCuts()
        {
            return base.stored_SecondaryShortCuts();
        }

        [DefaultValue((short)(-1))]
        [Browsable(true)]
        public new bool Visible
        {
            get { return base.Visible; }
            set { base.Visible = value; }
        }

        /// <summary>
        /// The get_/set_ methods and the event both forward to the same base event, so a handler
        /// added either way is seen by the other.
        /// </summary>
        public new TNotifyEvent get_BeforeExecute()
        {
            return base.get_BeforeExecute();
        }

        public new void set_BeforeExecute(TNotifyEvent Value)
        {
            base.set_BeforeExecute(Value);
        }

        public new event TNotifyEvent BeforeExecute
        {
            add { base.BeforeExecute += value; }
            remove { base.BeforeExecute -= value; }
        }

        public new TNotifyEvent get_OnAccept()
        {
            return base.get_OnAccept();
        }

        public new void set_OnAccept(TNotifyEvent Value)
        {
            base.set_OnAccept(Value);
        }

        public new event TNotifyEvent OnAccept
        {
            add { base.OnAccept += value; }
            remove { base.OnAccept -= value; }
        }

        public new TNotifyEvent get_OnCancel()
        {
            return base.get_OnCancel();
        }

        public new void set_OnCancel(TNotifyEvent Value)
        {
            base.set_OnCancel(Value);
        }

        public new event TNotifyEvent OnCancel
        {
            add { base.OnCancel += value; }
            remove { base.OnCancel -= value; }
        }

        public new THintEvent get_OnHint()
        {
            return base.get_OnHint();
        }

        public new void set_OnHint(THintEvent Value)
        {
            base.set_OnHint(Value);
        }

        public new event THintEvent OnHint
        {
            add { base.OnHint += value; }
            remove { base.OnHint -= value; }
        }

        public new TNotifyEvent get_OnUpdate()
        {
            return base.get_OnUpdate();
        }

        public new void set_OnUpdate(TNotifyEvent Value)
        {
            base.set_OnUpdate(Value);
        }

        public new event TNotifyEvent OnUpdate
        {
            add { base.OnUpdate += value; }
            remove { base.OnUpdate -= value; }
        }

        /// <summary>
        /// Runs the StdActns unit's class constructor before this type is used.
        /// </summary>
        static TFilePageSetup()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdActns).TypeHandle);
        }

        public TFilePageSetup(System.ComponentModel.Component AOwner) : base(AOwner)
        {
        }

        /// <summary>
        /// Class reference object for TFilePageSetup, used to create actions by type.
        /// </summary>
        [CLSCompliant(false)]
        [ComVisible(false)]
        public class FilePageSetupActionClass : TCommonDialogAction.CommonDialogActionFactoryBase
        {
            public static TFilePageSetup.FilePageSetupActionClass Instance;

            public FilePageSetupActionClass()
            {
                FInstanceTypeHandle = typeof(TFilePageSetup).TypeHandle;
                FClassParent = TCommonDialogAction.CommonDialogActionFactoryBase.Instance;
            }

            /// <summary>
            /// Instance is built first, then the action's own class constructor is forced to run.
            /// </summary>
            static FilePageSetupActionClass()
            {
                Instance = new TFilePageSetup.FilePageSetupActionClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TFilePageSetup).TypeHandle);
            }

            public override object CreateInstance(System.ComponentModel.Component AOwner)
            {
                return new TFilePageSetup(AOwner);
            }
        }
    }
}
