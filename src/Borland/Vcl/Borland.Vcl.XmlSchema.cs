using Borland.Delphi;
using Borland.Vcl;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Borland.Vcl
{
	/// <summary>
	/// Node wrapper shared by documentation and application-information annotations. Both
	/// interfaces' Source members lead to the one virtual pair below, so an override changes both.
	/// </summary>
	[TUnitName("Borland.Vcl.XmlSchema")]
	public class TXMLAnnotationItem : TXMLSchemaNode, IXMLDocumentation, IXMLAppInfo, IXMLSchemaNode, IXMLNode
	{
		/// <summary>
		/// Factory that builds this node type for the document model. One shared instance is kept
		/// in Instance225.
		/// </summary>
		[ComVisible(false), CLSCompliant(false)]
		public class AnnotationItemFactory : SchemaNodeFactory
		{
			/// <summary>
			/// Assigned once by the static constructor below.
			/// </summary>
			public static TXMLAnnotationItem.AnnotationItemFactory Instance225;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public AnnotationItemFactory()
			{
				// The runtime initializer runs before any field is set, as in every constructor in
				// this file.
				Bootstrap.RuntimeInitializer.Initialize();
				// Ties this factory to TXMLAnnotationItem, so the nodes it reports are of that
				// type.
				FInstanceTypeHandle = typeof(TXMLAnnotationItem).TypeHandle;
				// The parent is the inherited Instance factory, which links this factory to its
				// base factory.
				FClassParent = Instance;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			static AnnotationItemFactory()
			{
				// Order matters: the runtime is initialised first, then the shared factory is
				// created, then TXMLAnnotationItem's static constructor is forced to run, which in
				// turn initialises the XmlSchema unit.
				Bootstrap.RuntimeInitializer.Initialize();
				Instance225 = new TXMLAnnotationItem.AnnotationItemFactory();
				RuntimeHelpers.RunClassConstructor(typeof(TXMLAnnotationItem).TypeHandle);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override object CreateInstance([In] IDOMNode ADOMNode, [In] TXMLNode AParentNode, [In] TXMLDocument OwnerDoc)
			{
				// Wraps an existing DOM node. The parent node and owner document are passed
				// through unchanged.
				return new TXMLAnnotationItem(ADOMNode, AParentNode, OwnerDoc);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override object CreateHostedInstance(TXMLNode HostNode, [In] [DefaultParameterValue(default(TXMLNode.ConstructionFlag))] TXMLNode.ConstructionFlag Flag)
			{
				// Builds a hosted node on top of HostNode instead of wrapping a DOM node.
				return new TXMLAnnotationItem(HostNode, Flag);
			}
		}

		/// <summary>
		/// Reads the source attribute, whose name is resolved from the resource table at each call,
		/// and converts the result with OleVariantHelper.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: Variant]
		protected internal virtual object GetSource()
		{
			return GetAttribute(Strings.ResourceStrings.ResolveString(635680));
		}

		/// <summary>
		/// Explicit implementations for both annotation interfaces call the single virtual getter.
		/// </summary>
		object IXMLDocumentation.GetSource()
		{
			return GetSource();
		}

		object IXMLAppInfo.GetSource()
		{
			return GetSource();
		}

		/// <summary>
		/// Writes the attribute through SetAttribute after converting Value with OleVariantHelper.
		/// The attribute name is resolved from the resource table here too.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void SetSource([In] [Variant] object Value)
		{
			SetAttribute(Strings.ResourceStrings.ResolveString(635696), Value);
		}

		/// <summary>
		/// Both interfaces share this setter, as with GetSource.
		/// </summary>
		void IXMLDocumentation.SetSource(object Value)
		{
			SetSource(Value);
		}

		void IXMLAppInfo.SetSource(object Value)
		{
			SetSource(Value);
		}

		/// <summary>
		/// The property goes through the virtual accessors, so subclass overrides also apply here.
		/// </summary>
		[Variant]
		protected internal object Source
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			[return: Variant]
			get
			{
				return GetSource();
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: In]
			[param: Variant]
			set
			{
				SetSource(value);
			}
		}

		/// <summary>
		/// Makes sure the XmlSchema unit is initialised before the first instance or factory uses
		/// it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static TXMLAnnotationItem()
		{
			Bootstrap.RuntimeInitializer.Initialize();
			RuntimeHelpers.RunClassConstructor(typeof(Units.XmlSchema).TypeHandle);
		}

		/// <summary>
		/// Wraps ADOMNode under AParentNode inside OwnerDoc. All state is held by the base node.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TXMLAnnotationItem([In] IDOMNode ADOMNode, [In] TXMLNode AParentNode, [In] TXMLDocument OwnerDoc)
			: base(ADOMNode, AParentNode, OwnerDoc)
		{
			Bootstrap.RuntimeInitializer.Initialize();
		}

		/// <summary>
		/// Exposed to the runtime under the name CreateHosted. Flag defaults to the zero value of
		/// ConstructionFlag.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TIdentifier("CreateHosted")]
		public TXMLAnnotationItem(TXMLNode HostNode, [In] [DefaultParameterValue(default(TXMLNode.ConstructionFlag))] TXMLNode.ConstructionFlag Flag)
			: base(HostNode, Flag)
		{
			Bootstrap.RuntimeInitializer.Initialize();
		}

		/// <summary>
		/// From here on, each protected internal member forwards to the base node and returns its
		/// result unchanged. Each explicit IXMLNode member forwards to the matching protected
		/// internal member.
		/// </summary>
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
		[return: OleVariant]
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
		[return: OleVariant]
		protected internal object GetChildValue([In] [OleVariant] object IndexOrName)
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
		[return: OleVariant]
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
		protected internal void SetAttribute([In] string AttrName, [In] [OleVariant] object Value)
		{
			base.SetAttribute(AttrName, Value);
		}

		void IXMLNode.SetAttribute(string AttrName, object Value)
		{
			SetAttribute(AttrName, Value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void SetChildValue([In] [OleVariant] object IndexOrName, [In] [OleVariant] object Value)
		{
			base.SetChildValue(IndexOrName, Value);
		}

		void IXMLNode.SetChildValue(object IndexOrName, object Value)
		{
			SetChildValue(IndexOrName, Value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void SetNodeValue([In] [OleVariant] object Value)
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

		/// <summary>
		/// An Index of -1 is the default when the caller gives no position.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal IXMLNode AddChild([In] string TagName, [In] [DefaultParameterValue(-1)] int Index)
		{
			return base.AddChild(TagName, Index);
		}

		IXMLNode IXMLNode.AddChild(string TagName, int Index)
		{
			return AddChild(TagName, Index);
		}

		/// <summary>
		/// This class declares no four-argument AddChild, so the call binds to the inherited
		/// overload and does not recurse into this interface member.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		IXMLNode IXMLNode.AddChild([In] string TagName, [In] string NamespaceURI, [In] [DefaultParameterValue(false)] bool GenPrefix, [In] [DefaultParameterValue(-1)] int Index)
		{
			return AddChild(TagName, NamespaceURI, GenPrefix, Index);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal IXMLNode CloneNode([In] bool Deep)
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
		[return: OleVariant]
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
		/// This class declares only the one-argument HasAttribute, so this call binds to the
		/// inherited two-argument overload.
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
		protected internal void SetAttributeNS([In] string AttrName, [In] string NamespaceURI, [In] [OleVariant] object Value)
		{
			base.SetAttributeNS(AttrName, NamespaceURI, Value);
		}

		void IXMLNode.SetAttributeNS(string AttrName, string NamespaceURI, object Value)
		{
			SetAttributeNS(AttrName, NamespaceURI, Value);
		}

		/// <summary>
		/// output is passed by reference so the base can return the transformed text in it.
		/// </summary>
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
		/// The document-output form has no local counterpart, so the call binds to the inherited
		/// TransformNode overload.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		void IXMLNode.TransformNode([In] IXMLNode stylesheet, [In] IXMLDocument output)
		{
			TransformNode(stylesheet, output);
		}

		object IXMLAppInfo.Source
		{
			get { return ((IXMLAppInfo)this).GetSource(); }
			set { ((IXMLAppInfo)this).SetSource(value); }
		}
		object IXMLDocumentation.Source
		{
			get { return ((IXMLDocumentation)this).GetSource(); }
			set { ((IXMLDocumentation)this).SetSource(value); }
		}
	}
}
