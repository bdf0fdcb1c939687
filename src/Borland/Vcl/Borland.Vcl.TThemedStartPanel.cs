#pragma warning disable 436
namespace Borland.Vcl
{
    public enum TThemedStartPanel : byte
    {
        /// <summary>
        /// Positional values 0 to 16; arrow and log-off buttons each carry normal, hot and pressed.
        /// </summary>
        tspStartPanelDontCare,
        tspStartPanelRoot,
        tspUserPane,
        tspMorePrograms,
        tspMoreProgramsArrowNormal,
        tspMoreProgramsArrowHot,
        tspMoreProgramsArrowPressed,
        tspProgList,
        tspProgListSeparator,
        tspPlacesList,
        tspPlacesListSeparator,
        tspLogOff,
        tspLogOffButtonsNormal,
        tspLogOffButtonsHot,
        tspLogOffButtonsPressed,
        tspUserPicture,
        tspPreview
    }
}
