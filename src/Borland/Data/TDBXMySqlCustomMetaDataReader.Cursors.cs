using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Borland.Data
{
	public partial class TDBXMySqlCustomMetaDataReader
	{
		public partial class TDBXMySql4TablesCursor
		{
			/// <summary>Sanitizes the table list of an older server under the Tables layout.</summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public TDBXMySql4TablesCursor([In] TDBXMySqlCustomMetaDataReader Reader, [In] TDBXColumnDescriptor[] Columns, [In] TDBXTableStorage Cursor)
				: base(Reader.FContext, TDBXMetaDataCollectionIndex.Tables, TDBXMetaDataCollectionName.Tables, Columns, Cursor)
			{
			}
		}

		public partial class TDBXMySql4ColumnsCursor
		{
			/// <summary>
			/// Runs Sql once per table: for TableName alone, or, when no table is named, for every
			/// table of the reader's table list in turn. The first query is opened here.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public TDBXMySql4ColumnsCursor([In] TDBXMySqlCustomMetaDataReader Reader, [In] TDBXColumnDescriptor[] Columns, [In] string Sql, [In] string TableName)
				: base(Reader.FContext, TDBXMetaDataCollectionIndex.Columns, TDBXMetaDataCollectionName.Columns, Columns, null)
			{
				owner = Reader;
				sqlText = Sql;
				columnType = new TDBXMySqlCustomMetaDataReader.TDBXMySqlColumnType();
				tableIndex = -1;
				if (Borland.Data.Units.DBXPlatformUtil.StringIsNil(TableName))
					tableNames = Reader.TableNameList();
				else
					currentTableName = TableName;
				AdvanceTable();
			}
		}

		public partial class TDBXMySql4IndexesCursor
		{
			/// <summary>Runs Sql for TableName, or for every table when none is named.</summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public TDBXMySql4IndexesCursor([In] TDBXMySqlCustomMetaDataReader Reader, [In] TDBXColumnDescriptor[] Columns, [In] string Sql, [In] string TableName)
				: base(Reader.FContext, TDBXMetaDataCollectionIndex.Indexes, TDBXMetaDataCollectionName.Indexes, Columns, null)
			{
				owner = Reader;
				sqlText = Sql;
				tableIndex = -1;
				if (Borland.Data.Units.DBXPlatformUtil.StringIsNil(TableName))
					tableNames = Reader.TableNameList();
				else
					currentTable = TableName;
				AdvanceTable();
			}
		}

		public partial class TDBXMySql4IndexColumnsCursor
		{
			/// <summary>As the indexes cursor; IndexName, when set, keeps the rows of that index only.</summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public TDBXMySql4IndexColumnsCursor([In] TDBXMySqlCustomMetaDataReader Reader, [In] TDBXColumnDescriptor[] Columns, [In] string Sql, [In] string TableName, [In] string IndexName)
				: base(Reader.FContext, TDBXMetaDataCollectionIndex.IndexColumns, TDBXMetaDataCollectionName.IndexColumns, Columns, null)
			{
				owner = Reader;
				sqlText = Sql;
				indexFilter = IndexName;
				tableIndex = -1;
				if (Borland.Data.Units.DBXPlatformUtil.StringIsNil(TableName))
					tableNames = Reader.TableNameList();
				else
					currentTable = TableName;
				AdvanceTable();
			}
		}

		public partial class TDBXMySql4ForeignKeyCursor
		{
			/// <summary>
			/// Reads the table definitions that Sql returns and finds the foreign key clauses in
			/// them. searchOffset starts below zero, so the first Next reads the first definition.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public TDBXMySql4ForeignKeyCursor([In] TDBXMySqlCustomMetaDataReader Reader, [In] TDBXColumnDescriptor[] Columns, [In] string Sql, [In] string TableName)
				: base(Reader.FContext, TDBXMetaDataCollectionIndex.ForeignKeys, TDBXMetaDataCollectionName.ForeignKeys, Columns, null)
			{
				owner = Reader;
				sqlText = Sql;
				FKey = new TDBXMySqlCustomMetaDataReader.TDBXMySqlForeignKey();
				searchOffset = -1;
				tableIndex = -1;
				if (Borland.Data.Units.DBXPlatformUtil.StringIsNil(TableName))
					tableNames = Reader.TableNameList();
				else
					currentTableItem = TableName;
				AdvanceTable();
			}
		}

		public partial class TDBXMySql4ForeignKeyColumnsCursor
		{
			/// <summary>
			/// As the foreign key cursor, one row for each column of each key. ForeignKeyName and
			/// PrimaryTableName, when set, keep only the keys with that name and that referenced
			/// table.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public TDBXMySql4ForeignKeyColumnsCursor([In] TDBXMySqlCustomMetaDataReader Reader, [In] TDBXColumnDescriptor[] Columns, [In] string Sql, [In] string TableName, [In] string ForeignKeyName, [In] string PrimaryTableName, [In] string PrimaryKeyName)
				: base(Reader.FContext, TDBXMetaDataCollectionIndex.ForeignKeyColumns, TDBXMetaDataCollectionName.ForeignKeyColumns, Columns, null)
			{
				owner = Reader;
				sqlText = Sql;
				constraintFilter = ForeignKeyName;
				referencedTableFilter = PrimaryTableName;
				auxiliaryText = PrimaryKeyName;
				FKey = new TDBXMySqlCustomMetaDataReader.TDBXMySqlForeignKey();
				foreignKeyIndex = -1;
				keyColumnIndex = -1;
				tableIndex = -1;
				if (Borland.Data.Units.DBXPlatformUtil.StringIsNil(TableName))
					tableNames = Reader.TableNameList();
				else
					currentTableItem = TableName;
				AdvanceTable();
			}
		}

		public partial class TDBXMySqlProcedureSourcesCursor
		{
			/// <summary>
			/// Lists the procedures of SchemaName (only ProcedureName when set) and runs Sql for
			/// each in turn; the first query is opened here.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public TDBXMySqlProcedureSourcesCursor([In] TDBXMySqlCustomMetaDataReader Reader, [In] TDBXColumnDescriptor[] Columns, [In] string Sql, [In] string SchemaName, [In] string ProcedureName)
				: base(Reader.FContext, TDBXMetaDataCollectionIndex.ProcedureSources, TDBXMetaDataCollectionName.ProcedureSources, Columns, null)
			{
				owner = Reader;
				sourceTemplate = Sql;
				procedureNames = new ArrayList();
				procedureTypes = new ArrayList();
				Reader.FetchProcedureNames(SchemaName, ProcedureName, procedureNames, procedureTypes);
				index = -1;
				AdvanceProcedure();
			}
		}

		public partial class TDBXMySqlProcedureParametersCursor
		{
			/// <summary>
			/// As the procedure sources cursor; each source is parsed into its parameters, and
			/// ParameterName, when set, keeps the parameter of that name only.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public TDBXMySqlProcedureParametersCursor([In] TDBXMySqlCustomMetaDataReader Reader, [In] TDBXColumnDescriptor[] Columns, [In] string Sql, [In] string SchemaName, [In] string ProcedureName, [In] string ParameterName)
				: base(Reader.FContext, TDBXMetaDataCollectionIndex.ProcedureParameters, TDBXMetaDataCollectionName.ProcedureParameters, Columns, null)
			{
				owner = Reader;
				sourceTemplate = Sql;
				parameterFilter = ParameterName;
				parameters = new ArrayList();
				procedureNames = new ArrayList();
				procedureTypes = new ArrayList();
				Reader.FetchProcedureNames(SchemaName, ProcedureName, procedureNames, procedureTypes);
				index = -1;
				parameterIndex = -1;
				AdvanceProcedure();
			}
		}
	}
}
