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
    /// Declaration for interface IPicture: see MSDN for details.
    /// </summary>
    [Guid("7BF80980-BF32-101A-8BBB-00AA00300CAB")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport]
    public interface IPicture
    {
        /// <summary>
        /// Declaration for method IPicture.get_Handle: see MSDN for details.
        /// </summary>
        [PreserveSig]
        [return: HRESULT]
        int get_Handle(out UInt32 handle);

        /// <summary>
        /// Declaration for method IPicture.get_hPal: see MSDN for details.
        /// </summary>
        [PreserveSig]
        [return: HRESULT]
        int get_hPal(out UInt32 handle);

        /// <summary>
        /// Declaration for method IPicture.get_Type: see MSDN for details.
        /// </summary>
        [PreserveSig]
        [return: HRESULT]
        int get_Type(out Int16 typ);

        /// <summary>
        /// Declaration for method IPicture.get_Width: see MSDN for details.
        /// </summary>
        [PreserveSig]
        [return: HRESULT]
        int get_Width(out int width);

        /// <summary>
        /// Declaration for method IPicture.get_Height: see MSDN for details.
        /// </summary>
        [PreserveSig]
        [return: HRESULT]
        int get_Height(out int height);

        /// <summary>
        /// Declaration for method IPicture.Render: see MSDN for details.
        /// </summary>
        [PreserveSig]
        [return: HRESULT]
        int Render([THandle] IntPtr dc, int x, int y, int cx, int cy, int xSrc, int ySrc, int cxSrc, int cySrc, [In]ref TRect rcWBounds);

        /// <summary>
        /// Declaration for method IPicture.set_hPal: see MSDN for details.
        /// </summary>
        [PreserveSig]
        [return: HRESULT]
        int set_hPal(UInt32 hpal);

        /// <summary>
        /// Declaration for method IPicture.get_CurDC: see MSDN for details.
        /// </summary>
        [PreserveSig]
        [return: HRESULT]
        int get_CurDC([THandle] out IntPtr dcOut);

        /// <summary>
        /// Declaration for method IPicture.SelectPicture: see MSDN for details.
        /// </summary>
        [PreserveSig]
        [return: HRESULT]
        int SelectPicture([THandle] IntPtr dcIn, [THandle] out IntPtr hdcOut, out UInt32 bmpOut);

        /// <summary>
        /// Declaration for method IPicture.get_KeepOriginalFormat: see MSDN for details.
        /// </summary>
        [PreserveSig]
        [return: HRESULT]
        int get_KeepOriginalFormat(out Borland.Delphi.LongBool fkeep);

        /// <summary>
        /// Declaration for method IPicture.put_KeepOriginalFormat: see MSDN for details.
        /// </summary>
        [PreserveSig]
        [return: HRESULT]
        int put_KeepOriginalFormat(Borland.Delphi.LongBool fkeep);

        /// <summary>
        /// Declaration for method IPicture.PictureChanged: see MSDN for details.
        /// </summary>
        [PreserveSig]
        [return: HRESULT]
        int PictureChanged();

        /// <summary>
        /// Declaration for method IPicture.SaveAsFile: see MSDN for details.
        /// </summary>
        [PreserveSig]
        [return: HRESULT]
        int SaveAsFile([In][MarshalAs(UnmanagedType.Interface)] IStream stream, Borland.Delphi.LongBool fSaveMemCopy, out int cbSize);

        /// <summary>
        /// Declaration for method IPicture.get_Attributes: see MSDN for details.
        /// </summary>
        [PreserveSig]
        [return: HRESULT]
        int get_Attributes(out int dwAttr);
    }
}
