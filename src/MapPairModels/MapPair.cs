/*
 * Pairs two DRAROVEL_FileCADRG_Map values, FirstMap and SecondMap, in one struct.
 */
namespace MapPairModels
{
    using System.Runtime.InteropServices;
    [StructLayout(LayoutKind.Auto)]
    internal struct MapPair
    {
        public LorlaRel.NDK.DRAROVEL_FileCADRG_Map FirstMap;
        public LorlaRel.NDK.DRAROVEL_FileCADRG_Map SecondMap;
    }
}
