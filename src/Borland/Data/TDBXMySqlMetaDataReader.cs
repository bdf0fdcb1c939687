/*
 * Supplies MySQL-specific metadata to the inherited reader. It provides SQL text for tables,
 * views, columns, indexes, foreign keys, procedures and users, along with fixed answers for
 * identifier quoting, capability flags, data type descriptions and reserved words. Most SQL
 * methods read the inherited Version string once and choose one of two query texts by comparing it
 * with a fixed string, so their output depends on Version holding the server's version before they
 * are called. Collections this reader does not query, such as catalogs, schemas, synonyms,
 * packages and roles, are answered with a TDBXEmptyTableCursor built from the shared column
 * definitions. A nested factory links this reader type to its parent factory and creates new
 * readers on request.
 */
using System;
using System.Data.Common;
using System.Runtime.InteropServices;
using Borland.Delphi.Units;
using Borland.Delphi;
namespace Borland.Data
{
    /// <summary>
    /// Concrete MySQL reader. It declares no instance fields of its own, so every answer below
    /// comes either from constants or from the inherited Version property.
    /// </summary>
    [Borland.Delphi.TUnitName("Borland.Data.DBXMySqlMetaDataReader")]
    public class TDBXMySqlMetaDataReader : TDBXMySqlCustomMetaDataReader
    {
        /// <summary>
        /// Builds the standard catalog column descriptors and wraps them in a TDBXEmptyTableCursor
        /// named "MySql_catalogs". No SQL is sent to the server, and each call creates a new cursor
        /// object and a new descriptor array.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override TDBXTableStorage FetchCatalogs()
        {
            TDBXTableStorage Result;
            TDBXColumnDescriptor[] VColumns = TDBXMetaDataCollectionColumns.CreateCatalogsColumns();
            // The leading integer differs per collection: 2 here, 3 for schemas, 8 for column
            // constraints, 6 for synonyms, 16 to 19 for the package collections and 21 for roles.
            // It is passed to the cursor unchanged, together with the name and the descriptor
            // array.
            Result = new Borland.Data.TDBXBaseMetaDataReader.TDBXEmptyTableCursor(2, "MySql_catalogs", VColumns);
            return Result;
        }
        /// <summary>
        /// Same pattern as FetchCatalogs, using the schema column set from CreateSchemasColumns.
        /// The result is produced without running any query.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override TDBXTableStorage FetchSchemas([System.Runtime.InteropServices.In] string CatalogName)
        {
            TDBXTableStorage Result;
            TDBXColumnDescriptor[] VColumns = TDBXMetaDataCollectionColumns.CreateSchemasColumns();
            Result = new Borland.Data.TDBXBaseMetaDataReader.TDBXEmptyTableCursor(3, "MySql_schemas", VColumns);
            return Result;
        }
        /// <summary>
        /// Returns the column-constraint column set in a TDBXEmptyTableCursor. Its shape matches
        /// what CreateColumnConstraintsColumns defines, and no server call is made.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override TDBXTableStorage FetchColumnConstraints([System.Runtime.InteropServices.In] string CatalogName, [System.Runtime.InteropServices.In] string SchemaName, [System.Runtime.InteropServices.In] string TableName)
        {
            TDBXTableStorage Result;
            TDBXColumnDescriptor[] VColumns = TDBXMetaDataCollectionColumns.CreateColumnConstraintsColumns();
            Result = new Borland.Data.TDBXBaseMetaDataReader.TDBXEmptyTableCursor(8, "MySql_columnConstraints", VColumns);
            return Result;
        }
        /// <summary>
        /// Synonyms follow the same pattern. The descriptors come from CreateSynonymsColumns, and
        /// the cursor is named "MySql_synonyms".
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override TDBXTableStorage FetchSynonyms([System.Runtime.InteropServices.In] string CatalogName, [System.Runtime.InteropServices.In] string SchemaName, [System.Runtime.InteropServices.In] string SynonymName)
        {
            TDBXTableStorage Result;
            TDBXColumnDescriptor[] VColumns = TDBXMetaDataCollectionColumns.CreateSynonymsColumns();
            Result = new Borland.Data.TDBXBaseMetaDataReader.TDBXEmptyTableCursor(6, "MySql_synonyms", VColumns);
            return Result;
        }
        /// <summary>
        /// First of four package-related collections, all answered the same way with their own
        /// column set, integer and name. None of them builds SQL.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override TDBXTableStorage FetchPackages([System.Runtime.InteropServices.In] string CatalogName, [System.Runtime.InteropServices.In] string SchemaName, [System.Runtime.InteropServices.In] string PackageName)
        {
            TDBXTableStorage Result;
            TDBXColumnDescriptor[] VColumns = TDBXMetaDataCollectionColumns.CreatePackagesColumns();
            Result = new Borland.Data.TDBXBaseMetaDataReader.TDBXEmptyTableCursor(16, "MySql_packages", VColumns);
            return Result;
        }
        /// <summary>
        /// Package procedures use CreatePackageProceduresColumns and the integer 17. The result is
        /// built the same way as the other empty collections.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override TDBXTableStorage FetchPackageProcedures([System.Runtime.InteropServices.In] string CatalogName, [System.Runtime.InteropServices.In] string SchemaName, [System.Runtime.InteropServices.In] string PackageName, [System.Runtime.InteropServices.In] string ProcedureName, [System.Runtime.InteropServices.In] string ProcedureType)
        {
            TDBXTableStorage Result;
            TDBXColumnDescriptor[] VColumns = TDBXMetaDataCollectionColumns.CreatePackageProceduresColumns();
            Result = new Borland.Data.TDBXBaseMetaDataReader.TDBXEmptyTableCursor(17, "MySql_packageProcedures", VColumns);
            return Result;
        }
        /// <summary>
        /// The cursor name here is "MySql_packageParameters", which is shorter than the method
        /// name. Anything that matches collections by the cursor name sees that string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override TDBXTableStorage FetchPackageProcedureParameters([System.Runtime.InteropServices.In] string CatalogName, [System.Runtime.InteropServices.In] string SchemaName, [System.Runtime.InteropServices.In] string PackageName, [System.Runtime.InteropServices.In] string ProcedureName, [System.Runtime.InteropServices.In] string ParameterName)
        {
            TDBXTableStorage Result;
            TDBXColumnDescriptor[] VColumns = TDBXMetaDataCollectionColumns.CreatePackageProcedureParametersColumns();
            Result = new Borland.Data.TDBXBaseMetaDataReader.TDBXEmptyTableCursor(18, "MySql_packageParameters", VColumns);
            return Result;
        }
        /// <summary>
        /// Package sources take the last of the consecutive integers (19) used by the package
        /// collections. The result has the columns from CreatePackageSourcesColumns.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override TDBXTableStorage FetchPackageSources([System.Runtime.InteropServices.In] string CatalogName, [System.Runtime.InteropServices.In] string SchemaName, [System.Runtime.InteropServices.In] string PackageName)
        {
            TDBXTableStorage Result;
            TDBXColumnDescriptor[] VColumns = TDBXMetaDataCollectionColumns.CreatePackageSourcesColumns();
            Result = new Borland.Data.TDBXBaseMetaDataReader.TDBXEmptyTableCursor(19, "MySql_packageSources", VColumns);
            return Result;
        }
        /// <summary>
        /// Roles are answered with the role column set and the integer 21, again without consulting
        /// the server.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override TDBXTableStorage FetchRoles()
        {
            TDBXTableStorage Result;
            TDBXColumnDescriptor[] VColumns = TDBXMetaDataCollectionColumns.CreateRolesColumns();
            Result = new Borland.Data.TDBXBaseMetaDataReader.TDBXEmptyTableCursor(21, "MySql_roles", VColumns);
            return Result;
        }
        /// <summary>
        /// Fixed product name returned regardless of Version.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override string GetProductName()
        {
            return "MySQL";
        }
        /// <summary>
        /// The prefix, the suffix and the single quote character below are all the backtick,
        /// MySQL's identifier quote. Wrapping a name at both ends is therefore symmetric: for
        /// example, ORDER from GetReservedWords becomes `ORDER`.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override string GetSqlIdentifierQuotePrefix()
        {
            return "`";
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override string GetSqlIdentifierQuoteSuffix()
        {
            return "`";
        }
        /// <summary>
        /// Same backtick as the prefix and suffix. All three must change together if the quoting
        /// character ever changes, or quoted names would open with one character and close with
        /// another.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override string GetSqlIdentifierQuoteChar()
        {
            return "`";
        }
        /// <summary>
        /// Constant table-type text, independent of Version.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override string GetTableType()
        {
            return "TABLE";
        }
        /// <summary>
        /// The four capability answers from here on are constants and do not vary with Version:
        /// descending index columns no, lower-case identifiers yes, upper-case identifiers no,
        /// multiple commands no.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override bool IsDescendingIndexColumnsSupported()
        {
            return false;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override bool IsLowerCaseIdentifiersSupported()
        {
            return true;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override bool IsUpperCaseIdentifiersSupported()
        {
            return false;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override bool IsMultipleCommandsSupported()
        {
            return false;
        }
        /// <summary>
        /// Returns the table query text. Both branches keep only rows whose TABLE_TYPE is 'BASE
        /// TABLE', so views are left to GetSqlForViews, and both sort by table name. They differ
        /// only in whether catalog and schema come from the server.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override string GetSqlForTables()
        {
            string Result;
            // Version is read once into a local, so the comparison and the text it selects rest on
            // one value. The comparison is between strings, not parsed numbers, and the result
            // depends on how CompareStrings orders text.
            string VVersion = this.Version;
            // The version branch compares the server version string with "3"; a result of
            // zero or more picks the query that reads the real catalog and schema columns, and any
            // negative result picks the query that fills them with null and an empty string.
            if (Borland.Delphi.Units.System.CompareStrings(VVersion, "3")>=0) 
            {
                Result = "select TABLE_CATALOG as CATALOG_NAME, TABLE_NAME as TABLE_ANAME, TABLE_SCHEMA as SCHEMA_NAME from information_schema.tables where TABLE_TYPE = \'BASE TABLE\' order by TABLE_NAME";
            }
            else
            {
                Result = @"select null as CATALOG_NAME, table_name as TABLE_ANAME, '' as SCHEMA_NAME from information_schema.tables where TABLE_TYPE = 'BASE TABLE' order by table_name";
            }
            return Result;
        }
        /// <summary>
        /// Mirrors GetSqlForTables with TABLE_TYPE 'VIEW' and the alias VIEW_ANAME. The version
        /// test and its two outcomes match that method.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override string GetSqlForViews()
        {
            string Result;
            string VVersion = this.Version;
            if (Borland.Delphi.Units.System.CompareStrings(VVersion, "3")>=0) 
            {
                Result = "select TABLE_CATALOG as CATALOG_NAME, TABLE_NAME as VIEW_ANAME, TABLE_SCHEMA as SCHEMA_NAME from information_schema.tables where TABLE_TYPE = \'VIEW\' order by TABLE_NAME";
            }
            else
            {
                Result = @"select null as CATALOG_NAME, table_name as VIEW_ANAME, '' as SCHEMA_NAME from information_schema.tables where TABLE_TYPE = 'VIEW' order by table_name";
            }
            return Result;
        }
        /// <summary>
        /// Returns the column query text. In both branches IS_NULLABLE is folded to a number: 'YES'
        /// gives 1 and any other value, such as 'NO', gives 0. ORDINAL_POSITION becomes
        /// COLUMN_POSITION, and the character set name is passed through as COLUMN_CHARSET.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override string GetSqlForColumns()
        {
            string Result;
            string VVersion = this.Version;
            if (Borland.Delphi.Units.System.CompareStrings(VVersion, "3")>=0) 
            {
                // This branch reads information_schema.columns alone, with no where clause. Its
                // rows are therefore not limited to base tables and can include columns of views.
                Result = @"select TABLE_CATALOG as CATALOG_NAME,
   TABLE_NAME as TABLE_ANAME,
   TABLE_SCHEMA as SCHEMA_NAME,
   COLUMN_NAME as COLUMN_NAME,
   COLUMN_TYPE as TYPE_NAME,
   COLUMN_SIZE as COLUMN_SIZE,
   DECIMAL_DIGITS as COLUMN_PRECISION,
   NUMERIC_SCALE as COLUMN_SCALE,
   0 as COLUMN_DEFAULT,
   case IS_NULLABLE when 'YES' then 1 else 0 end as COLUMN_NULLABLE,
   ORDINAL_POSITION as COLUMN_POSITION,
   CHARACTER_SET_NAME as COLUMN_CHARSET
 from information_schema.columns";
            }
            else
            {
                // This branch joins information_schema.tables on both TABLE_SCHEMA and TABLE_NAME
                // and keeps only 'BASE TABLE' rows, so view columns are dropped. Both keys are
                // needed: matching on the name alone would pair a column with same-named tables in
                // other schemas and repeat its row.
                Result = @"select null as CATALOG_NAME,
   tc.TABLE_NAME as TABLE_ANAME,
   '' as SCHEMA_NAME,
   c.COLUMN_NAME as COLUMN_NAME,
   c.COLUMN_TYPE as TYPE_NAME,
   c.character_octet_length as COLUMN_SIZE,
   c.numeric_precision as COLUMN_PRECISION,
   c.numeric_scale as COLUMN_SCALE,
   c.COLUMN_DEFAULT as COLUMN_DEFAULT,
   case c.IS_NULLABLE when 'YES' then 1 else 0 end as COLUMN_NULLABLE,
   c.ORDINAL_POSITION as COLUMN_POSITION,
   CHARACTER_SET_NAME as COLUMN_CHARSET
 from information_schema.columns c
 inner join information_schema.tables tc
 on (c.TABLE_SCHEMA = tc.TABLE_SCHEMA and c.TABLE_NAME = tc.TABLE_NAME)
 where tc.TABLE_TYPE = 'BASE TABLE'";
            }
            return Result;
        }
        /// <summary>
        /// information_schema.statistics has one row per column of each index, so distinct
        /// collapses them to one row per index. For example, a two-column index on one table gives
        /// two statistics rows but one result row.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override string GetSqlForIndexes()
        {
            string Result;
            string VVersion = this.Version;
            if (Borland.Delphi.Units.System.CompareStrings(VVersion, "3")>=0) 
            {
                Result = "select distinct TABLE_CATALOG as CATALOG_NAME, TABLE_NAME as TABLE_ANAME, TABLE_SCHEMA as SCHEMA_NAME, INDEX_NAME as INDEX_NAME from information_schema.statistics";
            }
            else
            {
                Result = "select distinct null as CATALOG_NAME, table_name as TABLE_ANAME, '' as SCHEMA_NAME, INDEX_NAME as INDEX_NAME from information_schema.statistics";
            }
            return Result;
        }
        /// <summary>
        /// Unlike GetSqlForIndexes, this keeps one row per index column and uses no distinct.
        /// SEQ_IN_INDEX becomes SORT_ORDER, giving the column's position within its index (1 for
        /// the first column, 2 for the second). INDEX_NAME is returned twice, as INDEX_NAME and
        /// INDEX_ANAME, and COLUMN_LENGTH is null in every row.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override string GetSqlForIndexColumns()
        {
            string Result;
            string VVersion = this.Version;
            if (Borland.Delphi.Units.System.CompareStrings(VVersion, "3")>=0) 
            {
                Result = @"select TABLE_CATALOG as CATALOG_NAME,
  TABLE_NAME as TABLE_ANAME,
  TABLE_SCHEMA as SCHEMA_NAME,
  INDEX_NAME as INDEX_NAME,
  INDEX_NAME as INDEX_ANAME,
  COLUMN_NAME as COLUMN_NAME,
  SEQ_IN_INDEX as SORT_ORDER,
  null as COLUMN_LENGTH,
  COLLATION as COLUMN_COLLATION
  from information_schema.statistics";
            }
            else
            {
                // Same columns as the other branch, except that catalog and schema are the
                // constants null and ''.
                Result = @"select null as CATALOG_NAME,
  TABLE_NAME as TABLE_ANAME,
  '' as SCHEMA_NAME,
  INDEX_NAME as INDEX_NAME,
  INDEX_NAME as INDEX_ANAME,
  COLUMN_NAME as COLUMN_NAME,
  SEQ_IN_INDEX as SORT_ORDER,
  null as COLUMN_LENGTH,
  COLLATION as COLUMN_COLLATION
  from information_schema.statistics";
            }
            return Result;
        }
        /// <summary>
        /// The $UPDATE_RULE$ and $DELETE_RULE$ tokens are part of the returned text, and nothing in
        /// this method replaces them. key_column_usage holds one row per constraint column, so
        /// distinct reduces a two-column foreign key, whose two rows share every selected value, to
        /// one row.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override string GetSqlForForeignKeys()
        {
            string Result;
            string VVersion = this.Version;
            if (Borland.Delphi.Units.System.CompareStrings(VVersion, "3")>=0) 
            {
                Result = "select distinct CONSTRAINT_CATALOG as CATALOG_NAME, $UPDATE_RULE$, $DELETE_RULE$, TABLE_NAME as TABLE_ANAME, TABLE_SCHEMA as SCHEMA_NAME, CONSTRAINT_NAME as FK_NAME, REFERENCED_TABLE_NAME as R_TABLE_ANAME, REFERENCED_TABLE_SCHEMA as SCHEMA_NAME from information_schema.key_column_usage";
            }
            else
            {
                // Unlike the older branches of the other methods, this one still reads
                // TABLE_SCHEMA from the server for its schema columns instead of returning ''.
                Result = "select distinct null as CATALOG_NAME, $UPDATE_RULE$, $DELETE_RULE$, table_name as TABLE_ANAME, TABLE_SCHEMA as SCHEMA_NAME, CONSTRAINT_NAME as FK_NAME, REFERENCED_TABLE_NAME as R_TABLE_ANAME, TABLE_SCHEMA as SCHEMA_NAME from information_schema.key_column_usage";
            }
            return Result;
        }
        /// <summary>
        /// Returns one row per key column, with its referenced table and column. Rows of the
        /// constraint named 'PRIMARY', the name MySQL gives every primary key, are removed by the
        /// where clause. The two branches differ only in CATALOG_NAME.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override string GetSqlForForeignKeyColumns()
        {
            string Result;
            string VVersion = this.Version;
            if (Borland.Delphi.Units.System.CompareStrings(VVersion, "3")>=0) 
            {
                Result = @"select CONSTRAINT_CATALOG as CATALOG_NAME,
  TABLE_NAME as TABLE_ANAME,
  TABLE_SCHEMA as SCHEMA_NAME,
  CONSTRAINT_NAME as FK_NAME,
  COLUMN_NAME as COLUMN_NAME,
  REFERENCED_TABLE_NAME as R_TABLE_ANAME,
  REFERENCED_COLUMN_NAME as R_COLUMN_NAME
  from information_schema.key_column_usage
  where CONSTRAINT_NAME <> 'PRIMARY'";
            }
            else
            {
                Result = @"select null as CATALOG_NAME,
  TABLE_NAME as TABLE_ANAME,
  TABLE_SCHEMA as SCHEMA_NAME,
  CONSTRAINT_NAME as FK_NAME,
  COLUMN_NAME as COLUMN_NAME,
  REFERENCED_TABLE_NAME as R_TABLE_ANAME,
  REFERENCED_COLUMN_NAME as R_COLUMN_NAME
  from information_schema.key_column_usage
  where CONSTRAINT_NAME <> 'PRIMARY'";
            }
            return Result;
        }
        /// <summary>
        /// Filters on ROUTINE_TYPE = 'PROCEDURE', so stored functions, whose type is 'FUNCTION',
        /// are not listed. SPECIFIC_NAME supplies the procedure name in both branches.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override string GetSqlForProcedures()
        {
            string Result;
            string VVersion = this.Version;
            if (Borland.Delphi.Units.System.CompareStrings(VVersion, "3")>=0) 
            {
                Result = @"select 
  SPECIFIC_CATALOG as CATALOG_NAME,
  SPECIFIC_NAME as PROCEDURE_NAME,
  SPECIFIC_SCHEMA as SCHEMA_NAME 
from information_schema.routines 
where ROUTINE_TYPE = 'PROCEDURE'";
            }
            else
            {
                Result = @"select 
  null as CATALOG_NAME,
  SPECIFIC_NAME as PROCEDURE_NAME,
  '' as SCHEMA_NAME 
from information_schema.routines 
where ROUTINE_TYPE = 'PROCEDURE'";
            }
            return Result;
        }
        /// <summary>
        /// Unlike the version-aware methods, this returns one fixed text whatever Version holds.
        /// The text carries the named placeholder :PROCEDURE_NAME and reports ROUTINE_TYPE as
        /// PROCEDURE_TYPE.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override string GetSqlForProcedureSources()
        {
            return @"select 
  null as CATALOG_NAME,
  SPECIFIC_NAME as PROCEDURE_NAME,
  ROUTINE_TYPE as PROCEDURE_TYPE,
  '' as SCHEMA_NAME
 from information_schema.routines where ROUTINE_TYPE = 'PROCEDURE' where PROCEDURE_NAME = :PROCEDURE_NAME";
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override string GetSqlForProcedureParameters()
        {
            return "";
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override string GetSqlForUsers()
        {
            string Result;
            string VVersion = this.Version;
            if (Borland.Delphi.Units.System.CompareStrings(VVersion, "4")>=0) 
            {
                Result = "select distinct USER as USER_NAME, id as USER_ID, primary_group as PRIMARY_GROUP, @@datadir as USER_HOME from mysql.user";
            }
            else
            {
                Result = "select distinct USER as USER_NAME, '' as USER_ID, '' as PRIMARY_GROUP, '' as USER_HOME from mysql.user";
            }
            return Result;
        }
        /// <summary>
        /// Declared with new, so it hides the base factory type, and code naming
        /// TDBXMySqlMetaDataReader.MetaDataReaderFactory gets this class. Each factory records the
        /// reader type it produces and a link to its parent factory.
        /// </summary>
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public new class MetaDataReaderFactory : Borland.Data.TDBXMySqlCustomMetaDataReader.MetaDataReaderFactory
        {
            /// <summary>
            /// Shared factory for this reader type. Because the class also has a static
            /// constructor, C# runs this initializer before that constructor's body, so the
            /// instance constructor below runs during type initialization and reads the parent's
            /// Instance25 at that point.
            /// </summary>
            public static Borland.Data.TDBXMySqlMetaDataReader.MetaDataReaderFactory Instance27 = new Borland.Data.TDBXMySqlMetaDataReader.MetaDataReaderFactory();
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public MetaDataReaderFactory() : base()
            {
                // The type handle of the reader this factory stands for. The field is inherited
                // from the parent factory class.
                FInstanceTypeHandle = typeof(Borland.Data.TDBXMySqlMetaDataReader).TypeHandle;
                // Links to the parent reader's shared factory. Following FClassParent from here
                // leads to the TDBXMySqlCustomMetaDataReader factory.
                FClassParent = Borland.Data.TDBXMySqlCustomMetaDataReader.MetaDataReaderFactory.Instance25;
            }

            /// <summary>
            /// Forces the reader class's static constructor to run when this factory type is first
            /// initialized, so the reader's static setup at the end of this file is done before a
            /// reader is requested. RunClassConstructor has no effect if that constructor has
            /// already run.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static MetaDataReaderFactory()
            {
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.TDBXMySqlMetaDataReader).TypeHandle);
            }

            /// <summary>
            /// Returns a new, separate reader on each call, typed as object. The factory keeps no
            /// reference to it.
            /// </summary>
            public virtual object CreateInstance()
            {
                object Result = new Borland.Data.TDBXMySqlMetaDataReader();
                return Result;
            }
        }

        /// <summary>
        /// Builds a new array of 29 descriptions on every call. The size given to new must equal
        /// the highest index plus one (28 + 1); otherwise the last assignments throw
        /// IndexOutOfRangeException, or unassigned slots stay null. Several names occur more than
        /// once with different arguments (CHAR at 7 and 8, LONGBLOB at 15 and 16, TEXT at 17 to 19,
        /// LONGVARBINARY at 24 to 27), so a name alone does not identify one entry.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override TDBXDataTypeDescription[] GetDataTypeDescriptions()
        {
            TDBXDataTypeDescription[] Result;
            TDBXDataTypeDescription[] VOldResult = new TDBXDataTypeDescription[29];

            // The quote text here comes from Convert.ToString('\'') and in later entries from
            // CharToString((char)39). Both yield the same one-character string, since character 39
            // is the apostrophe.
            VOldResult[0] = new TDBXDataTypeDescription
                ("VARCHAR", 28, 3L, System.Convert.ToString('\''), null, -1, -1, null, null, null, null, 16599);
            VOldResult[1] = new TDBXDataTypeDescription
                ("SMALLINT", 5, 5L, "", null, -1, -1, null, null, null, null, 16599);
            VOldResult[2] = new TDBXDataTypeDescription
                ("INT", 6, 10L, "", null, -1, -1, null, null, null, null, 16599);
            VOldResult[3] = new TDBXDataTypeDescription
                ("BIGINT", 18, 19L, "", null, -1, -1, null, null, null, null, 16597);
            VOldResult[4] = new TDBXDataTypeDescription
                ("DOUBLE PRECISION", 18, 19L, "", null, -1, -1, null, null, null, null, 16599);
            VOldResult[5] = new TDBXDataTypeDescription
                ("NUMERIC", 27, 23L, "", null, -1, -1, null, null, null, null, 198);
            VOldResult[6] = new TDBXDataTypeDescription
                ("FLOAT", 7, 53L, "", null, -1, -1, null, null, null, null, 198);
            // These two CHAR entries carry identical arguments except for the final integer, 198
            // here and 196 in the next entry.
            VOldResult[7] = new TDBXDataTypeDescription
                ("CHAR", 8, 64L, Borland.Delphi.Units.System.CharToString((char)39), Borland.Delphi.Units.System.CharToString((char)39), 64, 0, null, null, null, null, 198);
            VOldResult[8] = new TDBXDataTypeDescription
                ("CHAR", 8, 64L, Borland.Delphi.Units.System.CharToString((char)39), Borland.Delphi.Units.System.CharToString((char)39), 64, 0, null, null, null, null, 196);
            VOldResult[9] = new TDBXDataTypeDescription
                ("DATE", 24, 4L, Borland.Delphi.Units.System.CharToString((char)39), null, -1, -1, "DATE", "DATE", null, null, 1156);
            VOldResult[10] = new TDBXDataTypeDescription
                ("DATETIME", 24, 8L, Borland.Delphi.Units.System.CharToString((char)39), null, -1, -1, "DATETIME", "DATETIME", null, null, 454);
            VOldResult[11] = new TDBXDataTypeDescription
                ("YEAR", 2, 3L, "", null, -1, -1, "YEAR", "YEAR", null, null, 454);
            VOldResult[12] = new TDBXDataTypeDescription
                ("TIMESTAMP", 10, 3L, "", null, -1, -1, "TIMESTAMP", "TIMESTAMP", null, null, 454);
            VOldResult[13] = new TDBXDataTypeDescription
                ("BIT", 6, 1L, "", null, -1, -1, "BIT[({length|1})]", "BIT[({length|1})]", null, null, 452);
            VOldResult[14] = new TDBXDataTypeDescription
                ("BLOB", 9, 255L, Borland.Delphi.Units.System.CharToString((char)39)
                , Borland.Delphi.Units.System.CharToString((char)39), -1, -1, "BLOB[({length})]", null, null, "PRECISION|SCALE", 198);
            VOldResult[15] = new TDBXDataTypeDescription
                ("LONGBLOB", 15, 254L, Borland.Delphi.Units.System.CharToString((char)39), Borland.Delphi.Units.System.CharToString((char)39), -1, -1, "LONGBLOB", null, "size", null, 194);
            // Same LONGBLOB name as the entry above, with a larger third argument (65533 against
            // 254) and the "PRECISION|SCALE" text in place of "size".
            VOldResult[16] = new TDBXDataTypeDescription
                ("LONGBLOB", 15, 65533L, Borland.Delphi.Units.System.CharToString((char)39), Borland.Delphi.Units.System.CharToString((char)39), -1, -1, "LONGBLOB", null, null, "PRECISION|SCALE", 194);
            VOldResult[17] = new TDBXDataTypeDescription
                ("TEXT", 1, 255L, Borland.Delphi.Units.System.CharToString((char)39), Borland.Delphi.Units.System.CharToString((char)39), -1, -1, "", "", null, "PRECISION|SCALE", 454);
            VOldResult[18] = new TDBXDataTypeDescription
                ("TEXT", 1, 254L, Borland.Delphi.Units.System.CharToString((char)39), Borland.Delphi.Units.System.CharToString((char)39), -1, -1, "", "", "size", null, 450);
            VOldResult[19] = new TDBXDataTypeDescription
                ("TEXT", 1, 65533L, Borland.Delphi.Units.System.CharToString((char)39), Borland.Delphi.Units.System.CharToString((char)39), -1, -1, "", "", null, "PRECISION|SCALE", 450);
            VOldResult[20] = new TDBXDataTypeDescription
                ("ENUM", 1, 254L, "", null, -1, -1, "", "", null, null, 354);
            VOldResult[21] = new TDBXDataTypeDescription
                ("SET", 1, 65533L, "", null, -1, -1, "", "", null, null, 354);
            VOldResult[22] = new TDBXDataTypeDescription
                ("MEDIUMBLOB", 1, 16777212L, "", null, -1, -1, "", "", null, null, 352);
            // The third parameter is a long. 4294967291 would not fit in an int, whose maximum is
            // 2147483647.
            VOldResult[23] = new TDBXDataTypeDescription
                ("MEDIUMINT", 1, 4294967291L, "", null, -1, -1, "", "", null, null, 354);
            // The four LONGVARBINARY entries differ in the third argument, which rises 254, 65533,
            // 16777212, 4294967291: the same values used by ENUM or TEXT, SET, MEDIUMBLOB and
            // MEDIUMINT above. Entry 26 ends in 96, where the other three end in 98.
            VOldResult[24] = new TDBXDataTypeDescription
                ("LONGVARBINARY", 3, 254L, "", null, -1, -1, "", "", null, null, 98);
            VOldResult[25] = new TDBXDataTypeDescription
                ("LONGVARBINARY", 3, 65533L, "", null, -1, -1, "", "", null, null, 98);
            VOldResult[26] = new TDBXDataTypeDescription
                ("LONGVARBINARY", 3, 16777212L, "", null, -1, -1, "", "", null, null, 96);
            VOldResult[27] = new TDBXDataTypeDescription
                ("LONGVARBINARY", 3, 4294967291L, "", null, -1, -1, "", "", null, null, 98);
            VOldResult[28] = new TDBXDataTypeDescription
                ("SERIAL", 4, 1L, "", null, -1, -1, "", "", null, null, 98);
            Result = VOldResult;
            return Result;
        }
        /// <summary>
        /// Returns a new array of 225 words on each call, and the size must match the last index,
        /// 224, plus one. Entries 0 to 218 are in alphabetical order, but 219 to 224 are appended
        /// after ZEROFILL, so the array as a whole is unsorted and any search of it must not assume
        /// sort order.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override string[] GetReservedWords()
        {
            string[] Result;
            string[] VOldResult = new string[225];

            VOldResult[0] = "ADD";
            VOldResult[1] = "ALL";
            VOldResult[2] = "ALTER";
            VOldResult[3] = "ANALYZE";
            VOldResult[4] = "AND";
            VOldResult[5] = "AS";
            VOldResult[6] = "ASC";
            VOldResult[7] = "ASENSITIVE";
            VOldResult[8] = "BEFORE";
            VOldResult[9] = "BETWEEN";
            VOldResult[10] = "BIGINT";
            VOldResult[11] = "BINARY";
            VOldResult[12] = "BLOB";
            VOldResult[13] = "BOTH";
            VOldResult[14] = "BY";
            VOldResult[15] = "CALL";
            VOldResult[16] = "CASCADE";
            VOldResult[17] = "CASE";
            VOldResult[18] = "CHANGE";
            VOldResult[19] = "CHAR";
            VOldResult[20] = "CHARACTER";
            VOldResult[21] = "CHECK";
            VOldResult[22] = "COLLATE";
            VOldResult[23] = "COLUMN";
            VOldResult[24] = "CONDITION";
            VOldResult[25] = "CONNECTION";
            VOldResult[26] = "CONSTRAINT";
            VOldResult[27] = "CONTINUE";
            VOldResult[28] = "CONVERT";
            VOldResult[29] = "CREATE";
            VOldResult[30] = "CROSS";
            VOldResult[31] = "CURRENT_DATE";
            VOldResult[32] = "CURRENT_TIME";
            VOldResult[33] = "CURRENT_TIMESTAMP";
            VOldResult[34] = "CURRENT_USER";
            VOldResult[35] = "CURSOR";
            VOldResult[36] = "DATABASE";
            VOldResult[37] = "DATABASES";
            VOldResult[38] = "DAY_HOUR";
            VOldResult[39] = "DAY_MICROSECOND";
            VOldResult[40] = "DAY_MINUTE";
            VOldResult[41] = "DAY_SECOND";
            VOldResult[42] = "DEC";
            VOldResult[43] = "DECIMAL";
            VOldResult[44] = "DECLARE";
            VOldResult[45] = "DEFAULT";
            VOldResult[46] = "DELAYED";
            VOldResult[47] = "DELETE";
            VOldResult[48] = "DESC";
            VOldResult[49] = "DESCRIBE";
            VOldResult[50] = "DETERMINISTIC";
            VOldResult[51] = "DISTINCT";
            VOldResult[52] = "DISTINCTROW";
            VOldResult[53] = "DIV";
            VOldResult[54] = "DOUBLE";
            VOldResult[55] = "DROP";
            VOldResult[56] = "DUAL";
            VOldResult[57] = "EACH";
            VOldResult[58] = "ELSE";
            VOldResult[59] = "ELSEIF";
            VOldResult[60] = "ENCLOSED";
            VOldResult[61] = "ESCAPED";
            VOldResult[62] = "EXISTS";
            VOldResult[63] = "EXIT";
            VOldResult[64] = "EXPLAIN";
            VOldResult[65] = "FETCH";
            VOldResult[66] = "FIELDS";
            VOldResult[67] = "FILE";
            VOldResult[68] = "FLOAT";
            VOldResult[69] = "FOR";
            VOldResult[70] = "FORCE";
            VOldResult[71] = "FOREIGN";
            VOldResult[72] = "FROM";
            VOldResult[73] = "FULLTEXT";
            VOldResult[74] = "GOTO";
            VOldResult[75] = "GRANT";
            VOldResult[76] = "GROUP";
            VOldResult[77] = "HAVING";
            VOldResult[78] = "HIGH_PRIORITY";
            VOldResult[79] = "HOUR_MICROSECOND";
            VOldResult[80] = "HOUR_MINUTE";
            VOldResult[81] = "HOUR_SECOND";
            VOldResult[82] = "IF";
            VOldResult[83] = "IGNORE";
            VOldResult[84] = "IN";
            VOldResult[85] = "INDEX";
            VOldResult[86] = "INFILE";
            VOldResult[87] = "INNER";
            VOldResult[88] = "INOUT";
            VOldResult[89] = "INSENSITIVE";
            VOldResult[90] = "INSERT";
            VOldResult[91] = "INT";
            VOldResult[92] = "INTEGER";
            VOldResult[93] = "INTERVAL";
            VOldResult[94] = "INTO";
            VOldResult[95] = "IS";
            VOldResult[96] = "ITERATE";
            VOldResult[97] = "JOIN";
            VOldResult[98] = "KEY";
            VOldResult[99] = "KEYS";
            VOldResult[100] = "KILL";
            VOldResult[101] = "LABEL";
            VOldResult[102] = "LANGUAGE";
            VOldResult[103] = "LEADING";
            VOldResult[104] = "LEAVE";
            VOldResult[105] = "LEFT";
            VOldResult[106] = "LIKE";
            VOldResult[107] = "LIMIT";
            VOldResult[108] = "LINES";
            VOldResult[109] = "LOAD";
            VOldResult[110] = "LOCALTIME";
            VOldResult[111] = "LOCALTIMESTAMP";
            VOldResult[112] = "LOCK";
            VOldResult[113] = "LONG";
            VOldResult[114] = "LONGBLOB";
            VOldResult[115] = "LONGTEXT";
            VOldResult[116] = "LOOP";
            VOldResult[117] = "LOW_PRIORITY";
            VOldResult[118] = "MATCH";
            VOldResult[119] = "MEDIUMBLOB";
            VOldResult[120] = "MEDIUMINT";
            VOldResult[121] = "MEDIUMTEXT";
            VOldResult[122] = "MIDDLEINT";
            VOldResult[123] = "MINUTE_MICROSECOND";
            VOldResult[124] = "MINUTE_SECOND";
            VOldResult[125] = "MOD";
            VOldResult[126] = "MODIFIES";
            VOldResult[127] = "NATURAL";
            VOldResult[128] = "NOT";
            VOldResult[129] = "NO_WRITE_TO_BINLOG";
            VOldResult[130] = "NULL";
            VOldResult[131] = "NUMERIC";
            VOldResult[132] = "ON";
            VOldResult[133] = "OPTIMIZE";
            VOldResult[134] = "OPTION";
            VOldResult[135] = "OPTIONALLY";
            VOldResult[136] = "OR";
            VOldResult[137] = "ORDER";
            VOldResult[138] = "OUT";
            VOldResult[139] = "OUTER";
            VOldResult[140] = "OUTFILE";
            VOldResult[141] = "PRECISION";
            VOldResult[142] = "PRIMARY";
            VOldResult[143] = "PROCEDURE";
            VOldResult[144] = "PURGE";
            VOldResult[145] = "READ";
            VOldResult[146] = "READS";
            VOldResult[147] = "REAL";
            VOldResult[148] = "REFERENCES";
            VOldResult[149] = "REGEXP";
            VOldResult[150] = "RELEASE";
            VOldResult[151] = "RENAME";
            VOldResult[152] = "REPEAT";
            VOldResult[153] = "REPLACE";
            VOldResult[154] = "REQUIRE";
            VOldResult[155] = "RESTRICT";
            VOldResult[156] = "RETURN";
            VOldResult[157] = "REVOKE";
            VOldResult[158] = "RIGHT";
            VOldResult[159] = "RLIKE";
            VOldResult[160] = "SCHEMA";
            VOldResult[161] = "SCHEMAS";
            VOldResult[162] = "SECOND_MICROSECOND";
            VOldResult[163] = "SELECT";
            VOldResult[164] = "SENSITIVE";
            VOldResult[165] = "SEPARATOR";
            VOldResult[166] = "SET";
            VOldResult[167] = "SHOW";
            VOldResult[168] = "SMALLINT";
            VOldResult[169] = "SONAME";
            VOldResult[170] = "SPATIAL";
            VOldResult[171] = "SPECIFIC";
            VOldResult[172] = "SQL";
            VOldResult[173] = "SQLEXCEPTION";
            VOldResult[174] = "SQLSTATE";
            VOldResult[175] = "SQLWARNING";
            VOldResult[176] = "SQL_BIG_RESULT";
            VOldResult[177] = "SQL_CALC_FOUND_ROWS";
            VOldResult[178] = "SQL_SMALL_RESULT";
            VOldResult[179] = "SSL";
            VOldResult[180] = "STARTING";
            VOldResult[181] = "STRAIGHT_JOIN";
            VOldResult[182] = "TABLE";
            VOldResult[183] = "TERMINATED";
            VOldResult[184] = "TEXT";
            VOldResult[185] = "THEN";
            VOldResult[186] = "TIME";
            VOldResult[187] = "TIMESTAMP";
            VOldResult[188] = "TINYBLOB";
            VOldResult[189] = "TINYINT";
            VOldResult[190] = "TINYTEXT";
            VOldResult[191] = "TO";
            VOldResult[192] = "TRAILING";
            VOldResult[193] = "TRIGGER";
            VOldResult[194] = "UNDO";
            VOldResult[195] = "UNION";
            VOldResult[196] = "UNIQUE";
            VOldResult[197] = "UNLOCK";
            VOldResult[198] = "UNSIGNED";
            VOldResult[199] = "UPDATE";
            VOldResult[200] = "USAGE";
            VOldResult[201] = "USE";
            VOldResult[202] = "USING";
            VOldResult[203] = "UTC_DATE";
            VOldResult[204] = "UTC_TIME";
            VOldResult[205] = "UTC_TIMESTAMP";
            VOldResult[206] = "VALUES";
            VOldResult[207] = "VARBINARY";
            VOldResult[208] = "VARCHAR";
            VOldResult[209] = "VARCHARACTER";
            VOldResult[210] = "VARYING";
            VOldResult[211] = "WHEN";
            VOldResult[212] = "WHERE";
            VOldResult[213] = "WHILE";
            VOldResult[214] = "WITH";
            VOldResult[215] = "WRITE";
            VOldResult[216] = "XOR";
            VOldResult[217] = "YEAR_MONTH";
            VOldResult[218] = "ZEROFILL";
            // Six words are appended here after the alphabetical run. New words can go at the end
            // as long as the array size above grows with them.
            VOldResult[219] = "FUNCTION";
            VOldResult[220] = "OJ";
            VOldResult[221] = "INITIAL_SIZE";
            VOldResult[222] = "IDENTIFIED";
            VOldResult[223] = "NEXT";
            VOldResult[224] = "XTRACE";
            Result = VOldResult;
            return Result;
        }
        /// <summary>
        /// Runs the static constructor of Borland.Data.Units.DBXMySqlMetaDataReader. The runtime
        /// runs this constructor once, before the first reader is created or a static member is
        /// used, whether that happens through new in CreateInstance or through the factory's
        /// RunClassConstructor call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static TDBXMySqlMetaDataReader()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXMySqlMetaDataReader).TypeHandle);
        }
    }
}
