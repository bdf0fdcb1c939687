#pragma warning disable 436
namespace Borland.Vcl {
    /// <summary>
    /// Name is passed by reference, so a handler may replace the name the reader assigns.
    /// </summary>
    public delegate void TSetNameEvent(TReader Reader, System.ComponentModel.Component Component, ref string Name);
}
