#pragma warning disable 436
namespace Borland.Vcl {
    /// <summary>
    /// CanClose is by reference, so a handler can keep the dialog open after a button click.
    /// </summary>
    public delegate void TTaskDlgClickEvent(object Sender, TModalResult ModalResult, ref bool CanClose);
}
