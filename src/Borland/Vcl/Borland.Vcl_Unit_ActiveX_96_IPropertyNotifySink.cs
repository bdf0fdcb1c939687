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
    /// Declaration for interface IPropertyNotifySink: see MSDN for details.
    /// </summary>
    [Guid("9BFBBC02-EFF1-101A-84ED-00AA00341D07")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport]
    public interface IPropertyNotifySink
    {
        /// <summary>
        /// Declaration for method IPropertyNotifySink.OnChanged: see MSDN for details.
        /// </summary>
        [PreserveSig]
        [return: HRESULT]
        int OnChanged(int dispid);

        /// <summary>
        /// Declaration for method IPropertyNotifySink.OnRequestEdit: see MSDN for details.
        /// </summary>
        [PreserveSig]
        [return: HRESULT]
        int OnRequestEdit(int dispid);
    }
}
