/*
 * Wraps a single-precision float Value; a default instance holds 0.0.
 */
namespace FloatModels
{
    using System;
    using System.Runtime.InteropServices;
    [StructLayout(LayoutKind.Auto)]
    internal struct FloatHolder
    {
        public System.Single Value;
    }
}
