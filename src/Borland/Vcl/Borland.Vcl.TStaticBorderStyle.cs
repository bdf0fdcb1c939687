#pragma warning disable 436
namespace Borland.Vcl
{
  /// <summary>
  /// Possible border styles.
  /// </summary>
  public enum TStaticBorderStyle : byte
	{
    /// <summary>
    /// No border is painted.
    /// </summary>
		sbsNone,
    /// <summary>
    /// A single line border is painted.
    /// </summary>
		sbsSingle,
    /// <summary>
    /// A sunken border is painted.
    /// </summary>
		sbsSunken
	}
}
