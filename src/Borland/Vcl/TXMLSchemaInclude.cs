namespace Borland.Vcl
{
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl.Units;
using AnsiString = System.String;

/// <summary>
/// Schema node for an include element. Each member either hides the inherited one with "new" or
/// implements an interface member explicitly. The explicit implementations forward to the hiding
/// members, so calls made through the interfaces reach this class's methods and not the base
/// class's mapping.
/// </summary>
[Borland.Delphi.TUnitName("Borland.Vcl.XmlSchema")]
public class TXMLSchemaInclude : TXMLSchemaDocRef, Borland.Vcl.IXMLAnnotatedItem, Borland.Vcl.IXMLSchemaInclude, Borland.Vcl.IXMLNode, Borland.Vcl.IXMLSchemaDocRef, Borland.Vcl.IXMLSchemaNode
{
    
    /// <summary>
    /// NoInlining keeps this type initializer as its own call frame; the same attribute recurs on
    /// the members below.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static TXMLSchemaInclude()
    {
        {
            // The runtime initializer must run before anything else in this type touches framework
            // state.
            Bootstrap.RuntimeInitializer.Initialize();
            // Forces the XmlSchema unit's type initializer to run before any instance exists.
            // Calling it again after it has already run does not repeat the initialization.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlSchema).TypeHandle);
        }
    }
    
    /// <summary>
    /// Wraps an existing DOM node. All wiring to the parent node and owning document happens in the
    /// base constructor.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public TXMLSchemaInclude([System.Runtime.InteropServices.In] Borland.Vcl.IDOMNode ADOMNode, [System.Runtime.InteropServices.In] TXMLNode AParentNode, [System.Runtime.InteropServices.In] Borland.Vcl.TXMLDocument OwnerDoc) : base(ADOMNode, AParentNode, OwnerDoc)
    {
        // C# runs the base constructor first, so this initializer call comes after the base has
        // already set up the node.
        Bootstrap.RuntimeInitializer.Initialize();
    }
    
    /// <summary>
    /// Creates the node hosted by another node, named CreateHosted for the framework. The flag's
    /// default is the enum's zero value.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [Borland.Delphi.TIdentifier("CreateHosted")]
    public TXMLSchemaInclude(TXMLNode HostNode, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue(default(TXMLNode.ConstructionFlag))] TXMLNode.ConstructionFlag a) : base(HostNode, a)
    {
        Bootstrap.RuntimeInitializer.Initialize();
    }
    
    /// <summary>
    /// This getter and the ones after it only call the base member and return its value. They exist
    /// so that the explicit interface members below have a member on this class to bind to.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal new string GetSchemaLocation()
    {
        string result = default(string);
        result = base.GetSchemaLocation();
        return result;
    }
    
    /// <summary>
    /// Because this class lists IXMLSchemaDocRef again, C# maps the interface here first. Removing
    /// this forwarder would send interface calls to the base class's implementation.
    /// </summary>
    string Borland.Vcl.IXMLSchemaDocRef.GetSchemaLocation()
    {
        return this.GetSchemaLocation();
    }
    
    /// <summary>
    /// Reaches the schema definition that the location points to; resolving and loading it happen
    /// in the base class.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal new Borland.Vcl.IXMLSchemaDef GetSchemaRef()
    {
        Borland.Vcl.IXMLSchemaDef result = default(Borland.Vcl.IXMLSchemaDef);
        result = base.GetSchemaRef();
        return result;
    }
    
    Borland.Vcl.IXMLSchemaDef Borland.Vcl.IXMLSchemaDocRef.GetSchemaRef()
    {
        return this.GetSchemaRef();
    }
    
    /// <summary>
    /// Changing the location is handled entirely by the base class, including any effect on the
    /// schema returned by GetSchemaRef.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal new void SetSchemaLocation([System.Runtime.InteropServices.In] string Value)
    {
        base.SetSchemaLocation(Value);
    }
    
    void Borland.Vcl.IXMLSchemaDocRef.SetSchemaLocation(string Value)
    {
        this.SetSchemaLocation(Value);
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal new Borland.Vcl.IXMLSchemaDef GetSchemaDef()
    {
        Borland.Vcl.IXMLSchemaDef result = default(Borland.Vcl.IXMLSchemaDef);
        result = base.GetSchemaDef();
        return result;
    }
    
    Borland.Vcl.IXMLSchemaDef Borland.Vcl.IXMLSchemaNode.GetSchemaDef()
    {
        return this.GetSchemaDef();
    }
    
    /// <summary>
    /// The value travels as an OLE variant, so callers receive an object and must test its runtime
    /// type themselves.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [return: Borland.Vcl.OleVariant]
    protected internal new object GetAttribute([System.Runtime.InteropServices.In] string AttrName)
    {
        object result = default(object);
        result = base.GetAttribute(AttrName);
        return result;
    }
    
    object Borland.Vcl.IXMLNode.GetAttribute(string AttrName)
    {
        return this.GetAttribute(AttrName);
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal new Borland.Vcl.IXMLNodeList GetAttributeNodes()
    {
        Borland.Vcl.IXMLNodeList result = default(Borland.Vcl.IXMLNodeList);
        result = base.GetAttributeNodes();
        return result;
    }
    
    Borland.Vcl.IXMLNodeList Borland.Vcl.IXMLNode.GetAttributeNodes()
    {
        return this.GetAttributeNodes();
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal new Borland.Vcl.IXMLNodeList GetChildNodes()
    {
        Borland.Vcl.IXMLNodeList result = default(Borland.Vcl.IXMLNodeList);
        result = base.GetChildNodes();
        return result;
    }
    
    Borland.Vcl.IXMLNodeList Borland.Vcl.IXMLNode.GetChildNodes()
    {
        return this.GetChildNodes();
    }
    
    /// <summary>
    /// IndexOrName is a variant, so one parameter carries either a child index or a child name; the
    /// base class tells them apart.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [return: Borland.Vcl.OleVariant]
    protected internal new object GetChildValue([System.Runtime.InteropServices.In] [Borland.Vcl.OleVariant] object IndexOrName)
    {
        object result = default(object);
        result = base.GetChildValue(IndexOrName);
        return result;
    }
    
    object Borland.Vcl.IXMLNode.GetChildValue(object IndexOrName)
    {
        return this.GetChildValue(IndexOrName);
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal new Borland.Vcl.IXMLNodeCollection GetCollection()
    {
        Borland.Vcl.IXMLNodeCollection result = default(Borland.Vcl.IXMLNodeCollection);
        result = base.GetCollection();
        return result;
    }
    
    Borland.Vcl.IXMLNodeCollection Borland.Vcl.IXMLNode.GetCollection()
    {
        return this.GetCollection();
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal new Borland.Vcl.IDOMNode GetDOMNode()
    {
        Borland.Vcl.IDOMNode result = default(Borland.Vcl.IDOMNode);
        result = base.GetDOMNode();
        return result;
    }
    
    Borland.Vcl.IDOMNode Borland.Vcl.IXMLNode.GetDOMNode()
    {
        return this.GetDOMNode();
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal new bool GetHasChildNodes()
    {
        bool result = default(bool);
        result = base.GetHasChildNodes();
        return result;
    }
    
    bool Borland.Vcl.IXMLNode.GetHasChildNodes()
    {
        return this.GetHasChildNodes();
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal new bool GetIsTextElement()
    {
        bool result = default(bool);
        result = base.GetIsTextElement();
        return result;
    }
    
    bool Borland.Vcl.IXMLNode.GetIsTextElement()
    {
        return this.GetIsTextElement();
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal new string GetLocalName()
    {
        string result = default(string);
        result = base.GetLocalName();
        return result;
    }
    
    string Borland.Vcl.IXMLNode.GetLocalName()
    {
        return this.GetLocalName();
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal new string GetNamespaceURI()
    {
        string result = default(string);
        result = base.GetNamespaceURI();
        return result;
    }
    
    string Borland.Vcl.IXMLNode.GetNamespaceURI()
    {
        return this.GetNamespaceURI();
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal new string GetNodeName()
    {
        string result = default(string);
        result = base.GetNodeName();
        return result;
    }
    
    string Borland.Vcl.IXMLNode.GetNodeName()
    {
        return this.GetNodeName();
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal new Borland.Vcl.TNodeType GetNodeType()
    {
        Borland.Vcl.TNodeType result = default(Borland.Vcl.TNodeType);
        result = base.GetNodeType();
        return result;
    }
    
    Borland.Vcl.TNodeType Borland.Vcl.IXMLNode.GetNodeType()
    {
        return this.GetNodeType();
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [return: Borland.Vcl.OleVariant]
    protected internal new object GetNodeValue()
    {
        object result = default(object);
        result = base.GetNodeValue();
        return result;
    }
    
    object Borland.Vcl.IXMLNode.GetNodeValue()
    {
        return this.GetNodeValue();
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal new Borland.Vcl.IXMLDocument GetOwnerDocument()
    {
        Borland.Vcl.IXMLDocument result = default(Borland.Vcl.IXMLDocument);
        result = base.GetOwnerDocument();
        return result;
    }
    
    Borland.Vcl.IXMLDocument Borland.Vcl.IXMLNode.GetOwnerDocument()
    {
        return this.GetOwnerDocument();
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal new Borland.Vcl.IXMLNode GetParentNode()
    {
        Borland.Vcl.IXMLNode result = default(Borland.Vcl.IXMLNode);
        result = base.GetParentNode();
        return result;
    }
    
    Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.GetParentNode()
    {
        return this.GetParentNode();
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal new string GetPrefix()
    {
        string result = default(string);
        result = base.GetPrefix();
        return result;
    }
    
    string Borland.Vcl.IXMLNode.GetPrefix()
    {
        return this.GetPrefix();
    }
    
    /// <summary>
    /// The read-only flag and its setter below are stored and enforced only by the base class.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal new bool GetReadOnly()
    {
        bool result = default(bool);
        result = base.GetReadOnly();
        return result;
    }
    
    bool Borland.Vcl.IXMLNode.GetReadOnly()
    {
        return this.GetReadOnly();
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal new string GetText()
    {
        string result = default(string);
        result = base.GetText();
        return result;
    }
    
    string Borland.Vcl.IXMLNode.GetText()
    {
        return this.GetText();
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal new string GetXML()
    {
        string result = default(string);
        result = base.GetXML();
        return result;
    }
    
    string Borland.Vcl.IXMLNode.GetXML()
    {
        return this.GetXML();
    }
    
    /// <summary>
    /// Value is an OLE variant; any conversion to attribute text happens in the base class.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal new void SetAttribute([System.Runtime.InteropServices.In] string AttrName, [System.Runtime.InteropServices.In] [Borland.Vcl.OleVariant] object Value)
    {
        base.SetAttribute(AttrName, Value);
    }
    
    void Borland.Vcl.IXMLNode.SetAttribute(string AttrName, object Value)
    {
        this.SetAttribute(AttrName, Value);
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal new void SetChildValue([System.Runtime.InteropServices.In] [Borland.Vcl.OleVariant] object IndexOrName, [System.Runtime.InteropServices.In] [Borland.Vcl.OleVariant] object Value)
    {
        base.SetChildValue(IndexOrName, Value);
    }
    
    void Borland.Vcl.IXMLNode.SetChildValue(object IndexOrName, object Value)
    {
        this.SetChildValue(IndexOrName, Value);
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal new void SetNodeValue([System.Runtime.InteropServices.In] [Borland.Vcl.OleVariant] object Value)
    {
        base.SetNodeValue(Value);
    }
    
    void Borland.Vcl.IXMLNode.SetNodeValue(object Value)
    {
        this.SetNodeValue(Value);
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal new void SetReadOnly([System.Runtime.InteropServices.In] bool Value)
    {
        base.SetReadOnly(Value);
    }
    
    void Borland.Vcl.IXMLNode.SetReadOnly(bool Value)
    {
        this.SetReadOnly(Value);
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal new void SetText([System.Runtime.InteropServices.In] string Value)
    {
        base.SetText(Value);
    }
    
    void Borland.Vcl.IXMLNode.SetText(string Value)
    {
        this.SetText(Value);
    }
    
    /// <summary>
    /// The -1 default applies only to callers that honour DefaultParameterValue. The explicit
    /// interface member below always passes Index through unchanged.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal new Borland.Vcl.IXMLNode AddChild([System.Runtime.InteropServices.In] string TagName, [System.Runtime.InteropServices.DefaultParameterValue(-1)] int Index)
    {
        Borland.Vcl.IXMLNode result = default(Borland.Vcl.IXMLNode);
        result = base.AddChild(TagName, Index);
        return result;
    }
    
    Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.AddChild(string TagName, int Index)
    {
        return this.AddChild(TagName, Index);
    }
    
    /// <summary>
    /// Neither the interface nor this class declares a hiding four-argument AddChild here.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.AddChild([System.Runtime.InteropServices.In] string TagName, [System.Runtime.InteropServices.In] string NamespaceURI, [System.Runtime.InteropServices.DefaultParameterValue(false)] bool GenPrefix, [System.Runtime.InteropServices.DefaultParameterValue(-1)] int Index)
    {
        Borland.Vcl.IXMLNode result = default(Borland.Vcl.IXMLNode);
        // An explicit interface member cannot be called by its simple name. This call therefore
        // binds to an accessible AddChild overload and does not re-enter this method.
        result = AddChild(TagName, NamespaceURI, GenPrefix, Index);
        return result;
    }
    
    /// <summary>
    /// Deep decides whether the children are copied as well; the copy is built by the base class.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal new Borland.Vcl.IXMLNode CloneNode(bool Deep)
    {
        Borland.Vcl.IXMLNode result = default(Borland.Vcl.IXMLNode);
        result = base.CloneNode(Deep);
        return result;
    }
    
    Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.CloneNode(bool Deep)
    {
        return this.CloneNode(Deep);
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal new void DeclareNamespace([System.Runtime.InteropServices.In] string Prefix, [System.Runtime.InteropServices.In] string URI)
    {
        base.DeclareNamespace(Prefix, URI);
    }
    
    void Borland.Vcl.IXMLNode.DeclareNamespace(string Prefix, string URI)
    {
        this.DeclareNamespace(Prefix, URI);
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal new string FindNamespaceURI([System.Runtime.InteropServices.In] string TagOrPrefix)
    {
        string result = default(string);
        result = base.FindNamespaceURI(TagOrPrefix);
        return result;
    }
    
    string Borland.Vcl.IXMLNode.FindNamespaceURI(string TagOrPrefix)
    {
        return this.FindNamespaceURI(TagOrPrefix);
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal new Borland.Vcl.IXMLNode FindNamespaceDecl([System.Runtime.InteropServices.In] string NamespaceURI)
    {
        Borland.Vcl.IXMLNode result = default(Borland.Vcl.IXMLNode);
        result = base.FindNamespaceDecl(NamespaceURI);
        return result;
    }
    
    Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.FindNamespaceDecl(string NamespaceURI)
    {
        return this.FindNamespaceDecl(NamespaceURI);
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [return: Borland.Vcl.OleVariant]
    protected internal new object GetAttributeNS([System.Runtime.InteropServices.In] string AttrName, [System.Runtime.InteropServices.In] string NamespaceURI)
    {
        object result = default(object);
        result = base.GetAttributeNS(AttrName, NamespaceURI);
        return result;
    }
    
    object Borland.Vcl.IXMLNode.GetAttributeNS(string AttrName, string NamespaceURI)
    {
        return this.GetAttributeNS(AttrName, NamespaceURI);
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal new bool HasAttribute([System.Runtime.InteropServices.In] string Name)
    {
        bool result = default(bool);
        result = base.HasAttribute(Name);
        return result;
    }
    
    bool Borland.Vcl.IXMLNode.HasAttribute(string Name)
    {
        return this.HasAttribute(Name);
    }
    
    /// <summary>
    /// The two-argument namespace form of HasAttribute has no hiding member in this class.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    bool Borland.Vcl.IXMLNode.HasAttribute([System.Runtime.InteropServices.In] string Name, [System.Runtime.InteropServices.In] string NamespaceURI)
    {
        bool result = default(bool);
        // As with AddChild, the simple name cannot resolve to this explicit implementation, so the
        // call goes to another overload.
        result = HasAttribute(Name, NamespaceURI);
        return result;
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal new Borland.Vcl.IXMLNode NextSibling()
    {
        Borland.Vcl.IXMLNode result = default(Borland.Vcl.IXMLNode);
        result = base.NextSibling();
        return result;
    }
    
    Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.NextSibling()
    {
        return this.NextSibling();
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal new void Normalize()
    {
        base.Normalize();
    }
    
    void Borland.Vcl.IXMLNode.Normalize()
    {
        this.Normalize();
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal new Borland.Vcl.IXMLNode PreviousSibling()
    {
        Borland.Vcl.IXMLNode result = default(Borland.Vcl.IXMLNode);
        result = base.PreviousSibling();
        return result;
    }
    
    Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.PreviousSibling()
    {
        return this.PreviousSibling();
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal new void Resync()
    {
        base.Resync();
    }
    
    void Borland.Vcl.IXMLNode.Resync()
    {
        this.Resync();
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal new void SetAttributeNS([System.Runtime.InteropServices.In] string AttrName, [System.Runtime.InteropServices.In] string NamespaceURI, [System.Runtime.InteropServices.In] [Borland.Vcl.OleVariant] object Value)
    {
        base.SetAttributeNS(AttrName, NamespaceURI, Value);
    }
    
    void Borland.Vcl.IXMLNode.SetAttributeNS(string AttrName, string NamespaceURI, object Value)
    {
        this.SetAttributeNS(AttrName, NamespaceURI, Value);
    }
    
    /// <summary>
    /// Output is passed by ref, so the base class can replace the caller's string with the
    /// transformation result.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal new void TransformNode([System.Runtime.InteropServices.In] Borland.Vcl.IXMLNode stylesheet, ref string output)
    {
        base.TransformNode(stylesheet, ref output);
    }
    
    void Borland.Vcl.IXMLNode.TransformNode(Borland.Vcl.IXMLNode stylesheet, ref string output)
    {
        this.TransformNode(stylesheet, ref output);
    }
    
    /// <summary>
    /// This overload writes into an IXMLDocument instead of a string. The ref-string overload above
    /// cannot take it, so the call binds to another TransformNode.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    void Borland.Vcl.IXMLNode.TransformNode([System.Runtime.InteropServices.In] Borland.Vcl.IXMLNode stylesheet, [System.Runtime.InteropServices.In] Borland.Vcl.IXMLDocument output)
    {
        TransformNode(stylesheet, output);
    }
    
    /// <summary>
    /// The annotation members from here on serve IXMLAnnotatedItem. Their storage lives in the base
    /// class.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal new Borland.Vcl.IXMLAppInfoCollection GetAppInfoCollection()
    {
        Borland.Vcl.IXMLAppInfoCollection result = default(Borland.Vcl.IXMLAppInfoCollection);
        result = base.GetAppInfoCollection();
        return result;
    }
    
    Borland.Vcl.IXMLAppInfoCollection Borland.Vcl.IXMLAnnotatedItem.GetAppInfoCollection()
    {
        return this.GetAppInfoCollection();
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal new Borland.Vcl.IXMLDocumentationCollection GetDocumentationCollection()
    {
        Borland.Vcl.IXMLDocumentationCollection result = default(Borland.Vcl.IXMLDocumentationCollection);
        result = base.GetDocumentationCollection();
        return result;
    }
    
    Borland.Vcl.IXMLDocumentationCollection Borland.Vcl.IXMLAnnotatedItem.GetDocumentationCollection()
    {
        return this.GetDocumentationCollection();
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal new bool HasAnnotation()
    {
        bool result = default(bool);
        result = base.HasAnnotation();
        return result;
    }
    
    bool Borland.Vcl.IXMLAnnotatedItem.HasAnnotation()
    {
        return this.HasAnnotation();
    }
    
    /// <summary>
    /// With the default of true, the annotation is removed only when it is empty. Passing false
    /// removes it regardless of its content.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal new void RemoveAnnotation([System.Runtime.InteropServices.DefaultParameterValue(true)] bool OnlyIfEmpty)
    {
        base.RemoveAnnotation(OnlyIfEmpty);
    }
    
    void Borland.Vcl.IXMLAnnotatedItem.RemoveAnnotation(bool OnlyIfEmpty)
    {
        this.RemoveAnnotation(OnlyIfEmpty);
    }

    /// <summary>
    /// Factory that lets the framework build this node type for a DOM node. It is kept out of COM
    /// and marked as not CLS-compliant.
    /// </summary>
    [System.CLSCompliant(false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class TXMLSchemaIncludeClassInfo : TXMLSchemaDocRef.DocRefFactory
    {
        
        /// <summary>
        /// The single shared factory. It is assigned only by the static constructor below.
        /// </summary>
        public static TXMLSchemaInclude.TXMLSchemaIncludeClassInfo SharedInstance15;
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TXMLSchemaIncludeClassInfo()
        {
            {
                Bootstrap.RuntimeInitializer.Initialize();
                // Records which type this factory produces.
                FInstanceTypeHandle = typeof(TXMLSchemaInclude).TypeHandle;
                // Links to the parent factory. Reading Instance238 first runs the DocRefFactory
                // type initializer if it has not run yet.
                FClassParent = TXMLSchemaDocRef.DocRefFactory.Instance238;
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static TXMLSchemaIncludeClassInfo()
        {
            {
                Bootstrap.RuntimeInitializer.Initialize();
                // The shared instance is assigned before the node type's initializer is forced.
                // That initializer therefore runs when SharedInstance15 is already set.
                SharedInstance15 = new TXMLSchemaInclude.TXMLSchemaIncludeClassInfo();
                // Also makes sure the XmlSchema unit initialization chained from the node type has
                // run before the factory is used.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TXMLSchemaInclude).TypeHandle);
            }
        }
        
        /// <summary>
        /// Returns object, so callers cast to the node interfaces they need. Each call builds a new
        /// node; none are cached.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override object CreateInstance([System.Runtime.InteropServices.In] Borland.Vcl.IDOMNode ADOMNode, [System.Runtime.InteropServices.In] TXMLNode AParentNode, [System.Runtime.InteropServices.In] Borland.Vcl.TXMLDocument OwnerDoc)
        {
            object result = default(object);
            result = new TXMLSchemaInclude(ADOMNode, AParentNode, OwnerDoc);
            return result;
        }
        
        /// <summary>
        /// Hosted counterpart of CreateInstance, passing the construction flag through unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override object CreateHostedInstance(TXMLNode HostNode, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue(default(TXMLNode.ConstructionFlag))] TXMLNode.ConstructionFlag a)
        {
            object result = default(object);
            result = new TXMLSchemaInclude(HostNode, a);
            return result;
        }
    }
}

}
