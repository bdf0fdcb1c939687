using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Borland.Data
{
    public partial class TDBXInterbaseCustomMetaDataReader
    {
        public partial class TDBXInterbaseTypeFilterCursor
        {
            /// <summary>
            /// OrdinalFieldType is the source column with the server's field type code (read as
            /// OrdinalDataType). OrdinalSubType is the source column with the sub-type; the queries
            /// place it at the ordinal that the target layout gives the DbxDataType column, so it
            /// also serves as OrdinalFieldType, from which the derived type columns are counted.
            /// OrdinalDefaultValue -1 means the collection has no default value column.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public TDBXInterbaseTypeFilterCursor([In] TDBXInterbaseCustomMetaDataReader Provider, [In] Int32 MetadataCollectionIndex, [In] string MetadataCollectionName, [In] TDBXColumnDescriptor[] Columns, [In] TDBXTableStorage Cursor, [In] Int32 OrdinalTypeName, [In] Int32 OrdinalFieldType, [In] Int32 OrdinalSubType, [In] Int32 OrdinalScale, [In] Int32 OrdinalDefaultValue)
                : base(Provider.FContext, MetadataCollectionIndex, MetadataCollectionName, Columns, Cursor)
            {
                Owner = Provider;
                this.OrdinalTypeName = OrdinalTypeName;
                this.OrdinalDataType = OrdinalFieldType;
                this.OrdinalFieldType = OrdinalSubType;
                this.OrdinalSubType = OrdinalSubType;
                this.OrdinalScale = OrdinalScale;
                this.OrdinalDefaultValue = OrdinalDefaultValue;
            }
        }
    }
}
