/*
 * Struct carrying one DRAROVEL_Tokenizer in its Tokenizer field.
 */
namespace TokenizerHolderModels
{
    using System.Runtime.InteropServices;
    [StructLayout(LayoutKind.Auto)]
    internal struct TokenizerWrapper
    {
        public LorlaRel.NDK.DRAROVEL_Tokenizer Tokenizer;
    }
}
