/*
 * Runtime units that each prepare their dependencies in a static constructor and then expose a few
 * helpers. GisBaseObject binds ten native entries of one shape, loads two libraries on demand and
 * keeps their handles, releases them at shutdown, and starts a timer-driven notifier the first
 * time the class is touched. SyncObjs waits on handles: on first use it checks once whether the
 * COM wait export can be found, and otherwise runs its own MsgWaitForMultipleObjectsEx loop that
 * pumps messages for a window owned by the calling thread. Registry converts its data-type enum to
 * and from Win32 registry type codes and tells relative key paths from absolute ones. IniFiles and
 * Contnrs mostly hold initialization, and Contnrs adds a callback that adds entries to a bucket
 * list.
 */
namespace LorlaRel.NDK.Units
{
	using System;
	using Borland.Vcl;
	using Borland.Delphi;
	using Borland.Vcl.Units;
	using LorlaRel.NDK.Units;
	using LorlaRel.NDK;

	/// <summary>
	/// Holds process-wide state only, and every member is static; the two library handles and
	/// Session stay alive until Finalization runs through the shutdown handler registered in the
	/// static constructor.
	/// </summary>
	public sealed class GisBaseObject
	{
#region DLLImports
		/// <summary>
		/// NativeEntry1 to NativeEntry10 share one signature (three unsigned 32-bit values and a
		/// 64-bit value, returning 64 bits) and differ only in the export they bind. StdCall must
		/// match the native side, or the stack is left unbalanced on 32-bit.
		/// SuppressUnmanagedCodeSecurity skips the per-call permission stack walk.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("LorlaRel_NDK9_TRIAL.dll", EntryPoint = "D45484BA", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal static extern Int64 NativeEntry1( UInt32 _par1, UInt32 _par2, UInt32 _par3, Int64 _par4);

		[System.Runtime.InteropServices.DllImport("LorlaRel_NDK9_TRIAL.dll", EntryPoint = "EDA41A72", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal static extern Int64 NativeEntry2( UInt32 _par1, UInt32 _par2, UInt32 _par3, Int64 _par4);

		[System.Runtime.InteropServices.DllImport("LorlaRel_NDK9_TRIAL.dll", EntryPoint = "EC399CBE", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal static extern Int64 NativeEntry3( UInt32 _par1, UInt32 _par2, UInt32 _par3, Int64 _par4);

		[System.Runtime.InteropServices.DllImport("LorlaRel_NDK9_TRIAL.dll", EntryPoint = "B12723AC", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal static extern Int64 NativeEntry4( UInt32 _par1, UInt32 _par2, UInt32 _par3, Int64 _par4);

		[System.Runtime.InteropServices.DllImport("LorlaRel_NDK9_TRIAL.dll", EntryPoint = "D89B618D", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal static extern Int64 NativeEntry5( UInt32 _par1, UInt32 _par2, UInt32 _par3, Int64 _par4);

		[System.Runtime.InteropServices.DllImport("LorlaRel_NDK9_TRIAL.dll", EntryPoint = "E658DA53", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal static extern Int64 NativeEntry6( UInt32 _par1, UInt32 _par2, UInt32 _par3, Int64 _par4);

		[System.Runtime.InteropServices.DllImport("LorlaRel_NDK9_TRIAL.dll", EntryPoint = "AA5D93DD", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal static extern Int64 NativeEntry7( UInt32 _par1, UInt32 _par2, UInt32 _par3, Int64 _par4);

		[System.Runtime.InteropServices.DllImport("LorlaRel_NDK9_TRIAL.dll", EntryPoint = "B19A7A60", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal static extern Int64 NativeEntry8( UInt32 _par1, UInt32 _par2, UInt32 _par3, Int64 _par4);

		[System.Runtime.InteropServices.DllImport("LorlaRel_NDK9_TRIAL.dll", EntryPoint = "E910F68B", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal static extern Int64 NativeEntry9( UInt32 _par1, UInt32 _par2, UInt32 _par3, Int64 _par4);

		[System.Runtime.InteropServices.DllImport("LorlaRel_NDK9_TRIAL.dll", EntryPoint = "D16E4B51", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal static extern Int64 NativeEntry10( UInt32 _par1, UInt32 _par2, UInt32 _par3, Int64 _par4);

		/// <summary>
		/// CharSet.Ansi makes the string argument cross to native code as a single-byte ANSI
		/// string, and the Boolean is marshaled with the default four-byte Win32 BOOL layout.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("ttkCheckForUpdate.dll", EntryPoint = "CheckForUpdate", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal static extern void CheckForUpdate( String _par1, Boolean _par2);

#endregion
		/// <summary>
		/// InvokeHandleA to InvokeHandleJ call the library entries whose addresses were found for
		/// CachedHandleA to CachedHandleJ, in that order, NativeEntry1 to NativeEntry10.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static Int64 InvokeHandleA( UInt32 _par1, UInt32 _par2, UInt32 _par3, Int64 _par4)
		{
			// Forwards its arguments unchanged and returns the native result as is, so any error
			// reporting is whatever the native entry encodes in that 64-bit value.
			return NativeEntry1( _par1, _par2, _par3, _par4);
		}

		/// <summary>
		/// As with InvokeHandleA, NoInlining keeps this wrapper a separate frame, so the P/Invoke
		/// call is never folded into its callers; the same holds for each wrapper below.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static Int64 InvokeHandleB( UInt32 _par1, UInt32 _par2, UInt32 _par3, Int64 _par4)
		{
			return NativeEntry2( _par1, _par2, _par3, _par4);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static Int64 InvokeHandleC( UInt32 _par1, UInt32 _par2, UInt32 _par3, Int64 _par4)
		{
			return NativeEntry3( _par1, _par2, _par3, _par4);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static Int64 InvokeHandleD( UInt32 _par1, UInt32 _par2, UInt32 _par3, Int64 _par4)
		{
			return NativeEntry4( _par1, _par2, _par3, _par4);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static Int64 InvokeHandleE( UInt32 _par1, UInt32 _par2, UInt32 _par3, Int64 _par4)
		{
			return NativeEntry5( _par1, _par2, _par3, _par4);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static Int64 InvokeHandleF( UInt32 _par1, UInt32 _par2, UInt32 _par3, Int64 _par4)
		{
			return NativeEntry6( _par1, _par2, _par3, _par4);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static Int64 InvokeHandleG( UInt32 _par1, UInt32 _par2, UInt32 _par3, Int64 _par4)
		{
			return NativeEntry7( _par1, _par2, _par3, _par4);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static Int64 InvokeHandleH( UInt32 _par1, UInt32 _par2, UInt32 _par3, Int64 _par4)
		{
			return NativeEntry8( _par1, _par2, _par3, _par4);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static Int64 InvokeHandleI( UInt32 _par1, UInt32 _par2, UInt32 _par3, Int64 _par4)
		{
			return NativeEntry9( _par1, _par2, _par3, _par4);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static Int64 InvokeHandleJ( UInt32 _par1, UInt32 _par2, UInt32 _par3, Int64 _par4)
		{
			return NativeEntry10( _par1, _par2, _par3, _par4);
		}

		internal static Int64 LoadTicks = 0;
		/// <summary>
		/// Gates a single load attempt. Once cleared, GetMainHandle returns the cached MainHandle
		/// even if that attempt produced zero.
		/// </summary>
		internal static bool NeedsMainHandle = true;
		/// <summary>
		/// Zero until GetMainHandle loads the library, and set back to zero by ReleaseMainHandle.
		/// </summary>
		internal static System.IntPtr MainHandle = System.IntPtr.Zero;
		internal static System.IntPtr CachedHandleA = new System.IntPtr(0);
		internal static System.IntPtr CachedHandleB = new System.IntPtr(0);
		internal static System.IntPtr CachedHandleC = new System.IntPtr(0);
		internal static System.IntPtr CachedHandleD = new System.IntPtr(0);
		internal static System.IntPtr CachedHandleE = new System.IntPtr(0);
		internal static System.IntPtr CachedHandleF = new System.IntPtr(0);
		internal static System.IntPtr CachedHandleG = new System.IntPtr(0);
		internal static System.IntPtr CachedHandleH = new System.IntPtr(0);
		internal static System.IntPtr CachedHandleI = new System.IntPtr(0);
		internal static System.IntPtr CachedHandleJ = new System.IntPtr(0);
		/// <summary>
		/// Same single-attempt gate as NeedsMainHandle, but for SecondaryHandle and
		/// GetSecondaryHandle.
		/// </summary>
		internal static bool NeedsSecondaryHandle = true;
		internal static System.IntPtr SecondaryHandle = System.IntPtr.Zero;
		internal static System.IntPtr CachedHandleK = new System.IntPtr(0);
		internal static int LoadStateA = 0;
		internal static int LoadStateB = 0;
		internal static Int64 LoadStamp = 0;
		/// <summary>
		/// Created by InitializeSession from the static constructor and freed by Finalization.
		/// </summary>
		internal static global::TimerMessages.ReminderNotifier Session = null;
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static GisBaseObject()
		{
			// The runtime bootstrap runs first. The dependent units' static constructors are then
			// forced in this order, so their state exists before Finalization is registered and
			// before the notifier starts.
			global::Bootstrap.RuntimeInitializer.Initialize();
			// This class's own constructor is already running on this thread, and the runtime
			// returns at once from such a re-entrant request, so here the call has no effect.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisBaseObject).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Interop.NativeMethods).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			// Registering Finalization with the runtime's finalize-handler list is what later
			// releases the library handles and frees Session; nothing in this class calls
			// Finalization directly.
			Borland.Delphi.Units.System.AddFinalizeHandler( new Borland.Delphi._FinalizeHandler( Finalization));
			InitializeSession();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: Borland.Vcl.THandle]
		internal static System.IntPtr GetMainHandle()
		{
			System.IntPtr Result = default;
			// The first call loads the library and every later call returns the cached value. A
			// zero result from that first load is cached too and is never retried.
			if (NeedsMainHandle)
			{
				// The flag is cleared before LoadLibrary runs, so a failed load is not attempted
				// again on later calls.
				NeedsMainHandle = false;
				// The library name is looked up by numeric id in the shared resource string table.
				MainHandle = global::Interop.NativeMethods.LoadLibrary( global::Strings.ResourceStrings.ResolveString( 660430));
			}
			Result = MainHandle;
			return Result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void ReleaseMainHandle()
		{
			// The zero check keeps an unloaded or already released handle away from FreeLibrary,
			// and zeroing afterwards makes repeated calls do nothing. NeedsMainHandle stays false,
			// so a GetMainHandle call made after a release returns zero instead of loading again.
			if (MainHandle != System.IntPtr.Zero)
			{
				global::Interop.NativeMethods.FreeLibrary( MainHandle);
				MainHandle = System.IntPtr.Zero;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: Borland.Vcl.THandle]
		internal static System.IntPtr GetSecondaryHandle()
		{
			System.IntPtr Result = default;
			// Follows the same pattern as GetMainHandle: one load attempt whose result is cached,
			// whether or not it succeeded.
			if (NeedsSecondaryHandle)
			{
				NeedsSecondaryHandle = false;
				SecondaryHandle = global::Interop.NativeMethods.LoadLibrary( global::Strings.ResourceStrings.ResolveString( 660480));
			}
			Result = SecondaryHandle;
			return Result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void ReleaseSecondaryHandle()
		{
			// Zero-checked and zeroed afterwards like ReleaseMainHandle, so calling it twice, or
			// before any load, does nothing.
			if (SecondaryHandle != System.IntPtr.Zero)
			{
				global::Interop.NativeMethods.FreeLibrary( SecondaryHandle);
				SecondaryHandle = System.IntPtr.Zero;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void Finalization()
		{
			// The secondary library is released before the main one, and Session is freed last.
			// Each release call does nothing when its handle is zero.
			ReleaseSecondaryHandle();
			ReleaseMainHandle();
			Session.FreeInstance();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void InitializeSession()
		{
			// Runs once from the static constructor, after Finalization has been registered.
			Session = new global::TimerMessages.ReminderNotifier();
			// The notifier wires its timers but enables none; the first reminder timer is
			// switched on here.
			Session.InitializeTimers();
			Session.QuickTimer.Enabled = true;
		}

		private static class ObjectCache
		{
			private static GisLicenseProvider licenseProvider = null;
			private static DRAROVEL_BaseObject baseObject = null;
			private static DRAROVEL_BaseObjectDisposable baseObjectDisposable = null;
			private static DRAROVEL_BaseControl baseControl = null;
		}
	};
}
namespace Borland.Vcl.Units
{
	using System;
	using Borland.Vcl;
	using Borland.Delphi;
	using Borland.Vcl.Units;
	using LorlaRel.NDK.Units;
	using LorlaRel.NDK;

	#region IniFiles

	/// <summary>
	/// Its static constructor fills IniMarkers and forces its dependency units to initialize.
	/// InitializeIniFiles has an empty body.
	/// </summary>
	public sealed class IniFiles
	{
		internal static readonly string[] IniMarkers;
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static IniFiles()
		{
			global::Bootstrap.RuntimeInitializer.Initialize();
			// This is the same re-entrant self-initialization request as in GisBaseObject, and it
			// returns at once.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.IniFiles).TypeHandle);
			// Both entries come from the resource string table. Because the field is readonly, the
			// array reference is fixed once the constructor finishes, but its two elements can
			// still be overwritten.
			IniMarkers = new String[2] { global::Strings.ResourceStrings.ResolveString( 660526), global::Strings.ResourceStrings.ResolveString( 660532)};
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Interop.NativeMethods).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.RTLConsts).TypeHandle);
			InitializeIniFiles();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void InitializeIniFiles()
		{
		}

		private static class IniFileTypes
		{
			private static EIniFileException iniFileException = null;
			private static TCustomIniFile customIniFile = null;
			private static THashedStringList hashedStringList = null;
			private static TMemIniFile memIniFile = null;
			private static TIniFile iniFile = null;
		}
	}
	#endregion
}
namespace Borland.Vcl.Units
{
	using System;
	using Borland.Vcl;
	using Borland.Delphi;
	using Borland.Vcl.Units;
	using LorlaRel.NDK.Units;
	using LorlaRel.NDK;

	#region Contnrs

	/// <summary>
	/// Its static constructor forces its dependency units to initialize. The one helper with a body
	/// adds entries to a bucket list.
	/// </summary>
	public sealed class Contnrs
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static Contnrs()
		{
			global::Bootstrap.RuntimeInitializer.Initialize();
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.RTLConsts).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
			InitializeContainers();
		}

		/// <summary>
		/// The signature fits a callback over a bucket list: the first argument is the target list,
		/// and the second and third are added to it as one item and its data.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddBucketEntry( Object _par1, Object _par2, Object _par3, out Boolean _par4)
		{
			(_par1 as TCustomBucketList).Add( _par2, _par3);
			// Set to true on every add that succeeds.
			_par4 = true;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void InitializeContainers()
		{
		}

		private static class ContainerTypes
		{
			private static TObjectList objectList = null;
			private static TComponentList componentList = null;
			private static TClassList classList = null;
			private static TOrderedList orderedList = null;
			private static TStack stack = null;
			private static TObjectStack objectStack = null;
			private static TQueue queue = null;
			private static TObjectQueue objectQueue = null;
			private static TBucketItem bucketItem;
			private static TBucketItem[] bucketItems = null;
			private static TBucket bucket;
			private static TBucket[] buckets = null;
			private static TBucketProc bucketProc = null;
			private static TBucketEvent bucketEvent = null;
			private static TCustomBucketList customBucketList = null;
			private static TBucketListSizes bucketListSizes;
			private static TBucketList bucketList = null;
			private static TObjectBucketList objectBucketList = null;
			private static TIntegerBucketList integerBucketList = null;
		}
	}
	#endregion
}
namespace Borland.Vcl.Units
{
	using System;
	using Borland.Vcl;
	using Borland.Delphi;
	using Borland.Vcl.Units;
	using LorlaRel.NDK.Units;
	using LorlaRel.NDK;

	#region SyncObjs

	/// <summary>
	/// Chooses how a thread waits on handles. It uses the COM wait export when that export can be
	/// found, and otherwise its own wait loop, which dispatches messages sent to a window owned by
	/// the calling thread.
	/// </summary>
	public sealed class SyncObjs
	{
		#region DLLImports
		/// <summary>
		/// SetLastError lets Marshal.GetLastWin32Error read the thread's error after the call. The
		/// return value is an HRESULT, which is 0 on success.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("ole32.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Ansi, EntryPoint = "CoWaitForMultipleHandles", SetLastError = true)]
		[return: HRESULT]
		internal static extern int CoWaitForMultipleHandles( uint _par1, uint _par2, uint _par3, System.IntPtr [] _par4, ref uint _par5);

#endregion
		/// <summary>
		/// Set only by InitializeWaitSupport, and false until it runs.
		/// </summary>
		internal static bool SupportsCoWait = false;
		/// <summary>
		/// Set before detection runs, so detection happens at most once per process.
		/// </summary>
		internal static bool IsWaitInitialized = false;
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static SyncObjs()
		{
			global::Bootstrap.RuntimeInitializer.Initialize();
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SyncObjs).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Interop.NativeMethods).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			InitializeSyncObjs();
		}

		/// <summary>
		/// ThreadStatic gives each thread its own copy. The field initializer runs only on the
		/// thread that runs the static constructor, so other threads start at the default zero,
		/// which GetThreadMessageWindow treats as nothing found.
		/// </summary>
		[ThreadStatic]
		internal static System.IntPtr ThreadEvent = new System.IntPtr(0);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: THandle]
		internal static System.IntPtr GetThreadMessageWindow()
		{
			System.IntPtr Result = default;
			// The search runs again when nothing is cached or when the cached handle no longer
			// refers to a window.
			if ((ThreadEvent == System.IntPtr.Zero) || ((int)global::Interop.NativeMethods.IsWindow( ThreadEvent) == 0))
			{
				System.IntPtr parentWindow = default;
				// On the NT platform at major version 5 or later, only message-only windows under
				// HWND_MESSAGE are searched. Otherwise a zero parent makes FindWindowEx search
				// top-level windows.
				if ((SysUtils.Win32Platform == Windows.VER_PLATFORM_WIN32_NT) && (SysUtils.Win32MajorVersion >= 5))
				{
					parentWindow = Classes.HWND_MESSAGE;
				}
				else
				{
					parentWindow = new System.IntPtr(0);
				}
				System.IntPtr childAfter = default;
				// The loop walks windows of the class named by the resource string, with each
				// search starting after the previous match. It stops at a window owned by the
				// current thread, or when FindWindowEx returns zero, so the result is either such
				// a window or zero.
				do
				{
					ThreadEvent = global::Interop.NativeMethods.FindWindowEx( parentWindow, childAfter, global::Strings.ResourceStrings.ResolveString( 660538), System.IntPtr.Zero);
					childAfter = ThreadEvent;
				}
				while ((ThreadEvent != System.IntPtr.Zero) && (global::Interop.NativeMethods.GetWindowThreadProcessId( ThreadEvent, new System.IntPtr(0)) != global::Interop.NativeMethods.GetCurrentThreadId()));
			}
			Result = ThreadEvent;
			return Result;
		}

		/// <summary>
		/// Takes the same arguments as CoWaitForMultipleHandles: flags in _par1, timeout in _par2,
		/// handle count in _par3, the handle array in _par4, and the index of the signaled handle
		/// returned through _par5.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: HRESULT]
		internal static int WaitWithMessagePump( uint _par1, uint _par2, uint _par3, [System.Runtime.InteropServices.In] System.IntPtr [] _par4, ref uint _par5)
		{
			int Result = default;
			uint I = 0;
			tagMSG Msg = default;
			// Messages are pumped only when this thread owns a matching window. Without one, the
			// plain wait further down runs once and nothing is dispatched.
			System.IntPtr WaitObject = GetThreadMessageWindow();
			if (WaitObject != System.IntPtr.Zero)
			{
				while (true)
				{
					// Each pass waits on the handles and on the thread's input queue, and it
					// passes the full timeout _par2 again rather than the time left over from
					// earlier passes.
					I = global::Interop.NativeMethods.MsgWaitForMultipleObjectsEx( _par3, _par4, _par2, 191, _par1);
					// A result equal to WAIT_OBJECT_0 plus the handle count means input arrived
					// rather than a handle signaling. For example, with 3 handles a result of 3
					// means a message is waiting, while 0 to 2 name a handle.
					if (I == (Windows.WAIT_OBJECT_0 + _par3))
					{
						// At most one message, and only one aimed at WaitObject, is removed per
						// pass, and then the loop waits again.
						if ((int)global::Interop.NativeMethods.PeekMessage( out Msg, WaitObject, 0, 0, Windows.PM_REMOVE) != 0)
						{
							global::Interop.NativeMethods.TranslateMessage( ref Msg);
							global::Interop.NativeMethods.DispatchMessage( ref Msg);
						}
					}
					else
					{
						break;
					}
				}
			}
			else
			{
				// Bit 1 of the flags selects wait-all and bit 2 makes the wait alertable. Each bit
				// is turned into a true or false LongBool for WaitForMultipleObjectsEx.
				I = global::Interop.NativeMethods.WaitForMultipleObjectsEx( _par3, _par4, (Borland.Delphi.LongBool)(((_par1 & 1) != 0) ? -1 : 0), _par2, (Borland.Delphi.LongBool)(((_par1 & 2) != 0) ? -1 : 0));
			}
			// An I/O completion and a timeout each return their own failure HRESULT and leave
			// _par5 unchanged. Every other result returns 0 and stores an index in _par5.
			if (I == Windows.WAIT_IO_COMPLETION)
			{
				Result = unchecked((int)0x80010115);
			}
			else if (I == Windows.WAIT_TIMEOUT)
			{
				Result = unchecked((int)0x8001011F);
			}
			else
			{
				Result = 0;
				// Abandoned results are rebased from WAIT_ABANDONED_0, so _par5 still holds the
				// handle's position. For example, WAIT_ABANDONED_0 is 0x80, so a result of 0x82
				// gives index 2.
				if ((I >= Windows.WAIT_ABANDONED_0) && (I < (Windows.WAIT_ABANDONED_0 + _par3)))
				{
					_par5 = I - Windows.WAIT_ABANDONED_0;
				}
				else
				{
					_par5 = I - Windows.WAIT_OBJECT_0;
				}
			}
			return Result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void InitializeWaitSupport()
		{
			IsWaitInitialized = true;
			// GetModuleHandle only looks at modules already loaded in the process, so this check
			// never loads the module. If the module is absent, SupportsCoWait stays false.
			System.IntPtr moduleHandle = global::Interop.NativeMethods.GetModuleHandle( global::Strings.ResourceStrings.ResolveString( 660584));
			if (moduleHandle != System.IntPtr.Zero)
			{
				// COM waiting counts as supported only when the named export resolves to a nonzero
				// address. Both names come from the resource string table.
				SupportsCoWait = (global::Interop.NativeMethods.GetProcAddress( moduleHandle, global::Strings.ResourceStrings.ResolveString( 660606)) != System.IntPtr.Zero);
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: HRESULT]
		internal static int WaitForHandles( uint _par1, uint _par2, uint _par3, [System.Runtime.InteropServices.In] System.IntPtr [] _par4, ref uint _par5)
		{
			int Result = default;
			// The first call runs detection, and every call after that follows the choice already
			// stored in SupportsCoWait.
			if (IsWaitInitialized == false)
			{
				InitializeWaitSupport();
			}
			if (SupportsCoWait)
			{
				Result = CoWaitForMultipleHandles( _par1, _par2, _par3, _par4, ref _par5);
			}
			else
			{
				Result = WaitWithMessagePump( _par1, _par2, _par3, _par4, ref _par5);
			}
			return Result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void InitializeSyncObjs()
		{
		}

		private static class SyncTypes
		{
			private static TSynchroObject synchroObject = null;
			private static TWaitResult waitResult;
			private static THandleObject handleObject = null;
			private static TEvent eventObject = null;
			private static TSimpleEvent simpleEvent = null;
			private static TMutex mutex = null;
			private static TCriticalSection criticalSection = null;
		}
	}
	#endregion
}
namespace Borland.Vcl.Units
{
	using System;
	using Borland.Vcl;
	using Borland.Delphi;
	using Borland.Vcl.Units;
	using LorlaRel.NDK.Units;
	using LorlaRel.NDK;

	#region Registry

	/// <summary>
	/// Its static constructor fills RegistryKeyPaths and forces its dependency units to initialize.
	/// The helpers check key paths and translate value types.
	/// </summary>
	public sealed class Registry
	{
		internal static readonly string[] RegistryKeyPaths;
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static Registry()
		{
			global::Bootstrap.RuntimeInitializer.Initialize();
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Registry).TypeHandle);
			// As with IniMarkers, both paths come from the resource string table, and only the
			// array reference is readonly.
			RegistryKeyPaths = new String[2] { global::Strings.ResourceStrings.ResolveString( 660658), global::Strings.ResourceStrings.ResolveString( 660664)};
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Interop.NativeMethods).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.IniFiles).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.RTLConsts).TypeHandle);
			InitializeRegistry();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void ThrowInvalidKey([System.Runtime.InteropServices.In] String _par1)
		{
			// Loads a format string from the RTLConsts resources, inserts the key name as its only
			// argument, and throws the result as an ERegistryException.
			throw ERegistryException.CreateFmt( ERegistryException.RegistryExceptionMeta.Prototype, Borland.Delphi.Units.System.LoadResStringForType( typeof(Borland.Vcl.Units.RTLConsts), global::Strings.ResourceStrings.ResolveString( 660670)), new Object[] {  _par1});
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool IsRelativeKey([System.Runtime.InteropServices.In] String _par1)
		{
			bool Result = default;
			// A key counts as relative when it is empty or does not start with a backslash; for
			// example "Software" is relative and "\Software" is absolute. The emptiness test
			// short-circuits, so _par1[0] is never read for an empty key.
			Result = (Borland.Delphi.Units.System.CompareStrings( _par1, "") == 0) || (_par1[0] != '\\');
			return Result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int ToRegistryTypeCode( TRegDataType _par1)
		{
			int Result = default;
			// The four known kinds map to their Win32 type codes, and every other value, including
			// rdUnknown, maps to REG_NONE.
			switch (_par1)
			{
				case TRegDataType.rdString :
				{
					Result = Windows.REG_SZ;
					break;
				}
				case TRegDataType.rdExpandString :
				{
					Result = Windows.REG_EXPAND_SZ;
					break;
				}
				case TRegDataType.rdInteger :
				{
					Result = Windows.REG_DWORD;
					break;
				}
				case TRegDataType.rdBinary :
				{
					Result = Windows.REG_BINARY;
					break;
				}
				default:
				{
					Result = Windows.REG_NONE;
					break;
				}
			}
			;
			return Result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static TRegDataType FromRegistryTypeCode( int _par1)
		{
			// Reverses ToRegistryTypeCode for the four known codes. Any other code, such as
			// REG_NONE or REG_MULTI_SZ, gives rdUnknown, so rdUnknown goes to REG_NONE and then
			// back to rdUnknown.
			TRegDataType Result = default;
			if (_par1 == Windows.REG_SZ)
			{
				Result = TRegDataType.rdString;
			}
			else if (_par1 == Windows.REG_EXPAND_SZ)
			{
				Result = TRegDataType.rdExpandString;
			}
			else if (_par1 == Windows.REG_DWORD)
			{
				Result = TRegDataType.rdInteger;
			}
			else if (_par1 == Windows.REG_BINARY)
			{
				Result = TRegDataType.rdBinary;
			}
			else
			{
				Result = TRegDataType.rdUnknown;
			}
			return Result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void InitializeRegistry()
		{
		}

		private static class RegistryTypes
		{
			private static ERegistryException registryException = null;
			private static TRegKeyInfo keyInfo;
			private static TRegDataType dataType;
			private static TRegDataInfo dataInfo;
			private static TRegKeyHandle keyHandle;
			private static TRegistry registry = null;
			private static TRegIniFile regIniFile = null;
			private static TRegistryIniFile registryIniFile = null;
		}
	}
	#endregion
}
