using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using Borland.Data.Units;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl.Units;

namespace Borland.Data.Units
{
	/// <summary>
	/// Owns the connection pool loader registration and the table of pool settings; both are set
	/// once in the static constructor.
	/// </summary>
	public sealed class DBXPool
	{
		/// <summary>DBXPool driver loader class name, so the TClassRegistry knows to load TDBXPoolDriverLoader objects</summary>
		public const string SCONNECTION_POOL_DRIVER_LOADER_NAME = "Borland.Data.TDBXPoolDriverLoader";

		/// <summary>Timeout occurred while waiting for a pooled connection</summary>
		[TResourceKeyString]
		public const string SConnectTimeout = "Borland.Data.DBXPool:SConnectTimeout";

		/// <summary>Invalid Command Type passed to GetCommand</summary>
		[TResourceKeyString]
		public const string SInvalidCommand = "Borland.Data.DBXPool:SInvalidCommand";

		/// <summary>Delphi alias type(s) for base type TDBXPoolDriverLoader</summary>
		[TAliasType(typeof(TDBXPoolDriverLoader.PoolDriverLoaderFactory))]
		internal static TDBXPoolDriverLoader.PoolDriverLoaderFactory PoolLoader;

		/// <summary>
		/// Readonly, so it can be assigned only in the static constructor; the array elements
		/// themselves remain writable.
		/// </summary>
		internal static readonly PoolSettings.PoolSetting[] PoolSettingTable;

		/// <summary>
		///  Module globals.
		///  <para>
		///  Method name: initialization.
		///  </para>
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static DBXPool()
		{
			Bootstrap.RuntimeInitializer.Initialize();
			RuntimeHelpers.RunClassConstructor(typeof(DBXPool).TypeHandle);
			// Nine pool settings: the first five use data type 26 and the last four use type 6.
			// All share length and precision 96, scale -1 and attributes 7. Names are resolved
			// from resources by numeric key, so order and count here fix the table's layout.
			PoolSettings.PoolSetting[] array = new PoolSettings.PoolSetting[9]
			{
				new PoolSettings.PoolSetting { ConnectionName = Strings.ResourceStrings.ResolveString(757706), FirstIndex = 26, LastIndex = 0, Position = 96, Flags = -1, Count = 96, Length = 7 },
				new PoolSettings.PoolSetting { ConnectionName = Strings.ResourceStrings.ResolveString(757738), FirstIndex = 26, LastIndex = 0, Position = 96, Flags = -1, Count = 96, Length = 7 },
				new PoolSettings.PoolSetting { ConnectionName = Strings.ResourceStrings.ResolveString(757762), FirstIndex = 26, LastIndex = 0, Position = 96, Flags = -1, Count = 96, Length = 7 },
				new PoolSettings.PoolSetting { ConnectionName = Strings.ResourceStrings.ResolveString(757790), FirstIndex = 26, LastIndex = 0, Position = 96, Flags = -1, Count = 96, Length = 7 },
				new PoolSettings.PoolSetting { ConnectionName = Strings.ResourceStrings.ResolveString(757810), FirstIndex = 26, LastIndex = 0, Position = 96, Flags = -1, Count = 96, Length = 7 },
				new PoolSettings.PoolSetting { ConnectionName = Strings.ResourceStrings.ResolveString(757848), FirstIndex = 6, LastIndex = 0, Position = 96, Flags = -1, Count = 96, Length = 7 },
				new PoolSettings.PoolSetting { ConnectionName = Strings.ResourceStrings.ResolveString(757880), FirstIndex = 6, LastIndex = 0, Position = 96, Flags = -1, Count = 96, Length = 7 },
				new PoolSettings.PoolSetting { ConnectionName = Strings.ResourceStrings.ResolveString(757924), FirstIndex = 6, LastIndex = 0, Position = 96, Flags = -1, Count = 96, Length = 7 },
				new PoolSettings.PoolSetting { ConnectionName = Strings.ResourceStrings.ResolveString(757960), FirstIndex = 6, LastIndex = 0, Position = 96, Flags = -1, Count = 96, Length = 7 }
			};
			// The table is stored before the other units are initialized and before the loader is
			// registered, so a pool loader created during registration already sees a complete
			// table.
			PoolSettingTable = array;
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DBXCommon).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DBXPlatform).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(ClassRegistry).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DBXDelegate).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SyncObjs).TypeHandle);
			// The finalize handler is added before registration, so teardown is guaranteed to run
			// for any loader registered below.
			global::Borland.Delphi.Units.System.AddFinalizeHandler(Finalization);
			RegisterPoolLoader();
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
			// Skips unregistering when RegisterPoolLoader never set PoolLoader, since no entry was
			// added under the name in that case.
			if (PoolLoader != null)
			{
				TClassRegistry.GetClassRegistry(TClassRegistry.ClassRegistryMetaclass.SharedMetaclass).UnregisterClass(SCONNECTION_POOL_DRIVER_LOADER_NAME);
			}
		}

		/// <summary>
		///  &#39;lazy set&#39; function for the PoolLoader constant value
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void RegisterPoolLoader()
		{
			// The field is assigned first, so the null check in Finalization reflects any attempt
			// to register.
			PoolLoader = TDBXPoolDriverLoader.PoolDriverLoaderFactory.Instance;
			TClassRegistry.GetClassRegistry(TClassRegistry.ClassRegistryMetaclass.SharedMetaclass).RegisterClass(SCONNECTION_POOL_DRIVER_LOADER_NAME, PoolLoader);
		}
	}
}
