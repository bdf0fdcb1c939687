/*
 * Provides helpers for an XML document layer: creating DOM nodes by kind, copying node trees into
 * another document, re-indenting XML text, loading or creating documents, detecting a stream's
 * character encoding from its leading bytes, and decoding 8-bit XML text by its declared encoding.
 * FormatXMLData loads the text into one document and copies the prolog values into a second,
 * indenting document. It then copies the children node by node through CopyChildNodes and
 * CopyNodeTree and saves the result. DetectCharEncoding moves a shared StreamBuffer through
 * ReadBytesAt and MatchesPrefix, using DetectUcsEncoding and DetectUtf16Bom as per-window tests,
 * and restores the stream position afterwards. Every error is raised as an exception through
 * XMLDocError.
 */
namespace Borland.Vcl.Units;

using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

public sealed class XmlDoc
{
	internal static readonly string DocumentAccessSchemaUri;

	/// <summary>
	/// Holds the two node-change kinds that concern attributes: add and remove.
	/// </summary>
	internal static readonly TNodeChange[] AttributeChanges;

	/// <summary>
	/// Encoding names whose bytes XMLStringToWideString converts with BytesToString instead of
	/// UTF-8 decoding; they are compared case-insensitively.
	/// </summary>
	internal static readonly string[] UtfEncodingNames;

	/// <summary>
	/// Encodings that CheckEncoding leaves in place when XMLStringToWideString calls it; a declared
	/// encoding not in this list is removed from the text.
	/// </summary>
	internal static readonly string[] ValidEncodings;

	[MethodImpl(MethodImplOptions.NoInlining)]
	static XmlDoc()
	{
		// The runtime initializer runs before any field is assigned, so the resource lookups below
		// can resolve their strings.
		Bootstrap.RuntimeInitializer.Initialize();
		RuntimeHelpers.RunClassConstructor(typeof(XmlDoc).TypeHandle);
		DocumentAccessSchemaUri = Strings.ResourceStrings.ResolveString(794620);
		AttributeChanges = new TNodeChange[2]
		{
		TNodeChange.ncAddAttribute,
		TNodeChange.ncRemoveAttribute
		};
		UtfEncodingNames = new string[2]
		{
		Strings.ResourceStrings.ResolveString(794628),
		Strings.ResourceStrings.ResolveString(794652)
		};
		ValidEncodings = new string[3]
		{
		Strings.ResourceStrings.ResolveString(794672),
		Strings.ResourceStrings.ResolveString(794688),
		Strings.ResourceStrings.ResolveString(794702)
		};
		// After the lookup arrays are filled, the static constructors of the units this class
		// calls into are forced to run, and then Initialize runs last.
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Interop.NativeMethods).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(ComInterop.OleNativeMethods).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Variants).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(XmlDom).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(XmlIntf).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(XmlSchema).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(XmlConst).TypeHandle);
		Initialize();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void XMLDocError([In] string Msg)
	{
		// Always throws, so a caller's code after this call is never reached.
		throw new EXMLDocError(Msg);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void XMLDocError([In] string Msg, [In] params object[] Args)
	{
		// Msg is used as a format string with Args substituted, and the resulting exception is
		// always thrown.
		throw EXMLDocError.CreateFmt(EXMLDocError.ErrorFactory.Default, Msg, Args);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static IDOMNode CreateDOMNode(IDOMDocument Doc, [In] string NameOrData, [DefaultParameterValue(TNodeType.ntElement)] TNodeType NodeType, [In][DefaultParameterValue("")] string AddlData)
	{
		IDOMNode result = default(IDOMNode);
		switch (NodeType)
		{
			case TNodeType.ntElement:
				// An empty AddlData selects the plain create call; any other value is passed as
				// the namespace URI to the namespace-aware call.
				if (Borland.Delphi.Units.System.CompareStrings(AddlData, "") == 0)
				{
					result = Doc.createElement(NameOrData);
				}
				else
				{
					result = Doc.createElementNS(AddlData, NameOrData);
				}
				break;
			case TNodeType.ntAttribute:
				if (Borland.Delphi.Units.System.CompareStrings(AddlData, "") == 0)
				{
					result = Doc.createAttribute(NameOrData);
				}
				else
				{
					result = Doc.createAttributeNS(AddlData, NameOrData);
				}
				break;
			case TNodeType.ntText:
				result = Doc.createTextNode(NameOrData);
				break;
			case TNodeType.ntCData:
				result = Doc.createCDATASection(NameOrData);
				break;
			case TNodeType.ntEntityRef:
				result = Doc.createEntityReference(NameOrData);
				break;
			case TNodeType.ntProcessingInstr:
				// For a processing instruction, NameOrData is the target and AddlData is the data,
				// not a namespace.
				result = Doc.createProcessingInstruction(NameOrData, AddlData);
				break;
			case TNodeType.ntComment:
				result = Doc.createComment(NameOrData);
				break;
			case TNodeType.ntDocFragment:
				// NameOrData and AddlData are ignored for a fragment.
				result = Doc.createDocumentFragment();
				break;
			case TNodeType.ntReserved:
			case TNodeType.ntEntity:
			case TNodeType.ntDocument:
			case TNodeType.ntDocType:
				// These node kinds cannot be created this way, so XMLDocError throws and the break
				// is never reached; a NodeType not named in any case falls through and returns
				// null.
				XMLDocError(Borland.Delphi.Units.System.LoadResStringForType(typeof(XmlConst), Strings.ResourceStrings.ResolveString(794720)));
				break;
		}
		return result;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static IXMLNode CopyNodeTree([In] IXMLNode node, [In] IXMLDocument document, [DefaultParameterValue(true)] bool deep)
	{
		IXMLNode result = default(IXMLNode);
		switch (node.NodeType)
		{
			case TNodeType.ntElement:
				{
					// The copy is created in the target document under the same name and namespace
					// as the source node.
					result = document.CreateElement(node.NodeName, node.NamespaceURI);
					int attributeCount = node.AttributeNodes.Count;
					for (int i = 0; i < attributeCount; i++)
					{
						// Attributes are always copied shallow (deep = false), because an
						// attribute's value is carried over through NodeValue rather than through
						// child nodes.
						result.AttributeNodes.Add(CopyNodeTree(node.AttributeNodes[OleVariantHelper.op_Implicit(i)], document, false));
					}
					if (deep)
					{
						int childCount = node.ChildNodes.Count;
						for (int i = 0; i < childCount; i++)
						{
							// Children recurse with the same deep flag. With deep = false, only
							// the element itself and its attributes are copied.
							result.ChildNodes.Add(CopyNodeTree(node.ChildNodes[OleVariantHelper.op_Implicit(i)], document, deep));
						}
					}
					break;
				}
			case TNodeType.ntAttribute:
				result = document.CreateNode(node.NodeName, TNodeType.ntAttribute, node.NamespaceURI);
				result.NodeValue = node.NodeValue;
				break;
			case TNodeType.ntText:
			case TNodeType.ntCData:
			case TNodeType.ntComment:
				// For text, CDATA and comment nodes, the node value is passed in the name slot.
				// CreateNode treats that argument as the node's data for these kinds.
				result = document.CreateNode(OleVariantHelper.op_Implicit(node.NodeValue), node.NodeType, "");
				break;
			case TNodeType.ntEntityRef:
				result = document.CreateNode(node.NodeName, node.NodeType, "");
				break;
			case TNodeType.ntProcessingInstr:
				// A processing instruction keeps its target as the name, and its value travels in
				// the third argument, which CreateNode uses as the instruction's data.
				result = document.CreateNode(node.NodeName, TNodeType.ntProcessingInstr, OleVariantHelper.op_Implicit(node.NodeValue));
				break;
			case TNodeType.ntDocFragment:
				result = document.CreateNode("", TNodeType.ntDocFragment, "");
				if (deep)
				{
					int childCount = node.ChildNodes.Count;
					for (int i = 0; i < childCount; i++)
					{
						result.ChildNodes.Add(CopyNodeTree(node.ChildNodes[OleVariantHelper.op_Implicit(i)], document, deep));
					}
				}
				break;
			case TNodeType.ntReserved:
			case TNodeType.ntEntity:
			case TNodeType.ntDocument:
			case TNodeType.ntDocType:
			default:
				// Declaration, document, entity and reserved kinds, and any unlisted kind, make
				// XMLDocError throw.
				XMLDocError(Borland.Delphi.Units.System.LoadResStringForType(typeof(XmlConst), Strings.ResourceStrings.ResolveString(794798)));
				break;
		}
		return result;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void StripXmlDeclaration([In] ref XmlDocumentModels.XmlDocumentPair docs)
	{
		// Reads child 0 without a count check, so the first document must have at least one child;
		// FormatXMLData calls this only when there is more than one.
		IXMLNode xMLNode = docs.FirstDocument.Node.ChildNodes[OleVariantHelper.op_Implicit(0)];
		// The first child is dropped only when its node name equals one of two resource-defined
		// names. This way the declaration is not copied as an ordinary node, and the target
		// document writes its own declaration from the Version, StandAlone and Encoding copied
		// earlier.
		if (Borland.Delphi.Units.System.CompareStrings(xMLNode.NodeName, Strings.ResourceStrings.ResolveString(794876)) == 0 || Borland.Delphi.Units.System.CompareStrings(xMLNode.NodeName, Strings.ResourceStrings.ResolveString(794886)) == 0)
		{
			docs.FirstDocument.ChildNodes.Delete(0);
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void CopyChildNodes([In] ref XmlDocumentModels.XmlDocumentPair docs, IXMLNode source, IXMLNode target)
	{
		int count = source.ChildNodes.Count;
		for (int i = 0; i < count; i++)
		{
			IXMLNode xMLNode = source.ChildNodes[OleVariantHelper.op_Implicit(i)];
			// Each child is copied shallow into the second document, so an element brings along
			// only its attributes. Its children are added by the recursive call below, after the
			// copy has been attached to target.
			IXMLNode xMLNode2 = CopyNodeTree(xMLNode, docs.SecondDocument, false);
			target.ChildNodes.Add(xMLNode2);
			if (xMLNode.HasChildNodes)
			{
				CopyChildNodes(ref docs, xMLNode, xMLNode2);
			}
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static string FormatXMLData([In] string XMLData)
	{
		XmlDocumentModels.XmlDocumentPair docs = default(XmlDocumentModels.XmlDocumentPair);
		docs.FirstDocument = LoadXMLData(XMLData);
		// An empty version stops NewXMLDocument from setting one. The source's version is copied
		// next, but only if the source declares one.
		docs.SecondDocument = NewXMLDocument("");
		if (Borland.Delphi.Units.System.CompareStrings(docs.FirstDocument.Version, "") != 0)
		{
			docs.SecondDocument.Version = docs.FirstDocument.Version;
		}
		if (Borland.Delphi.Units.System.CompareStrings(docs.FirstDocument.StandAlone, "") != 0)
		{
			docs.SecondDocument.StandAlone = docs.FirstDocument.StandAlone;
		}
		if (Borland.Delphi.Units.System.CompareStrings(docs.FirstDocument.Encoding, "") != 0)
		{
			docs.SecondDocument.Encoding = docs.FirstDocument.Encoding;
		}
		if (docs.FirstDocument.ChildNodes.Count > 1)
		{
			StripXmlDeclaration(ref docs);
		}
		// Auto-indent is turned on before the copy, so the option is already in effect while every
		// node is added to the new document.
		docs.SecondDocument.Options = docs.SecondDocument.Options | TXMLDocOptions.doNodeAutoIndent;
		CopyChildNodes(ref docs, docs.FirstDocument.Node, docs.SecondDocument.Node);
		string xML = default(string);
		// The whole document, including the declaration built from the copied prolog values, is
		// saved to a string and returned.
		docs.SecondDocument.SaveToXML(ref xML);
		return xML;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static IXMLDocument LoadXMLDocument([In] string FileName)
	{
		// The document is constructed straight from the file name; nothing else is set before it
		// is returned.
		IXMLDocument val = new TXMLDocument(FileName);
		return val;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static IXMLDocument LoadXMLData([In] string XMLData)
	{
		// Created with no owning component, then filled by parsing XMLData; any parse failure
		// surfaces from LoadFromXML.
		IXMLDocument val = new TXMLDocument((System.ComponentModel.Component)null);
		val.LoadFromXML(XMLData);
		return val;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static IXMLDocument NewXMLDocument([DefaultParameterValue("1.0")] string Version)
	{
		IXMLDocument val = new TXMLDocument((System.ComponentModel.Component)null);
		// The document is made active before Version is set. An empty Version string leaves the
		// version unset; the default argument is "1.0".
		val.Active = true;
		if (Borland.Delphi.Units.System.CompareStrings(Version, "") != 0)
		{
			val.Version = Version;
		}
		return val;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static bool IsPlainChar([In] char ch)
	{
		int result;
		// Returns true when ch is a single quote or equals the one-character string from the
		// resource; ExtractDeclValue uses this to find the quotes around a value.
		if (ch != '\'' && Borland.Delphi.Units.System.CompareStrings(Borland.Delphi.Units.System.CharToString(ch), Strings.ResourceStrings.ResolveString(794906)) != 0)
		{
			result = 0;
		}
		else
		{
			result = 1;
		}
		return result != 0;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static string ExtractDeclValue([In] string name, [In] string text, [In][DefaultParameterValue("")] string defaultValue)
	{
		// Pos is 1-based and returns 0 when name is absent, in which case defaultValue is
		// returned. Example: name "a", text "a='xy'": Pos gives 1 and start becomes 2. The scan
		// stops at start 3 on the quote, finish runs to 6 (the length), and Copy(text, 4, 2) gives
		// "xy".
		int start = Borland.Delphi.Units.System.Pos(name, text);
		int length = text?.Length ?? 0;
		int finish;
		string result = default(string);
		if (start > 0)
		{
			start += name?.Length ?? 0;
			while (start < length && !IsPlainChar(text[start - 1]))
			{
				start++;
			}
			// If no opening quote is found before the end, the result stays null rather than
			// defaultValue.
			if (start < length)
			{
				finish = start + 1;
				while (finish < length && !IsPlainChar(text[finish - 1]))
				{
					finish++;
				}
				result = Borland.Delphi.Units.System.CopyStringPart(text, start + 1, finish - start - 1);
			}
		}
		else
		{
			result = defaultValue;
		}
		return result;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static unsafe int ReadBytesAt([In] ref App.StreamBuffers.StreamBuffer buffer, int offset)
	{
		// The seek is absolute from the stream start, so the stream position changes;
		// DetectCharEncoding puts it back afterwards.
		buffer.Stream.Seek(offset, TSeekOrigin.soBeginning);
		// The return value is the count actually read. Callers treat anything under 4 as running
		// past the end; a full window is 4 bytes.
		return buffer.Stream.Read(ref buffer.Buffer, 4);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static bool MatchesPrefix([In] ref App.StreamBuffers.StreamBuffer buffer, [In] params byte[] AArray)
	{
		bool result;
		// Only the first 1 to 4 bytes of the buffer are compared. A null, empty or longer-than-4
		// pattern always returns false.
		switch (AArray != null ? AArray.Length : 0)
		{
			case 1:
				result = buffer.Buffer[0] == AArray[0];
				break;
			case 2:
				{
					int num2;
					if (buffer.Buffer[0] != AArray[0] || buffer.Buffer[1] != AArray[1])
					{
						num2 = 0;
					}
					else
					{
						num2 = 1;
					}
					result = num2 != 0;
					break;
				}
			case 3:
				{
					int num;
					if (buffer.Buffer[0] != AArray[0] || buffer.Buffer[1] != AArray[1] || buffer.Buffer[2] != AArray[2])
					{
						num = 0;
					}
					else
					{
						num = 1;
					}
					result = num != 0;
					break;
				}
			case 4:
				{
					int num;
					if (buffer.Buffer[0] != AArray[0] || buffer.Buffer[1] != AArray[1] || buffer.Buffer[2] != AArray[2] || buffer.Buffer[3] != AArray[3])
					{
						num = 0;
					}
					else
					{
						num = 1;
					}
					result = num != 0;
					break;
				}
			default:
				result = false;
				break;
		}
		return result;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static unsafe TXMLEncodingType DetectUcsEncoding([In] ref App.StreamBuffers.StreamBuffer buffer)
	{
		TXMLEncodingType result = TXMLEncodingType.xetUnknown;
		// The patterns are tested in a fixed order and the first match wins. UCS-4 marks are
		// checked before the two-byte UTF-16 marks in DetectCharEncoding, so a window starting
		// 255, 254, 0, 0 is reported as UCS-4 LE rather than UTF-16 LE.
		if (MatchesPrefix(ref buffer, new byte[4] { 0, 0, 254, 255 }))
		{
			result = TXMLEncodingType.xetUCS_4BE;
		}
		else if (MatchesPrefix(ref buffer, new byte[4] { 255, 254, 0, 0 }))
		{
			result = TXMLEncodingType.xetUCS_4LE;
		}
		else if (MatchesPrefix(ref buffer, new byte[4] { 0, 0, 255, 254 }))
		{
			result = TXMLEncodingType.xetUCS_4Order2134;
		}
		else if (MatchesPrefix(ref buffer, new byte[4] { 254, 255, 0, 0 }))
		{
			result = TXMLEncodingType.xetUCS_4Order3412;
		}
		else if (MatchesPrefix(ref buffer, new byte[4] { 0, 60, 0, 63 }))
		{
			result = TXMLEncodingType.xetUTF_16BELike;
		}
		else if (MatchesPrefix(ref buffer, new byte[4] { 60, 0, 63, 0 }))
		{
			result = TXMLEncodingType.xetUTF_16LELike;
		}
		else if (MatchesPrefix(ref buffer, new byte[4] { 60, 63, 120, 109 }))
		{
			result = TXMLEncodingType.xetUTF_8Like;
		}
		else if (MatchesPrefix(ref buffer, new byte[4] { 76, 111, 167, 148 }))
		{
			result = TXMLEncodingType.xetEBCDICLike;
		}
		else if (MatchesPrefix(ref buffer, new byte[4] { 0, 0, 0, 60 }))
		{
			// This case reads more 4-byte windows beyond the current offset, and each read
			// overwrites buffer.Buffer. Every following MatchesPrefix therefore compares the newly
			// read bytes, and a read of fewer than 4 bytes ends the test as unknown.
			if (ReadBytesAt(ref buffer, buffer.Length + 4) == 4 && MatchesPrefix(ref buffer, new byte[4] { 0, 0, 0, 63 }))
			{
				result = TXMLEncodingType.xetUCS_4BE;
			}
			else if (ReadBytesAt(ref buffer, buffer.Length + 4) == 4
				&& MatchesPrefix(ref buffer, new byte[4] { 60, 0, 0, 0 })
				&& ReadBytesAt(ref buffer, buffer.Length + 8) == 4
				&& MatchesPrefix(ref buffer, new byte[4] { 0, 0, 60, 0 })
				&& ReadBytesAt(ref buffer, buffer.Length + 12) == 4
				&& MatchesPrefix(ref buffer, new byte[4] { 0, 60, 0, 0 }))
			{
				result = TXMLEncodingType.xetUCS_4Like;
			}
		}
		else if (MatchesPrefix(ref buffer, new byte[4] { 60, 0, 0, 0 })
			&& ReadBytesAt(ref buffer, buffer.Length + 4) == 4
			&& MatchesPrefix(ref buffer, new byte[4] { 63, 0, 0, 0 }))
		{
			result = TXMLEncodingType.xetUCS_4LE;
		}
		return result;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static TXMLEncodingType DetectUtf16Bom([In] ref App.StreamBuffers.StreamBuffer buffer)
	{
		TXMLEncodingType result;
		// Only the two byte-order mark bytes are compared.
		if (MatchesPrefix(ref buffer, new byte[2] { 254, 255 }))
		{
			result = TXMLEncodingType.xetUTF_16BE;
		}
		else if (MatchesPrefix(ref buffer, new byte[2] { 255, 254 }))
		{
			result = TXMLEncodingType.xetUTF_16LE;
		}
		else
		{
			result = TXMLEncodingType.xetUnknown;
		}
		return result;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static unsafe TXMLEncodingType DetectCharEncoding(TStream S)
	{
		App.StreamBuffers.StreamBuffer buffer = default(App.StreamBuffers.StreamBuffer);
		buffer.Stream = S;
		buffer.Buffer = new byte[4];
		TXMLEncodingType result = TXMLEncodingType.xetUnknown;
		// The starting position is saved so the finally block can restore it even if a read or
		// seek throws.
		int position = (int)buffer.Stream.Position;
		try
		{
			buffer.Length = 0;
			// buffer.Length acts as the current byte offset. The scan advances one byte at a time
			// and stops at the first detected encoding or when fewer than 4 bytes remain to read.
			while (result == TXMLEncodingType.xetUnknown && ReadBytesAt(ref buffer, buffer.Length) == 4)
			{
				// Even offsets try the UCS patterns and then the UTF-16 byte-order marks, so a
				// mark at the start is seen. Odd offsets get only the three-byte test below.
				switch (buffer.Length % 4)
				{
					case 0:
					case 2:
						{
							result = DetectUcsEncoding(ref buffer);
							if (result == TXMLEncodingType.xetUnknown)
							{
								result = DetectUtf16Bom(ref buffer);
							}
							break;
						}
				}
				if (result == TXMLEncodingType.xetUnknown)
				{
					// This three-byte pattern is tested at every offset whose window is still
					// undetected, and it maps to xetUTF_8.
					byte[] compareArray = new byte[3] { 239, 187, 191 };
					if (MatchesPrefix(ref buffer, compareArray))
					{
						result = TXMLEncodingType.xetUTF_8;
					}
				}
				buffer.Length = buffer.Length + 1;
			}
		}
		finally
		{
			buffer.Stream.Position = position;
		}
		return result;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static bool ContainsEncoding([In] string encoding, [In] params string[] EncodingList)
	{
		// A null list counts as empty, so it returns false. Names are compared case-insensitively
		// with CompareText.
		int count = EncodingList != null ? EncodingList.Length : 0;
		for (int i = 0; i < count; i++)
		{
			if (SysUtils.CompareText(EncodingList[i], encoding) == 0)
			{
				return true;
			}
		}
		return false;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void CheckEncoding(ref string XMLData, [In] params string[] ValidEncodings)
	{
		int position;
		int count;
		// Only the first 50 characters are searched for the declaration value, so a declaration
		// that starts later is not found and the text is left unchanged.
		string encoding = ExtractDeclValue(Strings.ResourceStrings.ResolveString(794914), Borland.Delphi.Units.System.CopyStringPart(XMLData, 1, 50), "");
		if (Borland.Delphi.Units.System.CompareStrings(encoding, "") != 0 && !ContainsEncoding(encoding, ValidEncodings))
		{
			// The deletion starts one before the found position and removes the encoding's length
			// plus 12 characters; the text is changed in place through the ref parameter.
			position = Borland.Delphi.Units.System.Pos(Strings.ResourceStrings.ResolveString(794934), XMLData);
			count = (encoding?.Length ?? 0) + 12;
			Borland.Delphi.Units.System.DeleteFromString(ref XMLData, position - 1, count);
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static string DecodeUtf8([In] Borland.Delphi.AnsiString value)
	{
		return System.Text.Encoding.UTF8.GetString(Borland.Delphi.Units.System.BytesOf(value));
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static string XMLStringToWideString([In] Borland.Delphi.AnsiString XMLString)
	{
		string result = default(string);
		bool isUtf8;
		// The declared encoding is read from the first 50 bytes, treated as characters; a missing
		// declaration counts as UTF-8.
		string encoding = ExtractDeclValue(Strings.ResourceStrings.ResolveString(794954), Borland.Delphi.Units.System.BytesToString(Borland.Delphi.Units.System.CopyBytesPart(XMLString.Data, 1, 50)), "");
		if (Borland.Delphi.Units.System.CompareStrings(encoding, "") == 0)
		{
			isUtf8 = true;
		}
		else
		{
			isUtf8 = SysUtils.CompareText(encoding, Strings.ResourceStrings.ResolveString(794974)) == 0;
		}
		if (isUtf8)
		{
			result = DecodeUtf8(XMLString);
		}
		else if (ContainsEncoding(encoding, UtfEncodingNames))
		{
			// Encodings listed in UtfEncodingNames are converted byte by byte with BytesToString
			// instead of being decoded as UTF-8.
			result = Borland.Delphi.Units.System.BytesToString(XMLString.Data);
		}
		else
		{
			// Any other declared encoding throws, with the encoding name as the format argument,
			// so CheckEncoding is reached only on success.
			XMLDocError(Borland.Delphi.Units.System.LoadResStringForType(typeof(XmlConst), Strings.ResourceStrings.ResolveString(794988)), new object[1] { encoding });
		}
		// ValidEncodings here is the static list, not a parameter.
		CheckEncoding(ref result, ValidEncodings);
		return result;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void RegisterNodeClass(ref TNodeClassInfo[] classes, [In][Borland.Delphi.TAliasType(typeof(TXMLNode.XmlNodeClass))] TXMLNode.XmlNodeClass NodeClass, [In] string nodeName, [In] string namespaceURI)
	{
		int count = classes != null ? classes.Length : 0;
		for (int i = 0; i < count; i++)
		{
			// An entry matches only when both the node name and the namespace URI are equal.
			if (Borland.Delphi.Units.System.CompareStrings(classes[i].NodeName, nodeName) == 0 && Borland.Delphi.Units.System.CompareStrings(classes[i].NamespaceURI, namespaceURI) == 0)
			{
				if (NodeClass != null)
				{
					classes[i].NodeClass = NodeClass;
				}
				else
				{
					// Removal shifts the later entries down one place and then shrinks the array.
					// Example: [A, B, C] with B at index 1 becomes [A, C].
					for (int j = i; j <= count - 2; j++)
					{
						classes[j] = classes[j + 1];
					}
					Array.Resize(ref classes, count - 1);
				}
				return;
			}
		}
		// When nothing matches, a new entry is appended, even if NodeClass is null.
		Array.Resize(ref classes, count + 1);
		classes[count].NodeName = nodeName;
		classes[count].NodeClass = NodeClass;
		classes[count].NamespaceURI = namespaceURI;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void AppendSeparated(ref string text, [In] string name, [In] string value)
	{
		// An empty value adds nothing. The separator is added only when text already holds an
		// earlier pair, so the first pair has no leading separator.
		if (Borland.Delphi.Units.System.CompareStrings(value, "") != 0)
		{
			if (Borland.Delphi.Units.System.CompareStrings(text, "") != 0)
			{
				text = text + Strings.ResourceStrings.ResolveString(795074);
			}
			string format = Strings.ResourceStrings.ResolveString(795080);
			object[] args = new object[2] { name, value };
			text = text + SysUtils.Format(format, args);
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static Borland.Delphi.AnsiString ToAnsiString([In] string value)
	{
		Borland.Delphi.AnsiString result = default(Borland.Delphi.AnsiString);
		// The string is encoded as UTF-8 and a copy of those bytes becomes the AnsiString data.
		result.Data = Borland.Delphi.Units.System.CopyBytes(System.Text.Encoding.UTF8.GetBytes(value));
		return result;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void Initialize()
	{
	}
}
