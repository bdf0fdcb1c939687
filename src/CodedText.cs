/*
 * Holds an integer code, a length and a text; nothing here ties Length to the text.
 */
using System.Runtime.InteropServices;

[StructLayout (LayoutKind.Auto)]
internal struct CodedText
{
   public int Code;
   public int Length;
   public string Text;
}
