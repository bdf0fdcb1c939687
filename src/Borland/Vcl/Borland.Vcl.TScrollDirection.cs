#pragma warning disable 436
namespace Borland.Vcl
{
    public enum TScrollDirection : byte
    {
        /// <summary>
        /// Directions are numbered 0 to 3 by position, so reordering changes stored or compared
        /// values.
        /// </summary>
        sdLeft,
        sdRight,
        sdUp,
        sdDown
    }
}
