/*
 * Wraps a DOM node as a schema node for simple-type content and adds no behaviour of its own. Each
 * IXMLNode and IXMLSchemaNode member is implemented explicitly and forwards to a protected
 * internal method, which in turn calls the TXMLSchemaNode implementation through base. Interface
 * callers therefore reach the inherited logic through two extra frames, while derived classes and
 * same-assembly code can call the protected internal layer directly. The nested
 * SimpleTypeContentFactory builds instances for the two construction paths, one from a DOM node
 * and one hosted on an existing node. Static constructors chain: touching the factory creates its
 * singleton, then initializes this class, which then runs the XmlSchema unit type's initializer.
 */
namespace Borland.Vcl
{
    #region Namespaces.

    using System;

    using Borland.Delphi;
    using Borland.Vcl.Units;

    using _di_IXMLNode	= Borland.Vcl.IXMLNode;
	using _di_IXMLSchemaDef	= Borland.Vcl.IXMLSchemaDef;
	using _di_IDOMNode	= Borland.Vcl.IDOMNode;
	using _di_IXMLNodeList	= Borland.Vcl.IXMLNodeList;
	using _di_IXMLNodeCollection	= Borland.Vcl.IXMLNodeCollection;
	using _di_IXMLDocument	= Borland.Vcl.IXMLDocument;
    #endregion

	/// <summary>
	/// The TUnitName attribute tags the class with a unit name string. Every behaviour comes from
	/// TXMLSchemaNode; the class only exposes it again.
	/// </summary>
	[Borland.Delphi.TUnitName(@"Borland.Vcl.XmlSchema")]
	public class TXMLSimpleTypeContent : TXMLSchemaNode, IXMLSimpleContent, IXMLNode, IXMLSchemaNode
	{
	
		#region Methods.

		/// <summary>
		/// RunClassConstructor runs the XmlSchema type's initializer at most once, so that type's
		/// static state is set up before any member of this class runs. If the initializer has
		/// already run, the call does nothing.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static TXMLSimpleTypeContent()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlSchema).TypeHandle);
		}

		/// <summary>
		/// Builds the node around an existing DOM node. ADOMNode, AParentNode and OwnerDoc are
		/// passed unchanged to the base, which handles any linking or checks. The factory's
		/// CreateInstance uses this overload.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TXMLSimpleTypeContent([System.Runtime.InteropServices.In] _di_IDOMNode ADOMNode, [System.Runtime.InteropServices.In] TXMLNode AParentNode, [System.Runtime.InteropServices.In] TXMLDocument OwnerDoc) : 
			base(ADOMNode, AParentNode, OwnerDoc)
		{
		}

		/// <summary>
		/// Hosted form, used by CreateHostedInstance, which wraps HostNode instead of a DOM node.
		/// When a caller that honours DefaultParameterValue omits Flag, Flag takes the enum's
		/// default value.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TIdentifier(@"CreateHosted")]
		public TXMLSimpleTypeContent(TXMLNode HostNode, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue(default(TXMLNode.ConstructionFlag))] TXMLNode.ConstructionFlag Flag) : 
			base(HostNode, Flag)
		{
		}

		/// <summary>
		/// This shows the forwarding pattern used throughout. base.GetSchemaDef() binds to the
		/// implementation in TXMLSchemaNode's chain without virtual dispatch on this object, so an
		/// override in a class derived from this one is not reached by this path. NoInlining keeps
		/// the JIT from folding the wrapper into its caller.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal _di_IXMLSchemaDef GetSchemaDef()
		{
			return base.GetSchemaDef();
		}
		
		/// <summary>
		/// This explicit interface member is reachable only through an IXMLSchemaNode reference. It
		/// delegates to the protected internal wrapper above rather than to base directly, so both
		/// entry points share one route.
		/// </summary>
		_di_IXMLSchemaDef IXMLSchemaNode.GetSchemaDef()
		{
			return GetSchemaDef();
		}
		
		/// <summary>
		/// OleVariant on the return marks the object as a variant for interop. The value comes
		/// straight from the base lookup by AttrName, and the base decides what is returned for an
		/// absent attribute.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: OleVariant]
		protected internal object GetAttribute([System.Runtime.InteropServices.In] string AttrName)
		{
			return base.GetAttribute(AttrName);
		}
		
		object IXMLNode.GetAttribute(string AttrName)
		{
			return GetAttribute(AttrName);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal _di_IXMLNodeList GetAttributeNodes()
		{
			return base.GetAttributeNodes();
		}
		
		_di_IXMLNodeList IXMLNode.GetAttributeNodes()
		{
			return GetAttributeNodes();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal _di_IXMLNodeList GetChildNodes()
		{
			return base.GetChildNodes();
		}
		
		_di_IXMLNodeList IXMLNode.GetChildNodes()
		{
			return GetChildNodes();
		}
		
		/// <summary>
		/// IndexOrName is typed as object so it can carry either a position or a child name. This
		/// wrapper does not inspect it and hands it on as given.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: OleVariant]
		protected internal object GetChildValue([System.Runtime.InteropServices.In] [OleVariant] object IndexOrName)
		{
			return base.GetChildValue(IndexOrName);
		}
		
		object IXMLNode.GetChildValue(object IndexOrName)
		{
			return GetChildValue(IndexOrName);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal _di_IXMLNodeCollection GetCollection()
		{
			return base.GetCollection();
		}
		
		_di_IXMLNodeCollection IXMLNode.GetCollection()
		{
			return GetCollection();
		}
		
		/// <summary>
		/// Returns the DOM node held by the base for this wrapper. Nothing is cached or recomputed
		/// at this level.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal _di_IDOMNode GetDOMNode()
		{
			return base.GetDOMNode();
		}
		
		_di_IDOMNode IXMLNode.GetDOMNode()
		{
			return GetDOMNode();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal bool GetHasChildNodes()
		{
			return base.GetHasChildNodes();
		}
		
		bool IXMLNode.GetHasChildNodes()
		{
			return GetHasChildNodes();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal bool GetIsTextElement()
		{
			return base.GetIsTextElement();
		}
		
		bool IXMLNode.GetIsTextElement()
		{
			return GetIsTextElement();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal string GetLocalName()
		{
			return base.GetLocalName();
		}
		
		string IXMLNode.GetLocalName()
		{
			return GetLocalName();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal string GetNamespaceURI()
		{
			return base.GetNamespaceURI();
		}
		
		string IXMLNode.GetNamespaceURI()
		{
			return GetNamespaceURI();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal string GetNodeName()
		{
			return base.GetNodeName();
		}
		
		string IXMLNode.GetNodeName()
		{
			return GetNodeName();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal TNodeType GetNodeType()
		{
			return base.GetNodeType();
		}
		
		TNodeType IXMLNode.GetNodeType()
		{
			return GetNodeType();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: OleVariant]
		protected internal object GetNodeValue()
		{
			return base.GetNodeValue();
		}
		
		object IXMLNode.GetNodeValue()
		{
			return GetNodeValue();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal _di_IXMLDocument GetOwnerDocument()
		{
			return base.GetOwnerDocument();
		}
		
		_di_IXMLDocument IXMLNode.GetOwnerDocument()
		{
			return GetOwnerDocument();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal _di_IXMLNode GetParentNode()
		{
			return base.GetParentNode();
		}
		
		_di_IXMLNode IXMLNode.GetParentNode()
		{
			return GetParentNode();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal string GetPrefix()
		{
			return base.GetPrefix();
		}
		
		string IXMLNode.GetPrefix()
		{
			return GetPrefix();
		}
		
		/// <summary>
		/// The base stores and enforces the read-only state. This getter and SetReadOnly below only
		/// pass it through, so the setters in this class add no guard of their own.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal bool GetReadOnly()
		{
			return base.GetReadOnly();
		}
		
		bool IXMLNode.GetReadOnly()
		{
			return GetReadOnly();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal string GetText()
		{
			return base.GetText();
		}
		
		string IXMLNode.GetText()
		{
			return GetText();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal string GetXML()
		{
			return base.GetXML();
		}
		
		string IXMLNode.GetXML()
		{
			return GetXML();
		}
		
		/// <summary>
		/// Setters use the same two-layer forwarding as the getters. Value is passed on as an
		/// object without any conversion here.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void SetAttribute([System.Runtime.InteropServices.In] string AttrName, [System.Runtime.InteropServices.In] [OleVariant] object Value)
		{
			base.SetAttribute(AttrName, Value);
		}
		
		void IXMLNode.SetAttribute(string AttrName, object Value)
		{
			SetAttribute(AttrName, Value);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void SetChildValue([System.Runtime.InteropServices.In] [OleVariant] object IndexOrName, [System.Runtime.InteropServices.In] [OleVariant] object Value)
		{
			base.SetChildValue(IndexOrName, Value);
		}
		
		void IXMLNode.SetChildValue(object IndexOrName, object Value)
		{
			SetChildValue(IndexOrName, Value);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void SetNodeValue([System.Runtime.InteropServices.In] [OleVariant] object Value)
		{
			base.SetNodeValue(Value);
		}
		
		void IXMLNode.SetNodeValue(object Value)
		{
			SetNodeValue(Value);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void SetReadOnly([System.Runtime.InteropServices.In] bool Value)
		{
			base.SetReadOnly(Value);
		}
		
		void IXMLNode.SetReadOnly(bool Value)
		{
			SetReadOnly(Value);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void SetText([System.Runtime.InteropServices.In] string Value)
		{
			base.SetText(Value);
		}
		
		void IXMLNode.SetText(string Value)
		{
			SetText(Value);
		}
		
		/// <summary>
		/// Index defaults to -1 for callers that honour DefaultParameterValue. It is not checked
		/// here, and its meaning is left to the base AddChild.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal _di_IXMLNode AddChild([System.Runtime.InteropServices.In] string TagName, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue(-1)] int Index)
		{
			return base.AddChild(TagName, Index);
		}
		
		_di_IXMLNode IXMLNode.AddChild(string TagName, int Index)
		{
			return AddChild(TagName, Index);
		}
		
		/// <summary>
		/// This class declares no four-argument AddChild, and an explicit interface member cannot
		/// be called by its simple name. The call therefore binds to an overload from the base
		/// chain and does not recurse into itself.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		_di_IXMLNode IXMLNode.AddChild([System.Runtime.InteropServices.In] string TagName, [System.Runtime.InteropServices.In] string NamespaceURI, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue(false)] bool GenPrefix, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue(-1)] int Index)
		{
			return AddChild(TagName, NamespaceURI, GenPrefix, Index);
		}
		
		/// <summary>
		/// Deep is handed through unchanged. The base decides whether child nodes are copied and
		/// what type the clone has.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal _di_IXMLNode CloneNode(bool Deep)
		{
			return base.CloneNode(Deep);
		}
		
		_di_IXMLNode IXMLNode.CloneNode(bool Deep)
		{
			return CloneNode(Deep);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void DeclareNamespace([System.Runtime.InteropServices.In] string Prefix, [System.Runtime.InteropServices.In] string URI)
		{
			base.DeclareNamespace(Prefix, URI);
		}
		
		void IXMLNode.DeclareNamespace(string Prefix, string URI)
		{
			DeclareNamespace(Prefix, URI);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal string FindNamespaceURI([System.Runtime.InteropServices.In] string TagOrPrefix)
		{
			return base.FindNamespaceURI(TagOrPrefix);
		}
		
		string IXMLNode.FindNamespaceURI(string TagOrPrefix)
		{
			return FindNamespaceURI(TagOrPrefix);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal _di_IXMLNode FindNamespaceDecl([System.Runtime.InteropServices.In] string NamespaceURI)
		{
			return base.FindNamespaceDecl(NamespaceURI);
		}
		
		_di_IXMLNode IXMLNode.FindNamespaceDecl(string NamespaceURI)
		{
			return FindNamespaceDecl(NamespaceURI);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: OleVariant]
		protected internal object GetAttributeNS([System.Runtime.InteropServices.In] string AttrName, [System.Runtime.InteropServices.In] string NamespaceURI)
		{
			return base.GetAttributeNS(AttrName, NamespaceURI);
		}
		
		object IXMLNode.GetAttributeNS(string AttrName, string NamespaceURI)
		{
			return GetAttributeNS(AttrName, NamespaceURI);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal bool HasAttribute([System.Runtime.InteropServices.In] string Name)
		{
			return base.HasAttribute(Name);
		}
		
		bool IXMLNode.HasAttribute(string Name)
		{
			return HasAttribute(Name);
		}
		
		/// <summary>
		/// This binds the same way as the namespaced AddChild. Only the one-argument HasAttribute
		/// wrapper is declared here, so the two-argument call resolves to the base chain.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		bool IXMLNode.HasAttribute([System.Runtime.InteropServices.In] string Name, [System.Runtime.InteropServices.In] string NamespaceURI)
		{
			return HasAttribute(Name, NamespaceURI);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal _di_IXMLNode NextSibling()
		{
			return base.NextSibling();
		}
		
		_di_IXMLNode IXMLNode.NextSibling()
		{
			return NextSibling();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void Normalize()
		{
			base.Normalize();
		}
		
		void IXMLNode.Normalize()
		{
			Normalize();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal _di_IXMLNode PreviousSibling()
		{
			return base.PreviousSibling();
		}
		
		_di_IXMLNode IXMLNode.PreviousSibling()
		{
			return PreviousSibling();
		}
		
		/// <summary>
		/// Resync takes no arguments and returns nothing. The base does all of the work.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void Resync()
		{
			base.Resync();
		}
		
		void IXMLNode.Resync()
		{
			Resync();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void SetAttributeNS([System.Runtime.InteropServices.In] string AttrName, [System.Runtime.InteropServices.In] string NamespaceURI, [System.Runtime.InteropServices.In] [OleVariant] object Value)
		{
			base.SetAttributeNS(AttrName, NamespaceURI, Value);
		}
		
		void IXMLNode.SetAttributeNS(string AttrName, string NamespaceURI, object Value)
		{
			SetAttributeNS(AttrName, NamespaceURI, Value);
		}
		
		/// <summary>
		/// output is passed by ref, so whatever the base writes to it appears in the caller's
		/// variable after the call. This also holds when the call arrives through
		/// IXMLNode.TransformNode below.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void TransformNode([System.Runtime.InteropServices.In] _di_IXMLNode stylesheet, ref string output)
		{
			base.TransformNode(stylesheet, ref output);
		}
		
		void IXMLNode.TransformNode(_di_IXMLNode stylesheet, ref string output)
		{
			TransformNode(stylesheet, ref output);
		}
		
		/// <summary>
		/// This overload writes into an IXMLDocument instead of a string. Like the namespaced
		/// AddChild, it binds to the base chain because this class declares no matching wrapper.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		void IXMLNode.TransformNode([System.Runtime.InteropServices.In] _di_IXMLNode stylesheet, [System.Runtime.InteropServices.In] _di_IXMLDocument output)
		{
			TransformNode(stylesheet, output);
		}
		
		#endregion
	
		/// <summary>
		/// Creates TXMLSimpleTypeContent objects. ComVisible(false) keeps it out of COM type
		/// exposure, and CLSCompliant(false) exempts it from CLS checks.
		/// </summary>
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public class SimpleTypeContentFactory : TXMLSchemaNode.SchemaNodeFactory
		{
			
			#region Methods.
	
			/// <summary>
			/// Fills in the two fields the base factory reads: the concrete type to produce and the
			/// parent factory.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public SimpleTypeContentFactory() : 
				base()
			{
				// The recorded type handle is TXMLSimpleTypeContent itself, the same type that
				// both Create methods below construct.
				FInstanceTypeHandle = typeof(TXMLSimpleTypeContent).TypeHandle;
				// Links this factory under the generic schema-node factory's Instance. When this
				// constructor is called from the static constructor, the read happens during this
				// type's initialization.
				FClassParent = TXMLSchemaNode.SchemaNodeFactory.Instance;
			}
			
			/// <summary>
			/// The order matters here. Instance240 is assigned first, then the outer class is
			/// initialized, which in turn runs the XmlSchema initializer. Any of those later
			/// initializers that reads Instance240 therefore finds it set rather than null.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static SimpleTypeContentFactory()
			{
			Instance240 = new SimpleTypeContentFactory();
			// Forces the outer class's static constructor to run now. Each type initializer runs
			// at most once, so this call does nothing if that class is already initialized.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TXMLSimpleTypeContent).TypeHandle);
			}
			
			/// <summary>
			/// Matches the three-argument constructor. The new node is returned typed as object, so
			/// callers must cast it to the node type or interface they need.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override object CreateInstance([System.Runtime.InteropServices.In] _di_IDOMNode ADOMNode, [System.Runtime.InteropServices.In] TXMLNode AParentNode, [System.Runtime.InteropServices.In] TXMLDocument OwnerDoc)
			{
				object result = default(object);
				// A fresh node is built on every call, with no caching or reuse of instances.
				result = new TXMLSimpleTypeContent(ADOMNode, AParentNode, OwnerDoc);
				return result;
			}
			
			/// <summary>
			/// Hosted counterpart to CreateInstance, matching the CreateHosted constructor. Flag
			/// passes through unchanged.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override object CreateHostedInstance(TXMLNode HostNode, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue(default(TXMLNode.ConstructionFlag))] TXMLNode.ConstructionFlag Flag)
			{
				object result = default(object);
				// As with CreateInstance, each call returns a new hosted node.
				result = new TXMLSimpleTypeContent(HostNode, Flag);
				return result;
			}
			
			#endregion
			
			
			#region Fields.

			/// <summary>
			/// Single shared factory, assigned only by the static constructor in the code here. The
			/// field is public and not readonly, so other code can replace it.
			/// </summary>
			public static TXMLSimpleTypeContent.SimpleTypeContentFactory Instance240;

			#endregion
		}

    }

}
