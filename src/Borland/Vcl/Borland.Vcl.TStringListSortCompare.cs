#pragma warning disable 436
namespace Borland.Vcl {
  /// <summary>
  /// Delegate for a method that is used to determine the sorting order of a list of strings.
  /// </summary>
  public delegate int TStringListSortCompare(TStringList List, int Index1, int Index2);
}
