using System.Runtime;
using System.Runtime.CompilerServices;
using Borland.Data.Units;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl.Units;

namespace Borland.Data.Units
{
	public sealed class DBXTrace
	{
		/// <summary>Default DynaLinkTrace driver loader class name, so the TClassRegistry knows to load TDBXTraceDriverLoader objects</summary>
		public const string STRACE_DRIVER_LOADER_NAME = "Borland.Data.TDBXTraceDriverLoader";

		/// <summary>Invalid trace flag passed to DBXTraceInfo.SetFlags.</summary>
		[TResourceKeyString]
		public const string SINVALID_TRACE_FLAG = "Borland.Data.DBXTrace:SINVALID_TRACE_FLAG";

		/// <summary>Delphi alias type(s) for base type TDBXTraceDriverLoader</summary>
		[TAliasType(typeof(TDBXTraceDriverLoader.TraceDriverLoaderClass))]
		internal static TDBXTraceDriverLoader.TraceDriverLoaderClass TraceLoader;

		/// <summary>
		///  &#39;lazy set&#39; function for the TraceLoader constant value
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void RegisterTraceLoader()
		{
			// The field is assigned before registering, so Finalization only unregisters when a
			// registration could have happened.
			TraceLoader = TDBXTraceDriverLoader.TraceDriverLoaderClass.SharedInstance;
			// Other code finds this loader by STRACE_DRIVER_LOADER_NAME, and Finalization removes
			// it using that same name.
			TClassRegistry.GetClassRegistry(TClassRegistry.ClassRegistryMetaclass.SharedMetaclass).RegisterClass(STRACE_DRIVER_LOADER_NAME, TraceLoader);
		}

		/// <summary>
		///  Module globals.
		///  <para>
		///  Method name: initialization.
		///  </para>
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static DBXTrace()
		{
			Bootstrap.RuntimeInitializer.Initialize();
			// Running its own class constructor from within the constructor has no effect, since
			// the type is already being initialized on this thread.
			RuntimeHelpers.RunClassConstructor(typeof(DBXTrace).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DBXCommon).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DBXDelegate).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DBXPlatform).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Interop.NativeMethods).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(FMTBcd).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SqlTimSt).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DBCommonTypes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SyncObjs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(ClassRegistry).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
			// The finalize handler is added before RegisterTraceLoader, so the registered entry
			// always has a matching removal at teardown.
			global::Borland.Delphi.Units.System.AddFinalizeHandler(Finalization);
			RegisterTraceLoader();
		}

		/// <summary>
		///  Module globals, finalization and teardown.
		///  <para>
		///  Method name: finalization.
		///  </para>
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void Finalization()
		{
			if (TraceLoader != null)
			{
				TClassRegistry.GetClassRegistry(TClassRegistry.ClassRegistryMetaclass.SharedMetaclass).UnregisterClass(STRACE_DRIVER_LOADER_NAME);
			}
		}
	}
}
