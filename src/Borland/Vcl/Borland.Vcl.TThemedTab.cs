#pragma warning disable 436
namespace Borland.Vcl
{
    public enum TThemedTab : byte
    {
        /// <summary>
        /// Each tab shape has five states, normal, hot, selected, disabled and focused. Plain tab
        /// shapes come first, then top-tab shapes, then pane and body at 42 and 43.
        /// </summary>
        ttTabDontCare,
        ttTabRoot,
        ttTabItemNormal,
        ttTabItemHot,
        ttTabItemSelected,
        ttTabItemDisabled,
        ttTabItemFocused,
        ttTabItemLeftEdgeNormal,
        ttTabItemLeftEdgeHot,
        ttTabItemLeftEdgeSelected,
        ttTabItemLeftEdgeDisabled,
        ttTabItemLeftEdgeFocused,
        ttTabItemRightEdgeNormal,
        ttTabItemRightEdgeHot,
        ttTabItemRightEdgeSelected,
        ttTabItemRightEdgeDisabled,
        ttTabItemRightEdgeFocused,
        ttTabItemBothEdgeNormal,
        ttTabItemBothEdgeHot,
        ttTabItemBothEdgeSelected,
        ttTabItemBothEdgeDisabled,
        ttTabItemBothEdgeFocused,
        ttTopTabItemNormal,
        ttTopTabItemHot,
        ttTopTabItemSelected,
        ttTopTabItemDisabled,
        ttTopTabItemFocused,
        ttTopTabItemLeftEdgeNormal,
        ttTopTabItemLeftEdgeHot,
        ttTopTabItemLeftEdgeSelected,
        ttTopTabItemLeftEdgeDisabled,
        ttTopTabItemLeftEdgeFocused,
        ttTopTabItemRightEdgeNormal,
        ttTopTabItemRightEdgeHot,
        ttTopTabItemRightEdgeSelected,
        ttTopTabItemRightEdgeDisabled,
        ttTopTabItemRightEdgeFocused,
        ttTopTabItemBothEdgeNormal,
        ttTopTabItemBothEdgeHot,
        ttTopTabItemBothEdgeSelected,
        ttTopTabItemBothEdgeDisabled,
        ttTopTabItemBothEdgeFocused,
        ttPane,
        ttBody
    }
}
