using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Web;
using System.Windows.Forms;

namespace Borland.Vcl
{
	/// <summary>
	/// Schema node for a simple type restriction. It adds base-name access and registers
	/// enumeration child nodes. Every other member hides a base member with `new` and forwards to
	/// it unchanged.
	/// </summary>
	[Borland.Delphi.TUnitName("Borland.Vcl.XmlSchema")]
	public class TXMLSimpleTypeRestriction : TXMLSimpleTypeContent, IXMLSchemaNode, IXMLSimpleTypeRestriction, IXMLSimpleContent, IXMLNode
	{
		/// <summary>
		/// The base name is read through the variant helpers, so the returned string is whatever
		/// the attribute holds. That includes any prefix written by SetBaseName.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual string GetBaseName()
		{
			// The attribute name comes from the resource table by id rather than a literal.
			// Renumbering that resource changes which attribute is read.
			return Borland.Vcl.Units.Variants.VarToWideStr(GetAttribute(Strings.ResourceStrings.ResolveString(638170)));
		}
		string IXMLSimpleTypeRestriction.GetBaseName()
		{
			return this.GetBaseName();
		}
		
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual void SetBaseName( [System.Runtime.InteropServices.In] string Value)
		{
			// The value passes through SchemaDef.PrefixedTypeName before it is stored, so the
			// stored attribute may differ from the string passed in.
			SetAttribute(Strings.ResourceStrings.ResolveString(638182), OleVariantHelper.op_Implicit(SchemaDef.PrefixedTypeName(Value)));
		}
		void IXMLSimpleTypeRestriction.SetBaseName(string Value)
		{
			this.SetBaseName(Value);
		}
		
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void AfterConstruction()
		{
			// The enumeration registration is in place before the base AfterConstruction runs. Any
			// base setup that builds or looks up child nodes already sees it. Keep this call ahead
			// of the base call.
			RegisterChildNode(Strings.ResourceStrings.ResolveString(638194), TXMLEnumeration.EnumerationNodeFactory.Instance236, "");
			base.AfterConstruction();
		}
		
		
		/// <summary>
		/// Runs the runtime bootstrap, then forces the XmlSchema unit's class constructor.
		/// Unit-level state, including the resource strings and factory singletons used above, is
		/// then set up before the first instance or static access. The bootstrap call must stay
		/// first.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static TXMLSimpleTypeRestriction()
		{
			Bootstrap.RuntimeInitializer.Initialize();
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlSchema).TypeHandle);
		}
		
		
		/// <summary>
		/// C# runs the base constructor before this body. Bootstrap.RuntimeInitializer.Initialize
		/// therefore runs only after the base has wrapped ADOMNode, and base construction must not
		/// depend on it.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TXMLSimpleTypeRestriction([System.Runtime.InteropServices.In] IDOMNode ADOMNode, [System.Runtime.InteropServices.In] TXMLNode AParentNode, [System.Runtime.InteropServices.In] TXMLDocument OwnerDoc) : base(ADOMNode, AParentNode, OwnerDoc)
		{
			Bootstrap.RuntimeInitializer.Initialize();
		}
		
		
		/// <summary>
		/// Hosted form of the constructor, exposed under the name CreateHosted. Flag defaults to
		/// None. As above, the bootstrap call follows base construction.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TIdentifier("CreateHosted")]
		public TXMLSimpleTypeRestriction(TXMLNode HostNode, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue(TXMLNode.ConstructionFlag.None)] TXMLNode.ConstructionFlag Flag) : base(HostNode, Flag)
		{
			Bootstrap.RuntimeInitializer.Initialize();
		}
		
		
		/// <summary>
		/// This and the following pairs follow one pattern. A protected internal method hides the
		/// inherited member with `new` and forwards to base. An explicit IXMLNode or IXMLSchemaNode
		/// implementation routes interface calls to it. Adding behaviour to one of the hidden
		/// methods changes both class-internal and interface callers.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: OleVariant]
		protected internal new object GetAttribute([System.Runtime.InteropServices.In] string AttrName)
		{
			return base.GetAttribute(AttrName);
		}
		object IXMLNode.GetAttribute(string AttrName)
		{
			return this.GetAttribute(AttrName);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal new IXMLNodeList GetAttributeNodes()
		{
			return base.GetAttributeNodes();
		}
		IXMLNodeList IXMLNode.GetAttributeNodes()
		{
			return this.GetAttributeNodes();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal new IXMLNodeList GetChildNodes()
		{
			return base.GetChildNodes();
		}
		IXMLNodeList IXMLNode.GetChildNodes()
		{
			return this.GetChildNodes();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: OleVariant]
		protected internal new object GetChildValue([System.Runtime.InteropServices.In] [OleVariant] object IndexOrName)
		{
			return base.GetChildValue(IndexOrName);
		}
		object IXMLNode.GetChildValue(object IndexOrName)
		{
			return this.GetChildValue(IndexOrName);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal new IXMLNodeCollection GetCollection()
		{
			return base.GetCollection();
		}
		IXMLNodeCollection IXMLNode.GetCollection()
		{
			return this.GetCollection();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal new IDOMNode GetDOMNode()
		{
			return base.GetDOMNode();
		}
		IDOMNode IXMLNode.GetDOMNode()
		{
			return this.GetDOMNode();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal new bool GetHasChildNodes()
		{
			return base.GetHasChildNodes();
		}
		bool IXMLNode.GetHasChildNodes()
		{
			return this.GetHasChildNodes();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal new bool GetIsTextElement()
		{
			return base.GetIsTextElement();
		}
		bool IXMLNode.GetIsTextElement()
		{
			return this.GetIsTextElement();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal new string GetLocalName()
		{
			return base.GetLocalName();
		}
		string IXMLNode.GetLocalName()
		{
			return this.GetLocalName();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal new string GetNamespaceURI()
		{
			return base.GetNamespaceURI();
		}
		string IXMLNode.GetNamespaceURI()
		{
			return this.GetNamespaceURI();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal new string GetNodeName()
		{
			return base.GetNodeName();
		}
		string IXMLNode.GetNodeName()
		{
			return this.GetNodeName();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal new TNodeType GetNodeType()
		{
			return base.GetNodeType();
		}
		TNodeType IXMLNode.GetNodeType()
		{
			return this.GetNodeType();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: OleVariant]
		protected internal new object GetNodeValue()
		{
			return base.GetNodeValue();
		}
		object IXMLNode.GetNodeValue()
		{
			return this.GetNodeValue();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal new IXMLDocument GetOwnerDocument()
		{
			return base.GetOwnerDocument();
		}
		IXMLDocument IXMLNode.GetOwnerDocument()
		{
			return this.GetOwnerDocument();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal new IXMLNode GetParentNode()
		{
			return base.GetParentNode();
		}
		IXMLNode IXMLNode.GetParentNode()
		{
			return this.GetParentNode();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal new string GetPrefix()
		{
			return base.GetPrefix();
		}
		string IXMLNode.GetPrefix()
		{
			return this.GetPrefix();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal new bool GetReadOnly()
		{
			return base.GetReadOnly();
		}
		bool IXMLNode.GetReadOnly()
		{
			return this.GetReadOnly();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal new string GetText()
		{
			return base.GetText();
		}
		string IXMLNode.GetText()
		{
			return this.GetText();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal new string GetXML()
		{
			return base.GetXML();
		}
		string IXMLNode.GetXML()
		{
			return this.GetXML();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal new void SetAttribute([System.Runtime.InteropServices.In] string AttrName, [System.Runtime.InteropServices.In] [OleVariant] object Value)
		{
			base.SetAttribute(AttrName, Value);
		}
		void IXMLNode.SetAttribute(string AttrName, object Value)
		{
			this.SetAttribute(AttrName, Value);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal new void SetChildValue([System.Runtime.InteropServices.In] [OleVariant] object IndexOrName, [System.Runtime.InteropServices.In] [OleVariant] object Value)
		{
			base.SetChildValue(IndexOrName, Value);
		}
		void IXMLNode.SetChildValue(object IndexOrName, object Value)
		{
			this.SetChildValue(IndexOrName, Value);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal new void SetNodeValue([System.Runtime.InteropServices.In] [OleVariant] object Value)
		{
			base.SetNodeValue(Value);
		}
		void IXMLNode.SetNodeValue(object Value)
		{
			this.SetNodeValue(Value);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal new void SetReadOnly([System.Runtime.InteropServices.In] bool Value)
		{
			base.SetReadOnly(Value);
		}
		void IXMLNode.SetReadOnly(bool Value)
		{
			this.SetReadOnly(Value);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal new void SetText([System.Runtime.InteropServices.In] string Value)
		{
			base.SetText(Value);
		}
		void IXMLNode.SetText(string Value)
		{
			this.SetText(Value);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal new IXMLNode AddChild([System.Runtime.InteropServices.In] string TagName, [System.Runtime.InteropServices.DefaultParameterValue(-1)] int Index)
		{
			return base.AddChild(TagName, Index);
		}
		IXMLNode IXMLNode.AddChild(string TagName, int Index)
		{
			return this.AddChild(TagName, Index);
		}
		/// <summary>
		/// Explicit interface members cannot be called by simple name. The unqualified AddChild
		/// here therefore binds to the inherited four-argument overload, not back to this method.
		/// The two-argument `new` AddChild hides only its own signature.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		IXMLNode IXMLNode.AddChild([System.Runtime.InteropServices.In] string TagName, [System.Runtime.InteropServices.In] string NamespaceURI, [System.Runtime.InteropServices.DefaultParameterValue(false)] bool GenPrefix, [System.Runtime.InteropServices.DefaultParameterValue(-1)] int Index)
		{
			return AddChild(TagName, NamespaceURI, GenPrefix, Index);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal new IXMLNode CloneNode(bool Deep)
		{
			return base.CloneNode(Deep);
		}
		IXMLNode IXMLNode.CloneNode(bool Deep)
		{
			return this.CloneNode(Deep);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal new void DeclareNamespace([System.Runtime.InteropServices.In] string Prefix, [System.Runtime.InteropServices.In] string URI)
		{
			base.DeclareNamespace(Prefix, URI);
		}
		void IXMLNode.DeclareNamespace(string Prefix, string URI)
		{
			this.DeclareNamespace(Prefix, URI);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal new string FindNamespaceURI([System.Runtime.InteropServices.In] string TagOrPrefix)
		{
			return base.FindNamespaceURI(TagOrPrefix);
		}
		string IXMLNode.FindNamespaceURI(string TagOrPrefix)
		{
			return this.FindNamespaceURI(TagOrPrefix);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal new IXMLNode FindNamespaceDecl([System.Runtime.InteropServices.In] string NamespaceURI)
		{
			return base.FindNamespaceDecl(NamespaceURI);
		}
		IXMLNode IXMLNode.FindNamespaceDecl(string NamespaceURI)
		{
			return this.FindNamespaceDecl(NamespaceURI);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: OleVariant]
		protected internal new object GetAttributeNS([System.Runtime.InteropServices.In] string AttrName, [System.Runtime.InteropServices.In] string NamespaceURI)
		{
			return base.GetAttributeNS(AttrName, NamespaceURI);
		}
		object IXMLNode.GetAttributeNS(string AttrName, string NamespaceURI)
		{
			return this.GetAttributeNS(AttrName, NamespaceURI);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal new bool HasAttribute([System.Runtime.InteropServices.In] string Name)
		{
			return base.HasAttribute(Name);
		}
		bool IXMLNode.HasAttribute(string Name)
		{
			return this.HasAttribute(Name);
		}
		/// <summary>
		/// As with AddChild, the unqualified HasAttribute binds to the inherited two-argument
		/// overload, not to this explicit member. The one-argument `new` HasAttribute does not hide
		/// it.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		bool IXMLNode.HasAttribute([System.Runtime.InteropServices.In] string Name, [System.Runtime.InteropServices.In] string NamespaceURI)
		{
			return HasAttribute(Name, NamespaceURI);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal new IXMLNode NextSibling()
		{
			return base.NextSibling();
		}
		IXMLNode IXMLNode.NextSibling()
		{
			return this.NextSibling();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal new void Normalize()
		{
			base.Normalize();
		}
		void IXMLNode.Normalize()
		{
			this.Normalize();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal new IXMLNode PreviousSibling()
		{
			return base.PreviousSibling();
		}
		IXMLNode IXMLNode.PreviousSibling()
		{
			return this.PreviousSibling();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal new void Resync()
		{
			base.Resync();
		}
		void IXMLNode.Resync()
		{
			this.Resync();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal new void SetAttributeNS([System.Runtime.InteropServices.In] string AttrName, [System.Runtime.InteropServices.In] string NamespaceURI, [System.Runtime.InteropServices.In] [OleVariant] object Value)
		{
			base.SetAttributeNS(AttrName, NamespaceURI, Value);
		}
		void IXMLNode.SetAttributeNS(string AttrName, string NamespaceURI, object Value)
		{
			this.SetAttributeNS(AttrName, NamespaceURI, Value);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal new void TransformNode([System.Runtime.InteropServices.In] IXMLNode stylesheet, ref string output)
		{
			base.TransformNode(stylesheet, ref output);
		}
		void IXMLNode.TransformNode(IXMLNode stylesheet, ref string output)
		{
			this.TransformNode(stylesheet, ref output);
		}
		/// <summary>
		/// The unqualified call binds to the inherited TransformNode taking an IXMLDocument. The
		/// hidden overload above takes `ref string`, so it cannot match.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		void IXMLNode.TransformNode([System.Runtime.InteropServices.In] IXMLNode stylesheet, [System.Runtime.InteropServices.In] IXMLDocument output)
		{
			TransformNode(stylesheet, output);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal new IXMLSchemaDef GetSchemaDef()
		{
			return base.GetSchemaDef();
		}
		IXMLSchemaDef IXMLSchemaNode.GetSchemaDef()
		{
			return this.GetSchemaDef();
		}
		
		/// <summary>
		/// Factory that wraps DOM nodes, or hosts on an existing node, as
		/// TXMLSimpleTypeRestriction. Instance241 is the shared instance.
		/// </summary>
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public class TypeRestrictionFactory : TXMLSimpleTypeContent.SimpleTypeContentFactory
		{
			
			/// <summary>
			/// Assigned once, in the static constructor below.
			/// </summary>
			public static TXMLSimpleTypeRestriction.TypeRestrictionFactory Instance241;
			
			
			/// <summary>
			/// FInstanceTypeHandle records the node type this factory produces. FClassParent links
			/// it to the parent content factory, Instance240, so the factories form a chain
			/// matching the node class hierarchy.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public TypeRestrictionFactory()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				FInstanceTypeHandle = typeof(TXMLSimpleTypeRestriction).TypeHandle;
				FClassParent = TXMLSimpleTypeContent.SimpleTypeContentFactory.Instance240;
			}
			
			
			/// <summary>
			/// The singleton is created first. Then the node class's static constructor is forced,
			/// which in turn forces the XmlSchema unit. A caller that reaches the factory first
			/// still finds the node type and unit initialized before any node is built.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static TypeRestrictionFactory()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				Instance241 = new TXMLSimpleTypeRestriction.TypeRestrictionFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TXMLSimpleTypeRestriction).TypeHandle);
			}
			
			
			/// <summary>
			/// Returns object to match the base signature. The result is always a new
			/// TXMLSimpleTypeRestriction, and each call creates a fresh wrapper.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override object CreateInstance([System.Runtime.InteropServices.In] IDOMNode ADOMNode, [System.Runtime.InteropServices.In] TXMLNode AParentNode, [System.Runtime.InteropServices.In] TXMLDocument OwnerDoc)
			{
				object result = new TXMLSimpleTypeRestriction(ADOMNode, AParentNode, OwnerDoc);
				return result;
			}
			
			
			/// <summary>
			/// Counterpart of CreateInstance for the hosted constructor. Flag keeps the same
			/// default of None.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override object CreateHostedInstance(TXMLNode HostNode, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue(TXMLNode.ConstructionFlag.None)] TXMLNode.ConstructionFlag Flag)
			{
				object result = new TXMLSimpleTypeRestriction(HostNode, Flag);
				return result;
			}
		}

		string IXMLSimpleTypeRestriction.BaseName
		{
			get { return ((IXMLSimpleTypeRestriction)this).GetBaseName(); }
			set { ((IXMLSimpleTypeRestriction)this).SetBaseName(value); }
		}
	}
}
