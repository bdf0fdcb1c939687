using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Borland.Data
{
  public partial class TDBXOracleCustomMetaDataReader
  {
    public partial class TDBXOracleColumnsCursor
    {
      /// <summary>
      /// Sanitizes the raw Oracle columns query under the standard Columns layout; the provider's
      /// context names the platform types.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public TDBXOracleColumnsCursor ([In] TDBXOracleCustomMetaDataReader Provider, [In] TDBXColumnDescriptor[] Columns, [In] TDBXTableStorage Cursor)
        : base(Provider.FContext, TDBXMetaDataCollectionIndex.Columns, TDBXMetaDataCollectionName.Columns, Columns, Cursor)
      {
      }
    }

    public partial class TDBXOracleIndexColumnsCursor
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      public TDBXOracleIndexColumnsCursor ([In] TDBXOracleCustomMetaDataReader Provider, [In] TDBXColumnDescriptor[] Columns, [In] TDBXTableStorage Cursor)
        : base(Provider.FContext, TDBXMetaDataCollectionIndex.IndexColumns, TDBXMetaDataCollectionName.IndexColumns, Columns, Cursor)
      {
      }
    }
  }
}
