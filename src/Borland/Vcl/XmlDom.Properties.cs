using System.ComponentModel;
using System.Runtime.CompilerServices;
using Borland.Delphi;

namespace Borland.Vcl
{
	// The properties of the xmldom interfaces (their methods are declared with the interfaces).
	// The ClrXmlDom wrappers implement them over System.Xml.

	public partial interface IDOMNode
	{
		[Browsable(false)] string nodeName { get; }
		[Browsable(false)] string nodeValue { get; set; }
		/// <summary>The DOM node type number (1 element, 2 attribute, 3 text, ... 9 document).</summary>
		[Browsable(false)] ushort nodeType { get; }
		[Browsable(false)] IDOMNode parentNode { get; }
		[Browsable(false)] IDOMNodeList childNodes { get; }
		[Browsable(false)] IDOMNode firstChild { get; }
		[Browsable(false)] IDOMNode lastChild { get; }
		[Browsable(false)] IDOMNode previousSibling { get; }
		[Browsable(false)] IDOMNode nextSibling { get; }
		/// <summary>The attributes of an element; null for other nodes.</summary>
		[Browsable(false)] IDOMNamedNodeMap attributes { get; }
		[Browsable(false)] IDOMDocument ownerDocument { get; }
		[Browsable(false)] string namespaceURI { get; }
		[Browsable(false)] string prefix { get; }
		[Browsable(false)] string localName { get; }
	}

	public partial interface IDOMNamedNodeMap
	{
		[IndexerName("item")]
		IDOMNode this[int index] { get; }
		[Browsable(false)] int length { get; }
	}

	public partial interface IDOMCharacterData
	{
		[Browsable(false)] string data { get; set; }
		[Browsable(false)] int length { get; }
	}

	public partial interface IDOMElement
	{
		[Browsable(false)] string tagName { get; }
	}

	public partial interface IDOMDocument
	{
		[Browsable(false)] IDOMDocumentType doctype { get; }
		[Browsable(false)] IDOMImplementation domImplementation { get; }
		[Browsable(false)] IDOMElement documentElement { get; set; }
	}

	public partial interface IDOMNodeEx
	{
		/// <summary>The text content of the node and its descendants.</summary>
		[Browsable(false)] string text { get; set; }
		/// <summary>The node written as XML, its own markup included.</summary>
		[Browsable(false)] string xml { get; }
		/// <summary>Applies the stylesheet to the node and gives the result as text.</summary>
		void transformNode(IDOMNode stylesheet, ref string output);
	}

	public partial interface IDOMParseError
	{
		[Browsable(false)] int errorCode { get; }
		[Browsable(false)] string url { get; }
		[Browsable(false)] string reason { get; }
		[Browsable(false)] string srcText { get; }
		[Browsable(false)] int line { get; }
	}

	public partial interface IDOMPersist
	{
		/// <summary>The whole document written as XML.</summary>
		[Browsable(false)] string xml { get; }
	}
}
