#pragma warning disable 436
namespace Borland.Vcl
{
    public enum TTaskDialogCommonButton : byte
    {
        /// <summary>
        /// Positions 0 to 5 match the bit order of TTaskDialogCommonButtons, where the bit is 1
        /// &lt;&lt; position.
        /// </summary>
        tcbOk,
        tcbYes,
        tcbNo,
        tcbCancel,
        tcbRetry,
        tcbClose
    }
}
