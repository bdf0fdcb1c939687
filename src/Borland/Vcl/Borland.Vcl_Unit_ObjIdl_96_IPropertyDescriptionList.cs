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
    /// Declaration for interface IPropertyDescriptionList: see MSDN for details.
    /// </summary>
    [Guid("1f9fc1d0-c39b-4b26-817f-011967d3440e")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport]
    public interface IPropertyDescriptionList
    {
        /// <summary>
        /// Declaration for method IPropertyDescriptionList.GetCount: see MSDN for details.
        /// </summary>
        [PreserveSig]
        [return: HRESULT]
        int GetCount(out UInt32 pcElem);

        /// <summary>
        /// Declaration for method IPropertyDescriptionList.GetAt: see MSDN for details.
        /// </summary>
        [PreserveSig]
        [return: HRESULT]
        int GetAt(UInt32 iElem, [MarshalAs(UnmanagedType.LPStruct)]Guid riid, [MarshalAs(UnmanagedType.Interface)] out object ppv);
    }
}
