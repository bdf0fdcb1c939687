#pragma warning disable 436
namespace Borland.Vcl {
  /// <summary>
  /// Method of seeking to a new position.
  /// </summary>
  public enum TSeekOrigin : byte {
    /// <summary>
    /// Beginning of the stream.
    /// </summary>
    soBeginning,
    /// <summary>
    /// Current position of the stream.
    /// </summary>
    soCurrent,
    /// <summary>
    /// End of the stream.
    /// </summary>
    soEnd
  }
}
