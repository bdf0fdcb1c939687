using Borland.Vcl;
namespace Borland.Vcl
{
  /// <summary>
  /// A type that describe the base type definition in a schema type definition.
  /// </summary>
  [global::Borland.Delphi.TUnitName("Borland.Vcl.XmlSchema")]
  public class TXMLBaseTypeIndicator : TXMLSchemaNode, IXMLBaseTypeIndicator, IXMLNode, IXMLSchemaNode
  {
    /// <summary>
    /// NoInlining stops the JIT from inlining the method, so each member keeps its own stack frame.
    /// Every member in this file carries the same attribute.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [return: global::Borland.Vcl.Variant()]
    protected internal virtual object GetMixed()
    {
      object Result;
      // The "mixed" attribute is read only when this node's local name matches the
      // resource-resolved name; CompareStrings returns 0 on a match. Any other local name yields
      // the Variants Null value rather than a .NET null reference or an exception, so callers have
      // to test for that Null.
      if (global::Borland.Delphi.Units.System.CompareStrings(GetLocalName(), Strings.ResourceStrings.ResolveString(638030)) == 0)
        Result = GetAttribute(Strings.ResourceStrings.ResolveString(638062));
      else
        Result = Borland.Vcl.Units.Variants.Null();
      return Result;
    }

    /// <summary>
    /// Calls through IXMLBaseTypeIndicator reach the virtual GetMixed, so an override in a subclass
    /// also changes what interface callers get.
    /// </summary>
    object IXMLBaseTypeIndicator.GetMixed()
    {
      return this.GetMixed();
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal virtual void SetMixed([global::System.Runtime.InteropServices.In] [global::Borland.Vcl.Variant] object Value)
    {
      // Writes only when the local name matches. For any other element the call returns without
      // writing and without reporting it, so a set followed by a get can still give Null.
      if (global::Borland.Delphi.Units.System.CompareStrings(GetLocalName(), Strings.ResourceStrings.ResolveString(638076)) == 0)
        SetAttribute(Strings.ResourceStrings.ResolveString(638108), Value);
    }

    /// <summary>
    /// Like the getter, this goes through the virtual SetMixed, so a subclass override applies to
    /// interface callers too.
    /// </summary>
    void IXMLBaseTypeIndicator.SetMixed(object Value)
    {
      this.SetMixed(Value);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override void AfterConstruction()
    {
      // Tag names and node classes are paired by index, so tags[i] is built by nodeClasses[i].
      // Both arrays must keep the same length and order when an entry is added or removed.
      string[] tags = new string [2];
      tags[0] = Strings.ResourceStrings.ResolveString(638122);
      tags[1] = Strings.ResourceStrings.ResolveString(638148);
      string[] tagNames = tags;
      global::Borland.Vcl.TXMLNode.XmlNodeClass[] nodeClasses = new global::Borland.Vcl.TXMLNode.XmlNodeClass [2];
      // Both registered tags map to the same complex-content factory instance, so either child
      // element is wrapped by that one class.
      nodeClasses[0] = global::Borland.Vcl.TXMLComplexContent.ComplexContentFactory.Instance230;
      nodeClasses[1] = global::Borland.Vcl.TXMLComplexContent.ComplexContentFactory.Instance230;
      // Child mappings are registered before base.AfterConstruction is called, so the base step
      // runs with them already in place.
      RegisterChildNodes(tagNames, nodeClasses);
      base.AfterConstruction();
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static TXMLBaseTypeIndicator()
    {
      // Runs the runtime bootstrap, then forces the XmlSchema unit's class constructor.
      // RunClassConstructor does nothing if that constructor has already run; otherwise it makes
      // sure the unit's static state exists before any instance of this class is made.
      Bootstrap.RuntimeInitializer.Initialize();
      global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.XmlSchema).TypeHandle);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public TXMLBaseTypeIndicator([global::System.Runtime.InteropServices.In] IDOMNode ADOMNode, [global::System.Runtime.InteropServices.In] TXMLNode AParentNode, [global::System.Runtime.InteropServices.In] TXMLDocument OwnerDoc) : base(ADOMNode, AParentNode, OwnerDoc)
    {
      // The base constructor has already run when this body executes, so the bootstrap call comes
      // after base initialization. Every constructor in this file makes the same call.
      Bootstrap.RuntimeInitializer.Initialize();
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::Borland.Delphi.TIdentifier("CreateHosted")]
    public TXMLBaseTypeIndicator(TXMLNode HostNode, [global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.DefaultParameterValueAttribute(default(global::Borland.Vcl.TXMLNode.ConstructionFlag))] global::Borland.Vcl.TXMLNode.ConstructionFlag Flag) : base(HostNode, Flag)
    {
      Bootstrap.RuntimeInitializer.Initialize();
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal IXMLSchemaDef GetSchemaDef()
    {
      // Whatever the base returns is passed back as is, including a null result.
      return base.GetSchemaDef();
    }

    /// <summary>
    /// From here on, each IXMLNode or IXMLSchemaNode member is implemented explicitly and forwards
    /// to a protected internal member that calls straight into the base class with no added checks.
    /// Calls through the interfaces land here first and then reach the base behaviour unchanged.
    /// </summary>
    IXMLSchemaDef IXMLSchemaNode.GetSchemaDef()
    {
      return this.GetSchemaDef();
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [return: global::Borland.Vcl.OleVariant()]
    protected internal object GetAttribute([global::System.Runtime.InteropServices.In] string AttrName)
    {
      return base.GetAttribute(AttrName);
    }

    object IXMLNode.GetAttribute(string AttrName)
    {
      return this.GetAttribute(AttrName);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal IXMLNodeList GetAttributeNodes()
    {
      return base.GetAttributeNodes();
    }

    IXMLNodeList IXMLNode.GetAttributeNodes()
    {
      return this.GetAttributeNodes();
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal IXMLNodeList GetChildNodes()
    {
      return base.GetChildNodes();
    }

    IXMLNodeList IXMLNode.GetChildNodes()
    {
      return this.GetChildNodes();
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [return: global::Borland.Vcl.OleVariant()]
    protected internal object GetChildValue([global::System.Runtime.InteropServices.In] [global::Borland.Vcl.OleVariant] object IndexOrName)
    {
      return base.GetChildValue(IndexOrName);
    }

    object IXMLNode.GetChildValue(object IndexOrName)
    {
      return this.GetChildValue(IndexOrName);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal IXMLNodeCollection GetCollection()
    {
      return base.GetCollection();
    }

    IXMLNodeCollection IXMLNode.GetCollection()
    {
      return this.GetCollection();
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal IDOMNode GetDOMNode()
    {
      return base.GetDOMNode();
    }

    IDOMNode IXMLNode.GetDOMNode()
    {
      return this.GetDOMNode();
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal bool GetHasChildNodes()
    {
      return base.GetHasChildNodes();
    }

    bool IXMLNode.GetHasChildNodes()
    {
      return this.GetHasChildNodes();
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal bool GetIsTextElement()
    {
      return base.GetIsTextElement();
    }

    bool IXMLNode.GetIsTextElement()
    {
      return this.GetIsTextElement();
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal string GetLocalName()
    {
      return base.GetLocalName();
    }

    string IXMLNode.GetLocalName()
    {
      return this.GetLocalName();
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal string GetNamespaceURI()
    {
      return base.GetNamespaceURI();
    }

    string IXMLNode.GetNamespaceURI()
    {
      return this.GetNamespaceURI();
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal string GetNodeName()
    {
      return base.GetNodeName();
    }

    string IXMLNode.GetNodeName()
    {
      return this.GetNodeName();
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal TNodeType GetNodeType()
    {
      return base.GetNodeType();
    }

    TNodeType IXMLNode.GetNodeType()
    {
      return this.GetNodeType();
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [return: global::Borland.Vcl.OleVariant()]
    protected internal object GetNodeValue()
    {
      return base.GetNodeValue();
    }

    object IXMLNode.GetNodeValue()
    {
      return this.GetNodeValue();
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal IXMLDocument GetOwnerDocument()
    {
      return base.GetOwnerDocument();
    }

    IXMLDocument IXMLNode.GetOwnerDocument()
    {
      return this.GetOwnerDocument();
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal IXMLNode GetParentNode()
    {
      return base.GetParentNode();
    }

    IXMLNode IXMLNode.GetParentNode()
    {
      return this.GetParentNode();
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal string GetPrefix()
    {
      return base.GetPrefix();
    }

    string IXMLNode.GetPrefix()
    {
      return this.GetPrefix();
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal bool GetReadOnly()
    {
      return base.GetReadOnly();
    }

    bool IXMLNode.GetReadOnly()
    {
      return this.GetReadOnly();
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal string GetText()
    {
      return base.GetText();
    }

    string IXMLNode.GetText()
    {
      return this.GetText();
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal string GetXML()
    {
      return base.GetXML();
    }

    string IXMLNode.GetXML()
    {
      return this.GetXML();
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal void SetAttribute([global::System.Runtime.InteropServices.In] string AttrName, [global::System.Runtime.InteropServices.In] [global::Borland.Vcl.OleVariant] object Value) => base.SetAttribute(AttrName, Value);

    void IXMLNode.SetAttribute(string AttrName, object Value)
    {
      this.SetAttribute(AttrName, Value);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal void SetChildValue([global::System.Runtime.InteropServices.In] [global::Borland.Vcl.OleVariant] object IndexOrName, [global::System.Runtime.InteropServices.In] [global::Borland.Vcl.OleVariant] object Value) => base.SetChildValue(IndexOrName, Value);

    void IXMLNode.SetChildValue(object IndexOrName, object Value)
    {
      this.SetChildValue(IndexOrName, Value);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal void SetNodeValue([global::System.Runtime.InteropServices.In] [global::Borland.Vcl.OleVariant] object Value) => base.SetNodeValue(Value);

    void IXMLNode.SetNodeValue(object Value)
    {
      this.SetNodeValue(Value);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal void SetReadOnly([global::System.Runtime.InteropServices.In] bool Value) => base.SetReadOnly(Value);

    void IXMLNode.SetReadOnly(bool Value)
    {
      this.SetReadOnly(Value);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal void SetText([global::System.Runtime.InteropServices.In] string Value) => base.SetText(Value);

    void IXMLNode.SetText(string Value)
    {
      this.SetText(Value);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal IXMLNode AddChild([global::System.Runtime.InteropServices.In] string TagName, [global::System.Runtime.InteropServices.DefaultParameterValueAttribute(-1)] int Index)
    {
      return base.AddChild(TagName, Index);
    }

    IXMLNode IXMLNode.AddChild(string TagName, int Index)
    {
      return this.AddChild(TagName, Index);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    IXMLNode IXMLNode.AddChild([global::System.Runtime.InteropServices.In] string TagName, [global::System.Runtime.InteropServices.In] string NamespaceURI, [global::System.Runtime.InteropServices.DefaultParameterValueAttribute(false)] bool GenPrefix, [global::System.Runtime.InteropServices.DefaultParameterValueAttribute(-1)] int Index)
    {
      return AddChild(TagName, NamespaceURI, GenPrefix, Index);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal IXMLNode CloneNode(bool Deep)
    {
      return base.CloneNode(Deep);
    }

    IXMLNode IXMLNode.CloneNode(bool Deep)
    {
      return this.CloneNode(Deep);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal void DeclareNamespace([global::System.Runtime.InteropServices.In] string Prefix, [global::System.Runtime.InteropServices.In] string URI) => base.DeclareNamespace(Prefix, URI);

    void IXMLNode.DeclareNamespace(string Prefix, string URI)
    {
      this.DeclareNamespace(Prefix, URI);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal string FindNamespaceURI([global::System.Runtime.InteropServices.In] string TagOrPrefix)
    {
      return base.FindNamespaceURI(TagOrPrefix);
    }

    string IXMLNode.FindNamespaceURI(string TagOrPrefix)
    {
      return this.FindNamespaceURI(TagOrPrefix);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal IXMLNode FindNamespaceDecl([global::System.Runtime.InteropServices.In] string NamespaceURI)
    {
      return base.FindNamespaceDecl(NamespaceURI);
    }

    IXMLNode IXMLNode.FindNamespaceDecl(string NamespaceURI)
    {
      return this.FindNamespaceDecl(NamespaceURI);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [return: global::Borland.Vcl.OleVariant()]
    protected internal object GetAttributeNS([global::System.Runtime.InteropServices.In] string AttrName, [global::System.Runtime.InteropServices.In] string NamespaceURI)
    {
      return base.GetAttributeNS(AttrName, NamespaceURI);
    }

    object IXMLNode.GetAttributeNS(string AttrName, string NamespaceURI)
    {
      return this.GetAttributeNS(AttrName, NamespaceURI);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal bool HasAttribute([global::System.Runtime.InteropServices.In] string Name)
    {
      return base.HasAttribute(Name);
    }

    bool IXMLNode.HasAttribute(string Name)
    {
      return this.HasAttribute(Name);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    bool IXMLNode.HasAttribute([global::System.Runtime.InteropServices.In] string Name, [global::System.Runtime.InteropServices.In] string NamespaceURI)
    {
      return HasAttribute(Name, NamespaceURI);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal IXMLNode NextSibling()
    {
      return base.NextSibling();
    }

    IXMLNode IXMLNode.NextSibling()
    {
      return this.NextSibling();
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal void Normalize() => base.Normalize();

    void IXMLNode.Normalize()
    {
      this.Normalize();
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal IXMLNode PreviousSibling()
    {
      return base.PreviousSibling();
    }

    IXMLNode IXMLNode.PreviousSibling()
    {
      return this.PreviousSibling();
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal void Resync() => base.Resync();

    void IXMLNode.Resync()
    {
      this.Resync();
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal void SetAttributeNS([global::System.Runtime.InteropServices.In] string AttrName, [global::System.Runtime.InteropServices.In] string NamespaceURI, [global::System.Runtime.InteropServices.In] [global::Borland.Vcl.OleVariant] object Value) => base.SetAttributeNS(AttrName, NamespaceURI, Value);

    void IXMLNode.SetAttributeNS(string AttrName, string NamespaceURI, object Value)
    {
      this.SetAttributeNS(AttrName, NamespaceURI, Value);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal void TransformNode([global::System.Runtime.InteropServices.In] IXMLNode stylesheet, ref string output) => base.TransformNode(stylesheet, ref output);

    void IXMLNode.TransformNode(IXMLNode stylesheet, ref string output)
    {
      this.TransformNode(stylesheet, ref output);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    void IXMLNode.TransformNode([global::System.Runtime.InteropServices.In] IXMLNode stylesheet, [global::System.Runtime.InteropServices.In] IXMLDocument output)
    {
      TransformNode(stylesheet, output);
    }
    
    /// <summary>
    /// Factory that builds TXMLBaseTypeIndicator wrappers, either over a loaded DOM node or hosted
    /// on an existing node. It is marked as not CLS-compliant and is hidden from COM.
    /// </summary>
    [global::System.CLSCompliant(false)]
    [global::System.Runtime.InteropServices.ComVisible(false)]
    public class BaseTypeIndicatorFactory : global::Borland.Vcl.TXMLSchemaNode.SchemaNodeFactory
    {
      /// <summary>
      /// Public static field set only by the static constructor below; nothing in this file
      /// reassigns it.
      /// </summary>
      public static global::Borland.Vcl.TXMLBaseTypeIndicator.BaseTypeIndicatorFactory Instance229;
      
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public BaseTypeIndicatorFactory()
      {
        Bootstrap.RuntimeInitializer.Initialize();
        // Records the CLR type this factory builds and chains to the shared schema-node factory as
        // its parent. Reading SchemaNodeFactory.Instance here triggers that class's static
        // initialization if it has not run yet.
        FInstanceTypeHandle = typeof(global::Borland.Vcl.TXMLBaseTypeIndicator).TypeHandle;
        FClassParent = global::Borland.Vcl.TXMLSchemaNode.SchemaNodeFactory.Instance;
      }

      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static BaseTypeIndicatorFactory()
      {
        Bootstrap.RuntimeInitializer.Initialize();
        // The singleton is created first, and then the node class's own static constructor is
        // forced. Both static setups have therefore run once any code can reach Instance229.
        Instance229 = new global::Borland.Vcl.TXMLBaseTypeIndicator.BaseTypeIndicatorFactory();
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.TXMLBaseTypeIndicator).TypeHandle);
      }

      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override object CreateInstance([global::System.Runtime.InteropServices.In] IDOMNode ADOMNode, [global::System.Runtime.InteropServices.In] global::Borland.Vcl.TXMLNode AParentNode, [global::System.Runtime.InteropServices.In] global::Borland.Vcl.TXMLDocument OwnerDoc)
      {
        // Each call builds a new wrapper and nothing is cached, so two calls for the same DOM node
        // give two distinct objects.
        object Result = new TXMLBaseTypeIndicator(ADOMNode, AParentNode, OwnerDoc);
        return Result;
      }


      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override object CreateHostedInstance(global::Borland.Vcl.TXMLNode HostNode, [global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.DefaultParameterValueAttribute(default(global::Borland.Vcl.TXMLNode.ConstructionFlag))] global::Borland.Vcl.TXMLNode.ConstructionFlag Flag)
      {
        // Uses the constructor marked CreateHosted, which passes the host node and flag to the
        // base. Flag defaults to the enum's default value.
        object Result = new TXMLBaseTypeIndicator(HostNode, Flag);
        return Result;
      }
    }

    object IXMLBaseTypeIndicator.Mixed
    {
        get { return ((IXMLBaseTypeIndicator)this).GetMixed(); }
        set { ((IXMLBaseTypeIndicator)this).SetMixed(value); }
    }
  }
}
