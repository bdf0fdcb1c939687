/*
 * Delegate taking an IntPtr marked with THandle and a Boolean, and returning a Boolean.
 */
namespace ImeCallbackModels
{
    using System;
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal delegate System.Boolean ImeContextHandler([Borland.Vcl.THandle] IntPtr hImc, System.Boolean value);
}
