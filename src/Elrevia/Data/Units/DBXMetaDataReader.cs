using System;
using System.Runtime.CompilerServices;

namespace Elrevia.Data.Units
{
	/// <summary>
	/// Unit class for the metadata reader: holds resource keys for captions and error messages and,
	/// through its static constructor, fixes the order in which the units it depends on are
	/// initialized.
	/// </summary>
	public sealed class DBXMetaDataReader
	{
		/// <summary>
		/// Each constant is a resource key, not display text; the attribute marks it so the runtime
		/// can resolve the localized string, and the key is the class path plus a colon plus the
		/// member name.
		/// </summary>
		[Elrevia.Delphi.TResourceKeyString]
		public const string SIndexName = @"Elrevia.Data.DBXMetaDataReader:SIndexName";

		[Elrevia.Delphi.TResourceKeyString]
		public const string SDataType = @"Elrevia.Data.DBXMetaDataReader:SDataType";

		[Elrevia.Delphi.TResourceKeyString]
		public const string STableName = @"Elrevia.Data.DBXMetaDataReader:STableName";

		[Elrevia.Delphi.TResourceKeyString]
		public const string SPackageName = @"Elrevia.Data.DBXMetaDataReader:SPackageName";

		/// <summary>
		/// Key for an error message, like the other keys below whose names describe a failure
		/// rather than a column caption.
		/// </summary>
		[Elrevia.Delphi.TResourceKeyString]
		public const string SUnknownSchemaName = @"Elrevia.Data.DBXMetaDataReader:SUnknownSchemaName";

		[Elrevia.Delphi.TResourceKeyString]
		public const string SIsSearchableWithLike = @"Elrevia.Data.DBXMetaDataReader:SIsSearchableWithLike";

		[Elrevia.Delphi.TResourceKeyString]
		public const string SPrimaryCatalogName = @"Elrevia.Data.DBXMetaDataReader:SPrimaryCatalogName";

		[Elrevia.Delphi.TResourceKeyString]
		public const string SIsPrimary = @"Elrevia.Data.DBXMetaDataReader:SIsPrimary";

		[Elrevia.Delphi.TResourceKeyString]
		public const string SSchemaName = @"Elrevia.Data.DBXMetaDataReader:SSchemaName";

		[Elrevia.Delphi.TResourceKeyString]
		public const string SProviderDbType = @"Elrevia.Data.DBXMetaDataReader:SProviderDbType";

		[Elrevia.Delphi.TResourceKeyString]
		public const string SSynonymName = @"Elrevia.Data.DBXMetaDataReader:SSynonymName";

		[Elrevia.Delphi.TResourceKeyString]
		public const string SProcedureType = @"Elrevia.Data.DBXMetaDataReader:SProcedureType";

		[Elrevia.Delphi.TResourceKeyString]
		public const string SParameterMode = @"Elrevia.Data.DBXMetaDataReader:SParameterMode";

		[Elrevia.Delphi.TResourceKeyString]
		public const string SMetaDataCommandExpected = @"Elrevia.Data.DBXMetaDataReader:SMetaDataCommandExpected";

		[Elrevia.Delphi.TResourceKeyString]
		public const string SMissingImplementation = @"Elrevia.Data.DBXMetaDataReader:SMissingImplementation";

		[Elrevia.Delphi.TResourceKeyString]
		public const string SIsFixedLength = @"Elrevia.Data.DBXMetaDataReader:SIsFixedLength";

		[Elrevia.Delphi.TResourceKeyString]
		public const string SIsFixedPrecisionScale = @"Elrevia.Data.DBXMetaDataReader:SIsFixedPrecisionScale";

		[Elrevia.Delphi.TResourceKeyString]
		public const string SUserName = @"Elrevia.Data.DBXMetaDataReader:SUserName";

		[Elrevia.Delphi.TResourceKeyString]
		public const string SCatalogName = @"Elrevia.Data.DBXMetaDataReader:SCatalogName";

		[Elrevia.Delphi.TResourceKeyString]
		public const string SIsBestMatch = @"Elrevia.Data.DBXMetaDataReader:SIsBestMatch";

		[Elrevia.Delphi.TResourceKeyString]
		public const string SNoSchemaNameSpecified = @"Elrevia.Data.DBXMetaDataReader:SNoSchemaNameSpecified";

		[Elrevia.Delphi.TResourceKeyString]
		public const string SMaximumScale = @"Elrevia.Data.DBXMetaDataReader:SMaximumScale";

		[Elrevia.Delphi.TResourceKeyString]
		public const string SOrdinal = @"Elrevia.Data.DBXMetaDataReader:SOrdinal";

		[Elrevia.Delphi.TResourceKeyString]
		public const string SMaximumVersion = @"Elrevia.Data.DBXMetaDataReader:SMaximumVersion";

		[Elrevia.Delphi.TResourceKeyString]
		public const string SDefaultValue = @"Elrevia.Data.DBXMetaDataReader:SDefaultValue";

		[Elrevia.Delphi.TResourceKeyString]
		public const string SPrimaryTableName = @"Elrevia.Data.DBXMetaDataReader:SPrimaryTableName";

		[Elrevia.Delphi.TResourceKeyString]
		public const string SMinimumVersion = @"Elrevia.Data.DBXMetaDataReader:SMinimumVersion";

		[Elrevia.Delphi.TResourceKeyString]
		public const string SDefinition = @"Elrevia.Data.DBXMetaDataReader:SDefinition";

		[Elrevia.Delphi.TResourceKeyString]
		public const string SColumnName = @"Elrevia.Data.DBXMetaDataReader:SColumnName";

		[Elrevia.Delphi.TResourceKeyString]
		public const string SCreateParameters = @"Elrevia.Data.DBXMetaDataReader:SCreateParameters";

		[Elrevia.Delphi.TResourceKeyString]
		public const string SIsConcurrencyType = @"Elrevia.Data.DBXMetaDataReader:SIsConcurrencyType";

		[Elrevia.Delphi.TResourceKeyString]
		public const string SDbxDataType = @"Elrevia.Data.DBXMetaDataReader:SDbxDataType";

		[Elrevia.Delphi.TResourceKeyString]
		public const string STableType = @"Elrevia.Data.DBXMetaDataReader:STableType";

		[Elrevia.Delphi.TResourceKeyString]
		public const string SMaxInline = @"Elrevia.Data.DBXMetaDataReader:SMaxInline";

		[Elrevia.Delphi.TResourceKeyString]
		public const string SUnclosedQuotes = @"Elrevia.Data.DBXMetaDataReader:SUnclosedQuotes";

		[Elrevia.Delphi.TResourceKeyString]
		public const string SIsLiteralSupported = @"Elrevia.Data.DBXMetaDataReader:SIsLiteralSupported";

		[Elrevia.Delphi.TResourceKeyString]
		public const string SIsAscending = @"Elrevia.Data.DBXMetaDataReader:SIsAscending";

		[Elrevia.Delphi.TResourceKeyString]
		public const string SIsUnicode = @"Elrevia.Data.DBXMetaDataReader:SIsUnicode";

		[Elrevia.Delphi.TResourceKeyString]
		public const string SPrecision = @"Elrevia.Data.DBXMetaDataReader:SPrecision";

		[Elrevia.Delphi.TResourceKeyString]
		public const string SConstraintName = @"Elrevia.Data.DBXMetaDataReader:SConstraintName";

		/// <summary>
		/// Key for the error raised when a cursor value is read before the first move to a row.
		/// </summary>
		[Elrevia.Delphi.TResourceKeyString]
		public const string SMustCallNextFirst = @"Elrevia.Data.DBXMetaDataReader:SMustCallNextFirst";

		[Elrevia.Delphi.TResourceKeyString]
		public const string SScale = @"Elrevia.Data.DBXMetaDataReader:SScale";

		[Elrevia.Delphi.TResourceKeyString]
		public const string SIsNullable = @"Elrevia.Data.DBXMetaDataReader:SIsNullable";

		[Elrevia.Delphi.TResourceKeyString]
		public const string SWrongAccessorForType = @"Elrevia.Data.DBXMetaDataReader:SWrongAccessorForType";

		[Elrevia.Delphi.TResourceKeyString]
		public const string SExternalDefinition = @"Elrevia.Data.DBXMetaDataReader:SExternalDefinition";

		[Elrevia.Delphi.TResourceKeyString]
		public const string SForeignKeyName = @"Elrevia.Data.DBXMetaDataReader:SForeignKeyName";

		[Elrevia.Delphi.TResourceKeyString]
		public const string SIsSearchable = @"Elrevia.Data.DBXMetaDataReader:SIsSearchable";

		[Elrevia.Delphi.TResourceKeyString]
		public const string SPrimarySchemaName = @"Elrevia.Data.DBXMetaDataReader:SPrimarySchemaName";

		[Elrevia.Delphi.TResourceKeyString]
		public const string SIsCaseSensitive = @"Elrevia.Data.DBXMetaDataReader:SIsCaseSensitive";

		[Elrevia.Delphi.TResourceKeyString]
		public const string SParameterName = @"Elrevia.Data.DBXMetaDataReader:SParameterName";

		[Elrevia.Delphi.TResourceKeyString]
		public const string SIsUnsigned = @"Elrevia.Data.DBXMetaDataReader:SIsUnsigned";

		[Elrevia.Delphi.TResourceKeyString]
		public const string SIsAutoIncrement = @"Elrevia.Data.DBXMetaDataReader:SIsAutoIncrement";

		[Elrevia.Delphi.TResourceKeyString]
		public const string SRoleName = @"Elrevia.Data.DBXMetaDataReader:SRoleName";

		[Elrevia.Delphi.TResourceKeyString]
		public const string SOrdinalOutOfRange = @"Elrevia.Data.DBXMetaDataReader:SOrdinalOutOfRange";

		[Elrevia.Delphi.TResourceKeyString]
		public const string SIsUnique = @"Elrevia.Data.DBXMetaDataReader:SIsUnique";

		[Elrevia.Delphi.TResourceKeyString]
		public const string SCreateFormat = @"Elrevia.Data.DBXMetaDataReader:SCreateFormat";

		[Elrevia.Delphi.TResourceKeyString]
		public const string SPrimaryKeyName = @"Elrevia.Data.DBXMetaDataReader:SPrimaryKeyName";

		[Elrevia.Delphi.TResourceKeyString]
		public const string SUnknownTableType = @"Elrevia.Data.DBXMetaDataReader:SUnknownTableType";

		[Elrevia.Delphi.TResourceKeyString]
		public const string SColumnSize = @"Elrevia.Data.DBXMetaDataReader:SColumnSize";

		[Elrevia.Delphi.TResourceKeyString]
		public const string SPrimaryColumnName = @"Elrevia.Data.DBXMetaDataReader:SPrimaryColumnName";

		[Elrevia.Delphi.TResourceKeyString]
		public const string SIsAutoIncrementable = @"Elrevia.Data.DBXMetaDataReader:SIsAutoIncrementable";

		[Elrevia.Delphi.TResourceKeyString]
		public const string SProcedureName = @"Elrevia.Data.DBXMetaDataReader:SProcedureName";

		[Elrevia.Delphi.TResourceKeyString]
		public const string STableCatalogName = @"Elrevia.Data.DBXMetaDataReader:STableCatalogName";

		[Elrevia.Delphi.TResourceKeyString]
		public const string SReservedWord = @"Elrevia.Data.DBXMetaDataReader:SReservedWord";

		[Elrevia.Delphi.TResourceKeyString]
		public const string STableSchemaName = @"Elrevia.Data.DBXMetaDataReader:STableSchemaName";

		[Elrevia.Delphi.TResourceKeyString]
		public const string STypeName = @"Elrevia.Data.DBXMetaDataReader:STypeName";

		[Elrevia.Delphi.TResourceKeyString]
		public const string SViewName = @"Elrevia.Data.DBXMetaDataReader:SViewName";

		[Elrevia.Delphi.TResourceKeyString]
		public const string SIsLong = @"Elrevia.Data.DBXMetaDataReader:SIsLong";

		/// <summary>
		/// Key for the error raised when a read goes beyond the last row.
		/// </summary>
		[Elrevia.Delphi.TResourceKeyString]
		public const string SPastEndOfCursor = @"Elrevia.Data.DBXMetaDataReader:SPastEndOfCursor";

		[Elrevia.Delphi.TResourceKeyString]
		public const string SUnexpectedSymbol = @"Elrevia.Data.DBXMetaDataReader:SUnexpectedSymbol";

		[Elrevia.Delphi.TResourceKeyString]
		public const string SLiteralPrefix = @"Elrevia.Data.DBXMetaDataReader:SLiteralPrefix";

		[Elrevia.Delphi.TResourceKeyString]
		public const string SMinimumScale = @"Elrevia.Data.DBXMetaDataReader:SMinimumScale";

		[Elrevia.Delphi.TResourceKeyString]
		public const string SLiteralSuffix = @"Elrevia.Data.DBXMetaDataReader:SLiteralSuffix";

		#region Static Constructor

		/// <summary>
		/// NoInlining keeps this constructor a separate method, so its sequence of steps stays in
		/// place and runs as written.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static DBXMetaDataReader()
		{
			// The runtime has to be initialized before any dependent unit starts up, so this call
			// must come first.
			Bootstrap.RuntimeInitializer.Initialize();
			// Runs this class's own constructor. A constructor that is already running returns at
			// once instead of running again, so this call cannot loop.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Data.Units.DBXMetaDataReader).TypeHandle);
			// The units below are started in this order, and each one must be ready before this
			// unit uses it; when adding a dependency, put it after the units it relies on.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Data.Units.DBXPlatformUtil).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Data.Units.DBXSqlScanner).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Data.Units.DBXTableStorage).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Data.Units.DBXCommon).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Data.Units.DBXMetaDataError).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Data.Units.DBXMetaDataNames).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Math).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.StrUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.SysUtils).TypeHandle);
			// Called last, once every dependency is initialized.
			EnsureReaderTypesLoaded();
		}

		#endregion
		
		#region Static Methods

		/// <summary>
		/// An empty hook. Calling it is enough to force the static constructor above to have run
		/// first, and NoInlining keeps the call from being removed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void EnsureReaderTypesLoaded()
		{
		}

		#endregion
		
		#region Nested Types

		/// <summary>
		/// Never read. Its field types keep these reader types referenced by this unit, and warning
		/// 169 is turned off because the fields are never used.
		/// </summary>
		private static class DbxTypeHolder
		{
			#pragma warning disable 169
			private static TDBXDataTypeDescription[] dataTypeDescriptions;
			private static TDBXDataTypeDescription dataTypeDescription;
			private static TDBXFilterProps filterProps;
			private static TDBXMetaDataCollectionColumns collectionColumns;
			private static TDBXMetaDataCommandParseResult parseResult;
			private static TDBXMetaDataReader metaDataReader;
			private static TDBXBaseMetaDataReader baseMetaDataReader;
			private static TDBXParameterName parameterName;
			private static TDBXPlatformTypeNames platformTypeNames;
			private static TDBXProcedureType procedureType;
			private static TDBXProviderContext providerContext;
			private static TDBXTableType tableType;
			private static TDBXTableTypeFlag tableTypeFlag;
			private static TDBXTableTypeParser tableTypeParser;
			private static TDBXTypeFlag typeFlag;
			private static TDBXVersion version;
			#pragma warning restore 169

		}


		#endregion
	}
}
