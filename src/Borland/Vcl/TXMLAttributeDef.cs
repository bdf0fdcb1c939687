using System;
using System.Data;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Security;

namespace Borland.Vcl
{
	/// <summary>
    /// <para> A protocol for accessing an XML schema attribute declaration. </para>
	/// </summary> 
	/// <remarks>
    /// <para> IXMLAttributeDef defines the properties for accessing an XML attribute declaration. An attribute declaration corresponds to an &lt;xsd:attribute&gt; xml schema node. </para>
	/// </remarks>
	[Borland.Delphi.TUnitName("Borland.Vcl.XmlSchema")]
	public class TXMLAttributeDef : TXMLTypedSchemaItem, IXMLAnnotatedItem, IXMLSchemaRefItem, IXMLAttributeDef, IXMLNode, IXMLTypedSchemaItem, IXMLSchemaItem, IXMLSchemaNode
	{
		
		#region Constructors and Destructors
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		static TXMLAttributeDef()
		{
			// This forces the XmlSchema unit's class constructor to run before this type is first
			// used.
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlSchema).TypeHandle);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TXMLAttributeDef([In] IDOMNode ADOMNode, [In] TXMLNode AParentNode, [In] TXMLDocument OwnerDoc) : base( ADOMNode , AParentNode , OwnerDoc )
		{
		}

		/// <summary>
		/// The hosted constructor wraps an existing TXMLNode. Flag defaults to the enum's zero
		/// value.
		/// </summary>
		[Borland.Delphi.TIdentifier( "CreateHosted" )]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TXMLAttributeDef(TXMLNode HostNode, [In, DefaultParameterValue(default(TXMLNode.ConstructionFlag))] TXMLNode.ConstructionFlag Flag) : base( HostNode , Flag )
		{
		}
		#endregion Constructors and Destructors
		
		#region Methods
		#pragma warning disable 1591
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override IXMLSchemaItems GlobalCollection()
		{
			IXMLSchemaItems result = null;
			// The result is null for a global item, or when no schema object is reachable. Only a
			// non-global item that has a schema object gets the schema's attribute definitions.
			// Callers must handle the null.
			if ((!IsGlobal() && SchemaObject() != null))
			{
				result = SchemaObject().GetAttributeDefs();
			}
			return result;
		}



		/// <summary>
		/// The explicit interface members forward to the protected internal members below. Those
		/// hide the inherited ones with new and simply delegate to base, so interface callers and
		/// subclasses reach the same base behaviour.
		/// </summary>
		IXMLTypeDef IXMLTypedSchemaItem.GetDataType()
		{
			return this.GetDataType();
		}
		/// <summary>
		/// This delegates to the inherited data type lookup unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal new IXMLTypeDef GetDataType()
		{
			return base.GetDataType();
		}
		string IXMLTypedSchemaItem.GetDataTypeName()
		{
			return this.GetDataTypeName();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal new string GetDataTypeName()
		{
			return base.GetDataTypeName();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal IXMLAttributeDef GetRef()
		{
			// This is a hard cast, so a referenced item that does not implement IXMLAttributeDef
			// throws InvalidCastException. A null ref item passes through as null.
			return (IXMLAttributeDef)(this.GetRefItem());
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[return : Variant]
		protected internal virtual object GetUse()
		{
			// The raw attribute comes back as an OleVariant and is converted to a Variant for
			// callers of IXMLAttributeDef.
			return (this.GetAttribute(Strings.ResourceStrings.ResolveString(637550)));
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[return : Variant]
		protected internal virtual object GetDefault()
		{
			return (this.GetAttribute(Strings.ResourceStrings.ResolveString(637560)));
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[return : Variant]
		protected internal virtual object GetFixed()
		{
			return (this.GetAttribute(Strings.ResourceStrings.ResolveString(637578)));
		}
		IXMLAttributeDef IXMLAttributeDef.GetRef()
		{
			return this.GetRef();
		}
		
		object IXMLAttributeDef.GetUse()
		{
			return this.GetUse();
		}
		
		object IXMLAttributeDef.GetDefault()
		{
			return this.GetDefault();
		}
		
		object IXMLAttributeDef.GetFixed()
		{
			return this.GetFixed();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal new bool IsGlobal()
		{
			return base.IsGlobal();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal string ItemLocalName()
		{
			return base.ItemLocalName();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal IXMLSchemaDef GetSchemaDef()
		{
			return base.GetSchemaDef();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[return : OleVariant]
		protected internal new object GetAttribute([In] string AttrName)
		{
			return base.GetAttribute(AttrName);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal new IXMLNodeList GetAttributeNodes()
		{
			return base.GetAttributeNodes();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal new IXMLNodeList GetChildNodes()
		{
			return base.GetChildNodes();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[return : OleVariant]
		protected internal new object GetChildValue([In, OleVariant] object IndexOrName)
		{
			return base.GetChildValue(IndexOrName);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal new IXMLNodeCollection GetCollection()
		{
			return base.GetCollection();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal new IDOMNode GetDOMNode()
		{
			return base.GetDOMNode();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal new bool GetHasChildNodes()
		{
			return base.GetHasChildNodes();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal new bool GetIsTextElement()
		{
			return base.GetIsTextElement();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal new string GetLocalName()
		{
			return base.GetLocalName();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal new string GetNamespaceURI()
		{
			return base.GetNamespaceURI();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal new string GetNodeName()
		{
			return base.GetNodeName();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal new TNodeType GetNodeType()
		{
			return base.GetNodeType();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[return : OleVariant]
		protected internal new object GetNodeValue()
		{
			return base.GetNodeValue();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal new IXMLDocument GetOwnerDocument()
		{
			return base.GetOwnerDocument();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal new IXMLNode GetParentNode()
		{
			return base.GetParentNode();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal new string GetPrefix()
		{
			return base.GetPrefix();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal new bool GetReadOnly()
		{
			return base.GetReadOnly();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal new string GetText()
		{
			return base.GetText();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal new string GetXML()
		{
			return base.GetXML();
		}
		object IXMLNode.GetAttribute(string AttrName)
		{
			return this.GetAttribute(AttrName);
		}
		IXMLNodeList IXMLNode.GetAttributeNodes()
		{
			return this.GetAttributeNodes();
		}
		IXMLNodeList IXMLNode.GetChildNodes()
		{
			return this.GetChildNodes();
		}
		object IXMLNode.GetChildValue(object IndexOrName)
		{
			return this.GetChildValue(IndexOrName);
		}
		IXMLNodeCollection IXMLNode.GetCollection()
		{
			return this.GetCollection();
		}
		IDOMNode IXMLNode.GetDOMNode()
		{
			return this.GetDOMNode();
		}
		bool IXMLNode.GetHasChildNodes()
		{
			return this.GetHasChildNodes();
		}
		bool IXMLNode.GetIsTextElement()
		{
			return this.GetIsTextElement();
		}
		string IXMLNode.GetLocalName()
		{
			return this.GetLocalName();
		}
		string IXMLNode.GetNamespaceURI()
		{
			return this.GetNamespaceURI();
		}
		string IXMLNode.GetNodeName()
		{
			return this.GetNodeName();
		}
		TNodeType IXMLNode.GetNodeType()
		{
			return this.GetNodeType();
		}
		object IXMLNode.GetNodeValue()
		{
			return this.GetNodeValue();
		}
		IXMLDocument IXMLNode.GetOwnerDocument()
		{
			return this.GetOwnerDocument();
		}
		IXMLNode IXMLNode.GetParentNode()
		{
			return this.GetParentNode();
		}
		string IXMLNode.GetPrefix()
		{
			return this.GetPrefix();
		}
		bool IXMLNode.GetReadOnly()
		{
			return this.GetReadOnly();
		}
		string IXMLNode.GetText()
		{
			return this.GetText();
		}
		string IXMLNode.GetXML()
		{
			return this.GetXML();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal new void SetAttribute([In] string AttrName, [In, OleVariant] object Value)
		{
			base.SetAttribute(AttrName, Value);
		}
		void IXMLNode.SetAttribute(string AttrName, object Value)
		{
			this.SetAttribute(AttrName, Value);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal new void SetChildValue([In, OleVariant] object IndexOrName, [In, OleVariant] object Value)
		{
			base.SetChildValue(IndexOrName, Value);
		}
		void IXMLNode.SetChildValue(object IndexOrName, object Value)
		{
			this.SetChildValue(IndexOrName, Value);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal new void SetNodeValue([In, OleVariant] object Value)
		{
			base.SetNodeValue(Value);
		}
		void IXMLNode.SetNodeValue(object Value)
		{
			this.SetNodeValue(Value);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal new void SetReadOnly([In] bool Value)
		{
			base.SetReadOnly(Value);
		}
		void IXMLNode.SetReadOnly(bool Value)
		{
			this.SetReadOnly(Value);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal new void SetText([In] string Value)
		{
			base.SetText(Value);
		}
		void IXMLNode.SetText(string Value)
		{
			this.SetText(Value);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal new IXMLNode AddChild([In] string TagName, [DefaultParameterValue(-1)] int Index)
		{
			return base.AddChild(TagName, Index);
		}
		IXMLNode IXMLNode.AddChild(string TagName, int Index)
		{
			return this.AddChild(TagName, Index);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		IXMLNode IXMLNode.AddChild([In] string TagName, [In] string NamespaceURI, [DefaultParameterValue(false)] bool GenPrefix, [DefaultParameterValue(-1)] int Index)
		{
			// No four-argument AddChild is declared in this class, so this call binds to an
			// inherited overload rather than recursing into this explicit member.
			return AddChild(TagName, NamespaceURI, GenPrefix, Index);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal new IXMLNode CloneNode(bool Deep)
		{
			return base.CloneNode(Deep);
		}
		IXMLNode IXMLNode.CloneNode(bool Deep)
		{
			return this.CloneNode(Deep);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal new void DeclareNamespace([In] string Prefix, [In] string URI)
		{
			base.DeclareNamespace(Prefix, URI);
		}
		void IXMLNode.DeclareNamespace(string Prefix, string URI)
		{
			this.DeclareNamespace(Prefix, URI);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal new string FindNamespaceURI([In] string TagOrPrefix)
		{
			return base.FindNamespaceURI(TagOrPrefix);
		}
		string IXMLNode.FindNamespaceURI(string TagOrPrefix)
		{
			return this.FindNamespaceURI(TagOrPrefix);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal new IXMLNode FindNamespaceDecl([In] string NamespaceURI)
		{
			return base.FindNamespaceDecl(NamespaceURI);
		}
		IXMLNode IXMLNode.FindNamespaceDecl(string NamespaceURI)
		{
			return this.FindNamespaceDecl(NamespaceURI);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[return : OleVariant]
		protected internal new object GetAttributeNS([In] string AttrName, [In] string NamespaceURI)
		{
			return base.GetAttributeNS(AttrName, NamespaceURI);
		}
		object IXMLNode.GetAttributeNS(string AttrName, string NamespaceURI)
		{
			return this.GetAttributeNS(AttrName, NamespaceURI);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal new bool HasAttribute([In] string Name)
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
			// The two-argument HasAttribute is not declared here, so this binds to an inherited
			// overload instead of calling back into this method.
			return HasAttribute(Name, NamespaceURI);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal new IXMLNode NextSibling()
		{
			return base.NextSibling();
		}
		IXMLNode IXMLNode.NextSibling()
		{
			return this.NextSibling();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal new void Normalize()
		{
			base.Normalize();
		}
		void IXMLNode.Normalize()
		{
			this.Normalize();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal new IXMLNode PreviousSibling()
		{
			return base.PreviousSibling();
		}
		IXMLNode IXMLNode.PreviousSibling()
		{
			return this.PreviousSibling();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal new void Resync()
		{
			base.Resync();
		}
		void IXMLNode.Resync()
		{
			this.Resync();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal new void SetAttributeNS([In] string AttrName, [In] string NamespaceURI, [In, OleVariant] object Value)
		{
			base.SetAttributeNS(AttrName, NamespaceURI, Value);
		}
		void IXMLNode.SetAttributeNS(string AttrName, string NamespaceURI, object Value)
		{
			this.SetAttributeNS(AttrName, NamespaceURI, Value);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal new void TransformNode([In] IXMLNode stylesheet, ref string output)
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
			// The IXMLDocument overload of TransformNode is not declared in this class, so this
			// resolves to an inherited one.
			TransformNode(stylesheet, output);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal new IXMLAppInfoCollection GetAppInfoCollection()
		{
			return base.GetAppInfoCollection();
		}
		IXMLAppInfoCollection IXMLAnnotatedItem.GetAppInfoCollection()
		{
			return this.GetAppInfoCollection();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal new IXMLDocumentationCollection GetDocumentationCollection()
		{
			return base.GetDocumentationCollection();
		}
		IXMLDocumentationCollection IXMLAnnotatedItem.GetDocumentationCollection()
		{
			return this.GetDocumentationCollection();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal new bool HasAnnotation()
		{
			return base.HasAnnotation();
		}
		bool IXMLAnnotatedItem.HasAnnotation()
		{
			return this.HasAnnotation();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal new void RemoveAnnotation([DefaultParameterValue(true)] bool OnlyIfEmpty)
		{
			base.RemoveAnnotation(OnlyIfEmpty);
		}
		void IXMLAnnotatedItem.RemoveAnnotation(bool OnlyIfEmpty)
		{
			this.RemoveAnnotation(OnlyIfEmpty);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal new string GetRefName()
		{
			return base.GetRefName();
		}
		string IXMLSchemaRefItem.GetRefName()
		{
			return this.GetRefName();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal new void SetRefName([In] string Value)
		{
			base.SetRefName(Value);
		}
		void IXMLSchemaRefItem.SetRefName(string Value)
		{
			this.SetRefName(Value);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal new void SetDataType([In] IXMLTypeDef Value)
		{
			base.SetDataType(Value);
		}
		void IXMLTypedSchemaItem.SetDataType(IXMLTypeDef Value)
		{
			this.SetDataType(Value);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal new void SetDataTypeName([In] string Value)
		{
			base.SetDataTypeName(Value);
		}
		void IXMLTypedSchemaItem.SetDataTypeName(string Value)
		{
			this.SetDataTypeName(Value);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void SetRef([In] IXMLAttributeDef Value)
		{
			// The cast requires Value to also implement IXMLSchemaRefItem, or InvalidCastException
			// is thrown. Null is passed on unchanged.
			SetRefItem(Value);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void SetUse([In, Variant] object Value)
		{
			// The use value is stored through SetAttribute after conversion to an OleVariant. No
			// check or clearing is done here, unlike SetDefault and SetFixed.
			SetAttribute(Strings.ResourceStrings.ResolveString(637592), Value);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void SetDefault([In, Variant] object Value)
		{
			// A non-empty value first sets a companion attribute to Null and only then writes
			// Value, so both are never left holding values after this call. An empty string skips
			// the clearing step and just writes the empty value.
			if (VariantHelper.op_Inequality(Value, VariantHelper.op_Implicit("")))
			{
				SetAttribute(Strings.ResourceStrings.ResolveString(637602), Borland.Vcl.Units.Variants.Null());
			}
			SetAttribute(Strings.ResourceStrings.ResolveString(637612), Value);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void SetFixed([In, Variant] object Value)
		{
			// Same rule as SetDefault with the roles swapped. A non-empty value nulls the
			// companion attribute before Value is stored, and an empty string leaves the companion
			// untouched.
			if (VariantHelper.op_Inequality(Value, VariantHelper.op_Implicit("")))
			{
				SetAttribute(Strings.ResourceStrings.ResolveString(637630), Borland.Vcl.Units.Variants.Null());
			}
			SetAttribute(Strings.ResourceStrings.ResolveString(637640), Value);
		}
		
		void IXMLAttributeDef.SetRef(IXMLAttributeDef Value)
		{
			this.SetRef(Value);
		}
		
		void IXMLAttributeDef.SetUse(object Value)
		{
			this.SetUse(Value);
		}
		
		void IXMLAttributeDef.SetDefault(object Value)
		{
			this.SetDefault(Value);
		}
		
		void IXMLAttributeDef.SetFixed(object Value)
		{
			this.SetFixed(Value);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void SetName([In] string Value)
		{
			base.SetName(Value);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override string GetName()
		{
			return base.GetName();
		}
		bool IXMLSchemaItem.IsGlobal()
		{
			return this.IsGlobal();
		}
		string IXMLSchemaItem.ItemLocalName()
		{
			return this.ItemLocalName();
		}
		IXMLSchemaDef IXMLSchemaNode.GetSchemaDef()
		{
			return this.GetSchemaDef();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void AfterConstruction()
		{
			// The child node kind is registered with the simple type factory and an empty
			// namespace before base.AfterConstruction runs. Changing this order changes what the
			// base step sees as registered.
			RegisterChildNode(Strings.ResourceStrings.ResolveString(637654), TXMLSimpleTypeDef.SimpleTypeDefFactory.Instance, "");
			base.AfterConstruction();
		}
		#pragma warning restore 1591
		#endregion Methods

		#region Nested Types
		
		[ComVisible(false), CLSCompliant(false)]
        public class AttributeDefFactory : TXMLTypedSchemaItem.ItemFactory
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			static AttributeDefFactory()
			{
				// The shared instance is assigned before TXMLAttributeDef's class constructor is
				// forced to run. Both are therefore initialised once this factory type is touched.
				TXMLAttributeDef.AttributeDefFactory.Instance227 = new TXMLAttributeDef.AttributeDefFactory();
				RuntimeHelpers.RunClassConstructor(typeof(TXMLAttributeDef).TypeHandle);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public AttributeDefFactory() : base()
			{
				// Every node this factory builds is a TXMLAttributeDef. The parent link chains
				// lookups to the typed schema item factory.
				FInstanceTypeHandle = typeof(TXMLAttributeDef).TypeHandle;
				FClassParent = TXMLTypedSchemaItem.ItemFactory.Instance226;
			}
			#pragma warning disable 1591
			
			/// <summary>
			/// This builds a node bound to an existing DOM node, its parent wrapper and the owning
			/// document.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override object CreateInstance([In] IDOMNode ADOMNode, [In] TXMLNode AParentNode, [In] TXMLDocument OwnerDoc)
			{
				object result = new TXMLAttributeDef(ADOMNode, AParentNode, OwnerDoc);
				return result;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override object CreateHostedInstance(TXMLNode HostNode, [In, DefaultParameterValue(default(TXMLNode.ConstructionFlag))] TXMLNode.ConstructionFlag Flag)
			{
				object result = (new TXMLAttributeDef(HostNode, Flag));
				return result;
			}
			#pragma warning restore 1591

			/// <summary>
			/// This is the shared factory, created once by the static constructor above.
			/// </summary>
			public static TXMLAttributeDef.AttributeDefFactory Instance227;
			
		}
		#endregion Nested Types

		IXMLAttributeDef IXMLAttributeDef.Ref
		{
			get { return ((IXMLAttributeDef)this).GetRef(); }
			set { ((IXMLAttributeDef)this).SetRef(value); }
		}
		object IXMLAttributeDef.Default
		{
			get { return ((IXMLAttributeDef)this).GetDefault(); }
			set { ((IXMLAttributeDef)this).SetDefault(value); }
		}
		object IXMLAttributeDef.Fixed
		{
			get { return ((IXMLAttributeDef)this).GetFixed(); }
			set { ((IXMLAttributeDef)this).SetFixed(value); }
		}
		object IXMLAttributeDef.Use
		{
			get { return ((IXMLAttributeDef)this).GetUse(); }
			set { ((IXMLAttributeDef)this).SetUse(value); }
		}
	}
}
