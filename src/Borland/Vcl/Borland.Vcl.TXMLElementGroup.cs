namespace Borland.Vcl
{
  using System;
  using System.CodeDom.Compiler;
  using System.ComponentModel;
  using System.ComponentModel.Design;
  using System.Drawing.Design;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using System.Web;
  using System.Windows.Forms;
  using Borland.Delphi;
  using Borland.Vcl.Units;

  /// <summary>
  /// Schema node for a named group of element definitions. Apart from the factory, the compositor
  /// lookup and child registration, its members pass straight to the base class. They are
  /// redeclared so that each listed interface maps onto a member of this class.
  /// </summary>
  [TUnitName("Borland.Vcl.XmlSchema")]
  public class TXMLElementGroup : TXMLSchemaItem, IXMLSchemaNode, IXMLSchemaItem, IXMLElementGroup, IXMLSchemaRefItem, IXMLAnnotatedItem, IXMLNode
  {

    #region Public Types

    [System.CLSCompliant(false)]
    [ComVisible(false)]
    public class ElementGroupFactory : TXMLSchemaItem.SchemaItemFactory
    {
      /// <summary>
      /// Shared instance passed to RegisterChildNodes when a "group" child is registered. It must
      /// stay an ElementGroupFactory so that such children are created as this class.
      /// </summary>
      public static ElementGroupFactory Instance235 = new ElementGroupFactory();

      [MethodImpl(MethodImplOptions.NoInlining)]
      public ElementGroupFactory()
      {
        // Identifies the node type this factory produces. The parent factory set below is the
        // shared schema-item factory.
        FInstanceTypeHandle = typeof(TXMLElementGroup).TypeHandle;
        FClassParent = TXMLSchemaItem.SchemaItemFactory.SharedInstance14;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      static ElementGroupFactory()
      {
        // Runs TXMLElementGroup's static constructor, and through it the XmlSchema unit's, before
        // this factory's first instance is used.
        RuntimeHelpers.RunClassConstructor(typeof(TXMLElementGroup).TypeHandle);
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public override Object CreateInstance(/*System.Runtime.InteropServices.InAttribute*/ IDOMNode ADOMNode, /*System.Runtime.InteropServices.InAttribute*/ TXMLNode AParentNode, /*System.Runtime.InteropServices.InAttribute*/ TXMLDocument OwnerDoc)
      {
        // Wraps an existing DOM node under the given parent and owner document.
        return new TXMLElementGroup(ADOMNode, AParentNode, OwnerDoc);
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public override Object CreateHostedInstance(TXMLNode HostNode, /*System.Runtime.InteropServices.InAttribute*/ [DefaultParameterValue(default(TXMLNode.ConstructionFlag))] TXMLNode.ConstructionFlag NodeAccess)
      {
        // Builds a node hosted on an existing node rather than on its own DOM node. NodeAccess
        // defaults to default(ConstructionFlag), which is the same value GetCompositorNode passes
        // in the legacy path.
        return new TXMLElementGroup(HostNode, NodeAccess);
      }

    }

    #endregion

    #region Protected Methods

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal override /*System.Runtime.InteropServices.InAttribute*/ IXMLSchemaItems GlobalCollection()
    {
      IXMLSchemaItems result = default(IXMLSchemaItems);

      // Returns null when the group is global or when no schema object is available. Otherwise it
      // returns the schema's collection of element groups.
      if (!IsGlobal() && (SchemaObject() != null))
      {
        result = SchemaObject().GetElementGroups();
      }

      return result;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal /*System.Runtime.InteropServices.InAttribute*/ IXMLElementCompositor GetCompositorNode()
    {
      IXMLElementCompositor result;

      if (CachedCompositor == null)
      {
        // SchemaObject() is dereferenced without a null check. A schema object must therefore
        // exist whenever the cache is empty.
        if (!SchemaObject().IsLegacyFormat)
        {
          // In the current format the compositor is a child element. If the group refers to
          // another group, that group's children are searched instead of this node's, so a
          // reference takes its content from the target. If no compositor child exists, the field
          // stays null and the search runs again on every call.
          CachedCompositor = (IXMLElementCompositor)((RefItem != null) ? RefItem : (IXMLNode)this).ChildNodes.FindNode(typeof(IXMLElementCompositor));
        }
        else
        {
          // In the legacy format the compositor is not a child element; it is hosted on this group
          // node. That is why AfterConstruction registers element and group children directly on
          // the group only in this format.
          CachedCompositor = new TXMLElementCompositor(this, default(TXMLNode.ConstructionFlag));
        }
      }

      result = CachedCompositor;

      return result;
    }
    IXMLElementCompositor IXMLElementGroup.GetCompositorNode()
    {
      return this.GetCompositorNode();
    }


    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal /*System.Runtime.InteropServices.InAttribute*/ IXMLElementCompositors GetElementCompositors()
    {
      // ContentNode is null when no compositor child was found. This access then throws a
      // NullReferenceException instead of returning an empty collection. The same holds for
      // GetElementDefs and GetElementGroups.
      return ContentNode.Compositors;
    }
    IXMLElementCompositors IXMLElementGroup.GetElementCompositors()
    {
      return this.GetElementCompositors();
    }


    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal /*System.Runtime.InteropServices.InAttribute*/ IXMLElementDefs GetElementDefs()
    {
      return ContentNode.ElementDefs;
    }
    IXMLElementDefs IXMLElementGroup.GetElementDefs()
    {
      return this.GetElementDefs();
    }


    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal /*System.Runtime.InteropServices.InAttribute*/ IXMLElementGroups GetElementGroups()
    {
      return ContentNode.ElementGroups;
    }
    IXMLElementGroups IXMLElementGroup.GetElementGroups()
    {
      return this.GetElementGroups();
    }


    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal /*System.Runtime.InteropServices.InAttribute*/ IXMLElementGroup GetRef()
    {
      // A null reference item gives null. A reference item that does not implement
      // IXMLElementGroup makes this cast throw an InvalidCastException.
      return (IXMLElementGroup)GetRefItem();
    }
    IXMLElementGroup IXMLElementGroup.GetRef()
    {
      return this.GetRef();
    }


    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal void SetRef(/*System.Runtime.InteropServices.InAttribute*/ IXMLElementGroup Value)
    {
      // Stored through the generic reference-item setter. Later calls to GetRef read the same item
      // back through GetRefItem.
      SetRefItem(Value);
    }
    void IXMLElementGroup.SetRef(IXMLElementGroup Value)
    {
      this.SetRef(Value);
    }

    #endregion

    #region Public Methods

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void AfterConstruction()
    {
      // All three tags map to the same compositor factory. These registrations are made for every
      // format, before the format-specific ones below.
      RegisterChildNodes(new String[] { "sequence", "choice", "all" }, new TXMLNode.XmlNodeClass[] { TXMLElementCompositor.ElementCompositorFactory.Instance233, TXMLElementCompositor.ElementCompositorFactory.Instance233, TXMLElementCompositor.ElementCompositorFactory.Instance233 });

      // SchemaObject() must be non-null here. Construction of a node with no schema object fails
      // at this call.
      if (SchemaObject().IsLegacyFormat)
      {
        // Nested group children use this class's own shared factory, so a group inside a legacy
        // group is built as another TXMLElementGroup.
        RegisterChildNodes(new String[] { "element", "group" }, new TXMLNode.XmlNodeClass[] { TXMLElementDef.ElementDefFactory.Instance234, TXMLElementGroup.ElementGroupFactory.Instance235 });
      }

      // Runs after the child registrations above, so they are in place by the time the base
      // finishes construction.
      base.AfterConstruction();
    }

    [System.ComponentModel.Browsable(false)]
    public IXMLElementCompositor ContentNode
    {
      // Resolved lazily through GetCompositorNode. The result can be null in the current format
      // when the group has no compositor child.
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return GetCompositorNode();
      }
    }
    #endregion

    #region Constructors and Destructors

    [MethodImpl(MethodImplOptions.NoInlining)]
    static TXMLElementGroup()
    {
      // Forces the XmlSchema unit's class constructor to run before this type is used, so
      // unit-level setup always happens first.
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlSchema).TypeHandle);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public TXMLElementGroup(/*System.Runtime.InteropServices.InAttribute*/ IDOMNode ADOMNode, /*System.Runtime.InteropServices.InAttribute*/ TXMLNode AParentNode, /*System.Runtime.InteropServices.InAttribute*/ TXMLDocument OwnerDoc)
      : base(ADOMNode, AParentNode, OwnerDoc)
    {
    }

    /// <summary>
    /// Exposed under the identifier CreateHosted. The factory's CreateHostedInstance calls this
    /// constructor.
    /// </summary>
    [TIdentifier("CreateHosted")]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public TXMLElementGroup(TXMLNode HostNode, /*System.Runtime.InteropServices.InAttribute*/ [DefaultParameterValue(default(TXMLNode.ConstructionFlag))] TXMLNode.ConstructionFlag NodeAccess)
      : base(HostNode, NodeAccess)
    {
    }

    #endregion

    #region Internal Fields

    /// <summary>
    /// Filled on the first call to GetCompositorNode and reused afterwards. Nothing in this class
    /// clears it, so changing the reference after that first call does not change which compositor
    /// is returned.
    /// </summary>
    internal IXMLElementCompositor/*IXMLElementCompositor*/ CachedCompositor;

    #endregion

    #region IInterface Methods

    /// <summary>
    /// From here on, each member hides the base member of the same name with `new` and forwards to
    /// it unchanged. The explicit interface member that follows each one calls it, so every
    /// interface call reaches the base behaviour.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal new /*System.Runtime.InteropServices.InAttribute*/ String GetRefName()
    {
      return base.GetRefName();
    }
    String IXMLSchemaRefItem.GetRefName()
    {
      return this.GetRefName();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal new void SetRefName(/*System.Runtime.InteropServices.InAttribute*/ String Value)
    {
      base.SetRefName(Value);
    }
    void IXMLSchemaRefItem.SetRefName(String Value)
    {
      this.SetRefName(Value);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal new /*System.Runtime.InteropServices.InAttribute*/ IXMLAppInfoCollection GetAppInfoCollection()
    {
      return base.GetAppInfoCollection();
    }
    IXMLAppInfoCollection IXMLAnnotatedItem.GetAppInfoCollection()
    {
      return this.GetAppInfoCollection();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal new /*System.Runtime.InteropServices.InAttribute*/ IXMLDocumentationCollection GetDocumentationCollection()
    {
      return base.GetDocumentationCollection();
    }
    IXMLDocumentationCollection IXMLAnnotatedItem.GetDocumentationCollection()
    {
      return this.GetDocumentationCollection();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal new /*System.Runtime.InteropServices.InAttribute*/ bool HasAnnotation()
    {
      return base.HasAnnotation();
    }
    bool IXMLAnnotatedItem.HasAnnotation()
    {
      return this.HasAnnotation();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal new void RemoveAnnotation([/*System.Runtime.InteropServices.InAttribute*/ DefaultParameterValue(true)] bool OnlyIfEmpty)
    {
      base.RemoveAnnotation(OnlyIfEmpty);
    }
    void IXMLAnnotatedItem.RemoveAnnotation(bool OnlyIfEmpty)
    {
      this.RemoveAnnotation(OnlyIfEmpty);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [return: OleVariant]
    protected internal new /*System.Runtime.InteropServices.InAttribute*/ Object GetAttribute(/*System.Runtime.InteropServices.InAttribute*/ String AttrName)
    {
      return base.GetAttribute(AttrName);
    }
    Object IXMLNode.GetAttribute(String AttrName)
    {
      return this.GetAttribute(AttrName);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal new /*System.Runtime.InteropServices.InAttribute*/ IXMLNodeList GetAttributeNodes()
    {
      return base.GetAttributeNodes();
    }
    IXMLNodeList IXMLNode.GetAttributeNodes()
    {
      return this.GetAttributeNodes();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal new /*System.Runtime.InteropServices.InAttribute*/ IXMLNodeList GetChildNodes()
    {
      return base.GetChildNodes();
    }
    IXMLNodeList IXMLNode.GetChildNodes()
    {
      return this.GetChildNodes();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [return: OleVariant]
    protected internal new /*System.Runtime.InteropServices.InAttribute*/ Object GetChildValue(/*System.Runtime.InteropServices.InAttribute*/ [OleVariant] Object IndexOrName)
    {
      return base.GetChildValue(IndexOrName);
    }
    Object IXMLNode.GetChildValue(Object IndexOrName)
    {
      return this.GetChildValue(IndexOrName);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal new /*System.Runtime.InteropServices.InAttribute*/ IXMLNodeCollection GetCollection()
    {
      return base.GetCollection();
    }
    IXMLNodeCollection IXMLNode.GetCollection()
    {
      return this.GetCollection();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal new /*System.Runtime.InteropServices.InAttribute*/ IDOMNode GetDOMNode()
    {
      return base.GetDOMNode();
    }
    IDOMNode IXMLNode.GetDOMNode()
    {
      return this.GetDOMNode();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal new /*System.Runtime.InteropServices.InAttribute*/ bool GetHasChildNodes()
    {
      return base.GetHasChildNodes();
    }
    bool IXMLNode.GetHasChildNodes()
    {
      return this.GetHasChildNodes();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal new /*System.Runtime.InteropServices.InAttribute*/ bool GetIsTextElement()
    {
      return base.GetIsTextElement();
    }
    bool IXMLNode.GetIsTextElement()
    {
      return this.GetIsTextElement();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal new /*System.Runtime.InteropServices.InAttribute*/ String GetLocalName()
    {
      return base.GetLocalName();
    }
    String IXMLNode.GetLocalName()
    {
      return this.GetLocalName();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal new /*System.Runtime.InteropServices.InAttribute*/ String GetNamespaceURI()
    {
      return base.GetNamespaceURI();
    }
    String IXMLNode.GetNamespaceURI()
    {
      return this.GetNamespaceURI();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal new /*System.Runtime.InteropServices.InAttribute*/ String GetNodeName()
    {
      return base.GetNodeName();
    }
    String IXMLNode.GetNodeName()
    {
      return this.GetNodeName();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal new /*System.Runtime.InteropServices.InAttribute*/ TNodeType GetNodeType()
    {
      return base.GetNodeType();
    }
    TNodeType IXMLNode.GetNodeType()
    {
      return this.GetNodeType();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [return: OleVariant]
    protected internal new /*System.Runtime.InteropServices.InAttribute*/ Object GetNodeValue()
    {
      return base.GetNodeValue();
    }
    Object IXMLNode.GetNodeValue()
    {
      return this.GetNodeValue();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal new /*System.Runtime.InteropServices.InAttribute*/ IXMLDocument GetOwnerDocument()
    {
      return base.GetOwnerDocument();
    }
    IXMLDocument IXMLNode.GetOwnerDocument()
    {
      return this.GetOwnerDocument();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal new /*System.Runtime.InteropServices.InAttribute*/ IXMLNode GetParentNode()
    {
      return base.GetParentNode();
    }
    IXMLNode IXMLNode.GetParentNode()
    {
      return this.GetParentNode();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal new /*System.Runtime.InteropServices.InAttribute*/ String GetPrefix()
    {
      return base.GetPrefix();
    }
    String IXMLNode.GetPrefix()
    {
      return this.GetPrefix();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal new /*System.Runtime.InteropServices.InAttribute*/ bool GetReadOnly()
    {
      return base.GetReadOnly();
    }
    bool IXMLNode.GetReadOnly()
    {
      return this.GetReadOnly();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal new /*System.Runtime.InteropServices.InAttribute*/ String GetText()
    {
      return base.GetText();
    }
    String IXMLNode.GetText()
    {
      return this.GetText();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal new /*System.Runtime.InteropServices.InAttribute*/ String GetXML()
    {
      return base.GetXML();
    }
    String IXMLNode.GetXML()
    {
      return this.GetXML();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal new void SetAttribute(/*System.Runtime.InteropServices.InAttribute*/ String AttrName, /*System.Runtime.InteropServices.InAttribute*/ [OleVariant] Object Value)
    {
      base.SetAttribute(AttrName, Value);
    }
    void IXMLNode.SetAttribute(String AttrName, Object Value)
    {
      this.SetAttribute(AttrName, Value);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal new void SetChildValue(/*System.Runtime.InteropServices.InAttribute*/ [OleVariant] Object IndexOrName, /*System.Runtime.InteropServices.InAttribute*/ [OleVariant] Object Value)
    {
      base.SetChildValue(IndexOrName, Value);
    }
    void IXMLNode.SetChildValue(Object IndexOrName, Object Value)
    {
      this.SetChildValue(IndexOrName, Value);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal new void SetNodeValue(/*System.Runtime.InteropServices.InAttribute*/ [OleVariant] Object Value)
    {
      base.SetNodeValue(Value);
    }
    void IXMLNode.SetNodeValue(Object Value)
    {
      this.SetNodeValue(Value);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal new void SetReadOnly(/*System.Runtime.InteropServices.InAttribute*/ bool Value)
    {
      base.SetReadOnly(Value);
    }
    void IXMLNode.SetReadOnly(bool Value)
    {
      this.SetReadOnly(Value);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal new void SetText(/*System.Runtime.InteropServices.InAttribute*/ String Value)
    {
      base.SetText(Value);
    }
    void IXMLNode.SetText(String Value)
    {
      this.SetText(Value);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal new /*System.Runtime.InteropServices.InAttribute*/ IXMLNode AddChild(/*System.Runtime.InteropServices.InAttribute*/ String TagName, /*System.Runtime.InteropServices.InAttribute*/ [DefaultParameterValue(-1)] int /*Integer*/ Index)
    {
      return base.AddChild(TagName, Index);
    }
    IXMLNode IXMLNode.AddChild(String TagName, int /*Integer*/ Index)
    {
      return this.AddChild(TagName, Index);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    IXMLNode IXMLNode.AddChild(/*System.Runtime.InteropServices.InAttribute*/ String TagName, /*System.Runtime.InteropServices.InAttribute*/ String NamespaceURI, /*System.Runtime.InteropServices.InAttribute*/ [DefaultParameterValue(false)] bool GenPrefix, /*System.Runtime.InteropServices.InAttribute*/ [DefaultParameterValue(-1)] int /*Integer*/ Index)
    {
      // Explicit interface members cannot be called by simple name. This call therefore binds to
      // the inherited four-argument AddChild and does not recurse into this method.
      return AddChild(TagName, NamespaceURI, GenPrefix, Index);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal new /*System.Runtime.InteropServices.InAttribute*/ IXMLNode CloneNode(/*System.Runtime.InteropServices.InAttribute*/ bool Deep)
    {
      return base.CloneNode(Deep);
    }
    IXMLNode IXMLNode.CloneNode(bool Deep)
    {
      return this.CloneNode(Deep);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal new void DeclareNamespace(/*System.Runtime.InteropServices.InAttribute*/ String Prefix, /*System.Runtime.InteropServices.InAttribute*/ String URI)
    {
      base.DeclareNamespace(Prefix, URI);
    }
    void IXMLNode.DeclareNamespace(String Prefix, String URI)
    {
      this.DeclareNamespace(Prefix, URI);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal new /*System.Runtime.InteropServices.InAttribute*/ String FindNamespaceURI(/*System.Runtime.InteropServices.InAttribute*/ String TagOrPrefix)
    {
      return base.FindNamespaceURI(TagOrPrefix);
    }
    String IXMLNode.FindNamespaceURI(String TagOrPrefix)
    {
      return this.FindNamespaceURI(TagOrPrefix);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal new /*System.Runtime.InteropServices.InAttribute*/ IXMLNode FindNamespaceDecl(/*System.Runtime.InteropServices.InAttribute*/ String NamespaceURI)
    {
      return base.FindNamespaceDecl(NamespaceURI);
    }
    IXMLNode IXMLNode.FindNamespaceDecl(String NamespaceURI)
    {
      return this.FindNamespaceDecl(NamespaceURI);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [return: OleVariant]
    protected internal new /*System.Runtime.InteropServices.InAttribute*/ Object /*OleVariant*/ GetAttributeNS(/*System.Runtime.InteropServices.InAttribute*/ String AttrName, /*System.Runtime.InteropServices.InAttribute*/ String NamespaceURI)
    {
      object /*OleVariant*/ result = base.GetAttributeNS(AttrName, NamespaceURI);

      return result;
    }
    Object /*OleVariant*/ IXMLNode.GetAttributeNS(String AttrName, String NamespaceURI)
    {
      return this.GetAttributeNS(AttrName, NamespaceURI);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal new /*System.Runtime.InteropServices.InAttribute*/ bool HasAttribute(/*System.Runtime.InteropServices.InAttribute*/ String Name)
    {
      return base.HasAttribute(Name);
    }
    bool IXMLNode.HasAttribute(String Name)
    {
      return this.HasAttribute(Name);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    bool IXMLNode.HasAttribute(/*System.Runtime.InteropServices.InAttribute*/ String Name, /*System.Runtime.InteropServices.InAttribute*/ String NamespaceURI)
    {
      // The unqualified call binds to the inherited two-argument HasAttribute, not to this
      // explicit member, so it does not recurse.
      return HasAttribute(Name, NamespaceURI);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal new /*System.Runtime.InteropServices.InAttribute*/ IXMLNode NextSibling()
    {
      return base.NextSibling();
    }
    IXMLNode IXMLNode.NextSibling()
    {
      return this.NextSibling();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal new void Normalize()
    {
      base.Normalize();
    }
    void IXMLNode.Normalize()
    {
      this.Normalize();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal new /*System.Runtime.InteropServices.InAttribute*/ IXMLNode PreviousSibling()
    {
      return base.PreviousSibling();
    }
    IXMLNode IXMLNode.PreviousSibling()
    {
      return this.PreviousSibling();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal new void Resync()
    {
      base.Resync();
    }
    void IXMLNode.Resync()
    {
      this.Resync();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal new void SetAttributeNS(/*System.Runtime.InteropServices.InAttribute*/ String AttrName, /*System.Runtime.InteropServices.InAttribute*/ String NamespaceURI, /*System.Runtime.InteropServices.InAttribute*/ [OleVariant] Object /*OleVariant*/ Value)
    {
      base.SetAttributeNS(AttrName, NamespaceURI, Value);
    }
    void IXMLNode.SetAttributeNS(String AttrName, String NamespaceURI, Object /*OleVariant*/ Value)
    {
      this.SetAttributeNS(AttrName, NamespaceURI, Value);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal new void TransformNode(/*System.Runtime.InteropServices.InAttribute*/ IXMLNode stylesheet, ref String output)
    {
      base.TransformNode(stylesheet, ref output);
    }
    void IXMLNode.TransformNode(IXMLNode stylesheet, ref String output)
    {
      this.TransformNode(stylesheet, ref output);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    void IXMLNode.TransformNode(/*System.Runtime.InteropServices.InAttribute*/ IXMLNode stylesheet, /*System.Runtime.InteropServices.InAttribute*/ IXMLDocument output)
    {
      // The unqualified call binds to the inherited overload that writes into an IXMLDocument. The
      // ref String overload above is a separate member.
      TransformNode(stylesheet, output);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal new /*System.Runtime.InteropServices.InAttribute*/ IXMLSchemaDef GetSchemaDef()
    {
      return base.GetSchemaDef();
    }
    IXMLSchemaDef IXMLSchemaNode.GetSchemaDef()
    {
      return this.GetSchemaDef();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal override /*System.Runtime.InteropServices.InAttribute*/ String GetName()
    {
      return base.GetName();
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal override void SetName(/*System.Runtime.InteropServices.InAttribute*/ String Value)
    {
      base.SetName(Value);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal new /*System.Runtime.InteropServices.InAttribute*/ bool IsGlobal()
    {
      return base.IsGlobal();
    }
    bool IXMLSchemaItem.IsGlobal()
    {
      return this.IsGlobal();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal new /*System.Runtime.InteropServices.InAttribute*/ String ItemLocalName()
    {
      return base.ItemLocalName();
    }
    String IXMLSchemaItem.ItemLocalName()
    {
      return this.ItemLocalName();
    }

    #endregion


    IXMLElementCompositor IXMLElementGroup.CompositorNode
    {
        get { return ((IXMLElementGroup)this).GetCompositorNode(); }
    }
    IXMLElementCompositors IXMLElementGroup.ElementCompositors
    {
        get { return ((IXMLElementGroup)this).GetElementCompositors(); }
    }
    IXMLElementDefs IXMLElementGroup.ElementDefs
    {
        get { return ((IXMLElementGroup)this).GetElementDefs(); }
    }
    IXMLElementGroup IXMLElementGroup.Ref
    {
        get { return ((IXMLElementGroup)this).GetRef(); }
        set { ((IXMLElementGroup)this).SetRef(value); }
    }
    IXMLElementGroups IXMLElementGroup.ElementGroups
    {
        get { return ((IXMLElementGroup)this).GetElementGroups(); }
    }
  }
}
