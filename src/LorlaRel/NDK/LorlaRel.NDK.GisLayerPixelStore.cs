/*
 * Exposes a tiled pixel store as a raster layer, with each tile read from a bitmap stream. setUp
 * reads the store path and a reference point from a settings file, opens the store and derives the
 * pixel scale and the overall raster size from the store's extent and pixel size. Draw and Locate
 * move through the store's cells. Before a cell's pixels are used, ReadBitmapHeader loads that
 * cell's bitmap headers, so the per-cell fields and setUpInternal match it, and GetRawLine then
 * copies scan lines from the cell's bitmap memory. A nested factory creates instances of the
 * layer.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Vcl;
using LorlaRel.NDK.Units;

namespace LorlaRel.NDK
{
  /// <summary>
  ///   Class for pixel layer in Store format.
  /// </summary>
  /// <remarks>
  ///   Class for pixel layer in Store format.
  /// </remarks>
  public class DRAROVEL_LayerPixelStore : DRAROVEL_LayerPixel
  {
    /// <summary>
    /// Created and opened in setUp and released in Dispose. Its current cell (Cell()) is the one
    /// that ReadBitmapHeader, GetRawLine and Locate work on.
    /// </summary>
    internal DRAROVEL_PixelStore PixelStore ;

    /// <summary>
    ///   Native access to underlying Store.
    /// </summary>
    /// <remarks>
    ///   Native access to underlying Store.
    /// </remarks>
    [Browsable(false)]
    public DRAROVEL_PixelStore Store
    {
      get { return PixelStore ; }
    }

    #region ReadBitmapHeader

    internal void ReadBitmapHeader(
    )
    {
      // The fields are read one after another, so the stream must start at 0 for each cell's
      // header. Otherwise a second call would read from the end of the previous header.
      PixelStore .Cell() .Stream .Position = 0  ;

      #region fileHeader
      PixelStore .Cell() .Stream.Read (
            ref fileHeader .bfType 
          ) ;
      
      PixelStore .Cell() .Stream .Read(
            ref fileHeader .bfSize 
          ) ;
      
      PixelStore .Cell().Stream .Read(
            ref fileHeader .bfReserved1 
          ) ;
      
      PixelStore .Cell().Stream .Read(
            ref fileHeader .bfReserved2 
          ) ;
      
      PixelStore .Cell() .Stream .Read(
            ref fileHeader .bfOffBits 
          ) ;
      
      // bitsOffset is where the pixel data begins in the cell stream, taken from the file header.
      bitsOffset = ( int )fileHeader .bfOffBits  ;
        
      #endregion fileHeader

      #region bitmapInfo
        PixelStore .Cell() .Stream .Read(
          ref bitmapInfo .bmiHeader .biSize 
        ) ;

        PixelStore .Cell().Stream .Read(
          ref bitmapInfo .bmiHeader .biWidth 
        ) ;

        PixelStore .Cell().Stream .Read(
          ref bitmapInfo .bmiHeader .biHeight 
        ) ;

        PixelStore .Cell() .Stream.Read(
          ref bitmapInfo .bmiHeader .biPlanes 
        ) ;

        PixelStore .Cell().Stream .Read (
          ref bitmapInfo .bmiHeader .biBitCount 
        ) ;

        PixelStore .Cell() .Stream .Read (
          ref bitmapInfo .bmiHeader .biCompression 
        ) ;

        PixelStore .Cell() .Stream .Read (
          ref bitmapInfo .bmiHeader .biSizeImage 
        ) ;

        PixelStore .Cell().Stream .Read (
          ref bitmapInfo .bmiHeader .biXPelsPerMeter 
        ) ;

        PixelStore .Cell() .Stream.Read (
          ref bitmapInfo .bmiHeader .biYPelsPerMeter 
        ) ;

        PixelStore .Cell() .Stream.Read (
          ref bitmapInfo .bmiHeader .biClrUsed 
        ) ;

        PixelStore .Cell() .Stream.Read (
          ref bitmapInfo .bmiHeader .biClrImportant 
        ) ;

        // 256 palette entries are always read, whatever the bit count or biClrUsed.
        for(                  int i = 0 ; i < 256 ; i++  ) {

          PixelStore .Cell() .Stream .Read (
            ref bitmapInfo .bmiColors [ i ] 
          ) ;
        }
        imageSize = ( int )bitmapInfo .bmiHeader .biSizeImage  ;

        unsafe {
          fixed ( tagBITMAPINFOHEADER* pBitmapInfoHeader = &bitmapInfo .bmiHeader ) {
        // A nonzero biClrUsed wins. Otherwise the palette size follows from the bit depth, for
        // example 8 bits gives 1 << 8 = 256 colours.
        if                                       ( ( *pBitmapInfoHeader ).biClrUsed != 0
                                          ) {
          colorsNo = ( int )( *pBitmapInfoHeader ).biClrUsed  ;
        }
        else {
          switch (                  ( *pBitmapInfoHeader ).biBitCount
          ) {
            case 1:
            case 4:
            case 8:
            {
              colorsNo = 1 <<   ( *pBitmapInfoHeader ).biBitCount  ;
              break ;
            }
            default:
            {
              // Deeper formats have no palette, and only uncompressed data (biCompression 0) is
              // accepted for them.
              colorsNo = 0  ;
              if                                       ( ( *pBitmapInfoHeader ).biCompression != 0
                                                ) {
                throw new EGIS_Exception(
                        "", "", 0
                      ) ;
              }
              break ;
            }
          }
        }

        int paint24Width =   bitmapInfo .bmiHeader .biWidth  ;

        realBitCount = bitmapInfo .bmiHeader .biBitCount  ;
        // Bytes per source row, rounded up to whole bytes. For example, width 10 at 1 bit gives
        // (10 + 7) / 8 = 2.
        realLineWidth = ( paint24Width * realBitCount + 7 ) / 8 ;

        // 1-bit cells are handled as 24-bit internally. The internal row of width * 3 bytes is
        // padded to a multiple of 4, so width 10 gives 30, padded to 32, and the header's bit
        // count is rewritten to 24 to match.
        if                                       ( realBitCount == 1
                                          ) {
          intBitCount = 24 ;
          intLineWidth = paint24Width * 3 ;

          while                                       (
                                      ( intLineWidth % 4
                                      ) != 0 ) {
            intLineWidth++  ;
          }

          bitmapInfo .bmiHeader .biBitCount = ( ushort )( intBitCount
                                            ) ;
        }
        else
        {
          intBitCount = realBitCount  ;
          intLineWidth = realLineWidth  ;
        }
          }
        }

      #endregion bitmapInfo

      // Runs after every field above is set, so the internal setup sees this cell's dimensions and
      // format.
      setUpInternal (
      ) ;
    }
    
    #endregion ReadBitmapHeader

    #region SetUp

    internal protected override void setUp(
    )
    {

       try
       {

      // The settings file path is resolved from the layer Path.
      TIniFile ini_file =  new TIniFile(  GisDefs.GetPathAbsolute (
                 "", Path )  ) ;
      string path ;
      double x0 ;
      double y0 ;
      try
      {
        path = ini_file.ReadString(  Strings.ResourceStrings .ResolveString (402954
                     ), Strings.ResourceStrings .ResolveString (402986), ""  ) ;
        // Both coordinates are parsed with a dot as the decimal separator, whatever the locale.
        // Together they form the store's CardinalPoint.
        x0 = GisDefs.DotStrToFloat( ini_file.ReadString(
                     Strings.ResourceStrings .ResolveString (403010), Strings.ResourceStrings .ResolveString(403042), Strings.ResourceStrings .ResolveString (403076 )  ) ) ;
        y0 = GisDefs.DotStrToFloat( ini_file.ReadString(
                     Strings.ResourceStrings .ResolveString (403082), Strings.ResourceStrings .ResolveString( 403114), Strings.ResourceStrings .ResolveString (403148 )  ) ) ;
      } finally {
        ini_file.Free() ;
      }

         PixelStore = new DRAROVEL_PixelStore (
          ) ;
         PixelStore.Path = path ;
         PixelStore.CardinalPoint = GisDefs.GisPoint (
           x0, y0 ) ;

        		// The store is opened with the working directory switched to the layer's
        		// directory, so a relative store path resolves against it. The finally block
        		// restores the previous directory even if Open throws.
        		string dir_restore = GisDefs.ChangeDir ( Path
                      ) ;
        		try {
              PixelStore.Open (
              ) ;
            }
            finally {
              GisDefs.RestoreDir ( dir_restore
                      ) ;
            }

       scaleX = PixelStore.PixelWidth ;
       // Negated because raster rows run downwards while map Y grows upwards.
       scaleY = -PixelStore.PixelHeight ;

       FBitWidth = 0 ;
       FCellWidth = 0 ;
       FBitHeight = 0 ;
       FCellHeight = 0 ;
        
       // A zero pixel size leaves both sizes at 0 and avoids a division by zero. For example, an
       // extent 1000 wide with pixel width 0.5 gives FBitWidth 2000.
       if   ( PixelStore.PixelWidth != 0
        ) {
         FBitWidth = ( int )Math .Round (
              ( PixelStore.Extent .XMax - PixelStore.Extent .XMin ) / PixelStore
               .PixelWidth  )  ;
         FCellWidth =   PixelStore .CellWidth  ;
       }

       if   ( PixelStore.PixelHeight != 0
        ) {
         FBitHeight = ( int )Math .Round (
              ( PixelStore.Extent .YMax - PixelStore.Extent .YMin ) / PixelStore
               .PixelHeight  )  ;
         FCellHeight =   PixelStore .CellHeight  ;
       }

       // Set to 24 before base.setUp. ReadBitmapHeader later replaces these with each cell's real
       // values.
       realBitCount = 24 ;
       intBitCount = 24 ;

       base.setUp (
       );
        
       Extent = PixelStore .Extent  ;
       }

       catch (
        Exception
       )
       {
        // Any failure in setup, including a failed store open, is reported as a file read error
        // for this layer's Path.
        throw new EGIS_Exception(
               GisResource.GIS_RS_ERR_FILEREAD,
               Path,
               0
               ) ;
       }
    }
    
    #endregion SetUp

    #region ReadScanLine

    /// <summary>
    ///   Read pixel linewise.
    /// </summary>
    /// <param name="_buffer">
    ///   buffer to fill
    /// </param>
    /// <param name="_offset">
    ///   offset
    /// </param>
    /// <param name="_linenr">
    ///   line number
    /// </param>
    /// <param name="_start">
    ///   start pixel offset
    /// </param>
    /// <param name="_bytes">
    ///   bytes to read
    /// </param>
    internal protected override int GetRawLine(ref byte[] _buffer,
                            [In] int _offset,
                            [In] int _linenr,
                            [In] int _start,
                            [In] int _bytes
                        ) {

      int nr = 0 ;
      try {
      // bp points to row _linenr of the current cell's bitmap memory.
      IntPtr bp = PixelStore.Cell().Bitmap[ _linenr ];

      // 1 << 3 << 2 is 32. 32-bit pixels are reduced to 3-byte pixels by dropping the fourth byte
      // of each.
      if(realBitCount == 1 << 3 << 2) {
        // _start and _bytes count 3-byte output pixels. _start 30 is pixel 10, so reading starts
        // at source byte 40, and _bytes 9 copies 3 pixels.
        for(int src = _start / 3 << 2, dst = 0, last = _bytes / 3 - 1, i = 0; i <= last; i++) {
          _buffer[ _offset + dst ] = Marshal.ReadByte(
            bp, src + 4 * i ) ;

          _buffer[ _offset + dst + 1 ] =
              Marshal.ReadByte(
            bp, src + 4 * i + 1 ) ;

          _buffer[ _offset + dst + 2 ] =
              Marshal.ReadByte(
            bp, src + 4 * i + 2 ) ;

          dst += 3 ;
        }
      }
      else {

        // Other depths are copied byte for byte from offset _start, first into a temporary array
        // and then into _buffer at _offset.
        byte[] line = new byte[ _bytes < 0 ? 0 : _bytes ] ;

        Marshal.Copy(
          IntPtr.Add( bp, _start ),
              line,
              0,
              _bytes
        ) ;

        for(int src = 0, last = _bytes - 1, i = 0; i <= last; i++) {
          _buffer[ _offset ] = line[ src ] ;
          _offset++ ;
          src++ ;
        }
      }
      // Reports the requested byte count as the amount read.
      nr = _bytes ;
      }

      catch(Exception) {
        throw new
                EGIS_Exception(
          GisResource.GIS_RS_ERR_FILEREAD,
          Path,
          0
        ) ;
      }

      return nr ;
    }
    
    #endregion ReadScanLine

    /// <summary>
    ///   Default constructor.
    /// </summary>
    public DRAROVEL_LayerPixelStore(
    ) : base(
    )
    {
      // Marks the layer as persistent, that is, backed by stored data.
      FSubType |= DRAROVEL_LayerSubType .gisLayerSubTypePersistent  ;
    }

    #region Dispose

    public override void Dispose()
    {
      // Disposed_ makes repeated calls free the store and call base.Dispose only once.
      if (!Disposed_)
      {
        // FreeObject takes an object by ref, so the store goes through a local and is cast back.
        // PixelStore ends up holding whatever FreeObject leaves in the local.
        object store = PixelStore; GisDefs. FreeObject(ref store); PixelStore =
         store as DRAROVEL_PixelStore;            base.Dispose();
        Disposed_ = true;
      }
    }
    #endregion Dispose

    #region Locate

    public override bool Locate (
      [In] DRAROVEL_Point  _ptg     ,
      ref Borland.Vcl.tagRGBTRIPLE _rgbMapped ,
      ref double[] _nativesVals     ,
      ref bool _transparency
    )
    {
      bool                     retVal = false ;
      bool                     found  = false ;
      DRAROVEL_Extent              cell_extent  ;
      DRAROVEL_Point               ip ;

      if(
               ( _ptg.X < Extent.XMin
               ) ||
               ( _ptg.X > Extent.XMax
               ) ||
               ( _ptg.Y < Extent.YMin
               ) ||
               ( _ptg.Y > Extent.YMax
               ) ) {
        // Points outside the layer extent are rejected before any cell is searched.
        return false ;
      }

      if ( Viewer.InIncrementalPaint && (!IncrementalPaint)
        ) {
        return false ;
      }

      cell_extent = PixelStore .Cell() .Extent  ;
      found = false  ;

      // The current cell is used directly when it contains the point. Otherwise the cells in the
      // visible scope are scanned, and the first one containing the point is taken and its header
      // loaded.
      if(
               ( _ptg.X < cell_extent.XMin
               ) ||
               ( _ptg.X > cell_extent.XMax
               ) ||
               ( _ptg.Y < cell_extent.YMin
               ) ||
               ( _ptg.Y > cell_extent.YMax
               ) ) {
        PixelStore .SetScope (
          GisDefs.GisCommonExtent (
            drawExtent(), Extent ), Viewer .Zoom
        ) ;

        PixelStore .MoveFirst(
              ) ;

        while(           !   PixelStore .Eof(
             )) {
          cell_extent = PixelStore .Cell() .Extent  ;

          if(
                         ( _ptg.X >= cell_extent.XMin
                         ) &&
                         ( _ptg.X <= cell_extent.XMax
                         ) &&
                         ( _ptg.Y >= cell_extent.YMin
                         ) &&
                         ( _ptg.Y <= cell_extent.YMax
                         )                  ) {
            ReadBitmapHeader (
            ) ;

            found = true  ;
            break ;
          }

          PixelStore .MoveNext (
          ) ;
        }
      }
      else {
        found = true  ;
      }

      if(           found
          ) {
        // Scales map to cell pixels. For example, a cell 100 map units wide with CellWidth 50
        // gives x_scale 0.5, so ptg.X = XMin + 40 maps to Extent.XMin + 20.
        double x_scale = CellWidth /
                   ( cell_extent.XMax - cell_extent.XMin ) ;
        double y_scale = CellHeight /
                   ( cell_extent.YMax - cell_extent.YMin ) ;

        // The point is moved into the layer's own coordinate frame so that base.Locate reads the
        // pixel from the loaded cell. Y is measured down from the cell's top edge.
        ip = GisDefs.GisPoint (
          ( _ptg.X - cell_extent.XMin ) * x_scale +
               Extent.XMin , Extent.YMax - ( cell_extent.YMax -
                _ptg.Y ) * y_scale
         ) ;

        retVal = base.Locate (
               ip, ref _rgbMapped, ref _nativesVals, ref _transparency
             ) ;
      }

      return retVal ;
    }
    #endregion Locate

    #region Draw

    public override bool Draw(
    )
    {
      bool  retVal = false ;
      if(
            Viewer.InIncrementalPaint && (!IncrementalPaint)
        ) {
        return retVal ;
      }

      // Limits the cells to those overlapping both the visible area and the layer extent at the
      // current zoom.
      PixelStore .SetScope (
        GisDefs.GisCommonExtent (
          drawExtent(), Extent ), Viewer .Zoom
      ) ;

      PixelStore .MoveFirst(
            ) ;

      while(           !   PixelStore .Eof(
           )) {
        // Each cell's header must be loaded before it is drawn, because line widths and bit counts
        // can differ between cells.
        ReadBitmapHeader (
        ) ;

        retVal = drawInternalPS (
          PixelStore .Cell() .Extent, PixelStore .CellMode  ) ;

        PixelStore .MoveNext (
        ) ;
      }

      // Holds only the last cell's drawInternalPS result, or false when the scope has no cells.
      return retVal ;
    }
    #endregion Draw

    #region PreRecognize

    public override bool PreRecognize(
      [In] string _path ,
      ref string _newPath
                ) {
      bool  retVal = false ;
      string path = null ;

      // The layer is recognised only when the path carries a non-empty value for the named SQL
      // parameter. _newPath is left unchanged.
      GisDefs.GetSQLParamFromPath ( _path,
                                              Strings .ResourceStrings .ResolveString (
                                              403154), ref path ) ;
      if(
              !string.IsNullOrEmpty( path
              )
               ) {
        retVal = true  ;
      }

      return retVal ;
    }
    #endregion PreRecognize

    #region PixelStoreClassInfo

    [ComVisible(false)]
    [CLSCompliant(false)]
    public class PixelStoreClassInfo : DRAROVEL_LayerPixel.PixelLayerFactory 
    {
      
      public static DRAROVEL_LayerPixelStore .PixelStoreClassInfo Instance;
      
      static PixelStoreClassInfo(
       ) 
      {
        // Instance is created once, when the factory type is first used.
        Instance = new DRAROVEL_LayerPixelStore .PixelStoreClassInfo ( ) ;
        // Forces the layer class's static initialisation to run as well.
        RuntimeHelpers.RunClassConstructor( typeof(DRAROVEL_LayerPixelStore).TypeHandle );
      }
      
      #region instance management

      public PixelStoreClassInfo(
       ) : base(
      )
      {
        FInstanceTypeHandle = typeof(  DRAROVEL_LayerPixelStore ).TypeHandle;
        // Links this factory under the generic pixel layer factory.
        FClassParent = DRAROVEL_LayerPixel.PixelLayerFactory.Instance382 ;
      }
      
      #endregion instance management
      
      #region CreateInstance

      public override object CreateInstance(
       )
      {
        return new DRAROVEL_LayerPixelStore ( );
      }
        
      #endregion CreateInstance
    }

    #endregion PixelStoreClassInfo
  }
}
