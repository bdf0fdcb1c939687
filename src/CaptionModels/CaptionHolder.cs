/*
 * Struct with one Caption string, null until assigned in a default instance.
 */
namespace CaptionModels
{
    using System;
    using System.Runtime.InteropServices;
    [StructLayout(LayoutKind.Auto)]
    internal struct CaptionHolder
    {
        public String Caption;
    }
}
