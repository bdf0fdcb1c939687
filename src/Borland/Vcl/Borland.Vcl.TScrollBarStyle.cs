#pragma warning disable 436
namespace Borland.Vcl
{
    /// <summary>
    /// Members take implicit values 0 to 2 in declaration order, so keep new styles at the end.
    /// </summary>
    public enum TScrollBarStyle : byte
    {
        ssRegular,
        ssFlat,
        ssHotTrack
    }
}
