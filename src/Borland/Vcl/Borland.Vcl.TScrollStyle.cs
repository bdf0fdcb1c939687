#pragma warning disable 436
namespace Borland.Vcl
{
    public enum TScrollStyle : byte
    {
        /// <summary>
        /// ssNone is zero, so a default-initialised value means no scroll bars.
        /// </summary>
        ssNone,
        ssHorizontal,
        ssVertical,
        ssBoth
    }
}
