namespace Borland.Data
{
  using Borland.Delphi;
  using Borland.Data;
  using System;
  using System.Runtime.InteropServices;

  /// <summary>DBExpress MetaData reader for Sybase</summary>
  [TUnitName("Borland.Data.DBXSybaseASEMetaDataReader")]
  public abstract partial class TDBXSybaseASECustomMetaDataReader : Borland.Data.TDBXBaseMetaDataReader
  {
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static @TDBXSybaseASECustomMetaDataReader() { Bootstrap.RuntimeInitializer.Initialize();System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXSybaseASEMetaDataReader).TypeHandle); }

    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public @TDBXSybaseASECustomMetaDataReader() { Bootstrap.RuntimeInitializer.Initialize(); }

    public partial class @TDBXSybaseASEForeignKeyColumnsCursor : Borland.Data.TDBXBaseMetaDataReader.@TDBXSanitizedTableCursor
    {
      [CLSCompliant(false)]
      [ComVisible(false)]
      public class ForeignKeyColumnsCursorMetaclass : Borland.Data.TDBXBaseMetaDataReader.TDBXSanitizedTableCursor.SanitizedTableCursorFactory
      {
        /// <summary>
        /// The single factory instance is created before the cursor's class constructor runs, so
        /// Instance32 is set once the factory type is initialised.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static ForeignKeyColumnsCursorMetaclass() { Bootstrap.RuntimeInitializer.Initialize();Instance32 = new ForeignKeyColumnsCursorMetaclass();System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDBXSybaseASECustomMetaDataReader.TDBXSybaseASEForeignKeyColumnsCursor).TypeHandle); }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ForeignKeyColumnsCursorMetaclass() { Bootstrap.RuntimeInitializer.Initialize();FInstanceTypeHandle = typeof(TDBXSybaseASECustomMetaDataReader.TDBXSybaseASEForeignKeyColumnsCursor).TypeHandle;FClassParent = Borland.Data.TDBXBaseMetaDataReader.TDBXSanitizedTableCursor.SanitizedTableCursorFactory.Instance;}
        
        public static TDBXSybaseASECustomMetaDataReader.TDBXSybaseASEForeignKeyColumnsCursor.ForeignKeyColumnsCursorMetaclass Instance32;

        /// <summary>
        /// This builds the combined cursor from the two query results and the column descriptors.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal virtual object CreateCursor([In] TDBXSybaseASECustomMetaDataReader Provider, [In] Borland.Data.TDBXColumnDescriptor[] Columns, [In] Borland.Data.TDBXTableStorage Cursor1, [In] Borland.Data.TDBXTableStorage Cursor2) { object result = new Borland.Data.TDBXSybaseASECustomMetaDataReader.TDBXSybaseASEForeignKeyColumnsCursor(Provider, Columns, Cursor1, Cursor2);return result; }
      };
      
      /// <summary>
      /// This is the second query's result. It is stepped in lockstep with FCursor and read for
      /// ordinal 9.
      /// </summary>
      internal Borland.Data.TDBXTableStorage SecondaryCursor;
      /// <summary>
      /// RowIndex and GroupSize both start at 0. The first Next therefore makes RowIndex 1, which
      /// is &gt;= 0, so it fetches the first row before anything is read.
      /// </summary>
      internal System.Int32 RowIndex;
      internal System.Int32 GroupSize;
      /// <summary>
      /// In each row the query returns, column 10 holds how many key columns the row carries. The
      /// names themselves sit in consecutive columns starting at 11.
      /// </summary>
      internal const System.Byte CountColumnOrdinal = 10;
      internal const System.Byte FirstDataOrdinal = 11;

      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static @TDBXSybaseASEForeignKeyColumnsCursor() { Bootstrap.RuntimeInitializer.Initialize();System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXSybaseASEMetaDataReader).TypeHandle); }

      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override System.Boolean Next()
      {
        // Each call moves to the next column of the current foreign key. When a key's columns are
        // used up, both cursors advance one row. The loop repeats so that rows with a count of
        // zero are skipped instead of being returned as empty rows.
        do
        {
          RowIndex++;
          if (RowIndex >= GroupSize)
          {
            // Both cursors advance together. Row n of the second result is taken to describe the
            // same foreign key as row n of the first, so both queries must return their rows in
            // the same order.
            if (!base.Next()) return false;
            // If the second result runs out first, enumeration ends even when the first still has
            // rows.
            if (!SecondaryCursor.Next()) return false;
            RowIndex = 0;
            // The group size is taken from the first cursor only. The second cursor's count column
            // is never compared with it.
            GroupSize = FCursor.GetAsInt32(CountColumnOrdinal);
          }
        } while (RowIndex >= GroupSize);
        return true;
      }

      /// <summary>
      /// Ordinal 4 is read from the first cursor and ordinal 9 from the second, both at 11 +
      /// RowIndex. For example, RowIndex 2 reads column 13 of each. Every other ordinal comes from
      /// the underlying row unchanged.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override System.Boolean IsNull(System.Int32 Ordinal) { System.Boolean result;switch (Ordinal){case 4:result = FCursor.IsNull(FirstDataOrdinal + RowIndex); break;case 9:result = SecondaryCursor.IsNull(FirstDataOrdinal + RowIndex); break;default:result = base.IsNull(Ordinal); break;}return result; }

      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override System.String GetString(System.Int32 Ordinal) { System.String result;switch (Ordinal){case 4:result = FCursor.GetAsString(FirstDataOrdinal + RowIndex); break;case 9:result = SecondaryCursor.GetAsString(FirstDataOrdinal + RowIndex); break;default:result = base.GetString(Ordinal); break;}return result; }

      /// <summary>
      /// Ordinal 10 reports the 1-based position of the column within its key. RowIndex 0 gives 1,
      /// RowIndex 2 gives 3.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override System.Int32 GetInt32(System.Int32 Ordinal) { System.Int32 result;switch (Ordinal){case CountColumnOrdinal:result = (RowIndex + 1); break;default:result = base.GetInt32(Ordinal); break;}return result; }
    };
    
    /// <summary>
    /// Subclasses supply the second query. It runs with the same eight parameter names and values
    /// as the first.
    /// </summary>
    protected internal abstract System.String GetSqlForForeignKeyColumnsPart2();

    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override Borland.Data.TDBXTableStorage FetchForeignKeyColumns([In] System.String Catalog, [In] System.String Schema, [In] System.String Table, [In] System.String ForeignKeyName, [In] System.String PrimaryCatalog, [In] System.String PrimarySchema, [In] System.String PrimaryTable, [In] System.String PrimaryKeyName)
    {
      // The two arrays are parallel. Entry i of paramNames names the value at entry i of
      // paramValues, so their order must stay the same.
      System.String[] paramNames = new System.String[8];
      System.String[] paramValues = new System.String[8];
      Borland.Data.TDBXTableStorage cursor;
      Borland.Data.TDBXTableStorage cursorPart2;
      Borland.Data.TDBXColumnDescriptor[] columns;
      paramNames[0] = Strings.ResourceStrings.ResolveString(304042);
      paramNames[1] = Strings.ResourceStrings.ResolveString(304070);
      paramNames[2] = Strings.ResourceStrings.ResolveString(304096);
      paramNames[3] = Strings.ResourceStrings.ResolveString(304120);
      paramNames[4] = Strings.ResourceStrings.ResolveString(304156);
      paramNames[5] = Strings.ResourceStrings.ResolveString(304200);
      paramNames[6] = Strings.ResourceStrings.ResolveString(304242);
      paramNames[7] = Strings.ResourceStrings.ResolveString(304282);
      paramValues[0] = @Catalog;
      paramValues[1] = @Schema;
      paramValues[2] = @Table;
      paramValues[3] = @ForeignKeyName;
      paramValues[4] = @PrimaryCatalog;
      paramValues[5] = @PrimarySchema;
      paramValues[6] = @PrimaryTable;
      paramValues[7] = @PrimaryKeyName;
      // Both queries are executed before the combined cursor is built. If the second one throws,
      // the first cursor is never handed to the combined cursor.
      cursor = FContext.ExecuteQuery(SqlForForeignKeyColumns, paramNames, paramValues);
      cursorPart2 = FContext.ExecuteQuery(SqlForForeignKeyColumnsPart2, paramNames, paramValues);
      columns = Borland.Data.TDBXMetaDataCollectionColumns.CreateForeignKeyColumnsColumns();
      Borland.Data.TDBXTableStorage result = new Borland.Data.TDBXSybaseASECustomMetaDataReader.TDBXSybaseASEForeignKeyColumnsCursor(this, columns, cursor, cursorPart2);
      return result;
    }

    /// <summary>
    /// The getter calls the abstract method each time it is read, so the SQL text comes from the
    /// concrete reader.
    /// </summary>
    protected internal System.String @SqlForForeignKeyColumnsPart2
    {
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return GetSqlForForeignKeyColumnsPart2(); }
    }
    
    [CLSCompliant(false)]
    [ComVisible(false)]
    public class SybaseAseReaderMetaclass : Borland.Data.TDBXBaseMetaDataReader.ReaderFactory
    {
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static SybaseAseReaderMetaclass() { Bootstrap.RuntimeInitializer.Initialize();Instance33 = new SybaseAseReaderMetaclass();System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDBXSybaseASECustomMetaDataReader).TypeHandle); }

      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public SybaseAseReaderMetaclass() { Bootstrap.RuntimeInitializer.Initialize();FInstanceTypeHandle = typeof(TDBXSybaseASECustomMetaDataReader).TypeHandle;FClassParent = Borland.Data.TDBXBaseMetaDataReader.ReaderFactory.Instance;}
      
      public static TDBXSybaseASECustomMetaDataReader.SybaseAseReaderMetaclass Instance33;

      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public virtual object CreateInstance() { return null; }
    };
  }
}
