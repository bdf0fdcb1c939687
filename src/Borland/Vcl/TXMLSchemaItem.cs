namespace Borland.Vcl
{
using E = global::Borland.Delphi.Units;
using XmlSchema = global::Borland.Vcl.Units.XmlSchema;
using XmlConst = global::Borland.Vcl.Units.XmlConst;
using XmlDom = global::Borland.Vcl.Units.XmlDom;
using Variants = global::Borland.Vcl.Units.Variants;

[global::Borland.Delphi.TUnitName("Borland.Vcl.XmlSchema")]
public class TXMLSchemaItem : Borland.Vcl.TXMLSchemaNode, IXMLSchemaItem, IXMLAnnotatedItem, IXMLSchemaRefItem, IXMLSchemaNode, IXMLNode
{
  IXMLAppInfoCollection IXMLAnnotatedItem.AppInfo { get { return GetAppInfoCollection(); } }
  IXMLDocumentationCollection IXMLAnnotatedItem.Documentation { get { return GetDocumentationCollection(); } }

  /// <summary>
  /// Forces the unit's class constructor to run before this type is used, so unit-level state
  /// exists first.
  /// </summary>
  static TXMLSchemaItem()
  {
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlSchema).TypeHandle);
  }

  /// <summary>
  /// Wraps an existing DOM node that lies under the given parent node and document.
  /// </summary>
  public TXMLSchemaItem([global::System.Runtime.InteropServices.In]IDOMNode ADOMNode, [global::System.Runtime.InteropServices.In]TXMLNode AParentNode, [global::System.Runtime.InteropServices.In]TXMLDocument OwnerDoc)
    : base(ADOMNode, AParentNode, OwnerDoc)
  {
  }

  /// <summary>
  /// Hosted form that builds this item on top of an existing node.
  /// </summary>
  [global::Borland.Delphi.TIdentifier("CreateHosted")]
  public TXMLSchemaItem(TXMLNode HostNode, [global::System.Runtime.InteropServices.In]TXMLNode.ConstructionFlag Flag = default(TXMLNode.ConstructionFlag))
    : base(HostNode, Flag)
  {
  }

  [global::System.CLSCompliant(false)]
  [global::System.Runtime.InteropServices.ComVisible(false)]
  public class SchemaItemFactory : TXMLSchemaNode.SchemaNodeFactory
  {
    /// <summary>
    /// The shared factory is created before the item type's class constructor is forced.
    /// SharedInstance14 is set before anything reads it.
    /// </summary>
    static SchemaItemFactory()
    {
      SharedInstance14 = new SchemaItemFactory();
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TXMLSchemaItem).TypeHandle);
    }

    public static TXMLSchemaItem.SchemaItemFactory SharedInstance14;
    public SchemaItemFactory()
    {
      FInstanceTypeHandle = typeof(TXMLSchemaItem).TypeHandle;
      // Chains to the parent node factory so lookups can fall back to the base schema node type.
      FClassParent = TXMLSchemaNode.SchemaNodeFactory.Instance;
    }

    public override object CreateInstance([global::System.Runtime.InteropServices.In]IDOMNode ADOMNode, [global::System.Runtime.InteropServices.In]TXMLNode AParentNode, [global::System.Runtime.InteropServices.In]TXMLDocument OwnerDoc)
    {
      return new TXMLSchemaItem(ADOMNode, AParentNode, OwnerDoc);
    }

    /// <summary>
    /// Hosted creation passes the construction flag through unchanged.
    /// </summary>
    public override object CreateHostedInstance(global::Borland.Vcl.TXMLNode HostNode, [global::System.Runtime.InteropServices.In]TXMLNode.ConstructionFlag Flag = default(TXMLNode.ConstructionFlag))
    {
      return new TXMLSchemaItem(HostNode, Flag);
    }
  }

  /// <summary>
  /// Cached target of "ref". SetRefName resets it, and it is refilled on demand by GetRefItem.
  /// </summary>
  internal IXMLSchemaRefItem CachedRefItem;
  /// <summary>
  /// Cached annotation node. It is filled by GetAnnotation and cleared only by RemoveAnnotation.
  /// </summary>
  internal IXMLAnnotation CachedAnnotation;
  protected internal virtual IXMLSchemaItems GlobalCollection()
  {
    return default(IXMLSchemaItems);
  }

  IXMLSchemaItems IXMLSchemaRefItem.GlobalCollection()
  {
    return GlobalCollection();
  }

  protected internal IXMLSchemaRefItem GetRefItem()
  {
    // The base collection is always null, so references resolve only in subclasses that override
    // GlobalCollection. Only a successful lookup is cached; a miss is searched again on every
    // call.
    if ((CachedRefItem == null) && (HasAttribute("ref")) && (GlobalCollection() != null))
    {
      CachedRefItem = (IXMLSchemaRefItem)GlobalCollection().FindItem(Variants.VarToWideStr(GetAttribute("ref")));
    }

    return CachedRefItem;
  }

  protected internal virtual void SetRefItem([global::System.Runtime.InteropServices.In]IXMLSchemaRefItem Value)
  {
    // A top-level declaration may not carry a ref. This is reported through SchemaValidationError,
    // and the steps below still run unless that call leaves the method.
    if (IsGlobal())
    {
      XmlSchema.SchemaValidationError(E.System.LoadResStringForType(typeof(XmlConst), "cBadRefItemAttribute"), new object[0]);
    }

    if (Value == null)
    {
      SetRefName("");
    }
    else
    {
      // Name and ref are kept exclusive. The name is cleared before the ref is written, and only
      // the referenced item's name is stored, not the item.
      SetAttribute("name", Variants.Null());
      SetRefName(Value.Name);
    }
  }

  /// <summary>
  /// True only for items whose parent element's local name is "schema", which are the top-level
  /// declarations.
  /// </summary>
  protected internal bool IsGlobal()
  {
    bool result = default(bool);
    result = E.System.CompareStrings(((IXMLNode)(ParentNode)).LocalName, "schema") == 0;
    return result;
  }

  bool IXMLSchemaItem.IsGlobal()
  {
    return IsGlobal();
  }

  /// <summary>
  /// Reading the annotation creates one when none exists, so Annotation, AppInfo and Documentation
  /// all change the document. Use HasAnnotation to test without side effects.
  /// </summary>
  protected internal IXMLAnnotation GetAnnotation()
  {
    if (CachedAnnotation == null)
    {
      // The cast depends on AfterConstruction having registered "annotation" for the annotation
      // node class.
      CachedAnnotation = (IXMLAnnotation)ChildNodes.FindNode("annotation");
      if (CachedAnnotation == null)
      {
        // Index 0 puts the new element first, where XML Schema requires an annotation to appear.
        CachedAnnotation = (IXMLAnnotation)AddChild("annotation", 0);
      }
    }

    return CachedAnnotation;
  }

  protected internal IXMLAppInfoCollection GetAppInfoCollection()
  {
    IXMLAppInfoCollection result = default(IXMLAppInfoCollection);
    result = Annotation.AppInfo;
    return result;
  }

  IXMLAppInfoCollection IXMLAnnotatedItem.GetAppInfoCollection()
  {
    return GetAppInfoCollection();
  }

  protected internal IXMLDocumentationCollection GetDocumentationCollection()
  {
    IXMLDocumentationCollection result = default(IXMLDocumentationCollection);
    result = Annotation.Documentation;
    return result;
  }

  IXMLDocumentationCollection IXMLAnnotatedItem.GetDocumentationCollection()
  {
    return GetDocumentationCollection();
  }

  /// <summary>
  /// Precedence: the resolved referenced item's name, then the "name" attribute, then the raw "ref"
  /// text (which may carry a prefix), then an empty string.
  /// </summary>
  protected internal virtual string GetName()
  {
    string result = default(string);
    if (RefItem != null)
    {
      result = RefItem.Name;
    }
    else if (HasAttribute("name"))
    {
      result = Variants.VarToWideStr(GetAttribute("name"));
    }
    else if (HasAttribute("ref"))
    {
      result = Variants.VarToWideStr(GetAttribute("ref"));
    }
    else
    {
      result = "";
    }

    return result;
  }

  string IXMLSchemaItem.GetName()
  {
    return GetName();
  }

  /// <summary>
  /// Returns the stored "ref" text as written, including any prefix added by SetRefName.
  /// </summary>
  protected internal virtual string GetRefName()
  {
    string result = default(string);
    result = Variants.VarToWideStr(GetAttribute("ref"));
    return result;
  }

  string IXMLSchemaRefItem.GetRefName()
  {
    return GetRefName();
  }

  protected internal virtual void SetName([global::System.Runtime.InteropServices.In]string Value)
  {
    // A name is rejected only when the ref actually resolves; an unresolved ref does not block
    // SetName.
    if (RefItem != null)
    {
      XmlSchema.SchemaValidationError(E.System.LoadResStringForType(typeof(XmlConst), "cNameNotAllowed"), new object[0]);
    }

    SetAttribute("name", Value);
  }

  void IXMLSchemaItem.SetName(string Value)
  {
    SetName(Value);
  }

  protected internal virtual void SetRefName([global::System.Runtime.InteropServices.In]string Value)
  {
    // An empty name removes the reference by writing a null variant to "ref".
    if (E.System.CompareStrings(Value, "") == 0)
    {
      SetAttribute("ref", Variants.Null());
    }
    else if ((!string.IsNullOrEmpty(SchemaDef.TargetNSPrefix)) && (!Borland.Vcl.Units.XmlDom.IsPrefixed(Value)))
    {
      SetAttribute("ref", Borland.Vcl.Units.XmlDom.MakeNodeName(SchemaDef.TargetNSPrefix, Value));
    }
    else
    {
      SetAttribute("ref", Value);
    }

    // Clears the cached target so the next RefItem read resolves the new ref. Writing "ref"
    // through SetAttribute alone leaves the old target cached.
    CachedRefItem = null;
  }

  void IXMLSchemaRefItem.SetRefName(string Value)
  {
    SetRefName(Value);
  }

  /// <summary>
  /// Checks for an existing child element only and never creates one, unlike GetAnnotation.
  /// </summary>
  protected internal bool HasAnnotation()
  {
    bool result = default(bool);
    result = HasChildNode("annotation");
    return result;
  }

  bool IXMLAnnotatedItem.HasAnnotation()
  {
    return HasAnnotation();
  }

  /// <summary>
  /// Drops any prefix from GetName, so "tns:Order" yields "Order".
  /// </summary>
  protected internal string ItemLocalName()
  {
    string result = default(string);
    result = Borland.Vcl.Units.XmlDom.ExtractLocalName(GetName());
    return result;
  }

  string IXMLSchemaItem.ItemLocalName()
  {
    return ItemLocalName();
  }

  /// <summary>
  /// Only an annotation that has been read through GetAnnotation is cached and removed. An
  /// annotation present in the DOM but never read stays in place. OnlyIfEmpty defaults to true and
  /// keeps an annotation that still has child nodes.
  /// </summary>
  protected internal void RemoveAnnotation([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.DefaultParameterValue(true)]bool OnlyIfEmpty)
  {
    if((CachedAnnotation != null) && (!OnlyIfEmpty || !(CachedAnnotation.HasChildNodes)))
    {
      ChildNodes.Remove(CachedAnnotation);
      CachedAnnotation = null;
    }
  }

  void IXMLAnnotatedItem.RemoveAnnotation(bool OnlyIfEmpty)
  {
    RemoveAnnotation(OnlyIfEmpty);
  }

  /// <summary>
  /// The registration comes before base.AfterConstruction, so annotation child nodes built from
  /// then on get the annotation node class.
  /// </summary>
  public override void AfterConstruction()
  {
    RegisterChildNode("annotation", TXMLAnnotation.AnnotationFactory.Instance224, "");
    base.AfterConstruction();
  }

  /// <summary>
  /// SchemaDef supplies the target namespace prefix that SetRefName uses.
  /// </summary>
  protected internal IXMLSchemaDef SchemaDef
  {
    get
    {
      IXMLSchemaDef result = default(IXMLSchemaDef);
      result = base.GetSchemaDef();
      return result;
    }
  }

  protected internal IXMLAnnotation Annotation
  {
    get
    {
      IXMLAnnotation result = default(IXMLAnnotation);
      result = GetAnnotation();
      return result;
    }
  }

  protected internal IXMLSchemaRefItem RefItem
  {
    get
    {
      IXMLSchemaRefItem result = default(IXMLSchemaRefItem);
      result = GetRefItem();
      return result;
    }

    [param:global::System.Runtime.InteropServices.In]
    set
    {
      SetRefItem(value);
    }
  }

  /// <summary>
  /// The members from here on re-declare base members with new and forward to them, so each
  /// explicit interface implementation binds to this class's version.
  /// </summary>
  protected internal new IXMLSchemaDef GetSchemaDef()
  {
    IXMLSchemaDef result = default(IXMLSchemaDef);
    result = base.GetSchemaDef();
    return result;
  }

  IXMLSchemaDef IXMLSchemaNode.GetSchemaDef()
  {
    return GetSchemaDef();
  }

  [return:OleVariant]
  protected internal new object GetAttribute([global::System.Runtime.InteropServices.In]string AttrName)
  {
    object result = default(object);
    result = base.GetAttribute(AttrName);
    return result;
  }

  object IXMLNode.GetAttribute(string AttrName)
  {
    return GetAttribute(AttrName);
  }

  protected internal new IXMLNodeList GetAttributeNodes()
  {
    IXMLNodeList result = default(IXMLNodeList);
    result = base.GetAttributeNodes();
    return result;
  }

  IXMLNodeList IXMLNode.GetAttributeNodes()
  {
    return GetAttributeNodes();
  }

  protected internal new IXMLNodeList GetChildNodes()
  {
    IXMLNodeList result = default(IXMLNodeList);
    result = base.GetChildNodes();
    return result;
  }

  IXMLNodeList IXMLNode.GetChildNodes()
  {
    return GetChildNodes();
  }

  [return:OleVariant]
  protected internal new object GetChildValue([OleVariant][global::System.Runtime.InteropServices.In]object IndexOrName)
  {
    object result = default(object);
    result = base.GetChildValue(IndexOrName);
    return result;
  }

  object IXMLNode.GetChildValue(object IndexOrName)
  {
    return GetChildValue(IndexOrName);
  }

  protected internal new IXMLNodeCollection GetCollection()
  {
    IXMLNodeCollection result = default(IXMLNodeCollection);
    result = base.GetCollection();
    return result;
  }

  IXMLNodeCollection IXMLNode.GetCollection()
  {
    return GetCollection();
  }

  protected internal new IDOMNode GetDOMNode()
  {
    IDOMNode result = default(IDOMNode);
    result = base.GetDOMNode();
    return result;
  }

  IDOMNode IXMLNode.GetDOMNode()
  {
    return GetDOMNode();
  }

  protected internal new bool GetHasChildNodes()
  {
    bool result = default(bool);
    result = base.GetHasChildNodes();
    return result;
  }

  bool IXMLNode.GetHasChildNodes()
  {
    return GetHasChildNodes();
  }

  protected internal new bool GetIsTextElement()
  {
    bool result = default(bool);
    result = base.GetIsTextElement();
    return result;
  }

  bool IXMLNode.GetIsTextElement()
  {
    return GetIsTextElement();
  }

  protected internal new string GetLocalName()
  {
    string result = default(string);
    result = base.GetLocalName();
    return result;
  }

  string IXMLNode.GetLocalName()
  {
    return GetLocalName();
  }

  protected internal new string GetNamespaceURI()
  {
    string result = default(string);
    result = base.GetNamespaceURI();
    return result;
  }

  string IXMLNode.GetNamespaceURI()
  {
    return GetNamespaceURI();
  }

  protected internal new string GetNodeName()
  {
    string result = default(string);
    result = base.GetNodeName();
    return result;
  }

  string IXMLNode.GetNodeName()
  {
    return GetNodeName();
  }

  protected internal new TNodeType GetNodeType()
  {
    TNodeType result = default(TNodeType);
    result = base.GetNodeType();
    return result;
  }

  TNodeType IXMLNode.GetNodeType()
  {
    return GetNodeType();
  }

  [return:OleVariant]
  protected internal new object GetNodeValue()
  {
    object result = default(object);
    result = base.GetNodeValue();
    return result;
  }

  object IXMLNode.GetNodeValue()
  {
    return GetNodeValue();
  }

  protected internal new IXMLDocument GetOwnerDocument()
  {
    IXMLDocument result = default(IXMLDocument);
    result = base.GetOwnerDocument();
    return result;
  }

  IXMLDocument IXMLNode.GetOwnerDocument()
  {
    return GetOwnerDocument();
  }

  protected internal new IXMLNode GetParentNode()
  {
    IXMLNode result = default(IXMLNode);
    result = base.GetParentNode();
    return result;
  }

  IXMLNode IXMLNode.GetParentNode()
  {
    return GetParentNode();
  }

  protected internal new string GetPrefix()
  {
    string result = default(string);
    result = base.GetPrefix();
    return result;
  }

  string IXMLNode.GetPrefix()
  {
    return GetPrefix();
  }

  protected internal new bool GetReadOnly()
  {
    bool result = default(bool);
    result = base.GetReadOnly();
    return result;
  }

  bool IXMLNode.GetReadOnly()
  {
    return GetReadOnly();
  }

  protected internal new string GetText()
  {
    string result = default(string);
    result = base.GetText();
    return result;
  }

  string IXMLNode.GetText()
  {
    return GetText();
  }

  protected internal new string GetXML()
  {
    string result = default(string);
    result = base.GetXML();
    return result;
  }

  string IXMLNode.GetXML()
  {
    return GetXML();
  }

  protected internal new void SetAttribute([global::System.Runtime.InteropServices.In]string AttrName, [OleVariant][global::System.Runtime.InteropServices.In]object Value)
  {
    base.SetAttribute(AttrName, Value);
  }

  void IXMLNode.SetAttribute(string AttrName, object Value)
  {
    SetAttribute(AttrName, Value);
  }

  protected internal new void SetChildValue([OleVariant][global::System.Runtime.InteropServices.In]object IndexOrName, [OleVariant][global::System.Runtime.InteropServices.In]object Value)
  {
    base.SetChildValue(IndexOrName, Value);
  }

  void IXMLNode.SetChildValue(object IndexOrName, object Value)
  {
    SetChildValue(IndexOrName, Value);
  }

  protected internal new void SetNodeValue([OleVariant][global::System.Runtime.InteropServices.In]object Value)
  {
    base.SetNodeValue(Value);
  }

  void IXMLNode.SetNodeValue(object Value)
  {
    SetNodeValue(Value);
  }

  protected internal new void SetReadOnly([global::System.Runtime.InteropServices.In]bool Value)
  {
    base.SetReadOnly(Value);
  }

  void IXMLNode.SetReadOnly(bool Value)
  {
    SetReadOnly(Value);
  }

  protected internal new void SetText([global::System.Runtime.InteropServices.In]string Value)
  {
    base.SetText(Value);
  }

  void IXMLNode.SetText(string Value)
  {
    SetText(Value);
  }

  protected internal new IXMLNode AddChild([global::System.Runtime.InteropServices.In]string TagName, [global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.DefaultParameterValue(-1)]int Index)
  {
    IXMLNode result = default(IXMLNode);
    result = base.AddChild(TagName, Index);
    return result;
  }

  IXMLNode IXMLNode.AddChild(string TagName, int Index)
  {
    return AddChild(TagName, Index);
  }

  IXMLNode IXMLNode.AddChild([global::System.Runtime.InteropServices.In]string TagName, [global::System.Runtime.InteropServices.In]string NamespaceURI, [global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.DefaultParameterValue(false)]bool GenPrefix, [global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.DefaultParameterValue(-1)]int Index)
  {
    IXMLNode result = default(IXMLNode);
    result = AddChild(TagName, NamespaceURI, GenPrefix, Index);
    return result;
  }

  protected internal new IXMLNode CloneNode([global::System.Runtime.InteropServices.In]bool Deep)
  {
    IXMLNode result = default(IXMLNode);
    result = base.CloneNode(Deep);
    return result;
  }

  IXMLNode IXMLNode.CloneNode(bool Deep)
  {
    return CloneNode(Deep);
  }

  protected internal new void DeclareNamespace([global::System.Runtime.InteropServices.In]string Prefix, [global::System.Runtime.InteropServices.In]string URI)
  {
    base.DeclareNamespace(Prefix, URI);
  }

  void IXMLNode.DeclareNamespace(string Prefix, string URI)
  {
    DeclareNamespace(Prefix, URI);
  }

  protected internal new string FindNamespaceURI([global::System.Runtime.InteropServices.In]string TagOrPrefix)
  {
    string result = default(string);
    result = base.FindNamespaceURI(TagOrPrefix);
    return result;
  }

  string IXMLNode.FindNamespaceURI(string TagOrPrefix)
  {
    return FindNamespaceURI(TagOrPrefix);
  }

  protected internal new IXMLNode FindNamespaceDecl([global::System.Runtime.InteropServices.In]string NamespaceURI)
  {
    IXMLNode result = default(IXMLNode);
    result = base.FindNamespaceDecl(NamespaceURI);
    return result;
  }

  IXMLNode IXMLNode.FindNamespaceDecl(string NamespaceURI)
  {
    return FindNamespaceDecl(NamespaceURI);
  }

  [return:OleVariant]
  protected internal new object GetAttributeNS([global::System.Runtime.InteropServices.In]string AttrName, [global::System.Runtime.InteropServices.In]string NamespaceURI)
  {
    object result = default(object);
    result = base.GetAttributeNS(AttrName, NamespaceURI);
    return result;
  }

  object IXMLNode.GetAttributeNS(string AttrName, string NamespaceURI)
  {
    return GetAttributeNS(AttrName, NamespaceURI);
  }

  protected internal new bool HasAttribute([global::System.Runtime.InteropServices.In]string Name)
  {
    bool result = default(bool);
    result = base.HasAttribute(Name);
    return result;
  }

  bool IXMLNode.HasAttribute(string Name)
  {
    return HasAttribute(Name);
  }

  bool IXMLNode.HasAttribute([global::System.Runtime.InteropServices.In]string Name, [global::System.Runtime.InteropServices.In]string NamespaceURI)
  {
    bool result = default(bool);
    result = HasAttribute(Name, NamespaceURI);
    return result;
  }

  protected internal new IXMLNode NextSibling()
  {
    IXMLNode result = default(IXMLNode);
    result = base.NextSibling();
    return result;
  }

  IXMLNode IXMLNode.NextSibling()
  {
    return NextSibling();
  }

  protected internal new void Normalize()
  {
    base.Normalize();
  }

  void IXMLNode.Normalize()
  {
    Normalize();
  }

  protected internal new IXMLNode PreviousSibling()
  {
    IXMLNode result = default(IXMLNode);
    result = base.PreviousSibling();
    return result;
  }

  IXMLNode IXMLNode.PreviousSibling()
  {
    return PreviousSibling();
  }

  protected internal new void Resync()
  {
    base.Resync();
  }

  void IXMLNode.Resync()
  {
    Resync();
  }

  protected internal new void SetAttributeNS([global::System.Runtime.InteropServices.In]string AttrName, [global::System.Runtime.InteropServices.In]string NamespaceURI, [OleVariant][global::System.Runtime.InteropServices.In]object Value)
  {
    base.SetAttributeNS(AttrName, NamespaceURI, Value);
  }

  void IXMLNode.SetAttributeNS(string AttrName, string NamespaceURI, object Value)
  {
    SetAttributeNS(AttrName, NamespaceURI, Value);
  }

  protected internal new void TransformNode([global::System.Runtime.InteropServices.In]IXMLNode stylesheet, ref string output)
  {
    base.TransformNode(stylesheet, ref output);
  }

  void IXMLNode.TransformNode(IXMLNode stylesheet, ref string output)
  {
    TransformNode(stylesheet, ref output);
  }

  void IXMLNode.TransformNode([global::System.Runtime.InteropServices.In]IXMLNode stylesheet, [global::System.Runtime.InteropServices.In]IXMLDocument output)
  {
    TransformNode(stylesheet, output);
  }

  string IXMLSchemaItem.Name
  {
    get { return ((IXMLSchemaItem)this).GetName(); }
    set { ((IXMLSchemaItem)this).SetName(value); }
  }
  string IXMLSchemaRefItem.RefName
  {
    get { return ((IXMLSchemaRefItem)this).GetRefName(); }
    set { ((IXMLSchemaRefItem)this).SetRefName(value); }
  }
}
}
