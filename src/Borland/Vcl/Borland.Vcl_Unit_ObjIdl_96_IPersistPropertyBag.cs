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
    /// Declaration for interface IPersistPropertyBag: see MSDN for details.
    /// </summary>
    [Guid("37D84F60-42CB-11CE-8135-00AA004BB851")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport]
    public interface IPersistPropertyBag
    {
        /// <summary>
        /// Declaration for method IPersistPropertyBag.GetClassID: see MSDN for details.
        /// </summary>
        [PreserveSig]
        [return: HRESULT]
        int GetClassID(out System.Guid classID);

        /// <summary>
        /// Declaration for method IPersistPropertyBag.InitNew: see MSDN for details.
        /// </summary>
        [PreserveSig]
        [return: HRESULT]
        int InitNew();

        /// <summary>
        /// Declaration for method IPersistPropertyBag.Load: see MSDN for details.
        /// </summary>
        [PreserveSig]
        [return: HRESULT]
        int Load([In][MarshalAs(UnmanagedType.Interface)] IPropertyBag pPropBag, [In][MarshalAs(UnmanagedType.Interface)] IErrorLog pErrorLog);

        /// <summary>
        /// Declaration for method IPersistPropertyBag.Save: see MSDN for details.
        /// </summary>
        [PreserveSig]
        [return: HRESULT]
        int Save([In][MarshalAs(UnmanagedType.Interface)] IPropertyBag pPropBag, Borland.Delphi.LongBool fClearDirty, Borland.Delphi.LongBool fSaveAllProperties);
    }
}
