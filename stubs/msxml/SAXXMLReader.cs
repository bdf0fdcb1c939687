// Stand-in for the MSXML SAX reader, the Windows COM component that
// LorlaRel.Sys.Xml.CoSAXXMLReader._Create asks COM for, and which can not be had where there is
// no COM (Mono on Linux). It implements the reader interface the GIS XML layers use
// (LorlaRel.Sys.Xml.IVBSAXXMLReader: contentHandler, errorHandler, parse, parseURL) over
// System.Xml.XmlReader: it drives the content handler with the start and end of the document
// and of each element (with its attributes, namespace declarations left out) and with the text
// between them; on malformed XML it hands the message and line to the error handler's
// fatalError and throws. Members nothing calls throw NotSupportedException.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using LorlaRel.Sys.Xml;

namespace msxml
{
	public class SAXXMLReader : IVBSAXXMLReader
	{
		public IVBSAXContentHandler contentHandler { get; set; }
		public IVBSAXErrorHandler errorHandler { get; set; }

		/// <summary>Parses XML given as bytes, a stream or text.</summary>
		public void parse(object varInput)
		{
			XmlReaderSettings settings = Settings();
			if (varInput is byte[])
				Run(XmlReader.Create(new MemoryStream((byte[])varInput), settings));
			else if (varInput is Stream)
				Run(XmlReader.Create((Stream)varInput, settings));
			else
				Run(XmlReader.Create(new StringReader(Convert.ToString(varInput)), settings));
		}

		/// <summary>Parses the XML file (or URL) strURL.</summary>
		public void parseURL(string strURL)
		{
			Run(XmlReader.Create(strURL, Settings()));
		}

		private static XmlReaderSettings Settings()
		{
			XmlReaderSettings settings = new XmlReaderSettings();
			settings.DtdProcessing = DtdProcessing.Ignore;
			return settings;
		}

		private void Run(XmlReader _reader)
		{
			Locator locator = new Locator(_reader as IXmlLineInfo);
			IVBSAXContentHandler handler = contentHandler;
			using (_reader)
			{
				try
				{
					if (handler != null)
					{
						handler._Set_documentLocator(locator);
						handler.startDocument();
					}
					while (_reader.Read())
					{
						if (handler == null)
							continue;
						string uri = _reader.NamespaceURI, local = _reader.LocalName, qname = _reader.Name;
						switch (_reader.NodeType)
						{
							case XmlNodeType.Element:
								bool empty = _reader.IsEmptyElement;
								Attributes attributes = new Attributes();
								if (_reader.MoveToFirstAttribute())
								{
									do
										if (_reader.Name != "xmlns" && _reader.Prefix != "xmlns")
											attributes.Add(_reader.NamespaceURI, _reader.LocalName, _reader.Name, _reader.Value);
									while (_reader.MoveToNextAttribute());
									_reader.MoveToElement();
								}
								handler.startElement(ref uri, ref local, ref qname, attributes);
								if (empty)
									handler.endElement(ref uri, ref local, ref qname);
								break;
							case XmlNodeType.EndElement:
								handler.endElement(ref uri, ref local, ref qname);
								break;
							case XmlNodeType.Text:
							case XmlNodeType.CDATA:
							case XmlNodeType.Whitespace:
							case XmlNodeType.SignificantWhitespace:
								string text = _reader.Value;
								handler.characters(ref text);
								break;
						}
					}
					if (handler != null)
						handler.endDocument();
				}
				catch (XmlException e)
				{
					string message = e.Message;
					if (errorHandler != null)
						errorHandler.fatalError(locator, ref message, -1);
					throw;
				}
			}
		}

		public Borland.Delphi.WordBool getFeature(string strName) { throw new NotSupportedException(); }
		public void putFeature(string strName, Borland.Delphi.WordBool fValue) { throw new NotSupportedException(); }
		public object getProperty(string strName) { throw new NotSupportedException(); }
		public void putProperty(string strName, object varValue) { throw new NotSupportedException(); }
		public IVBSAXEntityResolver entityResolver { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public IVBSAXDTDHandler dtdHandler { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public string baseURL { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public string secureBaseURL { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }

		/// <summary>The line and column the reader is at.</summary>
		private class Locator : IVBSAXLocator
		{
			private readonly IXmlLineInfo info;

			public Locator(IXmlLineInfo _info) { info = _info; }
			public int lineNumber { get { return info != null ? info.LineNumber : 0; } }
			public int columnNumber { get { return info != null ? info.LinePosition : 0; } }
			public string publicId { get { throw new NotSupportedException(); } }
			public string systemId { get { throw new NotSupportedException(); } }
		}

		/// <summary>The attributes of one element, by index.</summary>
		private class Attributes : IVBSAXAttributes
		{
			private readonly List<string[]> items = new List<string[]>();

			public void Add(string _uri, string _local, string _qname, string _value)
			{
				items.Add(new[] { _uri, _local, _qname, _value });
			}

			public int length { get { return items.Count; } }
			public string getURI(int nIndex) { return items[nIndex][0]; }
			public string getLocalName(int nIndex) { return items[nIndex][1]; }
			public string getQName(int nIndex) { return items[nIndex][2]; }
			public string getValue(int nIndex) { return items[nIndex][3]; }
			public int getIndexFromName(string strURI, string strLocalName) { throw new NotSupportedException(); }
			public int getIndexFromQName(string strQName) { throw new NotSupportedException(); }
			public string getType(int nIndex) { throw new NotSupportedException(); }
			public string getTypeFromName(string strURI, string strLocalName) { throw new NotSupportedException(); }
			public string getTypeFromQName(string strQName) { throw new NotSupportedException(); }
			public string getValueFromName(string strURI, string strLocalName) { throw new NotSupportedException(); }
			public string getValueFromQName(string strQName) { throw new NotSupportedException(); }
		}
	}
}
