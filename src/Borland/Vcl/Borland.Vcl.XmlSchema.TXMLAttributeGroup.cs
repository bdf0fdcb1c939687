using Borland.Vcl;
using System;

namespace Borland.Vcl
{
	/// <summary>
	/// Schema node for an attribute group. A group either holds its own attribute definitions and
	/// nested groups, or refers to a named group through RefItem. When it refers, both collection
	/// getters return the referenced group's collections, so edits land on that group. Most other
	/// members only forward to the base class, and explicit interface implementations route
	/// interface calls to them.
	/// </summary>
	[Borland.Delphi.TUnitName("Borland.Vcl.XmlSchema")]
	public class TXMLAttributeGroup : Borland.Vcl.TXMLSchemaItem, Borland.Vcl.IXMLSchemaNode, Borland.Vcl.IXMLSchemaItem, Borland.Vcl.IXMLAttributeGroup, Borland.Vcl.IXMLSchemaRefItem, Borland.Vcl.IXMLAnnotatedItem, Borland.Vcl.IXMLNode
	{
		/// <summary>
		/// Cached on the first GetAttributeDefs call and reused afterwards. It stays null while the
		/// item refers to another group, because the getter then never creates it.
		/// </summary>
		internal Borland.Vcl.IXMLAttributeDefs AttributeDefs;

		/// <summary>
		/// Cached on the first GetAttributeGroups call and reused afterwards. It stays null while
		/// the item refers to another group, because the getter then never creates it.
		/// </summary>
		internal Borland.Vcl.IXMLAttributeGroups AttributeGroups;

		/// <summary>
		/// Yields the schema's attribute-group collection only when the item is not global and has
		/// a schema object. In every other case it yields null, so callers must handle a null
		/// collection.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override Borland.Vcl.IXMLSchemaItems GlobalCollection()
		{
			Borland.Vcl.IXMLSchemaItems result = default;
			if (!this.IsGlobal() && this.SchemaObject() != null)
			{
				result = this.SchemaObject().GetAttributeGroups();
			}
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal Borland.Vcl.IXMLAttributeDefs GetAttributeDefs()
		{
			Borland.Vcl.IXMLAttributeDefs result;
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
					this.AttributeDefs = (Borland.Vcl.IXMLAttributeDefs)(object)this.CreateCollection(Borland.Vcl.TXMLAttributeDefs.AttributeDefsFactory.Instance, typeof(Borland.Vcl.IXMLAttributeDef), Strings.ResourceStrings.ResolveString(637678), "");
				}
				result = this.AttributeDefs;
			}
			return result;
		}

		/// <summary>
		/// Interface calls end here and go to the protected getter, so the reference rule applies
		/// to them as well.
		/// </summary>
		Borland.Vcl.IXMLAttributeDefs Borland.Vcl.IXMLAttributeGroup.GetAttributeDefs()
		{
			return this.GetAttributeDefs();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal Borland.Vcl.IXMLAttributeGroups GetAttributeGroups()
		{
			Borland.Vcl.IXMLAttributeGroups result;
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
					this.AttributeGroups = (Borland.Vcl.IXMLAttributeGroups)(object)this.CreateCollection(Borland.Vcl.TXMLAttributeGroups.AttributeGroupsFactory.Instance, typeof(Borland.Vcl.IXMLAttributeGroup), Strings.ResourceStrings.ResolveString(637700), "");
				}
				result = this.AttributeGroups;
			}
			return result;
		}

		Borland.Vcl.IXMLAttributeGroups Borland.Vcl.IXMLAttributeGroup.GetAttributeGroups()
		{
			return this.GetAttributeGroups();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal Borland.Vcl.IXMLAttributeGroup GetRef()
		{
			// A null ref item comes back as null. A ref item that is not an attribute group throws
			// InvalidCastException here, and the collection getters then fail too.
			return (Borland.Vcl.IXMLAttributeGroup)(object)this.GetRefItem();
		}

		Borland.Vcl.IXMLAttributeGroup Borland.Vcl.IXMLAttributeGroup.GetRef()
		{
			return this.GetRef();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void SetRef([System.Runtime.InteropServices.In]  Borland.Vcl.IXMLAttributeGroup Value)
		{
			// Stores the reference that makes both collection getters forward to that group. After
			// this, any collections cached earlier on this item are no longer returned.
			this.SetRefItem(Value);
		}

		void Borland.Vcl.IXMLAttributeGroup.SetRef(Borland.Vcl.IXMLAttributeGroup Value)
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

			Borland.Vcl.TXMLNode.XmlNodeClass[] local2 = new Borland.Vcl.TXMLNode.XmlNodeClass[]{Borland.Vcl.TXMLAttributeDef.AttributeDefFactory.Instance227, Borland.Vcl.TXMLAttributeGroup.AttributeGroupFactory.Instance228};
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
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlSchema).TypeHandle);
		}

		/// <summary>
		/// Wraps an existing DOM node. This is the path used by
		/// AttributeGroupFactory.CreateInstance.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TXMLAttributeGroup([System.Runtime.InteropServices.In]  Borland.Vcl.IDOMNode ADOMNode, [System.Runtime.InteropServices.In]  Borland.Vcl.TXMLNode AParentNode, [System.Runtime.InteropServices.In]  Borland.Vcl.TXMLDocument OwnerDoc) : base(ADOMNode, AParentNode, OwnerDoc)
		{
			Bootstrap.RuntimeInitializer.Initialize();
		}

		/// <summary>
		/// Hosted form, built on an existing node. This is the path used by
		/// AttributeGroupFactory.CreateHostedInstance.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TIdentifier("CreateHosted")]
		public TXMLAttributeGroup(Borland.Vcl.TXMLNode HostNode, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.DefaultParameterValue(Borland.Vcl.TXMLNode.ConstructionFlag.None)]  Borland.Vcl.TXMLNode.ConstructionFlag HostForm) : base(HostNode, HostForm)
		{
			Bootstrap.RuntimeInitializer.Initialize();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal string GetRefName()
		{
			// Name of the referenced group as the base class stores it. Setting it goes through
			// SetRefName below.
			return base.GetRefName();
		}

		string Borland.Vcl.IXMLSchemaRefItem.GetRefName()
		{
			return this.GetRefName();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void SetRefName([System.Runtime.InteropServices.In]  string Value)
		{
			base.SetRefName(Value);
		}

		void Borland.Vcl.IXMLSchemaRefItem.SetRefName(string Value)
		{
			this.SetRefName(Value);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal Borland.Vcl.IXMLAppInfoCollection GetAppInfoCollection()
		{
			return base.GetAppInfoCollection();
		}

		Borland.Vcl.IXMLAppInfoCollection Borland.Vcl.IXMLAnnotatedItem.GetAppInfoCollection()
		{
			return this.GetAppInfoCollection();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal Borland.Vcl.IXMLDocumentationCollection GetDocumentationCollection()
		{
			return base.GetDocumentationCollection();
		}

		Borland.Vcl.IXMLDocumentationCollection Borland.Vcl.IXMLAnnotatedItem.GetDocumentationCollection()
		{
			return this.GetDocumentationCollection();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal bool HasAnnotation()
		{
			return base.HasAnnotation();
		}

		bool Borland.Vcl.IXMLAnnotatedItem.HasAnnotation()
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

		void Borland.Vcl.IXMLAnnotatedItem.RemoveAnnotation(bool OnlyIfEmpty)
		{
			this.RemoveAnnotation(OnlyIfEmpty);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: OleVariant]
		protected internal object GetAttribute([System.Runtime.InteropServices.In]  string AttrName)
		{
			return base.GetAttribute(AttrName);
		}

		object Borland.Vcl.IXMLNode.GetAttribute(string AttrName)
		{
			return this.GetAttribute(AttrName);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal Borland.Vcl.IXMLNodeList GetAttributeNodes()
		{
			return base.GetAttributeNodes();
		}

		Borland.Vcl.IXMLNodeList Borland.Vcl.IXMLNode.GetAttributeNodes()
		{
			return this.GetAttributeNodes();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal Borland.Vcl.IXMLNodeList GetChildNodes()
		{
			return base.GetChildNodes();
		}

		Borland.Vcl.IXMLNodeList Borland.Vcl.IXMLNode.GetChildNodes()
		{
			return this.GetChildNodes();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: OleVariant]
		protected internal object GetChildValue([System.Runtime.InteropServices.In][OleVariant]  object IndexOrName)
		{
			return base.GetChildValue(IndexOrName);
		}

		object Borland.Vcl.IXMLNode.GetChildValue(object IndexOrName)
		{
			return this.GetChildValue(IndexOrName);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal Borland.Vcl.IXMLNodeCollection GetCollection()
		{
			return base.GetCollection();
		}

		Borland.Vcl.IXMLNodeCollection Borland.Vcl.IXMLNode.GetCollection()
		{
			return this.GetCollection();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal Borland.Vcl.IDOMNode GetDOMNode()
		{
			return base.GetDOMNode();
		}

		Borland.Vcl.IDOMNode Borland.Vcl.IXMLNode.GetDOMNode()
		{
			return this.GetDOMNode();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal bool GetHasChildNodes()
		{
			return base.GetHasChildNodes();
		}

		bool Borland.Vcl.IXMLNode.GetHasChildNodes()
		{
			return this.GetHasChildNodes();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal bool GetIsTextElement()
		{
			return base.GetIsTextElement();
		}

		bool Borland.Vcl.IXMLNode.GetIsTextElement()
		{
			return this.GetIsTextElement();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal string GetLocalName()
		{
			return base.GetLocalName();
		}

		string Borland.Vcl.IXMLNode.GetLocalName()
		{
			return this.GetLocalName();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal string GetNamespaceURI()
		{
			return base.GetNamespaceURI();
		}

		string Borland.Vcl.IXMLNode.GetNamespaceURI()
		{
			return this.GetNamespaceURI();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal string GetNodeName()
		{
			return base.GetNodeName();
		}

		string Borland.Vcl.IXMLNode.GetNodeName()
		{
			return this.GetNodeName();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal Borland.Vcl.TNodeType GetNodeType()
		{
			return base.GetNodeType();
		}

		Borland.Vcl.TNodeType Borland.Vcl.IXMLNode.GetNodeType()
		{
			return this.GetNodeType();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: OleVariant]
		protected internal object GetNodeValue()
		{
			return base.GetNodeValue();
		}

		object Borland.Vcl.IXMLNode.GetNodeValue()
		{
			return this.GetNodeValue();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal Borland.Vcl.IXMLDocument GetOwnerDocument()
		{
			return base.GetOwnerDocument();
		}

		Borland.Vcl.IXMLDocument Borland.Vcl.IXMLNode.GetOwnerDocument()
		{
			return this.GetOwnerDocument();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal Borland.Vcl.IXMLNode GetParentNode()
		{
			return base.GetParentNode();
		}

		Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.GetParentNode()
		{
			return this.GetParentNode();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal string GetPrefix()
		{
			return base.GetPrefix();
		}

		string Borland.Vcl.IXMLNode.GetPrefix()
		{
			return this.GetPrefix();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal bool GetReadOnly()
		{
			return base.GetReadOnly();
		}

		bool Borland.Vcl.IXMLNode.GetReadOnly()
		{
			return this.GetReadOnly();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal string GetText()
		{
			return base.GetText();
		}

		string Borland.Vcl.IXMLNode.GetText()
		{
			return this.GetText();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal string GetXML()
		{
			return base.GetXML();
		}

		string Borland.Vcl.IXMLNode.GetXML()
		{
			return this.GetXML();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void SetAttribute([System.Runtime.InteropServices.In]  string AttrName, [System.Runtime.InteropServices.In][OleVariant]  object Value)
		{
			base.SetAttribute(AttrName, Value);
		}

		void Borland.Vcl.IXMLNode.SetAttribute(string AttrName, object Value)
		{
			this.SetAttribute(AttrName, Value);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void SetChildValue([System.Runtime.InteropServices.In][OleVariant]  object IndexOrName, [System.Runtime.InteropServices.In][OleVariant]  object Value)
		{
			base.SetChildValue(IndexOrName, Value);
		}

		void Borland.Vcl.IXMLNode.SetChildValue(object IndexOrName, object Value)
		{
			this.SetChildValue(IndexOrName, Value);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void SetNodeValue([System.Runtime.InteropServices.In][OleVariant]  object Value)
		{
			base.SetNodeValue(Value);
		}

		void Borland.Vcl.IXMLNode.SetNodeValue(object Value)
		{
			this.SetNodeValue(Value);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void SetReadOnly([System.Runtime.InteropServices.In]  bool Value)
		{
			base.SetReadOnly(Value);
		}

		void Borland.Vcl.IXMLNode.SetReadOnly(bool Value)
		{
			this.SetReadOnly(Value);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void SetText([System.Runtime.InteropServices.In]  string Value)
		{
			base.SetText(Value);
		}

		void Borland.Vcl.IXMLNode.SetText(string Value)
		{
			this.SetText(Value);
		}

		/// <summary>
		/// An Index of -1 is the default when the caller gives none.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal Borland.Vcl.IXMLNode AddChild([System.Runtime.InteropServices.In]  string TagName, [System.Runtime.InteropServices.DefaultParameterValue(-1)]  int Index)
		{
			return base.AddChild(TagName, Index);
		}

		Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.AddChild(string TagName, int Index)
		{
			return this.AddChild(TagName, Index);
		}

		/// <summary>
		/// Inside the class, this.AddChild finds only non-explicit members. It therefore resolves
		/// to the inherited four-argument overload, not to this method.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.AddChild([System.Runtime.InteropServices.In]  string TagName, [System.Runtime.InteropServices.In]  string NamespaceURI, [System.Runtime.InteropServices.DefaultParameterValue(false)]  bool GenPrefix, [System.Runtime.InteropServices.DefaultParameterValue(-1)]  int Index)
		{
			return this.AddChild(TagName, NamespaceURI, GenPrefix, Index);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal Borland.Vcl.IXMLNode CloneNode(bool Deep)
		{
			return base.CloneNode(Deep);
		}

		Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.CloneNode(bool Deep)
		{
			return this.CloneNode(Deep);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void DeclareNamespace([System.Runtime.InteropServices.In]  string Prefix, [System.Runtime.InteropServices.In]  string URI)
		{
			base.DeclareNamespace(Prefix, URI);
		}

		void Borland.Vcl.IXMLNode.DeclareNamespace(string Prefix, string URI)
		{
			this.DeclareNamespace(Prefix, URI);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal string FindNamespaceURI([System.Runtime.InteropServices.In]  string TagOrPrefix)
		{
			return base.FindNamespaceURI(TagOrPrefix);
		}

		string Borland.Vcl.IXMLNode.FindNamespaceURI(string TagOrPrefix)
		{
			return this.FindNamespaceURI(TagOrPrefix);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal Borland.Vcl.IXMLNode FindNamespaceDecl([System.Runtime.InteropServices.In]  string NamespaceURI)
		{
			return base.FindNamespaceDecl(NamespaceURI);
		}

		Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.FindNamespaceDecl(string NamespaceURI)
		{
			return this.FindNamespaceDecl(NamespaceURI);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: OleVariant]
		protected internal object GetAttributeNS([System.Runtime.InteropServices.In]  string AttrName, [System.Runtime.InteropServices.In]  string NamespaceURI)
		{
			return base.GetAttributeNS(AttrName, NamespaceURI);
		}

		object Borland.Vcl.IXMLNode.GetAttributeNS(string AttrName, string NamespaceURI)
		{
			return this.GetAttributeNS(AttrName, NamespaceURI);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal bool HasAttribute([System.Runtime.InteropServices.In]  string Name)
		{
			return base.HasAttribute(Name);
		}

		bool Borland.Vcl.IXMLNode.HasAttribute(string Name)
		{
			return this.HasAttribute(Name);
		}

		/// <summary>
		/// Resolves to the inherited two-argument HasAttribute, because explicit interface members
		/// are not visible through this.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		bool Borland.Vcl.IXMLNode.HasAttribute([System.Runtime.InteropServices.In]  string Name, [System.Runtime.InteropServices.In]  string NamespaceURI)
		{
			return this.HasAttribute(Name, NamespaceURI);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal Borland.Vcl.IXMLNode NextSibling()
		{
			return base.NextSibling();
		}

		Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.NextSibling()
		{
			return this.NextSibling();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void Normalize()
		{
			base.Normalize();
		}

		void Borland.Vcl.IXMLNode.Normalize()
		{
			this.Normalize();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal Borland.Vcl.IXMLNode PreviousSibling()
		{
			return base.PreviousSibling();
		}

		Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.PreviousSibling()
		{
			return this.PreviousSibling();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void Resync()
		{
			base.Resync();
		}

		void Borland.Vcl.IXMLNode.Resync()
		{
			this.Resync();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void SetAttributeNS([System.Runtime.InteropServices.In]  string AttrName, [System.Runtime.InteropServices.In]  string NamespaceURI, [System.Runtime.InteropServices.In][OleVariant]  object Value)
		{
			base.SetAttributeNS(AttrName, NamespaceURI, Value);
		}

		void Borland.Vcl.IXMLNode.SetAttributeNS(string AttrName, string NamespaceURI, object Value)
		{
			this.SetAttributeNS(AttrName, NamespaceURI, Value);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void TransformNode([System.Runtime.InteropServices.In]  Borland.Vcl.IXMLNode stylesheet, ref string output)
		{
			base.TransformNode(stylesheet, ref output);
		}

		void Borland.Vcl.IXMLNode.TransformNode(Borland.Vcl.IXMLNode stylesheet, ref string output)
		{
			this.TransformNode(stylesheet, ref output);
		}

		/// <summary>
		/// Resolves to the inherited TransformNode that takes an output document. The string-output
		/// overload above is a separate path.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		void Borland.Vcl.IXMLNode.TransformNode([System.Runtime.InteropServices.In]  Borland.Vcl.IXMLNode stylesheet, [System.Runtime.InteropServices.In]  Borland.Vcl.IXMLDocument output)
		{
			this.TransformNode(stylesheet, output);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal Borland.Vcl.IXMLSchemaDef GetSchemaDef()
		{
			return base.GetSchemaDef();
		}

		Borland.Vcl.IXMLSchemaDef Borland.Vcl.IXMLSchemaNode.GetSchemaDef()
		{
			return this.GetSchemaDef();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override string GetName()
		{
			return base.GetName();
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
			return base.IsGlobal();
		}

		bool Borland.Vcl.IXMLSchemaItem.IsGlobal()
		{
			return this.IsGlobal();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal string ItemLocalName()
		{
			return base.ItemLocalName();
		}

		string Borland.Vcl.IXMLSchemaItem.ItemLocalName()
		{
			return this.ItemLocalName();
		}

		/// <summary>
		/// Creates TXMLAttributeGroup nodes for the node tree. AfterConstruction registers
		/// Instance228 for nested attribute groups.
		/// </summary>
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public class AttributeGroupFactory : Borland.Vcl.TXMLSchemaItem.SchemaItemFactory
		{
			/// <summary>
			/// Set once by the static constructor. It is read by
			/// TXMLAttributeGroup.AfterConstruction, so the factory's class constructor must run
			/// before any group finishes construction.
			/// </summary>
			public static Borland.Vcl.TXMLAttributeGroup.AttributeGroupFactory Instance228;

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public AttributeGroupFactory()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				// Records the concrete type this factory builds.
				this.FInstanceTypeHandle = typeof(Borland.Vcl.TXMLAttributeGroup).TypeHandle;
				// Links to the shared schema-item factory as its parent.
				this.FClassParent = Borland.Vcl.TXMLSchemaItem.SchemaItemFactory.SharedInstance14;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static AttributeGroupFactory()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				// The shared instance is assigned before TXMLAttributeGroup's class constructor is
				// forced to run. Code running in that step can therefore already see Instance228.
				Borland.Vcl.TXMLAttributeGroup.AttributeGroupFactory.Instance228 = new Borland.Vcl.TXMLAttributeGroup.AttributeGroupFactory();
				// Forces the outer type's static setup, and through it the XmlSchema unit's, even
				// when the factory is touched first.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.TXMLAttributeGroup).TypeHandle);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override object CreateInstance([System.Runtime.InteropServices.In]  Borland.Vcl.IDOMNode ADOMNode, [System.Runtime.InteropServices.In]  Borland.Vcl.TXMLNode AParentNode, [System.Runtime.InteropServices.In]  Borland.Vcl.TXMLDocument OwnerDoc)
			{
				// Same arguments, in the same order, as the DOM-node constructor.
				object result = new Borland.Vcl.TXMLAttributeGroup(ADOMNode, AParentNode, OwnerDoc);
				return result;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override object CreateHostedInstance(Borland.Vcl.TXMLNode HostNode, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.DefaultParameterValue(Borland.Vcl.TXMLNode.ConstructionFlag.None)]  Borland.Vcl.TXMLNode.ConstructionFlag HostForm)
			{
				// HostForm passes through unchanged and defaults to ConstructionFlag.None.
				object result = new Borland.Vcl.TXMLAttributeGroup(HostNode, HostForm);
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
