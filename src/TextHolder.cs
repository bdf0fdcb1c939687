/*
 * Wraps one string in the field Value; struct copies share the reference.
 */
using System.Runtime.InteropServices;

[StructLayout (LayoutKind.Auto)]
internal struct TextHolder
{
   public string Value;
}
