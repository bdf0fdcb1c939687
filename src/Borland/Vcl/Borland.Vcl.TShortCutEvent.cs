#pragma warning disable 436
namespace Borland.Vcl {
    /// <summary>
    /// Msg and Handled are both by reference, so a handler can alter the key message and report it
    /// handled.
    /// </summary>
    public delegate void TShortCutEvent(
        ref TWMKey Msg,
        ref bool Handled);
}
