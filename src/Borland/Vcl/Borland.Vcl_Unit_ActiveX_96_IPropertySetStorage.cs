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
    /// Declaration for interface IPropertySetStorage: see MSDN for details.
    /// </summary>
    [Guid("0000013A-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport]
    public interface IPropertySetStorage
    {
        /// <summary>
        /// Declaration for method IPropertySetStorage.Create: see MSDN for details.
        /// </summary>
        [PreserveSig]
        [return: HRESULT]
        int Create([MarshalAs(UnmanagedType.LPStruct)]System.Guid rfmtid, [MarshalAs(UnmanagedType.LPStruct)]System.Guid pclsid, UInt32 grfFlags, UInt32 grfMode, out IPropertyStorage ppprstg);

        /// <summary>
        /// Declaration for method IPropertySetStorage.Open: see MSDN for details.
        /// </summary>
        [PreserveSig]
        [return: HRESULT]
        int Open([MarshalAs(UnmanagedType.LPStruct)]System.Guid rfmtid, UInt32 grfMode, out IPropertyStorage ppprstg);

        /// <summary>
        /// Declaration for method IPropertySetStorage.Delete: see MSDN for details.
        /// </summary>
        [PreserveSig]
        [return: HRESULT]
        int Delete([MarshalAs(UnmanagedType.LPStruct)]System.Guid rfmtid);

        /// <summary>
        /// Declaration for method IPropertySetStorage.Enum: see MSDN for details.
        /// </summary>
        [PreserveSig]
        [return: HRESULT]
        int Enum(out IEnumSTATPROPSETSTG ppenum);
    }
}
