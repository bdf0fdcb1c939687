/*
 * Describes a raster output file and writes it row by row. A constructor sets the path, extent,
 * pixel size, tile limits, compression and DPI, then picks a subformat from the capability list
 * that prepareCapabilities builds. It may also save the coordinate system next to the file. Write
 * copies each 24-bit bitmap row into a byte buffer and passes it to the virtual writeLine, which
 * the base class leaves empty. writeWorldFile turns the extent and pixel size into two
 * georeferencing text files. The capability list lives from construction until doDestroy frees it.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using LorlaRel.NDK.Units;

namespace LorlaRel.NDK
{
    #region DRAROVEL_FilePixel
    [TUnitName("LorlaRel.NDK.GisFilePixel")]
    public class DRAROVEL_FilePixel : DRAROVEL_BaseObjectDisposable
    {
        #region .ctor
        /// <summary>
        /// Builds instances for the runtime class system; each CreateInstance overload forwards to
        /// the matching constructor, and the parent info links it into the disposable class
        /// hierarchy.
        /// </summary>
        [System.CLSCompliant(false), System.Runtime.InteropServices.ComVisible(false)]
        public class FilePixelFactory : DRAROVEL_BaseObjectDisposable.DisposableClassInfo
        {
          public static FilePixelFactory Instance;
          public FilePixelFactory() { FInstanceTypeHandle = typeof(DRAROVEL_FilePixel).TypeHandle; FClassParent = DRAROVEL_BaseObjectDisposable.DisposableClassInfo.DisposableClassInstance; }
          /// <summary>
          /// Creating the singleton here also forces DRAROVEL_FilePixel's static constructor to
          /// run, which in turn runs the GisFilePixel unit's class constructor.
          /// </summary>
          static FilePixelFactory() { Instance = new FilePixelFactory(); RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_FilePixel).TypeHandle); }
          public override System.Object CreateInstance() {
            System.Object result= new DRAROVEL_FilePixel();
            return result;
          }
          public virtual System.Object CreateInstance([In] string _path, [In] DRAROVEL_Extent _ext, [In] int _width, [In] int _height) {
            System.Object result= new DRAROVEL_FilePixel(_path, _ext, _width, _height);
            return result;
          }
          public virtual System.Object CreateInstance([In] string _path, [In] DRAROVEL_Extent _ext, [In] int _width, [In] int _height, [In] int _compression, [In] int _subformat, [In] int _dpi, [In] DRAROVEL_CSCoordinateSystem _cs) {
            System.Object result= new DRAROVEL_FilePixel(_path, _ext, _width, _height, _compression, _subformat, _dpi, _cs);
            return result;
          }
        }
        static DRAROVEL_FilePixel() { System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisFilePixel).TypeHandle); }

        /// <summary>
        /// Without path or size this only zeroes the tile sizes and builds the capability list, so
        /// no subformat is chosen.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
         public DRAROVEL_FilePixel(
           
         )
         {
                 FWriteTileWidth = 0;
                 FWriteTileHeight = 0;
                 prepareCapabilities();
         }

        /// <summary>
        /// Uses compression 90, subformat 0, DPI 300 and no coordinate system, so subformat 0 must
        /// be in the capability list or construction throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
         public DRAROVEL_FilePixel(
           [In] string _path,
           [In] DRAROVEL_Extent _ext,
           [In] int _width,
           [In] int _height
         ) : this(_path, _ext, _width, _height, 90, 0, 300, null)
         {
         }

        [MethodImpl(MethodImplOptions.NoInlining)]
         public DRAROVEL_FilePixel(
           [In] string _path,
           [In] DRAROVEL_Extent _ext,
           [In] int _width,
           [In] int _height,
           [In] int _compression,
           [In] int _subformat,
           [In] int _dpi,
           [In] DRAROVEL_CSCoordinateSystem _cs
         )
         {
          #region local variables
          int _loop;
          DRAROVEL_PixelCapabilities _cap;
          #endregion local variables

                 FWriteTileWidth = 0;
                 FWriteTileHeight = 0;
                 // prepareCapabilities is virtual, so a derived override runs here, before the
                 // derived constructor body, and its list must be ready before the subformat
                 // search below.
                 prepareCapabilities();

                 FPath = _path;
                 FWidth = _width;
                 FExtent = _ext;
                 FHeight = _height;
                 // Tiles are capped at 1024 pixels per side, for example a width of 3000 gives
                 // 1024 and a width of 500 gives 500.
                 FWriteTileWidth = System.Math.Min(1024, FWidth);
                 FWriteTileHeight = System.Math.Min(1024, FHeight);
                 // Compression is clamped to 0..100, so 150 becomes 100 and -5 becomes 0; DPI has
                 // a floor of 10, so 5 becomes 10.
                 FCompression = System.Math.Max(0, System.Math.Min(100, _compression));
                 FDpi = System.Math.Max(10, _dpi);
                 // A 24-bit format means 3 bytes per pixel, which is the factor Write uses for its
                 // byte offsets and counts.
                 FPixelFormat = TPixelFormat.pf24bit;

                 // The first capability with a matching Subformat wins, and every entry must be a
                 // DRAROVEL_PixelCapabilities. With only the base prepareCapabilities the list is
                 // empty, so the constructor throws.
                 for (_loop=0;_loop<=Capabilities.Count-1;++_loop){
                   _cap = Capabilities[_loop] as DRAROVEL_PixelCapabilities;
                   if (_cap.Subformat == _subformat){
                     subFormat = _cap;
                     break;
                   }
                 }
                 if (subFormat == null){
                   throw new EGIS_Exception(GisResource.GIS_RS_ERR_BADPIXELFORMAT, "", 0);
                 }

                 // The coordinate system is written as a separate WKT file, named from the path
                 // plus a resource suffix, only when one is given and the path is not an embedded
                 // SQL path.
                 if ((_cs != null) && !GisDefs.IsEmbeddedSQLPath(_path)){
                   _cs.SaveAsWKTFile(_path + Strings.ResourceStrings.ResolveString(56154));
                 }
         }
        #endregion .ctor

        #region DRAROVEL_FilePixelFields
        protected internal string FPath;
        protected internal int FWidth;
        protected internal int FHeight;
        protected internal int FWriteTileWidth;
        protected internal int FWriteTileHeight;
        protected internal DRAROVEL_Extent FExtent;
        protected internal int FCompression;
        protected internal int FDpi;
        protected internal TPixelFormat FPixelFormat;
        protected internal TObjectList FCapabilities;
        protected internal DRAROVEL_BusyEvent FOnBusy;
        /// <summary>
        /// Holds the capability entry chosen by the constructor; after a successful constructor it
        /// is non-null.
        /// </summary>
        protected internal DRAROVEL_PixelCapabilities subFormat;
        #endregion DRAROVEL_FilePixelFields

        #region method writeWorldFile
        [MethodImpl(MethodImplOptions.NoInlining)]
         protected internal void writeWorldFile(
           [In] DRAROVEL_Extent _extent,
           [In] String _ext,
           [In] DRAROVEL_CSCoordinateSystem _cs
         )
         {
         	double xy, yx;
         	TStringList wf;
         	Object _obj;

         	    // xy and yx are the size of one pixel in map units, for example an X range of
         	    // 0..1000 over 500 columns gives xy = 2, and a Y range of 0..400 over 200 rows
         	    // gives yx = 2.
         	    xy = (_extent.XMax- _extent.XMin)/Width;
                yx = (_extent.YMax- _extent.YMin)/Height;
                 wf = new TStringList();
                 try{
                    // The six values are the pixel width, two zero terms, the negated pixel height
                    // (rows run downward) and the centre of the top-left pixel; with the numbers
                    // above that centre is (1, 399).
                    wf.Text = SysUtils.Format(Strings.ResourceStrings.ResolveString(55694),
                      new object[]
                      {
                       GisDefs.DotFloatToStr(xy),
                         (Byte)0,
                         (Byte)0,
                       GisDefs.DotFloatToStr(-yx),
                       GisDefs.DotFloatToStr(_extent.XMin + 0.5*xy),
                       GisDefs.DotFloatToStr(_extent.YMax - 0.5*yx)
                      }
                      );
                    // The first text is saved beside the raster, with the path's extension
                    // replaced by the caller's _ext.
                    wf.SaveToFile(GisDefs.GetPathNoExt(Path) + _ext);

                    // The second text pairs map corners with pixel positions (0,0), (Width,0) and
                    // (Width,Height), then appends the MapInfo coordinate system text for _cs.
                    wf.Text = SysUtils.Format(Strings.ResourceStrings.ResolveString(55746),
                      new object[]
                      {
                       GisDefs.GetFileName(Path),
                       GisDefs.DotFloatToStr(Extent.XMin + 0.5*xy),
                       GisDefs.DotFloatToStr(Extent.YMax - 0.5*yx),
                       (Byte)0,
                       (Byte)0,
                       GisDefs.DotFloatToStr(Extent.XMax - 0.5*xy),
                       GisDefs.DotFloatToStr(Extent.YMax - 0.5*yx),
                       Width,
                       (Byte)0,
                       GisDefs.DotFloatToStr(Extent.XMax - 0.5*xy),
                       GisDefs.DotFloatToStr(Extent.YMin - 0.5*yx),
                       Width,
                       Height,
                       GisCsMapInfo.GisMapinfoCsToText(_cs)
                      }
                      );
                    wf.SaveToFile(GisDefs.GetPathNoExt(Path) + Strings.ResourceStrings.ResolveString(56142));
                 }
                 finally{_obj=wf; GisDefs.FreeObject(ref _obj); wf=_obj as TStringList;}
         }
        #endregion method writeWorldFile

        #region method writeLine
        /// <summary>
        /// The base version writes nothing and returns 0. Subclasses receive _bytes bytes of row
        /// _linenr, to be placed at byte offset _start within that row; Write ignores the result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
         protected internal virtual int writeLine(
           [In] byte[] _buffer,
           [In] int _linenr,
           [In] int _start,
           [In] int _bytes
         )
         {
          return 0;
         }
        #endregion method writeLine

        #region method prepareCapabilities
        [MethodImpl(MethodImplOptions.NoInlining)]
         protected internal virtual void prepareCapabilities(
           
         )
         {
                 // Passing true makes the list own its entries, so freeing it in doDestroy frees
                 // every capability object as well.
                 FCapabilities = new TObjectList(true);
         }
        #endregion method prepareCapabilities

        #region method doDestroy
        [MethodImpl(MethodImplOptions.NoInlining)]
         protected internal override void doDestroy(
           
         )
         {
          #region local variables
          Object _obj;
          #endregion local variables

           {
                 // The capability list is freed before base.doDestroy runs the rest of the
                 // teardown.
                 _obj=FCapabilities; GisDefs.FreeObject(ref _obj); FCapabilities=_obj as TObjectList;
                base.doDestroy();
            }
         }
        #endregion method doDestroy

        #region Write
        [MethodImpl(MethodImplOptions.NoInlining)]
         public virtual void Write(
           [In] int _x,
           [In] int _y,
           [In] TBitmap _bmp
         )
         {
          #region local variables
          int _loop;
          int _width;
          int _height;
          IntPtr _line;
          byte[] _buffer;
          #endregion local variables

         	// Writing is clipped at the right and bottom edges, for example FWidth 1000, _x 900
         	// and a 256-wide bitmap gives _width 100. If _x or _y is past the edge the size goes
         	// negative, the loop does not run, and Math.Max keeps the buffer length at zero or
         	// more.
         	_width = _bmp.Width;_height = _bmp.Height;
         	if (_width + _x > FWidth){_width = FWidth - _x;}
         	if (_height + _y > FHeight){_height = FHeight - _y;}
            for (_loop=0;_loop<=_height-1;++_loop){
              // The bitmap indexer gives a pointer to row _loop; only its first _width*3 bytes are
              // copied, so the bitmap's own left part is written even when the right part is
              // clipped.
              _line=_bmp[_loop];
              _buffer = new byte[System.Math.Max(0, _width*3)];
              Marshal.Copy(_line, _buffer, 0, _buffer.Length);
              // With the example above, each row writes 300 bytes starting at byte offset 2700 of
              // target row _y + _loop.
              writeLine(_buffer, _y + _loop, _x*3, _width*3);
            }
         }
        #endregion Write

        #region WriteGrid
        /// <summary>
        /// The base class ignores grid data; only subclasses that override this write it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
         public virtual void WriteGrid(
           [In] int _x,
           [In] int _y,
           [In] float[][] _grd
         )
         {
         }
        #endregion WriteGrid

        #region FinalizeWrite
        /// <summary>
        /// Does nothing in the base class, so callers may call it on any instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
         public virtual void FinalizeWrite(
           
         )
         {
         }
        #endregion FinalizeWrite

        #region Properties
        #region Path
        /// <summary>
        /// Browsable(false) hides these read-only values from designer property grids; they only
        /// report what the constructor set.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public string Path
        {
          [MethodImpl(MethodImplOptions.NoInlining)]
          get{
            return FPath;
          }
        }
        #endregion Path
        #region Width
        [System.ComponentModel.Browsable(false)]
        public int Width
        {
          [MethodImpl(MethodImplOptions.NoInlining)]
          get{
            return FWidth;
          }
        }
        #endregion Width
        #region Height
        [System.ComponentModel.Browsable(false)]
        public int Height
        {
          [MethodImpl(MethodImplOptions.NoInlining)]
          get{
            return FHeight;
          }
        }
        #endregion Height
        #region WriteTileWidth
        [System.ComponentModel.Browsable(false)]
        public int WriteTileWidth
        {
          [MethodImpl(MethodImplOptions.NoInlining)]
          get{
            return FWriteTileWidth;
          }
        }
        #endregion WriteTileWidth
        #region WriteTileHeight
        [System.ComponentModel.Browsable(false)]
        public int WriteTileHeight
        {
          [MethodImpl(MethodImplOptions.NoInlining)]
          get{
            return FWriteTileHeight;
          }
        }
        #endregion WriteTileHeight
        #region Extent
        [System.ComponentModel.Browsable(false)]
        public DRAROVEL_Extent Extent
        {
          [MethodImpl(MethodImplOptions.NoInlining)]
          get{
            return FExtent;
          }
        }
        #endregion Extent
        #region Compression
        [System.ComponentModel.Browsable(false)]
        public int Compression
        {
          [MethodImpl(MethodImplOptions.NoInlining)]
          get{
            return FCompression;
          }
        }
        #endregion Compression
        #region Dpi
        [System.ComponentModel.Browsable(false)]
        public int Dpi
        {
          [MethodImpl(MethodImplOptions.NoInlining)]
          get{
            return FDpi;
          }
        }
        #endregion Dpi
        #region PixelFormat
        [System.ComponentModel.Browsable(false)]
        public TPixelFormat PixelFormat
        {
          [MethodImpl(MethodImplOptions.NoInlining)]
          get{
            return FPixelFormat;
          }
        }
        #endregion PixelFormat
        #region Capabilities
        [System.ComponentModel.Browsable(false)]
        public TObjectList Capabilities
        {
          [MethodImpl(MethodImplOptions.NoInlining)]
          get{
            return FCapabilities;
          }
        }
        #endregion Capabilities
        #region Busy
        [System.ComponentModel.Browsable(false)]
        public event DRAROVEL_BusyEvent Busy
        {
          // Synchronized locks the instance during add and remove, so concurrent subscriptions do
          // not lose handlers in the combined delegate.
          [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
          add{
            FOnBusy=(DRAROVEL_BusyEvent)Delegate.Combine(FOnBusy, value);
          }
          [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
          remove{
            FOnBusy=(DRAROVEL_BusyEvent)Delegate.Remove(FOnBusy, value);
          }
        }
        #endregion Busy
        #endregion Properties
    }
    #endregion DRAROVEL_FilePixel
}
