#pragma warning disable 436
namespace Borland.Vcl {
    /// <summary>
    /// ScrollPos is passed by reference, so a handler can replace the position the caller goes on
    /// to use.
    /// </summary>
    public delegate void TScrollEvent(object Sender, TScrollCode ScrollCode, ref int ScrollPos);
}
