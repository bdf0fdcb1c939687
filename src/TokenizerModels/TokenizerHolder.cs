/*
 * Struct wrapping a single DRAROVEL_Tokenizer so it can travel as one value.
 */
namespace TokenizerModels
{
    using System.Runtime.InteropServices;
    [StructLayout(LayoutKind.Auto)]
    internal struct TokenizerHolder
    {
        public LorlaRel.NDK.DRAROVEL_Tokenizer Tokenizer;
    }
}
