#pragma warning disable 436
namespace Borland.Vcl
{
    public enum TThemedTaskBand : byte
    {
        /// <summary>
        /// Positions 0 to 4; the last member's prefix differs from the others but its value is
        /// position 4.
        /// </summary>
        ttbTaskBandDontCare,
        ttbTaskBandRoot,
        ttbGroupCount,
        ttbFlashButton,
        ttpFlashButtonGroupMenu
    }
}
