/*
 * Struct holding one TForEachZoneProc callback in its ZoneProc field.
 */
namespace ZoneCallbackModels
{
    using System.Runtime.InteropServices;
    [StructLayout(LayoutKind.Auto)]
    internal struct ZoneCallbackHolder
    {
        public Borland.Vcl.TForEachZoneProc ZoneProc;
    }
}
