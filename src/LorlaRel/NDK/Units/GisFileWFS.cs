/*
 * Static constructor calls an empty initializer once, before first use of the class.
 */
namespace LorlaRel.NDK.Units
{
    public sealed class GisFileWFS
    {
        static GisFileWFS()
        {
            GisFileWFS.InitWfsFile();
        }

        public static void InitWfsFile()
        {
        }
    }
}
