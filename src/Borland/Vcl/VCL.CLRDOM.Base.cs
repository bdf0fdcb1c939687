/*
 * Wraps System.Xml element and attribute nodes so that they can be used through the IDOMElement,
 * IDOMAttr and IDOMNode interfaces. Each wrapper keeps its XmlNode in the inherited CLRNode and
 * casts it to XmlElement or XmlAttribute whenever it needs to call System.Xml. Interface calls
 * reach explicit implementations, which pass them to protected internal methods. Those methods
 * either defer to TCLRDOMNode or call System.Xml directly. Node results are turned back into
 * interfaces with ClrXmlDom.WrapNode or WrapNodeList, and node arguments are turned back into
 * XmlNodes with UnwrapNode. A nested factory for each class builds wrappers around raw XmlNodes,
 * and static constructors make sure the ClrXmlDom unit is initialized before any of this code
 * runs.
 */
namespace Borland.Vcl
{
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Vcl;
using System.Xml;

/// <summary>
/// Element wrapper. The wrapped node must be an XmlElement for any element-specific member to work,
/// because each of them goes through CLRElement.
/// </summary>
[Borland.Delphi.TUnitName("Borland.Vcl.ClrXmlDom")]
public class TCLRDOMElement : TCLRDOMNode, IDOMElement, IDOMNode {
    /// <summary>
    /// The interface property reads get_tagName, so it returns the XmlElement's qualified Name,
    /// prefix included.
    /// </summary>
    string IDOMElement.tagName { get { return this.get_tagName(); } }


    /// <summary>
    /// The cast throws InvalidCastException if this wrapper was built around a node that is not an
    /// XmlElement. Nothing earlier checks the node kind.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal XmlElement GetXmlElement() {
        XmlElement result;
        result = (XmlElement)(this.CLRNode);
        return result;
    }

    /// <summary>
    /// Every element-specific member below reaches System.Xml through this property.
    /// Browsable(false) keeps it out of designer property lists.
    /// </summary>
    [Browsable(false)]
    public XmlElement CLRElement {
       [MethodImpl(MethodImplOptions.NoInlining)]
       get {
            XmlElement result;
            result = this.GetXmlElement();
            return result;
       }
    }

    /*
    class constructor Create;
    */
  [MethodImpl(MethodImplOptions.NoInlining)]
  static TCLRDOMElement() {
     // Running the ClrXmlDom unit's class constructor here means that unit's static initialization
     // has finished before any member of this class calls its WrapNode, WrapNodeList or UnwrapNode
     // helpers, whichever type is touched first.
     System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ClrXmlDom).TypeHandle);
  }

    /// <summary>
    /// The node is only handed on to TCLRDOMNode; no check is made here that ANode is an
    /// XmlElement.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public TCLRDOMElement(System.Xml.XmlNode ANode): base(ANode) {
    }

    
    /*
    property  nodeName : string;
    */
  protected internal string get_nodeName() {
     string  result;
    // This accessor and the node accessors that follow return the TCLRDOMNode result unchanged and
    // add no element-specific behaviour.
    result = base.get_nodeName();
  return result;
  }

    
    /*
    property  nodeValue : string;
    */
  protected internal string get_nodeValue() {
     string  result;
    result = base.get_nodeValue();
  return result;
  }

  protected internal void set_nodeValue(string value) {
    // Writing nodeValue goes through TCLRDOMNode unchanged. Any rule for what an element's value
    // means is applied there.
    base.set_nodeValue(value);
  }

    
    /*
    property  nodeType : ushort;
    */
  protected internal ushort get_nodeType() {
     ushort  result;
    result = base.get_nodeType();
  return result;
  }

    
    /*
    property  parentNode : IDOMNode;
    */
  protected internal IDOMNode get_parentNode() {
     IDOMNode  result;
    result = base.get_parentNode();
  return result;
  }

    
    /*
    property  childNodes : IDOMNodeList;
    */
  protected internal IDOMNodeList get_childNodes() {
     IDOMNodeList  result;
    result = base.get_childNodes();
  return result;
  }

    
    /*
    property  firstChild : IDOMNode;
    */
  protected internal IDOMNode get_firstChild() {
     IDOMNode  result;
    result = base.get_firstChild();
  return result;
  }

    
    /*
    property  lastChild : IDOMNode;
    */
  protected internal IDOMNode get_lastChild() {
     IDOMNode  result;
    result = base.get_lastChild();
  return result;
  }

    
    /*
    property  previousSibling : IDOMNode;
    */
  protected internal IDOMNode get_previousSibling() {
     IDOMNode  result;
    result = base.get_previousSibling();
  return result;
  }

    
    /*
    property  nextSibling : IDOMNode;
    */
  protected internal IDOMNode get_nextSibling() {
     IDOMNode  result;
    result = base.get_nextSibling();
  return result;
  }

    
    /*
    property  attributes : IDOMNamedNodeMap;
    */
  protected internal IDOMNamedNodeMap get_attributes() {
     IDOMNamedNodeMap  result;
    result = base.get_attributes();
  return result;
  }

    
    /*
    property  ownerDocument : IDOMDocument;
    */
  protected internal IDOMDocument get_ownerDocument() {
     IDOMDocument  result;
    result = base.get_ownerDocument();
  return result;
  }

    
    /*
    property  namespaceURI : string;
    */
  protected internal string get_namespaceURI() {
     string  result;
    result = base.get_namespaceURI();
  return result;
  }

    
    /*
    property  prefix : string;
    */
  protected internal string get_prefix() {
     string  result;
    result = base.get_prefix();
  return result;
  }

    
    /*
    property  localName : string;
    */
  protected internal string get_localName() {
     string  result;
    result = base.get_localName();
  return result;
  }

    
    /*
    function  insertBefore( [System.Runtime.InteropServices.In] newChild : IDOMNode;  [System.Runtime.InteropServices.In] refChild : IDOMNode) : IDOMNode;
    */
  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal IDOMNode insertBefore( [System.Runtime.InteropServices.In] IDOMNode newChild,  [System.Runtime.InteropServices.In] IDOMNode refChild) {
     IDOMNode  result;
    result = base.insertBefore(newChild, refChild);
  return result;
  }

  /// <summary>
  /// Explicit IDOMNode implementation. A caller holding the interface lands here and is routed to
  /// the protected internal method above, which defers to TCLRDOMNode. Each interface member below
  /// follows the same two-step pattern.
  /// </summary>
  IDOMNode IDOMNode.insertBefore(IDOMNode newChild, IDOMNode refChild) {
    return this.insertBefore(newChild, refChild);
  }

    
    /*
    function  replaceChild( [System.Runtime.InteropServices.In] newChild : IDOMNode;  [System.Runtime.InteropServices.In] oldChild : IDOMNode) : IDOMNode;
    */
  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal IDOMNode replaceChild( [System.Runtime.InteropServices.In] IDOMNode newChild,  [System.Runtime.InteropServices.In] IDOMNode oldChild) {
     IDOMNode  result;
    result = base.replaceChild(newChild,  oldChild);
  return result;
  }

  IDOMNode IDOMNode.replaceChild(IDOMNode newChild, IDOMNode oldChild) {
    return this.replaceChild(newChild, oldChild);
  }

    
    /*
    function  removeChild( [System.Runtime.InteropServices.In] childNode : IDOMNode) : IDOMNode;
    */
  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal IDOMNode removeChild( [System.Runtime.InteropServices.In] IDOMNode childNode) {
     IDOMNode  result;
    result = base.removeChild(childNode);
  return result;
  }

  IDOMNode IDOMNode.removeChild(IDOMNode childNode) {
    return this.removeChild(childNode);
  }

    
    /*
    function  appendChild( [System.Runtime.InteropServices.In] newChild : IDOMNode) : IDOMNode;
    */
  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal IDOMNode appendChild( [System.Runtime.InteropServices.In] IDOMNode newChild) {
     IDOMNode  result;
    result = base.appendChild(newChild);
  return result;
  }

  IDOMNode IDOMNode.appendChild(IDOMNode newChild) {
    return this.appendChild(newChild);
  }

    
    /*
    function  hasChildNodes : WordBool;
    */
  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal WordBool hasChildNodes() {
     WordBool  result;
    result = base.hasChildNodes();
  return result;
  }

  WordBool IDOMNode.hasChildNodes() {
    return this.hasChildNodes();
  }

    
    /*
    function  cloneNode(deep : WordBool) : IDOMNode;
    */
  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal IDOMNode cloneNode(WordBool deep) {
     IDOMNode  result;
    result = base.cloneNode(deep);
  return result;
  }

  IDOMNode IDOMNode.cloneNode(WordBool deep) {
    return this.cloneNode(deep);
  }

    
    /*
    function  supports( [System.Runtime.InteropServices.In] feature : string;  [System.Runtime.InteropServices.In] version : string) : WordBool;
    */
  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal WordBool supports( [System.Runtime.InteropServices.In] string feature,  [System.Runtime.InteropServices.In] string version) {
     WordBool  result;
    result = base.supports(feature,  version);
  return result;
  }

  WordBool IDOMNode.supports(string feature, string version) {
    return this.supports(feature, version);
  }

    
    /*
    function tagName: string;
    */
  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal string get_tagName()
  {
    // Name is the qualified name. For example, an element written as xs:element gives
    // "xs:element", not just the local part.
    return this.CLRElement.Name;
  }
   
    /*
    function getAttribute(const name: string): string;
    */
  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal virtual string getAttribute( [System.Runtime.InteropServices.In] string name) {
     string  result;
    // XmlElement.GetAttribute returns an empty string when the attribute is absent, so a missing
    // attribute and an empty one both yield "". The value passes through a Variant conversion to a
    // wide string before it is returned.
    result = Borland.Vcl.Units.Variants.VarToWideStr(VariantHelper.op_Implicit(this.CLRElement.GetAttribute(name)));
  return result;
  }

  /// <summary>
  /// The interface call goes to the virtual method, so a subclass override is also used by callers
  /// that hold only IDOMElement.
  /// </summary>
  string IDOMElement.getAttribute(string name) {
    return this.getAttribute(name);
  }

    
    /*
    procedure setAttribute(const name: string; const value: string);
    */
  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal void setAttribute( [System.Runtime.InteropServices.In] string name,  [System.Runtime.InteropServices.In] string value) {
    // SetAttribute creates the attribute if it is missing and overwrites its value if it is
    // present. Repeated calls with the same name therefore leave a single attribute.
    this.CLRElement.SetAttribute(name,  value);
  }

  void IDOMElement.setAttribute(string name, string value) {
    this.setAttribute(name, value);
  }

    
    /*
    procedure removeAttribute(const name: string);
    */
  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal void removeAttribute( [System.Runtime.InteropServices.In] string name) {
    // System.Xml's RemoveAttribute does nothing when no attribute has this name, so removing an
    // absent attribute is not an error.
    this.CLRElement.RemoveAttribute(name);
  }

  void IDOMElement.removeAttribute(string name) {
    this.removeAttribute(name);
  }

    
    /*
    function getAttributeNode(const name: string): IDOMAttr;
    */
  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal IDOMAttr getAttributeNode( [System.Runtime.InteropServices.In] string name) {
     IDOMAttr  result;
    // GetAttributeNode yields null when no attribute matches. The wrapped result is cast to
    // IDOMAttr, so whatever WrapNode returns must implement that interface.
    result = (IDOMAttr)(Borland.Vcl.Units.ClrXmlDom.WrapNode(this.CLRElement.GetAttributeNode(name)));
  return result;
  }

  IDOMAttr IDOMElement.getAttributeNode(string name) {
    return this.getAttributeNode(name);
  }

    
    /*
    function setAttributeNode(const newAttr: IDOMAttr): IDOMAttr;
    */
  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal IDOMAttr setAttributeNode( [System.Runtime.InteropServices.In] IDOMAttr newAttr) {
     IDOMAttr  result;
    // newAttr is unwrapped back to its XmlNode and cast to XmlAttribute, so a wrapper around any
    // other node kind makes this cast throw. System.Xml returns the attribute it replaced under
    // the same name, or null, and that value is wrapped and returned.
    result = (IDOMAttr)(Borland.Vcl.Units.ClrXmlDom.WrapNode(this.CLRElement.SetAttributeNode((XmlAttribute)(Borland.Vcl.Units.ClrXmlDom.UnwrapNode(newAttr)))));
  return result;
  }

  IDOMAttr IDOMElement.setAttributeNode(IDOMAttr newAttr) {
    return this.setAttributeNode(newAttr);
  }

    
    /*
    function removeAttributeNode(const oldAttr: IDOMAttr): IDOMAttr;
    */
  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal IDOMAttr removeAttributeNode( [System.Runtime.InteropServices.In] IDOMAttr oldAttr) {
     IDOMAttr  result;
    // Uses the same unwrap and cast as setAttributeNode. System.Xml returns the removed attribute,
    // or null when it was not on this element.
    result = (IDOMAttr)(Borland.Vcl.Units.ClrXmlDom.WrapNode(this.CLRElement.RemoveAttributeNode((XmlAttribute)(Borland.Vcl.Units.ClrXmlDom.UnwrapNode(oldAttr)))));
  return result;
  }

  IDOMAttr IDOMElement.removeAttributeNode(IDOMAttr oldAttr) {
    return this.removeAttributeNode(oldAttr);
  }

    
    /*
    function getElementsByTagName(const name: string):IDOMNodeList;
    */
  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal IDOMNodeList getElementsByTagName( [System.Runtime.InteropServices.In] string name) {
     IDOMNodeList  result;
    // GetElementsByTagName matches descendant elements by qualified name, and "*" matches any
    // element. The resulting XmlNodeList is wrapped so callers see an IDOMNodeList.
    result = Borland.Vcl.Units.ClrXmlDom.WrapNodeList(this.CLRElement.GetElementsByTagName(name));
  return result;
  }

  IDOMNodeList IDOMElement.getElementsByTagName(string name) {
    return this.getElementsByTagName(name);
  }

    
    /*
    function getAttributeNS(const namespaceURI: string; const localName: string): string;
    */
  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal virtual string getAttributeNS( [System.Runtime.InteropServices.In] string namespaceURI,  [System.Runtime.InteropServices.In] string localName) {
     string  result;

    // The value is read through getAttributeNodeNS rather than straight from System.Xml, so both
    // methods look up the same attribute through Attributes.GetNamedItem.
    IDOMAttr attr = getAttributeNodeNS(namespaceURI, localName);
    if (attr != null)
    {
      // An attribute's nodeValue is its text. It goes through the same Variant-to-wide-string
      // conversion as getAttribute.
      result = Borland.Vcl.Units.Variants.VarToWideStr(VariantHelper.op_Implicit(attr.nodeValue));
    }
    else
    {
      // When no node is found the result is an empty string, matching what getAttribute returns
      // for an absent name.
      result = "";
    }
  return result;
  }

  string IDOMElement.getAttributeNS(string namespaceURI, string localName) {
    return this.getAttributeNS(namespaceURI, localName);
  }

    
    /*
    procedure setAttributeNS(const namespaceURI: string; const qualifiedName: string;
      const value: string);
    */
  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal void setAttributeNS( [System.Runtime.InteropServices.In] string namespaceURI,  [System.Runtime.InteropServices.In] string qualifiedName,  [System.Runtime.InteropServices.In] string value) {
    XmlAttribute attr;

    /* Split qualifiedName at the colon to get prefix and local_name */
    string Prefix = Borland.Vcl.Units.XmlDom.ExtractPrefix(qualifiedName);
    // With no prefix, for example qualifiedName "id", XmlElement.SetAttribute(localName,
    // namespaceURI, value) finds or creates the attribute by local name and namespace. System.Xml
    // takes the local name before the namespace URI.
    if (Borland.Delphi.Units.System.CompareStrings(Prefix, "") == 0)
    {
      this.CLRElement.SetAttribute(Borland.Vcl.Units.XmlDom.ExtractLocalName(qualifiedName), namespaceURI, value);
    }
    else
    {
      // With a prefix, for example "p:id", the attribute is created with prefix "p" and local name
      // "id" in namespaceURI by the element's owner document, so it belongs to the same document.
      // The cast holds because XmlNodeType.Attribute is requested.
      attr = (System.Xml.XmlAttribute)(this.CLRNode.OwnerDocument.CreateNode(XmlNodeType.Attribute, Prefix, Borland.Vcl.Units.XmlDom.ExtractLocalName(qualifiedName), namespaceURI));
      // The value is set before the node is attached. The element therefore never holds the new
      // attribute with an empty value.
      attr.Value = value;

      // SetAttributeNode attaches the new attribute and replaces any existing attribute of the
      // same name.
      this.CLRElement.SetAttributeNode(attr);
    }
  }

  void IDOMElement.setAttributeNS(string namespaceURI, string qualifiedName, string value) {
    this.setAttributeNS(namespaceURI, qualifiedName, value);
  }

    
    /*
    procedure removeAttributeNS(const namespaceURI: string; const localName: string);
    */
  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal void removeAttributeNS( [System.Runtime.InteropServices.In] string namespaceURI,  [System.Runtime.InteropServices.In] string localName) {
    // System.Xml takes the local name first, so the arguments are swapped relative to this
    // method's signature. Nothing happens if no attribute matches.
    this.CLRElement.RemoveAttribute(localName, namespaceURI);
  }

  void IDOMElement.removeAttributeNS(string namespaceURI, string localName) {
    this.removeAttributeNS(namespaceURI, localName);
  }

    
    /*
    function getAttributeNodeNS(const namespaceURI: string; const localName: string): IDOMAttr;
    */
  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal IDOMAttr getAttributeNodeNS( [System.Runtime.InteropServices.In] string namespaceURI,  [System.Runtime.InteropServices.In] string localName) {
     IDOMAttr  result;
    // The attribute collection is searched by local name and then namespace URI, again in swapped
    // order. GetNamedItem yields null when nothing matches, and getAttributeNS depends on that
    // case.
    result = (IDOMAttr)(Borland.Vcl.Units.ClrXmlDom.WrapNode(this.CLRElement.Attributes.GetNamedItem(localName, namespaceURI)));
  return result;
  }

  IDOMAttr IDOMElement.getAttributeNodeNS(string namespaceURI, string localName) {
    return this.getAttributeNodeNS(namespaceURI, localName);
  }

    
    /*
    function setAttributeNodeNS(const newAttr: IDOMAttr): IDOMAttr;
    */
  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal IDOMAttr setAttributeNodeNS( [System.Runtime.InteropServices.In] IDOMAttr newAttr) {
     IDOMAttr  result;
    // There is no namespace-specific path. The XmlAttribute behind newAttr already carries its
    // namespace, and setAttributeNode attaches it as is.
    result = this.setAttributeNode(newAttr);
  return result;
  }

  IDOMAttr IDOMElement.setAttributeNodeNS(IDOMAttr newAttr) {
    return this.setAttributeNodeNS(newAttr);
  }

    
    /*
    function getElementsByTagNameNS(const namespaceURI: string; const localName: string): IDOMNodeList;
    */
  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal IDOMNodeList getElementsByTagNameNS( [System.Runtime.InteropServices.In] string namespaceURI,  [System.Runtime.InteropServices.In] string localName) {
     IDOMNodeList  result;
    // Arguments are swapped to System.Xml's local-name-first order. Either argument may be "*" to
    // match any value.
    result = Borland.Vcl.Units.ClrXmlDom.WrapNodeList(this.CLRElement.GetElementsByTagName(localName, namespaceURI));
  return result;
  }

  IDOMNodeList IDOMElement.getElementsByTagNameNS(string namespaceURI, string localName) {
    return this.getElementsByTagNameNS(namespaceURI, localName);
  }

    
    /*
    function hasAttribute(const name: string): WordBool;
    */
  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal WordBool hasAttribute( [System.Runtime.InteropServices.In] string name) {
     WordBool  result;
    // Booleans become WordBool through -1 and 0. For example, true gives 1, negation gives -1 and
    // the short cast keeps all bits set; false gives 0. True therefore follows the -1 convention
    // rather than 1.
    result = (WordBool)(short)(-(this.CLRElement.HasAttribute(name) ? 1 : 0));
  return result;
  }

  WordBool IDOMElement.hasAttribute(string name) {
    return this.hasAttribute(name);
  }

    
    /*
    function hasAttributeNS(const namespaceURI: string; const localName: string): WordBool;
    */
  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal WordBool hasAttributeNS( [System.Runtime.InteropServices.In] string namespaceURI,  [System.Runtime.InteropServices.In] string localName) {
     WordBool  result;
    // Uses the same -1/0 conversion as hasAttribute. HasAttribute takes the local name before the
    // namespace URI.
    result = (WordBool)(short)(-(this.CLRElement.HasAttribute(localName, namespaceURI) ? 1 : 0));
  return result;
  }

  WordBool IDOMElement.hasAttributeNS(string namespaceURI, string localName) {
    return this.hasAttributeNS(namespaceURI, localName);
  }

    
    /*
    procedure normalize;
    */
  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal void normalize() {
    // Unlike the other node members, this calls XmlElement.Normalize directly instead of
    // TCLRDOMNode. It merges adjacent text nodes throughout the element's subtree.
    this.CLRElement.Normalize();
  }

  void IDOMNode.normalize() {
    this.normalize();
  }

    
    /// <summary>
    /// Factory that builds TCLRDOMElement wrappers. It is marked as not CLS-compliant and not
    /// visible to COM.
    /// </summary>
    [CLSCompliant(false)][System.Runtime.InteropServices.ComVisible(false)]
    public class ElementFactory : TCLRDOMNode.NodeFactory {
      /// <summary>
      /// The single shared factory. Only the static constructor below assigns it.
      /// </summary>
      public static TCLRDOMElement.ElementFactory Instance;

      /*
      constructor create;
      */
      [MethodImpl(MethodImplOptions.NoInlining)]
      public ElementFactory(): base() {
        // Records that this factory produces TCLRDOMElement and links it to the generic node
        // factory instance as its parent.
        FInstanceTypeHandle = typeof(TCLRDOMElement).TypeHandle;
        FClassParent = TCLRDOMNode.NodeFactory.NodeFactoryInstance;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      static ElementFactory() {
        // Instance is assigned before TCLRDOMElement's class constructor is forced to run, so the
        // shared factory exists by the time the element class's static setup executes.
        Instance = new TCLRDOMElement.ElementFactory();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TCLRDOMElement).TypeHandle);
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public override object CreateNode( [System.Runtime.InteropServices.In] System.Xml.XmlNode ANode) {
        // No node-kind check happens here. Callers must pass an XmlElement, because CLRElement
        // casts the node later.
        return new TCLRDOMElement(ANode);
      }
    }
 }

 
/// <summary>
/// Attribute wrapper built on the same pattern as the element wrapper. The wrapped node must be an
/// XmlAttribute for the attribute-specific members to work.
/// </summary>
[Borland.Delphi.TUnitName("Borland.Vcl.ClrXmlDom")]
public class TCLRDOMAttr : TCLRDOMNode, IDOMAttr, IDOMNode {
    /// <summary>
    /// These interface properties route to the get_ and set_ methods below. value is readable and
    /// writable, while name, specified and ownerElement are read-only.
    /// </summary>
    string IDOMAttr.name { get { return this.get_name(); } }
    WordBool IDOMAttr.specified { get { return this.get_specified(); } }
    string IDOMAttr.value { get { return this.get_value(); } set { this.set_value(value); } }
    IDOMElement IDOMAttr.ownerElement { get { return this.get_ownerElement(); } }


    /// <summary>
    /// The cast throws InvalidCastException if the wrapper was built around a node that is not an
    /// attribute.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal XmlAttribute GetXmlAttribute() {
        XmlAttribute result;
        result = (XmlAttribute)(this.CLRNode);
        return result;
    }

    /// <summary>
    /// Every attribute-specific member below reaches System.Xml through this property. It is hidden
    /// from designer property lists.
    /// </summary>
    [Browsable(false)]
    public XmlAttribute CLRAttribute {
       [MethodImpl(MethodImplOptions.NoInlining)]
       get {
            XmlAttribute result;
            result = this.GetXmlAttribute();
            return result;
       }
    }

    /*
    class constructor Create;
    */
  [MethodImpl(MethodImplOptions.NoInlining)]
  static TCLRDOMAttr() {
     // Like the element class, this forces the ClrXmlDom unit's initialization before any member
     // here uses WrapNode.
     System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ClrXmlDom).TypeHandle);
  }

    /// <summary>
    /// The node goes straight to TCLRDOMNode; no attribute check is made.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public TCLRDOMAttr(System.Xml.XmlNode ANode): base(ANode) {
    }

    
    /*
    property  nodeName : string;
    */
  protected internal string get_nodeName() {
     string  result;
    // This accessor and the node accessors below return the TCLRDOMNode result unchanged.
    result = base.get_nodeName();
  return result;
  }

    
    /*
    property  nodeValue : string;
    */
  protected internal string get_nodeValue() {
     string  result;
    result = base.get_nodeValue();
  return result;
  }

  protected internal void set_nodeValue(string value) {
    base.set_nodeValue(value);
  }

    
    /*
    property  nodeType : ushort;
    */
  protected internal ushort get_nodeType() {
     ushort  result;
    result = base.get_nodeType();
  return result;
  }

    
    /*
    property  parentNode : IDOMNode;
    */
  protected internal IDOMNode get_parentNode() {
     IDOMNode  result;
    result = base.get_parentNode();
  return result;
  }

    
    /*
    property  childNodes : IDOMNodeList;
    */
  protected internal IDOMNodeList get_childNodes() {
     IDOMNodeList  result;
    result = base.get_childNodes();
  return result;
  }

    
    /*
    property  firstChild : IDOMNode;
    */
  protected internal IDOMNode get_firstChild() {
     IDOMNode  result;
    result = base.get_firstChild();
  return result;
  }

    
    /*
    property  lastChild : IDOMNode;
    */
  protected internal IDOMNode get_lastChild() {
     IDOMNode  result;
    result = base.get_lastChild();
  return result;
  }

    
    /*
    property  previousSibling : IDOMNode;
    */
  protected internal IDOMNode get_previousSibling() {
     IDOMNode  result;
    result = base.get_previousSibling();
  return result;
  }

    
    /*
    property  nextSibling : IDOMNode;
    */
  protected internal IDOMNode get_nextSibling() {
     IDOMNode  result;
    result = base.get_nextSibling();
  return result;
  }

    
    /*
    property  attributes : IDOMNamedNodeMap;
    */
  protected internal IDOMNamedNodeMap get_attributes() {
     IDOMNamedNodeMap  result;
    result = base.get_attributes();
  return result;
  }

    
    /*
    property  ownerDocument : IDOMDocument;
    */
  protected internal IDOMDocument get_ownerDocument() {
     IDOMDocument  result;
    result = base.get_ownerDocument();
  return result;
  }

    
    /*
    property  namespaceURI : string;
    */
  protected internal string get_namespaceURI() {
     string  result;
    result = base.get_namespaceURI();
  return result;
  }

    
    /*
    property  prefix : string;
    */
  protected internal string get_prefix() {
     string  result;
    result = base.get_prefix();
  return result;
  }

    
    /*
    property  localName : string;
    */
  protected internal string get_localName() {
     string  result;
    result = base.get_localName();
  return result;
  }

    
    /*
    function  insertBefore( [System.Runtime.InteropServices.In] newChild : IDOMNode;  [System.Runtime.InteropServices.In] refChild : IDOMNode) : IDOMNode;
    */
  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal IDOMNode insertBefore( [System.Runtime.InteropServices.In] IDOMNode newChild,  [System.Runtime.InteropServices.In] IDOMNode refChild) {
     IDOMNode  result;
    result = base.insertBefore(newChild, refChild);
  return result;
  }

  /// <summary>
  /// Explicit IDOMNode members route to the protected internal forwarders, which defer to
  /// TCLRDOMNode. Child operations on attributes are left entirely to that base behaviour.
  /// </summary>
  IDOMNode IDOMNode.insertBefore(IDOMNode newChild, IDOMNode refChild) {
    return this.insertBefore(newChild, refChild);
  }

    
    /*
    function  replaceChild( [System.Runtime.InteropServices.In] newChild : IDOMNode;  [System.Runtime.InteropServices.In] oldChild : IDOMNode) : IDOMNode;
    */
  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal IDOMNode replaceChild( [System.Runtime.InteropServices.In] IDOMNode newChild,  [System.Runtime.InteropServices.In] IDOMNode oldChild) {
     IDOMNode  result;
    result = base.replaceChild(newChild,  oldChild);
  return result;
  }

  IDOMNode IDOMNode.replaceChild(IDOMNode newChild, IDOMNode oldChild) {
    return this.replaceChild(newChild, oldChild);
  }

    
    /*
    function  removeChild( [System.Runtime.InteropServices.In] childNode : IDOMNode) : IDOMNode;
    */
  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal IDOMNode removeChild( [System.Runtime.InteropServices.In] IDOMNode childNode) {
     IDOMNode  result;
    result = base.removeChild(childNode);
  return result;
  }

  IDOMNode IDOMNode.removeChild(IDOMNode childNode) {
    return this.removeChild(childNode);
  }

    
    /*
    function  appendChild( [System.Runtime.InteropServices.In] newChild : IDOMNode) : IDOMNode;
    */
  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal IDOMNode appendChild( [System.Runtime.InteropServices.In] IDOMNode newChild) {
     IDOMNode  result;
    result = base.appendChild(newChild);
  return result;
  }

  IDOMNode IDOMNode.appendChild(IDOMNode newChild) {
    return this.appendChild(newChild);
  }

    
    /*
    function  hasChildNodes : WordBool;
    */
  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal WordBool hasChildNodes() {
     WordBool  result;
    result = base.hasChildNodes();
  return result;
  }

  WordBool IDOMNode.hasChildNodes() {
    return this.hasChildNodes();
  }

    
    /*
    function  cloneNode(deep : WordBool) : IDOMNode;
    */
  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal IDOMNode cloneNode(WordBool deep) {
     IDOMNode  result;
    result = base.cloneNode(deep);
  return result;
  }

  IDOMNode IDOMNode.cloneNode(WordBool deep) {
    return this.cloneNode(deep);
  }

    
    /*
    procedure  normalize;
    */
  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal void normalize() {
    // Unlike the element class, attribute normalize goes through TCLRDOMNode rather than calling
    // System.Xml directly.
    base.normalize();
  }

  void IDOMNode.normalize() {
    this.normalize();
  }

    
    /*
    function  supports( [System.Runtime.InteropServices.In] feature : string;  [System.Runtime.InteropServices.In] version : string) : WordBool;
    */
  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal WordBool supports( [System.Runtime.InteropServices.In] string feature,  [System.Runtime.InteropServices.In] string version) {
     WordBool  result;
    result = base.supports(feature,  version);
  return result;
  }

  WordBool IDOMNode.supports(string feature, string version) {
    return this.supports(feature, version);
  }

    
    /*
    function get_name: string;
    */
  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal string get_name()
  {
    // Returns the qualified name, so a prefixed attribute such as p:id reports "p:id".
    return this.CLRAttribute.Name;
  }
   
    /*
    function get_specified: WordBool;
    */
  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal WordBool get_specified()
  {
     WordBool  result;
    // Specified is false when System.Xml supplied the value as a default rather than reading it
    // from the document. It is converted to -1 or 0 in the same way as hasAttribute.
    result = (WordBool)(short)(-(this.CLRAttribute.Specified ? 1 : 0));
    return result;
  }
   
    /*
    function get_value: string;
    */
  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal string get_value()
  {
    // The value is returned directly, without the Variant conversion that getAttribute and
    // getAttributeNS apply.
    return this.CLRAttribute.Value;
  }
   
    /*
    procedure set_value( [System.Runtime.InteropServices.In] const attributeValue: string);
    */
  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal void set_value( [System.Runtime.InteropServices.In] string attributeValue)
  {
    // Assigning Value replaces the attribute's text content in the wrapped XmlAttribute.
    this.CLRAttribute.Value = attributeValue;
  }
   
    /*
    function get_ownerElement: IDOMElement;
    */
  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal IDOMElement get_ownerElement()
  {
     IDOMElement  result;
    // OwnerElement is null for an attribute that is not attached to any element, for example one
    // that was just created or was removed with removeAttributeNode.
    result = (IDOMElement)(Borland.Vcl.Units.ClrXmlDom.WrapNode(this.CLRAttribute.OwnerElement));
    return result;
  }

    
    /// <summary>
    /// Factory that builds TCLRDOMAttr wrappers. Its attributes and its parent chain mirror the
    /// element factory.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)][CLSCompliant(false)]
    public class AttrFactory : TCLRDOMNode.NodeFactory {
      public static TCLRDOMAttr.AttrFactory Instance;

      /*
      constructor create;
      */
      [MethodImpl(MethodImplOptions.NoInlining)]
      public AttrFactory(): base() {
        // Records TCLRDOMAttr as the produced type and links this factory to the generic node
        // factory instance as its parent.
        FInstanceTypeHandle = typeof(TCLRDOMAttr).TypeHandle;
        FClassParent = TCLRDOMNode.NodeFactory.NodeFactoryInstance;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      static AttrFactory() {
        // The shared instance is set first, and then TCLRDOMAttr's class constructor is forced to
        // run.
        Instance = new TCLRDOMAttr.AttrFactory();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TCLRDOMAttr).TypeHandle);
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public override object CreateNode( [System.Runtime.InteropServices.In] System.Xml.XmlNode ANode) {
        // Wraps whatever node is passed. A node that is not an XmlAttribute fails later, when
        // CLRAttribute casts it.
        return new TCLRDOMAttr(ANode);
      }
    }
 }
}
