#pragma warning disable 436
using System.Windows.Forms;

namespace Borland.Vcl
{
  /// <summary>
  /// TStartDockEvent signature
  /// </summary>
  public delegate void TStartDockEvent(object Sender, ref TDragDockObject DragObject);
}
