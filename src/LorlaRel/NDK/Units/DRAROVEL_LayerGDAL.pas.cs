/*
 * Registers a GDAL layer format with GisRegistredLayers and declares the native GDAL entry points
 * needed to read rasters. A static constructor runs the runtime initializer and then the
 * registration, in that order, once per application domain, before the first use of any static
 * member. Each extern binds to a decorated stdcall export of gdal17.dll, and strings are
 * marshalled as ANSI. The two driver-name wrappers copy native text into managed strings. The
 * declarations follow GDAL's usual sequence: open a dataset, read its size, bands, georeferencing
 * and palette, read pixels with RasterIO, then close the handle.
 */
namespace LorlaRel.NDK.Units {
    using System;

    /// <summary>
    /// GDAL raster layer.
    /// </summary>
    public sealed class GisLayerGDAL {

        /// <summary>
        /// Twenty-eight internal static handles that every caller in the assembly shares. They
        /// start as IntPtr.Zero, and nothing in this class assigns them.
        /// </summary>
        internal static IntPtr GdalHandle01;
        internal static IntPtr GdalHandle02;
        internal static IntPtr GdalHandle03;
        internal static IntPtr GdalHandle04;
        internal static IntPtr GdalHandle05;
        internal static IntPtr GdalHandle06;
        internal static IntPtr GdalHandle07;
        internal static IntPtr GdalHandle08;
        internal static IntPtr GdalHandle09;
        internal static IntPtr GdalHandle10;
        internal static IntPtr GdalHandle11;
        internal static IntPtr GdalHandle12;
        internal static IntPtr GdalHandle13;
        internal static IntPtr GdalHandle14;
        internal static IntPtr GdalHandle15;
        internal static IntPtr GdalHandle16;
        internal static IntPtr GdalHandle17;
        internal static IntPtr GdalHandle18;
        internal static IntPtr GdalHandle19;
        internal static IntPtr GdalHandle20;
        internal static IntPtr GdalHandle21;
        internal static IntPtr GdalHandle22;
        internal static IntPtr GdalHandle23;
        internal static IntPtr GdalHandle24;
        internal static IntPtr GdalHandle25;
        internal static IntPtr GdalHandle26;
        internal static IntPtr GdalHandle27;
        internal static IntPtr GdalHandle28;

        /// <summary>
        /// The CLR runs this once, before any static member is first used, so a call to an extern
        /// here also triggers registration. Initialize finishes before RegisterGdalLayer starts.
        /// Because of this, registration never runs against an uninitialized runtime, even if
        /// someone reorders the two lines.
        /// </summary>
        static GisLayerGDAL() {
            Bootstrap.RuntimeInitializer.Initialize();
            RegisterGdalLayer();
        }

        /// <summary>
        /// Register the GDAL layer in the list of known layer formats.
        /// </summary>
        public static void RegisterGdalLayer() {
            // Every call resolves the three resource strings again and passes the same shared
            // descriptor Instance, so a second public call registers that same descriptor again.
            // The enum arguments pass the pixel layer type, the local format type and the read
            // operation, and the 200 and false are passed through unchanged.
            GisRegistredLayers.RegisterLayer(
               Strings.ResourceStrings.ResolveString( 801564 ),
               Strings.ResourceStrings.ResolveString( 801576 ),
               DRAROVEL_LayerGDAL.GdalLayerDescriptor.Instance,
               Strings.ResourceStrings.ResolveString( 801642 ),
               DRAROVEL_RegisteredLayerType.gisRegisteredLayerTypePixel,
               DRAROVEL_RegisteredFormatType.gisRegisteredFormatTypeLocal,
               DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeRead,
               200,
               false
            );
        }

        /* 
        Register all known configured GDAL drivers.
        
        This function will drive any of the registered GDAL format
        drivers, and should be called at the start of GDAL application 
        processing.
        */
        [System.Runtime.InteropServices.DllImport("gdal17.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, CharSet = System.Runtime.InteropServices.CharSet.Ansi, EntryPoint = "_GDALAllRegister@0")]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static extern void AllRegister( );

        [
           System.Runtime.InteropServices.DllImport("gdal17.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, CharSet = System.Runtime.InteropServices.CharSet.Ansi, EntryPoint = "_GDALOpen@8"),
           System.Security.SuppressUnmanagedCodeSecurity
        ]
        internal static extern IntPtr Open(
           [System.Runtime.InteropServices.In] string
              p0,
           [System.Runtime.InteropServices.In] Int32
              p1
        );

        /// <summary>
        /// Returns a native NULL-terminated list of "key=value" strings for the domain in p1; pass
        /// null for the default domain. GDAL owns the list, so don't free it, and read it before
        /// the dataset is closed.
        /// </summary>
        [
           System.Runtime.InteropServices.DllImport("gdal17.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, CharSet = System.Runtime.InteropServices.CharSet.Ansi, EntryPoint = "_GDALGetMetadata@8"),
           System.Security.SuppressUnmanagedCodeSecurity
        ]
        internal static extern IntPtr GetMetadata(
           [System.Runtime.InteropServices.In] IntPtr
              p0,
           [System.Runtime.InteropServices.In] string
              p1
        );

        /// <summary>
        /// Gives the driver handle that GetDriverShortName and GetDriverLongName take. GDAL owns
        /// this handle, so it is not released by Close.
        /// </summary>
        [
           System.Runtime.InteropServices.DllImport("gdal17.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, CharSet = System.Runtime.InteropServices.CharSet.Ansi, EntryPoint = "_GDALGetDatasetDriver@4"),
           System.Security.SuppressUnmanagedCodeSecurity
        ]
        internal static extern IntPtr GetDatasetDriver(
           [System.Runtime.InteropServices.In] IntPtr
              p0
        );

        /// <summary>
        /// Releases the dataset. After this call, band, color table and projection pointers taken
        /// from it must not be used, so copy any native strings first.
        /// </summary>
        [
           System.Runtime.InteropServices.DllImport("gdal17.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, CharSet = System.Runtime.InteropServices.CharSet.Ansi, EntryPoint = "_GDALClose@4"),
           System.Security.SuppressUnmanagedCodeSecurity
        ]
        internal static extern void Close(
           [System.Runtime.InteropServices.In] IntPtr
              p0
        );

        [
           System.Runtime.InteropServices.DllImport("gdal17.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, CharSet = System.Runtime.InteropServices.CharSet.Ansi, EntryPoint = "_GDALGetRasterXSize@4"),
           System.Security.SuppressUnmanagedCodeSecurity
        ]
        internal static extern Int32 GetRasterXSize(
           [System.Runtime.InteropServices.In] IntPtr
              p0
        );

        [
           System.Runtime.InteropServices.DllImport("gdal17.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, CharSet = System.Runtime.InteropServices.CharSet.Ansi, EntryPoint = "_GDALGetRasterYSize@4"),
           System.Security.SuppressUnmanagedCodeSecurity
        ]
        internal static extern Int32 GetRasterYSize(
           [System.Runtime.InteropServices.In] IntPtr
              p0
        );

        /// <summary>
        /// Bands are numbered from 1, so valid indexes for GetRasterBand run from 1 up to this
        /// count. For example, a count of 3 allows 1, 2 and 3.
        /// </summary>
        [
           System.Runtime.InteropServices.DllImport("gdal17.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, CharSet = System.Runtime.InteropServices.CharSet.Ansi, EntryPoint = "_GDALGetRasterCount@4"),
           System.Security.SuppressUnmanagedCodeSecurity
        ]
        internal static extern Int32 GetRasterCount(
           [System.Runtime.InteropServices.In] IntPtr
              p0
        );

        /// <summary>
        /// Returns a band handle owned by the dataset. An index outside 1 to GetRasterCount gives
        /// IntPtr.Zero.
        /// </summary>
        [
           System.Runtime.InteropServices.DllImport("gdal17.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, CharSet = System.Runtime.InteropServices.CharSet.Ansi, EntryPoint = "_GDALGetRasterBand@8"),
           System.Security.SuppressUnmanagedCodeSecurity
        ]
        internal static extern IntPtr GetRasterBand(
           [System.Runtime.InteropServices.In] IntPtr
              p0,
           [System.Runtime.InteropServices.In] Int32
              p1
        );

        /// <summary>
        /// The returned pointer is native text owned by the dataset and is not copied here. Convert
        /// it with Marshal.PtrToStringAnsi before Close.
        /// </summary>
        [
           System.Runtime.InteropServices.DllImport("gdal17.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, CharSet = System.Runtime.InteropServices.CharSet.Ansi, EntryPoint = "_GDALGetProjectionRef@4"),
           System.Security.SuppressUnmanagedCodeSecurity
        ]
        internal static extern IntPtr GetProjectionRef(
           [System.Runtime.InteropServices.In] IntPtr
              p0
        );

        /// <summary>
        /// p1 must point to caller-allocated memory for six doubles, 48 bytes. A return of 0 means
        /// success. On a nonzero return, don't rely on those six values.
        /// </summary>
        [
           System.Runtime.InteropServices.DllImport("gdal17.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, CharSet = System.Runtime.InteropServices.CharSet.Ansi, EntryPoint = "_GDALGetGeoTransform@8"),
           System.Security.SuppressUnmanagedCodeSecurity
        ]
        internal static extern Int32 GetGeoTransform(
           [System.Runtime.InteropServices.In] IntPtr
              p0,
           [System.Runtime.InteropServices.In] IntPtr
              p1
        );

        /// <summary>
        /// Same ownership as GetProjectionRef: the text belongs to the dataset and is valid only
        /// until Close.
        /// </summary>
        [
           System.Runtime.InteropServices.DllImport("gdal17.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, CharSet = System.Runtime.InteropServices.CharSet.Ansi, EntryPoint = "_GDALGetGCPProjection@4"),
           System.Security.SuppressUnmanagedCodeSecurity
        ]
        internal static extern IntPtr GetGcpProjection(
           [System.Runtime.InteropServices.In] IntPtr
              p0
        );

        /// <summary>
        /// The native text is copied with Marshal.PtrToStringAnsi and the native pointer is left
        /// to the library that owns it, so any change to how this pointer is owned must be weighed
        /// against that.
        /// </summary>
        internal static string GetDriverShortName(
           [System.Runtime.InteropServices.In] IntPtr
              p0
        ) {
            // PtrToStringAnsi returns null when the native call returns IntPtr.Zero, so callers
            // may get null rather than an empty string.
            return System.Runtime.InteropServices.Marshal.PtrToStringAnsi( GetDriverShortNameNative( p0 ) );
        }

        /// <summary>
        /// Kept private so that managed code only sees the copied string from GetDriverShortName,
        /// never the raw pointer.
        /// </summary>
        [
           System.Runtime.InteropServices.DllImport("gdal17.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, CharSet = System.Runtime.InteropServices.CharSet.Ansi, EntryPoint = "_GDALGetDriverShortName@4"),
           System.Security.SuppressUnmanagedCodeSecurity
        ]
        private static extern IntPtr GetDriverShortNameNative(
           [System.Runtime.InteropServices.In] IntPtr
              p0
        );

        /// <summary>
        /// Same string handling as GetDriverShortName; the returned native pointer is not
        /// released here.
        /// </summary>
        internal static string GetDriverLongName(
           [System.Runtime.InteropServices.In] IntPtr
              p0
        ) {
            // As with the short name, a zero pointer from the native call becomes a null string.
            return System.Runtime.InteropServices.Marshal.PtrToStringAnsi( GetDriverLongNameNative( p0 ) );
        }

        [
           System.Runtime.InteropServices.DllImport("gdal17.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, CharSet = System.Runtime.InteropServices.CharSet.Ansi, EntryPoint = "_GDALGetDriverLongName@4"),
           System.Security.SuppressUnmanagedCodeSecurity
        ]
        private static extern IntPtr GetDriverLongNameNative(
           [System.Runtime.InteropServices.In] IntPtr
              p0
        );

        /// <summary>
        /// Returns the band's pixel type as a raw Int32 GDAL data type code. It is typically passed
        /// as the buffer type, p9, of RasterIO so that no conversion happens.
        /// </summary>
        [
           System.Runtime.InteropServices.DllImport("gdal17.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, CharSet = System.Runtime.InteropServices.CharSet.Ansi, EntryPoint = "_GDALGetRasterDataType@4"),
           System.Security.SuppressUnmanagedCodeSecurity
        ]
        internal static extern Int32 GetRasterDataType(
           [System.Runtime.InteropServices.In] IntPtr
              p0
        );

        [
           System.Runtime.InteropServices.DllImport("gdal17.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, CharSet = System.Runtime.InteropServices.CharSet.Ansi, EntryPoint = "_GDALGetBlockSize@12"),
           System.Security.SuppressUnmanagedCodeSecurity
        ]
        internal static extern void GetBlockSize(
           [System.Runtime.InteropServices.In] IntPtr
              p0,
           [System.Runtime.InteropServices.In] IntPtr
              p1,
           [System.Runtime.InteropServices.In] IntPtr
              p2
        );

        /// <summary>
        /// Band dimensions, which can differ from the dataset size returned by GetRasterXSize and
        /// GetRasterYSize, for example on overview bands.
        /// </summary>
        [
           System.Runtime.InteropServices.DllImport("gdal17.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, CharSet = System.Runtime.InteropServices.CharSet.Ansi, EntryPoint = "_GDALGetRasterBandXSize@4"),
           System.Security.SuppressUnmanagedCodeSecurity
        ]
        internal static extern Int32 GetRasterBandXSize(
           [System.Runtime.InteropServices.In] IntPtr
              p0
        );

        [
           System.Runtime.InteropServices.DllImport("gdal17.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, CharSet = System.Runtime.InteropServices.CharSet.Ansi, EntryPoint = "_GDALGetRasterBandYSize@4"),
           System.Security.SuppressUnmanagedCodeSecurity
        ]
        internal static extern Int32 GetRasterBandYSize(
           [System.Runtime.InteropServices.In] IntPtr
              p0
        );

        /// <summary>
        /// Returns the band's color role as a raw Int32, for example marking a band that uses a
        /// palette, which then makes GetRasterColorTable relevant.
        /// </summary>
        [
           System.Runtime.InteropServices.DllImport("gdal17.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, CharSet = System.Runtime.InteropServices.CharSet.Ansi, EntryPoint = "_GDALGetRasterColorInterpretation@4"),
           System.Security.SuppressUnmanagedCodeSecurity
        ]
        internal static extern Int32 GetRasterColorInterpretation(
           [System.Runtime.InteropServices.In] IntPtr
              p0
        );

        /// <summary>
        /// Returns IntPtr.Zero when the band has no palette. The table belongs to the band, so
        /// don't free it.
        /// </summary>
        [
           System.Runtime.InteropServices.DllImport("gdal17.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, CharSet = System.Runtime.InteropServices.CharSet.Ansi, EntryPoint = "_GDALGetRasterColorTable@4"),
           System.Security.SuppressUnmanagedCodeSecurity
        ]
        internal static extern IntPtr GetRasterColorTable(
           [System.Runtime.InteropServices.In] IntPtr
              p0
        );

        [
           System.Runtime.InteropServices.DllImport("gdal17.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, CharSet = System.Runtime.InteropServices.CharSet.Ansi, EntryPoint = "_GDALRasterIO@48"),
           System.Security.SuppressUnmanagedCodeSecurity
        ]
        internal static extern Int32 RasterIO(
           [System.Runtime.InteropServices.In] IntPtr
              p0,
           [System.Runtime.InteropServices.In] Int32
              p1,
           [System.Runtime.InteropServices.In] Int32
              p2,
           [System.Runtime.InteropServices.In] Int32
              p3,
           [System.Runtime.InteropServices.In] Int32
              p4,
           [System.Runtime.InteropServices.In] Int32
              p5,
           [System.Runtime.InteropServices.In] IntPtr
              p6,
           [System.Runtime.InteropServices.In] Int32
              p7,
           [System.Runtime.InteropServices.In] Int32
              p8,
           [System.Runtime.InteropServices.In] Int32
              p9,
           [System.Runtime.InteropServices.In] Int32
              p10,
           [System.Runtime.InteropServices.In] Int32
              p11
        );

        /// <summary>
        /// Entries are indexed from 0, so for a count of 256 the valid GetColorEntry indexes are 0
        /// to 255.
        /// </summary>
        [
           System.Runtime.InteropServices.DllImport("gdal17.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, CharSet = System.Runtime.InteropServices.CharSet.Ansi, EntryPoint = "_GDALGetColorEntryCount@4"),
           System.Security.SuppressUnmanagedCodeSecurity
        ]
        internal static extern Int32 GetColorEntryCount(
           [System.Runtime.InteropServices.In] IntPtr
              p0
        );

        /// <summary>
        /// Returns a pointer to four 16-bit components owned by the color table. An index outside 0
        /// to count minus 1 yields IntPtr.Zero.
        /// </summary>
        [
           System.Runtime.InteropServices.DllImport("gdal17.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, CharSet = System.Runtime.InteropServices.CharSet.Ansi, EntryPoint = "_GDALGetColorEntry@8"),
           System.Security.SuppressUnmanagedCodeSecurity
        ]
        internal static extern IntPtr GetColorEntry(
           [System.Runtime.InteropServices.In] IntPtr
              p0,
           [System.Runtime.InteropServices.In] Int32
              p1
        );

    }

}
