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
    /// Declaration for interface IPersistFolder2: see MSDN for details.
    /// </summary>
    [Guid("1AC3D9F0-175C-11d1-95BE-00609797EA4F")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport]
    public interface IPersistFolder2
    {
        /// <summary>
        /// Declaration for method IPersistFolder2.GetClassID: see MSDN for details.
        /// </summary>
        [PreserveSig]
        [return: HRESULT]
        int GetClassID(out System.Guid classID);

        /// <summary>
        /// Declaration for method IPersistFolder2.Initialize: see MSDN for details.
        /// </summary>
        [PreserveSig]
        [return: HRESULT]
        int Initialize(IntPtr pidl);

        /// <summary>
        /// Declaration for method IPersistFolder2.GetCurFolder: see MSDN for details.
        /// </summary>
        [PreserveSig]
        [return: HRESULT]
        int GetCurFolder(ref IntPtr pidl);
    }
}
