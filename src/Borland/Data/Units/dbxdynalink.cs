using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Data.Units;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl.Units;

namespace Borland.Data.Units
{
	/// <summary>
	/// Holds the native entry point names and the registration of the DynaLink driver loader under
	/// SDYNALINK_LOADER_NAME, made once by the static constructor and removed by Finalization.
	/// </summary>
	public sealed class DBXDynalink
	{
		/// <summary>
		///  Delphi alias type(s) for base type TClassRegistry.TClassRegistryObject
		/// </summary>
		[TAliasType(typeof(TDBXDynalinkDriverLoader.DynalinkDriverLoaderFactory))]
		internal static TDBXDynalinkDriverLoader.DynalinkDriverLoaderFactory DynalinkLoader;

		/// <summary>Maximum length of a driver version string</summary>
		public const byte MAX_VERSION_STRING_LENGTH = 128;

		/// <summary>DynaLink driver loader class name, so the TClassRegistry knows to load TDBXDynalinkDriverLoader objects</summary>
		public const string SDYNALINK_LOADER_NAME = "Borland.Data.TDBXDynalinkDriverLoader";

		/// <summary>The name of the adapter for the DynaLink driver</summary>
		public const string SDBX_ADAPTER_NAME = "dbxadapter30.dll";

		/// <summary>The name of the loader function for the adapter for the DynaLink driver</summary>
		public const string SDBXLoader_GetDriver = "DBXLoader_GetDriver";

		/// <summary>Common DBXObject error method. Given an error handle, get the length of the error message.</summary>
		public const string SDBXBase_GetErrorMessageLength = "DBXBase_GetErrorMessageLength";

		/// <summary>Common DBXObject error method. Given an error handle, get the error message.</summary>
		public const string SDBXBase_GetErrorMessage = "DBXBase_GetErrorMessage";

		/// <summary>Common DBXObject close method.</summary>
		public const string SDBXBase_Close = "DBXBase_Close";

		/// <summary>Method to get a string from a DBXRow object</summary>
		public const string SDBXRow_GetString = "DBXRow_GetString";

		/// <summary>Method to get a wide string from a DBXRow object</summary>
		public const string SDBXRow_GetWideString = "DBXRow_GetWideString";

		/// <summary>Method to get a 16 bit integer from a DBXRow object</summary>
		public const string SDBXRow_GetInt16 = "DBXRow_GetInt16";

		/// <summary>Method to get a boolean from a DBXRow object</summary>
		public const string SDBXRow_GetBoolean = "DBXRow_GetBoolean";

		/// <summary>Method to get a 32 bit integer from a DBXRow object</summary>
		public const string SDBXRow_GetInt32 = "DBXRow_GetInt32";

		/// <summary>Method to get a 64 bit integer from a DBXRow object</summary>
		public const string SDBXRow_GetInt64 = "DBXRow_GetInt64";

		/// <summary>Method to get a double from a DBXRow object</summary>
		public const string SDBXRow_GetDouble = "DBXRow_GetDouble";

		/// <summary>Method to get a binary coded decimal from a DBXRow object</summary>
		public const string SDBXRow_GetBcd = "DBXRow_GetBcd";

		/// <summary>Method to get a TimeStamp from a DBXRow object</summary>
		public const string SDBXRow_GetTimeStamp = "DBXRow_GetTimeStamp";

		/// <summary>Method to get a current time (milliseconds) from a DBXRow object</summary>
		public const string SDBXRow_GetTime = "DBXRow_GetTime";

		/// <summary>Method to get a current date from a DBXRow object</summary>
		public const string SDBXRow_GetDate = "DBXRow_GetDate";

		/// <summary>Method to get bytes from a DBXRow object, byte length in one call.</summary>
		public const string SDBXRow_GetFixedBytes = "DBXRow_GetFixedBytes";

		/// <summary>Method to get bytes from a DBXRow object, byte length in a second call.</summary>
		public const string SDBXRow_GetBytes = "DBXRow_GetBytes";

		/// <summary>Gets byte length from a DBXRow object, byte length in a second call.</summary>
		public const string SDBXRow_GetByteLength = "DBXRow_GetByteLength";

		/// <summary>Gets object type name from a DBXRow object, byte length in a second call.</summary>
		public const string SDBXRow_GetObjectTypeName = "DBXRow_GetObjectTypeName";

		/// <summary>Method to set a null in a DBXWritableRow object; mostly for output parameters</summary>
		public const string SDBXWritableRow_SetNull = "DBXWritableRow_SetNull";

		/// <summary>Method to set a string in a DBXWritableRow object, provided as an ANSI C-style string.</summary>
		public const string SDBXWritableRow_SetString = "DBXWritableRow_SetString";

		/// <summary>Method to set a WideString in a DBXWritableRow object, provided as a BSTR. In C++, use the BSTR class.</summary>
		public const string SDBXWritableRow_SetWideString = "DBXWritableRow_SetWideString";

		/// <summary>Method to set a boolean in a DBXWritableRow object.</summary>
		public const string SDBXWritableRow_SetBoolean = "DBXWritableRow_SetBoolean";

		/// <summary>Method to set a 16 bit integer in a DBXWritableRow object.</summary>
		public const string SDBXWritableRow_SetInt16 = "DBXWritableRow_SetInt16";

		/// <summary>Method to set a 32 bit integer in a DBXWritableRow object.</summary>
		public const string SDBXWritableRow_SetInt32 = "DBXWritableRow_SetInt32";

		/// <summary>Method to set a 64 bit integer in a DBXWritableRow object.</summary>
		public const string SDBXWritableRow_SetInt64 = "DBXWritableRow_SetInt64";

		/// <summary>Method to set a double in a DBXWritableRow object.</summary>
		public const string SDBXWritableRow_SetDouble = "DBXWritableRow_SetDouble";

		/// <summary>Method to set a binary coded decimal in a DBXWritableRow object.</summary>
		public const string SDBXWritableRow_SetBcd = "DBXWritableRow_SetBcd";

		/// <summary>Method to set a TimeStamp in a DBXWritableRow object.</summary>
		public const string SDBXWritableRow_SetTimeStamp = "DBXWritableRow_SetTimeStamp";

		/// <summary>Method to set a current time (milliseconds) in a DBXWritableRow object.</summary>
		public const string SDBXWritableRow_SetTime = "DBXWritableRow_SetTime";

		/// <summary>Method to set a current date in a DBXWritableRow object.</summary>
		public const string SDBXWritableRow_SetDate = "DBXWritableRow_SetDate";

		/// <summary>Method to set bytes in a DBXWritableRow object. Byte length is an argument, so a single call is possible.</summary>
		public const string SDBXWritableRow_SetBytes = "DBXWritableRow_SetBytes";

		/// <summary>Method to set binary in a DBXWritableRow object, provided as a DBXByteWriter. Call this last, if at all.</summary>
		public const string SDBXWritableRow_SetBinary = "DBXWritableRow_SetBinary";

		/// <summary>Driver create connection method.</summary>
		public const string SDBXDriver_CreateConnection = "DBXDriver_CreateConnection";

		/// <summary>Returns driver version</summary>
		public const string SDBXDriver_GetVersion = "DBXDriver_GetVersion";

		/// <summary>Connection connect method</summary>
		public const string SDBXConnection_Connect = "DBXConnection_Connect";

		/// <summary>Connection disconnect method</summary>
		public const string SDBXConnection_Disconnect = "DBXConnection_Disconnect";

		/// <summary>Connection SetCallbackEvent method</summary>
		public const string SDBXConnection_SetCallbackEvent = "DBXConnection_SetCallbackEvent";

		/// <summary>Connection create command method</summary>
		public const string SDBXConnection_CreateCommand = "DBXConnection_CreateCommand";

		/// <summary>Connection create metadata method</summary>
		public const string SDBXConnection_GetMetaData = "DBXConnection_GetMetaData";

		/// <summary>Connection begin transaction</summary>
		public const string SDBXConnection_BeginTransaction = "DBXConnection_BeginTransaction";

		/// <summary>Connection commit</summary>
		public const string SDBXConnection_Commit = "DBXConnection_Commit";

		/// <summary>Connection rollback</summary>
		public const string SDBXConnection_Rollback = "DBXConnection_Rollback";

		/// <summary>Connection current isolation level for a transaction type</summary>
		public const string SDBXConnection_GetIsolation = "DBXConnection_GetIsolation";

		/// <summary>Connection get vendor proprietary property</summary>
		public const string SDBXConnection_GetVendorProperty = "DBXConnection_GetVendorProperty";

		/// <summary>Command create a parameter row from the parameter metadata</summary>
		public const string SDBXCommand_CreateParameterRow = "DBXCommand_CreateParameterRow";

		/// <summary>Command "prepare the command for execution with these parameters, including cursor parameters." (Odd because that is the reader parameter row.)</summary>
		public const string SDBXCommand_Prepare = "DBXCommand_Prepare";

		/// <summary>Command execute the command with the set parameter values.</summary>
		public const string SDBXCommand_Execute = "DBXCommand_Execute";

		/// <summary>Command execute the command with a String command string, ignoring any CommandText value.</summary>
		public const string SDBXCommand_ExecuteImmediate = "DBXCommand_ExecuteImmediate";

		/// <summary>Command get next cursor in the result set, inout parameter for the value, returns a command and a reader OR an update count as per SQL result logic.</summary>
		public const string SDBXCommand_GetNextReader = "DBXCommand_GetNextReader";

		/// <summary>Command get the number of rows affected (result value).</summary>
		public const string SDBXCommand_GetRowsAffected = "DBXCommand_GetRowsAffected";

		/// <summary>Command set the maximum size of a blob, in kilobytes, at 1024 bytes/kilobyte. 0 means no limit</summary>
		public const string SDBXCommand_SetMaxBlobSize = "DBXCommand_SetMaxBlobSize";

		/// <summary>Command set rowset size, which is the number of rows to retrieve in a single fetch.  Defaults to 1.  It is an error to set this to 0, but the provider may ignore the setting.</summary>
		public const string SDBXCommand_SetRowSetSize = "DBXCommand_SetRowSetSize";

		/// <summary>ParameterRow set the parameter type for a given parameter.</summary>
		public const string SDBXParameterRow_SetParameterType = "DBXParameterRow_SetParameterType";

		/// <summary>Reader meta data for column count</summary>
		public const string SDBXReader_GetColumnCount = "DBXReader_GetColumnCount";

		/// <summary>Reader meta data for column</summary>
		public const string SDBXReader_GetColumnMetaData = "DBXReader_GetColumnMetadata";

		/// <summary>Reader next method</summary>
		public const string SDBXReader_Next = "DBXReader_Next";

		/// <summary>Meta data get meta data</summary>
		public const string SDBXMetaData_GetMetaData = "DBXMetaData_GetMetaData";

		/// <summary>%0:s: %1:s</summary>
		[TResourceKeyString]
		public const string SAdditionalInfo = "Borland.Data.DBXDynalink:SAdditionalInfo";

		/// <summary>Invalid data type.</summary>
		[TResourceKeyString]
		public const string SInvalidDataType = "Borland.Data.DBXDynalink:SInvalidDataType";

		/// <summary>
		///  Module globals.
		///  <para>
		///  Method name: initialization.
		///  </para>
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static DBXDynalink()
		{
			// Brings up the shared runtime before anything below touches the class registry or the
			// dependent units, so every later step can assume those globals exist.
			Bootstrap.RuntimeInitializer.Initialize();
			// Running this class's own static constructor from inside itself is a no-op in the
			// CLR, because the type is already marked as being initialized on this thread; it does
			// not recurse.
			RuntimeHelpers.RunClassConstructor(typeof(DBXDynalink).TypeHandle);
			// Each dependent unit's initialization is forced here, in this order, so that its
			// registrations and globals are in place before this unit registers its loader.
			// Removing a line lets that unit initialize lazily at first use, possibly after
			// RegisterLoader has already run.
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DBXCommon).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DBXPlatform).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DBXDelegate).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Interop.NativeMethods).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(FMTBcd).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SqlTimSt).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DBCommonTypes).TypeHandle);
			// The class registry must be initialized before RegisterLoader calls GetClassRegistry,
			// or the registration could land in a registry that is not yet set up.
			RuntimeHelpers.RunClassConstructor(typeof(ClassRegistry).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
			// The managed half of the DynaLink driver is initialized last among the dependencies,
			// so anything it sets up is ready before the loader becomes findable by name.
			RuntimeHelpers.RunClassConstructor(typeof(DBXDynalinkManaged).TypeHandle);
			// The handler is added before registration, so once the loader is registered, teardown
			// is already arranged to remove it.
			global::Borland.Delphi.Units.System.AddFinalizeHandler(Finalization);
			// This must be the final step: once it runs, other code can look up the loader by
			// SDYNALINK_LOADER_NAME, so every dependency above has to be ready by then.
			RegisterLoader();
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
			// DynalinkLoader is null only if RegisterLoader never assigned it, and in that case
			// nothing was registered under the name, so there is nothing to remove.
			if (DynalinkLoader != null)
			{
				// The entry is removed by name, the same SDYNALINK_LOADER_NAME used in
				// RegisterLoader. The two constants must stay identical, or the entry outlives
				// this unit.
				TClassRegistry.GetClassRegistry(TClassRegistry.ClassRegistryMetaclass.SharedMetaclass).UnregisterClass(SDYNALINK_LOADER_NAME);
			}
		}

		/// <summary>
		///  &#39;lazy set&#39; function for the DynalinkLoader constant value
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void RegisterLoader()
		{
			// The field is set before the registry call, so Finalization sees a non-null loader
			// whenever a registration may have been made.
			DynalinkLoader = TDBXDynalinkDriverLoader.DynalinkDriverLoaderFactory.SharedInstance6;
			// As the pool and trace loaders, the registry is passed the loader's class reference,
			// not a created loader.
			TClassRegistry.GetClassRegistry(TClassRegistry.ClassRegistryMetaclass.SharedMetaclass).RegisterClass(SDYNALINK_LOADER_NAME, DynalinkLoader);
		}
	}
}
