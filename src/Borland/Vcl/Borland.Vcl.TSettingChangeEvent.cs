#pragma warning disable 436
using System.Windows.Forms;

namespace Borland.Vcl {
  /// <summary>
  /// Event handler for system setting changes.
  /// </summary>
  public delegate void TSettingChangeEvent(object Sender, int Flag, string Section, ref int Result);

}
