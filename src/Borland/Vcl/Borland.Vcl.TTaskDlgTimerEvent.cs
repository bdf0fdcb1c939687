#pragma warning disable 436
namespace Borland.Vcl {
    /// <summary>
    /// Reset is by reference and can be set by the handler; TickCount is unsigned.
    /// </summary>
    public delegate void TTaskDlgTimerEvent(object Sender, uint TickCount, ref bool Reset);
}
