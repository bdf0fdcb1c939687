#region Using Directives
using System;
using System.Collections;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;

#endregion Using Directives

namespace Borland.Data
{
	/// <summary>
	/// Base metadata reader. It turns a short metadata command into one of the Fetch* calls and
	/// wraps each result in a cursor with a fixed column layout. Dialect subclasses supply the SQL,
	/// the type descriptions and the identifier rules by overriding the Get* members.
	/// </summary>
	[Borland.Delphi.TUnitName("Borland.Data.DBXMetaDataReader")]
	public class TDBXBaseMetaDataReader : TDBXMetaDataReader, System.IDisposable
	{
		internal string Version;
		internal System.Collections.ArrayList DataTypeList;
		internal const string SourceLineNumberName = "SOURCE_LINE_NUMBER";
		internal const char Colon = ':';
		internal const char Dot = '.';
		internal const char Quote = '"';
		/// <summary>
		/// The token codes 500–509 sit above the command codes (1–22) so that keywords and flags
		/// never collide with a collection index. FetchCollection and ParseCommand switch on these
		/// same numbers, so they must stay in step with EnsureScanner.
		/// </summary>
		internal const ushort TokenNone = 500;
		internal const ushort TokenKeyword501 = 501;
		internal const ushort TokenKeyword502 = 502;
		internal const ushort TokenKeyword503 = 503;
		internal const ushort TokenKeyword504 = 504;
		internal const ushort TokenKeyword505 = 505;
		internal const ushort TokenFlag506 = 506;
		internal const ushort TokenFlag507 = 507;
		internal const ushort TokenFlag508 = 508;
		internal const ushort TokenFlag509 = 509;

		protected internal bool Disposed_ = false;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void  Dispose()
		{
			{
				// Disposal runs only once. Every owned helper is freed and its field set to null,
				// so a second call does nothing.
				if (!Disposed_)
				{
					 {
						object TempObject = null;
						TempObject = FContext;
						Borland.Vcl.Units.SysUtils.FreeAndNil(ref TempObject);
						FContext = TempObject == null ? null : (Borland.Data.TDBXProviderContext)TempObject;
					}
					 {
						object TempObject2 = null;
						TempObject2 = SqlScanner;
						Borland.Vcl.Units.SysUtils.FreeAndNil(ref TempObject2);
						SqlScanner = TempObject2 == null ? null : (Borland.Data.TDBXSqlScanner)TempObject2;
					}
					 {
						object TempObject3 = null;
						TempObject3 = FDataTypeHash;
						Borland.Vcl.Units.SysUtils.FreeAndNil(ref TempObject3);
						FDataTypeHash = TempObject3 == null ? null : (Borland.Data.TDBXObjectStore)TempObject3;
					}
					 {
						object TempObject4 = null;
						TempObject4 = DataTypeList;
						Borland.Vcl.Units.SysUtils.FreeAndNil(ref TempObject4);
						DataTypeList = TempObject4 == null ? null : (System.Collections.ArrayList)TempObject4;
					}
					Disposed_ = true;
				}
			}
		}

		protected internal TDBXProviderContext FContext = null;
		protected internal TDBXObjectStore FDataTypeHash = null;
		internal TDBXSqlScanner SqlScanner = null;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual int CompareVersion([System.Runtime.InteropServices.In]string OtherVersion)
		{
			int Result = 0;
			if ((!Borland.Data.Units.DBXPlatformUtil.StringIsNil(Version) && !Borland.Data.Units.DBXPlatformUtil.StringIsNil(OtherVersion)))
			{
				Result = Borland.Vcl.Units.SysUtils.WideCompareStr(Version, OtherVersion);
			}
			else
			{
				Result = 0;
			}
			return Result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override TDBXTableStorage FetchCollection([System.Runtime.InteropServices.In]string MetaDataCommand)
		{
			int LToken = 0;
			string[] LParameters = null;
			TDBXTableStorage Result = null;
			// The parser has already sized the parameter array for each command. The indexes below
			// depend on those sizes: 4 slots for tables, 8 for foreign key columns, and so on.
			TDBXMetaDataCommandParseResult LResult = ParseCommand(MetaDataCommand);
			LToken = LResult.CommandToken;
			LParameters = LResult.Parameters;
			 {
				// Only the parse result object is freed here. The command token and the parameter
				// array were copied into locals first, so they can still be used.
				object TempObject = null;
				TempObject = LResult;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref TempObject);
				LResult = TempObject == null ? null : (Borland.Data.TDBXMetaDataCommandParseResult)TempObject;
			}
			switch (LToken)
			{

				// Code 500 and any unknown code give a null result rather than an error. Callers
				// of FetchCollectionWithStorage must therefore be ready for a null cursor.
				case 500:
					Result = null;
					break;
				case 1:
					 {
						Result = FetchDataTypes();
					}
					break;
				case 2:
					 {
						Result = FetchCatalogs();
					}
					break;
				case 3:
					 {
						Result = FetchSchemas(LParameters[0]);
					}
					break;
				case 4:
					 {
						Result = FetchTables(LParameters[0], LParameters[1], LParameters[2], LParameters[3]);
					}
					break;
				case 5:
					 {
						Result = FetchViews(LParameters[0], LParameters[1], LParameters[2]);
					}
					break;
				case 6:
					 {
						Result = FetchSynonyms(LParameters[0], LParameters[1], LParameters[2]);
					}
					break;
				case 7:
					 {
						Result = FetchColumns(LParameters[0], LParameters[1], LParameters[2]);
					}
					break;
				case 9:
					 {
						Result = FetchIndexes(LParameters[0], LParameters[1], LParameters[2]);
					}
					break;
				case 10:
					 {
						Result = FetchIndexColumns(LParameters[0], LParameters[1], LParameters[2], LParameters[3]);
					}
					break;
				case 11:
					 {
						Result = FetchForeignKeys(LParameters[0], LParameters[1], LParameters[2]);
					}
					break;
				case 12:
					 {
						Result = FetchForeignKeyColumns(LParameters[0], LParameters[1], LParameters[2], LParameters[3], LParameters[4], LParameters[5], LParameters[6], LParameters[7]);
					}
					break;
				case 13:
					 {
						Result = FetchProcedures(LParameters[0], LParameters[1], LParameters[2], LParameters[3]);
					}
					break;
				case 14:
					 {
						Result = FetchProcedureSources(LParameters[0], LParameters[1], LParameters[2]);
					}
					break;
				case 15:
					 {
						Result = FetchProcedureParameters(LParameters[0], LParameters[1], LParameters[2], LParameters[3]);
					}
					break;
				case 16:
					 {
						Result = FetchPackages(LParameters[0], LParameters[1], LParameters[2]);
					}
					break;
				case 17:
					 {
						Result = FetchPackageProcedures(LParameters[0], LParameters[1], LParameters[2], LParameters[3], LParameters[4]);
					}
					break;
				case 18:
					 {
						Result = FetchPackageProcedureParameters(LParameters[0], LParameters[1], LParameters[2], LParameters[3], LParameters[4]);
					}
					break;
				case 19:
					 {
						Result = FetchPackageSources(LParameters[0], LParameters[1], LParameters[2]);
					}
					break;
				case 20:
					 {
						Result = FetchUsers();
					}
					break;
				case 21:
					 {
						Result = FetchRoles();
					}
					break;
				case 22:
					 {
						Result = FetchReservedWords();
					}
					break;
				default:
					 {
						Result = null;
					}
					break;
			}
			return Result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual TDBXTableStorage MakeStorage(TDBXTableStorage Cursor)
		{
			TDBXTableStorage Result = FContext.CreateTableStorage(Cursor.MetaDataCollectionIndex, Cursor.MetaDataCollectionName, (Cursor).CopyColumns());
			Result.CopyFrom(Cursor);
			Cursor.Close();
			 {
				object TempObject5 = null;
				TempObject5 = Cursor;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref TempObject5);
				Cursor = TempObject5 == null ? null : (Borland.Data.TDBXTableStorage)TempObject5;
			}
			Result.AcceptChanges();
			return Result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override TDBXTableStorage FetchCollectionWithStorage([System.Runtime.InteropServices.In]string MetaDataCommand)
		{
			return MakeStorage(FetchCollection(MetaDataCommand));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual TDBXTableStorage FetchDataTypes()
		{
			TDBXTableStorage Result = null;
			TDBXColumnDescriptor[] LColumns = TDBXMetaDataCollectionColumns.CreateDataTypesColumns();
			Result = new TDBXBaseMetaDataReader.TDBXDataTypeCursor(this, LColumns, DataTypes);
			return Result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual TDBXTableStorage FetchCatalogs()
		{
			// Commands without arguments pass null for both the name and value arrays.
			TDBXTableStorage LCursor = FContext.ExecuteQuery(this.SqlForCatalogs, null, null);
			TDBXTableStorage Result = null;
			TDBXColumnDescriptor[] LColumns = TDBXMetaDataCollectionColumns.CreateCatalogsColumns();
			Result = new TDBXBaseMetaDataReader.TDBXSanitizedTableCursor(FContext, 2, "G1AcTQli3CSfdFFT8weMVH6IBPu", LColumns, LCursor);
			return Result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual TDBXTableStorage FetchSchemas([System.Runtime.InteropServices.In]string Catalog)
		{
			TDBXTableStorage Cursor = null;
			TDBXTableStorage Result = null;
			string[] PARAMNAMES = new string[]{"G1AcTQli3CSfyzwo63d6UwvWRxj"};
			string[] PARAMVALUES = new string[]{Catalog};
			Cursor = FContext.ExecuteQuery(this.SqlForSchemas, PARAMNAMES, PARAMVALUES);
			TDBXColumnDescriptor[] LColumns = TDBXMetaDataCollectionColumns.CreateSchemasColumns();
			Result = new TDBXBaseMetaDataReader.TDBXSanitizedTableCursor(FContext, 3, "geRPzSJ", LColumns, Cursor);
			return Result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual TDBXTableStorage FetchTables([System.Runtime.InteropServices.In]string Catalog, [System.Runtime.InteropServices.In]string Schema, [System.Runtime.InteropServices.In]string TableName, [System.Runtime.InteropServices.In]string TableType)
		{
			TDBXTableStorage Cursor = null;
			TDBXTableStorage Result = null;
			// The type filter becomes a bit set (1 table, 2 view, 4 system table, 8 system view,
			// 16 synonym). Each bit becomes its own query parameter, and an excluded type is given
			// the value "N".
			int LTableType = TDBXTableTypeParser.ParseTableTypes(TableType);
			string LTableTypeValue = MakeTableTypeString(1, LTableType);
			string LViewTypeValue = MakeTableTypeString(2, LTableType);
			string LSystemTypeValue = MakeTableTypeString(4, LTableType);
			string LSystemViewTypeValue = MakeTableTypeString(8, LTableType);
			string LSynonymTypeValue = MakeTableTypeString(16, LTableType);
			string[] PARAMNAMES = new string[]{"TAFNMENMBUN", "Y9y8st4C3KbbG7P5gjG7KfDPRxk", "J52PM6YmK1JlXDOXxrGXPgw7tRQ", "sUsHnZaTo1qpcQsw8zLaoZJz0p4", "XHxcVEyuyhaG2Isn77O3tqjXRIg", "v0MxjLk7Eu8AaWKkjhh5kNiG1YA", "nWOeNJwU9Eu7q13gsArd9nvWpK0", "N9PuTQXKDU01nlaUZwZKB5t5gtE"};
			string[] PARAMVALUES = new string[]{Catalog, Schema, TableName, LTableTypeValue, LViewTypeValue, LSystemTypeValue, LSystemViewTypeValue, LSynonymTypeValue};
			Cursor = FContext.ExecuteQuery(this.SqlForTables, PARAMNAMES, PARAMVALUES);
			TDBXColumnDescriptor[] LColumns = TDBXMetaDataCollectionColumns.CreateTablesColumns();
			Result = new TDBXBaseMetaDataReader.TDBXSanitizedTableCursor(FContext, 4, "fTiRmya75fgRP8as1z9tfms", LColumns, Cursor);
			return Result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual TDBXTableStorage FetchViews([System.Runtime.InteropServices.In]string Catalog, [System.Runtime.InteropServices.In]string Schema, [System.Runtime.InteropServices.In]string View)
		{
			TDBXTableStorage Cursor = null;
			int DefinitionOrdinal = 0;
			TDBXTableStorage Result = null;
			string[] PARAMNAMES = new string[]{"B8BB4bAAbBeBEcdgdwife3kk0Vq", "s2bb95tvbpYdBqa9rBRraPDv9Ls", "oGo8iyXXigI5l6syzp5yBO5etTw"};
			string[] PARAMVALUES = new string[]{Catalog, Schema, View};
			Cursor = FContext.ExecuteQuery(this.SqlForViews, PARAMNAMES, PARAMVALUES);
			TDBXColumnDescriptor[] LColumns = TDBXMetaDataCollectionColumns.CreateViewsColumns();
			// The search starts after the descriptor columns, so it can only find an extra column
			// that the dialect query returns beyond the standard layout.
			DefinitionOrdinal = FindColumnIndex(Cursor, (LColumns == null ? 0 : LColumns.Length));
			if (DefinitionOrdinal > 0)
			{
				// The index that was found is passed as the line-number ordinal, and 3 as the
				// definition ordinal. The source cursor joins rows that continue a definition into
				// a single row.
				Result = new TDBXBaseMetaDataReader.TDBXSourceTableCursor(FContext, 5, "nNJknLLqHOC9KGBSKFxx2aNCCD5", LColumns, Cursor, 3, DefinitionOrdinal);
			}
			else
			{
				Result = new TDBXBaseMetaDataReader.TDBXSanitizedTableCursor(FContext, 5, "iDeTag", LColumns, Cursor);
			}
			return Result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual TDBXTableStorage FetchColumns([System.Runtime.InteropServices.In]string Catalog, [System.Runtime.InteropServices.In]string Schema, [System.Runtime.InteropServices.In]string Table)
		{
			// Reading DataTypeHash forces the type hash to be built before the wrapping cursor
			// needs it to resolve type names.
			object LDataTypeHash = DataTypeHash;
			TDBXTableStorage Cursor = null;
			TDBXTableStorage Result = null;
			string[] PARAMNAMES = new string[]{"seqnliWubv3U50wuA4UDlfMDJyy", "gyjdVHqxogUZxaeB7fKIHC7V05A", "rz3oaH9aAb7CGOcVSpGdrN6B0QU"};
			string[] PARAMVALUES = new string[]{Catalog, Schema, Table};
			Cursor = FContext.ExecuteQuery(this.SqlForColumns, PARAMNAMES, PARAMVALUES);
			TDBXColumnDescriptor[] LColumns = TDBXMetaDataCollectionColumns.CreateColumnsColumns();
			// Wrapped twice. The sanitized cursor checks types and sizes, and the columns cursor
			// fills in the derived type columns from the type hash.
			Cursor = new TDBXBaseMetaDataReader.TDBXSanitizedTableCursor(FContext, 7, "L6jc1LYuWLtU8WqIBsME71r8kZ6", LColumns, Cursor);
			Result = new TDBXBaseMetaDataReader.TDBXColumnsTableCursor(this, false, Cursor);
			return Result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual TDBXTableStorage FetchColumnConstraints([System.Runtime.InteropServices.In]string Catalog, [System.Runtime.InteropServices.In]string Schema, [System.Runtime.InteropServices.In]string Table)
		{
			TDBXTableStorage Cursor = null;
			TDBXTableStorage Result = null;
			string[] PARAMNAMES = new string[]{"hY8HPKJLjlgFheoeYel792wTScf", "rfxUkRqO8ue1s7DsPv4h6uOGzrU", "s6YjGyJkLp4wlgcxltVrxgnTcei"};
			string[] PARAMVALUES = new string[]{Catalog, Schema, Table};
			Cursor = FContext.ExecuteQuery(this.SqlForColumnConstraints, PARAMNAMES, PARAMVALUES);
			TDBXColumnDescriptor[] LColumns = TDBXMetaDataCollectionColumns.CreateColumnConstraintsColumns();
			Result = new TDBXBaseMetaDataReader.TDBXSanitizedTableCursor(FContext, 8, "GxDpbsb7MawnC7DSeRdwgiVD6Eo", LColumns, Cursor);
			return Result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual TDBXTableStorage FetchIndexes([System.Runtime.InteropServices.In]string Catalog, [System.Runtime.InteropServices.In]string Schema, [System.Runtime.InteropServices.In]string Table)
		{
			TDBXTableStorage Cursor = null;
			TDBXTableStorage Result = null;
			string[] PARAMNAMES = new string[]{"9aYRCWgHHgVHM1hcDThlUj7vir0", "jLpbZKZ5fWzOUfmRHas9F7i3Xwe", "uhdqEhUzSvJqoOEkoITimUN4DF0"};
			string[] PARAMVALUES = new string[]{Catalog, Schema, Table};
			Cursor = FContext.ExecuteQuery(this.SqlForIndexes, PARAMNAMES, PARAMVALUES);
			TDBXColumnDescriptor[] LColumns = TDBXMetaDataCollectionColumns.CreateIndexesColumns();
			// The column is hidden when the dialect reports descending index support.
			LColumns[7].Hidden = this.DescendingIndexSupported;
			Result = new TDBXBaseMetaDataReader.TDBXSanitizedTableCursor(FContext, 9, "yNxXTuUdBTpe20pHHuNCz9q5CWO", LColumns, Cursor);
			return Result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual TDBXTableStorage FetchIndexColumns([System.Runtime.InteropServices.In]string Catalog, [System.Runtime.InteropServices.In]string Schema, [System.Runtime.InteropServices.In]string Table, [System.Runtime.InteropServices.In]string Index)
		{
			TDBXTableStorage Cursor = null;
			TDBXTableStorage Result = null;
			string[] PARAMNAMES = new string[]{"B7qmYo2iiWXh6gXpfLLab7CpCyA", "pzbiiK1UjtG9coqSsYfwdBWEfSs", "ns1T4WQWJ0DWRLENzG021iBO86W", "TtjS1MOwm0S3f3VKqhYjgQ8LxPb"};
			string[] PARAMVALUES = new string[]{Catalog, Schema, Table, Index};
			Cursor = FContext.ExecuteQuery(this.SqlForIndexColumns, PARAMNAMES, PARAMVALUES);
			TDBXColumnDescriptor[] LColumns = TDBXMetaDataCollectionColumns.CreateIndexColumnsColumns();
			LColumns[6].Hidden = this.DescendingIndexColumnsSupported;
			Result = new TDBXBaseMetaDataReader.TDBXSanitizedTableCursor(FContext, 10, "ElppnmfBg5UW2mADfeihCjnN1qf", LColumns, Cursor);
			return Result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual TDBXTableStorage FetchForeignKeys([System.Runtime.InteropServices.In]string Catalog, [System.Runtime.InteropServices.In]string Schema, [System.Runtime.InteropServices.In]string Table)
		{
			TDBXTableStorage Cursor = null;
			TDBXTableStorage Result = null;
			string[] PARAMNAMES = new string[]{"wBQbciBOO8jvjRHB9k5bo94OPQd", "QTCTaOl8DkUuuWQuyXZlYCT6CIG", "Uo2a5Y1dwUgBDYvKs2niJXfdDZH"};
			string[] PARAMVALUES = new string[]{Catalog, Schema, Table};
			Cursor = FContext.ExecuteQuery(this.SqlForForeignKeys, PARAMNAMES, PARAMVALUES);
			TDBXColumnDescriptor[] LColumns = TDBXMetaDataCollectionColumns.CreateForeignKeysColumns();
			Result = new TDBXBaseMetaDataReader.TDBXSanitizedTableCursor(FContext, 11, "S9EBmroArYtzlz17AAZAl8ETA5s", LColumns, Cursor);
			return Result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual TDBXTableStorage FetchForeignKeyColumns([System.Runtime.InteropServices.In]string Catalog, [System.Runtime.InteropServices.In]string Schema, [System.Runtime.InteropServices.In]string Table, [System.Runtime.InteropServices.In]string ForeignKeyName, [System.Runtime.InteropServices.In]string PrimaryCatalog, [System.Runtime.InteropServices.In]string PrimarySchema, [System.Runtime.InteropServices.In]string PrimaryTable, [System.Runtime.InteropServices.In]string PrimaryKeyName)
		{
			TDBXTableStorage Cursor = null;
			TDBXTableStorage Result = null;
			string[] PARAMNAMES = new string[]{"KKOr5xgonihMHl0yhfJSbMHJ2Sf", "PgVc9t4BJVLOHiOaUkjs1trZMGn", "YdaZsegkWHzkXuD8bgl2L70lGCS", "DFrZo7NtwP4qm0mm1zwFnTK7ltQ", "MK8DG3oSlTe7YxBPPhncUHfCVHt", "qRyIdoZOW26XwaRBM4iciBvq5JU", "XOq2Nvs2EUryd0zqlt7D0QRLmBG", "Y1xpgCBcx045pz7xYVSk0QiIumk"};
			string[] PARAMVALUES = new string[]{Catalog, Schema, Table, ForeignKeyName, PrimaryCatalog, PrimarySchema, PrimaryTable, PrimaryKeyName};
			Cursor = FContext.ExecuteQuery(this.SqlForForeignKeyColumns, PARAMNAMES, PARAMVALUES);
			TDBXColumnDescriptor[] LColumns = TDBXMetaDataCollectionColumns.CreateForeignKeyColumnsColumns();
			Result = new TDBXBaseMetaDataReader.TDBXSanitizedTableCursor(FContext, 12, "etDdaJBmbClnDRG1PJ2G4tHBl4q", LColumns, Cursor);
			return Result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual TDBXTableStorage FetchSynonyms([System.Runtime.InteropServices.In]string Catalog, [System.Runtime.InteropServices.In]string Schema, [System.Runtime.InteropServices.In]string Synonym)
		{
			TDBXTableStorage Cursor = null;
			TDBXTableStorage Result = null;
			string[] PARAMNAMES = new string[]{"xymi7KSPrBoDudFxDQJVTJ9w2VG", "St5jDktU1MGtsZGCjxik5MXvbgX", "Iw4Y2NKzfqww2OZav4mqdVMal8f"};
			string[] PARAMVALUES = new string[]{Catalog, Schema, Synonym};
			Cursor = FContext.ExecuteQuery(this.SqlForSynonyms, PARAMNAMES, PARAMVALUES);
			TDBXColumnDescriptor[] LColumns = TDBXMetaDataCollectionColumns.CreateSynonymsColumns();
			Result = new TDBXBaseMetaDataReader.TDBXSanitizedTableCursor(FContext, 6, "OpcXMmiSesQDzXb3lanlrwh", LColumns, Cursor);
			return Result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual TDBXTableStorage FetchProcedures([System.Runtime.InteropServices.In]string Catalog, [System.Runtime.InteropServices.In]string Schema, [System.Runtime.InteropServices.In]string ProcedureName, [System.Runtime.InteropServices.In]string ProcedureType)
		{
			TDBXTableStorage Cursor = null;
			TDBXTableStorage Result = null;
			string[] PARAMNAMES = new string[]{"RsY5z6ZZiXmajEfKw70ACW3XSKx", "6ymEyBxtiPm0oJc6jWTeJi5oaod", "yukk60r65bv0UfmNw77f20L1lYU", "iK7d42PAmeX7gu2WLqBadP8JPah"};
			string[] PARAMVALUES = new string[]{Catalog, Schema, ProcedureName, ProcedureType};
			Cursor = FContext.ExecuteQuery(this.SqlForProcedures, PARAMNAMES, PARAMVALUES);
			TDBXColumnDescriptor[] LColumns = TDBXMetaDataCollectionColumns.CreateProceduresColumns();
			Result = new TDBXBaseMetaDataReader.TDBXSanitizedTableCursor(FContext, 13, "HiL0UsdlkcmdHijOSfJ0cnjtPh7", LColumns, Cursor);
			return Result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual TDBXTableStorage FetchProcedureSources([System.Runtime.InteropServices.In]string Catalog, [System.Runtime.InteropServices.In]string Schema, [System.Runtime.InteropServices.In]string Procedure)
		{
			TDBXTableStorage Cursor = null;
			int DefinitionOrdinal = 0;
			TDBXTableStorage Result = null;
			string[] PARAMNAMES = new string[]{"cFPjRaIeYj5i1KRbRF1ZfaSU0Gi", "0FqRr6PYJBu0GtiYhcV8LtYuAlr", "4pX4ntFL0rPbGL1bB0ySsZNpyOV"};
			string[] PARAMVALUES = new string[]{Catalog, Schema, Procedure};
			Cursor = FContext.ExecuteQuery(this.SqlForProcedureSources, PARAMNAMES, PARAMVALUES);
			TDBXColumnDescriptor[] LColumns = TDBXMetaDataCollectionColumns.CreateProcedureSourcesColumns();
			// Same detection as for views. When an extra column is found, multi-row procedure
			// source is merged per procedure, using ordinal 4 as the definition.
			DefinitionOrdinal = FindColumnIndex(Cursor, (LColumns == null ? 0 : LColumns.Length));
			if (DefinitionOrdinal > 0)
			{
				Result = new TDBXBaseMetaDataReader.TDBXSourceTableCursor(FContext, 14, "FptGHenxD0:SkWq1YCdSEtjWoAx", LColumns, Cursor, 4, DefinitionOrdinal);
			}
			else
			{
				Result = new TDBXBaseMetaDataReader.TDBXSanitizedTableCursor(FContext, 14, "hK8aKjPWxSSqHlcoH1RstW", LColumns, Cursor);
			}
			return Result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual TDBXTableStorage FetchProcedureParameters([System.Runtime.InteropServices.In]string Catalog, [System.Runtime.InteropServices.In]string Schema, [System.Runtime.InteropServices.In]string Procedure, [System.Runtime.InteropServices.In]string Parameter)
		{
			object LDataTypeHash = DataTypeHash;
			TDBXTableStorage Cursor = null;
			TDBXTableStorage Result = null;
			string[] PARAMNAMES = new string[]{"lEspvOK1pF8u0c83z2CjIQdTjFU", "l3kn0BPv6mpxPzdq5E7feh3sd93", "QObffND7w21sqsdk4YXA4qjeR9i", "EogdHZIU63lP2W0qQ57d6xmbkQf"};
			string[] PARAMVALUES = new string[]{Catalog, Schema, Procedure, Parameter};
			Cursor = FContext.ExecuteQuery(this.SqlForProcedureParameters, PARAMNAMES, PARAMVALUES);
			TDBXColumnDescriptor[] LColumns = TDBXMetaDataCollectionColumns.CreateProcedureParametersColumns();
			Cursor = new TDBXBaseMetaDataReader.TDBXSanitizedTableCursor(FContext, 15, "po0B1ijhthlcgAYWWa8q4XXrmrv", LColumns, Cursor);
			Result = new TDBXBaseMetaDataReader.TDBXColumnsTableCursor(this, false, Cursor);
			return Result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual TDBXTableStorage FetchPackages([System.Runtime.InteropServices.In]string Catalog, [System.Runtime.InteropServices.In]string Schema, [System.Runtime.InteropServices.In]string PackageName)
		{
			TDBXTableStorage Cursor = null;
			TDBXTableStorage Result = null;
			string[] PARAMNAMES = new string[]{"LgWwKl2fb4k7sA5MtAGZsZPjFLL", "X9e2YkoI0L7XnGA3ppxCEB6RI9O", "OBO0jDL1uNgNry0nKPBLQrdPS0"};
			string[] PARAMVALUES = new string[]{Catalog, Schema, PackageName};
			Cursor = FContext.ExecuteQuery(this.SqlForPackages, PARAMNAMES, PARAMVALUES);
			TDBXColumnDescriptor[] LColumns = TDBXMetaDataCollectionColumns.CreatePackagesColumns();
			Result = new TDBXBaseMetaDataReader.TDBXSanitizedTableCursor(FContext, 16, "DaSt4HWoKiWNxL2bce36TKTBVox", LColumns, Cursor);
			return Result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual TDBXTableStorage FetchPackageProcedures([System.Runtime.InteropServices.In]string Catalog, [System.Runtime.InteropServices.In]string Schema, [System.Runtime.InteropServices.In]string PackageName, [System.Runtime.InteropServices.In]string ProcedureName, [System.Runtime.InteropServices.In]string ProcedureType)
		{
			TDBXTableStorage Cursor = null;
			TDBXTableStorage Result = null;
			string[] PARAMNAMES = new string[]{"aTAQeDiUQ4AsyvkyDLnNOsHzSi4", "ghui6lfZYKhMH3kjbLqIKYJEW0", "7xb1iEVCuGOQdEeEas5dVzeFev2", "G4Mox54LEA49uIBOrfz4b7XQnrl", "2vbXv3q0wwhYxO4YcZY3E1p468P"};
			string[] PARAMVALUES = new string[]{Catalog, Schema, PackageName, ProcedureName, ProcedureType};
			Cursor = FContext.ExecuteQuery(this.SqlForPackageProcedures, PARAMNAMES, PARAMVALUES);
			TDBXColumnDescriptor[] LColumns = TDBXMetaDataCollectionColumns.CreatePackageProceduresColumns();
			Result = new TDBXBaseMetaDataReader.TDBXSanitizedTableCursor(FContext, 17, "JS1coay5oJYmpkngwhMEnoAMYYD", LColumns, Cursor);
			return Result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual TDBXTableStorage FetchPackageProcedureParameters([System.Runtime.InteropServices.In]string Catalog, [System.Runtime.InteropServices.In]string Schema, [System.Runtime.InteropServices.In]string PackageName, [System.Runtime.InteropServices.In]string ProcedureName, [System.Runtime.InteropServices.In]string ParameterName)
		{
			object LDataTypeHash = DataTypeHash;
			TDBXTableStorage Cursor = null;
			TDBXTableStorage Result = null;
			string[] PARAMNAMES = new string[]{"MB4RTavtatsNaAONgYMNMb7Ibpa", "CSGrGQVwfWIFpMCdeqS6FHfyxSp", "TU9vxlqyx0ijvJRo6GtEoR9phC1", "RNrBkGT5zkup6SwMLUdX2Q4Wg8K", "PmLzfWCbd26o6PBCcRCeK51ye2d"};
			string[] PARAMVALUES = new string[]{Catalog, Schema, PackageName, ProcedureName, ParameterName};
			Cursor = FContext.ExecuteQuery(this.SqlForPackageProcedureParameters, PARAMNAMES, PARAMVALUES);
			TDBXColumnDescriptor[] LColumns = TDBXMetaDataCollectionColumns.CreatePackageProcedureParametersColumns();
			Cursor = new TDBXBaseMetaDataReader.TDBXSanitizedTableCursor(FContext, 18, "NJ2MeghvpUrqqCtaJ2uLBrCaYpy", LColumns, Cursor);
			Result = new TDBXBaseMetaDataReader.TDBXColumnsTableCursor(this, false, Cursor);
			return Result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual TDBXTableStorage FetchPackageSources([System.Runtime.InteropServices.In]string Catalog, [System.Runtime.InteropServices.In]string Schema, [System.Runtime.InteropServices.In]string PackageName)
		{
			TDBXTableStorage Cursor = null;
			TDBXTableStorage Result = null;
			string[] PARAMNAMES = new string[]{"QuXqQz6AlhLJokQAqUnwQGpgLHw", "nFiy4XQbzyDOzbUKvXsViD6lYjC", "nM1SKINF4Nnmdq2p8T2s9QJkWXF"};
			string[] PARAMVALUES = new string[]{Catalog, Schema, PackageName};
			Cursor = FContext.ExecuteQuery(this.SqlForPackageSources, PARAMNAMES, PARAMVALUES);
			TDBXColumnDescriptor[] LColumns = TDBXMetaDataCollectionColumns.CreatePackageSourcesColumns();
			Result = new TDBXBaseMetaDataReader.TDBXSanitizedTableCursor(FContext, 19, "hiN0sCYd2UW6ixAZwLY1PgeU53W", LColumns, Cursor);
			return Result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual TDBXTableStorage FetchUsers()
		{
			TDBXTableStorage LCursor = FContext.ExecuteQuery(this.SqlForUsers, null, null);
			TDBXTableStorage Result = null;
			TDBXColumnDescriptor[] LColumns = TDBXMetaDataCollectionColumns.CreateUsersColumns();
			Result = new TDBXBaseMetaDataReader.TDBXSanitizedTableCursor(FContext, 20, "rq1SE2UlcIkO6DB2huV3BOMKI2a", LColumns, LCursor);
			return Result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual TDBXTableStorage FetchRoles()
		{
			TDBXTableStorage LCursor = FContext.ExecuteQuery(this.SqlForRoles, null, null);
			TDBXTableStorage Result = null;
			TDBXColumnDescriptor[] LColumns = TDBXMetaDataCollectionColumns.CreateRolesColumns();
			Result = new TDBXBaseMetaDataReader.TDBXSanitizedTableCursor(FContext, 21, "V8egN0usueUJklmqguRO3x8EH9Y", LColumns, LCursor);
			return Result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual TDBXTableStorage FetchReservedWords()
		{
			TDBXTableStorage Result = null;
			string[] LReservedWords = this.ReservedWords;
			TDBXColumnDescriptor[] LColumns = TDBXMetaDataCollectionColumns.CreateReservedWordsColumns();
			// A dialect that returns a fixed word list skips the database query entirely.
			if (LReservedWords == null)
			{
				TDBXTableStorage LCursor = FContext.ExecuteQuery(this.SqlForReservedWords, null, null);
				Result = new TDBXBaseMetaDataReader.TDBXSanitizedTableCursor(FContext, 22, "488BM9cyMDS0oeINGWFSZ9WMxZj", LColumns, LCursor);
			}
			else
			{
				Result = new TDBXBaseMetaDataReader.TDBXReservedWordsCursor(FContext, LColumns, LReservedWords);
			}
			return Result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void SetContext([System.Runtime.InteropServices.In]TDBXProviderContext Context)
		{
			FContext = Context;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override TDBXProviderContext GetContext()
		{
			return FContext;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override string GetProductName()
		{
			// The base reader has no product name. Subclasses must override this, or the call
			// throws.
			throw new TDBXMetaDataError(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "qqkNUtfU4U4tsLTvy2tEvGKg1ORlAIv6Y4GmyoLcOINcvMUbbNK7mh8s8WoLaaJkFbFTIvt8DjoTOIgzXEZ8qu" + "wwYwDZQ4SmVHXtFCWQnarrym59P1Op8b9WwulSKuO" + ""));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override string GetVersion()
		{
			return Version;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void SetVersion([System.Runtime.InteropServices.In]string Version)
		{
			// The version is normalized once, when it is stored, so that every later
			// CompareVersion call compares fixed-width text.
			this.Version = NormalizeVersion(Version);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual string GetSqlDefaultParameterMarker()
		{
			return ":";
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override string GetSqlIdentifierQuotePrefix()
		{
			return "\"";
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override string GetSqlIdentifierQuoteSuffix()
		{
			return "\"";
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override bool IsQuotedIdentifiersSupported()
		{
			// Quoting counts as supported when there is a single quote character, or when both a
			// prefix and a suffix are set. A prefix without a suffix is not enough.
			return (SqlIdentifierQuoteChar == null ? 0 : SqlIdentifierQuoteChar.Length) > 0 || ((SqlIdentifierQuotePrefix == null ? 0 : SqlIdentifierQuotePrefix.Length) > 0 && (SqlIdentifierQuoteSuffix == null ? 0 : SqlIdentifierQuoteSuffix.Length) > 0);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override bool IsLowerCaseIdentifiersSupported()
		{
			return false;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override bool IsUpperCaseIdentifiersSupported()
		{
			return true;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override bool IsDescendingIndexSupported()
		{
			return false;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override bool IsDescendingIndexColumnsSupported()
		{
			return true;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override string GetSqlIdentifierQuoteChar()
		{
			return "\"";
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override string GetSqlProcedureQuoteChar()
		{
			return SqlIdentifierQuoteChar;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override bool IsMultipleCommandsSupported()
		{
			return true;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override bool IsTransactionsSupported()
		{
			return true;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override bool IsNestedTransactionsSupported()
		{
			return false;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override bool IsSetRowSizeSupported()
		{
			return false;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual string GetTableType()
		{
			return "t";
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual string GetViewType()
		{
			return "v";
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual string GetSystemTableType()
		{
			return "s";
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual string GetSystemViewType()
		{
			return "S";
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual string GetSynonymType()
		{
			return "y";
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal string MakeTableTypeString(int TableTypeCode, int Flags)
		{
			// A Flags value of 0 means no filter, so every type keeps its code. When a type's bit
			// is missing from a non-zero Flags, the type falls to the default "N". For example,
			// Flags=5 (1|4) gives "t" for code 1, "N" for code 2 and "s" for code 4.
			if (((TableTypeCode & Flags)) == 0 && Flags != 0)
			{
				TableTypeCode = 0;
			}
			string Result = null;
			switch (TableTypeCode)
			{

				case 1:
					Result = TableType;
					break;
				case 2:
					Result = ViewType;
					break;
				case 4:
					Result = SystemTableType;
					break;
				case 8:
					Result = SystemViewType;
					break;
				case 16:
					Result = SynonymType;
					break;
				default:
					Result = "N";
					break;
			}
			return Result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual TDBXObjectStore GetDataTypeHash()
		{
			TDBXObjectStore Result = null;
			// The hash is built lazily and only once. DataTypeList is filled in the same step, so
			// the two always describe the same set of types.
			if (FDataTypeHash == null)
			{
				TDBXObjectStore LHash = new TDBXObjectStore();
				TDBXDataTypeDescription[] LDataTypes = DataTypeDescriptions;
				System.Collections.ArrayList LTypes = new System.Collections.ArrayList();
				PopulateDataTypes(LHash, LTypes, LDataTypes);
				// The descriptions accepted into the hash were set to null by PopulateDataTypes,
				// so this frees only the rejected entries. The accepted ones now belong to the
				// hash and the list.
				Borland.Data.Units.DBXPlatformUtil.FreeObjectArray(LDataTypes);
				FDataTypeHash = LHash;
				DataTypeList = LTypes;
			}
			Result = FDataTypeHash;
			return Result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual System.Collections.ArrayList GetDataTypes()
		{
			System.Collections.ArrayList Result = null;
			 {
				// Reading the property only triggers the lazy build that fills DataTypeList. The
				// local is never used.
				object LDataTypeHash = null;
				LDataTypeHash = DataTypeHash;
			}
			Result = DataTypeList;
			return Result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual void PopulateDataTypes(TDBXObjectStore Hash, System.Collections.ArrayList Types, [System.Runtime.InteropServices.In]TDBXDataTypeDescription[] Descr)
		{
			int i = 0;
			Borland.Data.TDBXDataTypeDescription LDataType = null;
			{
				int B = (Descr == null ? 0 : Descr.Length) - 1;
				int C = i;
				if (B >= C)
				{
					B = B + 1;
					do
					{
						LDataType = Descr[C];
						if (LDataType != null)
						{
							string LTypeName = LDataType.TypeName;
							string LMinimumVersion = LDataType.MinimumVersion;
							string LMaximumVersion = LDataType.MaximumVersion;
							if (!Hash.ContainsKey(LTypeName))
							{
								if (Borland.Data.Units.DBXPlatformUtil.StringIsNil(LMinimumVersion) || this.CompareVersion(LMinimumVersion) >= 0)
								{
									if (Borland.Data.Units.DBXPlatformUtil.StringIsNil(LMaximumVersion) || this.CompareVersion(LMaximumVersion) <= 0)
									{
										Hash[LTypeName] = LDataType;
										Types.Add(LDataType);
										// Clearing the slot passes ownership to the hash and list,
										// so the caller's FreeObjectArray does not free a type
										// that is still in use.
										Descr[C] = null;
									}
								}
							}
						}
						C++;
					}
					while (C != B);
				}
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual TDBXDataTypeDescription[] GetDataTypeDescriptions()
		{
			// Empty by default, so a dialect that does not override this reports no data types.
			TDBXDataTypeDescription[] Result = null;
			Result = null;
			return Result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual string[] GetReservedWords()
		{
			// Null by default. FetchReservedWords then falls back to querying the database.
			string[] Result = null;
			Result = null;
			return Result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual string GetSqlForDataTypes()
		{
			throw new TDBXMetaDataError(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "6JETw7sqgMsDLzQwUCXfL0uzsn6qOdK5OimiLcNr3Oc0qu" + "vd8qBIEND9lGpGiblWJp0Oxgoe3d9hCFvYuFx3xmqQ9fuZaHfb7WvVZiQaaLMHfNvsTFQwMDIdjAO" + "ZiKjj8wadwoYK5kaZIyERM0ME"));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual string GetSqlForCatalogs()
		{
			throw new TDBXMetaDataError(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "1aaaOoUo5BR3cPxQYxgZPY3ySCd8pAjTs5YOb8" + "FlyL93EApYK5op5T9pZkptocGu7yNcWqgu4B8Go9dhIJ7FVWoqQYWJkbY2gPWbppo8Nl2LezOQMB" + "BtnZhUrcNDRSFRM1ynIzWWmiYaDZ2S4sFvMro63VhWEDhWKhZG3KI7OSkmK"));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual string GetSqlForSchemas()
		{
			throw new TDBXMetaDataError(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "ByawDlLHw7ajbqvdZdOZvqSHEvIhmlpdF08WtsL" + "Y8orEuj6LDflMs0O7KiP1S2fagB6aktIWfjWvqgxKkpq6RnSiJJ6aqPlPLI9ZmjKH58RLHa2V6LA" + "1KEX5483sJS1acDyq6MMXPFMa42CAhsnn2AoM"));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual string GetSqlForTables()
		{
			throw new TDBXMetaDataError(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "6q5BKyyjG4XNeFCUF2w42dkqnb68NmEHf|xq88cmN" + "YjV|M7YVOS3awmzINv55VcsA7xs5vPXqjqOe8hMLWmaw1Bnfny94KV8C9QLN0KpSdJYxDeY3Fe20CG" + "dNpdIuQYclb3ts2QHj"));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual string GetSqlForViews()
		{
			throw new TDBXMetaDataError(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "KAAAdmGvQZK1pk3mcUzMfKkCZryY9FkyhxMLim" + "qW|RW1XRV8j9iGoD|T7aalBROKd12Ev1isqERPeT1mlV30Q3KWP|TElsXM1BFla0umQ8p8UWuDSmMD" + "weESo|DgT9hVXxl0OsMvmlvlbkbx2QRNwB4ZQBLF48dEAKC3QYyD|RRotuVUewLeoil3uVQ6CuHFLpkm" + "9X|Rctga3bIb9"));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual string GetSqlForColumns()
		{
			throw new TDBXMetaDataError(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "5kPJhoniTjU4O4kf1r6QzIA7kXKjK5kbceLKcPlO" + "Q7rPjwvruBzEvHaAoaQb1CzaRVATPJsTt80kb9PEbu8YcsakGB3yeXYq7kHwMtcB4Ti2OXpsCuycYU" + "mOcapMCPDQzZ2PEdHwrbcisPl8lDkjiEQsq7l3cjPoSMdojTswAiIxeLOxnMVmlW8d9pESQYHLJbf37X" + "EIfetpw"));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual string GetSqlForColumnConstraints()
		{
			// Null here rather than an exception, unlike the other SQL getters.
			string Result = null;
			Result = null;
			return Result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual string GetSqlForIndexes()
		{
			throw new TDBXMetaDataError(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "AjX3BvThm5bqu5QM5WgUEvvi5Mz2TJz5GS02bf" + "GqeHea62f80DwYYSwGbujJnRUhCB2qF25qoOCLVKwUxjtBvFbaERiHRfNuWAodPnxeK0666w1atIcN" + "BGwJlNCbVWpunI7s8HX26p9orxgTF3gWMou8EkmaOl"));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual string GetSqlForIndexColumns()
		{
			throw new TDBXMetaDataError(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "UG12PsD20PviWG6Pgne2O2CxDAJlBbaXxg9HGrfn" + "5CZUaorgrlwupLxgXmuTwhLMMEaBNHr2EXdt2xOJ66|e2gGpstJra8uy7tSpNvTL1zLCwPFbHNGCeO" + "R1KohZFKZFLvvKanlQJPn87kZJXcBzEWHseUC5"));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual string GetSqlForForeignKeys()
		{
			throw new TDBXMetaDataError(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "KCtkdc5BH79fBZHqD0tFBUWAhaSRoZvhM0I6YO" + "IOqtCWmMm8G1NXOsj6X4cGrtRYAEKFCIXUjqRXyVU9uAL1dhOQVgvakje7kOHdKUyi94A63Nq8hCAf" + "sXxaICpmrvrMXWOHhbtGJzzs6ZgrGkSQusd8Ovl32|yUpnejvZZ|7G9"));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual string GetSqlForForeignKeyColumns()
		{
			throw new TDBXMetaDataError(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "5SOJy3J7Wmb4NgiuryxUN36F|HCIjTVl0zYNDO" + "72Q0J6GAzb2vn4e1tIFmvM4VMC3R|Tagvwd|bpny4RorRM2dZf7tme5YKTc4oEFpAwL53mrKMa0ZLB" + "kEaGVv3NX37fe2D0zgOpelJw7zR9kvyXPCHykoeaLzqNItu2v64jK"));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual string GetSqlForSynonyms()
		{
			throw new TDBXMetaDataError(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "Qmc|L6n3QPbRqd5OlDhmArTZe3Di0Nguas3GaY" + "OGsLTegOwylPrmPJFMGkH6ZHBLndjld0wRqofplHyBieV2ZuqzAjJYhUfwBh|peMg9FTkO6mhm5iQn" + "xDVC82GVzsmf6fHIK81|ak9QmPwEnMTskfjgv9fdUUTLYCtPMNzNcm9"));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual string GetSqlForProcedures()
		{
			throw new TDBXMetaDataError(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "TE5230SO7iAibsGSggMI54D3jJNxtIiegl4lu4" + "dyHB0oKNbBw9xsjDnTW5iTBOtFp0VOGGsMrjBKuRkd5F2gKYIJtyL7ng6Idra6nxaFuPz6l3Qbukcp" + "mH3uTIBgZaNqWrajzQLXLMLkU8naY2QTVwlKfg|VdbQJFsSwyAyB5"));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual string GetSqlForProcedureSources()
		{
			throw new TDBXMetaDataError(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "Hyanef7IpWnCU6mz1gGQEmm7CMixyGc7URY1Z2" + "Ns4lQQpKlold6EpDDcy5Ef2RW1|R9XkQwkQiWCTOPSzC9tBSxf3P3kePnuvxcKcrYTSH1V1BUazVNSo" + "FqneZ6PsZO7I4NHzSkNFZ5i|n9XKVkUxCPcVm4"));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual string GetSqlForProcedureParameters()
		{
			throw new TDBXMetaDataError(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "UL2KAaPKTZLOCQPU4UHzv2Z5zKwTURe1RKHisV8" + "blm7Bj2vDyWaw20L2KnDPzd5tdJVTFg1RGUExk7KkxlnwmTwyAiC1cPEhdAQiOycJix8YRtnh76q91" + "rrHq542A5fazyOaVXVkbl6o1MSRfbEEtV8x|p52VqS"));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual string GetSqlForPackages()
		{
			throw new TDBXMetaDataError(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "lgncyeLo|nyrgNLvEkZEmPwg1qQanM6L0614EK" + "OU4rEGBByI1F7A9fsRhqULQ3nkmptuPrmcmK|YJVH4yUyMhgxkP5Y9feWHbb|PWZ7pVs9x3b5g|NQO" + "T0fGU1YPlAPvmdEnY9tRAk37XcsLzIKMiC3AlZXLe49ucL2dvrBxvYu6"));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual string GetSqlForPackageProcedures()
		{
			throw new TDBXMetaDataError(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "Vk31j5VD2KiejKe|nApikt|XSiOwe7RD89gAd|HkRIXREnXzdhB7UUctG2BA28KCvYAXDPCLTEavLEpLD0fs6rq4lf|ed0|uB6HJ|ZfgAAlDEASepOODl6agd5eK1D3eY0rz5X1Ji5KKwpx7FxLbMpEfOdIYG7ebiuB|MSSM8gKmOET5"));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual string GetSqlForPackageProcedureParameters()
		{
			throw new TDBXMetaDataError(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "na2rMOqLNTAiPeKVbtpXLOONBPO8Rj4Hmi6qUl" + "DS1u3jGf6AahIhW7JDsuHB5jbD2r2XJ3HcWsIffmjVewSCIWhkGEajETMAHVvChXWaqn9|s5hCz3Eo" + "ruyaDZVvDBNZbGnYdc0tzQeT6NIGXy106etcbTg4J4izGobreaEzxZSGClskCXoQpj9X8tHg8|9hZgQn" + "0iNdElr"));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual string GetSqlForPackageSources()
		{
			throw new TDBXMetaDataError(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "cdrf7ltqPHOxYsKIbyZSNqQ0nIenLPeMfEgbQk" + "JyDCc2WtvRBjgQegzCOq3LaOp8Lwl2CXyHfTbxEVTlp67vDswpP4fzD29QzObWeBfpgLMd7hcdDsNc" + "QcPhDasAvb6YE4RDN8ihEuC1Bx650WIgiUtg6IqiBRr84F5jw06Z1KwEwQK"));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual string GetSqlForUsers()
		{
			throw new TDBXMetaDataError(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "w5RRdY3FegHq6NTyLfrw4OB0kSyOkJ5nEUQ137" + "ihBLjdpUqeesHFXcBa40bp1g08fFm0HYhugd|Orkf1mgFEVlyXG1ldfrnLDqaLT99Rcr|bvZXKd8d5" + "WLN0crvJyDbpP0Q1yKf|CygtNFMOZ4|ZPKFniOuxqRtnvgXqFb|dRu"));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual string GetSqlForRoles()
		{
			throw new TDBXMetaDataError(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "EkfJqtBuqTuGdyIblwqurvXyXZcHLKV24TTrUu" + "tNRfg2EI6kU7wqvwTNoY4s2Vxui|NyXz8vFO3tEcB5bfYXzpBvasrYTpStp9jSHqLc3ii|Th|lb7ij" + "wXprV093aSFOj3lXSK2CxZ8FTXOosXAPJcXxvuFweTvQqFjBgorfkWy"));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual string GetSqlForReservedWords()
		{
			throw new TDBXMetaDataError(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "XlnmZCF8pd|qr5V32fDZCOX9s9M1Yo7Lsxghud" + "D0afONM3|1SVaRQ1qdEj2j0WZRm97aVfaQ0UIS5XKM6I3Uh2kZ83PJd0umFomUXmj|0OCJ0xLRj6ZCz" + "xQpdnfScCmAjr6x0SLuplXvnew24GlYLgZKIkWO39IVgnqoVRMVxnrmKc"));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal int CountDigits([System.Runtime.InteropServices.In]string s, int ix)
		{
			char C = (char)0;
			int i = 0;
			i = ix;
			bool Result__3 = true;
			while (Result__3 && i < (s == null ? 0 : s.Length))
			{
				C = s[1 + i - 1];
				Result__3 = C >= '0' && C <= '9';
				i = i + 1;
			}
			if (!Result__3)
			{
				i = i - 1;
			}
			return i - ix;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void AppendPaddedDigits([System.Runtime.InteropServices.In]System.Text.StringBuilder Sb, [System.Runtime.InteropServices.In]string s, int Start, int Stop, int Width, bool IncludePeriod)
		{
			int LStart = 0, i = 0, Padding = 0;
			// Stop is limited to the string length only while skipping zeros. The copy loop below
			// still uses the caller's Stop.
			LStart = Borland.Vcl.Units.Math.Min((s == null ? 0 : s.Length), Stop);
			while (Start < LStart)
			{
				if (s[1 + Start - 1] != '0')
				{
					break;
				}
				Start++;
			}
			if (Stop - Start > Width)
			{
				for (Padding = 0; Padding < Width; Padding++)
				{
					Sb.Append('9');
				}
			}
			else
			{
				for (Padding = Stop - Start; Padding < Width; Padding++)
				{
					Sb.Append('0');
				}
				for (i = Start; i < Stop; i++)
				{
					Sb.Append(s[1 + i - 1]);
				}
			}
			if (IncludePeriod)
			{
				Sb.Append('.');
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal string NormalizeVersion([System.Runtime.InteropServices.In]string s)
		{
			int C1Pos = s.IndexOf('.');
			int C2Pos = s.IndexOf("msTQ6HwsPAkTJQkICZgDfE7D2-Ugjhrx1GuRcdJzUyA=", C1Pos + 1);
			int LastDigitPos = C2Pos + 1 + CountDigits(s, C2Pos + 1);
			if (C1Pos > 0 && C2Pos > C1Pos && LastDigitPos > C2Pos)
			{
				// Returned unchanged when the parts already have the target widths.
				if (C1Pos == 2 && C2Pos - C1Pos == 3 && LastDigitPos - C2Pos == 4)
				{
					return s;
				}
				System.Text.StringBuilder LSb = new System.Text.StringBuilder();
				AppendPaddedDigits(LSb, s, 0, C1Pos, 2, true);
				AppendPaddedDigits(LSb, s, C1Pos + 1, C2Pos, 2, true);
				AppendPaddedDigits(LSb, s, C2Pos + 1, LastDigitPos, 4, false);
				int I = 0;
				{
					int B = (s == null ? 0 : s.Length) - 1;
					I = LastDigitPos;
					if (B >= I)
					{
						B = B + 1;
						do
						{
							LSb.Append(s[1 + I - 1]);
							I++;
						}
						while (I != B);
					}
				}
				string Result = LSb.ToString();
				 {
					object TempObject6 = null;
					TempObject6 = LSb;
					Borland.Vcl.Units.SysUtils.FreeAndNil(ref TempObject6);
					LSb = TempObject6 == null ? null : (System.Text.StringBuilder)TempObject6;
				}
				return Result;
			}
			else
			{
				return s;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal int FindColumnIndex(TDBXTableStorage DataDictionary, int Count)
		{
			TDBXColumnDescriptor[] LColumns = DataDictionary.Columns;
			int B = Count;
			{
				int A = (LColumns == null ? 0 : LColumns.Length) - 1;
				int C = B;
				if (A >= C)
				{
					A = A + 1;
					do
					{
						if (Borland.Delphi.Units.System.CompareStrings(Borland.Vcl.Units.SysUtils.WideUpperCase(LColumns[C].ColumnName), "AGVv28DnM3dOwLgH5ZzoXVzRSJblMFZkZZj1MZct") == 0)
						{
							return C;
						}
						C++;
					}
					while (C != A);
				}
			}
			return -1;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void EnsureScanner()
		{
			if (SqlScanner == null)
			{
				string LIdQuoteChar = this.SqlIdentifierQuoteChar;
				string LIdQuotePrefix = this.SqlIdentifierQuotePrefix;
				string LIdQuoteSuffix = this.SqlIdentifierQuoteSuffix;
				if (Borland.Delphi.Units.System.CompareStrings(LIdQuoteChar, "") == 0)
				{
					LIdQuoteChar = "msT7GHQAbqt7LTt4eBKc3x4a8ubepEbJFs6KPS6KvKkzcyRiWe22fPYfgc7PL7rXcFAQkLb1Zj";
				}
				if (Borland.Delphi.Units.System.CompareStrings(LIdQuotePrefix, "") == 0)
				{
					LIdQuotePrefix = "msT7GHQAbqr0YyDcypT2B0";
				}
				if (Borland.Delphi.Units.System.CompareStrings(LIdQuoteSuffix, "") == 0)
				{
					LIdQuoteSuffix = "msT7GHQAbqvEKXxpuoKfzM";
				}
				TDBXSqlScanner LScanner = new TDBXSqlScanner(LIdQuoteChar, LIdQuotePrefix, LIdQuoteSuffix);
				// The numbers registered here are the codes that ParseCommand and FetchCollection
				// switch on. Any change must be made in all three places.
				LScanner.RegisterId("VcHE32JXRy1M14Mt", 500);
				LScanner.RegisterId("VcB3ZHQtA4aA1", 1);
				LScanner.RegisterId("VcFvFlPvwKFQG4H", 2);
				LScanner.RegisterId("VcBfgEbAEnAe2UT", 3);
				LScanner.RegisterId("VcEVWhzNggNodfquH", 4);
				LScanner.RegisterId("VcM49YRLlXGlXKrtQ", 5);
				LScanner.RegisterId("VcPul7yXFuYBK", 6);
				LScanner.RegisterId("VcBti0Jyyl4vC2Rw", 7);
				LScanner.RegisterId("VcAVixnvYDeGtn969Nzuj", 9);
				LScanner.RegisterId("VcFtYKwt8sOiJJYbL02", 10);
				LScanner.RegisterId("VcNixy5wnPJuaJlhupLQGj8Pt43", 11);
				LScanner.RegisterId("VcI0gUJzsqZegnmfizJq6YhOoCpM4E", 12);
				LScanner.RegisterId("VcK0YowhwffD2FOP8mMcZH", 13);
				LScanner.RegisterId("VcM0IjWALF3v8Ut9Bz65z0q", 14);
				LScanner.RegisterId("VcJNxocE2dvKcaJUJSXihfXJT", 15);
				LScanner.RegisterId("VcOWICvnBbAyiMdOw19", 16);
				LScanner.RegisterId("VcKaLPlzaaNr3yY2UtZtEnwd", 17);
				LScanner.RegisterId("VcIz8G59PTdLG1lwr2N4KYFZeAYE4Fk", 18);
				LScanner.RegisterId("VcLnuX100fgHD8KQhqW", 19);
				LScanner.RegisterId("VcOZsNfLMItLzd", 20);
				LScanner.RegisterId("VcNRjAD8OONxEZt", 21);
				LScanner.RegisterId("VcEW8ytwkMeMCNvT3Gx", 22);
				LScanner.RegisterId("VcBs5qCRpSRpo", 501);
				LScanner.RegisterId("VcK3ryrtNL6Bx64Y", 502);
				LScanner.RegisterId("VcKfsUhkMmeAGM6", 503);
				LScanner.RegisterId("VcDsfOJrkeDDQW9", 504);
				LScanner.RegisterId("VcCakwsRbLvDDS", 505);
				LScanner.RegisterId("VcQTfoBAeDcUnHQ3", 506);
				LScanner.RegisterId("VcQge53jzuCssIdq", 507);
				LScanner.RegisterId("VcCuJdxAB6IpdBp", 508);
				LScanner.RegisterId("VcMgyESWdVOYhjvX", 509);
				SqlScanner = LScanner;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal TDBXMetaDataCommandParseResult ParseCommand([System.Runtime.InteropServices.In]string MetaDataCommand)
		{
			TDBXMetaDataCommandParseResult Result = null;
			int Token = 0;
			EnsureScanner();
			SqlScanner.Init(MetaDataCommand);
			Token = SqlScanner.NextToken();
			switch (Token)
			{

				case 500:
					Result = CreateParseResult(Token, "G2nwchj5c1N08R1GwoyJFgAG0g2o2o6WttVkeS", null);
					break;
				case 1:
					Result = CreateParseResult(Token, "G2nwchj5cnBV3yH3Bm9Gjh2Oln4b7okWyLhGi", null);
					break;
				case 2:
					Result = CreateParseResult(Token, "G2nwchj5v4vVWSt4Da57OjRy9ikK4", null);
					break;
				case 3:
					Result = ParseSingleArgCommand(Token, "G2nwchj5vM");
					break;
				case 4:
					Result = ParseRestrictedTypesCommand(Token, "G2nwchj5vitfB");
					break;
				case 5:
					Result = ParseArgsCommand(Token, 3, "G2nwchj5jKLG9tVIrIw7EX6EBNXv");
					break;
				case 6:
					Result = ParseArgsCommand(Token, 3, "G2nwchj5rG6x2iyWVnukem7H9L");
					break;
				case 7:
					Result = ParseArgsCommand(Token, 3, "G2nwchj5vDXRfNS1vWPLFBqgh23Dlm");
					break;
				case 9:
					Result = ParseArgsCommand(Token, 3, "G2nwchj5rqs7VJB1pF4MEu47p7H7");
					break;
				case 10:
					Result = ParseIndexColumnsCommand(Token, "G2nwchj5ukt5TV");
					break;
				case 11:
					Result = ParseArgsCommand(Token, 3, "G2nwchj5s6QD2F7fdqu7x1TE94a52B");
					break;
				case 12:
					Result = ParseForeignKeyColumnsCommand(Token, "G2nwchj5uRsgEF20poQfayLkurbr2R4RUkg164wog");
					break;
				case 13:
					Result = ParseProceduresCommand(Token, 3, "G2nwchj5kqkcMl11yax");
					break;
				case 14:
					Result = ParseArgsCommand(Token, 3, "G2nwchj5v6wxbbu");
					break;
				case 15:
					Result = ParseParameterCommand(Token, 3, "G2nwchj5tQTohu1bo4Fa0BJ");
					break;
				case 16:
					Result = ParseArgsCommand(Token, 3, "G2nwchj5gEM7");
					break;
				case 17:
					Result = ParseProceduresCommand(Token, 4, "G2nwchj5qh92OH65");
					break;
				case 18:
					Result = ParseParameterCommand(Token, 4, "G2nwchj5udwOJQTDRGQGAG8AvB3RBLIsG713OOuK24w");
					break;
				case 19:
					Result = ParseArgsCommand(Token, 3, "G2nwchj5OP65Fprl6");
					break;
				case 20:
					Result = CreateParseResult(Token, "G2nwchj5kam5SO7F5NP4evwFgWN6", null);
					break;
				case 21:
					Result = CreateParseResult(Token, "G2nwchj5lsJgyBMwcKC", null);
					break;
				case 22:
					Result = CreateParseResult(Token, "G2nwchj5s0EfYYmWyXTALEQqJAkJKjPR0Q", null);
					break;
				default:
					 {
						throw new TDBXMetaDataError(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "63AxtiQth3MjCR62NoJlz8IEHpbaQBCp6jkRGMmYhxihq5CPOm1jjrvurPdTK206v1MoQ1ltAg1T"));
					}
			}
			return Result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal string ReadIdentifier()
		{
			int AToken = 0;
			AToken = SqlScanner.LookAtNextToken();
			if (AToken != -2)
			{
				if (AToken == -9)
				{
					if (SqlScanner.Symbol == '%')
					{
						SqlScanner.NextToken();
					}
				}
				else
				{
					if (AToken > -1)
					{
						SqlScanner.NextToken();
						return SqlScanner.Id;
					}
				}
			}
			else
			{
				SqlScanner.NextToken();
				return SqlScanner.Id;
			}
			return null;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void ReadArguments([System.Runtime.InteropServices.In]string[] Parameters, int Count)
		{
			int Ix = 0;
			int LToken = 0;
			// Written before any separator is seen, so a command with no arguments still has null
			// in every slot.
			Parameters[Count - 1] = ReadIdentifier();
			Ix = 1;
			LToken = SqlScanner.LookAtNextToken();
			while (Ix < Count && LToken == -4)
			{
				SqlScanner.NextToken();
				for (int C = 0; C < Ix; C++)
				{
					Parameters[Count - Ix + C - 1] = Parameters[Count - Ix + C];
				}
				Parameters[Count - 1] = ReadIdentifier();
				Ix++;
				LToken = SqlScanner.LookAtNextToken();
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal TDBXMetaDataCommandParseResult ParseSingleArgCommand(int Token, [System.Runtime.InteropServices.In]string Command)
		{
			TDBXMetaDataCommandParseResult Result = null;
			string[] LParameters = null;
			LParameters = new string[]{ReadIdentifier()};
			Result = CreateParseResult(Token, Command, LParameters);
			return Result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal TDBXMetaDataCommandParseResult ParseArgsCommand(int Token, int Count, [System.Runtime.InteropServices.In]string Command)
		{
			TDBXMetaDataCommandParseResult Result = null;
			string[] LParameters = null;
			LParameters = new string[Count < 0 ? 0 : Count];
			ReadArguments(LParameters, Count);
			Result = CreateParseResult(Token, Command, LParameters);
			return Result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal TDBXMetaDataCommandParseResult ParseRestrictedTypesCommand(int Token, [System.Runtime.InteropServices.In]string Command)
		{
			TDBXMetaDataCommandParseResult Result = null;
			string[] LParameters = null;
			LParameters = new string[]{null, null, null, null};
			ReadArguments(LParameters, 3);
			System.Text.StringBuilder LTypes = null;
			string LProviderOptions = "";
			while (!Borland.Data.Units.DBXPlatformUtil.StringIsNil(LProviderOptions))
			{
				int LK = SqlScanner.LookAtNextToken();
				switch (LK)
				{

					case 501:
						LProviderOptions = "h9x3KdVVhvcw0GAoyy";
						break;
					case 502:
						LProviderOptions = "h9x3KdVVCQoD";
						break;
					case 503:
						LProviderOptions = "h9x3KdVViAkL5c7z";
						break;
					case 504:
						LProviderOptions = "h9x3KdVVVia4v1FKAheKQ";
						break;
					case 505:
						LProviderOptions = "h9x3KdVVuwMaVkyTD";
						break;
					default:
						LProviderOptions = null;
						break;
				}
				if (!Borland.Data.Units.DBXPlatformUtil.StringIsNil(LProviderOptions))
				{
					SqlScanner.NextToken();
					if (LTypes == null)
					{
						LTypes = new System.Text.StringBuilder();
					}
					else
					{
						LTypes.Append(',');
					}
					LTypes.Append(LProviderOptions);
					LK = SqlScanner.LookAtNextToken();
					if (LK == -5 || LK == -3)
					{
						SqlScanner.NextToken();
					}
				}
			}
			if (LTypes != null)
			{
				LParameters[3] = LTypes.ToString();
			}
			LTypes = null;
			Result = CreateParseResult(Token, Command, LParameters);
			return Result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal TDBXMetaDataCommandParseResult ParseForeignKeyColumnsCommand(int Token, [System.Runtime.InteropServices.In]string Command)
		{
			int B = 0;
			TDBXMetaDataCommandParseResult Result = null;
			string[] LParameters = null;
			bool LProceed = false;
			bool LInclude = false;
			LParameters = new string[]{null, null, null, null, null, null, null, null};
			ReadArguments(LParameters, 3);
			LProceed = true;
			LInclude = false;
			int LK = SqlScanner.LookAtNextToken();
			// A key name is optional and can only come before the flag.
			if (LK != 508 && LK != 509)
			{
				if (LK == -4)
				{
					SqlScanner.NextToken();
				}
				LParameters[3] = ReadIdentifier();
				LK = SqlScanner.LookAtNextToken();
			}
			switch (LK)
			{

				case 508:
					LInclude = true;
					break;
				case 509:
					LInclude = false;
					break;
				default:
					LProceed = false;
					break;
			}
			if (LProceed)
			{
				SqlScanner.NextToken();
			}
			if (LInclude)
			{
				B = 0;
				do
				{
					LParameters[B + 4] = LParameters[B];
					LParameters[B] = null;
					B++;
				}
				while (B != 4);
			}
			Result = CreateParseResult(Token, Command, LParameters);
			return Result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal TDBXMetaDataCommandParseResult ParseIndexColumnsCommand(int Token, [System.Runtime.InteropServices.In]string Command)
		{
			TDBXMetaDataCommandParseResult Result = null;
			string[] LParameters = null;
			LParameters = new string[]{null, null, null, null};
			ReadArguments(LParameters, 3);
			int LToken = SqlScanner.LookAtNextToken();
			if (LToken == -4)
			{
				SqlScanner.NextToken();
			}
			LParameters[3] = ReadIdentifier();
			Result = CreateParseResult(Token, Command, LParameters);
			return Result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal TDBXMetaDataCommandParseResult ParseParameterCommand(int Token, int Offset, [System.Runtime.InteropServices.In]string Command)
		{
			TDBXMetaDataCommandParseResult Result = null;
			string[] LParameters = null;
			LParameters = new string[Offset + 1];
			ReadArguments(LParameters, Offset);
			int LK = SqlScanner.LookAtNextToken();
			if (LK == -4)
			{
				SqlScanner.NextToken();
				LParameters[Offset] = ReadIdentifier();
			}
			Result = CreateParseResult(Token, Command, LParameters);
			return Result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal TDBXMetaDataCommandParseResult ParseProceduresCommand(int Token, int Offset, [System.Runtime.InteropServices.In]string Command)
		{
			TDBXMetaDataCommandParseResult Result = null;
			string[] LParameters = null;
			string LD = null;
			LParameters = new string[Offset + 1];
			ReadArguments(LParameters, Offset);
			LD = null;
			int LK = SqlScanner.LookAtNextToken();
			switch (LK)
			{

				case 506:
					LD = "K8EDIzkVPikkOqhzai";
					break;
				case 507:
					LD = "K8EDIzkVP2voJHJZ5R";
					break;
			}
			if (!Borland.Data.Units.DBXPlatformUtil.StringIsNil(LD))
			{
				SqlScanner.NextToken();
				LParameters[Offset] = LD;
			}
			Result = CreateParseResult(Token, Command, LParameters);
			return Result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal TDBXMetaDataCommandParseResult CreateParseResult(int StartToken, [System.Runtime.InteropServices.In]string Command, [System.Runtime.InteropServices.In]string[] Parameters)
		{
			int LToken = 0;
			TDBXMetaDataCommandParseResult Result = null;
			string LId = null;
			LToken = SqlScanner.NextToken();
			if (LToken == -5)
			{
				do
				{
					LToken = SqlScanner.NextToken();
				}
				while (LToken == -5);
			}
			if (LToken != -1)
			{
				if (LToken == -10)
				{
					throw new TDBXMetaDataError(Borland.Vcl.Units.SysUtils.Format(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "BR6Ila15LLLn5eiNZ1XUb9PllwLVikQXFnifnoay55MPw53fENwlxL5P7EM8cTJXNbPxlnu4x8jnnAUPAaWS4K" + "0Hj|Rz8Kz0ZLaJmgK5fJLIlaw6es"), new object[]{SqlScanner.SqlQuery}));
				}
				else
				{
					LId = null;
					// Symbol tokens are reported by their character, and identifier-like tokens by
					// their text.
					if (LToken < -1 && LToken != -2 && LToken != -8)
					{
						LId = Borland.Delphi.Units.System.CharToString(SqlScanner.Symbol);
					}
					else
					{
						LId = SqlScanner.Id;
					}
					throw new TDBXMetaDataError(Borland.Vcl.Units.SysUtils.Format(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "cBQSvkrkuIxosE13jt72eU9BAji|c6dF7|Ot04gIcxDfymR2RTLex2rAB|NTeNJDI4hH0DHo9VwGCsg" + "nrM9UfgMRTNNjAK|FA66cRNuevpRQklxpMIKDd8ZZKtoOCk1fbSms|eSY"), new object[]{LId, Command, SqlScanner.SqlQuery}));
				}
			}
			Result = new TDBXMetaDataCommandParseResult(StartToken, Parameters);
			return Result;
		}

		[System.ComponentModel.Browsable(false)]
		public string SqlDefaultParameterMarker
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return GetSqlDefaultParameterMarker();
			}
		}

		[System.ComponentModel.Browsable(false)]
		public string TableType
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return GetTableType();
			}
		}

		[System.ComponentModel.Browsable(false)]
		public string ViewType
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return GetViewType();
			}
		}

		[System.ComponentModel.Browsable(false)]
		public string SystemTableType
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return GetSystemTableType();
			}
		}

		[System.ComponentModel.Browsable(false)]
		public string SystemViewType
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return GetSystemViewType();
			}
		}

		[System.ComponentModel.Browsable(false)]
		public string SynonymType
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return GetSynonymType();
			}
		}

		[System.ComponentModel.Browsable(false)]
		public TDBXObjectStore DataTypeHash
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return GetDataTypeHash();
			}
		}

		[System.ComponentModel.Browsable(false)]
		public System.Collections.ArrayList DataTypes
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return GetDataTypes();
			}
		}

		protected internal TDBXDataTypeDescription[] DataTypeDescriptions
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return GetDataTypeDescriptions();
			}
		}

		protected internal string[] ReservedWords
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return GetReservedWords();
			}
		}

		protected internal string SqlForDataTypes
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return GetSqlForDataTypes();
			}
		}

		protected internal string SqlForCatalogs
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return GetSqlForCatalogs();
			}
		}

		protected internal string SqlForSchemas
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return GetSqlForSchemas();
			}
		}

		protected internal string SqlForTables
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return GetSqlForTables();
			}
		}

		protected internal string SqlForViews
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return GetSqlForViews();
			}
		}

		protected internal string SqlForColumns
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return GetSqlForColumns();
			}
		}

		protected internal string SqlForColumnConstraints
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return GetSqlForColumnConstraints();
			}
		}

		protected internal string SqlForIndexes
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return GetSqlForIndexes();
			}
		}

		protected internal string SqlForIndexColumns
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return GetSqlForIndexColumns();
			}
		}

		protected internal string SqlForForeignKeys
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return GetSqlForForeignKeys();
			}
		}

		protected internal string SqlForForeignKeyColumns
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return GetSqlForForeignKeyColumns();
			}
		}

		protected internal string SqlForSynonyms
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return GetSqlForSynonyms();
			}
		}

		protected internal string SqlForProcedures
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return GetSqlForProcedures();
			}
		}

		protected internal string SqlForProcedureSources
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return GetSqlForProcedureSources();
			}
		}

		protected internal string SqlForProcedureParameters
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return GetSqlForProcedureParameters();
			}
		}

		protected internal string SqlForPackages
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return GetSqlForPackages();
			}
		}

		protected internal string SqlForPackageProcedures
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return GetSqlForPackageProcedures();
			}
		}

		protected internal string SqlForPackageProcedureParameters
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return GetSqlForPackageProcedureParameters();
			}
		}

		protected internal string SqlForPackageSources
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return GetSqlForPackageSources();
			}
		}

		protected internal string SqlForUsers
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return GetSqlForUsers();
			}
		}

		protected internal string SqlForRoles
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return GetSqlForRoles();
			}
		}

		protected internal string SqlForReservedWords
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return GetSqlForReservedWords();
			}
		}

		/// <summary>
		/// Registration object through which the runtime creates readers of this type.
		/// </summary>
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public class ReaderFactory : TDBXMetaDataReader.MetaDataReaderClass
		{
			public static TDBXBaseMetaDataReader.ReaderFactory Instance = new TDBXBaseMetaDataReader.ReaderFactory();

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public ReaderFactory()
			{
				FInstanceTypeHandle = typeof(TDBXBaseMetaDataReader).TypeHandle;
				FClassParent = TDBXMetaDataReader.MetaDataReaderClass.ReaderClassInstance;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual object CreateInstance()
			{
				object Result = new TDBXBaseMetaDataReader();
				return Result;
			}
		}

		/// <summary>
		/// Cursor with fixed columns and no rows. It owns Columns and frees them when disposed.
		/// </summary>
		public class TDBXEmptyTableCursor : TDBXDefaultTableStorage, System.IDisposable
		{
			internal int MetaDataIndex;
			internal string MetaDataName;
			internal TDBXColumnDescriptor[] Columns;

			protected internal bool Disposed_ = false;

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual void  Dispose()
			{
				{
					if (!Disposed_)
					{
						Borland.Data.Units.DBXPlatformUtil.FreeObjectArray(Columns);
						Disposed_ = true;
					}
				}
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public TDBXEmptyTableCursor(int MetaDataCollectionIndex, [System.Runtime.InteropServices.In]string MetaDataCollectionName, [System.Runtime.InteropServices.In]TDBXColumnDescriptor[] Columns)
			{
				this.Columns = Columns;
				MetaDataName = MetaDataCollectionName;
				MetaDataIndex = MetaDataCollectionIndex;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override bool Next()
			{
				return false;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override void Close()
			{
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			protected internal override int GetMetaDataCollectionIndex()
			{
				return MetaDataIndex;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			protected internal override string GetMetaDataCollectionName()
			{
				return MetaDataName;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			protected internal override TDBXColumnDescriptor[] GetColumns()
			{
				return Columns;
			}

			[System.Runtime.InteropServices.ComVisible(false)]
			[System.CLSCompliant(false)]
			public class EmptyTableCursorFactory : TDBXDefaultTableStorage.DefaultTableStorageFactory
			{
				public static TDBXBaseMetaDataReader.TDBXEmptyTableCursor.EmptyTableCursorFactory Instance = new TDBXBaseMetaDataReader.TDBXEmptyTableCursor.EmptyTableCursorFactory();

				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				public EmptyTableCursorFactory()
				{
					FInstanceTypeHandle = typeof(TDBXBaseMetaDataReader.TDBXEmptyTableCursor).TypeHandle;
					FClassParent = TDBXDefaultTableStorage.DefaultTableStorageFactory.Instance65;
				}

				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				public virtual object CreateInstance(int MetaDataCollectionIndex, [System.Runtime.InteropServices.In]string MetaDataCollectionName, [System.Runtime.InteropServices.In]TDBXColumnDescriptor[] Columns)
				{
					object Result = new TDBXBaseMetaDataReader.TDBXEmptyTableCursor(MetaDataCollectionIndex, MetaDataCollectionName, Columns);
					return Result;
				}
			}
		}

		/// <summary>
		/// Adds the type columns from ordinal 12 onward (after the offset) by looking up the row's
		/// type name in the reader's type hash. Lower ordinals are passed through from the wrapped
		/// cursor.
		/// </summary>
		public class TDBXColumnsTableCursor : TDBXDelegateTableStorage
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override bool Next()
			{
				// The cached type belongs to the current row only, so it is cleared before moving
				// on.
				FDataType = null;
				return base.Next();
			}

			protected internal int FOrdinalOffset = 0;
			protected internal int FOrdinalTypeName = 0;
			protected internal TDBXBaseMetaDataReader FReader = null;
			protected internal TDBXObjectStore FDataTypeHash = null;
			protected internal TDBXDataTypeDescription FDataType = null;
			protected internal bool FCheckBase = false;

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public TDBXColumnsTableCursor(TDBXBaseMetaDataReader Reader, bool CheckBase, [System.Runtime.InteropServices.In]TDBXTableStorage Cursor) : base (Cursor)
			{
				FDataTypeHash = Reader.DataTypeHash;
				FReader = Reader;
				FCheckBase = CheckBase;
				FOrdinalOffset = 0;
				FOrdinalTypeName = 4;
				switch (MetaDataCollectionIndex)
				{

					// Parameter collections have a different column layout, so their ordinals are
					// shifted to line up with the columns collection. For example, in collection
					// 15, ordinal 10 maps to 12, the first derived column, and the type name is
					// read from ordinal 5.
					case 15:
						FOrdinalOffset = 2;
						FOrdinalTypeName = 5;
						break;
					case 18:
						FOrdinalOffset = 1;
						FOrdinalTypeName = 6;
						break;
				}
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override bool IsNull(int Ordinal)
			{
				// Derived columns are never null. A type that is not in the hash gives 0 or false
				// instead.
				return (Ordinal + FOrdinalOffset < 12) ? base.IsNull(Ordinal) : false;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override int GetInt32(int Ordinal)
			{
				int Result = 0;
				if (Ordinal + FOrdinalOffset < 12)
				{
					Result = base.GetInt32(Ordinal);
				}
				else
				{
					CheckColumn(Ordinal, 6);
					LoadDataType();
					if (FDataType == null)
					{
						Result = 0;
					}
					else
					{
						Result = FDataType.DbxDataType;
					}
				}
				return Result;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override int GetAsInt32(int Ordinal)
			{
				return GetInt32(Ordinal);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override bool GetBoolean(int Ordinal)
			{
				bool Result = false;
				if (Ordinal + FOrdinalOffset < 12)
				{
					Result = base.GetBoolean(Ordinal);
				}
				else
				{
					// With CheckBase set, a non-null value from the source takes precedence over
					// the type hash.
					if (FCheckBase && !base.IsNull(Ordinal))
					{
						Result = base.GetBoolean(Ordinal);
					}
					else
					{
						CheckColumn(Ordinal, 4);
						LoadDataType();
						if (FDataType == null)
						{
							Result = false;
						}
						else
						{
							switch (Ordinal + FOrdinalOffset)
							{

								case 13:
									Result = FDataType.FixedLength;
									break;
								case 14:
									Result = FDataType.Unicode;
									break;
								case 15:
									Result = FDataType.Long;
									break;
								case 16:
									Result = FDataType.Unsigned;
									break;
								default:
									Result = false;
									break;
							}
						}
					}
				}
				return Result;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override bool GetAsBoolean(int Ordinal)
			{
				return GetBoolean(Ordinal);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			protected internal virtual void CheckColumn([System.Runtime.InteropServices.In]int Ordinal, [System.Runtime.InteropServices.In]int ColumnType)
			{
				// Checked against the wrapped cursor's column list before indexing it.
				TDBXColumnDescriptor[] LColumns = this.Columns;
				if (Ordinal < 0 || Ordinal > (LColumns == null ? 0 : LColumns.Length))
				{
					throw new TDBXMetaDataError(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "e3oZCWfRrsbiXlqdlbDw8lzeWW3tiXr4sBIJccFksb"));
				}
				if (ColumnType != 0 && ColumnType != LColumns[Ordinal].ColumnType)
				{
					throw new TDBXMetaDataError(Borland.Vcl.Units.SysUtils.Format(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "gcubbh1aWw7h2qec7nBawDKxbAqkQahqdiimIk0BATN|e42wNHJ6azfcSQoIgFicFmLmV8yW"), new object[]{FReader.FContext.GetPlatformTypeName(LColumns[Ordinal].ColumnType, false)}));
				}
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal void LoadDataType()
			{
				if (FDataType == null)
				{
					// The lookup is cached until the next row. A name that is not in the hash
					// gives null, and the getters turn that into 0 or false.
					FDataType = FDataTypeHash[base.GetString(FOrdinalTypeName)] as TDBXDataTypeDescription;
				}
			}

			[System.CLSCompliant(false)]
			[System.Runtime.InteropServices.ComVisible(false)]
			public class ColumnsTableCursorFactory : TDBXDelegateTableStorage.DelegateTableStorageFactory
			{
				public static TDBXBaseMetaDataReader.TDBXColumnsTableCursor.ColumnsTableCursorFactory Instance = new TDBXBaseMetaDataReader.TDBXColumnsTableCursor.ColumnsTableCursorFactory();

				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				public ColumnsTableCursorFactory()
				{
					FInstanceTypeHandle = typeof(TDBXBaseMetaDataReader.TDBXColumnsTableCursor).TypeHandle;
					FClassParent = TDBXDelegateTableStorage.DelegateTableStorageFactory.Instance;
				}

				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				public virtual object CreateInstance(TDBXBaseMetaDataReader Reader, bool CheckBase, [System.Runtime.InteropServices.In]TDBXTableStorage Cursor)
				{
					object Result = new TDBXBaseMetaDataReader.TDBXColumnsTableCursor(Reader, CheckBase, Cursor);
					return Result;
				}
			}
		}

		/// <summary>
		/// Returns the raw query result under the standard column layout. Every getter checks the
		/// requested type against the descriptor, then reads with a converting GetAs* call, so the
		/// source column types may differ. It owns both the source cursor and the descriptors.
		/// </summary>
		public class TDBXSanitizedTableCursor : TDBXDefaultTableStorage, System.IDisposable
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal void SizeColumns()
			{
				if (FCursor != null)
				{
					int C = 0;
					{
						TDBXColumnDescriptor[] LSourceColumns = FCursor.Columns;
						int D = 0;
						TDBXColumnDescriptor[] LColumns = FColumns;
						C = (LColumns == null ? 0 : LColumns.Length) - 1;
						if (C >= D)
						{
							C = C + 1;
							do
							{
								switch (FColumns[D].ColumnType)
								{

									case 26:
										FColumns[D].DataSize = FindStringSize(D, LSourceColumns);
										break;
									case 5:
										FColumns[D].DataSize = 2;
										break;
									case 6:
										FColumns[D].DataSize = 4;
										break;
									case 18:
										FColumns[D].DataSize = 8;
										break;
									case 4:
										FColumns[D].DataSize = 2;
										break;
								}
								D++;
							}
							while (D != C);
						}
					}
				}
			}

			internal bool ColumnsSized = false;

			protected internal bool Disposed_ = false;

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual void  Dispose()
			{
				{
					if (!Disposed_)
					{
						 {
							object TempObject7 = null;
							TempObject7 = FCursor;
							Borland.Vcl.Units.SysUtils.FreeAndNil(ref TempObject7);
							FCursor = TempObject7 == null ? null : (Borland.Data.TDBXTableStorage)TempObject7;
						}
						Borland.Data.Units.DBXPlatformUtil.FreeObjectArray(FColumns);
						Disposed_ = true;
					}
				}
			}

			protected internal TDBXPlatformTypeNames FTypeNames = null;
			protected internal int FMetaDataCollectionIndex = 0;
			protected internal string FMetaDataCollectionName = null;
			protected internal TDBXTableStorage FCursor = null;
			protected internal TDBXColumnDescriptor[] FColumns = null;

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public TDBXSanitizedTableCursor([System.Runtime.InteropServices.In]TDBXPlatformTypeNames TypeNames, int MetaDataCollectionIndex, [System.Runtime.InteropServices.In]string MetaDataCollectionName, [System.Runtime.InteropServices.In]TDBXColumnDescriptor[] Columns, [System.Runtime.InteropServices.In]TDBXTableStorage Cursor)
			{
				FTypeNames = TypeNames;
				FMetaDataCollectionIndex = MetaDataCollectionIndex;
				FMetaDataCollectionName = MetaDataCollectionName;
				FCursor = Cursor;
				FColumns = Columns;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override bool Next()
			{
				return FCursor.Next();
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override void Close()
			{
				FCursor.Close();
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override bool IsNull(int Ordinal)
			{
				CheckColumn(Ordinal, 0);
				return FCursor.IsNull(Ordinal);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override short GetInt16(int Ordinal)
			{
				CheckColumn(Ordinal, 5);
				return FCursor.GetAsInt16(Ordinal);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override int GetInt32(int Ordinal)
			{
				CheckColumn(Ordinal, 6);
				// In collection 7, ordinal 5 maps any conversion failure to int.MaxValue, so a
				// value that does not fit or is not numeric still produces a row.
				if (FMetaDataCollectionIndex == 7 && Ordinal == 5)
				{
					try
					{
						return FCursor.GetAsInt32(Ordinal);
					}
					catch (System.Exception)
					{
						return int.MaxValue;
					}
				}
				else
				{
					return FCursor.GetAsInt32(Ordinal);
				}
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override long GetInt64(int Ordinal)
			{
				CheckColumn(Ordinal, 18);
				return FCursor.GetAsInt64(Ordinal);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override bool GetBoolean(int Ordinal)
			{
				CheckColumn(Ordinal, 4);
				return FCursor.GetAsBoolean(Ordinal);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override string GetString(int Ordinal)
			{
				CheckColumn(Ordinal, 26);
				return FCursor.GetAsString(Ordinal);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			protected internal override object GetCommand()
			{
				object Result = null;
				if (FCursor == null)
				{
					Result = null;
				}
				else
				{
					Result = FCursor.Command;
				}
				return Result;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			protected internal virtual int FindStringSize([System.Runtime.InteropServices.In]int Ordinal, [System.Runtime.InteropServices.In]TDBXColumnDescriptor[] SourceColumns)
			{
				int Result = 0;
				TDBXColumnDescriptor LColumn = SourceColumns[Ordinal];
				switch (LColumn.ColumnType)
				{

					case 26:
						Result = LColumn.DataSize;
						break;
					case 1:
						Result = 2 * LColumn.DataSize;
						break;
					case 5:
						Result = 6;
						break;
					case 6:
						Result = 11;
						break;
					case 18:
						Result = 20;
						break;
					case 4:
						Result = 5;
						break;
					default:
						Result = 0;
						break;
				}
				return Result;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			protected internal override int GetMetaDataCollectionIndex()
			{
				return FMetaDataCollectionIndex;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			protected internal override string GetMetaDataCollectionName()
			{
				return FMetaDataCollectionName;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			protected internal override TDBXColumnDescriptor[] GetColumns()
			{
				// Sizing needs the source cursor's columns. It is done on first access and only
				// once.
				if (!ColumnsSized)
				{
					SizeColumns();
					ColumnsSized = true;
				}
				return FColumns;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			protected internal virtual void CheckColumn([System.Runtime.InteropServices.In]int Ordinal, [System.Runtime.InteropServices.In]int ColumnType)
			{
				TDBXColumnDescriptor[] LColumns = FColumns;
				if (Ordinal < 0 || Ordinal > (LColumns == null ? 0 : LColumns.Length))
				{
					throw new TDBXMetaDataError(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "cXtrlHfTujpKB2Af4Iu52WfElsWfMf7im81uVSgLIt|TtubhSubIQK0u7oBzbmXtRSt"));
				}
				if (ColumnType != 0 && ColumnType != LColumns[Ordinal].ColumnType)
				{
					throw new TDBXMetaDataError(Borland.Vcl.Units.SysUtils.Format(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "KC7iXyC16mlI6hLLdNQ3|XZMxTaKVRA36w2l936aF9imqNFRzXBw63Tzf2WD7iBLWHA1RtrCd7wK"), new object[]{FTypeNames.GetPlatformTypeName(LColumns[Ordinal].ColumnType, false)}));
				}
			}

			[System.CLSCompliant(false)]
			[System.Runtime.InteropServices.ComVisible(false)]
			public class SanitizedTableCursorFactory : TDBXDefaultTableStorage.DefaultTableStorageFactory
			{
				public static TDBXBaseMetaDataReader.TDBXSanitizedTableCursor.SanitizedTableCursorFactory Instance = new TDBXBaseMetaDataReader.TDBXSanitizedTableCursor.SanitizedTableCursorFactory();

				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				public SanitizedTableCursorFactory()
				{
					FInstanceTypeHandle = typeof(TDBXBaseMetaDataReader.TDBXSanitizedTableCursor).TypeHandle;
					FClassParent = TDBXDefaultTableStorage.DefaultTableStorageFactory.Instance65;
				}

				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				public virtual object CreateInstance([System.Runtime.InteropServices.In]TDBXPlatformTypeNames TypeNames, int MetaDataCollectionIndex, [System.Runtime.InteropServices.In]string MetaDataCollectionName, [System.Runtime.InteropServices.In]TDBXColumnDescriptor[] Columns, [System.Runtime.InteropServices.In]TDBXTableStorage Cursor)
				{
					object Result = new TDBXBaseMetaDataReader.TDBXSanitizedTableCursor(TypeNames, MetaDataCollectionIndex, MetaDataCollectionName, Columns, Cursor);
					return Result;
				}
			}
		}

		/// <summary>
		/// Merges source text that the database splits across rows. Rows are joined while the
		/// line-number column keeps rising, and the first row whose number is not higher starts the
		/// next result row. Reads come from the assembled copy in RowStorage, not from the source.
		/// </summary>
		public class TDBXSourceTableCursor : TDBXBaseMetaDataReader.TDBXSanitizedTableCursor
		{
			internal TDBXRowStorage RowStorage;
			internal System.Text.StringBuilder RowText;
			internal int LineNumberOrdinal;
			internal int DefinitionOrdinal;
			internal bool HasCurrentRow;
			internal bool IsFirstRow;

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override void  Dispose()
			{
				{
					if (!Disposed_)
					{
						 {
							object TempObject8 = null;
							TempObject8 = RowStorage;
							Borland.Vcl.Units.SysUtils.FreeAndNil(ref TempObject8);
							RowStorage = TempObject8 == null ? null : (Borland.Data.TDBXRowStorage)TempObject8;
						}
						 {
							object TempObject9 = null;
							TempObject9 = RowText;
							Borland.Vcl.Units.SysUtils.FreeAndNil(ref TempObject9);
							RowText = TempObject9 == null ? null : (System.Text.StringBuilder)TempObject9;
						}
						base.Dispose();
						Disposed_ = true;
					}
				}
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public TDBXSourceTableCursor([System.Runtime.InteropServices.In]TDBXProviderContext Context, int MetaDataCollectionIndex, [System.Runtime.InteropServices.In]string MetaDataCollectionName, [System.Runtime.InteropServices.In]TDBXColumnDescriptor[] Columns, [System.Runtime.InteropServices.In]TDBXTableStorage Cursor, [System.Runtime.InteropServices.In]int OrdinalDefinition, [System.Runtime.InteropServices.In]int OrdinalLineNumber) : base (Context, MetaDataCollectionIndex, MetaDataCollectionName, Columns, Cursor)
			{
				LineNumberOrdinal = OrdinalLineNumber;
				DefinitionOrdinal = OrdinalDefinition;
				RowStorage = Context.CreateRowStorage(MetaDataCollectionIndex, MetaDataCollectionName, (this).CopyColumns());
				RowText = new System.Text.StringBuilder();
				IsFirstRow = true;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override bool Next()
			{
				int I = 0, LSegToGo = 0, Rows = 0;
				// The first Next moves the source onto row one. After that, the source is always
				// already on the first row of the next group, because the loop below stopped
				// there.
				if (IsFirstRow)
				{
					HasCurrentRow = FCursor.Next();
					IsFirstRow = false;
				}
				if (!HasCurrentRow)
				{
					return false;
				}
				Rows = (FCursor).GetAsInt32(LineNumberOrdinal);
				LSegToGo = Rows - 1;
				{
					TDBXColumnDescriptor[] LColumns = FColumns;
					int B = 0;
					int C = (LColumns == null ? 0 : LColumns.Length) - 1;
					I = B;
					if (C >= I)
					{
						C = C + 1;
						do
						{
							(FCursor).CopyTo(I, RowStorage, I);
							I++;
						}
						while (I != C);
					}
				}
				RowText.Length = 0;
				// Worked example with line numbers 1, 2, 1. The first two segments are joined: 1 >
				// 0, then 2 > 1. The third row stops the loop because 1 is not greater than 2, and
				// it becomes the start of the next call.
				while (HasCurrentRow && Rows > LSegToGo)
				{
					RowText.Append((FCursor).GetAsString(DefinitionOrdinal));
					HasCurrentRow = FCursor.Next();
					if (HasCurrentRow)
					{
						LSegToGo = Rows;
						Rows = (FCursor).GetAsInt32(LineNumberOrdinal);
					}
				}
				RowStorage.SetString(DefinitionOrdinal, RowText.ToString());
				return true;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override bool IsNull(int Ordinal)
			{
				CheckColumn(Ordinal, 0);
				return RowStorage.IsNull(Ordinal);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override short GetInt16(int Ordinal)
			{
				CheckColumn(Ordinal, 5);
				return RowStorage.GetInt16(Ordinal);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override int GetInt32(int Ordinal)
			{
				CheckColumn(Ordinal, 6);
				return RowStorage.GetInt32(Ordinal);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override long GetInt64(int Ordinal)
			{
				CheckColumn(Ordinal, 18);
				return RowStorage.GetInt64(Ordinal);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override bool GetBoolean(int Ordinal)
			{
				CheckColumn(Ordinal, 4);
				return RowStorage.GetBoolean(Ordinal);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override string GetString(int Ordinal)
			{
				CheckColumn(Ordinal, 26);
				return RowStorage.GetString(Ordinal);
			}

			[System.Runtime.InteropServices.ComVisible(false)]
			[System.CLSCompliant(false)]
			public class SourceTableCursorFactory : TDBXBaseMetaDataReader.TDBXSanitizedTableCursor.SanitizedTableCursorFactory
			{
				/// <summary>
				/// Named Instance2 so it does not hide the base factory's Instance, which is used
				/// as this factory's parent.
				/// </summary>
				public static TDBXBaseMetaDataReader.TDBXSourceTableCursor.SourceTableCursorFactory Instance2 = new TDBXBaseMetaDataReader.TDBXSourceTableCursor.SourceTableCursorFactory();

				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				public SourceTableCursorFactory()
				{
					FInstanceTypeHandle = typeof(TDBXBaseMetaDataReader.TDBXSourceTableCursor).TypeHandle;
					FClassParent = TDBXBaseMetaDataReader.TDBXSanitizedTableCursor.SanitizedTableCursorFactory.Instance;
				}

				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				public virtual object CreateInstance([System.Runtime.InteropServices.In]TDBXProviderContext Context, int MetaDataCollectionIndex, [System.Runtime.InteropServices.In]string MetaDataCollectionName, [System.Runtime.InteropServices.In]TDBXColumnDescriptor[] Columns, [System.Runtime.InteropServices.In]TDBXTableStorage Cursor, [System.Runtime.InteropServices.In]int OrdinalDefinition, [System.Runtime.InteropServices.In]int OrdinalLineNumber)
				{
					object Result = new TDBXBaseMetaDataReader.TDBXSourceTableCursor(Context, MetaDataCollectionIndex, MetaDataCollectionName, Columns, Cursor, OrdinalDefinition, OrdinalLineNumber);
					return Result;
				}
			}
		}

		/// <summary>
		/// Serves the filtered type list as rows. Ordinals follow the data-types column layout. A
		/// getter called for an ordinal it does not cover throws, even when the type check passes.
		/// </summary>
		public class TDBXDataTypeCursor : TDBXDefaultTableStorage, System.IDisposable
		{
			protected internal bool Disposed_ = false;

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual void  Dispose()
			{
				{
					if (!Disposed_)
					{
						Borland.Data.Units.DBXPlatformUtil.FreeObjectArray(FColumns);
						Disposed_ = true;
					}
				}
			}

			protected internal TDBXBaseMetaDataReader FReader = null;
			protected internal System.Collections.ArrayList FTypes = null;
			protected internal TDBXColumnDescriptor[] FColumns = null;
			protected internal TDBXDataTypeDescription FCurrent = null;
			protected internal int FRowIndex = 0;

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public TDBXDataTypeCursor([System.Runtime.InteropServices.In]TDBXBaseMetaDataReader Reader, [System.Runtime.InteropServices.In]TDBXColumnDescriptor[] Columns, System.Collections.ArrayList Types)
			{
				FReader = Reader;
				FTypes = Types;
				FColumns = Columns;
				// Starts before the first row. Reading before the first Next fails in CheckRow.
				FRowIndex = -1;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override void Close()
			{
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override void BeforeFirst()
			{
				FRowIndex = -1;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override bool Next()
			{
				FRowIndex++;
				if (FRowIndex >= FTypes.Count)
				{
					return false;
				}
				else
				{
					FCurrent = FTypes[FRowIndex] as TDBXDataTypeDescription;
					return true;
				}
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override bool IsNull(int Ordinal)
			{
				CheckRow(Ordinal, 0);
				// Only the string ordinals can be null, and only when their text is nil. Every
				// other column always reports a value.
				return (Ordinal == 0 || (Ordinal >= 3 && Ordinal <= 5) || Ordinal == 19 || Ordinal == 20 || Ordinal == 22 || Ordinal == 23) ? Borland.Data.Units.DBXPlatformUtil.StringIsNil(GetString(Ordinal)) : false;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override short GetInt16(int Ordinal)
			{
				CheckRow(Ordinal, 5);
				switch (Ordinal)
				{

					case 16:
						return FCurrent.MaximumScale;
					case 17:
						return FCurrent.MinimumScale;
					default:
						throw new System.Exception(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXPlatformUtil), "5x3YPQMuQEACkCn1I43YOBS6FQap2JqQKwmXqYEFAS5F1ZaMnnaNYNaqynp9msV8snknkOedKgcsP78HXaDcOL" + "rKYm58m8WlBhYxo51brNc94D7Y6gYAZdc1SV2K2SMvD4GH8nTLxBEnZrZNKS6IavCIIwOV"));
				}
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override int GetInt32(int Ordinal)
			{
				int Result = 0;
				CheckRow(Ordinal, 6);
				// Ordinals 1 and 25 both report the same value, the type's data type code.
				if (Ordinal == 1 || Ordinal == 25)
				{
					Result = FCurrent.DbxDataType;
				}
				else
				{
					throw new System.Exception(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXPlatformUtil), "e64Fag3XgODWlu5eDuIbpZNIWsy8j36xh8u2UlRqOYb80GkjFCggc3Ls0hycCwInLR5iQptIPke6bQA9SR0dLGO" + "Hnx027qh|qgnbQTeYt|iABQlYE6dcslhwhWnBqLXojYaF"));
				}
				return Result;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override long GetInt64(int Ordinal)
			{
				long Result = 0;
				CheckRow(Ordinal, 18);
				if (Ordinal == 2)
				{
					Result = FCurrent.ColumnSize;
				}
				else
				{
					throw new System.Exception(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXPlatformUtil), "4Fi2HbBxnk6dZBzch0LKu9YCKehBeMgQJXxweT9jNZ702EnfM0FvqHZHsA8ljIfXGnqwpGBC7FkG3fApyGypAh4G" + "LVTeoE|VWFV2v6v1FHF1a3MpM1vfEIq521TFh6e6bQn27L4QzFrA6Y8NJzeVetm4UH3MwNYMsx"));
				}
				return Result;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override bool GetBoolean(int Ordinal)
			{
				CheckRow(Ordinal, 4);
				switch (Ordinal)
				{

					case 6:
						return FCurrent.AutoIncrementable;
					case 7:
						return FCurrent.BestMatch;
					case 8:
						return FCurrent.CaseSensitive;
					case 9:
						return FCurrent.FixedLength;
					case 10:
						return FCurrent.FixedPrecisionScale;
					case 11:
						return FCurrent.Long;
					case 12:
						return FCurrent.Nullable;
					case 13:
						return FCurrent.Searchable;
					case 14:
						return FCurrent.SearchableWithLike;
					case 15:
						return FCurrent.Unsigned;
					case 18:
						return FCurrent.ConcurrencyType;
					case 21:
						return FCurrent.LiteralSupported;
					case 24:
						return FCurrent.Unicode;
					default:
						throw new System.Exception(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXPlatformUtil), "nAPUTj28GVsDJav0sl6d2xTflEGgsi42Kv90Gt7KOJrmxLfv1FIzluY3B0fbhBdtvFDBVv2hvutgq2BqfhH8k|6zpySnbW" + "zwglmHgdmPHYXmN3DOG2Ba99CegvklYDyxqKUdDtSuO7t9VlJmwNR"));
				}
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override string GetString(int Ordinal)
			{
				string Result = null;
				CheckRow(Ordinal, 26);
				switch (Ordinal)
				{

					case 0:
						Result = FCurrent.TypeName;
						break;
					case 3:
						Result = FCurrent.CreateFormat;
						break;
					case 4:
						Result = FCurrent.CreateParameters;
						break;
					case 5:
						Result = FCurrent.GetDataType(FReader.FContext);
						break;
					case 19:
						Result = FCurrent.MaximumVersion;
						break;
					case 20:
						Result = FCurrent.MinimumVersion;
						break;
					case 22:
						Result = FCurrent.LiteralPrefix;
						break;
					case 23:
						Result = FCurrent.LiteralSuffix;
						break;
					default:
						throw new System.Exception(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXPlatformUtil), "tCBqrf3oRphznWUb4av8FS7SkrGtZvi|q3RCiVeDP49ywdiJ33bOzXlTsa0R4IuX5jId1582qgXItKI|Tbp|YIoZBo5|n" + "xyol|UZCstK2C2qLioZ1in|mqozC7s|4IzIQN2K76hIQbygTAeGAFED0R8"));
				}
				return Result;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			protected internal override int GetMetaDataCollectionIndex()
			{
				// Fixed to collection 1, matching the data-types command code.
				return 1;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			protected internal override string GetMetaDataCollectionName()
			{
				return "KHIlM9GD9DN0ly5CdIG7OMItkjL1afIRVvoiNSxzTGr2x31";
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			protected internal override TDBXColumnDescriptor[] GetColumns()
			{
				return FColumns;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal void CheckRow([System.Runtime.InteropServices.In]int Ordinal, [System.Runtime.InteropServices.In]int ColumnType)
			{
				if (FRowIndex < 0)
				{
					throw new TDBXMetaDataError(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "3Jrd59mH5NvRq9CIOHtpf4oFdTSzaF1DhnZAaHd9HZBpgfqoYjWVmFz665dD0QQkP2I5mKFENxDKPQEK5djA1xQ1ovvgE6QtQUETi6nleiW2X9eEA3iAGxNdQGWb3sflpzSTGGRM53gv5Iwp|5EHvZXHj|1hQURi"));
				}
				if (FRowIndex >= FTypes.Count)
				{
					throw new TDBXMetaDataError(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "Af3Vo|d16PSIaMWGNkCAIHPZ0qY4UqkPTlpwTlhq6Lpy6o6YAUOcFZJ|2tiY60ZI6S2Ne49u1zg1QKC1tOezhkAGUs4fGdt" + "NROnSm2xi3Q3T71oaKsTosTFLlR2hNOOQybdxZVtVamP|5QzaUZGSqZYTS9S|lErRFzCzyNLxuz3d"));
				}
				if (Ordinal < 0 || Ordinal > (FColumns == null ? 0 : FColumns.Length))
				{
					throw new TDBXMetaDataError(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "PB10t39oGeswIKHegpC1medr2vokfvX7gPAAPSCSAAHbMiFRkTfSOwAVGQoIlqPletVDFmxXGAePtvDSyjUtK1PJme6Sl8JJsg|x3V9k0Oxj1Shb7in" + "lFI3pSXwsSuccmJx|C8qf3iJZmGenUdSmnXR|Zl8qpEeZkNx2dlUAltO9We1IT"));
				}
				if (ColumnType != 0 && ColumnType != FColumns[Ordinal].ColumnType)
				{
					throw new TDBXMetaDataError(Borland.Vcl.Units.SysUtils.Format(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "6ouqCEGi8TmBDXCYVvuCPU7uKKoyjkH421IvtlfO5Pe4wzs21q1BWc26W9EIyKxo6hZmrh68k5VYDBkcsf8Dux0m21XGNoE" + "84e6Hlf7ouXdqRvlb7J5F31NTqaV0kuFBZ77na3l0HEKugaHXOJmtoJUcRK"), new object[]{FReader.FContext.GetPlatformTypeName(FColumns[Ordinal].ColumnType, false)}));
				}
			}

			[System.CLSCompliant(false)]
			[System.Runtime.InteropServices.ComVisible(false)]
			public class DataTypeCursorFactory : TDBXDefaultTableStorage.DefaultTableStorageFactory
			{
				public static TDBXBaseMetaDataReader.TDBXDataTypeCursor.DataTypeCursorFactory Instance = new TDBXBaseMetaDataReader.TDBXDataTypeCursor.DataTypeCursorFactory();

				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				public DataTypeCursorFactory()
				{
					FInstanceTypeHandle = typeof(TDBXBaseMetaDataReader.TDBXDataTypeCursor).TypeHandle;
					FClassParent = TDBXDefaultTableStorage.DefaultTableStorageFactory.Instance65;
				}

				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				public virtual object CreateInstance([System.Runtime.InteropServices.In]TDBXBaseMetaDataReader Reader, [System.Runtime.InteropServices.In]TDBXColumnDescriptor[] Columns, System.Collections.ArrayList Types)
				{
					object Result = new TDBXBaseMetaDataReader.TDBXDataTypeCursor(Reader, Columns, Types);
					return Result;
				}
			}
		}

		/// <summary>
		/// Serves a fixed word list as single-column rows. Keywords is held by reference, not
		/// copied. A null list gives no rows.
		/// </summary>
		public class TDBXReservedWordsCursor : TDBXDefaultTableStorage, System.IDisposable
		{
			protected internal bool Disposed_ = false;

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual void  Dispose()
			{
				{
					if (!Disposed_)
					{
						Borland.Data.Units.DBXPlatformUtil.FreeObjectArray(FColumns);
						FKeywords = null;
						Disposed_ = true;
					}
				}
			}

			protected internal TDBXPlatformTypeNames FTypeNames = null;
			protected internal string[] FKeywords = null;
			protected internal TDBXColumnDescriptor[] FColumns = null;
			protected internal int FRowIndex = 0;

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public TDBXReservedWordsCursor([System.Runtime.InteropServices.In]TDBXPlatformTypeNames TypeNames, [System.Runtime.InteropServices.In]TDBXColumnDescriptor[] Columns, [System.Runtime.InteropServices.In]string[] Keywords)
			{
				FTypeNames = TypeNames;
				FKeywords = Keywords;
				FColumns = Columns;
				FRowIndex = -1;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override void BeforeFirst()
			{
				FRowIndex = -1;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override bool Next()
			{
				FRowIndex++;
				int E = FRowIndex;
				string[] C = FKeywords;
				// A null list counts as having no rows.
				return E < (C == null ? 0 : C.Length);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override void Close()
			{
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override bool IsNull(int Ordinal)
			{
				CheckRow(Ordinal, 0);
				return Borland.Data.Units.DBXPlatformUtil.StringIsNil(GetString(Ordinal));
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override string GetString(int Ordinal)
			{
				string Result = null;
				CheckRow(Ordinal, 26);
				if (Ordinal == 0)
				{
					Result = FKeywords[FRowIndex];
				}
				else
				{
					throw new System.Exception(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXPlatformUtil), "m4tMKsJMSbY00mll2j0cMi61|h3huErGYIDCRX8Ih8aq|52|BFrrRAeIvbj16da4g3|WBoEKwgVi97aEnZimeSf8" + "1FrCF7VKvMwc|LwalYIWH9Gde5FKidQcfeKh7fIwTRlsWbhjvzMbMkWZUTR"));
				}
				return Result;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			protected internal override int GetMetaDataCollectionIndex()
			{
				return 22;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			protected internal override string GetMetaDataCollectionName()
			{
				return "NgytKnLYtBAkZJ5KEjV4smi1yPYO9TTJ1C1IP02kqE31";
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			protected internal override TDBXColumnDescriptor[] GetColumns()
			{
				return FColumns;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal void CheckRow([System.Runtime.InteropServices.In]int Ordinal, [System.Runtime.InteropServices.In]int ColumnType)
			{
				if (FRowIndex < 0)
				{
					throw new TDBXMetaDataError(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "G2XdH8qssp5UlUkbITKa0B|u7TGMY5o2BkRZJuhahgl1ZIG|pt31QRUuPOEjWH0EANUaZYj1kbg68M5giyXu7OnH" + "vJ2PQ7lUSV9E1429F3bIKVNYBpHnPnzHrYbyoAKxxzhFxH7JmSADG0IRzgIHUj7kelcGb"));
				}
				int C = FRowIndex;
				string[] B = FKeywords;
				if (C >= (B == null ? 0 : B.Length))
				{
					throw new TDBXMetaDataError(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "Ag5ZtJWaj37ZyJJYzte2lcVdwXO51YgLOb1PHyTLZZwYWO2ZJh5nPolBIajsdTtYHMdP|C4SPuEaf1jAMbvezylLiPffQFt" + "tJa6DpoXXyv1Zy2z19FZYldnQGG4IVojPxoRqNppYJ0act03LXPmHitO|G"));
				}
				if (Ordinal < 0 || Ordinal > (FColumns == null ? 0 : FColumns.Length))
				{
					throw new TDBXMetaDataError(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "quicBdUq6d0YBT7AZwT6j|loV9i1wIwj5S6Qqxz|kIhLjUmKqntLFWMcaOEUiHXtAqScakTfXdEEbt4dXW8Xd|0WV9SiYy48WkJ3d" + "Qg67m3VEbzigPtT"));
				}
				if (ColumnType != 0 && ColumnType != FColumns[Ordinal].ColumnType)
				{
					throw new TDBXMetaDataError(Borland.Vcl.Units.SysUtils.Format(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "Scp2ZyLcNwHLCDb1cmSAQ62X1Vl7A2KyxIkv2nf8oACcOuMc|q1cxhccTXqadQr4WsZUtk88ioNX6W34qoboeGc8z" + "VAkE1AWPQxXsn4O"), new object[]{FTypeNames.GetPlatformTypeName(FColumns[Ordinal].ColumnType, false)}));
				}
			}

			[System.Runtime.InteropServices.ComVisible(false)]
			[System.CLSCompliant(false)]
			public class ReservedWordsCursorFactory : TDBXDefaultTableStorage.DefaultTableStorageFactory
			{
				public static TDBXBaseMetaDataReader.TDBXReservedWordsCursor.ReservedWordsCursorFactory Instance = new TDBXBaseMetaDataReader.TDBXReservedWordsCursor.ReservedWordsCursorFactory();

				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				public ReservedWordsCursorFactory()
				{
					FInstanceTypeHandle = typeof(TDBXBaseMetaDataReader.TDBXReservedWordsCursor).TypeHandle;
					FClassParent = TDBXDefaultTableStorage.DefaultTableStorageFactory.Instance65;
				}

				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				public virtual object CreateInstance([System.Runtime.InteropServices.In]TDBXPlatformTypeNames TypeNames, [System.Runtime.InteropServices.In]TDBXColumnDescriptor[] Columns, [System.Runtime.InteropServices.In]string[] Keywords)
				{
					object Result = new TDBXBaseMetaDataReader.TDBXReservedWordsCursor(TypeNames, Columns, Keywords);
					return Result;
				}
			}
		}
	}
}
