/*
 * Pairs two IXMLDocument references, FirstDocument and SecondDocument, in one struct.
 */
namespace XmlDocumentModels
{
    using System.Runtime.InteropServices;
    [StructLayout(LayoutKind.Auto)]
    internal struct XmlDocumentPair
    {
        public Borland.Vcl.IXMLDocument FirstDocument;
        public Borland.Vcl.IXMLDocument SecondDocument;
    }
}
