/*
 * Represents a schema import element as a node class that adds no behaviour of its own: every
 * member hands its call to the inherited document-reference node type. Each interface member is
 * written as an explicit implementation that calls a protected internal method hiding the base
 * one, and that method calls the base, so calls made through IXMLNode, IXMLSchemaDocRef,
 * IXMLSchemaNode or IXMLAnnotatedItem reach inherited code in two hops. The nested factory builds
 * instances either over an existing DOM node or hosted in another node. Static constructors run
 * the runtime bootstrap and the XmlSchema unit's class constructor before any node or factory is
 * used.
 */
namespace Borland.Vcl
{
	using System;
	using System.Runtime.InteropServices;
	using System.Windows.Forms;
	
	using Borland.Delphi;
	
	using Borland.Vcl.Units;
	
	using Borland.Vcl;
	
	/// <summary>
	/// Editing one of the protected internal forwarders changes what interface callers get, because
	/// every explicit implementation below routes through them rather than straight to the base.
	/// </summary>
	[Borland.Delphi.TUnitName("Borland.Vcl.XmlSchema")]
	public class TXMLSchemaImport : TXMLSchemaDocRef, IXMLAnnotatedItem, IXMLSchemaImport, IXMLNode, IXMLSchemaDocRef, IXMLSchemaNode
	{
		/// <summary>
		/// Forces the XmlSchema unit's class constructor to run, so any unit-level state it sets up
		/// exists before the first import node is built.
		/// </summary>
		static TXMLSchemaImport()
		{
			Bootstrap.RuntimeInitializer.Initialize();
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlSchema).TypeHandle);
		}

		/// <summary>
		/// Wraps an existing DOM node with its parent and owner document; the factory's
		/// CreateInstance uses it. The base constructor runs before this body, so Initialize
		/// happens after the inherited setup.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		
		public TXMLSchemaImport([System.Runtime.InteropServices.InAttribute()] IDOMNode ADOMNode, [System.Runtime.InteropServices.InAttribute()] TXMLNode AParentNode, [System.Runtime.InteropServices.InAttribute()] TXMLDocument OwnerDoc) : base(ADOMNode, AParentNode, OwnerDoc)
		{
			Bootstrap.RuntimeInitializer.Initialize();
		}
		
		/// <summary>
		/// Hosted form, used by CreateHostedInstance; when the flag is left out it takes the enum's
		/// default (zero) value.
		/// </summary>
		[Borland.Delphi.TIdentifier("CreateHosted")]
		public TXMLSchemaImport(TXMLNode HostNode, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.DefaultParameterValueAttribute(default(TXMLNode.ConstructionFlag))] TXMLNode.ConstructionFlag CreationFlag) : base(HostNode, CreationFlag)
		{
			Bootstrap.RuntimeInitializer.Initialize();
		}
		
		/// <summary>
		/// The schema-reference members pass the location string and the referenced schema
		/// definition through to the inherited document-reference logic unchanged.
		/// </summary>
		string IXMLSchemaDocRef.GetSchemaLocation()
		{
			return this.GetSchemaLocation();
		}
		
		protected internal string GetSchemaLocation()
		{
			return base.GetSchemaLocation();
		}
		
		IXMLSchemaDef IXMLSchemaDocRef.GetSchemaRef()
		{
			return this.GetSchemaRef();
		}
		
		protected internal new IXMLSchemaDef GetSchemaRef()
		{
			return base.GetSchemaRef();
		}
		
		void IXMLSchemaDocRef.SetSchemaLocation(string Value)
		{
			this.SetSchemaLocation(Value);
		}
		
		/// <summary>
		/// No validation happens here; whatever string is given reaches base.SetSchemaLocation as
		/// is.
		/// </summary>
		protected internal void SetSchemaLocation([System.Runtime.InteropServices.InAttribute()] string Value)
		{
			base.SetSchemaLocation(Value);
		}
		
		/// <summary>
		/// Comes through IXMLSchemaNode and yields the inherited schema definition for this node.
		/// </summary>
		IXMLSchemaDef IXMLSchemaNode.GetSchemaDef()
		{
			return this.GetSchemaDef();
		}
		
		protected internal new IXMLSchemaDef GetSchemaDef()
		{
			return base.GetSchemaDef();
		}
		
		/// <summary>
		/// Attribute values travel as object and are marked OleVariant on return, so they come back
		/// in whatever form the base returns.
		/// </summary>
		object IXMLNode.GetAttribute(string AttrName)
		{
			return this.GetAttribute(AttrName);
		}
		
		[return: OleVariant()]
		protected internal new object GetAttribute([System.Runtime.InteropServices.InAttribute()] string AttrName)
		{
			return base.GetAttribute(AttrName);
		}
		
		IXMLNodeList IXMLNode.GetAttributeNodes()
		{
			return this.GetAttributeNodes();
		}
		
		protected internal new IXMLNodeList GetAttributeNodes()
		{
			return base.GetAttributeNodes();
		}
		
		IXMLNodeList IXMLNode.GetChildNodes()
		{
			return this.GetChildNodes();
		}
		
		protected internal new IXMLNodeList GetChildNodes()
		{
			return base.GetChildNodes();
		}
		
		/// <summary>
		/// IndexOrName is passed on untouched, so the base decides whether it is treated as a
		/// position or a child name.
		/// </summary>
		object IXMLNode.GetChildValue(object IndexOrName)
		{
			return this.GetChildValue(IndexOrName);
		}
		
		[return: OleVariant()]
		protected internal new object GetChildValue([System.Runtime.InteropServices.InAttribute()][OleVariant()] object IndexOrName)
		{
			return base.GetChildValue(IndexOrName);
		}
		
		IXMLNodeCollection IXMLNode.GetCollection()
		{
			return this.GetCollection();
		}
		
		protected internal new IXMLNodeCollection GetCollection()
		{
			return base.GetCollection();
		}
		
		IDOMNode IXMLNode.GetDOMNode()
		{
			return this.GetDOMNode();
		}
		
		protected internal new IDOMNode GetDOMNode()
		{
			return base.GetDOMNode();
		}
		
		bool IXMLNode.GetHasChildNodes()
		{
			return this.GetHasChildNodes();
		}
		
		protected internal new bool GetHasChildNodes()
		{
			return base.GetHasChildNodes();
		}
		
		bool IXMLNode.GetIsTextElement()
		{
			return this.GetIsTextElement();
		}
		
		protected internal new bool GetIsTextElement()
		{
			return base.GetIsTextElement();
		}
		
		string IXMLNode.GetLocalName()
		{
			return this.GetLocalName();
		}
		
		protected internal new string GetLocalName()
		{
			return base.GetLocalName();
		}
		
		string IXMLNode.GetNamespaceURI()
		{
			return this.GetNamespaceURI();
		}
		
		protected internal new string GetNamespaceURI()
		{
			return base.GetNamespaceURI();
		}
		
		string IXMLNode.GetNodeName()
		{
			return this.GetNodeName();
		}
		
		protected internal new string GetNodeName()
		{
			return base.GetNodeName();
		}
		
		/// <summary>
		/// The node-inspection getters from here on (type, value, owner, parent, prefix, read-only
		/// flag, text, XML) each return exactly what the base returns.
		/// </summary>
		TNodeType IXMLNode.GetNodeType()
		{
			return this.GetNodeType();
		}
		
		protected internal new TNodeType GetNodeType()
		{
			return base.GetNodeType();
		}
		
		object IXMLNode.GetNodeValue()
		{
			return this.GetNodeValue();
		}
		
		[return: OleVariant()]
		protected internal new object GetNodeValue()
		{
			return base.GetNodeValue();
		}
		
		IXMLDocument IXMLNode.GetOwnerDocument()
		{
			return this.GetOwnerDocument();
		}
		
		protected internal new IXMLDocument GetOwnerDocument()
		{
			return base.GetOwnerDocument();
		}
		
		IXMLNode IXMLNode.GetParentNode()
		{
			return this.GetParentNode();
		}
		
		protected internal new IXMLNode GetParentNode()
		{
			return base.GetParentNode();
		}
		
		string IXMLNode.GetPrefix()
		{
			return this.GetPrefix();
		}
		
		protected internal new string GetPrefix()
		{
			return base.GetPrefix();
		}
		
		bool IXMLNode.GetReadOnly()
		{
			return this.GetReadOnly();
		}
		
		protected internal new bool GetReadOnly()
		{
			return base.GetReadOnly();
		}
		
		string IXMLNode.GetText()
		{
			return this.GetText();
		}
		
		protected internal new string GetText()
		{
			return base.GetText();
		}
		
		string IXMLNode.GetXML()
		{
			return this.GetXML();
		}
		
		protected internal new string GetXML()
		{
			return base.GetXML();
		}
		
		/// <summary>
		/// The setters from here on make no checks and leave all effects on the DOM to the base.
		/// </summary>
		void IXMLNode.SetAttribute(string AttrName, object Value)
		{
			this.SetAttribute(AttrName, Value);
		}
		
		protected internal new void SetAttribute([System.Runtime.InteropServices.InAttribute()] string AttrName, [System.Runtime.InteropServices.InAttribute()][OleVariant()] object Value)
		{
			base.SetAttribute(AttrName, Value);
		}
		
		void IXMLNode.SetChildValue(object IndexOrName, object Value)
		{
			this.SetChildValue(IndexOrName, Value);
		}
		
		protected internal new void SetChildValue([System.Runtime.InteropServices.InAttribute()][OleVariant()] object IndexOrName, [System.Runtime.InteropServices.InAttribute()][OleVariant()] object Value)
		{
			base.SetChildValue(IndexOrName, Value);
		}
		
		void IXMLNode.SetNodeValue(object Value)
		{
			this.SetNodeValue(Value);
		}
		
		protected internal new void SetNodeValue([System.Runtime.InteropServices.InAttribute()][OleVariant()] object Value)
		{
			base.SetNodeValue(Value);
		}
		
		void IXMLNode.SetReadOnly(bool Value)
		{
			this.SetReadOnly(Value);
		}
		
		protected internal new void SetReadOnly([System.Runtime.InteropServices.InAttribute()] bool Value)
		{
			base.SetReadOnly(Value);
		}
		
		void IXMLNode.SetText(string Value)
		{
			this.SetText(Value);
		}
		
		protected internal new void SetText([System.Runtime.InteropServices.InAttribute()] string Value)
		{
			base.SetText(Value);
		}
		
		IXMLNode IXMLNode.AddChild(string TagName, int Index)
		{
			return this.AddChild(TagName, Index);
		}
		
		/// <summary>
		/// No protected overload with a namespace exists in this class, so this call binds to the
		/// inherited AddChild overload; GenPrefix defaults to false and Index to -1.
		/// </summary>
		IXMLNode IXMLNode.AddChild([System.Runtime.InteropServices.InAttribute()] string TagName, [System.Runtime.InteropServices.InAttribute()] string NamespaceURI, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.DefaultParameterValueAttribute(false)] bool GenPrefix, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.DefaultParameterValueAttribute(-1)] int Index)
		{
			return AddChild(TagName, NamespaceURI, GenPrefix, Index);
		}
		
		/// <summary>
		/// Only the name-and-index overload is hidden here; its Index default of -1 is declared the
		/// same way as in the interface version.
		/// </summary>
		protected internal new IXMLNode AddChild([System.Runtime.InteropServices.InAttribute()] string TagName, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.DefaultParameterValueAttribute(-1)] int Index)
		{
			return base.AddChild(TagName, Index);
		}
		
		/// <summary>
		/// Deep is forwarded as given; whether children are copied depends on the base.
		/// </summary>
		IXMLNode IXMLNode.CloneNode(bool Deep)
		{
			return this.CloneNode(Deep);
		}
		
		protected internal new IXMLNode CloneNode(bool Deep)
		{
			return base.CloneNode(Deep);
		}
		
		void IXMLNode.DeclareNamespace(string Prefix, string URI)
		{
			this.DeclareNamespace(Prefix, URI);
		}
		
		protected internal new void DeclareNamespace([System.Runtime.InteropServices.InAttribute()] string Prefix, [System.Runtime.InteropServices.InAttribute()] string URI)
		{
			base.DeclareNamespace(Prefix, URI);
		}
		
		/// <summary>
		/// The namespace lookups pass a tag or prefix, or a URI, through and return the base's
		/// result, which may be a string or a node.
		/// </summary>
		string IXMLNode.FindNamespaceURI(string TagOrPrefix)
		{
			return this.FindNamespaceURI(TagOrPrefix);
		}
		
		protected internal new string FindNamespaceURI([System.Runtime.InteropServices.InAttribute()] string TagOrPrefix)
		{
			return base.FindNamespaceURI(TagOrPrefix);
		}
		
		IXMLNode IXMLNode.FindNamespaceDecl(string NamespaceURI)
		{
			return this.FindNamespaceDecl(NamespaceURI);
		}
		
		protected internal new IXMLNode FindNamespaceDecl([System.Runtime.InteropServices.InAttribute()] string NamespaceURI)
		{
			return base.FindNamespaceDecl(NamespaceURI);
		}
		
		object IXMLNode.GetAttributeNS(string AttrName, string NamespaceURI)
		{
			return this.GetAttributeNS(AttrName, NamespaceURI);
		}
		
		[return: OleVariant()]
		protected internal new object GetAttributeNS([System.Runtime.InteropServices.InAttribute()] string AttrName, [System.Runtime.InteropServices.InAttribute()] string NamespaceURI)
		{
			return base.GetAttributeNS(AttrName, NamespaceURI);
		}
		
		bool IXMLNode.HasAttribute(string Name)
		{
			return this.HasAttribute(Name);
		}
		
		/// <summary>
		/// As with AddChild, the namespaced form has no hiding method in this class and resolves to
		/// the inherited overload.
		/// </summary>
		bool IXMLNode.HasAttribute([System.Runtime.InteropServices.InAttribute()] string Name, [System.Runtime.InteropServices.InAttribute()] string NamespaceURI)
		{
			return HasAttribute(Name, NamespaceURI);
		}
		
		protected internal new bool HasAttribute([System.Runtime.InteropServices.InAttribute()] string Name)
		{
			return base.HasAttribute(Name);
		}
		
		IXMLNode IXMLNode.NextSibling()
		{
			return this.NextSibling();
		}
		
		protected internal new IXMLNode NextSibling()
		{
			return base.NextSibling();
		}
		
		void IXMLNode.Normalize()
		{
			this.Normalize();
		}
		
		protected internal new void Normalize()
		{
			base.Normalize();
		}
		
		IXMLNode IXMLNode.PreviousSibling()
		{
			return this.PreviousSibling();
		}
		
		protected internal new IXMLNode PreviousSibling()
		{
			return base.PreviousSibling();
		}
		
		/// <summary>
		/// Resync and Normalize are forwarded with no extra steps, so any reloading or merging they
		/// do comes from the base.
		/// </summary>
		void IXMLNode.Resync()
		{
			this.Resync();
		}
		
		protected internal new void Resync()
		{
			base.Resync();
		}
		
		void IXMLNode.SetAttributeNS(string AttrName, string NamespaceURI, object Value)
		{
			this.SetAttributeNS(AttrName, NamespaceURI, Value);
		}
		
		protected internal new void SetAttributeNS([System.Runtime.InteropServices.InAttribute()] string AttrName, [System.Runtime.InteropServices.InAttribute()] string NamespaceURI, [System.Runtime.InteropServices.InAttribute()][OleVariant()] object Value)
		{
			base.SetAttributeNS(AttrName, NamespaceURI, Value);
		}
		
		/// <summary>
		/// output is passed by ref, so the string the base writes becomes visible to the caller.
		/// </summary>
		void IXMLNode.TransformNode(IXMLNode stylesheet, ref string output)
		{
			this.TransformNode(stylesheet, ref output);
		}
		
		protected internal new void TransformNode([System.Runtime.InteropServices.InAttribute()] IXMLNode stylesheet, ref string output)
		{
			base.TransformNode(stylesheet, ref output);
		}
		
		/// <summary>
		/// The document-target overload has no hiding method here and binds to the inherited
		/// TransformNode.
		/// </summary>
		void IXMLNode.TransformNode([System.Runtime.InteropServices.InAttribute()] IXMLNode stylesheet, [System.Runtime.InteropServices.InAttribute()] IXMLDocument output)
		{
			TransformNode(stylesheet, output);
		}
		
		/// <summary>
		/// The annotation members expose the inherited appinfo and documentation collections of
		/// this element.
		/// </summary>
		IXMLAppInfoCollection IXMLAnnotatedItem.GetAppInfoCollection()
		{
			return this.GetAppInfoCollection();
		}
		
		protected internal new IXMLAppInfoCollection GetAppInfoCollection()
		{
			return base.GetAppInfoCollection();
		}
		
		IXMLDocumentationCollection IXMLAnnotatedItem.GetDocumentationCollection()
		{
			return this.GetDocumentationCollection();
		}
		
		protected internal new IXMLDocumentationCollection GetDocumentationCollection()
		{
			return base.GetDocumentationCollection();
		}
		
		bool IXMLAnnotatedItem.HasAnnotation()
		{
			return this.HasAnnotation();
		}
		
		protected internal new bool HasAnnotation()
		{
			return base.HasAnnotation();
		}
		
		void IXMLAnnotatedItem.RemoveAnnotation(bool OnlyIfEmpty)
		{
			this.RemoveAnnotation(OnlyIfEmpty);
		}
		
		/// <summary>
		/// OnlyIfEmpty defaults to true, passed on to the base as is.
		/// </summary>
		protected internal new void RemoveAnnotation([System.Runtime.InteropServices.DefaultParameterValueAttribute(true)] bool OnlyIfEmpty)
		{
			base.RemoveAnnotation(OnlyIfEmpty);
		}
		
		/// <summary>
		/// Factory that the node system uses to create import nodes; it reports its product type
		/// and links to the document-reference factory as its parent.
		/// </summary>
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public class ImportFactory : TXMLSchemaDocRef.DocRefFactory
		{
			/// <summary>
			/// Shared factory instance, assigned once in the static constructor below.
			/// </summary>
			public static TXMLSchemaImport.ImportFactory Instance239;
			
			public ImportFactory()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				// Records the product type so the inherited factory code knows which node class
				// this factory makes.
				FInstanceTypeHandle = typeof(TXMLSchemaImport).TypeHandle;
				// Links to the parent document-reference factory's shared instance, chaining this
				// factory under its base type's factory.
				FClassParent = TXMLSchemaDocRef.DocRefFactory.Instance238;
			}

			/// <summary>
			/// Builds the shared instance first, then forces TXMLSchemaImport's own class
			/// constructor, so the XmlSchema unit is set up as well once the factory is first
			/// touched.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			
			static ImportFactory()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				Instance239 = new TXMLSchemaImport.ImportFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TXMLSchemaImport).TypeHandle);
			}
			
			/// <summary>
			/// Returns the new node as object; callers cast it to the interface they need.
			/// </summary>
			public override object CreateInstance([System.Runtime.InteropServices.InAttribute()] IDOMNode ADOMNode, [System.Runtime.InteropServices.InAttribute()] TXMLNode AParentNode, [System.Runtime.InteropServices.InAttribute()] TXMLDocument OwnerDoc)
			{
				object node = new TXMLSchemaImport(ADOMNode, AParentNode, OwnerDoc);
				return node;
			}
			
			/// <summary>
			/// Counterpart of CreateInstance for nodes placed inside a host node, passing the
			/// creation flag through unchanged.
			/// </summary>
			public override object CreateHostedInstance(TXMLNode HostNode, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.DefaultParameterValueAttribute(default(TXMLNode.ConstructionFlag))] TXMLNode.ConstructionFlag CreationFlag)
			{
				object node = new TXMLSchemaImport(HostNode, CreationFlag);
				return node;
			}
		}
	}
}
