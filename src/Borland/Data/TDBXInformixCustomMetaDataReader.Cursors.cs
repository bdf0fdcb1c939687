using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;

namespace Borland.Data
{
	public partial class TDBXInformixCustomMetaDataReader
	{
		public partial class TDBXInformixColumnsCursor
		{
			/// <summary>
			/// Sanitizes the raw Informix columns query under the standard Columns layout. Reader
			/// supplies the cached data types that resolve the type names.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public TDBXInformixColumnsCursor([In] TDBXInformixCustomMetaDataReader Reader, [In] TDBXColumnDescriptor[] Columns, [In] TDBXTableStorage Cursor)
				: base(Reader.FContext, TDBXMetaDataCollectionIndex.Columns, TDBXMetaDataCollectionName.Columns, Columns, Cursor)
			{
				this.Reader = Reader;
			}
		}

		public partial class TDBXInformixIndexColumnsCursor
		{
			/// <summary>
			/// ColumnIndex starts past the last key part, so the first Next moves the source cursor
			/// to its first row and returns part 0 of it.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public TDBXInformixIndexColumnsCursor([In] TDBXInformixCustomMetaDataReader Provider, [In] TDBXColumnDescriptor[] Columns, [In] TDBXTableStorage Cursor)
				: base(Provider.FContext, TDBXMetaDataCollectionIndex.IndexColumns, TDBXMetaDataCollectionName.IndexColumns, Columns, Cursor)
			{
				ColumnIndex = MaxKeyParts;
			}
		}

		public partial class TDBXInformixForeignKeyColumnsCursor
		{
			/// <summary>As with the index columns cursor, the first Next reads the first source row.</summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public TDBXInformixForeignKeyColumnsCursor([In] TDBXInformixCustomMetaDataReader Reader, [In] TDBXColumnDescriptor[] Columns, [In] TDBXTableStorage Cursor)
				: base(Reader.FContext, TDBXMetaDataCollectionIndex.ForeignKeyColumns, TDBXMetaDataCollectionName.ForeignKeyColumns, Columns, Cursor)
			{
				ColumnIndex = MaxKeyParts;
			}
		}

		public partial class TDBXInformixProcedureParametersCursor
		{
			/// <summary>
			/// Cursor is the procedure source query; it is owned through SourceCursor (Close frees
			/// it), so the base is given none. Parameter, when set, keeps only the parameter of that
			/// name. The first Next reads the first source row (NeedsAdvance).
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public TDBXInformixProcedureParametersCursor([In] TDBXInformixCustomMetaDataReader Reader, [In] TDBXColumnDescriptor[] Columns, [In] string Parameter, [In] TDBXTableStorage Cursor)
				: base(Reader.FContext, TDBXMetaDataCollectionIndex.ProcedureParameters, TDBXMetaDataCollectionName.ProcedureParameters, Columns, null)
			{
				this.Reader = Reader;
				NameFilter = Parameter;
				SourceCursor = Cursor;
				Parameters = new ArrayList();
				ProcedureText = new StringBuilder();
				NeedsAdvance = true;
				CurrentIndex = 0;
			}
		}
	}
}
