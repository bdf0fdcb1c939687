/*
 * Struct of four IntPtr handles; auto layout lets the runtime order fields and blocks marshaling
 * to native code.
 */
namespace HandleSetModels
{
    using System;
    using System.Runtime.InteropServices;
    [StructLayout(LayoutKind.Auto)]
    internal struct HandleSet
    {
        public IntPtr First;
        public IntPtr Second;
        public IntPtr Third;
        public IntPtr Fourth;
    }
}
