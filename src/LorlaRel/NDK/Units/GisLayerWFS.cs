/*
 * Static constructor calls the empty InitWfsLayer once, the first time the class is used.
 */
namespace LorlaRel.NDK.Units
{
    public sealed class GisLayerWFS
    {
        static GisLayerWFS()
        {
            GisLayerWFS.InitWfsLayer();
        }

        public static void InitWfsLayer()
        {
        }
    }
}
