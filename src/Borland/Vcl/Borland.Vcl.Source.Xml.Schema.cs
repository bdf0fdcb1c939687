#pragma warning disable 109, 114, 219, 429, 168, 162
namespace Borland.Vcl
{
	/// <summary>
	/// Schema node that holds a reference to another schema document. It stores the location as an
	/// attribute and loads the target schema lazily. All other node, annotation and schema members
	/// pass straight to TXMLSchemaItem.
	/// </summary>
	[Borland.Delphi.TUnitName("Borland.Vcl.XmlSchema")]
	public class TXMLSchemaDocRef : TXMLSchemaItem, IXMLSchemaNode, IXMLSchemaDocRef, IXMLAnnotatedItem, IXMLNode
	{
		
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class DocRefFactory : TXMLSchemaItem.SchemaItemFactory
		{
			
			public static TXMLSchemaDocRef.DocRefFactory Instance238;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public DocRefFactory() : base()
			{Bootstrap.RuntimeInitializer.Initialize(); base.FInstanceTypeHandle = typeof(TXMLSchemaDocRef).TypeHandle;
				// Links this factory to the shared TXMLSchemaItem factory as its parent, so
				// lookups that go through the parent chain reach the item-level factory.
				base.FClassParent = TXMLSchemaItem.SchemaItemFactory.SharedInstance14; return;
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] static DocRefFactory()
			{Bootstrap.RuntimeInitializer.Initialize(); TXMLSchemaDocRef.DocRefFactory.Instance238 = new TXMLSchemaDocRef.DocRefFactory();
					// Forces TXMLSchemaDocRef's static setup, which in turn initializes the
					// XmlSchema unit, before the factory is handed out.
					System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TXMLSchemaDocRef).TypeHandle);
			}
			
			/// <summary>
			/// Wraps an existing DOM node. The parent node and owner document are passed through
			/// unchanged to the node constructor.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public override object CreateInstance([System.Runtime.InteropServices.In] IDOMNode ADOMNode, [System.Runtime.InteropServices.In] TXMLNode AParentNode, [System.Runtime.InteropServices.In] TXMLDocument OwnerDoc)
			{
				object result = default(object);
				result = new TXMLSchemaDocRef(ADOMNode,AParentNode,OwnerDoc);
				return result;
			}
			
			/// <summary>
			/// Builds a node hosted inside HostNode. The flag defaults to the zero value of
			/// ConstructionFlag when omitted.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public override object CreateHostedInstance([System.Runtime.InteropServices.In] TXMLNode HostNode, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue(default(TXMLNode.ConstructionFlag))] TXMLNode.ConstructionFlag a)
			{
				object result = default(object);
				result = new TXMLSchemaDocRef(HostNode,a);
				return result;
			}
		}
		
		/// <summary>
		/// Cache for GetSchemaRef. It is null until the first successful load, and that null is
		/// what triggers the load.
		/// </summary>
		internal IXMLSchemaDef SchemaRef;
		/// <summary>
		/// Runs the XmlSchema unit's class constructor so its unit-level state is ready before any
		/// instance or factory of this type is used.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] static TXMLSchemaDocRef()
		{Bootstrap.RuntimeInitializer.Initialize(); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlSchema).TypeHandle);}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public TXMLSchemaDocRef([System.Runtime.InteropServices.In] IDOMNode ADOMNode, [System.Runtime.InteropServices.In] TXMLNode AParentNode, [System.Runtime.InteropServices.In] TXMLDocument OwnerDoc) : base(ADOMNode,AParentNode,OwnerDoc)
		{
			// The base constructor has already run by this point, so runtime initialization comes
			// after the base node is set up.
			Bootstrap.RuntimeInitializer.Initialize(); return;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] [Borland.Delphi.TIdentifier("CreateHosted")] public TXMLSchemaDocRef(TXMLNode HostNode, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue(default(TXMLNode.ConstructionFlag))] TXMLNode.ConstructionFlag a) : base(HostNode,a)
		{
			Bootstrap.RuntimeInitializer.Initialize(); return;
		}
		
		/// <summary>
		/// Virtual, so a subclass can supply the location another way. GetSchemaRef calls it
		/// through virtual dispatch and so picks up an override.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] protected internal virtual string GetSchemaLocation()
		{
			string result = default(string);
			// The attribute comes back as a variant. VarToWideStr turns a null variant into an
			// empty string instead of raising, so callers get a string whether or not the
			// attribute is set.
			result = Borland.Vcl.Units.Variants.VarToWideStr((this.GetAttribute(Strings.ResourceStrings.ResolveString(638388))));
			return result;
		}
		/// <summary>
		/// Interface calls go through the protected internal method, so an override of
		/// GetSchemaLocation also applies to callers holding only IXMLSchemaDocRef.
		/// </summary>
		string IXMLSchemaDocRef.GetSchemaLocation()
		{
			return GetSchemaLocation();
		}
		
		/// <summary>
		/// Loads the referenced schema once, on first use, through this node's schema object, using
		/// the current location attribute. Later calls return the cached object without reading the
		/// attribute again.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] protected internal IXMLSchemaDef GetSchemaRef()
		{
			IXMLSchemaDef result = default(IXMLSchemaDef);
			if (this.SchemaRef == null)
			{
				{
					// The load happens only while SchemaRef is null. If LoadSchemaRef throws, the
					// assignment never runs, and a null result is stored as null, so either way
					// the next call tries again. A non-null result is kept for the life of this
					// node.
					this.SchemaRef = this.SchemaObject().LoadSchemaRef(this.GetSchemaLocation());
				}
			}
			result = this.SchemaRef;
			return result;
		}
		IXMLSchemaDef IXMLSchemaDocRef.GetSchemaRef()
		{
			return GetSchemaRef();
		}
		
		/// <summary>
		/// This writes only the attribute and leaves SchemaRef alone, so a schema already loaded by
		/// GetSchemaRef stays cached after the location changes.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] protected internal virtual void SetSchemaLocation([System.Runtime.InteropServices.In] string Value)
		{
			// The string is wrapped as an OleVariant because the base SetAttribute takes a variant
			// value.
			this.SetAttribute(Strings.ResourceStrings.ResolveString(638420), (Value));
		}
		void IXMLSchemaDocRef.SetSchemaLocation(string Value)
		{
			SetSchemaLocation(Value);
		}
		
		/// <summary>
		/// From here on, each protected internal member only forwards to TXMLSchemaItem. Its
		/// explicit interface twin forwards to it, so interface calls and class calls reach the
		/// same base code.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] protected internal IXMLAppInfoCollection GetAppInfoCollection()
		{
			IXMLAppInfoCollection result = default(IXMLAppInfoCollection);
			result = base.GetAppInfoCollection();
			return result;
		}
		IXMLAppInfoCollection IXMLAnnotatedItem.GetAppInfoCollection()
		{
			return GetAppInfoCollection();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] protected internal IXMLDocumentationCollection GetDocumentationCollection()
		{
			IXMLDocumentationCollection result = default(IXMLDocumentationCollection);
			result = base.GetDocumentationCollection();
			return result;
		}
		IXMLDocumentationCollection IXMLAnnotatedItem.GetDocumentationCollection()
		{
			return GetDocumentationCollection();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] protected internal bool HasAnnotation()
		{
			bool result = default(bool);
			result = base.HasAnnotation();
			return result;
		}
		bool IXMLAnnotatedItem.HasAnnotation()
		{
			return HasAnnotation();
		}
		
		/// <summary>
		/// OnlyIfEmpty defaults to true when the interface is called without it.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] protected internal void RemoveAnnotation([System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue(true)] bool OnlyIfEmpty)
		{
			base.RemoveAnnotation(OnlyIfEmpty);
		}
		void IXMLAnnotatedItem.RemoveAnnotation(bool OnlyIfEmpty)
		{
			RemoveAnnotation(OnlyIfEmpty);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] [return: OleVariant] protected internal object GetAttribute([System.Runtime.InteropServices.In] string AttrName)
		{
			object result = default(object);
			result = base.GetAttribute(AttrName);
			return result;
		}
		object IXMLNode.GetAttribute(string AttrName)
		{
			return GetAttribute(AttrName);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] protected internal IXMLNodeList GetAttributeNodes()
		{
			IXMLNodeList result = default(IXMLNodeList);
			result = base.GetAttributeNodes();
			return result;
		}
		IXMLNodeList IXMLNode.GetAttributeNodes()
		{
			return GetAttributeNodes();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] protected internal IXMLNodeList GetChildNodes()
		{
			IXMLNodeList result = default(IXMLNodeList);
			result = base.GetChildNodes();
			return result;
		}
		IXMLNodeList IXMLNode.GetChildNodes()
		{
			return GetChildNodes();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] [return: OleVariant] protected internal object GetChildValue([System.Runtime.InteropServices.In] [OleVariant] object IndexOrName)
		{
			object result = default(object);
			result = base.GetChildValue(IndexOrName);
			return result;
		}
		object IXMLNode.GetChildValue(object IndexOrName)
		{
			return GetChildValue(IndexOrName);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] protected internal IXMLNodeCollection GetCollection()
		{
			IXMLNodeCollection result = default(IXMLNodeCollection);
			result = base.GetCollection();
			return result;
		}
		IXMLNodeCollection IXMLNode.GetCollection()
		{
			return GetCollection();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] protected internal IDOMNode GetDOMNode()
		{
			IDOMNode result = default(IDOMNode);
			result = base.GetDOMNode();
			return result;
		}
		IDOMNode IXMLNode.GetDOMNode()
		{
			return GetDOMNode();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] protected internal bool GetHasChildNodes()
		{
			bool result = default(bool);
			result = base.GetHasChildNodes();
			return result;
		}
		bool IXMLNode.GetHasChildNodes()
		{
			return GetHasChildNodes();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] protected internal bool GetIsTextElement()
		{
			bool result = default(bool);
			result = base.GetIsTextElement();
			return result;
		}
		bool IXMLNode.GetIsTextElement()
		{
			return GetIsTextElement();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] protected internal string GetLocalName()
		{
			string result = default(string);
			result = base.GetLocalName();
			return result;
		}
		string IXMLNode.GetLocalName()
		{
			return GetLocalName();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] protected internal string GetNamespaceURI()
		{
			string result = default(string);
			result = base.GetNamespaceURI();
			return result;
		}
		string IXMLNode.GetNamespaceURI()
		{
			return GetNamespaceURI();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] protected internal string GetNodeName()
		{
			string result = default(string);
			result = base.GetNodeName();
			return result;
		}
		string IXMLNode.GetNodeName()
		{
			return GetNodeName();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] protected internal TNodeType GetNodeType()
		{
			TNodeType result = default(TNodeType);
			result = base.GetNodeType();
			return result;
		}
		TNodeType IXMLNode.GetNodeType()
		{
			return GetNodeType();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] [return: OleVariant] protected internal object GetNodeValue()
		{
			object result = default(object);
			result = base.GetNodeValue();
			return result;
		}
		object IXMLNode.GetNodeValue()
		{
			return GetNodeValue();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] protected internal IXMLDocument GetOwnerDocument()
		{
			IXMLDocument result = default(IXMLDocument);
			result = base.GetOwnerDocument();
			return result;
		}
		IXMLDocument IXMLNode.GetOwnerDocument()
		{
			return GetOwnerDocument();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] protected internal IXMLNode GetParentNode()
		{
			IXMLNode result = default(IXMLNode);
			result = base.GetParentNode();
			return result;
		}
		IXMLNode IXMLNode.GetParentNode()
		{
			return GetParentNode();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] protected internal string GetPrefix()
		{
			string result = default(string);
			result = base.GetPrefix();
			return result;
		}
		string IXMLNode.GetPrefix()
		{
			return GetPrefix();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] protected internal bool GetReadOnly()
		{
			bool result = default(bool);
			result = base.GetReadOnly();
			return result;
		}
		bool IXMLNode.GetReadOnly()
		{
			return GetReadOnly();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] protected internal string GetText()
		{
			string result = default(string);
			result = base.GetText();
			return result;
		}
		string IXMLNode.GetText()
		{
			return GetText();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] protected internal string GetXML()
		{
			string result = default(string);
			result = base.GetXML();
			return result;
		}
		string IXMLNode.GetXML()
		{
			return GetXML();
		}
		
		/// <summary>
		/// Both the location setter and the interface SetAttribute end up here, so attribute writes
		/// share one path into the base node.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] protected internal void SetAttribute([System.Runtime.InteropServices.In] string AttrName, [System.Runtime.InteropServices.In] [OleVariant] object Value)
		{
			base.SetAttribute(AttrName,Value);
		}
		void IXMLNode.SetAttribute(string AttrName, object Value)
		{
			SetAttribute(AttrName,Value);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] protected internal void SetChildValue([System.Runtime.InteropServices.In] [OleVariant] object IndexOrName, [System.Runtime.InteropServices.In] [OleVariant] object Value)
		{
			base.SetChildValue(IndexOrName,Value);
		}
		void IXMLNode.SetChildValue(object IndexOrName, object Value)
		{
			SetChildValue(IndexOrName,Value);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] protected internal void SetNodeValue([System.Runtime.InteropServices.In] [OleVariant] object Value)
		{
			base.SetNodeValue(Value);
		}
		void IXMLNode.SetNodeValue(object Value)
		{
			SetNodeValue(Value);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] protected internal void SetReadOnly([System.Runtime.InteropServices.In] bool Value)
		{
			base.SetReadOnly(Value);
		}
		void IXMLNode.SetReadOnly(bool Value)
		{
			SetReadOnly(Value);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] protected internal void SetText([System.Runtime.InteropServices.In] string Value)
		{
			base.SetText(Value);
		}
		void IXMLNode.SetText(string Value)
		{
			SetText(Value);
		}
		
		/// <summary>
		/// Index defaults to -1 when omitted. Its meaning is defined by the base AddChild.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] protected internal IXMLNode AddChild([System.Runtime.InteropServices.In] string TagName, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue(-1)] int Index)
		{
			IXMLNode result = default(IXMLNode);
			result = base.AddChild(TagName,Index);
			return result;
		}
		IXMLNode IXMLNode.AddChild(string TagName, int Index)
		{
			return AddChild(TagName,Index);
		}
		
		/// <summary>
		/// Explicit interface members cannot be called by simple name, so this call resolves to the
		/// inherited four-argument AddChild and does not recurse into itself.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] IXMLNode IXMLNode.AddChild([System.Runtime.InteropServices.In] string TagName, [System.Runtime.InteropServices.In] string NamespaceURI, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue(false)] bool GenPrefix, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue(-1)] int Index)
		{
			IXMLNode result = default(IXMLNode);
			result = AddChild(TagName,NamespaceURI,GenPrefix,Index);
			return result;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] protected internal IXMLNode CloneNode([System.Runtime.InteropServices.In] bool Deep)
		{
			IXMLNode result = default(IXMLNode);
			result = base.CloneNode(Deep);
			return result;
		}
		IXMLNode IXMLNode.CloneNode(bool Deep)
		{
			return CloneNode(Deep);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] protected internal void DeclareNamespace([System.Runtime.InteropServices.In] string Prefix, [System.Runtime.InteropServices.In] string URI)
		{
			base.DeclareNamespace(Prefix,URI);
		}
		void IXMLNode.DeclareNamespace(string Prefix, string URI)
		{
			DeclareNamespace(Prefix,URI);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] protected internal string FindNamespaceURI([System.Runtime.InteropServices.In] string TagOrPrefix)
		{
			string result = default(string);
			result = base.FindNamespaceURI(TagOrPrefix);
			return result;
		}
		string IXMLNode.FindNamespaceURI(string TagOrPrefix)
		{
			return FindNamespaceURI(TagOrPrefix);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] protected internal IXMLNode FindNamespaceDecl([System.Runtime.InteropServices.In] string NamespaceURI)
		{
			IXMLNode result = default(IXMLNode);
			result = base.FindNamespaceDecl(NamespaceURI);
			return result;
		}
		IXMLNode IXMLNode.FindNamespaceDecl(string NamespaceURI)
		{
			return FindNamespaceDecl(NamespaceURI);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] [return: OleVariant] protected internal object GetAttributeNS([System.Runtime.InteropServices.In] string AttrName, [System.Runtime.InteropServices.In] string NamespaceURI)
		{
			object result = default(object);
			result = base.GetAttributeNS(AttrName,NamespaceURI);
			return result;
		}
		object IXMLNode.GetAttributeNS(string AttrName, string NamespaceURI)
		{
			return GetAttributeNS(AttrName,NamespaceURI);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] protected internal bool HasAttribute([System.Runtime.InteropServices.In] string Name)
		{
			bool result = default(bool);
			result = base.HasAttribute(Name);
			return result;
		}
		bool IXMLNode.HasAttribute(string Name)
		{
			return HasAttribute(Name);
		}
		
		/// <summary>
		/// As with AddChild above, this resolves to the inherited two-argument HasAttribute, not
		/// back to this explicit implementation.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] bool IXMLNode.HasAttribute([System.Runtime.InteropServices.In] string Name, [System.Runtime.InteropServices.In] string NamespaceURI)
		{
			bool result = default(bool);
			result = this.HasAttribute(Name,NamespaceURI);
			return result;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] protected internal IXMLNode NextSibling()
		{
			IXMLNode result = default(IXMLNode);
			result = base.NextSibling();
			return result;
		}
		IXMLNode IXMLNode.NextSibling()
		{
			return NextSibling();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] protected internal void Normalize()
		{
			base.Normalize();
		}
		void IXMLNode.Normalize()
		{
			Normalize();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] protected internal IXMLNode PreviousSibling()
		{
			IXMLNode result = default(IXMLNode);
			result = base.PreviousSibling();
			return result;
		}
		IXMLNode IXMLNode.PreviousSibling()
		{
			return PreviousSibling();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] protected internal void Resync()
		{
			base.Resync();
		}
		void IXMLNode.Resync()
		{
			Resync();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] protected internal void SetAttributeNS([System.Runtime.InteropServices.In] string AttrName, [System.Runtime.InteropServices.In] string NamespaceURI, [System.Runtime.InteropServices.In] [OleVariant] object Value)
		{
			base.SetAttributeNS(AttrName,NamespaceURI,Value);
		}
		void IXMLNode.SetAttributeNS(string AttrName, string NamespaceURI, object Value)
		{
			SetAttributeNS(AttrName,NamespaceURI,Value);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] protected internal void TransformNode([System.Runtime.InteropServices.In] IXMLNode stylesheet, ref string output)
		{
			base.TransformNode(stylesheet,ref output);
		}
		void IXMLNode.TransformNode(IXMLNode stylesheet, ref string output)
		{
			TransformNode(stylesheet,ref output);
		}
		
		/// <summary>
		/// Resolves to the inherited TransformNode that takes an IXMLDocument. The string overload
		/// is a different method.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] void IXMLNode.TransformNode([System.Runtime.InteropServices.In] IXMLNode stylesheet, [System.Runtime.InteropServices.In] IXMLDocument output)
		{
			TransformNode(stylesheet,output);
		}
		
		/// <summary>
		/// Returns the schema definition that contains this node, from the base item. The
		/// referenced schema comes from GetSchemaRef instead.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] protected internal IXMLSchemaDef GetSchemaDef()
		{
			IXMLSchemaDef result = default(IXMLSchemaDef);
			result = base.GetSchemaDef();
			return result;
		}
		IXMLSchemaDef IXMLSchemaNode.GetSchemaDef()
		{
			return GetSchemaDef();
		}

		IXMLSchemaDef IXMLSchemaDocRef.SchemaRef
		{
			get { return ((IXMLSchemaDocRef)this).GetSchemaRef(); }
		}
		string IXMLSchemaDocRef.SchemaLocation
		{
			get { return ((IXMLSchemaDocRef)this).GetSchemaLocation(); }
			set { ((IXMLSchemaDocRef)this).SetSchemaLocation(value); }
		}
	}
}
#pragma warning restore 109, 114, 219, 429, 168, 162
