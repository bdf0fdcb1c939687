/*
 * Binds GDAL/OGR entry points in two ways so other code can read vector data sources through the
 * library. The first way is fixed P/Invoke declarations against gdal17.dll. The second is a set of
 * procedure pointers resolved at run time from a library loaded by path. LoadGdalLibrary fills
 * LibraryHandle and the pointers and sets IsLibraryLoaded; UnloadGdalLibrary frees the handle and
 * clears the flag, so the two are meant to be called as a pair. The static constructor runs the
 * class constructors of the units this one depends on, then registers the layer type.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Security;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using Interop;
using System.Runtime.CompilerServices;
using Strings;

namespace LorlaRel.NDK.Units
{
    /// <summary>
    /// Component that allows to read GDAL and OGR files.
    /// </summary>
    public sealed class GisLayerOGR
    {
        /// <summary>
        /// Procedure addresses filled only by LoadGdalLibrary, in an order that does not follow
        /// their numbering; each stays IntPtr.Zero until a load succeeds, and an unload does not
        /// reset them.
        /// </summary>
        internal static IntPtr GdalProcPointer01;
        internal static IntPtr GdalProcPointer02;
        internal static IntPtr GdalProcPointer03;
        internal static IntPtr GdalProcPointer04;
        internal static IntPtr GdalProcPointer05;
        internal static IntPtr GdalProcPointer06;
        internal static IntPtr GdalProcPointer07;
        internal static IntPtr GdalProcPointer08;
        internal static IntPtr GdalProcPointer09;
        internal static IntPtr GdalProcPointer10;
        internal static IntPtr GdalProcPointer11;
        internal static IntPtr GdalProcPointer12;
        internal static IntPtr GdalProcPointer13;
        internal static IntPtr GdalProcPointer14;
        internal static IntPtr GdalProcPointer15;
        internal static IntPtr GdalProcPointer16;
        internal static IntPtr GdalProcPointer17;
        internal static IntPtr GdalProcPointer18;
        internal static IntPtr GdalProcPointer19;
        internal static IntPtr GdalProcPointer20;
        internal static IntPtr GdalProcPointer21;
        internal static IntPtr GdalProcPointer22;
        internal static IntPtr GdalProcPointer23;
        internal static IntPtr GdalProcPointer24;
        internal static IntPtr GdalProcPointer25;
        internal static IntPtr GdalProcPointer26;
        internal static IntPtr GdalProcPointer27;
        /// <summary>
        /// Module handle from the last load attempt, shared by LoadProcAddress and
        /// UnloadGdalLibrary; it is written even when the load fails.
        /// </summary>
        internal static IntPtr LibraryHandle;
        /// <summary>
        /// Guards against loading twice and against freeing a library that was never loaded; false
        /// both at type start-up and after an unload.
        /// </summary>
        internal static bool IsLibraryLoaded;

        /// <summary>
        /// Unlike the procedure pointers, these declarations bind to gdal17.dll by name on first
        /// call and do not depend on LoadGdalLibrary having run.
        /// </summary>
        [DllImport("gdal17.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "OGRRegisterAll"), SuppressUnmanagedCodeSecurity]
        internal static extern int OGRRegisterAll();

        /// <summary>
        /// Returns the byte count that OGR_G_ExportToWkb needs, so the caller can size its byte
        /// array before exporting.
        /// </summary>
        [DllImport("gdal17.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "OGR_G_WkbSize"), SuppressUnmanagedCodeSecurity]
        internal static extern int OGR_G_WkbSize(IntPtr p0);

        /// <summary>
        /// p1 is the WKB byte-order flag and p2 must be at least OGR_G_WkbSize bytes long, since
        /// the native side writes into the managed array in place.
        /// </summary>
        [DllImport("gdal17.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "OGR_G_ExportToWkb"), SuppressUnmanagedCodeSecurity]
        internal static extern int OGR_G_ExportToWkb(IntPtr p0, int p1, byte[] p2);

        /// <summary>
        /// p1 must point to unmanaged memory holding four doubles that receive the extent, and p2
        /// is the force flag; the int result is an OGR error code.
        /// </summary>
        [DllImport("gdal17.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "OGR_L_GetExtent"), SuppressUnmanagedCodeSecurity]
        internal static extern int OGR_L_GetExtent(IntPtr p0, IntPtr p1, int p2);

        /// <summary>
        /// The feature handle returned here belongs to the caller and is released with
        /// OGR_F_Destroy.
        /// </summary>
        [DllImport("gdal17.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "OGR_L_GetFeature"), SuppressUnmanagedCodeSecurity]
        internal static extern IntPtr OGR_L_GetFeature(IntPtr p0, int p1);

        [DllImport("gdal17.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "OGR_F_GetFieldIndex"), SuppressUnmanagedCodeSecurity]
        internal static extern int OGR_F_GetFieldIndex(IntPtr p0, string p1);

        /// <summary>
        /// Returned as IntPtr rather than string, so the marshaler does not try to free the buffer;
        /// the caller copies it with Marshal.PtrToStringAnsi.
        /// </summary>
        [DllImport("gdal17.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "OGR_F_GetFieldAsString"), SuppressUnmanagedCodeSecurity]
        internal static extern IntPtr OGR_F_GetFieldAsString(IntPtr p0, int p1);

        /// <summary>
        /// p2 receives the handle of the driver that opened the source, which OGR_Dr_GetName can
        /// then name; a zero result means the open failed.
        /// </summary>
        [DllImport("gdal17.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "OGROpen"), SuppressUnmanagedCodeSecurity]
        internal static extern IntPtr OGROpen(string p0, int p1, ref IntPtr p2);

        [DllImport("gdal17.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "OGR_DS_GetLayer"), SuppressUnmanagedCodeSecurity]
        internal static extern IntPtr OGR_DS_GetLayer(IntPtr p0, int p1);

        [DllImport("gdal17.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "OGR_L_GetLayerDefn"), SuppressUnmanagedCodeSecurity]
        internal static extern IntPtr OGR_L_GetLayerDefn(IntPtr p0);

        [DllImport("gdal17.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "OGR_FD_GetFieldCount"), SuppressUnmanagedCodeSecurity]
        internal static extern int OGR_FD_GetFieldCount(IntPtr p0);

        [DllImport("gdal17.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "OGR_FD_GetFieldDefn"), SuppressUnmanagedCodeSecurity]
        internal static extern IntPtr OGR_FD_GetFieldDefn(IntPtr p0, int p1);

        /// <summary>
        /// Like the other name getters here, this returns a raw pointer so the native string is
        /// only read and never freed from managed code.
        /// </summary>
        [DllImport("gdal17.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "OGR_Fld_GetNameRef"), SuppressUnmanagedCodeSecurity]
        internal static extern IntPtr OGR_Fld_GetNameRef(IntPtr p0);

        [DllImport("gdal17.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "OGR_Fld_GetType"), SuppressUnmanagedCodeSecurity]
        internal static extern int OGR_Fld_GetType(IntPtr p0);

        [DllImport("gdal17.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "OGR_Fld_GetWidth"), SuppressUnmanagedCodeSecurity]
        internal static extern int OGR_Fld_GetWidth(IntPtr p0);

        [DllImport("gdal17.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "OGR_Fld_GetPrecision"), SuppressUnmanagedCodeSecurity]
        internal static extern int OGR_Fld_GetPrecision(IntPtr p0);

        [DllImport("gdal17.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "OGR_L_GetSpatialRef"), SuppressUnmanagedCodeSecurity]
        internal static extern IntPtr OGR_L_GetSpatialRef(IntPtr p0);

        [DllImport("gdal17.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "OGR_Dr_GetName"), SuppressUnmanagedCodeSecurity]
        internal static extern IntPtr OGR_Dr_GetName(IntPtr p0);

        [DllImport("gdal17.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "OGR_L_ResetReading"), SuppressUnmanagedCodeSecurity]
        internal static extern void OGR_L_ResetReading(IntPtr p0);

        /// <summary>
        /// Restricts the features later returned by OGR_L_GetNextFeature; call OGR_L_ResetReading
        /// afterwards so that reading starts from the first matching feature.
        /// </summary>
        [DllImport("gdal17.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "OGR_L_SetSpatialFilterRect"), SuppressUnmanagedCodeSecurity]
        internal static extern void OGR_L_SetSpatialFilterRect(IntPtr p0, double p1, double p2, double p3, double p4);

        /// <summary>
        /// Returns IntPtr.Zero once the layer is exhausted; each non-zero feature must be passed to
        /// OGR_F_Destroy.
        /// </summary>
        [DllImport("gdal17.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "OGR_L_GetNextFeature"), SuppressUnmanagedCodeSecurity]
        internal static extern IntPtr OGR_L_GetNextFeature(IntPtr p0);

        /// <summary>
        /// The geometry belongs to its feature, so it must not be used after OGR_F_Destroy on that
        /// feature.
        /// </summary>
        [DllImport("gdal17.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "OGR_F_GetGeometryRef"), SuppressUnmanagedCodeSecurity]
        internal static extern IntPtr OGR_F_GetGeometryRef(IntPtr p0);

        [DllImport("gdal17.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "OGR_F_Destroy"), SuppressUnmanagedCodeSecurity]
        internal static extern void OGR_F_Destroy(IntPtr p0);

        [DllImport("gdal17.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "OGR_DS_Destroy"), SuppressUnmanagedCodeSecurity]
        internal static extern void OGR_DS_Destroy(IntPtr p0);

        [DllImport("gdal17.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "OGRCleanupAll"), SuppressUnmanagedCodeSecurity]
        internal static extern void OGRCleanupAll();

        [DllImport("gdal17.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall, EntryPoint = "_OSRExportToWkt@8"), SuppressUnmanagedCodeSecurity]
        internal static extern int OSRExportToWkt(IntPtr p0, ref IntPtr p1);

        [MethodImpl(MethodImplOptions.NoInlining)]
        static GisLayerOGR()
        {
            // The runtime initializer must run before anything else here; after that,
            // IsLibraryLoaded is set to false and the dependent units are started in a fixed
            // order. RegisterLayer comes last, so the registry and factory types are initialized
            // before it is called.
            Bootstrap.RuntimeInitializer.Initialize();
            RuntimeHelpers.RunClassConstructor(typeof(GisLayerOGR).TypeHandle);
            GisLayerOGR.IsLibraryLoaded = false;
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(NativeMethods).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Variants).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(GisDefs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(GisViewer).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(GisLayerVector).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(GisResource).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(GisRegistredLayers).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(GisGeometryFactory).TypeHandle);
            GisLayerOGR.RegisterLayer();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ClearSignBit([In] int a)
        {
            // Masks off the top bit: for example, -1 gives 2147483647, int.MinValue gives 0 and 5
            // stays 5.
            return a & int.MaxValue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void LoadProcAddress(ref IntPtr a, [In] string b)
        {
            // Resolves the named export from LibraryHandle, so LoadGdalLibrary must set the handle
            // first.
            a = NativeMethods.GetProcAddress(LibraryHandle, b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool LoadGdalLibrary([In] string a)
        {
            // The result starts as the current flag, so a second call returns true without
            // touching the directory or the pointers.
            bool b = GisLayerOGR.IsLibraryLoaded;
            if (!GisLayerOGR.IsLibraryLoaded)
            {
                // Sets the process-wide current directory to the library's folder before the load;
                // the change is not undone afterwards, even if the load fails.
                NativeMethods.SetCurrentDirectory(GisDefs.GetFilePath(a));
                LibraryHandle = GisDefs.LoadLibraryWithinHinstance(a);
                // Any handle value below 32, zero included, counts as failure and takes the else
                // branch, which returns false and leaves all pointers unchanged.
                if (LibraryHandle.ToInt64() >= 32)
                {
                    GisLayerOGR.IsLibraryLoaded = true;
                    // The result is fixed as true before any export is resolved, so an export that
                    // cannot be found does not change the return value.
                    b = GisLayerOGR.IsLibraryLoaded;
                    GisLayerOGR.LoadProcAddress(ref GisLayerOGR.GdalProcPointer07, ResourceStrings.ResolveString(801650));
                    GisLayerOGR.LoadProcAddress(ref GisLayerOGR.GdalProcPointer26, ResourceStrings.ResolveString(801682));
                    GisLayerOGR.LoadProcAddress(ref GisLayerOGR.GdalProcPointer08, ResourceStrings.ResolveString(801712));
                    GisLayerOGR.LoadProcAddress(ref GisLayerOGR.GdalProcPointer25, ResourceStrings.ResolveString(801730));
                    GisLayerOGR.LoadProcAddress(ref GisLayerOGR.GdalProcPointer19, ResourceStrings.ResolveString(801762));
                    GisLayerOGR.LoadProcAddress(ref GisLayerOGR.GdalProcPointer10, ResourceStrings.ResolveString(801794));
                    GisLayerOGR.LoadProcAddress(ref GisLayerOGR.GdalProcPointer09, ResourceStrings.ResolveString(801828));
                    GisLayerOGR.LoadProcAddress(ref GisLayerOGR.GdalProcPointer12, ResourceStrings.ResolveString(801872));
                    GisLayerOGR.LoadProcAddress(ref GisLayerOGR.GdalProcPointer13, ResourceStrings.ResolveString(801916));
                    GisLayerOGR.LoadProcAddress(ref GisLayerOGR.GdalProcPointer24, ResourceStrings.ResolveString(801958));
                    GisLayerOGR.LoadProcAddress(ref GisLayerOGR.GdalProcPointer06, ResourceStrings.ResolveString(801988));
                    GisLayerOGR.LoadProcAddress(ref GisLayerOGR.GdalProcPointer05, ResourceStrings.ResolveString(802036));
                    GisLayerOGR.LoadProcAddress(ref GisLayerOGR.GdalProcPointer23, ResourceStrings.ResolveString(802078));
                    GisLayerOGR.LoadProcAddress(ref GisLayerOGR.GdalProcPointer14, ResourceStrings.ResolveString(802122));
                    GisLayerOGR.LoadProcAddress(ref GisLayerOGR.GdalProcPointer17, ResourceStrings.ResolveString(802162));
                    GisLayerOGR.LoadProcAddress(ref GisLayerOGR.GdalProcPointer15, ResourceStrings.ResolveString(802206));
                    GisLayerOGR.LoadProcAddress(ref GisLayerOGR.GdalProcPointer16, ResourceStrings.ResolveString(802240));
                    GisLayerOGR.LoadProcAddress(ref GisLayerOGR.GdalProcPointer02, ResourceStrings.ResolveString(802276));
                    GisLayerOGR.LoadProcAddress(ref GisLayerOGR.GdalProcPointer01, ResourceStrings.ResolveString(802314));
                    GisLayerOGR.LoadProcAddress(ref GisLayerOGR.GdalProcPointer03, ResourceStrings.ResolveString(802344));
                    GisLayerOGR.LoadProcAddress(ref GisLayerOGR.GdalProcPointer04, ResourceStrings.ResolveString(802378));
                    GisLayerOGR.LoadProcAddress(ref GisLayerOGR.GdalProcPointer11, ResourceStrings.ResolveString(802414));
                    GisLayerOGR.LoadProcAddress(ref GisLayerOGR.GdalProcPointer22, ResourceStrings.ResolveString(802454));
                    GisLayerOGR.LoadProcAddress(ref GisLayerOGR.GdalProcPointer18, ResourceStrings.ResolveString(802498));
                    GisLayerOGR.LoadProcAddress(ref GisLayerOGR.GdalProcPointer20, ResourceStrings.ResolveString(802540));
                    GisLayerOGR.LoadProcAddress(ref GisLayerOGR.GdalProcPointer21, ResourceStrings.ResolveString(802580));
                    GisLayerOGR.LoadProcAddress(ref GisLayerOGR.GdalProcPointer27, ResourceStrings.ResolveString(802636));
                }
                else
                {
                    // Keeps the flag false after a failed attempt, so a later call with another
                    // path tries again.
                    GisLayerOGR.IsLibraryLoaded = false;
                }
            }
            return b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void UnloadGdalLibrary()
        {
            // FreeLibrary runs only when a load succeeded and the handle is non-zero.
            if (GisLayerOGR.IsLibraryLoaded)
            {
                if (GisLayerOGR.LibraryHandle != IntPtr.Zero)
                {
                    NativeMethods.FreeLibrary(GisLayerOGR.LibraryHandle);
                }
            }
            // Only the flag is cleared; the handle and pointers keep their old values until a
            // later LoadGdalLibrary call overwrites them.
            GisLayerOGR.IsLibraryLoaded = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void RegisterLayer()
        {
            // Passes the OGR layer metaclass singleton to SelfRegisterLayer; this is called from
            // the static constructor, so it runs once when the type is first used.
            Unit_GisLayerOGR.SelfRegisterLayer(Unit_GisLayerOGR.OgrLayerMetaclass.Instance);
        }
    }
}
