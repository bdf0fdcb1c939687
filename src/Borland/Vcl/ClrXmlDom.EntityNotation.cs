using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Xml;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace Borland.Vcl
{
    /// <summary>
    /// Wraps an XmlEntity so it can be handed out through IDOMEntity. The type of the wrapped node
    /// is checked only when an entity-specific member is read, not at construction.
    /// </summary>
    [TUnitName("Borland.Vcl.ClrXmlDom")]
    public class TCLRDOMEntity : TCLRDOMNode, IDOMEntity, IDOMNode
    {
        internal XmlEntity GetXmlEntity()
        {
            // Throws InvalidCastException if the node given to the constructor was not an
            // XmlEntity. publicId, systemId and notationName all go through this cast.
            return ((XmlEntity)(CLRNode));
        }
        
        [Browsable(false)]
        public XmlEntity CLREntity
        {
            get
            {
                return GetXmlEntity();
            }
        }

        protected internal string get_publicId()
        {
            return CLREntity.PublicId;
        }
        
        protected internal string get_systemId()
        {
            return CLREntity.SystemId;
        }
        
        protected internal string get_notationName()
        {
            return CLREntity.NotationName;
        }

        /// <summary>
        /// Forces the ClrXmlDom unit's class constructor to run before this type is first used, so
        /// unit-level setup is done before any entity wrapper exists.
        /// </summary>
        static TCLRDOMEntity()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ClrXmlDom).TypeHandle);
        }
        
        /// <summary>
        /// Accepts any XmlNode. Callers must pass an XmlEntity, because a mismatch only fails
        /// later, in GetXmlEntity.
        /// </summary>
        public TCLRDOMEntity(XmlNode ANode)
        : base(ANode)
        {
        }

        protected internal string get_nodeName()
        {
            return base.get_nodeName();
        }
        
        protected internal string get_nodeValue()
        {
            return base.get_nodeValue();
        }
        
        protected internal void set_nodeValue(string value)
        {
            base.set_nodeValue(value);
        }
        
        protected internal ushort get_nodeType()
        {
            return base.get_nodeType();
        }
        
        protected internal IDOMNode get_parentNode()
        {
            return base.get_parentNode();
        }
        
        protected internal IDOMNodeList get_childNodes()
        {
            return base.get_childNodes();
        }
        
        protected internal IDOMNode get_firstChild()
        {
            return base.get_firstChild();
        }
        
        protected internal IDOMNode get_lastChild()
        {
            return base.get_lastChild();
        }
        
        protected internal IDOMNode get_previousSibling()
        {
            return base.get_previousSibling();
        }
        
        protected internal IDOMNode get_nextSibling()
        {
            return base.get_nextSibling();
        }
        
        protected internal IDOMNamedNodeMap get_attributes()
        {
            return base.get_attributes();
        }
        
        protected internal IDOMDocument get_ownerDocument()
        {
            return base.get_ownerDocument();
        }
        
        protected internal string get_namespaceURI()
        {
            return base.get_namespaceURI();
        }
        
        protected internal string get_prefix()
        {
            return base.get_prefix();
        }
        
        protected internal string get_localName()
        {
            return base.get_localName();
        }
        
        protected internal IDOMNode insertBefore([In]IDOMNode newChild, [In]IDOMNode refChild)
        {
            return base.insertBefore(newChild, refChild);
        }

        /// <summary>
        /// IDOMNode is listed again on this class, so calls made through the interface land in
        /// these explicit members. Each one forwards to the protected internal wrapper, which
        /// forwards to TCLRDOMNode. Keep both layers in step when a signature changes.
        /// </summary>
        IDOMNode IDOMNode.insertBefore(IDOMNode newChild, IDOMNode refChild)
        {
            return insertBefore(newChild, refChild);
        }

        protected internal IDOMNode replaceChild([In]IDOMNode newChild, [In]IDOMNode oldChild)
        {
            return base.replaceChild(newChild, oldChild);
        }

        IDOMNode IDOMNode.replaceChild(IDOMNode newChild, IDOMNode oldChild)
        {
            return replaceChild(newChild, oldChild);
        }

        protected internal IDOMNode removeChild([In]IDOMNode childNode)
        {
            return base.removeChild(childNode);
        }

        IDOMNode IDOMNode.removeChild(IDOMNode childNode)
        {
            return removeChild(childNode);
        }

        protected internal IDOMNode appendChild([In]IDOMNode newChild)
        {
            return base.appendChild(newChild);
        }

        IDOMNode IDOMNode.appendChild(IDOMNode newChild)
        {
            return appendChild(newChild);
        }

        protected internal WordBool hasChildNodes()
        {
            return base.hasChildNodes();
        }

        WordBool IDOMNode.hasChildNodes()
        {
            return hasChildNodes();
        }

        protected internal IDOMNode cloneNode(WordBool deep)
        {
            return base.cloneNode(deep);
        }

        IDOMNode IDOMNode.cloneNode(WordBool deep)
        {
            return cloneNode(deep);
        }

        protected internal void normalize()
        {
            base.normalize();
        }

        void IDOMNode.normalize()
        {
            normalize();
        }

        protected internal WordBool supports([In]string feature, [In]string version)
        {
            return base.supports(feature, version);
        }

        WordBool IDOMNode.supports(string feature, string version)
        {
            return supports(feature, version);
        }

        /// <summary>
        /// Metaclass the node factory uses to build entity wrappers. Its parent link mirrors
        /// TCLRDOMEntity deriving from TCLRDOMNode.
        /// </summary>
        [CLSCompliant(false)]
        [ComVisible(false)]
        public class EntityClassInfo : TCLRDOMNode.NodeFactory
        {
            public static EntityClassInfo Instance;
            
            public EntityClassInfo()
            {
                FInstanceTypeHandle = typeof(TCLRDOMEntity).TypeHandle;
                FClassParent = TCLRDOMNode.NodeFactory.NodeFactoryInstance;
            }

            /// <summary>
            /// Instance is assigned first and TCLRDOMEntity's class constructor runs second. By the
            /// time the factory can be reached, the node type and, through it, the unit are already
            /// initialized.
            /// </summary>
            static EntityClassInfo()
            {
                Instance = new EntityClassInfo();
                RuntimeHelpers.RunClassConstructor(typeof(TCLRDOMEntity).TypeHandle);
            }
            
            /// <summary>
            /// Returns a new wrapper on every call with no caching, so two calls for the same
            /// XmlNode give two distinct objects.
            /// </summary>
            public override object CreateNode(XmlNode ANode)
            {
                return new TCLRDOMEntity(ANode);
            }
        }
    }

    /// <summary>
    /// Same layout as TCLRDOMEntity, but for XmlNotation. The cast in GetXmlNotation throws if the
    /// wrapped node is not a notation.
    /// </summary>
    [TUnitName("Borland.Vcl.ClrXmlDom")]
    public class TCLRDOMNotation : TCLRDOMNode, IDOMNotation, IDOMNode
    {
        internal XmlNotation GetXmlNotation()
        {
            return ((XmlNotation)(CLRNode));
        }

        protected internal string get_publicId()
        {
            return CLRNotation.PublicId;
        }

        protected internal string get_systemId()
        {
            return CLRNotation.SystemId;
        }

        [Browsable(false)]
        public XmlNotation CLRNotation
        {
            get
            {
                return GetXmlNotation();
            }
        }

        /// <summary>
        /// Runs the unit's class constructor before the first notation wrapper is built.
        /// </summary>
        static TCLRDOMNotation()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ClrXmlDom).TypeHandle);
        }

        public TCLRDOMNotation(XmlNode ANode)
        : base(ANode)
        {
        }

        protected internal string get_nodeName()
        {
            return base.get_nodeName();
        }

        protected internal string get_nodeValue()
        {
            return base.get_nodeValue();
        }

        protected internal void set_nodeValue(string value)
        {
            base.set_nodeValue(value);
        }

        protected internal ushort get_nodeType()
        {
            return base.get_nodeType();
        }

        protected internal IDOMNode get_parentNode()
        {
            return base.get_parentNode();
        }

        protected internal IDOMNodeList get_childNodes()
        {
            return base.get_childNodes();
        }

        protected internal IDOMNode get_firstChild()
        {
            return base.get_firstChild();
        }

        protected internal IDOMNode get_lastChild()
        {
            return base.get_lastChild();
        }

        protected internal IDOMNode get_previousSibling()
        {
            return base.get_previousSibling();
        }

        protected internal IDOMNode get_nextSibling()
        {
            return base.get_nextSibling();
        }

        protected internal IDOMNamedNodeMap get_attributes()
        {
            return base.get_attributes();
        }

        protected internal IDOMDocument get_ownerDocument()
        {
            return base.get_ownerDocument();
        }

        protected internal string get_namespaceURI()
        {
            return base.get_namespaceURI();
        }

        protected internal string get_prefix()
        {
            return base.get_prefix();
        }

        protected internal string get_localName()
        {
            return base.get_localName();
        }

        protected internal IDOMNode insertBefore([In]IDOMNode newChild, [In]IDOMNode refChild)
        {
            return base.insertBefore(newChild, refChild);
        }

        IDOMNode IDOMNode.insertBefore(IDOMNode newChild, IDOMNode refChild)
        {
            return insertBefore(newChild, refChild);
        }

        protected internal IDOMNode replaceChild([In]IDOMNode newChild, [In]IDOMNode oldChild)
        {
            return base.replaceChild(newChild, oldChild);
        }

        IDOMNode IDOMNode.replaceChild(IDOMNode newChild, IDOMNode oldChild)
        {
            return replaceChild(newChild, oldChild);
        }

        protected internal IDOMNode removeChild([In]IDOMNode childNode)
        {
            return base.removeChild(childNode);
        }

        IDOMNode IDOMNode.removeChild(IDOMNode childNode)
        {
            return removeChild(childNode);
        }

        protected internal IDOMNode appendChild([In]IDOMNode newChild)
        {
            return base.appendChild(newChild);
        }

        IDOMNode IDOMNode.appendChild(IDOMNode newChild)
        {
            return appendChild(newChild);
        }

        protected internal WordBool hasChildNodes()
        {
            return base.hasChildNodes();
        }

        WordBool IDOMNode.hasChildNodes()
        {
            return hasChildNodes();
        }

        protected internal IDOMNode cloneNode(WordBool deep)
        {
            return base.cloneNode(deep);
        }

        IDOMNode IDOMNode.cloneNode(WordBool deep)
        {
            return cloneNode(deep);
        }

        protected internal void normalize()
        {
            base.normalize();
        }

        void IDOMNode.normalize()
        {
            normalize();
        }

        protected internal WordBool supports([In]string feature, [In]string version)
        {
            return base.supports(feature, version);
        }

        WordBool IDOMNode.supports(string feature, string version)
        {
            return supports(feature, version);
        }

        [ComVisible(false)]
        [CLSCompliant(false)]
        public class NotationClassInfo : TCLRDOMNode.NodeFactory
        {
            public static NotationClassInfo Instance;

            public NotationClassInfo()
            {
                FInstanceTypeHandle = typeof(TCLRDOMNotation).TypeHandle;
                FClassParent = TCLRDOMNode.NodeFactory.NodeFactoryInstance;
            }

            /// <summary>
            /// Same order as EntityClassInfo: Instance is published first, then TCLRDOMNotation is
            /// initialized.
            /// </summary>
            static NotationClassInfo()
            {
                Instance = new NotationClassInfo();
                RuntimeHelpers.RunClassConstructor(typeof(TCLRDOMNotation).TypeHandle);
            }

            public override object CreateNode(XmlNode ANode)
            {
                return new TCLRDOMNotation(ANode);
            }
        }
    }

    [TUnitName("Borland.Vcl.ClrXmlDom")]
    public class TCLRDOMImplementationFactory : TDOMVendor
    {
        public override IDOMImplementation DOMImplementation()
        {
            // Builds a new implementation object on each call, so no instance is shared between
            // callers.
            return new TCLRDOMImplementation(null);
        }

        public override string Description()
        {
            // The text is looked up in the resource string table by id, so the id must match an
            // entry there.
            return Strings.ResourceStrings.ResolveString(404074);
        }

        static TCLRDOMImplementationFactory()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ClrXmlDom).TypeHandle);
        }

        [CLSCompliant(false)]
        [ComVisible(false)]
        public class ImplementationFactoryClassInfo : TDOMVendor.VendorMetaclass
        {
            public static ImplementationFactoryClassInfo Instance;

            public ImplementationFactoryClassInfo()
            {
                FInstanceTypeHandle = typeof(TCLRDOMImplementationFactory).TypeHandle;
                FClassParent = TDOMVendor.VendorMetaclass.SharedInstance;
            }

            /// <summary>
            /// Creating this metaclass also runs TCLRDOMImplementationFactory's class constructor,
            /// which in turn initializes the unit.
            /// </summary>
            static ImplementationFactoryClassInfo()
            {
                Instance = new ImplementationFactoryClassInfo();
                RuntimeHelpers.RunClassConstructor(typeof(TCLRDOMImplementationFactory).TypeHandle);
            }

            /// <summary>
            /// Returns a new vendor on every call.
            /// </summary>
            public virtual object CreateInstance()
            {
                return new TCLRDOMImplementationFactory();
            }
        }
    }
}
