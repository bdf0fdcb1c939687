/*
 * Wraps a single ComponentClassType value in the field Fw.
 */
using System.Runtime.InteropServices;
using Borland.Delphi;

[StructLayout (LayoutKind.Auto)]
internal struct FwWrapper
{
   public ComponentClassType Fw;
}
