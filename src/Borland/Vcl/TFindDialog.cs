/*
 * Wraps the Win32 modeless Find dialog. Execute packs the options, an optional template and copies
 * of the find and replace strings into a native FINDREPLACE block, which a TFindDlgResources
 * object holds, and opens the window through LaunchDialog. FindReplaceDialogHook runs the base
 * hook, moves the window to any stored position on WM_INITDIALOG and subclasses it with
 * FindReplaceWndProc. That procedure keeps Application.DialogHandle in step with activation. On
 * WM_NCDESTROY it reads the edited strings back into FindText and ReplaceText, then frees the
 * native memory and the resources object. Dispose and CloseDialog close a window that is still
 * open, and Dispose frees whatever the window procedure has not.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Windows.Forms;

using Borland.Delphi;
using Borland.Vcl;
using CommonDialogs;
using Interop;

namespace Borland.Vcl
{
    /// <summary>
    /// Implements the standard Windows Find dialog box.
    /// </summary>
    [TUnitName("Borland.Vcl.Dialogs")]
    public class TFindDialog : TCommonDialog
    {
        /// <summary>
        /// Message and SetWindowPos constants used by the hook, the subclassed window procedure,
        /// Dispose and CloseDialog.
        /// </summary>
        private const uint WM_DESTROY = 0x0002;
        private const uint WM_CLOSE = 0x0010;
        private const uint WM_NCDESTROY = 0x0082;
        private const uint WM_NCACTIVATE = 0x0086;
        private const uint WM_INITDIALOG = 0x0110;
        private const int GWL_WNDPROC = -4;
        private const uint SWP_NOSIZE = 0x0001;
        private const uint SWP_NOZORDER = 0x0004;
        private const uint SWP_NOACTIVATE = 0x0010;

        /// <summary>
        /// Option bits; bit n selects FindOptionFlags[n] when Execute builds the native flags.
        /// </summary>
        internal TFindOptions FindOptionsValue;
        /// <summary>
        /// The stored position; (-1,-1) leaves the dialog where the system places it.
        /// </summary>
        internal TPoint DialogPositionValue;
        internal TNotifyEvent FindHandler;
        internal TNotifyEvent ReplaceHandler;
        /// <summary>
        /// Native state of the open dialog; null before the first Execute and again after
        /// WM_NCDESTROY or Dispose frees it.
        /// </summary>
        internal TFindDlgResources Resources;
        /// <summary>
        /// The window procedure replaced at WM_INITDIALOG; FindReplaceWndProc passes every message
        /// on to it.
        /// </summary>
        internal IntPtr OldWndProc;
        internal string FindTextValue;
        internal string ReplaceTextValue;
        /// <summary>
        /// Holding both delegates in fields keeps them reachable while native code may still call
        /// them through the pointers it was given.
        /// </summary>
        internal TFNCommDlgHook HookDelegate;
        internal TFNWndProc DialogWndProc;
        /// <summary>
        /// RegisterWindowMessage returns the same id for the same string, so this message id is
        /// shared by every window that registers that string.
        /// </summary>
        private static uint FindReplaceMessage;

        static TFindDialog()
        {
            FindReplaceMessage = NativeMethods.RegisterWindowMessage(Strings.ResourceStrings.ResolveString(629474));
        }

        /// <summary>
        /// Defaults are a downward search, no stored position and empty texts; both delegates are
        /// built once here and reused by every Execute.
        /// </summary>
        public TFindDialog(Component AOwner) : base(AOwner)
        {
            this.FindOptionsValue = TFindOptions.frDown;
            this.DialogPositionValue.X = -1;
            this.DialogPositionValue.Y = -1;
            this.FindTextValue = "";
            this.ReplaceTextValue = "";
            this.HookDelegate = new TFNCommDlgHook(FindReplaceDialogHook);
            this.DialogWndProc = new TFNWndProc(FindReplaceWndProc);
        }

        internal string GetFindText()
        {
            return this.FindTextValue;
        }

        internal void SetFindText([In] string value)
        {
            this.FindTextValue = value;
        }

        /// <summary>
        /// Reads through Position, so while the dialog is open this is the live window's left edge,
        /// not the stored value.
        /// </summary>
        internal int GetLeft()
        {
            return this.Position.X;
        }

        /// <summary>
        /// Keeps the current Top, so setting Left alone moves the dialog only horizontally.
        /// </summary>
        internal void SetLeft(int value)
        {
            this.SetPosition(Borland.Vcl.Units.Types.Point(value, this.Top));
        }

        /// <summary>
        /// While a window exists its screen rectangle takes precedence; otherwise the last value
        /// set, or (-1,-1), is returned.
        /// </summary>
        internal TPoint GetPosition()
        {
            TPoint result = this.DialogPositionValue;
            if (this.Resources != null && (this.Resources.WindowHandle != IntPtr.Zero))
            {
                TRect r;
                NativeMethods.GetWindowRect(this.Resources.WindowHandle, out r);
                result = r.TopLeft;
            }
            return result;
        }

        internal void SetPosition([In] TPoint value)
        {
            // The comparison is against the stored point, not the live window. A changed point is
            // stored and, if the dialog is open, applied at once without resizing, reordering or
            // activating it.
            if ((this.DialogPositionValue.X != value.X) || (this.DialogPositionValue.Y != value.Y))
            {
                this.DialogPositionValue = value;
                if (this.Resources != null && (this.Resources.WindowHandle != IntPtr.Zero))
                {
                    TFindDlgResources dlg = this.Resources;
                    NativeMethods.SetWindowPos(dlg.WindowHandle, IntPtr.Zero, value.X, value.Y, 0, 0, SWP_NOSIZE | SWP_NOZORDER | SWP_NOACTIVATE);
                }
            }
        }

        internal string GetReplaceText()
        {
            return this.ReplaceTextValue;
        }

        internal void SetReplaceText([In] string value)
        {
            this.ReplaceTextValue = value;
        }

        internal int GetTop()
        {
            return this.Position.Y;
        }

        /// <summary>
        /// Keeps the current Left, so only the vertical position changes.
        /// </summary>
        internal void SetTop(int value)
        {
            this.SetPosition(Borland.Vcl.Units.Types.Point(this.Left, value));
        }

        internal string ReadReplaceText()
        {
            return this.GetReplaceText();
        }

        internal void WriteReplaceText([In] string Value)
        {
            this.SetReplaceText(Value);
        }

        internal TNotifyEvent GetReplaceHandler()
        {
            return this.ReplaceHandler;
        }

        internal void SetReplaceHandler(TNotifyEvent value)
        {
            this.ReplaceHandler = value;
        }

        /// <summary>
        /// Single-handler event: add replaces any earlier handler, and remove clears it only when
        /// the given handler is the one stored.
        /// </summary>
        [Browsable(false)]
        internal event TNotifyEvent OnReplace2
        {
            add
            {
                this.SetReplaceHandler(value);
            }
            remove
            {
                if (this.GetReplaceHandler() == value)
                {
                    this.SetReplaceHandler(null);
                }
            }
        }

        /// <summary>
        /// Runs only once, guarded by Disposed_. An open window gets WM_CLOSE synchronously, then
        /// any native memory still held is released: both text buffers, the FINDREPLACE block and
        /// the hook stub.
        /// </summary>
        public override void Dispose()
        {
            if (!this.Disposed_)
            {
                TFindDlgResources dlg = this.Resources;
                if (dlg != null && dlg.WindowHandle != IntPtr.Zero)
                {
                    // closing dialog will prevent errors if still someone is displaying it
                    NativeMethods.SendMessage(dlg.WindowHandle, WM_CLOSE, IntPtr.Zero, IntPtr.Zero);
                    // If the WM_CLOSE leads to WM_NCDESTROY, that path has already zeroed
                    // StructPointer and HookStub on this same object, so the checks below find
                    // nothing left to free.
                    dlg.WindowHandle = IntPtr.Zero;
                }

                if (dlg != null)
                {
                    if (dlg.StructPointer != IntPtr.Zero)
                    {
                        // The buffer addresses are read back from the native block, since only the
                        // block records them.
                        tagFINDREPLACE obj = (tagFINDREPLACE) Marshal.PtrToStructure(dlg.StructPointer, typeof(tagFINDREPLACE));
                        if (obj.lpstrFindWhat != IntPtr.Zero)
                        {
                            Marshal.FreeHGlobal(obj.lpstrFindWhat);
                        }
                        if (obj.lpstrReplaceWith != IntPtr.Zero)
                        {
                            Marshal.FreeHGlobal(obj.lpstrReplaceWith);
                        }
                        Marshal.FreeHGlobal(dlg.StructPointer);
                        dlg.StructPointer = IntPtr.Zero;
                    }

                    if (dlg.HookStub != null)
                    {
                        Borland.Vcl.Units.WinUtils.FreeObjectInstance(dlg.HookStub);
                        dlg.HookStub = null;
                        this.wndProcThunk = null;
                    }

                    // FreeAndNil leaves the local null, so Resources ends null and a later Execute
                    // builds fresh resources.
                    GC.SuppressFinalize(dlg);
                    object res = this.Resources;
                    Borland.Vcl.Units.SysUtils.FreeAndNil(ref res);
                    this.Resources = res as TFindDlgResources;
                }

                base.Dispose();
                this.Disposed_ = true;
            }
        }

        /// <summary>
        /// Posts rather than sends WM_CLOSE, so it returns at once and the window closes later from
        /// the message loop; it does nothing when no dialog is open.
        /// </summary>
        public void CloseDialog()
        {
            if (this.Resources != null && this.Resources.WindowHandle != IntPtr.Zero)
            {
                TFindDlgResources fd = this.Resources;
                NativeMethods.PostMessage(fd.WindowHandle, WM_CLOSE, IntPtr.Zero, IntPtr.Zero);
            }
        }

        /// <summary>
        /// The base DialogHook sees every message first and its result is returned, except on
        /// WM_INITDIALOG, where the window is placed and subclassed.
        /// </summary>
        [return: THandle]
        public IntPtr FindReplaceDialogHook([THandle] IntPtr Wnd, uint Msg, [THandle] IntPtr WParam, [THandle] IntPtr LParam)
        {
            IntPtr result = this.DialogHook(Wnd, Msg, WParam, LParam);
            if (Msg == WM_INITDIALOG)
            {
                // LaunchDialog has not yet stored the window handle during WM_INITDIALOG, so Left
                // and Top return DialogPositionValue. Only (-1,-1) keeps the system's placement;
                // if just one coordinate is set, both values are applied.
                if (this.Left != -1 || this.Top != -1)
                {
                    NativeMethods.SetWindowPos(Wnd, IntPtr.Zero, this.Left, this.Top, 0, 0, SWP_NOSIZE | SWP_NOZORDER | SWP_NOACTIVATE);
                }
                // Subclasses the dialog; OldWndProc is set here, before FindReplaceWndProc
                // receives any message it must forward.
                this.OldWndProc = NativeMethods.SetWindowLong(Wnd, GWL_WNDPROC, this.DialogWndProc);
                // A nonzero result on WM_INITDIALOG lets the system set the default keyboard
                // focus.
                result = ((IntPtr) 1);
            }
            return result;
        }

        /// <summary>
        /// Application.DialogHandle names this window while it is active. It is set when the window
        /// activates and no other window holds it, and cleared when it deactivates or is destroyed
        /// while still holding it. Apart from WM_NCDESTROY, each message is then forwarded to the
        /// original procedure.
        /// </summary>
        [return: THandle]
        public IntPtr FindReplaceWndProc([THandle] IntPtr Wnd, uint Msg, [THandle] IntPtr WParam, [THandle] IntPtr LParam)
        {
            IntPtr result;
            switch (Msg)
            {
            case WM_DESTROY:
                if (Borland.Vcl.Units.Forms.Application.DialogHandle == Wnd)
                {
                    Borland.Vcl.Units.Forms.Application.DialogHandle = IntPtr.Zero;
                }
                break;
            case WM_NCACTIVATE:
                if (WParam != IntPtr.Zero)
                {
                    if (Borland.Vcl.Units.Forms.Application.DialogHandle == IntPtr.Zero)
                    {
                        Borland.Vcl.Units.Forms.Application.DialogHandle = Wnd;
                    }
                }
                else
                {
                    if (Borland.Vcl.Units.Forms.Application.DialogHandle == Wnd)
                    {
                        Borland.Vcl.Units.Forms.Application.DialogHandle = IntPtr.Zero;
                    }
                }
                break;
            case WM_NCDESTROY:
                // The original procedure handles WM_NCDESTROY before the native state is freed.
                // After that the handle and old procedure are cleared, the stub is released, and
                // the edited texts are read back before their buffers are freed.
                result = NativeMethods.CallWindowProc(this.OldWndProc, Wnd, Msg, WParam, LParam);
                this.Resources.WindowHandle = IntPtr.Zero;
                this.OldWndProc = ((IntPtr) 0);
                if (this.Resources.HookStub != null)
                {
                    Borland.Vcl.Units.WinUtils.FreeObjectInstance(this.Resources.HookStub);
                    this.Resources.HookStub = null;
                    this.wndProcThunk = null;
                }
                if (this.Resources.StructPointer != IntPtr.Zero)
                {
                    tagFINDREPLACE obj = (tagFINDREPLACE) Marshal.PtrToStructure(this.Resources.StructPointer, typeof(tagFINDREPLACE));
                    if (obj.lpstrFindWhat != IntPtr.Zero)
                    {
                        // Copies the text the dialog last wrote to its buffer before that buffer
                        // is freed, so FindText and ReplaceText keep the user's edits after the
                        // window closes.
                        this.FindText = Marshal.PtrToStringAuto(obj.lpstrFindWhat);
                        Marshal.FreeHGlobal(obj.lpstrFindWhat);
                    }
                    if (obj.lpstrReplaceWith != IntPtr.Zero)
                    {
                        this.WriteReplaceText(Marshal.PtrToStringAuto(obj.lpstrReplaceWith));
                        Marshal.FreeHGlobal(obj.lpstrReplaceWith);
                    }
                    Marshal.FreeHGlobal(this.Resources.StructPointer);
                    this.Resources.StructPointer = IntPtr.Zero;
                }
                // Resources ends null after this, so a later Execute creates a new window and new
                // buffers.
                GC.SuppressFinalize(this.Resources);
                object aO = this.Resources;
                Borland.Vcl.Units.SysUtils.FreeAndNil(ref aO);
                this.Resources = (aO as TFindDlgResources);
                // Returns here because the original procedure has already run above.
                return result;
            }
            result = NativeMethods.CallWindowProc(this.OldWndProc, Wnd, Msg, WParam, LParam);
            return result;
        }

        /// <summary>
        /// Raises OnFind when a handler is assigned and does nothing otherwise; Replace does the
        /// same for the replace handler.
        /// </summary>
        protected internal virtual void Find()
        {
            if (this.FindHandler != null)
            {
                this.FindHandler(this);
            }
        }

        protected internal virtual void Replace()
        {
            if (this.ReplaceHandler != null)
            {
                this.ReplaceHandler(this);
            }
        }

        /// <summary>
        /// The FINDREPLACE flag of each TFindOption, by the option's ordinal.
        /// </summary>
        internal static readonly uint[] FindOptionFlags = {
            0x1, 0x8, 0x8000, 0x10000, 0x4000, 0x4, 0x800, 0x400, 0x1000, 0x10, 0x20, 0x2, 0x80 };

        /// <summary>
        /// Shows the modeless dialog owned by ParentWnd, or brings it to the front when it is
        /// already open. The dialog edits a copy of FindText (and ReplaceText); OnFind and OnReplace
        /// follow from the dialog's messages. False when the dialog could not be created.
        /// </summary>
        public override bool Execute([THandle] IntPtr ParentWnd)
        {
            // Returns true without rebuilding anything, so option or text changes made since the
            // window opened do not reach it.
            if (this.Resources != null && this.Resources.WindowHandle != IntPtr.Zero)
            {
                NativeMethods.BringWindowToTop(this.Resources.WindowHandle);
                return true;
            }
            // Each buffer holds 256 characters, and the lengths given to the dialog are in bytes,
            // e.g. 256 × 2 = 512 when SystemDefaultCharSize is 2.
            const int bufferChars = 256;
            int bufferBytes = bufferChars * Marshal.SystemDefaultCharSize;
            this.Resources = new TFindDlgResources();
            tagFINDREPLACE findReplace = default(tagFINDREPLACE);
            findReplace.lStructSize = (uint)Marshal.SizeOf(typeof(tagFINDREPLACE));
            findReplace.hWndOwner = ParentWnd;
            findReplace.hInstance = Borland.Vcl.Units.WinUtils.HInstance();
            // FR_ENABLEHOOK, and the flag of each chosen option.
            uint flags = 0x100;
            // Only the table's bits are read; higher option bits are ignored. For example, bits 0
            // and 2 set give 0x100 | 0x1 | 0x8000 = 0x8101.
            for (int option = 0; option < FindOptionFlags.Length; option++)
            {
                if (((uint)this.FindOptionsValue & (1u << option)) != 0)
                    flags |= FindOptionFlags[option];
            }
            if (!string.IsNullOrEmpty(this.Template))
            {
                // FR_ENABLETEMPLATE
                flags |= 0x200;
                findReplace.lpTemplateName = this.Template;
            }
            findReplace.Flags = flags;
            // Each buffer is a separate native copy of the text, so FindText and ReplaceText
            // change only when WM_NCDESTROY reads the buffers back.
            findReplace.lpstrFindWhat = CopyToBuffer(this.FindTextValue, bufferChars);
            findReplace.wFindWhatLen = (ushort)bufferBytes;
            findReplace.lpstrReplaceWith = CopyToBuffer(this.ReplaceTextValue, bufferChars);
            findReplace.wReplaceWithLen = (ushort)bufferBytes;
            findReplace.lpfnHook = this.HookDelegate;
            // The block is copied into unmanaged memory after the buffers are filled. Its address
            // lets the window procedure and Dispose find and free the buffers later.
            this.Resources.StructPointer = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(tagFINDREPLACE)));
            Marshal.StructureToPtr(findReplace, this.Resources.StructPointer, false);
            // LaunchDialog reports -1 when a window was created, so any nonzero result counts as
            // success.
            return (int)LaunchDialog(this.Resources.StructPointer) != 0;
        }

        /// <summary>A zeroed native buffer of Chars characters holding Text (cut to fit).</summary>
        internal static IntPtr CopyToBuffer(string Text, int Chars)
        {
            // Null counts as empty. Text of Chars or more characters is cut to Chars-1, e.g. 300
            // characters with Chars 256 keep 255, so the last slot stays zero.
            int charSize = Marshal.SystemDefaultCharSize;
            IntPtr buffer = Marshal.AllocHGlobal(Chars * charSize);
            // Zero-fills the whole buffer first, so the copied text is always followed by a
            // terminating zero.
            Marshal.Copy(new byte[Chars * charSize], 0, buffer, Chars * charSize);
            string text = Text ?? "";
            if (text.Length >= Chars)
                text = text.Substring(0, Chars - 1);
            if (charSize == 1)
            {
                // With one-byte characters the text is encoded in the system default code page;
                // otherwise its UTF-16 characters are copied unchanged.
                byte[] bytes = System.Text.Encoding.Default.GetBytes(text);
                Marshal.Copy(bytes, 0, buffer, bytes.Length);
            }
            else
                Marshal.Copy(text.ToCharArray(), 0, buffer, text.Length);
            return buffer;
        }

        /// <summary>
        /// Stores the handle returned by the native FindText call in Resources and returns -1 for a
        /// created window. It returns 0 when creation failed or Resources is null.
        /// </summary>
        protected internal override LongBool LaunchDialog(IntPtr DialogData)
        {
            if (this.Resources != null)
            {
                this.Resources.WindowHandle = CommonDialogNative.FindText(DialogData);
                return (LongBool)(this.Resources.WindowHandle != IntPtr.Zero ? -1 : 0);
            }
            else
            {
                return (LongBool)0;
            }
        }

        [Browsable(false)]
        public int Left
        {
            get
            {
                return this.GetLeft();
            }
            set
            {
                this.SetLeft(value);
            }
        }

        /// <summary>
        /// Reading Position while the dialog is open gives the live window's corner; setting it
        /// stores the point and moves an open window.
        /// </summary>
        [Browsable(false)]
        public TPoint Position
        {
            get
            {
                return this.GetPosition();
            }
            set
            {
                this.SetPosition(value);
            }
        }

        [Browsable(false)]
        public int Top
        {
            get
            {
                return this.GetTop();
            }
            set
            {
                this.SetTop(value);
            }
        }

        /// <summary>
        /// Specifies the text to search for.
        /// </summary>
        [Browsable(true)]
        public string FindText
        {
            get
            {
                return this.GetFindText();
            }
            set
            {
                this.SetFindText(value);
            }
        }

        /// <summary>
        /// Controls the appearance and operation of the search.
        /// </summary>
        /// <remarks>
        /// Use this property to work with search options for your Find dialog box. This property is called after you select the Find Next button and corresponds to flags used in the Find dialog box Windows API call.
        /// 
        /// At design time, you can set the value of this property. The default value includes the frDown option. At run time, the property receives the value of the search options the user selected in the dialog box.
        /// 
        /// For more information about the API flags, see the pszFindWhat and Flags fields for the FINDREPLACE structure with the Platform SDK.
        /// </remarks>
        [Browsable(true)]
        [DefaultValue((short)1)]
        public TFindOptions Options
        {
            get
            {
                return this.FindOptionsValue;
            }
            set
            {
                this.FindOptionsValue = value;
            }
        }

        /// <summary>
        /// OnFind, like OnReplace2, holds at most one handler at a time.
        /// </summary>
        public TNotifyEvent get_OnFind()
        {
            return this.FindHandler;
        }

        public void set_OnFind(TNotifyEvent Value)
        {
            this.FindHandler = Value;
        }

        /// <summary>
        /// Implements the OnFind event.
        /// </summary>
        /// <remarks>
        /// Write an OnFind event handler to track the user_s selection of the Find Next button in your Find dialog box. The event is called when a search should take place.
        /// </remarks>
        public event TNotifyEvent OnFind
        {
            add
            {
                this.set_OnFind(value);
            }
            remove
            {
                if (this.get_OnFind() == value)
                {
                    this.set_OnFind(null);
                }
            }
        }

        /// <summary>
        /// Class reference for TFindDialog: CreateInstance builds a dialog for an owner, and the
        /// parent class reference is the common dialog's shared instance.
        /// </summary>
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class FindDialogMetaclass : TCommonDialog.CommonDialogClass
        {
            public static FindDialogMetaclass FindDialogInstance;

            public FindDialogMetaclass()
            {
                FInstanceTypeHandle = typeof(TFindDialog).TypeHandle;
                FClassParent = TCommonDialog.CommonDialogClass.SharedInstance;
            }

            static FindDialogMetaclass()
            {
                FindDialogInstance = new FindDialogMetaclass();
            }

            public override object CreateInstance(Component AOwner)
            {
                object Result = new TFindDialog(AOwner);
                return Result;
            }
        }
    }

    /// <summary>
    /// Native state of one open Find dialog: its window handle, the FINDREPLACE block address and
    /// the hook stub. The other members forward to TObjectHelper.
    /// </summary>
    [TUnitName("Borland.Vcl.Dialogs")]
    public class TFindDlgResources
    {
        internal IntPtr WindowHandle;
        internal IntPtr StructPointer;
        internal TFNWndProc HookStub;

        public void Free()
        {
            TObjectHelper.Free(this);
        }

        [return: TAliasType(typeof(ComponentClassType))]
        public ComponentClassType ClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        [TMethod(4u)]
        public static string ClassName(FindDlgResourcesMetaclass Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [TMethod(4u)]
        static public bool ClassNameIs(FindDlgResourcesMetaclass Self, /* const */ [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [return: TAliasType(typeof(ComponentClassType))]
        [TMethod(4u)]
        public static ComponentClassType ClassParent(FindDlgResourcesMetaclass Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [TMethod(4u)]
        public static Type ClassInfo(FindDlgResourcesMetaclass Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [TMethod(4u)]
        public static bool InheritsFrom(FindDlgResourcesMetaclass Self, ComponentClassType AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [TMethod(4u)]
        public static MemberInfo MethodAddress(FindDlgResourcesMetaclass Self, /* const */ [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [TMethod(4u)]
        public static string MethodName(FindDlgResourcesMetaclass Self, MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }

        public object FieldAddress(/* const */ [In] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }

        /// <summary>
        /// Class reference for TFindDlgResources, built once in the static constructor;
        /// CreateInstance returns a new, empty resources object.
        /// </summary>
        [CLSCompliant(false)]
        [ComVisible(false)]
        public class FindDlgResourcesMetaclass : ComponentClassType
        {
            public static FindDlgResourcesMetaclass FindDlgResourcesInstance;

            public FindDlgResourcesMetaclass()
            {
                FInstanceTypeHandle = typeof(TFindDlgResources).TypeHandle;
            }

            static FindDlgResourcesMetaclass()
            {
                FindDlgResourcesInstance = new FindDlgResourcesMetaclass();
            }

            public virtual object CreateInstance()
            {
                object Result = new TFindDlgResources();
                return Result;
            }
        }
    }
}
