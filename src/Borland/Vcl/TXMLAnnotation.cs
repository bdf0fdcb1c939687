/*
 * Models an annotation element of an XML schema as a schema node whose children are wrapped in
 * node classes chosen at run time. A nested factory builds instances either over an existing DOM
 * node or hosted on another node, and links itself to the parent class's factory. After
 * construction, two child names are registered to one annotation-item factory. CreateChildNode may
 * instead send an element child to an app-info class that the schema object registers for the
 * namespace of the element's first attribute. The app-info and documentation collections are built
 * on first access and cached, and most other members forward to inherited behaviour through
 * explicit interface methods.
 */
namespace Borland.Vcl
{
using System;
using Borland.Vcl;
using Borland.Delphi;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Borland.Vcl.Units;

/// <summary>
/// The class implements IXMLAnnotation on top of the IXMLNode and IXMLSchemaNode members it
/// inherits. Each interface member is implemented explicitly, so code holding the class type calls
/// the protected internal methods, and code holding an interface goes through the explicit ones.
/// </summary>
[Borland.Delphi.TUnitName(@"Borland.Vcl.XmlSchema")]
public class TXMLAnnotation : Borland.Vcl.TXMLSchemaNode, IXMLAnnotation, 
  IXMLNode, IXMLSchemaNode
{
  /// <summary>
  /// Reading AppInfo through the interface goes through GetAppInfoCollection. The first read
  /// creates and caches the collection, and later reads return that same object.
  /// </summary>
  Borland.Vcl.IXMLAppInfoCollection Borland.Vcl.IXMLAnnotation.AppInfo { get { return GetAppInfoCollection(); } }
  /// <summary>
  /// Documentation follows the same lazy path: the first read creates the collection and stores it
  /// in DocumentationCollection.
  /// </summary>
  Borland.Vcl.IXMLDocumentationCollection Borland.Vcl.IXMLAnnotation.Documentation { get { return GetDocumentationCollection(); } }

  /// <summary> General class TXMLAnnotation meta info</summary>
  /// <remarks> Contains all the static methods of the TXMLAnnotation
  ///  general class</remarks>
  [ComVisible(false)]
  [CLSCompliant(false)]
  public class AnnotationFactory : Borland.Vcl.TXMLSchemaNode.SchemaNodeFactory
  {
    
    /// <summary> TXMLAnnotation general class meta info object</summary>
    /// <remarks> Contains all the static methods, vars and constants of the
    ///  TXMLAnnotation general class</remarks>
    public static Borland.Vcl.TXMLAnnotation.AnnotationFactory Instance224;
    /// <summary>
    /// Builds the factory object for TXMLAnnotation. The static constructor below creates one and
    /// stores it in Instance224.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(
      System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public AnnotationFactory() : base()
    {
      // Shared runtime initialization runs first in every constructor of this file, before any
      // field is set.
      Bootstrap.RuntimeInitializer.Initialize();
      // FInstanceTypeHandle records which node type this factory produces. That type is
      // TXMLAnnotation, which matches the objects that CreateInstance and CreateHostedInstance
      // return.
      FInstanceTypeHandle = typeof(Borland.Vcl.TXMLAnnotation).TypeHandle;
      // FClassParent points at the TXMLSchemaNode factory, so the chain of factories follows the
      // class chain from TXMLAnnotation to TXMLSchemaNode.
      FClassParent = TXMLSchemaNode.SchemaNodeFactory.Instance;
      return;
    }
    /// <summary>
    /// This static constructor runs once, before the first use of AnnotationFactory, and fills
    /// Instance224.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(
      System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static AnnotationFactory()
    {
      Bootstrap.RuntimeInitializer.Initialize();
      // Instance224 is assigned before the next step forces TXMLAnnotation's class constructor to
      // run. Any code run by that constructor therefore already sees a non-null Instance224.
      Borland.Vcl.TXMLAnnotation.AnnotationFactory.Instance224 = 
        new Borland.Vcl.TXMLAnnotation.AnnotationFactory();
      // RunClassConstructor runs TXMLAnnotation's static constructor now if it has not run yet,
      // and does nothing if it already ran. The order therefore holds whichever of the two types
      // is touched first.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
        typeof(TXMLAnnotation).TypeHandle);
    }
    /// <summary>
    /// CreateInstance is the DOM-backed path: it wraps ADOMNode in a new TXMLAnnotation attached to
    /// AParentNode and OwnerDoc, through the three-argument constructor.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(
      System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override object CreateInstance(
      [In] IDOMNode ADOMNode, [In] TXMLNode AParentNode, 
      [In] TXMLDocument OwnerDoc)
    {
      object Result = new TXMLAnnotation(ADOMNode, AParentNode, 
        OwnerDoc);
      return Result;
    }
    /// <summary>
    /// CreateHostedInstance builds a node over HostNode instead of over a separate DOM node. The
    /// flag defaults to default(ConstructionFlag) when omitted and reaches the constructor
    /// unchanged.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(
      System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override object CreateHostedInstance(
      TXMLNode HostNode, [In, 
      DefaultParameterValue(default(Borland.Vcl.TXMLNode.ConstructionFlag))] 
      TXMLNode.ConstructionFlag a)
    {
      object Result = new TXMLAnnotation(HostNode, a);
      return Result;
    }
    
  } //.class AnnotationFactory

  /// <summary>field for the IXMLAnnotation.GetAppInfoCollection method</summary>
  internal IXMLAppInfoCollection AppInfoCollection;
  /// <summary>field for the IXMLAnnotation.GetDocumentationCollection method</summary>
  internal IXMLDocumentationCollection DocumentationCollection;
  /// <summary>
  /// Decides which class wraps a DOM child of this annotation. An element child goes to an app-info
  /// class only when four things hold: the schema object has app-info classes, the element has at
  /// least one attribute, its first attribute's namespace differs from one fixed URI, and a class
  /// is registered for that namespace. Every other child, including text and comment nodes, is
  /// built by the inherited CreateChildNode.
  /// </summary>
  [System.Runtime.CompilerServices.MethodImpl(
    System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  protected internal override Borland.Vcl.IXMLNode CreateChildNode(
    [In] IDOMNode ADOMNode)
  {
    IXMLNode Result;
    // 1 is the DOM element node type
    if (ADOMNode.nodeType == 1)
    {
      // This cast is reached only for node type 1, so ADOMNode is an element here and its
      // attribute list can be read.
      IDOMElement xDOMElement = (IDOMElement)ADOMNode;
      // A null class list counts as length 0 in the check below, so a schema object with no
      // app-info classes sends every element to the base path.
      TAppInfoClassInfo[] AppInfoClasses = SchemaObject().AppInfoClasses;
      if (((AppInfoClasses != null) ? AppInfoClasses.Length : 0) > 0)
      {
        // The length test comes first, and with && the index is skipped for an element with no
        // attributes, so attributes[0] is read only when it exists. A non-zero CompareStrings
        // result means the first attribute's namespace is not the fixed URI, and only that case
        // looks further.
        if ((xDOMElement.attributes.length > 0) && (
          Borland.Delphi.Units.System.CompareStrings(
          xDOMElement.attributes[0].namespaceURI, 
          @"http://lorlarel.com/sx/gissetup_2.0") != 0))
        {
          // The lookup key is the namespace URI of the first attribute only, and later attributes
          // are not consulted. For example, an element whose first attribute is in namespace N
          // gets the class registered for N, if there is one.
          TXMLNode.XmlNodeClass AppInfoClass1 = 
            SchemaObject().FindAppInfoClass(
            xDOMElement.attributes[0].namespaceURI);
          // When no class is registered for that namespace, control falls through to the base
          // call, just as for a non-element node.
          if (AppInfoClass1 != null)
          {
            // The new node gets this annotation as its parent and shares its owner document. The
            // as cast yields null rather than an exception if the created object is not a
            // TXMLNode, and that value is returned as it is.
            Result = AppInfoClass1.CreateInstance(ADOMNode, this, 
              OwnerDocument) as TXMLNode;
            return Result;
          } 
        } 
      } 
    } 
    // This is the default path, shared by every case that did not return above.
    Result = base.CreateChildNode(ADOMNode);
    return Result;
  }
  /// <summary> TXMLAnnotation method HasAppInfo</summary>
  [System.Runtime.CompilerServices.MethodImpl(
    System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  protected internal bool HasAppInfo()
  {
    // Returns true when a child exists whose name is resolved from the resource table. The name is
    // resolved on each call and not cached.
    return HasChildNode(Strings.ResourceStrings.ResolveString(635518));
  }
  [System.Runtime.CompilerServices.MethodImpl(
    System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  bool Borland.Vcl.IXMLAnnotation.HasAppInfo()
  {
    // The interface method forwards to the protected one, so a caller using IXMLAnnotation and a
    // subclass calling HasAppInfo get the same answer.
    return HasAppInfo();
  }
  /// <summary> TXMLAnnotation method HasDocumentation</summary>
  [System.Runtime.CompilerServices.MethodImpl(
    System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  protected internal bool HasDocumentation()
  {
    // Same test as HasAppInfo, with a different resolved child name.
    return HasChildNode(Strings.ResourceStrings.ResolveString(635536));
  }
  [System.Runtime.CompilerServices.MethodImpl(
    System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  bool Borland.Vcl.IXMLAnnotation.HasDocumentation()
  {
    return HasDocumentation();
  }
  /// <summary> TXMLAnnotation method GetAppInfoCollection</summary>
  [System.Runtime.CompilerServices.MethodImpl(
    System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  protected internal Borland.Vcl.IXMLAppInfoCollection GetAppInfoCollection()
  {
    // AppInfoCollection is null until the first call. After that the cached collection is
    // returned, so repeated calls and the AppInfo property share one object.
    if (AppInfoCollection == null)
    {
      // CreateCollection receives the collection factory, IXMLAppInfo as the item interface and
      // the resolved item name. Its result is cast to IXMLAppInfoCollection, and that cast throws
      // InvalidCastException if the object does not implement the interface.
      this.AppInfoCollection = (IXMLAppInfoCollection)CreateCollection(
        TXMLAppInfoCollection.AppInfoCollectionFactory.Instance, 
        typeof(IXMLAppInfo), Strings.ResourceStrings.ResolveString(635566), 
        @"");
    } 
    return this.AppInfoCollection;
  }
  [System.Runtime.CompilerServices.MethodImpl(
    System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  Borland.Vcl.IXMLAppInfoCollection Borland.Vcl.IXMLAnnotation.
    GetAppInfoCollection()
  {
    return GetAppInfoCollection();
  }
  /// <summary> TXMLAnnotation method GetDocumentationCollection</summary>
  [System.Runtime.CompilerServices.MethodImpl(
    System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  protected internal Borland.Vcl.IXMLDocumentationCollection 
    GetDocumentationCollection()
  {
    // Same lazy creation as GetAppInfoCollection, with the result cached in
    // DocumentationCollection.
    if (DocumentationCollection == null)
    {
      // Items are typed as IXMLDocumentation and named by a separate resource string.
      this.DocumentationCollection = 
        (IXMLDocumentationCollection)CreateCollection(
        TXMLDocumentationCollection.DocumentationCollectionFactory.Instance, 
        typeof(IXMLDocumentation), 
          Strings.ResourceStrings.ResolveString(635584), @"");
    } 
    return this.DocumentationCollection;
  }
  [System.Runtime.CompilerServices.MethodImpl(
    System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  Borland.Vcl.IXMLDocumentationCollection Borland.Vcl.IXMLAnnotation.
    GetDocumentationCollection()
  {
    return GetDocumentationCollection();
  }
  /// <summary>
  /// Registers the child names whose elements are wrapped as annotation items, then lets the
  /// inherited AfterConstruction run.
  /// </summary>
  [System.Runtime.CompilerServices.MethodImpl(
    System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public override void AfterConstruction()
  {
    // The name and class arrays are parallel: position 0 pairs the first resolved name with a
    // class, and position 1 pairs the second. Both positions hold the same factory, Instance225,
    // so both kinds of child share one item class.
    string[] ChildNodeNames = new string[2] {
      Strings.ResourceStrings.ResolveString(635614), 
      Strings.ResourceStrings.ResolveString(635644)};
    TXMLNode.XmlNodeClass[] ChildNodeClasses = new TXMLNode.XmlNodeClass[2] {
      TXMLAnnotationItem.AnnotationItemFactory.Instance225, 
      TXMLAnnotationItem.AnnotationItemFactory.Instance225};
    // Registration comes before base.AfterConstruction, so the registrations are already in place
    // when the inherited step runs.
    RegisterChildNodes(ChildNodeNames, ChildNodeClasses);
    base.AfterConstruction();
  }
  /// <summary>
  /// This static constructor runs once, before the first use of TXMLAnnotation, and forces the
  /// class constructor of the XmlSchema unit class to run.
  /// </summary>
  [System.Runtime.CompilerServices.MethodImpl(
    System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  static TXMLAnnotation()
  {
    Bootstrap.RuntimeInitializer.Initialize();
    // Because AnnotationFactory's static constructor triggers this one, the first use of the
    // factory also initializes the unit class's static state, before any node exists.
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
      typeof(Borland.Vcl.Units.XmlSchema).TypeHandle);
  }
  /// <summary>
  /// This DOM-backed constructor is the one CreateInstance uses. The base constructor receives all
  /// three arguments and finishes before the runtime initialization in the body runs.
  /// </summary>
  [System.Runtime.CompilerServices.MethodImpl(
    System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public TXMLAnnotation([In] IDOMNode ADOMNode, [In] TXMLNode AParentNode, 
    [In] TXMLDocument OwnerDoc) : base(ADOMNode, AParentNode, OwnerDoc)
  {
    Bootstrap.RuntimeInitializer.Initialize();
    return;
  }
  /// <summary>
  /// This hosted constructor is the one CreateHostedInstance uses, and the attribute gives it the
  /// identifier CreateHosted. As with the other constructor, the base call completes before the
  /// body runs.
  /// </summary>
  [Borland.Delphi.TIdentifier(@"CreateHosted")]
  [System.Runtime.CompilerServices.MethodImpl(
    System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public TXMLAnnotation(TXMLNode HostNode, 
    [In, DefaultParameterValue(default(Borland.Vcl.TXMLNode.ConstructionFlag))] 
    TXMLNode.ConstructionFlag a) 
      : base(HostNode, a)
  {
    Bootstrap.RuntimeInitializer.Initialize();
    return;
  }
  /// <summary>
  /// GetSchemaDef only forwards to TXMLSchemaNode, and the explicit IXMLSchemaNode member below
  /// calls it.
  /// </summary>
  [System.Runtime.CompilerServices.MethodImpl(
    System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  protected internal Borland.Vcl.IXMLSchemaDef GetSchemaDef()
  {
    return base.GetSchemaDef();
  }
  [System.Runtime.CompilerServices.MethodImpl(
    System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  Borland.Vcl.IXMLSchemaDef Borland.Vcl.IXMLSchemaNode.GetSchemaDef()
  {
    // Interface callers reach the base implementation through two forwarding steps, with no logic
    // added at either step.
    return GetSchemaDef();
  }
  ///<inheritdoc/>
  [System.Runtime.CompilerServices.MethodImpl(
    System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  [return: OleVariant]
  protected internal object GetAttribute([In] string AttrName)
  {
    // Returns the inherited result unchanged. The OleVariant return marker means the value is a
    // variant-typed object that can hold any runtime type.
    return base.GetAttribute(AttrName);
  }
  /// <summary>
  /// From here on, each IXMLNode member makes the same two-step forward: the explicit interface
  /// method calls the protected internal method of the same name, which calls the inherited one. To
  /// change a member's behaviour, change the protected method.
  /// </summary>
  [System.Runtime.CompilerServices.MethodImpl(
    System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  object Borland.Vcl.IXMLNode.GetAttribute(string AttrName)
  {
    return GetAttribute(AttrName);
  }
  ///<inheritdoc/>
  [System.Runtime.CompilerServices.MethodImpl(
    System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  protected internal Borland.Vcl.IXMLNodeList GetAttributeNodes()
  {
    return base.GetAttributeNodes();
  }
  [System.Runtime.CompilerServices.MethodImpl(
    System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  Borland.Vcl.IXMLNodeList Borland.Vcl.IXMLNode.GetAttributeNodes()
  {
    return GetAttributeNodes();
  }
  ///<inheritdoc/>
  [System.Runtime.CompilerServices.MethodImpl(
    System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  protected internal Borland.Vcl.IXMLNodeList GetChildNodes()
  {
    return base.GetChildNodes();
  }
  [System.Runtime.CompilerServices.MethodImpl(
    System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  Borland.Vcl.IXMLNodeList Borland.Vcl.IXMLNode.GetChildNodes()
  {
    return GetChildNodes();
  }
  ///<inheritdoc/>
  [System.Runtime.CompilerServices.MethodImpl(
    System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  [return: OleVariant]
  protected internal object GetChildValue([In, OleVariant] object 
    IndexOrName)
  {
    // IndexOrName is an object, so one parameter carries either a position or a child name, and it
    // reaches the base unchanged.
    return base.GetChildValue(IndexOrName);
  }
  [System.Runtime.CompilerServices.MethodImpl(
    System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  object Borland.Vcl.IXMLNode.GetChildValue(object IndexOrName)
  {
    return GetChildValue(IndexOrName);
  }
  ///<inheritdoc/>
  [System.Runtime.CompilerServices.MethodImpl(
    System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  protected internal Borland.Vcl.IXMLNodeCollection GetCollection()
  {
    return base.GetCollection();
  }
  [System.Runtime.CompilerServices.MethodImpl(
    System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  Borland.Vcl.IXMLNodeCollection Borland.Vcl.IXMLNode.GetCollection()
  {
    return GetCollection();
  }
  ///<inheritdoc/>
  [System.Runtime.CompilerServices.MethodImpl(
    System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  protected internal Borland.Vcl.IDOMNode GetDOMNode()
  {
    return base.GetDOMNode();
  }
  [System.Runtime.CompilerServices.MethodImpl(
    System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  Borland.Vcl.IDOMNode Borland.Vcl.IXMLNode.GetDOMNode()
  {
    return GetDOMNode();
  }
  ///<inheritdoc/>
  [System.Runtime.CompilerServices.MethodImpl(
    System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  protected internal bool GetHasChildNodes()
  {
    return base.GetHasChildNodes();
  }
  [System.Runtime.CompilerServices.MethodImpl(
    System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  bool Borland.Vcl.IXMLNode.GetHasChildNodes()
  {
    return GetHasChildNodes();
  }
  ///<inheritdoc/>
  [System.Runtime.CompilerServices.MethodImpl(
    System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  protected internal bool GetIsTextElement()
  {
    return base.GetIsTextElement();
  }
  [System.Runtime.CompilerServices.MethodImpl(
    System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  bool Borland.Vcl.IXMLNode.GetIsTextElement()
  {
    return GetIsTextElement();
  }
  ///<inheritdoc/>
  [System.Runtime.CompilerServices.MethodImpl(
    System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  protected internal string GetLocalName()
  {
    return base.GetLocalName();
  }
  [System.Runtime.CompilerServices.MethodImpl(
    System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  string Borland.Vcl.IXMLNode.GetLocalName()
  {
    return GetLocalName();
  }
  ///<inheritdoc/>
  [System.Runtime.CompilerServices.MethodImpl(
    System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  protected internal string GetNamespaceURI()
  {
    return base.GetNamespaceURI();
  }
  [System.Runtime.CompilerServices.MethodImpl(
    System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  string Borland.Vcl.IXMLNode.GetNamespaceURI()
  {
    return GetNamespaceURI();
  }
  ///<inheritdoc/>
  [System.Runtime.CompilerServices.MethodImpl(
    System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  protected internal string GetNodeName()
  {
    return base.GetNodeName();
  }
  [System.Runtime.CompilerServices.MethodImpl(
    System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  string Borland.Vcl.IXMLNode.GetNodeName()
  {
    return GetNodeName();
  }
  ///<inheritdoc/>
  [System.Runtime.CompilerServices.MethodImpl(
    System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  protected internal Borland.Vcl.TNodeType GetNodeType()
  {
    // Returns the TNodeType enumeration, unlike the integer nodeType that CreateChildNode reads
    // from IDOMNode.
    return base.GetNodeType();
  }
  [System.Runtime.CompilerServices.MethodImpl(
    System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  Borland.Vcl.TNodeType Borland.Vcl.IXMLNode.GetNodeType()
  {
    return GetNodeType();
  }
  ///<inheritdoc/>
  [System.Runtime.CompilerServices.MethodImpl(
    System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  [return: OleVariant]
  protected internal object GetNodeValue()
  {
    return base.GetNodeValue();
  }
  [System.Runtime.CompilerServices.MethodImpl(
    System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  object Borland.Vcl.IXMLNode.GetNodeValue()
  {
    return GetNodeValue();
  }
  ///<inheritdoc/>
  [System.Runtime.CompilerServices.MethodImpl(
    System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  protected internal Borland.Vcl.IXMLDocument GetOwnerDocument()
  {
    return base.GetOwnerDocument();
  }
  [System.Runtime.CompilerServices.MethodImpl(
    System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  Borland.Vcl.IXMLDocument Borland.Vcl.IXMLNode.GetOwnerDocument()
  {
    return GetOwnerDocument();
  }
  ///<inheritdoc/>
  [System.Runtime.CompilerServices.MethodImpl(
    System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  protected internal Borland.Vcl.IXMLNode GetParentNode()
  {
    return base.GetParentNode();
  }
  [System.Runtime.CompilerServices.MethodImpl(
    System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.GetParentNode()
  {
    return GetParentNode();
  }
  ///<inheritdoc/>
  [System.Runtime.CompilerServices.MethodImpl(
    System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  protected internal string GetPrefix()
  {
    return base.GetPrefix();
  }
  [System.Runtime.CompilerServices.MethodImpl(
    System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  string Borland.Vcl.IXMLNode.GetPrefix()
  {
    return GetPrefix();
  }
  ///<inheritdoc/>
  [System.Runtime.CompilerServices.MethodImpl(
    System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  protected internal bool GetReadOnly()
  {
    // The read-only flag comes straight from the base, and SetReadOnly below writes it through the
    // same path.
    return base.GetReadOnly();
  }
  [System.Runtime.CompilerServices.MethodImpl(
    System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  bool Borland.Vcl.IXMLNode.GetReadOnly()
  {
    return GetReadOnly();
  }
  ///<inheritdoc/>
  [System.Runtime.CompilerServices.MethodImpl(
    System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  protected internal string GetText()
  {
    return base.GetText();
  }
  [System.Runtime.CompilerServices.MethodImpl(
    System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  string Borland.Vcl.IXMLNode.GetText()
  {
    return GetText();
  }
  ///<inheritdoc/>
  [System.Runtime.CompilerServices.MethodImpl(
    System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  protected internal string GetXML()
  {
    return base.GetXML();
  }
  [System.Runtime.CompilerServices.MethodImpl(
    System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  string Borland.Vcl.IXMLNode.GetXML()
  {
    return GetXML();
  }
  ///<inheritdoc/>
  [System.Runtime.CompilerServices.MethodImpl(
    System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  protected internal void SetAttribute([In] string AttrName, [In, 
    OleVariant] object Value)
  {
    // The variant value is passed on unchanged. The explicit return statements in these void
    // wrappers have no effect.
    base.SetAttribute(AttrName, Value);
    return;
  }
  [System.Runtime.CompilerServices.MethodImpl(
    System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  void Borland.Vcl.IXMLNode.SetAttribute(string AttrName, object Value)
  {
    SetAttribute(AttrName, Value);
    return;
  }
  ///<inheritdoc/>
  [System.Runtime.CompilerServices.MethodImpl(
    System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  protected internal void SetChildValue([In, OleVariant] object IndexOrName, 
    [In, OleVariant] object Value)
  {
    // Takes IndexOrName in the same form as GetChildValue, as either a position or a name.
    base.SetChildValue(IndexOrName, Value);
    return;
  }
  [System.Runtime.CompilerServices.MethodImpl(
    System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  void Borland.Vcl.IXMLNode.SetChildValue(object IndexOrName, object Value)
  {
    SetChildValue(IndexOrName, Value);
    return;
  }
  ///<inheritdoc/>
  [System.Runtime.CompilerServices.MethodImpl(
    System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  protected internal void SetNodeValue([In, OleVariant] object Value)
  {
    base.SetNodeValue(Value);
    return;
  }
  [System.Runtime.CompilerServices.MethodImpl(
    System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  void Borland.Vcl.IXMLNode.SetNodeValue(object Value)
  {
    SetNodeValue(Value);
    return;
  }
  ///<inheritdoc/>
  [System.Runtime.CompilerServices.MethodImpl(
    System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  protected internal void SetReadOnly([In] bool Value)
  {
    base.SetReadOnly(Value);
    return;
  }
  [System.Runtime.CompilerServices.MethodImpl(
    System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  void Borland.Vcl.IXMLNode.SetReadOnly(bool Value)
  {
    SetReadOnly(Value);
    return;
  }
  ///<inheritdoc/>
  [System.Runtime.CompilerServices.MethodImpl(
    System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  protected internal void SetText([In] string Value)
  {
    base.SetText(Value);
    return;
  }
  [System.Runtime.CompilerServices.MethodImpl(
    System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  void Borland.Vcl.IXMLNode.SetText(string Value)
  {
    SetText(Value);
    return;
  }
  [System.Runtime.CompilerServices.MethodImpl(
    System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  protected internal IXMLNode AddChild([In] string TagName, [In, 
    DefaultParameterValue(-1)] int Index)
  {
    // Index defaults to -1 when omitted, and the value passes through to the base unchanged.
    return base.AddChild(TagName, Index);
  }
  [System.Runtime.CompilerServices.MethodImpl(
    System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  IXMLNode IXMLNode.AddChild(string TagName, int Index)
  {
    return AddChild(TagName, Index);
  }
  ///<inheritdoc/>
  [System.Runtime.CompilerServices.MethodImpl(
    System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  Borland.Vcl.IXMLNode IXMLNode.AddChild([In] string TagName, [In] string 
    NamespaceURI, [In, DefaultParameterValue(false)] bool GenPrefix, [In, 
    DefaultParameterValue(-1)] int Index)
  {
    // This class declares no four-argument AddChild, so this call binds to the inherited overload
    // rather than to one of the wrappers here.
    return AddChild(TagName, NamespaceURI, GenPrefix, Index);
  }
  [System.Runtime.CompilerServices.MethodImpl(
    System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  protected internal IXMLNode CloneNode([In] bool Deep)
  {
    // Deep is passed through as given; how far the copy goes is decided by the base method.
    return base.CloneNode(Deep);
  }
  [System.Runtime.CompilerServices.MethodImpl(
    System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  IXMLNode IXMLNode.CloneNode(bool Deep)
  {
    return CloneNode(Deep);
  }
  [System.Runtime.CompilerServices.MethodImpl(
    System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  protected internal void DeclareNamespace([In] string Prefix, [In] string URI
    )
  {
    // Forwards the prefix and URI pair unchanged, in the same order.
    base.DeclareNamespace(Prefix, URI);
    return;
  }
  [System.Runtime.CompilerServices.MethodImpl(
    System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  void Borland.Vcl.IXMLNode.DeclareNamespace(string Prefix, string URI)
  {
    DeclareNamespace(Prefix, URI);
    return;
  }
  ///<inheritdoc/>
  [System.Runtime.CompilerServices.MethodImpl(
    System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  protected internal string FindNamespaceURI([In] string TagOrPrefix)
  {
    // TagOrPrefix is passed through unchanged; the base decides whether it is treated as a tag or
    // a prefix.
    return base.FindNamespaceURI(TagOrPrefix);
  }
  [System.Runtime.CompilerServices.MethodImpl(
    System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  string Borland.Vcl.IXMLNode.FindNamespaceURI(string TagOrPrefix)
  {
    return FindNamespaceURI(TagOrPrefix);
  }
  ///<inheritdoc/>
  [System.Runtime.CompilerServices.MethodImpl(
    System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  protected internal Borland.Vcl.IXMLNode FindNamespaceDecl([In] string 
    NamespaceURI)
  {
    return base.FindNamespaceDecl(NamespaceURI);
  }
  [System.Runtime.CompilerServices.MethodImpl(
    System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.FindNamespaceDecl(string 
    NamespaceURI)
  {
    return FindNamespaceDecl(NamespaceURI);
  }
  ///<inheritdoc/>
  [System.Runtime.CompilerServices.MethodImpl(
    System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  [return: OleVariant]
  protected internal object GetAttributeNS([In] string AttrName, [In] string 
    NamespaceURI)
  {
    return base.GetAttributeNS(AttrName, NamespaceURI);
  }
  [System.Runtime.CompilerServices.MethodImpl(
    System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  object Borland.Vcl.IXMLNode.GetAttributeNS(string AttrName, string 
    NamespaceURI)
  {
    return GetAttributeNS(AttrName, NamespaceURI);
  }
  ///<inheritdoc/>
  [System.Runtime.CompilerServices.MethodImpl(
    System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  protected internal bool HasAttribute([In] string Name)
  {
    return base.HasAttribute(Name);
  }
  [System.Runtime.CompilerServices.MethodImpl(
    System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  bool Borland.Vcl.IXMLNode.HasAttribute(string Name)
  {
    return HasAttribute(Name);
  }
  ///<inheritdoc/>
  [System.Runtime.CompilerServices.MethodImpl(
    System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  bool Borland.Vcl.IXMLNode.HasAttribute([In] string Name, [In] string 
    NamespaceURI)
  {
    // Like the four-argument AddChild, this two-argument call binds to the inherited HasAttribute
    // overload, because the only HasAttribute declared here takes a name alone.
    return HasAttribute(Name, NamespaceURI);
  }
  ///<inheritdoc/>
  [System.Runtime.CompilerServices.MethodImpl(
    System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  protected internal Borland.Vcl.IXMLNode NextSibling()
  {
    return base.NextSibling();
  }
  [System.Runtime.CompilerServices.MethodImpl(
    System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.NextSibling()
  {
    return NextSibling();
  }
  ///<inheritdoc/>
  [System.Runtime.CompilerServices.MethodImpl(
    System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  protected internal void Normalize()
  {
    base.Normalize();
    return;
  }
  [System.Runtime.CompilerServices.MethodImpl(
    System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  void Borland.Vcl.IXMLNode.Normalize()
  {
    Normalize();
    return;
  }
  ///<inheritdoc/>
  [System.Runtime.CompilerServices.MethodImpl(
    System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  protected internal Borland.Vcl.IXMLNode PreviousSibling()
  {
    return base.PreviousSibling();
  }
  [System.Runtime.CompilerServices.MethodImpl(
    System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.PreviousSibling()
  {
    return PreviousSibling();
  }
  ///<inheritdoc/>
  [System.Runtime.CompilerServices.MethodImpl(
    System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  protected internal void Resync()
  {
    base.Resync();
    return;
  }
  [System.Runtime.CompilerServices.MethodImpl(
    System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  void Borland.Vcl.IXMLNode.Resync()
  {
    Resync();
    return;
  }
  ///<inheritdoc/>
  [System.Runtime.CompilerServices.MethodImpl(
    System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  protected internal void SetAttributeNS([In] string AttrName, [In] string 
    NamespaceURI, [In, OleVariant] object Value)
  {
    base.SetAttributeNS(AttrName, NamespaceURI, Value);
    return;
  }
  [System.Runtime.CompilerServices.MethodImpl(
    System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  void Borland.Vcl.IXMLNode.SetAttributeNS(string AttrName, string 
    NamespaceURI, object Value)
  {
    SetAttributeNS(AttrName, NamespaceURI, Value);
    return;
  }
  ///<inheritdoc/>
  [System.Runtime.CompilerServices.MethodImpl(
    System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  protected internal void TransformNode([In] Borland.Vcl.IXMLNode stylesheet, 
    ref string output)
  {
    // output is passed by reference through both wrappers, so any value the base method assigns to
    // it reaches the original caller.
    base.TransformNode(stylesheet, ref output);
    return;
  }
  [System.Runtime.CompilerServices.MethodImpl(
    System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  void Borland.Vcl.IXMLNode.TransformNode(Borland.Vcl.IXMLNode stylesheet, 
    ref string output)
  {
    TransformNode(stylesheet, ref output);
    return;
  }
  [System.Runtime.CompilerServices.MethodImpl(
    System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  void IXMLNode.TransformNode([In] IXMLNode stylesheet, [In] IXMLDocument 
    output)
  {
    // This overload takes an IXMLDocument as output, not a string. No such TransformNode is
    // declared here, so the call binds to the inherited overload.
    TransformNode(stylesheet, output);
    return;
  }

} //end of class TXMLAnnotation

} //end of namespace Borland.Vcl
