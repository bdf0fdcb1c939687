/*
 * Loads an XML document from the TStream held in DataStream rather than from a file name or text.
 * Activating the document builds an empty DOM, rewinds the stream and parses it into the
 * underlying CLR document, and deactivating releases the document. DataStream must be assigned
 * before activation.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.CompilerServices;
using System.Xml;
using Borland.Vcl;

namespace XmlDocuments
{
	internal class StreamXmlDocument : TXMLDocument
	{
		public class StreamXmlDocumentFactory : TXMLDocument.TXMLDocumentFactory
		{
			
			public new static StreamXmlDocumentFactory Instance;
			
			public StreamXmlDocumentFactory()
			{
				FInstanceTypeHandle = typeof(StreamXmlDocument).TypeHandle;
				FClassParent = TXMLDocument.TXMLDocumentFactory.Instance;
			}
			
			static StreamXmlDocumentFactory()
			{
				Instance = new StreamXmlDocumentFactory();
			}
			
			public override object CreateInstance(Component owner)
			{
				object result = new StreamXmlDocument(owner);
				return result;
			}
			
			public virtual object CreateInstance(string fileName)
			{
				object result = new StreamXmlDocument(fileName);
				return result;
			}
			
			public new virtual object CreateInstance()
			{
				object result = new StreamXmlDocument();
				return result;
			}
		}
		protected internal TStream DataStream;
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void SetActive(bool value)
		{
			if ( value )
			{
				CheckDOM();
				DOMDocument = DOMImplementation.createDocument("","",null);
				
				try
				{
					// Rewinding lets the same stream be loaded again after earlier reads; a null
					// DataStream throws here and goes through the catch below.
					DataStream.Position = 0;
					XmlTextReader reader = new XmlTextReader((Stream)DataStream);
					
					try
					{
						// AssignParseOptions runs while the source is marked xdsNone, and only
						// then is the source recorded as a stream.
						DocSource = TXMLDocumentSource.xdsNone;
						AssignParseOptions();
						DocSource = TXMLDocumentSource.xdsStream;
						// DTDs are allowed, but with no resolver set, external DTD files and
						// entities are not fetched.
						reader . ProhibitDtd = false;
						reader.XmlResolver = null;
						(DOMDocument as TCLRDOMDocument).CLRDocument.Load(reader);
						SetModified( false );
					}
					finally
					{
						reader.Close();
					}
				}
				catch ( Exception error )
				{
					// Records the exception as the current Delphi exception object, drops the
					// partly loaded document with ReleaseDoc(false), then rethrows with the
					// original stack trace.
					object exceptionObject = error;
					Borland.Delphi.Units.System.ExceptionObject = exceptionObject;
					ReleaseDoc( false );
					throw;
				}
			}
			else
			ReleaseDoc( true );
		}
		
		static StreamXmlDocument()
		{
			RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisFileWMS).TypeHandle);
		}
		
		public StreamXmlDocument(Component owner) : base(owner)
		{
		}
		
		public StreamXmlDocument(string fileName) : base(fileName)
		{
		}
		
		public StreamXmlDocument() : base()
		{
		}
	}
}
