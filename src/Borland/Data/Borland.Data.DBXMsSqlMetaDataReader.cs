using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace Borland.Data
{
    [Borland.Delphi.TUnitName("Borland.Data.DBXMsSqlMetaDataReader")]
    public partial class TDBXMsSqlCustomMetaDataReader : Borland.Data.TDBXBaseMetaDataReader
    {
      internal Borland.Data.TDBXSqlScanner Scanner;

      [MethodImpl(MethodImplOptions.NoInlining)]
      public override void Dispose()
      {
        // Guards against freeing the scanner and disposing the base twice.
        if (!this.Disposed_)
        {
          // FreeAndNil needs a by-ref object variable. The cleared reference is written back so
          // that Scanner is null afterwards.
          object scanner = this.Scanner;
          Borland.Vcl.Units.SysUtils.FreeAndNil(ref scanner);
          this.Scanner = scanner as Borland.Data.TDBXSqlScanner;
          base.Dispose();
          this.Disposed_ = true;
        }
      }

      /// <summary>
      /// Runs the synonym query with catalog, schema and synonym as named parameters. The result is
      /// wrapped in a cursor that splits each target into its parts.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public override Borland.Data.TDBXTableStorage FetchSynonyms([In] string Catalog, [In] string Schema,
          [In] string Synonym)
      {
        Borland.Data.TDBXTableStorage a, b;
        Borland.Data.TDBXColumnDescriptor[] f;
        string[] c = new string[3];
        c[0] = Strings.ResourceStrings.ResolveString(215248);
        c[1] = Strings.ResourceStrings.ResolveString(215276);
        c[2] = Strings.ResourceStrings.ResolveString(215302);
        string[] e = new string[3];
        e[0] = Catalog;
        e[1] = Schema;
        e[2] = Synonym;
        a = this.FContext.ExecuteQuery(this.SqlForSynonyms, c, e);
        f = Borland.Data.TDBXMetaDataCollectionColumns.CreateSynonymsColumns();
        // The cursor shares this reader's scanner, so the scanner must outlive the cursor.
        b = new TDBXMsSqlCustomMetaDataReader.TDBXMsSqlSynonymTableCursor(this.FContext, this.GetScanner(), f, a);
        return b;
      }

      /// <summary>
      /// Creates the scanner on first use with this reader's identifier-quoting settings, then
      /// reuses it.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal Borland.Data.TDBXSqlScanner GetScanner()
      {
        if (this.Scanner == null)
        {
          this.Scanner = new Borland.Data.TDBXSqlScanner(this.SqlIdentifierQuoteChar,
            this.SqlIdentifierQuotePrefix, this.SqlIdentifierQuoteSuffix);
        }
        return this.Scanner;
      }

      /// <summary>
      /// Forces the unit's class constructor to run before this type is used.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      static TDBXMsSqlCustomMetaDataReader()
      {
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXMsSqlMetaDataReader).TypeHandle);
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public TDBXMsSqlCustomMetaDataReader()
      {
      }

      /// <summary>
      /// Factory metadata that records this type and links it to the base reader factory.
      /// </summary>
      [CLSCompliant(false)]
      [ComVisible(false)]
      public class MetaDataReaderClassInfo : Borland.Data.TDBXBaseMetaDataReader.ReaderFactory
      {
        public static TDBXMsSqlCustomMetaDataReader.MetaDataReaderClassInfo Instance12;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MetaDataReaderClassInfo()
        {
          this.FInstanceTypeHandle = typeof(TDBXMsSqlCustomMetaDataReader).TypeHandle;
          this.FClassParent = Borland.Data.TDBXBaseMetaDataReader.ReaderFactory.Instance;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static MetaDataReaderClassInfo()
        {
          // Creates the shared instance first, then makes sure the reader type itself is
          // initialised.
          Instance12 = new TDBXMsSqlCustomMetaDataReader.MetaDataReaderClassInfo();
          RuntimeHelpers.RunClassConstructor(typeof(TDBXMsSqlCustomMetaDataReader).TypeHandle);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual object CreateInstance()
        {
          object a = new TDBXMsSqlCustomMetaDataReader();
          return a;
        }
      };

      public partial class TDBXMsSqlSynonymTableCursor : Borland.Data.TDBXBaseMetaDataReader.TDBXSanitizedTableCursor
      {
        internal Borland.Data.TDBXSqlScanner Scanner;
        internal string BaseCatalog;
        internal string BaseSchema;
        internal string BaseName;

        /// <summary>
        /// Clears the parsed parts so that the next row's target is parsed again on first access
        /// rather than reusing the previous row's values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool Next()
        {
          this.BaseCatalog = null;
          this.BaseSchema = null;
          this.BaseName = null;
          return base.Next();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool IsNull(int Ordinal)
        {
          this.CheckColumn(Ordinal, 0);
          // An empty BaseName means the current row has not been parsed yet, so parsing happens
          // lazily on the first access to any column.
          if (Borland.Data.Units.DBXPlatformUtil.StringIsNil(this.BaseName))
          {
            this.SizeColumns();
          }
          bool result;
          switch (Ordinal)
          {
            // Ordinals 3 to 5 are served from the parsed parts instead of the raw row.
            case 3:
            result = Borland.Data.Units.DBXPlatformUtil.StringIsNil(this.BaseCatalog);
            break;
            case 4:
            result = Borland.Data.Units.DBXPlatformUtil.StringIsNil(this.BaseSchema);
            break;
            case 5:
            result = Borland.Data.Units.DBXPlatformUtil.StringIsNil(this.BaseName);
            break;
            default:
            result = base.IsNull(Ordinal);
            break;
          }
          return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override System.String GetString(int Ordinal)
        {
          // Same lazy parse as in IsNull, so values are available whichever accessor is called
          // first.
          if (Borland.Data.Units.DBXPlatformUtil.StringIsNil(this.BaseName))
          {
            this.SizeColumns();
          }
          System.String result;
          switch (Ordinal)
          {
            case 3:
            result = this.BaseCatalog;
            break;
            case 4:
            result = this.BaseSchema;
            break;
            case 5:
            result = this.BaseName;
            break;
            default:
            result = base.GetString(Ordinal);
            break;
          }
          return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override int FindStringSize([In] int Ordinal,
            [In] Borland.Data.TDBXColumnDescriptor[] SourceColumns)
        {
          // Ordinals 3 to 5 hold parts of one target name, so their size is looked up by shifting
          // them down onto ordinals 0 to 2. Ordinal 4, for example, is sized like ordinal 1.
          int a = Ordinal;
          if (Ordinal >= 3)
          {
            a = Ordinal - 3;
          }
          return base.FindStringSize(a, SourceColumns);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SizeColumns()
        {
          int a;
          System.String s = base.GetString(3);
          this.Scanner.Init(s);
          a = this.Scanner.NextToken();
          if (a == -2)
          {
            // Each pass rotates catalog <- schema <- name. The loop continues while the token is
            // an identifier (-2), consuming an optional '.' symbol (-9) between identifiers.
            do
            {
              this.BaseCatalog = this.BaseSchema;
              this.BaseSchema = this.BaseName;
              this.BaseName = this.Scanner.Id;
              a = this.Scanner.NextToken();
              if (a == -9 && this.Scanner.Symbol == '.')
              {
                a = this.Scanner.NextToken();
              }
            }
            while (a == -2);
          }
          // If the target has only one or two parts, the missing schema and catalog are taken from
          // the synonym's own columns 1 and 0.
          if (Borland.Data.Units.DBXPlatformUtil.StringIsNil(this.BaseSchema))
          {
            this.BaseSchema = base.GetString(1);
          }
          if (Borland.Data.Units.DBXPlatformUtil.StringIsNil(this.BaseCatalog))
          {
            this.BaseCatalog = base.GetString(0);
          }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static TDBXMsSqlSynonymTableCursor()
        {
          RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXMsSqlMetaDataReader).TypeHandle);
        }

        /// <summary>
        /// Factory metadata for the synonym cursor, linked to the sanitized cursor factory.
        /// </summary>
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class SynonymCursorClassInfo :
          Borland.Data.TDBXBaseMetaDataReader.TDBXSanitizedTableCursor.SanitizedTableCursorFactory
        {
          public static TDBXMsSqlCustomMetaDataReader.TDBXMsSqlSynonymTableCursor.SynonymCursorClassInfo Instance11;

          [MethodImpl(MethodImplOptions.NoInlining)]
          public SynonymCursorClassInfo()
          {
            this.FInstanceTypeHandle = typeof(TDBXMsSqlCustomMetaDataReader.TDBXMsSqlSynonymTableCursor).TypeHandle;
            this.FClassParent =
              Borland.Data.TDBXBaseMetaDataReader.TDBXSanitizedTableCursor.SanitizedTableCursorFactory.Instance;
          }

          [MethodImpl(MethodImplOptions.NoInlining)]
          static SynonymCursorClassInfo()
          {
            Instance11 = new TDBXMsSqlCustomMetaDataReader.TDBXMsSqlSynonymTableCursor.SynonymCursorClassInfo();
            RuntimeHelpers.RunClassConstructor(
              typeof(TDBXMsSqlCustomMetaDataReader.TDBXMsSqlSynonymTableCursor).TypeHandle);
          }

          [MethodImpl(MethodImplOptions.NoInlining)]
          public virtual object CreateInstance([In] Borland.Data.TDBXProviderContext Context,
              [In] Borland.Data.TDBXSqlScanner Scanner, [In] Borland.Data.TDBXColumnDescriptor[] Columns,
              [In] Borland.Data.TDBXTableStorage Cursor)
          {
            object a = new TDBXMsSqlCustomMetaDataReader.TDBXMsSqlSynonymTableCursor(Context, Scanner, Columns, Cursor);
            return a;
          }
        };
      };
    };
}
