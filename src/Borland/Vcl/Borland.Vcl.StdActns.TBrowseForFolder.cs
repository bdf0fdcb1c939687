namespace Borland.Vcl {
#pragma warning disable 105
    using System;
    using System.Runtime.CompilerServices;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;

    using ShellInterop;
    using BrowseFlagTable;
    

    [Borland.Delphi.TUnitName("Borland.Vcl.StdActns")]
    public partial class TBrowseForFolder : TCommonDialogAction
    {
        /// <summary>
        /// Folder2 is both the folder preselected when the dialog opens and, after an accepted run,
        /// the picked path.
        /// </summary>
        internal TBrowseOptions BrowseOptions2;
        
        internal string Folder2;
        
        internal TBrowseForFolderCallbackEvent OnCallback2;
        
        internal TBrowseForFolderCallbackEvent OnValidate2;
        
        internal string RootDir2;
        
        internal string DialogCaption2;
        
        internal BFFCALLBACK CallbackDelegate;
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal string ResolveDialogCaption()
        {
            string a = DialogCaption2;
            if ((a?.Length ?? 0) == 0) {
                a = Caption;
            }

            return a;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [FileIOPermission(SecurityAction.Demand, Unrestricted=true)]
        internal string GetFolder()
        {
            return Folder2;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [FileIOPermission(SecurityAction.Demand, Unrestricted=true)]
        internal string GetRootDir()
        {
            return RootDir2;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [FileIOPermission(SecurityAction.Demand, Unrestricted=true)]
        internal void SetFolder(string a)
        {
            // The value is stored only when it differs, and nothing else happens on a change.
            if (Borland.Delphi.Units.System.CompareStrings(a, Folder2) != 0) {
                Folder2 = a;
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [FileIOPermission(SecurityAction.Demand, Unrestricted=true)]
        internal void SetRootDir(string a)
        {
            if (Borland.Delphi.Units.System.CompareStrings(a, RootDir2) != 0) {
                RootDir2 = a;
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int BrowseCallbackProc([THandle] IntPtr Wnd, uint a, [THandle] IntPtr lParam, [THandle] IntPtr lpData)
        {
            int b;
            // Messages 3 and 4 go only to OnValidate. Every other message, including 1, goes
            // through DoCallback. The int returned is handed back to the shell.
            if (
                a == 3u ||
                a == 4u
            )  {
                b = DoValidate(Wnd, a, lParam, lpData);
            }
            else 
            {
                b = DoCallback(Wnd, a, lParam, lpData);
            }

            return b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: Borland.Delphi.TAliasType(typeof(TCommonDialog.CommonDialogClass))]
        protected internal override TCommonDialog.CommonDialogClass GetDialogClass()
        {
            // This returns null because no TCommonDialog component is used; ExecuteTarget builds
            // and shows the shell dialog itself.
            return null;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal int DoCallback([THandle] IntPtr Wnd, uint uMsg, [THandle] IntPtr lParam, [THandle] IntPtr lpData)
        {
            TMonitor a;
            int b = 0;
            // On message 1 the dialog is centred and preselected before OnCallback runs, so a
            // handler can still move it or change the selection.
            if (uMsg == 1u)
            {
                // Application.MainForm must be set here, or reading its Handle throws. For
                // example, a monitor 1920 pixels wide and a dialog 400 wide give x = (1920 - 400)
                // / 2 = 760.
                a = Borland.Vcl.Units.Forms.Screen.MonitorFromWindow(Borland.Vcl.Units.Forms.Application.MainForm.Handle, TMonitorDefaultTo.mdNearest);
                TRect c;
                Interop.NativeMethods.GetWindowRect(Wnd, out c);
                Interop.NativeMethods.SetWindowPos(Wnd, IntPtr.Zero, (a.Width - (c.Right - c.Left)) / 2, (a.Height - (c.Bottom - c.Top)) / 2, 0, 0, 5u);
                // The selection is sent only when Folder is non-empty. The message id follows the
                // character size of the string: 1126 for one-byte and 1127 for two-byte
                // characters.
                if (Borland.Delphi.Units.System.CompareStrings(Folder2, "") != 0) {
                    if (Marshal.SystemDefaultCharSize == 1) {
                        Borland.Vcl.Units.Messages.SendTextMessage(Wnd, 1126u, (IntPtr) 1, Folder2);
                    }
                    else 
                    {
                        Borland.Vcl.Units.Messages.SendTextMessage(Wnd, 1127u, (IntPtr) 1, Folder2);
                    }
                }
            }

            // b starts at 0 and the handler may change it through ref. Without a handler 0 is
            // returned.
            if (OnCallback2 != null) {
                OnCallback2(this, Wnd, uMsg, lParam, lpData, ref b);
            }
            else 
            {
                b = 0;
            }

            return b;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal int DoValidate([THandle] IntPtr Wnd, uint uMsg, [THandle] IntPtr lParam, [THandle] IntPtr lpData)
        {
            // This follows the same contract as DoCallback: OnValidate starts from 0 and may set
            // the result, and with no handler the shell gets 0.
            int a = 0;
            if (OnValidate2 != null) {
                OnValidate2(this, Wnd, uMsg, lParam, lpData, ref a);
            }
            else 
            {
                a = 0;
            }

            return a;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [FileIOPermission(SecurityAction.LinkDemand, Unrestricted=true)]
        public override void ExecuteTarget(object Target)
        {
            TBrowseForFolderOption a;
            object b;
            uint c;
            IntPtr e;
            IntPtr f;
            _browseinfo h = default;
            // This is reset before BeforeExecute fires, so it stays false on every path that shows
            // no dialog.
            FExecuteResult = false;
            if (FBeforeExecute != null) {
                FBeforeExecute(this);
            }

            IMalloc l = default(IMalloc);
            IShellFolder n = default(IShellFolder);
            IntPtr o;
            string p;
            uint r;
            uint s = default(uint);
            // If SHGetMalloc fails or yields null, nothing is shown and neither DoAccept nor
            // DoCancel runs. BeforeExecute has already fired by then.
            if (global::ShellFolders.ShellFolderApi.SHGetMalloc(ref l) == 0) {
                if (l != null) {
                    // This buffer is freed in the outer finally on every path, including
                    // exceptions from the dialog or from handlers.
                    o = Marshal.AllocHGlobal(260 * Marshal.SystemDefaultCharSize);
                    try {
                        e = IntPtr.Zero;
                        p = RootDir2;
                        // With RootDir null or empty, pidlRoot stays IntPtr.Zero and the dialog
                        // uses its default root. Otherwise the path is parsed into an item list by
                        // the desktop folder.
                        if ((p?.Length ?? 0) != 0) {
                            global::ShellFolders.ShellFolderApi.SHGetDesktopFolder(ref n);
                            n.ParseDisplayName(Borland.Vcl.Units.Forms.Application.Handle, IntPtr.Zero, p, out r, out e, ref s);
                        }

                        // The delegate is kept in a field so it stays reachable while native code
                        // holds a pointer to it. It is created once and reused on later runs.
                        if (CallbackDelegate == null) {
                            CallbackDelegate = BrowseCallbackProc;
                        }

                        h.hwndOwner = Borland.Vcl.Units.Forms.Application.Handle;
                        h . pidlRoot = e;
                        h . pszDisplayName = o;
                        h . lpszTitle = DialogCaption;
                        h . lpfn = CallbackDelegate;
                        h . lParam = IntPtr.Zero;
                        a = TBrowseForFolderOption.bifBrowseForComputer;
                        do {
                            // Each option's ordinal is both its bit in BrowseOptions2 and its
                            // index into FlagValues. For example, an option with ordinal 4 tests
                            // mask bit 16 (1 << 4) and, if that bit is set, adds FlagValues[4] = 2
                            // to ulFlags. ulFlags starts at 0 from the default struct, so these
                            // ORs alone build it.
                            if ((uint)(ushort) ((int) BrowseOptions2 & (1 << (((byte) a))))!=0) {
                                h.ulFlags = h.ulFlags | BrowseFlagMap.FlagValues[(byte)a];
                            }

                            a = (TBrowseForFolderOption) (((byte) a) + 1);
                        } while ((byte) a != BrowseFlagMap.FlagValues.Length);
                        if ((
                                BrowseOptions2 & TBrowseOptions.bifUseNewUI
                            ) != 0) {
                            // ApartmentState 0 is STA. On any other apartment the option is
                            // dropped without calling CoInitializeEx. On an STA thread
                            // CoInitializeEx runs, and the option is also dropped if it returns
                            // -2147417850.
                            if (
                                ((uint) System.Threading.Thread.CurrentThread.ApartmentState != 0u) || 
                                ComInterop.OleNativeMethods.CoInitializeEx(IntPtr.Zero, 2) == -2147417850
                            ) {
                                // 4294967231 is 0xFFFFFFBF, so this clears only the 64 bit, the
                                // value FlagValues holds at index 6, and keeps every other flag.
                                h.ulFlags = h.ulFlags & 4294967231u;
                            }
                        }

                        try {
                            // The task windows and the error mode are changed only around the
                            // modal call. The finally restores them in reverse order from the
                            // saved values c and b, also when the call throws.
                            b = Borland.Vcl.Units.Forms.DisableTaskWindows(IntPtr.Zero);
                            c = Interop.NativeMethods.SetErrorMode(1u);
                            try {
                                f = global::ShellFolders.ShellFolderApi.SHBrowseForFolder(ref h);
                            } finally {
                                Interop.NativeMethods.SetErrorMode(c);
                                Borland.Vcl.Units.Forms.EnableTaskWindows(b);
                            }
                        } finally {
                            // This is the same test as before the call (option set and thread
                            // STA), so CoUninitialize runs exactly when CoInitializeEx was called
                            // above, even if SHBrowseForFolder throws.
                            if ((
                                    BrowseOptions2 & TBrowseOptions.bifUseNewUI
                                ) != 0 && 
                                System.Threading.Thread.CurrentThread.ApartmentState == System.Threading.ApartmentState.STA) {
                                ComInterop.OleNativeMethods.CoUninitialize();
                            }
                        }

                        // A zero item list means no folder was picked. Only then is DoCancel
                        // raised, and Folder keeps its previous value.
                        FExecuteResult = f != IntPtr.Zero;
                        if (FExecuteResult) {
                            // The path must be read from the item list before l.Free releases it.
                            // The buffer o, also used as pszDisplayName, is overwritten here and
                            // copied into Folder2 before DoAccept, so accept handlers see the new
                            // Folder.
                            global::ShellFolders.ShellFolderApi.SHGetPathFromIDList(f, o);
                            l.Free(f);
                            Folder2 = Marshal.PtrToStringAuto(o);
                            DoAccept();
                        }
                        else 
                        {
                            DoCancel();
                        }
                    }
                    finally {
                        Marshal.FreeHGlobal(o);
                    }
                }
            }
        }

        [Browsable(false)]
        public string Folder
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return GetFolder();
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { SetFolder(value); }
        }


        [Browsable(true)]
        public string Caption
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return base.Caption;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { base.Caption = value; }
        }

        [Browsable(true)]
        public string DialogCaption
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ResolveDialogCaption();
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { DialogCaption2 = value; }
        }
        
        /// <summary>Stores the options the folder dialog is shown with.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetBrowseOptions(TBrowseOptions Value)
        {
            BrowseOptions2 = Value;
        }

        [Browsable(true)]
        public TBrowseOptions BrowseOptions
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return BrowseOptions2;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { SetBrowseOptions(value); }
        }

        [Browsable(true)]
        [DefaultValue((short)(-1))]
        public bool Enabled
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return base.Enabled;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { base.Enabled = value; }
        }

        [Browsable(true)]
        [DefaultValue(0)]
        public THelpContext HelpContext
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return base.HelpContext;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { base.HelpContext = value; }
        }

        [Browsable(true)]
        public string HelpKeyword
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return base.HelpKeyword;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { base.HelpKeyword = value; }
        }

        [Browsable(true)]
        [DefaultValue((short)0)]
        public THelpType HelpType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return base.HelpType;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { base.HelpType = value; }
        }

        [Browsable(true)]
        public string Hint
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return base.Hint;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { base.Hint = value; }
        }

        [Browsable(true)]
        [TImageIndex]
        [DefaultValue(-1)]
        public int ImageIndex
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            [return: TImageIndex]
            get {
                return base.ImageIndex;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            [param: TImageIndex]
            set { base.ImageIndex = value; }
        }

        [Browsable(true)]
        public string RootDir
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            
            get
            {
                return GetRootDir();
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { SetRootDir(value); }
        }

        [Browsable(true)]
        [DefaultValue((short)0)]
        public TShortCut ShortCut
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return base.ShortCut;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { base.ShortCut = value; }
        }

        [Browsable(true)]
        public TShortCutList SecondaryShortCuts
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return base.SecondaryShortCuts;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { base.SecondaryShortCuts = value; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool stored_SecondaryShortCuts()
        {
            return base.stored_SecondaryShortCuts();
        }

        [Browsable(true)]
        [DefaultValue((short)(-1))]
        public bool Visible
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return base.Visible;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { base.Visible = value; }
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public TNotifyEvent get_BeforeExecute()
        {
            return base.get_BeforeExecute();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public void set_BeforeExecute(TNotifyEvent Value)
        {
            base.set_BeforeExecute(Value);
        }
        
        public event TNotifyEvent BeforeExecute
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                base.BeforeExecute += value;
                return ;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                base.BeforeExecute -= value;
                return ;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public TBrowseForFolderCallbackEvent get_OnCallback()
        {
            return OnCallback2;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public void set_OnCallback(TBrowseForFolderCallbackEvent Value)
        {
            OnCallback2 = Value;
        }
        public event TBrowseForFolderCallbackEvent OnCallback {
            // Only one handler is kept. Adding replaces any existing handler, and removing clears
            // it only if it is the one currently set.
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)] add { set_OnCallback(value); }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)] remove { if (OnCallback2 == value) set_OnCallback(null); }
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public TBrowseForFolderCallbackEvent get_OnValidate()
        {
            return OnValidate2;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public void set_OnValidate(TBrowseForFolderCallbackEvent Value)
        {
            OnValidate2 = Value;
        }
        public event TBrowseForFolderCallbackEvent OnValidate {
            // The same single-handler rule as OnCallback applies here.
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)] add { set_OnValidate(value); }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)] remove { if (OnValidate2 == value) set_OnValidate(null); }
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnAccept()
        {
            return base.get_OnAccept();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public void set_OnAccept(TNotifyEvent Value)
        {
            base.set_OnAccept(Value);
        }
        
        public event TNotifyEvent OnAccept
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                base.OnAccept += value;
                return ;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                base.OnAccept -= value;
                return ;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnCancel()
        {
            return base.get_OnCancel();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public void set_OnCancel(TNotifyEvent Value)
        {
            base.set_OnCancel(Value);
        }
        
        public event TNotifyEvent OnCancel
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                base.OnCancel += value;
                return ;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                base.OnCancel -= value;
                return ;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public THintEvent get_OnHint()
        {
            return base.get_OnHint();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public void set_OnHint(THintEvent Value)
        {
            base.set_OnHint(Value);
        }
        
        public event THintEvent OnHint
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                base.OnHint += value;
                return ;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                base.OnHint -= value;
                return ;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static TBrowseForFolder()
        {
            // This forces the unit's static initialization to run before this type is used.
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdActns).TypeHandle);
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public TBrowseForFolder(System.ComponentModel.Component AOwner) : base(AOwner)
        {
        }

        [ComVisible(false)]
        [CLSCompliant(false)]
        public class BrowseForFolderFactory : TCommonDialogAction.CommonDialogActionFactoryBase
        {
            public static BrowseForFolderFactory Instance;
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            public BrowseForFolderFactory()
            {
                FInstanceTypeHandle = typeof(TBrowseForFolder).TypeHandle;
                // This links the factory to the base action factory as its parent.
                FClassParent = TCommonDialogAction.CommonDialogActionFactoryBase.Instance;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            static BrowseForFolderFactory()
            {
                // The shared factory is created first, and then TBrowseForFolder's static
                // initialization is forced.
                Instance = new BrowseForFolderFactory();
                RuntimeHelpers.RunClassConstructor(typeof(TBrowseForFolder).TypeHandle);
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override object CreateInstance(System.ComponentModel.Component AOwner)
            {
                object a = new TBrowseForFolder (AOwner);
                return a;
            }
        }
    }
}

namespace BrowseFlagTable
{
#pragma warning disable 105
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [StructLayout(LayoutKind.Sequential, Size=1, Pack=1)]
    internal struct BrowseFlagMap
    {
        internal static readonly uint[] FlagValues;
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        static BrowseFlagMap()
        {
            // The unit's class constructor runs first, and only then is the table filled.
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdActns).TypeHandle);
            // Entry i is the shell flag for the option whose ordinal is i, as read by
            // ExecuteTarget. Adding or reordering options needs the same change here.
            FlagValues = new uint [] {4096u, 8192u, 16384u, 128u, 2u, 16u, 64u, 512u, 1024u, 8u, 1u, 32768u, 4u, 256u, 80u, 32u} ;
        }
    }
}
