/*
 * Struct carrying one DRAROVEL_Stream in its Stream field.
 */
namespace StreamHolderModels
{
    using System.Runtime.InteropServices;
    [StructLayout(LayoutKind.Auto)]
    internal struct StreamHolder
    {
        public LorlaRel.NDK.DRAROVEL_Stream Stream;
    }
}
