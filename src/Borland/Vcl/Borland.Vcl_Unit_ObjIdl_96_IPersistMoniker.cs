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
    /// Declaration for interface IPersistMoniker: see MSDN for details.
    /// </summary>
    [Guid("79eac9c9-baf9-11ce-8c82-00aa004ba90b")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport]
    public interface IPersistMoniker
    {
        /// <summary>
        /// Declaration for method IPersistMoniker.GetClassID: see MSDN for details.
        /// </summary>
        [PreserveSig]
        [return: HRESULT]
        int GetClassID(out System.Guid ClassID);

        /// <summary>
        /// Declaration for method IPersistMoniker.IsDirty: see MSDN for details.
        /// </summary>
        [PreserveSig]
        [return: HRESULT]
        int IsDirty();

        /// <summary>
        /// Declaration for method IPersistMoniker.Load: see MSDN for details.
        /// </summary>
        [PreserveSig]
        [return: HRESULT]
        int Load(Borland.Delphi.LongBool fFullyAvailable, IMoniker pimkName, IBindCtx pibc, UInt32 grfMode);

        /// <summary>
        /// Declaration for method IPersistMoniker.Save: see MSDN for details.
        /// </summary>
        [PreserveSig]
        [return: HRESULT]
        int Save(IMoniker pimkName, IBindCtx pbc, Borland.Delphi.LongBool fRemember);

        /// <summary>
        /// Declaration for method IPersistMoniker.SaveCompleted: see MSDN for details.
        /// </summary>
        [PreserveSig]
        [return: HRESULT]
        int SaveCompleted(IMoniker pimkName, IBindCtx pibc);

        /// <summary>
        /// Declaration for method IPersistMoniker.GetCurMoniker: see MSDN for details.
        /// </summary>
        [PreserveSig]
        [return: HRESULT]
        int GetCurMoniker(out IMoniker ppimkName);
    }
}
