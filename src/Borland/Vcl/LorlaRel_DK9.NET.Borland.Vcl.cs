namespace Borland.Vcl
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.ComponentModel;

    /// <summary>
    /// PreserveSig on every method returns the HRESULT as an int, so success codes other than S_OK
    /// reach the caller. A variant without PreserveSig drops those codes silently.
    /// </summary>
    [ComImport()]
    [Guid("0C733A84-2A1C-11CE-ADE5-00AA0044773D")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IRowsetResynch
    {
                
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULTAttribute()]
        int GetVisibleData(uint HROW, uint HACCESSOR, out System.IntPtr pData);
        
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULTAttribute()]
        int ResynchRows(uint cRows, System.IntPtr rghRows, System.IntPtr pcRowsResynched, out System.IntPtr prghRowsResynched, System.IntPtr prgRowStatus);
    }

    /// <summary>
    /// Same GUID as IRowsetResynch, so both declare one COM interface. This one omits PreserveSig,
    /// so the runtime turns a failing HRESULT into an exception, while IRowsetResynch returns it as
    /// an int. Keep the methods in the same order in both, because the order fixes the vtable slot
    /// each call lands on.
    /// </summary>
    [ComImport()]
    [Guid("0C733A84-2A1C-11CE-ADE5-00AA0044773D")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IRowsetResynchSC
    {
        
        void GetVisibleData(uint HROW, uint HACCESSOR, out System.IntPtr pData);
        
        void ResynchRows(uint cRows, System.IntPtr rghRows, System.IntPtr pcRowsResynched, out System.IntPtr prghRowsResynched, System.IntPtr prgRowStatus);
    }

    [ComImport()]
    [Guid("0C733A7C-2A1C-11CE-ADE5-00AA0044773D")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IRowsetSC
    {
        
        void AddRefRows(uint cRows, System.IntPtr rghRows, System.IntPtr rgRefCounts, System.IntPtr rgRowStatus);
        
        void GetData(uint HROW, uint HACCESSOR, System.IntPtr pData);
        
        /// <summary>
        /// Row handles obtained here stay held until they are passed to ReleaseRows. prghRows is by
        /// ref so an array pointer can go in and come back filled.
        /// </summary>
        void GetNextRows(uint hReserved, int lRowsOffset, int cRows, out uint pcRowsObtained, ref System.IntPtr prghRows);
        
        void ReleaseRows(uint cRows, System.IntPtr rghRows, System.IntPtr rgRowOptions, System.IntPtr rgRefCounts, System.IntPtr rgRowStatus);
        
        void RestartPosition(uint hReserved);
    }

    /// <summary>
    /// For IUnknown-based declarations, COM interop does not bring in base interface members. The
    /// five row methods are therefore declared again first, in the same order as in IRowsetSC.
    /// Moving or dropping one shifts every later slot, so Compare and the methods after it would
    /// call the wrong entry.
    /// </summary>
    [ComImport()]
    [Guid("0C733A7E-2A1C-11CE-ADE5-00AA0044773D")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IRowsetScroll
    {
                
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULTAttribute()]
        int AddRefRows(uint cRows, System.IntPtr rghRows, System.IntPtr rgRefCounts, System.IntPtr rgRowStatus);
        
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULTAttribute()]
        int GetData(uint HROW, uint HACCESSOR, System.IntPtr pData);
        
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULTAttribute()]
        int GetNextRows(uint hReserved, int lRowsOffset, int cRows, out uint pcRowsObtained, ref System.IntPtr prghRows);
        
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULTAttribute()]
        int ReleaseRows(uint cRows, System.IntPtr rghRows, System.IntPtr rgRowOptions, System.IntPtr rgRefCounts, System.IntPtr rgRowStatus);
        
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULTAttribute()]
        int RestartPosition(uint hReserved);
        
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULTAttribute()]
        int Compare(uint hReserved, uint cbBookmark1, System.IntPtr pBookmark1, uint cbBookmark2, System.IntPtr pBookmark2, out uint pComparison);
        
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULTAttribute()]
        int GetRowsAt(uint hReserved1, uint hReserved2, uint cbBookmark, System.IntPtr pBookmark, int lRowsOffset, int cRows, out uint pcRowsObtained, out System.IntPtr prghRows);
        
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULTAttribute()]
        int GetRowsByBookmark(uint hReserved, uint cRows, System.IntPtr rgcbBookmarks, System.IntPtr rgpBookmarks, System.IntPtr rghRows, System.IntPtr rgRowStatus);
        
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULTAttribute()]
        int Hash(uint hReserved, uint cBookmarks, System.IntPtr rgcbBookmarks, System.IntPtr rgpBookmarks, System.IntPtr rgHashedValues, System.IntPtr rgBookmarkStatus);
        
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULTAttribute()]
        int GetApproximatePosition(uint hReserved, uint cbBookmark, System.IntPtr pBookmark, System.IntPtr pulPosition, System.IntPtr pcRows);
        
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULTAttribute()]
        int GetRowsAtRatio(uint hReserved1, uint hReserved2, uint ulNumerator, uint ulDenominator, int cRows, out uint pcRowsObtained, ref System.IntPtr prghRows);
    }

    /// <summary>
    /// Shares its GUID and slot order with IRowsetScroll. Keep the two lists identical when either
    /// one changes.
    /// </summary>
    [ComImport()]
    [Guid("0C733A7E-2A1C-11CE-ADE5-00AA0044773D")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IRowsetScrollSC
    {
        
        void AddRefRows(uint cRows, System.IntPtr rghRows, System.IntPtr rgRefCounts, System.IntPtr rgRowStatus);
        
        void GetData(uint HROW, uint HACCESSOR, System.IntPtr pData);
        
        void GetNextRows(uint hReserved, int lRowsOffset, int cRows, out uint pcRowsObtained, ref System.IntPtr prghRows);
        
        void ReleaseRows(uint cRows, System.IntPtr rghRows, System.IntPtr rgRowOptions, System.IntPtr rgRefCounts, System.IntPtr rgRowStatus);
        
        void RestartPosition(uint hReserved);
        
        void Compare(uint hReserved, uint cbBookmark1, System.IntPtr pBookmark1, uint cbBookmark2, System.IntPtr pBookmark2, out uint pComparison);
        
        void GetRowsAt(uint hReserved1, uint hReserved2, uint cbBookmark, System.IntPtr pBookmark, int lRowsOffset, int cRows, out uint pcRowsObtained, out System.IntPtr prghRows);
        
        void GetRowsByBookmark(uint hReserved, uint cRows, System.IntPtr rgcbBookmarks, System.IntPtr rgpBookmarks, System.IntPtr rghRows, System.IntPtr rgRowStatus);
        
        void Hash(uint hReserved, uint cBookmarks, System.IntPtr rgcbBookmarks, System.IntPtr rgpBookmarks, System.IntPtr rgHashedValues, System.IntPtr rgBookmarkStatus);
        
        void GetApproximatePosition(uint hReserved, uint cbBookmark, System.IntPtr pBookmark, System.IntPtr pulPosition, System.IntPtr pcRows);
        
        void GetRowsAtRatio(uint hReserved1, uint hReserved2, uint ulNumerator, uint ulDenominator, int cRows, out uint pcRowsObtained, ref System.IntPtr prghRows);
    }

    [ComImport()]
    [Guid("0C733A6D-2A1C-11CE-ADE5-00AA0044773D")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IRowsetUpdate
    {
                
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULTAttribute()]
        int DeleteRows(uint hReserved, uint cRows, System.IntPtr rghRows, System.IntPtr rgRowStatus);
        
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULTAttribute()]
        int SetData(uint HROW, uint HACCESSOR, System.IntPtr pData);
        
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULTAttribute()]
        int InsertRow(uint hReserved, uint HACCESSOR, System.IntPtr pData, System.IntPtr phRow);
        
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULTAttribute()]
        int GetOriginalData(uint HROW, uint HACCESSOR, System.IntPtr pData);
        
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULTAttribute()]
        int GetPendingRows(uint hReserved, uint dwRowStatus, System.IntPtr pcPendingRows, System.IntPtr prgPendingRows, System.IntPtr prgPendingStatus);
        
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULTAttribute()]
        int GetRowStatus(uint hReserved, uint cRows, System.IntPtr rghRows, System.IntPtr rgPendingStatus);
        
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULTAttribute()]
        int Undo(uint hReserved, uint cRows, System.IntPtr rghRows, System.IntPtr pcRowsUndone, System.IntPtr prgRowsUndone, System.IntPtr prgRowStatus);
        
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULTAttribute()]
        int Update(uint hReserved, uint cRows, System.IntPtr rghRows, System.IntPtr pcRows, System.IntPtr prgRows, System.IntPtr prgRowStatus);
    }

    [ComImport()]
    [Guid("0C733A6D-2A1C-11CE-ADE5-00AA0044773D")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IRowsetUpdateSC
    {
        
        void DeleteRows(uint hReserved, uint cRows, System.IntPtr rghRows, System.IntPtr rgRowStatus);
        
        void SetData(uint HROW, uint HACCESSOR, System.IntPtr pData);
        
        void InsertRow(uint hReserved, uint HACCESSOR, System.IntPtr pData, System.IntPtr phRow);
        
        void GetOriginalData(uint HROW, uint HACCESSOR, System.IntPtr pData);
        
        void GetPendingRows(uint hReserved, uint dwRowStatus, System.IntPtr pcPendingRows, System.IntPtr prgPendingRows, System.IntPtr prgPendingStatus);
        
        void GetRowStatus(uint hReserved, uint cRows, System.IntPtr rghRows, System.IntPtr rgPendingStatus);
        
        void Undo(uint hReserved, uint cRows, System.IntPtr rghRows, System.IntPtr pcRowsUndone, System.IntPtr prgRowsUndone, System.IntPtr prgRowStatus);
        
        void Update(uint hReserved, uint cRows, System.IntPtr rghRows, System.IntPtr pcRows, System.IntPtr prgRows, System.IntPtr prgRowStatus);
    }

    [ComImport()]
    [Guid("0C733A99-2A1C-11CE-ADE5-00AA0044773D")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IRowsetView
    {
        
        /// <summary>
        /// LPStruct passes the Guid by address, which the native interface-ID parameter expects. A
        /// plain Guid would be copied by value and shift the following arguments.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULTAttribute()]
        int CreateView([InAttribute()] [MarshalAs(UnmanagedType.IUnknown)] object punkOuter, [MarshalAs(UnmanagedType.LPStruct)] System.Guid riid, [MarshalAs(UnmanagedType.IUnknown)] out object ppView);
        
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULTAttribute()]
        int GetView(uint HCHAPTER, [MarshalAs(UnmanagedType.LPStruct)] System.Guid riid, out uint phChapterSource, [MarshalAs(UnmanagedType.IUnknown)] out object ppView);
    }

    [ComImport()]
    [Guid("0C733A99-2A1C-11CE-ADE5-00AA0044773D")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IRowsetViewSC
    {
        
        void CreateView([InAttribute()] [MarshalAs(UnmanagedType.IUnknown)] object punkOuter, [MarshalAs(UnmanagedType.LPStruct)] System.Guid riid, [MarshalAs(UnmanagedType.IUnknown)] out object ppView);
        
        void GetView(uint HCHAPTER, [MarshalAs(UnmanagedType.LPStruct)] System.Guid riid, out uint phChapterSource, [MarshalAs(UnmanagedType.IUnknown)] out object ppView);
    }

    [ComImport()]
    [Guid("D5F56B60-593B-101A-B569-08002B2DBF7A")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IRpcChannelBuffer
    {
        
        /// <summary>
        /// GetBuffer, SendReceive and FreeBuffer act on the same message struct, in that order.
        /// GetBuffer fills in the buffer, SendReceive sends it and brings back the reply in it, and
        /// FreeBuffer releases it. The struct is passed by ref so the channel's changes come back
        /// to the caller.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULTAttribute()]
        int GetBuffer(ref tagRPCOLEMESSAGE message, [MarshalAs(UnmanagedType.LPStruct)] System.Guid iid);
        
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULTAttribute()]
        int SendReceive(ref tagRPCOLEMESSAGE message, ref int status);
        
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULTAttribute()]
        int FreeBuffer(ref tagRPCOLEMESSAGE message);
        
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULTAttribute()]
        int GetDestCtx(out int dwDestContext, out object pvDestContext);
        
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULTAttribute()]
        int IsConnected();
    }

    [ComImport()]
    [Guid("D5F56A34-593B-101A-B569-08002B2DBF7A")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IRpcProxyBuffer
    {
        
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULTAttribute()]
        int Connect([InAttribute()] [MarshalAs(UnmanagedType.Interface)] Borland.Vcl.IRpcChannelBuffer rpcChannelBuffer);
        
        /// <summary>
        /// A void return under PreserveSig means there is no HRESULT to check, so nothing is turned
        /// into an exception.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        void Disconnect();
    }

    [ComImport()]
    [Guid("D5F56AFC-593B-101A-B569-08002B2DBF7A")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IRpcStubBuffer
    {
        
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULTAttribute()]
        int Connect([MarshalAs(UnmanagedType.IUnknown)] object unkServer);
        
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        void Disconnect();
        
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULTAttribute()]
        int Invoke(ref tagRPCOLEMESSAGE rpcmsg, Borland.Vcl.IRpcChannelBuffer rpcChannelBuffer);
        
        /// <summary>
        /// Returned as a raw pointer, so the runtime neither wraps it nor manages its reference.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        System.IntPtr IsIIDSupported([MarshalAs(UnmanagedType.LPStruct)] System.Guid iid);
        
        /// <summary>
        /// Returns the count itself, not a status, so PreserveSig must stay or the value would be
        /// treated as an HRESULT.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        int CountRefs();
        
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULTAttribute()]
        int DebugServerQueryInterface([MarshalAs(UnmanagedType.Interface)] ref object pv);
        
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        void DebugServerRelease(System.IntPtr pv);
    }

    [ComImport()]
    [Guid("00000126-0000-0000-C000-000000000046")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IRunnableObject
    {
        
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULTAttribute()]
        int GetRunningClass(out System.Guid clsid);
        
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULTAttribute()]
        int Run([InAttribute()] [MarshalAs(UnmanagedType.Interface)] IBindCtx bc);
        
        /// <summary>
        /// Returns a BOOL, not an HRESULT. PreserveSig stops the runtime from reading the value as
        /// a status code. LongBool is four bytes, which matches BOOL.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        Borland.Delphi.LongBool IsRunning();
        
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULTAttribute()]
        int LockRunning(Borland.Delphi.LongBool fLock, Borland.Delphi.LongBool fLastUnlockCloses);
        
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULTAttribute()]
        int SetContainedObject(Borland.Delphi.LongBool fContained);
    }

    [ComImport()]
    [Guid("0C733A74-2A1C-11CE-ADE5-00AA0044773D")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ISQLErrorInfo
    {
        
        /// <summary>
        /// The SQL state arrives as a raw BSTR pointer, so the marshaler does not free it. The
        /// caller owns it and releases it with Marshal.FreeBSTR.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULTAttribute()]
        int GetSQLInfo(out System.IntPtr pbstrSQLState, out int plNativeError);
    }

    [ComImport()]
    [Guid("0C733A74-2A1C-11CE-ADE5-00AA0044773D")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ISQLErrorInfoSC
    {
        
        void GetSQLInfo(out System.IntPtr pbstrSQLState, out int plNativeError);
    }

    [ComImport()]
    [Guid("0C733AA4-2A1C-11CE-ADE5-00AA0044773D")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ISecurityInfo
    {
        
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULTAttribute()]
        int GetCurrentTrustee(System.IntPtr ppTrustee);
        
        /// <summary>
        /// The array comes back as a raw pointer holding cObjectTypes GUIDs. The marshaler neither
        /// copies it nor frees it.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULTAttribute()]
        int GetObjectTypes(out uint cObjectTypes, out System.IntPtr rgObjectTypes);
        
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULTAttribute()]
        int GetPermissions(System.Guid ObjectType, out uint pPermissions);
    }

    [ComImport()]
    [Guid("0C733AA4-2A1C-11CE-ADE5-00AA0044773D")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ISecurityInfoSC
    {
        
        void GetCurrentTrustee(System.IntPtr ppTrustee);
        
        void GetObjectTypes(out uint cObjectTypes, out System.IntPtr rgObjectTypes);
        
        void GetPermissions(System.Guid ObjectType, out uint pPermissions);
    }

    [ComImport()]
    [Guid("51372AEA-CAE7-11CF-BE81-00AA00A2FA25")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ISecurityProperty
    {
        
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULTAttribute()]
        int GetDirectCreatorSID(out System.IntPtr sid);
        
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULTAttribute()]
        int GetOriginalCreatorSID(out System.IntPtr sid);
        
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULTAttribute()]
        int GetDirectCallerSID(out System.IntPtr sid);
        
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULTAttribute()]
        int GetOriginalCallerSID(out System.IntPtr sid);
        
        /// <summary>
        /// Release each SID obtained from the four Get methods above through this call.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULTAttribute()]
        int ReleaseSID(System.IntPtr sid);
    }

    [ComImport()]
    [Guid("0c733a30-2a1c-11ce-ade5-00aa0044773d")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ISequentialStream
    {
        
        /// <summary>
        /// SizeParamIndex=1 ties the marshaled array length to cb, so pv must hold at least cb
        /// bytes. For example, cb of 512 needs a buffer of 512 or more. pcbRead may be IntPtr.Zero
        /// when the number of bytes read is not wanted.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULTAttribute()]
        int Read([OutAttribute()] [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=1)] byte[] pv, int cb, System.IntPtr pcbRead);
        
        /// <summary>
        /// As with Read, cb sets how many bytes of pv are marshaled, and pcbWritten may be
        /// IntPtr.Zero.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULTAttribute()]
        int Write([InAttribute()] [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=1)] byte[] pv, int cb, System.IntPtr pcbWritten);
    }

    /// <summary>
    /// Same interface as ISessionPropertiesSC. The lowercase final hex digit does not matter,
    /// because GUID parsing ignores case.
    /// </summary>
    [ComImport()]
    [Guid("0C733A85-2A1C-11CE-ADE5-00AA0044773d")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ISessionProperties
    {
        
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULTAttribute()]
        int GetProperties(uint cPropertyIDSets, System.IntPtr rgPropertyIDSets, ref uint pcPropertySets, out System.IntPtr prgPropertySets);
        
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULTAttribute()]
        int SetProperties(uint cPropertySets, System.IntPtr rgPropertySets);
    }

    [ComImport()]
    [Guid("0C733A85-2A1C-11CE-ADE5-00AA0044773D")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ISessionPropertiesSC
    {
        
        void GetProperties(uint cPropertyIDSets, System.IntPtr rgPropertyIDSets, ref uint pcPropertySets, out System.IntPtr prgPropertySets);
        
        void SetProperties(uint cPropertySets, System.IntPtr rgPropertySets);
    }

    /// Dispatch interface ISharedProperty
    [ComImport()]
    [Guid("2A005C01-A5DE-11CF-9E66-00AA00A3F464")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ISharedProperty
    {
        
        /// <summary>
        /// Value crosses as a VARIANT, so any automation type can be stored. The OleVariant marks
        /// on get and set keep both directions mapped the same way.
        /// </summary>
        [OleVariant()]
        [BrowsableAttribute(false)]
        object Value
        {
            [return: OleVariant()]
            get;
            [param: OleVariant()]
            set;
        }
    }

    /// Dispatch interface ISharedPropertyGroup
    [ComImport()]
    [Guid("2A005C07-A5DE-11CF-9E66-00AA00A3F464")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ISharedPropertyGroup
    {
        
        /// <summary>
        /// fExists reports whether the property already existed before the call. WordBool is the
        /// 16-bit automation boolean, not a four-byte BOOL.
        /// </summary>
        ISharedProperty CreatePropertyByPosition(int Index, out Borland.Delphi.WordBool fExists);
        
        /// <summary>
        /// IndexerNameAttribute gives this indexer the name PropertyByPosition. All C# indexers in
        /// one type must share a single name.
        /// </summary>
        [IndexerNameAttribute("PropertyByPosition")]
        [BrowsableAttribute(false)]
        ISharedProperty this[int Index]
        {
            get;
        }
        
        ISharedProperty CreateProperty([InAttribute()] string Name, out Borland.Delphi.WordBool fExists);

        /// <summary>
        /// SpecialName marks this method as a property accessor. It is the by-name lookup, which
        /// cannot be declared as a second indexer under a different name.
        /// </summary>
        [SpecialName()]
        ISharedProperty get_PropertyByName([InAttribute()] string Name);
    }

    /// Dispatch interface ISharedPropertyGroupManager
    [ComImport()]
    [Guid("2A005C0D-A5DE-11CF-9E66-00AA00A3F464")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ISharedPropertyGroupManager
    {
        
        /// <summary>
        /// LockMode and RelMode are by ref because, when the group already exists (fExists is
        /// true), the existing group's modes are written back in place of the requested ones.
        /// </summary>
        ISharedPropertyGroup CreatePropertyGroup([InAttribute()] string Name, ref int LockMode, ref int RelMode, out Borland.Delphi.WordBool fExists);
        
        /// <summary>
        /// Indexer exposed as Group, for looking up an existing group by name.
        /// </summary>
        [IndexerNameAttribute("Group")]
        [BrowsableAttribute(false)]
        ISharedPropertyGroup this[[InAttribute()] string Name]
        {
            get;
        }
        
        [BrowsableAttribute(false)]
        object _NewEnum
        {
            get;
        }
    }
}
