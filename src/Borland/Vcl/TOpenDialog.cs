using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using App.Flags;
using CommonDialogs;
using Interop;

#pragma warning disable 1591

namespace Borland.Vcl
{
    using Borland.Delphi;
    using Borland.Vcl;

    using DelphiSystem = Borland.Delphi.Units.System;
    using StrUtils = Borland.Vcl.Units.StrUtils;
    using SysUtils = Borland.Vcl.Units.SysUtils;
    using Dialogs = Borland.Vcl.Units.Dialogs;
    using Messages = Borland.Vcl.Units.Messages;
    using Controls = Borland.Vcl.Units.Controls;
    using Types = Borland.Vcl.Units.Types;
    /// <summary>
    /// TOpenDialog component encapsulates the Windows Open common dialog box, which
    /// allows a user to select one or more files to open.
    /// </summary>
    /// <remarks>
    /// TOpenDialog component encapsulates the Windows Open common dialog box, which
    /// allows a user to select one or more files to open. Use the TOpenDialog to let the user
    /// search directories and select a file to open. When the user chooses the OK button, the
    /// TOpenDialog component closes, and the selected file is put into the FileName property.
    /// It is up to the application to open or do other processing on the file.
    /// </remarks>
    [TUnitName("Borland.Vcl.Dialogs")]
    public class TOpenDialog : TCommonDialog
    {
        /// <exclude />
        internal TStrings historyList;
        /// <exclude />
        internal TOpenOptions options;
        /// <exclude />
        internal string filter;
        /// <exclude />
        internal int filterIndex;
        /// <exclude />
        internal int selectedFilterIndex;
        /// <exclude />
        internal string initialDir;
        /// <exclude />
        internal string title;
        /// <exclude />
        internal string defaultExt;
        /// <exclude />
        internal string fileName;
        /// <exclude />
        internal TStrings files;
        /// <exclude />
        internal TFileEditStyle fileEditStyle;
        /// <exclude />
        internal TNotifyEvent selectionChange;
        /// <exclude />
        internal TNotifyEvent folderChange;
        /// <summary>
        /// This event is called when the user changes the file type using the drop-down list
        /// box control in the Open dialog box.
        /// </summary>
        internal TNotifyEvent typeChange;
        /// <summary>
        /// This event is called when necessary to determine if the specified dialog box
        /// should allow a user to close. The event returns a Boolean flag as a Parameter.
        /// </summary>
        internal TCloseQueryEvent canCloseHandler;
        /// <exclude />
        internal TIncludeItemEvent includeItemHandler;
        /// <summary>
        /// Specifies whether to use an updated Shell Open or Save dialog box.
        /// </summary>
        internal TOpenOptionsEx optionsEx;
        /// <exclude />
        internal TFNCommDlgHook explorerHook;
        /// <exclude />
        [MethodImpl(MethodImplOptions.NoInlining), System.Security.Permissions.FileIOPermission(System.Security.Permissions.SecurityAction.Demand, Unrestricted = true)]
        [return: TFileName()]
        internal string ResolveFileName()
        {
            int separatorPos;
            string result, path = default;

            // While the dialog window is open and new-style controls are on, FileName is read live
            // from the dialog's parent window, up to 260 characters, instead of from the stored
            // field. It can therefore differ from the last value assigned.
            if (Controls.NewStyleControls && THandleHelper.op_Inequality(windowHandle, 0L))
            {
                Messages.SendGetTextMessage(NativeMethods.GetParent(windowHandle), 1125u, THandleHelper.op_Implicit((ushort)260), ref path, 260, false);
                // Pos is 1-based. With the separator at position 8, the copy keeps characters 1 to
                // 7; with no separator (0), the whole text is returned.
                separatorPos = DelphiSystem.Pos(Strings.ResourceStrings.ResolveString(628484), path);

                if (separatorPos > 0)
                {
                    result = DelphiSystem.CopyStringPart(path, 1, separatorPos - 1);
                }
                else
                {
                    result = path;
                }
            }
            else
            {
                result = fileName;
            }

            return result;
        }
        /// <exclude />
        [MethodImpl(MethodImplOptions.NoInlining), System.Security.Permissions.FileIOPermission(System.Security.Permissions.SecurityAction.Demand, Unrestricted = true)]
        internal TStrings GetSelectedFiles()
        {
            return files;
        }
        /// <exclude />
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int GetFilterIndex()
        {
            int result;

            // While the dialog is open, this returns the index last reported by a type-change
            // notification. A value assigned to FilterIndex during that time goes into filterIndex
            // but is not returned until the handle is zero again.
            if (THandleHelper.op_Inequality(windowHandle, 0L))
            {
                result = selectedFilterIndex;
            }
            else
            {
                result = filterIndex;
            }

            return result;
        }
        /// <exclude />
        [MethodImpl(MethodImplOptions.NoInlining), System.Security.Permissions.FileIOPermission(System.Security.Permissions.SecurityAction.Demand, Unrestricted = true)]
        internal string GetInitialDir()
        {
            return initialDir;
        }
        /// <exclude />
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ReadLegacyIdent(TReader reader)
        {
            reader.ReadIdent();
        }
        /// <exclude />
        [MethodImpl(MethodImplOptions.NoInlining), System.Security.Permissions.FileIOPermission(System.Security.Permissions.SecurityAction.Demand, Unrestricted = true)]
        internal void SetFileName([TFileName()] string Value)
        {
            if (DelphiSystem.CompareStrings(Value, fileName) != 0)
            {
                fileName = Value;
            }
        }
        /// <exclude />
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetHistoryList(TStrings value)
        {
            // The dialog keeps its own list instance; this setter never replaces the historyList
            // field.
            historyList.Assign(value);
        }
        /// <exclude />
        [MethodImpl(MethodImplOptions.NoInlining), System.Security.Permissions.FileIOPermission(System.Security.Permissions.SecurityAction.Demand, Unrestricted = true)]
        internal void SetInitialDir([In] string value)
        {
            // Strips one trailing path delimiter when the character before it is not a backslash
            // or colon, so "C:\Docs\" becomes "C:\Docs" and "C:\" is kept. A single "\" is kept
            // because its length is not above 1.
            int length = value?.Length ?? 0;

            if (length > 1 && SysUtils.IsPathDelimiter(value, length) && !SysUtils.IsDelimiter(":\\", value, length - 1))
            {
                length--;
            }

            initialDir = DelphiSystem.CopyStringPart(value, 1, length);
        }
        /// <exclude />
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal bool CanClose(ref tagOFN OpenFileName)
        {
            // The file list is filled before the handler runs so OnCanClose can read Files. It is
            // cleared afterwards because GetFileNames only appends; without the Clear, each
            // refused close would add the same names again.
            GetFileNames(ref OpenFileName);
            bool result = DoCanClose();
            files.Clear();
            return result;
        }
        /// <exclude />
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual bool DoCanClose()
        {
            bool result = true;

            // With no handler, the dialog is always allowed to close.
            if (canCloseHandler != null)
            {
                canCloseHandler(this, ref result);
            }

            return result;
        }
        /// <exclude />
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void DoSelectionChange()
        {
            if (selectionChange != null)
            {
                selectionChange(this);
            }
        }
        /// <exclude />
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void DoFolderChange()
        {
            if (folderChange != null)
            {
                folderChange(this);
            }
        }
        /// <exclude />
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void DoTypeChange()
        {
            if (typeChange != null)
            {
                typeChange(this);
            }
        }
        /// <exclude />
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void DoIncludeItem([In, TOFNotifyEx()] _OFNOTIFYEX OFN, ref bool Include)
        {
            if (includeItemHandler != null)
            {
                includeItemHandler(OFN, ref Include);
            }
        }
        /// <exclude />
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void DefineProperties(TFiler Filer)
        {
            base.DefineProperties(Filer);
            // "Paths" is read only so that its value is skipped in older streams. Having no
            // writer, it is never written back.
            Filer.DefineProperty("Paths", new TReaderProc(ReadLegacyIdent), null, false);
        }
        /// <exclude />
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void GetFileNames(ref tagOFN OpenFileName)
        {
            CharHolder separator;
            separator.Symbol = '\0';

            // In multi-select mode, names are split on a space for old-style dialogs or when
            // new-style controls are off, and on the zero character otherwise. Single-select never
            // uses the separator.
            if ((options & TOpenOptions.ofAllowMultiSelect) != 0)
            {
                if ((options & TOpenOptions.ofOldStyleDialog) != 0 || !Controls.NewStyleControls)
                {
                    separator.Symbol = ' ';
                }
            }

            if ((options & TOpenOptions.ofAllowMultiSelect) != 0)
            {
                ExtractFileNames(this, ref separator, OpenFileName.lpstrFile, (int) OpenFileName.nMaxFile * Marshal.SystemDefaultCharSize);
                // ExtractFileNames always adds at least one entry, so index 0 exists, and FileName
                // becomes the first full path.
                fileName = files.get_Strings(0);
            }
            else
            {
                // A single selection is read up to the first zero character in the buffer and is
                // also added to files, so Files then holds exactly one entry.
                fileName = Marshal.PtrToStringAuto(OpenFileName.lpstrFile);
                files.Add(fileName);
            }
        }
        /// <exclude />
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual TRect GetStaticRect()
        {
            TRect rect;

            if (THandleHelper.op_Inequality(windowHandle, 0L))
            {
                if ((Options & TOpenOptions.ofOldStyleDialog) == 0)
                {
                    // The rectangle of control 1119 comes in screen coordinates and is mapped into
                    // the dialog's client coordinates. The count of 2 converts both corners of the
                    // TRect.
                    NativeMethods.GetWindowRect(NativeMethods.GetDlgItem(windowHandle, 1119), out rect);
                    NativeMethods.MapWindowPoints(IntPtr.Zero, windowHandle, ref rect, 2u);
                }
                else
                {
                    NativeMethods.GetClientRect(windowHandle, out rect);
                }
            }
            else
            {
                // Without a window handle the result is an empty rectangle.
                rect = Types.Rect(0, 0, 0, 0);
            }

            return rect;
        }
        /// <exclude />
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void WndProc(ref TMessage Message)
        {
            // Starting from a zero result means notifications without a case answer zero unless
            // base.WndProc sets something else.
            Message.Result = IntPtr.Zero;

            // Unless the dialog is old-style, message 272 reaches neither the notification switch
            // nor base.WndProc, and it leaves with the zero result set above; ExplorerHook handles
            // that message itself.
            if (Message.Msg != Borland.Vcl.Units.Messages.WM_INITDIALOG || (Options & TOpenOptions.ofOldStyleDialog) != 0)
            {
                if (Message.Msg == 78)
                {
                    int index;
                    bool include;
                    _OFNOTIFY notify = (_OFNOTIFY)Marshal.PtrToStructure(Message.LParam, typeof(_OFNOTIFY));
                    _OFNOTIFYEX notifyEx;
                    tagOFN openFileName;
                    int code = notify.hdr.code;
                    // Each case is the notification code minus -608, so case 0 is code -608, case
                    // 1 is -607 and case 7 is -601. Cases 3 and 4, and codes outside 0..7, fall to
                    // default.
                    switch (code - -608)
                    {
                        case 0:
                            if (THandleHelper.op_Inequality(Message.LParam, 0L))
                            {
                                // An item is included by default. The handler may clear the flag,
                                // and Result carries 1 or 0 back.
                                notifyEx = (_OFNOTIFYEX)Marshal.PtrToStructure(Message.LParam, typeof(_OFNOTIFYEX));
                                include = true;
                                DoIncludeItem(notifyEx, ref include);
                                Message.Result = THandleHelper.op_Implicit((byte)(include ? 1 : 0));
                            }
                            break;
                        case 1:
                            // PtrToStructure copies the structure, so nFilterIndex is read from a
                            // snapshot. Nothing written to openFileName, here or through CanClose,
                            // reaches the dialog's own structure.
                            openFileName = (tagOFN)Marshal.PtrToStructure(notify.lpOFN, typeof(tagOFN));
                            index = (int) openFileName.nFilterIndex;

                            // DoTypeChange fires only when the reported index differs from the
                            // last one, so repeated notifications with the same index raise no
                            // event.
                            if (index != selectedFilterIndex)
                            {
                                selectedFilterIndex = index;
                                DoTypeChange();
                            }
                            break;
                        case 2:
                            openFileName = (tagOFN)Marshal.PtrToStructure(notify.lpOFN, typeof(tagOFN));

                            if (!CanClose(ref openFileName))
                            {
                                // Refusing the close sets a nonzero Result and also stores that
                                // value with SetWindowLong at index 0. The early return keeps
                                // base.WndProc from handling the message afterwards.
                                Message.Result = THandleHelper.op_Implicit((byte)1);
                                NativeMethods.SetWindowLong(Handle, 0, Message.Result);
                                return;
                            }
                            break;
                        case 5:
                            DoFolderChange();
                            break;
                        case 6:
                            DoSelectionChange();
                            break;
                        case 7:
                            DoShow();
                            break;
                        default:
                            break;
                    }
                }

                base.WndProc(ref Message);
            }
        }
        /// <summary>
        /// The OPENFILENAME flag of each TOpenOption, by the option's ordinal; ofOldStyleDialog
        /// has none (it only leaves out OFN_EXPLORER).
        /// </summary>
        internal static readonly uint[] OpenOptionFlags = {
            0x1, 0x2, 0x4, 0x8, 0x10, 0x100, 0x200, 0x400, 0x800, 0x1000, 0x2000, 0x4000,
            0x8000, 0x10000, 0x20000, 0x40000, 0x0, 0x100000, 0x400000, 0x800000, 0x2000000, 0x10000000 };

        /// <summary>
        /// Shows the dialog owned by ParentWnd. The filter ("Text|*.txt|All|*.*") becomes the
        /// zero-separated list the dialog wants, FileName seeds the file buffer, and on OK Files,
        /// FileName and FilterIndex take what the user chose. False when the user cancels.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool Execute([THandle] IntPtr ParentWnd)
        {
            bool result;
            int bufferLength = (options & TOpenOptions.ofAllowMultiSelect) != 0 ? 0xFFFF : 260;
            IntPtr fileBuffer = TFindDialog.CopyToBuffer(fileName, bufferLength);
            IntPtr dialogData = IntPtr.Zero;
            try
            {
                tagOFN openFileName = default(tagOFN);
                openFileName.lStructSize = (uint)Marshal.SizeOf(typeof(tagOFN));
                openFileName.hWndOwner = ParentWnd;
                openFileName.hInstance = Borland.Vcl.Units.WinUtils.HInstance();
                if (!string.IsNullOrEmpty(filter))
                    openFileName.lpstrFilter = filter.Replace('|', '\0') + "\0\0";
                openFileName.nFilterIndex = (uint)filterIndex;
                openFileName.lpstrFile = fileBuffer;
                openFileName.nMaxFile = (uint)bufferLength;
                if (!string.IsNullOrEmpty(initialDir))
                    openFileName.lpstrInitialDir = initialDir;
                if (!string.IsNullOrEmpty(title))
                    openFileName.lpstrTitle = title;
                if (!string.IsNullOrEmpty(defaultExt))
                    openFileName.lpstrDefExt = defaultExt.TrimStart('.');
                // OFN_ENABLEHOOK, and OFN_EXPLORER unless an old-style dialog is asked for.
                uint flags = 0x20;
                for (int option = 0; option < OpenOptionFlags.Length; option++)
                {
                    if (((uint)options & (1u << option)) != 0)
                        flags |= OpenOptionFlags[option];
                }
                if ((options & TOpenOptions.ofOldStyleDialog) == 0)
                {
                    flags |= 0x80000;
                    openFileName.lpfnHook = explorerHook;
                }
                else
                    openFileName.lpfnHook = dialogHookDelegate;
                if (!string.IsNullOrEmpty(Template))
                {
                    // OFN_ENABLETEMPLATE
                    flags |= 0x40;
                    openFileName.lpTemplateName = Template;
                }
                openFileName.Flags = flags;
                // OFN_EX_NOPLACESBAR
                openFileName.FlagsEx = (optionsEx & TOpenOptionsEx.ofExNoPlacesBar) != 0 ? 1u : 0u;

                files.Clear();
                dialogData = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(tagOFN)));
                Marshal.StructureToPtr(openFileName, dialogData, false);
                result = (int)TaskModalDialog(dialogData) != 0;
                if (result)
                {
                    openFileName = (tagOFN)Marshal.PtrToStructure(dialogData, typeof(tagOFN));
                    GetFileNames(ref openFileName);
                    filterIndex = (int)openFileName.nFilterIndex;
                }
            }
            finally
            {
                if (dialogData != IntPtr.Zero)
                {
                    Marshal.DestroyStructure(dialogData, typeof(tagOFN));
                    Marshal.FreeHGlobal(dialogData);
                }
                Marshal.FreeHGlobal(fileBuffer);
            }
            return result;
        }

        /// <exclude />
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override LongBool LaunchDialog(IntPtr DialogData)
        {
            return CommonDialogNative.GetOpenFileName(DialogData);
        }
        /// <summary>
        /// A TOpenDialog instance constructor.
        /// </summary>
        /// <param name="AOwner">
        /// An owner component, the dialog will be destroyed automatically when
        /// its owner it destroyed.
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TOpenDialog(System.ComponentModel.Component AOwner) : base(AOwner)
        {
            historyList = new TStringList();
            // These defaults must match the DefaultValue attributes on Options and FilterIndex,
            // because designer serialization treats values equal to those attributes as unchanged
            // and does not store them.
            options = TOpenOptions.ofHideReadOnly | TOpenOptions.ofEnableSizing;
            optionsEx = 0;
            files = new TStringList();
            filterIndex = 1;
            fileEditStyle = TFileEditStyle.fsEdit;
            // The hook delegate is kept in a field so it stays reachable for as long as the dialog
            // does.
            explorerHook = new TFNCommDlgHook(ExplorerHook);
        }
        /// <exclude />
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Dispose()
        {
            if (!Disposed_)
            {
                // Both string lists are freed before base.Dispose, and Disposed_ makes a second
                // call do nothing.
                files.Free();
                historyList.Free();
                base.Dispose();
                Disposed_ = true;
            }
        }
        /// <exclude />
        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: THandle()]
        public IntPtr ExplorerHook([THandle()] IntPtr Wnd, uint Msg, [THandle()] IntPtr WParam, [THandle()] IntPtr LParam)
        {
            IntPtr result = IntPtr.Zero;

            if (Msg == 272u)
            {
                // windowHandle must be set before the message goes through the thunk, because
                // WndProc, GetFilterIndex, ResolveFileName and GetStaticRect all read a zero
                // handle as the dialog not being open.
                windowHandle = Wnd;
                // The previous window procedure is kept in originalWndProc so it is still
                // reachable after the thunk replaces it.
                originalWndProc = NativeMethods.SetWindowLong(Wnd, -4, wndProcThunk);
                NativeMethods.CallWindowProc(wndProcThunk, Wnd, Msg, WParam, LParam);
            }
            else if (Msg == 78u)
            {
                // OFNOTIFY.hdr
                if (((tagNMHDR)Marshal.PtrToStructure(LParam, typeof(tagNMHDR))).code == -601)
                {
                    // Code -601 is the same notification that WndProc sends to DoShow; here it
                    // centres the window that GetWindowLong(Wnd, -8) returns.
                    Dialogs.CenterWindowOnMonitor(NativeMethods.GetWindowLong(Wnd, -8));
                }
            }

            // The hook returns zero whatever message it saw.
            return result;
        }
        /// <summary>
        /// Determines the editing style for the Filename edit box.
        /// </summary>
        [Browsable(false)]
        public TFileEditStyle FileEditStyle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return fileEditStyle;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                fileEditStyle = value;
            }
        }

        /// <summary>
        /// Contains the names of the files selected when the user chooses OK in the Open dialog
        /// box.
        /// </summary>
        /// <remarks>
        /// Use Files to get the names of the files a user selected when executing the Execute
        /// method as part of an open file operation. To create a list of names that the user
        /// can select, set the ofAllowMultiSelect value in the Options property to True.
        /// </remarks>
        [Browsable(false)]
        public TStrings Files
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // This returns the internal list itself, so callers that change it change the
                // dialog's list. CanClose empties it after each close query.
                return GetSelectedFiles();
            }
        }

        /// <summary>
        /// This property sets up directories that appear in the "Look In" drop down combobox for the Open and Save dialogs.
        /// </summary>
        [Browsable(false)]
        public TStrings HistoryList
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return historyList;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                SetHistoryList(value);
            }
        }

        /// <summary>
        /// This property is used to set the default extension to be used with the file name.
        /// </summary>
        /// <remarks>
        /// This property is used to set the default extension to be used with the file name.
        /// If the user does not specify an extension of their own, then this default extension
        /// will be appended to the file name.
        /// <example>
        /// This example sets the DefaultExt property to change the default file extension
        /// stored in the TOpenDialog to ‘.PAS’.
        /// <code lang="PAS">
        ///  procedure TForm1.Button1Click(Sender:
        /// TObject);
        /// begin
        ///   With OpenDialog1 do begin
        ///      DefaultExt :=
        /// '.PAS';
        ///      Filter := 'Pascal files|*.pas';
        ///   end;
        /// end;
        /// </code>
        /// </example>
        /// </remarks>
        [Browsable(true)]
        public string DefaultExt
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return defaultExt;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                defaultExt = value;
            }
        }

        /// <summary>
        /// This property is used to set the file name to be initially displayed in the file name
        /// edit control in the Open dialog box and to return a specific file name that the user
        /// selected in this dialog box.
        /// </summary>
        [Browsable(true)]
        [TFileName()]
        public string FileName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            [return: TFileName()]
            get
            {
                return ResolveFileName();
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            [param: TFileName()]
            set
            {
                SetFileName(value);
            }
        }

        /// <summary>
        /// This property is used to set the file filter string for the Open dialog box.
        /// </summary>
        /// <remarks>
        /// The Filter string determines what types of files, as determined by their file extensions,
        /// will appear in the dialog box. Do not confuse this property with
        /// the DefaultExt property.
        /// </remarks>
        [Browsable(true)]
        public string Filter
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return filter;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                filter = value;
            }
        }

        /// <summary>
        /// This property indicates the index of the currently selected file type filter in the
        /// Open and Save File dialog boxes.
        /// </summary>
        /// <remarks>
        /// Prior to executing the dialog box, this property
        /// will contain the initial file type in the cascading box on the dialog box. After executing
        /// the dialog box, this property will contain the index of the selected type.
        /// By default the FilterIndex property is Set to 1.
        /// </remarks>
        [DefaultValue(1)]
        [Browsable(true)]
        public int FilterIndex
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return GetFilterIndex();
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                filterIndex = value;
            }
        }

        /// <summary>
        /// This property indicates the directory that the dialog initially displays
        /// when executed.
        /// </summary>
        [Browsable(true)]
        public string InitialDir
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return GetInitialDir();
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            [param: In]
            set
            {
                SetInitialDir(value);
            }
        }

        /// <summary>
        /// This property is used to customize the appearance and function of the Open dialog
        /// box.
        /// </summary>
        /// <remarks>
        /// This property is used to customize the appearance and function
        /// of the Open dialog box. See the TOpenOptions type description for more specific information
        /// about the options available here. A default value is ofHideReadOnly and ofEnableSizing
        /// included in the Options property.
        /// </remarks>
        [DefaultValue(TOpenOptions.ofHideReadOnly | TOpenOptions.ofEnableSizing)]
        [Browsable(true)]
        public TOpenOptions Options
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return options;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                options = value;
            }
        }

        /// <summary>
        /// Specifies whether to use an updated Shell Open or Save dialog box.
        /// </summary>
        [Browsable(true)]
        [DefaultValue((short) 0)]
        public TOpenOptionsEx OptionsEx
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return optionsEx;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                optionsEx = value;
            }
        }

        /// <summary>
        /// This property specifies the title of the Open dialog box.
        /// </summary>
        /// <remarks>
        /// This property specifies the title of the Open dialog box. If not set, the default title
        /// for the Open dialog is used.
        /// </remarks>
        [Browsable(true)]
        public string Title
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return title;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                title = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public TCloseQueryEvent get_OnCanClose()
        {
            return canCloseHandler;
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public void set_OnCanClose(TCloseQueryEvent Value)
        {
            canCloseHandler = Value;
        }

        /// <summary>
        /// This event is called when the user clicks the Save or Open button in the Open dialog
        /// box to close the dialog box.
        /// </summary>
        /// <remarks>
        /// The event returns a Boolean flag as a parameter. Return True from this event to allow
        /// the dialog box to close. Return a False flag if a problem occurred and
        /// the dialog box should stay open.
        /// </remarks>
        public event TCloseQueryEvent OnCanClose
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                // Each event holds one handler: add replaces any existing one, and remove clears
                // the handler whatever delegate is passed. The other three events work the same
                // way.
                set_OnCanClose(value);
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                set_OnCanClose(null);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnFolderChange()
        {
            return folderChange;
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public void set_OnFolderChange(TNotifyEvent Value)
        {
            folderChange = Value;
        }

        /// <summary>
        /// This event is called when the user changes the directory in which the Open box is looking
        /// for files.
        /// </summary>
        public event TNotifyEvent OnFolderChange
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                set_OnFolderChange(value);
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                set_OnFolderChange(null);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnSelectionChange()
        {
            return selectionChange;
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public void set_OnSelectionChange(TNotifyEvent Value)
        {
            selectionChange = Value;
        }

        /// <summary>
        /// This event is called when the selection in the Open dialog box changes.
        /// </summary>
        public event TNotifyEvent OnSelectionChange
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                set_OnSelectionChange(value);
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                set_OnSelectionChange(null);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnTypeChange()
        {
            return typeChange;
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public void set_OnTypeChange(TNotifyEvent Value)
        {
            typeChange = Value;
        }

        /// <summary>
        /// This event is called when the user changes the file type using the drop-down list
        /// box control in the Open dialog box.
        /// </summary>
        public event TNotifyEvent OnTypeChange
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                set_OnTypeChange(value);
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                set_OnTypeChange(null);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public TIncludeItemEvent get_OnIncludeItem()
        {
            return includeItemHandler;
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public void set_OnIncludeItem(TIncludeItemEvent Value)
        {
            includeItemHandler = Value;
        }

        public event TIncludeItemEvent OnIncludeItem
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                set_OnIncludeItem(value);
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                set_OnIncludeItem(null);
            }
        }
        /// <summary>
        /// Reads one name starting at byte offset start and returns the offset of the next name.
        /// The offset advances by Marshal.SystemDefaultCharSize, so with 2-byte characters a
        /// 5-character name plus its separator moves it by 12. An empty name, meaning a separator
        /// or zero right at start, returns limit, so every later call also yields an empty name.
        /// Name is reset first, so a start at or past limit gives an empty name too.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int ReadNextName([In] ref CharHolder separator, IntPtr buffer, int start, int limit, [TFileName()] ref string Name)
        {
            Name = "";
            int offset = start;

            if (offset < limit)
            {
                do
                {
                    char current;

                    if (Marshal.SystemDefaultCharSize == 1)
                    {
                        current = (char)Marshal.ReadByte(buffer, offset);
                    }
                    else
                    {
                        current = (char)Marshal.ReadInt16(buffer, offset);
                    }

                    // The zero character always ends a name, so with a space separator the list
                    // still stops at the buffer's terminator.
                    if (current == separator.Symbol || current == 0)
                    {
                        if (offset == start)
                        {
                            offset = limit;
                        }
                        else
                        {
                            offset += Marshal.SystemDefaultCharSize;
                        }

                        break;
                    }

                    Name = Name + DelphiSystem.CharToString(current);
                    offset += Marshal.SystemDefaultCharSize;
                } while (offset < limit);
            }

            return offset;
        }
        /// <summary>
        /// For a buffer holding "C:\Dir", "a.txt" and "b.txt" followed by an empty name, files
        /// receives "C:\Dir\a.txt" and "C:\Dir\b.txt".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ExtractFileNames([In] TOpenDialog dialog, [In] ref CharHolder separator, IntPtr buffer, int size)
        {
            int offset = 0;
            string name = default, directory = default;
            offset = ReadNextName(ref separator, buffer, offset, size, ref directory);
            offset = ReadNextName(ref separator, buffer, offset, size, ref name);

            // An empty second name means only one file was chosen, and the first name is already
            // its whole path, so it is added alone.
            if (DelphiSystem.CompareStrings(name, "") == 0)
            {
                dialog.files.Add(directory);
            }
            else
            {
                // The backslash is added only when missing, so "C:\Dir" becomes "C:\Dir\" and a
                // directory already ending in one is left as it is.
                if (directory[(directory?.Length ?? 0) - 1] != '\\')
                {
                    directory += "\\";
                }

                do
                {
                    if (name[0] != '\\')
                    {
                        // Names that start with a backslash, or that are longer than three
                        // characters with ":\" in the second and third places (such as
                        // "D:\x.txt"), are taken as absolute and are not prefixed.
                        if ((name?.Length ?? 0) <= 3 || name[1] != ':' || name[2] != '\\')
                        {
                            name = directory + name;
                        }
                    }

                    dialog.files.Add(name);
                    offset = ReadNextName(ref separator, buffer, offset, size, ref name);
                } while (DelphiSystem.CompareStrings(name, "") != 0);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string BuildFilterString([In] string value)
        {
            int position;
            string result = "";

            if (DelphiSystem.CompareStrings(value, "") != 0)
            {
                result = value + "\0\0";
                position = DelphiSystem.Pos("|", result) - 1;

                if (position >= 0)
                {
                    do
                    {
                        DelphiSystem.SetCharAt(ref result, position + 1 - 1, '\0');
                        position++;
                        position = StrUtils.PosEx("|", result, position + 1) - 1;
                    } while (position >= 0);
                }
            }

            result += "\0";
            return result;
        }
        [ComVisible(false), CLSCompliant(false)]
        public class OpenDialogClassInfo : TCommonDialog.CommonDialogClass
        {
            /// <summary>
            /// Created once by the static constructor. FClassParent links this class info to the
            /// common-dialog one.
            /// </summary>
            public static TOpenDialog.OpenDialogClassInfo Instance;
            [MethodImpl(MethodImplOptions.NoInlining)]
            public OpenDialogClassInfo()
            {
                FInstanceTypeHandle = typeof(TOpenDialog).TypeHandle;
                FClassParent = TCommonDialog.CommonDialogClass.SharedInstance;
            }
            static OpenDialogClassInfo()
            {
                Instance = new TOpenDialog.OpenDialogClassInfo();
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override object CreateInstance(System.ComponentModel.Component AOwner)
            {
                object result = new TOpenDialog(AOwner);
                return result;
            }
        }
    }
    /// <summary>
    /// An alias for _OFNOTIFYEX structure.
    /// </summary>
    [TAlias(typeof(_OFNOTIFYEX))]
    public class TOFNotifyEx : TUniqueTypeModifier
    {
        /// <exclude />
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static System.Type GetImplType()
        {
            return typeof(_OFNOTIFYEX);
        }
    }
}
