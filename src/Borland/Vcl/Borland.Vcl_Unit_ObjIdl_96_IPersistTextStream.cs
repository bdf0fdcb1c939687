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
    /// Declaration for interface IPersistTextStream: see MSDN for details.
    /// </summary>
    [Guid("56223fe3-d397-11cf-a42e-00aa00c00940")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport]
    public interface IPersistTextStream
    {
        /// <summary>
        /// Declaration for method IPersistTextStream.GetClassID: see MSDN for details.
        /// </summary>
        [PreserveSig]
        [return: HRESULT]
        int GetClassID(out System.Guid classID);

        /// <summary>
        /// Declaration for method IPersistTextStream.IsDirty: see MSDN for details.
        /// </summary>
        [PreserveSig]
        [return: HRESULT]
        int IsDirty();

        /// <summary>
        /// Declaration for method IPersistTextStream.Load: see MSDN for details.
        /// </summary>
        [PreserveSig]
        [return: HRESULT]
        int Load([In][MarshalAs(UnmanagedType.Interface)] IStream stm);

        /// <summary>
        /// Declaration for method IPersistTextStream.Save: see MSDN for details.
        /// </summary>
        [PreserveSig]
        [return: HRESULT]
        int Save([In][MarshalAs(UnmanagedType.Interface)] IStream stm, Borland.Delphi.LongBool fClearDirty);

        /// <summary>
        /// Declaration for method IPersistTextStream.GetSizeMax: see MSDN for details.
        /// </summary>
        [PreserveSig]
        [return: HRESULT]
        int GetSizeMax(out Int64 cbSize);

        /// <summary>
        /// Declaration for method IPersistTextStream.InitNew: see MSDN for details.
        /// </summary>
        [PreserveSig]
        [return: HRESULT]
        int InitNew();
    }
}
