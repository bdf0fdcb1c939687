/*
 * Pairs a TXMLSchemaItems collection with a SchemaName string in one struct.
 */
namespace SchemaModels
{
    using System;
    using System.Runtime.InteropServices;
    [StructLayout(LayoutKind.Auto)]
    internal struct SchemaHolder
    {
        public Borland.Vcl.TXMLSchemaItems SchemaItems;
        public System.String SchemaName;
    }
}
