/*
 * Struct carrying one TBasicAction; a default instance leaves Action unset.
 */
namespace ActionModels
{
    using System;
    using System.Runtime.InteropServices;
    [StructLayout(LayoutKind.Auto)]
    internal struct ActionHolder
    {
        public Borland.Vcl.TBasicAction Action;
    }
}
