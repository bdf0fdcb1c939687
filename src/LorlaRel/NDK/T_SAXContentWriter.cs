namespace LorlaRel.NDK
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	/// <summary>
	/// SAX content handler through which DRAROVEL_XML writes a document: every event is passed on
	/// to the linked DocumentWriter, which produces the text.
	/// </summary>
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisXML")]
	public class T_SAXContentWriter : LorlaRel.Sys.Xml.IVBSAXContentHandler
	{
		internal T_SAXDocumentWriter documentWriter;

		/// <summary>
		/// Writer that receives the events. The content writer does not own it.
		/// </summary>
		public T_SAXDocumentWriter DocumentWriter
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return documentWriter; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { documentWriter = value; }
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void _Set_documentLocator([In] LorlaRel.Sys.Xml.IVBSAXLocator _param)
		{
			documentWriter._Set_documentLocator(_param);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void startDocument()
		{
			documentWriter.startDocument();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void endDocument()
		{
			documentWriter.endDocument();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void startPrefixMapping(ref string _strprefix, ref string _struri)
		{
			documentWriter.startPrefixMapping(ref _strprefix, ref _struri);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void endPrefixMapping(ref string _strprefix)
		{
			documentWriter.endPrefixMapping(ref _strprefix);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void startElement(ref string _strnamespaceuri, ref string _strlocalname, ref string _strqname, [In] LorlaRel.Sys.Xml.IVBSAXAttributes _oattributes)
		{
			documentWriter.startElement(ref _strnamespaceuri, ref _strlocalname, ref _strqname, _oattributes);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void endElement(ref string _strnamespaceuri, ref string _strlocalname, ref string _strqname)
		{
			documentWriter.endElement(ref _strnamespaceuri, ref _strlocalname, ref _strqname);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void characters(ref string _strchars)
		{
			documentWriter.characters(ref _strchars);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void ignorableWhitespace(ref string _strchars)
		{
			documentWriter.ignorableWhitespace(ref _strchars);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void processingInstruction(ref string _strtarget, ref string _strdata)
		{
			documentWriter.processingInstruction(ref _strtarget, ref _strdata);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void skippedEntity(ref string _strname)
		{
			documentWriter.skippedEntity(ref _strname);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Free()
		{
			Borland.Delphi.TObjectHelper.Free(this);
		}
	}
}
