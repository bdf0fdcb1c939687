/*
 * Pairs a DRAROVEL_Tokenizer with a source string in one value.
 */
using System.Runtime.InteropServices;
using LorlaRel.NDK;

[StructLayout (LayoutKind.Auto)]
internal struct TokenSource
{
   public DRAROVEL_Tokenizer Tokenizer;
   public string Source;
}
