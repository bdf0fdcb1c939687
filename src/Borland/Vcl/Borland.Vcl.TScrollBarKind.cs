#pragma warning disable 436
namespace Borland.Vcl {
  /// <summary>
  /// Scrollbar orientation.
  /// </summary>
    public enum TScrollBarKind : byte {
    /// <summary>
    /// Horizontal orientation scroll bar.
    /// </summary>
    sbHorizontal,
    /// <summary>
    /// Vertical orientation scroll bar.
    /// </summary>
    sbVertical
  }
}
