/*
 * Wraps one TDateTime value as the only field of a struct.
 */
using System.Runtime.InteropServices;
using Borland.Delphi;

[StructLayout (LayoutKind.Auto)]
internal struct DateHolder
{
   public TDateTime Date;
}
