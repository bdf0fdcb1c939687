/*
 * Holds a text with fore and back TColor values and separate red, green and blue bytes, which
 * nothing here keeps in step with either color.
 */
namespace ColorScope
{
   using System.Runtime.InteropServices;
   using Borland.Vcl;

   [StructLayout (LayoutKind.Auto)]
   internal struct StyledText
   {
      public string Text;
      public TColor ForeColor;
      public byte Red;
      public byte Green;
      public byte Blue;
      public TColor BackColor;
   }
}
