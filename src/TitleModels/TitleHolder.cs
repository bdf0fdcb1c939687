/*
 * Struct with one Title string, null in a default instance.
 */
namespace TitleModels
{
    using System;
    using System.Runtime.InteropServices;
    [StructLayout(LayoutKind.Auto)]
    internal struct TitleHolder
    {
        public String Title;
    }
}
