namespace XmlDocumentModels
{
    using System.Runtime.InteropServices;
    [StructLayout(LayoutKind.Auto)]
    internal struct XmlDocumentPair
    {
        /// <summary>
        /// Interface references; copies share both documents.
        /// </summary>
        public Elrevia.Vcl.IXMLDocument FirstDocument;
        public Elrevia.Vcl.IXMLDocument SecondDocument;
    }
}
