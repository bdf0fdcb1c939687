/*
 * Struct wrapping a single Text string, null in a default instance.
 */
namespace TextModels
{
    using System;
    using System.Runtime.InteropServices;
    [StructLayout(LayoutKind.Auto)]
    internal struct TextHolder
    {
        public String Text;
    }
}
