/*
 * Static constructor invokes the empty InitSqlLayer exactly once, when the type first initializes.
 */
namespace LorlaRel.NDK.Units
{
    public sealed class GisLayerSql
    {
        static GisLayerSql()
        {
            GisLayerSql.InitSqlLayer();
        }

        public static void InitSqlLayer()
        {
        }
    }
}
