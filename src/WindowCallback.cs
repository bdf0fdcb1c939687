/*
 * Delegate taking a native handle and a LongBool flag, and returning bool.
 */
using System;
using Borland.Vcl;
using Borland.Delphi;

[System.Security.SuppressUnmanagedCodeSecurity ()]
internal delegate bool WindowCallback ([THandle] IntPtr hwnd, LongBool enable);
