/*
 * Loads the default database driver support by forcing, in a fixed order, the static constructors
 * of the runtime, common, trace, pool, dynalink and per-database read-only metadata types, then
 * calls InitializeDrivers. Each static constructor runs at most once, so first touching this type
 * sets everything up.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using Borland.Data.Units;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl.Units;

namespace Borland.Vcl.Units
{
	/// <summary>DbxDefaultDrivers: an initialization-only &#39;unit&#39;.
	/// </summary>
	public sealed class DbxDefaultDrivers
	{
		/// <summary>
		///  Module globals.
		///  <para>
		///  Method name: initialization.
		///  </para>
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static DbxDefaultDrivers()
		{
			Bootstrap.RuntimeInitializer.Initialize();
			// Asking for this type's own constructor while it is already running returns at once
			// instead of running it again.
			RuntimeHelpers.RunClassConstructor(typeof(DbxDefaultDrivers).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DBXCommon).TypeHandle);
			// Runs DBXTrace's initialization, which registers its trace driver loader with the
			// class registry and queues its unregistration as a finalize handler.
			RuntimeHelpers.RunClassConstructor(typeof(DBXTrace).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DBXPool).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DBXDynalink).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DBXInformixReadOnlyMetaData).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DBXInterbaseReadOnlyMetaData).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DBXDb2ReadOnlyMetaData).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DBXMsSqlReadOnlyMetaData).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DBXMySqlReadOnlyMetaData).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DBXOracleReadOnlyMetaData).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DBXSybaseASAReadOnlyMetaData).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DBXSybaseASEReadOnlyMetaData).TypeHandle);
			InitializeDrivers();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void InitializeDrivers()
		{
		}
	}
}
