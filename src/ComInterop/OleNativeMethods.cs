/*
 * Declares P/Invoke entry points into ole32.dll and oleaut32.dll for COM setup, object creation,
 * ProgID lookup, structured storage and SAFEARRAY/VARIANT handling. Each HRESULT-returning import
 * surfaces the native status as an int. The static constructor prepares the runtime and several
 * dependent unit types before any of these imports is first used.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using Borland.Vcl;
namespace ComInterop
{
    /// <summary>
    /// Only holds static extern declarations and the type initializer, so it is not meant to be
    /// instantiated.
    /// </summary>
    internal sealed class OleNativeMethods
    {
        /// <summary>
        /// Each thread that uses COM calls this first; pvReserved is passed as IntPtr.Zero, and
        /// dwCoInit picks the apartment model.
        /// </summary>
        [DllImport("ole32.dll", EntryPoint = "CoInitializeEx", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        [return: HRESULT]
        internal extern static int CoInitializeEx(System.IntPtr pvReserved, int dwCoInit);
        /// <summary>
        /// Each successful CoInitializeEx on a thread is balanced by one call here on that same
        /// thread.
        /// </summary>
        [DllImport("ole32.dll", EntryPoint = "CoUninitialize", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        internal extern static void CoUninitialize();
        [DllImport("ole32.dll", EntryPoint = "CoGetMalloc", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        [return: HRESULT]
        internal extern static int CoGetMalloc(int dwMemContext, out Borland.Vcl.IMalloc ppMalloc);
        /// <summary>
        /// LPStruct makes the marshaller pass each Guid by pointer, matching the native REFCLSID
        /// and REFIID parameters.
        /// </summary>
        [DllImport("ole32.dll", EntryPoint = "CoCreateInstance", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        [return: HRESULT]
        internal extern static int CoCreateInstance([MarshalAs(UnmanagedType.LPStruct)] System.Guid rclsid, [MarshalAs(UnmanagedType.IUnknown)] object punkOuter, int dwClsContext, [MarshalAs(UnmanagedType.LPStruct)] System.Guid riid, [MarshalAs(UnmanagedType.Interface)] out object ppv);
        /// <summary>
        /// The results array is [In, Out], so the hr and interface pointer written into each
        /// tagMULTI_QI entry are copied back to the caller.
        /// </summary>
        [DllImport("ole32.dll", EntryPoint = "CoCreateInstanceEx", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        [return: HRESULT]
        internal extern static int CoCreateInstanceEx([MarshalAs(UnmanagedType.LPStruct)] System.Guid riid, [MarshalAs(UnmanagedType.IUnknown)] object pUnkOuter, int dwClsCtx, [In] ref Borland.Vcl._COSERVERINFO pServerInfo, int dwCount, [In, Out] Borland.Vcl.tagMULTI_QI[] pResults);
        /// <summary>
        /// The returned string is allocated with the COM task allocator, so the caller frees it
        /// with Marshal.FreeCoTaskMem after reading it.
        /// </summary>
        [DllImport("ole32.dll", EntryPoint = "ProgIDFromCLSID", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        [return: HRESULT]
        internal extern static int ProgIDFromCLSID([MarshalAs(UnmanagedType.LPStruct)] System.Guid clsid, out nint lplpszProgID);
        /// <summary>
        /// Takes a raw pointer, so the caller supplies a null-terminated UTF-16 string in unmanaged
        /// memory and frees it afterward.
        /// </summary>
        [DllImport("ole32.dll", EntryPoint = "CLSIDFromProgID", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        [return: HRESULT]
        internal extern static int CLSIDFromProgID(nint lpszProgID, out System.Guid pclsid);
        [DllImport("ole32.dll", EntryPoint = "CoCreateGuid", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        [return: HRESULT]
        internal extern static int CoCreateGuid(out System.Guid pguid);
        [DllImport("ole32.dll", EntryPoint = "StgOpenStorage", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        [return: HRESULT]
        internal extern static int StgOpenStorage([MarshalAs(UnmanagedType.LPWStr)] string pwcsName, [In, MarshalAs(UnmanagedType.Interface)] Borland.Vcl.IStorage pstgPriority, int grfMode, System.IntPtr snbExclude, int reserved, out Borland.Vcl.IStorage ppstgOpen);
        /// <summary>
        /// S_OK (0) means a compound file and S_FALSE (1) means it is not, so checking only for
        /// failure cannot tell the two apart.
        /// </summary>
        [DllImport("ole32.dll", EntryPoint = "StgIsStorageFile", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        [return: HRESULT]
        internal extern static int StgIsStorageFile([MarshalAs(UnmanagedType.LPWStr)] string pwcsName);
        /// <summary>
        /// Locks the array; every successful call must be followed by SafeArrayUnaccessData on the
        /// same psa.
        /// </summary>
        [DllImport("oleaut32.dll", EntryPoint = "SafeArrayAccessData", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        [return: HRESULT]
        internal extern static int SafeArrayAccessData(nint psa, out nint ppvData);
        [DllImport("oleaut32.dll", EntryPoint = "SafeArrayUnaccessData", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        [return: HRESULT]
        internal extern static int SafeArrayUnaccessData(nint psa);
        [DllImport("oleaut32.dll", EntryPoint = "VariantClear", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
        [return: HRESULT]
        internal extern static int VariantClear(nint pvarg);
        [MethodImpl(MethodImplOptions.NoInlining)]
        static OleNativeMethods()
        {
            Bootstrap.RuntimeInitializer.Initialize();
            RuntimeHelpers.RunClassConstructor(typeof(OleNativeMethods).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Interop.NativeMethods).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
            InitializeComponents();
        }

        /// <summary>
        /// Empty, so the final step of the static constructor has no effect.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeComponents()
        {
        }
    }
}
