/*
 * Loads a set of database metadata units into the runtime through static constructors that run the
 * first time each class is touched. Each constructor calls RuntimeInitializer.Initialize, forces
 * the class constructors of the units it needs in a fixed order, and then does its own step.
 * Reader classes do nothing more; their public Ensure method is empty and gives outside code a way
 * to start the chain. Each read-only metadata class forces its matching reader class and then
 * registers one command factory with TDBXMetaDataCommandFactory. DBXDelegate follows the same
 * pattern over common, platform and native units.
 */
using Bootstrap;
using System.Runtime.CompilerServices;
using Borland.Vcl.Units;
using Interop;
using SysUtils = Borland.Vcl.Units.SysUtils;
namespace Borland.Data.Units{
	/// <summary>
	/// Has no fields or state; its static constructor is its only work, and it runs once per
	/// application domain.
	/// </summary>
	public sealed class DBXMySqlMetaDataReader {
		[MethodImpl(MethodImplOptions.NoInlining)]
		static DBXMySqlMetaDataReader() {
			// Runs before any dependency is forced, so shared runtime setup already exists when
			// their constructors execute.
			RuntimeInitializer.Initialize();
			RuntimeHelpers.RunClassConstructor(typeof(DBXMySqlMetaDataReader).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DBXMetaDataNames).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DBXMetaDataReader).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DBXPlatformUtil).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DBXSqlScanner).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DBXTableStorage).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DBXCommon).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DBXMetaDataUtil).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(StrUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
			// This call is made from inside the static constructor, so it does not start
			// initialization a second time; its body is empty and it returns at once.
			Borland.Data.Units.DBXMySqlMetaDataReader.EnsureMySqlReaderLoaded();
		}
		/// <summary>
		/// Has an empty body. Because the class declares an explicit static constructor, the first
		/// call from outside runs that constructor before this body, and that loads every unit
		/// listed above.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void EnsureMySqlReaderLoaded() {
		}
	}
	/// <summary>
	/// Pairs with DBXMySqlMetaDataReader: loading this class loads the reader first, then registers
	/// the MySQL factory.
	/// </summary>
	public sealed class DBXMySqlReadOnlyMetaData {
		[MethodImpl(MethodImplOptions.NoInlining)]
		static DBXMySqlReadOnlyMetaData() {
			RuntimeInitializer.Initialize();
			RuntimeHelpers.RunClassConstructor(typeof(DBXMySqlReadOnlyMetaData).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DBXMetaDataReader).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DBXMetaDataCommandFactory).TypeHandle);
			// Forcing the reader here runs its whole dependency chain before the registration
			// below.
			RuntimeHelpers.RunClassConstructor(typeof(DBXMySqlMetaDataReader).TypeHandle);
			// If registration throws, the runtime wraps the error in a
			// TypeInitializationException. Any later use of this class then fails with that same
			// exception, because the constructor is not run again.
			Borland.Data.Units.DBXMySqlReadOnlyMetaData.RegisterMySqlCommandFactory();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void RegisterMySqlCommandFactory() {
			// A direct call from outside the constructor registers the same factory instance a
			// second time.
			TDBXMetaDataCommandFactory.RegisterMetaDataCommandFactory(TDBXMySqlMetaDataCommandFactory.CommandFactoryClassInfo.Instance26);
		}
	}
	/// <summary>
	/// Same pattern as the MySQL reader, but it does not force StrUtils.
	/// </summary>
	public sealed class DBXMsSqlMetaDataReader {
		[MethodImpl(MethodImplOptions.NoInlining)]
		static DBXMsSqlMetaDataReader() {
			RuntimeInitializer.Initialize();
			RuntimeHelpers.RunClassConstructor(typeof(DBXMsSqlMetaDataReader).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DBXMetaDataReader).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DBXPlatformUtil).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DBXSqlScanner).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DBXTableStorage).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DBXCommon).TypeHandle);
			// Here DBXMetaDataNames is forced after DBXCommon; the MySQL and Interbase readers
			// force it right after System.
			RuntimeHelpers.RunClassConstructor(typeof(DBXMetaDataNames).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
			Borland.Data.Units.DBXMsSqlMetaDataReader.EnsureMsSqlReaderLoaded();
		}
		/// <summary>
		/// Calling this from outside is enough to run the static constructor above. The body adds
		/// nothing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void EnsureMsSqlReaderLoaded() {
		}
	}
	/// <summary>
	/// Loads DBXMsSqlMetaDataReader first, then registers the MS SQL command factory once.
	/// </summary>
	public sealed class DBXMsSqlReadOnlyMetaData {
		[MethodImpl(MethodImplOptions.NoInlining)]
		static DBXMsSqlReadOnlyMetaData() {
			RuntimeInitializer.Initialize();
			RuntimeHelpers.RunClassConstructor(typeof(DBXMsSqlReadOnlyMetaData).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DBXMetaDataReader).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DBXMetaDataCommandFactory).TypeHandle);
			// Runs the reader's dependency chain before the factory is handed to the registry.
			RuntimeHelpers.RunClassConstructor(typeof(DBXMsSqlMetaDataReader).TypeHandle);
			Borland.Data.Units.DBXMsSqlReadOnlyMetaData.RegisterMsSqlCommandFactory();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void RegisterMsSqlCommandFactory() {
			// Registers a shared descriptor object rather than a new instance. A direct call
			// repeats the registration.
			TDBXMetaDataCommandFactory.RegisterMetaDataCommandFactory(TDBXMsSqlMetaDataCommandFactory.FactoryClassDescriptor.Instance13);
		}
	}
	/// <summary>
	/// Forces the smallest dependency list of the reader classes: it does not force DBXSqlScanner,
	/// StrUtils or SysUtils.
	/// </summary>
	public sealed class DBXDb2MetaDataReader {
		[MethodImpl(MethodImplOptions.NoInlining)]
		static DBXDb2MetaDataReader() {
			RuntimeInitializer.Initialize();
			RuntimeHelpers.RunClassConstructor(typeof(DBXDb2MetaDataReader).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DBXMetaDataReader).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DBXPlatformUtil).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DBXTableStorage).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DBXCommon).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DBXMetaDataNames).TypeHandle);
			Borland.Data.Units.DBXDb2MetaDataReader.EnsureDb2ReaderLoaded();
		}
		/// <summary>
		/// Outside callers use this empty method only to trigger the static constructor.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void EnsureDb2ReaderLoaded() {
		}
	}
	/// <summary>
	/// Loads DBXDb2MetaDataReader, then registers the Db2 command factory.
	/// </summary>
	public sealed class DBXDb2ReadOnlyMetaData {
		[MethodImpl(MethodImplOptions.NoInlining)]
		static DBXDb2ReadOnlyMetaData() {
			RuntimeInitializer.Initialize();
			RuntimeHelpers.RunClassConstructor(typeof(DBXDb2ReadOnlyMetaData).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DBXMetaDataReader).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DBXMetaDataCommandFactory).TypeHandle);
			// Reader units are ready before the registration call that follows.
			RuntimeHelpers.RunClassConstructor(typeof(DBXDb2MetaDataReader).TypeHandle);
			Borland.Data.Units.DBXDb2ReadOnlyMetaData.RegisterDb2CommandFactory();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void RegisterDb2CommandFactory() {
			// Passes the shared descriptor instance; a direct call repeats the registration with
			// that same object.
			TDBXMetaDataCommandFactory.RegisterMetaDataCommandFactory(TDBXDb2MetaDataCommandFactory.Db2FactoryDescriptor.SharedInstance);
		}
	}
	/// <summary>
	/// Forces the MySQL reader's list without DBXSqlScanner, and keeps StrUtils and SysUtils last.
	/// </summary>
	public sealed class DBXInterbaseMetaDataReader {
		[MethodImpl(MethodImplOptions.NoInlining)]
		static DBXInterbaseMetaDataReader() {
			RuntimeInitializer.Initialize();
			RuntimeHelpers.RunClassConstructor(typeof(DBXInterbaseMetaDataReader).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DBXMetaDataNames).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DBXMetaDataReader).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DBXPlatformUtil).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DBXTableStorage).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DBXCommon).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(StrUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
			Borland.Data.Units.DBXInterbaseMetaDataReader.EnsureInterbaseReaderLoaded();
		}
		/// <summary>
		/// Calling this from outside runs the static constructor. The method body itself is empty.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void EnsureInterbaseReaderLoaded() {
		}
	}
	/// <summary>
	/// Loads DBXInterbaseMetaDataReader, then registers the Interbase command factory.
	/// </summary>
	public sealed class DBXInterbaseReadOnlyMetaData {
		[MethodImpl(MethodImplOptions.NoInlining)]
		static DBXInterbaseReadOnlyMetaData() {
			RuntimeInitializer.Initialize();
			RuntimeHelpers.RunClassConstructor(typeof(DBXInterbaseReadOnlyMetaData).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DBXMetaDataReader).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DBXMetaDataCommandFactory).TypeHandle);
			// The reader's constructor finishes before registration, so its units are set up when
			// the factory is registered.
			RuntimeHelpers.RunClassConstructor(typeof(DBXInterbaseMetaDataReader).TypeHandle);
			Borland.Data.Units.DBXInterbaseReadOnlyMetaData.RegisterInterbaseCommandFactory();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void RegisterInterbaseCommandFactory() {
			// A direct call outside the constructor registers the shared instance again.
			TDBXMetaDataCommandFactory.RegisterMetaDataCommandFactory(TDBXInterbaseMetaDataCommandFactory.MetaClass.SharedInstance);
		}
	}
	/// <summary>
	/// Forces the same units as the MS SQL reader, in the same order.
	/// </summary>
	public sealed class DBXInformixMetaDataReader {
		[MethodImpl(MethodImplOptions.NoInlining)]
		static DBXInformixMetaDataReader() {
			RuntimeInitializer.Initialize();
			RuntimeHelpers.RunClassConstructor(typeof(DBXInformixMetaDataReader).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DBXMetaDataReader).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DBXPlatformUtil).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DBXSqlScanner).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DBXTableStorage).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DBXCommon).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DBXMetaDataNames).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
			// The call is made inside the constructor, so it does not restart initialization.
			Borland.Data.Units.DBXInformixMetaDataReader.EnsureInformixReaderLoaded();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void EnsureInformixReaderLoaded() {
		}
	}
	/// <summary>
	/// Loads DBXInformixMetaDataReader, then registers the Informix command factory.
	/// </summary>
	public sealed class DBXInformixReadOnlyMetaData {
		[MethodImpl(MethodImplOptions.NoInlining)]
		static DBXInformixReadOnlyMetaData() {
			RuntimeInitializer.Initialize();
			RuntimeHelpers.RunClassConstructor(typeof(DBXInformixReadOnlyMetaData).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DBXMetaDataReader).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DBXMetaDataCommandFactory).TypeHandle);
			// Reader units are forced before registration, matching the other read-only classes.
			RuntimeHelpers.RunClassConstructor(typeof(DBXInformixMetaDataReader).TypeHandle);
			Borland.Data.Units.DBXInformixReadOnlyMetaData.RegisterInformixCommandFactory();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void RegisterInformixCommandFactory() {
			// A direct call repeats the registration with the same shared instance.
			TDBXMetaDataCommandFactory.RegisterMetaDataCommandFactory(TDBXInformixMetaDataCommandFactory.InformixMetaDataCommandFactoryClass.Instance);
		}
	}
	/// <summary>
	/// Forces common, platform, native-method, class-library, BCD, SQL timestamp, common-type and
	/// SysUtils units. It registers nothing.
	/// </summary>
	public sealed class DBXDelegate {
		[MethodImpl(MethodImplOptions.NoInlining)]
		static DBXDelegate() {
			RuntimeInitializer.Initialize();
			RuntimeHelpers.RunClassConstructor(typeof(DBXDelegate).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DBXCommon).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DBXPlatform).TypeHandle);
			// Forcing NativeMethods runs its static constructor now rather than at its first later
			// use.
			RuntimeHelpers.RunClassConstructor(typeof(NativeMethods).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(FMTBcd).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SqlTimSt).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DBCommonTypes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
			// As in the reader classes, this empty call from inside the constructor does not
			// restart initialization.
			Borland.Data.Units.DBXDelegate.EnsureDelegateLoaded();
		}
		/// <summary>
		/// Calling this from outside loads every unit listed above.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void EnsureDelegateLoaded() {
		}
	}
}
