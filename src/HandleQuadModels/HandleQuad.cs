/*
 * Four IntPtr fields in an auto-layout struct, which the runtime will not marshal to unmanaged
 * code.
 */
namespace HandleQuadModels
{
    using System;
    using System.Runtime.InteropServices;
    [StructLayout(LayoutKind.Auto)]
    internal struct HandleQuad
    {
        public IntPtr First;
        public IntPtr Second;
        public IntPtr Third;
        public IntPtr Fourth;
    }
}
