/*
 * Wraps one string in a struct; copying the struct copies only the reference.
 */
namespace BooleanScope
{
   using System.Runtime.InteropServices;

   [StructLayout (LayoutKind.Auto)]
   internal struct StringWrapper
   {
      public string Text;
   }
}
