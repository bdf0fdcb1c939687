#pragma warning disable 436
namespace Borland.Vcl {
  /// <summary>
  /// Possible seek options.
  /// </summary>
  public enum TSeekOption : byte {
    /// <summary>
    /// Seek for the first row which matches all specified fields
    /// </summary>
    soFirstEQ,
    /// <summary>
    /// Seek for the last row which matches all specified fields
    /// </summary>
    soLastEQ,
    /// <summary>
    /// Position cursor to the first row after key, including first row if it exactly matches the specified key.
    /// </summary>
    soAfterEQ,
    /// <summary>
    /// Position cursor to the first row after key, not including the first row if it exactly matches the specified key.
    /// </summary>
    soAfter,
    /// <summary>
    /// Position cursor to the first row before key.  If the first row exactly matches the specified key, then
    /// the cursor is positioned before the first row.
    /// </summary>
    soBeforeEQ,
    /// <summary>
    /// Position cursor to the first row before key. Regardless of the specified key, the cursor is positioned
    /// on the first row of a table
    /// </summary>
    soBefore
  }
}
