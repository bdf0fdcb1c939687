/*
 * Delegate taking a handle plus action, index and value as unsigned integers, and returning bool.
 */
using System;
using Borland.Vcl;

[System.Security.SuppressUnmanagedCodeSecurity ()]
internal delegate bool InputContextCallback ([THandle] IntPtr hImc, uint action, uint index, uint value);
