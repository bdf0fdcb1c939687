/*
 * A node class for XML Schema documents that extends the general XML node with a lookup of the
 * schema definition enclosing it, and otherwise hands its work to the base TXMLNode. Most IXMLNode
 * members are implemented explicitly and forward to a protected internal method of the same name,
 * which in turn calls the base implementation, so behavior matches a plain TXMLNode. The schema
 * lookup walks up the parent chain each time it is asked, with no cached result. A nested factory
 * records this node type and a parent factory, and builds instances either around a DOM node or
 * hosted on another node. Static constructors chain so that creating the factory also initializes
 * this class and then the XmlSchema unit type.
 */
namespace Borland.Vcl
{
    using Borland.Delphi;
    using Borland.Delphi.Units;
    using Borland.Vcl.Units;
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Tagged with the unit name so the class is grouped with the XmlSchema unit; TXMLSchemaDef
    /// nodes are found among its ancestors by type, not by name or namespace.
    /// </summary>
    [TUnitName("Borland.Vcl.XmlSchema")]
    public class TXMLSchemaNode : TXMLNode, IXMLSchemaNode, IXMLNode
    {
        /// <summary>
        /// Walks from this node up through ParentNode until it meets a TXMLSchemaDef, so a node
        /// that is itself a schema definition returns itself. Example: for an element node under a
        /// complexType node under a schema definition, the loop steps twice and returns the schema
        /// definition. If the chain ends without one, aObj becomes null and the cast of null yields
        /// null, so callers must handle a null result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal TXMLSchemaDef SchemaObject()
        {
            // Typed as TXMLNode so the loop can hold any ancestor, not only schema nodes.
            TXMLNode aObj = this;
            while ((aObj != null) && !(aObj is TXMLSchemaDef))
            {
                aObj = aObj.ParentNode;
            }
            return (TXMLSchemaDef) aObj;
        }

        /// <summary>
        /// Returns the same object as SchemaObject, seen through its interface; null when the node
        /// has no TXMLSchemaDef ancestor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal IXMLSchemaDef GetSchemaDef()
        {
            IXMLSchemaDef aRetval = this.SchemaObject();
            return aRetval;
        }

        /// <summary>
        /// Explicit IXMLSchemaNode member, reached only through the interface, forwarding to the
        /// protected internal method.
        /// </summary>
        IXMLSchemaDef IXMLSchemaNode.GetSchemaDef()
        {
            return this.GetSchemaDef();
        }

        /// <summary>
        /// Recomputes on every read by walking the parent chain, so moving a node to another tree
        /// changes the result without any reset.
        /// </summary>
        protected internal IXMLSchemaDef SchemaDef
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetSchemaDef();
            }
        }

        /// <summary>
        /// Forces the XmlSchema type's class constructor to run before this class is used;
        /// RunClassConstructor does nothing if that constructor has already run.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static TXMLSchemaNode()
        {
            RuntimeHelpers.RunClassConstructor(typeof(XmlSchema).TypeHandle);
        }
        
        /// <summary>
        /// Wraps an existing DOM node; the parent and owner document are passed unchanged to the
        /// base constructor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TXMLSchemaNode([In] IDOMNode ADOMNode, [In] TXMLNode AParentNode, [In] TXMLDocument OwnerDoc) : base(ADOMNode, AParentNode, OwnerDoc)
        {
        }

        /// <summary>
        /// Hosted construction on another node, exposed under the identifier CreateHosted; Flag
        /// defaults to the zero value of the ConstructionFlag enum.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [TIdentifier("CreateHosted")]
        public TXMLSchemaNode(TXMLNode HostNode, [In, DefaultParameterValue(default(TXMLNode.ConstructionFlag))] TXMLNode.ConstructionFlag Flag) : base(HostNode, Flag)
        {
        }

        /// <summary>
        /// Each protected internal wrapper from here on calls the base method directly, and its
        /// explicit IXMLNode partner calls the wrapper, so interface callers and callers in the
        /// assembly reach the same base code.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: OleVariant]
        protected internal object GetAttribute([In] string AttrName)
        {
            return base.GetAttribute(AttrName);
        }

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

        /// <summary>
        /// IndexOrName is an OLE variant, so one parameter carries either a position or a child
        /// name; the base decides which.
        /// </summary>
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

        /// <summary>
        /// The value is returned as an OLE variant object and may hold any type the base produces.
        /// </summary>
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
        /// Value is passed through as an OLE variant without conversion here.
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

        /// <summary>
        /// Index defaults to -1; the value is handed to the base unchanged, which places the child.
        /// </summary>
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
        /// This class declares no four-argument AddChild, so the call binds to an inherited
        /// overload rather than to a local wrapper.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        IXMLNode IXMLNode.AddChild([In] string TagName, [In] string NamespaceURI, [DefaultParameterValue(false)] bool GenPrefix, [DefaultParameterValue(-1)] int Index)
        {
            return this.AddChild(TagName, NamespaceURI, GenPrefix, Index);
        }

        /// <summary>
        /// Deep is passed through; the base decides whether descendants are copied.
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

        /// <summary>
        /// Prefix and URI reach the base unchanged; no check is done here.
        /// </summary>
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

        /// <summary>
        /// Single-name form; the namespace-qualified form follows as a separate explicit member.
        /// </summary>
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
        /// No two-argument HasAttribute is declared here, so the call binds to an inherited
        /// overload.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        bool IXMLNode.HasAttribute([In] string Name, [In] string NamespaceURI)
        {
            return this.HasAttribute(Name, NamespaceURI);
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

        /// <summary>
        /// Delegates resynchronization to the base with no extra schema state to refresh, since the
        /// schema lookup is never cached.
        /// </summary>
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
        /// output is passed by reference, so the base's result string reaches the caller through
        /// the same variable.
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
        /// The local TransformNode takes a ref string, not a document, so this call binds to an
        /// inherited overload that writes into the output document.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void IXMLNode.TransformNode([In] IXMLNode stylesheet, [In] IXMLDocument output)
        {
            this.TransformNode(stylesheet, output);
        }

        /// <summary>
        /// Creates TXMLSchemaNode instances for the node-class mechanism; it is marked neither
        /// CLS-compliant nor visible to COM.
        /// </summary>
        [CLSCompliant(false), ComVisible(false)]
        public class SchemaNodeFactory : TXMLNode.XmlNodeClass
        {
            /// <summary>
            /// Shared factory, assigned once by the static constructor below.
            /// </summary>
            public static TXMLSchemaNode.SchemaNodeFactory Instance;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public SchemaNodeFactory()
            {
                // Records which runtime type this factory produces.
                base.FInstanceTypeHandle = typeof(TXMLSchemaNode).TypeHandle;
                // Links to the general node factory as parent, so lookups that walk factory
                // parents reach the base node class.
                base.FClassParent = TXMLNode.XmlNodeClass.SharedInstance;
            }

            /// <summary>
            /// Builds a node around an existing DOM node through the matching constructor; the
            /// result is typed object to satisfy the base signature.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override object CreateInstance([In] IDOMNode ADOMNode, [In] TXMLNode AParentNode, [In] TXMLDocument OwnerDoc)
            {
                object retval = new TXMLSchemaNode(ADOMNode, AParentNode, OwnerDoc);
                return retval;
            }

            /// <summary>
            /// Builds a hosted node; Flag keeps the same zero default as the hosted constructor.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override object CreateHostedInstance(TXMLNode HostNode, [In, DefaultParameterValue(default(TXMLNode.ConstructionFlag))] TXMLNode.ConstructionFlag Flag)
            {
                object retval = new TXMLSchemaNode(HostNode, Flag);
                return retval;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            static SchemaNodeFactory()
            {
                // Instance is assigned before TXMLSchemaNode is initialized, so the node class's
                // static setup runs with the factory already present.
                Instance = new TXMLSchemaNode.SchemaNodeFactory();
                // Runs the node class's static constructor, which in turn runs the XmlSchema
                // type's, so the whole chain is initialized once this factory is first touched.
                RuntimeHelpers.RunClassConstructor(typeof(TXMLSchemaNode).TypeHandle);
            }
        }

        /// <summary>
        /// Goes through the explicit interface method, which reaches the protected GetSchemaDef and
        /// then SchemaObject; null when no schema definition encloses the node.
        /// </summary>
        IXMLSchemaDef IXMLSchemaNode.SchemaDef
        {
            get { return ((IXMLSchemaNode)this).GetSchemaDef(); }
        }
    }
}
