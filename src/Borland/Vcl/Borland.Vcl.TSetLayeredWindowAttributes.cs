#pragma warning disable 436
using System;

namespace Borland.Vcl {
    /// <summary>
    /// This attribute removes the runtime's stack walk for unmanaged calls made through this
    /// delegate.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurity]
    public delegate bool TSetLayeredWindowAttributes([THandle] IntPtr Hwnd, uint crKey, byte bAlpha, uint dwFlags);
}
