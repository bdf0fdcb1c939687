namespace ShortcutBindings
{
  using System.Runtime.InteropServices;
  using Elrevia.Vcl;
  using ju9MZu0nWSP8ABBoyc0;

  /// <summary>
  /// Auto layout leaves field order to the runtime, so this struct is not meant for native interop.
  /// </summary>
  [StructLayout( LayoutKind.Auto )]
  internal struct ShortcutBinding // record
  {
    public ActionKind Action;
    public TShortCut Shortcut;
  }
}
