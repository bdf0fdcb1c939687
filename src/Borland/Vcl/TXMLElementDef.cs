/*
 * Models one element declaration of an XML schema as a node over a DOM node, reporting the
 * attributes and child elements it allows, how often it may occur and which other element it
 * refers to. Attribute and child element lists are taken from the element's data type when that
 * type is complex; otherwise a new list object is built on each call. Occurrence bounds are read
 * from and written to node attributes whose names are resolved from the resource string table, and
 * a resource value is returned when the read attribute is a null variant. IsRepeating combines the
 * element's own upper bound with the bounds of any enclosing compositor nodes. Most other members
 * forward to the inherited implementation and expose it through explicit interface
 * implementations, and the nested ElementDefFactory builds instances through the same two
 * constructors.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Bootstrap;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using Strings;

namespace Borland.Vcl
{
    /// <summary>
    /// Interface members are implemented explicitly, so callers holding IXMLElementDef, IXMLNode or
    /// another listed interface reach the protected internal members below through thin forwarding
    /// methods rather than public ones.
    /// </summary>
    [TUnitName("Borland.Vcl.XmlSchema")]
    public class TXMLElementDef : TXMLTypedSchemaItem, IXMLAnnotatedItem, IXMLSchemaRefItem, IXMLElementDef, IXMLNode, IXMLTypedSchemaItem, IXMLSchemaItem, IXMLSchemaNode
    {
        /// <summary>
        /// Both list properties read through the getters below, so when the data type is not
        /// complex, each read returns a different new list object.
        /// </summary>
        IXMLAttributeDefList IXMLElementDef.AttributeDefs { get { return GetAttributeDefList(); } }
        IXMLElementDefList IXMLElementDef.ChildElements { get { return GetChildElementList(); } }

        /// <summary>
        /// Result stays null when the item is global or when SchemaObject returns null. Only a
        /// non-global item whose schema object is found yields that schema's element definitions
        /// collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override IXMLSchemaItems GlobalCollection()
        {
				IXMLSchemaItems Result = default;

				if (!IsGlobal ()) {
					IXMLSchemaDef schemaObject = SchemaObject ();

					if (schemaObject != null)
						Result = schemaObject.GetElementDefs ();
				}

				return Result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal IXMLAttributeDefList GetAttributeDefList()
        {
				IXMLAttributeDefList result;

				// A complex data type owns the attribute definitions, so its list is returned
				// directly. The explicit cast throws InvalidCastException if IsComplex reports
				// true for a type that does not implement IXMLComplexTypeDef.
				if (DataType.IsComplex ()) {
					result = ((IXMLComplexTypeDef)DataType).AttributeDefList;
				} else {
					// This list is not stored by this class, so anything added to it is not seen
					// by the next call.
					result = new TXMLAttributeDefList ();
				}

				return result;
        }
		IXMLAttributeDefList IXMLElementDef.GetAttributeDefList ()
		{
			return GetAttributeDefList();
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal IXMLElementDefList GetChildElementList()
        {
				IXMLElementDefList result;

				// Same split as GetAttributeDefList: a complex type supplies its own element list,
				// and any other type gets a new list object that this class does not keep.
				if (DataType.IsComplex ()) {
					result = ((IXMLComplexTypeDef)DataType).ElementDefList;
				} else {
					result = new TXMLElementDefList ();
				}

				return result;
        }
		IXMLElementDefList IXMLElementDef.GetChildElementList ()
		{
			return GetChildElementList();
		}

        /// <summary>
        /// Virtual, so a subclass can change the reported bound, and IsRepeating picks up the
        /// change because it calls this method.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: Variant()]
        protected internal virtual object GetMaxOccurs()
        {
				object result;

				// The attribute name comes from the resource table. When GetAttribute yields a
				// null variant, the string resolved from a second resource entry is returned
				// instead, so callers get a string rather than a null.
				result = GetAttribute (ResourceStrings.ResolveString (635946));

				if (Variants.VarIsNull (result))
					result = ResourceStrings.ResolveString (635968);

				return result;
        }
		object IXMLElementDef.GetMaxOccurs ()
		{
			return GetMaxOccurs();
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: Variant()]
        protected internal virtual object GetMinOccurs()
        {
				object result;

				// Works like GetMaxOccurs, with its own pair of resource entries for the attribute
				// name and the fallback value.
				result = GetAttribute (ResourceStrings.ResolveString (635974));

				if (Variants.VarIsNull (result))
					result = ResourceStrings.ResolveString (635996);

				return result;
        }
		object IXMLElementDef.GetMinOccurs ()
		{
			return GetMinOccurs();
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal IXMLElementDef GetRef()
        {
				// The explicit cast throws InvalidCastException if the referenced item exists but
				// does not implement IXMLElementDef; a null reference passes through as null.
				return (IXMLElementDef)GetRefItem ();
        }
		IXMLElementDef IXMLElementDef.GetRef ()
		{
			return GetRef();
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal bool IsRepeating()
        {
				// IsRepeatedNumber is true only for the exact texts "0" and "1", so its negation
				// treats any other upper bound as repeating. For example, a bound of "5" gives
				// IsRepeatedNumber false, so the result is true without looking at any parent.
				bool result = !IsRepeatedNumber (this.GetMaxOccurs ());

				// With a bound of "0" or "1" the element does not repeat by itself, but it still
				// counts as repeating when an enclosing compositor does. The walk therefore starts
				// at ParentNode.
				if (!result)
					result = OnElementDef_IsRepeatedNumberNODE_ (ParentNode);
				
				return result;
        }
		bool IXMLElementDef.IsRepeating ()
		{
			return IsRepeating();
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void SetMaxOccurs([In, Variant()] object Value)
        {
            // Value is passed to SetAttribute without any check of its form. IsRepeating later
            // compares the text of the bound only against "0" and "1".
            SetAttribute(ResourceStrings.ResolveString (636002), Value);
        }
		void IXMLElementDef.SetMaxOccurs (object Value)
		{
			SetMaxOccurs(Value);
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void SetMinOccurs([In, Variant()] object Value)
        {
            SetAttribute(ResourceStrings.ResolveString (636024), Value);
        }
		void IXMLElementDef.SetMinOccurs (object Value)
		{
			SetMinOccurs(Value);
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void SetRef([In] IXMLElementDef Value)
        {
            // The reference is stored through the inherited ref-item mechanism, and GetRef reads
            // it back with a cast to IXMLElementDef.
            SetRefItem(Value);
        }
		void IXMLElementDef.SetRef (IXMLElementDef Value)
		{
			SetRef(Value);
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void AfterConstruction()
        {
				// Names and factories are paired by position, so the two arrays must keep the same
				// length and order. The first name binds to the simple type definition factory and
				// the second to the complex one.
				string[] items = new string[]
					{ ResourceStrings.ResolveString (636046), ResourceStrings.ResolveString (636070) };

				TXMLNode.XmlNodeClass[] ABindingClasses = new TXMLNode.XmlNodeClass[]
					{ TXMLSimpleTypeDef.SimpleTypeDefFactory.Instance, TXMLComplexTypeDef.ComplexTypeDefFactory.Instance232 };

				RegisterChildNodes (items, ABindingClasses);
            // Child bindings are registered first, so they are already in place when the inherited
            // AfterConstruction runs.
            base.AfterConstruction();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static TXMLElementDef()
        {
            // After runtime initialization, this forces the XmlSchema unit's class constructor to
            // run before any TXMLElementDef member is used, so unit-level setup comes before the
            // first instance.
            RuntimeInitializer.Initialize();
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlSchema).TypeHandle);
        }

		/// <summary>
		/// Wraps an existing DOM node and attaches it to a parent node and an owning document.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TXMLElementDef ([In] IDOMNode ADOMNode, [In] TXMLNode AParentNode, [In] TXMLDocument OwnerDoc)
			: base (ADOMNode, AParentNode, OwnerDoc)
		{
            RuntimeInitializer.Initialize();
        }

        /// <summary>
        /// Exported under the identifier CreateHosted. It builds the node on a host node, and the
        /// construction flag defaults to its default value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [TIdentifier("CreateHosted")]
        public TXMLElementDef(TXMLNode HostNode, [In] TXMLNode.ConstructionFlag a = default(TXMLNode.ConstructionFlag))
            : base(HostNode, a)
        {
            RuntimeInitializer.Initialize();
        }

        /// <summary>
        /// From here on, each protected internal method forwards to the inherited implementation
        /// and is paired with an explicit interface member that calls it. Interface callers and
        /// subclass callers therefore share one path, and changing a wrapper changes both.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal IXMLTypeDef GetDataType()
        {
            return base.GetDataType();
        }
        IXMLTypeDef IXMLTypedSchemaItem.GetDataType()
        {
            return GetDataType();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal string GetDataTypeName()
        {
            return base.GetDataTypeName();
        }
        string IXMLTypedSchemaItem.GetDataTypeName()
        {
            return GetDataTypeName();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void SetDataType([In] IXMLTypeDef Value)
        {
            base.SetDataType(Value);
        }
        void IXMLTypedSchemaItem.SetDataType(IXMLTypeDef Value)
        {
            SetDataType(Value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void SetDataTypeName([In] string Value)
        {
            base.SetDataTypeName(Value);
        }
        void IXMLTypedSchemaItem.SetDataTypeName(string Value)
        {
            SetDataTypeName(Value);
        }

        /// <summary>
        /// These overrides only call the base, so naming behaves exactly as in the parent class
        /// while remaining overridable from this type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override string GetName()
        {
            return base.GetName();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void SetName([In] string Value)
        {
            base.SetName(Value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal bool IsGlobal()
        {
            return base.IsGlobal();
        }
        bool IXMLSchemaItem.IsGlobal()
        {
            return IsGlobal();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal string ItemLocalName()
        {
            return base.ItemLocalName();
        }
        string IXMLSchemaItem.ItemLocalName()
        {
            return ItemLocalName();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal IXMLSchemaDef GetSchemaDef()
        {
            return base.GetSchemaDef();
        }
        IXMLSchemaDef IXMLSchemaNode.GetSchemaDef()
        {
            return GetSchemaDef();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: OleVariant()]
        protected internal object GetAttribute([In] string AttrName)
        {
            return base.GetAttribute(AttrName);
        }
        object IXMLNode.GetAttribute(string AttrName)
        {
            return GetAttribute(AttrName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal IXMLNodeList GetAttributeNodes()
        {
            return base.GetAttributeNodes();
        }
        IXMLNodeList IXMLNode.GetAttributeNodes()
        {
            return GetAttributeNodes();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal IXMLNodeList GetChildNodes()
        {
            return base.GetChildNodes();
        }
        IXMLNodeList IXMLNode.GetChildNodes()
        {
            return GetChildNodes();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: OleVariant()]
        protected internal object GetChildValue([In, OleVariant()] object IndexOrName)
        {
            return base.GetChildValue(IndexOrName);
        }
        object IXMLNode.GetChildValue(object IndexOrName)
        {
            return GetChildValue(IndexOrName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal IXMLNodeCollection GetCollection()
        {
            return base.GetCollection();
        }
        IXMLNodeCollection IXMLNode.GetCollection()
        {
            return GetCollection();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal IDOMNode GetDOMNode()
        {
            return base.GetDOMNode();
        }
        IDOMNode IXMLNode.GetDOMNode()
        {
            return GetDOMNode();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal bool GetHasChildNodes()
        {
            return base.GetHasChildNodes();
        }
        bool IXMLNode.GetHasChildNodes()
        {
            return GetHasChildNodes();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal bool GetIsTextElement()
        {
            return base.GetIsTextElement();
        }
        bool IXMLNode.GetIsTextElement()
        {
            return GetIsTextElement();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal string GetLocalName()
        {
            return base.GetLocalName();
        }
        string IXMLNode.GetLocalName()
        {
            return GetLocalName();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal string GetNamespaceURI()
        {
            return base.GetNamespaceURI();
        }
        string IXMLNode.GetNamespaceURI()
        {
            return GetNamespaceURI();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal string GetNodeName()
        {
            return base.GetNodeName();
        }
        string IXMLNode.GetNodeName()
        {
            return GetNodeName();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal TNodeType GetNodeType()
        {
            return base.GetNodeType();
        }
        TNodeType IXMLNode.GetNodeType()
        {
            return GetNodeType();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: OleVariant()]
        protected internal object GetNodeValue()
        {
            return base.GetNodeValue();
        }
        object IXMLNode.GetNodeValue()
        {
            return GetNodeValue();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal IXMLDocument GetOwnerDocument()
        {
            return base.GetOwnerDocument();
        }
        IXMLDocument IXMLNode.GetOwnerDocument()
        {
            return GetOwnerDocument();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal IXMLNode GetParentNode()
        {
            return base.GetParentNode();
        }
        IXMLNode IXMLNode.GetParentNode()
        {
            return GetParentNode();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal string GetPrefix()
        {
            return base.GetPrefix();
        }
        string IXMLNode.GetPrefix()
        {
            return GetPrefix();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal bool GetReadOnly()
        {
            return base.GetReadOnly();
        }
        bool IXMLNode.GetReadOnly()
        {
            return GetReadOnly();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal string GetText()
        {
            return base.GetText();
        }
        string IXMLNode.GetText()
        {
            return GetText();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal string GetXML()
        {
            return base.GetXML();
        }
        string IXMLNode.GetXML()
        {
            return GetXML();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void SetAttribute([In] string AttrName, [In, OleVariant()] object Value)
        {
            base.SetAttribute(AttrName, Value);
        }
        void IXMLNode.SetAttribute(string AttrName, object Value)
        {
            SetAttribute(AttrName, Value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void SetChildValue([In, OleVariant()] object IndexOrName, [In, OleVariant()] object Value)
        {
            base.SetChildValue(IndexOrName, Value);
        }
        void IXMLNode.SetChildValue(object IndexOrName, object Value)
        {
            SetChildValue(IndexOrName, Value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void SetNodeValue([In, OleVariant()] object Value)
        {
            base.SetNodeValue(Value);
        }
        void IXMLNode.SetNodeValue(object Value)
        {
            SetNodeValue(Value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void SetReadOnly([In] bool Value)
        {
            base.SetReadOnly(Value);
        }
        void IXMLNode.SetReadOnly(bool Value)
        {
            SetReadOnly(Value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void SetText([In] string Value)
        {
            base.SetText(Value);
        }
        void IXMLNode.SetText(string Value)
        {
            SetText(Value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal IXMLNode AddChild([In] string TagName, [DefaultParameterValue(-1)] int Index)
        {
            return base.AddChild(TagName, Index);
        }
        IXMLNode IXMLNode.AddChild(string TagName, int Index)
        {
            return AddChild(TagName, Index);
        }
        /// <summary>
        /// Unlike the two-argument form, this overload has no protected internal wrapper in this
        /// class and calls the four-argument AddChild directly.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        IXMLNode IXMLNode.AddChild([In] string TagName, [In] string NamespaceURI, [DefaultParameterValue(false), In] bool GenPrefix, [DefaultParameterValue(-1), In] int Index)
        {
            return AddChild(TagName, NamespaceURI, GenPrefix, Index);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal IXMLNode CloneNode(bool Deep)
        {
            return base.CloneNode(Deep);
        }
        IXMLNode IXMLNode.CloneNode(bool Deep)
        {
            return CloneNode(Deep);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void DeclareNamespace([In] string Prefix, [In] string URI)
        {
            base.DeclareNamespace(Prefix, URI);
        }
        void IXMLNode.DeclareNamespace(string Prefix, string URI)
        {
            DeclareNamespace(Prefix, URI);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal string FindNamespaceURI([In] string TagOrPrefix)
        {
            return base.FindNamespaceURI(TagOrPrefix);
        }
        string IXMLNode.FindNamespaceURI(string TagOrPrefix)
        {
            return FindNamespaceURI(TagOrPrefix);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal IXMLNode FindNamespaceDecl([In] string NamespaceURI)
        {
            return base.FindNamespaceDecl(NamespaceURI);
        }
        IXMLNode IXMLNode.FindNamespaceDecl(string NamespaceURI)
        {
            return FindNamespaceDecl(NamespaceURI);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: OleVariant()]
        protected internal object GetAttributeNS([In] string AttrName, [In] string NamespaceURI)
        {
            return base.GetAttributeNS(AttrName, NamespaceURI);
        }
        object IXMLNode.GetAttributeNS(string AttrName, string NamespaceURI)
        {
            return GetAttributeNS(AttrName, NamespaceURI);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal bool HasAttribute([In] string Name)
        {
            return base.HasAttribute(Name);
        }
        bool IXMLNode.HasAttribute(string Name)
        {
            return HasAttribute(Name);
        }
        /// <summary>
        /// Like the namespace-aware AddChild, this overload calls the two-argument HasAttribute
        /// directly, without a wrapper of its own.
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
            return NextSibling();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void Normalize()
        {
            base.Normalize();
        }
        void IXMLNode.Normalize()
        {
            Normalize();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal IXMLNode PreviousSibling()
        {
            return base.PreviousSibling();
        }
        IXMLNode IXMLNode.PreviousSibling()
        {
            return PreviousSibling();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void Resync()
        {
            base.Resync();
        }
        void IXMLNode.Resync()
        {
            Resync();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void SetAttributeNS([In] string AttrName, [In] string NamespaceURI, [In, OleVariant()] object Value)
        {
            base.SetAttributeNS(AttrName, NamespaceURI, Value);
        }
        void IXMLNode.SetAttributeNS(string AttrName, string NamespaceURI, object Value)
        {
            SetAttributeNS(AttrName, NamespaceURI, Value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void TransformNode([In] IXMLNode stylesheet, ref string output)
        {
            base.TransformNode(stylesheet, ref output);
        }
        void IXMLNode.TransformNode(IXMLNode stylesheet, ref string output)
        {
            TransformNode(stylesheet, ref output);
        }
        /// <summary>
        /// The document-output overload also has no wrapper and calls TransformNode with the
        /// IXMLDocument directly; the string overload above returns its text through ref output.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void IXMLNode.TransformNode([In] IXMLNode stylesheet, [In] IXMLDocument output)
        {
            TransformNode(stylesheet, output);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal IXMLAppInfoCollection GetAppInfoCollection()
        {
            return base.GetAppInfoCollection();
        }
        IXMLAppInfoCollection IXMLAnnotatedItem.GetAppInfoCollection()
        {
            return GetAppInfoCollection();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal IXMLDocumentationCollection GetDocumentationCollection()
        {
            return base.GetDocumentationCollection();
        }
        IXMLDocumentationCollection IXMLAnnotatedItem.GetDocumentationCollection()
        {
            return GetDocumentationCollection();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal bool HasAnnotation()
        {
            return base.HasAnnotation();
        }
        bool IXMLAnnotatedItem.HasAnnotation()
        {
            return HasAnnotation();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void RemoveAnnotation([DefaultParameterValue(true)] bool OnlyIfEmpty)
        {
            base.RemoveAnnotation(OnlyIfEmpty);
        }
        void IXMLAnnotatedItem.RemoveAnnotation(bool OnlyIfEmpty)
        {
            RemoveAnnotation(OnlyIfEmpty);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal string GetRefName()
        {
            return base.GetRefName();
        }
        string IXMLSchemaRefItem.GetRefName()
        {
            return GetRefName();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void SetRefName([In] string Value)
        {
            base.SetRefName(Value);
        }
        void IXMLSchemaRefItem.SetRefName(string Value)
        {
            SetRefName(Value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool IsRepeatedNumber([In, Variant()] object Value)
        {
				string s = Convert.ToString (Value);
				return (s == "0" || s == "1");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool OnElementDef_IsRepeatedNumberNODE_([In] IXMLNode Node)
        {
				bool Result = false;

				if (Node != null) {
					object obj;

					// Supports returning true is what lets Compositor, obtained by the as cast, be
					// used without a separate null check.
					if (Borland.Vcl.Units.SysUtils.Supports (Node, typeof (IXMLElementCompositor).TypeHandle, out obj)) {
						IXMLElementCompositor Compositor = obj as IXMLElementCompositor;

						Result = !IsRepeatedNumber (Compositor.MaxOccurs);

						if (!Result)
							Result = OnElementDef_IsRepeatedNumberNODE_ (Compositor.ParentNode);
					}
				}

				return Result;
        }

        [ComVisible(false), CLSCompliant(false)]
        public class ElementDefFactory : TXMLTypedSchemaItem.ItemFactory
        {
            /// <summary>
            /// Shared singleton, assigned once in the static constructor below. It is public and
            /// writable, so any reassignment affects every later user of it.
            /// </summary>
            public static TXMLElementDef.ElementDefFactory Instance234;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public ElementDefFactory()
            {
                RuntimeInitializer.Initialize();
                FInstanceTypeHandle = typeof(TXMLElementDef).TypeHandle;
                FClassParent = TXMLTypedSchemaItem.ItemFactory.Instance226;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            static ElementDefFactory()
            {
                RuntimeInitializer.Initialize();
                // The singleton is assigned before the outer class constructor is forced to run,
                // so it already exists when the element class and XmlSchema unit setup execute.
                ElementDefFactory.Instance234 = new TXMLElementDef.ElementDefFactory();
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.TXMLElementDef).TypeHandle);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override object CreateInstance([In] IDOMNode ADOMNode, [In] TXMLNode AParentNode, [In] TXMLDocument OwnerDoc)
            {
                // Mirrors the DOM-wrapping constructor. The result is returned as object, so
                // callers cast it to the node type they expect.
                object Result = new TXMLElementDef(ADOMNode, AParentNode, OwnerDoc);

                return Result;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override object CreateHostedInstance(TXMLNode HostNode, [In] TXMLNode.ConstructionFlag a = default(TXMLNode.ConstructionFlag))
            {
                // Mirrors the hosted constructor and passes the construction flag through
                // unchanged.
                object Result = new TXMLElementDef(HostNode, a);

                return Result;
            }
        }

        /// <summary>
        /// These properties go through the interface methods, which reach the getters and setters
        /// above. Because the occurrence accessors are virtual, subclass overrides also apply to
        /// property access.
        /// </summary>
        IXMLElementDef IXMLElementDef.Ref
        {
            get { return ((IXMLElementDef)this).GetRef(); }
            set { ((IXMLElementDef)this).SetRef(value); }
        }
        object IXMLElementDef.MaxOccurs
        {
            get { return ((IXMLElementDef)this).GetMaxOccurs(); }
            set { ((IXMLElementDef)this).SetMaxOccurs(value); }
        }
        object IXMLElementDef.MinOccurs
        {
            get { return ((IXMLElementDef)this).GetMinOccurs(); }
            set { ((IXMLElementDef)this).SetMinOccurs(value); }
        }
    }
}
