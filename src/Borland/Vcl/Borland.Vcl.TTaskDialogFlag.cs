#pragma warning disable 436
namespace Borland.Vcl
{
    public enum TTaskDialogFlag : byte
    {
        /// <summary>
        /// Sixteen positions, 0 to 15; TTaskDialogFlags maps each one to bit 1 &lt;&lt; position,
        /// so a seventeenth would not fit its ushort.
        /// </summary>
        tfEnableHyperlinks,
        tfUseHiconMain,
        tfUseHiconFooter,
        tfAllowDialogCancellation,
        tfUseCommandLinks,
        tfUseCommandLinksNoIcon,
        tfExpandFooterArea,
        tfExpandedByDefault,
        tfVerificationFlagChecked,
        tfShowProgressBar,
        tfShowMarqueeProgressBar,
        tfCallbackTimer,
        tfPositionRelativeToWindow,
        tfRtlLayout,
        tfNoDefaultRadioButton,
        tfCanBeMinimized
    }
}
