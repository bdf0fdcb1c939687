/*
 * Static constructor calls the empty InitWmsLayer once, the first time the class is used.
 */
namespace LorlaRel.NDK.Units
{
    public sealed class GisLayerWMS
    {
        static GisLayerWMS()
        {
            GisLayerWMS.InitWmsLayer();
        }

        public static void InitWmsLayer()
        {
        }
    }
}
