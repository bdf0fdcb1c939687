#pragma warning disable 436
namespace Borland.Vcl
{
    public enum TThemedExplorerBar : byte
    {
        /// <summary>
        /// Values run 0 to 32 by position, so additions should go at the end to keep stored values.
        /// </summary>
        tebExplorerBarDontCare,
        tebExplorerBarRoot,
        tebHeaderBackgroundNormal,
        tebHeaderBackgroundHot,
        tebHeaderBackgroundPressed,
        tebHeaderCloseNormal,
        tebHeaderCloseHot,
        tebHeaderClosePressed,
        tebHeaderPinNormal,
        tebHeaderPinHot,
        tebHeaderPinPressed,
        tebHeaderPinSelectedNormal,
        tebHeaderPinSelectedHot,
        tebHeaderPinSelectedPressed,
        tebIEBarMenuNormal,
        tebIEBarMenuHot,
        tebIEBarMenuPressed,
        tebNormalGroupBackground,
        tebNormalGroupCollapseNormal,
        tebNormalGroupCollapseHot,
        tebNormalGroupCollapsePressed,
        tebNormalGroupExpandNormal,
        tebNormalGroupExpandHot,
        tebNormalGroupExpandPressed,
        tebNormalGroupHead,
        tebSpecialGroupBackground,
        tebSpecialGroupCollapseSpecial,
        tebSpecialGroupCollapseHot,
        tebSpecialGroupCollapsePressed,
        tebSpecialGroupExpandSpecial,
        tebSpecialGroupExpandHot,
        tebSpecialGroupExpandPressed,
        tebSpecialGroupHead
    }
}
