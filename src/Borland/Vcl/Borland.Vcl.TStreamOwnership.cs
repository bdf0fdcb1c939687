#pragma warning disable 436
namespace Borland.Vcl
{
  /// <summary>
  /// Stream ownership mode.
  /// </summary>
    public enum TStreamOwnership : byte {
    /// <summary>
    /// The stream only references the underlying stream.
    /// </summary>
    soReference,
    /// <summary>
    /// The stream owns the underlying stream.
    /// </summary>
    soOwned
  }
}
