#pragma warning disable 436
namespace Borland.Vcl
{
    public enum TThemedRebar : byte
    {
        /// <summary>
        /// Band states run normal, hot, pressed, disabled, checked and hot checked; chevrons use
        /// four states.
        /// </summary>
        trRebarDontCare,
        trRebarRoot,
        trGripper,
        trGripperVert,
        trBandNormal,
        trBandHot,
        trBandPressed,
        trBandDisabled,
        trBandChecked,
        trBandHotChecked,
        trChevronNormal,
        trChevronHot,
        trChevronPressed,
        trChevronDisabled,
        trChevronVertNormal,
        trChevronVertHot,
        trChevronVertPressed,
        trChevronVertDisabled
        
    }
}
