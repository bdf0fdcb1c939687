using Borland.Vcl;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Xml;

namespace Borland.Vcl {
    /// <summary>
    /// Represents a ProcessingInstruction node.
    /// </summary>
    [Borland.Delphi.TUnitName("Borland.Vcl.ClrXmlDom")]
    public class TCLRDOMProcessingInstruction : TCLRDOMNode, IDOMProcessingInstruction, IDOMNode {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal XmlProcessingInstruction GetXmlProcessingInstruction() {
            // The constructor accepts any XmlNode, so this cast is where a node of another kind
            // fails, with InvalidCastException. It runs on every read of the target or data, not
            // once at construction.
            return (XmlProcessingInstruction)(object)CLRNode;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal string get_target() {
            return CLRProcessingInstruction.Target;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal string get_data() {
            return CLRProcessingInstruction.Data;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void set_data([In] string value) {
            // Writes through to the node inside its XmlDocument, and no copy is kept in this
            // wrapper. The next get_data, and any other reader of that node, sees the new text.
            CLRProcessingInstruction.Data = value;
        }
        /// <summary>
        /// Gets a reference to the internal CLR ProcessingInstruction object.
        /// </summary>
        [Browsable(false)]
        public XmlProcessingInstruction CLRProcessingInstruction {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                // Recomputed on every access by casting the wrapped node again; nothing is cached,
                // so a node of the wrong kind fails here each time, not once.
                return GetXmlProcessingInstruction();
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        static TCLRDOMProcessingInstruction() {
            // Forces the class constructor of Borland.Vcl.Units.ClrXmlDom to run before anything
            // in this class is used. The runtime runs a class constructor at most once, so
            // repeating this in each node class has no further effect after the first.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ClrXmlDom).TypeHandle);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TCLRDOMProcessingInstruction(XmlNode ANode)
            : base(ANode) {
        }
        /// <summary>
        /// The protected internal members from here on hide the same-named base members and only
        /// forward to them. A call through a TCLRDOMNode reference reaches the base directly, and a
        /// call through this class reaches these first, but both end in the same base code.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal string get_nodeName() {
            return base.get_nodeName();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal string get_nodeValue() {
            return base.get_nodeValue();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void set_nodeValue(string value) {
            base.set_nodeValue(value);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal ushort get_nodeType() {
            return base.get_nodeType();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal IDOMNode get_parentNode() {
            return base.get_parentNode();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal IDOMNodeList get_childNodes() {
            return base.get_childNodes();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal IDOMNode get_firstChild() {
            return base.get_firstChild();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal IDOMNode get_lastChild() {
            return base.get_lastChild();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal IDOMNode get_previousSibling() {
            return base.get_previousSibling();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal IDOMNode get_nextSibling() {
            return base.get_nextSibling();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal IDOMNamedNodeMap get_attributes() {
            return base.get_attributes();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal IDOMDocument get_ownerDocument() {
            return base.get_ownerDocument();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal string get_namespaceURI() {
            return base.get_namespaceURI();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal string get_prefix() {
            return base.get_prefix();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal string get_localName() {
            return base.get_localName();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal IDOMNode insertBefore([In] IDOMNode newChild, [In] IDOMNode refChild) {
            return base.insertBefore(newChild, refChild);
        }
        /// <summary>
        /// Explicit IDOMNode members send interface calls to the protected internal methods of this
        /// class, which forward to the base. Changing one of those methods therefore changes what
        /// IDOMNode callers see, but not callers holding a TCLRDOMNode reference.
        /// </summary>
        IDOMNode IDOMNode.insertBefore(IDOMNode newChild, IDOMNode refChild) {
            return this.insertBefore(newChild, refChild);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal IDOMNode replaceChild([In] IDOMNode newChild, [In] IDOMNode oldChild) {
            return base.replaceChild(newChild, oldChild);
        }
        IDOMNode IDOMNode.replaceChild(IDOMNode newChild, IDOMNode oldChild) {
            return this.replaceChild(newChild, oldChild);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal IDOMNode removeChild([In] IDOMNode childNode) {
            return base.removeChild(childNode);
        }
        IDOMNode IDOMNode.removeChild(IDOMNode childNode) {
            return this.removeChild(childNode);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal IDOMNode appendChild([In] IDOMNode newChild) {
            return base.appendChild(newChild);
        }
        IDOMNode IDOMNode.appendChild(IDOMNode newChild) {
            return this.appendChild(newChild);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal Borland.Delphi.WordBool hasChildNodes() {
            return base.hasChildNodes();
        }
        Borland.Delphi.WordBool IDOMNode.hasChildNodes() {
            return this.hasChildNodes();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal IDOMNode cloneNode(Borland.Delphi.WordBool deep) {
            return base.cloneNode(deep);
        }
        IDOMNode IDOMNode.cloneNode(Borland.Delphi.WordBool deep) {
            return this.cloneNode(deep);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void normalize() {
            base.normalize();
        }
        void IDOMNode.normalize() {
            this.normalize();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal Borland.Delphi.WordBool supports([In] string feature, [In] string version) {
            return base.supports(feature, version);
        }
        Borland.Delphi.WordBool IDOMNode.supports(string feature, string version) {
            return this.supports(feature, version);
        }

         /// <summary>
         /// Builds TCLRDOMProcessingInstruction wrappers from raw nodes. The shared object is
         /// Instance, created by the static constructor below.
         /// </summary>
         [ComVisible(false)]
         [CLSCompliant(false)]
       public class ProcessingInstructionFactory : TCLRDOMNode.NodeFactory {
            public static TCLRDOMProcessingInstruction.ProcessingInstructionFactory Instance;
            [MethodImpl(MethodImplOptions.NoInlining)]
            public ProcessingInstructionFactory() {
                // Records the wrapper type this factory produces. CreateNode below builds an
                // instance of this same type, and the two must stay in step.
                FInstanceTypeHandle = typeof(TCLRDOMProcessingInstruction).TypeHandle;
                // The base node factory reference is copied once here, so a later change to
                // NodeFactoryInstance is not seen by this factory.
                FClassParent = TCLRDOMNode.NodeFactory.NodeFactoryInstance;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            static ProcessingInstructionFactory() {
                // Instance is set before the wrapped class is initialized. If code reached from
                // that initialization reads Instance on this same thread, the runtime does not
                // wait for this static constructor to finish, so that code finds the factory
                // rather than null.
                Instance = new TCLRDOMProcessingInstruction.ProcessingInstructionFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TCLRDOMProcessingInstruction).TypeHandle);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override object CreateNode(XmlNode ANode) {
                // Any XmlNode is wrapped without checking its kind. A node that is not a
                // processing instruction is rejected only later, when its target or data is read.
                object a = new TCLRDOMProcessingInstruction(ANode);
                return a;
            }
        }
    
       }
    /// <summary>
    /// Wraps an entity-reference node. Unlike the processing-instruction wrapper it has no typed
    /// accessor and adds no behaviour of its own; every member forwards to TCLRDOMNode.
    /// </summary>
    [Borland.Delphi.TUnitName("Borland.Vcl.ClrXmlDom")]
    public class TCLRDOMEntityReference : TCLRDOMNode, IDOMEntityReference, IDOMNode {
        [MethodImpl(MethodImplOptions.NoInlining)]
        static TCLRDOMEntityReference() {
            // Runs the ClrXmlDom unit class constructor before this class is used, as the
            // processing-instruction wrapper does.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ClrXmlDom).TypeHandle);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TCLRDOMEntityReference(XmlNode ANode)
            : base(ANode) {
        }
        /// <summary>
        /// As in the processing-instruction wrapper, these members hide the base members of the
        /// same name and only forward to them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal string get_nodeName() {
            return base.get_nodeName();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal string get_nodeValue() {
            return base.get_nodeValue();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void set_nodeValue(string value) {
            base.set_nodeValue(value);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal ushort get_nodeType() {
            return base.get_nodeType();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal IDOMNode get_parentNode() {
            return base.get_parentNode();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal IDOMNodeList get_childNodes() {
            return base.get_childNodes();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal IDOMNode get_firstChild() {
            return base.get_firstChild();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal IDOMNode get_lastChild() {
            return base.get_lastChild();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal IDOMNode get_previousSibling() {
            return base.get_previousSibling();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal IDOMNode get_nextSibling() {
            return base.get_nextSibling();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal IDOMNamedNodeMap get_attributes() {
            return base.get_attributes();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal IDOMDocument get_ownerDocument() {
            return base.get_ownerDocument();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal string get_namespaceURI() {
            return base.get_namespaceURI();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal string get_prefix() {
            return base.get_prefix();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal string get_localName() {
            return base.get_localName();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal IDOMNode insertBefore([In] IDOMNode newChild, [In] IDOMNode refChild) {
            return base.insertBefore(newChild, refChild);
        }
        /// <summary>
        /// Explicit IDOMNode members route interface calls through the forwarding methods of this
        /// class, so IDOMNode callers and TCLRDOMNode callers reach the same base code.
        /// </summary>
        IDOMNode IDOMNode.insertBefore(IDOMNode newChild, IDOMNode refChild) {
            return this.insertBefore(newChild, refChild);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal IDOMNode replaceChild([In] IDOMNode newChild, [In] IDOMNode oldChild) {
            return base.replaceChild(newChild, oldChild);
        }
        IDOMNode IDOMNode.replaceChild(IDOMNode newChild, IDOMNode oldChild) {
            return this.replaceChild(newChild, oldChild);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal IDOMNode removeChild([In] IDOMNode childNode) {
            return base.removeChild(childNode);
        }
        IDOMNode IDOMNode.removeChild(IDOMNode childNode) {
            return this.removeChild(childNode);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal IDOMNode appendChild([In] IDOMNode newChild) {
            return base.appendChild(newChild);
        }
        IDOMNode IDOMNode.appendChild(IDOMNode newChild) {
            return this.appendChild(newChild);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal Borland.Delphi.WordBool hasChildNodes() {
            return base.hasChildNodes();
        }
        Borland.Delphi.WordBool IDOMNode.hasChildNodes() {
            return this.hasChildNodes();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal IDOMNode cloneNode(Borland.Delphi.WordBool deep) {
            return base.cloneNode(deep);
        }
        IDOMNode IDOMNode.cloneNode(Borland.Delphi.WordBool deep) {
            return this.cloneNode(deep);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void normalize() {
            base.normalize();
        }
        void IDOMNode.normalize() {
            this.normalize();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal Borland.Delphi.WordBool supports([In] string feature, [In] string version) {
            return base.supports(feature, version);
        }
        Borland.Delphi.WordBool IDOMNode.supports(string feature, string version) {
            return this.supports(feature, version);
        }

         /// <summary>
         /// Builds TCLRDOMEntityReference wrappers from raw nodes. The shared object is Instance,
         /// created by the static constructor below.
         /// </summary>
         [CLSCompliant(false)]
         [ComVisible(false)]
         public class EntityReferenceFactory : TCLRDOMNode.NodeFactory {
            public static TCLRDOMEntityReference.EntityReferenceFactory Instance;
            [MethodImpl(MethodImplOptions.NoInlining)]
            public EntityReferenceFactory() {
                // Must name the same type that CreateNode below constructs.
                FInstanceTypeHandle = typeof(TCLRDOMEntityReference).TypeHandle;
                FClassParent = TCLRDOMNode.NodeFactory.NodeFactoryInstance;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            static EntityReferenceFactory() {
                // Same order as in the processing-instruction factory: Instance is set first, so a
                // read of it during the entity-reference class initialization on this thread finds
                // the factory, not null.
                Instance = new TCLRDOMEntityReference.EntityReferenceFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TCLRDOMEntityReference).TypeHandle);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override object CreateNode(XmlNode ANode) {
                // No kind check is made, and this class never casts the node, so any XmlNode
                // passed here is wrapped and used as an entity reference.
                object a = new TCLRDOMEntityReference(ANode);
                return a;
            }
        }
    }
}
