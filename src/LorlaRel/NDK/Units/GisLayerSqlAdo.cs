/*
 * Registers the shared GisLayerSqlAdoClassInfo instance through SelfRegisterLayer when the type
 * initializes.
 */
namespace LorlaRel.NDK.Units
{
    public sealed class GisLayerSqlAdo
    {
        static GisLayerSqlAdo()
        {
            GisLayerSqlAdo.RegisterSqlAdoLayer();
        }

        /// <summary>
        /// A direct first call triggers the static constructor before it, so SelfRegisterLayer runs
        /// twice.
        /// </summary>
        public static void RegisterSqlAdoLayer()
        {
            Unit_GisLayerSqlAdo.SelfRegisterLayer(Unit_GisLayerSqlAdo.GisLayerSqlAdoClassInfo.Instance);
        }
    }
}
