using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Bootstrap;

namespace Borland.Data
{
  [TUnitName("Borland.Data.DBXOracleMetaDataReader")]
  public partial class TDBXOracleCustomMetaDataReader : TDBXBaseMetaDataReader
  {
    /// <summary>
    /// The class-reference object for the Oracle reader. Its parent link points to the base reader
    /// factory.
    /// </summary>
    [System.CLSCompliant(false)] [ComVisible(false)]
    public class OracleMetaDataReaderClass : TDBXBaseMetaDataReader.ReaderFactory
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      public OracleMetaDataReaderClass ()
      {
        Bootstrap.RuntimeInitializer.Initialize();
        FInstanceTypeHandle = typeof(TDBXOracleCustomMetaDataReader).TypeHandle;
        FClassParent = TDBXBaseMetaDataReader.ReaderFactory.Instance;
      }

      public static TDBXOracleCustomMetaDataReader.OracleMetaDataReaderClass Instance30;
      [MethodImpl(MethodImplOptions.NoInlining)]
      static OracleMetaDataReaderClass ()
      {
        Bootstrap.RuntimeInitializer.Initialize();
        // The singleton is created before the outer class constructor runs, so Instance30 is
        // already set when the outer type initializes.
        Instance30 = new TDBXOracleCustomMetaDataReader.OracleMetaDataReaderClass();
        RuntimeHelpers.RunClassConstructor(typeof(TDBXOracleCustomMetaDataReader).TypeHandle);
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public virtual object CreateInstance ()
      {
        object result;

        result = new TDBXOracleCustomMetaDataReader();
        return result;
      }

    } // class OracleMetaDataReaderClass

    /// <summary>
    /// Runs SqlForColumns with three named parameters bound from Catalog, Schema and Table, in that
    /// order. The parameter names and the values must stay in matching positions.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override TDBXTableStorage FetchColumns (string Catalog, string Schema, string Table)
    {
      TDBXTableStorage result, cursor;
      string[] pvar = new string[3];
      pvar[0] = Strings.ResourceStrings.ResolveString(248092);
      pvar[1] = Strings.ResourceStrings.ResolveString(248120);
      pvar[2] = Strings.ResourceStrings.ResolveString(248146);
      string[] virtualOwner = new string[] { Catalog, Schema, Table };
      cursor = FContext.ExecuteQuery(SqlForColumns, pvar, virtualOwner);
      TDBXColumnDescriptor[] columns = TDBXMetaDataCollectionColumns.CreateColumnsColumns();
      // The raw cursor is wrapped twice. The Oracle columns cursor trims ordinal 8, and the outer
      // columns table cursor is built with false as its second argument.
      result = new TDBXColumnsTableCursor(this, false, new TDBXOracleCustomMetaDataReader.TDBXOracleColumnsCursor(this, columns, cursor));
      return result;
    }

    /// <summary>
    /// Runs SqlForIndexColumns with four parameters bound from Catalog, Schema, Table and Index, in
    /// that order. The returned cursor rewrites index column names.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override TDBXTableStorage FetchIndexColumns (string Catalog, string Schema, string Table, string Index)
    {
      TDBXTableStorage result, cursor;
      string[] pvar = new string[4];
      pvar[0] = Strings.ResourceStrings.ResolveString(248170);
      pvar[1] = Strings.ResourceStrings.ResolveString(248198);
      pvar[2] = Strings.ResourceStrings.ResolveString(248224);
      pvar[3] = Strings.ResourceStrings.ResolveString(248248);
      string[] virtualOwner = new string[] { Catalog, Schema, Table, Index };
      cursor = FContext.ExecuteQuery(SqlForIndexColumns, pvar, virtualOwner);
      TDBXColumnDescriptor[] columns = TDBXMetaDataCollectionColumns.CreateIndexColumnsColumns();
      result = new TDBXOracleCustomMetaDataReader.TDBXOracleIndexColumnsCursor(this, columns, cursor);
      return result;
    }

    public partial class TDBXOracleColumnsCursor : TDBXBaseMetaDataReader.TDBXSanitizedTableCursor
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      public override string GetString (int Ordinal)
      {
        string result;
        // Ordinal 8 has surrounding whitespace trimmed before it is returned. All other ordinals
        // pass through the base cursor unchanged.
        if (Ordinal == 8)
          result = Borland.Vcl.Units.SysUtils.Trim(base.GetString(Ordinal));
        else
          result = base.GetString(Ordinal);
        return result;
      }

      /// <summary>
      /// Factory that creates Oracle column cursors. Its parent link points to the sanitized cursor
      /// factory.
      /// </summary>
      [ComVisible(false)] [CLSCompliant(false)]
      public class OracleColumnsCursorClass : TDBXBaseMetaDataReader.TDBXSanitizedTableCursor.SanitizedTableCursorFactory
      {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public OracleColumnsCursorClass ()
        {
          Bootstrap.RuntimeInitializer.Initialize();
          FInstanceTypeHandle = typeof(TDBXOracleCustomMetaDataReader.TDBXOracleColumnsCursor).TypeHandle;
          FClassParent = TDBXBaseMetaDataReader.TDBXSanitizedTableCursor.SanitizedTableCursorFactory.Instance;
        }

        public static TDBXOracleCustomMetaDataReader.TDBXOracleColumnsCursor.OracleColumnsCursorClass Instance28;
        [MethodImpl(MethodImplOptions.NoInlining)]
        static OracleColumnsCursorClass ()
        {
          Bootstrap.RuntimeInitializer.Initialize();
          Instance28 = new TDBXOracleCustomMetaDataReader.TDBXOracleColumnsCursor.OracleColumnsCursorClass();
          RuntimeHelpers.RunClassConstructor(typeof(TDBXOracleCustomMetaDataReader.TDBXOracleColumnsCursor).TypeHandle);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual object CreateCursor (TDBXOracleCustomMetaDataReader Provider, TDBXColumnDescriptor[] Columns, TDBXTableStorage Cursor)
        {
          object result;

          result = new TDBXOracleCustomMetaDataReader.TDBXOracleColumnsCursor(Provider, Columns, Cursor);
          return result;
        }

      } // class OracleColumnsCursorClass

      [MethodImpl(MethodImplOptions.NoInlining)]
      static TDBXOracleColumnsCursor ()
      {
        Bootstrap.RuntimeInitializer.Initialize();
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXOracleMetaDataReader).TypeHandle);
      }

    } // class TDBXOracleColumnsCursor

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal override void PopulateDataTypes (TDBXObjectStore Hash, ArrayList Types, TDBXDataTypeDescription[] Descr)
    {
      // The base types are registered first, so the three entries added below overwrite any base
      // entry that has the same type name.
      base.PopulateDataTypes(Hash, Types, Descr);
      // Registers an extra type with type code 17. Later entries replace earlier ones under the
      // same key, so each name must stay distinct.
      TDBXDataTypeDescription name = new TDBXDataTypeDescription(Strings.ResourceStrings.ResolveString(248272), 17, 0L, null, null, 0, 0, null, null, null, null, 0);
      Hash[name.TypeName] = name;

      name = new TDBXDataTypeDescription(Strings.ResourceStrings.ResolveString(248296), 4, 0L, null, null, 0, 0, null, null, null, null, 0);
      Hash[name.TypeName] = name;

      name = new TDBXDataTypeDescription(Strings.ResourceStrings.ResolveString(248328), 6, 0L, null, null, 0, 0, null, null, null, null, 0);
      Hash[name.TypeName] = name;
    }

    public partial class TDBXOracleIndexColumnsCursor : TDBXBaseMetaDataReader.TDBXSanitizedTableCursor
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      public override string GetString (int Ordinal)
      {
        string result;
        // Only ordinal 4 (the column name) is rewritten. Every other ordinal is read through the
        // base cursor.
        if (Ordinal == 4)
          result = (ReadIndexColumnName());
        else
          result = base.GetString(Ordinal);
        return result;
      }

      /// <summary>
      /// Returns the name of one index column. When the flag column (ordinal 8) is non-zero, the
      /// stored column name is used as is. Otherwise the name comes from the definition column
      /// (ordinal 7).
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal string ReadIndexColumnName ()
      {
        string result;
        string parseNameFromExpression = null;
        if ((FCursor).GetAsInt32(8) != 0)
          result = base.GetString(4);
        else
        {
          parseNameFromExpression = (FCursor).GetString(7);
          if (!Borland.Data.Units.DBXPlatformUtil.StringIsNil(parseNameFromExpression))
          {
            if (parseNameFromExpression.Length > 0)
            {
              // Quotes are stripped only when the text is longer than two characters, starts and
              // ends with a double quote, and contains no space. For example, "ABC" becomes ABC,
              // while "A B" and "" are returned unchanged.
              if (parseNameFromExpression.Length > 2)
              {
                if (parseNameFromExpression[1 - 1] == '\"')
                {
                  if (parseNameFromExpression[parseNameFromExpression.Length - 1] == '\"')
                  {
                    if (parseNameFromExpression.IndexOf(' ') < 0)
                      parseNameFromExpression = Borland.Delphi.Units.System.CopyStringPart(parseNameFromExpression, 2, parseNameFromExpression.Length - 1 - 1);
                  }
                }
              }
            }
          }
          // A nil definition is returned as it is, and so is any text that fails one of the checks
          // above.
          result = parseNameFromExpression;
        }
        return result;
      }

      /// <summary>
      /// Factory that creates Oracle index column cursors. It follows the same initialization order
      /// as the columns cursor factory.
      /// </summary>
      [ComVisible(false)] [CLSCompliant(false)]
      public class OracleIndexColumnsCursorClass : TDBXBaseMetaDataReader.TDBXSanitizedTableCursor.SanitizedTableCursorFactory
      {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public OracleIndexColumnsCursorClass ()
        {
          Bootstrap.RuntimeInitializer.Initialize();
          FInstanceTypeHandle = typeof(TDBXOracleCustomMetaDataReader.TDBXOracleIndexColumnsCursor).TypeHandle;
          FClassParent = TDBXBaseMetaDataReader.TDBXSanitizedTableCursor.SanitizedTableCursorFactory.Instance;
        }

        public static TDBXOracleCustomMetaDataReader.TDBXOracleIndexColumnsCursor.OracleIndexColumnsCursorClass Instance29;
        [MethodImpl(MethodImplOptions.NoInlining)]
        static OracleIndexColumnsCursorClass ()
        {
          Bootstrap.RuntimeInitializer.Initialize();
          Instance29 = new TDBXOracleCustomMetaDataReader.TDBXOracleIndexColumnsCursor.OracleIndexColumnsCursorClass();
          RuntimeHelpers.RunClassConstructor(typeof(TDBXOracleCustomMetaDataReader.TDBXOracleIndexColumnsCursor).TypeHandle);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual object CreateCursor (TDBXOracleCustomMetaDataReader Provider, TDBXColumnDescriptor[] Columns, TDBXTableStorage Cursor)
        {
          object result;

          result = new TDBXOracleCustomMetaDataReader.TDBXOracleIndexColumnsCursor(Provider, Columns, Cursor);
          return result;
        }

      } // class OracleIndexColumnsCursorClass

      /// <summary>
      /// These ordinals are used as literals in ReadIndexColumnName: 7 is the definition and 8 is
      /// the flag. Any change here must be made in both places.
      /// </summary>
      internal const byte DefinitionOrdinal = 7;
      internal const byte FlagOrdinal = 8;
      [MethodImpl(MethodImplOptions.NoInlining)]
      static TDBXOracleIndexColumnsCursor ()
      {
        Bootstrap.RuntimeInitializer.Initialize();
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXOracleMetaDataReader).TypeHandle);
      }

    } // class TDBXOracleIndexColumnsCursor

    /// <summary>
    /// Forces the unit's type initializer to run, so unit-level state is ready before any reader is
    /// used.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    static TDBXOracleCustomMetaDataReader ()
    {
      Bootstrap.RuntimeInitializer.Initialize();
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXOracleMetaDataReader).TypeHandle);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public TDBXOracleCustomMetaDataReader ()
    {
      Bootstrap.RuntimeInitializer.Initialize();
    }

  } // class TDBXOracleCustomMetaDataReader

} // namespace Borland.Data
