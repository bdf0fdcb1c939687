/*
 * Static constructor calls the empty InitSqlOgisLayer once, before any member of the class is
 * used.
 */
namespace LorlaRel.NDK.Units
{
    public sealed class GisLayerSqlOgis
    {
        static GisLayerSqlOgis()
        {
            GisLayerSqlOgis.InitSqlOgisLayer();
        }

        public static void InitSqlOgisLayer()
        {
        }
    }
}
