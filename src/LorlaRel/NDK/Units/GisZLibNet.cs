/*
 * Holds static constants for zlib compression: a table of signed compression levels and the
 * resource keys for the invalid, invalid-read and invalid-write messages, with the static
 * constructor calling InitializeZLib on first use of the type.
 */
using System;
using System.Windows.Forms;
using Borland.Delphi;

namespace LorlaRel.NDK.Units {
   using ShortInt = sbyte;
   using SmallInt = short;
   using Integer  = int;
   using Cardinal = uint;
   using Int64    = long;
   using IOException = System.IO.IOException;

   /// <summary>
   /// ZLib compression support.
   /// </summary>
   public sealed class GisZLibNet
   {
   /// <summary>
   /// The table has four entries, so valid indexes are 0 to 3, and an index of 4 throws
   /// IndexOutOfRangeException.
   /// </summary>
   internal static readonly  ShortInt[] CompressionLevels = new ShortInt[4]
                { 0, 1, -1, 9 } ; 
   #region ResourceString 
   [TResourceKeyString] public const string SZInvalid                    = "LorlaRel.NDK.GisZLibNet:SZInvalid";
   [TResourceKeyString] public const string SZInvalidRead                = "LorlaRel.NDK.GisZLibNet:SZInvalidRead";
   [TResourceKeyString] public const string SZInvalidWrite               = "LorlaRel.NDK.GisZLibNet:SZInvalidWrite";
   #endregion ResourceString

   static GisZLibNet()
   {
      InitializeZLib();
   }

   public static void InitializeZLib()
   {
   }
   }
}
