namespace Borland.Vcl {
    using global::System;
    using global::System.ComponentModel;
    using global::System.Runtime.CompilerServices;
    using global::System.Runtime.InteropServices;
    using global::System.Xml;
    using global::Borland.Delphi;
    using Borland.Vcl.Units;
    /// <summary>
    ///   <para>
    ///     This is the DomDoctype class implementation based on the CLR xml document structure
    ///   </para>
    /// </summary>
    [TUnitName("Borland.Vcl.ClrXmlDom")]
    public class TCLRDOMDocumentType : TCLRDOMNode, IDOMDocumentType, IDOMNode {
        /// <summary>
        /// Cached wrappers for the DTD's entities and notations. Each stays null until its getter
        /// is first called and is never cleared afterwards.
        /// </summary>
        internal global::Borland.Vcl.IDOMNamedNodeMap entityMap;
        internal global::Borland.Vcl.IDOMNamedNodeMap notationMap;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal XmlDocumentType GetClrDocumentType() {
            // The direct cast throws InvalidCastException when the wrapped node is not an
            // XmlDocumentType. A null CLRNode passes the cast as null, and the getters that
            // dereference CLRDocumentType then throw NullReferenceException.
            return (XmlDocumentType)CLRNode;
        }
        /// <summary>
        ///   <para>
        ///     Return the name of the document type
        ///   </para>
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal new string get_name() {
            return CLRDocumentType.Name;
        }
        /// <summary>
        ///   <para>
        ///     Returns the entities defined in the DTD
        ///   </para>
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal new global::Borland.Vcl.IDOMNamedNodeMap get_entities() {
            // The entity wrapper is built on the first request and kept. Later calls return the
            // same IDOMNamedNodeMap object instead of wrapping Entities again.
            if ((entityMap == null)) {
                entityMap = Borland.Vcl.Units.ClrXmlDom.WrapNamedNodeMap(CLRDocumentType.Entities);
            }
            return entityMap;
        }
        /// <summary>
        ///   <para>
        ///     Returns the notations defined in the DTD
        ///   </para>
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal new global::Borland.Vcl.IDOMNamedNodeMap get_notations() {
            // Works the same way as get_entities. The notation wrapper is created once and reused
            // on every later call.
            if ((notationMap == null)) {
                notationMap = Borland.Vcl.Units.ClrXmlDom.WrapNamedNodeMap(CLRDocumentType.Notations);
            }
            return notationMap;
        }
        /// <summary>
        ///   <para>
        ///     Retrieve the public identifier of the external subset
        ///   </para>
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal new string get_publicId() {
            return CLRDocumentType.PublicId;
        }
        /// <summary>
        ///   <para>
        ///     Retrieve the system identifier of the external subset
        ///   </para>
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal new string get_systemId() {
            return CLRDocumentType.SystemId;
        }
        /// <summary>
        ///   <para>
        ///     Retrieve the internal subset as a string
        ///   </para>
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal new string get_internalSubset() {
            return CLRDocumentType.InternalSubset;
        }
        /// <summary>
        ///   <para>
        ///     Return the native CLR DOM instance of the current DOM interface
        ///   </para>
        /// </summary>
        [Browsable(false)]
        public XmlDocumentType CLRDocumentType {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                // The cast runs on every read, and nothing is cached at this level.
                return GetClrDocumentType();
            }
        }
        /// <summary>
        ///   <para>
        ///     Initailizes a new instance of Borland.Vcl.TCLRDOMDocumentType
        ///   </para>
        /// </summary>
        /// <param name="ANode">
        ///   <para>
        ///     The native CLR DOM instance which is fundamental for this instance
        ///   </para>
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TCLRDOMDocumentType(XmlNode ANode) : 
                base(ANode) {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        static TCLRDOMDocumentType() {
            // Forces the ClrXmlDom unit's class constructor to run before this class is first
            // used, so the unit's static setup is always in place ahead of any instance.
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.ClrXmlDom).TypeHandle);
        }
        /// <summary>
        /// The get_/set_ members from here down hide the TCLRDOMNode members with "new" and forward
        /// to them unchanged. They add no behaviour of their own.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal new string get_nodeName() {
            return base.get_nodeName();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal new string get_nodeValue() {
            return base.get_nodeValue();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal new void set_nodeValue(string value) {
            base.set_nodeValue(value);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal new ushort get_nodeType() {
            return base.get_nodeType();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal new IDOMNode get_parentNode() {
            return base.get_parentNode();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal new IDOMNodeList get_childNodes() {
            return base.get_childNodes();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal new IDOMNode get_firstChild() {
            return base.get_firstChild();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal new IDOMNode get_lastChild() {
            return base.get_lastChild();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal new IDOMNode get_previousSibling() {
            return base.get_previousSibling();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal new IDOMNode get_nextSibling() {
            return base.get_nextSibling();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal new IDOMNamedNodeMap get_attributes() {
            return base.get_attributes();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal new IDOMDocument get_ownerDocument() {
            return base.get_ownerDocument();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal new string get_namespaceURI() {
            return base.get_namespaceURI();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal new string get_prefix() {
            return base.get_prefix();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal new string get_localName() {
            return base.get_localName();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal new IDOMNode insertBefore([In] IDOMNode newChild, [In] IDOMNode refChild) {
            return base.insertBefore(newChild, refChild);
        }
        /// <summary>
        /// This explicit IDOMNode implementation forwards calls made through the interface to the
        /// hiding method above, which in turn defers to TCLRDOMNode. The same pattern repeats for
        /// each interface method below.
        /// </summary>
        IDOMNode IDOMNode.insertBefore(IDOMNode newChild, IDOMNode refChild) {
            return this.insertBefore(newChild, refChild);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal new IDOMNode replaceChild([In] IDOMNode newChild, [In] IDOMNode oldChild) {
            return base.replaceChild(newChild, oldChild);
        }
        IDOMNode IDOMNode.replaceChild(IDOMNode newChild, IDOMNode oldChild) {
            return this.replaceChild(newChild, oldChild);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal new IDOMNode removeChild([In] IDOMNode childNode) {
            return base.removeChild(childNode);
        }
        IDOMNode IDOMNode.removeChild(IDOMNode childNode) {
            return this.removeChild(childNode);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal new IDOMNode appendChild([In] IDOMNode newChild) {
            return base.appendChild(newChild);
        }
        IDOMNode IDOMNode.appendChild(IDOMNode newChild) {
            return this.appendChild(newChild);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal new WordBool hasChildNodes() {
            return base.hasChildNodes();
        }
        WordBool IDOMNode.hasChildNodes() {
            return this.hasChildNodes();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal new IDOMNode cloneNode(WordBool deep) {
            return base.cloneNode(deep);
        }
        IDOMNode IDOMNode.cloneNode(WordBool deep) {
            return this.cloneNode(deep);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal new void normalize() {
            base.normalize();
        }
        void IDOMNode.normalize() {
            this.normalize();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal new WordBool supports([In] string feature, [In] string version) {
            return base.supports(feature, version);
        }
        WordBool IDOMNode.supports(string feature, string version) {
            return this.supports(feature, version);
        }
        [CLSCompliant(false)]
        [ComVisible(false)]
        public new class DocumentTypeFactory : TCLRDOMNode.NodeFactory {
            /// <summary>
            /// Set once by the static constructor below. The "new" modifier hides the base
            /// factory's Instance, so this field and the inherited one are separate and can point
            /// to different factories.
            /// </summary>
            public static new global::Borland.Vcl.TCLRDOMDocumentType.DocumentTypeFactory Instance;
            /// <summary>
            ///   <para>
            ///     Initialize a new object instance for the Borland.Vcl.TCLRDOMDocumentType.DocumentTypeFactory class (the original class
            ///     is Borland.Vcl.TCLRDOMDocumentType)
            ///   </para>
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public DocumentTypeFactory() : 
                    base() {
                // Records the wrapper type this factory produces and links the factory to the
                // shared node factory instance as its parent.
                FInstanceTypeHandle = typeof(global::Borland.Vcl.TCLRDOMDocumentType).TypeHandle;
                FClassParent = global::Borland.Vcl.TCLRDOMNode.NodeFactory.NodeFactoryInstance;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override object CreateNode(XmlNode ANode) {
                // Each call returns a new wrapper. Two calls for the same XmlNode therefore give
                // two distinct adapter objects.
                object result = (new global::Borland.Vcl.TCLRDOMDocumentType(ANode));
                return result;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            static DocumentTypeFactory() {
                // Instance is assigned before the outer class constructor is triggered. By the
                // time this static constructor finishes, the static setup of both
                // TCLRDOMDocumentType and ClrXmlDom has run.
                Instance = new DocumentTypeFactory();
                RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.TCLRDOMDocumentType).TypeHandle);
            }
        }
    }
    /// <summary>
    ///   <para>
    ///     This is the TCLRDOMImplementation class implementation based on the CLR xml document structure
    ///   </para>
    /// </summary>
    [TUnitName("Borland.Vcl.ClrXmlDom")]
    public class TCLRDOMImplementation : TCLRDOMInterface, IDOMImplementation {
        /// <summary>
        /// The wrapped XmlImplementation may be null right after construction. Only hasFeature
        /// fills it in, lazily.
        /// </summary>
        internal XmlImplementation clrImplementation;
        /// <summary>
        ///   <para>
        ///     Test if the DOM implementation alsdo supports the given feature/version
        ///   </para>
        /// </summary>
        /// <param name="feature">
        ///   <para>
        ///     The feature to be tested
        ///   </para>
        /// </param>
        /// <param name="version">
        ///   <para>
        ///     The feature version to be tested
        ///   </para>
        /// </param>
        /// <returns>
        ///   <para>
        ///     Return true if the feature/version is supported or false otherwise
        ///   </para>
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal WordBool hasFeature([In] string feature, [In] string version) {
            // The constructor stores whatever it is given, including null, and a null
            // implementation is replaced here by a fresh XmlImplementation. This check must run
            // before the HasFeature call below, because CLRDOMImpl returns the field unchanged and
            // calling HasFeature on null would throw NullReferenceException.
            if ((clrImplementation == null)) {
                clrImplementation = new XmlImplementation();
            }
            // The ternary maps the CLR bool onto the WordBool convention used by the Delphi
            // interfaces. True becomes -1, which sets all sixteen bits (0xFFFF), and false becomes
            // 0.
            return (WordBool)(short)(CLRDOMImpl.HasFeature(feature, version) ? -1 : 0);
        }
        WordBool IDOMImplementation.hasFeature(string feature, string version) {
            return this.hasFeature(feature, version);
        }
        /// <summary>
        ///   <para>
        ///     Create a new document type for the associated implementation
        ///   </para>
        /// </summary>
        /// <param name="qualifiedName">
        ///   <para>
        ///     The qualifiedName of the document type
        ///   </para>
        /// </param>
        /// <param name="publicId">
        ///   <para>
        ///     The public identifier of the external subset
        ///   </para>
        /// </param>
        /// <param name="systemId">
        ///   <para>
        ///     IThe system identifier of the external subset
        ///   </para>
        /// </param>
        /// <returns>
        ///   <para>
        ///     Return the new document type
        ///   </para>
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal global::Borland.Vcl.IDOMDocumentType createDocumentType([In] string qualifiedName, [In] string publicId, [In] string systemId) {
            // This adapter cannot create document types. The request is handed to
            // DOMVendorNotSupported together with two resource strings.
            global::Borland.Vcl.Units.XmlDom.DOMVendorNotSupported(global::Strings.ResourceStrings.ResolveString(404018), global::Strings.ResourceStrings.ResolveString(404058));
            // Whatever DOMVendorNotSupported does, the value this method can return is always
            // null.
            return default(global::Borland.Vcl.IDOMDocumentType);
        }
        IDOMDocumentType IDOMImplementation.createDocumentType(string qualifiedName, string publicId, string systemId) {
            return this.createDocumentType(qualifiedName, publicId, systemId);
        }
        /// <summary>
        ///   <para>
        ///     Create a new DOM document from the associated implementation instance
        ///   </para>
        /// </summary>
        /// <param name="namespaceURI">
        ///   <para>
        ///     The namespace URI
        ///   </para>
        /// </param>
        /// <param name="qualifiedName">
        ///   <para>
        ///     The qualifiedName of the document type
        ///   </para>
        /// </param>
        /// <param name="doctype">
        ///   <para>
        ///     The document type for the newly created document
        ///   </para>
        /// </param>
        /// <returns>
        ///   <para>
        ///     Return the native CLR DOM document instance
        ///   </para>
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal global::Borland.Vcl.IDOMDocument createDocument([In] string namespaceURI, [In] string qualifiedName, global::Borland.Vcl.IDOMDocumentType doctype) {
            // Each call wraps a brand-new, empty XmlDocument in its own adapter. None of
            // namespaceURI, qualifiedName or doctype is passed on, so two calls never share a
            // document.
            global::Borland.Vcl.IDOMDocument result = new TCLRDOMDocument(new XmlDocument());
            return result;
        }
        IDOMDocument IDOMImplementation.createDocument(string namespaceURI, string qualifiedName, IDOMDocumentType doctype) {
            return this.createDocument(namespaceURI, qualifiedName, doctype);
        }
        /// <summary>
        ///   <para>
        ///     Initailizes a new instance of Borland.Vcl.TCLRDOMImplementation
        ///   </para>
        /// </summary>
        /// <param name="DOMImpl">
        ///   <para>
        ///     The native CLR DOM instance which is fundamental for this instance
        ///   </para>
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TCLRDOMImplementation(XmlImplementation DOMImpl) : 
                base() {
            // The argument is stored exactly as given, and null is not rejected here.
            clrImplementation = DOMImpl;
        }
        /// <summary>
        ///   <para>
        ///     Return the native CLR DOM instance of the current DOM interface
        ///   </para>
        /// </summary>
        [Browsable(false)]
        public XmlImplementation CLRDOMImpl {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                // Returns null when the constructor received null and hasFeature has not yet run.
                return clrImplementation;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        static TCLRDOMImplementation() {
            // Like the other adapters, this class forces the ClrXmlDom unit's static setup to run
            // first.
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.ClrXmlDom).TypeHandle);
        }
        [CLSCompliant(false)]
        [ComVisible(false)]
        public new class ImplementationFactory : TCLRDOMInterface.InterfaceFactory {
            public static new global::Borland.Vcl.TCLRDOMImplementation.ImplementationFactory Instance;
            /// <summary>
            ///   <para>
            ///     Initialize a new object instance for the Borland.Vcl.TCLRDOMImplementation.ImplementationFactory class (the original class is
            ///     Borland.Vcl.TCLRDOMImplementation)
            ///   </para>
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public ImplementationFactory() : 
                    base() {
                FInstanceTypeHandle = typeof(global::Borland.Vcl.TCLRDOMImplementation).TypeHandle;
                // Links this factory to the shared interface factory instance as its parent.
                FClassParent = global::Borland.Vcl.TCLRDOMInterface.InterfaceFactory.InterfaceFactoryInstance;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object CreateImplementation(XmlImplementation DOMImpl) {
                // DOMImpl is passed through unchanged, so a null argument produces an adapter
                // whose implementation stays null until hasFeature is called.
                object result = (new global::Borland.Vcl.TCLRDOMImplementation(DOMImpl));
                return result;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            static ImplementationFactory() {
                // Instance is assigned before TCLRDOMImplementation's static constructor runs,
                // which in turn runs ClrXmlDom's static setup.
                Instance = new ImplementationFactory();
                RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.TCLRDOMImplementation).TypeHandle);
            }
        }
    }
    /// <summary>
    ///   <para>
    ///     This is the DomDocumentFragment class implementation based on the CLR xml document structure
    ///   </para>
    /// </summary>
    [TUnitName("Borland.Vcl.ClrXmlDom")]
    public class TCLRDOMDocumentFragment : TCLRDOMNode, IDOMDocumentFragment, IDOMNode {
        /// <summary>
        /// The fragment adapter has no state of its own. All node behaviour comes from TCLRDOMNode
        /// over the wrapped XmlNode, and the static constructor first forces the ClrXmlDom unit's
        /// static setup.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static TCLRDOMDocumentFragment() {
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.ClrXmlDom).TypeHandle);
        }
        /// <summary>
        ///   <para>
        ///     Initailizes a new instance of Borland.Vcl.TCLRDOMDocumentFragment
        ///   </para>
        /// </summary>
        /// <param name="ANode">
        ///   <para>
        ///     The native CLR DOM instance which is fundamental for this instance
        ///   </para>
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TCLRDOMDocumentFragment(XmlNode ANode) : 
                base(ANode) {
        }
        /// <summary>
        /// As in TCLRDOMDocumentType, these members only hide and forward to the TCLRDOMNode
        /// implementations.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal new string get_nodeName() {
            return base.get_nodeName();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal new string get_nodeValue() {
            return base.get_nodeValue();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal new void set_nodeValue(string value) {
            base.set_nodeValue(value);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal new ushort get_nodeType() {
            return base.get_nodeType();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal new IDOMNode get_parentNode() {
            return base.get_parentNode();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal new IDOMNodeList get_childNodes() {
            return base.get_childNodes();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal new IDOMNode get_firstChild() {
            return base.get_firstChild();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal new IDOMNode get_lastChild() {
            return base.get_lastChild();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal new IDOMNode get_previousSibling() {
            return base.get_previousSibling();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal new IDOMNode get_nextSibling() {
            return base.get_nextSibling();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal new IDOMNamedNodeMap get_attributes() {
            return base.get_attributes();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal new IDOMDocument get_ownerDocument() {
            return base.get_ownerDocument();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal new string get_namespaceURI() {
            return base.get_namespaceURI();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal new string get_prefix() {
            return base.get_prefix();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal new string get_localName() {
            return base.get_localName();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal new IDOMNode insertBefore([In] IDOMNode newChild, [In] IDOMNode refChild) {
            return base.insertBefore(newChild, refChild);
        }
        /// <summary>
        /// Calls made through IDOMNode land on the hiding method above and then on TCLRDOMNode.
        /// </summary>
        IDOMNode IDOMNode.insertBefore(IDOMNode newChild, IDOMNode refChild) {
            return this.insertBefore(newChild, refChild);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal new IDOMNode replaceChild([In] IDOMNode newChild, [In] IDOMNode oldChild) {
            return base.replaceChild(newChild, oldChild);
        }
        IDOMNode IDOMNode.replaceChild(IDOMNode newChild, IDOMNode oldChild) {
            return this.replaceChild(newChild, oldChild);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal new IDOMNode removeChild([In] IDOMNode childNode) {
            return base.removeChild(childNode);
        }
        IDOMNode IDOMNode.removeChild(IDOMNode childNode) {
            return this.removeChild(childNode);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal new IDOMNode appendChild([In] IDOMNode newChild) {
            return base.appendChild(newChild);
        }
        IDOMNode IDOMNode.appendChild(IDOMNode newChild) {
            return this.appendChild(newChild);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal new WordBool hasChildNodes() {
            return base.hasChildNodes();
        }
        WordBool IDOMNode.hasChildNodes() {
            return this.hasChildNodes();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal new IDOMNode cloneNode(WordBool deep) {
            return base.cloneNode(deep);
        }
        IDOMNode IDOMNode.cloneNode(WordBool deep) {
            return this.cloneNode(deep);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal new void normalize() {
            base.normalize();
        }
        void IDOMNode.normalize() {
            this.normalize();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal new WordBool supports([In] string feature, [In] string version) {
            return base.supports(feature, version);
        }
        WordBool IDOMNode.supports(string feature, string version) {
            return this.supports(feature, version);
        }
        [CLSCompliant(false)]
        [ComVisible(false)]
        public new class DocumentFragmentFactory : TCLRDOMNode.NodeFactory {
            /// <summary>
            /// Hides the base factory's Instance, and the static constructor below assigns it once.
            /// </summary>
            public static new global::Borland.Vcl.TCLRDOMDocumentFragment.DocumentFragmentFactory Instance;
            /// <summary>
            ///   <para>
            ///     Initialize a new object instance for the Borland.Vcl.TCLRDOMDocumentFragment.DocumentFragmentFactory class (the original
            ///     class is Borland.Vcl.TCLRDOMDocumentFragment)
            ///   </para>
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public DocumentFragmentFactory() : 
                    base() {
                // Records TCLRDOMDocumentFragment as the produced type and links the factory to
                // the shared node factory instance as its parent.
                FInstanceTypeHandle = typeof(global::Borland.Vcl.TCLRDOMDocumentFragment).TypeHandle;
                FClassParent = global::Borland.Vcl.TCLRDOMNode.NodeFactory.NodeFactoryInstance;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override object CreateNode(XmlNode ANode) {
                // A new fragment wrapper is created on every call, even for the same XmlNode.
                object result = (new global::Borland.Vcl.TCLRDOMDocumentFragment(ANode));
                return result;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            static DocumentFragmentFactory() {
                // The factory instance exists before TCLRDOMDocumentFragment's static setup, and
                // through it ClrXmlDom's, is forced to run.
                Instance = new DocumentFragmentFactory();
                RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.TCLRDOMDocumentFragment).TypeHandle);
            }
        }
    }
}
