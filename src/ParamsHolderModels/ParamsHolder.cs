/*
 * Struct wrapping one TParams collection in its Params field.
 */
namespace ParamsHolderModels
{
    using System.Runtime.InteropServices;
    [StructLayout(LayoutKind.Auto)]
    internal struct ParamsHolder
    {
        public Borland.Vcl.TParams Params;
    }
}
