using System;
using System.Runtime.InteropServices;

namespace Borland.Vcl
{
    /// <summary>
    /// Without PreserveSig, a failing HRESULT is thrown as COMException. The out BSTR pointers are
    /// owned by the caller and must be released with Marshal.FreeBSTR.
    /// </summary>
    [ComImport]
    [Guid("0C733A66-2A1C-11CE-ADE5-00AA0044773D")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IErrorLookupSC
    {
        void GetErrorDescription([HRESULT] int hrError, uint dwLookupID, IntPtr pdispparams, uint lcid, out IntPtr pbstrSource, out IntPtr pbstrDescription);
        void GetHelpInfo([HRESULT] int hrError, uint dwLookupID, uint lcid, out IntPtr pbstrHelpFile, out uint pdwHelpContext);
        void ReleaseErrors(uint dwDynamicErrorID);
    }

    /// <summary>
    /// This has no ComImport, so it is a managed interface. The Guid only matters if it is exposed
    /// to COM.
    /// </summary>
    [Guid("B0FC9366-5F0E-11D3-A3B9-00C04F79AD3A")]
    public interface IExtendedHelpViewer : ICustomHelpViewer
    {
        bool UnderstandsTopic([In] string Topic);
        void DisplayTopic([In] string Topic);
        bool UnderstandsContext([In] int ContextID, [In] string HelpFileName);
        void DisplayHelpByContext([In] int ContextID, [In] string HelpFileName);
    }

    /// <summary>
    /// The int results are not marked as HRESULTs, unlike the shell interfaces below, so they are
    /// returned unchanged.
    /// </summary>
    [ComImport]
    [Guid("00000019-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IExternalConnection
    {
        [PreserveSig]
        int AddConnection(int extconn, int reserved);

        [PreserveSig]
        int ReleaseConnection(int extconn, int reserved, Borland.Delphi.LongBool fLastReleaseCloses);
    }

    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("000214EB-0000-0000-C000-000000000046")]
    public interface IExtractIconA
    {
        [PreserveSig]
        [return: HRESULT]
        int GetIconLocation(uint uFlags, IntPtr szIconFile, uint cchMax, out int piIndex, out uint pwFlags);

        [PreserveSig]
        [return: HRESULT]
        int Extract([MarshalAs(UnmanagedType.LPStr)] string pszFile, uint nIconIndex, [THandle] out IntPtr phiconLarge, [THandle] out IntPtr phiconSmall, uint nIconSize);
    }

    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("000214FA-0000-0000-C000-000000000046")]
    public interface IExtractIconW
    {
        [PreserveSig]
        [return: HRESULT]
        int GetIconLocation(uint uFlags, IntPtr szIconFile, uint cchMax, out int piIndex, out uint pwFlags);

        [PreserveSig]
        [return: HRESULT]
        int Extract([MarshalAs(UnmanagedType.LPTStr)] string pszFile, uint nIconIndex, [THandle] out IntPtr phiconLarge, [THandle] out IntPtr phiconSmall, uint nIconSize);
    }

    /// <summary>
    /// Declaration order fixes the native vtable slot of each method. Reordering, inserting or
    /// removing a member here shifts every call after it.
    /// </summary>
    [ComImport]
    [Guid("42f85136-db7e-439c-85f1-e4075d135fc8")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IFileDialog
    {
        /// <summary>
        /// PreserveSig hands back the raw HRESULT instead of throwing, so every caller must check
        /// for a negative result before using any out or ref value.
        /// </summary>
        [PreserveSig]
        [return: HRESULT]
        int Show([THandle] IntPtr hwndParent);

        /// <summary>
        /// SizeParamIndex = 0 makes cFileTypes the marshalled array length, so it must equal
        /// rgFilterSpec.Length.
        /// </summary>
        [PreserveSig]
        [return: HRESULT]
        int SetFileTypes(uint cFileTypes, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] _COMDLG_FILTERSPEC[] rgFilterSpec);

        /// <summary>
        /// The index is one-based: the first filter in SetFileTypes is 1, not 0.
        /// </summary>
        [PreserveSig]
        [return: HRESULT]
        int SetFileTypeIndex(uint iFileType);

        [PreserveSig]
        [return: HRESULT]
        int GetFileTypeIndex(ref uint piFileType);

        /// <summary>
        /// Keep the returned cookie for Unadvise. Also keep a live reference to the sink until
        /// then, since the dialog calls back into it while shown.
        /// </summary>
        [PreserveSig]
        [return: HRESULT]
        int Advise([In] IFileDialogEvents pfde, ref uint pdwCookie);

        [PreserveSig]
        [return: HRESULT]
        int Unadvise(uint dwCookie);

        /// <summary>
        /// Read the current flags with GetOptions and OR new ones in. Setting a bare value drops
        /// the defaults the dialog already had.
        /// </summary>
        [PreserveSig]
        [return: HRESULT]
        int SetOptions(uint fos);

        [PreserveSig]
        [return: HRESULT]
        int GetOptions(ref uint pfos);

        [PreserveSig]
        [return: HRESULT]
        int SetDefaultFolder([In] IShellItem psi);

        [PreserveSig]
        [return: HRESULT]
        int SetFolder([In] IShellItem psi);

        [PreserveSig]
        [return: HRESULT]
        int GetFolder(ref IShellItem ppsi);

        [PreserveSig]
        [return: HRESULT]
        int GetCurrentSelection(ref IShellItem ppsi);

        [PreserveSig]
        [return: HRESULT]
        int SetFileName(string pszName);

        /// <summary>
        /// The returned pointer is a COM-allocated wide string. The caller owns it and must free it
        /// with Marshal.FreeCoTaskMem after copying it out.
        /// </summary>
        [PreserveSig]
        [return: HRESULT]
        int GetFileName(ref IntPtr pszName);

        [PreserveSig]
        [return: HRESULT]
        int SetTitle(string pszTitle);

        [PreserveSig]
        [return: HRESULT]
        int SetOkButtonLabel(string pszText);

        [PreserveSig]
        [return: HRESULT]
        int SetFileNameLabel(string pszLabel);

        [PreserveSig]
        [return: HRESULT]
        int GetResult(ref IShellItem ppsi);

        [PreserveSig]
        [return: HRESULT]
        int AddPlace([In] IShellItem psi, uint fdap);

        [PreserveSig]
        [return: HRESULT]
        int SetDefaultExtension(string pszDefaultExtension);

        /// <summary>
        /// The code passed here becomes the return value of the pending Show call.
        /// </summary>
        [PreserveSig]
        [return: HRESULT]
        int Close([HRESULT] int hr);

        /// <summary>
        /// LPStruct passes the Guid by pointer, matching the native REFGUID parameter.
        /// </summary>
        [PreserveSig]
        [return: HRESULT]
        int SetClientGuid([MarshalAs(UnmanagedType.LPStruct)] Guid guid);

        [PreserveSig]
        [return: HRESULT]
        int ClearClientData();

        [PreserveSig]
        [return: HRESULT]
        int SetFilter([In] IShellItemFilter pFilter);
    }

    /// <summary>
    /// These callbacks reach the same object that was passed to IFileDialog.Advise. The dialog
    /// queries that sink for this interface.
    /// </summary>
    [ComImport]
    [Guid("36116642-D713-4b97-9B83-7484A9D00433")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IFileDialogControlEvents
    {
        [PreserveSig]
        [return: HRESULT]
        int OnItemSelected([In] IFileDialogCustomize pfdc, uint dwIDCtl, uint dwIDItem);

        [PreserveSig]
        [return: HRESULT]
        int OnButtonClicked([In] IFileDialogCustomize pfdc, uint dwIDCtl);

        [PreserveSig]
        [return: HRESULT]
        int OnCheckButtonToggled([In] IFileDialogCustomize pfdc, uint dwIDCtl, Borland.Delphi.LongBool bChecked);

        [PreserveSig]
        [return: HRESULT]
        int OnControlActivating([In] IFileDialogCustomize pfdc, uint dwIDCtl);
    }

    /// <summary>
    /// Control IDs are chosen by the caller and must be unique within one dialog. Each
    /// StartVisualGroup needs a matching EndVisualGroup.
    /// </summary>
    [ComImport]
    [Guid("e6fdd21a-163f-4975-9c8c-a69f1ba37034")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IFileDialogCustomize
    {
        [PreserveSig]
        [return: HRESULT]
        int EnableOpenDropDown(uint dwIDCtl);

        [PreserveSig]
        [return: HRESULT]
        int AddMenu(uint dwIDCtl, string pszLabel);

        [PreserveSig]
        [return: HRESULT]
        int AddPushButton(uint dwIDCtl, string pszLabel);

        [PreserveSig]
        [return: HRESULT]
        int AddComboBox(uint dwIDCtl);

        [PreserveSig]
        [return: HRESULT]
        int AddRadioButtonList(uint dwIDCtl);

        [PreserveSig]
        [return: HRESULT]
        int AddCheckButton(uint dwIDCtl, string pszLabel, Borland.Delphi.LongBool bChecked);

        [PreserveSig]
        [return: HRESULT]
        int AddEditBox(uint dwIDCtl, string pszText);

        [PreserveSig]
        [return: HRESULT]
        int AddSeparator(uint dwIDCtl);

        [PreserveSig]
        [return: HRESULT]
        int AddText(uint dwIDCtl, string pszText);

        [PreserveSig]
        [return: HRESULT]
        int SetControlLabel(uint dwIDCtl, string pszLabel);

        [PreserveSig]
        [return: HRESULT]
        int GetControlState(uint dwIDCtl, out uint pdwState);

        [PreserveSig]
        [return: HRESULT]
        int SetControlState(uint dwIDCtl, uint dwState);

        /// <summary>
        /// The caller owns the returned string and frees it with Marshal.FreeCoTaskMem.
        /// </summary>
        [PreserveSig]
        [return: HRESULT]
        int GetEditBoxText(uint dwIDCtl, out IntPtr ppszText);

        [PreserveSig]
        [return: HRESULT]
        int SetEditBoxText(uint dwIDCtl, string pszText);

        [PreserveSig]
        [return: HRESULT]
        int GetCheckButtonState(uint dwIDCtl, out Borland.Delphi.LongBool pbChecked);

        [PreserveSig]
        [return: HRESULT]
        int SetCheckButtonState(uint dwIDCtl, Borland.Delphi.LongBool bChecked);

        [PreserveSig]
        [return: HRESULT]
        int AddControlItem(uint dwIDCtl, uint dwIDItem, string pszLabel);

        [PreserveSig]
        [return: HRESULT]
        int RemoveControlItem(uint dwIDCtl, uint dwIDItem);

        [PreserveSig]
        [return: HRESULT]
        int RemoveAllControlItems(uint dwIDCtl);

        [PreserveSig]
        [return: HRESULT]
        int GetControlItemState(uint dwIDCtl, uint dwIDItem, out uint pdwState);

        [PreserveSig]
        [return: HRESULT]
        int SetControlItemState(uint dwIDCtl, uint dwIDItem, uint dwState);

        [PreserveSig]
        [return: HRESULT]
        int GetSelectedControlItem(uint dwIDCtl, out uint pdwIDItem);

        [PreserveSig]
        [return: HRESULT]
        int SetSelectedControlItem(uint dwIDCtl, uint dwIDItem);

        [PreserveSig]
        [return: HRESULT]
        int StartVisualGroup(uint dwIDCtl, string pszLabel);

        [PreserveSig]
        [return: HRESULT]
        int EndVisualGroup();

        [PreserveSig]
        [return: HRESULT]
        int MakeProminent(uint dwIDCtl);

        [PreserveSig]
        [return: HRESULT]
        int SetControlItemText(uint dwIDCtl, uint dwIDItem, string pszLabel);
    }

    [ComImport]
    [Guid("973510db-7d7f-452b-8975-74a85828d354")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IFileDialogEvents
    {
        /// <summary>
        /// Returning S_OK accepts the selection. A failure code keeps the dialog open.
        /// </summary>
        [PreserveSig]
        [return: HRESULT]
        int OnFileOk([In] IFileDialog pfd);

        [PreserveSig]
        [return: HRESULT]
        int OnFolderChanging([In] IFileDialog pfd, [In] IShellItem psiFolder);

        [PreserveSig]
        [return: HRESULT]
        int OnFolderChange([In] IFileDialog pfd);

        [PreserveSig]
        [return: HRESULT]
        int OnSelectionChange([In] IFileDialog pfd);

        /// <summary>
        /// The out response must be assigned before returning, even when the method fails.
        /// </summary>
        [PreserveSig]
        [return: HRESULT]
        int OnShareViolation([In] IFileDialog pfd, [In] IShellItem psi, out uint pResponse);

        [PreserveSig]
        [return: HRESULT]
        int OnTypeChange([In] IFileDialog pfd);

        [PreserveSig]
        [return: HRESULT]
        int OnOverwrite([In] IFileDialog pfd, [In] IShellItem psi, out uint pResponse);
    }

    /// <summary>
    /// This repeats every IFileDialog member in the same order before adding its own two. A COM
    /// interop interface does not take on a base interface's slots, so these must stay in step with
    /// IFileDialog or every later call lands in the wrong method.
    /// </summary>
    [ComImport]
    [Guid("d57c7288-d4ad-4768-be02-9d969532d960")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IFileOpenDialog
    {
        [PreserveSig]
        [return: HRESULT]
        int Show([THandle] IntPtr hwndParent);

        [PreserveSig]
        [return: HRESULT]
        int SetFileTypes(uint cFileTypes, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] _COMDLG_FILTERSPEC[] rgFilterSpec);

        [PreserveSig]
        [return: HRESULT]
        int SetFileTypeIndex(uint iFileType);

        [PreserveSig]
        [return: HRESULT]
        int GetFileTypeIndex(ref uint piFileType);

        [PreserveSig]
        [return: HRESULT]
        int Advise([In] IFileDialogEvents pfde, ref uint pdwCookie);

        [PreserveSig]
        [return: HRESULT]
        int Unadvise(uint dwCookie);

        [PreserveSig]
        [return: HRESULT]
        int SetOptions(uint fos);

        [PreserveSig]
        [return: HRESULT]
        int GetOptions(ref uint pfos);

        [PreserveSig]
        [return: HRESULT]
        int SetDefaultFolder([In] IShellItem psi);

        [PreserveSig]
        [return: HRESULT]
        int SetFolder([In] IShellItem psi);

        [PreserveSig]
        [return: HRESULT]
        int GetFolder(ref IShellItem ppsi);

        [PreserveSig]
        [return: HRESULT]
        int GetCurrentSelection(ref IShellItem ppsi);

        [PreserveSig]
        [return: HRESULT]
        int SetFileName(string pszName);

        [PreserveSig]
        [return: HRESULT]
        int GetFileName(ref IntPtr pszName);

        [PreserveSig]
        [return: HRESULT]
        int SetTitle(string pszTitle);

        [PreserveSig]
        [return: HRESULT]
        int SetOkButtonLabel(string pszText);

        [PreserveSig]
        [return: HRESULT]
        int SetFileNameLabel(string pszLabel);

        [PreserveSig]
        [return: HRESULT]
        int GetResult(ref IShellItem ppsi);

        [PreserveSig]
        [return: HRESULT]
        int AddPlace([In] IShellItem psi, uint fdap);

        [PreserveSig]
        [return: HRESULT]
        int SetDefaultExtension(string pszDefaultExtension);

        [PreserveSig]
        [return: HRESULT]
        int Close([HRESULT] int hr);

        [PreserveSig]
        [return: HRESULT]
        int SetClientGuid([MarshalAs(UnmanagedType.LPStruct)] Guid guid);

        [PreserveSig]
        [return: HRESULT]
        int ClearClientData();

        [PreserveSig]
        [return: HRESULT]
        int SetFilter([In] IShellItemFilter pFilter);

        [PreserveSig]
        [return: HRESULT]
        int GetResults(ref IShellItemArray ppenum);

        [PreserveSig]
        [return: HRESULT]
        int GetSelectedItems(ref IShellItemArray ppsai);
    }

    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("04b0f1a7-9490-44bc-96e1-4296a31252e2")]
    public interface IFileOperationProgressSink
    {
        [PreserveSig]
        [return: HRESULT]
        int StartOperations();

        [PreserveSig]
        [return: HRESULT]
        int FinishOperations([HRESULT] int hrResult);

        /// <summary>
        /// The name pointers are native wide strings that the sink does not own. Read them with
        /// Marshal.PtrToStringUni and do not free them.
        /// </summary>
        [PreserveSig]
        [return: HRESULT]
        int PreRenameItem(uint dwFlags, [In] IShellItem psiItem, IntPtr pszNewName);

        [PreserveSig]
        [return: HRESULT]
        int PostRenameItem(uint dwFlags, [In] IShellItem psiItem, IntPtr pszNewName, [HRESULT] int hrRename, [In] IShellItem psiNewlyCreated);

        [PreserveSig]
        [return: HRESULT]
        int PreMoveItem(uint dwFlags, [In] IShellItem psiItem, [In] IShellItem psiDestinationFolder, IntPtr pszNewName);

        [PreserveSig]
        [return: HRESULT]
        int PostMoveItem(uint dwFlags, [In] IShellItem psiItem, [In] IShellItem psiDestinationFolder, IntPtr pszNewName, [HRESULT] int hrMove, [In] IShellItem psiNewlyCreated);

        [PreserveSig]
        [return: HRESULT]
        int PreCopyItem(uint dwFlags, [In] IShellItem psiItem, [In] IShellItem psiDestinationFolder, IntPtr pszNewName);

        [PreserveSig]
        [return: HRESULT]
        int PostCopyItem(uint dwFlags, [In] IShellItem psiItem, [In] IShellItem psiDestinationFolder, IntPtr pszNewName, [HRESULT] int hrCopy, [In] IShellItem psiNewlyCreated);

        [PreserveSig]
        [return: HRESULT]
        int PreDeleteItem(uint dwFlags, [In] IShellItem psiItem);

        [PreserveSig]
        [return: HRESULT]
        int PostDeleteItem(uint dwFlags, [In] IShellItem psiItem, [HRESULT] int hrDelete, [In] IShellItem psiNewlyCreated);

        [PreserveSig]
        [return: HRESULT]
        int PreNewItem(uint dwFlags, [In] IShellItem psiDestinationFolder, IntPtr pszNewName);

        [PreserveSig]
        [return: HRESULT]
        int PostNewItem(uint dwFlags, [In] IShellItem psiDestinationFolder, IntPtr pszNewName, IntPtr pszTemplateName, uint dwFileAttributes, [HRESULT] int hrNew, [In] IShellItem psiNewItem);

        /// <summary>
        /// The progress fraction is iWorkSoFar / iWorkTotal, so 30 of 120 is 25%. Guard against a
        /// total of 0. Widen to ulong before multiplying by 100, since large uint totals overflow.
        /// </summary>
        [PreserveSig]
        [return: HRESULT]
        int UpdateProgress(uint iWorkTotal, uint iWorkSoFar);

        [PreserveSig]
        [return: HRESULT]
        int ResetTimer();

        [PreserveSig]
        [return: HRESULT]
        int PauseTimer();

        [PreserveSig]
        [return: HRESULT]
        int ResumeTimer();
    }
}
