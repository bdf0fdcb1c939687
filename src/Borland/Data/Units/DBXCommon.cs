using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Data.Units;
using Borland.Vcl.Units;

namespace Borland.Data.Units
{
	/// <summary>
	/// Holds dbExpress version strings, the default row-set size, registry and settings-file names,
	/// and resource keys for error messages, and owns the process-wide driver registry.
	/// </summary>
	public sealed class DBXCommon
	{
		public const string DBXVersion25 = "2.5";
		public const string DBXVersion30 = "3.0";
		public const string DBXVersion40 = "4.0";
		public const byte DBXDefaultRowSetSize = 20;
		public const string TDBXRegistryKey = "\\Software\\Borland\\BDS\\5.0\\dbExpress";
		public const string TDBXRegistryDriverValue = "Driver Registry File";
		public const string TDBXRegistryConnectionValue = "Connection Registry File";
		public const string TDBXDriverFile = "dbxdrivers.ini";
		public const string TDBXConnectionFile = "dbxconnections.ini";
		[Borland.Delphi.TResourceKeyString]
		public const string SDllLoadError = "Borland.Data.DBXCommon:SDllLoadError";
		[Borland.Delphi.TResourceKeyString]
		public const string SDllProcLoadError = "Borland.Data.DBXCommon:SDllProcLoadError";
		[Borland.Delphi.TResourceKeyString]
		public const string SUnknownDriver = "Borland.Data.DBXCommon:SUnknownDriver";
		[Borland.Delphi.TResourceKeyString]
		public const string SInvalidArgument = "Borland.Data.DBXCommon:SInvalidArgument";
		[Borland.Delphi.TResourceKeyString]
		public const string SInvalidTransaction = "Borland.Data.DBXCommon:SInvalidTransaction";
		[Borland.Delphi.TResourceKeyString]
		public const string SNotImplemented = "Borland.Data.DBXCommon:SNotImplemented";
		[Borland.Delphi.TResourceKeyString]
		public const string SRequiredProperty = "Borland.Data.DBXCommon:SRequiredProperty";
		[Borland.Delphi.TResourceKeyString]
		public const string SDriverLoadError = "Borland.Data.DBXCommon:SDriverLoadError";
		[Borland.Delphi.TResourceKeyString]
		public const string SReaderNew = "Borland.Data.DBXCommon:SReaderNew";
		[Borland.Delphi.TResourceKeyString]
		public const string SReaderClosed = "Borland.Data.DBXCommon:SReaderClosed";
		[Borland.Delphi.TResourceKeyString]
		public const string SReadOnlyType = "Borland.Data.DBXCommon:SReadOnlyType";
		[Borland.Delphi.TResourceKeyString]
		public const string SReadOnlyParameter = "Borland.Data.DBXCommon:SReadOnlyParameter";
		[Borland.Delphi.TResourceKeyString]
		public const string SSetFactoryOnce = "Borland.Data.DBXCommon:SSetFactoryOnce";
		[Borland.Delphi.TResourceKeyString]
		public const string SConnectionFactoryInitFailed = "Borland.Data.DBXCommon:SConnectionFactoryInitFailed";
		[Borland.Delphi.TResourceKeyString]
		public const string SInvalidDelegationDepth = "Borland.Data.DBXCommon:SInvalidDelegationDepth";
		[Borland.Delphi.TResourceKeyString]
		public const string SInvalidOrdinal = "Borland.Data.DBXCommon:SInvalidOrdinal";
		[Borland.Delphi.TResourceKeyString]
		public const string SDefaultErrorMessage = "Borland.Data.DBXCommon:SDefaultErrorMessage";
		[Borland.Delphi.TResourceKeyString]
		public const string SAlreadyPrepared = "Borland.Data.DBXCommon:SAlreadyPrepared";
		[Borland.Delphi.TResourceKeyString]
		public const string SInvalidTypeAccess = "Borland.Data.DBXCommon:SInvalidTypeAccess";
		[Borland.Delphi.TResourceKeyString]
		public const string SNoStatementToExecute = "Borland.Data.DBXCommon:SNoStatementToExecute";

		/// <summary>
		/// Never instantiated in the code here; its fields only name each dbExpress type so the
		/// unit references them.
		/// </summary>
		private class TypeReferenceCache
		{
			private TDBXDataTypes dataTypes;
			private TDBXDataTypesEx dataTypesEx;
			private TDBXErrorCodes errorCodes;
			private TDBXIsolations isolations;
			private TDBXParameterDirections parameterDirections;
			private TDBXValueTypeFlags valueTypeFlags;
			private TDBXValueTypeFlagsEx valueTypeFlagsEx;
			private TDBXTraceFlags traceFlags;
			private TDBXPropertyNames propertyNames;
			private TDBXPropertyNamesEx propertyNamesEx;
			private TDBXCommandTypes commandTypes;
			private TDBXMetaDataCommands metaDataCommands;
			private TDBXMetaDataCommandsEx metaDataCommandsEx;
			private TDBXMetaDataKeyword metaDataKeyword;
			private TDBXMetaDatabaseColumnNames metaDatabaseColumnNames;
			private TDBXMetaDataTableTypes metaDataTableTypes;
			private TDBXMetaDataTableTypesEx metaDataTableTypesEx;
			private TDBXMetaDataProcedureTypes metaDataProcedureTypes;
			private char[] chars;
			private string[] strings;
			private TDBXValue[] values;
			private TDBXError error;
			private TDBXErrorEvent errorEvent;
			private TDBXTraceInfo traceInfo;
			private TDBXTraceEvent traceEvent;
			private TDBXProperties properties;
			private TDBXConnectionFactory connectionFactory;
			private TDBXIniFileConnectionFactory iniFileConnectionFactory;
			private TDBXIniFileConnectionFactoryEx iniFileConnectionFactoryEx;
			private TDBXMemoryConnectionFactory memoryConnectionFactory;
			private TDBXCreateCommandEvent createCommandEvent;
			private TDBXDriver driver;
			private TDBXDriverEx driverEx;
			private TDBXStateItem stateItem;
			private TDBXStateItemList stateItemList;
			private TDBXConnection connection;
			private TDBXConnectionEx connectionEx;
			private TDBXTransaction transaction;
			private TDBXDatabaseMetaData databaseMetaData;
			private TDBXDatabaseMetaDataEx databaseMetaDataEx;
			private TDBXCommand command;
			private TDBXCommandEx commandEx;
			private TDBXReader reader;
			private TDBXValueType valueType;
			private TDBXValueTypeEx valueTypeEx;
			private TDBXParameter parameter;
			private TDBXParameterEx parameterEx;
			private TDBXParameterList parameterList;
			private TDBXValue value;
			private TDBXWritableValue writableValue;
			private TDBXNullValue nullValue;
			private TDBXAnsiStringValue ansiStringValue;
			private TDBXDateValue dateValue;
			private TDBXCursorValue cursorValue;
			private TDBXBooleanValue booleanValue;
			private TDBXTimeValue timeValue;
			private TDBXWideStringValue wideStringValue;
			private TDBXInt16Value int16Value;
			private TDBXInt32Value int32Value;
			private TDBXInt64Value int64Value;
			private TDBXDoubleValue doubleValue;
			private TDBXBcdValue bcdValue;
			private TDBXByteArrayValue byteArrayValue;
			private TDBXStreamReader streamReader;
			private TDBXLookAheadStreamReader lookAheadStreamReader;
			private TDBXByteStreamReader byteStreamReader;
			private TDBXStreamValue streamValue;
			private TDBXWideCharsValue wideCharsValue;
			private TDBXWideCharsValueEx wideCharsValueEx;
			private TDBXTimeStampValue timeStampValue;
			private TDBXContext context;
			private TDBXByteReader byteReader;
			private TDBXByteReaderEx byteReaderEx;
			private TDBXReaderByteReader readerByteReader;
			private TDBXValueList valueList;
			private TDBXDriverHelp driverHelp;
			private TDBXDriverHelpEx driverHelpEx;
			private TDBXDriverDef driverDef;
			private TDBXDriverLoader driverLoader;
			private TDBXDriverRegistry driverRegistry;
			private TDBXDelegateDriver delegateDriver;
			private TDBXDelegateItem delegateItem;
			private TDBXPropertiesItem propertiesItem;
			private TDBXConnectionBuilder connectionBuilder;
			private TDBXRow row;
			private TDBXRowEx rowEx;
			private TDBXCommandFactory commandFactory;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static DBXCommon()
		{
			// Runtime setup runs first so the class constructors forced below find it ready.
			Bootstrap.RuntimeInitializer.Initialize();
			RuntimeHelpers.RunClassConstructor(typeof(DBXCommon).TypeHandle);
			// Forcing dependent unit constructors in this order makes their state exist before
			// this unit registers its finalizer or builds the registry.
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DBXPlatform).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DBPlatform.Units.DBPlatform).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Interop.NativeMethods).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.IniFiles).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.DBCommonTypes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.FMTBcd).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SqlTimSt).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(ClassRegistry).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Registry).TypeHandle);
			// Registers Finalization to run at shutdown, before the registry is created, so the
			// registry and factory are freed on exit.
			Borland.Delphi.Units.System.AddFinalizeHandler(new Borland.Delphi._FinalizeHandler(Finalization));
			// Creates the shared driver registry once, when the type loads.
			EnsureDriverRegistry();
		}

		/// <summary>
		/// Splits "class,package" at the first comma: name keeps the text before it and package
		/// gets the text after it. For "TFoo,foo.dll", name becomes "TFoo" and package "foo.dll".
		/// Without a comma, or with null or empty name, both are left unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SplitAtComma(ref string name, ref string package)
		{
			int length = (name != null) ? name.Length : 0;
			// Positions are 1-based, matching the substring helper; index position - 1 is the
			// 0-based character.
			for (int position = 1; position <= length; position++)
			{
				if (name[position - 1] == ',')
				{
					package = Borland.Delphi.Units.System.CopyStringPart(name, position + 1, length - position);
					name = Borland.Delphi.Units.System.CopyStringPart(name, 1, position - 1);
					break;
				}
			}
		}

		/// <summary>
		/// Reads class and package from the driver definition, lets a "class,package" entry in the
		/// class property override the package property, falls back to the defaults for empty
		/// parts, and registers the class by package when it is not yet known.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResolveDriverClass(TDBXDriverDef driverDef, string classProperty, string defaultClass, string packageProperty, string defaultPackage, out string package)
		{
			string className = driverDef.FDriverProperties.ReadValue(classProperty);
			string packageName = driverDef.FDriverProperties.ReadValue(packageProperty);
			// A comma in the class value wins over the separate package property.
			SplitAtComma(ref className, ref packageName);
			if (Borland.Delphi.Units.System.CompareStrings(className, "") == 0)
			{
				className = defaultClass;
			}
			if (Borland.Delphi.Units.System.CompareStrings(packageName, "") == 0)
			{
				packageName = defaultPackage;
			}
			// No class name even after the default means nothing is registered; an empty class
			// name is returned.
			if (Borland.Delphi.Units.System.CompareStrings(className, "") != 0)
			{
				TClassRegistry registry = TClassRegistry.GetClassRegistry(TClassRegistry.ClassRegistryMetaclass.SharedMetaclass);
				// Registering only unknown classes keeps repeated resolution of the same driver
				// from adding duplicates.
				if (!registry.HasClass(className))
				{
					registry.RegisterPackageClass(className, packageName);
				}
			}
			package = packageName;
			return className;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void Finalization()
		{
			TDBXDriverRegistry.Instance.CloseAllDrivers();
			object a = TDBXDriverRegistry.Instance;
			// The object copy is needed because FreeAndNil takes a ref object; writing it back
			// leaves the static fields null afterwards.
			Borland.Vcl.Units.SysUtils.FreeAndNil(ref a);
			TDBXDriverRegistry.Instance = a as TDBXDriverRegistry;
			object b = TDBXConnectionFactory.DefaultFactory;
			Borland.Vcl.Units.SysUtils.FreeAndNil(ref b);
			TDBXConnectionFactory.DefaultFactory = b as TDBXConnectionFactory;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void EnsureDriverRegistry()
		{
			if (TDBXDriverRegistry.Instance == null)
			{
				TDBXDriverRegistry.Instance = new TDBXDriverRegistry();
			}
		}
	}
}
