namespace Borland.Vcl {
  using System;
  using Borland.Delphi;

  /// <summary>
  /// Marks a string that names an input method editor (Delphi TImeName, a distinct string type).
  /// </summary>
  [TAlias(typeof(string))]
  [TUnitName("Borland.Vcl.Controls")]
  public class TImeName : TUniqueTypeModifier {

    public static Type GetImplType()
    {
      return typeof(System.String);
    }

    public TImeName() {}

  } // TImeName

} // Borland.Vcl
