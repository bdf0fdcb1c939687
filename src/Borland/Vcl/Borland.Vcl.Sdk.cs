namespace Borland.Vcl
{
  using System;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;

  /// <summary>
  /// Methods return the raw HRESULT, so callers must check it; no exception is thrown on failure.
  /// </summary>
  [ComImport]
  [Guid("0002E012-0000-0000-C000-000000000046")]
  [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  public interface ICatRegister
  {
    /// <summary>
    /// cCategories should equal the length of rgCategoryInfo, because the native side reads that
    /// many entries.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig)]
    [return: HRESULT]
    int RegisterCategories(UInt32 cCategories, [In] params tagCATEGORYINFO[] rgCategoryInfo);

    [MethodImpl(MethodImplOptions.PreserveSig)]
    [return: HRESULT]
    int UnRegisterCategories(UInt32 cCategories, [MarshalAs(UnmanagedType.LPStruct)] Guid rgcatid);

    [MethodImpl(MethodImplOptions.PreserveSig)]
    [return: HRESULT]
    int RegisterClassImplCategories([MarshalAs(UnmanagedType.LPStruct)] Guid rclsid, UInt32 cCategories, [MarshalAs(UnmanagedType.LPStruct)] Guid rgcatid);

    [MethodImpl(MethodImplOptions.PreserveSig)]
    [return: HRESULT]
    int UnRegisterClassImplCategories([MarshalAs(UnmanagedType.LPStruct)] Guid rclsid, UInt32 cCategories, [MarshalAs(UnmanagedType.LPStruct)] Guid rgcatid);

    [MethodImpl(MethodImplOptions.PreserveSig)]
    [return: HRESULT]
    int RegisterClassReqCategories([MarshalAs(UnmanagedType.LPStruct)] Guid rclsid, UInt32 cCategories, [MarshalAs(UnmanagedType.LPStruct)] Guid rgcatid);

    [MethodImpl(MethodImplOptions.PreserveSig)]
    [return: HRESULT]
    int UnRegisterClassReqCategories([MarshalAs(UnmanagedType.LPStruct)] Guid rclsid, UInt32 cCategories, [MarshalAs(UnmanagedType.LPStruct)] Guid rgcatid);
  }

  /// <summary>
  /// Without ComImport this is a managed interface, and the Guid fixes the IID it gets when exposed
  /// to COM.
  /// </summary>
  [Guid("1FB62321-44A7-11D0-9E93-0020AF3D82DA")]
  public interface IChangeNotifier
  {
    void Changed();
  }

  [ComImport]
  [Guid("1008C4A0-7613-11CF-9AF1-0020AF6E72F4")]
  [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  public interface IChannelHook
  {
    /// <summary>
    /// The native hook methods return void, so PreserveSig keeps the signature as declared instead
    /// of expecting an HRESULT.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig)]
    void ClientGetSize([MarshalAs(UnmanagedType.LPStruct)] Guid uExtent, [MarshalAs(UnmanagedType.LPStruct)] Guid iid, out int DataSize);

    /// <summary>
    /// DataSize comes in as the size reported by ClientGetSize, and at most that many bytes may be
    /// written to DataBuffer.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig)]
    void ClientFillBuffer([MarshalAs(UnmanagedType.LPStruct)] Guid uExtent, [MarshalAs(UnmanagedType.LPStruct)] Guid iid, ref int DataSize, IntPtr DataBuffer);

    [MethodImpl(MethodImplOptions.PreserveSig)]
    void ClientNotify([MarshalAs(UnmanagedType.LPStruct)] Guid uExtent, [MarshalAs(UnmanagedType.LPStruct)] Guid iid, int DataSize, IntPtr DataBuffer, int lDataRep, [HRESULT] int hrFault);

    [MethodImpl(MethodImplOptions.PreserveSig)]
    void ServerNotify([MarshalAs(UnmanagedType.LPStruct)] Guid uExtent, [MarshalAs(UnmanagedType.LPStruct)] Guid iid, int DataSize, IntPtr DataBuffer, int lDataRep);

    [MethodImpl(MethodImplOptions.PreserveSig)]
    void ServerGetSize([MarshalAs(UnmanagedType.LPStruct)] Guid uExtent, [MarshalAs(UnmanagedType.LPStruct)] Guid iid, [HRESULT] int hrFault, out int DataSize);

    /// <summary>
    /// The buffer has the size returned by ServerGetSize, and writes must stay within it.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig)]
    void ServerFillBuffer([MarshalAs(UnmanagedType.LPStruct)] Guid uExtent, [MarshalAs(UnmanagedType.LPStruct)] Guid iid, ref int DataSize, IntPtr DataBuffer, [HRESULT] int hrFault);
  }

  [ComImport]
  [Guid("00000001-0000-0000-C000-000000000046")]
  [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  public interface IClassFactory
  {
    /// <summary>
    /// unkOuter is null unless the new object is being aggregated; iid is passed by reference as a
    /// REFIID through LPStruct.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig)]
    [return: HRESULT]
    int CreateInstance([MarshalAs(UnmanagedType.IUnknown)] object unkOuter, [MarshalAs(UnmanagedType.LPStruct)] Guid iid, [MarshalAs(UnmanagedType.Interface)] out object obj);

    /// <summary>
    /// LongBool is used because the native parameter is a four-byte BOOL, not a one-byte bool.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig)]
    [return: HRESULT]
    int LockServer(Borland.Delphi.LongBool fLock);
  }

  [ComImport]
  [Guid("B196B28F-BAB4-101A-B69C-00AA00341D07")]
  [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  public interface IClassFactory2
  {
    /// <summary>
    /// COM interop does not inherit vtable slots from base interfaces, so the IClassFactory methods
    /// are declared again here first, in the same order. Reordering any method here shifts every
    /// later slot.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig)]
    [return: HRESULT]
    int CreateInstance([MarshalAs(UnmanagedType.IUnknown)] object unkOuter, [MarshalAs(UnmanagedType.LPStruct)] Guid iid, [MarshalAs(UnmanagedType.Interface)] out object obj);

    [MethodImpl(MethodImplOptions.PreserveSig)]
    [return: HRESULT]
    int LockServer(Borland.Delphi.LongBool fLock);

    [MethodImpl(MethodImplOptions.PreserveSig)]
    [return: HRESULT]
    int GetLicInfo(ref tagLICINFO licInfo);

    /// <summary>
    /// The BSTR is converted to a string, and the marshaler frees the native copy.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig)]
    [return: HRESULT]
    int RequestLicKey(Int32 dwResrved, [MarshalAs(UnmanagedType.BStr)] out string bstrKey);

    [MethodImpl(MethodImplOptions.PreserveSig)]
    [return: HRESULT]
    int CreateInstanceLic([MarshalAs(UnmanagedType.IUnknown)] object unkOuter, [MarshalAs(UnmanagedType.IUnknown)] object unkReserved, [MarshalAs(UnmanagedType.LPStruct)] Guid iid, [In, MarshalAs(UnmanagedType.BStr)] string bstrKey, [MarshalAs(UnmanagedType.Interface)] out object vObject);
  }

  [ComImport]
  [Guid("79eac9d1-baf9-11ce-8c82-00aa004ba90b")]
  [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  public interface ICodeInstall
  {
    /// <summary>
    /// THandle marks phwnd as a window handle rather than a plain pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig)]
    [return: HRESULT]
    int GetWindow([In, MarshalAs(UnmanagedType.LPStruct)] Guid guidReason, [THandle] out IntPtr phwnd);

    [MethodImpl(MethodImplOptions.PreserveSig)]
    [return: HRESULT]
    int OnCodeInstallProblem(UInt32 ulStatusCode, [MarshalAs(UnmanagedType.LPWStr)] string szDestination, string szSource, UInt32 dwReserved);
  }

  /// <summary>
  /// Method order follows the native vtable, so it must not change.
  /// </summary>
  [ComImport]
  [Guid("0C733A11-2A1C-11CE-ADE5-00AA0044773D")]
  [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  public interface IColumnsInfo
  {
    /// <summary>
    /// On success the provider allocates prgInfo and ppStringsBuffer with the COM task allocator;
    /// the caller frees both with Marshal.FreeCoTaskMem. pcColumns receives the number of entries
    /// in prgInfo.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig)]
    [return: HRESULT]
    int GetColumnInfo(ref UInt32 pcColumns, out IntPtr prgInfo, out IntPtr ppStringsBuffer);

    [MethodImpl(MethodImplOptions.PreserveSig)]
    [return: HRESULT]
    int MapColumnIDs(UInt32 cColumnIDs, IntPtr rgColumnIDs, IntPtr rgColumns);
  }

  /// <summary>
  /// Same IID as IColumnsInfo, so either view can be cast from one object. Without PreserveSig,
  /// failing HRESULTs surface as exceptions and success codes such as S_FALSE are lost; use the
  /// int-returning view when those codes matter.
  /// </summary>
  [ComImport]
  [Guid("0C733A11-2A1C-11CE-ADE5-00AA0044773D")]
  [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  public interface IColumnsInfoSC
  {
    void GetColumnInfo(ref UInt32 pcColumns, out IntPtr prgInfo, out IntPtr ppStringsBuffer);

    void MapColumnIDs(UInt32 cColumnIDs, IntPtr rgColumnIDs, IntPtr rgColumns);
  }

  [ComImport]
  [Guid("0C733A10-2A1C-11CE-ADE5-00AA0044773D")]
  [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  public interface IColumnsRowset
  {
    [MethodImpl(MethodImplOptions.PreserveSig)]
    [return: HRESULT]
    int GetAvailableColumns(ref UInt32 pcOptColumns, ref IntPtr prgOptColumns);

    [MethodImpl(MethodImplOptions.PreserveSig)]
    [return: HRESULT]
    int GetColumnsRowset([In, MarshalAs(UnmanagedType.IUnknown)] object punkOuter, UInt32 cOptColumns, IntPtr rgOptColumns, [MarshalAs(UnmanagedType.LPStruct)] Guid riid, UInt32 cPropertySets, IntPtr rgPropertySets, [MarshalAs(UnmanagedType.IUnknown)] out object pColRowset);
  }

  [ComImport]
  [Guid("0C733A10-2A1C-11CE-ADE5-00AA0044773D")]
  [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  public interface IColumnsRowsetSC
  {
    void GetAvailableColumns(ref UInt32 pcOptColumns, ref IntPtr prgOptColumns);

    void GetColumnsRowset([In, MarshalAs(UnmanagedType.IUnknown)] object punkOuter, UInt32 cOptColumns, IntPtr rgOptColumns, [MarshalAs(UnmanagedType.LPStruct)] Guid riid, UInt32 cPropertySets, IntPtr rgPropertySets, [MarshalAs(UnmanagedType.IUnknown)] out object pColRowset);
  }

  [ComImport]
  [Guid("000214F1-0000-0000-C000-000000000046")]
  [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  public interface ICommDlgBrowser
  {
    [MethodImpl(MethodImplOptions.PreserveSig)]
    [return: HRESULT]
    int OnDefaultCommand([In, MarshalAs(UnmanagedType.Interface)] IShellView ppshv);

    [MethodImpl(MethodImplOptions.PreserveSig)]
    [return: HRESULT]
    int OnStateChange([In, MarshalAs(UnmanagedType.Interface)] IShellView ppshv, UInt32 Change);

    [MethodImpl(MethodImplOptions.PreserveSig)]
    [return: HRESULT]
    int IncludeObject([In, MarshalAs(UnmanagedType.Interface)] IShellView ppshv, IntPtr pidl);
  }

  [ComImport]
  [Guid("0C733A63-2A1C-11CE-ADE5-00AA0044773D")]
  [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  public interface ICommand
  {
    [MethodImpl(MethodImplOptions.PreserveSig)]
    [return: HRESULT]
    int Cancel();

    /// <summary>
    /// Pass IntPtr.Zero for pcRowsAffected when the count is not wanted. ppRowset is returned as a
    /// raw IUnknown, so cast it to the interface named by riid.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig)]
    [return: HRESULT]
    int Execute([In, MarshalAs(UnmanagedType.IUnknown)] object punkOuter, [MarshalAs(UnmanagedType.LPStruct)] Guid riid, ref DBPARAMS pParams, IntPtr pcRowsAffected, [MarshalAs(UnmanagedType.IUnknown)] out object ppRowset);

    [MethodImpl(MethodImplOptions.PreserveSig)]
    [return: HRESULT]
    int GetDBSession([MarshalAs(UnmanagedType.LPStruct)] Guid riid, [MarshalAs(UnmanagedType.IUnknown)] out object ppSession);
  }

  [ComImport]
  [Guid("0C733AA7-2A1C-11CE-ADE5-00AA0044773D")]
  [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  public interface ICommandPersist
  {
    [MethodImpl(MethodImplOptions.PreserveSig)]
    [return: HRESULT]
    int DeleteCommand(ref DBID pCommandID);

    /// <summary>
    /// The DBID is allocated by the provider and is owned by the caller after a successful return.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig)]
    [return: HRESULT]
    int GetCurrentCommand(out IntPtr ppCommandID);

    [MethodImpl(MethodImplOptions.PreserveSig)]
    [return: HRESULT]
    int LoadCommand(ref DBID pCommandID, UInt32 dwFlags);

    [MethodImpl(MethodImplOptions.PreserveSig)]
    [return: HRESULT]
    int SaveCommand(ref DBID pCommandID, UInt32 dwFlags);
  }

  [ComImport]
  [Guid("0C733AA7-2A1C-11CE-ADE5-00AA0044773D")]
  [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  public interface ICommandPersistSC
  {
    void DeleteCommand(ref DBID pCommandID);

    void GetCurrentCommand(out IntPtr ppCommandID);

    void LoadCommand(ref DBID pCommandID, UInt32 dwFlags);

    void SaveCommand(ref DBID pCommandID, UInt32 dwFlags);
  }

  [ComImport]
  [Guid("0C733A26-2A1C-11CE-ADE5-00AA0044773D")]
  [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  public interface ICommandPrepare
  {
    [MethodImpl(MethodImplOptions.PreserveSig)]
    [return: HRESULT]
    int Prepare(UInt32 cExpectedRuns);

    [MethodImpl(MethodImplOptions.PreserveSig)]
    [return: HRESULT]
    int Unprepare();
  }

  [ComImport]
  [Guid("0C733A26-2A1C-11CE-ADE5-00AA0044773D")]
  [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  public interface ICommandPrepareSC
  {
    void Prepare(UInt32 cExpectedRuns);

    void Unprepare();
  }

  [ComImport]
  [Guid("0C733A79-2A1C-11CE-ADE5-00AA0044773D")]
  [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  public interface ICommandProperties
  {
    /// <summary>
    /// The returned property-set array is allocated by the provider and freed by the caller.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig)]
    [return: HRESULT]
    int GetProperties(UInt32 cPropertyIDSets, IntPtr rgPropertyIDSets, ref UInt32 pcPropertySets, out IntPtr prgPropertySets);

    [MethodImpl(MethodImplOptions.PreserveSig)]
    [return: HRESULT]
    int SetProperties(UInt32 cPropertySets, IntPtr rgPropertySets);
  }

  [ComImport]
  [Guid("0C733A79-2A1C-11CE-ADE5-00AA0044773D")]
  [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  public interface ICommandPropertiesSC
  {
    void GetProperties(UInt32 cPropertyIDSets, IntPtr rgPropertyIDSets, ref UInt32 pcPropertySets, out IntPtr prgPropertySets);

    void SetProperties(UInt32 cPropertySets, IntPtr rgPropertySets);
  }

  /// <summary>
  /// This is the exception-throwing view of ICommand and shares its IID.
  /// </summary>
  [ComImport]
  [Guid("0C733A63-2A1C-11CE-ADE5-00AA0044773D")]
  [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  public interface ICommandSC
  {
    void Cancel();

    void Execute([In, MarshalAs(UnmanagedType.IUnknown)] object punkOuter, [MarshalAs(UnmanagedType.LPStruct)] Guid riid, ref DBPARAMS pParams, IntPtr pcRowsAffected, [MarshalAs(UnmanagedType.IUnknown)] out object ppRowset);

    void GetDBSession([MarshalAs(UnmanagedType.LPStruct)] Guid riid, [MarshalAs(UnmanagedType.IUnknown)] out object ppSession);
  }

  [ComImport]
  [Guid("0C733A27-2A1C-11CE-ADE5-00AA0044773D")]
  [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  public interface ICommandText
  {
    /// <summary>
    /// Cancel, Execute and GetDBSession repeat ICommand's slots ahead of the text methods because
    /// the native interface extends ICommand.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig)]
    [return: HRESULT]
    int Cancel();

    [MethodImpl(MethodImplOptions.PreserveSig)]
    [return: HRESULT]
    int Execute([In, MarshalAs(UnmanagedType.IUnknown)] object punkOuter, [MarshalAs(UnmanagedType.LPStruct)] Guid riid, ref DBPARAMS pParams, IntPtr pcRowsAffected, [MarshalAs(UnmanagedType.IUnknown)] out object ppRowset);

    [MethodImpl(MethodImplOptions.PreserveSig)]
    [return: HRESULT]
    int GetDBSession([MarshalAs(UnmanagedType.LPStruct)] Guid riid, [MarshalAs(UnmanagedType.IUnknown)] out object ppSession);

    /// <summary>
    /// The returned string is allocated by the provider and must be released with
    /// Marshal.FreeCoTaskMem.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig)]
    [return: HRESULT]
    int GetCommandText(ref Guid pguidDialect, out IntPtr ppwszCommand);

    /// <summary>
    /// pwszCommand must point to a null-terminated UTF-16 string that stays valid for the whole
    /// call.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig)]
    [return: HRESULT]
    int SetCommandText([MarshalAs(UnmanagedType.LPStruct)] Guid guidDialect, IntPtr pwszCommand);
  }

  /// <summary>
  /// This is the exception-throwing view of ICommandText and shares its IID.
  /// </summary>
  [ComImport]
  [Guid("0C733A27-2A1C-11CE-ADE5-00AA0044773D")]
  [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  public interface ICommandTextSC
  {
    void Cancel();

    void Execute([In, MarshalAs(UnmanagedType.IUnknown)] object punkOuter, [MarshalAs(UnmanagedType.LPStruct)] Guid riid, ref DBPARAMS pParams, IntPtr pcRowsAffected, [MarshalAs(UnmanagedType.IUnknown)] out object ppRowset);

    void GetDBSession([MarshalAs(UnmanagedType.LPStruct)] Guid riid, [MarshalAs(UnmanagedType.IUnknown)] out object ppSession);

    void GetCommandText(ref Guid pguidDialect, out IntPtr ppwszCommand);

    void SetCommandText([MarshalAs(UnmanagedType.LPStruct)] Guid guidDialect, IntPtr pwszCommand);
  }

  [ComImport]
  [Guid("0C733A64-2A1C-11CE-ADE5-00AA0044773D")]
  [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  public interface ICommandWithParameters
  {
    /// <summary>
    /// prgParamInfo is allocated by the provider, and the caller frees it.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig)]
    [return: HRESULT]
    int GetParameterInfo(ref UInt32 pcParams, out IntPtr prgParamInfo, IntPtr ppNamesBuffer);

    [MethodImpl(MethodImplOptions.PreserveSig)]
    [return: HRESULT]
    int MapParameterNames(UInt32 cParamNames, IntPtr rgParamNames, IntPtr rgParamOrdinals);

    [MethodImpl(MethodImplOptions.PreserveSig)]
    [return: HRESULT]
    int SetParameterInfo(UInt32 cParams, IntPtr rgParamOrdinals, IntPtr rgParamBindInfo);
  }

  [ComImport]
  [Guid("0C733A64-2A1C-11CE-ADE5-00AA0044773D")]
  [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  public interface ICommandWithParametersSC
  {
    void GetParameterInfo(ref UInt32 pcParams, out IntPtr prgParamInfo, IntPtr ppNamesBuffer);

    void MapParameterNames(UInt32 cParamNames, IntPtr rgParamNames, IntPtr rgParamOrdinals);

    void SetParameterInfo(UInt32 cParams, IntPtr rgParamOrdinals, IntPtr rgParamBindInfo);
  }
}
