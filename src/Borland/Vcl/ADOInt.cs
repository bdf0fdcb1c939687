using System;

using System.Runtime.InteropServices;
using System.Windows.Forms;

using System.Security.Permissions ;


namespace Borland.Vcl
{
    #region AdviseSink interface. Synchronous define.
    /// <summary>
    /// Define sink interface.
    /// </summary>
    [
      ComImport,
      Guid("0000010F-0000-0000-C000-000000000046"),
      InterfaceType(ComInterfaceType.InterfaceIsIUnknown),
    ]
    public interface IAdviseSink
    {
        /// <summary>
        /// Define handling for OnDataChange event.
        /// </summary>
        [PreserveSig()]
        void OnDataChange(
            [In] ref tagFORMATETC formatetc,
            [In] ref tagSTGMEDIUM stgmed) ;
        /// <summary>
        /// Define handling for event.
        /// </summary>
        [PreserveSig()]
        void OnViewChange(int dwAspect,
                          int lindex) ;
        /// <summary>
        /// Define handling for event.
        /// </summary>
        [PreserveSig()]
        void OnRename(
            [In, MarshalAs(UnmanagedType.Interface)] IMoniker mk) ;
        /// <summary>
        /// Define handling for event.
        /// </summary>
        [PreserveSig()]
        void OnSave();
        /// <summary>
        /// Define handling for event.
        /// </summary>
        [PreserveSig()]
        void OnClose() ;
    }
    #endregion

    #region IBindCtx interface
    /// <summary>
    /// Provides access to a bind context, which stores information about a moniker binding operation. 
    /// </summary>
	[ComImport(),Guid("0000000E-0000-0000-C000-000000000046"),InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IBindCtx
    {
        /// <summary>
        /// Registers the pubUnk parameter as an object bound to the bind context. 
        /// </summary>
        /// <param name="unk">Pointer to the object being bound. </param>
        /// <returns>S_OK</returns>
		[PreserveSig()]
        [return: HRESULT()]
        int RegisterObjectBound([MarshalAs(UnmanagedType.IUnknown)] object unk);

        /// <summary>
        /// Removes an object from the list of objects bound to the bind context. 
        /// </summary>
        /// <param name="unk">Pointer to the object being revoked. </param>
        /// <returns>S_OK</returns>
		[PreserveSig()]
        [return: HRESULT()]
        int RevokeObjectBound([MarshalAs(UnmanagedType.IUnknown)] object unk);

        /// <summary>
        /// Releases all the COM objects that are currently in the bind context's list of bound objects. 
        /// </summary>
        /// <returns>S_OK</returns>
        [PreserveSig()]
        [return: HRESULT()]
        int ReleaseBoundObjects();

        /// <summary>
        /// Stores the specified bind options in the bind context. 
        /// </summary>
        /// <param name="bindopts">The new bind options. </param>
        /// <returns>S_OK,E_INVALIDARG</returns>
        [PreserveSig()]
        [return: HRESULT()]
        int SetBindOptions([In] ref tagBIND_OPTS bindopts);

        /// <summary>
        /// Retrieves the bind options that are currently stored in the bind context. 
        /// </summary>
        /// <param name="bindopts">Where to copy the bind options. </param>
        /// <returns>S_OK</returns>
        [PreserveSig()]
        [return: HRESULT()]
        int GetBindOptions(ref tagBIND_OPTS bindopts);

        /// <summary>
        /// Returns a pointer to the object bound to the bind context. 
        /// </summary>
        /// <param name="rot">Address of IRunningObjectTable pointer variable that receives the interface pointer to the Running Object Table for the current process for the current process. </param>
        /// <returns>S_OK,E_OUTOFMEMORY</returns>
        [PreserveSig()]
        [return: HRESULT()]
        int GetRunningObjectTable([Out] out IRunningObjectTable rot);

        /// <summary>
        /// Registers the supplied key and object in the bind context object's internal list of strings and interface parameters. 
        /// </summary>
        /// <param name="pszKey">Pointer to the string used as the key to store and retrieve interface parameters. </param>
        /// <param name="unk">Pointer to the object to store in the internal list of interface references. </param>
        /// <returns>S_OK,E_OUTOFMEMORY</returns>
        [PreserveSig()]
        [return: HRESULT()]
        int RegisterObjectParam([MarshalAs(UnmanagedType.LPWStr)] String pszKey,
                                [MarshalAs(UnmanagedType.Interface)] Object unk);

        /// <summary>
        /// Retrieves the object referenced by the given string key. 
        /// </summary>
        /// <param name="pszKey">Pointer to the string used as a key to the internal list of references. </param>
        /// <param name="unk">When this method returns, contains the object retrieved from the internal list of references, as specified by the pszKey parameter. </param>
        /// <returns>S_OK, E_OUTOFMEMORY </returns>
        [PreserveSig()]
        [return: HRESULT()]
        int GetObjectParam([MarshalAs(UnmanagedType.LPWStr)] String pszKey,
                           [MarshalAs(UnmanagedType.Interface)] out Object unk);

        /// <summary>
        /// Gets an IEnumString enumerator on which to call the Next, Skip, Reset, and Clone methods, or NULL if no parameters are currently stored. 
        /// </summary>
        /// <param name="Enum">When this method returns, contains on IEnumString enumerator on which to call the Next, Skip, Reset, and Clone methods. </param>
        /// <returns>S_OK,E_OUTOFMEMORY</returns>
        [PreserveSig()]
        [return: HRESULT()]
        int EnumObjectParam([Out] out IEnumString Enum);

        /// <summary>
        /// Removes a bound parameter from the bind context's internallist of references. 
        /// </summary>
        /// <param name="pszKey">Pointer to the string used as a key to the internal list of references. </param>
        /// <returns>S_OK</returns>
        [PreserveSig()]
        [return: HRESULT()]
        int RevokeObjectParam([MarshalAs(UnmanagedType.LPWStr)] String pszKey);

    }
    #endregion

    #region IBindProtocol interface
    /// <summary>
    /// Creates a binding for a URL.
    /// </summary>
    [
      ComImport,
      Guid("79eac9cd-baf9-11ce-8c82-00aa004ba90b"),
      InterfaceType(ComInterfaceType.InterfaceIsIUnknown),
    ]
    public interface IBindProtocol
    {
        /// <summary>
        /// The binding object comes back through the out parameter and is meaningful only on
        /// success.
        /// </summary>
        [PreserveSig()]
        [return: HRESULT()]
        int CreateBinding(
            [MarshalAs(UnmanagedType.LPWStr)] String szUrl,
            IBindCtx pbc,
            [Out] out IBinding ppb);
    }
    #endregion

    #region IRunningObjectTable interface
    /// <summary>
    /// Provides methods for registering and revoking objects in the running object table (ROT), for determining whether an object is running, and for enumerating the currently running objects. 
    /// </summary>
	[ComImport(),Guid("00000010-0000-0000-C000-000000000046"),InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IRunningObjectTable
    {
        /// <summary>
        /// Registers an object and its moniker in the running object table (ROT), enabling other processes to register ROT entries for the same object. 
        /// </summary>
        /// <param name="grfFlags">See comment for Load method. </param>
        /// <param name="punkObject">Pointer to the object just made running. </param>
        /// <param name="pmkObjectName">Pointer to the object's moniker. Cannot be NULL. </param>
        /// <param name="pdwRegister">Opaque key to the object's ROT entry; used in calls like IRunningObjectTable::Revoke and IRunningObjectTable::NoteChangeTime. </param>
        /// <returns>S_OK,E_OUTOFMEMORY</returns>
        [PreserveSig()]
        [return: HRESULT()]
        int Register(int grfFlags,
                     [MarshalAs(UnmanagedType.IUnknown)] object punkObject,
                     IMoniker pmkObjectName, 
                     out int pdwRegister);

        /// <summary>
        /// Removes an entry referenced by the ROT registration, freeing the memory used by the ROT entry. 
        /// </summary>
        /// <param name="dwRegister">Registration key of the ROT entry to be removed. This key is obtained from a prior call of IRunningObjectTable::Register. </param>
        /// <returns>S_OK,E_INVALIDARG</returns>
        [PreserveSig()]
        [return: HRESULT()]
        int Revoke(
            int dwRegister);

        /// <summary>
        /// Determines whether an object referenced by the given display name has already been registered in the ROT. 
        /// </summary>
        /// <param name="pmkObjectName">Object to check the ROT for. Cannot be NULL. </param>
        /// <returns>S_OK,S_FALSE</returns>
        [PreserveSig()]
        [return: HRESULT()]
        int IsRunning(IMoniker pmkObjectName);

        /// <summary>
        /// Retrieves the object that was registered in the ROT under the specified moniker. 
        /// </summary>
        /// <param name="pmkObjectName">Running object to examine. Cannot be NULL. </param>
        /// <param name="ppunkObject">Specified object on output. Cannot be NULL. On entry, the caller must initialize *ppunkObject to NULL. On return, *ppunkObject points to the specified object if successful, or will be NULL if an error occurs. </param>
        /// <returns>S_OK,E_INVALIDARG</returns>
        [PreserveSig()]
        [return: HRESULT()]
        int GetObject(
            IMoniker pmkObjectName,
            [MarshalAs(UnmanagedType.IUnknown)] out object ppunkObject);

        /// <summary>
        /// Records the time that an already registered object last changed. 
        /// </summary>
        /// <param name="dwRegister">Registration key of the running object. This key is obtained from the earlier successful IRunningObjectTable::Register call. </param>
        /// <param name="pfiletime">Time the object was saved, expressed in standard time format (UTC). </param>
        /// <returns>S_OK,E_INVALIDARG</returns>
        [PreserveSig()]
        [return: HRESULT()]
        int NoteChangeTime(
            int dwRegister,
            IntPtr pfiletime);

        /// <summary>
        /// Retrieves the last time that the specified object changed, as recorded by IRunningObjectTable::NoteChangeTime. 
        /// </summary>
        /// <param name="pmkObjectName">Moniker of the running object in question. Cannot be NULL. </param>
        /// <param name="pfiletime">On output, time the object was saved in the UTC format. </param>
        /// <returns>S_OK,MK_E_UNAVAILABLE</returns>
        [PreserveSig()]
        [return: HRESULT()]
        int GetTimeOfLastChange(
            IMoniker pmkObjectName,
            IntPtr pfiletime);

        /// <summary>
        /// Provides an enumerator that enumerates all the monikers in the table. 
        /// </summary>
        /// <param name="ppenumMoniker">On output, IEnumMoniker interface pointer. Cannot be NULL, and *ppenumMoniker must be NULL on entry. On return, either contains the interface pointer corresponding to the IID_IEnumMoniker or NULL if there are no entries in the ROT. </param>
        /// <returns>S_OK,E_OUTOFMEMORY </returns>
        [PreserveSig()]
        [return: HRESULT()]
        int EnumRunning(out IEnumMoniker ppenumMoniker);

    }
    #endregion

    #region IBinding interface
    /// <summary>
    /// Provides control over a bind operation in progress. 
    /// </summary>
    [
      ComImport,
      Guid("79eac9c0-baf9-11ce-8c82-00aa004ba90b"),
      InterfaceType(ComInterfaceType.InterfaceIsIUnknown),
    ]
    public interface IBinding
    {
        /// <summary>
        /// The IBinding methods are controls on a bind in progress. Each returns its HRESULT
        /// unchanged, so the caller checks it.
        /// </summary>
        [PreserveSig()]
        [return: HRESULT()]
        int Abort();

        [PreserveSig()]
        [return: HRESULT()]
        int Suspend();

        [PreserveSig()]
        [return: HRESULT()]
        int Resume();

        /// <summary>
        /// The priority is passed through unchanged to the binding.
        /// </summary>
        [PreserveSig()]
        [return: HRESULT()]
        int SetPriority(int nPriority);

        [PreserveSig()]
        [return: HRESULT()]
        int GetPriority(out int nPriority);

        /// <summary>
        /// The result string is marshaled as LPWStr out, so the marshaler takes ownership of the
        /// returned native buffer and frees it after copying.
        /// </summary>
        [PreserveSig()]
        [return: HRESULT()]
        int GetBindResult(
            out Guid clsidProtocol,
            out uint dwResult,
            [MarshalAs(UnmanagedType.LPWStr)] out string szResult,
            uint dwReserved);
    }

    #endregion

    #region IBindStatusCallback interface
    /// <summary>
    /// Define sink interface.
    /// </summary>
    [
     ComImport,
     Guid("79eac9c1-baf9-11ce-8c82-00aa004ba90b"),
     InterfaceType(ComInterfaceType.InterfaceIsIUnknown),
    ]
    public interface IBindStatusCallback
    {
        /// <summary>
        /// Callback interface. Order must match the native vtable, since the binding code calls
        /// methods by slot.
        /// </summary>
        [PreserveSig()]
        [return: HRESULT()]
        int OnStartBinding(
            uint dwReserved,
            IBinding pib);

        [PreserveSig()]
        [return: HRESULT()]
        int GetPriority(
            out int nPriority);

        /// <summary>
        /// The reserved argument is passed through unchanged.
        /// </summary>
        [PreserveSig()]
        [return: HRESULT()]
        int OnLowResource(
            uint reserved);

        /// <summary>
        /// ulProgress and ulProgressMax are progress counters; ulStatusCode says what kind of
        /// progress is being reported.
        /// </summary>
        [PreserveSig()]
        [return: HRESULT()]
        int OnProgress(
            uint ulProgress,
            uint ulProgressMax,
            uint ulStatusCode,
            [MarshalAs(UnmanagedType.LPWStr)] string szStatusText);

        /// <summary>
        /// The HRESULT argument is the final result of the bind. szError is marshaled as a wide
        /// string.
        /// </summary>
        [PreserveSig()]
        [return: HRESULT()]
        int OnStopBinding(
            [HRESULT()] int hresult,
            [MarshalAs(UnmanagedType.LPWStr)] string szError);

        /// <summary>
        /// bindinfo is passed by reference, so its fields are read and written in place.
        /// </summary>
        [PreserveSig()]
        [return: HRESULT()]
        int GetBindInfo(
            out uint grfBINDF,
            ref _tagBINDINFO  bindinfo);

        /// <summary>
        /// dwSize is the amount of data available so far. The format and medium structs are passed
        /// by reference.
        /// </summary>
        [PreserveSig()]
        [return: HRESULT()]
        int OnDataAvailable(
            uint grfBSCF,
            uint dwSize,
            ref tagFORMATETC formatetc,
            ref tagSTGMEDIUM stgmed);

        /// <summary>
        /// The IID arrives by pointer and punk as a plain IUnknown.
        /// </summary>
        [PreserveSig()]
        [return: HRESULT()]
        int OnObjectAvailable(
            [In, MarshalAs(UnmanagedType.LPStruct)] Guid iid,
            [In, MarshalAs(UnmanagedType.IUnknown)] object punk);
    }
    #endregion

    #region IAdviseSink2 interface. Asynchronous define.
    /// <summary>
    /// Asynchronous Version of IAdviseSink.
    /// </summary>
    [
     ComImport,
     Guid("00000125-0000-0000-C000-000000000046"),
     InterfaceType(ComInterfaceType.InterfaceIsIUnknown),
    ]
    public interface IAdviseSink2
    {
        /// <summary>
        /// Define handling for OnDataChange event.
        /// </summary>
        [PreserveSig()]
        void OnDataChange(
            [In] ref tagFORMATETC formatetc,
            [In] ref tagSTGMEDIUM stgmed) ;
        /// <summary>
        /// Define handling for event.
        /// </summary>
        [PreserveSig()]
        void OnViewChange(int dwAspect,
                          int lindex) ;
        /// <summary>
        /// Define handling for event.
        /// </summary>
        [PreserveSig()]
        void OnRename(
            [In, MarshalAs(UnmanagedType.Interface)] IMoniker mk) ;
        /// <summary>
        /// Define handling for event.
        /// </summary>
        [PreserveSig()]
        void OnSave();
        /// <summary>
        /// Define handling for event.
        /// </summary>
        [PreserveSig()]
        void OnClose() ;
        /// <summary>
        /// Define handling for event.
        /// </summary>
        void OnLinkSrcChange(
            [In, MarshalAs(UnmanagedType.Interface)] IMoniker mk) ;
    }
    #endregion

    #region IAlterTable interface
    /// <summary>
    /// Contains the IAlterTable interface. This is an optional interface used to modify existing indexes. 
    /// </summary>
	[ComImport(),Guid("0C733AA5-2A1C-11CE-ADE5-00AA0044773D"),InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IAlterTable
    {
        /// <summary>
        /// Schema information can be changed. This includes changing the name of the column or its column type, or adding or deleting an entire column of data. 
        /// </summary>
        /// <param name="pTableID">Pointer to a DBID structure that identifies the table containing the column to be altered. </param>
        /// <param name="pColumnID">Pointer to a DBID structure that identifies the column to be altered. DBCOLUMNDESC contains a DBID structure. </param>
        /// <param name="ColumnDescFlags">Which fields of the DBCOLUMNDESC structure to change. These flags are defined in Table 10.1 in the Data Access SDK Programmer's Reference. </param>
        /// <param name="pColumnDesc">Pointer to a DBCOLUMNDESC structure that is filled in with new column information. This structure is defined in the include file oledb.h. </param>
        [PreserveSig()]
        [return: HRESULT()]
        int AlterColumn(
            ref DBID pTableID,
            ref DBID pColumnID,
            uint ColumnDescFlags,
            ref DBCOLUMNDESC pColumnDesc);

        /// <summary>
        /// Schema information of the table can be changed.
        /// </summary>
        /// <param name="pTableID">Pointer to a DBID structure that identifies the table containing the column to be altered. </param>
        /// <param name="pNewTableId">Pointer to a DBID structure that identifies the new table ID </param>
        /// <param name="cPropertySets">Number of integers in the array returned in rgPropertySets. </param>
        /// <param name="rgPropertySets">Must be set to zero</param>
        /// <returns>S_OK,DB_E_BADTABLEID,DB_E_TABLEINUSE,DB_E_INTEGRITYVIOLATION,DB_E_NOTSUPPORTED</returns>
        [PreserveSig()]
        [return: HRESULT()]
        int AlterTable(
            ref DBID pTableID,
            IntPtr pNewTableId, 
            uint cPropertySets, 
            IntPtr rgPropertySets);
    }
    #endregion

    #region IAlterTableSC interface
    /// <summary>
    /// Variant of IAlterTable that reports failures as exceptions. 
    /// </summary>
	[ComImport(),Guid("0C733AA5-2A1C-11CE-ADE5-00AA0044773D"),InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IAlterTableSC
    {
        /// <summary>
        /// Same IID as IAlterTable, so this views the same vtable. Without PreserveSig, a failing
        /// HRESULT is thrown as an exception instead of being returned. Keep the method order
        /// identical to IAlterTable.
        /// </summary>
        void AlterColumn(
            ref DBID pTableID,
            ref DBID pColumnID,
            uint ColumnDescFlags,
            ref DBCOLUMNDESC pColumnDesc);

        /// <summary>
        /// Throws on a failing HRESULT. A success code is not visible to the caller.
        /// </summary>
        void AlterTable(
            ref DBID pTableID,
            IntPtr pNewTableId, 
            uint cPropertySets, 
            IntPtr rgPropertySets);
    }
    #endregion

    #region IAlterIndex interface
    /// <summary>
    /// Contains the IAlterIndex interface. This is an optional interface used to modify existing indexes. 
    /// </summary>
	[ComImport(),Guid("0C733AA6-2A1C-11CE-ADE5-00AA0044773D"),InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IAlterIndex
    {
        /// <summary>
        /// Changes the name of the index on a table. The ID for the old index must be specified as well as the new ID.    
        /// </summary>
        /// <param name="pTableID">Pointer to a DBID structure that identifies the table containing the index to be altered. </param>
        /// <param name="pIndexID">Pointer to a DBID structure that identifies the index to be altered. </param>
        /// <param name="pNewIndexId">Pointer to a DBID structure that identifies the new index ID. </param>
        /// <param name="cPropertySets">Number of integers in the array returned in rgPropertySets. </param>
        /// <param name="rgPropertySet">Must be set to zero. </param>
        /// <returns>S_OK,DB_E_BADTABLEID,DB_E_INDEXINUSE,DB_E_INTEGRITYVIOLATION,DB_E_NOTSUPPORTED</returns>
        [PreserveSig()]
        [return: HRESULT()]
        int AlterIndex(
            ref DBID pTableID,
            ref DBID pIndexID,
            IntPtr pNewIndexId,
            uint cPropertySets,
            IntPtr rgPropertySet);
    }
    #endregion

    #region IAlterIndexSC interface
    /// <summary>
    /// Variant of IAlterIndex that reports failures as exceptions. 
    /// </summary>
	[ComImport(),Guid("0C733AA6-2A1C-11CE-ADE5-00AA0044773D"),InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IAlterIndexSC
    {
        /// <summary>
        /// Same IID and slot layout as IAlterIndex, but failures surface as exceptions rather than
        /// return values.
        /// </summary>
        void AlterIndex(
            ref DBID pTableID,
            ref DBID pIndexID,
            IntPtr pNewIndexId,
            uint cPropertySets,
            IntPtr rgPropertySet);
    }
    #endregion

    #region IAuthenticate interface
    /// <summary>
    /// The IAuthenticate interface is used by the client to save a username and password in ntname, nt4password, and nt5password and sets it as a context header when it invokes a web service. 
    /// </summary>
    [
     ComImport,
     Guid("79eac9d0-baf9-11ce-8c82-00aa004ba90b"),
     InterfaceType(ComInterfaceType.InterfaceIsIUnknown),
    ]
    public interface IAuthenticate
    {
        /// <summary>
        /// Authenticate the service when the client invokes a web service. 
        /// </summary>
        /// <param name="hwnd">The calling client's owner HWND. This parameter must be updated to the owner HWND. </param>
        /// <param name="szUserName">The user name to be used when the client invokes a web service requiring authentication. </param>
        /// <param name="szPassWord">The password to be used when the client invokes a web service requiring authentication. </param>
        /// <returns>S_OK,E_FAIL,E_OPERATION_CANCELLED,E_ACCESSDENIED,E_INVALIDARG,E_OUTOFMEMORY</returns>
		[PreserveSig()]
        [return: HRESULT()]
        int Authenticate(
            [THandle()] ref IntPtr hwnd,
            [MarshalAs(UnmanagedType.LPWStr)] ref string szUserName,
            [MarshalAs(UnmanagedType.LPWStr)] ref string szPassWord);
    }
    #endregion

    #region IAutoComplete interface
    /// <summary>
    /// Provides methods that allow programs to set up and manage autocompletion, as well as for the handling of events that are specific to autocompletion. 
    /// </summary>
	[ComImport(),Guid("00BB2762-6A77-11D0-A535-00C04FD7D062"),InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IAutoComplete
    {
        /// <summary>
        /// Initializes autocompletion for the specified text box. 
        /// </summary>
        /// <param name="hwndEdit">Handle to either an edit control or an edit control that is part of a combo box. The data source is set to this edit control. This handle must not be NULL.</param>
        /// <param name="punkACL">Pointer to an IUnknown interface that supplies the strings with which to populate the drop-down list. These strings are used by AutoComplete to facilitate its obtaining to its data. This pointer must not be NULL.</param>
        /// <param name="pwszRegKeyPath">Pointer to a Unicode string that specifies the key under HKEY_CURRENT_USER where the user's AutoComplete information is stored in the registry. The key and its subkeys are created for holding the information created by the user's interaction with AutoComplete. This parameter cannot be NULL, but it can point to an empty string.</param>
        /// <param name="pwszQuickComplete">Pointer to a Unicode string that provides the text to expand the current typed text to when an end-of-line event is received. The default value is END. This parameter cannot be NULL, but it must contain at least a NULL character.</param>
        /// <returns>S_OK,S_FALSE,E_FAIL,E_INVALIDARG,E_OUTOFMEMORY,E_POINTER</returns>
		[PreserveSig()]
        [return: HRESULT()]
        int Init(
            [THandle()] IntPtr hwndEdit,
            IEnumString punkACL,
            IntPtr pwszRegKeyPath,
            IntPtr pwszQuickComplete);

        /// <summary>
        /// Turns autocompletion on or off for the control with which it was initialized.
        /// </summary>
        /// <param name="fEnable">Specifies whether to turn autocompletion on or off for the specified text box. If TRUE, autocompletion is turned on for the control. If FALSE, autocompletion is temporarily turned off for that control until enabled by a subsequent call</param>
        /// <returns>S_OK</returns>
		[PreserveSig()]
        [return: HRESULT()]
        int Enable(
            Borland.Delphi.LongBool fEnable);
    }
    #endregion

    #region IAutoComplete2 interface
    /// <summary>
    /// Provides methods that allow programs to set up and manage autocompletion, as well as for the handling of events that are specific to autocompletion. 
    /// </summary>
    [
     ComImport,
     Guid("EAC04BC0-3791-11d2-BB95-0060977B464C"),
     InterfaceType(ComInterfaceType.InterfaceIsIUnknown),
    ]
    public interface IAutoComplete2
    {
        #region IAutoComplete
        /// <summary>
        /// Initializes autocompletion for the specified text box. 
        /// </summary>
        /// <param name="hwndEdit">Handle to either an edit control or an edit control that is part of a combo box. The data source is set to this edit control. This handle must not be NULL.</param>
        /// <param name="punkACL">Pointer to an IUnknown interface that supplies the strings with which to populate the drop-down list. These strings are used by AutoComplete to facilitate its obtaining to its data. This pointer must not be NULL.</param>
        /// <param name="pwszRegKeyPath">Pointer to a Unicode string that specifies the key under HKEY_CURRENT_USER where the user's AutoComplete information is stored in the registry. The key and its subkeys are created for holding the information created by the user's interaction with AutoComplete. This parameter cannot be NULL, but it can point to an empty string.</param>
        /// <param name="pwszQuickComplete">Pointer to a Unicode string that provides the text to expand the current typed text to when an end-of-line event is received. The default value is END. This parameter cannot be NULL, but it must contain at least a NULL character.</param>
        /// <returns>S_OK,S_FALSE,E_FAIL,E_INVALIDARG,E_OUTOFMEMORY,E_POINTER</returns>
        [PreserveSig()]
        [return: HRESULT()]
        int Init(
            [THandle()] IntPtr hwndEdit,
            IEnumString punkACL,
            IntPtr pwszRegKeyPath,
            IntPtr pwszQuickComplete);

        /// <summary>
        /// Turns autocompletion on or off for the control with which it was initialized.
        /// </summary>
        /// <param name="fEnable">Specifies whether to turn autocompletion on or off for the specified text box. If TRUE, autocompletion is turned on for the control. If FALSE, autocompletion is temporarily turned off for that control until enabled by a subsequent call</param>
        /// <returns>S_OK</returns>
        [PreserveSig()]
        [return: HRESULT()]
        int Enable(
            Borland.Delphi.LongBool fEnable);
        #endregion

        /// <summary>
        /// Sets flags on the autocomplete object that change the way it behaves. 
        /// </summary>
        /// <param name="dwFlag">The flags to be set. This parameter can be a combination of the autocomplete option flags listed in NOTES. SHACF values are defined in the Platform SDK. </param>
		[PreserveSig()]
        [return: HRESULT()]
        int SetOptions(
            uint dwFlag);

        /// <summary>
        /// Gets the flags that define the autocompletion behavior of the current AutoComplete object. 
        /// </summary>
        /// <param name="dwFlag">Pointer that receives a combination of zero or more of the autocomplete option flags listed in NOTES of the SetOptions. </param>
        /// <returns>S_OK,E_INVALIDARG </returns>
		[PreserveSig()]
        [return: HRESULT()]
        int GetOptions(ref uint dwFlag);
    }
    #endregion

    #region IBindHost interface
    /// <summary>
    /// This interface implements methods that allow the host to provide a binding context when Mk objects perform binding. 
    /// </summary>
	[ComImport(),Guid("fc4801a1-2ba9-11cf-a229-00aa003d7352"),InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IBindHost
    {
        /// <summary>
        /// This method provides a suitable Mk factory and then sets the factory on the incoming IBindCtx. 
        /// </summary>
        /// <param name="szName">Pointer to a wide string. </param>
        /// <param name="BC">Pointer to the IBindCtx object. </param>
        /// <param name="mk">Pointer to the receiving the requested Mk interface pointer on successful return. </param>
        /// <param name="dwReserved">Must be zero. </param>
        /// <returns>S_OK</returns>
		[PreserveSig()]
        [return: HRESULT()]
        int CreateMoniker([MarshalAs(UnmanagedType.LPWStr)] string szName,
                                  IBindCtx BC,
                                  out IMoniker mk,
                                  uint dwReserved);
        /// <summary>
        /// This method carries out the data bind operation on the incoming Mk. 
        /// </summary>
        /// <param name="Mk">Pointer to the IMoniker interface to bind to. </param>
        /// <param name="BC">Pointer to the IBindCtx interface for the bind operation. </param>
        /// <param name="BSC">Pointer to the IBindStatusCallback interface to be notified of the status of data availability. </param>
        /// <param name="iid">The requested IID. </param>
        /// <param name="pvObj">Requested Mk interface on return. </param>
        /// <returns>S_OK</returns>
		[PreserveSig()]
        [return: HRESULT()]
        int MonikerBindToStorage(
            IMoniker Mk,
            IBindCtx BC,
            IBindStatusCallback BSC,
            [In, MarshalAs(UnmanagedType.LPStruct)] Guid iid,
            [Out, MarshalAs(UnmanagedType.Interface)] out Object pvObj);

        /// <summary>
        /// This method carries out the object bind operation on the incoming Mk. 
        /// </summary>
        /// <param name="Mk">Pointer to the IMoniker interface to bind to. </param>
        /// <param name="BC">Pointer to the IBindCtx interface for the bind operation. </param>
        /// <param name="BSC">Pointer to the IBindStatusCallback interface to be notified of the status of object availability.  </param>
        /// <param name="iid">The requested IID. </param>
        /// <param name="pvObj">If successful, will contain the requested Mk interface on return, otherwise NULL. </param>
        /// <returns>S_OK</returns>
		[PreserveSig()]
        [return: HRESULT()]
        int MonikerBindToObject(
            IMoniker Mk,
            IBindCtx BC,
            IBindStatusCallback BSC,
            [In, MarshalAs(UnmanagedType.LPStruct)] Guid iid,
            [Out, MarshalAs(UnmanagedType.Interface)] out Object pvObj);
    }
    #endregion

    #region ICOMServiceProvider interface
    /// <summary>
    /// Provides access to services offered by an object. 
    /// </summary>
    [
     ComImport,
     Guid("6d5140c1-7436-11ce-8034-00aa006009fa"),
     InterfaceType(ComInterfaceType.InterfaceIsIUnknown),
    ]
    public interface ICOMServiceProvider
    {
        /// <summary>
        /// Creates or accesses the specified service and returns an interface pointer to it. 
        /// </summary>
        /// <param name="rsid">The identifier of the requested service. </param>
        /// <param name="iid">The identifier of the interface to be returned. </param>
        /// <param name="Obj">The requested interface on return. </param>
        /// <returns>S_OK,E_OUTOFMEMORY,E_NOINTERFACE</returns>
        [PreserveSig()]
        [return: HRESULT()]
        int QueryService(
            [MarshalAs(UnmanagedType.LPStruct)] Guid rsid,
            [MarshalAs(UnmanagedType.LPStruct)] Guid iid,
            [MarshalAs(UnmanagedType.Interface)] out Object Obj);
    }
    #endregion

    #region ICatInformation interface
    /// <summary>
    /// This interface provides methods that allow clients to get information about what categories exist. 
    /// </summary>
    [
     ComImport,
     Guid("0002E013-0000-0000-C000-000000000046"),
     InterfaceType(ComInterfaceType.InterfaceIsIUnknown),
    ]
    public interface ICatInformation
    {
        /// <summary>
        /// This method returns the locale-specific name and description for each component category located on this machine. 
        /// </summary>
        /// <param name="lcid">The locale ID containing the category descriptions to return. </param>
        /// <param name="ppenumCategoryInfo">A pointer to a variable in which to return an interface pointer to an IEnumCATEGORYINFOenumerator. </param>
        /// <returns>S_OK</returns>
		[PreserveSig()]
        [return: HRESULT()]
        int EnumCategories(
            uint lcid,
            out IEnumCATEGORYINFO ppenumCategoryInfo);

        /// <summary>
        /// This method uses the specified rcatid to look up the description of the corresponding component category. 
        /// </summary>
        /// <param name="rcatid">Reference to a CATID. </param>
        /// <param name="lcid">The locale ID. </param>
        /// <param name="pszDesc">A pointer to a character string containing the description; the buffer must be of size CATDESC_MAX. </param>
        /// <returns>S_OK,CAT_E_NODESCRIPTION,E_NOTIMPL</returns>
		[PreserveSig()]
        [return: HRESULT()]
        int GetCategoryDesc(
            [MarshalAs(UnmanagedType.LPStruct)] Guid rcatid,
            uint lcid,
            [Out, MarshalAs(UnmanagedType.LPWStr)] out String pszDesc);

        /// <summary>
        /// This method takes a list of implemented and required categories, and returns an enumerator for enumerating the CLSIDs of all classes registered under the specifiedcategories. 
        /// </summary>
        /// <param name="cImplemented">The number of implemented category IDs in rgcatidImpl.</param>
        /// <param name="rgcatidImpl">Array of category IDs that all returned CLSIDs must implement. If cImplemented is 0, pass NULL. </param>
        /// <param name="cRequired">The number of required category IDs in rgcatidReq. </param>
        /// <param name="rgcatidReq">An array of category IDs that all returned CLSIDs must requiure. If cRequired is 0, pass NULL. </param>
        /// <param name="ppenumClsid">A pointer to a variable in which to return an interface pointer to an IEnumGUIDenumerator.</param>
        /// <returns>S_OK</returns>
		[PreserveSig()]
        [return: HRESULT()]
        int EnumClassesOfCategories(
            uint cImplemented,
            [In, MarshalAs(UnmanagedType.LPArray)] Guid[] rgcatidImpl,
            uint cRequired,
            [In, MarshalAs(UnmanagedType.LPArray)] Guid[] rgcatidReq,
            out IEnumGUID ppenumClsid);

        /// <summary>
        /// This method takes an array of required categories, an array of implemented categories, and a CLSID, and returns a flag indicating whether the class supports the categories. 
        /// </summary>
        /// <param name="rclsid">Reference to a CLSID. </param>
        /// <param name="cImplemented">The number of implemented category IDs in rgcatidImpl. </param>
        /// <param name="rgcatidImpl">An array of category IDs that the class must implement. If cImplemented is 0, pass NULL. </param>
        /// <param name="cRequired">The number of required category IDs in rgcatidReq. </param>
        /// <param name="rgcatidReq">An array of category IDs that the class must require. If cRequired is 0, pass NULL. </param>
        /// <returns>S_OK,S_FALSE,E_INVALIDARG,E_FAIL,OLE_E_CLASSDIFF</returns>
		[PreserveSig()]
        [return: HRESULT()]
        int IsClassOfCategories(
            [MarshalAs(UnmanagedType.LPStruct)] Guid rclsid,
            uint cImplemented,
            [In, MarshalAs(UnmanagedType.LPArray)] Guid[] rgcatidImpl,
            uint cRequired,
            [In, MarshalAs(UnmanagedType.LPArray)] Guid[] rgcatidReq);

        /// <summary>
        /// This method returns the list of component categories implemented by a particular class. 
        /// </summary>
        /// <param name="rclsid">Reference to a CLSID. </param>
        /// <param name="ppenumCatid">A pointer to a variable in which to return an interface pointer to an IEnumGUID enumerator. </param>
        /// <returns>S_OK</returns>
		[PreserveSig()]
        [return: HRESULT()]
        int EnumImplCategoriesOfClass(
            [MarshalAs(UnmanagedType.LPStruct)] Guid rclsid,
            out IEnumGUID ppenumCatid);

        /// <summary>
        /// This method returns a list of component categories required by a particular class. 
        /// </summary>
        /// <param name="rclsid">Reference to a CLSID. </param>
        /// <param name="ppenumCatid">A pointer to a variable in which to return an interface pointer to an IEnumGUID enumerator. </param>
        /// <returns>S_OK</returns>
		[PreserveSig()]
        [return: HRESULT()]
        int EnumReqCategoriesOfClass(
            [MarshalAs(UnmanagedType.LPStruct)] Guid rclsid,
            out IEnumGUID ppenumCatid);
    }
    #endregion
}
