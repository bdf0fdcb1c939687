/*
 * Represents a schema union of simple types as an XML node. It exposes the "memberTypes" attribute
 * as a string property and the nested "simpleType" children as a typed collection, which is built
 * in AfterConstruction. Almost every other member is a protected internal method that calls the
 * base implementation, paired with an explicit interface member that calls that method. The nested
 * factory builds instances either over an existing DOM node or hosted inside another node. Static
 * constructors force the XmlSchema unit, and this class for the factory, to initialize before use.
 */
namespace Borland.Vcl
{
  using System;
  using System.Windows.Forms;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using Borland.Vcl.Units;
  using Borland.Delphi;
  using Borland.Delphi.Units;

  [TUnitName("Borland.Vcl.XmlSchema")]
  public class TXMLSimpleTypeUnion : TXMLSimpleTypeContent, IXMLSchemaNode, IXMLSimpleTypeUnion, IXMLSimpleContent, IXMLNode
  {
    /// <summary>
    /// Collection of nested "simpleType" definitions. It is assigned only in AfterConstruction, and
    /// GetSimpleTypes returns it without creating it, so code that reads it before that step gets
    /// null.
    /// </summary>
    internal IXMLSimpleTypeDefs SimpleTypeDefs;
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal virtual string GetMemberTypes()
    {
      // GetAttribute yields a variant. VarToWideStr turns it into a string so that the MemberTypes
      // property exposes text.
      return Variants.VarToWideStr(GetAttribute("memberTypes"));
    }

    /// <summary>
    /// Calling the virtual method through this means a subclass override of GetMemberTypes also
    /// serves interface callers.
    /// </summary>
    string IXMLSimpleTypeUnion.GetMemberTypes()
    {
      return this.GetMemberTypes();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal IXMLSimpleTypeDefs GetSimpleTypes()
    {
      // Returns the field as it stands, with no lazy creation, so its value depends on
      // AfterConstruction having run.
      return SimpleTypeDefs;
    }

    IXMLSimpleTypeDefs IXMLSimpleTypeUnion.GetSimpleTypes()
    {
      return this.GetSimpleTypes();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal virtual void SetMemberTypes([In] string Value)
    {
      // The attribute receives the result of PrefixedTypeName, not Value itself. A later read
      // through GetMemberTypes therefore returns that converted text rather than the exact string
      // that was passed in.
      SetAttribute("memberTypes", SchemaDef.PrefixedTypeName(Value));
    }

    void IXMLSimpleTypeUnion.SetMemberTypes(string Value)
    {
      this.SetMemberTypes(Value);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void AfterConstruction()
    {
      // The collection's items are typed as IXMLSimpleTypeDef, are made by the SimpleTypeDefs
      // factory and map to child elements tagged "simpleType". The field is set before the base
      // step runs, so it is already in place when base.AfterConstruction executes.
      SimpleTypeDefs = (IXMLSimpleTypeDefs)(CreateCollection(TXMLSimpleTypeDefs.SimpleTypeDefsFactory.Instance, typeof(IXMLSimpleTypeDef), "simpleType", ""));
      base.AfterConstruction();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    static TXMLSimpleTypeUnion()
    {
      // Runs the XmlSchema unit's class constructor first, so its static state exists before any
      // member of this class is used.
      global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlSchema).TypeHandle);
    }

    /// <summary>
    /// Wraps an existing DOM node under the given parent and owner document. SimpleTypeDefs stays
    /// unset until AfterConstruction.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public TXMLSimpleTypeUnion([In] IDOMNode ADOMNode, [In] TXMLNode AParentNode, [In] TXMLDocument OwnerDoc) : base(ADOMNode, AParentNode, OwnerDoc)
    {
    }

    /// <summary>
    /// Hosted constructor, published under the identifier CreateHosted. When Flag is omitted, it
    /// takes the default ConstructionFlag value.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [TIdentifier("CreateHosted")]
    public TXMLSimpleTypeUnion(TXMLNode HostNode, [In, DefaultParameterValue(default(TXMLNode.ConstructionFlag))] TXMLNode.ConstructionFlag Flag) : base(HostNode, Flag)
    {
    }

    /// <summary>
    /// Calls the base implementation. GetMemberTypes reads "memberTypes" through this method.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [return: OleVariant]
    protected internal object GetAttribute([In] string AttrName)
    {
      return base.GetAttribute(AttrName);
    }

    /// <summary>
    /// This and each later IXMLNode member follow one pattern: the interface call goes to the
    /// protected internal method of the same name, which calls base. Changing one of those methods
    /// changes what interface callers see.
    /// </summary>
    object IXMLNode.GetAttribute(string AttrName)
    {
      return this.GetAttribute(AttrName);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal IXMLNodeList GetAttributeNodes()
    {
      return base.GetAttributeNodes();
    }

    IXMLNodeList IXMLNode.GetAttributeNodes()
    {
      return this.GetAttributeNodes();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal IXMLNodeList GetChildNodes()
    {
      return base.GetChildNodes();
    }

    IXMLNodeList IXMLNode.GetChildNodes()
    {
      return this.GetChildNodes();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [return: OleVariant]
    protected internal object GetChildValue([In, OleVariant] object IndexOrName)
    {
      return base.GetChildValue(IndexOrName);
    }

    object IXMLNode.GetChildValue(object IndexOrName)
    {
      return this.GetChildValue(IndexOrName);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal IXMLNodeCollection GetCollection()
    {
      return base.GetCollection();
    }

    IXMLNodeCollection IXMLNode.GetCollection()
    {
      return this.GetCollection();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal IDOMNode GetDOMNode()
    {
      return base.GetDOMNode();
    }

    IDOMNode IXMLNode.GetDOMNode()
    {
      return this.GetDOMNode();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal bool GetHasChildNodes()
    {
      return base.GetHasChildNodes();
    }

    bool IXMLNode.GetHasChildNodes()
    {
      return this.GetHasChildNodes();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal bool GetIsTextElement()
    {
      return base.GetIsTextElement();
    }

    bool IXMLNode.GetIsTextElement()
    {
      return this.GetIsTextElement();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal string GetLocalName()
    {
      return base.GetLocalName();
    }

    string IXMLNode.GetLocalName()
    {
      return this.GetLocalName();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal string GetNamespaceURI()
    {
      return base.GetNamespaceURI();
    }

    string IXMLNode.GetNamespaceURI()
    {
      return this.GetNamespaceURI();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal string GetNodeName()
    {
      return base.GetNodeName();
    }

    string IXMLNode.GetNodeName()
    {
      return this.GetNodeName();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal TNodeType GetNodeType()
    {
      return base.GetNodeType();
    }

    TNodeType IXMLNode.GetNodeType()
    {
      return this.GetNodeType();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [return: OleVariant]
    protected internal object GetNodeValue()
    {
      return base.GetNodeValue();
    }

    object IXMLNode.GetNodeValue()
    {
      return this.GetNodeValue();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal IXMLDocument GetOwnerDocument()
    {
      return base.GetOwnerDocument();
    }

    IXMLDocument IXMLNode.GetOwnerDocument()
    {
      return this.GetOwnerDocument();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal IXMLNode GetParentNode()
    {
      return base.GetParentNode();
    }

    IXMLNode IXMLNode.GetParentNode()
    {
      return this.GetParentNode();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal string GetPrefix()
    {
      return base.GetPrefix();
    }

    string IXMLNode.GetPrefix()
    {
      return this.GetPrefix();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal bool GetReadOnly()
    {
      return base.GetReadOnly();
    }

    bool IXMLNode.GetReadOnly()
    {
      return this.GetReadOnly();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal string GetText()
    {
      return base.GetText();
    }

    string IXMLNode.GetText()
    {
      return this.GetText();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal string GetXML()
    {
      return base.GetXML();
    }

    string IXMLNode.GetXML()
    {
      return this.GetXML();
    }

    /// <summary>
    /// SetMemberTypes writes the attribute through this method after converting its value.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal void SetAttribute([In] string AttrName, [In, OleVariant] object Value)
    {
      base.SetAttribute(AttrName, Value);
    }

    void IXMLNode.SetAttribute(string AttrName, object Value)
    {
      this.SetAttribute(AttrName, Value);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal void SetChildValue([In, OleVariant] object IndexOrName, [In, OleVariant] object Value)
    {
      base.SetChildValue(IndexOrName, Value);
    }

    void IXMLNode.SetChildValue(object IndexOrName, object Value)
    {
      this.SetChildValue(IndexOrName, Value);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal void SetNodeValue([In, OleVariant] object Value)
    {
      base.SetNodeValue(Value);
    }

    void IXMLNode.SetNodeValue(object Value)
    {
      this.SetNodeValue(Value);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal void SetReadOnly([In] bool Value)
    {
      base.SetReadOnly(Value);
    }

    void IXMLNode.SetReadOnly(bool Value)
    {
      this.SetReadOnly(Value);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal void SetText([In] string Value)
    {
      base.SetText(Value);
    }

    void IXMLNode.SetText(string Value)
    {
      this.SetText(Value);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal IXMLNode AddChild([In] string TagName, [DefaultParameterValue(-1)] int Index)
    {
      return base.AddChild(TagName, Index);
    }

    IXMLNode IXMLNode.AddChild(string TagName, int Index)
    {
      return this.AddChild(TagName, Index);
    }

    /// <summary>
    /// There is no four-argument AddChild in this class, and an explicit interface member cannot be
    /// called by its simple name. This call therefore binds to the inherited overload and does not
    /// recurse.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    IXMLNode IXMLNode.AddChild([In] string TagName, [In] string NamespaceURI, [DefaultParameterValue(false)] bool GenPrefix, [DefaultParameterValue(-1)] int Index)
    {
      return AddChild(TagName, NamespaceURI, GenPrefix, Index);
    }

    /// <summary>
    /// Deep is passed to the base CloneNode, which decides whether child nodes are copied as well.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal IXMLNode CloneNode(bool Deep)
    {
      return base.CloneNode(Deep);
    }

    IXMLNode IXMLNode.CloneNode(bool Deep)
    {
      return this.CloneNode(Deep);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal void DeclareNamespace([In] string Prefix, [In] string URI)
    {
      base.DeclareNamespace(Prefix, URI);
    }

    void IXMLNode.DeclareNamespace(string Prefix, string URI)
    {
      this.DeclareNamespace(Prefix, URI);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal string FindNamespaceURI([In] string TagOrPrefix)
    {
      return base.FindNamespaceURI(TagOrPrefix);
    }

    string IXMLNode.FindNamespaceURI(string TagOrPrefix)
    {
      return this.FindNamespaceURI(TagOrPrefix);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal IXMLNode FindNamespaceDecl([In] string NamespaceURI)
    {
      return base.FindNamespaceDecl(NamespaceURI);
    }

    IXMLNode IXMLNode.FindNamespaceDecl(string NamespaceURI)
    {
      return this.FindNamespaceDecl(NamespaceURI);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [return: OleVariant]
    protected internal object GetAttributeNS([In] string AttrName, [In] string NamespaceURI)
    {
      return base.GetAttributeNS(AttrName, NamespaceURI);
    }

    object IXMLNode.GetAttributeNS(string AttrName, string NamespaceURI)
    {
      return this.GetAttributeNS(AttrName, NamespaceURI);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal bool HasAttribute([In] string Name)
    {
      return base.HasAttribute(Name);
    }

    bool IXMLNode.HasAttribute(string Name)
    {
      return this.HasAttribute(Name);
    }

    /// <summary>
    /// The two-argument HasAttribute binds to the inherited overload, since this class defines only
    /// the one-argument form.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    bool IXMLNode.HasAttribute([In] string Name, [In] string NamespaceURI)
    {
      return HasAttribute(Name, NamespaceURI);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal IXMLNode NextSibling()
    {
      return base.NextSibling();
    }

    IXMLNode IXMLNode.NextSibling()
    {
      return this.NextSibling();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal void Normalize()
    {
      base.Normalize();
    }

    void IXMLNode.Normalize()
    {
      this.Normalize();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal IXMLNode PreviousSibling()
    {
      return base.PreviousSibling();
    }

    IXMLNode IXMLNode.PreviousSibling()
    {
      return this.PreviousSibling();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal void Resync()
    {
      base.Resync();
    }

    void IXMLNode.Resync()
    {
      this.Resync();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal void SetAttributeNS([In] string AttrName, [In] string NamespaceURI, [In, OleVariant] object Value)
    {
      base.SetAttributeNS(AttrName, NamespaceURI, Value);
    }

    void IXMLNode.SetAttributeNS(string AttrName, string NamespaceURI, object Value)
    {
      this.SetAttributeNS(AttrName, NamespaceURI, Value);
    }

    /// <summary>
    /// The base method writes the transform result back through the ref parameter, so the caller's
    /// string is replaced.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal void TransformNode([In] IXMLNode stylesheet, ref string output)
    {
      base.TransformNode(stylesheet, ref output);
    }

    void IXMLNode.TransformNode(IXMLNode stylesheet, ref string output)
    {
      this.TransformNode(stylesheet, ref output);
    }

    /// <summary>
    /// Because output is typed IXMLDocument, this call binds to the inherited overload that writes
    /// into a document, not to the ref string version in this class.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    void IXMLNode.TransformNode([In] IXMLNode stylesheet, [In] IXMLDocument output)
    {
      TransformNode(stylesheet, output);
    }

    /// <summary>
    /// Calls the base implementation. The IXMLSchemaNode member below routes through it in the same
    /// way as the IXMLNode members.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal IXMLSchemaDef GetSchemaDef()
    {
      return base.GetSchemaDef();
    }

    IXMLSchemaDef IXMLSchemaNode.GetSchemaDef()
    {
      return this.GetSchemaDef();
    }

    /// <summary>
    /// Factory that creates TXMLSimpleTypeUnion nodes for the node-creation machinery. It is marked
    /// neither CLS compliant nor COM visible.
    /// </summary>
    [CLSCompliant(false), ComVisible(false)]
    public class UnionFactory : TXMLSimpleTypeContent.SimpleTypeContentFactory
    {
      /// <summary>
      /// Shared factory instance, assigned once by the static constructor.
      /// </summary>
      public static TXMLSimpleTypeUnion.UnionFactory Instance242;
      [MethodImpl(MethodImplOptions.NoInlining)]
      static UnionFactory()
      {
        // The instance is created first, and then TXMLSimpleTypeUnion's class constructor is
        // forced to run. That constructor in turn runs the XmlSchema unit's class constructor, so
        // both are ready before the factory is used.
        Instance242 = new TXMLSimpleTypeUnion.UnionFactory();
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TXMLSimpleTypeUnion).TypeHandle);
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public UnionFactory()
      {
        // Records the type this factory produces. FClassParent links it to the SimpleTypeContent
        // factory instance, which is this class's base type.
        FInstanceTypeHandle = typeof(TXMLSimpleTypeUnion).TypeHandle;
        FClassParent = TXMLSimpleTypeContent.SimpleTypeContentFactory.Instance240;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public override object CreateInstance([In] IDOMNode ADOMNode, [In] TXMLNode AParentNode, [In] TXMLDocument OwnerDoc)
      {
        // Returns the node as object, so callers must cast it to the node or interface type they
        // need. AfterConstruction is not called here.
        object Result = new TXMLSimpleTypeUnion(ADOMNode, AParentNode, OwnerDoc);
        return Result;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public override object CreateHostedInstance(TXMLNode HostNode, [In, DefaultParameterValue(default(TXMLNode.ConstructionFlag))] TXMLNode.ConstructionFlag Flag)
      {
        // Hosted form; it passes Flag to the CreateHosted constructor unchanged.
        object Result = new TXMLSimpleTypeUnion(HostNode, Flag);
        return Result;
      }
    }

    /// <summary>
    /// The getter casts to the interface so that it reaches the explicit GetSimpleTypes
    /// implementation and, through it, the field.
    /// </summary>
    IXMLSimpleTypeDefs IXMLSimpleTypeUnion.SimpleTypes
    {
        get { return ((IXMLSimpleTypeUnion)this).GetSimpleTypes(); }
    }
    /// <summary>
    /// Reads go from the interface GetMemberTypes to the virtual GetMemberTypes and then
    /// VarToWideStr. Writes go from SetMemberTypes through PrefixedTypeName to SetAttribute. As a
    /// result, a value set and then read back can differ.
    /// </summary>
    string IXMLSimpleTypeUnion.MemberTypes
    {
        get { return ((IXMLSimpleTypeUnion)this).GetMemberTypes(); }
        set { ((IXMLSimpleTypeUnion)this).SetMemberTypes(value); }
    }
  }
}
