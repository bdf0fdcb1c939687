#pragma warning disable 436
namespace Borland.Vcl
{
  /// <summary>
  /// Original stream format.
  /// </summary>
    public enum TStreamOriginalFormat : byte {
    /// <summary>
    /// Original format undefined.
    /// </summary>
    sofUnknown,
    /// <summary>
    /// Binary stream format.
    /// </summary>
    sofBinary,
    /// <summary>
    /// String stream format.
    /// </summary>
    sofText
  }
}
