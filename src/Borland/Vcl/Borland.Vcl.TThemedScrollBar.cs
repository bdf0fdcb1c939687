#pragma warning disable 436
namespace Borland.Vcl
{
    public enum TThemedScrollBar : byte
    {

        /// <summary>
        /// After DontCare and Root, parts come in blocks of four states, normal, hot, pressed and
        /// disabled. For example the first up-arrow state is at 2 and the first down-arrow state at
        /// 6. The two size boxes close the list at 50 and 51.
        /// </summary>
        tsScrollBarDontCare,
        tsScrollBarRoot,
        tsArrowBtnUpNormal,
        tsArrowBtnUpHot,
        tsArrowBtnUpPressed,
        tsArrowBtnUpDisabled,
        tsArrowBtnDownNormal,
        tsArrowBtnDownHot,
        tsArrowBtnDownPressed,
        tsArrowBtnDownDisabled,
        tsArrowBtnLeftNormal,
        tsArrowBtnLeftHot,
        tsArrowBtnLeftPressed,
        tsArrowBtnLeftDisabled,
        tsArrowBtnRightNormal,
        tsArrowBtnRightHot,
        tsArrowBtnRightPressed,
        tsArrowBtnRightDisabled,
        tsThumbBtnHorzNormal,
        tsThumbBtnHorzHot,
        tsThumbBtnHorzPressed,
        tsThumbBtnHorzDisabled,
        tsThumbBtnVertNormal,
        tsThumbBtnVertHot,
        tsThumbBtnVertPressed,
        tsThumbBtnVertDisabled,
        tsLowerTrackHorzNormal,
        tsLowerTrackHorzHot,
        tsLowerTrackHorzPressed,
        tsLowerTrackHorzDisabled,
        tsUpperTrackHorzNormal,
        tsUpperTrackHorzHot,
        tsUpperTrackHorzPressed,
        tsUpperTrackHorzDisabled,
        tsLowerTrackVertNormal,
        tsLowerTrackVertHot,
        tsLowerTrackVertPressed,
        tsLowerTrackVertDisabled,
        tsUpperTrackVertNormal,
        tsUpperTrackVertHot,
        tsUpperTrackVertPressed,
        tsUpperTrackVertDisabled,
        tsGripperHorzNormal,
        tsGripperHorzHot,
        tsGripperHorzPressed,
        tsGripperHorzDisabled,
        tsGripperVertNormal,
        tsGripperVertHot,
        tsGripperVertPressed,
        tsGripperVertDisabled,
        tsSizeBoxRightAlign,
        tsSizeBoxLeftAlign

    }

}
