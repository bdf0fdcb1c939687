#pragma warning disable 436
namespace Borland.Vcl
{
    public enum TThemedPage : byte
    {
        /// <summary>
        /// Four states per arrow, normal, hot, pressed and disabled, for up, down, up horizontal
        /// and down horizontal.
        /// </summary>
        tpPageDontCare,
        tpPageRoot,
        tpUpNormal,
        tpUpHot,
        tpUpPressed,
        tpUpDisabled,
        tpDownNormal,
        tpDownHot,
        tpDownPressed,
        tpDownDisabled,
        tpUpHorzNormal,
        tpUpHorzHot,
        tpUpHorzPressed,
        tpUpHorzDisabled,
        tpDownHorzNormal,
        tpDownHorzHot,
        tpDownHorzPressed,
        tpDownHorzDisabled
    }
}
