#pragma warning disable 436
namespace Borland.Vcl
{
    public enum TThemedTrackBar : byte
    {
        /// <summary>
        /// Thumb kinds each have five states, normal, hot, pressed, focused and disabled, starting
        /// at position 4.
        /// </summary>
        ttbTrackBarDontCare,
        ttbTrackBarRoot,
        ttbTrack,
        ttbTrackVert,
        ttbThumbNormal,
        ttbThumbHot,
        ttbThumbPressed,
        ttbThumbFocused,
        ttbThumbDisabled,
        ttbThumbBottomNormal,
        ttbThumbBottomHot,
        ttbThumbBottomPressed,
        ttbThumbBottomFocused,
        ttbThumbBottomDisabled,
        ttbThumbTopNormal,
        ttbThumbTopHot,
        ttbThumbTopPressed,
        ttbThumbTopFocused,
        ttbThumbTopDisabled,
        ttbThumbVertNormal,
        ttbThumbVertHot,
        ttbThumbVertPressed,
        ttbThumbVertFocused,
        ttbThumbVertDisabled,
        ttbThumbLeftNormal,
        ttbThumbLeftHot,
        ttbThumbLeftPressed,
        ttbThumbLeftFocused,
        ttbThumbLeftDisabled,
        ttbThumbRightNormal,
        ttbThumbRightHot,
        ttbThumbRightPressed,
        ttbThumbRightFocused,
        ttbThumbRightDisabled,
        ttbThumbTics,
        ttbThumbTicsVert
    }
}
