#pragma warning disable 436
namespace Borland.Vcl
{
    public enum TThemedTaskBar : byte
    {
        /// <summary>
        /// ttbTimeNormal is position 2.
        /// </summary>
        ttTaskBarDontCare,
        ttTaskBarRoot,
        ttbTimeNormal
    }
}
