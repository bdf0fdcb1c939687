#pragma warning disable 436
namespace Borland.Vcl
{
    public enum TThemedToolTip : byte
    {
        /// <summary>
        /// Each tooltip style has normal and link variants, with title variants after them.
        /// </summary>
        tttToolTipDontCare,
        tttToolTipRoot,
        tttStandardNormal,
        tttStandardLink,
        tttStandardTitleNormal,
        tttStandardTitleLink,
        tttBaloonNormal,
        tttBaloonLink,
        tttBaloonTitleNormal,
        tttBaloonTitleLink,
        tttCloseNormal,
        tttCloseHot,
        tttClosePressed
    }
}
