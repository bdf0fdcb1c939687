namespace Borland.Vcl {
  using System;
  using Borland.Delphi;

  /// <summary>
  /// Declared as an alias of int.
  /// </summary>
  [TAlias(typeof(int))]
  public class TImageIndex : TUniqueTypeModifier {

    /// <summary>
    /// Image indexes are stored as Int32.
    /// </summary>
    public static Type GetImplType()
    {
      return typeof(System.Int32);
    }

    public TImageIndex() {}

  } // TImageIndex

} // Borland.Vcl
