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
    /// Declaration for interface IPersistFolder: see MSDN for details.
    /// </summary>
    [Guid("000214EA-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport]
    public interface IPersistFolder
    {
        /// <summary>
        /// Declaration for method IPersistFolder.GetClassID: see MSDN for details.
        /// </summary>
        [PreserveSig]
        [return: HRESULT]
        int GetClassID(out System.Guid classID);

        /// <summary>
        /// Declaration for method IPersistFolder.Initialize: see MSDN for details.
        /// </summary>
        [PreserveSig]
        [return: HRESULT]
        int Initialize(IntPtr pidl);
    }
}
