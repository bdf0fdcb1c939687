/*
 * Declares the native entry points of one external library and makes a fixed list of other unit
 * classes initialize before this one is used. Initialize is the only import that returns an
 * IntPtr, and every other import takes an IntPtr as its first argument. The other imports cover
 * connecting, executing statements, moving through and closing dynasets, reading field values and
 * blobs, opening and closing cursors, and reading geometry and point values. The static
 * constructor runs the listed units' static constructors in a fixed order and then calls the empty
 * EnsureLoaded, which outside code can call to trigger all of that.
 */
using System ;
using System.ComponentModel ;
using System.Drawing.Drawing2D ;
using System.Drawing.Design ;
using System.Windows.Forms ;
using System.Windows.Forms.Design ;
using System.Drawing.Printing;

using or  = LorlaRel.NDK;
using System.Runtime.InteropServices;

namespace LorlaRel.NDK.Units // unit GisFileGeoraster
{
	using LorlaRel.NDK;
	/// <summary>
	///   Container wrapper for unit GisFileGeoraster.
	/// </summary>
	public sealed class GisFileGeoraster
	{
		#region Details

		/// <summary>
		/// Seventeen static pointer slots, one shared copy per application domain, which hold
		/// IntPtr.Zero until assigned.
		/// </summary>
		internal static IntPtr NativeHandle01;
		internal static IntPtr NativeHandle02;
		internal static IntPtr NativeHandle03;
		internal static IntPtr NativeHandle04;
		internal static IntPtr NativeHandle05;
		internal static IntPtr NativeHandle06;
		internal static IntPtr NativeHandle07;
		internal static IntPtr NativeHandle08;
		internal static IntPtr NativeHandle09;
		internal static IntPtr NativeHandle10;
		internal static IntPtr NativeHandle11;
		internal static IntPtr NativeHandle12;
		internal static IntPtr NativeHandle13;
		internal static IntPtr NativeHandle14;
		internal static IntPtr NativeHandle15;
		internal static IntPtr NativeHandle16;
		internal static IntPtr NativeHandle17;
		


		/// <summary>
		/// Every import here binds to the same library by file name with the cdecl convention, so
		/// the caller clears the stack. The exported names carry a leading underscore that
		/// EntryPoint must match exactly. The security attribute skips the per-call stack walk for
		/// unmanaged code permission. No CharSet is given, so strings use the default ANSI
		/// marshaling.
		/// </summary>
		[DllImport("ttkSDO9A.dll", EntryPoint = "_Initialize", CallingConvention = CallingConvention.Cdecl)]
		[System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern System.IntPtr Initialize(String p0);

		/// <summary>
		/// This is a static method with a pointer parameter, so it is not the object finalizer and
		/// runs only when called explicitly.
		/// </summary>
		[DllImport("ttkSDO9A.dll", EntryPoint = "_Finalize", CallingConvention = CallingConvention.Cdecl)]
		[System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern void Finalize(System.IntPtr p0);

		/// <summary>
		/// The message comes back through a ref string, which is marshaled as a pointer to a string
		/// pointer, so the native side can hand back a string that the marshaler copies into a new
		/// managed one.
		/// </summary>
		[DllImport("ttkSDO9A.dll", EntryPoint = "_getLastErrorMsg", CallingConvention = CallingConvention.Cdecl)]
		[System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern void GetLastErrorMsg(System.IntPtr p0, ref String p1);

		/// <summary>
		/// Reports its outcome as an int; SqlDisconnect below takes the same
		/// pointer-plus-two-strings shape but returns nothing.
		/// </summary>
		[DllImport("ttkSDO9A.dll", EntryPoint = "_sqlConnect", CallingConvention = CallingConvention.Cdecl)]
		[System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern int SqlConnect(System.IntPtr p0, String p1, String p2);

		[DllImport("ttkSDO9A.dll", EntryPoint = "_sqlDisconnect", CallingConvention = CallingConvention.Cdecl)]
		[System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern void SqlDisconnect(System.IntPtr p0, String p1, String p2);

		/// <summary>
		/// The statement string and both ints travel by value, and the import is void, so no result
		/// reaches the caller from this call itself.
		/// </summary>
		[DllImport("ttkSDO9A.dll", EntryPoint = "_sqlExec", CallingConvention = CallingConvention.Cdecl)]
		[System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern void SqlExec(System.IntPtr p0, String p1, int p2, int p3);

		/// <summary>
		/// Takes the pointer and one int, while SqlDynasetMoveNext takes two ints; neither returns
		/// a value.
		/// </summary>
		[DllImport("ttkSDO9A.dll", EntryPoint = "_sqlDynasetMoveFirst", CallingConvention = CallingConvention.Cdecl)]
		[System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern void SqlDynasetMoveFirst(System.IntPtr p0, int p1);

		[DllImport("ttkSDO9A.dll", EntryPoint = "_sqlDynasetMoveNext", CallingConvention = CallingConvention.Cdecl)]
		[System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern void SqlDynasetMoveNext(System.IntPtr p0, int p1, int p2);

		[DllImport("ttkSDO9A.dll", EntryPoint = "_sqlCloseDynaset", CallingConvention = CallingConvention.Cdecl)]
		[System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern void SqlCloseDynaset(System.IntPtr p0, int p1);

		/// <summary>
		/// Returns an int rather than a bool, so no boolean marshaling is involved and callers
		/// interpret the int themselves.
		/// </summary>
		[DllImport("ttkSDO9A.dll", EntryPoint = "_sqlDynasetEof", CallingConvention = CallingConvention.Cdecl)]
		[System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern int SqlDynasetEof(System.IntPtr p0, int p1, int p2);

		/// <summary>
		/// The value comes back through a ref object tagged with a custom attribute, so how that
		/// variant is marshaled depends on how the runtime treats that attribute.
		/// </summary>
		[DllImport("ttkSDO9A.dll", EntryPoint = "_sqlGetDynasetFieldVal", CallingConvention = CallingConvention.Cdecl)]
		[System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern void SqlGetDynasetFieldVal(System.IntPtr p0, String p1, [Borland.Vcl.OleVariant]ref Object _val, int p3);

		/// <summary>
		/// MacroCursorOpen and MacroCursorClose share the pointer-plus-int shape of
		/// SqlCloseDynaset, and both are void.
		/// </summary>
		[DllImport("ttkSDO9A.dll", EntryPoint = "_macroCursorOpen", CallingConvention = CallingConvention.Cdecl)]
		[System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern void MacroCursorOpen(System.IntPtr p0, int p1);

		[DllImport("ttkSDO9A.dll", EntryPoint = "_macroCursorClose", CallingConvention = CallingConvention.Cdecl)]
		[System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern void MacroCursorClose(System.IntPtr p0, int p1);

		/// <summary>
		/// Seven strings and an int go in and an int comes back. By-value strings are marshaled in
		/// only, so the native side cannot change the caller's managed strings.
		/// </summary>
		[DllImport("ttkSDO9A.dll", EntryPoint = "_macroGetSDOGeometry", CallingConvention = CallingConvention.Cdecl)]
		[System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern int MacroGetSDOGeometry(System.IntPtr p0, String p1, String p2, String p3, String p4, String p5, String p6, String p7, int p8);

		/// <summary>
		/// Returns a double directly, leaving no separate channel for a status code.
		/// </summary>
		[DllImport("ttkSDO9A.dll", EntryPoint = "_macroGetPOINTCoordinate", CallingConvention = CallingConvention.Cdecl)]
		[System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern double MacroGetPOINTCoordinate(System.IntPtr p0, String p1);

		/// <summary>
		/// A byte array is blittable, so it is pinned and passed as a pointer to its first element.
		/// Native code writes into the caller's array in place and cannot enlarge it, so the caller
		/// must allocate it first. The uint is passed by reference, so the native side can both
		/// read it and update it.
		/// </summary>
		[DllImport("ttkSDO9A.dll", EntryPoint = "_sqlGetDynasetFieldBlob", CallingConvention = CallingConvention.Cdecl)]
		[System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern void SqlGetDynasetFieldBlob(System.IntPtr p0, String p1, byte[] p2, ref uint p3, int p4);

		/// <summary>
		/// Runs once per application domain, the first time the class is touched. It calls the
		/// bootstrap initializer first and then forces each listed unit's static constructor in the
		/// order written. A type that has already initialized returns at once. A type whose
		/// initializer is already running on this thread also returns at once, so the mutual
		/// references between units do not recurse.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static GisFileGeoraster() {
			Bootstrap.RuntimeInitializer.Initialize();
			// Naming this class itself does nothing here, because its own initializer is the one
			// already running.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisFileGeoraster).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Interop.NativeMethods).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisDefs).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisLayerPixel).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDoc).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisZLibNet).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisResource).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisFileJPEG).TypeHandle);
			// GisLayerGeoraster lists this class in turn. If that constructor started first, this
			// call returns immediately on the same thread, and GisLayerGeoraster's registration
			// has not yet run at this point.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisLayerGeoraster).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisBaseObject).TypeHandle);
			// The class declares a static constructor, so the runtime must finish it before any
			// static method runs. That is why a call to the empty EnsureLoaded from outside is
			// enough to load this unit and every unit listed above.
			EnsureLoaded();
		}

		#region UnitInitialization

		/// <summary>
		///   Unit initialization.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void EnsureLoaded( )
        {
        }

		#endregion UnitInitialization

		#endregion Details
	}
}
