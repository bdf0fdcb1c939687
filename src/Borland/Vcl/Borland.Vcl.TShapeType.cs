#pragma warning disable 436
namespace Borland.Vcl {
  /// <summary>
  /// Shape names.
  /// </summary>
    public enum TShapeType : byte {
    /// <summary>
    /// rectangle
    /// </summary>
    stRectangle,
    /// <summary>
    /// square
    /// </summary>
    stSquare,
    /// <summary>
    /// rounded rectangle
    /// </summary>
    stRoundRect,
    /// <summary>
    /// rounded square
    /// </summary>
    stRoundSquare,
    /// <summary>
    /// ellipse
    /// </summary>
    stEllipse,
    /// <summary>
    /// circle
    /// </summary>
    stCircle
  }
}
