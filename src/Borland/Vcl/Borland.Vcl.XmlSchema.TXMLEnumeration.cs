using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
namespace Borland.Vcl
{
    /// <summary>
    /// <para>
    ///   The enumeration interface defines a literal enumeration, and operations
    ///   to set and get its value.
    /// </para>
    /// <para>
    ///   This is defined in the 2001 XML Schema standard.
    /// </para>
    /// <para>
    ///   The XSD enumeration defines just one attribute for setting the data. The 
    ///   Get/SetValue calls uses the attribute.
    /// </para>
    /// </summary>
    [TUnitName("Borland.Vcl.XmlSchema")]
    public class TXMLEnumeration : TXMLSchemaNode, IXMLEnumeration, IXMLNode, IXMLSchemaNode
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: Variant]
        protected internal virtual object GetValue()
        {
            // The attribute name comes from the resource string table by id rather than from a
            // literal, so changing the id changes which attribute is read. The value is returned
            // as the base node gives it, with no conversion.
            return GetAttribute(Strings.ResourceStrings.ResolveString(638220));
        }

        /// <summary>
        /// Interface callers are routed through the virtual GetValue, so a subclass override is
        /// honoured when the node is reached through IXMLEnumeration.
        /// </summary>
        object IXMLEnumeration.GetValue()
        {
            return this.GetValue();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void SetValue([In][Variant] object Value)
        {
            // The attribute name is resolved from the resource table by id on every call. Value is
            // handed to SetAttribute untouched, so any conversion to text happens in the shared
            // node code.
            SetAttribute(Strings.ResourceStrings.ResolveString(638234), Value);
        }

        /// <summary>
        /// Routes interface calls through the virtual SetValue so subclass overrides also apply to
        /// callers holding IXMLEnumeration.
        /// </summary>
        void IXMLEnumeration.SetValue(object Value)
        {
            this.SetValue(Value);
        }
        [CLSCompliant(false)]
        [global::System.Runtime.InteropServices.ComVisible(false)]
        public class EnumerationNodeFactory : TXMLSchemaNode.SchemaNodeFactory
        {
            /// <summary>
            /// This is the single shared factory, created by the static constructor below. Creating
            /// more factories with the constructor gives separate objects with the same settings.
            /// </summary>
            public static TXMLEnumeration.EnumerationNodeFactory Instance236;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public EnumerationNodeFactory()
            {
                // The factory records which type it builds and which factory is its parent. A
                // lookup that misses here can then fall back to the general schema node factory.
                FInstanceTypeHandle = typeof(TXMLEnumeration).TypeHandle;
                FClassParent = TXMLSchemaNode.SchemaNodeFactory.Instance;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            static EnumerationNodeFactory()
            {
                // The singleton is assigned before the node class's static constructor is forced
                // to run below. Any code reached from that constructor therefore already sees a
                // non-null Instance236.
                Instance236 = new TXMLEnumeration.EnumerationNodeFactory();
                // This forces TXMLEnumeration's static initialization, which in turn forces
                // XmlSchema's, before the factory is used. The runtime runs a class constructor at
                // most once, so this does nothing if it has already run.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TXMLEnumeration).TypeHandle);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override object CreateInstance([In] IDOMNode ADOMNode, [In] TXMLNode AParentNode, [In] TXMLDocument OwnerDoc)
            {
                // Wraps an existing DOM node. Parent and owner document are passed through
                // unchecked, so the caller keeps the node consistent with its document.
                object Result = new TXMLEnumeration(ADOMNode, AParentNode, OwnerDoc);
                return Result;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override object CreateHostedInstance(TXMLNode HostNode, [In, DefaultParameterValue(TXMLNode.ConstructionFlag.None)] TXMLNode.ConstructionFlag NodeType)
            {
                // Builds a node hosted on an existing TXMLNode instead of on a DOM node. NodeType
                // defaults to None when the caller leaves it out.
                object Result = new TXMLEnumeration(HostNode, NodeType);
                return Result;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static TXMLEnumeration()
        {
            // This forces the XmlSchema unit's static initialization before any TXMLEnumeration
            // member runs. This matters to the schema node behaviour this class depends on. It
            // runs at most once per type.
            RuntimeHelpers.RunClassConstructor(typeof(XmlSchema).TypeHandle);
        }

        /// <summary>
        /// <para>
        ///   TXMLEnumeration.Create
        /// </para>
        /// <para>
        ///   Description: Constructor
        /// </para>
        /// <para>
        ///   Initializes an instance of a TXMLEnumeration.
        /// </para>
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TXMLEnumeration([In] IDOMNode ADOMNode, [In] TXMLNode AParentNode, [In] TXMLDocument OwnerDoc)
            : base(ADOMNode, AParentNode, OwnerDoc)
        {
        }

        /// <summary>
        /// This constructor is exposed under the identifier CreateHosted. It pairs with
        /// CreateHostedInstance in the factory, and both default NodeType to None.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [TIdentifier("CreateHosted")]
        public TXMLEnumeration(TXMLNode HostNode, [In, DefaultParameterValue(TXMLNode.ConstructionFlag.None)] TXMLNode.ConstructionFlag NodeType)
            : base(HostNode, NodeType)
        {
        }

        /// <summary>
        /// From here down, each member forwards to the shared schema node code with no extra logic.
        /// The explicit interface implementation that follows each one sends interface calls
        /// through this class's member rather than straight to the base.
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

        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: OleVariant]
        protected internal object GetAttribute([In] string AttrName)
        {
            // GetValue reads through this member, so changes here also change what
            // IXMLEnumeration.GetValue returns.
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

        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: OleVariant]
        protected internal object GetChildValue([In][OleVariant]object IndexOrName)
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

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void SetAttribute([In] string AttrName, [In][OleVariant]object Value)
        {
            // Callers through IXMLNode.SetAttribute and SetValue both end up here, so any
            // behaviour added here affects both paths.
            base.SetAttribute(AttrName, Value);
        }

        void IXMLNode.SetAttribute(string AttrName, object Value)
        {
            this.SetAttribute(AttrName, Value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void SetChildValue([In][OleVariant]object IndexOrName, [In][OleVariant]object Value)
        {
            base.SetChildValue(IndexOrName, Value);
        }

        void IXMLNode.SetChildValue(object IndexOrName, object Value)
        {
            this.SetChildValue(IndexOrName, Value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void SetNodeValue([In][OleVariant]object Value)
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
        /// <para>
        ///   TXMLEnumeration.AddChild
        /// </para>
        /// <para>
        ///   Description: Overloaded
        /// </para>
        /// <para>
        ///   Adds a new node as a child node.
        /// </para>
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal IXMLNode AddChild([In] string TagName, [DefaultParameterValue(-1)] int Index)
        {
            // Index defaults to -1 and is passed through unchanged. What -1 means is decided by
            // the base AddChild.
            return base.AddChild(TagName, Index);
        }

        IXMLNode IXMLNode.AddChild(string TagName, int Index)
        {
            return this.AddChild(TagName, Index);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        IXMLNode IXMLNode.AddChild([In] string TagName, [In] string NamespaceURI, [DefaultParameterValue(false)] bool GenPrefix, [DefaultParameterValue(-1)] int Index)
        {
            // No four-argument AddChild is declared in this class, so this call binds to the
            // inherited overload. It does not recurse into this explicit implementation.
            return AddChild(TagName, NamespaceURI, GenPrefix, Index);
        }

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

        /// <summary>
        /// <para>
        ///   TXMLEnumeration.GetAttributeNS
        /// </para>
        /// <para>
        ///   Description: Interface_ops
        /// </para>
        /// <para>
        ///   Use this method to retrieve the value of an attribute with the supplied local
        ///   name and namespace URI.
        /// </para>
        /// </summary>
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

        [MethodImpl(MethodImplOptions.NoInlining)]
        bool IXMLNode.HasAttribute([In] string Name, [In] string NamespaceURI)
        {
            // Only a one-argument HasAttribute is declared here, so the two-argument call binds to
            // the inherited overload, not back to this method.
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
        protected internal void SetAttributeNS([In] string AttrName, [In] string NamespaceURI, [In][OleVariant]object Value)
        {
            base.SetAttributeNS(AttrName, NamespaceURI, Value);
        }

        void IXMLNode.SetAttributeNS(string AttrName, string NamespaceURI, object Value)
        {
            this.SetAttributeNS(AttrName, NamespaceURI, Value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void TransformNode([In] IXMLNode stylesheet, ref string output)
        {
            base.TransformNode(stylesheet, ref output);
        }

        void IXMLNode.TransformNode(IXMLNode stylesheet, ref string output)
        {
            this.TransformNode(stylesheet, ref output);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void IXMLNode.TransformNode([In] IXMLNode stylesheet, [In] IXMLDocument output)
        {
            // This class's TransformNode takes a ref string, so this call with an IXMLDocument
            // output binds to the inherited overload and does not recurse.
            TransformNode(stylesheet, output);
        }


        object IXMLEnumeration.Value
        {
            get { return ((IXMLEnumeration)this).GetValue(); }
            set { ((IXMLEnumeration)this).SetValue(value); }
        }
    }
}
