namespace Borland.Vcl {
    
    
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Slot order must match the native vtable exactly. With InterfaceIsIUnknown, only the three
    /// IUnknown slots come before these, so reordering, inserting or removing a method shifts every
    /// later call onto the wrong native function.
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("000214E2-0000-0000-C000-000000000046")]
    [InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface IShellBrowser {
        
        /// <summary>
        /// With PreserveSig, the raw HRESULT is handed back as the int and no exception is raised,
        /// so callers must test it, for example with a negative check for failure.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULT()]
        int GetWindow([Out] [THandle()] out System.IntPtr wnd);
        
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULT()]
        int ContextSensitiveHelp(Borland.Delphi.LongBool fEnterMode);
        
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULT()]
        int InsertMenusSB([In] [THandle()] System.IntPtr hMenuShared, [Out()] out Borland.Vcl.tagOleMenuGroupWidths MenuWidths);
        
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULT()]
        int SetMenuSB([In] [THandle()] System.IntPtr hMenuShared, [In] [THandle()] System.IntPtr hOleMenuReserved, [In] [THandle()] System.IntPtr hwndActiveObject);
        
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULT()]
        int RemoveMenusSB([In] [THandle()] System.IntPtr hMenuShared);
        
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULT()]
        int SetStatusTextSB(System.IntPtr StatusText);
        
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULT()]
        int EnableModelessSB(Borland.Delphi.LongBool Enable);
        
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULT()]
        int TranslateAcceleratorSB(ref Borland.Vcl.tagMSG Msg, ushort ID);
        
        /// <summary>
        /// The pidl is only read during the call and stays owned by the caller.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULT()]
        int BrowseObject(System.IntPtr pidl, uint flags);
        
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULT()]
        int GetViewStateStream(uint Mode, [Out()] out Borland.Vcl.IStream Stream);
        
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULT()]
        int GetControlWindow(uint ID, [Out] [THandle()] out System.IntPtr Wnd);
        
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULT()]
        int SendControlMsg(uint ID, uint Msg, [In] [THandle()] System.IntPtr wParm, [In] [THandle()] System.IntPtr lParm, [THandle()] ref System.IntPtr Rslt);
        
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULT()]
        int QueryActiveShellView(ref Borland.Vcl.IShellView ShellView);
        
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULT()]
        int OnViewWindowActive(Borland.Vcl.IShellView ShellView);
        
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULT()]
        int SetToolbarItems(System.IntPtr TBButton, uint nButtons, uint uFlags);
    }
    
    /// <summary>
    /// Slot order must stay as declared, as for the other interfaces in this file.
    /// </summary>
    [ComImportAttribute()]
    [InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [GuidAttribute("D82BE2B1-5764-11D0-A96E-00C04FD705A2")]
    public interface IShellChangeNotify {
        
        /// <summary>
        /// Both pidls are passed by reference to the struct's first bytes. The callee reads the
        /// item ID list that begins there and ends at a zero-length terminator.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULT()]
        int OnChange(int lEvent, ref Borland.Vcl._ITEMIDLIST pidl1, ref Borland.Vcl._ITEMIDLIST pidl2);
    }
    
    [ComImportAttribute()]
    [GuidAttribute("000214EC-0000-0000-C000-000000000046")]
    [InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface IShellDetails {
        
        /// <summary>
        /// pDetails is filled in place. Its string part may need to be converted and freed by the
        /// caller, as with GetDisplayNameOf.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULT()]
        int GetDetailsOf(System.IntPtr pidl, uint iColumn, ref Borland.Vcl._SHELLDETAILS pDetails);
        
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULT()]
        int ColumnClick(uint iColumn);
    }
    
    /// <summary>
    /// The A and W hook interfaces differ only in the string encoding of the info struct. Each must
    /// be paired with its own struct type, or the field layout will not match.
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("000214F5-0000-0000-C000-000000000046")]
    [InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface IShellExecuteHookA {
        
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULT()]
        int Execute(ref Borland.Vcl._SHELLEXECUTEINFO ShellExecuteInfo);
    }
    
    [ComImportAttribute()]
    [InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [GuidAttribute("000214FB-0000-0000-C000-000000000046")]
    public interface IShellExecuteHookW {
        
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULT()]
        int Execute(ref Borland.Vcl._SHELLEXECUTEINFOW ShellExecuteInfo);
    }
    
    [ComImportAttribute()]
    [InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [GuidAttribute("000214E8-0000-0000-C000-000000000046")]
    public interface IShellExtInit {
        
        /// <summary>
        /// pidlFolder and hKeyProgID are borrowed for the call. Any of them may be zero, depending
        /// on how the shell invokes the extension.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULT()]
        int Initialize(System.IntPtr pidlFolder, [MarshalAs(UnmanagedType.Interface)] Borland.Vcl.IDataObject lpdobj, [In] [THandle()] System.IntPtr hKeyProgID);
    }
    
    [ComImportAttribute()]
    [GuidAttribute("000214E6-0000-0000-C000-000000000046")]
    [InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface IShellFolder {
        
        /// <summary>
        /// pchEaten returns how many characters of the name were consumed. dwAttributes is an
        /// in/out mask: set in it the attribute bits you want queried, and only those bits come
        /// back meaningful. The returned ppidl is allocated by the shell, and the caller frees it
        /// with CoTaskMemFree.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULT()]
        int ParseDisplayName([In] [THandle()] System.IntPtr hwndOwner, System.IntPtr pbcReserved, string lpszDisplayName, [Out()] out uint pchEaten, [Out()] out System.IntPtr ppidl, ref uint dwAttributes);
        
        /// <summary>
        /// The enumerator may come back null with S_FALSE when there is nothing to enumerate, so
        /// check for null as well as the HRESULT.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULT()]
        int EnumObjects([In] [THandle()] System.IntPtr hwndOwner, uint grfFlags, [Out()] out Borland.Vcl.IEnumIDList EnumIDList);
        
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULT()]
        int BindToObject(System.IntPtr pidl, System.IntPtr pbcReserved, [In] [MarshalAs(UnmanagedType.LPStruct)] System.Guid riid, [Out()] [MarshalAs(UnmanagedType.Interface)] out object ppvOut);
        
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULT()]
        int BindToStorage(System.IntPtr pidl, System.IntPtr pbcReserved, [In] [MarshalAs(UnmanagedType.LPStruct)] System.Guid riid, [Out()] [MarshalAs(UnmanagedType.Interface)] out object ppvObj);
        
        /// <summary>
        /// The comparison result is carried in the low 16 bits of the HRESULT, read as a signed
        /// short. Negative means pidl1 sorts first, zero means equal and positive means pidl2 sorts
        /// first. Reading only success or failure therefore loses the ordering.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULT()]
        int CompareIDs([In] [THandle()] System.IntPtr lParam, System.IntPtr pidl1, System.IntPtr pidl2);
        
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULT()]
        int CreateViewObject([In] [THandle()] System.IntPtr hwndOwner, [In] [MarshalAs(UnmanagedType.LPStruct)] System.Guid riid, [Out()] [MarshalAs(UnmanagedType.Interface)] out object ppvOut);
        
        /// <summary>
        /// apidl is passed by reference to the first element of a contiguous array of cidl pidls.
        /// rgfInOut goes in as the mask of attributes to query and comes back as the bits common to
        /// all items.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULT()]
        int GetAttributesOf(uint cidl, ref System.IntPtr apidl, ref uint rgfInOut);
        
        /// <summary>
        /// The same array convention applies here: with cidl = 3 the native side reads three
        /// consecutive pointers starting at apidl.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULT()]
        int GetUIObjectOf([In] [THandle()] System.IntPtr hwndOwner, uint cidl, ref System.IntPtr apidl, [In] [MarshalAs(UnmanagedType.LPStruct)] System.Guid riid, System.IntPtr prgfInOut, [Out()] [MarshalAs(UnmanagedType.Interface)] out object ppvOut);
        
        /// <summary>
        /// The STRRET may hold an allocated wide string, an offset into the pidl or inline text.
        /// When it holds an allocated string, that string must be converted and then freed with
        /// CoTaskMemFree.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULT()]
        int GetDisplayNameOf(System.IntPtr pidl, uint uFlags, ref Borland.Vcl._STRRET lpName);
        
        /// <summary>
        /// On success ppidlOut receives a new pidl that the caller owns and must free.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULT()]
        int SetNameOf([In] [THandle()] System.IntPtr hwndOwner, System.IntPtr pidl, string lpszName, uint uFlags, ref System.IntPtr ppidlOut);
    }
    
    /// <summary>
    /// COM interop does not inherit vtable slots through C# interface inheritance. The IShellFolder
    /// methods are therefore redeclared here first, in the same order, ahead of the methods this
    /// interface adds.
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("93F2F68C-1D1B-11D3-A30E-00C04F79ABD1")]
    [InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface IShellFolder2 {
        
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULT()]
        int ParseDisplayName([In] [THandle()] System.IntPtr hwndOwner, System.IntPtr pbcReserved, string lpszDisplayName, out uint pchEaten, out System.IntPtr ppidl, ref uint dwAttributes);
        
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULT()]
        int EnumObjects([In] [THandle()] System.IntPtr hwndOwner, uint grfFlags, [Out()] out Borland.Vcl.IEnumIDList EnumIDList);
        
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULT()]
        int BindToObject(System.IntPtr pidl, System.IntPtr pbcReserved, [In] [MarshalAs(UnmanagedType.LPStruct)] System.Guid riid, [Out()] [MarshalAs(UnmanagedType.Interface)] out object ppvOut);
        
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULT()]
        int BindToStorage(System.IntPtr pidl, System.IntPtr pbcReserved, [In] [MarshalAs(UnmanagedType.LPStruct)] System.Guid riid, [Out()] [MarshalAs(UnmanagedType.Interface)] out object ppvObj);
        
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULT()]
        int CompareIDs([In] [THandle()] System.IntPtr lParam, System.IntPtr pidl1, System.IntPtr pidl2);
        
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULT()]
        int CreateViewObject([In] [THandle()] System.IntPtr hwndOwner, [In] [MarshalAs(UnmanagedType.LPStruct)] System.Guid riid, [Out()] [MarshalAs(UnmanagedType.Interface)] out object ppvOut);
        
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULT()]
        int GetAttributesOf(uint cidl, ref System.IntPtr apidl, ref uint rgfInOut);
        
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULT()]
        int GetUIObjectOf([In] [THandle()] System.IntPtr hwndOwner, uint cidl, ref System.IntPtr apidl, [In] [MarshalAs(UnmanagedType.LPStruct)] System.Guid riid, System.IntPtr prgfInOut, [Out()] [MarshalAs(UnmanagedType.Interface)] out object ppvOut);
        
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULT()]
        int GetDisplayNameOf(System.IntPtr pidl, uint uFlags, ref Borland.Vcl._STRRET lpName);
        
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULT()]
        int SetNameOf([In] [THandle()] System.IntPtr hwndOwner, System.IntPtr pidl, string lpszName, uint uFlags, ref System.IntPtr ppidlOut);
        
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULT()]
        int GetDefaultSearchGUID(out System.Guid pguid);
        
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULT()]
        int EnumSearches(out Borland.Vcl.IEnumExtraSearch ppEnum);
        
        /// <summary>
        /// pSort and pDisplay receive column indexes. dwRes is passed through as given.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULT()]
        int GetDefaultColumn(uint dwRes, ref uint pSort, ref uint pDisplay);
        
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULT()]
        int GetDefaultColumnState(uint iColumn, ref uint pcsFlags);
        
        /// <summary>
        /// pv is marshaled from a native VARIANT into a boxed object, or null when the VARIANT is
        /// empty.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULT()]
        int GetDetailsEx(System.IntPtr pidl, [In] ref Borland.Vcl.SHCOLUMNID pscid, [Out] out object pv);
        
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULT()]
        int GetDetailsOf(System.IntPtr pidl, uint iColumn, ref Borland.Vcl._SHELLDETAILS psd);
        
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULT()]
        int MapNameToSCID(string pwszName, ref Borland.Vcl.SHCOLUMNID pscid);
    }
    
    [ComImportAttribute()]
    [GuidAttribute("000214E5-0000-0000-C000-000000000046")]
    [InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface IShellIcon {
        
        /// <summary>
        /// On success IconIndex is an index into the system image list. A failing HRESULT leaves it
        /// unspecified.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULT()]
        int GetIconOf(System.IntPtr pidl, uint flags, [Out()] out int IconIndex);
    }
    
    [ComImportAttribute()]
    [InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [GuidAttribute("7D688A70-C613-11D0-999B-00C04FD655E1")]
    public interface IShellIconOverlay {
        
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULT()]
        int GetOverlayIndex(System.IntPtr pidl, [Out()] out int pIndex);
        
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULT()]
        int GetOverlayIconIndex(System.IntPtr pidl, [Out()] out int pIconIndex);
    }
    
    [ComImportAttribute()]
    [GuidAttribute("0C6C4200-C589-11D0-999A-00C04FD655E1")]
    [InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface IShellIconOverlayIdentifier {
        
        /// <summary>
        /// The answer comes back in the HRESULT itself: S_OK means the overlay applies and S_FALSE
        /// means it does not. PreserveSig is needed so the S_FALSE case can be told apart from
        /// S_OK.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULT()]
        int IsMemberOf([MarshalAs(UnmanagedType.LPWStr)] string pwszPath, uint dwAttrib);
        
        /// <summary>
        /// pwszIconFile points to a buffer of cchMax wide characters that the caller allocates. For
        /// example, a cchMax of 260 needs 520 bytes.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULT()]
        int GetOverlayInfo(System.IntPtr pwszIconFile, int cchMax, ref int pIndex, ref uint pdwFlags);
        
        /// <summary>
        /// A lower value means higher priority. The expected range is 0 to 100.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULT()]
        int GetPriority(out int pIPriority);
    }
    
    /// <summary>
    /// The lowercase GUID text is parsed the same way as uppercase, because GUID parsing ignores
    /// letter case.
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("43826d1e-e718-42ee-bc55-a1e261c37bfe")]
    [InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface IShellItem {
        
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULT()]
        int BindToHandler([In] Borland.Vcl.IBindCtx pbc, [In] [MarshalAs(UnmanagedType.LPStruct)] System.Guid bhid, [In] [MarshalAs(UnmanagedType.LPStruct)] System.Guid riid, [MarshalAs(UnmanagedType.Interface)] [Out()] out object ppv);
        
        /// <summary>
        /// ppsi receives a new reference. It is null when the item has no parent, as at the
        /// namespace root.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULT()]
        int GetParent(ref Borland.Vcl.IShellItem ppsi);
        
        /// <summary>
        /// ppszName receives a wide string allocated by the shell. Convert it with
        /// Marshal.PtrToStringUni, then free it with Marshal.FreeCoTaskMem.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULT()]
        int GetDisplayName(uint sigdnName, ref System.IntPtr ppszName);
        
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULT()]
        int GetAttributes(uint sfgaoMask, ref uint psfgaoAttribs);
        
        /// <summary>
        /// piOrder is set only on success. When the items match, the HRESULT is S_OK and piOrder is
        /// 0, while S_FALSE with a nonzero order means they differ.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULT()]
        int Compare([In] Borland.Vcl.IShellItem psi, uint hint, ref int piOrder);
    }
    
    [ComImportAttribute()]
    [GuidAttribute("b63ea76d-1f85-456f-a19c-48159efa858b")]
    [InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface IShellItemArray {
        
        /// <summary>
        /// Everything that follows in this interface relies on the same vtable order.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULT()]
        int BindToHandler([In] Borland.Vcl.IBindCtx pbc, [In] [MarshalAs(UnmanagedType.LPStruct)] System.Guid rbhid, [In] [MarshalAs(UnmanagedType.LPStruct)] System.Guid riid, [Out()] [MarshalAs(UnmanagedType.Interface)] out object ppvOut);
        
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULT()]
        int GetPropertyStore(uint flags, [In] [MarshalAs(UnmanagedType.LPStruct)] System.Guid riid, [Out()] [MarshalAs(UnmanagedType.Interface)] out object ppv);
        
        /// <summary>
        /// keyType is passed by value. Its layout must match the native property key struct, which
        /// is a GUID followed by a 32-bit id.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULT()]
        int GetPropertyDescriptionList([In] Borland.Vcl._tagpropertykey keyType, [In] [MarshalAs(UnmanagedType.LPStruct)] System.Guid riid, [Out()] [MarshalAs(UnmanagedType.Interface)] out object ppv);
        
        /// <summary>
        /// dwAttribFlags selects how the per-item attributes are combined, using AND or OR.
        /// sfgaoMask limits which bits are returned.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULT()]
        int GetAttributes(uint dwAttribFlags, uint sfgaoMask, ref uint psfgaoAttribs);
        
        /// <summary>
        /// When the count is zero, GetItemAt has no valid index.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULT()]
        int GetCount(ref uint pdwNumItems);
        
        /// <summary>
        /// dwIndex must be less than the count from GetCount. ppsi receives a reference that the
        /// caller releases.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULT()]
        int GetItemAt(uint dwIndex, ref Borland.Vcl.IShellItem ppsi);
        
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULT()]
        int EnumItems(ref Borland.Vcl.IEnumShellItems ppenumShellItems);
    }
    
    [ComImportAttribute()]
    [InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [GuidAttribute("2659B475-EEB8-48b7-8F07-B378810F48CF")]
    public interface IShellItemFilter {
        
        /// <summary>
        /// Include or exclude is signaled through the HRESULT: S_OK includes the item and S_FALSE
        /// excludes it. This is why PreserveSig is needed.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULT()]
        int IncludeItem([In] Borland.Vcl.IShellItem psi);
        
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULT()]
        int GetEnumFlagsForItem([In] Borland.Vcl.IShellItem psi, ref uint pgrfFlags);
    }
    
    /// <summary>
    /// This is the ANSI variant. Every string crosses as LPStr in the active code page, and buffer
    /// counts are in bytes.
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("000214EE-0000-0000-C000-000000000046")]
    [InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface IShellLinkA {
        
        /// <summary>
        /// pszFile must point to a caller-allocated buffer of cchMaxPath ANSI bytes. pfd is filled
        /// at the same time, so it must be a valid struct.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULT()]
        int GetPath(System.IntPtr pszFile, int cchMaxPath, ref Borland.Vcl._WIN32_FIND_DATA pfd, uint fFlags);
        
        /// <summary>
        /// ppidl receives a copy that the caller owns and frees with CoTaskMemFree.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULT()]
        int GetIDList(ref System.IntPtr ppidl);
        
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULT()]
        int SetIDList(System.IntPtr pidl);
        
        /// <summary>
        /// As with the other Get methods here, the buffer is allocated by the caller and holds at
        /// most the stated count including the terminator. Longer text is truncated.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULT()]
        int GetDescription(System.IntPtr pszName, int cchMaxName);
        
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULT()]
        int SetDescription([MarshalAs(UnmanagedType.LPStr)] string pszName);
        
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULT()]
        int GetWorkingDirectory(System.IntPtr pszDir, int cchMaxPath);
        
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULT()]
        int SetWorkingDirectory([MarshalAs(UnmanagedType.LPStr)] string pszDir);
        
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULT()]
        int GetArguments(System.IntPtr pszArgs, int cchMaxPath);
        
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULT()]
        int SetArguments([MarshalAs(UnmanagedType.LPStr)] string pszArgs);
        
        /// <summary>
        /// The low byte holds the virtual key and the high byte holds the modifier flags.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULT()]
        int GetHotkey(ref ushort pwHotkey);
        
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULT()]
        int SetHotkey(ushort wHotkey);
        
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULT()]
        int GetShowCmd(out int piShowCmd);
        
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULT()]
        int SetShowCmd(int iShowCmd);
        
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULT()]
        int GetIconLocation(System.IntPtr pszIconPath, int cchIconPath, out int piIcon);
        
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULT()]
        int SetIconLocation([MarshalAs(UnmanagedType.LPStr)] string pszIconPath, int iIcon);
        
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULT()]
        int SetRelativePath([MarshalAs(UnmanagedType.LPStr)] string pszPathRel, uint dwReserved);
        
        /// <summary>
        /// Wnd is the owner for any dialog Resolve shows. The fFlags value decides whether UI is
        /// allowed at all.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULT()]
        int Resolve([In] [THandle()] System.IntPtr Wnd, uint fFlags);
        
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        [return: HRESULT()]
        int SetPath([MarshalAs(UnmanagedType.LPStr)] string pszFile);
    }
}
