#pragma warning disable 436
namespace Borland.Vcl
{
    public enum TSizeStyle : byte
    {
        /// <summary>
        /// Positions 0 to 2; ssAbsolute is the default.
        /// </summary>
        ssAbsolute,
        ssPercent,
        ssAuto
    }
}
