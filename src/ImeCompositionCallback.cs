/*
 * Delegate taking a handle and a composition-form record by ref, so the callee can write the
 * record back.
 */
using System;
using Borland.Vcl;

[System.Security.SuppressUnmanagedCodeSecurity ()]
internal delegate bool ImeCompositionCallback ([THandle] IntPtr hImc, ref tagCOMPOSITIONFORM compositionForm);
