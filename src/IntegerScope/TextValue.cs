/*
 * Wraps a single string in the field Text of a value type.
 */
namespace IntegerScope
{
   using System.Runtime.InteropServices;

   [StructLayout (LayoutKind.Auto)]
   internal struct TextValue
   {
      public string Text;
   }
}
