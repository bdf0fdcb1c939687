/*
 * Maps one action kind to a VCL shortcut value in a single record.
 */
namespace ShortcutBindings
{
  using System.Runtime.InteropServices;
  using Borland.Vcl;
  using MenuItemReferences;

  [StructLayout( LayoutKind.Auto )]
  internal struct ShortcutBinding // record
  {
    public ActionKind Action;
    public TShortCut Shortcut;
  }
}
