#pragma warning disable 436
namespace Borland.Vcl
{
    public enum TTextLayout : byte
    {
        /// <summary>
        /// tlTop is zero and so the default layout.
        /// </summary>
        tlTop,
        tlCenter,
        tlBottom
    }
}
