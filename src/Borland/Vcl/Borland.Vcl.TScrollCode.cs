#pragma warning disable 436
namespace Borland.Vcl
{
    public enum TScrollCode : byte
    {
        /// <summary>
        /// Codes are implicit positions 0 to 8; handlers that compare against them depend on this
        /// order.
        /// </summary>
        scLineUp,
        scLineDown,
        scPageUp,
        scPageDown,
        scPosition,
        scTrack,
        scTop,
        scBottom,
        scEndScroll
    }
}
