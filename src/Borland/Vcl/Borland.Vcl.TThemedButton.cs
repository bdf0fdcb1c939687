#pragma warning disable 436
namespace Borland.Vcl
{
    public enum TThemedButton : byte
    {
        /// <summary>
        /// Every themed part enum starts with DontCare at 0 and Root at 1; real states begin at 2.
        /// </summary>
        tbButtonDontCare,
        tbButtonRoot,
        tbPushButtonNormal,
        tbPushButtonHot,
        tbPushButtonPressed,
        tbPushButtonDisabled,
        tbPushButtonDefaulted,
        tbRadioButtonUncheckedNormal,
        tbRadioButtonUncheckedHot,
        tbRadioButtonUncheckedPressed,
        tbRadioButtonUncheckedDisabled,
        tbRadioButtonCheckedNormal,
        tbRadioButtonCheckedHot,
        tbRadioButtonCheckedPressed,
        tbRadioButtonCheckedDisabled,
        tbCheckBoxUncheckedNormal,
        tbCheckBoxUncheckedHot,
        tbCheckBoxUncheckedPressed,
        tbCheckBoxUncheckedDisabled,
        tbCheckBoxCheckedNormal,
        tbCheckBoxCheckedHot,
        tbCheckBoxCheckedPressed,
        tbCheckBoxCheckedDisabled,
        tbCheckBoxMixedNormal,
        tbCheckBoxMixedHot,
        tbCheckBoxMixedPressed,
        tbCheckBoxMixedDisabled,
        tbGroupBoxNormal,
        tbGroupBoxDisabled,
        tbUserButton
    }
}
