/*
 * Turns SAX event callbacks back into XML text and writes each piece as UTF-8 bytes to a stream;
 * one object serves as the content, lexical, DTD and declaration handler. startDocument must come
 * first. It chooses the output: a file when Filename is set, the caller's stream when one was
 * assigned, otherwise a new memory stream. It also resets the per-document state and can write the
 * prolog. Element events push and pop entries on elementStack, whose per-element state lets a
 * start tag stay open until the writer knows whether content follows. Declaration events open an
 * internal subset on demand, and startElement closes it; entity events toggle suppressOutput so
 * unexpanded entities appear only as references.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using LorlaRel.NDK.Units;

namespace LorlaRel.NDK
{
	/// <summary>
	/// The settings behind the properties below are read at each event, so changing one in the
	/// middle of a document affects only later output.
	/// </summary>
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisXML")]
	public class T_SAXCustomDocumentWriter : Sys.Xml.IVBSAXDeclHandler, Sys.Xml.IVBSAXContentHandler, Sys.Xml.IVBSAXDTDHandler, IDisposable, Sys.Xml.IVBSAXLexicalHandler
	{
		/// <summary>
		/// When true, an element with no content is finished with the single short-form string;
		/// when false, it gets an explicit end tag built from its qualified name. See endElement.
		/// </summary>
		internal bool emptyShortForm;

		/// <summary>
		/// When false, startEntity writes a reference and hides the entity's events. When true,
		/// those events are written, and endEntity adds a reference only if the entity produced no
		/// output.
		/// </summary>
		internal bool expandEntities;

		internal string filePath;

		internal bool includeProlog;

		internal bool indentEnabled;

		internal bool standaloneEnabled;

		internal string xmlVersion;

		internal string encodingName;

		/// <summary>
		/// Receives every writeStr call, so it must be non-null before any event that writes;
		/// startDocument makes sure of that.
		/// </summary>
		internal TStream outputStream;

		/// <summary>
		/// Nesting depth passed to makeIndent. startElement, startDTD and OpenInternalSubset raise
		/// it; endElement and CloseInternalSubset lower it.
		/// </summary>
		internal int indentLevel;

		/// <summary>
		/// Holds one entry per open element. The string is the element's qualified name and the
		/// object is a boxed StartupState: State 1 means its start tag is still unterminated, and 2
		/// means CloseStartTag has terminated it.
		/// </summary>
		internal TStringList elementStack;

		/// <summary>
		/// Set by each handler that writes. startEntity clears it so endEntity can tell whether the
		/// entity produced any output.
		/// </summary>
		internal bool contentWritten;

		/// <summary>
		/// True right after an end tag. endElement then lowers indentLevel before writing, so a
		/// parent's end tag that follows a child's end tag is indented one level out.
		/// </summary>
		internal bool lastWasEndElement;

		/// <summary>
		/// True while a DTD or internal subset is open. It stops OpenInternalSubset from opening a
		/// second one.
		/// </summary>
		internal bool inDtd;

		/// <summary>
		/// Set by startEntity when ExpandEntities is off. While it is true, the content, comment,
		/// CDATA and declaration handlers write nothing.
		/// </summary>
		internal bool suppressOutput;

		/// <summary>
		/// True only for a stream assigned from outside through Stream, which is never freed here.
		/// A stream the writer created itself is freed by startDocument, endDocument, SetStream and
		/// Dispose.
		/// </summary>
		internal bool streamOwned;

		/// <summary>
		/// Namespace declaration text gathered by startPrefixMapping. It is written into the next
		/// start tag and then cleared.
		/// </summary>
		internal string pendingNamespaces;

		/// <summary>
		/// Lets Dispose run its cleanup only once.
		/// </summary>
		protected internal bool Disposed_;

		/// <summary>
		/// Class-reference object for the writer: it carries the writer's type handle and creates
		/// new writers through CreateInstance.
		/// </summary>
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class WriterClass : ComponentClassType
		{
			public static WriterClass Instance;

			static WriterClass()
			{
				Instance = new WriterClass();
				// Makes the writer's static constructor, and through it GisXML's, run before the
				// class reference is used.
				RuntimeHelpers.RunClassConstructor(typeof(T_SAXCustomDocumentWriter).TypeHandle);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public WriterClass()
			{
				base.FInstanceTypeHandle = typeof(T_SAXCustomDocumentWriter).TypeHandle;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance(object AOwner)
			{
				// Passes the owner straight to the writer's constructor.
				object result = new T_SAXCustomDocumentWriter(AOwner);
				return result;
			}
		}

		/// <summary>
		/// A name equal under CompareStrings changes nothing. A new name takes effect at the next
		/// startDocument. A caller-supplied stream is dropped without being freed, and streamOwned
		/// becomes false, so the file stream created later counts as the writer's own.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetFilename([In][TFileName] string _value)
		{
			if (Borland.Delphi.Units.System.CompareStrings(filePath, _value) != 0)
			{
				filePath = _value;
				if (streamOwned)
				{
					outputStream = null;
				}
				streamOwned = false;
			}
		}

		/// <summary>
		/// Frees the old stream first if the writer created it. It then clears Filename so
		/// startDocument will not open a file in place of the new stream. Assigning null leaves
		/// streamOwned false, so startDocument will fall back to a memory stream.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetStream([In] TStream value)
		{
			if (!object.Equals(outputStream, value))
			{
				if (!streamOwned && outputStream != null)
				{
					object obj = outputStream;
					GisDefs.FreeObject(ref obj);
					outputStream = (obj as TStream);
				}
				outputStream = value;
				filePath = "";
				streamOwned = (value != null);
			}
		}

		/// <summary>
		/// Called by each declaration handler. It writes the opening of an internal subset only
		/// once, followed by the xmlStringPair entry chosen by Indent, and raises indentLevel for
		/// the declarations inside.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void OpenInternalSubset()
		{
			if (!inDtd)
			{
				inDtd = true;
				writeStr(Strings.ResourceStrings.ResolveString(323978) + GisXML.xmlStringPair[Indent ? 1 : 0]);
				indentLevel++;
			}
		}

		/// <summary>
		/// Finishes the innermost start tag if it is still open (State 1) and marks it State 2.
		/// StartupState is a value type stored boxed in the list, so the changed copy must be
		/// written back with set_Objects. Without that, the list would keep State 1 and the tag
		/// would be finished twice.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void CloseStartTag([In] bool newLine)
		{
			if (elementStack.Count != 0)
			{
				SaxElementStates.StartupState state = (SaxElementStates.StartupState)elementStack.get_Objects(elementStack.Count - 1);
				if (state.State == 1)
				{
					string closing = Strings.ResourceStrings.ResolveString(324004);
					string[] lineEnds = GisXML.xmlStringPair;
					int index;
					// newLine matters only when Indent is on. characters and similar handlers pass
					// false so their output follows the tag directly.
					if (newLine && Indent)
					{
						index = 1;
					}
					else
					{
						index = 0;
					}
					writeStr(closing + lineEnds[index]);
					state.State = 2;
					elementStack.set_Objects(elementStack.Count - 1, state);
				}
			}
		}

		/// <summary>
		/// Counterpart of OpenInternalSubset: it writes the closing text once and lowers
		/// indentLevel again. startElement calls it so the subset ends before the first element.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void CloseInternalSubset()
		{
			if (inDtd)
			{
				inDtd = false;
				writeStr(Strings.ResourceStrings.ResolveString(324010) + GisXML.xmlStringPair[Indent ? 1 : 0]);
				indentLevel--;
			}
		}

		/// <summary>
		/// Builds the identifier part of a declaration. A non-empty public id gives the public
		/// form, with the system id added only if that is non-empty too. An empty public id always
		/// gives the system form, even when the system id is also empty.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal string getPublicSystem([In] string _publicid, [In] string _systemid)
		{
			string result;
			if (Borland.Delphi.Units.System.CompareStrings(_publicid, "") != 0)
			{
				result = Strings.ResourceStrings.ResolveString(324018) + _publicid + Strings.ResourceStrings.ResolveString(324038);
				if (Borland.Delphi.Units.System.CompareStrings(_systemid, "") != 0)
				{
					result = result + Strings.ResourceStrings.ResolveString(324044) + _systemid + Strings.ResourceStrings.ResolveString(324052);
				}
			}
			else
			{
				result = Strings.ResourceStrings.ResolveString(324058) + _systemid + Strings.ResourceStrings.ResolveString(324078);
			}
			return result;
		}

		/// <summary>
		/// Returns an empty string for every level, so indentLevel has no effect on the output
		/// unless a subclass overrides this method.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual string makeIndent([In] int _level)
		{
			return "";
		}

		/// <summary>
		/// Converts the UTF-16 text to UTF-8 and appends the bytes; the Encoding property is not
		/// consulted. For example, "A" is 2 bytes in UTF-16 and 1 written byte. Null text writes
		/// nothing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void writeStr([In] string _text)
		{
			if (_text != null)
			{
				System.Text.Encoding unicode = System.Text.Encoding.Unicode;
				System.Text.Encoding uTF = System.Text.Encoding.UTF8;
				byte[] bytes = unicode.GetBytes(_text);
				byte[] array = System.Text.Encoding.Convert(unicode, uTF, bytes);
				outputStream.Write(array, (array != null) ? array.Length : 0);
			}
		}

		/// <summary>
		/// The locator is ignored.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void _Set_documentLocator([In] Sys.Xml.IVBSAXLocator _param)
		{
		}

		/// <summary>
		/// Must be the first event. It frees a stream the writer created, then uses, in this order:
		/// a file stream for Filename, the caller's stream if one was supplied, or a new memory
		/// stream.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void startDocument()
		{
			if (!streamOwned && outputStream != null)
			{
				object obj = outputStream;
				GisDefs.FreeObject(ref obj);
				outputStream = (obj as TStream);
			}
			if (Borland.Delphi.Units.System.CompareStrings(filePath, "") != 0)
			{
				outputStream = new DRAROVEL_FileStream(filePath, 65535);
			}
			else if (!streamOwned)
			{
				outputStream = new TMemoryStream();
			}
			// Empties the target, so a reused caller stream or an existing file starts from zero
			// length.
			outputStream.Size = 0L;
			// Resets per-document state. contentWritten is left alone because only the entity
			// handlers rely on it, and startEntity sets it.
			indentLevel = 0;
			lastWasEndElement = false;
			inDtd = false;
			suppressOutput = false;
			pendingNamespaces = "";
			elementStack.Clear();
			// The prolog joins resource strings with Version, Encoding, a string picked by
			// Standalone, and the xmlStringPair entry picked by Indent.
			if (IncludeProlog)
			{
				writeStr(string.Concat(new string[8]
				{
					Strings.ResourceStrings.ResolveString(324084),
					Version,
					Strings.ResourceStrings.ResolveString(324118),
					Encoding,
					Strings.ResourceStrings.ResolveString(324146),
					Runtime.Config.ResourceStrings.Strings[Standalone ? 1 : 0],
					Strings.ResourceStrings.ResolveString(324178),
					GisXML.xmlStringPair[Indent ? 1 : 0]
				}));
			}
		}

		/// <summary>
		/// Frees the stream only when the writer created it. A caller-supplied stream is left open
		/// with the output in it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void endDocument()
		{
			if (!streamOwned && outputStream != null)
			{
				object obj = outputStream;
				GisDefs.FreeObject(ref obj);
				outputStream = (obj as TStream);
			}
		}

		/// <summary>
		/// Mappings pile up until the next startElement; two mappings announced before one element
		/// both go into that element's start tag.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void startPrefixMapping(ref string _strprefix, ref string _struri)
		{
			pendingNamespaces = pendingNamespaces + Strings.ResourceStrings.ResolveString(324188) + _strprefix + Strings.ResourceStrings.ResolveString(324206) + _struri + Strings.ResourceStrings.ResolveString(324214);
		}

		/// <summary>
		/// Does nothing; startElement already clears pendingNamespaces after writing them.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void endPrefixMapping(ref string _strprefix)
		{
		}

		/// <summary>
		/// Before writing the new tag, it closes any pending internal subset and finishes the
		/// parent's start tag with newLine true. The new tag is left open with State 1, so
		/// endElement can still finish it in empty form.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void startElement(ref string _strnamespaceuri, ref string _strlocalname, ref string _strqname, [In] Sys.Xml.IVBSAXAttributes _oattributes)
		{
			if (!suppressOutput)
			{
				contentWritten = true;
				CloseInternalSubset();
				CloseStartTag(true);
				writeStr(makeIndent(indentLevel) + Strings.ResourceStrings.ResolveString(324220) + _strqname);
				writeStr(pendingNamespaces);
				if (_oattributes != null)
				{
					// Each attribute is written by qualified name and value, in list order.
					for (int i = 0; i < _oattributes.length; i++)
					{
						writeStr(Strings.ResourceStrings.ResolveString(324226) + _oattributes.getQName(i) + Strings.ResourceStrings.ResolveString(324232) + _oattributes.getValue(i) + Strings.ResourceStrings.ResolveString(324240));
					}
				}
				// Worked example for <a><b/></a>: a is written at level 0 and raises it to 1, and
				// b is written at 1 and raises it to 2. Ending b lowers it to 1. Ending a sees
				// lastWasEndElement set, lowers the level to 0 first, and indents its end tag for
				// level 0.
				indentLevel++;
				lastWasEndElement = false;
				pendingNamespaces = "";
				SaxElementStates.StartupState c = default(SaxElementStates.StartupState);
				c.State = 1;
				elementStack.AddObject(_strqname, c);
			}
		}

		/// <summary>
		/// Expects the matching element on top of elementStack; that entry's state decides the form
		/// of the end tag.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void endElement(ref string _strnamespaceuri, ref string _strlocalname, ref string _strqname)
		{
			if (!suppressOutput)
			{
				contentWritten = true;
				if (lastWasEndElement)
				{
					indentLevel--;
				}
				// State 1 means nothing was written after the start tag, so the element is empty
				// and its start tag is finished here, in one of two forms.
				if (((SaxElementStates.StartupState)elementStack.get_Objects(elementStack.Count - 1)).State == 1)
				{
					if (EmptyShortForm)
					{
						writeStr(Strings.ResourceStrings.ResolveString(324246) + GisXML.xmlStringPair[Indent ? 1 : 0]);
					}
					else
					{
						writeStr(Strings.ResourceStrings.ResolveString(324254) + _strqname + Strings.ResourceStrings.ResolveString(324264) + GisXML.xmlStringPair[Indent ? 1 : 0]);
					}
				}
				else if (lastWasEndElement)
				{
					// The previous event was a child's end tag, so this end tag is indented for
					// the level already lowered above. After text, the branch below writes it with
					// no indent.
					writeStr(makeIndent(indentLevel) + Strings.ResourceStrings.ResolveString(324270) + _strqname + Strings.ResourceStrings.ResolveString(324278) + GisXML.xmlStringPair[Indent ? 1 : 0]);
				}
				else
				{
					writeStr(Strings.ResourceStrings.ResolveString(324284) + _strqname + Strings.ResourceStrings.ResolveString(324292) + GisXML.xmlStringPair[Indent ? 1 : 0]);
				}
				// Lowers the level here only if the step above was skipped, so each endElement
				// lowers indentLevel exactly once.
				if (!lastWasEndElement)
				{
					indentLevel--;
				}
				lastWasEndElement = true;
				// Pops the element whose end tag was just written.
				elementStack.Delete(elementStack.Count - 1);
			}
		}

		/// <summary>
		/// Writes the text as received, right after finishing the parent's start tag without a
		/// line-end choice.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void characters(ref string _strchars)
		{
			if (!suppressOutput)
			{
				contentWritten = true;
				CloseStartTag(false);
				writeStr(_strchars);
			}
		}

		/// <summary>
		/// When Indent is on, ignorable whitespace is dropped, and the layout then comes only from
		/// the Indent-dependent strings.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void ignorableWhitespace(ref string _strchars)
		{
			if (!suppressOutput && !Indent)
			{
				contentWritten = true;
				CloseStartTag(false);
				writeStr(_strchars);
			}
		}

		/// <summary>
		/// Finishes the parent's start tag first, then writes the instruction from its target and
		/// data.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void processingInstruction(ref string _strtarget, ref string _strdata)
		{
			if (!suppressOutput)
			{
				contentWritten = true;
				CloseStartTag(false);
				writeStr(Strings.ResourceStrings.ResolveString(324298) + _strtarget + Strings.ResourceStrings.ResolveString(324306) + _strdata + Strings.ResourceStrings.ResolveString(324312) + GisXML.xmlStringPair[Indent ? 1 : 0]);
			}
		}

		/// <summary>
		/// Writes even while suppressOutput is set, and leaves contentWritten unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void skippedEntity(ref string _strname)
		{
			CloseStartTag(false);
			writeStr(Strings.ResourceStrings.ResolveString(324320) + GisXML.xmlStringOne + Strings.ResourceStrings.ResolveString(324326));
		}

		/// <summary>
		/// Like the other declaration handlers, it opens the internal subset if needed and writes
		/// one declaration from its arguments in order.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void attributeDecl(ref string _strelementname, ref string _strattributename, ref string _strtype, ref string _strvaluedefault, ref string _strvalue)
		{
			if (!suppressOutput)
			{
				contentWritten = true;
				OpenInternalSubset();
				writeStr(Strings.ResourceStrings.ResolveString(324332) + _strelementname + Strings.ResourceStrings.ResolveString(324356) + _strattributename + Strings.ResourceStrings.ResolveString(324362) + _strtype + Strings.ResourceStrings.ResolveString(324370) + _strvaluedefault + Strings.ResourceStrings.ResolveString(324378) + _strvalue + Strings.ResourceStrings.ResolveString(324384) + GisXML.xmlStringPair[Indent ? 1 : 0]);
			}
		}

		/// <summary>
		/// Writes the content model inside the subset opened on demand.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void elementDecl(ref string _strname, ref string _strmodel)
		{
			if (!suppressOutput)
			{
				contentWritten = true;
				OpenInternalSubset();
				writeStr(makeIndent(indentLevel) + Strings.ResourceStrings.ResolveString(324390) + GisXML.xmlStringOne + Strings.ResourceStrings.ResolveString(324414) + _strmodel + Strings.ResourceStrings.ResolveString(324420) + GisXML.xmlStringPair[Indent ? 1 : 0]);
			}
		}

		/// <summary>
		/// Gets the identifier part from getPublicSystem.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void externalEntityDecl(ref string _strname, ref string _strpublicid, ref string _strsystemid)
		{
			if (!suppressOutput)
			{
				contentWritten = true;
				OpenInternalSubset();
				writeStr(makeIndent(indentLevel) + Strings.ResourceStrings.ResolveString(324426) + GisXML.xmlStringOne + Strings.ResourceStrings.ResolveString(324448) + getPublicSystem(_strpublicid, _strsystemid) + Strings.ResourceStrings.ResolveString(324454) + GisXML.xmlStringPair[Indent ? 1 : 0]);
			}
		}

		/// <summary>
		/// Writes the replacement text inside the subset opened on demand.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void internalEntityDecl(ref string _strname, ref string _strvalue)
		{
			if (!suppressOutput)
			{
				contentWritten = true;
				OpenInternalSubset();
				writeStr(makeIndent(indentLevel) + Strings.ResourceStrings.ResolveString(324460) + GisXML.xmlStringOne + Strings.ResourceStrings.ResolveString(324482) + _strvalue + Strings.ResourceStrings.ResolveString(324488) + GisXML.xmlStringPair[Indent ? 1 : 0]);
			}
		}

		/// <summary>
		/// Gets the identifier part from getPublicSystem.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void notationDecl(ref string _strname, ref string _strpublicid, ref string _strsystemid)
		{
			if (!suppressOutput)
			{
				contentWritten = true;
				OpenInternalSubset();
				writeStr(makeIndent(indentLevel) + Strings.ResourceStrings.ResolveString(324494) + GisXML.xmlStringOne + Strings.ResourceStrings.ResolveString(324520) + getPublicSystem(_strpublicid, _strsystemid) + Strings.ResourceStrings.ResolveString(324526) + GisXML.xmlStringPair[Indent ? 1 : 0]);
			}
		}

		/// <summary>
		/// Combines the getPublicSystem part with the notation name.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void unparsedEntityDecl(ref string _strname, ref string _strpublicid, ref string _strsystemid, ref string _strnotationname)
		{
			if (!suppressOutput)
			{
				contentWritten = true;
				OpenInternalSubset();
				writeStr(makeIndent(indentLevel) + Strings.ResourceStrings.ResolveString(324532) + GisXML.xmlStringOne + Strings.ResourceStrings.ResolveString(324554) + getPublicSystem(_strpublicid, _strsystemid) + Strings.ResourceStrings.ResolveString(324560) + _strnotationname + Strings.ResourceStrings.ResolveString(324578) + GisXML.xmlStringPair[Indent ? 1 : 0]);
			}
		}

		/// <summary>
		/// Finishes the parent's start tag first, so a comment inside an element never lands inside
		/// its tag.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void comment(ref string _pch)
		{
			if (!suppressOutput)
			{
				contentWritten = true;
				CloseStartTag(false);
				writeStr(Strings.ResourceStrings.ResolveString(324584) + _pch + Strings.ResourceStrings.ResolveString(324596) + GisXML.xmlStringPair[Indent ? 1 : 0]);
			}
		}

		/// <summary>
		/// Does not call CloseStartTag, because startCDATA already finished the tag.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void endCDATA()
		{
			if (!suppressOutput)
			{
				contentWritten = true;
				writeStr(Strings.ResourceStrings.ResolveString(324606));
			}
		}

		/// <summary>
		/// Writes its text even while suppressOutput is set, then clears inDtd.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void endDTD()
		{
			writeStr(Strings.ResourceStrings.ResolveString(324616) + GisXML.xmlStringPair[Indent ? 1 : 0]);
			inDtd = false;
		}

		/// <summary>
		/// Always clears suppressOutput. With ExpandEntities on, an entity whose expansion wrote
		/// nothing (contentWritten still false from startEntity) is still shown as a reference.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void endEntity(ref string _strname)
		{
			suppressOutput = false;
			if (ExpandEntities && !contentWritten)
			{
				CloseStartTag(false);
				writeStr(Strings.ResourceStrings.ResolveString(324624) + GisXML.xmlStringOne + Strings.ResourceStrings.ResolveString(324630));
			}
		}

		/// <summary>
		/// Finishes the parent's start tag before the CDATA opening, since the section is element
		/// content.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void startCDATA()
		{
			if (!suppressOutput)
			{
				contentWritten = true;
				CloseStartTag(false);
				writeStr(Strings.ResourceStrings.ResolveString(324636));
			}
		}

		/// <summary>
		/// Sets inDtd first, so the declarations that follow do not open a separate internal
		/// subset; endDTD writes the closing text.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void startDTD(ref string _strname, ref string _strpublicid, ref string _strsystemid)
		{
			inDtd = true;
			writeStr(Strings.ResourceStrings.ResolveString(324658) + GisXML.xmlStringOne + Strings.ResourceStrings.ResolveString(324682) + getPublicSystem(_strpublicid, _strsystemid) + Strings.ResourceStrings.ResolveString(324688) + GisXML.xmlStringPair[Indent ? 1 : 0]);
			indentLevel++;
		}

		/// <summary>
		/// With ExpandEntities off, it writes the reference at once and hides the entity's own
		/// events until endEntity.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void startEntity(ref string _strname)
		{
			if (!ExpandEntities)
			{
				CloseStartTag(false);
				writeStr(Strings.ResourceStrings.ResolveString(324694) + GisXML.xmlStringOne + Strings.ResourceStrings.ResolveString(324700));
			}
			suppressOutput = !ExpandEntities;
			contentWritten = false;
		}

		/// <summary>
		/// Defaults: short-form empty elements, entities not expanded, prolog included, no
		/// indenting and no stream. Version and Encoding come from resource strings.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public T_SAXCustomDocumentWriter(object AOwner)
		{
			elementStack = new TStringList();
			emptyShortForm = true;
			expandEntities = false;
			includeProlog = true;
			indentEnabled = false;
			outputStream = null;
			streamOwned = false;
			xmlVersion = Strings.ResourceStrings.ResolveString(324706);
			encodingName = Strings.ResourceStrings.ResolveString(324716);
		}

		/// <summary>
		/// Frees the element list and any stream the writer created; Disposed_ turns a second call
		/// into a no-op.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				elementStack.Free();
				if (!streamOwned && outputStream != null)
				{
					object obj = outputStream;
					SysUtils.FreeAndNil(ref obj);
					outputStream = (obj as TStream);
				}
				Disposed_ = true;
			}
		}

		[Browsable(false)]
		public bool EmptyShortForm
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return emptyShortForm;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				emptyShortForm = value;
			}
		}

		[Browsable(false)]
		public bool ExpandEntities
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return expandEntities;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				expandEntities = value;
			}
		}

		/// <summary>
		/// The setter goes through SetFilename, which drops a caller's stream in favour of a file.
		/// </summary>
		[Browsable(false)]
		[TFileName]
		public string Filename
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			[return: TFileName]
			get
			{
				return filePath;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: In]
			[param: TFileName]
			set
			{
				SetFilename(value);
			}
		}

		[Browsable(false)]
		public bool IncludeProlog
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return includeProlog;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				includeProlog = value;
			}
		}

		[Browsable(false)]
		public bool Indent
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return indentEnabled;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				indentEnabled = value;
			}
		}

		[Browsable(false)]
		public bool Standalone
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return standaloneEnabled;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				standaloneEnabled = value;
			}
		}

		[Browsable(false)]
		public string Version
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return xmlVersion;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				xmlVersion = value;
			}
		}

		[Browsable(false)]
		public string Encoding
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return encodingName;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				encodingName = value;
			}
		}

		/// <summary>
		/// The setter goes through SetStream, which frees a writer-created stream and clears
		/// Filename.
		/// </summary>
		[Browsable(false)]
		public TStream Stream
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return outputStream;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: In]
			set
			{
				SetStream(value);
			}
		}

		/// <summary>
		/// Delegates to TObjectHelper.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Free()
		{
			TObjectHelper.Free(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: TAliasType(typeof(ComponentClassType))]
		public ComponentClassType ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		/// <summary>
		/// These static helpers take the WriterClass reference and only forward to TObjectHelper.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static string ClassName(WriterClass Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static bool ClassNameIs(WriterClass Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		[return: TAliasType(typeof(ComponentClassType))]
		public static ComponentClassType ClassParent(WriterClass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static Type ClassInfo(WriterClass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static bool InheritsFrom(WriterClass Self, ComponentClassType AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static System.Reflection.MemberInfo MethodAddress(WriterClass Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static string MethodName(WriterClass Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}

		/// <summary>
		/// Runs GisXML's static constructor first, because xmlStringPair and xmlStringOne come from
		/// it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static T_SAXCustomDocumentWriter()
		{
			RuntimeHelpers.RunClassConstructor(typeof(GisXML).TypeHandle);
		}
	}
}
