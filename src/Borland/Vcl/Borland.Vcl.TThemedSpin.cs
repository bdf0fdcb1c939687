#pragma warning disable 436
namespace Borland.Vcl
{
    public enum TThemedSpin : byte
    {
        /// <summary>
        /// Same four-state blocks as the page arrows, in the same order.
        /// </summary>
        tsSpinDontCare,
        tsSpinRoot,
        tsUpNormal,
        tsUpHot,
        tsUpPressed,
        tsUpDisabled,
        tsDownNormal,
        tsDownHot,
        tsDownPressed,
        tsDownDisabled,
        tsUpHorzNormal,
        tsUpHorzHot,
        tsUpHorzPressed,
        tsUpHorzDisabled,
        tsDownHorzNormal,
        tsDownHorzHot,
        tsDownHorzPressed,
        tsDownHorzDisabled

    }
}
