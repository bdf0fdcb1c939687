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
    /// Declaration for interface IPropertyBag: see MSDN for details.
    /// </summary>
    [Guid("55272A00-42CB-11CE-8135-00AA004BB851")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport]
    public interface IPropertyBag
    {
        /// <summary>
        /// Declaration for method IPropertyBag.Read: see MSDN for details.
        /// </summary>
        [PreserveSig]
        [return: HRESULT]
        int Read([MarshalAs(UnmanagedType.LPWStr)]string pszPropName, ref object pvar, [In][MarshalAs(UnmanagedType.Interface)] IErrorLog pErrorLog);

        /// <summary>
        /// Declaration for method IPropertyBag.Write: see MSDN for details.
        /// </summary>
        [PreserveSig]
        [return: HRESULT]
        int Write([MarshalAs(UnmanagedType.LPWStr)]string pszPropName, [In] ref object pvar);
    }
}
