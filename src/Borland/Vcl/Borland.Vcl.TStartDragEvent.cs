#pragma warning disable 436
namespace Borland.Vcl
{
  /// <summary>
  /// TStartDragEvent signature
  /// </summary>
  public delegate void TStartDragEvent(object Sender, ref TDragObject DragObject);
}
