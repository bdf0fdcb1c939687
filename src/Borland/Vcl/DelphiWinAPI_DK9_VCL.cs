/*
 * Declares managed bindings for native COM interfaces, mostly shell, stream and data-provider
 * ones, so .NET code can call them through runtime wrappers. Every member of a ComImport interface
 * is marked PreserveSig, so it returns its HRESULT as an int that the caller must check, and no
 * exception is raised. ISourcesRowsetSC has the same GUID as ISourcesRowset but omits PreserveSig,
 * so the same native call throws a COMException on failure instead. The member order in each
 * ComImport interface fixes its vtable slot, so members cannot be reordered, inserted or removed
 * without breaking calls. ISpecialWinHelpViewer and IStreamPersist carry no ComImport and are
 * plain managed interfaces identified by GUID.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Delphi;
using System.Windows.Forms;

namespace Borland.Vcl {
  /// <summary>
  /// Slots follow the three IUnknown methods in declaration order, so SetPath must stay last.
  /// Getters take a caller-allocated IntPtr buffer and a capacity counted in characters. Setters
  /// marshal a managed string as a null-terminated UTF-16 pointer.
  /// </summary>
  [ComImport]
  [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  [Guid("000214F9-0000-0000-C000-000000000046")]
  public interface IShellLinkW {

    /// <summary>
    /// Because the text is UTF-16, a cchMaxPath of 260 needs a buffer of at least 520 bytes. The
    /// pfd structure is passed by reference so the callee can fill it.
    /// </summary>
    [PreserveSig]
    [return: HRESULT]
    int GetPath(IntPtr pszFile, Int32 cchMaxPath, ref _WIN32_FIND_DATA pfd, UInt32 fFlags);

    [PreserveSig]
    [return: HRESULT]
    int GetIDList(ref IntPtr ppidl);

    [PreserveSig]
    [return: HRESULT]
    int SetIDList(IntPtr pidl);

    [PreserveSig]
    [return: HRESULT]
    int GetDescription(IntPtr pszName, Int32 cchMaxName);

    [PreserveSig]
    [return: HRESULT]
    int SetDescription([MarshalAs(UnmanagedType.LPWStr)] string pszName);

    [PreserveSig]
    [return: HRESULT]
    int GetWorkingDirectory(IntPtr pszDir, Int32 cchMaxPath);

    [PreserveSig]
    [return: HRESULT]
    int SetWorkingDirectory([MarshalAs(UnmanagedType.LPWStr)] string pszDir);

    [PreserveSig]
    [return: HRESULT]
    int GetArguments(IntPtr pszArgs, Int32 cchMaxPath);

    [PreserveSig]
    [return: HRESULT]
    int SetArguments([MarshalAs(UnmanagedType.LPWStr)] string pszArgs);

    /// <summary>
    /// With ref, the caller must assign pwHotkey before the call. The out parameters used by
    /// GetShowCmd and GetIconLocation have no such requirement.
    /// </summary>
    [PreserveSig]
    [return: HRESULT]
    int GetHotkey(ref UInt16 pwHotkey);

    [PreserveSig]
    [return: HRESULT]
    int SetHotkey(UInt16 wHotkey);

    [PreserveSig]
    [return: HRESULT]
    int GetShowCmd(out Int32 piShowCmd);

    [PreserveSig]
    [return: HRESULT]
    int SetShowCmd(Int32 iShowCmd);

    [PreserveSig]
    [return: HRESULT]
    int GetIconLocation(IntPtr pszIconPath, Int32 cchIconPath, out Int32 piIcon);

    [PreserveSig]
    [return: HRESULT]
    int SetIconLocation([MarshalAs(UnmanagedType.LPWStr)] string pszIconPath, Int32 iIcon);

    [PreserveSig]
    [return: HRESULT]
    int SetRelativePath([MarshalAs(UnmanagedType.LPWStr)] string pszPathRel, UInt32 dwReserved);

    /// <summary>
    /// The window handle and fFlags are passed through unchanged; the returned HRESULT is the only
    /// report of success.
    /// </summary>
    [PreserveSig]
    [return: HRESULT]
    int Resolve([THandle] IntPtr Wnd, UInt32 fFlags);

    [PreserveSig]
    [return: HRESULT]
    int SetPath([MarshalAs(UnmanagedType.LPWStr)] string pszFile);

  }

  /// <summary>
  /// The LPFNADDPROPSHEETPAGE delegate is marshaled as a native function pointer. The caller must
  /// keep the delegate referenced for as long as native code may invoke it, or it can be collected.
  /// </summary>
  [ComImport]
  [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  [Guid("000214E9-0000-0000-C000-000000000046")]
  public interface IShellPropSheetExt {

    [PreserveSig]
    [return: HRESULT]
    int AddPages(LPFNADDPROPSHEETPAGE lpfnAddPage, [THandle] IntPtr lParam);

    [PreserveSig]
    [return: HRESULT]
    int ReplacePage(UInt32 uPageID, LPFNADDPROPSHEETPAGE lpfnReplaceWith, [THandle] IntPtr lParam);

  }

  /// <summary>
  /// A ComImport interface with an IUnknown layout, whose methods occupy the vtable slots after
  /// QueryInterface, AddRef and Release in declaration order.
  /// </summary>
  [ComImport]
  [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  [Guid("000214E3-0000-0000-C000-000000000046")]
  public interface IShellView  {

    [PreserveSig]
    [return: HRESULT]
    int GetWindow([THandle, Out] out IntPtr wnd);

    [PreserveSig]
    [return: HRESULT]
    int ContextSensitiveHelp(LongBool fEnterMode);

    /// <summary>
    /// Msg is passed by reference, so the layout of tagMSG must match the native message structure
    /// exactly.
    /// </summary>
    [PreserveSig]
    [return: HRESULT]
    int TranslateAccelerator(ref tagMSG Msg);

    [PreserveSig]
    [return: HRESULT]
    int EnableModeless(bool Enable);

    [PreserveSig]
    [return: HRESULT]
    int UIActivate(UInt32 State);

    [PreserveSig]
    [return: HRESULT]
    int Refresh();

    /// <summary>
    /// FolderSettings and Rect are passed by reference so the callee receives pointers. Wnd
    /// receives the handle of the created view window.
    /// </summary>
    [PreserveSig]
    [return: HRESULT]
    int CreateViewWindow(Borland.Vcl.IShellView PrevView, ref Borland.Vcl.FOLDERSETTINGS FolderSettings,
      Borland.Vcl.IShellBrowser ShellBrowser, ref Borland.Vcl.TRect Rect, [THandle, Out] out IntPtr Wnd);

    [PreserveSig]
    [return: HRESULT]
    int DestroyViewWindow();

    [PreserveSig]
    [return: HRESULT]
    int GetCurrentInfo([Out] out Borland.Vcl.FOLDERSETTINGS FolderSettings);

    [PreserveSig]
    [return: HRESULT]
    int AddPropertySheetPages(UInt32 Reseved, LPFNADDPROPSHEETPAGE lpfnAddPage, [THandle] IntPtr lParam);

    [PreserveSig]
    [return: HRESULT]
    int SaveViewState();

    [PreserveSig]
    [return: HRESULT]
    int SelectItem(/* PItemIDList */ IntPtr pidl, UInt32 flags);

    /// <summary>
    /// LPStruct on the Guid passes a pointer to it, as a native REFIID expects. The returned object
    /// is wrapped as an interface, and the caller casts it to the type that matches iid.
    /// </summary>
    [PreserveSig]
    [return: HRESULT]
    int GetItemObject(UInt32 Item, [MarshalAs(UnmanagedType.LPStruct)] Guid iid,
      [MarshalAs(UnmanagedType.Interface), Out] out Object IPtr);

  }

  /// <summary>
  /// Repeats every IShellView member in the same order before its four additions. Because the
  /// interface is declared without a base, inherited slots would not otherwise be laid out, so the
  /// added methods land in the slots after the IShellView ones.
  /// </summary>
  [ComImport]
  [Guid("88E39E80-3578-11CF-AE69-08002B2E1262")]
  [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  public interface IShellView2  {

    [PreserveSig]
    [return: HRESULT]
    int GetWindow([THandle, Out] out IntPtr wnd);

    [PreserveSig]
    [return: HRESULT]
    int ContextSensitiveHelp(LongBool fEnterMode);

    [PreserveSig]
    [return: HRESULT]
    int TranslateAccelerator(ref tagMSG Msg);

    [PreserveSig]
    [return: HRESULT]
    int EnableModeless(bool Enable);

    [PreserveSig]
    [return: HRESULT]
    int UIActivate(UInt32 State);

    [PreserveSig]
    [return: HRESULT]
    int Refresh();

    [PreserveSig]
    [return: HRESULT]
    int CreateViewWindow(Borland.Vcl.IShellView PrevView, ref Borland.Vcl.FOLDERSETTINGS FolderSettings,
      Borland.Vcl.IShellBrowser ShellBrowser, ref Borland.Vcl.TRect Rect, [THandle, Out] out IntPtr Wnd);

    [PreserveSig]
    [return: HRESULT]
    int DestroyViewWindow();

    [PreserveSig]
    [return: HRESULT]
    int GetCurrentInfo([Out] out Borland.Vcl.FOLDERSETTINGS FolderSettings);

    [PreserveSig]
    [return: HRESULT]
    int AddPropertySheetPages(UInt32 Reseved, LPFNADDPROPSHEETPAGE lpfnAddPage, [THandle] IntPtr lParam);

    [PreserveSig]
    [return: HRESULT]
    int SaveViewState();

    [PreserveSig]
    [return: HRESULT]
    int SelectItem(/* PItemIDList */ IntPtr pidl, UInt32 flags);

    [PreserveSig]
    [return: HRESULT]
    int GetItemObject(UInt32 Item, [MarshalAs(UnmanagedType.LPStruct)] Guid iid,
      [MarshalAs(UnmanagedType.Interface), Out] out Object IPtr);

    [PreserveSig]
    [return: HRESULT]
    int GetView(IntPtr pvid, UInt32 uView);

    /// <summary>
    /// The whole creation request travels as one structure passed by reference rather than as
    /// separate arguments.
    /// </summary>
    [PreserveSig]
    [return: HRESULT]
    int CreateViewWindow2(ref Borland.Vcl._SV2CVW2_PARAMS SV2CreateParams);

    [PreserveSig]
    [return: HRESULT]
    int HandleRename(/* PItemIDList */ IntPtr pidlNew);

    [PreserveSig]
    [return: HRESULT]
    int SelectAndPositionItem(/* PItemIDList */ IntPtr pidlItem, UInt32 uFlags, ref TPoint Point);

  }

  /// <summary>
  /// The Cookie that PreMessageFilter returns as out is passed back by value to PostMessageFilter.
  /// Each pair of calls for one message therefore shares that value.
  /// </summary>
  [ComImport]
  [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  [Guid("742B0E01-14E6-101B-914E-00AA00300CAB")]
  public interface ISimpleFrameSite  {

    [PreserveSig]
    [return: HRESULT]
    int PreMessageFilter([THandle] IntPtr wnd, Int32 msg, Int32 wp, Int32 lp, out Int32 res, out Int32 Cookie);

    [PreserveSig]
    [return: HRESULT]
    int PostMessageFilter([THandle] IntPtr wnd, Int32 msg, Int32 wp, Int32 lp, out Int32 res, Int32 Cookie);

  }

  [ComImport]
  [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  [Guid("B15B8DC1-C7E1-11d0-8680-00AA00BDCB71")]
  public interface ISoftDistExt  {

    [PreserveSig]
    [return: HRESULT]
    int ProcessSoftDist(string szCDFURL, IntPtr SoftDistElement, ref _tagSOFTDISTINFO lpdsi);

    /// <summary>
    /// szCodeBase and dwMaxSize are both in/out, so the caller supplies a starting value and
    /// capacity and reads the updated ones after the call. GetNextCodeBase below uses the same
    /// shape to continue the sequence.
    /// </summary>
    [PreserveSig]
    [return: HRESULT]
    int GetFirstCodeBase([In][Out, MarshalAs(UnmanagedType.LPWStr)] ref string szCodeBase, [In] ref UInt32 dwMaxSize);

    [PreserveSig]
    [return: HRESULT]
    int GetNextCodeBase([In][Out, MarshalAs(UnmanagedType.LPWStr)] ref string szCodeBase, [In] ref UInt32 dwMaxSize);

    /// <summary>
    /// cbh is marked In but still passed by reference, so only a pointer crosses the boundary and
    /// changes are not copied back.
    /// </summary>
    [PreserveSig]
    [return: HRESULT]
    int AsyncInstallDistributionUnit(Borland.Vcl.IBindCtx bc, IntPtr pvReserved, UInt32 flags, [In] ref _tagCODEBASEHOLD cbh);

  }

  [ComImport]
  [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  [Guid("0C733A1E-2A1C-11CE-ADE5-00AA0044773D")]
  public interface ISourcesRowset  {

    /// <summary>
    /// The out object is marshaled as a raw IUnknown rather than a typed interface, so the caller
    /// must cast it.
    /// </summary>
    [PreserveSig]
    [return: HRESULT]
    int GetSourcesRowset([MarshalAs(UnmanagedType.IUnknown)] Object punkOuter, [MarshalAs(UnmanagedType.LPStruct)] Guid riid, 
      UInt32 cPropertySets, IntPtr rgProperties, [MarshalAs(UnmanagedType.IUnknown), Out] out Object ppSourcesRowset);

  }

  [ComImport]
  [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  [Guid("0C733A1E-2A1C-11CE-ADE5-00AA0044773D")]
  public interface ISourcesRowsetSC  {

    /// <summary>
    /// Shares the GUID and slot layout of ISourcesRowset, but a failing HRESULT surfaces as a
    /// COMException and the void return carries no status.
    /// </summary>
    void GetSourcesRowset([MarshalAs(UnmanagedType.IUnknown)] Object punkOuter, [MarshalAs(UnmanagedType.LPStruct)] Guid riid, 
      UInt32 cPropertySets, IntPtr rgProperties, [MarshalAs(UnmanagedType.IUnknown), Out] out Object ppSourcesRowset);

  }

  /// <summary>
  /// Implementers must also implement both base interfaces. CallWinHelp reports its outcome
  /// directly as a Boolean, not as an HRESULT.
  /// </summary>
  [Guid("1A7B2224-1EAE-4313-BAD6-3C32F8F77085")]
  public interface ISpecialWinHelpViewer : IExtendedHelpViewer, ICustomHelpViewer {

    Boolean CallWinHelp(Int32 Handle, [In] string HelpFile, UInt16 Command, Int32 Data);

  }

  [ComImport]
  [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  [Guid("00000018-0000-0000-C000-000000000046")]
  public interface IStdMarshalInfo  {

    [PreserveSig]
    [return: HRESULT]
    int GetClassForHandler(Int32 dwDestContext, IntPtr pvDestContext, [Out] out Guid clsid);

  }

  /// <summary>
  /// SizeParamIndex=1 ties the array length marshaled for Read and Write to cb. For example, cb of
  /// 4096 copies 4096 bytes, so the array must be at least that long. pcbRead and pcbWritten are
  /// raw pointers, so the caller supplies unmanaged memory for the count.
  /// </summary>
  [ComImport]
  [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("0000000C-0000-0000-C000-000000000046")]
  public interface IStream  {

    [PreserveSig]
    [return: HRESULT]
    int Read([Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=1)] Byte[] pv, Int32 cb, IntPtr pcbRead);

    [PreserveSig]
    [return: HRESULT]
    int Write([In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=1)] Byte[] pv, Int32 cb, IntPtr pcbWritten);

    /// <summary>
    /// libNewPosition must point to 8 writable bytes, because the new position is a 64-bit value.
    /// </summary>
    [PreserveSig]
    [return: HRESULT]
    int Seek(Int64 dlibMove, Int32 dwOrigin, IntPtr libNewPosition);

    [PreserveSig]
    [return: HRESULT]
    int SetSize(Int64 libNewSize);

    /// <summary>
    /// cbRead and cbWritten each point to a 64-bit count, so each needs 8 bytes of unmanaged
    /// memory.
    /// </summary>
    [PreserveSig]
    [return: HRESULT]
    int CopyTo(IStream stm, Int64 cb, IntPtr cbRead, IntPtr cbWritten);

    [PreserveSig]
    [return: HRESULT]
    int Commit(Int32 grfCommitFlags);

    [PreserveSig]
    [return: HRESULT]
    int Revert();

    [PreserveSig]
    [return: HRESULT]
    int LockRegion(Int64 libOffset, Int64 cb, Int32 dwLockType);

    [PreserveSig]
    [return: HRESULT]
    int UnlockRegion(Int64 libOffset, Int64 cb, Int32 dwLockType);

    [PreserveSig]
    [return: HRESULT]
    int Stat([Out] out tagSTATSTG statstg, Int32 grfStatFlag);

    [PreserveSig]
    [return: HRESULT]
    int Clone([Out] out IStream stm);

  }

  /// <summary>
  /// Loading and saving go through a TStream supplied by the caller, not through COM streams.
  /// </summary>
  [Guid("B8CD12A3-267A-11D4-83DA-00C04F60B2DD")]
  public interface IStreamPersist  {

    void LoadFromStream(TStream Stream);

    void SaveToStream(TStream Stream);

  }

  [ComImport]
  [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  [Guid("0C733A86-2A1C-11CE-ADE5-00AA0044773D")]
  public interface ITableDefinition  {

    /// <summary>
    /// Counts and arrays travel as pairs: cColumnDescs gives the number of entries at
    /// rgColumnDescs, and cPropertySets the number at rgPropertySets. pTableID and ppTableID are
    /// raw pointers, while ppRowset is passed by reference to receive the rowset object.
    /// </summary>
    [PreserveSig]
    [return: HRESULT]
    int CreateTable([In, MarshalAs(UnmanagedType.IUnknown)] Object punkOuter, IntPtr pTableID, UInt32 cColumnDescs, IntPtr rgColumnDescs, 
      [MarshalAs(UnmanagedType.LPStruct)] Guid riid, UInt32 cPropertySets, IntPtr rgPropertySets, IntPtr ppTableID, [MarshalAs(UnmanagedType.IUnknown)] ref Object ppRowset);
      
    /// <summary>
    /// Unlike CreateTable, these methods take DBID by reference, so a managed structure must be
    /// supplied rather than a raw pointer.
    /// </summary>
    [PreserveSig]
    [return: HRESULT]
    int DropTable(ref Borland.Vcl.DBID pTableID);

    [PreserveSig]
    [return: HRESULT]
    int AddColumn(ref Borland.Vcl.DBID pTableID, ref DBCOLUMNDESC pColumnDesc, IntPtr ppColumnID);

    [PreserveSig]
    [return: HRESULT]
    int DropColumn(ref Borland.Vcl.DBID pTableID, ref DBID pColumnID);

  }

}
