/*
 * Wraps one DOM node as an IXMLNode and IXMLNodeAccess object. Names, values, text and attributes
 * are read straight from the wrapped IDOMNode, while attribute and child wrapper lists are built
 * lazily and dropped whenever the DOM may have changed underneath them. Each edit is bracketed by
 * DoNodeChange calls before and after it: they tell the owner document and, before the change,
 * check the read-only flag. Edits made through the node lists come back through
 * AttributeListNotify and ChildListNotify, which apply them to the DOM and forward them to hosted
 * nodes. A hosted node hands list and registration requests to its host, and child wrappers come
 * from registered XmlNodeClass factories or default to plain TXMLNode.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Vcl.Units;
using Borland.Delphi.Units;
using Borland.Delphi;
namespace Borland.Vcl
{
  [TUnitName("Borland.Vcl.XmlDoc")]
  public partial class TXMLNode : IXMLNode, IXMLNodeAccess, IDisposable
{
  /// <summary>
  /// Class object that stands for TXMLNode at run time and builds instances. CloneNode,
  /// CreateChildNode and InternalAddChild call its virtual CreateInstance, so they build whatever
  /// node type the class object represents.
  /// </summary>
  [CLSCompliant(false)]
  [ComVisible(false)]
  [TUnitName("Borland.Vcl.XmlDoc")]
  public class XmlNodeClass : ComponentClassType
  {
    /// <summary>
    /// Filled in once by the static constructor below.
    /// </summary>
    public static TXMLNode.XmlNodeClass SharedInstance;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public XmlNodeClass()
      : base()
    {
      // Stores TXMLNode's type handle in the inherited field that identifies the instance type
      // this class object creates.
      FInstanceTypeHandle = typeof(TXMLNode).TypeHandle;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    static XmlNodeClass()
    {
      // The shared instance is created first, and then TXMLNode's static constructor is forced to
      // run, which in turn runs the XmlDoc unit's static constructor.
      TXMLNode.XmlNodeClass.SharedInstance = new TXMLNode.XmlNodeClass();
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TXMLNode).TypeHandle);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public virtual object CreateInstance(IDOMNode ADOMNode, TXMLNode AParentNode, TXMLDocument OwnerDoc)
    {
      // Returned as object, so callers cast the result with "as" to TXMLNode or IXMLNode.
      object result = new TXMLNode(ADOMNode, AParentNode, OwnerDoc);
      return result;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public virtual object CreateHostedInstance(TXMLNode HostNode, [In][DefaultParameterValue(TXMLNode.ConstructionFlag.None)] TXMLNode.ConstructionFlag flag)
    {
      // Builds a node that is hosted by HostNode; ConstructionFlag defines only None.
      object result = new TXMLNode(HostNode, flag);
      return result;
    }
  }

  public enum ConstructionFlag : byte
  {
    None = 0x00
  }

  /// <summary>
  /// Cached attribute wrappers. Null means the list is rebuilt from the DOM by CreateAttributeList
  /// on the next GetAttributeNodes call.
  /// </summary>
  internal IXMLNodeList attributeList;

  /// <summary>
  /// Cached child wrappers. Null means the list is rebuilt by CreateChildList on the next
  /// GetChildNodes call; RegisterChildNode, Normalize and Resync reset it.
  /// </summary>
  internal IXMLNodeList childList;

  /// <summary>
  /// Tag, namespace and class entries added by RegisterChildNode and searched in order by
  /// CreateChildNode.
  /// </summary>
  internal TNodeClassInfo[] childClassInfos;

  internal TXMLNodeCollection nodeCollection;

  /// <summary>
  /// Cleared for this node and its built sub-wrappers by ClearDocumentRef. While it is null,
  /// DoNodeChange skips the document notification.
  /// </summary>
  internal TXMLDocument ownerDocRef;

  /// <summary>
  /// Set once in the constructor; every DOM read and write in this class goes through it.
  /// </summary>
  internal IDOMNode domNodeRef;

  internal TXMLNode hostRef;

  internal TXMLNode parentRef;

  /// <summary>
  /// Nodes hosted by this one. AddHostedNode and RemoveHostedNode grow and shrink the array by one
  /// entry each time; list resets and list notifications are passed on to its entries.
  /// </summary>
  internal TXMLNode[] hostedNodes;

  /// <summary>
  /// True only for an element whose parent wrapper is a document node.
  /// </summary>
  internal bool isRootElement;

  /// <summary>
  /// When set, the before-phase of DoNodeChange calls CheckReadOnly, which raises XmlIsReadOnly.
  /// </summary>
  internal bool readOnly;

  /// <summary>
  /// Each of these two fields holds at most one handler; the event accessors further down replace
  /// it rather than combine handlers.
  /// </summary>
  internal TNodeListNotification hostChildNotify;

  internal TNodeListNotification hostAttrNotify;

  protected internal bool Disposed_;

  [MethodImpl(MethodImplOptions.NoInlining)]
  public TXMLNode([In] IDOMNode ADOMNode, [In] TXMLNode AParentNode, [In] TXMLDocument OwnerDoc)
    : base()
  {
    // A null DOM node is reported through XMLDocError before any field is stored.
    if (ADOMNode == null)
    {
      Borland.Vcl.Units.XmlDoc.XMLDocError(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.XmlConst), "XmlNodeCreate"), new object[0x00]);
    }
    // Must be assigned before the root test below, because GetNodeType reads the node type through
    // DOMNode.
    domNodeRef = ADOMNode;
    parentRef = AParentNode;
    ownerDocRef = OwnerDoc;
    int isRoot;
    // Example: an element wrapper whose parent wraps the document node gives isRoot 1. A text
    // node, or an element with no parent, gives 0.
    if (parentRef == null || parentRef.GetNodeType() != TNodeType.ntDocument || GetNodeType() != TNodeType.ntElement)
    {
      isRoot = 0x00;
    }
    else
    {
      isRoot = 0x01;
    }
    isRootElement = isRoot != 0x00;
    // Virtual hook, empty in this class. It is called last so that an override sees every field
    // already set.
    AfterConstruction();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  [return: OleVariant]
  protected internal virtual object GetAttribute([In] string AttrName)
  {
    object result;
    // Elements answer through the DOM's getAttribute. Other node types look the name up in the
    // attribute wrapper list.
    if (HasAttribute(AttrName))
    {
      if (GetNodeType() == TNodeType.ntElement)
      {
        result = OleVariantHelper.op_Implicit(DOMElement().getAttribute(AttrName));
      }
      else
      {
        result = AttributeNodes.FindNode(AttrName).NodeValue;
      }
    }
    else
      if (OwnerDocument == null || (OwnerDocument.Options & TXMLDocOptions.doAttrNull) != 0x00)
      {
        result = Borland.Vcl.Units.Variants.Null();
      }
      else
      {
        result = OleVariantHelper.op_Implicit("");
      }
    return result;
  }

  /// <summary>
  /// Each explicit interface member here simply forwards to the protected method of the same name.
  /// </summary>
  object IXMLNode.GetAttribute(string AttrName)
  {
    return this.GetAttribute(AttrName);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal IXMLNodeList GetAttributeNodes()
  {
    IXMLNodeList result;
    // A hosted node uses its host's list, so a host and its hosted nodes share a single attribute
    // list.
    if (HostNode != null)
    {
      result = HostNode.GetAttributeNodes();
    }
    else
    {
      if (attributeList == null)
      {
        // SetAttributeNodes stores the newly built list and also passes it on to any hosted nodes.
        SetAttributeNodes(CreateAttributeList());
      }
      result = attributeList;
    }
    return result;
  }

  IXMLNodeList IXMLNode.GetAttributeNodes()
  {
    return this.GetAttributeNodes();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  [return: OleVariant]
  protected internal virtual object GetAttributeNS([In] string AttrName, [In] string NamespaceURI)
  {
    object result;
    // DOMElement reports XmlInvalidElement for non-elements, so namespaced lookup works only on
    // elements. Note that the DOM call takes the namespace first and the name second.
    if (DOMElement().hasAttributeNS(NamespaceURI, AttrName) != 0)
    {
      result = OleVariantHelper.op_Implicit(DOMElement().getAttributeNS(NamespaceURI, AttrName));
    }
    else
      if (OwnerDocument == null || (OwnerDocument.Options & TXMLDocOptions.doAttrNull) != 0x00)
      {
        result = Borland.Vcl.Units.Variants.Null();
      }
      else
      {
        result = OleVariantHelper.op_Implicit("");
      }
    return result;
  }

  object IXMLNode.GetAttributeNS(string AttrName, string NamespaceURI)
  {
    return this.GetAttributeNS(AttrName, NamespaceURI);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal IXMLNodeList GetChildNodes()
  {
    IXMLNodeList result;
    // Same sharing and lazy building as GetAttributeNodes, but for children; the list is built by
    // CreateChildList.
    if (HostNode != null)
    {
      result = HostNode.GetChildNodes();
    }
    else
    {
      if (childList == null)
      {
        SetChildNodes(CreateChildList());
      }
      result = childList;
    }
    return result;
  }

  IXMLNodeList IXMLNode.GetChildNodes()
  {
    return this.GetChildNodes();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  [return: OleVariant]
  protected internal virtual object GetChildValue([In][OleVariant] object IndexOrName)
  {
    object result;
    // IndexOrName may be a position or a tag name. A missing child gives Null here, while
    // SetChildValue goes through the list indexer instead.
    IXMLNode childNode = ChildNodes.FindNode(OleVariantHelper.op_Implicit(IndexOrName));
    if (childNode != null)
    {
      result = childNode.NodeValue;
    }
    else
    {
      result = Borland.Vcl.Units.Variants.Null();
    }
    return result;
  }

  object IXMLNode.GetChildValue(object IndexOrName)
  {
    return this.GetChildValue(IndexOrName);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal IXMLNodeCollection GetCollection()
  {
    IXMLNodeCollection result = nodeCollection;
    return result;
  }

  IXMLNodeCollection IXMLNode.GetCollection()
  {
    return this.GetCollection();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal IDOMNode GetDOMNode()
  {
    return domNodeRef;
  }

  IDOMNode IXMLNode.GetDOMNode()
  {
    return this.GetDOMNode();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal bool GetHasChildNodes()
  {
    // The DOM returns a numeric boolean, so any non-zero value counts as true.
    return DOMNode.hasChildNodes() != 0x00;
  }

  bool IXMLNode.GetHasChildNodes()
  {
    return this.GetHasChildNodes();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal bool GetIsTextElement()
  {
    int isText;
    // True only for an element with exactly one child whose DOM node type is 3, which is a text
    // node. A single CDATA child (type 4) gives false here, although CheckTextNode accepts it.
    if (GetNodeType() != TNodeType.ntElement || DOMNode.childNodes.length != 0x01 || DOMNode.childNodes[0x00].nodeType != 0x03)
    {
      isText = 0x00;
    }
    else
    {
      isText = 0x01;
    }
    return isText != 0x00;
  }

  bool IXMLNode.GetIsTextElement()
  {
    return this.GetIsTextElement();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal string GetLocalName()
  {
    return DOMNode.localName;
  }

  string IXMLNode.GetLocalName()
  {
    return this.GetLocalName();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal string GetNamespaceURI()
  {
    return DOMNode.namespaceURI;
  }

  string IXMLNode.GetNamespaceURI()
  {
    return this.GetNamespaceURI();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal string GetNodeName()
  {
    return DOMNode.nodeName;
  }

  string IXMLNode.GetNodeName()
  {
    return this.GetNodeName();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal TNodeType GetNodeType()
  {
    // The DOM's numeric node type is cast through byte to TNodeType. The ntElement and ntDocument
    // tests throughout this file depend on that mapping.
    return (TNodeType)(byte)DOMNode.nodeType;
  }

  TNodeType IXMLNode.GetNodeType()
  {
    return this.GetNodeType();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  [return: OleVariant]
  protected internal virtual object GetNodeValue()
  {
    // Example: for an empty element, GetText calls CheckTextNode, which appends an empty text
    // child. The text is then "", and the result becomes Null. Reading the value of an empty
    // element therefore changes its DOM.
    object result = OleVariantHelper.op_Implicit(GetText());
    if (OleVariantHelper.op_Equality(result, OleVariantHelper.op_Implicit("")))
    {
      result = Borland.Vcl.Units.Variants.Null();
    }
    return result;
  }

  object IXMLNode.GetNodeValue()
  {
    return this.GetNodeValue();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal IXMLDocument GetOwnerDocument()
  {
    // Returns null when no document is attached, for example after ClearDocumentRef has run.
    IXMLDocument result = default(IXMLDocument);
    if (ownerDocRef != null)
    {
      result = ownerDocRef;
    }
    return result;
  }

  IXMLDocument IXMLNode.GetOwnerDocument()
  {
    return this.GetOwnerDocument();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal IXMLNode GetParentNode()
  {
    IXMLNode result = parentRef;
    return result;
  }

  IXMLNode IXMLNode.GetParentNode()
  {
    return this.GetParentNode();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal string GetPrefix()
  {
    return DOMNode.prefix;
  }

  string IXMLNode.GetPrefix()
  {
    return this.GetPrefix();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal bool GetReadOnly()
  {
    return readOnly;
  }

  bool IXMLNode.GetReadOnly()
  {
    return this.GetReadOnly();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal string GetText()
  {
    string result;
    // For an element, CheckTextNode first makes sure there is exactly one text or CDATA child,
    // creating an empty one if needed and raising XmlInvalidTextElement for mixed or multiple
    // children. That child's value is then read. Other node kinds return their own nodeValue.
    if (GetNodeType() == TNodeType.ntElement)
    {
      CheckTextNode();
      result = DOMNode.childNodes[0x00].nodeValue;
    }
    else
    {
      result = DOMNode.nodeValue;
    }
    return result;
  }

  string IXMLNode.GetText()
  {
    return this.GetText();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal string GetXML()
  {
    // GetDOMNodeEx supplies the extended DOM interface that carries the xml serialization.
    return Borland.Vcl.Units.XmlDom.GetDOMNodeEx(DOMNode).xml;
  }

  string IXMLNode.GetXML()
  {
    return this.GetXML();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal virtual void SetAttribute([In] string AttrName, [In][OleVariant] object Value)
  {
    // AttributeChanges is indexed by whether Value is Null: a non-Null value picks entry 0, and
    // Null picks entry 1. The branches below treat anything other than ncAddAttribute as a
    // removal.
    TNodeChange type = Borland.Vcl.Units.XmlDoc.AttributeChanges[Borland.Vcl.Units.Variants.VarIsNull(Value) ? 1 : 0];
    DoNodeChange(type, true);
    // A node that is not an element but has an attribute map is edited through that map, using an
    // attribute node created by the owner document. Every other node goes through DOMElement,
    // which rejects non-elements.
    if (GetNodeType() != TNodeType.ntElement && DOMNode.attributes != null)
    {
      if (type == TNodeChange.ncAddAttribute)
      {
        IDOMNode attrNode = OwnerDocument.DOMDocument.createAttribute(AttrName);
        attrNode.nodeValue = OleVariantHelper.op_Implicit(Value);
        DOMNode.attributes.setNamedItem(attrNode);
      }
      else
      {
        DOMNode.attributes.removeNamedItem(AttrName);
      }
    }
    else
      if (type == TNodeChange.ncAddAttribute)
      {
        DOMElement().setAttribute(AttrName, OleVariantHelper.op_Implicit(Value));
      }
      else
      {
        DOMElement().removeAttribute(AttrName);
      }
    // The cached wrappers no longer match the DOM, so the list is dropped for this node and its
    // hosted nodes and is rebuilt on next access.
    SetAttributeNodes(null);
    DoNodeChange(type, false);
  }

  void IXMLNode.SetAttribute(string AttrName, object Value)
  {
    this.SetAttribute(AttrName, Value);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal void SetChildValue([In][OleVariant] object IndexOrName, [In][OleVariant] object Value)
  {
    // Unlike GetChildValue, which returns Null for a missing child, this goes through the list
    // indexer with either an index or a name.
    ChildNodes[IndexOrName].NodeValue = Value;
  }

  void IXMLNode.SetChildValue(object IndexOrName, object Value)
  {
    this.SetChildValue(IndexOrName, Value);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal virtual void SetNodeValue([In][OleVariant] object Value)
  {
    // The variant is turned into a string, so all value writes end up in SetText and share its
    // change notifications.
    SetText(Borland.Vcl.Units.Variants.VarToWideStr(Value));
  }

  void IXMLNode.SetNodeValue(object Value)
  {
    this.SetNodeValue(Value);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal void SetReadOnly([In] bool Value)
  {
    readOnly = Value;
  }

  void IXMLNode.SetReadOnly(bool Value)
  {
    this.SetReadOnly(Value);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal void SetText([In] string Value)
  {
    // Same text-child rule as GetText: an element needs a single text or CDATA child, which
    // CheckTextNode creates when the element is empty.
    DoNodeChange(TNodeChange.ncUpdateValue, true);
    if (GetNodeType() == TNodeType.ntElement)
    {
      CheckTextNode();
      DOMNode.childNodes[0x00].nodeValue = Value;
    }
    else
    {
      DOMNode.nodeValue = Value;
    }
    DoNodeChange(TNodeChange.ncUpdateValue, false);
  }

  void IXMLNode.SetText(string Value)
  {
    this.SetText(Value);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal IXMLNode AddChild([In] string TagName, [In][DefaultParameterValue(-0x01)] int Index)
  {
    IXMLNode result;
    string NodeName;
    string NamespaceURI;
    // A prefixed tag keeps its name and takes its namespace from the nearest in-scope xmlns
    // declaration of that prefix. An unprefixed tag gets this node's prefix, joined by
    // MakeNodeName, and this node's namespace.
    if (Borland.Vcl.Units.XmlDom.IsPrefixed(TagName))
    {
      NodeName = TagName;
      NamespaceURI = FindNamespaceURI(TagName);
    }
    else
    {
      NodeName = Borland.Vcl.Units.XmlDom.MakeNodeName(GetPrefix(), TagName);
      NamespaceURI = GetNamespaceURI();
    }
    result = InternalAddChild(null, NodeName, NamespaceURI, Index);
    return result;
  }

  IXMLNode IXMLNode.AddChild(string TagName, int Index)
  {
    return this.AddChild(TagName, Index);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal IXMLNode AddChild([In] string TagName, [In] string NamespaceURI, [In][DefaultParameterValue(false)] bool GenPrefix, [In][DefaultParameterValue(-0x01)] int Index)
  {
    IXMLNode result;
    IXMLNode nsDecl;
    string NodeName = TagName;
    // An in-scope declaration of the namespace decides the prefix through GetPrefixedName, which
    // adds one only when doAutoPrefix is set.
    nsDecl = FindNamespaceDecl(NamespaceURI);
    string prefix = null;
    if (nsDecl != null)
    {
      NodeName = GetPrefixedName(TagName, NamespaceURI);
    }
    else
      if (!Borland.Vcl.Units.XmlDom.IsPrefixed(TagName))
      {
        // With no declaration in scope and an unprefixed tag, a prefix is generated only when
        // GenPrefix is true. Otherwise prefix stays null and the tag is used as given.
        if (GenPrefix)
        {
          prefix = OwnerDocument.GeneratePrefix(this);
          NodeName = Borland.Vcl.Units.XmlDom.MakeNodeName(prefix, NodeName);
        }
      }
      else
      {
        prefix = Borland.Vcl.Units.XmlDom.ExtractPrefix(TagName);
      }
    result = InternalAddChild(null, NodeName, NamespaceURI, Index);
    // A declaration is written on the new child only when none was in scope, a document is
    // attached, the namespace is non-empty and doNamespaceDecl is set.
    if (nsDecl == null && OwnerDocument != null && Borland.Delphi.Units.System.CompareStrings(NamespaceURI, "") != 0 && (OwnerDocument.Options & TXMLDocOptions.doNamespaceDecl) != 0)
    {
      result.DeclareNamespace(prefix, NamespaceURI);
    }
    return result;
  }

  IXMLNode IXMLNode.AddChild(string TagName, string NamespaceURI, bool GenPrefix, int Index)
  {
    return this.AddChild(TagName, NamespaceURI, GenPrefix, Index);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal IXMLNode CloneNode(bool Deep)
  {
    // cloneNode takes a WordBool, so true is passed as -1 (all bits set) and false as 0. The clone
    // is built through this object's own class, so its type is kept. It has no parent, which also
    // means it has no siblings and a nesting level of 0.
    IXMLNode result = (ClassType() as TXMLNode.XmlNodeClass).CreateInstance(DOMNode.cloneNode((WordBool)(short)(-(Deep != false ? 1 : 0))), null, OwnerDocument) as TXMLNode;
    return result;
  }

  IXMLNode IXMLNode.CloneNode(bool Deep)
  {
    return this.CloneNode(Deep);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal virtual void DeclareNamespace([In] string Prefix, [In] string URI)
  {
    // A non-empty prefix P gives an attribute named "xmlns:P", and an empty prefix gives the
    // default "xmlns" declaration. Both are stored in the reserved XMLNS namespace.
    if (Borland.Delphi.Units.System.CompareStrings(Prefix, "") != 0)
    {
      SetAttributeNS("xmlns:" + Prefix, "http://www.w3.org/2000/xmlns/", OleVariantHelper.op_Implicit(URI));
    }
    else
    {
      SetAttributeNS("xmlns", "http://www.w3.org/2000/xmlns/", OleVariantHelper.op_Implicit(URI));
    }
  }

  void IXMLNode.DeclareNamespace(string Prefix, string URI)
  {
    this.DeclareNamespace(Prefix, URI);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal virtual IXMLNode FindNamespaceDecl([In] string NamespaceURI)
  {
    IXMLNode result;
    int index;
    int limit;
    IXMLNode attrNode;
    IXMLNode declNode = null;
    index = 0x00;
    // A count of 0 makes limit -1, so the loop body is skipped. Otherwise limit is raised by one
    // and the loop runs while index is below the count. Reading AttributeNodes builds the cached
    // list if it is missing.
    limit = AttributeNodes.Count - 0x01;
    if (limit >= index)
    {
      limit++;
      do
      {
        attrNode = AttributeNodes[OleVariantHelper.op_Implicit(index)];
        // The first attribute wins whose value names the namespace and which is a declaration,
        // either prefixed xmlns or the bare default xmlns.
        if (Borland.Vcl.Units.XmlDom.SameNamespace(Borland.Vcl.Units.Variants.VarToStr(attrNode.NodeValue), NamespaceURI))
        {
          if (Borland.Delphi.Units.System.CompareStrings(attrNode.Prefix, "xmlns") == 0 || Borland.Delphi.Units.System.CompareStrings(attrNode.NodeName, "xmlns") == 0)
          {
            declNode = AttributeNodes[OleVariantHelper.op_Implicit(index)];
            break;
          }
        }
        index++;
      } while (index != limit);
    }
    // When nothing is found here, the search continues up the parentRef chain and gives null once
    // it passes the top.
    if (declNode == null && parentRef != null)
    {
      declNode = parentRef.FindNamespaceDecl(NamespaceURI);
    }
    result = declNode;
    return result;
  }

  IXMLNode IXMLNode.FindNamespaceDecl(string NamespaceURI)
  {
    return this.FindNamespaceDecl(NamespaceURI);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal virtual string FindNamespaceURI([In] string TagOrPrefix)
  {
    string result;
    TXMLNode Node;
    int index;
    int limit;
    string LocalName;
    string Value = "";
    // For "ns:item" the prefix "ns" is looked up. An unprefixed argument is itself taken as the
    // prefix.
    if (Borland.Vcl.Units.XmlDom.IsPrefixed(TagOrPrefix))
    {
      LocalName = Borland.Vcl.Units.XmlDom.ExtractPrefix(TagOrPrefix);
    }
    else
    {
      LocalName = TagOrPrefix;
    }
    Node = this;
    // Walks from this node up through its ancestors and stops at the first non-empty match. Only
    // prefixed declarations match, so the default xmlns is never returned and an unknown prefix
    // gives "". Example: an ancestor carrying xmlns:ns="U" gives "U" for "ns:item".
    while (Borland.Delphi.Units.System.CompareStrings(Value, "") == 0 && Node != null)
    {
      int start = 0x00;
      limit = Node.AttributeNodes.Count - 0x01;
      index = start;
      if (limit >= index)
      {
        limit++;
        do
        {
          if (Borland.Delphi.Units.System.CompareStrings(Node.AttributeNodes[OleVariantHelper.op_Implicit(index)].Prefix, "xmlns") == 0 && Borland.Delphi.Units.System.CompareStrings(LocalName, Borland.Vcl.Units.XmlDom.ExtractLocalName(Node.AttributeNodes[OleVariantHelper.op_Implicit(index)].NodeName)) == 0)
          {
            Value = OleVariantHelper.op_Implicit(Node.AttributeNodes[OleVariantHelper.op_Implicit(index)].NodeValue);
            break;
          }
          index++;
        } while (index != limit);
      }
      Node = Node.parentRef;
    }
    result = Value;
    return result;
  }

  string IXMLNode.FindNamespaceURI(string TagOrPrefix)
  {
    return this.FindNamespaceURI(TagOrPrefix);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal bool HasAttribute([In] string Name)
  {
    bool result;
    // Elements ask the DOM directly. Other node types search the attribute wrapper list, where
    // IndexOf returns -1 for a missing name.
    if (GetNodeType() == TNodeType.ntElement)
    {
      result = DOMElement().hasAttribute(Name) != 0x00;
    }
    else
    {
      result = !(GetAttributeNodes().IndexOf(Name) == -0x01);
    }
    return result;
  }

  bool IXMLNode.HasAttribute(string Name)
  {
    return this.HasAttribute(Name);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal bool HasAttribute([In] string Name, [In] string NamespaceURI)
  {
    bool result;
    if (GetNodeType() == TNodeType.ntElement)
    {
      result = DOMElement().hasAttributeNS(NamespaceURI, Name) != 0x00;
    }
    else
    {
      result = !(GetAttributeNodes().IndexOf(Name, NamespaceURI) == -0x01);
    }
    return result;
  }

  bool IXMLNode.HasAttribute(string Name, string NamespaceURI)
  {
    return this.HasAttribute(Name, NamespaceURI);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal IXMLNode NextSibling()
  {
    IXMLNode result;
    // Siblings are found through the parent's child list, with an offset of +1 here and -1 in
    // PreviousSibling. Nodes without a parent, such as attribute wrappers and clones, give null.
    if (ParentNode != null)
    {
      result = ParentNode.ChildNodes.FindSibling(this, 0x01);
    }
    else
    {
      result = null;
    }
    return result;
  }

  IXMLNode IXMLNode.NextSibling()
  {
    return this.NextSibling();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal void Normalize()
  {
    // Normalization can merge or remove DOM text nodes, so the cached child wrappers are dropped
    // and rebuilt on next access.
    DOMNode.normalize();
    SetChildNodes(null);
  }

  void IXMLNode.Normalize()
  {
    this.Normalize();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal IXMLNode PreviousSibling()
  {
    IXMLNode result;
    if (ParentNode != null)
    {
      result = ParentNode.ChildNodes.FindSibling(this, -0x01);
    }
    else
    {
      result = null;
    }
    return result;
  }

  IXMLNode IXMLNode.PreviousSibling()
  {
    return this.PreviousSibling();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal void Resync()
  {
    // Drops both caches so that wrappers are recreated from the current DOM. Wrappers handed out
    // earlier are no longer part of the lists.
    SetAttributeNodes(null);
    SetChildNodes(null);
  }

  void IXMLNode.Resync()
  {
    this.Resync();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal virtual void SetAttributeNS([In] string AttrName, [In] string NamespaceURI, [In][OleVariant] object Value)
  {
    TNodeChange changeType;
    // With doAutoPrefix, the prefix of an in-scope declaration may be added to the name. Only
    // elements are accepted, through DOMElement.
    string Name = GetPrefixedName(AttrName, NamespaceURI);
    // Same Null-to-removal selection as in SetAttribute.
    changeType = Borland.Vcl.Units.XmlDoc.AttributeChanges[Borland.Vcl.Units.Variants.VarIsNull(Value) ? 1 : 0];
    DoNodeChange(changeType, true);
    if (changeType == TNodeChange.ncAddAttribute)
    {
      DOMElement().setAttributeNS(NamespaceURI, Name, OleVariantHelper.op_Implicit(Value));
    }
    else
    {
      DOMElement().removeAttributeNS(NamespaceURI, Name);
    }
    SetAttributeNodes(null);
    DoNodeChange(changeType, false);
  }

  void IXMLNode.SetAttributeNS(string AttrName, string NamespaceURI, object Value)
  {
    this.SetAttributeNS(AttrName, NamespaceURI, Value);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal void TransformNode([In] IXMLNode stylesheet, ref string output)
  {
    // The stylesheet is used as its DOM node, and the result text is written back into output.
    Borland.Vcl.Units.XmlDom.GetDOMNodeEx(DOMNode).transformNode(stylesheet.DOMNode, ref output);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal void TransformNode([In] IXMLNode stylesheet, [In] IXMLDocument output)
  {
    // This overload writes the result into another document's DOM instead of a string.
    Borland.Vcl.Units.XmlDom.GetDOMNodeEx(DOMNode).transformNode(stylesheet.DOMNode, output.DOMDocument);
  }

  void IXMLNode.TransformNode(IXMLNode stylesheet, IXMLDocument output)
  {
    this.TransformNode(stylesheet, output);
  }

  void IXMLNode.TransformNode(IXMLNode stylesheet, ref string output)
  {
    this.TransformNode(stylesheet, ref output);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal IXMLNode AddChild([In] string TagName, [In] string NamespaceURI, [In][TAliasType(typeof(TXMLNode.XmlNodeClass))] TXMLNode.XmlNodeClass NodeClass, [In][DefaultParameterValue(-0x01)] int Index)
  {
    // Passing a class skips the registered-class lookup in CreateChildNode, and the name is used
    // without any prefixing.
    return InternalAddChild(NodeClass, TagName, NamespaceURI, Index);
  }

  IXMLNode IXMLNodeAccess.AddChild(string TagName, string NamespaceURI, TXMLNode.XmlNodeClass NodeClass, int Index)
  {
    return this.AddChild(TagName, NamespaceURI, NodeClass, Index);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal void CheckTextNode()
  {
    // An empty node gets an empty text child. The child list is dropped so that it is rebuilt with
    // a wrapper for that new text node.
    if (DOMNode.hasChildNodes() == 0)
    {
      DOMNode.appendChild(DOMNode.ownerDocument.createTextNode(""));
      SetChildNodes(null);
    }
    else
    {
      bool isTextChild = false;
      ushort nodeType;
      // hasChildNodes was true, so a length of at most 1 means exactly one child. It is accepted
      // only when its DOM type is 3 or 4, which are text and CDATA section.
      if (DOMNode.childNodes.length <= 0x01)
      {
        nodeType = DOMNode.childNodes[0x00].nodeType;
        if (nodeType >= 0x03 && nodeType < 0x05)
        {
          isTextChild = true;
        }
      }
      if (!isTextChild)
      {
        // Mixed content or multiple children cannot act as a single text value, so an error naming
        // the node is raised.
        Borland.Vcl.Units.XmlDoc.XMLDocError(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.XmlConst), "XmlInvalidTextElement"), DOMNode.nodeName);
      }
    }
  }

  void IXMLNodeAccess.CheckTextNode()
  {
    this.CheckTextNode();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal virtual void ClearDocumentRef()
  {
    // Only lists that have already been built are walked. Children and attributes whose wrappers
    // were never created have nothing to clear.
    ownerDocRef = null;
    int index;
    if (childList != null)
    {
      int childStart = 0x00;
      int childLimit = childList.Count - 0x01;
      index = childStart;
      if (childLimit >= index)
      {
        childLimit++;
        do
        {
          ((IXMLNodeAccess)childList[OleVariantHelper.op_Implicit(index)]).ClearDocumentRef();
          index++;
        } while (index != childLimit);
      }
    }
    if (attributeList != null)
    {
      int attrStart = 0x00;
      int attrLimit = attributeList.Count - 0x01;
      index = attrStart;
      if (attrLimit >= index)
      {
        attrLimit++;
        do
        {
          ((IXMLNodeAccess)attributeList[OleVariantHelper.op_Implicit(index)]).ClearDocumentRef();
          index++;
        } while (index != attrLimit);
      }
    }
  }

  void IXMLNodeAccess.ClearDocumentRef()
  {
    this.ClearDocumentRef();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal virtual IXMLNode CreateAttributeNode([In] IDOMNode ADOMNode)
  {
    // Attribute wrappers are created with no parent, so NextSibling, PreviousSibling and
    // NestingLevel treat them as top-level.
    IXMLNode result = new TXMLNode(ADOMNode, null, OwnerDocument);
    return result;
  }

  IXMLNode IXMLNodeAccess.CreateAttributeNode(IDOMNode ADOMNode)
  {
    return this.CreateAttributeNode(ADOMNode);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal virtual IXMLNode CreateChildNode([In] IDOMNode ADOMNode)
  {
    // The first registered child class whose tag and namespace match the DOM node builds the
    // wrapper; an unregistered node gets a plain TXMLNode. The new node's parent is this node.
    TXMLNode.XmlNodeClass nodeClass = null;
    TNodeClassInfo[] nodeClasses = GetChildNodeClasses();
    // A null class array counts as zero entries, which sends every node to the plain TXMLNode
    // branch.
    int count = nodeClasses != null ? nodeClasses.Length : 0;
    for (int index = 0; index < count; index++)
    {
      if (Borland.Vcl.Units.XmlDom.NodeMatches(ADOMNode, nodeClasses[index].NodeName, nodeClasses[index].NamespaceURI))
      {
        nodeClass = nodeClasses[index].NodeClass;
        break;
      }
    }
    IXMLNode result;
    if (nodeClass == null)
    {
      result = new TXMLNode(ADOMNode, this, OwnerDocument);
    }
    else
    {
      result = nodeClass.CreateInstance(ADOMNode, this, OwnerDocument) as IXMLNode;
    }
    return result;
  }

  IXMLNode IXMLNodeAccess.CreateChildNode(IDOMNode ADOMNode)
  {
    return this.CreateChildNode(ADOMNode);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal TXMLNodeCollection CreateCollection([In][TAliasType(typeof(TXMLNodeCollection.XmlNodeCollectionClass))] TXMLNodeCollection.XmlNodeCollectionClass CollectionClass, [In] System.Type ItemInterface, [In] string ItemTag, [In][DefaultParameterValue("")] string ItemNS)
  {
    // The collection is created as a hosted node of this one. An empty ItemNS falls back to this
    // node's namespace.
    TXMLNodeCollection result = CollectionClass.CreateHostedInstance(this, ConstructionFlag.None) as TXMLNodeCollection;
    if (Borland.Delphi.Units.System.CompareStrings(ItemNS, "") == 0)
    {
      ItemNS = GetNamespaceURI();
    }
    result.ItemInterface = ItemInterface;
    result.ItemTag = ItemTag;
    result.ItemNS = ItemNS;
    // A child list that already exists is handed to the collection, so the collection and this
    // node share the same wrappers.
    if (childList != null)
    {
      result.SetChildNodes(childList);
    }
    return result;
  }

  TXMLNodeCollection IXMLNodeAccess.CreateCollection(TXMLNodeCollection.XmlNodeCollectionClass CollectionClass, System.Type ItemInterface, string ItemTag, string ItemNS)
  {
    return this.CreateCollection(CollectionClass, ItemInterface, ItemTag, ItemNS);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal IDOMElement DOMElement()
  {
    // Every element-only operation passes through here, so calling one on a non-element raises
    // XmlInvalidElement.
    if (GetNodeType() != TNodeType.ntElement)
    {
      Borland.Vcl.Units.XmlDoc.XMLDocError(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.XmlConst), "XmlInvalidElement"), new object[0x00]);
    }
    return (IDOMElement)DOMNode;
  }

  IDOMElement IXMLNodeAccess.DOMElement()
  {
    return this.DOMElement();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal IXMLNode FindHostedNode([In][TAliasType(typeof(TXMLNode.XmlNodeClass))] TXMLNode.XmlNodeClass NodeClass)
  {
    int index;
    int limit;
    IXMLNode result = null;
    if (hostedNodes != null)
    {
      int start = 0x00;
      TXMLNode[] nodes = hostedNodes;
      limit = (nodes != null ? nodes.Length : 0x00) - 0x01;
      index = start;
      if (limit >= index)
      {
        limit++;
        do
        {
          // IsInstanceOfType also matches subclasses, so the first hosted node of the class or any
          // subclass of it is returned. Null is returned when none matches.
          if (NodeClass.InstanceType().IsInstanceOfType(hostedNodes[index]))
          {
            result = hostedNodes[index];
            break;
          }
          index++;
        } while (index != limit);
      }
    }
    return result;
  }

  IXMLNode IXMLNodeAccess.FindHostedNode(TXMLNode.XmlNodeClass NodeClass)
  {
    return this.FindHostedNode(NodeClass);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal TNodeClassInfo[] GetChildNodeClasses()
  {
    TNodeClassInfo[] result;
    // A hosted node uses its host's registrations, just as it uses the host's lists.
    if (HostNode != null)
    {
      result = HostNode.GetChildNodeClasses();
    }
    else
    {
      result = childClassInfos;
    }
    return result;
  }

  TNodeClassInfo[] IXMLNodeAccess.GetChildNodeClasses()
  {
    return this.GetChildNodeClasses();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal TXMLNode[] GetHostedNodes()
  {
    return hostedNodes;
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal TXMLNode GetHostNode()
  {
    return hostRef;
  }

  TXMLNode IXMLNodeAccess.GetHostNode()
  {
    return this.GetHostNode();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal TXMLNode GetNodeObject()
  {
    // Gives callers that hold only an interface access to the concrete object.
    return this;
  }

  TXMLNode IXMLNodeAccess.GetNodeObject()
  {
    return this.GetNodeObject();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal bool HasChildNode([In] string ChildTag)
  {
    // A child tag with no namespace given is matched in this node's own namespace.
    return HasChildNode(ChildTag, GetNamespaceURI());
  }

  bool IXMLNodeAccess.HasChildNode(string ChildTag)
  {
    return this.HasChildNode(ChildTag);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal bool HasChildNode([In] string ChildTag, [In] string NamespaceURI)
  {
    bool result = false;
    int index;
    int limit;
    index = 0x00;
    // Scans the DOM children directly, so the check does not build the child wrapper list.
    limit = DOMNode.childNodes.length - 0x01;
    if (limit >= index)
    {
      limit++;
      do
      {
        if (Borland.Vcl.Units.XmlDom.NodeMatches(DOMNode.childNodes[index], ChildTag, NamespaceURI))
        {
          result = true;
          break;
        }
        index++;
      } while (index != limit);
    }
    return result;
  }

  bool IXMLNodeAccess.HasChildNode(string ChildTag, string NamespaceURI)
  {
    return this.HasChildNode(ChildTag, NamespaceURI);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal IXMLNode InternalAddChild([In][TAliasType(typeof(TXMLNode.XmlNodeClass))] TXMLNode.XmlNodeClass NodeClass, [In] string NodeName, [In] string NamespaceURI, int Index)
  {
    IXMLNode result;
    IDOMDocument domDocument;
    // A document node is its own owner document. Any other node creates new nodes through its
    // ownerDocument.
    if (GetNodeType() == TNodeType.ntDocument)
    {
      domDocument = (IDOMDocument)DOMNode;
    }
    else
    {
      domDocument = DOMNode.ownerDocument;
    }
    IDOMNode ADOMNode = Borland.Vcl.Units.XmlDoc.CreateDOMNode(domDocument, NodeName, TNodeType.ntElement, NamespaceURI);
    if (NodeClass == null)
    {
      result = CreateChildNode(ADOMNode);
    }
    else
    {
      result = NodeClass.CreateInstance(ADOMNode, this, OwnerDocument) as TXMLNode;
    }
    // The DOM node is not yet in the tree. Inserting the wrapper into the child list is what
    // places it in the DOM and links it to this parent, through ChildListNotify.
    ChildNodes.Insert(Index, result);
    return result;
  }

  IXMLNode IXMLNodeAccess.InternalAddChild(TXMLNode.XmlNodeClass NodeClass, string NodeName, string NamespaceURI, int Index)
  {
    return this.InternalAddChild(NodeClass, NodeName, NamespaceURI, Index);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal int NestingLevel()
  {
    // Counts ancestors by following ParentNode. A node without a parent gives 0, and one whose
    // parent has no parent gives 1.
    int result = 0x00;
    IXMLNode node = ParentNode;
    if (node != null)
    {
      do
      {
        result++;
        node = node.ParentNode;
      } while (node != null);
    }
    return result;
  }

  int IXMLNodeAccess.NestingLevel()
  {
    return this.NestingLevel();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal void RegisterChildNode([In] string TagName, [In][TAliasType(typeof(TXMLNode.XmlNodeClass))] TXMLNode.XmlNodeClass ChildNodeClass, [In][DefaultParameterValue("")] string NamespaceURI)
  {
    // A hosted node registers on its host, because CreateChildNode reads registrations through
    // GetChildNodeClasses, which delegates to the host.
    if (HostNode != null)
    {
      HostNode.RegisterChildNode(TagName, ChildNodeClass, NamespaceURI);
    }
    else
    {
      if (Borland.Delphi.Units.System.CompareStrings(NamespaceURI, "") == 0)
      {
        NamespaceURI = GetNamespaceURI();
      }
      // RegisterNodeClass updates the array in place through ref. The child list is then dropped
      // so that wrappers are rebuilt with the new class.
      Borland.Vcl.Units.XmlDoc.RegisterNodeClass(ref childClassInfos, ChildNodeClass, TagName, NamespaceURI);
      // The field is assigned directly rather than through SetChildNodes, so hosted nodes keep
      // whatever list was handed to them before.
      childList = null;
    }
  }

  void IXMLNodeAccess.RegisterChildNode(string TagName, TXMLNode.XmlNodeClass ChildNodeClass, string NamespaceURI)
  {
    this.RegisterChildNode(TagName, ChildNodeClass, NamespaceURI);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal void RegisterChildNodes([In] string[] TagNames, [In] params TXMLNode.XmlNodeClass[] NodeClasses)
  {
    // Comparing length minus one on both sides is the same as comparing the lengths, and a null
    // array counts as length 0.
    if ((TagNames != null ? TagNames.Length : 0x00) - 0x01 != (NodeClasses != null ? NodeClasses.Length : 0x00) - 0x01)
    {
      Borland.Vcl.Units.XmlDoc.XMLDocError(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.XmlConst), "XmlTagClassNotMatch"), new object[0x00]);
    }
    int start = 0x00;
    int limit = (TagNames != null ? TagNames.Length : 0x00) - 0x01;
    int index = start;
    if (limit >= index)
    {
      limit++;
      do
      {
        // Each class is registered under this node's own namespace, whatever the tag contains.
        RegisterChildNode(TagNames[index], NodeClasses[index], GetNamespaceURI());
        index++;
      } while (index != limit);
    }
  }

  void IXMLNodeAccess.RegisterChildNodes(string[] TagNames, TXMLNode.XmlNodeClass[] NodeClasses)
  {
    this.RegisterChildNodes(TagNames, NodeClasses);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal void SetCollection([In] TXMLNodeCollection Value)
  {
    nodeCollection = Value;
  }

  void IXMLNodeAccess.SetCollection(TXMLNodeCollection Value)
  {
    this.SetCollection(Value);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal virtual void SetParentNode([In] TXMLNode Value)
  {
    parentRef = Value;
  }

  void IXMLNodeAccess.SetParentNode(TXMLNode Value)
  {
    this.SetParentNode(Value);
  }

  [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
  protected internal TNodeListNotification get_OnHostChildNotify()
  {
    return hostChildNotify;
  }

  [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
  protected internal void set_OnHostChildNotify(TNodeListNotification Value)
  {
    hostChildNotify = Value;
  }

  /// <summary>
  /// Only one handler is kept at a time: adding replaces the stored handler, and removing clears it
  /// only when the same delegate is passed.
  /// </summary>
  [System.ComponentModel.Browsable(false)]
  protected internal event TNodeListNotification OnHostChildNotify
  {
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    add
    {
      set_OnHostChildNotify(value);
    }
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    remove
    {
      if (get_OnHostChildNotify() == value)
      {
        set_OnHostChildNotify(null);
      }
    }
  }

  [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
  protected internal TNodeListNotification get_OnHostAttrNotify()
  {
    return hostAttrNotify;
  }

  [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
  protected internal void set_OnHostAttrNotify(TNodeListNotification Value)
  {
    hostAttrNotify = Value;
  }

  [System.ComponentModel.Browsable(false)]
  protected internal event TNodeListNotification OnHostAttrNotify
  {
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    add
    {
      set_OnHostAttrNotify(value);
    }
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    remove
    {
      if (get_OnHostAttrNotify() == value)
      {
        set_OnHostAttrNotify(null);
      }
    }
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal void AddHostedNode(TXMLNode Node)
  {
    TXMLNode owner = this;
    TXMLNode[] oldNodes = hostedNodes;
    TXMLNode[] currentNodes = hostedNodes;
    // Example: with two hosted nodes, a three-slot array is allocated, the two old entries are
    // copied, and Node goes into index 2. The added node's hostRef is not set here.
    int newLength = (currentNodes != null ? currentNodes.Length : 0x00) + 0x01;
    TXMLNode[] source = oldNodes;
    int allocLength = newLength;
    if (newLength < 0x00)
    {
      allocLength = 0x00;
    }
    TXMLNode[] newNodes = new TXMLNode[allocLength];
    TXMLNode[] target = newNodes;
    int copyCount;
    if (newLength > 0x00 && source != null)
    {
      copyCount = source.Length;
      if (copyCount > newLength)
      {
        copyCount = newLength;
      }
      if (copyCount > 0x00)
      {
        System.Array.Copy(source, target, copyCount);
      }
    }
    owner.hostedNodes = newNodes;
    TXMLNode[] resizedNodes = hostedNodes;
    TXMLNode[] sizedNodes = hostedNodes;
    resizedNodes[(sizedNodes != null ? sizedNodes.Length : 0x00) - 0x01] = Node;
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal void AttributeListNotify(TNodeListOperation Operation, ref IXMLNode Node, [In][OleVariant] object IndexOrName, bool BeforeOperation)
  {
    // The list operation's byte value indexes a table of change kinds. The document is notified,
    // and before the change the read-only check runs.
    DoNodeChange(AttributeChangeMap.Table.Changes[(byte)Operation], BeforeOperation);
    // The DOM is edited only in the before-phase and only while the list is not in an update
    // batch, that is, while UpdateCount is 0.
    if (BeforeOperation && AttributeNodes.UpdateCount == 0x00)
    {
      switch (Operation)
      {
        case TNodeListOperation.nlInsert:
          DOMElement().setAttributeNode((IDOMAttr)Node.DOMNode);
          break;
        case TNodeListOperation.nlRemove:
          DOMElement().removeAttributeNode((IDOMAttr)Node.DOMNode);
          break;
        case TNodeListOperation.nlCreateNode:
          // A create request replaces Node through ref with a new attribute built by the owner
          // document, and then adds it to the list.
          Node = OwnerDocument.CreateNode(OleVariantHelper.op_Implicit(IndexOrName), TNodeType.ntAttribute, "");
          AttributeNodes.Add(Node);
          break;
      }
    }
    // Every phase of every operation is forwarded to each hosted node's attribute handler. Node is
    // passed by ref, so a handler can replace it.
    if (hostedNodes != null)
    {
      int start = 0x00;
      TXMLNode hosted;
      int limit;
      int index;
      TXMLNode[] nodes = hostedNodes;
      int Length;
      if (nodes == null)
      {
        Length = 0x00;
      }
      else
      {
        Length = nodes.Length;
      }
      limit = Length - 0x01;
      index = start;
      if (limit >= index)
      {
        limit++;
        do
        {
          hosted = hostedNodes[index];
          if (hosted.get_OnHostAttrNotify() != null)
          {
            hosted.get_OnHostAttrNotify().Invoke(Operation, ref Node, IndexOrName, BeforeOperation);
          }
          index++;
        } while (index != limit);
      }
    }
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal void CheckReadOnly()
  {
    if (readOnly)
    {
      Borland.Vcl.Units.XmlDoc.XMLDocError(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.XmlConst), "XmlIsReadOnly"), new object[0x00]);
    }
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal virtual void ChildListNotify(TNodeListOperation Operation, ref IXMLNode Node, [In][OleVariant] object IndexOrName, bool BeforeOperation)
  {
    // Same before and after notification pattern as AttributeListNotify, but using the child
    // change table.
    DoNodeChange(ChildChangeMap.Changes[(byte)Operation], BeforeOperation);
    if (BeforeOperation && ChildNodes.UpdateCount == 0x00)
    {
      switch (Operation)
      {
        case TNodeListOperation.nlInsert:
          // The unsigned comparison also catches negative positions. Example: with 3 children, an
          // index of 1 inserts before the second child, while 3 or -1 (4294967295 as uint)
          // appends.
          if ((uint)(int)OleVariantHelper.op_Implicit(IndexOrName) >= (uint)DOMNode.childNodes.length)
          {
            DOMNode.appendChild(Node.DOMNode);
          }
          else
          {
            // After the DOM move, the wrapper's parent is set to this node. A removal clears it
            // again.
            DOMNode.insertBefore(Node.DOMNode, DOMNode.childNodes[OleVariantHelper.op_Implicit(IndexOrName)]);
          }
          ((IXMLNodeAccess)Node).SetParentNode(this);
          break;
        case TNodeListOperation.nlRemove:
          DOMNode.removeChild(Node.DOMNode);
          ((IXMLNodeAccess)Node).SetParentNode(null);
          break;
        case TNodeListOperation.nlCreateNode:
          // A create request adds a new child element named by IndexOrName at the end of the list
          // and returns it through ref.
          Node = AddChild(OleVariantHelper.op_Implicit(IndexOrName), -0x01);
          break;
      }
    }
    if (hostedNodes != null)
    {
      int start = 0x00;
      TXMLNode hosted;
      int limit;
      int index;
      TXMLNode[] nodes = hostedNodes;
      int Length;
      if (nodes == null)
      {
        Length = 0x00;
      }
      else
      {
        Length = nodes.Length;
      }
      limit = Length - 0x01;
      index = start;
      if (limit >= index)
      {
        limit++;
        do
        {
          hosted = hostedNodes[index];
          if (hosted.get_OnHostChildNotify() != null)
          {
            hosted.get_OnHostChildNotify().Invoke(Operation, ref Node, IndexOrName, BeforeOperation);
          }
          index++;
        } while (index != limit);
      }
    }
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal void CheckNotHosted()
  {
    if (HostNode != null)
    {
      Borland.Vcl.Units.XmlDoc.XMLDocError(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.XmlConst), "XmlIsHosted"), new object[0x00]);
    }
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal virtual IXMLNodeList CreateAttributeList()
  {
    int index;
    int limit;
    // The attribute list gets an empty namespace and routes its edits back to AttributeListNotify.
    // Wrappers are added to the inner List, not through the node list's own insert methods.
    TXMLNodeList list = new TXMLNodeList(this, "", new TNodeListNotification(AttributeListNotify));
    if (DOMNode.attributes != null)
    {
      int start = 0x00;
      limit = DOMNode.attributes.length - 0x01;
      index = start;
      if (limit >= index)
      {
        limit++;
        do
        {
          // One wrapper is made for each DOM attribute, in DOM order, through the virtual
          // CreateAttributeNode.
          list.List.Add(CreateAttributeNode(DOMNode.attributes[index]));
          index++;
        } while (index != limit);
      }
    }
    IXMLNodeList result = list;
    return result;
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal virtual IXMLNodeList CreateChildList()
  {
    int index;
    int limit;
    // The child list uses this node's namespace and routes its edits back to ChildListNotify.
    TXMLNodeList list = new TXMLNodeList(this, GetNamespaceURI(), new TNodeListNotification(ChildListNotify));
    int start = 0x00;
    limit = DOMNode.childNodes.length - 0x01;
    index = start;
    if (limit >= index)
    {
      limit++;
      do
      {
        // Every DOM child, text nodes included, is wrapped through CreateChildNode, so registered
        // classes are applied.
        list.List.Add(CreateChildNode(DOMNode.childNodes[index]));
        index++;
      } while (index != limit);
    }
    IXMLNodeList result = list;
    return result;
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal virtual void DoNodeChange(TNodeChange ChangeType, bool BeforeOperation)
  {
    // The document hears about the change before the read-only check. After an operation no check
    // is made.
    if (OwnerDocument != null)
    {
      OwnerDocument.DoNodeChange(this, ChangeType, BeforeOperation);
    }
    if (BeforeOperation)
    {
      CheckReadOnly();
    }
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal string GetPrefixedName([In] string Name, [In] string NamespaceURI)
  {
    string result;
    IXMLNode nsDecl;
    // A name is changed only when doAutoPrefix is set and the name has no prefix. OwnerDocument
    // must be attached for this test.
    if ((OwnerDocument.Options & TXMLDocOptions.doAutoPrefix) != 0 && !Borland.Vcl.Units.XmlDom.IsPrefixed(Name))
    {
      nsDecl = FindNamespaceDecl(NamespaceURI);
      // Only a prefixed declaration supplies a prefix: xmlns:ns="U" has the local name "ns", so
      // "item" becomes the node name made from "ns" and "item". The default xmlns leaves the name
      // unchanged.
      if (nsDecl != null && Borland.Delphi.Units.System.CompareStrings(nsDecl.NodeName, "xmlns") != 0)
      {
        result = Borland.Vcl.Units.XmlDom.MakeNodeName(nsDecl.LocalName, Name);
      }
      else
      {
        result = Name;
      }
    }
    else
    {
      result = Name;
    }
    return result;
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal void RemoveHostedNode(TXMLNode Node)
  {
    int shiftIndex;
    int shiftLimit;
    int index;
    int limit;
    int count;
    TXMLNode[] nodes = hostedNodes;
    int Length;
    if (nodes != null)
    {
      Length = nodes.Length;
    }
    else
    {
      Length = 0x00;
    }
    count = Length;
    int start = 0x00;
    limit = count - 0x01;
    index = start;
    if (limit >= index)
    {
      limit++;
      do
      {
        // Only the first entry equal to Node is removed. If none is found, the array is left
        // unchanged.
        if (object.Equals(hostedNodes[index], Node))
        {
          int shiftStart = index;
          shiftLimit = count - 0x02;
          shiftIndex = shiftStart;
          if (shiftLimit >= shiftIndex)
          {
            shiftLimit++;
            do
            {
              // Example: removing B from [A,B,C] shifts the array to [A,C,C]. The first two
              // entries are then copied into a new array, giving [A,C].
              hostedNodes[shiftIndex] = hostedNodes[shiftIndex + 0x01];
              shiftIndex++;
            } while (shiftIndex != shiftLimit);
          }
          TXMLNode owner = this;
          TXMLNode[] oldNodes = hostedNodes;
          int newLength = count - 0x01;
          TXMLNode[] source = oldNodes;
          int allocLength = newLength;
          if (newLength < 0x00)
          {
            allocLength = 0x00;
          }
          TXMLNode[] newNodes = new TXMLNode[allocLength];
          TXMLNode[] target = newNodes;
          int copyCount;
          if (newLength > 0x00 && source != null)
          {
            copyCount = source.Length;
            if (copyCount > newLength)
            {
              copyCount = newLength;
            }
            if (copyCount > 0x00)
            {
              System.Array.Copy(source, target, copyCount);
            }
          }
          owner.hostedNodes = newNodes;
          break;
        }
        index++;
      } while (index != limit);
    }
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal virtual void SetAttributeNodes([In] IXMLNodeList Value)
  {
    int index;
    int limit;
    // A node with a host leaves its own field alone, because its getters read the host's list.
    if (HostNode == null)
    {
      attributeList = Value;
      if (hostedNodes != null)
      {
        int start = 0x00;
        TXMLNode[] nodes = hostedNodes;
        limit = (nodes != null ? nodes.Length : 0x00) - 0x01;
        index = start;
        if (limit >= index)
        {
          limit++;
          do
          {
            // SetAttributeNodes and SetChildNodes are virtual, so a hosted subclass can act on the
            // value even though this base version ignores it when a host is set.
            hostedNodes[index].SetAttributeNodes(Value);
            index++;
          } while (index != limit);
        }
      }
    }
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal virtual void SetChildNodes([In] IXMLNodeList Value)
  {
    int index;
    int limit;
    if (HostNode == null)
    {
      childList = Value;
      if (hostedNodes != null)
      {
        int start = 0x00;
        TXMLNode[] nodes = hostedNodes;
        limit = (nodes != null ? nodes.Length : 0x00) - 0x01;
        index = start;
        if (limit >= index)
        {
          limit++;
          do
          {
            hostedNodes[index].SetChildNodes(Value);
            index++;
          } while (index != limit);
        }
      }
    }
  }

  /// <summary>
  /// Reading this property builds the attribute list if it is not cached.
  /// </summary>
  protected internal IXMLNodeList AttributeNodes
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    get
    {
      return GetAttributeNodes();
    }
  }

  protected internal IXMLNodeList ChildNodes
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    get
    {
      return GetChildNodes();
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    [param: In]
    set
    {
      SetChildNodes(value);
    }
  }

  protected internal TNodeClassInfo[] ChildNodeClasses
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    get
    {
      return GetChildNodeClasses();
    }
  }

  protected internal TXMLNodeCollection Collection
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    get
    {
      return nodeCollection;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    set
    {
      nodeCollection = value;
    }
  }

  protected internal IDOMNode DOMNode
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    get
    {
      return domNodeRef;
    }
  }

  protected internal TXMLNode[] HostedNodes
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    get
    {
      return GetHostedNodes();
    }
  }

  protected internal TXMLNode HostNode
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    get
    {
      return hostRef;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    set
    {
      // Sets only the reference. It does not add this node to the host's hostedNodes.
      hostRef = value;
    }
  }

  protected internal TXMLDocument OwnerDocument
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    get
    {
      return ownerDocRef;
    }
  }

  protected internal TXMLNode ParentNode
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    get
    {
      return parentRef;
    }
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public virtual void Dispose()
  {
    int index;
    int limit;
    // The Disposed_ flag makes repeated calls do nothing.
    if (!Disposed_)
    {
      if (hostedNodes != null)
      {
        int start = 0x00;
        TXMLNode[] nodes = hostedNodes;
        limit = (nodes != null ? nodes.Length : 0x00) - 0x01;
        index = start;
        if (limit >= index)
        {
          limit++;
          do
          {
            // Each hosted node is detached from this host before the array is dropped, so those
            // nodes stop delegating to a disposed host.
            hostedNodes[index].hostRef = null;
            index++;
          } while (index != limit);
        }
        hostedNodes = null;
      }
      if (hostRef != null)
      {
        // Removes this node from its own host's array, which shrinks that array by one.
        hostRef.RemoveHostedNode(this);
      }
      Disposed_ = true;
    }
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public virtual void AfterConstruction()
  {
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public void Free()
  {
    Borland.Delphi.TObjectHelper.Free(this);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  [return: TAliasType(typeof(ComponentClassType))]
  public ComponentClassType ClassType()
  {
    // This member and the static class helpers below delegate to TObjectHelper.
    return Borland.Delphi.TObjectHelper.ClassType(this);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  [TMethodAttribute(0x04u)]
  public static string ClassName(TXMLNode.XmlNodeClass Self)
  {
    return Borland.Delphi.TObjectHelper.ClassName(Self);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  [TMethodAttribute(0x04u)]
  public static bool ClassNameIs(TXMLNode.XmlNodeClass Self, [In] string Name)
  {
    return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  [TMethodAttribute(0x04u)]
  [return: TAliasType(typeof(ComponentClassType))]
  public static ComponentClassType ClassParent(TXMLNode.XmlNodeClass Self)
  {
    return Borland.Delphi.TObjectHelper.ClassParent(Self);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  [TMethodAttribute(0x04u)]
  public static System.Type ClassInfo(TXMLNode.XmlNodeClass Self)
  {
    return Borland.Delphi.TObjectHelper.ClassInfo(Self);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  [TMethodAttribute(0x04u)]
  public static bool InheritsFrom(TXMLNode.XmlNodeClass Self, ComponentClassType AClass)
  {
    return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  [TMethodAttribute(0x04u)]
  public static System.Reflection.MemberInfo MethodAddress(TXMLNode.XmlNodeClass Self, [In] string AName)
  {
    return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  [TMethodAttribute(0x04u)]
  public static string MethodName(TXMLNode.XmlNodeClass Self, System.Reflection.MemberInfo ACode)
  {
    return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public object FieldAddress([In] string AName)
  {
    return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public void Dispatch(ref object Message)
  {
    Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  static TXMLNode()
  {
    // Runs the XmlDoc unit's static constructor first, so its static state, such as the
    // AttributeChanges table read by SetAttribute, is ready before any node runs.
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDoc).TypeHandle);
  }

  /// <summary>
  /// Each interface property routes through the explicit interface method, which in turn calls the
  /// protected method.
  /// </summary>
  bool IXMLNode.HasChildNodes
  {
    get { return ((IXMLNode)this).GetHasChildNodes(); }
  }
  bool IXMLNode.IsTextElement
  {
    get { return ((IXMLNode)this).GetIsTextElement(); }
  }
  bool IXMLNode.ReadOnly
  {
    get { return ((IXMLNode)this).GetReadOnly(); }
    set { ((IXMLNode)this).SetReadOnly(value); }
  }
  IDOMNode IXMLNode.DOMNode
  {
    get { return ((IXMLNode)this).GetDOMNode(); }
  }
  IXMLDocument IXMLNode.OwnerDocument
  {
    get { return ((IXMLNode)this).GetOwnerDocument(); }
  }
  IXMLNode IXMLNode.ParentNode
  {
    get { return ((IXMLNode)this).GetParentNode(); }
  }
  IXMLNodeCollection IXMLNode.Collection
  {
    get { return ((IXMLNode)this).GetCollection(); }
  }
  IXMLNodeList IXMLNode.AttributeNodes
  {
    get { return ((IXMLNode)this).GetAttributeNodes(); }
  }
  IXMLNodeList IXMLNode.ChildNodes
  {
    get { return ((IXMLNode)this).GetChildNodes(); }
  }
  object IXMLNode.NodeValue
  {
    get { return ((IXMLNode)this).GetNodeValue(); }
    set { ((IXMLNode)this).SetNodeValue(value); }
  }
  /// <summary>
  /// The attribute indexer goes through GetAttribute and SetAttribute, so assigning Null removes
  /// the attribute.
  /// </summary>
  object IXMLNode.this[string AttrName]
  {
    get { return ((IXMLNode)this).GetAttribute(AttrName); }
    set { ((IXMLNode)this).SetAttribute(AttrName, value); }
  }
  string IXMLNode.LocalName
  {
    get { return ((IXMLNode)this).GetLocalName(); }
  }
  string IXMLNode.NamespaceURI
  {
    get { return ((IXMLNode)this).GetNamespaceURI(); }
  }
  string IXMLNode.NodeName
  {
    get { return ((IXMLNode)this).GetNodeName(); }
  }
  string IXMLNode.Prefix
  {
    get { return ((IXMLNode)this).GetPrefix(); }
  }
  string IXMLNode.Text
  {
    get { return ((IXMLNode)this).GetText(); }
    set { ((IXMLNode)this).SetText(value); }
  }
  string IXMLNode.XML
  {
    get { return ((IXMLNode)this).GetXML(); }
  }
  TNodeClassInfo[] IXMLNodeAccess.ChildNodeClasses
  {
    get { return ((IXMLNodeAccess)this).GetChildNodeClasses(); }
  }
  TNodeType IXMLNode.NodeType
  {
    get { return ((IXMLNode)this).GetNodeType(); }
  }
  TXMLNode IXMLNodeAccess.HostNode
  {
    get { return ((IXMLNodeAccess)this).GetHostNode(); }
  }
}
}
