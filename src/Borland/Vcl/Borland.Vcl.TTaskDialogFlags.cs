#pragma warning disable 436
using System;

namespace Borland.Vcl
{
    [Serializable]
    [Borland.Delphi.TSetElementType(typeof(TTaskDialogFlag))]
    [Flags]
    public enum TTaskDialogFlags : ushort {
        /// <summary>
        /// Bit n equals 1 &lt;&lt; n for position n of TTaskDialogFlag; tfCanBeMinimized at 15 is
        /// 0x8000, filling all sixteen bits of ushort.
        /// </summary>
        tfEnableHyperlinks = 0x0001,
        tfUseHiconMain = 0x0002,
        tfUseHiconFooter = 0x0004,
        tfAllowDialogCancellation = 0x0008,
        tfUseCommandLinks = 0x0010,
        tfUseCommandLinksNoIcon = 0x0020,
        tfExpandFooterArea = 0x0040,
        tfExpandedByDefault = 0x0080,
        tfVerificationFlagChecked = 0x0100,
        tfShowProgressBar = 0x0200,
        tfShowMarqueeProgressBar = 0x0400,
        tfCallbackTimer = 0x0800,
        tfPositionRelativeToWindow = 0x1000,
        tfRtlLayout = 0x2000,
        tfNoDefaultRadioButton = 0x4000,
        tfCanBeMinimized = 0x8000
    }
}
