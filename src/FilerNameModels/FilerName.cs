/*
 * Struct with one Name string; a default instance carries a null Name.
 */
namespace FilerNameModels
{
    using System;
    using System.Runtime.InteropServices;
    [StructLayout(LayoutKind.Auto)]
    internal struct FilerName
    {
        public String Name;
    }
}
