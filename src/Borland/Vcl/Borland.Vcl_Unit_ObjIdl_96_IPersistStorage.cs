namespace Borland.Vcl
{
    #region import

    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using System.Diagnostics.CodeAnalysis;
    using System.Security;
    using System.Windows.Forms;
    using System.Data.SqlClient;
    using System.Data.OleDb;
    using System.Security.Cryptography;
    using System.Net.Sockets;
    using System.Net.Security;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.WebControls;

    using Borland.Delphi;
    using Borland.Vcl;
    #endregion

    #region Forward declarations
    #endregion

    #region Enums
    #endregion

    #region Records
    #endregion

    #region Consts
    #endregion

    #region Constant arrays
    #endregion

    /// <summary>
    /// Declaration for interface IPersistStorage: see MSDN for details.
    /// </summary>
    [Guid("0000010A-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport]
    public interface IPersistStorage
    {
        /// <summary>
        /// Declaration for method IPersistStorage.GetClassID: see MSDN for details.
        /// </summary>
        [PreserveSig]
        [return: HRESULT]
        int GetClassID(out System.Guid classID);

        /// <summary>
        /// Declaration for method IPersistStorage.IsDirty: see MSDN for details.
        /// </summary>
        [PreserveSig]
        [return: HRESULT]
        int IsDirty();

        /// <summary>
        /// Declaration for method IPersistStorage.InitNew: see MSDN for details.
        /// </summary>
        [PreserveSig]
        [return: HRESULT]
        int InitNew([In][MarshalAs(UnmanagedType.Interface)] IStorage stg);

        /// <summary>
        /// Declaration for method IPersistStorage.Load: see MSDN for details.
        /// </summary>
        [PreserveSig]
        [return: HRESULT]
        int Load([In][MarshalAs(UnmanagedType.Interface)] IStorage stg);

        /// <summary>
        /// Declaration for method IPersistStorage.Save: see MSDN for details.
        /// </summary>
        [PreserveSig]
        [return: HRESULT]
        int Save([In][MarshalAs(UnmanagedType.Interface)] IStorage stgSave, Borland.Delphi.LongBool fSameAsLoad);

        /// <summary>
        /// Declaration for method IPersistStorage.SaveCompleted: see MSDN for details.
        /// </summary>
        [PreserveSig]
        [return: HRESULT]
        int SaveCompleted([In][MarshalAs(UnmanagedType.Interface)] IStorage stgNew);

        /// <summary>
        /// Declaration for method IPersistStorage.HandsOffStorage: see MSDN for details.
        /// </summary>
        [PreserveSig]
        [return: HRESULT]
        int HandsOffStorage();
    }
}
