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
    /// Declaration for interface IPropertyPage: see MSDN for details.
    /// </summary>
    [Guid("B196B28D-BAB4-101A-B69C-00AA00341D07")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport]
    public interface IPropertyPage
    {
        /// <summary>
        /// Declaration for method IPropertyPage.SetPageSite: see MSDN for details.
        /// </summary>
        [PreserveSig]
        [return: HRESULT]
        int SetPageSite([In][MarshalAs(UnmanagedType.Interface)] IPropertyPageSite pageSite);

        /// <summary>
        /// Declaration for method IPropertyPage.Activate: see MSDN for details.
        /// </summary>
        [PreserveSig]
        [return: HRESULT]
        int Activate([THandle] IntPtr hwndParent, [In] ref TRect rc, Borland.Delphi.LongBool bModal);

        /// <summary>
        /// Declaration for method IPropertyPage.Deactivate: see MSDN for details.
        /// </summary>
        [PreserveSig]
        [return: HRESULT]
        int Deactivate();

        /// <summary>
        /// Declaration for method IPropertyPage.GetPageInfo: see MSDN for details.
        /// </summary>
        [PreserveSig]
        [return: HRESULT]
        int GetPageInfo(out tagPROPPAGEINFO pageInfo);

        /// <summary>
        /// Declaration for method IPropertyPage.SetObjects: see MSDN for details.
        /// </summary>
        [PreserveSig]
        [return: HRESULT]
        int SetObjects(int cObjects, [In][MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.IUnknown)] params object[] pUnkList);

        /// <summary>
        /// Declaration for method IPropertyPage.Show: see MSDN for details.
        /// </summary>
        [PreserveSig]
        [return: HRESULT]
        int Show(int nCmdShow);

        /// <summary>
        /// Declaration for method IPropertyPage.Move: see MSDN for details.
        /// </summary>
        [PreserveSig]
        [return: HRESULT]
        int Move([In] ref TRect rect);

        /// <summary>
        /// Declaration for method IPropertyPage.IsPageDirty: see MSDN for details.
        /// </summary>
        [PreserveSig]
        [return: HRESULT]
        int IsPageDirty();

        /// <summary>
        /// Declaration for method IPropertyPage.Apply: see MSDN for details.
        /// </summary>
        [PreserveSig]
        [return: HRESULT]
        int Apply();

        /// <summary>
        /// Declaration for method IPropertyPage.Help: see MSDN for details.
        /// </summary>
        [PreserveSig]
        [return: HRESULT]
        int Help([MarshalAs(UnmanagedType.LPWStr)]string pszHelpDir);

        /// <summary>
        /// Declaration for method IPropertyPage.TranslateAccelerator: see MSDN for details.
        /// </summary>
        [PreserveSig]
        [return: HRESULT]
        int TranslateAccelerator([In] ref tagMSG msg);
    }
}
