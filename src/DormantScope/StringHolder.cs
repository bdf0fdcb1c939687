/*
 * Wraps one string in the field Text; struct copies share the reference.
 */
namespace DormantScope
{
   using System.Runtime.InteropServices;

   [StructLayout (LayoutKind.Auto)]
   internal struct StringHolder
   {
      public string Text;
   }
}
