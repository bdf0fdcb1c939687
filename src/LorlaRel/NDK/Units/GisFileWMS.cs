/*
 * Static constructor runs the empty InitWmsFile once, before the class is first used.
 */
namespace LorlaRel.NDK.Units
{
    public sealed class GisFileWMS
    {
        static GisFileWMS()
        {
            GisFileWMS.InitWmsFile();
        }

        public static void InitWmsFile()
        {
        }
    }
}
