#pragma warning disable 436
namespace Borland.Vcl
{
    public enum TThemedProgress : byte
    {
        /// <summary>
        /// Each bar and chunk part has a vertical twin placed right after it.
        /// </summary>
        tpProgressDontCare,
        tpProgressRoot,
        tpBar,
        tpBarVert,
        tpChunk,
        tpChunkVert
    }
}
