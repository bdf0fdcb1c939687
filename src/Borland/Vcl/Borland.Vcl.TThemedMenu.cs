#pragma warning disable 436
namespace Borland.Vcl
{
    public enum TThemedMenu : byte
    {
        /// <summary>
        /// DontCare 0 and Root 1 precede the menu parts.
        /// </summary>
        tmMenuDontCare,
        tmMenuRoot,
        tmMenuItemNormal,
        tmMenuItemSelected,
        tmMenuItemDemoted,
        tmMenuDropDown,
        tmMenuBarItem,
        tmMenuBarDropDown,
        tmChevron,
        tmSeparator
    }
}
