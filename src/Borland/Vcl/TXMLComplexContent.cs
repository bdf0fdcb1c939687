/*
 * Wraps an XML schema node whose content is defined by one compositor child, which holds element
 * definitions, or by one group-reference child, and it also keeps collections of attribute
 * definitions and attribute groups. The compositor is found lazily: the first read of
 * CompositorNode, or of anything built on it, checks the children once and stores the result in
 * the Compositor, ContentModel and GroupRef fields. Later reads use those fields until
 * SetContentModel clears them and writes new ones. AfterConstruction must run first, because it
 * registers which node class wraps each child tag and creates the attribute collections. The
 * nested factory creates instances over a DOM node or hosted on another node, and most remaining
 * members pass straight to the base class.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;

namespace Borland.Vcl {
  /// <summary>
  /// Borland.Vcl.TXMLComplexContent
  /// </summary>
  [TUnitName("Borland.Vcl.XmlSchema")]
  public class TXMLComplexContent : TXMLSchemaNode , IXMLComplexContent, IXMLNode, IXMLSchemaNode {
      /// <summary>
      /// Class reference for the type Borland.Vcl.TXMLComplexContent.
      /// </summary>
      [CLSCompliant(false)][ComVisible(false)] public class ComplexContentFactory : Borland.Vcl.TXMLSchemaNode.SchemaNodeFactory {
        /// <summary>
        /// Single shared factory, assigned by the static constructor below, so it exists before any
        /// instance is created through the factory.
        /// </summary>
        public static TXMLComplexContent.ComplexContentFactory Instance230;

        /// <summary>
        /// Creates the class reference for type Borland.Vcl.TXMLComplexContent.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ComplexContentFactory(  )
        : base(  ) {
          Bootstrap.RuntimeInitializer.Initialize();

          // Records the concrete type this factory produces and links to the parent class's
          // factory, so the factory chain follows the class hierarchy.
          FInstanceTypeHandle = typeof( TXMLComplexContent ).TypeHandle;
          FClassParent = Borland.Vcl.TXMLSchemaNode.SchemaNodeFactory.Instance;
        }


        static ComplexContentFactory(  ) {
          Bootstrap.RuntimeInitializer.Initialize();

          // The singleton is assigned before the class constructor of TXMLComplexContent is forced
          // to run, and that constructor in turn forces initialization of the XmlSchema unit.
          Instance230 = new TXMLComplexContent.ComplexContentFactory(  );
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( Borland.Vcl.TXMLComplexContent ).TypeHandle );
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object CreateInstance( [In] IDOMNode ADOMNode, [In] TXMLNode AParentNode, [In] TXMLDocument OwnerDoc ) {
          // Builds a node that wraps an existing DOM node under the given parent and owner
          // document.
          return new Borland.Vcl.TXMLComplexContent( ADOMNode, AParentNode, OwnerDoc );
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object CreateHostedInstance( TXMLNode HostNode, [In][Optional][DefaultParameterValue(default(TXMLNode.ConstructionFlag))] TXMLNode.ConstructionFlag Flag ) {
          // Builds a node hosted on HostNode rather than one with its own DOM node; the
          // construction flag is passed through unchanged.
          return new Borland.Vcl.TXMLComplexContent( HostNode, Flag );
        }
      }
    /// <summary>
    /// Resolves the content model once and caches it. Legacy schemas get a sequence compositor
    /// hosted on this node. Otherwise an explicit compositor child is used, then a group reference
    /// child, and failing both an empty compositor. Every branch that assigns Compositor also
    /// assigns ContentModel, so the two stay consistent.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal IXMLElementCompositor GetCompositorNode() {
      if ( this.Compositor == null ) {
        // In legacy format no children are examined: the model is forced to sequence and the new
        // compositor is hosted on this node itself.
        if ( this.SchemaObject(  ).IsLegacyFormat ) {
          this.ContentModel = TContentModel.cmSequence;
          this.Compositor = new TXMLElementCompositor( this, default(TXMLNode.ConstructionFlag) );
        } 
        else {
          // FindNode searches by interface type, so a child is found here only if its tag was
          // registered to a compositor class in AfterConstruction.
          this.Compositor = (IXMLElementCompositor) this.ChildNodes.FindNode( typeof( IXMLElementCompositor ) );
          if ( this.Compositor != null ) {
            // The compositor's type is turned into a content model through a table indexed by the
            // enum's ordinal, so the table needs an entry for every CompositorType value.
            this.ContentModel = ContentModelLookup.CompositorTypeMap.ContentModels[ (int) this.Compositor.CompositorType ];
          } 
          else {
            this.GroupRef = (IXMLElementGroup) this.ChildNodes.FindNode( typeof( IXMLElementGroup ) );
            if ( this.GroupRef != null ) {
              // The compositor is borrowed from the referenced group, so ElementDefs,
              // ElementGroups and Compositors then report that group's contents.
              this.Compositor = this.GroupRef.CompositorNode;
              this.ContentModel = TContentModel.cmGroupRef;
            } 
            else {
              this.ContentModel = TContentModel.cmEmpty;
              // The empty compositor wraps this node's DOM node and has no parent, so it is not in
              // ChildNodes; SetContentModel relies on that null parent to skip removing it.
              this.Compositor = new TXMLElementCompositor(this.DOMNode, null, this.OwnerDocument );
            }
          }
        }
      }

      // Once Compositor is non-null, later calls return it without re-reading the children.
      return this.Compositor;
    }

    /// <summary>
    /// Explicit interface members like this one forward to the protected internal methods, so
    /// callers through IXMLComplexContent see the same lazy resolution.
    /// </summary>
    IXMLElementCompositor IXMLComplexContent.GetCompositorNode() {
      return GetCompositorNode(  );
    } 



    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal IXMLAttributeDefs GetAttributeDefs() {
      // Reads the collection created in AfterConstruction; it is null before that has run.
      return this.AttributeDefs;
    }

    IXMLAttributeDefs IXMLComplexContent.GetAttributeDefs() {
      return GetAttributeDefs(  );
    } 



    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal IXMLAttributeGroups GetAttributeGroups() {
      return this.AttributeGroups;
    }

    IXMLAttributeGroups IXMLComplexContent.GetAttributeGroups() {
      return GetAttributeGroups(  );
    } 



    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal IXMLElementCompositors GetCompositors() {
      // Goes through CompositorNode, so this triggers resolution; in the group-reference case it
      // returns the referenced group's compositors.
      return CompositorNode.Compositors;
    }

    IXMLElementCompositors IXMLComplexContent.GetCompositors() {
      return GetCompositors(  );
    } 



    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal TContentModel GetContentModel() {
      // The ContentModel field is only meaningful after resolution, so resolution is forced first.
      // For example, on a fresh node with one group reference child this sets cmGroupRef before
      // returning it.
      if ( this.Compositor == null ) {
        GetCompositorNode(  );
      }
      return this.ContentModel;
    }

    TContentModel IXMLComplexContent.GetContentModel() {
      return GetContentModel(  );
    } 



    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal IXMLElementDefs GetElementDefs() {
      // Element definitions always come from the resolved compositor, never from this node's own
      // children.
      return CompositorNode.ElementDefs;
    }

    IXMLElementDefs IXMLComplexContent.GetElementDefs() {
      return GetElementDefs(  );
    } 



    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal IXMLElementGroups GetElementGroups() {
      return CompositorNode.ElementGroups;
    }

    IXMLElementGroups IXMLComplexContent.GetElementGroups() {
      return GetElementGroups(  );
    } 



    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal IXMLElementGroup GetGroupRef() {
      // Reads the field directly without forcing resolution, so it stays null until CompositorNode
      // or GetContentModel has been read, and it is null whenever the model is not a group
      // reference.
      return this.GroupRef;
    }

    IXMLElementGroup IXMLComplexContent.GetGroupRef() {
      return GetGroupRef(  );
    } 



    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal void SetContentModel( [In] TContentModel Value ) {
      // Comparing against GetContentModel, not the field, makes sure the current model has been
      // resolved before it is replaced; setting the same value does nothing.
      if ( Value != GetContentModel(  ) ) {
        // Detaches the old compositor from whatever node holds it, or removes the group reference
        // child. The detached empty compositor has no parent, so only the reference is dropped.
        if ( this.CompositorNode != null ) {
          if ( this.ContentModel == TContentModel.cmGroupRef ) {
            // Only the group reference child is removed; the compositor it supplied belongs to the
            // referenced group and is left alone.
            this.ChildNodes.Remove( this.GroupRef );
            this.GroupRef = null;
          }
          else if ( this.CompositorNode.ParentNode != null ) {
            this.CompositorNode.ParentNode.ChildNodes.Remove( this.CompositorNode );
          }
          // Clearing the cache means that, when the new value is cmEmpty, the next read resolves
          // again from the remaining children.
          this.Compositor = null;
        }
        if ( Value != TContentModel.cmEmpty ) {
          // The tag name is picked from a template table by the enum's ordinal and added at the
          // end (-1) in this node's namespace without a generated prefix. The cast expects the
          // class registered for that tag to implement IXMLElementCompositor.
          this.Compositor = (IXMLElementCompositor) AddChild( NodeTemplates.ContentModelTemplates.TagNames[ (int) Value ], GetNamespaceURI(  ), false, -1 );
        }
        // GroupRef is not set here even for cmGroupRef; only resolution in GetCompositorNode fills
        // it.
        this.ContentModel = Value;
      }
    }

    void IXMLComplexContent.SetContentModel( TContentModel Value ) {
      SetContentModel( Value );
    } 

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override  void AfterConstruction(  ) {
      // The six tag names pair by index with the six node classes below, so both arrays must keep
      // the same length and order: index 0 is an element group, 1 to 3 are compositors, 4 is an
      // attribute definition and 5 an attribute group.
      string[] tagNames = new string[ 6 ];
      tagNames[ 0 ] = Strings.ResourceStrings.ResolveString( 636906 );
      tagNames[ 1 ] = Strings.ResourceStrings.ResolveString( 636920 );
      tagNames[ 2 ] = Strings.ResourceStrings.ResolveString( 636930 );
      tagNames[ 3 ] = Strings.ResourceStrings.ResolveString( 636946 );
      tagNames[ 4 ] = Strings.ResourceStrings.ResolveString( 636966 );
      tagNames[ 5 ] = Strings.ResourceStrings.ResolveString( 636988 );

      TXMLNode.XmlNodeClass[] nodeClasses = new TXMLNode.XmlNodeClass[ 6 ];
      nodeClasses[ 0 ] = TXMLElementGroup.ElementGroupFactory.Instance235;
      nodeClasses[ 1 ] = TXMLElementCompositor.ElementCompositorFactory.Instance233;
      nodeClasses[ 2 ] = Borland.Vcl.TXMLElementCompositor.ElementCompositorFactory.Instance233;
      nodeClasses[ 3 ] = Borland.Vcl.TXMLElementCompositor.ElementCompositorFactory.Instance233;
      nodeClasses[ 4 ] = Borland.Vcl.TXMLAttributeDef.AttributeDefFactory.Instance227;
      nodeClasses[ 5 ] = Borland.Vcl.TXMLAttributeGroup.AttributeGroupFactory.Instance228;

      // Registering these pairs makes children with those tags get wrapped in the matching
      // classes, which the type-based FindNode calls in GetCompositorNode depend on.
      RegisterChildNodes( tagNames, nodeClasses );
      // Each collection is tied to an item interface and a resolved tag name, and it is created
      // before the base AfterConstruction runs.
      this.AttributeDefs = (IXMLAttributeDefs) CreateCollection( TXMLAttributeDefs.AttributeDefsFactory.Instance, typeof( Borland.Vcl.IXMLAttributeDef ), Strings.ResourceStrings.ResolveString( 637020 ), "" );
      this.AttributeGroups = (IXMLAttributeGroups) CreateCollection( TXMLAttributeGroups.AttributeGroupsFactory.Instance, typeof( Borland.Vcl.IXMLAttributeGroup ), Strings.ResourceStrings.ResolveString( 637042 ), "" );
      // The base step runs last, after this node's registrations and collections are in place.
      base.AfterConstruction(  ); 
    }
    [Browsable(false)]
    public IXMLElementCompositor CompositorNode {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { 
        return GetCompositorNode(  );
      } 
    }
    static TXMLComplexContent(  ) {
      Bootstrap.RuntimeInitializer.Initialize(  );
      // Forces the XmlSchema unit's class constructor to run before any instance of this type is
      // used.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( Borland.Vcl.Units.XmlSchema ).TypeHandle );
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public TXMLComplexContent([In] IDOMNode ADOMNode, [In] TXMLNode AParentNode, [In] TXMLDocument OwnerDoc)
    : base( ADOMNode, AParentNode, OwnerDoc ) {
      Bootstrap.RuntimeInitializer.Initialize(  );
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    [TIdentifier("CreateHosted")]
    public TXMLComplexContent(TXMLNode HostNode, [In][Optional][DefaultParameterValue(default(TXMLNode.ConstructionFlag))] TXMLNode.ConstructionFlag Flag)
    : base( HostNode, Flag ) {
      Bootstrap.RuntimeInitializer.Initialize(  );
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal IXMLSchemaDef GetSchemaDef() {
      // From here on, each protected internal member hides the base member with new and gives the
      // base result unchanged; the paired explicit implementations re-expose them through
      // IXMLSchemaNode and IXMLNode.
      return base.GetSchemaDef();
    }

    IXMLSchemaDef IXMLSchemaNode.GetSchemaDef() {
      return GetSchemaDef(  );
    } 



    [MethodImpl(MethodImplOptions.NoInlining)]
    [return: OleVariant]
    protected internal new object GetAttribute( [In] string AttrName ) {
      return base.GetAttribute( AttrName );
    }

    object IXMLNode.GetAttribute( string AttrName ) {
      return GetAttribute( AttrName );
    } 

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal new IXMLNodeList GetAttributeNodes() {
      return base.GetAttributeNodes();
    }

    IXMLNodeList IXMLNode.GetAttributeNodes() {
      return GetAttributeNodes(  );
    } 

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal new IXMLNodeList GetChildNodes() {
      return base.GetChildNodes();
    }

    IXMLNodeList IXMLNode.GetChildNodes() {
      return GetChildNodes(  );
    } 



    [MethodImpl(MethodImplOptions.NoInlining)]
    [return: OleVariant]
    protected internal new object GetChildValue( [In][OleVariant] object IndexOrName ) {
      return base.GetChildValue( IndexOrName );
    }

    object IXMLNode.GetChildValue( object IndexOrName ) {
      return GetChildValue( IndexOrName );
    } 



    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal new IXMLNodeCollection GetCollection() {
      return base.GetCollection(  );
    }

    IXMLNodeCollection IXMLNode.GetCollection() {
      return GetCollection(  );
    } 

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal new IDOMNode GetDOMNode() {
      return base.GetDOMNode();
    }

    IDOMNode IXMLNode.GetDOMNode() {
      return GetDOMNode(  );
    } 

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal new bool GetHasChildNodes() {
      return base.GetHasChildNodes(  );
    }

    bool IXMLNode.GetHasChildNodes() {
      return GetHasChildNodes(  );
    } 

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal new bool GetIsTextElement() {
      return base.GetIsTextElement();
    }

    bool IXMLNode.GetIsTextElement() {
      return GetIsTextElement(  );
    } 

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal new string GetLocalName() {
      return base.GetLocalName(  );
    }

    string IXMLNode.GetLocalName() {
      return GetLocalName(  );
    } 

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal new string GetNamespaceURI() {
      return base.GetNamespaceURI();
    }

    string IXMLNode.GetNamespaceURI() {
      return GetNamespaceURI(  );
    } 

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal new string GetNodeName() {
      return base.GetNodeName();
    }

    string IXMLNode.GetNodeName() {
      return GetNodeName(  );
    } 

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal new TNodeType GetNodeType() {
      return base.GetNodeType();
    }

    TNodeType IXMLNode.GetNodeType() {
      return GetNodeType(  );
    } 



    [MethodImpl(MethodImplOptions.NoInlining)]
    [return: OleVariant]
    protected internal new object GetNodeValue() {
      return base.GetNodeValue(  );
    }

    object IXMLNode.GetNodeValue() {
      return GetNodeValue(  );
    } 

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal new IXMLDocument GetOwnerDocument() {
      return base.GetOwnerDocument();
    }

    IXMLDocument IXMLNode.GetOwnerDocument() {
      return GetOwnerDocument(  );
    } 

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal new IXMLNode GetParentNode() {
      return base.GetParentNode();
    }

    IXMLNode IXMLNode.GetParentNode() {
      return GetParentNode(  );
    } 

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal new string GetPrefix() {
      return base.GetPrefix();
    }

    string IXMLNode.GetPrefix() {
      return GetPrefix(  );
    } 

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal new bool GetReadOnly() {
      return base.GetReadOnly();
    }

    bool IXMLNode.GetReadOnly() {
      return GetReadOnly(  );
    } 

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal new string GetText() {
      return base.GetText();
    }

    string IXMLNode.GetText() {
      return GetText(  );
    } 

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal new string GetXML() {
      return base.GetXML();
    }

    string IXMLNode.GetXML() {
      return GetXML(  );
    } 



    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal new void SetAttribute( [In] string AttrName, [In][OleVariant] object Value ) {
      base.SetAttribute( AttrName, Value );
    }

    void IXMLNode.SetAttribute( string AttrName, object Value ) {
      SetAttribute( AttrName, Value );
    } 



    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal new void SetChildValue( [In][OleVariant] object IndexOrName, [In][OleVariant] object Value ) {
      base.SetChildValue( IndexOrName, Value );
    }

    void IXMLNode.SetChildValue( object IndexOrName, object Value ) {
      SetChildValue( IndexOrName, Value );
    } 



    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal new void SetNodeValue( [In][OleVariant] object Value ) {
      base.SetNodeValue( Value );
    }

    void IXMLNode.SetNodeValue( object Value ) {
      SetNodeValue( Value );
    } 

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal new void SetReadOnly( [In] bool Value ) {
      base.SetReadOnly( Value );
    }

    void IXMLNode.SetReadOnly( bool Value ) {
      SetReadOnly( Value );
    } 

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal new void SetText( [In] string Value ) {
      base.SetText( Value );
    }

    void IXMLNode.SetText( string Value ) {
      SetText( Value );
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal new IXMLNode AddChild( [In] string TagName, [In][Optional][DefaultParameterValue(-1)] int Index ) {
      return base.AddChild( TagName, Index );
    }

    IXMLNode IXMLNode.AddChild( string TagName, int Index ) {
      return AddChild( TagName, Index );
    } 

    [MethodImpl(MethodImplOptions.NoInlining)]
    IXMLNode IXMLNode.AddChild( [In] string TagName, [In] string NamespaceURI, [In][Optional][DefaultParameterValue(false)] bool GenPrefix, [In][Optional][DefaultParameterValue(-1)] int Index ) {
      // This four-argument form calls the base directly; SetContentModel's four-argument AddChild
      // call also reaches the base overload, since the local one takes two arguments.
      return base.AddChild( TagName, NamespaceURI, GenPrefix, Index );
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal new IXMLNode CloneNode( bool Deep ) {
      return base.CloneNode( Deep );
    }

    IXMLNode IXMLNode.CloneNode( bool Deep ) {
      return CloneNode( Deep );
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal new void DeclareNamespace( [In] string Prefix, [In] string URI ) {
      base.DeclareNamespace( Prefix, URI );
    }

    void IXMLNode.DeclareNamespace( string Prefix, string URI ) {
      DeclareNamespace( Prefix, URI );
    } 

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal new string FindNamespaceURI( [In] string TagOrPrefix ) {
      return base.FindNamespaceURI( TagOrPrefix );
    }

    string IXMLNode.FindNamespaceURI( string TagOrPrefix ) {
      return FindNamespaceURI( TagOrPrefix );
    } 

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal new IXMLNode FindNamespaceDecl( [In] string NamespaceURI ) {
      return base.FindNamespaceDecl( NamespaceURI );
    }

    IXMLNode IXMLNode.FindNamespaceDecl( string NamespaceURI ) {
      return FindNamespaceDecl( NamespaceURI );
    }



    [MethodImpl(MethodImplOptions.NoInlining)]
    [return: OleVariant]
    protected internal new object GetAttributeNS( [In] string AttrName, [In] string NamespaceURI ) {
      return base.GetAttributeNS( AttrName, NamespaceURI );
    }

    object IXMLNode.GetAttributeNS( string AttrName, string NamespaceURI ) {
      return GetAttributeNS( AttrName, NamespaceURI );
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal new bool HasAttribute( [In] string Name ) {
      return base.HasAttribute( Name );
    }

    bool IXMLNode.HasAttribute( string Name ) {
      return HasAttribute( Name );
    } 

    [MethodImpl(MethodImplOptions.NoInlining)]
    bool IXMLNode.HasAttribute( [In] string Name,  [In] string NamespaceURI ) {
      // No local two-argument HasAttribute is declared, so this call reaches the base overload.
      return HasAttribute( Name, NamespaceURI );
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal new IXMLNode NextSibling() {
      return base.NextSibling();
    }

    IXMLNode IXMLNode.NextSibling() {
      return NextSibling(  );
    } 

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal new void Normalize() {
      base.Normalize();
    }

    void IXMLNode.Normalize() {
      Normalize(  );
    } 

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal new IXMLNode PreviousSibling() {
      return base.PreviousSibling();
    }

    IXMLNode IXMLNode.PreviousSibling() {
      return PreviousSibling(  );
    } 

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal new void Resync() {
      base.Resync();
    }

    void IXMLNode.Resync() {
      Resync(  );
    } 



    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal new void SetAttributeNS( [In] string AttrName, [In] string NamespaceURI, [In][OleVariant] object Value ) {
      base.SetAttributeNS( AttrName, NamespaceURI, Value );
    }

    void IXMLNode.SetAttributeNS( string AttrName, string NamespaceURI, object Value ) {
      SetAttributeNS( AttrName, NamespaceURI, Value );
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal new void TransformNode( [In] IXMLNode stylesheet, ref string output ) {
      base.TransformNode( stylesheet, ref output );
    }

    void IXMLNode.TransformNode( [In] IXMLNode stylesheet, ref string output ) {
      TransformNode( stylesheet, ref output );
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    void IXMLNode.TransformNode([In] IXMLNode stylesheet, [In] IXMLDocument output) {
      // With an IXMLDocument output this call reaches the base overload, since the local
      // TransformNode takes a string reference.
      TransformNode(stylesheet, output);
    }
    /// <summary>
    /// Created in AfterConstruction and only read afterwards.
    /// </summary>
    internal IXMLAttributeDefs AttributeDefs;
    internal IXMLAttributeGroups AttributeGroups;
    /// <summary>
    /// Cache for the resolved compositor; null means resolution has not run or SetContentModel
    /// cleared it.
    /// </summary>
    internal IXMLElementCompositor Compositor;
    /// <summary>
    /// Valid only after Compositor is resolved or after SetContentModel assigns it; read it through
    /// GetContentModel.
    /// </summary>
    internal TContentModel ContentModel;
    /// <summary>
    /// Set only when resolution finds a group reference child, and cleared when SetContentModel
    /// moves away from cmGroupRef.
    /// </summary>
    internal IXMLElementGroup GroupRef;
  }
}
