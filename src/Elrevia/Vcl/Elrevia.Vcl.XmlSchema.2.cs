using Elrevia.Vcl;
using System;

namespace Elrevia.Vcl
{
	/// <summary>
	/// Schema node for an attribute group. A group either holds its own attribute definitions and
	/// nested groups, or refers to a named group through RefItem. When it refers, both collection
	/// getters return the referenced group's collections, so edits land on that group. Most other
	/// members only forward to the base class, and explicit interface implementations route
	/// interface calls to them.
	/// </summary>
	[Elrevia.Delphi.TUnitName("Elrevia.Vcl.XmlSchema")]
	public class TXMLAttributeGroup : Elrevia.Vcl.TXMLSchemaItem, Elrevia.Vcl.IXMLSchemaNode, Elrevia.Vcl.IXMLSchemaItem, Elrevia.Vcl.IXMLAttributeGroup, Elrevia.Vcl.IXMLSchemaRefItem, Elrevia.Vcl.IXMLAnnotatedItem, Elrevia.Vcl.IXMLNode
	{
		/// <summary>
		/// Cached on the first GetAttributeDefs call and reused afterwards. It stays null while the
		/// item refers to another group, because the getter then never creates it.
		/// </summary>
		internal Elrevia.Vcl.IXMLAttributeDefs AttributeDefs;

		/// <summary>
		/// Cached on the first GetAttributeGroups call and reused afterwards. It stays null while
		/// the item refers to another group, because the getter then never creates it.
		/// </summary>
		internal Elrevia.Vcl.IXMLAttributeGroups AttributeGroups;

		/// <summary>
		/// Yields the schema's attribute-group collection only when the item is not global and has
		/// a schema object. In every other case it yields null, so callers must handle a null
		/// collection.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override Elrevia.Vcl.IXMLSchemaItems GlobalCollection()
		{
			Elrevia.Vcl.IXMLSchemaItems result = default;
			if (!this.IsGlobal() && this.SchemaObject() != null)
			{
				result = this.SchemaObject().GetAttributeGroups();
			}
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal Elrevia.Vcl.IXMLAttributeDefs GetAttributeDefs()
		{
			Elrevia.Vcl.IXMLAttributeDefs result;
			// With a reference set, the referenced group's definitions are returned and this
			// item's own cache is neither read nor built.
			if (this.RefItem != null)
			{
				result = this.GetRef().AttributeDefs;
			}
			else
			{
				if (this.AttributeDefs == null)
				{
					// Built only once, because the null check guards it. The cast through object
					// fails with InvalidCastException if CreateCollection returns something that
					// is not an IXMLAttributeDefs.
					this.AttributeDefs = (Elrevia.Vcl.IXMLAttributeDefs)(object)this.CreateCollection(Elrevia.Vcl.TXMLAttributeDefs.AttributeDefsFactory.Instance, typeof(Elrevia.Vcl.IXMLAttributeDef), Strings.ResourceStrings.ResolveString(637678), "");
				}
				result = this.AttributeDefs;
			}
			return result;
		}

		/// <summary>
		/// Interface calls end here and go to the protected getter, so the reference rule applies
		/// to them as well.
		/// </summary>
		Elrevia.Vcl.IXMLAttributeDefs Elrevia.Vcl.IXMLAttributeGroup.GetAttributeDefs()
		{
			return this.GetAttributeDefs();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal Elrevia.Vcl.IXMLAttributeGroups GetAttributeGroups()
		{
			Elrevia.Vcl.IXMLAttributeGroups result;
			// Same rule as GetAttributeDefs: a set reference wins over this item's own cached
			// nested groups.
			if (this.RefItem != null)
			{
				result = this.GetRef().AttributeGroups;
			}
			else
			{
				if (this.AttributeGroups == null)
				{
					// Built only once, because the null check guards it. The cast through object
					// fails with InvalidCastException if CreateCollection returns something other
					// than an IXMLAttributeGroups.
					this.AttributeGroups = (Elrevia.Vcl.IXMLAttributeGroups)(object)this.CreateCollection(Elrevia.Vcl.TXMLAttributeGroups.AttributeGroupsFactory.Instance, typeof(Elrevia.Vcl.IXMLAttributeGroup), Strings.ResourceStrings.ResolveString(637700), "");
				}
				result = this.AttributeGroups;
			}
			return result;
		}

		Elrevia.Vcl.IXMLAttributeGroups Elrevia.Vcl.IXMLAttributeGroup.GetAttributeGroups()
		{
			return this.GetAttributeGroups();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal Elrevia.Vcl.IXMLAttributeGroup GetRef()
		{
			// A null ref item comes back as null. A ref item that is not an attribute group throws
			// InvalidCastException here, and the collection getters then fail too.
			Elrevia.Vcl.IXMLAttributeGroup result = (Elrevia.Vcl.IXMLAttributeGroup)(object)this.GetRefItem();
			return result;
		}

		Elrevia.Vcl.IXMLAttributeGroup Elrevia.Vcl.IXMLAttributeGroup.GetRef()
		{
			return this.GetRef();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void SetRef([System.Runtime.InteropServices.In]  Elrevia.Vcl.IXMLAttributeGroup Value)
		{
			// Stores the reference that makes both collection getters forward to that group. After
			// this, any collections cached earlier on this item are no longer returned.
			this.SetRefItem(Value);
		}

		void Elrevia.Vcl.IXMLAttributeGroup.SetRef(Elrevia.Vcl.IXMLAttributeGroup Value)
		{
			this.SetRef(Value);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void AfterConstruction()
		{
			// The two arrays pair up by position. The first tag name is built with
			// AttributeDefFactory and the second with AttributeGroupFactory, so their order and
			// lengths must stay in step.
			string[] local1 = new string[]{Strings.ResourceStrings.ResolveString(637732), Strings.ResourceStrings.ResolveString(637754)};

			Elrevia.Vcl.TXMLNode.XmlNodeClass[] local2 = new Elrevia.Vcl.TXMLNode.XmlNodeClass[]{Elrevia.Vcl.TXMLAttributeDef.AttributeDefFactory.Instance227, Elrevia.Vcl.TXMLAttributeGroup.AttributeGroupFactory.Instance228};
			// Registration runs before the base construction step, so the child node classes are
			// already known when that step runs.
			this.RegisterChildNodes(local1, local2);
			base.AfterConstruction();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static TXMLAttributeGroup()
		{
			// Set up the runtime before any static state of this type is used.
			Bootstrap.RuntimeInitializer.Initialize();
			// Force the XmlSchema unit's class constructor to run first, so its unit-level state
			// exists before any group is created.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.XmlSchema).TypeHandle);
		}

		/// <summary>
		/// Wraps an existing DOM node. This is the path used by
		/// AttributeGroupFactory.CreateInstance.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TXMLAttributeGroup([System.Runtime.InteropServices.In]  Elrevia.Vcl.IDOMNode ADOMNode, [System.Runtime.InteropServices.In]  Elrevia.Vcl.TXMLNode AParentNode, [System.Runtime.InteropServices.In]  Elrevia.Vcl.TXMLDocument OwnerDoc) : base(ADOMNode, AParentNode, OwnerDoc)
		{
			Bootstrap.RuntimeInitializer.Initialize();
		}

		/// <summary>
		/// Hosted form, built on an existing node. This is the path used by
		/// AttributeGroupFactory.CreateHostedInstance.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Elrevia.Delphi.TIdentifier("CreateHosted")]
		public TXMLAttributeGroup(Elrevia.Vcl.TXMLNode HostNode, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.DefaultParameterValue(Elrevia.Vcl.TXMLNode.ConstructionFlag.None)]  Elrevia.Vcl.TXMLNode.ConstructionFlag HostForm) : base(HostNode, HostForm)
		{
			Bootstrap.RuntimeInitializer.Initialize();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal string GetRefName()
		{
			// Name of the referenced group as the base class stores it. Setting it goes through
			// SetRefName below.
			string result = base.GetRefName();
			return result;
		}

		string Elrevia.Vcl.IXMLSchemaRefItem.GetRefName()
		{
			return this.GetRefName();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void SetRefName([System.Runtime.InteropServices.In]  string Value)
		{
			base.SetRefName(Value);
		}

		void Elrevia.Vcl.IXMLSchemaRefItem.SetRefName(string Value)
		{
			this.SetRefName(Value);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal Elrevia.Vcl.IXMLAppInfoCollection GetAppInfoCollection()
		{
			Elrevia.Vcl.IXMLAppInfoCollection result = base.GetAppInfoCollection();
			return result;
		}

		Elrevia.Vcl.IXMLAppInfoCollection Elrevia.Vcl.IXMLAnnotatedItem.GetAppInfoCollection()
		{
			return this.GetAppInfoCollection();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal Elrevia.Vcl.IXMLDocumentationCollection GetDocumentationCollection()
		{
			Elrevia.Vcl.IXMLDocumentationCollection result = base.GetDocumentationCollection();
			return result;
		}

		Elrevia.Vcl.IXMLDocumentationCollection Elrevia.Vcl.IXMLAnnotatedItem.GetDocumentationCollection()
		{
			return this.GetDocumentationCollection();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal bool HasAnnotation()
		{
			bool result = base.HasAnnotation();
			return result;
		}

		bool Elrevia.Vcl.IXMLAnnotatedItem.HasAnnotation()
		{
			return this.HasAnnotation();
		}

		/// <summary>
		/// OnlyIfEmpty defaults to true when called through the interface without an argument.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void RemoveAnnotation([System.Runtime.InteropServices.DefaultParameterValue(true)]  bool OnlyIfEmpty)
		{
			base.RemoveAnnotation(OnlyIfEmpty);
		}

		void Elrevia.Vcl.IXMLAnnotatedItem.RemoveAnnotation(bool OnlyIfEmpty)
		{
			this.RemoveAnnotation(OnlyIfEmpty);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: OleVariant]
		protected internal object GetAttribute([System.Runtime.InteropServices.In]  string AttrName)
		{
			object result = base.GetAttribute(AttrName);
			return result;
		}

		object Elrevia.Vcl.IXMLNode.GetAttribute(string AttrName)
		{
			return this.GetAttribute(AttrName);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal Elrevia.Vcl.IXMLNodeList GetAttributeNodes()
		{
			Elrevia.Vcl.IXMLNodeList result = base.GetAttributeNodes();
			return result;
		}

		Elrevia.Vcl.IXMLNodeList Elrevia.Vcl.IXMLNode.GetAttributeNodes()
		{
			return this.GetAttributeNodes();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal Elrevia.Vcl.IXMLNodeList GetChildNodes()
		{
			Elrevia.Vcl.IXMLNodeList result = base.GetChildNodes();
			return result;
		}

		Elrevia.Vcl.IXMLNodeList Elrevia.Vcl.IXMLNode.GetChildNodes()
		{
			return this.GetChildNodes();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: OleVariant]
		protected internal object GetChildValue([System.Runtime.InteropServices.In][OleVariant]  object IndexOrName)
		{
			object result = base.GetChildValue(IndexOrName);
			return result;
		}

		object Elrevia.Vcl.IXMLNode.GetChildValue(object IndexOrName)
		{
			return this.GetChildValue(IndexOrName);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal Elrevia.Vcl.IXMLNodeCollection GetCollection()
		{
			Elrevia.Vcl.IXMLNodeCollection result = base.GetCollection();
			return result;
		}

		Elrevia.Vcl.IXMLNodeCollection Elrevia.Vcl.IXMLNode.GetCollection()
		{
			return this.GetCollection();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal Elrevia.Vcl.IDOMNode GetDOMNode()
		{
			Elrevia.Vcl.IDOMNode result = base.GetDOMNode();
			return result;
		}

		Elrevia.Vcl.IDOMNode Elrevia.Vcl.IXMLNode.GetDOMNode()
		{
			return this.GetDOMNode();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal bool GetHasChildNodes()
		{
			bool result = base.GetHasChildNodes();
			return result;
		}

		bool Elrevia.Vcl.IXMLNode.GetHasChildNodes()
		{
			return this.GetHasChildNodes();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal bool GetIsTextElement()
		{
			bool result = base.GetIsTextElement();
			return result;
		}

		bool Elrevia.Vcl.IXMLNode.GetIsTextElement()
		{
			return this.GetIsTextElement();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal string GetLocalName()
		{
			string result = base.GetLocalName();
			return result;
		}

		string Elrevia.Vcl.IXMLNode.GetLocalName()
		{
			return this.GetLocalName();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal string GetNamespaceURI()
		{
			string result = base.GetNamespaceURI();
			return result;
		}

		string Elrevia.Vcl.IXMLNode.GetNamespaceURI()
		{
			return this.GetNamespaceURI();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal string GetNodeName()
		{
			string result = base.GetNodeName();
			return result;
		}

		string Elrevia.Vcl.IXMLNode.GetNodeName()
		{
			return this.GetNodeName();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal Elrevia.Vcl.TNodeType GetNodeType()
		{
			Elrevia.Vcl.TNodeType result = base.GetNodeType();
			return result;
		}

		Elrevia.Vcl.TNodeType Elrevia.Vcl.IXMLNode.GetNodeType()
		{
			return this.GetNodeType();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: OleVariant]
		protected internal object GetNodeValue()
		{
			object result = base.GetNodeValue();
			return result;
		}

		object Elrevia.Vcl.IXMLNode.GetNodeValue()
		{
			return this.GetNodeValue();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal Elrevia.Vcl.IXMLDocument GetOwnerDocument()
		{
			Elrevia.Vcl.IXMLDocument result = base.GetOwnerDocument();
			return result;
		}

		Elrevia.Vcl.IXMLDocument Elrevia.Vcl.IXMLNode.GetOwnerDocument()
		{
			return this.GetOwnerDocument();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal Elrevia.Vcl.IXMLNode GetParentNode()
		{
			Elrevia.Vcl.IXMLNode result = base.GetParentNode();
			return result;
		}

		Elrevia.Vcl.IXMLNode Elrevia.Vcl.IXMLNode.GetParentNode()
		{
			return this.GetParentNode();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal string GetPrefix()
		{
			string result = base.GetPrefix();
			return result;
		}

		string Elrevia.Vcl.IXMLNode.GetPrefix()
		{
			return this.GetPrefix();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal bool GetReadOnly()
		{
			bool result = base.GetReadOnly();
			return result;
		}

		bool Elrevia.Vcl.IXMLNode.GetReadOnly()
		{
			return this.GetReadOnly();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal string GetText()
		{
			string result = base.GetText();
			return result;
		}

		string Elrevia.Vcl.IXMLNode.GetText()
		{
			return this.GetText();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal string GetXML()
		{
			string result = base.GetXML();
			return result;
		}

		string Elrevia.Vcl.IXMLNode.GetXML()
		{
			return this.GetXML();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void SetAttribute([System.Runtime.InteropServices.In]  string AttrName, [System.Runtime.InteropServices.In][OleVariant]  object Value)
		{
			base.SetAttribute(AttrName, Value);
		}

		void Elrevia.Vcl.IXMLNode.SetAttribute(string AttrName, object Value)
		{
			this.SetAttribute(AttrName, Value);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void SetChildValue([System.Runtime.InteropServices.In][OleVariant]  object IndexOrName, [System.Runtime.InteropServices.In][OleVariant]  object Value)
		{
			base.SetChildValue(IndexOrName, Value);
		}

		void Elrevia.Vcl.IXMLNode.SetChildValue(object IndexOrName, object Value)
		{
			this.SetChildValue(IndexOrName, Value);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void SetNodeValue([System.Runtime.InteropServices.In][OleVariant]  object Value)
		{
			base.SetNodeValue(Value);
		}

		void Elrevia.Vcl.IXMLNode.SetNodeValue(object Value)
		{
			this.SetNodeValue(Value);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void SetReadOnly([System.Runtime.InteropServices.In]  bool Value)
		{
			base.SetReadOnly(Value);
		}

		void Elrevia.Vcl.IXMLNode.SetReadOnly(bool Value)
		{
			this.SetReadOnly(Value);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void SetText([System.Runtime.InteropServices.In]  string Value)
		{
			base.SetText(Value);
		}

		void Elrevia.Vcl.IXMLNode.SetText(string Value)
		{
			this.SetText(Value);
		}

		/// <summary>
		/// An Index of -1 is the default when the caller gives none.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal Elrevia.Vcl.IXMLNode AddChild([System.Runtime.InteropServices.In]  string TagName, [System.Runtime.InteropServices.DefaultParameterValue(-1)]  int Index)
		{
			Elrevia.Vcl.IXMLNode result = base.AddChild(TagName, Index);
			return result;
		}

		Elrevia.Vcl.IXMLNode Elrevia.Vcl.IXMLNode.AddChild(string TagName, int Index)
		{
			return this.AddChild(TagName, Index);
		}

		/// <summary>
		/// Inside the class, this.AddChild finds only non-explicit members. It therefore resolves
		/// to the inherited four-argument overload, not to this method.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		Elrevia.Vcl.IXMLNode Elrevia.Vcl.IXMLNode.AddChild([System.Runtime.InteropServices.In]  string TagName, [System.Runtime.InteropServices.In]  string NamespaceURI, [System.Runtime.InteropServices.DefaultParameterValue(false)]  bool GenPrefix, [System.Runtime.InteropServices.DefaultParameterValue(-1)]  int Index)
		{
			Elrevia.Vcl.IXMLNode result = this.AddChild(TagName, NamespaceURI, GenPrefix, Index);
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal Elrevia.Vcl.IXMLNode CloneNode(bool Deep)
		{
			Elrevia.Vcl.IXMLNode result = base.CloneNode(Deep);
			return result;
		}

		Elrevia.Vcl.IXMLNode Elrevia.Vcl.IXMLNode.CloneNode(bool Deep)
		{
			return this.CloneNode(Deep);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void DeclareNamespace([System.Runtime.InteropServices.In]  string Prefix, [System.Runtime.InteropServices.In]  string URI)
		{
			base.DeclareNamespace(Prefix, URI);
		}

		void Elrevia.Vcl.IXMLNode.DeclareNamespace(string Prefix, string URI)
		{
			this.DeclareNamespace(Prefix, URI);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal string FindNamespaceURI([System.Runtime.InteropServices.In]  string TagOrPrefix)
		{
			string result = base.FindNamespaceURI(TagOrPrefix);
			return result;
		}

		string Elrevia.Vcl.IXMLNode.FindNamespaceURI(string TagOrPrefix)
		{
			return this.FindNamespaceURI(TagOrPrefix);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal Elrevia.Vcl.IXMLNode FindNamespaceDecl([System.Runtime.InteropServices.In]  string NamespaceURI)
		{
			Elrevia.Vcl.IXMLNode result = base.FindNamespaceDecl(NamespaceURI);
			return result;
		}

		Elrevia.Vcl.IXMLNode Elrevia.Vcl.IXMLNode.FindNamespaceDecl(string NamespaceURI)
		{
			return this.FindNamespaceDecl(NamespaceURI);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: OleVariant]
		protected internal object GetAttributeNS([System.Runtime.InteropServices.In]  string AttrName, [System.Runtime.InteropServices.In]  string NamespaceURI)
		{
			object result = base.GetAttributeNS(AttrName, NamespaceURI);
			return result;
		}

		object Elrevia.Vcl.IXMLNode.GetAttributeNS(string AttrName, string NamespaceURI)
		{
			return this.GetAttributeNS(AttrName, NamespaceURI);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal bool HasAttribute([System.Runtime.InteropServices.In]  string Name)
		{
			bool result = base.HasAttribute(Name);
			return result;
		}

		bool Elrevia.Vcl.IXMLNode.HasAttribute(string Name)
		{
			return this.HasAttribute(Name);
		}

		/// <summary>
		/// Resolves to the inherited two-argument HasAttribute, because explicit interface members
		/// are not visible through this.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		bool Elrevia.Vcl.IXMLNode.HasAttribute([System.Runtime.InteropServices.In]  string Name, [System.Runtime.InteropServices.In]  string NamespaceURI)
		{
			bool result = this.HasAttribute(Name, NamespaceURI);
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal Elrevia.Vcl.IXMLNode NextSibling()
		{
			Elrevia.Vcl.IXMLNode result = base.NextSibling();
			return result;
		}

		Elrevia.Vcl.IXMLNode Elrevia.Vcl.IXMLNode.NextSibling()
		{
			return this.NextSibling();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void Normalize()
		{
			base.Normalize();
		}

		void Elrevia.Vcl.IXMLNode.Normalize()
		{
			this.Normalize();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal Elrevia.Vcl.IXMLNode PreviousSibling()
		{
			Elrevia.Vcl.IXMLNode result = base.PreviousSibling();
			return result;
		}

		Elrevia.Vcl.IXMLNode Elrevia.Vcl.IXMLNode.PreviousSibling()
		{
			return this.PreviousSibling();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void Resync()
		{
			base.Resync();
		}

		void Elrevia.Vcl.IXMLNode.Resync()
		{
			this.Resync();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void SetAttributeNS([System.Runtime.InteropServices.In]  string AttrName, [System.Runtime.InteropServices.In]  string NamespaceURI, [System.Runtime.InteropServices.In][OleVariant]  object Value)
		{
			base.SetAttributeNS(AttrName, NamespaceURI, Value);
		}

		void Elrevia.Vcl.IXMLNode.SetAttributeNS(string AttrName, string NamespaceURI, object Value)
		{
			this.SetAttributeNS(AttrName, NamespaceURI, Value);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void TransformNode([System.Runtime.InteropServices.In]  Elrevia.Vcl.IXMLNode stylesheet, ref string output)
		{
			base.TransformNode(stylesheet, ref output);
		}

		void Elrevia.Vcl.IXMLNode.TransformNode(Elrevia.Vcl.IXMLNode stylesheet, ref string output)
		{
			this.TransformNode(stylesheet, ref output);
		}

		/// <summary>
		/// Resolves to the inherited TransformNode that takes an output document. The string-output
		/// overload above is a separate path.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		void Elrevia.Vcl.IXMLNode.TransformNode([System.Runtime.InteropServices.In]  Elrevia.Vcl.IXMLNode stylesheet, [System.Runtime.InteropServices.In]  Elrevia.Vcl.IXMLDocument output)
		{
			this.TransformNode(stylesheet, output);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal Elrevia.Vcl.IXMLSchemaDef GetSchemaDef()
		{
			Elrevia.Vcl.IXMLSchemaDef result = base.GetSchemaDef();
			return result;
		}

		Elrevia.Vcl.IXMLSchemaDef Elrevia.Vcl.IXMLSchemaNode.GetSchemaDef()
		{
			return this.GetSchemaDef();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override string GetName()
		{
			string result = base.GetName();
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void SetName([System.Runtime.InteropServices.In]  string Value)
		{
			base.SetName(Value);
		}

		/// <summary>
		/// GlobalCollection depends on this result to decide whether it returns a collection or
		/// null.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal bool IsGlobal()
		{
			bool result = base.IsGlobal();
			return result;
		}

		bool Elrevia.Vcl.IXMLSchemaItem.IsGlobal()
		{
			return this.IsGlobal();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal string ItemLocalName()
		{
			string result = base.ItemLocalName();
			return result;
		}

		string Elrevia.Vcl.IXMLSchemaItem.ItemLocalName()
		{
			return this.ItemLocalName();
		}

		/// <summary>
		/// Creates TXMLAttributeGroup nodes for the node tree. AfterConstruction registers
		/// Instance228 for nested attribute groups.
		/// </summary>
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public class AttributeGroupFactory : Elrevia.Vcl.TXMLSchemaItem.SchemaItemFactory
		{
			/// <summary>
			/// Set once by the static constructor. It is read by
			/// TXMLAttributeGroup.AfterConstruction, so the factory's class constructor must run
			/// before any group finishes construction.
			/// </summary>
			public static Elrevia.Vcl.TXMLAttributeGroup.AttributeGroupFactory Instance228;

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public AttributeGroupFactory()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				// Records the concrete type this factory builds.
				this.FInstanceTypeHandle = typeof(Elrevia.Vcl.TXMLAttributeGroup).TypeHandle;
				// Links to the shared schema-item factory as its parent.
				this.FClassParent = Elrevia.Vcl.TXMLSchemaItem.SchemaItemFactory.SharedInstance14;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static AttributeGroupFactory()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				// The shared instance is assigned before TXMLAttributeGroup's class constructor is
				// forced to run. Code running in that step can therefore already see Instance228.
				Elrevia.Vcl.TXMLAttributeGroup.AttributeGroupFactory.Instance228 = new Elrevia.Vcl.TXMLAttributeGroup.AttributeGroupFactory();
				// Forces the outer type's static setup, and through it the XmlSchema unit's, even
				// when the factory is touched first.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.TXMLAttributeGroup).TypeHandle);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override object CreateInstance([System.Runtime.InteropServices.In]  Elrevia.Vcl.IDOMNode ADOMNode, [System.Runtime.InteropServices.In]  Elrevia.Vcl.TXMLNode AParentNode, [System.Runtime.InteropServices.In]  Elrevia.Vcl.TXMLDocument OwnerDoc)
			{
				// Same arguments, in the same order, as the DOM-node constructor.
				object result = new Elrevia.Vcl.TXMLAttributeGroup(ADOMNode, AParentNode, OwnerDoc);
				return result;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override object CreateHostedInstance(Elrevia.Vcl.TXMLNode HostNode, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.DefaultParameterValue(Elrevia.Vcl.TXMLNode.ConstructionFlag.None)]  Elrevia.Vcl.TXMLNode.ConstructionFlag HostForm)
			{
				// HostForm passes through unchanged and defaults to ConstructionFlag.None.
				object result = new Elrevia.Vcl.TXMLAttributeGroup(HostNode, HostForm);
				return result;
			}
		}

		IXMLAttributeDefs IXMLAttributeGroup.AttributeDefs
		{
			get { return ((IXMLAttributeGroup)this).GetAttributeDefs(); }
		}
		IXMLAttributeGroup IXMLAttributeGroup.Ref
		{
			get { return ((IXMLAttributeGroup)this).GetRef(); }
			set { ((IXMLAttributeGroup)this).SetRef(value); }
		}
		IXMLAttributeGroups IXMLAttributeGroup.AttributeGroups
		{
			get { return ((IXMLAttributeGroup)this).GetAttributeGroups(); }
		}
	}
}
