/*
 * Reads Windows bitmap files as a pixel layer and registers that layer's factory under ".bmp".
 * setUp parses and checks the headers once, then stores the row geometry, masks and shifts in
 * fields. GetRawLine uses those fields on every call: it seeks to one row, reads a span of it and,
 * for 32- and 16-bit files, repacks the span into 3-byte pixels through Convert24BitLine or
 * Convert16BitLine. Static constructors are chained so that each factory's SharedInstance exists
 * before the type it describes finishes initialising.
 */
using Borland.Vcl;
using System.Reflection;

#pragma warning disable 1591, 0162, 0219, 0219, 0414, 0419


using Borland.Delphi;
using App.Bitmaps;

namespace LorlaRel.NDK
{
  /// <summary>
  /// Holds the unit-level registration and answers object and class queries, passing either this
  /// instance or a GisLayerBmpUnitClass as Self.
  /// </summary>
  [Borland.Delphi.TUnitName("LorlaRel.NDK.GisLayerBMP")]
  public class Unit_GisLayerBMP
  {
    /// <summary>
    /// Self is not used. The registration reads LayerBmpClass.SharedInstance, and the first access
    /// to that field runs LayerBmpClass's static constructor, which creates it.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [Borland.Delphi.TMethodAttribute(4)]
    public static void SelfRegisterLayer(Unit_GisLayerBMP.GisLayerBmpUnitClass Self)
    {
      // Registers the BMP factory for ".bmp" as a pixel layer with read, write and create
      // operations.
      LorlaRel.NDK.Units.GisRegistredLayers.RegisterLayer(
        @"BMP Image file", 
        @"Windows Bitmap files.", 
        DRAROVEL_LayerBMP.LayerBmpClass.SharedInstance, 
        @".bmp", 
        DRAROVEL_RegisteredLayerType.gisRegisteredLayerTypePixel, 
        DRAROVEL_RegisteredFormatType.gisRegisteredFormatTypeLocal, 
        DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeRead | DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeWrite | DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeCreate, 
        true
      );
    }

    /// <summary>
    /// Free and the methods below it, up to Dispatch, only forward to TObjectHelper with this
    /// object or the class object Self as the subject.
    /// </summary>
    public void Free()
    {
      TObjectHelper.Free(this);
    }

    [return:Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
    public Borland.Delphi.ComponentClassType ClassType()
    {
      return TObjectHelper.ClassType(this);
    }

    [Borland.Delphi.TMethodAttribute(4)]
    public static string ClassName(Unit_GisLayerBMP.GisLayerBmpUnitClass Self)
    {
      return TObjectHelper.ClassName(Self);
    }

    [Borland.Delphi.TMethodAttribute(4)]
    public static bool ClassNameIs(Unit_GisLayerBMP.GisLayerBmpUnitClass Self, [System.Runtime.InteropServices.In] string Name)
    {
      return TObjectHelper.ClassNameIs(Self, Name);
    }

    [Borland.Delphi.TMethodAttribute(4)]
    [return:Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
    public static Borland.Delphi.ComponentClassType ClassParent(Unit_GisLayerBMP.GisLayerBmpUnitClass Self)
    {
      return TObjectHelper.ClassParent(Self);
    }

    [Borland.Delphi.TMethodAttribute(4)]
    public static System.Type ClassInfo(Unit_GisLayerBMP.GisLayerBmpUnitClass Self)
    {
      return TObjectHelper.ClassInfo(Self);
    }

    [Borland.Delphi.TMethodAttribute(4)]
    public static bool InheritsFrom(Unit_GisLayerBMP.GisLayerBmpUnitClass Self, Borland.Delphi.ComponentClassType AClass)
    {
      return TObjectHelper.InheritsFrom(Self, AClass);
    }

    [Borland.Delphi.TMethodAttribute(4)]
    public static System.Reflection.MemberInfo MethodAddress(Unit_GisLayerBMP.GisLayerBmpUnitClass Self, [System.Runtime.InteropServices.In] string AName)
    {
      return TObjectHelper.MethodAddress(Self, AName);
    }

    [Borland.Delphi.TMethodAttribute(4)]
    public static string MethodName(Unit_GisLayerBMP.GisLayerBmpUnitClass Self, System.Reflection.MemberInfo ACode)
    {
      return TObjectHelper.MethodName(Self, ACode);
    }

    public object FieldAddress([System.Runtime.InteropServices.In] string AName)
    {
      return TObjectHelper.FieldAddress(this, AName);
    }

    public void Dispatch(ref object Message)
    {
      TObjectHelper.Dispatch(this, ref Message);
    }

    /// <summary>
    /// Forces the class constructor of LorlaRel.NDK.Units.GisLayerBMP to run before any member of
    /// this class is used.
    /// </summary>
    static Unit_GisLayerBMP()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisLayerBMP).TypeHandle);
    }

    public Unit_GisLayerBMP()
    {
    }

    /// <summary>
    /// Class-reference object for Unit_GisLayerBMP: it records the instance type handle and creates
    /// instances on request.
    /// </summary>
    [System.CLSCompliant(false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class GisLayerBmpUnitClass : Borland.Delphi.ComponentClassType
    {
      public static Unit_GisLayerBMP.GisLayerBmpUnitClass SharedInstance;

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public GisLayerBmpUnitClass()
      {
        FInstanceTypeHandle = typeof(Unit_GisLayerBMP).TypeHandle;
      }

      static GisLayerBmpUnitClass()
      {
        // SharedInstance is assigned first, so it is already set when Unit_GisLayerBMP's static
        // constructor runs next, and through it that of Units.GisLayerBMP.
        Unit_GisLayerBMP.GisLayerBmpUnitClass.SharedInstance = new Unit_GisLayerBMP.GisLayerBmpUnitClass();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Unit_GisLayerBMP).TypeHandle);
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public virtual object CreateInstance()
      {
        object instance = new Unit_GisLayerBMP();
        return instance;
      }
    }
  }
}
namespace LorlaRel.NDK
{
  /// <summary>
  /// Pixel layer over one bitmap file. setUp fills the fields below, and GetRawLine and the
  /// converters read them, so setUp must run before any row is read.
  /// </summary>
  [Borland.Delphi.TUnitName("LorlaRel.NDK.GisLayerBMP")]
  public class DRAROVEL_LayerBMP : DRAROVEL_LayerPixel
  {
    /// <summary>
    /// 1 when biHeight is positive (rows stored bottom to top) and -1 otherwise; it picks the
    /// row-offset formula in GetRawLine.
    /// </summary>
    internal int ScanDirection;
    /// <summary>
    /// Set for 32-bit files, not 24-bit ones. It selects reading 4 bytes per pixel and keeping 3 of
    /// them.
    /// </summary>
    internal bool Is24Bit;
    internal bool Is16Bit;
    /// <summary>
    /// Channel masks for 16-bit pixels, held as 16-bit values. Only Convert16BitLine applies them,
    /// together with the shifts below.
    /// </summary>
    internal ushort BlueMask;
    internal ushort GreenMask;
    internal ushort RedMask;
    /// <summary>
    /// The right shift drops a channel's trailing zero bits, and the left shift moves the remaining
    /// bits to the top of a byte; for example, mask 0x001F gives 0 and 3.
    /// </summary>
    internal int BlueShiftRight;
    internal int GreenShiftRight;
    internal int RedShiftRight;
    internal int BlueShiftLeft;
    internal int GreenShiftLeft;
    internal int RedShiftLeft;
    /// <summary>
    /// Fills _buffer from _offset with _bytes bytes of 24-bit pixels, starting at byte _start of
    /// row _linenr. It returns the count that the file read reports. rawLine is scratch: BitCount
    /// holds the output offset, Height the number of bytes to read, Bits and ImageSize the read
    /// target and its offset, and Planes the file position.
    /// </summary>
    protected internal override int GetRawLine(ref byte[] _buffer, [System.Runtime.InteropServices.In] int _offset, [System.Runtime.InteropServices.In] int _linenr, [System.Runtime.InteropServices.In] int _start, [System.Runtime.InteropServices.In] int _bytes)
    {
      App.Bitmaps.BitmapHeader rawLine = default(App.Bitmaps.BitmapHeader);
      rawLine.BitCount = _offset;
      int startOffset;
      int result;
      try
      {
        if (Is24Bit)
        {
          // Each 3 output bytes need 4 file bytes, so _bytes 30 gives 10 pixels and a 40-byte read
          // into a fresh array; the result is then 40, not 30.
          rawLine.Height = _bytes / 3 << 2;
          byte[] oldBits = rawLine.Bits;
          int newLength = rawLine.Height;
          int size = newLength;

          // A negative length is clamped so that the array is empty.
          if (newLength < 0)
          {
            size = 0;
          }

          byte[] newBits = new byte[size];

          if (newLength > 0 && oldBits != null)
          {
            int copyCount;

            if ((copyCount = oldBits.Length) > newLength)
            {
              copyCount = newLength;
            }

            if (copyCount > 0)
            {
              System.Array.Copy(oldBits, newBits, copyCount);
            }
          }

          rawLine.Bits = newBits;
          rawLine.ImageSize = 0;
          // The start is mapped the same way: _start 9 is pixel 3, which begins at byte 12 of the
          // file row.
          startOffset = _start / 3 << 2;
        }
        else
        {
          if (Is16Bit)
          {
            // 16-bit pixels take 2 file bytes per 3 output bytes, so _bytes 30 reads 20 bytes and
            // _start 9 begins at file byte 6.
            rawLine.Height = _bytes / 3 << 1;
            byte[] oldBits = rawLine.Bits;
            int newLength = rawLine.Height;
            int size = newLength;

            if (newLength < 0)
            {
              size = 0;
            }

            byte[] newBits = new byte[size];

            if (newLength > 0 && oldBits != null)
            {
              int copyCount;

              if ((copyCount = oldBits.Length) > newLength)
              {
                copyCount = newLength;
              }

              if (copyCount > 0)
              {
                System.Array.Copy(oldBits, newBits, copyCount);
              }
            }

            rawLine.Bits = newBits;
            rawLine.ImageSize = 0;
            startOffset = _start / 3 << 1;
          }
          else
          {
            // At 24 bits or fewer the file bytes already match the output. They are read straight
            // into _buffer at _offset and need no conversion.
            rawLine.Bits = _buffer;
            rawLine.ImageSize = rawLine.BitCount;
            rawLine.Height = _bytes;
            startOffset = _start;
          }
        }

        // Bottom-up files store row 0 last. With height 100 and realLineWidth 300, row 0 starts at
        // bitsOffset + 30000 - 300, that is bitsOffset + 29700.
        if (ScanDirection > 0)
        {
          rawLine.Planes = bitsOffset + imageSize + startOffset - (_linenr + 1) * realLineWidth;
        }
        else
        {
          // Top-down files store row 0 first, so with the same width row 5 starts 1500 bytes after
          // bitsOffset.
          rawLine.Planes = bitsOffset + startOffset + _linenr * realLineWidth;
        }

        fileStream.Seek(rawLine.Planes, Borland.Vcl.TSeekOrigin.soBeginning);
        // Read fills Bits from offset ImageSize with Height bytes, and the value it returns
        // becomes the result before any conversion.
        result = fileStream.Read(ref rawLine.Bits, rawLine.ImageSize, rawLine.Height);

        // The converters write into _buffer from offset BitCount, then clear the scratch array.
        if (Is24Bit)
        {
          Convert24BitLine(ref _buffer, ref rawLine);
        }
        else
        {
          if (Is16Bit)
          {
            Convert16BitLine(ref _buffer, this, ref rawLine);
          }
        }
      }
      catch (System.Exception exception)
      {
        // Any failure in the seek, the read or a conversion is recorded as the current exception
        // object and replaced by a file-read EGIS_Exception for Path.
        object exceptionObject = exception;
        Borland.Delphi.Units.System.ExceptionObject = exceptionObject;

        throw new EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEREAD, Path, 0);
      }

      return result;
    }

    /// <summary>
    /// Reads the file and info headers (in the order DRAROVEL_FileBMP writes them), the colour
    /// table or the 16-bit masks, and the world file of the extension DRAROVEL_FileBMP writes.
    /// 32-bit and 16-bit pixels are read as 24-bit ones (GetRawLine).
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal override void setUp()
    {
      // Every failure in this block ends in the catch below and is rethrown as a file-read error.
      // That includes the bad-format exception thrown after the headers.
      try
      {
        // The stream stays in fileStream, and every later GetRawLine call seeks and reads through
        // it.
        fileStream = new DRAROVEL_FileStream(Path, 0);
        fileStream.Read(ref fileHeader.bfType);
        fileStream.Read(ref fileHeader.bfSize);
        fileStream.Read(ref fileHeader.bfReserved1);
        fileStream.Read(ref fileHeader.bfReserved2);
        fileStream.Read(ref fileHeader.bfOffBits);
        fileStream.Read(ref bitmapInfo.bmiHeader.biSize);
        fileStream.Read(ref bitmapInfo.bmiHeader.biWidth);
        fileStream.Read(ref bitmapInfo.bmiHeader.biHeight);
        fileStream.Read(ref bitmapInfo.bmiHeader.biPlanes);
        fileStream.Read(ref bitmapInfo.bmiHeader.biBitCount);
        fileStream.Read(ref bitmapInfo.bmiHeader.biCompression);
        fileStream.Read(ref bitmapInfo.bmiHeader.biSizeImage);
        fileStream.Read(ref bitmapInfo.bmiHeader.biXPelsPerMeter);
        fileStream.Read(ref bitmapInfo.bmiHeader.biYPelsPerMeter);
        fileStream.Read(ref bitmapInfo.bmiHeader.biClrUsed);
        fileStream.Read(ref bitmapInfo.bmiHeader.biClrImportant);
        // The file's bit depth is kept here because biBitCount is overwritten with 24 further
        // down.
        int bitCount = bitmapInfo.bmiHeader.biBitCount;
        // "BM", uncompressed or (16 and 32 bits) bit fields only
        if (fileHeader.bfType != 19778 || bitmapInfo.bmiHeader.biWidth <= 0 || bitmapInfo.bmiHeader.biHeight == 0 ||
            (bitmapInfo.bmiHeader.biCompression != 0 && bitmapInfo.bmiHeader.biCompression != 3))
          throw new EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEBADFORMAT, Path, 0);
        // the colour table follows the info header, the masks its first 40 bytes
        fileStream.Seek(14 + (bitCount > 8 ? 40 : (int)bitmapInfo.bmiHeader.biSize), Borland.Vcl.TSeekOrigin.soBeginning);
        // Only depths up to 8 bits have a colour table. Its size is biClrUsed if set, else
        // 2^bitCount: 256 for 8-bit files and 16 for 4-bit ones. Deeper files read no entries.
        colorsNo = bitCount > 8 ? 0 : bitmapInfo.bmiHeader.biClrUsed != 0 ? (int)bitmapInfo.bmiHeader.biClrUsed : 1 << bitCount;
        for (int i = 0; i < colorsNo; i++)
          fileStream.Read(ref bitmapInfo.bmiColors[i]);
        // Without bit fields, 16-bit pixels use these 5-5-5 masks, which give right shifts 10, 5
        // and 0 and a left shift of 3 each.
        uint[] masks = { 0x7C00, 0x03E0, 0x001F };
        // With bit fields, the red, green and blue masks are read in that order from byte 54,
        // where the seek left the stream for depths above 8.
        if (bitmapInfo.bmiHeader.biCompression == 3)
          for (int i = 0; i < 3; i++)
            fileStream.Read(ref masks[i]);
        // A zero mask leaves its right shift at 0 and its left shift at 8.
        int[] right = new int[3], left = new int[3];
        for (int i = 0; i < 3; i++)
        {
          // e.g. 0x07E0: shifted right by 5, its 6 bits shifted left by 2 fill a byte
          while (masks[i] != 0 && ((masks[i] >> right[i]) & 1) == 0) right[i]++;
          left[i] = 8;
          for (uint m = masks[i] >> right[i]; m != 0; m >>= 1) left[i]--;
        }
        // The masks are narrowed to 16 bits. For 32-bit files they are stored but not applied,
        // since Convert24BitLine ignores them.
        RedMask = (ushort)masks[0]; GreenMask = (ushort)masks[1]; BlueMask = (ushort)masks[2];
        RedShiftRight = right[0]; GreenShiftRight = right[1]; BlueShiftRight = right[2];
        RedShiftLeft = left[0]; GreenShiftLeft = left[1]; BlueShiftLeft = left[2];
        // Only 32- and 16-bit files need conversion; 24-bit and palette files are read as they
        // are.
        Is24Bit = bitCount == 32;
        Is16Bit = bitCount == 16;
        // A negative biHeight marks top-down rows, and FBitHeight takes its absolute value.
        ScanDirection = bitmapInfo.bmiHeader.biHeight > 0 ? 1 : -1;
        FBitWidth = bitmapInfo.bmiHeader.biWidth;
        FBitHeight = System.Math.Abs(bitmapInfo.bmiHeader.biHeight);
        bitsOffset = (int)fileHeader.bfOffBits;
        // rows in the file are padded to 4 bytes; all depths come out as 24 bits, palette indices
        // in their colour table's colours (get1BLine, get4BLine, get8BLine)
        realLineWidth = (FBitWidth * bitCount + 31) / 32 * 4;
        // Example: width 10 at 24 bits gives (240 + 31) / 32 * 4 = 32 bytes per file row, and at 1
        // bit it gives 4. imageSize spans all rows.
        imageSize = realLineWidth * FBitHeight;
        // 16- and 32-bit files report 24 here because GetRawLine returns them as 3-byte pixels.
        realBitCount = bitCount >= 16 ? 24 : bitCount;
        intBitCount = 24;
        // In-memory 24-bit rows are padded to 4 bytes too: width 10 gives (30 + 3) / 4 * 4 = 32.
        intLineWidth = (FBitWidth * 3 + 3) / 4 * 4;
        // From here on, bitmapInfo describes the uncompressed 24-bit form handed to callers, not
        // the file.
        bitmapInfo.bmiHeader.biBitCount = (ushort)intBitCount;
        bitmapInfo.bmiHeader.biCompression = 0;
        // base.setUp is called only after every field above has been set.
        setWorldFile(global::Strings.ResourceStrings.ResolveString(586448));
        base.setUp();
        // FAge is taken only when the file exists; otherwise it keeps its previous value.
        if (LorlaRel.NDK.Units.GisDefs.SafeFileExists(Path))
          FAge = LorlaRel.NDK.Units.GisDefs.GisFileAge(Path);
      }
      catch (System.Exception exception)
      {
        Borland.Delphi.Units.System.ExceptionObject = exception;
        throw new EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEREAD, Path, 0);
      }
    }

    /// <summary>
    /// The base constructor runs first, and the persistent subtype flag is added to whatever it
    /// set.
    /// </summary>
    public DRAROVEL_LayerBMP()
    {
      FSubType |= DRAROVEL_LayerSubType.gisLayerSubTypePersistent;
    }

    /// <summary>
    /// Forces Units.GisLayerBMP's class constructor to run before any DRAROVEL_LayerBMP member is
    /// used.
    /// </summary>
    static DRAROVEL_LayerBMP()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisLayerBMP).TypeHandle);
    }

    /// <summary>
    /// Packs 4-byte pixels from line.Bits into 3-byte ones in buffer, keeping the first three bytes
    /// of each. Width is the pixel count (40 bytes give 10). Planes walks the output from BitCount
    /// in steps of 3, and Compression walks the input from ImageSize in steps of 4.
    /// </summary>
    private static void Convert24BitLine([System.Runtime.InteropServices.In] ref byte[] buffer, [System.Runtime.InteropServices.In] ref App.Bitmaps.BitmapHeader line)
    {
      line.Width = line.Height / 4;
      line.Planes = line.BitCount;
      line.Compression = line.ImageSize;

      for (int pixel = line.Width; pixel >= 1; pixel--)
      {
        for (int channel = 0; channel != 3; channel++)
        {
          buffer[line.Planes + channel] = line.Bits[line.Compression + channel];
        }

        line.Planes = line.Planes + 3;
        line.Compression = line.Compression + 4;
      }

      line.Bits = null;
    }

    /// <summary>
    /// Unpacks little-endian 16-bit pixels into blue, green and red bytes, in that order (as in a
    /// 24-bit row), using the layer's masks and shifts.
    /// </summary>
    private static void Convert16BitLine([System.Runtime.InteropServices.In] ref byte[] buffer, [System.Runtime.InteropServices.In] DRAROVEL_LayerBMP layer, [System.Runtime.InteropServices.In] ref App.Bitmaps.BitmapHeader line)
    {
      // Two file bytes make one pixel, so 20 bytes give 10 pixels and 30 output bytes.
      line.Width = line.Height / 2;
      line.Planes = line.BitCount;
      line.Compression = line.ImageSize;
      ushort pixelValue;

      for (int pixel = line.Width - 1; pixel >= 0; pixel--)
      {
        // The low byte comes first, so bytes 0xFF then 0x7F give 0x7FFF.
        pixelValue = (ushort)(line.Bits[line.Compression] + (line.Bits[line.Compression + 1] << 8));
        // With 5-5-5 masks, 0x7FFF gives blue 31 shifted left by 3, which is 248; green and red
        // work out the same way. The low bits of each byte stay zero.
        buffer[line.Planes] = (byte)((byte)((pixelValue & layer.BlueMask) >> layer.BlueShiftRight) << layer.BlueShiftLeft);
        line.Planes = line.Planes + 1;
        buffer[line.Planes] = (byte)((byte)((pixelValue & layer.GreenMask) >> layer.GreenShiftRight) << layer.GreenShiftLeft);
        line.Planes = line.Planes + 1;
        buffer[line.Planes] = (byte)((byte)((pixelValue & layer.RedMask) >> layer.RedShiftRight) << layer.RedShiftLeft);
        line.Planes = line.Planes + 1;
        line.Compression = line.Compression + 2;
      }

      line.Bits = null;
    }

    /// <summary>
    /// Factory registered for ".bmp". It names DRAROVEL_LayerBMP as its instance type and
    /// PixelLayerFactory.Instance382 as its parent, and CreateInstance returns a new layer each
    /// call.
    /// </summary>
    [System.CLSCompliant(false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class LayerBmpClass : DRAROVEL_LayerPixel.PixelLayerFactory
    {
      public static DRAROVEL_LayerBMP.LayerBmpClass SharedInstance;

      public LayerBmpClass()
      {
        FInstanceTypeHandle = typeof(DRAROVEL_LayerBMP).TypeHandle;
        FClassParent = DRAROVEL_LayerPixel.PixelLayerFactory.Instance382;
      }

      static LayerBmpClass()
      {
        // SharedInstance exists before DRAROVEL_LayerBMP's class constructor is forced.
        DRAROVEL_LayerBMP.LayerBmpClass.SharedInstance = new DRAROVEL_LayerBMP.LayerBmpClass();
        // DRAROVEL_LayerBMP's class constructor then forces that of Units.GisLayerBMP.
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_LayerBMP).TypeHandle);
      }

      public override object CreateInstance()
      {
        object instance = new DRAROVEL_LayerBMP();
        return instance;
      }
    }
  }
}
