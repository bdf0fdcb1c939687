using System;
using System.Runtime.CompilerServices;

namespace Borland.Data.Units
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
		[Borland.Delphi.TResourceKeyString]
		public const string SIndexName = @"Borland.Data.DBXMetaDataReader:SIndexName";

		[Borland.Delphi.TResourceKeyString]
		public const string SDataType = @"Borland.Data.DBXMetaDataReader:SDataType";

		[Borland.Delphi.TResourceKeyString]
		public const string STableName = @"Borland.Data.DBXMetaDataReader:STableName";

		[Borland.Delphi.TResourceKeyString]
		public const string SPackageName = @"Borland.Data.DBXMetaDataReader:SPackageName";

		/// <summary>
		/// Key for an error message, like the other keys below whose names describe a failure
		/// rather than a column caption.
		/// </summary>
		[Borland.Delphi.TResourceKeyString]
		public const string SUnknownSchemaName = @"Borland.Data.DBXMetaDataReader:SUnknownSchemaName";

		[Borland.Delphi.TResourceKeyString]
		public const string SIsSearchableWithLike = @"Borland.Data.DBXMetaDataReader:SIsSearchableWithLike";

		[Borland.Delphi.TResourceKeyString]
		public const string SPrimaryCatalogName = @"Borland.Data.DBXMetaDataReader:SPrimaryCatalogName";

		[Borland.Delphi.TResourceKeyString]
		public const string SIsPrimary = @"Borland.Data.DBXMetaDataReader:SIsPrimary";

		[Borland.Delphi.TResourceKeyString]
		public const string SSchemaName = @"Borland.Data.DBXMetaDataReader:SSchemaName";

		[Borland.Delphi.TResourceKeyString]
		public const string SProviderDbType = @"Borland.Data.DBXMetaDataReader:SProviderDbType";

		[Borland.Delphi.TResourceKeyString]
		public const string SSynonymName = @"Borland.Data.DBXMetaDataReader:SSynonymName";

		[Borland.Delphi.TResourceKeyString]
		public const string SProcedureType = @"Borland.Data.DBXMetaDataReader:SProcedureType";

		[Borland.Delphi.TResourceKeyString]
		public const string SParameterMode = @"Borland.Data.DBXMetaDataReader:SParameterMode";

		[Borland.Delphi.TResourceKeyString]
		public const string SMetaDataCommandExpected = @"Borland.Data.DBXMetaDataReader:SMetaDataCommandExpected";

		[Borland.Delphi.TResourceKeyString]
		public const string SMissingImplementation = @"Borland.Data.DBXMetaDataReader:SMissingImplementation";

		[Borland.Delphi.TResourceKeyString]
		public const string SIsFixedLength = @"Borland.Data.DBXMetaDataReader:SIsFixedLength";

		[Borland.Delphi.TResourceKeyString]
		public const string SIsFixedPrecisionScale = @"Borland.Data.DBXMetaDataReader:SIsFixedPrecisionScale";

		[Borland.Delphi.TResourceKeyString]
		public const string SUserName = @"Borland.Data.DBXMetaDataReader:SUserName";

		[Borland.Delphi.TResourceKeyString]
		public const string SCatalogName = @"Borland.Data.DBXMetaDataReader:SCatalogName";

		[Borland.Delphi.TResourceKeyString]
		public const string SIsBestMatch = @"Borland.Data.DBXMetaDataReader:SIsBestMatch";

		[Borland.Delphi.TResourceKeyString]
		public const string SNoSchemaNameSpecified = @"Borland.Data.DBXMetaDataReader:SNoSchemaNameSpecified";

		[Borland.Delphi.TResourceKeyString]
		public const string SMaximumScale = @"Borland.Data.DBXMetaDataReader:SMaximumScale";

		[Borland.Delphi.TResourceKeyString]
		public const string SOrdinal = @"Borland.Data.DBXMetaDataReader:SOrdinal";

		[Borland.Delphi.TResourceKeyString]
		public const string SMaximumVersion = @"Borland.Data.DBXMetaDataReader:SMaximumVersion";

		[Borland.Delphi.TResourceKeyString]
		public const string SDefaultValue = @"Borland.Data.DBXMetaDataReader:SDefaultValue";

		[Borland.Delphi.TResourceKeyString]
		public const string SPrimaryTableName = @"Borland.Data.DBXMetaDataReader:SPrimaryTableName";

		[Borland.Delphi.TResourceKeyString]
		public const string SMinimumVersion = @"Borland.Data.DBXMetaDataReader:SMinimumVersion";

		[Borland.Delphi.TResourceKeyString]
		public const string SDefinition = @"Borland.Data.DBXMetaDataReader:SDefinition";

		[Borland.Delphi.TResourceKeyString]
		public const string SColumnName = @"Borland.Data.DBXMetaDataReader:SColumnName";

		[Borland.Delphi.TResourceKeyString]
		public const string SCreateParameters = @"Borland.Data.DBXMetaDataReader:SCreateParameters";

		[Borland.Delphi.TResourceKeyString]
		public const string SIsConcurrencyType = @"Borland.Data.DBXMetaDataReader:SIsConcurrencyType";

		[Borland.Delphi.TResourceKeyString]
		public const string SDbxDataType = @"Borland.Data.DBXMetaDataReader:SDbxDataType";

		[Borland.Delphi.TResourceKeyString]
		public const string STableType = @"Borland.Data.DBXMetaDataReader:STableType";

		[Borland.Delphi.TResourceKeyString]
		public const string SMaxInline = @"Borland.Data.DBXMetaDataReader:SMaxInline";

		[Borland.Delphi.TResourceKeyString]
		public const string SUnclosedQuotes = @"Borland.Data.DBXMetaDataReader:SUnclosedQuotes";

		[Borland.Delphi.TResourceKeyString]
		public const string SIsLiteralSupported = @"Borland.Data.DBXMetaDataReader:SIsLiteralSupported";

		[Borland.Delphi.TResourceKeyString]
		public const string SIsAscending = @"Borland.Data.DBXMetaDataReader:SIsAscending";

		[Borland.Delphi.TResourceKeyString]
		public const string SIsUnicode = @"Borland.Data.DBXMetaDataReader:SIsUnicode";

		[Borland.Delphi.TResourceKeyString]
		public const string SPrecision = @"Borland.Data.DBXMetaDataReader:SPrecision";

		[Borland.Delphi.TResourceKeyString]
		public const string SConstraintName = @"Borland.Data.DBXMetaDataReader:SConstraintName";

		/// <summary>
		/// Key for the error raised when a cursor value is read before the first move to a row.
		/// </summary>
		[Borland.Delphi.TResourceKeyString]
		public const string SMustCallNextFirst = @"Borland.Data.DBXMetaDataReader:SMustCallNextFirst";

		[Borland.Delphi.TResourceKeyString]
		public const string SScale = @"Borland.Data.DBXMetaDataReader:SScale";

		[Borland.Delphi.TResourceKeyString]
		public const string SIsNullable = @"Borland.Data.DBXMetaDataReader:SIsNullable";

		[Borland.Delphi.TResourceKeyString]
		public const string SWrongAccessorForType = @"Borland.Data.DBXMetaDataReader:SWrongAccessorForType";

		[Borland.Delphi.TResourceKeyString]
		public const string SExternalDefinition = @"Borland.Data.DBXMetaDataReader:SExternalDefinition";

		[Borland.Delphi.TResourceKeyString]
		public const string SForeignKeyName = @"Borland.Data.DBXMetaDataReader:SForeignKeyName";

		[Borland.Delphi.TResourceKeyString]
		public const string SIsSearchable = @"Borland.Data.DBXMetaDataReader:SIsSearchable";

		[Borland.Delphi.TResourceKeyString]
		public const string SPrimarySchemaName = @"Borland.Data.DBXMetaDataReader:SPrimarySchemaName";

		[Borland.Delphi.TResourceKeyString]
		public const string SIsCaseSensitive = @"Borland.Data.DBXMetaDataReader:SIsCaseSensitive";

		[Borland.Delphi.TResourceKeyString]
		public const string SParameterName = @"Borland.Data.DBXMetaDataReader:SParameterName";

		[Borland.Delphi.TResourceKeyString]
		public const string SIsUnsigned = @"Borland.Data.DBXMetaDataReader:SIsUnsigned";

		[Borland.Delphi.TResourceKeyString]
		public const string SIsAutoIncrement = @"Borland.Data.DBXMetaDataReader:SIsAutoIncrement";

		[Borland.Delphi.TResourceKeyString]
		public const string SRoleName = @"Borland.Data.DBXMetaDataReader:SRoleName";

		[Borland.Delphi.TResourceKeyString]
		public const string SOrdinalOutOfRange = @"Borland.Data.DBXMetaDataReader:SOrdinalOutOfRange";

		[Borland.Delphi.TResourceKeyString]
		public const string SIsUnique = @"Borland.Data.DBXMetaDataReader:SIsUnique";

		[Borland.Delphi.TResourceKeyString]
		public const string SCreateFormat = @"Borland.Data.DBXMetaDataReader:SCreateFormat";

		[Borland.Delphi.TResourceKeyString]
		public const string SPrimaryKeyName = @"Borland.Data.DBXMetaDataReader:SPrimaryKeyName";

		[Borland.Delphi.TResourceKeyString]
		public const string SUnknownTableType = @"Borland.Data.DBXMetaDataReader:SUnknownTableType";

		[Borland.Delphi.TResourceKeyString]
		public const string SColumnSize = @"Borland.Data.DBXMetaDataReader:SColumnSize";

		[Borland.Delphi.TResourceKeyString]
		public const string SPrimaryColumnName = @"Borland.Data.DBXMetaDataReader:SPrimaryColumnName";

		[Borland.Delphi.TResourceKeyString]
		public const string SIsAutoIncrementable = @"Borland.Data.DBXMetaDataReader:SIsAutoIncrementable";

		[Borland.Delphi.TResourceKeyString]
		public const string SProcedureName = @"Borland.Data.DBXMetaDataReader:SProcedureName";

		[Borland.Delphi.TResourceKeyString]
		public const string STableCatalogName = @"Borland.Data.DBXMetaDataReader:STableCatalogName";

		[Borland.Delphi.TResourceKeyString]
		public const string SReservedWord = @"Borland.Data.DBXMetaDataReader:SReservedWord";

		[Borland.Delphi.TResourceKeyString]
		public const string STableSchemaName = @"Borland.Data.DBXMetaDataReader:STableSchemaName";

		[Borland.Delphi.TResourceKeyString]
		public const string STypeName = @"Borland.Data.DBXMetaDataReader:STypeName";

		[Borland.Delphi.TResourceKeyString]
		public const string SViewName = @"Borland.Data.DBXMetaDataReader:SViewName";

		[Borland.Delphi.TResourceKeyString]
		public const string SIsLong = @"Borland.Data.DBXMetaDataReader:SIsLong";

		/// <summary>
		/// Key for the error raised when a read goes beyond the last row.
		/// </summary>
		[Borland.Delphi.TResourceKeyString]
		public const string SPastEndOfCursor = @"Borland.Data.DBXMetaDataReader:SPastEndOfCursor";

		[Borland.Delphi.TResourceKeyString]
		public const string SUnexpectedSymbol = @"Borland.Data.DBXMetaDataReader:SUnexpectedSymbol";

		[Borland.Delphi.TResourceKeyString]
		public const string SLiteralPrefix = @"Borland.Data.DBXMetaDataReader:SLiteralPrefix";

		[Borland.Delphi.TResourceKeyString]
		public const string SMinimumScale = @"Borland.Data.DBXMetaDataReader:SMinimumScale";

		[Borland.Delphi.TResourceKeyString]
		public const string SLiteralSuffix = @"Borland.Data.DBXMetaDataReader:SLiteralSuffix";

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
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXMetaDataReader).TypeHandle);
			// The units below are started in this order, and each one must be ready before this
			// unit uses it; when adding a dependency, put it after the units it relies on.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXPlatformUtil).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXSqlScanner).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXTableStorage).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXCommon).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXMetaDataError).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXMetaDataNames).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StrUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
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
