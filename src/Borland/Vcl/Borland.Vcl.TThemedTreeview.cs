#pragma warning disable 436
namespace Borland.Vcl
{
    public enum TThemedTreeview : byte
    {
        /// <summary>
        /// Item states start at 2; glyph and branch parts come last.
        /// </summary>
        ttTreeviewDontCare,
        ttTreeviewRoot,
        ttItemNormal,
        ttItemHot,
        ttItemSelected,
        ttItemDisabled,
        ttItemSelectedNotFocus,
        ttGlyphClosed,
        ttGlyphOpened,
        ttBranch
    }


}
