/*
 * Static constructor calls InitVectorSqlLayer, which does nothing, once, before the class is first
 * used.
 */
namespace LorlaRel.NDK.Units
{
    public sealed class GisLayerVectorSql
    {
        static GisLayerVectorSql()
        {
            GisLayerVectorSql.InitVectorSqlLayer();
        }

        public static void InitVectorSqlLayer()
        {
        }
    }
}
