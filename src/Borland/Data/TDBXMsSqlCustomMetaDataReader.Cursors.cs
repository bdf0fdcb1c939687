using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Borland.Data
{
    public partial class TDBXMsSqlCustomMetaDataReader
    {
      public partial class TDBXMsSqlSynonymTableCursor
      {
        /// <summary>
        /// Sanitizes the synonyms query under the Synonyms layout. Scanner, the reader's, parses
        /// each synonym's target into its catalog, schema and name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TDBXMsSqlSynonymTableCursor([In] TDBXProviderContext Context, [In] TDBXSqlScanner Scanner, [In] TDBXColumnDescriptor[] Columns, [In] TDBXTableStorage Cursor)
          : base(Context, TDBXMetaDataCollectionIndex.Synonyms, TDBXMetaDataCollectionName.Synonyms, Columns, Cursor)
        {
          this.Scanner = Scanner;
        }
      }
    }
}
