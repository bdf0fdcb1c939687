/*
 * Loads an XML document from the stream held in SourceStream rather than from a file or string.
 * Setting Active to true creates an empty DOM document, rewinds the stream and parses it with an
 * XmlTextReader into the underlying CLR document. If that fails, the partial document is released
 * and the exception rethrown, while setting Active to false simply releases the document.
 * SourceStream must be assigned before activation.
 */
using System;
using Borland.Vcl;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace WfsXmlDocuments
{
    internal class StreamXmlDocument : TXMLDocument
    {
        protected internal TStream SourceStream;
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void SetActive([In] bool value)
        {
            if (value) {
                CheckDOM();
                DOMDocument = DOMImplementation.createDocument("", "", null);
                try {
                    // Rewinding lets each activation read the same stream from the start, wherever
                    // earlier reads left it.
                    SourceStream.Position = 0L;
                    System.Xml.XmlTextReader reader = new System.Xml.XmlTextReader((System.IO.Stream)SourceStream);
                    try {
                        // DocSource is xdsNone while AssignParseOptions runs, and is marked as
                        // stream-based only afterwards, just before the load.
                        DocSource = TXMLDocumentSource.xdsNone;
                        AssignParseOptions();
                        DocSource = TXMLDocumentSource.xdsStream;
                        // Documents containing a DTD are allowed to load, but with no resolver
                        // external references are not fetched.
                        reader.ProhibitDtd = false;
                        reader.XmlResolver = null;
                        (DOMDocument as TCLRDOMDocument).CLRDocument.Load(reader);
                        // A freshly loaded document starts out marked as unmodified.
                        SetModified(false);
                    } finally {
                        reader.Close();
                    }
                } catch (Exception e) {
                    Exception error = e;
                    Borland.Delphi.Units.System.ExceptionObject = error;
                    // ReleaseDoc(false) drops the half-built DOM, and the original exception is
                    // then rethrown unchanged.
                    ReleaseDoc(false);
                    throw;
                }
            } else {
                ReleaseDoc(true);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static StreamXmlDocument()
        {
            Bootstrap.RuntimeInitializer.Initialize();
            RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisFileWFS).TypeHandle);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StreamXmlDocument(System.ComponentModel.Component owner) : base(owner)
        {
            Bootstrap.RuntimeInitializer.Initialize();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StreamXmlDocument([In] string fileName) : base(fileName)
        {
            Bootstrap.RuntimeInitializer.Initialize();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StreamXmlDocument() : base()
        {
            Bootstrap.RuntimeInitializer.Initialize();
        }

        [CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class Factory : TXMLDocument.TXMLDocumentFactory
        {
            public static StreamXmlDocument.Factory Instance;
            [MethodImpl(MethodImplOptions.NoInlining)]
            public Factory() : base()
            {
                Bootstrap.RuntimeInitializer.Initialize();
                this.FInstanceTypeHandle = typeof(StreamXmlDocument).TypeHandle;
                this.FClassParent = TXMLDocument.TXMLDocumentFactory.Instance;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            static Factory()
            {
                Bootstrap.RuntimeInitializer.Initialize();
                // Instance is created in the static constructor, and its parent link points at the
                // base XML document factory.
                Instance = new StreamXmlDocument.Factory();
                RuntimeHelpers.RunClassConstructor(typeof(StreamXmlDocument).TypeHandle);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override object CreateInstance(System.ComponentModel.Component owner)
            {
                object result = new StreamXmlDocument(owner);
                return result;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object CreateInstance([In] string fileName)
            {
                object result = new StreamXmlDocument(fileName);
                return result;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object CreateInstance()
            {
                object result = new StreamXmlDocument();
                return result;
            }
        }
    }
}
