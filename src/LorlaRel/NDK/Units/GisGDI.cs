/*
 * Creates drawing back ends and provides small helper callbacks. The DRAROVEL_GDICreate… factories
 * switch on a DRAROVEL_GdiType value and build either a DRAROVEL_GDI32 or a DRAROVEL_GDIPlus
 * object, passing whatever drawing target they were given: nothing, a Graphics, a device-context
 * handle, a bitmap or a metafile. Any other enum value gives null. The remaining members are
 * independent helpers: a raw P/Invoke to the Win32 PolyPolyline call, a byte-block copy, a
 * comparator that orders sort-key items by feature id, and two per-entry callbacks that either
 * free stored values or write key/value lines into a string list.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Security;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using System.Windows.Forms;
using LorlaRel.NDK;
using LorlaRel.NDK.Units;
namespace LorlaRel.NDK.Units
{
  public sealed class GisHtmlLabel
  {
    private static class HtmlLabelHandles
    {
      private static DRAROVEL_HtmlLabel htmlLabel;
    }

    public static void TouchHtmlLabel()
    {
    }
  }

  public sealed class GisGDI
  {
    private static class GdiHandles
    {
      private static DRAROVEL_LogBrush logBrush;
      private static DRAROVEL_Pen pen;
      private static DRAROVEL_Pen32 pen32;
      private static DRAROVEL_PenPlus penPlus;
      private static DRAROVEL_Brush brush;
      private static DRAROVEL_Brush32 brush32;
      private static DRAROVEL_BrushPlus brushPlus;
      private static DRAROVEL_Font font;
      private static DRAROVEL_Font32 font32;
      private static DRAROVEL_FontPlus fontPlus;
      private static DRAROVEL_GDI gdi;
      private static DRAROVEL_GDI32 gdi32;
      private static DRAROVEL_GDIPlus gdiPlus;
    }

    internal static readonly ushort[] SequentialIndices = new ushort[] { 0, 1, 2, 3, 4, 5, 6, 7 };

    internal static readonly ushort[] PermutationTable = new ushort[] { 1, 16, 11, 6, 13, 4, 14, 5, 12, 3, 15, 2, 9, 8, 7, 10 };

    /// <summary>
    /// Win32 PolyPolyline draws several polylines in one call. PointStructs holds the points of
    /// every polyline back to back, Points holds each polyline's point count, and p4 is the number
    /// of polylines. For example, lines of 3 and 2 points need 5 points, Points = {3, 2} and p4 =
    /// 2. A zero LongBool means failure, and SetLastError lets Marshal.GetLastWin32Error read the
    /// reason.
    /// </summary>
    [DllImport("gdi32.dll", EntryPoint = "PolyPolyline", CharSet = CharSet.Ansi, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    public static extern LongBool WinApiPolyPolyline([In] IntPtr DC, [In] TPoint[] PointStructs, [In] int[] Points, uint p4);
    /// <summary>
    /// Builds a back end with no drawing target. Every unlisted enum value returns null, so callers
    /// must check the result before using it.
    /// </summary>
    public static DRAROVEL_GDI DRAROVEL_GDICreateProc(DRAROVEL_GdiType _gdiType)
    {
      switch (_gdiType)
      {
        case DRAROVEL_GdiType.gisGDI32:
          {
            DRAROVEL_GDI32 tmpVar;
            tmpVar = new DRAROVEL_GDI32();
            return tmpVar;
          }
        case DRAROVEL_GdiType.gisGDIPLUS:
          {
            DRAROVEL_GDIPlus tmpVar2;
            tmpVar2 = new DRAROVEL_GDIPlus();
            return tmpVar2;
          }
        default:
          {
            return null;
          }
      }
    }

    /// <summary>
    /// Only the GDI+ branch receives _clipRect. The GDI32 branch is built from the Graphics alone,
    /// so the clip rectangle has no effect for that type.
    /// </summary>
    public static DRAROVEL_GDI DRAROVEL_GDICreateProc(DRAROVEL_GdiType _gdiType, System.Drawing.Graphics _graphics, Rectangle _clipRect)
    {
      switch (_gdiType)
      {
        case DRAROVEL_GdiType.gisGDI32:
          {
            DRAROVEL_GDI32 tmpVar;
            tmpVar = new DRAROVEL_GDI32(_graphics);
            return tmpVar;
          }
        case DRAROVEL_GdiType.gisGDIPLUS:
          {
            DRAROVEL_GDIPlus tmpVar2;
            tmpVar2 = new DRAROVEL_GDIPlus(_graphics, _clipRect);
            return tmpVar2;
          }
        default:
          {
            return null;
          }
      }
    }

    /// <summary>
    /// Both back ends receive the same device-context handle.
    /// </summary>
    public static DRAROVEL_GDI DRAROVEL_GDICreateProc(DRAROVEL_GdiType _gdiType, IntPtr _dc)
    {
      switch (_gdiType)
      {
        case DRAROVEL_GdiType.gisGDI32:
          {
            DRAROVEL_GDI32 tmpVar;
            tmpVar = new DRAROVEL_GDI32(_dc);
            return tmpVar;
          }
        case DRAROVEL_GdiType.gisGDIPLUS:
          {
            DRAROVEL_GDIPlus tmpVar2;
            tmpVar2 = new DRAROVEL_GDIPlus(_dc);
            return tmpVar2;
          }
        default:
          {
            return null;
          }
      }
    }

    /// <summary>
    /// The local _bitmap stays null, so both branches call their Bitmap constructor overload with a
    /// null bitmap. The declared type Bitmap is what selects that overload.
    /// </summary>
    public static DRAROVEL_GDI DRAROVEL_GDICreateOnBitmapProc(DRAROVEL_GdiType _gdiType)
    {
      Bitmap _bitmap = null;
      switch (_gdiType)
      {
        case DRAROVEL_GdiType.gisGDI32:
          {
            DRAROVEL_GDI32 tmpVar;
            tmpVar = new DRAROVEL_GDI32(_bitmap);
            return tmpVar;
          }
        case DRAROVEL_GdiType.gisGDIPLUS:
          {
            DRAROVEL_GDIPlus tmpVar2;
            tmpVar2 = new DRAROVEL_GDIPlus(_bitmap);
            return tmpVar2;
          }
        default:
          {
            return null;
          }
      }
    }

    /// <summary>
    /// Same switch as the parameterless version, but the caller's bitmap is forwarded to whichever
    /// back end is chosen.
    /// </summary>
    public static DRAROVEL_GDI DRAROVEL_GDICreateOnBitmapProc(DRAROVEL_GdiType _gdiType, Bitmap _bitmap)
    {
      switch (_gdiType)
      {
        case DRAROVEL_GdiType.gisGDI32:
          {
            DRAROVEL_GDI32 tmpVar;
            tmpVar = new DRAROVEL_GDI32(_bitmap);
            return tmpVar;
          }
        case DRAROVEL_GdiType.gisGDIPLUS:
          {
            DRAROVEL_GDIPlus tmpVar2;
            tmpVar2 = new DRAROVEL_GDIPlus(_bitmap);
            return tmpVar2;
          }
        default:
          {
            return null;
          }
      }
    }

    /// <summary>
    /// The two branches call different constructor overloads. GDI32 gets the Bitmap overload and
    /// GDI+ gets the DRAROVEL_Metafile overload, and in both cases the argument is null.
    /// </summary>
    public static DRAROVEL_GDI DRAROVEL_GDICreateTransparentProc(DRAROVEL_GdiType _gdiType)
    {
      Bitmap _bitmap = null;
      DRAROVEL_Metafile _metafile = null;
      switch (_gdiType)
      {
        case DRAROVEL_GdiType.gisGDI32:
          {
            DRAROVEL_GDI32 tmpVar;
            tmpVar = new DRAROVEL_GDI32(_bitmap);
            return tmpVar;
          }
        case DRAROVEL_GdiType.gisGDIPLUS:
          {
            DRAROVEL_GDIPlus tmpVar2;
            tmpVar2 = new DRAROVEL_GDIPlus(_metafile);
            return tmpVar2;
          }
        default:
          {
            return null;
          }
      }
    }

    public static DRAROVEL_GDI DRAROVEL_GDICreateOnMetafileProc(DRAROVEL_GdiType _gdiType, DRAROVEL_Metafile _metafile)
    {
      switch (_gdiType)
      {
        case DRAROVEL_GdiType.gisGDI32:
          {
            DRAROVEL_GDI32 tmpVar;
            tmpVar = new DRAROVEL_GDI32(_metafile);
            return tmpVar;
          }
        case DRAROVEL_GdiType.gisGDIPLUS:
          {
            DRAROVEL_GDIPlus tmpVar2;
            tmpVar2 = new DRAROVEL_GDIPlus(_metafile);
            return tmpVar2;
          }
        default:
          {
            return null;
          }
      }
    }

    /// <summary>
    /// Both back ends receive the Graphics and the metafile together, in the same argument order.
    /// </summary>
    public static DRAROVEL_GDI DRAROVEL_GDICreateOnMetafileProc(DRAROVEL_GdiType _gdiType, System.Drawing.Graphics _graphics, DRAROVEL_Metafile _metafile)
    {
      switch (_gdiType)
      {
        case DRAROVEL_GdiType.gisGDI32:
          {
            DRAROVEL_GDI32 tmpVar;
            tmpVar = new DRAROVEL_GDI32(_graphics, _metafile);
            return tmpVar;
          }
        case DRAROVEL_GdiType.gisGDIPLUS:
          {
            DRAROVEL_GDIPlus tmpVar2;
            tmpVar2 = new DRAROVEL_GDIPlus(_graphics, _metafile);
            return tmpVar2;
          }
        default:
          {
            return null;
          }
      }
    }

    public static void TouchGdi()
    {
    }
  }

  public sealed class GisStreams
  {
    private static class StreamHandles
    {
      private static DRAROVEL_StreamMode streamMode;
      private static DRAROVEL_BaseStream baseStream;
      private static DRAROVEL_MemoryStream memoryStream;
      private static DRAROVEL_Stream stream;
      private static DRAROVEL_FileStream fileStream;
      private static DRAROVEL_BufferedStream bufferedStream;
      private static DRAROVEL_BufferedFileStream bufferedFileStream;
      private static DRAROVEL_TemporaryFileStream temporaryFileStream;
    }

    /// <summary>
    /// Buffer.BlockCopy measures offsets and count in bytes. It throws if either array is null or
    /// if a range runs past an array's end, and it handles overlapping ranges within the same array
    /// correctly.
    /// </summary>
    internal static void CopyBytes([In] byte[] source, [In] int sourceOffset, [In] byte[] destination, [In] int destinationOffset, [In] int count)
    {
      Buffer.BlockCopy(source, sourceOffset, destination, destinationOffset, count);
    }

    /// <summary>
    /// Orders items by ascending FeatureId. For example, ids 5 and 9 give -1, 9 and 5 give 1, and
    /// equal ids give 0. Both arguments are cast with "as", so an argument that is not a
    /// FeatureIndex.SortKeyItem becomes null, and reading its FeatureId throws.
    /// </summary>
    internal static int CompareSortKeys(object left, object right)
    {
      if ((left as FeatureIndex.SortKeyItem).FeatureId < (right as FeatureIndex.SortKeyItem).FeatureId)
      {
        return -1;
      }
      else
      {
        if ((left as FeatureIndex.SortKeyItem).FeatureId > (right as FeatureIndex.SortKeyItem).FeatureId)
        {
          return 1;
        }
        else
        {
          return 0;
        }
      }
    }

    public static void TouchStreams()
    {
    }
  }

  public sealed class GisPrinters
  {
    private static class PrinterHandles
    {
      private static DRAROVEL_Printer printer;
      private static DRAROVEL_PrinterPreview printerPreview;
    }

    public static void TouchPrinters()
    {
    }
  }

  public sealed class GisIniFiles
  {
    private static class IniFileHandles
    {
      private static DRAROVEL_IniFile iniFile;
    }

    /// <summary>
    /// Per-entry callback that frees each stored value. abort is set to false first, so the
    /// enumeration always continues. A null value is skipped, and sender and _item are ignored.
    /// </summary>
    internal static void ReleaseObject([In] object sender, [In] [Variant()] object _item, [In] object value, out bool abort)
    {
      abort = false;
      if (value != null)
      {
        GisDefs.FreeObjectNotNil(value);
      }
    }

    /// <summary>
    /// Appends one line made of the key, the resource string with id 679586, and the value, in that
    /// order. For key "a" and value "b" the line is "a", then that string, then "b". If list is not
    /// a TStrings, the cast gives null and Add throws. abort stays false so every entry is written.
    /// </summary>
    internal static void AddKeyValueLine([In] object list, [In] string key, [In] string value, out bool abort)
    {
      abort = false;
      (list as TStrings).Add(key + Strings.ResourceStrings.ResolveString(679586) + value);
    }

    public static void TouchIniFiles()
    {
    }
  }
}
