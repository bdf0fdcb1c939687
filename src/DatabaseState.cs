/*
 * Pairs the last Error value with a _Recordset in one struct.
 */
using System.Runtime.InteropServices;
using Borland.Vcl;

[StructLayout (LayoutKind.Auto)]
internal struct DatabaseState
{
   public Error LastError;
   public _Recordset Recordset;
}
