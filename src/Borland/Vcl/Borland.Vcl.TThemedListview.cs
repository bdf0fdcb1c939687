#pragma warning disable 436
namespace Borland.Vcl
{
    public enum TThemedListview : byte
    {
        /// <summary>
        /// tlEmptyText is the last position, 10.
        /// </summary>
        tlListviewDontCare,
        tlListviewRoot,
        tlListItemNormal,
        tlListItemHot,
        tlListItemSelected,
        tlListItemDisabled,
        tlListItemSelectedNotFocus,
        tlListGroup,
        tlListDetail,
        tlListSortDetail,
        tlEmptyText
    }
}
