#pragma warning disable 436
namespace Borland.Vcl {
  /// <summary>
  /// Delegate associated with some routines that load or store string lists.
  /// </summary>
  public delegate void TStreamProc(TStream Stream);
}
