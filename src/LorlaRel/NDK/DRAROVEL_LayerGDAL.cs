/*
 * Presents a raster file read through a native loader as a pixel layer. PreRecognize loads the
 * native library, opens the path only to check that it has a valid handle and at least one band,
 * and then frees it. setUp opens the dataset again, or the SQL source if one is set, and reads its
 * size, projection, geotransform and extent. It also opens up to three band handles, sizes the
 * per-line buffers and fills the bitmap header before calling base.setUp. GetRawLine then reads
 * one row from each open band and interleaves the bytes into the caller's buffer. The loader kept
 * in GdalDatasetHandle is shared by all of these, so setUp must run before GetRawLine.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using GdalBridge;
using LayerIndexModels;

namespace LorlaRel.NDK
{
  public class DRAROVEL_LayerGDAL : DRAROVEL_LayerPixel
  {
    /// <summary>
    /// Set to a GdalNativeLoader in the constructor; every method reaches the loader by casting
    /// this field with as.
    /// </summary>
    internal object GdalDatasetHandle;
    internal int ImageWidth;
    internal int ImageHeight;
    internal string DataSourceInfo;
    internal int BandCount;
    internal int BlockWidth;
    internal int BlockHeight;
    /// <summary>
    /// Stays zero until setUp finds an open first band, then equals BlockWidth; while it is zero
    /// GetRawLine leaves the caller's buffer untouched.
    /// </summary>
    internal int ImageDataSize;
    /// <summary>
    /// One row buffer per band, each ImageDataSize bytes long, pinned only while GetRawLine runs.
    /// </summary>
    internal byte[] BandOneBuffer;
    internal byte[] BandTwoBuffer;
    internal byte[] BandThreeBuffer;
    internal bool IsGrayscale;
    internal string GdalDllPath;
    internal string SqlSourcePath;

    public DRAROVEL_LayerGDAL()
    {
      // Uses bitwise OR so subtype flags set by the base constructor are kept.
      FSubType |= DRAROVEL_LayerSubType.gisLayerSubTypePersistent;
      GdalDatasetHandle = new GdalNativeLoader();
      SqlSourcePath = "";
      isColorMapping = false;
    }

    public override void Dispose()
    {
      // The Disposed_ guard makes a second Dispose call do nothing.
      if (!Disposed_) {
        BandOneBuffer = null;
        BandTwoBuffer = null;
        BandThreeBuffer = null;
        // FreeObject takes its argument by ref, so whatever it leaves in the local is written back
        // to the field.
        object handle = GdalDatasetHandle;
        LorlaRel.NDK.Units.GisDefs.FreeObject(ref handle);
        GdalDatasetHandle = handle;
        base.Dispose();
        Disposed_ = true;
      }
    }

    public override bool PreRecognize(string _path, ref string _newPath)
    {
      // The base result is only ever turned to false here, never to true.
      bool result = base.PreRecognize(_path, ref _newPath);

      // A resource default is used only when no path was set through DLLPath.
      if (LorlaRel.NDK.Units.GisDefs.IsStringEmpty(GdalDllPath)) {
        GdalDllPath = Strings.ResourceStrings.ResolveString(577650);
      }

      GdalNativeLoader loader = GdalDatasetHandle as GdalNativeLoader;

      // try read file
      if (!loader.LoadNativeLibrary(GdalDllPath)) {
        result = false;
      }
      else {
        loader.RegisterDrivers();
        loader.CreateResource(_path, 0);
        if (!loader.Resource.IsHandleValid || loader.Resource.BandCount <= 0) {
          result = false;
        }
        // The probe resource is freed and cleared so that setUp opens the source fresh.
        loader.Resource.Free();
        loader.Resource = null;
      }
      return result;
    }

    protected internal override void setUp()
    {
      if (LorlaRel.NDK.Units.GisDefs.IsStringEmpty(GdalDllPath)) {
        GdalDllPath = Strings.ResourceStrings.ResolveString(577314);
      }
      ImageDataSize = 0;

      GdalNativeLoader loader = GdalDatasetHandle as GdalNativeLoader;

      if (!loader.LoadNativeLibrary(GdalDllPath)) {
        throw new EGIS_Exception(
          Borland.Vcl.Units.SysUtils.Format(
            LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEMAPPING,
            new object[] { GdalDllPath, 0 }
          ),
          Path, 0);
      }

      loader.RegisterDrivers();
      // A non-empty SqlSourcePath is opened instead of Path.
      if (!LorlaRel.NDK.Units.GisDefs.IsStringEmpty(SqlSourcePath)) {
        loader.CreateResource(SqlSourcePath, 0);
      }
      else {
        loader.CreateResource(Path, 0);
      }

      if (!loader.Resource.IsHandleValid || loader.Resource.BandCount <= 0) {
        throw new EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEREAD, Path, 0);
      }

      ImageWidth = loader.Resource.Width;
      ImageHeight = loader.Resource.Height;
      string str_temp = loader.Resource.Projection;
      DataSourceInfo = Strings.ResourceStrings.ResolveString(577338) + str_temp;
      // When the projection is empty, the resource Name is used in its place, and that string is
      // also what SetCSByWKT receives.
      if (LorlaRel.NDK.Units.GisDefs.IsStringEmpty(str_temp)) {
        str_temp = loader.Resource.Name;
        DataSourceInfo = DataSourceInfo + Strings.ResourceStrings.ResolveString(577388) +
          Strings.ResourceStrings.ResolveString(577428) + str_temp;
      }
      SetCSByWKT(str_temp);
      string str_epsg = Strings.ResourceStrings.ResolveString(577436) + loader.Resource.NameList;

      // band count
      BandCount = loader.Resource.BandCount;
      IsGrayscale = BandCount == 1;
      if (BandCount > 0) {
        // Fields 1, 2 and 3 become the source, target and cache handles, which GetRawLine treats
        // as the three bands.
        loader.SourceHandle = loader.Resource.GetField(1);
        loader.TargetHandle = loader.Resource.GetField(2);
        loader.CacheHandle = loader.Resource.GetField(3);
      }

      // for one - band images with a color table
      if (loader.SourceHandle != null && loader.SourceHandle.IsOpen) {
        // The first band handle must itself report exactly one band; otherwise the file is
        // rejected as badly formatted.
        if (loader.SourceHandle.BandCount != 1) {
          throw new EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEBADFORMAT, Path, 0);
        }
        BlockWidth = loader.SourceHandle.FeatureCount;
        BlockHeight = loader.SourceHandle.FieldCount;
        // A row buffer holds one block width. The size is clamped at zero so that Array.Resize
        // never gets a negative length.
        ImageDataSize = BlockWidth;

        int size = ImageDataSize < 0 ? 0 : ImageDataSize;
        Array.Resize(ref BandOneBuffer, size);
        Array.Resize(ref BandTwoBuffer, size);
        Array.Resize(ref BandThreeBuffer, size);
      }

      string str_error = Borland.Vcl.Units.SysUtils.Format(
        Strings.ResourceStrings.ResolveString(577462),
        new object[] {
          loader.Resource.Metadata.Name,
          loader.Resource.Metadata.Alias
        });

      loader.Resource.ReadGeoTransform();
      DRAROVEL_Point topLeft = loader.Resource.Origin;
      DRAROVEL_Point bottomRight = loader.Resource.Extent;

      string str_buffer = Borland.Vcl.Units.SysUtils.Format(
        Strings.ResourceStrings.ResolveString(577506),
        new object[] { topLeft.X, topLeft.Y });
      string str_bounds = str_buffer + Strings.ResourceStrings.ResolveString(577538) +
        Borland.Vcl.Units.SysUtils.Format(
          Strings.ResourceStrings.ResolveString(577546),
          new object[] { bottomRight.X, bottomRight.Y });

      scaleX = loader.Resource.PixelWidth;
      scaleY = loader.Resource.PixelHeight;
      // Forces scaleY to be non-positive so that rows run downwards from the top-left corner.
      // Example: pixel height 0.5 with top Y 100 and height 200 gives scaleY -0.5 and YMin = 100 -
      // 100 = 0.
      if (scaleY > 0) {
        scaleY = -scaleY;
      }

      DRAROVEL_Extent ext = new DRAROVEL_Extent();
      ext.XMin = topLeft.X;
      // With a zero pixel width, each pixel counts as one unit: XMax = X + Width.
      if (scaleX != 0) {
        ext.XMax = topLeft.X + scaleX * loader.Resource.Width;
      }
      else {
        ext.XMax = topLeft.X + loader.Resource.Width;
      }

      ext.YMax = topLeft.Y;
      if (scaleY != 0) {
        ext.YMin = topLeft.Y + scaleY * loader.Resource.Height;
      }
      else {
        ext.YMin = topLeft.Y + loader.Resource.Height;
      }

      Extent = ext;

      // baseRotation is set only when the combined term is non-zero. Example: RotationY 0.1 with
      // scaleY -1 gives -0.1, RotationX 0.2 with scaleX 2 gives 0.1, so the term is 1 - (-0.01) =
      // 1.01.
      if (loader.Resource.RotationX != 0 || loader.Resource.RotationY != 0) {
        yRotDivSc = loader.Resource.RotationY / scaleY;
        xRotDivSc = loader.Resource.RotationX / scaleX;
        one_yRotDivScxRotDivSc = 1 - yRotDivSc * xRotDivSc;
        if (one_yRotDivScxRotDivSc != 0) {
          baseRotation = true;
        }
      }

      try {
        FBitHeight = ImageHeight;
        FBitWidth = ImageWidth;

        if (!IsGrayscale) {
          // for multi band image
          realBitCount = 24;
          // Rounds bits up to whole bytes. For example, 1001 pixels at 24 bits need 24024 bits,
          // which is 3003 bytes.
          realLineWidth = (FBitWidth * realBitCount + 7) / 8;
          intBitCount = realBitCount;
          intLineWidth = realLineWidth;
        }
        else {
          // for one band image
          realBitCount = 8;
          realLineWidth = (FBitWidth * realBitCount + 7) / 8;
          colorsNo = 255;
          setBitmapPalette();
        }

        // the common method of initialization data
        bitmapInfo.bmiHeader.biWidth = 0;
        bitmapInfo.bmiHeader.biHeight = 0;
        bitmapInfo.bmiHeader.biPlanes = 1;
        bitmapInfo.bmiHeader.biBitCount = (ushort)realBitCount;
        bitmapInfo.bmiHeader.biCompression = 0;
        bitmapInfo.bmiHeader.biSizeImage = 0;
        bitmapInfo.bmiHeader.biXPelsPerMeter = 0;
        bitmapInfo.bmiHeader.biYPelsPerMeter = 0;
        bitmapInfo.bmiHeader.biClrUsed = 0;
        bitmapInfo.bmiHeader.biClrImportant = 0;

        // Paletted depths are widened to 24 bits internally, three bytes per pixel: 5 pixels at 8
        // bits give a 5-byte raw line but a 15-byte internal line. colorsNo is reset after the
        // palette has been built.
        if (realBitCount == 1 || realBitCount == 4 || realBitCount == 8) {
          intBitCount = 24;
          intLineWidth = FBitWidth * 3;
          bitmapInfo.bmiHeader.biBitCount = (ushort)intBitCount;
          colorsNo = 0;
        }
        else {
          intBitCount = realBitCount;
          intLineWidth = realLineWidth;
        }

        // Fills the palette from the first band; the loop count comes from its BandDataType.
        for (int i = 0; i < loader.SourceHandle.BandDataType; i++) {
          bitmapInfo.bmiColors[i] = Interop.NativeMethods.MakeRgbQuad(
            (byte)(loader.SourceHandle.ReadBandByte(i, 3) & 0xFF),
            (byte)(loader.SourceHandle.ReadBandByte(i, 2) & 0xFF),
            (byte)(loader.SourceHandle.ReadBandByte(i, 1) & 0xFF));
        }

        // The base setup runs only after the header and palette have been filled in.
        base.setUp();

        // The file age is read only when Path exists as a file; an SQL source may not have one.
        if (LorlaRel.NDK.Units.GisDefs.SafeFileExists(Path)) {
          FAge = (DateTime)LorlaRel.NDK.Units.GisDefs.GisFileAge(Path);
        }

        FFileInfo = Borland.Vcl.Units.SysUtils.Format(
          Strings.ResourceStrings.ResolveString(577584),
          new object[] {
            str_error,
            Borland.Vcl.Units.SysUtils.Format(
              Strings.ResourceStrings.ResolveString(577624),
              new object[] { ImageWidth, ImageHeight }
            ),
            str_bounds,
            DataSourceInfo,
            str_epsg
          });
      }
      catch (Exception) {
        // Any failure inside the block is rethrown as a file-read error, and the original
        // exception is not kept.
        throw new EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEREAD, Path, 0);
      }
    }

    /// <summary>
    /// Uses state.Name as the row to read, Count as the write position in _buffer starting at
    /// _offset, Layers as the first pixel column and Index as the pixel step. A 24-bit _start is a
    /// byte offset, so a _start of 30 gives column 10. Returns _bytes in every case that does not
    /// throw.
    /// </summary>
    protected internal override int GetRawLine(ref byte[] _buffer, int _offset, int _linenr, int _start, int _bytes)
    {
      LayerIndexState state = new LayerIndexState();
      state.Name = _linenr;
      int bytes;
      int result = _bytes;

      if (ImageDataSize != 0) {
        state.Count = _offset;
        state.Index = 0;
        if (realBitCount == 24) {
          bytes = _bytes;
          state.Layers = _start / 3;
        }
        else {
          state.Layers = _start;
          bytes = _bytes;
        }

        try {
          GdalNativeLoader loader = GdalDatasetHandle as GdalNativeLoader;

          // Pinned so that the native reads can write to stable addresses; the finally block
          // releases all three handles.
          GCHandle hOne = GCHandle.Alloc(BandOneBuffer, GCHandleType.Pinned);
          GCHandle hTwo = GCHandle.Alloc(BandTwoBuffer, GCHandleType.Pinned);
          GCHandle hThree = GCHandle.Alloc(BandThreeBuffer, GCHandleType.Pinned);
          try {
            IntPtr pOne = hOne.AddrOfPinnedObject();
            IntPtr pTwo = hTwo.AddrOfPinnedObject();
            IntPtr pThree = hThree.AddrOfPinnedObject();
            // Every read position must fall inside the shortest of the three buffers, or a read
            // error is thrown.
            int limit = Math.Min(BandOneBuffer.Length,
              Math.Min(BandTwoBuffer.Length, BandThreeBuffer.Length));

            // Each call fills one row, and only from bands that are open.
            FetchBand(this, ref state, loader.SourceHandle, 1, pOne);
            FetchBand(this, ref state, loader.TargetHandle, 1, pTwo);
            FetchBand(this, ref state, loader.CacheHandle, 1, pThree);

            // Each pass writes one byte per open band, cache first, then target, then source. With
            // three open bands, _offset 0 and _bytes 6, two passes run, using Index 0 and 1.
            while (state.Count < _offset + bytes) {
              int pos = state.Index + state.Layers;
              if (pos < 0 || pos >= limit) {
                throw new EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEREAD, Path, 0);
              }
              if (loader.CacheHandle != null && loader.CacheHandle.IsOpen) {
                CopyBandByte(ref state, ref _buffer, pThree);
              }
              if (loader.TargetHandle != null && loader.TargetHandle.IsOpen) {
                CopyBandByte(ref state, ref _buffer, pTwo);
              }
              if (loader.SourceHandle != null && loader.SourceHandle.IsOpen) {
                CopyBandByte(ref state, ref _buffer, pOne);
              }
              state.Index = state.Index + 1;
            }
          }
          finally {
            hOne.Free();
            hTwo.Free();
            hThree.Free();
          }
        }
        catch (Exception) {
          throw new EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEREAD, Path, 0);
        }
      }
      return result;
    }

    /// <summary>
    /// Asks an open band to fill the pinned buffer for row _state.Name, passing BlockWidth, a
    /// height of 1 and ImageDataSize; a closed band is skipped.
    /// </summary>
    private static void FetchBand(DRAROVEL_LayerGDAL _layer, ref LayerIndexState _state,
                                  GdalBands.GdalField _band, int _bitCount, IntPtr _ptr)
    {
      if (_band.IsOpen) {
        _band.ConfigureRaster(0, 0, _state.Name, _layer.BlockWidth, 1, _ptr, _layer.ImageDataSize, 1, _bitCount, 0, 0);
      }
    }

    /// <summary>
    /// Reads the byte at Index plus Layers and writes it at Count. Only Count advances here; the
    /// caller advances Index after all bands.
    /// </summary>
    private static void CopyBandByte(ref LayerIndexState _state, ref byte[] _buffer, IntPtr _ptr)
    {
      _buffer[_state.Count] = Marshal.ReadByte(_ptr, _state.Index + _state.Layers);
      _state.Count = _state.Count + 1;
    }

    /// <summary>
    /// Library path used by PreRecognize and setUp; when it is empty they fall back to a resource
    /// default.
    /// </summary>
    [Browsable(false)]
    public string DLLPath
    {
      get { return GdalDllPath; }
      set { GdalDllPath = value; }
    }

    /// <summary>
    /// When non-empty, setUp opens this source instead of Path.
    /// </summary>
    [Browsable(false)]
    public string SQLPath
    {
      get { return SqlSourcePath; }
      set { SqlSourcePath = value; }
    }

    /// Class info.
    [CLSCompliant(false)]
    [ComVisible(false)]
    public class GdalLayerDescriptor : DRAROVEL_LayerPixel.PixelLayerFactory
    {
      /// <summary>
      /// Created once by the static constructor.
      /// </summary>
      public static GdalLayerDescriptor Instance;

      public GdalLayerDescriptor()
      {
        FInstanceTypeHandle = typeof(DRAROVEL_LayerGDAL).TypeHandle;
        FClassParent = DRAROVEL_LayerPixel.PixelLayerFactory.Instance382;
      }

      static GdalLayerDescriptor()
      {
        Instance = new GdalLayerDescriptor();
      }

      public override object CreateInstance()
      {
        // Each call returns a new, not yet set up layer.
        return new DRAROVEL_LayerGDAL();
      }
    }
  }
}
