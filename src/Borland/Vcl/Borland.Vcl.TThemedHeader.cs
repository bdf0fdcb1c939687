#pragma warning disable 436
namespace Borland.Vcl {
    public enum TThemedHeader : byte {
        /// <summary>
        /// Item states repeat in groups of three, normal, hot and pressed, for plain, left and
        /// right items.
        /// </summary>
        thHeaderDontCare,
        thHeaderRoot,
        thHeaderItemNormal,
        thHeaderItemHot,
        thHeaderItemPressed,
        thHeaderItemLeftNormal,
        thHeaderItemLeftHot,
        thHeaderItemLeftPressed,
        thHeaderItemRightNormal,
        thHeaderItemRightHot,
        thHeaderItemRightPressed,
        thHeaderSortArrowSortedUp,
        thHeaderSortArrowSortedDown
    }
}
