#pragma warning disable 436
namespace Borland.Vcl
{
    public enum TThemedToolBar : byte
    {
        /// <summary>
        /// Each tool bar part has six states, normal, hot, pressed, disabled, checked and checked
        /// hot, in blocks starting at 2.
        /// </summary>
        ttbToolBarDontCare,
        ttbToolBarRoot,
        ttbButtonNormal,
        ttbButtonHot,
        ttbButtonPressed,
        ttbButtonDisabled,
        ttbButtonChecked,
        ttbButtonCheckedHot,
        ttbDropDownButtonNormal,
        ttbDropDownButtonHot,
        ttbDropDownButtonPressed,
        ttbDropDownButtonDisabled,
        ttbDropDownButtonChecked,
        ttbDropDownButtonCheckedHot,
        ttbSplitButtonNormal,
        ttbSplitButtonHot,
        ttbSplitButtonPressed,
        ttbSplitButtonDisabled,
        ttbSplitButtonChecked,
        ttbSplitButtonCheckedHot,
        ttbSplitButtonDropDownNormal,
        ttbSplitButtonDropDownHot,
        ttbSplitButtonDropDownPressed,
        ttbSplitButtonDropDownDisabled,
        ttbSplitButtonDropDownChecked,
        ttbSplitButtonDropDownCheckedHot,
        ttbSeparatorNormal,
        ttbSeparatorHot,
        ttbSeparatorPressed,
        ttbSeparatorDisabled,
        ttbSeparatorChecked,
        ttbSeparatorCheckedHot,
        ttbSeparatorVertNormal,
        ttbSeparatorVertHot,
        ttbSeparatorVertPressed,
        ttbSeparatorVertDisabled,
        ttbSeparatorVertChecked,
        ttbSeparatorVertCheckedHot
    }
}
