#pragma warning disable 436
namespace Borland.Vcl
{
    public enum TTextFormats : byte
    {
        /// <summary>
        /// Eighteen positions, 0 to 17, defining the bits of TTextFormat; reordering changes those
        /// bit meanings.
        /// </summary>
        tfBottom,
        tfCalcRect,
        tfCenter,
        tfEditControl,
        tfEndEllipsis,
        tfPathEllipsis,
        tfExpandTabs,
        tfExternalLeading,
        tfLeft,
        tfModifyString,
        tfNoClip,
        tfNoPrefix,
        tfRight,
        tfRtlReading,
        tfSingleLine,
        tfTop,
        tfVerticalCenter,
        tfWordBreak
    }
}
