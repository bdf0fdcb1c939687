#pragma warning disable 436
namespace Borland.Vcl
{
    public enum TThemedElement : byte
    {
        /// <summary>
        /// Element kinds are positional from 0; each has a matching themed part enum.
        /// </summary>
        teButton,
        teClock,
        teComboBox,
        teEdit,
        teExplorerBar,
        teHeader,
        teListView,
        teMenu,
        tePage,
        teProgress,
        teRebar,
        teScrollBar,
        teSpin,
        teStartPanel,
        teStatus,
        teTab,
        teTaskBand,
        teTaskBar,
        teToolBar,
        teToolTip,
        teTrackBar,
        teTrayNotify,
        teTreeview,
        teWindow
    }
}
