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
    /// Declaration for interface IPropertyPageSite: see MSDN for details.
    /// </summary>
    [Guid("B196B28C-BAB4-101A-B69C-00AA00341D07")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport]
    public interface IPropertyPageSite
    {
        /// <summary>
        /// Declaration for method IPropertyPageSite.OnStatusChange: see MSDN for details.
        /// </summary>
        [PreserveSig]
        [return: HRESULT]
        int OnStatusChange(int flags);

        /// <summary>
        /// Declaration for method IPropertyPageSite.GetLocaleID: see MSDN for details.
        /// </summary>
        [PreserveSig]
        [return: HRESULT]
        int GetLocaleID(out UInt32 localeID);

        /// <summary>
        /// Declaration for method IPropertyPageSite.GetPageContainer: see MSDN for details.
        /// </summary>
        [PreserveSig]
        [return: HRESULT]
        int GetPageContainer([MarshalAs(UnmanagedType.IUnknown)] out object unk);

        /// <summary>
        /// Declaration for method IPropertyPageSite.TranslateAccelerator: see MSDN for details.
        /// </summary>
        [PreserveSig]
        [return: HRESULT]
        int TranslateAccelerator([In] ref tagMSG msg);
    }
}
