#pragma warning disable 436
namespace Borland.Vcl {
    /// <summary>
    /// NewSize and Accept are by reference; a handler can change the size or reject the resize.
    /// </summary>
    public delegate void TSplitterCanResizeEvent(object Sender, ref int NewSize, ref bool Accept);
}
