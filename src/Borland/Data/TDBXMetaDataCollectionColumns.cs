namespace Borland.Data
{
  using System;
  using Borland.Delphi;
  /// <summary>
  /// Holds the fixed column layouts of the metadata collections as static factories, plus instance
  /// and class-level members that forward to TObjectHelper. Every factory builds a new array with
  /// new descriptors on each call, so a caller may change or keep the array it gets without
  /// affecting what any other caller receives. Each method carries NoInlining, so the JIT keeps it
  /// as its own call frame.
  /// </summary>
  public class TDBXMetaDataCollectionColumns
  {
    /// <summary>
    /// Metaclass for TDBXMetaDataCollectionColumns. ComVisible(false) keeps it out of COM type
    /// export, and CLSCompliant(false) marks it as outside the Common Language Specification.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    [System.CLSCompliant(false)]
    public class ColumnsClass : ComponentClassType
    {
      /// <summary>
      /// Shared metaclass object, created when ColumnsClass is first initialised. The static
      /// ClassName, ClassParent and similar members below take a ColumnsClass like this one as
      /// Self.
      /// </summary>
      public static ColumnsClass Instance = new ColumnsClass();
      public ColumnsClass()
      {
        // Records the type handle of the outer class, not of ColumnsClass, so this metaclass
        // stands for TDBXMetaDataCollectionColumns.
        FInstanceTypeHandle = typeof(TDBXMetaDataCollectionColumns).TypeHandle;
      }
      
      /// <summary>
      /// Each call returns a new outer object built with its parameterless constructor. The result
      /// is typed as Object, so callers must cast it.
      /// </summary>
      public virtual System.Object CreateInstance ()
      {
        System.Object Result = new TDBXMetaDataCollectionColumns();
        
        return Result;
      }
    }
  
    /// <summary>DataTypes</summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static TDBXColumnDescriptor[] CreateDataTypesColumns()
    {
      // Twenty-six entries, indices 0 to 25. The array length must equal the number of assignments
      // below. An extra assignment without a larger length throws IndexOutOfRangeException. A
      // larger length without a matching assignment leaves a null slot at the end.
      TDBXColumnDescriptor[] Result = new TDBXColumnDescriptor[26];
      // Each index is written as k-0, which evaluates to k, so the layout starts at 0. Every type
      // name goes through the same LoadResStringForType call on the DBXMetaDataReader unit type.
      // New entries should use the same call so that all descriptors get their type the same way.
      Result[0-0] = new TDBXColumnDescriptor("TYPE_NAME", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "WideString"), 26);
      Result[1-0] = new TDBXColumnDescriptor("DATA_TYPE", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "WideString"), 6);
      Result[2-0] = new TDBXColumnDescriptor("COLUMN_SIZE", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "Int64"), 18);
      Result[3-0] = new TDBXColumnDescriptor("LITERAL_PREFIX", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "WideString"), 26);
      Result[4-0] = new TDBXColumnDescriptor("LITERAL_SUFFIX", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "WideString"), 26);
      Result[5-0] = new TDBXColumnDescriptor("CREATE_PARAMS", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "WideString"), 26);
      Result[6-0] = new TDBXColumnDescriptor("IS_NULLABLE", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "Boolean"), 4);
      Result[7-0] = new TDBXColumnDescriptor("IS_CASE_SENSITIVE", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "Boolean"), 4);
      Result[8-0] = new TDBXColumnDescriptor("IS_SEARCHABLE", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "Boolean"), 4);
      Result[9-0] = new TDBXColumnDescriptor("IS_UNSIGNED_ATTRIBUTE", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "Boolean"), 4);
      Result[10-0] = new TDBXColumnDescriptor("IS_FIXED_PREC_SCALE", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "Boolean"), 4);
      Result[11-0] = new TDBXColumnDescriptor("IS_AUTO_UNIQUEVALUE", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "Boolean"), 4);
      Result[12-0] = new TDBXColumnDescriptor("MINIMUM_SCALE", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "Int64"), 4);
      Result[13-0] = new TDBXColumnDescriptor("MAXIMUM_SCALE", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "Int64"), 4);
      Result[14-0] = new TDBXColumnDescriptor("GUID", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "WideString"), 4);
      Result[15-0] = new TDBXColumnDescriptor("TYPE_LIB", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "Int64"), 4);
      Result[16-0] = new TDBXColumnDescriptor("VERSION", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "Int64"), 5);
      Result[17-0] = new TDBXColumnDescriptor("IS_FIXEDLENGTH", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "Boolean"), 5);
      Result[18-0] = new TDBXColumnDescriptor("IS_LONG", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "Boolean"), 4);
      Result[19-0] = new TDBXColumnDescriptor("BEST_MATCH", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "Boolean"), 4);
      Result[20-0] = new TDBXColumnDescriptor("TYPE_NAME_REMAINDER", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "WideString"), 26);
      Result[21-0] = new TDBXColumnDescriptor("LITERAL_PREFIX_REMAINDER", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "WideString"), 4);
      Result[22-0] = new TDBXColumnDescriptor("LITERAL_SUFFIX_REMAINDER", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "WideString"), 26);
      Result[23-0] = new TDBXColumnDescriptor("CREATE_PARAMS_REMAINDER", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "WideString"), 26);
      Result[24-0] = new TDBXColumnDescriptor("CREATE_PARAMS_PARSE_COUNT", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "Int64"), 4);
      // DBXDATA_TYPE is the only entry in this layout that passes a fourth argument of true and
      // the only one typed "Byte". All earlier entries use the three-argument constructor.
      Result[25-0] = new TDBXColumnDescriptor("DBXDATA_TYPE", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "Byte"), 6, true);
      return Result;
    }
  
    /// <summary>Catalogs</summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static TDBXColumnDescriptor[] CreateCatalogsColumns()
    {
      // Single-column layout. It uses the same CATALOG_NAME spelling as the Schemas and Views
      // layouts.
      TDBXColumnDescriptor[] Result = new TDBXColumnDescriptor[1];
      Result[0-0] = new TDBXColumnDescriptor("CATALOG_NAME", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "WideString"), 26);
      return Result;
    }
  
    /// <summary>Schemas</summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static TDBXColumnDescriptor[] CreateSchemasColumns()
    {
      // SCHEMA_NAME comes first and CATALOG_NAME second, so code that reads by position finds the
      // catalog at index 1.
      TDBXColumnDescriptor[] Result = new TDBXColumnDescriptor[2];
      Result[0-0] = new TDBXColumnDescriptor("SCHEMA_NAME", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "WideString"), 26);
      Result[1-0] = new TDBXColumnDescriptor("CATALOG_NAME", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "WideString"), 26);
      return Result;
    }
  
    /// <summary>Tables</summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static TDBXColumnDescriptor[] CreateTablesColumns()
    {
      // TABLE_NAME, TABLE_TYPE, TABLE_SCHEMA and TABLE_CATALOG, in this order. The Columns and
      // Indexes layouts repeat these four names in the same order one place later. For example,
      // TABLE_CATALOG is index 3 here and index 4 there.
      TDBXColumnDescriptor[] Result = new TDBXColumnDescriptor[4];
      Result[0-0] = new TDBXColumnDescriptor("TABLE_NAME", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "WideString"), 26);
      Result[1-0] = new TDBXColumnDescriptor("TABLE_TYPE", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "WideString"), 26);
      Result[2-0] = new TDBXColumnDescriptor("TABLE_SCHEMA", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "WideString"), 26);
      Result[3-0] = new TDBXColumnDescriptor("TABLE_CATALOG", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "WideString"), 26);
      return Result;
    }
  
    /// <summary>Views</summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static TDBXColumnDescriptor[] CreateViewsColumns()
    {
      // This layout names its owner columns SCHEMA_NAME and CATALOG_NAME, not TABLE_SCHEMA and
      // TABLE_CATALOG as in Tables. Code that matches columns across layouts by name has to allow
      // for both spellings.
      TDBXColumnDescriptor[] Result = new TDBXColumnDescriptor[4];
      Result[0-0] = new TDBXColumnDescriptor("VIEW_NAME", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "WideString"), 26);
      Result[1-0] = new TDBXColumnDescriptor("VIEW_STMT", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "WideString"), 26);
      Result[2-0] = new TDBXColumnDescriptor("SCHEMA_NAME", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "WideString"), 26);
      Result[3-0] = new TDBXColumnDescriptor("CATALOG_NAME", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "WideString"), 26);
      return Result;
    }
  
    /// <summary>Synonyms</summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static TDBXColumnDescriptor[] CreateSynonymsColumns()
    {
      // SYNONYM_NAME takes index 0 and there is no TABLE_TYPE. So TABLE_NAME sits at 1, while
      // TABLE_SCHEMA and TABLE_CATALOG keep indices 2 and 3 as in Tables. The synonym's own schema
      // and catalog follow at 4 and 5.
      TDBXColumnDescriptor[] Result = new TDBXColumnDescriptor[6];
      Result[0-0] = new TDBXColumnDescriptor("SYNONYM_NAME", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "WideString"), 26);
      Result[1-0] = new TDBXColumnDescriptor("TABLE_NAME", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "WideString"), 26);
      Result[2-0] = new TDBXColumnDescriptor("TABLE_SCHEMA", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "WideString"), 26);
      Result[3-0] = new TDBXColumnDescriptor("TABLE_CATALOG", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "WideString"), 26);
      Result[4-0] = new TDBXColumnDescriptor("SYNONYM_SCHEMA", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "WideString"), 26);
      Result[5-0] = new TDBXColumnDescriptor("SYNONYM_CATALOG", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "WideString"), 26);
      return Result;
    }
  
    /// <summary>Columns</summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static TDBXColumnDescriptor[] CreateColumnsColumns()
    {
      // Seventeen entries, indices 0 to 16. COLUMN_NAME at 0 pushes the four Tables columns to
      // indices 1 through 4. The first eleven entries use the three-argument constructor. From
      // DEFAULT_VALUE at index 11 onward, every entry passes a fourth argument of true. A column
      // inserted before index 11 moves the start of that run as well.
      TDBXColumnDescriptor[] Result = new TDBXColumnDescriptor[17];
      Result[0-0] = new TDBXColumnDescriptor("COLUMN_NAME", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "WideString"), 26);
      Result[1-0] = new TDBXColumnDescriptor("TABLE_NAME", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "WideString"), 26);
      Result[2-0] = new TDBXColumnDescriptor("TABLE_TYPE", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "WideString"), 26);
      Result[3-0] = new TDBXColumnDescriptor("TABLE_SCHEMA", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "WideString"), 26);
      Result[4-0] = new TDBXColumnDescriptor("TABLE_CATALOG", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "WideString"), 26);
      Result[5-0] = new TDBXColumnDescriptor("DATA_TYPE", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "WideString"), 6);
      Result[6-0] = new TDBXColumnDescriptor("COL_TYPE", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "Int64"), 6);
      Result[7-0] = new TDBXColumnDescriptor("PRECISION", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "Int64"), 6);
      Result[8-0] = new TDBXColumnDescriptor("SCALE", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "Int64"), 6);
      Result[9-0] = new TDBXColumnDescriptor("NULLABLE", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "Int64"), 4);
      Result[10-0] = new TDBXColumnDescriptor("ORDINAL_POSITION", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "Int64"), 4);
      Result[11-0] = new TDBXColumnDescriptor("DEFAULT_VALUE", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "WideString"), 6, true);
      Result[12-0] = new TDBXColumnDescriptor("CREATE_PARAMS", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "WideString"), 6, true);
      Result[13-0] = new TDBXColumnDescriptor("TYPE_NAME", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "WideString"), 4, true);
      Result[14-0] = new TDBXColumnDescriptor("FIELD_TYPE", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "Int64"), 4, true);
      Result[15-0] = new TDBXColumnDescriptor("SUB_TYPE", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "Int64"), 4, true);
      Result[16-0] = new TDBXColumnDescriptor("DATA_TYPE_ENUM", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "Int64"), 4, true);
      return Result;
    }
  
    /// <summary>ColumnConstraints</summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static TDBXColumnDescriptor[] CreateColumnConstraintsColumns()
    {
      // Five entries. The table columns use the same spelling as in Columns but have no
      // TABLE_TYPE, so COLUMN_NAME and TABLE_NAME sit at 1 and 2, before the schema and catalog.
      TDBXColumnDescriptor[] Result = new TDBXColumnDescriptor[5];
      Result[0-0] = new TDBXColumnDescriptor("CHECK_CONSTRAINT", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "WideString"), 26);
      Result[1-0] = new TDBXColumnDescriptor("COLUMN_NAME", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "WideString"), 26);
      Result[2-0] = new TDBXColumnDescriptor("TABLE_NAME", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "WideString"), 26);
      Result[3-0] = new TDBXColumnDescriptor("TABLE_SCHEMA", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "WideString"), 26);
      Result[4-0] = new TDBXColumnDescriptor("TABLE_CATALOG", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "WideString"), 26);
      return Result;
    }
  
    /// <summary>Indexes</summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static TDBXColumnDescriptor[] CreateIndexesColumns()
    {
      // Eight entries. TABLE_CATALOG at 4 and INDEX_TYPE at 7 are the only entries here that pass
      // a fourth argument of true. Moving either one changes which index carries it.
      TDBXColumnDescriptor[] Result = new TDBXColumnDescriptor[8];
      Result[0-0] = new TDBXColumnDescriptor("INDEX_NAME", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "WideString"), 26);
      Result[1-0] = new TDBXColumnDescriptor("TABLE_NAME", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "WideString"), 26);
      Result[2-0] = new TDBXColumnDescriptor("TABLE_TYPE", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "WideString"), 26);
      Result[3-0] = new TDBXColumnDescriptor("TABLE_SCHEMA", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "WideString"), 26);
      Result[4-0] = new TDBXColumnDescriptor("TABLE_CATALOG", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "WideString"), 26, true);
      Result[5-0] = new TDBXColumnDescriptor("IS_UNIQUE", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "Boolean"), 4);
      Result[6-0] = new TDBXColumnDescriptor("IS_CLUSTERED", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "Boolean"), 4);
      Result[7-0] = new TDBXColumnDescriptor("INDEX_TYPE", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "Int64"), 4, true);
      return Result;
    }
  
    /// <summary>IndexColumns</summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static TDBXColumnDescriptor[] CreateIndexColumnsColumns()
    {
      // Seven entries with no TABLE_TYPE, so COLUMN_NAME takes index 4. That is the slot
      // TABLE_CATALOG holds in the Indexes layout, and code that reads both layouts by position
      // must not share that index.
      TDBXColumnDescriptor[] Result = new TDBXColumnDescriptor[7];
      Result[0-0] = new TDBXColumnDescriptor("INDEX_NAME", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "WideString"), 26);
      Result[1-0] = new TDBXColumnDescriptor("TABLE_NAME", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "WideString"), 26);
      Result[2-0] = new TDBXColumnDescriptor("TABLE_SCHEMA", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "WideString"), 26);
      Result[3-0] = new TDBXColumnDescriptor("TABLE_CATALOG", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "WideString"), 26);
      Result[4-0] = new TDBXColumnDescriptor("COLUMN_NAME", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "WideString"), 26);
      Result[5-0] = new TDBXColumnDescriptor("DESCENDING", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "WideString"), 6);
      Result[6-0] = new TDBXColumnDescriptor("ORDINAL_POSITION", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "Int64"), 4);
      return Result;
    }
  
    /// <summary>ForeignKeys</summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static TDBXColumnDescriptor[] CreateForeignKeysColumns()
    {
      // Four entries in the same order as Tables, except that FOREIGN_KEY_NAME is at 0 and there
      // is no TABLE_TYPE.
      TDBXColumnDescriptor[] Result = new TDBXColumnDescriptor[4];
      Result[0-0] = new TDBXColumnDescriptor("FOREIGN_KEY_NAME", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "WideString"), 26);
      Result[1-0] = new TDBXColumnDescriptor("TABLE_NAME", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "WideString"), 26);
      Result[2-0] = new TDBXColumnDescriptor("TABLE_SCHEMA", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "WideString"), 26);
      Result[3-0] = new TDBXColumnDescriptor("TABLE_CATALOG", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "WideString"), 26);
      return Result;
    }
  
    /// <summary>ForeignKeyColumns</summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static TDBXColumnDescriptor[] CreateForeignKeyColumnsColumns()
    {
      // Eleven entries, indices 0 to 10. The first four repeat the ForeignKeys layout at the same
      // indices. The referenced table's name, schema and catalog follow at 4 to 6, then
      // COLUMN_NAME and REFERENCED_COLUMN_NAME at 7 and 8.
      TDBXColumnDescriptor[] Result = new TDBXColumnDescriptor[11];
      Result[0-0] = new TDBXColumnDescriptor("FOREIGN_KEY_NAME", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "WideString"), 26);
      Result[1-0] = new TDBXColumnDescriptor("TABLE_NAME", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "WideString"), 26);
      Result[2-0] = new TDBXColumnDescriptor("TABLE_SCHEMA", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "WideString"), 26);
      Result[3-0] = new TDBXColumnDescriptor("TABLE_CATALOG", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "WideString"), 26);
      Result[4-0] = new TDBXColumnDescriptor("REFERENCED_TABLE_NAME", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "WideString"), 26);
      Result[5-0] = new TDBXColumnDescriptor("REFERENCED_TABLE_SCHEMA", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "WideString"), 26);
      Result[6-0] = new TDBXColumnDescriptor("REFERENCED_TABLE_CATALOG", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "WideString"), 26);
      Result[7-0] = new TDBXColumnDescriptor("COLUMN_NAME", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "WideString"), 26);
      Result[8-0] = new TDBXColumnDescriptor("REFERENCED_COLUMN_NAME", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "WideString"), 26);
      Result[9-0] = new TDBXColumnDescriptor("COLUMN_POSITION", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "WideString"), 26);
      Result[10-0] = new TDBXColumnDescriptor("ORDINAL_POSITION", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "Int64"), 6);
      return Result;
    }
  
    /// <summary>Procedures</summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static TDBXColumnDescriptor[] CreateProceduresColumns()
    {
      // Four entries. The ProcedureSources layout repeats them at the same indices and adds SOURCE
      // at 4 and PROCEDURE_OVERLOAD at 5.
      TDBXColumnDescriptor[] Result = new TDBXColumnDescriptor[4];
      Result[0-0] = new TDBXColumnDescriptor("PROCEDURE_NAME", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "WideString"), 26);
      Result[1-0] = new TDBXColumnDescriptor("PROCEDURE_TYPE", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "WideString"), 26);
      Result[2-0] = new TDBXColumnDescriptor("PROCEDURE_SCHEMA", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "WideString"), 26);
      Result[3-0] = new TDBXColumnDescriptor("PROCEDURE_CATALOG", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "WideString"), 26);
      return Result;
    }
  
    /// <summary>ProcedureSources</summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static TDBXColumnDescriptor[] CreateProcedureSourcesColumns()
    {
      TDBXColumnDescriptor[] Result = new TDBXColumnDescriptor[6];
      Result[0-0] = new TDBXColumnDescriptor("PROCEDURE_NAME", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "WideString"), 26);
      Result[1-0] = new TDBXColumnDescriptor("PROCEDURE_TYPE", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "WideString"), 26);
      Result[2-0] = new TDBXColumnDescriptor("PROCEDURE_SCHEMA", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "WideString"), 26);
      Result[3-0] = new TDBXColumnDescriptor("PROCEDURE_CATALOG", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "WideString"), 26);
      Result[4-0] = new TDBXColumnDescriptor("SOURCE", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "WideString"), 26);
      Result[5-0] = new TDBXColumnDescriptor("PROCEDURE_OVERLOAD", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "Int64"), 26);
      return Result;
    }
  
    /// <summary>ProcedureParameters</summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static TDBXColumnDescriptor[] CreateProcedureParametersColumns()
    {
      // Fifteen entries, indices 0 to 14. PARAMETER_NAME at 0 pushes the four Procedures columns
      // to indices 1 through 4. From ORDINAL_POSITION at index 10 onward, every entry passes a
      // fourth argument of true.
      TDBXColumnDescriptor[] Result = new TDBXColumnDescriptor[15];
      Result[0-0] = new TDBXColumnDescriptor("PARAMETER_NAME", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "WideString"), 26);
      Result[1-0] = new TDBXColumnDescriptor("PROCEDURE_NAME", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "WideString"), 26);
      Result[2-0] = new TDBXColumnDescriptor("PROCEDURE_TYPE", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "WideString"), 26);
      Result[3-0] = new TDBXColumnDescriptor("PROCEDURE_SCHEMA", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "WideString"), 26);
      Result[4-0] = new TDBXColumnDescriptor("PROCEDURE_CATALOG", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "WideString"), 26);
      Result[5-0] = new TDBXColumnDescriptor("DATA_TYPE", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "WideString"), 26);
      Result[6-0] = new TDBXColumnDescriptor("COL_TYPE", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "Int64"), 6);
      Result[7-0] = new TDBXColumnDescriptor("PRECISION", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "Int64"), 6);
      Result[8-0] = new TDBXColumnDescriptor("SCALE", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "Int64"), 6);
      Result[9-0] = new TDBXColumnDescriptor("NULLABLE", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "Int64"), 4);
      Result[10-0] = new TDBXColumnDescriptor("ORDINAL_POSITION", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "Int64"), 6, true);
      Result[11-0] = new TDBXColumnDescriptor("CREATE_PARAMS", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "WideString"), 4, true);
      Result[12-0] = new TDBXColumnDescriptor("TYPE_NAME", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "WideString"), 4, true);
      Result[13-0] = new TDBXColumnDescriptor("FIELD_TYPE", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "Int64"), 4, true);
      Result[14-0] = new TDBXColumnDescriptor("SUB_TYPE", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "Int64"), 4, true);
      return Result;
    }
  
    /// <summary>Packages</summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static TDBXColumnDescriptor[] CreatePackagesColumns()
    {
      // Three entries with no type column, so PACKAGE_CATALOG is index 2. The PackageSources
      // layout places it at index 3.
      TDBXColumnDescriptor[] Result = new TDBXColumnDescriptor[3];
      Result[0-0] = new TDBXColumnDescriptor("PACKAGE_NAME", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "WideString"), 26);
      Result[1-0] = new TDBXColumnDescriptor("PACKAGE_SCHEMA", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "WideString"), 26);
      Result[2-0] = new TDBXColumnDescriptor("PACKAGE_CATALOG", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "WideString"), 26);
      return Result;
    }
  
    /// <summary>PackageProcedures</summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static TDBXColumnDescriptor[] CreatePackageProceduresColumns()
    {
      // PACKAGE_NAME sits at index 1, between PROCEDURE_NAME and PROCEDURE_TYPE. Every Procedures
      // column after the name therefore moves one place. For example, PROCEDURE_CATALOG is index 3
      // in Procedures and index 4 here.
      TDBXColumnDescriptor[] Result = new TDBXColumnDescriptor[5];
      Result[0-0] = new TDBXColumnDescriptor("PROCEDURE_NAME", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "WideString"), 26);
      Result[1-0] = new TDBXColumnDescriptor("PACKAGE_NAME", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "WideString"), 26);
      Result[2-0] = new TDBXColumnDescriptor("PROCEDURE_TYPE", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "WideString"), 26);
      Result[3-0] = new TDBXColumnDescriptor("PROCEDURE_SCHEMA", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "WideString"), 26);
      Result[4-0] = new TDBXColumnDescriptor("PROCEDURE_CATALOG", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "WideString"), 26);
      return Result;
    }
  
    /// <summary>PackageProcedureParameters</summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static TDBXColumnDescriptor[] CreatePackageProcedureParametersColumns()
    {
      // Sixteen entries, one more than ProcedureParameters, because PACKAGE_NAME is inserted at
      // index 2. Every later column moves up one: DATA_TYPE goes from 5 to 6, ORDINAL_POSITION
      // from 10 to 11, and SUB_TYPE from 14 to 15. A column added to only one of these two layouts
      // lands at different indices in each.
      TDBXColumnDescriptor[] Result = new TDBXColumnDescriptor[16];
      Result[0-0] = new TDBXColumnDescriptor("PARAMETER_NAME", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "WideString"), 26);
      Result[1-0] = new TDBXColumnDescriptor("PROCEDURE_NAME", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "WideString"), 26);
      Result[2-0] = new TDBXColumnDescriptor("PACKAGE_NAME", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "WideString"), 26);
      Result[3-0] = new TDBXColumnDescriptor("PROCEDURE_TYPE", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "WideString"), 26);
      Result[4-0] = new TDBXColumnDescriptor("PROCEDURE_SCHEMA", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "WideString"), 26);
      Result[5-0] = new TDBXColumnDescriptor("PROCEDURE_CATALOG", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "WideString"), 26);
      Result[6-0] = new TDBXColumnDescriptor("DATA_TYPE", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "WideString"), 26);
      Result[7-0] = new TDBXColumnDescriptor("COL_TYPE", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "Int64"), 6);
      Result[8-0] = new TDBXColumnDescriptor("PRECISION", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "Int64"), 6);
      Result[9-0] = new TDBXColumnDescriptor("SCALE", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "Int64"), 6);
      Result[10-0] = new TDBXColumnDescriptor("NULLABLE", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "Int64"), 4);
      Result[11-0] = new TDBXColumnDescriptor("ORDINAL_POSITION", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "Int64"), 6, true);
      Result[12-0] = new TDBXColumnDescriptor("CREATE_PARAMS", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "WideString"), 4, true);
      Result[13-0] = new TDBXColumnDescriptor("TYPE_NAME", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "WideString"), 4, true);
      Result[14-0] = new TDBXColumnDescriptor("FIELD_TYPE", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "Int64"), 4, true);
      Result[15-0] = new TDBXColumnDescriptor("SUB_TYPE", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "Int64"), 4, true);
      return Result;
    }
  
    /// <summary>PackageSources</summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static TDBXColumnDescriptor[] CreatePackageSourcesColumns()
    {
      // Same as Packages with PACKAGE_TYPE inserted at index 1, so PACKAGE_SCHEMA and
      // PACKAGE_CATALOG move to 2 and 3.
      TDBXColumnDescriptor[] Result = new TDBXColumnDescriptor[4];
      Result[0-0] = new TDBXColumnDescriptor("PACKAGE_NAME", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "WideString"), 26);
      Result[1-0] = new TDBXColumnDescriptor("PACKAGE_TYPE", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "WideString"), 26);
      Result[2-0] = new TDBXColumnDescriptor("PACKAGE_SCHEMA", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "WideString"), 26);
      Result[3-0] = new TDBXColumnDescriptor("PACKAGE_CATALOG", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "WideString"), 26);
      return Result;
    }
  
    /// <summary>Users</summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static TDBXColumnDescriptor[] CreateUsersColumns()
    {
      TDBXColumnDescriptor[] Result = new TDBXColumnDescriptor[1];
      Result[0-0] = new TDBXColumnDescriptor("USER_NAME", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "WideString"), 26);
      return Result;
    }
  
    /// <summary>Roles</summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static TDBXColumnDescriptor[] CreateRolesColumns()
    {
      TDBXColumnDescriptor[] Result = new TDBXColumnDescriptor[1];
      Result[0-0] = new TDBXColumnDescriptor("ROLE_NAME", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "WideString"), 26);
      return Result;
    }
  
    /// <summary>ReservedWords</summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static TDBXColumnDescriptor[] CreateReservedWordsColumns()
    {
      TDBXColumnDescriptor[] Result = new TDBXColumnDescriptor[1];
      // This column name is in lower camel case and its type key is "String". Every other layout
      // uses upper-case names and "WideString" keys. Code that looks up this column by name must
      // use this exact spelling.
      Result[0-0] = new TDBXColumnDescriptor("reservedWord", Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataReader), "String"), 26);
      return Result;
    }
    /// <summary>
    /// Forwards to TObjectHelper, like every member below. Instance members pass this, and
    /// class-level members pass the Self metaclass.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void Free()
    {
      TObjectHelper.Free(this);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [return: TAliasType(typeof(ComponentClassType))] 
    public ComponentClassType ClassType()
    {
      return TObjectHelper.ClassType(this);
    }
    /// <summary>
    /// Class-level members take the metaclass as an explicit Self argument instead of an instance.
    /// They can therefore be called with ColumnsClass.Instance without creating a
    /// TDBXMetaDataCollectionColumns.
    /// </summary>
    [TMethodAttribute(4u)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static System.String ClassName(ColumnsClass Self)
    {
      return TObjectHelper.ClassName(Self);
    }
    [TMethodAttribute(4u)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static System.Boolean ClassNameIs(ColumnsClass Self, System.String Name)
    {
      return TObjectHelper.ClassNameIs(Self, Name);
    }
    [TMethodAttribute(4u)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [return: TAliasType(typeof(ComponentClassType))] 
    public static ComponentClassType ClassParent(ColumnsClass Self)
    {
      return TObjectHelper.ClassParent(Self);
    }
    [TMethodAttribute(4u)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static System.Type ClassInfo(ColumnsClass Self)
    {
      return TObjectHelper.ClassInfo(Self);
    }
    [TMethodAttribute(4u)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static System.Boolean InheritsFrom(ColumnsClass Self, 
    ComponentClassType AClass
    )
    {
      return TObjectHelper.InheritsFrom(Self, AClass);
    }
    /// <summary>
    /// Returns a reflection MemberInfo rather than a code address. MethodName takes such a
    /// MemberInfo back, so the two are used as a pair.
    /// </summary>
    [TMethodAttribute(4u)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static System.Reflection.MemberInfo MethodAddress(ColumnsClass Self, System.String AName)
    {
      return TObjectHelper.MethodAddress(Self, AName);
    }
    [TMethodAttribute(4u)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static System.String MethodName(ColumnsClass Self, System.Reflection.MemberInfo ACode)
    {
      return TObjectHelper.MethodName(Self, ACode);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public System.Object FieldAddress(System.String AName)
    {
      return TObjectHelper.FieldAddress(this, AName);
    }
    /// <summary>
    /// Message is passed by ref, so the call may replace the caller's object, not only change its
    /// contents.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void Dispatch(ref 
    System.Object
    Message
    )
    {
      TObjectHelper.Dispatch(this, ref Message);
    }
  }
}
