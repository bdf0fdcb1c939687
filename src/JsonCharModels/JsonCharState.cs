/*
 * Pairs a single AnsiChar with a DRAROVEL_JSONObject, carried together as one struct.
 */
namespace JsonCharModels
{
    using System.Runtime.InteropServices;
    [StructLayout(LayoutKind.Auto)]
    internal struct JsonCharState
    {
        public Borland.Delphi.AnsiChar Character;
        public LorlaRel.NDK.DRAROVEL_JSONObject JsonObject;
    }
}
