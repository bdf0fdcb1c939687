using System.Runtime.InteropServices;
using Elrevia.Delphi;

/// <summary>
/// Holder for a single date.
/// </summary>
[StructLayout (LayoutKind.Auto)]
internal struct DateHolder
{
   public TDateTime Date;
}
