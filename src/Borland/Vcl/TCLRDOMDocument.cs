using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using AnsiChar = System.Byte;
using AnsiString = System.String;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using System.Xml;

namespace Borland.Vcl
{
  // Unit ClrXmlDom - DOM document implemented on top of System.Xml.XmlDocument

  [TUnitName("Borland.Vcl.ClrXmlDom")]
  public class TCLRDOMDocument : TCLRDOMNode, IDOMPersist, IDOMParseOptions, IDOMDocument, IDOMNode, IDOMXMLProlog, IDOMParseError
  {
    IDOMDocumentType IDOMDocument.doctype { get { return this.get_doctype(); } }
    IDOMImplementation IDOMDocument.domImplementation { get { return this.get_domImplementation(); } }
    IDOMElement IDOMDocument.documentElement { get { return this.get_documentElement(); } set { this.set_documentElement(value); } }
    bool IDOMParseOptions.async { get { return this.get_async(); } set { this.set_async(value); } }
    bool IDOMParseOptions.preserveWhiteSpace { get { return this.get_preserveWhiteSpace(); } set { this.set_preserveWhiteSpace(value); } }
    bool IDOMParseOptions.resolveExternals { get { return this.get_resolveExternals(); } set { this.set_resolveExternals(value); } }
    bool IDOMParseOptions.validate { get { return this.get_validate(); } set { this.set_validate(value); } }
    string IDOMPersist.xml { get { return this.get_xml(); } }
    int IDOMParseError.errorCode { get { return this.get_errorCode(); } }
    string IDOMParseError.url { get { return this.get_url(); } }
    string IDOMParseError.reason { get { return this.get_reason(); } }
    string IDOMParseError.srcText { get { return this.get_srcText(); } }
    int IDOMParseError.line { get { return this.get_line(); } }
    string IDOMXMLProlog.Encoding { get { return this.get_Encoding(); } set { this.set_Encoding(value); } }
    string IDOMXMLProlog.Standalone { get { return this.get_Standalone(); } set { this.set_Standalone(value); } }
    string IDOMXMLProlog.Version { get { return this.get_Version(); } set { this.set_Version(value); } }

    public TCLRDOMDocument(XmlNode ANode) : base(ANode) { }
    /// <summary>
    /// Read only by LoadFromReader, so changes take effect on the next load.
    /// </summary>
    internal bool Validating;
    internal bool ResolveExternals;
    /// <summary>
    /// Holds the exception from the most recent failed load; every parse-error property reads from
    /// it.
    /// </summary>
    internal System.SystemException LastError;
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal XmlDocument GetXmlDocument()
    {
      // The cast fails with InvalidCastException when the wrapped node is not an XmlDocument, even
      // though the constructor accepts any XmlNode.
      return (XmlDocument)CLRNode;
    }

    /// <summary>
    /// Loads the document through the given reader and applies the Validating and ResolveExternals
    /// flags as they stand at call time. A SystemException is stored in LastError and reported as
    /// MinValue (failure); any other exception is rethrown to the caller.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal WordBool LoadFromReader(XmlReader v)
    {
      WordBool result;
      try {
        // With external resolution off, the text reader's resolver is cleared before any wrapping,
        // so DTDs and external entities referenced by the input are not fetched while parsing.
        if (!ResolveExternals && v is System.Xml.XmlTextReader) ((System.Xml.XmlTextReader)v).XmlResolver = null;
        // Validation wraps the reader instead of replacing it, so the resolver setting on the
        // inner reader stays in force underneath.
        if (Validating) v = new XmlValidatingReader(v);
        // The validating reader has a resolver of its own, so it is cleared as well; clearing only
        // the inner text reader would still let validation fetch external resources.
        if (!ResolveExternals && v is XmlValidatingReader) ((XmlValidatingReader)v).XmlResolver = null;
        this.CLRDocument.Load(v);
        result = WordBool.MaxValue;
      }
      catch(System.SystemException e) {Borland.Delphi.Units.System.ExceptionObject=e;
        System.SystemException throwException;
        throwException = e;
        LastError = throwException;
        result = WordBool.MinValue;
        Borland.Delphi.Units.System.ExceptionObject=null;
      }
      catch(Exception otherException) {object exceptionObject=otherException;Borland.Delphi.Units.System.ExceptionObject=exceptionObject;throw;}
      return result;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal IDOMDocumentType get_doctype()
    {
      IDOMDocumentType result = new TCLRDOMDocumentType(this.CLRDocument.DocumentType);
      return result;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal IDOMImplementation get_domImplementation()
    {
      IDOMImplementation result = new TCLRDOMImplementation(this.CLRDocument.Implementation);
      return result;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal IDOMElement get_documentElement()
    {
      return (IDOMElement)Units.ClrXmlDom.WrapNode(this.CLRDocument.DocumentElement);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal void set_documentElement([In] IDOMElement docElement)
    {
      // XmlDocument allows only one element child, so the old root must be removed before a new
      // one is appended. A null docElement leaves the document with no root.
      if (CLRDocument.DocumentElement != null) CLRDocument.RemoveChild(CLRDocument.DocumentElement);
      // The unwrapped node must be an XmlElement from this document, because AppendChild rejects
      // nodes created by another XmlDocument. If it throws, the old root has already been removed.
      if (docElement != null) this.CLRDocument.AppendChild((XmlElement)Units.ClrXmlDom.UnwrapNode(docElement));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal IDOMElement createElement([In] AnsiString tagName)
    {
      return (IDOMElement)Units.ClrXmlDom.WrapNode(this.CLRDocument.CreateElement(tagName));
    }

    IDOMElement IDOMDocument.createElement(string tagName) { return createElement(tagName); }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal IDOMDocumentFragment createDocumentFragment()
    {
      IDOMDocumentFragment result = new TCLRDOMDocumentFragment(this.CLRDocument.CreateDocumentFragment());
      return result;
    }

    IDOMDocumentFragment IDOMDocument.createDocumentFragment() { return createDocumentFragment(); }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal IDOMText createTextNode([In] AnsiString data)
    {
      return (IDOMText)Units.ClrXmlDom.WrapNode(this.CLRDocument.CreateTextNode(data));
    }

    IDOMText IDOMDocument.createTextNode(string data) { return createTextNode(data); }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal IDOMComment createComment([In] AnsiString data)
    {
      IDOMComment result = new TCLRDOMComment(this.CLRDocument.CreateComment(data));
      return result;
    }

    IDOMComment IDOMDocument.createComment(string data) { return createComment(data); }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal IDOMCDATASection createCDATASection([In] AnsiString data)
    {
      IDOMCDATASection result = new TCLRDOMCDATASection(this.CLRDocument.CreateCDataSection(data));
      return result;
    }

    IDOMCDATASection IDOMDocument.createCDATASection(string data) { return createCDATASection(data); }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal IDOMProcessingInstruction createProcessingInstruction([In] AnsiString target, [In] AnsiString data)
    {
      IDOMProcessingInstruction result = new TCLRDOMProcessingInstruction(this.CLRDocument.CreateProcessingInstruction(target, data));
      return result;
    }

    IDOMProcessingInstruction IDOMDocument.createProcessingInstruction(string target, string data) { return createProcessingInstruction(target, data); }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal IDOMAttr createAttribute([In] AnsiString name)
    {
      return (IDOMAttr)Units.ClrXmlDom.WrapNode(this.CLRDocument.CreateAttribute(name));
    }

    IDOMAttr IDOMDocument.createAttribute(string name) { return createAttribute(name); }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal IDOMEntityReference createEntityReference([In] AnsiString name)
    {
      IDOMEntityReference result = new TCLRDOMEntityReference(this.CLRDocument.CreateEntityReference(name));
      return result;
    }

    IDOMEntityReference IDOMDocument.createEntityReference(string name) { return createEntityReference(name); }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal IDOMNodeList getElementsByTagName([In] AnsiString tagName)
    {
      return Units.ClrXmlDom.WrapNodeList(this.CLRDocument.GetElementsByTagName(tagName));
    }

    IDOMNodeList IDOMDocument.getElementsByTagName(string tagName) { return getElementsByTagName(tagName); }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal IDOMNode importNode(IDOMNode importedNode, WordBool deep)
    {
      // Any nonzero WordBool counts as deep; for example, both 1 and 0xFFFF give a deep import and
      // 0 gives a shallow one.
      return Units.ClrXmlDom.WrapNode(this.CLRDocument.ImportNode(Units.ClrXmlDom.UnwrapNode(importedNode), ((ushort)deep) != 0u));
    }

    IDOMNode IDOMDocument.importNode(IDOMNode importedNode, WordBool deep) { return importNode(importedNode, deep); }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal IDOMElement createElementNS([In] AnsiString namespaceURI, [In] AnsiString qualifiedName)
    {
      // System.Xml takes the qualified name first and the namespace second, the reverse of the DOM
      // argument order.
      return (IDOMElement)Units.ClrXmlDom.WrapNode(this.CLRDocument.CreateElement(qualifiedName, namespaceURI));
    }

    IDOMElement IDOMDocument.createElementNS(string namespaceURI, string qualifiedName) { return createElementNS(namespaceURI, qualifiedName); }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal IDOMAttr createAttributeNS([In] AnsiString namespaceURI, [In] AnsiString qualifiedName)
    {
      // Same reversed argument order as createElementNS: qualified name, then namespace.
      return (IDOMAttr)Units.ClrXmlDom.WrapNode(this.CLRDocument.CreateAttribute(qualifiedName, namespaceURI));
    }

    IDOMAttr IDOMDocument.createAttributeNS(string namespaceURI, string qualifiedName) { return createAttributeNS(namespaceURI, qualifiedName); }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal IDOMNodeList getElementsByTagNameNS([In] AnsiString namespaceURI, [In] AnsiString localName)
    {
      // System.Xml takes the local name first and the namespace second.
      return Units.ClrXmlDom.WrapNodeList(this.CLRDocument.GetElementsByTagName(localName, namespaceURI));
    }

    IDOMNodeList IDOMDocument.getElementsByTagNameNS(string namespaceURI, string localName) { return getElementsByTagNameNS(namespaceURI, localName); }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal IDOMElement getElementById([In] AnsiString elementId)
    {
      return (IDOMElement)Units.ClrXmlDom.WrapNode(this.CLRDocument.GetElementById(elementId));
    }

    IDOMElement IDOMDocument.getElementById(string elementId) { return getElementById(elementId); }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal bool get_async()
    {
      // Loading is always synchronous.
      return false;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal bool get_preserveWhiteSpace()
    {
      return this.CLRDocument.PreserveWhitespace;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal bool get_resolveExternals()
    {
      return this.ResolveExternals;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal bool get_validate()
    {
      return this.Validating;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal void set_async(bool Value)
    {
      // Only a request to turn async on raises not-supported; setting false is accepted as a
      // no-op.
      if (Value) Units.XmlDom.DOMVendorNotSupported(Strings.ResourceStrings.ResolveString(403910), Strings.ResourceStrings.ResolveString(403932));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal void set_preserveWhiteSpace(bool Value)
    {
      // XmlDocument applies this flag during Load and Save, so it must be set before loading to
      // keep whitespace from the source.
      this.CLRDocument.PreserveWhitespace = Value;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal void set_resolveExternals(bool Value)
    {
      this.ResolveExternals = Value;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal void set_validate(bool Value)
    {
      this.Validating = Value;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal string get_xml()
    {
      string result;
      // The whole document is serialised into memory as a string on every call.
      System.IO.StringWriter sw = new System.IO.StringWriter();
      this.CLRDocument.Save(sw);
      result = sw.ToString();
      return result;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal int asyncLoadState()
    {
      // Always 0, because no asynchronous load can be in progress.
      return 0;
    }

    int IDOMPersist.asyncLoadState() { return asyncLoadState(); }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal virtual WordBool load([OleVariant] object source)
    {
      System.Xml.XmlTextReader reader;
      WordBool result;
      // Only a string variant (VarType 8, varOleStr) is loaded. Its text goes to XmlTextReader as
      // a file name or URL, and any other variant type returns failure without reading anything.
      if (Units.Variants.VarType(source) == 8)
      {
        reader = new System.Xml.XmlTextReader(Units.Variants.VarToStr(source));
        try {
          result = LoadFromReader(reader);
        }
        finally {
          // Closing in finally releases the file even when LoadFromReader rethrows a non-system
          // exception.
          reader.Close();
        }
      }
      else result = WordBool.MinValue;
      return result;
    }

    WordBool IDOMPersist.load(object source) { return load(source); }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal WordBool loadFromStream([In] TStream stream)
    {
      // Converts the VCL stream and defers to the System.IO.Stream overload, so it follows the
      // same load and close rules.
      return loadFromStream(TStreamToCLRStream.GetStream(stream));
    }

    WordBool IDOMPersist.loadFromStream(TStream stream) { return loadFromStream(stream); }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal WordBool loadxml([In] AnsiString Value)
    {
      System.Xml.XmlTextReader reader = new System.Xml.XmlTextReader(new System.IO.StringReader(Value));
      try {
        return LoadFromReader(reader);
      }
      finally {
        reader.Close();
      }
    }

    WordBool IDOMPersist.loadxml(string Value) { return loadxml(Value); }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal virtual void save([OleVariant] object destination)
    {
      // A destination that is not a string variant is ignored without error.
      if (Units.Variants.VarType(destination) == 8) this.CLRDocument.Save(Units.Variants.VarToStr(destination));
    }

    void IDOMPersist.save(object destination) { save(destination); }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal void saveToStream([In] TStream stream)
    {
      // The VCL stream is converted to a CLR stream and the document is written into it.
      this.CLRDocument.Save(TStreamToCLRStream.GetStream(stream));
    }

    void IDOMPersist.saveToStream(TStream stream) { saveToStream(stream); }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal void set_OnAsyncLoad([In] object Sender, TAsyncEventHandler EventHandler)
    {
      // Asynchronous loading is unsupported, so registering a handler always raises not-supported.
      Units.XmlDom.DOMVendorNotSupported(Strings.ResourceStrings.ResolveString(403948), Strings.ResourceStrings.ResolveString(403982));
    }

    void IDOMPersist.set_OnAsyncLoad(object Sender, TAsyncEventHandler EventHandler) { set_OnAsyncLoad(Sender, EventHandler); }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal WordBool loadFromStream([In] System.IO.Stream stream)
    {
      System.Xml.XmlTextReader reader = new System.Xml.XmlTextReader(stream);
      try {
        return LoadFromReader(reader);
      }
      finally {
        // XmlTextReader.Close also closes the stream it was built on, so the caller's stream is
        // closed once this returns.
        reader.Close();
      }
    }

    WordBool IDOMPersist.loadFromStream(System.IO.Stream stream) { return loadFromStream(stream); }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal void saveToStream([In] System.IO.Stream stream)
    {
      this.CLRDocument.Save(stream);
    }

    void IDOMPersist.saveToStream(System.IO.Stream stream) { saveToStream(stream); }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal int get_errorCode()
    {
      // No numeric error code is tracked, so this is always -1; callers should use reason, line
      // and linePos.
      return -1;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal string get_url()
    {
      string result;
      result = null;
      // Only schema exceptions carry a source URI; a plain XmlException or no error gives null.
      if (LastError is System.Xml.Schema.XmlSchemaException)
      {
        System.Xml.Schema.XmlSchemaException schemaException = (System.Xml.Schema.XmlSchemaException)LastError;
        result = schemaException.SourceUri;
      }
      return result;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal string get_reason()
    {
      string result;
      result = null;
      // Covers only parse and schema errors. Any other SystemException stored in LastError, or no
      // error at all, gives null.
      if (LastError is System.Xml.XmlException)
      {
        System.Xml.XmlException xmlException = (System.Xml.XmlException)LastError;
        result = xmlException.Message;
      }
      else if (LastError is System.Xml.Schema.XmlSchemaException)
      {
        System.Xml.Schema.XmlSchemaException schemaException = (System.Xml.Schema.XmlSchemaException)LastError;
        result = schemaException.Message;
      }
      return result;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal string get_srcText()
    {
      // The offending source text is not kept, so this is always empty.
      return "";
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal int get_line()
    {
      int result;
      // Returns -1 when LastError is null or is neither an XmlException nor an XmlSchemaException.
      if (LastError is System.Xml.XmlException)
      {
        System.Xml.XmlException xmlException = (System.Xml.XmlException)LastError;
        result = xmlException.LineNumber;
      }
      else if (LastError is System.Xml.Schema.XmlSchemaException)
      {
        System.Xml.Schema.XmlSchemaException schemaException = (System.Xml.Schema.XmlSchemaException)LastError;
        result = schemaException.LineNumber;
      }
      else result = -1;
      return result;
    }

    int IDOMParseError.linePos { [MethodImpl(MethodImplOptions.NoInlining)]get {
      int result;
      // Same type rules as get_line, with -1 when no position is available.
      if (LastError is System.Xml.XmlException)
      {
        System.Xml.XmlException xmlException = (System.Xml.XmlException)LastError;
        result = xmlException.LinePosition;
      }
      else if (LastError is System.Xml.Schema.XmlSchemaException)
      {
        System.Xml.Schema.XmlSchemaException schemaException = (System.Xml.Schema.XmlSchemaException)LastError;
        result = schemaException.LinePosition;
      }
      else result = -1;
      return result;
    } }

    int IDOMParseError.filePos {
      [MethodImpl(MethodImplOptions.NoInlining)]get {
        // Byte offsets are not tracked, so this is always -1.
        return -1;
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal string get_Encoding()
    {
      string result;
      result = null;
      // The declaration is only recognised as the very first child. In any other case, including
      // an empty document, the result is null.
      if (this.CLRDocument.FirstChild is System.Xml.XmlDeclaration)
      {
        System.Xml.XmlDeclaration xmlDeclaration = (System.Xml.XmlDeclaration)this.CLRDocument.FirstChild;
        result = xmlDeclaration.Encoding;
      }
      return result;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal string get_Standalone()
    {
      string result;
      result = null;
      if (this.CLRDocument.FirstChild is System.Xml.XmlDeclaration)
      {
        System.Xml.XmlDeclaration xmlDeclaration = (System.Xml.XmlDeclaration)this.CLRDocument.FirstChild;
        result = xmlDeclaration.Standalone;
      }
      return result;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal string get_Version()
    {
      string result;
      result = null;
      if (this.CLRDocument.FirstChild is System.Xml.XmlDeclaration)
      {
        System.Xml.XmlDeclaration xmlDeclaration = (System.Xml.XmlDeclaration)this.CLRDocument.FirstChild;
        result = xmlDeclaration.Version;
      }
      return result;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal void set_Encoding([In] string Value)
    {
      if (this.CLRDocument.FirstChild is System.Xml.XmlDeclaration)
      {
        System.Xml.XmlDeclaration xmlDeclaration = (System.Xml.XmlDeclaration)this.CLRDocument.FirstChild;
        xmlDeclaration.Encoding = Value;
      }
      else if (Borland.Delphi.Units.System.CompareStrings(Value, "") != 0) this.CLRDocument.InsertBefore(this.CLRDocument.CreateXmlDeclaration(Strings.ResourceStrings.ResolveString(403998), Value, ""), this.CLRDocument.FirstChild);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal void set_Standalone([In] string Value)
    {
      if (this.CLRDocument.FirstChild is System.Xml.XmlDeclaration)
      {
        System.Xml.XmlDeclaration xmlDeclaration = (System.Xml.XmlDeclaration)this.CLRDocument.FirstChild;
        xmlDeclaration.Standalone = Value;
      }
      else if (Borland.Delphi.Units.System.CompareStrings(Value, "") != 0) this.CLRDocument.InsertBefore(this.CLRDocument.CreateXmlDeclaration(Strings.ResourceStrings.ResolveString(404008), "", Value), this.CLRDocument.FirstChild);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal void set_Version([In] string Value)
    {
      if (this.CLRDocument.FirstChild is System.Xml.XmlDeclaration)
      {
        System.Xml.XmlDeclaration xmlDeclaration = (System.Xml.XmlDeclaration)this.CLRDocument.FirstChild;
        // The declaration is dropped only when version, standalone and encoding are all empty, so
        // clearing the version alone keeps a declaration that still carries other fields.
        if ((Borland.Delphi.Units.System.CompareStrings(Value, "") == 0) && (Borland.Delphi.Units.System.CompareStrings(xmlDeclaration.Standalone, "") == 0) && (Borland.Delphi.Units.System.CompareStrings(xmlDeclaration.Encoding, "") == 0)) this.CLRDocument.RemoveChild(this.CLRDocument.FirstChild);
      }
      else if ((Borland.Delphi.Units.System.CompareStrings(Value, "") != 0)) this.CLRDocument.InsertBefore(this.CLRDocument.CreateXmlDeclaration(Value, "", ""), this.CLRDocument.FirstChild);
    }

    [Browsable(false)]
    public XmlDocument CLRDocument { [MethodImpl(MethodImplOptions.NoInlining)]get {return GetXmlDocument();} }
    [CLSCompliant(false)]
    [ComVisible(false)]
    public class DocumentClassFactory : TCLRDOMNode.NodeFactory {public static DocumentClassFactory Instance = new DocumentClassFactory();
      [MethodImpl(MethodImplOptions.NoInlining)]
      public DocumentClassFactory() {
        // Records the concrete node type and chains this factory to the base node factory as its
        // parent.
        FInstanceTypeHandle = typeof(TCLRDOMDocument).TypeHandle;FClassParent = TCLRDOMNode.NodeFactory.NodeFactoryInstance;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      static DocumentClassFactory()
      {
        // Forces TCLRDOMDocument's static constructor to run, which in turn initialises the
        // ClrXmlDom unit before this factory creates any node.
        RuntimeHelpers.RunClassConstructor(typeof(TCLRDOMDocument).TypeHandle);
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public override object CreateNode(System.Xml.XmlNode ANode)
      {
        // Every node passed here is wrapped as a document; the node is not checked for type.
        object result = new TCLRDOMDocument(ANode);
        return result;
      }
    }

    /// <summary>
    /// This member and those below forward unchanged to TCLRDOMNode, and the explicit interface
    /// members route to them.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal string get_nodeName() {return base.get_nodeName();}

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal string get_nodeValue() {return base.get_nodeValue();}

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal void set_nodeValue(string value) {base.set_nodeValue(value);}

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal ushort get_nodeType() {return base.get_nodeType();}

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal IDOMNode get_parentNode() {return base.get_parentNode();}

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal IDOMNodeList get_childNodes() {return base.get_childNodes();}

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal IDOMNode get_firstChild() {return base.get_firstChild();}

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal IDOMNode get_lastChild() {return base.get_lastChild();}

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal IDOMNode get_previousSibling() {return base.get_previousSibling();}

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal IDOMNode get_nextSibling() {return base.get_nextSibling();}

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal IDOMNamedNodeMap get_attributes() {return base.get_attributes();}

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal IDOMDocument get_ownerDocument() {return base.get_ownerDocument();}

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal string get_namespaceURI() {return base.get_namespaceURI();}

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal string get_prefix() {return base.get_prefix();}

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal string get_localName() {return base.get_localName();}

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal IDOMNode insertBefore([In] IDOMNode newChild, [In] IDOMNode refChild) {return base.insertBefore(newChild, refChild);}

    IDOMNode IDOMNode.insertBefore(IDOMNode newChild, IDOMNode refChild) { return insertBefore(newChild, refChild); }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal IDOMNode replaceChild([In] IDOMNode newChild, [In] IDOMNode oldChild) {return base.replaceChild(newChild, oldChild);}

    IDOMNode IDOMNode.replaceChild(IDOMNode newChild, IDOMNode oldChild) { return replaceChild(newChild, oldChild); }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal IDOMNode removeChild([In] IDOMNode childNode) {return base.removeChild(childNode);}

    IDOMNode IDOMNode.removeChild(IDOMNode childNode) { return removeChild(childNode); }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal IDOMNode appendChild([In] IDOMNode newChild) {return base.appendChild(newChild);}

    IDOMNode IDOMNode.appendChild(IDOMNode newChild) { return appendChild(newChild); }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal WordBool hasChildNodes() {return base.hasChildNodes();}

    WordBool IDOMNode.hasChildNodes() { return hasChildNodes(); }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal IDOMNode cloneNode(WordBool deep) {return base.cloneNode(deep);}

    IDOMNode IDOMNode.cloneNode(WordBool deep) { return cloneNode(deep); }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal void normalize() {base.normalize();}

    void IDOMNode.normalize() { normalize(); }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal WordBool supports([In] string feature, [In] string version) {return base.supports(feature, version);}

    WordBool IDOMNode.supports(string feature, string version) { return supports(feature, version); }

    // --- Initialization section ---

    [MethodImpl(MethodImplOptions.NoInlining)]
    static TCLRDOMDocument()
    {
      // Runs the ClrXmlDom unit initialisation before any member of this class is used.
      RuntimeHelpers.RunClassConstructor(typeof(Units.ClrXmlDom).TypeHandle);
    }

    // --------------------------
  }
}
