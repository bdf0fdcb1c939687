/*
 * Seven static unit classes each set up their state in a static constructor. The constructor
 * forces the class constructors of a fixed list of other types, in order, and then calls the
 * class's own initialization method, so anything that method reads from those types is ready.
 * GisUtils uses this order to turn the native variant data held by ADOInt into one shared managed
 * object, EmptyParam. GisFileTAB builds integer bounding boxes, maps a create flag onto a stream
 * mode and computes a box's area. GisLayerPixel parses comma-separated color lists into an int
 * array and converts between byte orders, some methods rewriting the caller's byte buffer in place
 * and others working on a copy. The BMP, PNG, FLT and GRD classes differ only in which types their
 * constructors force and in the name of the initialization method they call.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System;
using CultureInfo = System.Globalization.CultureInfo;
using System.Drawing;
namespace LorlaRel.NDK
{
   namespace Units
   {
      #region Units: Utils
      /// <summary>
      /// Static holder for a value shared by the other units. Its static constructor runs before
      /// the first access to any of its static members, so EmptyParam is already filled when first
      /// read.
      /// </summary>
      public sealed class GisUtils
      {
         private static class UtilsHolder
         {
            private static DRAROVEL_Utils Instance;
         }
         /// <summary>
         /// Set once by InitEmptyParam during the static constructor to the managed form of
         /// ADOInt.EmptyParamData. It is a plain public field, so any code can overwrite it
         /// afterwards, and every later reader sees that change.
         /// </summary>
         public static object EmptyParam;
         /// <summary>
         /// Runs once per application domain, before the first use of GisUtils. Each
         /// RunClassConstructor call runs the named type's static constructor if it has not run yet
         /// and otherwise returns at once. The list therefore fixes an order in which every
         /// dependency is initialized before RunInitialization.
         /// </summary>
         [MethodImpl(MethodImplOptions.NoInlining)]
                              static GisUtils()
         {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
            // ADOInt owns EmptyParamData, which InitEmptyParam reads. Forcing it here makes its
            // initialization happen at a fixed point in the sequence rather than lazily inside
            // InitEmptyParam.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ADOInt).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisBaseObject).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisDefs).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisSymbol).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisParams).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisCsBase).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisCsProjections).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisCsSystems).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisTopology).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisControlLegend).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisControlLegendWinForm).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisLayerVector).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisViewer).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisResource).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisRegistredLayers).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisGeometryFactory).TypeHandle);
            // Called last, after every listed type has been initialized, so InitEmptyParam sees
            // their finished state.
            RunInitialization();
         }
         #region NoInlining
         /// <summary>
         /// Copies the native variant record ADOInt.EmptyParamData into unmanaged memory and asks
         /// the interop marshaler for the equivalent managed object, which becomes EmptyParam. The
         /// block is sized with sizeof on TOleVarData, which needs the unsafe context, so it
         /// matches the struct that StructureToPtr writes into it.
         /// </summary>
         [MethodImpl(MethodImplOptions.NoInlining)]
         #endregion
         internal static unsafe void InitEmptyParam()
         {
             IntPtr ptr = Marshal.AllocHGlobal(sizeof(Borland.Vcl.TOleVarData));
             try
             {
                 // fDeleteOld is false because the block was just allocated and holds no earlier
                 // structure whose references would need releasing.
                 Marshal.StructureToPtr(
                     (object)Borland.Vcl.Units.ADOInt.EmptyParamData, ptr, false
                     );
                 // GetObjectForNativeVariant reads the VARIANT at ptr and returns a managed object
                 // matching its variant type. The result is stored before the block is freed, so
                 // nothing reads the memory after release.
                 LorlaRel.NDK.Units.GisUtils.EmptyParam = Marshal.GetObjectForNativeVariant(ptr);
             }
             finally
             {
                 // Runs on both success and failure, so the unmanaged block is released even if
                 // StructureToPtr or the variant conversion throws. In that case EmptyParam keeps
                 // whatever value it had before.
                 Marshal.FreeHGlobal(ptr);
             }
         }
         #region NoInlining
         /// <summary>
         /// Entry point for GisUtils setup, called from the static constructor. It has no guard, so
         /// calling it again rebuilds EmptyParam from the same source data.
         /// </summary>
         [MethodImpl(MethodImplOptions.NoInlining)]
         #endregion
         public static void RunInitialization()
         {
            InitEmptyParam();
         }
      }
      #endregion
      #region Units: Gis_File_TAB
      /// <summary>
      /// Static helpers that build integer bounding boxes, choose a stream mode from a create flag
      /// and measure a box's area. It also holds a static byte table.
      /// </summary>
      public sealed class GisFileTAB
      {
         private static class TabDefinitions
         {
            private static DRAROVEL_RecordTAB_MAP ValMAP;
            private static DRAROVEL_RecordTAB_ID ValID;
            private static DRAROVEL_TABPenDef ValPen;
            private static DRAROVEL_TABBrushDef ValBrush;
            private static DRAROVEL_TABSymbolDef ValSymbol;
            private static DRAROVEL_TABFontDef ValFont;
            private static DRAROVEL_FileTAB_MAPInternal _FileTAB_MAP;
            private static DRAROVEL_FileTAB FileTABClass;
            private static DRAROVEL_FileTAB_MAP FileTAB_MAPClass;
            private static DRAROVEL_FileTAB_ID FileTAB_IDClass;
         }
         /// <summary>
         /// readonly fixes only the array reference. The elements can still be changed by any code
         /// in the assembly, and such a change is seen by every reader of the table.
         /// </summary>
         internal static readonly byte[] TabLookupTable = new byte[]
                    {
                        0x00, 0x0A, 0x0E, 0x15, 0x0E, 0x16,
                        0x1B, 0xA2, 0xA6, 0xAB, 0x1A, 0x2A,
                        0x2F, 0xA5, 0xA9, 0xB5, 0xA7, 0xB5,
                        0xD9, 0x0F, 0x17, 0x23, 0x13, 0x1F,
                        0x2B, 0x0F, 0x17, 0x23, 0x4F, 0x57,
                        0x63, 0x9C, 0xA4, 0xA9, 0xA0, 0xA8,
                        0xAD, 0xA4, 0xA8, 0xAD, 0x16, 0x1A,
                        0x39, 0x0D, 0x11, 0x37, 0xA5, 0xA9,
                        0xB5, 0xA4, 0xA8, 0xAD, 0xB2, 0xB6,
                        0xDC, 0xBD, 0xBD, 0xF4
                    };
         /// <summary>
         /// Forces the listed types in order, then runs InitTabTypes. GisLayerPixel's static
         /// constructor in turn forces this one, so this whole chain completes before
         /// GisLayerPixel's own setup.
         /// </summary>
         [MethodImpl(MethodImplOptions.NoInlining)]
                              static GisFileTAB()
         {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisFileTAB).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Interop.NativeMethods).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisBaseObject).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisDefs).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisStreams).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisFileDBF).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisLayerVector).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisLayerPixel).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisResource).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisRTree).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisLayerTAB).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisCsBase).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisCsSystems).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisCsProjections).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisCsMapInfo).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisParams).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisViewer).TypeHandle);
            InitTabTypes();
         }
         /// <summary>
         ///   Create a rectangle from its coordinates.
         /// </summary>
         /// <param name="_xmin">
         ///   left coordinate
         /// </param>
         /// <param name="_ymin">
         ///   top coordinate
         /// </param>
         /// <param name="_xmax">
         ///   right coordinate
         /// </param>
         /// <param name="_ymax">
         ///   bottom coordinate
         /// </param>
         /// <returns>
         ///   rectangle
         /// </returns>
         #region NoInlining
         [MethodImpl(MethodImplOptions.NoInlining)]
         #endregion
         internal static TabFileBounds.BoundingBox MakeRect(
                                                                
            [System.Runtime.InteropServices.In ] int            _xmin,
            [System.Runtime.InteropServices.In ] int            _ymin,
            [System.Runtime.InteropServices.In ] int            _xmax,
            [System.Runtime.InteropServices.In ] int            _ymax
         )
         {
            // The box is a local value whose four fields are assigned one by one and returned by
            // value, so each caller gets its own copy. Example: MakeRect(0, 0, 100, 50) yields
            // XMin 0, YMin 0, XMax 100, YMax 50. Nothing is reordered, so passing an xmin larger
            // than xmax yields an inverted box.
            TabFileBounds.BoundingBox T;
            T.XMin  = _xmin;
            T.YMin   = _ymin;
            T.XMax   = _xmax;
            T.YMax   = _ymax;
            return T;
         }
         /// <summary>
         ///   Get a stream mode.
         /// </summary>
         /// <param name="_createStream">
         ///   true in case of create
         /// </param>
         /// <returns>
         ///   DRAROVEL_StreamMode
         /// </returns>
         #region NoInlining
         [MethodImpl(MethodImplOptions.NoInlining)]
         #endregion
         internal static DRAROVEL_StreamMode ToStreamMode(
                              
            [System.Runtime.InteropServices.In ] bool      _createStream
         )
         {
            // true selects gisStreamCreate and false selects gisStreamRead. Those are the only two
            // modes this helper can return.
            DRAROVEL_StreamMode Result;
            if (_createStream)
               Result = DRAROVEL_StreamMode.gisStreamCreate;
            else
            Result = DRAROVEL_StreamMode.gisStreamRead;
            return Result;
         }
         /// <summary>
         ///   Get rectangle area.
         /// </summary>
         /// <param name="_extent">
         ///   rectangle to be measured
         /// </param>
         /// <returns>
         /// returns area
         /// </returns>
         #region NoInlining
         [MethodImpl(MethodImplOptions.NoInlining)]
         #endregion
         internal static double GetRectArea(
                        
            TabFileBounds.BoundingBox _extent
         )
         {
            // Coordinates are widened to long before subtracting. A span such as XMin =
            // -2,000,000,000 to XMax = 2,000,000,000 therefore gives 4,000,000,000 instead of
            // wrapping around in 32-bit arithmetic.
            long X1 = _extent.XMin;
            long Y1 = _extent.YMin;
            long X2 = _extent.XMax;
            long Y2 = _extent.YMax;
            // The product is computed in long and then converted to double. Example: XMin 10, YMin
            // 20, XMax 40, YMax 60 gives (60 - 20) * (40 - 10) = 40 * 30 = 1200. No absolute value
            // is taken, so a box with one inverted axis returns a negative area, and a box with
            // zero width or height returns 0.
            double Result = ( Y2 - Y1 ) * (X2 - X1);
            return Result;
         }
         #region NoInlining
         [MethodImpl(MethodImplOptions.NoInlining)]
         #endregion
         public static void InitTabTypes()
         {
         }
      }
      #endregion
      #region Units: DRAROVEL_LayerPixel
      /// <summary>
      /// Constants plus static helpers for pixel work: a color-list parser and byte-order
      /// conversions for 16-bit and 32-bit integers and 32-bit floats.
      /// </summary>
      public sealed class GisLayerPixel
      {
         /// <summary>
         ///   Max size of buffer when rows are same size.
         /// </summary>
         public const uint MAX_STRIP_BUFFER_SIZE = 1024000;
         /// <summary>
         ///   Default memory threshold.
         /// </summary>
         public const byte DEFAULT_MEMORY_THRESHOLD = 12;
         /// <summary>
         ///   Constant used for float approximation.
         /// </summary>
         public const double VERY_CLOSE = 1e-12;
         public const byte HPIXELS = 10;
         public const byte VPIXELS = 3;
         private static class PixelWorkspace
         {
            private static byte[] byteBuffer;
            private static ushort[] wordBuffer;
            private static float[] singleBuffer;
            private static T_GetLineFunc getLineFunc;
            private static DRAROVEL_Zone zone;
            private static DRAROVEL_MapZone mapZone;
            private static DRAROVEL_AltitudeZone altitudeZone;
            private static DRAROVEL_PixelFileInfo pixelFileInfo;
            private static DRAROVEL_LayerPixel layer;
         }
         /// <summary>
         /// Forces the listed types before InitPixelTables runs. Among them is GisFileTAB, whose
         /// constructor forces its own dependency list.
         /// </summary>
         [MethodImpl(MethodImplOptions.NoInlining)]
                              static GisLayerPixel()
         {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisLayerPixel).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Interop.NativeMethods).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.WinUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisIni).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisDefs).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisResource).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisViewer).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisParams).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisCsBase).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisCsSystems).TypeHandle);
            // Forcing GisFileTAB here runs its whole constructor chain, including InitTabTypes,
            // before this class finishes initializing.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisFileTAB).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisCsFactory).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisStreams).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisCsProjections).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisGDI).TypeHandle);
            InitPixelTables();
         }
         /// <summary>
         ///   Read colors and defines them in int.
         /// </summary>
         /// <param name="_list">
         ///   color list to be read
         /// </param>
         /// <param name="_iarr">
         ///   array of parameters to be written
         /// </param>
         /// <returns>
         ///   number of returned colors
         /// </returns>
         #region NoInlining
         [MethodImpl(MethodImplOptions.NoInlining)]
         #endregion
         internal static int ParseColors(
                                    
            [System.Runtime.InteropServices.In ] string _list,
                ref  int[] _iarr
         )
         {
            int Result;
            int H;
            DRAROVEL_Tokenizer T;
            object tmpobj1;
            int tmp1, tmp2;
            // Every slot of the caller's array is zeroed first, so positions with no matching
            // token come back as 0 rather than keeping old values. A null array counts as length 0
            // and skips this loop.
            tmp1 = ( _iarr != null ) ? _iarr.Length : 0;
            for( tmp2 = 0; tmp2 < tmp1; tmp2++)
            {
               _iarr[ tmp2 ]  = 0;
            }
            // The tokenizer is created before the try block, so the finally block runs only once
            // it exists, and it then frees it whether or not parsing throws.
            T   = new  DRAROVEL_Tokenizer();
            try
            {
               // Splits the list at each comma; T.Result then holds the tokens in their original
               // order.
               T.ExecuteEx( _list, ',' );
               // H is the last index that can be filled: the smaller of the last token index and
               // the last array index. Example: "a,b,c" with a 2-slot array gives min(2, 1) = 1,
               // so two colors are written and the third token is ignored. "a" with a 4-slot array
               // gives min(0, 3) = 0, so one color is written and slots 1 to 3 stay 0.
               H   = System.Math.Min( T.Result.Count - 1, ( ( _iarr != null ) ? _iarr.Length : 0 ) - 1 );
               Result = H;
               for( tmp2 = 0; tmp2 <= H; tmp2++)
               {
                  // Each token is converted by GisParams.ParamColor, with clBlack passed as the
                  // default value, and the resulting TColor is stored as an int. Result tracks how
                  // many colors have been written, ending at H + 1.
                  _iarr[ tmp2 ]  = (int)GisParams.ParamColor( T.Result[ tmp2 ], Borland.Vcl.TColor.clBlack );
                  Result = tmp2 + 1;
               }
            }
            finally
            {
               // FreeObject takes its argument by ref as object, so the tokenizer passes through
               // an object temporary. T takes back whatever FreeObject leaves there, through an as
               // cast.
               tmpobj1 = T;
               GisDefs.FreeObject( ref tmpobj1 );
               T       = tmpobj1 as DRAROVEL_Tokenizer;
            }
            return Result;
         }
         /// <summary>
         ///   Swapping of 2-byte value. (mirror)
         /// </summary>
         /// <param name="_arr">
         ///   Array holding the value to be swapped
         /// </param>
         /// <param name="_off">
         ///   Offset of the value
         /// </param>
         /// <returns>
         ///   mirrored value
         /// </returns>
         #region NoInlining
         [MethodImpl(MethodImplOptions.NoInlining)]
         #endregion
         public static ushort SwapWord(
                
            [System.Runtime.InteropServices.In ] byte[] _arr,
            [System.Runtime.InteropServices.In ] int _off
         )
         {
            // Swaps the two bytes inside the caller's array, then reads them little-endian, so the
            // buffer is changed as a side effect. Example: bytes 0x12, 0x34 at _off become 0x34,
            // 0x12, and the method returns 0x34 + (0x12 << 8) = 0x1234, the big-endian reading of
            // the original bytes.
            byte z = _arr[ _off ];
            _arr[ _off ]  = _arr[ _off + 1 ];
            _arr[ _off + 1 ]  = z;
            return (ushort)(_arr[ _off ] + (_arr[ _off + 1 ] << 8));
         }
         /// <summary>
         ///   Swapping of 2-byte signed value. (mirror)
         /// </summary>
         /// <param name="_arr">
         ///   Array holding the value to be swapped
         /// </param>
         /// <param name="_off">
         ///   Offset of the value
         /// </param>
         /// <returns>
         ///   mirrored value
         /// </returns>
         #region NoInlining
         [MethodImpl(MethodImplOptions.NoInlining)]
         #endregion
         public static short SwapSmallInt(
                   
            [System.Runtime.InteropServices.In ] byte[] _arr,
            [System.Runtime.InteropServices.In ] int _off
         )
         {
            short Result;
            // Unlike SwapWord, this copies the two bytes in reverse order into a fresh array and
            // leaves the caller's buffer untouched. BitConverter reads in the machine's byte
            // order, so on a little-endian machine bytes 0xFF, 0xFE give 0xFFFE, which is -2.
            byte[] tmpary0 = new byte[2];
            tmpary0[0]  = _arr[ _off + 1 ];
            tmpary0[1]  = _arr[ _off ];
            Result  = System.BitConverter.ToInt16( tmpary0, 0 );
            return Result;
         }
         /// <summary>
         ///   Swapping of 4-byte value. (mirror)
         /// </summary>
         /// <param name="_arr">
         ///   Array holding the value to be swapped
         /// </param>
         /// <param name="_off">
         ///   Offset of the value
         /// </param>
         /// <returns>
         ///   mirrored value
         /// </returns>
         #region NoInlining
         [MethodImpl(MethodImplOptions.NoInlining)]
         #endregion
         public static uint SwapCardinal(
                  
            [System.Runtime.InteropServices.In ] byte[] _arr,
            [System.Runtime.InteropServices.In ] int _off
         )
         {
            // Reverses all four bytes inside the caller's array, outer pair first and then inner
            // pair, and reads them little-endian. Example: 0x01, 0x02, 0x03, 0x04 become 0x04,
            // 0x03, 0x02, 0x01, and the return value is 0x01020304. The buffer stays reversed
            // afterwards.
            byte z = _arr[ _off ];
            _arr[ _off ]  = _arr[ _off + 3 ];
            _arr[ _off + 3 ]  = z;
            z = _arr[ _off + 1 ];
            _arr[ _off + 1 ]  = _arr[ _off + 2 ];
            _arr[ _off + 2 ]  = z;
            // The upper bytes are cast to uint before shifting, so a top byte of 0x80 or more
            // yields a large unsigned value instead of a negative int.
            return (_arr[ _off ] + ((uint)_arr[ _off + 1 ] << 8) + ((uint)_arr[ _off + 2 ] << 16) + ((uint)_arr[ _off + 3 ] << 24));
         }
         /// <summary>
         ///   Swapping of 4-byte float value. (mirror)
         /// </summary>
         /// <param name="_arr">
         ///   Array holding the value to be swapped
         /// </param>
         /// <param name="_off">
         ///   Offset of the value
         /// </param>
         /// <returns>
         ///   mirrored value
         /// </returns>
         #region NoInlining
         [MethodImpl(MethodImplOptions.NoInlining)]
         #endregion
         public static float SwapSingle(
                  
            [System.Runtime.InteropServices.In ] byte[] _arr,
            [System.Runtime.InteropServices.In ] int _off
         )
         {
            float Result;
            // Builds a reversed copy of the four bytes and reinterprets it with BitConverter in
            // machine order; the caller's array is not modified. On a little-endian machine, the
            // big-endian bytes 0x3F, 0x80, 0x00, 0x00 are read as 1.0f.
            byte[] tmpary0 = new byte[4];
            tmpary0[0]  = _arr[ _off + 3 ];
            tmpary0[1]  = _arr[ _off + 2 ];
            tmpary0[2]  = _arr[ _off + 1 ];
            tmpary0[3]  = _arr[ _off + 0 ];
            Result  = (float)System.BitConverter.ToSingle( tmpary0, 0 );
            return Result;
         }
         /// <summary>
         ///   Swapping of 4-byte value. (mirror)
         /// </summary>
         /// <param name="_val">
         ///   Value to be swapped
         /// </param>
         /// <returns>
         ///   mirrored value
         /// </returns>
         #region NoInlining
         [MethodImpl(MethodImplOptions.NoInlining)]
         #endregion
         public static uint SwapLongInt(
                     
            [System.Runtime.InteropServices.In ] uint _val
         )
         {
            ushort Lo, Hi;
            uint FirstWordValue;
            FirstWordValue   = _val;
            Hi         = (ushort)( FirstWordValue >> 16 );
            // Swaps the two bytes of a 16-bit word without a temporary. x, the low byte of (Hi ^
            // (Hi >> 8)), is the XOR of the two bytes, and XORing Hi with x in both byte positions
            // exchanges them. Example: 0xAABB gives x = 0x11, and 0xAABB ^ 0x1111 = 0xBBAA.
            Hi       = (ushort)( Hi ^ ( (byte)( Hi ^ ( Hi >> 8 ) ) ^ ( (uint)(byte)( Hi ^ ( Hi >> 8 ) ) << 8 ) ) );
            Lo       = (ushort)( FirstWordValue );
            Lo       = (ushort)( Lo ^ ( (byte)( Lo ^ ( Lo >> 8 ) ) ^ ( (uint)(byte)( Lo ^ ( Lo >> 8 ) ) << 8 ) ) );
            // Placing the swapped high half low and the swapped low half high reverses all four
            // bytes. Example: 0x11223344 gives Hi 0x2211 and Lo 0x4433, for a result of
            // 0x44332211.
            return (Hi | ((uint)Lo << 16));
         }
         /// <summary>
         ///   Swapping of bytes within both 2-byte halves of a 4-byte value.
         /// </summary>
         /// <param name="_val">
         ///   Value to be swapped
         /// </param>
         /// <returns>
         ///   mirrored value
         /// </returns>
         #region NoInlining
         [MethodImpl(MethodImplOptions.NoInlining)]
         #endregion
         public static uint SwapShort2LongInt(
                          
            [System.Runtime.InteropServices.In ] uint _val
         )
         {
             // Uses the same XOR exchange as SwapLongInt on each 16-bit half.
             ushort Hi = (ushort)( _val >> 16 );
             Hi = (ushort)( Hi ^ ( (byte)( Hi ^ ( Hi >> 8 ) ) ^ ( (uint)(byte)( Hi ^ ( Hi >> 8 ) ) << 8 ) ) );
             ushort Lo = (ushort)_val;
             Lo = (ushort)( Lo ^ ( (byte)( Lo ^ ( Lo >> 8 ) ) ^ ( (uint)(byte)( Lo ^ ( Lo >> 8 ) ) << 8 ) ) );
            // The halves keep their positions, so only the bytes within each half move. Example:
            // 0x11223344 gives 0x22114433, where SwapLongInt gives 0x44332211 for the same input.
            return Lo | (((uint)Hi) << 16);
         }
         /// <summary>
         ///   Swapping of 4-byte float value. (mirror)
         /// </summary>
         /// <param name="_val">
         ///   Value to be swapped
         /// </param>
         /// <returns>
         ///   mirrored value
         /// </returns>
         #region NoInlining
         [MethodImpl(MethodImplOptions.NoInlining)]
         #endregion
         public static  float SwapSingle(
            [System.Runtime.InteropServices.In ] float _val
         )
         {
            byte b;
            float Result;
            byte[] rT1;
            var tmpary0 = new byte[4];
            // GetBytes gives the float's four bytes in machine order. They are copied into a fixed
            // 4-byte buffer, swapped outer pair then inner pair, and read back as a float.
            // Example: 1.0f, with bits 0x3F800000, comes back with bits 0x0000803F, a tiny
            // subnormal number, whichever byte order the machine uses.
            rT1 = System.BitConverter.GetBytes(_val);
            
            if(rT1 != null)
                System.Array.Copy(rT1, tmpary0, Math.Min(rT1.Length, 4));
            b = tmpary0[0];
            tmpary0[0]  = tmpary0[3];
            tmpary0[3]  = b;
            b = tmpary0[1];
            tmpary0[1]  = tmpary0[2];
            tmpary0[2]  = b;
            Result = (float)System.BitConverter.ToSingle( tmpary0,  0);
            return  Result;
         }
         /// <summary>
         ///   Swapping of 2-byte signed value. (mirror)
         /// </summary>
         /// <param name="_val">
         ///   Value to be swapped
         /// </param>
         /// <returns>
         ///   mirrored value
         /// </returns>
         #region NoInlining
         [MethodImpl(MethodImplOptions.NoInlining)]
         #endregion
         public static short SwapSmallInt(
                 
            [System.Runtime.InteropServices.In ] short _val
         )
         {
            byte b;
            short Result;
            byte[] rT1;
            var tmpary0 = new byte[2];
            // Same approach for a 16-bit value: the two bytes from GetBytes are exchanged and
            // reread. Example: 0x0102 (258) becomes 0x0201 (513), and -2 (0xFFFE) becomes 0xFEFF,
            // which is -257.
            rT1 = System.BitConverter.GetBytes(_val);
            
            if(rT1 != null)
                System.Array.Copy(rT1, tmpary0, Math.Min(rT1.Length, 2));
            b = tmpary0[0];
            tmpary0[0]  = tmpary0[1];
            tmpary0[1]  = b;
            Result = System.BitConverter.ToInt16( tmpary0,  0);
            return  Result;
         }
         #region NoInlining
         [MethodImpl(MethodImplOptions.NoInlining)]
         #endregion
         public static void InitPixelTables()
         {
         }
      }
      #endregion
      #region Units: Gis_File_BMP
      /// <summary>
      ///   Unit of the BMP reader / writer.
      /// </summary>
      public sealed class GisFileBMP
      {
         private static class BmpFileHolder
         {
            private static DRAROVEL_FileBMP _fileBMP;
         }
         /// <summary>
         /// Forces the listed types, including GisStreams and GisFilePixel, before InitBmp. Unlike
         /// the PNG, FLT and GRD constructors, this list does not force GisBaseObject.
         /// </summary>
         [MethodImpl(MethodImplOptions.NoInlining)]
                              static GisFileBMP()
         {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisFileBMP).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Interop.NativeMethods).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisDefs).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisStreams).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisFilePixel).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisResource).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisCsSystems).TypeHandle);
            InitBmp();
         }
         #region NoInlining
         [MethodImpl(MethodImplOptions.NoInlining)]
         #endregion
         public static void InitBmp()
         {
         }
      }
      #endregion
      #region Units: GIS_File_PNG
      /// <summary>
      ///   Unit of the PNG reader / writer.
      /// </summary>
      public sealed class GisFilePNG
      {
         private static class PngFileHolder
         {
            private static DRAROVEL_FilePNG _filePNG;
         }
         /// <summary>
         /// Forces the listed types before InitPng. The list matches the FLT one except that it
         /// adds Math and leaves out GisViewer.
         /// </summary>
         [MethodImpl(MethodImplOptions.NoInlining)]
                              static GisFilePNG()
         {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisFilePNG).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Interop.NativeMethods).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisDefs).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisFilePixel).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisResource).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisCsSystems).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisBaseObject).TypeHandle);
            InitPng();
         }
         #region NoInlining
         [MethodImpl(MethodImplOptions.NoInlining)]
         #endregion
         public static void InitPng()
         {
         }
      }
      #endregion
      #region Units: GIS_File_FLT
      /// <summary>
      ///   Unit of the FLT reader / writer.
      /// </summary>
      public sealed class GisFileFLT
      {
         private static class FltFileHolder
         {
            private static DRAROVEL_FileFLT _fileFLT;
         }
         /// <summary>
         /// Forces the listed types, including GisViewer and GisFilePixel, before InitFlt.
         /// </summary>
         [MethodImpl(MethodImplOptions.NoInlining)]
                              static GisFileFLT()
         {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisFileFLT).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Interop.NativeMethods).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisDefs).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisViewer).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisFilePixel).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisResource).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisCsSystems).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisBaseObject).TypeHandle);
            InitFlt();
         }
         #region NoInlining
         [MethodImpl(MethodImplOptions.NoInlining)]
         #endregion
         public static void InitFlt()
         {
         }
      }
      #endregion
      #region Units: Gis_File_GRD
      /// <summary>
      ///   Unit of the GRD reader / writer.
      /// </summary>
      public sealed class GisFileGRD
      {
         private static class GrdFileHolder
         {
            private static DRAROVEL_FileGRD _fileGRD;
         }
         /// <summary>
         /// Forces the same types in the same order as the FLT constructor, then runs InitGrd.
         /// </summary>
         [MethodImpl(MethodImplOptions.NoInlining)]
                              static GisFileGRD()
         {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisFileGRD).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Interop.NativeMethods).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisDefs).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisViewer).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisFilePixel).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisResource).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisCsSystems).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisBaseObject).TypeHandle);
            InitGrd();
         }
         #region NoInlining
         [MethodImpl(MethodImplOptions.NoInlining)]
         #endregion
         public static void InitGrd()
         {
         }
      }
      #endregion
   }
}
