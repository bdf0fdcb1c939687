/*
 * Registers the shared SqlOgisAdoClassType instance with SelfRegisterLayer during this partial
 * class's static initialization.
 */
namespace LorlaRel.NDK.Units
{
    public sealed partial class GisLayerSqlOgisAdo
    {
        static GisLayerSqlOgisAdo()
        {
            GisLayerSqlOgisAdo.RegisterSqlOgisAdoLayer();
        }

        /// <summary>
        /// Calling this directly first triggers the static constructor, so on that first call
        /// SelfRegisterLayer runs twice.
        /// </summary>
        public static void RegisterSqlOgisAdoLayer()
        {
            Unit_GisLayerSqlOgisAdo.SelfRegisterLayer(Unit_GisLayerSqlOgisAdo.SqlOgisAdoClassType.Instance);
        }
    }
}
