/*
 * Wraps one string in the field Text; struct copies share the reference.
 */
using System.Runtime.InteropServices;

[StructLayout (LayoutKind.Auto)]
internal struct TextCarrier
{
   public string Text;
}
