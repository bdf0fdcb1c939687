using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Web.UI;
using System.Web;
using Borland.Delphi;
using Borland.Vcl;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Schema;
using System.Xml.Xsl;
using System.Runtime.InteropServices;
namespace Borland.Vcl
{
[TUnitName("Borland.Vcl.ClrXmlDom")]
public class TCLRDOMNode : TCLRDOMInterface, IDOMNode, XmlNodeRef, IDOMNodeSelect, IDOMNodeEx
{
    // ---- IDOMNode properties ----
    string IDOMNode.nodeName { get { return this.get_nodeName(); } }
    string IDOMNode.nodeValue { get { return this.get_nodeValue(); } set { this.set_nodeValue(value); } }
    ushort IDOMNode.nodeType { get { return this.get_nodeType(); } }
    IDOMNode IDOMNode.parentNode { get { return this.get_parentNode(); } }
    IDOMNodeList IDOMNode.childNodes { get { return this.get_childNodes(); } }
    IDOMNode IDOMNode.firstChild { get { return this.get_firstChild(); } }
    IDOMNode IDOMNode.lastChild { get { return this.get_lastChild(); } }
    IDOMNode IDOMNode.previousSibling { get { return this.get_previousSibling(); } }
    IDOMNode IDOMNode.nextSibling { get { return this.get_nextSibling(); } }
    IDOMNamedNodeMap IDOMNode.attributes { get { return this.get_attributes(); } }
    IDOMDocument IDOMNode.ownerDocument { get { return this.get_ownerDocument(); } }
    string IDOMNode.namespaceURI { get { return this.get_namespaceURI(); } }
    string IDOMNode.prefix { get { return this.get_prefix(); } }
    string IDOMNode.localName { get { return this.get_localName(); } }
    string IDOMNodeEx.text { get { return this.get_text(); } set { this.set_text(value); } }
    string IDOMNodeEx.xml { get { return this.get_xml(); } }
    void IDOMNodeEx.transformNode(IDOMNode stylesheet, ref string output) { this.transformNode(stylesheet, ref output); }

      internal System.Xml.XmlNode clrNode;
    protected internal System.Xml.XmlNode GetXMLDOMNode()
    {
      
      return this.CLRNode;
      
    }
System.Xml.XmlNode XmlNodeRef.GetXMLDOMNode()
    {
      return this.GetXMLDOMNode();
    }
internal IDOMNodeList childNodesCache;
internal IDOMNamedNodeMap attributesCache;
internal IDOMDocument ownerDocumentCache;
protected internal string get_nodeName()
    {
      
      return CLRNode.Name;
      
    }
protected internal string get_nodeValue()
    {
      
            return CLRNode.Value;
      
    }
protected internal void set_nodeValue(string value)
    {
      
            CLRNode.Value = value;
      
    }
protected internal ushort get_nodeType()
    {
      
      // XmlNodeType values 1 to 12 match the DOM nodeType numbers. Whitespace (13) and
      // SignificantWhitespace (14) are outside the DOM range.
      return (ushort) CLRNode.NodeType;
      
    }
protected internal IDOMNode get_parentNode()
    {
      return Borland.Vcl.Units.ClrXmlDom.WrapNode(CLRNode.ParentNode);
    }
protected internal IDOMNodeList get_childNodes()
    {
      // The wrapper is built on first use. Every later call returns that same wrapper object.
      if (childNodesCache == null)
      {
            childNodesCache = Borland.Vcl.Units.ClrXmlDom.WrapNodeList(CLRNode.ChildNodes);
      }
      return childNodesCache;
    }
protected internal IDOMNode get_firstChild()
    {
      return Borland.Vcl.Units.ClrXmlDom.WrapNode(CLRNode.FirstChild);
    }
protected internal IDOMNode get_lastChild()
    {
      return Borland.Vcl.Units.ClrXmlDom.WrapNode(CLRNode.LastChild);
    }
protected internal IDOMNode get_previousSibling()
    {
      return Borland.Vcl.Units.ClrXmlDom.WrapNode(CLRNode.PreviousSibling);
    }
protected internal IDOMNode get_nextSibling()
    {
      return Borland.Vcl.Units.ClrXmlDom.WrapNode(CLRNode.NextSibling);
    }
protected internal IDOMNamedNodeMap get_attributes()
    {
      // Non-element nodes have null Attributes. The cache then stays null, the check runs again on
      // each call, and callers get null.
      if (attributesCache == null && CLRNode.Attributes != null)
      {
            attributesCache = Borland.Vcl.Units.ClrXmlDom.WrapNamedNodeMap(CLRNode.Attributes);
      }
      return attributesCache;
    }
protected internal IDOMDocument get_ownerDocument()
    {
      // The cache is per node wrapper, so two nodes of one document each create their own document
      // wrapper.
      if (ownerDocumentCache == null)
      {
            ownerDocumentCache = new TCLRDOMDocument(CLRNode.OwnerDocument);
      }
      return ownerDocumentCache;
    }
protected internal string get_namespaceURI()
    {
      
      return CLRNode.NamespaceURI;
      
    }
protected internal string get_prefix()
    {
      
      return CLRNode.Prefix;
      
    }
protected internal string get_localName()
    {
      
      return CLRNode.LocalName;
      
    }
protected internal IDOMNode insertBefore([In] IDOMNode newChild, [In] IDOMNode refChild)
    {
      
      return Borland.Vcl.Units.ClrXmlDom.WrapNode(CLRNode.InsertBefore(Borland.Vcl.Units.ClrXmlDom.UnwrapNode(newChild), Borland.Vcl.Units.ClrXmlDom.UnwrapNode(refChild)));
      
    }
IDOMNode IDOMNode.insertBefore(IDOMNode newChild, IDOMNode refChild)
    {
      return this.insertBefore(newChild, refChild);
    }
protected internal IDOMNode replaceChild([In] IDOMNode newChild, [In] IDOMNode oldChild)
    {
      
      return Borland.Vcl.Units.ClrXmlDom.WrapNode(CLRNode.ReplaceChild(Borland.Vcl.Units.ClrXmlDom.UnwrapNode(newChild), Borland.Vcl.Units.ClrXmlDom.UnwrapNode(oldChild)));
      
    }
IDOMNode IDOMNode.replaceChild(IDOMNode newChild, IDOMNode oldChild)
    {
      return this.replaceChild(newChild, oldChild);
    }
protected internal IDOMNode removeChild([In] IDOMNode childNode)
    {
      
      return Borland.Vcl.Units.ClrXmlDom.WrapNode(CLRNode.RemoveChild(Borland.Vcl.Units.ClrXmlDom.UnwrapNode(childNode)));
      
    }
IDOMNode IDOMNode.removeChild(IDOMNode childNode)
    {
      return this.removeChild(childNode);
    }
protected internal IDOMNode appendChild([In] IDOMNode newChild)
    {
      System.Xml.XmlNode node = Borland.Vcl.Units.ClrXmlDom.UnwrapNode(newChild);
      System.Xml.XmlNode appendedNode = CLRNode.AppendChild(node);
      // If the appended node is returned unchanged, the caller's own wrapper is handed back, so
      // the caller keeps the same object. Any other result gets a new wrapper.
      return object.Equals(appendedNode, node) ? newChild : Borland.Vcl.Units.ClrXmlDom.WrapNode(appendedNode);
    }
IDOMNode IDOMNode.appendChild(IDOMNode newChild)
    {
      return this.appendChild(newChild);
    }
protected internal WordBool hasChildNodes()
    {
      
      // Convert.ToInt16 gives 1 for true, and negating it gives -1, so true becomes the
      // all-bits-set WordBool (-1) and false becomes 0.
      return (WordBool) (short) -Convert.ToInt16(CLRNode.HasChildNodes);
      
    }
WordBool IDOMNode.hasChildNodes()
    {
      return this.hasChildNodes();
    }
protected internal IDOMNode cloneNode(WordBool deep)
    {
      
      // Any nonzero WordBool asks for a deep copy, so both -1 and 1 clone the whole subtree.
      return Borland.Vcl.Units.ClrXmlDom.WrapNode(CLRNode.CloneNode((short) deep != 0));
      
    }
IDOMNode IDOMNode.cloneNode(WordBool deep)
    {
      return this.cloneNode(deep);
    }
protected internal void normalize()
    {
      
      CLRNode.Normalize();
      
    }
void IDOMNode.normalize()
    {
      this.normalize();
    }
protected internal WordBool supports([In] string feature, [In] string version)
    {
      
      // Same conversion as hasChildNodes: a supported feature yields -1 and an unsupported one
      // yields 0.
      return (WordBool) (short) -Convert.ToInt16(CLRNode.Supports(feature, version));
      
    }
WordBool IDOMNode.supports(string feature, string version)
    {
      return this.supports(feature, version);
    }
protected internal string get_text()
    {
      
      return CLRNode.InnerText;
      
    }
protected internal string get_xml()
    {
      
      // OuterXml includes this node's own markup, not just its children.
      return CLRNode.OuterXml;
      
    }
protected internal void transformNode([In] IDOMNode stylesheet, ref string output)
    {
      // The stylesheet is loaded again on every call. Nothing compiled is kept between transforms.
      XslTransform transformer = new XslTransform();
      
      transformer.Load(Borland.Vcl.Units.ClrXmlDom.UnwrapNode(stylesheet));
      
      System.IO.TextWriter writer = new System.IO.StringWriter();
      // The null argument list means the stylesheet runs with no external parameters.
      transformer.Transform(this.CLRNode, null, writer);
      
      output = writer.ToString();
      
    }
protected internal void transformNode([In] IDOMNode stylesheet, [In] IDOMDocument output)
    {
      XslTransform transformer = new XslTransform();
      
      transformer.Load(Borland.Vcl.Units.ClrXmlDom.UnwrapNode(stylesheet));
      System.IO.MemoryStream ps = new System.IO.MemoryStream();
      
      transformer.Transform(this.CLRNode, null, ps);
      // Rewind the stream. Otherwise loadFromStream starts at the end of the written output and
      // reads nothing. The output document must also implement IDOMPersist, or the cast below
      // throws InvalidCastException.
      ps.Position = 0;
      ((IDOMPersist) output).loadFromStream((System.IO.Stream)ps);
      
    }
void IDOMNodeEx.transformNode(IDOMNode stylesheet, IDOMDocument output)
    {
      this.transformNode(stylesheet, output);
    }
protected internal IDOMNode selectNode([In] string nodePath)
    {
      System.Xml.XmlNode node = CLRNode.SelectSingleNode(nodePath);
      
      // If nothing matches, null is returned directly instead of being passed to WrapNode.
      return node != null ? Borland.Vcl.Units.ClrXmlDom.WrapNode(node) : null;
      
    }
IDOMNode IDOMNodeSelect.selectNode(string nodePath)
    {
      return this.selectNode(nodePath);
    }
protected internal IDOMNodeList selectNodes([In] string nodePath)
    {
      System.Xml.XmlNodeList nodes = CLRNode.SelectNodes(nodePath);
      
      return nodes != null ? Borland.Vcl.Units.ClrXmlDom.WrapNodeList(nodes) : null;
      
    }
IDOMNodeList IDOMNodeSelect.selectNodes(string nodePath)
    {
      return this.selectNodes(nodePath);
    }
protected internal void set_text([In] string Value)
    {
      
      // Setting InnerText replaces all existing children with a single text node.
      CLRNode.InnerText = Value;
      
    }
public TCLRDOMNode(System.Xml.XmlNode ANode)
    {
      
      clrNode = ANode;
      
    }
[Browsable(false)]
public System.Xml.XmlNode CLRNode
        { get { return clrNode; } }
[TUnitName("Borland.Vcl.ClrXmlDom"),System.CLSCompliant(false),
System.Runtime.InteropServices.ComVisible(false)]
public class NodeFactory : TCLRDOMInterface.InterfaceFactory 
{
  public static NodeFactory NodeFactoryInstance = null;
public NodeFactory()
    {
      
      FInstanceTypeHandle = typeof(TCLRDOMNode).TypeHandle;
      // Reading InterfaceFactoryInstance runs that class's static constructor first, so the parent
      // factory exists before this one records it.
      FClassParent = TCLRDOMInterface.InterfaceFactory.InterfaceFactoryInstance;
      
    }
static NodeFactory()
    {
      // Creates the one shared factory instance when the type is first used.
      NodeFactoryInstance = new TCLRDOMNode.NodeFactory();
    }
public virtual object CreateNode(System.Xml.XmlNode ANode)
    {
      // Every call makes a new wrapper. Wrapping the same XmlNode twice gives two distinct
      // objects.
      return new TCLRDOMNode(ANode);
    }
}
}
[TUnitName("Borland.Vcl.ClrXmlDom")]
public class TCLRDOMInterface
{
  public void Free()
    {
      
TObjectHelper.Free(this);
      
    }
  [return: TAliasType(typeof(ComponentClassType))]
public ComponentClassType ClassType()
    {
      return TObjectHelper.ClassType(this);
    }
[TMethodAttribute(4u)]
public static string ClassName(InterfaceFactory Self)
    {
      return TObjectHelper.ClassName(Self);
    }
[TMethodAttribute(4u)]
public static bool ClassNameIs(InterfaceFactory Self, [In] string Name)
    {
      return TObjectHelper.ClassNameIs(Self, Name);
    }
  [TMethodAttribute(4u)]
  [return: TAliasType(typeof(ComponentClassType))]
  public static ComponentClassType ClassParent(InterfaceFactory Self)
    {
      return TObjectHelper.ClassParent(Self);
    }
[TMethodAttribute(4u)]
public static System.Type ClassInfo(InterfaceFactory Self)
    {
      return TObjectHelper.ClassInfo(Self);
    }
[TMethodAttribute(4u)]
public static bool InheritsFrom(InterfaceFactory Self, ComponentClassType AClass)
    {
      return TObjectHelper.InheritsFrom(Self, AClass);
    }
[TMethodAttribute(4u)]
public static System.Reflection.MemberInfo MethodAddress(InterfaceFactory Self, [In] string AName)
    {
      return TObjectHelper.MethodAddress(Self, AName);
    }
[TMethodAttribute(4u)]
public static string MethodName(InterfaceFactory Self, System.Reflection.MemberInfo ACode)
    {
      return TObjectHelper.MethodName(Self, ACode);
    }
public object FieldAddress([In] string AName)
    {
      return TObjectHelper.FieldAddress(this, AName);
    }
public void Dispatch(ref object Message)
    {
      
TObjectHelper.Dispatch(this, ref Message);
      
    }
[System.CLSCompliant(false),
System.Runtime.InteropServices.ComVisible(false)]
public class InterfaceFactory : ComponentClassType {
  public static TCLRDOMInterface.InterfaceFactory InterfaceFactoryInstance = null;
public InterfaceFactory()
    {
      
      FInstanceTypeHandle = typeof(TCLRDOMInterface).TypeHandle;
      
    }
static InterfaceFactory()
    {
      InterfaceFactoryInstance = new TCLRDOMInterface.InterfaceFactory();
    }
public virtual object CreateInterface()
    {
      return new TCLRDOMInterface();
    }
}
}
}
