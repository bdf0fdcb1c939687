/*
 * Writes an uncompressed 24-bit bitmap raster to a file on disk. The full constructor checks the
 * pixel format, writes a world file, fills both header records, opens the file stream and writes
 * the headers one field at a time. After that, writeLine seeks into the pixel area and stores one
 * row's bytes per call, counting rows from the end of the data back toward the header. The stream,
 * the headers and the padded row width set in the constructor are shared by writeLine and released
 * in doDestroy. The nested Factory builds instances through the same constructors.
 */
using System;
using Borland.Vcl;
using LorlaRel.NDK;
using System.Runtime.InteropServices;
using Borland.Delphi;
using System.Runtime.CompilerServices;

namespace LorlaRel.NDK
{
    [TUnitName("LorlaRel.NDK.GisFileBMP")]
    public class DRAROVEL_FileBMP : DRAROVEL_FilePixel
    {
        /// <summary>
        /// Opened only by the full constructor, so it must exist before writeLine is called;
        /// doDestroy frees it.
        /// </summary>
        protected internal DRAROVEL_FileStream fileStream;
        protected internal tagBITMAPFILEHEADER fileHeader;
        protected internal tagBITMAPINFOHEADER infoHeader;
        /// <summary>
        /// Bytes per stored row, padded to a multiple of four. For example, Width 10 gives 3*11/4 =
        /// 8, shifted left by 2 = 32 bytes for 30 bytes of pixel data.
        /// </summary>
        protected internal int bitLineWidth;
        /// <summary>
        /// Set to true by the full constructor only.
        /// </summary>
        protected internal bool writeMode;
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override int writeLine([In] byte[] _buffer, [In] int _linenr, [In] int _start, [In] int _bytes)
        {
            int result;
            try {
                int offset = (int)fileHeader.bfOffBits + (int)infoHeader.biSizeImage + _start - (_linenr + 1) * bitLineWidth;
                fileStream.Seek(offset, TSeekOrigin.soBeginning);
                result = fileStream.Write(_buffer, _bytes);
            } catch (System.Exception e) {
                // Any seek or write failure is first recorded as the current exception object. It
                // is then replaced by an EGIS_Exception, so callers see only that exception type.
                System.Exception error = e;
                Borland.Delphi.Units.System.ExceptionObject = error;
                throw new EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_BADPIXELFORMAT, "", 0);
            }
            return result;
        }

        /// <summary>
        /// Keeps every capability the base class adds and appends one more: 24-bit and
        /// uncompressed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void prepareCapabilities()
        {
            base.prepareCapabilities();
            this.Capabilities.Add((new DRAROVEL_PixelCapabilities(TPixelFormat.pf24bit, false, 0, DRAROVEL_CompressionType.gisCompressionTypeNone)));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void doDestroy()
        {
            // A ref argument must match the parameter type exactly, so the typed field goes
            // through an object local. Whatever FreeObject leaves there is stored back before the
            // base teardown runs.
            object o = this.fileStream;
            LorlaRel.NDK.Units.GisDefs.FreeObject(ref o);
            this.fileStream = o as DRAROVEL_FileStream;
            base.doDestroy();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public unsafe DRAROVEL_FileBMP([In] string _path, [In] DRAROVEL_Extent _ext, [In] int _width, [In] int _height, [In] int _compression, [In] int _subformat, [In] int _dpi, [In] DRAROVEL_CSCoordinateSystem _cs) : base(_path, _ext, _width, _height, _compression, _subformat, _dpi, _cs)
        {
            Bootstrap.RuntimeInitializer.Initialize();
            this.writeMode = true;
            // Only pf24bit is accepted. Any other format throws before the world file or the data
            // file is touched.
            if (this.subFormat.PixelFormat == TPixelFormat.pf24bit) {
                this.infoHeader.biBitCount = 24;
                this.bitLineWidth = 3 * (this.Width + 1) / 4 << 2;
                this.FPixelFormat = TPixelFormat.pf24bit;
            } else {
                throw new EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_BADPIXELFORMAT, "", 0);
            }
            // The world file is written before the data file is opened.
            this.writeWorldFile(_ext, Strings.ResourceStrings.ResolveString(586448), _cs);
            this.infoHeader.biSize = (uint)(sizeof(tagBITMAPINFOHEADER));
            this.infoHeader.biPlanes = 1;
            this.infoHeader.biHeight = this.Height;
            this.infoHeader.biWidth = this.Width;
            // The padded row width times the row count, e.g. 32 × 4 = 128. writeLine uses this
            // value to locate the end of the pixel area.
            this.infoHeader.biSizeImage = (uint)(this.bitLineWidth * _height);
            this.infoHeader.biClrUsed = 0u;
            // For example, dpi 300 gives 300 × 39.37085375696372 = 11811.256, which rounds to
            // 11811. The same value is reused for the vertical resolution.
            this.infoHeader.biXPelsPerMeter = (int)System.Math.Round(_dpi * 39.37085375696372);
            this.infoHeader.biYPelsPerMeter = this.infoHeader.biXPelsPerMeter;
            this.infoHeader.biCompression = 0u;
            // Pixel data starts right after the two headers, at the sum of their struct sizes.
            this.fileHeader.bfOffBits = (uint)(sizeof(tagBITMAPFILEHEADER) + sizeof(tagBITMAPINFOHEADER));
            this.fileHeader.bfType = 19778;
            this.fileHeader.bfSize = this.fileHeader.bfOffBits;
            this.fileStream = new DRAROVEL_FileStream(_path, ushort.MaxValue);
            // Fields are written one by one in header order, so the file layout follows this
            // sequence and not the in-memory struct layout. The pixel area past bfOffBits is
            // filled later by writeLine.
            this.fileStream.Write(this.fileHeader.bfType);
            this.fileStream.Write(this.fileHeader.bfSize);
            this.fileStream.Write(this.fileHeader.bfReserved1);
            this.fileStream.Write(this.fileHeader.bfReserved2);
            this.fileStream.Write(this.fileHeader.bfOffBits);
            this.fileStream.Write(this.infoHeader.biSize);
            this.fileStream.Write(this.infoHeader.biWidth);
            this.fileStream.Write(this.infoHeader.biHeight);
            this.fileStream.Write(this.infoHeader.biPlanes);
            this.fileStream.Write(this.infoHeader.biBitCount);
            this.fileStream.Write(this.infoHeader.biCompression);
            this.fileStream.Write(this.infoHeader.biSizeImage);
            this.fileStream.Write(this.infoHeader.biXPelsPerMeter);
            this.fileStream.Write(this.infoHeader.biYPelsPerMeter);
            this.fileStream.Write(this.infoHeader.biClrUsed);
            this.fileStream.Write(this.infoHeader.biClrImportant);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static DRAROVEL_FileBMP()
        {
            Bootstrap.RuntimeInitializer.Initialize();
            // Forces the class constructor of the GisFileBMP unit type before this class is used.
            RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisFileBMP).TypeHandle);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DRAROVEL_FileBMP() : base()
        {
            Bootstrap.RuntimeInitializer.Initialize();
        }

        /// <summary>
        /// Convenience overload that forwards compression 90, subformat 0, dpi 300 and no
        /// coordinate system to the full constructor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DRAROVEL_FileBMP([In] string _path, [In] DRAROVEL_Extent _ext, [In] int _width, [In] int _height) : this(_path, _ext, _width, _height, 90, 0, 300, null)
        {
            Bootstrap.RuntimeInitializer.Initialize();
        }

        /// <summary>
        /// Creates instances by type. Instance is set in its static constructor, and its parent
        /// link points at the pixel-file factory's instance.
        /// </summary>
        [CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class Factory : DRAROVEL_FilePixel.FilePixelFactory
        {
            public static DRAROVEL_FileBMP.Factory Instance;
            [MethodImpl(MethodImplOptions.NoInlining)]
            public Factory() : base()
            {
                Bootstrap.RuntimeInitializer.Initialize();
                this.FInstanceTypeHandle = typeof(DRAROVEL_FileBMP).TypeHandle;
                this.FClassParent = DRAROVEL_FilePixel.FilePixelFactory.Instance;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            static Factory()
            {
                Bootstrap.RuntimeInitializer.Initialize();
                Instance = new DRAROVEL_FileBMP.Factory();
                RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_FileBMP).TypeHandle);
            }

            /// <summary>
            /// Each CreateInstance overload maps onto the constructor with the same parameters.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override object CreateInstance([In] string _path, [In] DRAROVEL_Extent _ext, [In] int _width, [In] int _height, [In] int _compression, [In] int _subformat, [In] int _dpi, [In] DRAROVEL_CSCoordinateSystem _cs)
            {
                object result = new DRAROVEL_FileBMP(_path, _ext, _width, _height, _compression, _subformat, _dpi, _cs);
                return result;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override object CreateInstance()
            {
                object result = new DRAROVEL_FileBMP();
                return result;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override object CreateInstance([In] string _path, [In] DRAROVEL_Extent _ext, [In] int _width, [In] int _height)
            {
                object result = new DRAROVEL_FileBMP(_path, _ext, _width, _height);
                return result;
            }
        }
    }
}
