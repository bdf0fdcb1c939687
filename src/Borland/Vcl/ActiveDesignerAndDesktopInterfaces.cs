using System;

using System.Runtime.InteropServices;
using System.Windows.Forms;

using System.Security.Permissions ;


namespace Borland.Vcl
{
    #region IActiveDesigner
    /// <summary>
    /// Declares the COM interface by IID. Methods are dispatched by vtable slot, so the declaration
    /// order below must match the native interface exactly. Inserting, removing or reordering a
    /// method shifts every later slot.
    /// </summary>
    [
    ComImport,
    Guid("51AAE3E0-7486-11cf-A0C2-00AA0062BE57"),
    InterfaceType(ComInterfaceType.InterfaceIsIUnknown),
    ]
    public interface IActiveDesigner
    {
        /// <summary>
        /// PreserveSig makes the runtime return the raw HRESULT instead of throwing, so callers
        /// must check the result themselves. The same applies to every PreserveSig method in these
        /// interfaces.
        /// </summary>
        [PreserveSig()]
        [return: HRESULT()]
        int GetRuntimeClassID(
            ref Guid clsid);

        /// <summary>
        /// The flags arrive through the ref argument and are meaningful only when the returned
        /// HRESULT shows success.
        /// </summary>
        [PreserveSig()]
        [return: HRESULT()]
        int GetRuntimeMiscStatusFlags(
            ref uint dwMiscFlags);

        /// <summary>
        /// LPStruct marshals the Guid as a pointer to a GUID, matching the native REFIID parameter.
        /// </summary>
        [PreserveSig()]
        [return: HRESULT()]
        int QueryPersistenceInterface(
            [MarshalAs(UnmanagedType.LPStruct)] Guid iid) ;

        /// <summary>
        /// Both IIDs are passed by pointer. Obj is marshaled as a plain IUnknown pointer, whatever
        /// managed type the caller holds.
        /// </summary>
        [PreserveSig()]
        [return: HRESULT()]
        int SaveRuntimeState(
            [MarshalAs(UnmanagedType.LPStruct)] Guid iidItf,
            [MarshalAs(UnmanagedType.LPStruct)] Guid iidObj,
            [MarshalAs(UnmanagedType.IUnknown)] object Obj) ;

        /// <summary>
        /// The object comes back as an IDispatch pointer in the ref slot. Any value already in the
        /// slot is passed in as well.
        /// </summary>
        [PreserveSig()]
        [return: HRESULT()]
        int GetExtensibilityObject([MarshalAs(UnmanagedType.IDispatch)] ref object ppvObjOut);
    }
    #endregion

    #region _tagWALLPAPEROPT : TObject
    /// <summary>
    /// Sequential layout keeps the fields in declaration order, so the native code reads them at
    /// the offsets it expects. Do not reorder or insert fields.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    [ComVisible(false)]
    public struct _tagWALLPAPEROPT /* record */ 
    {
        /// <summary>
        /// The size of the structure in bytes. Set it before passing the struct to the desktop
        /// interface.
        /// </summary>
        public int dwSize ;
        /// <summary>
        /// The wallpaper style value, passed through unchanged.
        /// </summary>
        public uint dwStyle ;
    }
    #endregion

    #region _tagCOMPONENTSOPT : TObject
    /// <summary>
    /// Sequential layout with the size field first. Field order must match the native structure.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    [ComVisible(false)]
    public struct _tagCOMPONENTSOPT /* record */ 
    {
        /// <summary>
        /// The structure size. Set it before any Get or Set call.
        /// </summary>
        public int dwSize ;
        /// <summary>
        /// Both flags use the four-byte-boolean wrapper type, so they do not collapse to a one-byte
        /// bool.
        /// </summary>
        public Borland.Delphi.LongBool fEnableComponents ;
        public Borland.Delphi.LongBool fActiveDesktop ;
    }
    #endregion

    #region _tagCOMPPOS : TObject
    /// <summary>
    /// The position block is embedded by value inside _tagCOMPONENT. A change to its size shifts
    /// every later field of that struct.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    [ComVisible(false)]
    public struct _tagCOMPPOS /* record */ 
    {
        /// <summary>
        /// The structure size. Set it to the size of this struct, not the size of the enclosing
        /// component.
        /// </summary>
        public int dwSize ;
        public int iLeft ;
        public int iTop ;
        public int dwWidth ;
        public int dwHeight ;
        /// <summary>
        /// The z-order of the item among desktop items.
        /// </summary>
        public int izIndex ;
        /// <summary>
        /// The three resize flags are independent. Keep them in this order to match the native
        /// layout.
        /// </summary>
        public Borland.Delphi.LongBool fCanResize ;
        public Borland.Delphi.LongBool fCanResizeX ;
        public Borland.Delphi.LongBool fCanResizeY ;
        /// <summary>
        /// Preferred position expressed as a percentage of the desktop, rather than in pixels like
        /// iLeft and iTop.
        /// </summary>
        public int iPreferredLeftPercent ;
        public int iPreferredTopPercent ;
    }
    #endregion

    #region _tagCOMPSTATEINFO : TObject
    /// <summary>
    /// Sequential layout. This block appears twice inside _tagCOMPONENT, so any change here moves
    /// csiRestored twice as far.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    [ComVisible(false)]
    public struct _tagCOMPSTATEINFO /* record */ 
    {
        /// <summary>
        /// The structure size. Set it before use.
        /// </summary>
        public int dwSize ;
        public int iLeft ;
        public int iTop ;
        public int dwWidth ;
        public int dwHeight ;
        /// <summary>
        /// The item state that this snapshot records.
        /// </summary>
        public int dwItemState ;
    }
    #endregion

    #region _tagCOMPONENT : TObject
    /// <summary>
    /// Sequential layout. The nested position and state structs are stored inline, so field order
    /// and the sizes of those structs together decide every offset.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    [ComVisible(false)]
    public struct _tagCOMPONENT  /* record */ 
    {
        /// <summary>
        /// The size of the whole component structure. Set it before calls such as GetDesktopItem,
        /// which fill it in.
        /// </summary>
        public int dwSize ;
        public int dwID ;
        public int iComponentType ;
        public Borland.Delphi.LongBool fChecked ;
        public Borland.Delphi.LongBool fDirty ;
        public Borland.Delphi.LongBool fNoScroll ;
        /// <summary>
        /// The embedded position block has its own dwSize, which must also be set.
        /// </summary>
        public _tagCOMPPOS cpPos ;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public string wszFriendlyName ;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 2084)]
        public string wszSource ;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 2084)]
        public string wszSubscribedURL ;
        public int dwCurItemState ;
        /// <summary>
        /// The original and restored state snapshots sit back to back at the end of the structure.
        /// </summary>
        public _tagCOMPSTATEINFO csiOriginal ;
        public _tagCOMPSTATEINFO csiRestored ;
    }
    #endregion

    #region IActiveDesktop
    /// <summary>
    /// Desktop interface. Each method returns its HRESULT unchanged, and slot order must match the
    /// native interface.
    /// </summary>
    [
    ComImport,
    Guid("F490EB00-1240-11D1-9888-006097DEACF9"),
    InterfaceType(ComInterfaceType.InterfaceIsIUnknown),
    ]
    public interface IActiveDesktop
    {
        /// <summary>
        /// The dwFlags value selects which pending changes are applied. Changes made through the
        /// Set and Add methods below are passed to this call.
        /// </summary>
        [PreserveSig()]
        [return: HRESULT()]
        int ApplyChanges(
            uint dwFlags);

        /// <summary>
        /// cchWallpaper must not exceed the StringBuilder's capacity, or the native side can write
        /// past the buffer. Size the builder first.
        /// </summary>
        [PreserveSig()]
        [return: HRESULT()]
        int GetWallpaper(
            System.Text.StringBuilder pwszWallpaper,
            uint cchWallpaper,
            uint dwReserved);

        /// <summary>
        /// The reserved arguments throughout this interface are passed through as given.
        /// </summary>
        [PreserveSig()]
        [return: HRESULT()]
        int SetWallpaper(
            String pwszWallpaper,
            uint dwReserved);

        /// <summary>
        /// The caller sets dwSize in pwpo before the call, and the struct is then filled in.
        /// </summary>
        [PreserveSig()]
        [return: HRESULT()]
        int GetWallpaperOptions(
            ref _tagWALLPAPEROPT pwpo,
            uint dwReserved);

        [PreserveSig()]
        [return: HRESULT()]
        int SetWallpaperOptions(
            ref _tagWALLPAPEROPT pwpo,
            uint dwReserved);

        /// <summary>
        /// As with GetWallpaper, cchPattern must not exceed the builder's capacity.
        /// </summary>
        [PreserveSig()]
        [return: HRESULT()]
        int GetPattern(
            System.Text.StringBuilder pwszPattern,
            uint cchPattern,
            uint dwReserved);

        [PreserveSig()]
        [return: HRESULT()]
        int SetPattern(
            String pwszPattern,
            uint dwReserved);

        /// <summary>
        /// The caller sets dwSize in pco before the call.
        /// </summary>
        [PreserveSig()]
        [return: HRESULT()]
        int GetDesktopItemOptions(
            ref _tagCOMPONENTSOPT pco,
            uint dwReserved);

        [PreserveSig()]
        [return: HRESULT()]
        int SetDesktopItemOptions(
            ref _tagCOMPONENTSOPT pco,
            uint dwReserved);

        /// <summary>
        /// The component is passed by reference, so its size fields must be set on entry.
        /// </summary>
        [PreserveSig()]
        [return: HRESULT()]
        int AddDesktopItem(
            ref _tagCOMPONENT pcomp,
            uint dwReserved);

        /// <summary>
        /// The hwnd is used as the owner window for any UI that is shown.
        /// </summary>
        [PreserveSig()]
        [return: HRESULT()]
        int AddDesktopItemWithUI(
            [THandle()] IntPtr hwnd ,
            ref _tagCOMPONENT pcomp,
            uint dwReserved);

        [PreserveSig()]
        [return: HRESULT()]
        int ModifyDesktopItem(
            ref _tagCOMPONENT pcomp,
            uint dwReserved);

        [PreserveSig()]
        [return: HRESULT()]
        int RemoveDesktopItem(
            ref _tagCOMPONENT pcomp,
            uint dwReserved);

        /// <summary>
        /// The count comes back through lpiCount. Valid indexes for GetDesktopItem are 0 to count
        /// minus 1.
        /// </summary>
        [PreserveSig()]
        [return: HRESULT()]
        int GetDesktopItemCount(
            ref int lpiCount,
            uint dwReserved);

        /// <summary>
        /// nComponent is a zero-based index. The caller sets the size fields of pcomp before the
        /// call.
        /// </summary>
        [PreserveSig()]
        [return: HRESULT()]
        int GetDesktopItem(
            int nComponent,
            ref _tagCOMPONENT pcomp,
            uint dwReserved);

        [PreserveSig()]
        [return: HRESULT()]
        int GetDesktopItemByID(
            [THandle()] IntPtr dwID ,
            ref _tagCOMPONENT pcomp,
            uint dwReserved);

        [PreserveSig()]
        [return: HRESULT()]
        int GenerateDesktopItemHtml(
            string pwszFileName,
            ref _tagCOMPONENT pcomp,
            uint dwReserved);

        /// <summary>
        /// The hwnd is the owner for any UI, and dwFlags controls the add behavior.
        /// </summary>
        [PreserveSig()]
        [return: HRESULT()]
        int AddUrl(
            [THandle()] IntPtr hwnd ,
            string pszSource,
            ref _tagCOMPONENT pcomp,
            uint dwFlags);

        /// <summary>
        /// Looks up an item by its source string and fills in pcomp.
        /// </summary>
        [PreserveSig()]
        [return: HRESULT()]
        int GetDesktopItemBySource(
            string pwszSource,
            ref _tagCOMPONENT pcomp,
            uint dwReserved);


    }
    #endregion

}
