using System;
using System.Text;
using System.Runtime.InteropServices;

namespace Borland.Vcl
{
  #region IInternetHostSecurityManager

    /// <summary>
    /// Every interface here is declared IUnknown-based, so the method order inside each declaration
    /// is the vtable layout; reordering, inserting or removing a method shifts every later slot and
    /// calls the wrong native function.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.Guid("3af280b6-cb3f-11d0-891e-00c04fb6bfc4")]
    public interface IInternetHostSecurityManager
    {
        /// <summary>
        /// PreserveSig keeps the raw HRESULT as the int return, so callers must test it themselves;
        /// no exception is raised on failure.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [return: Borland.Vcl.HRESULT()]
        int GetSecurityId(IntPtr pbSecurityId, ref uint cbSecurityId, [Borland.Vcl.THandle()] IntPtr dwReserved);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [return: Borland.Vcl.HRESULT()]
        int ProcessUrlAction(uint dwAction, IntPtr pPolicy, uint cbPolicy, IntPtr pContext, uint cbContext, uint dwFlags, uint dwReserved);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [return: Borland.Vcl.HRESULT()]
        int QueryCustomPolicy([In()][MarshalAs(UnmanagedType.LPStruct)] Guid guidKey, out IntPtr pPolicy, out uint cbPolicy, IntPtr pContext, uint cbContext, uint dwReserved);
    }
    #endregion
    #region IInternetPriority
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.Guid("79eac9eb-baf9-11ce-8c82-00aa004ba90b")]
    public interface IInternetPriority
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [return: Borland.Vcl.HRESULT()]
        int SetPriority(int nPriority);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [return: Borland.Vcl.HRESULT()]
        int GetPriority(out int nPriority);
    }
    #endregion
    #region IInternetProtocol
    /// <summary>
    /// The first six methods repeat IInternetProtocolRoot in the same order, because the native
    /// interface derives from it and those slots come first in its vtable.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.Guid("79eac9e4-baf9-11ce-8c82-00aa004ba90b")]
    public interface IInternetProtocol
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [return: Borland.Vcl.HRESULT()]
        int Start(string szUrl, IInternetProtocolSink OIProtSink, IInternetBindInfo OIBindInfo, [Borland.Vcl.THandle()] IntPtr grfPI, [Borland.Vcl.THandle()] IntPtr dwReserved);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [return: Borland.Vcl.HRESULT()]
        int Continue([In()] ref _tagPROTOCOLDATA ProtocolData);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [return: Borland.Vcl.HRESULT()]
        int Abort([Borland.Vcl.HRESULT()] int hrReason, uint dwOptions);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [return: Borland.Vcl.HRESULT()]
        int Terminate(uint dwOptions);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [return: Borland.Vcl.HRESULT()]
        int Suspend();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [return: Borland.Vcl.HRESULT()]
        int Resume();
        /// <summary>
        /// SizeParamIndex=1 tells the marshaler that cb gives the length of pv; cb must not exceed
        /// pv.Length, and cbRead reports how many bytes were actually filled, which may be fewer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [return: Borland.Vcl.HRESULT()]
        int Read([Out(), MarshalAs(UnmanagedType.LPArray, SizeParamIndex=1)] byte[] pv, uint cb, out uint cbRead);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [return: Borland.Vcl.HRESULT()]
        int Seek(_LARGE_INTEGER dlibMove, uint dwOrigin, out ULARGE_INTEGER libNewPosition);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [return: Borland.Vcl.HRESULT()]
        int LockRequest(uint dwOptions);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [return: Borland.Vcl.HRESULT()]
        int UnlockRequest();
    }
    #endregion
    #region IInternetProtocolInfo
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.Guid("79eac9ec-baf9-11ce-8c82-00aa004ba90b")]
    public interface IInternetProtocolInfo
    {
        /// <summary>
        /// pwzResult must have capacity of at least cchResult characters; pcchResult returns the
        /// length written or needed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [return: Borland.Vcl.HRESULT()]
        int ParseUrl(string pwzUrl, uint ParseAction, uint dwParseFlags, StringBuilder pwzResult, uint cchResult, out uint pcchResult, uint dwReserved);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [return: Borland.Vcl.HRESULT()]
        int CombineUrl(string pwzBaseUrl, string pwzRelativeUrl, uint dwCombineFlags, StringBuilder pwzResult, uint cchResult, out uint pcchResult, uint dwReserved);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [return: Borland.Vcl.HRESULT()]
        int CompareUrl(string pwzUrl1, string pwzUrl2, uint dwCompareFlags);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [return: Borland.Vcl.HRESULT()]
        int QueryInfo(string pwzUrl, uint QueryOption, uint dwQueryFlags,
          IntPtr pBuffer, uint cbBuffer, ref uint cbBuf, uint dwReserved);
    }
    #endregion
    #region IInternetProtocolRoot
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.Guid("79eac9e3-baf9-11ce-8c82-00aa004ba90b")]
    public interface IInternetProtocolRoot
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [return: Borland.Vcl.HRESULT()]
        int Start(string szUrl, IInternetProtocolSink OIProtSink, IInternetBindInfo OIBindInfo, [Borland.Vcl.THandle()] IntPtr grfPI, [Borland.Vcl.THandle()] IntPtr dwReserved);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [return: Borland.Vcl.HRESULT()]
        int Continue([In()] ref _tagPROTOCOLDATA ProtocolData);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [return: Borland.Vcl.HRESULT()]
        int Abort([Borland.Vcl.HRESULT()] int hrReason, uint dwOptions);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [return: Borland.Vcl.HRESULT()]
        int Terminate(uint dwOptions);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [return: Borland.Vcl.HRESULT()]
        int Suspend();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [return: Borland.Vcl.HRESULT()]
        int Resume();
    }
    #endregion
    #region IInternetProtocolSink
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.Guid("79eac9e5-baf9-11ce-8c82-00aa004ba90b")]
    public interface IInternetProtocolSink
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [return: Borland.Vcl.HRESULT()]
        int Switch([In] ref _tagPROTOCOLDATA ProtocolData);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [return: Borland.Vcl.HRESULT()]
        int ReportProgress(uint ulStatusCode, string szStatusText);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [return: Borland.Vcl.HRESULT()]
        int ReportData(uint grfBSCF, uint ulProgress, uint ulProgressMax);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [return: Borland.Vcl.HRESULT()]
        int ReportResult([Borland.Vcl.HRESULT()] int hrResult, uint dwError, string szResult);
    }
    #endregion
    #region IInternetSecurityManager
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("79eac9ee-baf9-11ce-8c82-00aa004ba90b")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface IInternetSecurityManager
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [return: Borland.Vcl.HRESULT()]
        int SetSecuritySite(IInternetSecurityMgrSite Site);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [return: Borland.Vcl.HRESULT()]
        int GetSecuritySite(out IInternetSecurityMgrSite Site);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [return: Borland.Vcl.HRESULT()]
        int MapUrlToZone(string pwszUrl, out uint dwZone, uint dwFlags);
        /// <summary>
        /// Like the host variant, cbSecurityId must carry the buffer capacity in and returns the
        /// length used.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [return: Borland.Vcl.HRESULT()]
        int GetSecurityId(string pwszUrl, IntPtr pbSecurityId, ref uint cbSecurityId, [Borland.Vcl.THandle()] IntPtr dwReserved);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [return: Borland.Vcl.HRESULT()]
        int ProcessUrlAction(string pwszUrl, uint dwAction, IntPtr pPolicy, uint cbPolicy, IntPtr pContext, uint cbContext, uint dwFlags, uint dwReserved);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [return: Borland.Vcl.HRESULT()]
        int QueryCustomPolicy(string pwszUrl, [In()][MarshalAs(UnmanagedType.LPStruct)] Guid guidKey, out IntPtr pPolicy, out uint cbPolicy, IntPtr pContext, uint cbContext, uint dwReserved);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [return: Borland.Vcl.HRESULT()]
        int SetZoneMapping(uint dwZone, string lpszPattern, uint dwFlags);
        /// <summary>
        /// The enumerator is returned only on success; check the HRESULT before touching it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [return: Borland.Vcl.HRESULT()]
        int GetZoneMappings(uint dwZone, out IEnumString enumString, uint dwFlags);
    }
    #endregion
    #region IInternetSecurityMgrSite
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("79eac9ed-baf9-11ce-8c82-00aa004ba90b")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface IInternetSecurityMgrSite
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [return: Borland.Vcl.HRESULT()]
        int GetWindow([Borland.Vcl.THandle()] out IntPtr hwnd);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [return: Borland.Vcl.HRESULT()]
        int EnableModeless(Borland.Delphi.LongBool fEnable);
    }
    #endregion
    #region IInternetSession
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("79eac9e7-baf9-11ce-8c82-00aa004ba90b")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface IInternetSession
    {
        /// <summary>
        /// SizeParamIndex=3 ties the array length to cPatterns, so cPatterns must equal
        /// pwzPatterns.Length.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [return: Borland.Vcl.HRESULT()]
        int RegisterNameSpace(IClassFactory CF, [In()][MarshalAs(UnmanagedType.LPStruct)] Guid clsid, string pwzProtocol, uint cPatterns, [In()][MarshalAs(UnmanagedType.LPArray, ArraySubType=UnmanagedType.LPWStr, SizeParamIndex=3)] string[] pwzPatterns, uint dwReserved);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [return: Borland.Vcl.HRESULT()]
        int UnregisterNameSpace(IClassFactory CF, string pszProtocol);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [return: Borland.Vcl.HRESULT()]
        int RegisterMimeFilter(IClassFactory CF, [In()][MarshalAs(UnmanagedType.LPStruct)] Guid rclsid, string pwzType);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [return: Borland.Vcl.HRESULT()]
        int UnregisterMimeFilter(IClassFactory CF, string pwzType);
        /// <summary>
        /// Unk and OINetProt are out values that are only meaningful when the HRESULT reports
        /// success.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [return: Borland.Vcl.HRESULT()]
        int CreateBinding(IBindCtx BC, string szUrl, [In()][MarshalAs(UnmanagedType.IUnknown)] object UnkOuter, [MarshalAs(UnmanagedType.IUnknown)] out object Unk, out IInternetProtocol OINetProt, uint dwOption);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [return: Borland.Vcl.HRESULT()]
        int SetSessionOption(uint dwOption, IntPtr pBuffer, uint dwBufferLength, uint dwReserved);
        /// <summary>
        /// dwBufferLength is in/out: pass the capacity of pBuffer and read back the length the
        /// session wrote.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [return: Borland.Vcl.HRESULT()]
        int GetSessionOption(uint dwOption, IntPtr pBuffer, ref uint dwBufferLength, uint dwReserved);
    }
    #endregion
    #region IInternetThreadSwitch
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.Guid("79eac9e8-baf9-11ce-8c82-00aa004ba90b")]
    public interface IInternetThreadSwitch
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [return: Borland.Vcl.HRESULT()]
        int Prepare();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [return: Borland.Vcl.HRESULT()]
        int Continue();
    }
    #endregion
    #region IInternetZoneManager
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("79eac9ef-baf9-11ce-8c82-00aa004ba90b")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface IInternetZoneManager
    {
        /// <summary>
        /// ZoneAttributes is passed by ref so the native side fills the caller's struct; any size
        /// field it carries must be set before the call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [return: Borland.Vcl.HRESULT()]
        int GetZoneAttributes(uint dwZone, ref _ZONEATTRIBUTES ZoneAttributes);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [return: Borland.Vcl.HRESULT()]
        int SetZoneAttributes(uint dwZone, [In()] ref _ZONEATTRIBUTES ZoneAttributes);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [return: Borland.Vcl.HRESULT()]
        int GetZoneCustomPolicy(uint dwZone, [In()][MarshalAs(UnmanagedType.LPStruct)] Guid guidKey, out IntPtr pPolicy, out uint cbPolicy, uint urlZoneReg);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [return: Borland.Vcl.HRESULT()]
        int SetZoneCustomPolicy(uint dwZone, [In()][MarshalAs(UnmanagedType.LPStruct)] Guid guidKey, IntPtr pPolicy, uint cbPolicy, uint urlZoneReg);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [return: Borland.Vcl.HRESULT()]
        int GetZoneActionPolicy(uint dwZone, uint dwAction, IntPtr pPolicy, uint cbPolicy, uint urlZoneReg);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [return: Borland.Vcl.HRESULT()]
        int SetZoneActionPolicy(uint dwZone, uint dwAction, IntPtr pPolicy, uint cbPolicy, uint urlZoneReg);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [return: Borland.Vcl.HRESULT()]
        int PromptAction(uint dwAction, [Borland.Vcl.THandle()] IntPtr hwndParent, string pwszUrl, string pwszText, uint dwPromptFlags);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [return: Borland.Vcl.HRESULT()]
        int LogAction(uint dwAction, string pwszUrl, string pwszText, uint dwLogFlags);
        /// <summary>
        /// The enumerator handle from here is used by GetZoneAt with indices from 0 to dwCount - 1
        /// and must be released through DestroyZoneEnumerator.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [return: Borland.Vcl.HRESULT()]
        int CreateZoneEnumerator(out uint dwEnum, out uint dwCount, uint dwFlags);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [return: Borland.Vcl.HRESULT()]
        int GetZoneAt(uint dwEnum, uint dwIndex, out uint dwZone);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [return: Borland.Vcl.HRESULT()]
        int DestroyZoneEnumerator(uint dwEnum);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [return: Borland.Vcl.HRESULT()]
        int CopyTemplatePoliciesToZone(uint dwTemplate, uint dwZone, uint dwReserved);
    }
    #endregion
    #region ILockBytes
    /// <summary>
    /// The 64-bit offsets and sizes use long, so values above the signed range cannot be expressed
    /// through this declaration.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("0000000A-0000-0000-C000-000000000046")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface ILockBytes
    {
        /// <summary>
        /// pcbRead is a raw pointer to the count of bytes read; IntPtr.Zero can be passed when the
        /// count is not needed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [return: Borland.Vcl.HRESULT()]
        int ReadAt(long ulOffset, IntPtr pv, int cb, IntPtr pcbRead);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [return: Borland.Vcl.HRESULT()]
        int WriteAt(long ulOffset, IntPtr pv, int cb, IntPtr pcbWritten);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [return: Borland.Vcl.HRESULT()]
        int Flush();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [return: Borland.Vcl.HRESULT()]
        int SetSize(long cb);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [return: Borland.Vcl.HRESULT()]
        int LockRegion(long libOffset, long cb, int dwLockType);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [return: Borland.Vcl.HRESULT()]
        int UnlockRegion(long libOffset, long cb, int dwLockType);
        /// <summary>
        /// grfStatFlag selects what Stat fills in; the returned struct may carry callee-allocated
        /// memory that the caller then owns.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [return: Borland.Vcl.HRESULT()]
        int Stat(out tagSTATSTG statstg, int grfStatFlag);
    }
    #endregion
    #region IMDFind
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("A07CCCD2-8148-11D0-87BB-00C04FC33942")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface IMDFind
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [return: Borland.Vcl.HRESULT()]
        int FindCell(uint ulStartingOrdinal, uint cMembers, IntPtr rgpwszMember, out uint pulCellOrdinal);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [return: Borland.Vcl.HRESULT()]
        int FindTuple(uint ulAxisIdentifier, uint ulStartingOrdinal, uint cMembers, IntPtr rgpwszMember, out uint pulTupleOrdinal);
    }
    #endregion
    #region IMDFindSC
    /// <summary>
    /// Same IID as IMDFind; the two declarations differ only in how failures reach the caller, and
    /// the method order must stay identical because COM dispatches by vtable slot.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("A07CCCD2-8148-11D0-87BB-00C04FC33942")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface IMDFindSC
    {
        /// <summary>
        /// This SC variant declares FindCell without PreserveSig, so a failing HRESULT is thrown as
        /// a COMException instead of being returned; it shares the IID of IMDFind, so either view
        /// can be cast from the same object.
        /// </summary>
        void FindCell(uint ulStartingOrdinal, uint cMembers, System.IntPtr rgpwszMember, out uint pulCellOrdinal);
        void FindTuple(uint ulAxisIdentifier, uint ulStartingOrdinal, uint cMembers, System.IntPtr rgpwszMember, out uint pulTupleOrdinal);
    }
    #endregion
    #region IMDIForm
    /// <summary>
    /// A plain managed interface with no COM attributes, so it is not bound by vtable order.
    /// </summary>
    public interface IMDIForm
    {
    	TFormStyle GetFormStyle();
    }
    #endregion
    #region IMDRangeRowset
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("0C733AA0-2A1C-11CE-ADE5-00AA0044773D")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface IMDRangeRowset
    {
        /// <summary>
        /// ulStartCell and ulEndCell bound the cell range; rgPropertySets points to cPropertySets
        /// entries, so a zero count pairs with a null pointer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [return: Borland.Vcl.HRESULT()]
        int GetRangeRowset([In()][MarshalAs(UnmanagedType.IUnknown)] object punkOuter, uint ulStartCell, uint ulEndCell, [MarshalAs(UnmanagedType.LPStruct)] Guid riid, uint cPropertySets, IntPtr rgPropertySets, [MarshalAs(UnmanagedType.IUnknown)] out object ppRowset);
    }
    #endregion
    #region IMDRangeRowsetSC
    /// <summary>
    /// Same IID as IMDRangeRowset; this view throws on failure instead of returning the HRESULT.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("0C733AA0-2A1C-11CE-ADE5-00AA0044773D")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface IMDRangeRowsetSC
    {
        /// <summary>
        /// Without PreserveSig, a failing HRESULT surfaces as a COMException and the rowset comes
        /// back as the out parameter only on success.
        /// </summary>
        void GetRangeRowset([In()][MarshalAs(UnmanagedType.IUnknown)] object punkOuter, uint ulStartCell, uint ulEndCell, [MarshalAs(UnmanagedType.LPStruct)] Guid riid, uint cPropertySets, IntPtr rgPropertySets, [MarshalAs(UnmanagedType.IUnknown)] out object ppRowset);
    }
    #endregion
    #region IMalloc
    /// <summary>
    /// IMalloc methods return values directly, not HRESULTs, which is why PreserveSig is set and
    /// the return types are pointers and sizes.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("00000002-0000-0000-C000-000000000046")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface IMalloc
    {
        /// <summary>
        /// Alloc returns IntPtr.Zero when the allocation fails, since no HRESULT is available to
        /// report it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        IntPtr Alloc(int cb);
        /// <summary>
        /// Passing IntPtr.Zero as pv acts like Alloc and cb of zero frees the block, so the
        /// returned pointer, not pv, must be kept afterwards.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        IntPtr Realloc(IntPtr pv, int cb);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        void Free(IntPtr pv);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        int GetSize(IntPtr pv);
        /// <summary>
        /// DidAlloc returns 1, 0 or -1 rather than a boolean, so the result cannot be treated as a
        /// plain true or false.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        int DidAlloc(IntPtr pv);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        void HeapMinimize();
    }
    #endregion
    #region IMallocSpy
    /// <summary>
    /// Each Pre method runs before the matching allocator call and may change the request; the
    /// matching Post method receives the real result, so the pair must be handled together.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("0000001D-0000-0000-C000-000000000046")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface IMallocSpy
    {
        /// <summary>
        /// The returned size replaces cbRequest, so a spy can enlarge the request to reserve room
        /// of its own.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        int PreAlloc(int cbRequest);
        /// <summary>
        /// pActual is the block obtained with the enlarged size; the pointer returned here is what
        /// the allocator's caller receives.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        IntPtr PostAlloc(IntPtr pActual);
        /// <summary>
        /// fSpyed tells whether the block was allocated while this spy was installed, and so
        /// whether it carries the spy's own adjustment.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        IntPtr PreFree(IntPtr pRequest, Borland.Delphi.LongBool fSpyed);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        void PostFree(Borland.Delphi.LongBool fSpyed);
        /// <summary>
        /// The returned size and ppNewRequest replace the values given to Realloc, mirroring
        /// PreAlloc.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        uint PreRealloc(IntPtr pRequest, uint cbRequest, out IntPtr ppNewRequest, Borland.Delphi.LongBool fSpyed);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        IntPtr PostRealloc(IntPtr pActual, Borland.Delphi.LongBool fSpyed);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        IntPtr PreGetSize(IntPtr pRequest, Borland.Delphi.LongBool fSpyed);
        /// <summary>
        /// The returned size should exclude any bytes the spy added in PreAlloc, so the caller sees
        /// the size it asked for.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        uint PostGetSize(uint pActual, Borland.Delphi.LongBool fSpyed);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        IntPtr PreDidAlloc(IntPtr pRequest, Borland.Delphi.LongBool fSpyed);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        int PostDidAlloc(IntPtr pRequest, Borland.Delphi.LongBool fSpyed, int fActual);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        void PreHeapMinimize();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        void PostHeapMinimize();
    }
    #endregion
}
