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
    /// Declaration for interface IPropertyPage2: see MSDN for details.
    /// </summary>
    [Guid("01E44665-24AC-101B-84ED-08002B2EC713")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport]
    public interface IPropertyPage2
    {
        /// <summary>
        /// Declaration for method IPropertyPage2.SetPageSite: see MSDN for details.
        /// </summary>
        [PreserveSig]
        [return: HRESULT]
        int SetPageSite([In][MarshalAs(UnmanagedType.Interface)] IPropertyPageSite pageSite);

        /// <summary>
        /// Declaration for method IPropertyPage2.Activate: see MSDN for details.
        /// </summary>
        [PreserveSig]
        [return: HRESULT]
        int Activate([THandle] IntPtr hwndParent, [In] ref TRect rc, Borland.Delphi.LongBool bModal);

        /// <summary>
        /// Declaration for method IPropertyPage2.Deactivate: see MSDN for details.
        /// </summary>
        [PreserveSig]
        [return: HRESULT]
        int Deactivate();

        /// <summary>
        /// Declaration for method IPropertyPage2.GetPageInfo: see MSDN for details.
        /// </summary>
        [PreserveSig]
        [return: HRESULT]
        int GetPageInfo(out tagPROPPAGEINFO pageInfo);

        /// <summary>
        /// Declaration for method IPropertyPage2.SetObjects: see MSDN for details.
        /// </summary>
        [PreserveSig]
        [return: HRESULT]
        int SetObjects(int cObjects, [In][MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.IUnknown)] params object[] pUnkList);

        /// <summary>
        /// Declaration for method IPropertyPage2.Show: see MSDN for details.
        /// </summary>
        [PreserveSig]
        [return: HRESULT]
        int Show(int nCmdShow);

        /// <summary>
        /// Declaration for method IPropertyPage2.Move: see MSDN for details.
        /// </summary>
        [PreserveSig]
        [return: HRESULT]
        int Move([In] ref TRect rect);

        /// <summary>
        /// Declaration for method IPropertyPage2.IsPageDirty: see MSDN for details.
        /// </summary>
        [PreserveSig]
        [return: HRESULT]
        int IsPageDirty();

        /// <summary>
        /// Declaration for method IPropertyPage2.Apply: see MSDN for details.
        /// </summary>
        [PreserveSig]
        [return: HRESULT]
        int Apply();

        /// <summary>
        /// Declaration for method IPropertyPage2.Help: see MSDN for details.
        /// </summary>
        [PreserveSig]
        [return: HRESULT]
        int Help([MarshalAs(UnmanagedType.LPWStr)]string pszHelpDir);

        /// <summary>
        /// Declaration for method IPropertyPage2.TranslateAccelerator: see MSDN for details.
        /// </summary>
        [PreserveSig]
        [return: HRESULT]
        int TranslateAccelerator([In] ref tagMSG msg);

        /// <summary>
        /// Declaration for method IPropertyPage2.EditProperty: see MSDN for details.
        /// </summary>
        [PreserveSig]
        [return: HRESULT]
        int EditProperty(int dispid);
    }
}
