/*
 * Defines byte-sized enumerations for bitmap handle kind, brush style, canvas orientation and
 * color sorting, plus one flag set of canvas states.
 */
namespace Borland.Vcl
{

  using System;
  using Borland.Delphi;

  public enum TBitmapHandleType : byte
  {
    bmDIB = 0,
    bmDDB = 1,
  }

  public enum TBrushStyle : byte
  {
    bsSolid = 0,
    bsClear = 1,
    bsHorizontal = 2,
    bsVertical = 3,
    bsFDiagonal = 4,
    bsBDiagonal = 5,
    bsCross = 6,
    bsDiagCross = 7,
  }

  public enum TCanvasOrientation : byte
  {
    coLeftToRight = 0,
    coRightToLeft = 1,
  }

  /// <summary>
  /// Each flag is 1 shifted left by the ordinal of the TCanvasStates member of the same name. For
  /// example, csPenValid has ordinal 2 and becomes 4, and states combine with bitwise OR.
  /// </summary>
  [Serializable]
  [Flags]
  [TSetElementType(typeof(TCanvasStates))]
  public enum TCanvasState : byte
  {
    csHandleValid = 1,
    csFontValid = 2,
    csPenValid = 4,
    csBrushValid = 8,
  }

  public enum TCanvasStates : byte
  {
    csHandleValid = 0,
    csFontValid = 1,
    csPenValid = 2,
    csBrushValid = 3,
  }

  public enum TColorArraySortType : byte
  {
    stHue = 0,
    stSaturation = 1,
    stLuminance = 2,
    stRed = 3,
    stGreen = 4,
    stBlue = 5,
    stCombo = 6,
  }

}
