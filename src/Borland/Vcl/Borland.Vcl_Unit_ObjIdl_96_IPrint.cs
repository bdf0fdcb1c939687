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
    /// Declaration for interface IPrint: see MSDN for details.
    /// </summary>
    [Guid("b722bcc9-4e68-101b-a2bc-00aa00404770")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport]
    public interface IPrint
    {
        /// <summary>
        /// Declaration for method IPrint.SetInitialPageNum: see MSDN for details.
        /// </summary>
        [PreserveSig]
        [return: HRESULT]
        int SetInitialPageNum(int nFirstPage);

        /// <summary>
        /// Declaration for method IPrint.GetPageInfo: see MSDN for details.
        /// </summary>
        [PreserveSig]
        [return: HRESULT]
        int GetPageInfo(ref int pnFirstPage, ref int pcPages);

        /// <summary>
        /// Declaration for method IPrint.Print: see MSDN for details.
        /// </summary>
        [PreserveSig]
        [return: HRESULT]
        int Print(UInt32 grfFlags, ref IntPtr td, ref IntPtr PageSet, IntPtr stgmOptions, [In][MarshalAs(UnmanagedType.Interface)] IContinueCallback Callback, int FirstPage, out int pcPagesPrinted, out int pnLastPage);
    }
}
