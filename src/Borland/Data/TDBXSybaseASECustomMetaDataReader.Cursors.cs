using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Borland.Data
{
  public abstract partial class TDBXSybaseASECustomMetaDataReader
  {
    public partial class TDBXSybaseASEForeignKeyColumnsCursor
    {
      /// <summary>
      /// Cursor1 is the first foreign key columns query, sanitized under the ForeignKeyColumns
      /// layout; Cursor2 is the second query, read in step with it. RowIndex and GroupSize stay 0.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public TDBXSybaseASEForeignKeyColumnsCursor([In] TDBXSybaseASECustomMetaDataReader Provider, [In] TDBXColumnDescriptor[] Columns, [In] TDBXTableStorage Cursor1, [In] TDBXTableStorage Cursor2)
        : base(Provider.FContext, TDBXMetaDataCollectionIndex.ForeignKeyColumns, TDBXMetaDataCollectionName.ForeignKeyColumns, Columns, Cursor1)
      {
        SecondaryCursor = Cursor2;
      }
    }
  }
}
