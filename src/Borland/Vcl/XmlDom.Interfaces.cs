using Borland.Delphi;

namespace Borland.Vcl
{
	// The DOM node kinds and helper interfaces of the xmldom unit that add no methods of their
	// own to IDOMNode and friends here; an implementation (the ClrXmlDom wrappers) says by them
	// which kind of node it is.

	/// <summary>An ordered list of nodes, as returned for child nodes and searches.</summary>
	[TUnitName("Borland.Vcl.XmlDom")]
	public interface IDOMNodeList
	{
		[System.Runtime.CompilerServices.IndexerName("item")]
		IDOMNode this[int index] { get; }
		[System.ComponentModel.Browsable(false)] int length { get; }
	}

	[TUnitName("Borland.Vcl.XmlDom")]
	public interface IDOMAttr : IDOMNode
	{
		[System.ComponentModel.Browsable(false)] string name { get; }
		[System.ComponentModel.Browsable(false)] WordBool specified { get; }
		[System.ComponentModel.Browsable(false)] string value { get; set; }
		[System.ComponentModel.Browsable(false)] IDOMElement ownerElement { get; }
	}

	[TUnitName("Borland.Vcl.XmlDom")]
	public interface IDOMComment : IDOMCharacterData
	{
	}

	[TUnitName("Borland.Vcl.XmlDom")]
	public interface IDOMCDATASection : IDOMText
	{
	}

	[TUnitName("Borland.Vcl.XmlDom")]
	public interface IDOMDocumentType : IDOMNode
	{
	}

	[TUnitName("Borland.Vcl.XmlDom")]
	public interface IDOMNotation : IDOMNode
	{
	}

	[TUnitName("Borland.Vcl.XmlDom")]
	public interface IDOMEntity : IDOMNode
	{
	}

	[TUnitName("Borland.Vcl.XmlDom")]
	public interface IDOMEntityReference : IDOMNode
	{
	}

	[TUnitName("Borland.Vcl.XmlDom")]
	public interface IDOMProcessingInstruction : IDOMNode
	{
	}

	[TUnitName("Borland.Vcl.XmlDom")]
	public interface IDOMDocumentFragment : IDOMNode
	{
	}

	/// <summary>Access to a document's XML declaration (version, encoding, standalone).</summary>
	[TUnitName("Borland.Vcl.XmlDom")]
	public interface IDOMXMLProlog
	{
		[System.ComponentModel.Browsable(false)] string Encoding { get; set; }
		[System.ComponentModel.Browsable(false)] string Standalone { get; set; }
		[System.ComponentModel.Browsable(false)] string Version { get; set; }
	}

	/// <summary>Parser settings of a document (async, validation, white space).</summary>
	[TUnitName("Borland.Vcl.XmlDom")]
	public interface IDOMParseOptions
	{
		[System.ComponentModel.Browsable(false)] bool async { get; set; }
		[System.ComponentModel.Browsable(false)] bool preserveWhiteSpace { get; set; }
		[System.ComponentModel.Browsable(false)] bool resolveExternals { get; set; }
		[System.ComponentModel.Browsable(false)] bool validate { get; set; }
	}
}
