/*
 * Struct wrapping one Gis.CoordinateLists.SharedState in its Provider field.
 */
namespace ProviderModels
{
    using System.Runtime.InteropServices;
    [StructLayout(LayoutKind.Auto)]
    internal struct ProviderHolder
    {
        public Gis.CoordinateLists.SharedState Provider;
    }
}
