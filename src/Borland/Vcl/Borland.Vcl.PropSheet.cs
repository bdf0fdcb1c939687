using System;

namespace Borland.Vcl
{
    /// <summary>
    /// Ansi and wide variants share one signature; only the native entry point each is paired with
    /// differs.
    /// </summary>
    public delegate int LPFNPSPCALLBACK([THandle] IntPtr Wnd, int Msg, IntPtr PPSP);

    public delegate int LPFNPSPCALLBACKA([THandle] IntPtr Wnd, int Msg, IntPtr PPSP);

    public delegate int LPFNPSPCALLBACKW([THandle] IntPtr Wnd, int Msg, IntPtr PPSP);

    /// <summary>
    /// The sort callbacks return negative, zero or positive to order the first item before, equal
    /// to, or after the second.
    /// </summary>
    public delegate int PFNTVCOMPARE(int lParam1, int lParam2, int lParamSort);

    public delegate int PFNLVCOMPARE(int lParam1, int lParam2, int lParamSort);

    public delegate int PFNLVGROUPCOMPARE(int Group1_ID, int Group2_ID, IntPtr pvData);

    public delegate int PFNPROPSHEETCALLBACK([THandle] IntPtr Wnd, int Msg, int LParam);

    /// <summary>
    /// LongBool is a four-byte boolean, matching the native BOOL return.
    /// </summary>
    public delegate Borland.Delphi.LongBool LPFNADDPROPSHEETPAGE(IntPtr hPSP, int lParam);
    public delegate Borland.Delphi.LongBool LPFNADDPROPSHEETPAGES(IntPtr lpvoid, LPFNADDPROPSHEETPAGE pfn, int lParam);

    public delegate uint PFN_AUTH_NOTIFY(
        [THandle] IntPtr dwContext,
        uint dwReturn,
        IntPtr lpReserved);

    public delegate uint PFN_DIAL_HANDLER(
        [THandle] IntPtr A,
        string B,
        uint C,
        ref uint D);

    /// <summary>
    /// Return value is an HRESULT, not a plain count or flag.
    /// </summary>
    [return: HRESULT]
    public delegate int PFTASKDIALOGCALLBACK(
          [THandle] IntPtr hwnd,
          uint msg,
          [THandle] IntPtr wParam,
          [THandle] IntPtr lParam,
          [THandle] IntPtr lpRefData);
}
