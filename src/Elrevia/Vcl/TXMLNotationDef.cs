using System;
using Elrevia.Vcl;
using Elrevia.Delphi;

namespace Elrevia.Vcl
{
	/// <summary>
	/// Schema node for a notation declaration. Only the public and system identifiers belong to
	/// this type. Every other member hides the base member with new and forwards to it, and the
	/// explicit interface members send interface calls to those wrappers. Because the wrappers use
	/// new rather than override, a call made through a TXMLSchemaItem reference reaches the base
	/// member directly and skips this class.
	/// </summary>
	[Elrevia.Delphi.TUnitName("Elrevia.Vcl.XmlSchema")]
	public class TXMLNotationDef : Elrevia.Vcl.TXMLSchemaItem, Elrevia.Vcl.IXMLAnnotatedItem, Elrevia.Vcl.IXMLNotation, Elrevia.Vcl.IXMLNode, Elrevia.Vcl.IXMLSchemaItem, Elrevia.Vcl.IXMLSchemaNode
	{
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class NotationDefFactory : TXMLSchemaItem.SchemaItemFactory
		{
			static public Elrevia.Vcl.TXMLNotationDef.NotationDefFactory Instance237;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public NotationDefFactory() : base()
			{
				// Called before either field is assigned, so whatever it prepares is ready when
				// the base factory state is filled in.
				Bootstrap.RuntimeInitializer.Initialize();
				// Records TXMLNotationDef as the type this factory produces; CreateInstance and
				// CreateHostedInstance build that same type, so the three must change together.
				FInstanceTypeHandle = typeof(TXMLNotationDef).TypeHandle;
				// Reading SharedInstance14 forces the static setup of the general schema-item
				// factory first, so the parent factory exists before this factory is linked to it.
				FClassParent = Elrevia.Vcl.TXMLSchemaItem.SchemaItemFactory.SharedInstance14;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static NotationDefFactory()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				// The shared instance is assigned before the node class's static constructor runs,
				// so Instance237 is already non-null if that initialization reaches back into this
				// factory.
				Instance237 = new NotationDefFactory();
				// Running the node class's static constructor here chains on to the XmlSchema
				// unit's class constructor. The unit is then set up as soon as the factory is
				// first touched, even before any TXMLNotationDef has been created.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TXMLNotationDef).TypeHandle);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override System.Object CreateInstance([System.Runtime.InteropServices.In] Elrevia.Vcl.IDOMNode ADOMNode, [System.Runtime.InteropServices.In] Elrevia.Vcl.TXMLNode AParentNode, [System.Runtime.InteropServices.In] Elrevia.Vcl.TXMLDocument OwnerDoc)
			{
				System.Object Result = new Elrevia.Vcl.TXMLNotationDef(ADOMNode, AParentNode, OwnerDoc);
				return Result;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override System.Object CreateHostedInstance(Elrevia.Vcl.TXMLNode HostNode, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue((Elrevia.Vcl.TXMLNode.ConstructionFlag)(0))] Elrevia.Vcl.TXMLNode.ConstructionFlag Flag)
			{
				System.Object Result = new Elrevia.Vcl.TXMLNotationDef(HostNode, Flag);
				return Result;
			}

		} // end of class NotationDefFactory

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual void SetPublicID([System.Runtime.InteropServices.In] [Variant] System.Object Value)
		{
			// The attribute name is resolved from the resource table, not written as a literal.
			// GetPublicID resolves a different ID, so both IDs must yield the same name for a
			// value stored here to be read back.
			SetAttribute(Strings.ResourceStrings.ResolveString(638452), Value);
		}

		/// <summary>
		/// Explicit implementation, so IXMLNotation callers reach the virtual setter. A subclass
		/// that overrides SetPublicID therefore also takes effect through the interface.
		/// </summary>
		void Elrevia.Vcl.IXMLNotation.SetPublicID(System.Object Value)
		{
			this.SetPublicID(Value);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual void SetSystemID([System.Runtime.InteropServices.In] [Variant] System.Object Value)
		{
			// As with SetPublicID, the name comes from the resource table. GetSystemID resolves
			// its own ID, so the two must yield the same name for a round trip to work.
			SetAttribute(Strings.ResourceStrings.ResolveString(638468), Value);
		}

		/// <summary>
		/// Routes the interface call to the virtual setter, so overrides apply here as well.
		/// </summary>
		void Elrevia.Vcl.IXMLNotation.SetSystemID(System.Object Value)
		{
			this.SetSystemID(Value);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: Variant]
		protected internal virtual System.Object GetPublicID()
		{
			// Converts the attribute through the OleVariant helper, so callers get the value in
			// the variant form that the IXMLNotation members declare.
			System.Object Result = GetAttribute(Strings.ResourceStrings.ResolveString(638484));
			return Result;
		}

		/// <summary>
		/// Routes the interface call to the virtual getter, so overrides apply here as well.
		/// </summary>
		System.Object Elrevia.Vcl.IXMLNotation.GetPublicID()
		{
			return this.GetPublicID();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: Variant]
		protected internal virtual System.Object GetSystemID()
		{
			// Mirrors GetPublicID for the system identifier, with the same conversion applied.
			System.Object Result = GetAttribute(Strings.ResourceStrings.ResolveString(638500));
			return Result;
		}

		System.Object Elrevia.Vcl.IXMLNotation.GetSystemID()
		{
			return this.GetSystemID();
		}

		/// <summary>
		/// Property over the virtual accessors. Overriding GetPublicID or SetPublicID also changes
		/// what this property reads and writes.
		/// </summary>
		[Variant]
		protected internal System.Object PublicID
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[return: Variant]
			get
			{
				System.Object Result = GetPublicID();
				return Result;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[param: System.Runtime.InteropServices.In]
			[param: Variant]
			set
			{
				SetPublicID(value);
			}

		}

		/// <summary>
		/// Property over the virtual accessors. Overriding GetSystemID or SetSystemID also changes
		/// what this property reads and writes.
		/// </summary>
		[Variant]
		protected internal System.Object SystemID
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[return: Variant]
			get
			{
				System.Object Result = GetSystemID();
				return Result;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[param: System.Runtime.InteropServices.In]
			[param: Variant]
			set
			{
				SetSystemID(value);
			}

		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static TXMLNotationDef()
		{
			Bootstrap.RuntimeInitializer.Initialize();
			// Runs the XmlSchema unit's class constructor before any notation node is used. The
			// runtime runs each static constructor at most once per application domain, so
			// repeated calls here cost nothing after the first.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.XmlSchema).TypeHandle);
		}

		/// <summary>
		/// Used by CreateInstance. C# runs the base constructor before this body, so the node is
		/// already attached to its DOM node and document when the initializer below is called.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TXMLNotationDef([System.Runtime.InteropServices.In] Elrevia.Vcl.IDOMNode ADOMNode, [System.Runtime.InteropServices.In] Elrevia.Vcl.TXMLNode AParentNode, [System.Runtime.InteropServices.In] Elrevia.Vcl.TXMLDocument OwnerDoc) : base(ADOMNode, AParentNode, OwnerDoc)
		{
			Bootstrap.RuntimeInitializer.Initialize();
		}

		/// <summary>
		/// Hosted form, reached through CreateHostedInstance. Flag is passed to the base unchanged
		/// and defaults to 0.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Elrevia.Delphi.TIdentifier("CreateHosted")]
		public TXMLNotationDef(Elrevia.Vcl.TXMLNode HostNode, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue((Elrevia.Vcl.TXMLNode.ConstructionFlag)(0))] Elrevia.Vcl.TXMLNode.ConstructionFlag Flag) : base(HostNode, Flag)
		{
			Bootstrap.RuntimeInitializer.Initialize();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override System.String GetName()
		{
			System.String Result = base.GetName();
			return Result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void SetName([System.Runtime.InteropServices.In] System.String Value)
		{
			base.SetName(Value);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal new System.Boolean IsGlobal()
		{
			System.Boolean Result = base.IsGlobal();
			return Result;
		}

		System.Boolean Elrevia.Vcl.IXMLSchemaItem.IsGlobal()
		{
			return this.IsGlobal();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal new System.String ItemLocalName()
		{
			System.String Result = base.ItemLocalName();
			return Result;
		}

		System.String Elrevia.Vcl.IXMLSchemaItem.ItemLocalName()
		{
			return this.ItemLocalName();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal new Elrevia.Vcl.IXMLSchemaDef GetSchemaDef()
		{
			Elrevia.Vcl.IXMLSchemaDef Result = base.GetSchemaDef();
			return Result;
		}

		Elrevia.Vcl.IXMLSchemaDef Elrevia.Vcl.IXMLSchemaNode.GetSchemaDef()
		{
			return this.GetSchemaDef();
		}

		/// <summary>
		/// The identifier accessors above read through this wrapper, which forwards to the base
		/// without changing the name or the value.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: OleVariant]
		protected internal new System.Object GetAttribute([System.Runtime.InteropServices.In] System.String AttrName)
		{
			System.Object Result = base.GetAttribute(AttrName);
			return Result;
		}

		System.Object Elrevia.Vcl.IXMLNode.GetAttribute(System.String AttrName)
		{
			return this.GetAttribute(AttrName);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal new Elrevia.Vcl.IXMLNodeList GetAttributeNodes()
		{
			Elrevia.Vcl.IXMLNodeList Result = base.GetAttributeNodes();
			return Result;
		}

		Elrevia.Vcl.IXMLNodeList Elrevia.Vcl.IXMLNode.GetAttributeNodes()
		{
			return this.GetAttributeNodes();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal new Elrevia.Vcl.IXMLNodeList GetChildNodes()
		{
			Elrevia.Vcl.IXMLNodeList Result = base.GetChildNodes();
			return Result;
		}

		Elrevia.Vcl.IXMLNodeList Elrevia.Vcl.IXMLNode.GetChildNodes()
		{
			return this.GetChildNodes();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: OleVariant]
		protected internal new System.Object GetChildValue([System.Runtime.InteropServices.In] [OleVariant] System.Object IndexOrName)
		{
			System.Object Result = base.GetChildValue(IndexOrName);
			return Result;
		}

		System.Object Elrevia.Vcl.IXMLNode.GetChildValue(System.Object IndexOrName)
		{
			return this.GetChildValue(IndexOrName);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal new Elrevia.Vcl.IXMLNodeCollection GetCollection()
		{
			Elrevia.Vcl.IXMLNodeCollection Result = base.GetCollection();
			return Result;
		}

		Elrevia.Vcl.IXMLNodeCollection Elrevia.Vcl.IXMLNode.GetCollection()
		{
			return this.GetCollection();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal new Elrevia.Vcl.IDOMNode GetDOMNode()
		{
			Elrevia.Vcl.IDOMNode Result = base.GetDOMNode();
			return Result;
		}

		Elrevia.Vcl.IDOMNode Elrevia.Vcl.IXMLNode.GetDOMNode()
		{
			return this.GetDOMNode();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal new System.Boolean GetHasChildNodes()
		{
			System.Boolean Result = base.GetHasChildNodes();
			return Result;
		}

		System.Boolean Elrevia.Vcl.IXMLNode.GetHasChildNodes()
		{
			return this.GetHasChildNodes();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal new System.Boolean GetIsTextElement()
		{
			System.Boolean Result = base.GetIsTextElement();
			return Result;
		}

		System.Boolean Elrevia.Vcl.IXMLNode.GetIsTextElement()
		{
			return this.GetIsTextElement();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal new System.String GetLocalName()
		{
			System.String Result = base.GetLocalName();
			return Result;
		}

		System.String Elrevia.Vcl.IXMLNode.GetLocalName()
		{
			return this.GetLocalName();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal new System.String GetNamespaceURI()
		{
			System.String Result = base.GetNamespaceURI();
			return Result;
		}

		System.String Elrevia.Vcl.IXMLNode.GetNamespaceURI()
		{
			return this.GetNamespaceURI();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal new System.String GetNodeName()
		{
			System.String Result = base.GetNodeName();
			return Result;
		}

		System.String Elrevia.Vcl.IXMLNode.GetNodeName()
		{
			return this.GetNodeName();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal new Elrevia.Vcl.TNodeType GetNodeType()
		{
			Elrevia.Vcl.TNodeType Result = base.GetNodeType();
			return Result;
		}

		Elrevia.Vcl.TNodeType Elrevia.Vcl.IXMLNode.GetNodeType()
		{
			return this.GetNodeType();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: OleVariant]
		protected internal new System.Object GetNodeValue()
		{
			System.Object Result = base.GetNodeValue();
			return Result;
		}

		System.Object Elrevia.Vcl.IXMLNode.GetNodeValue()
		{
			return this.GetNodeValue();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal new Elrevia.Vcl.IXMLDocument GetOwnerDocument()
		{
			Elrevia.Vcl.IXMLDocument Result = base.GetOwnerDocument();
			return Result;
		}

		Elrevia.Vcl.IXMLDocument Elrevia.Vcl.IXMLNode.GetOwnerDocument()
		{
			return this.GetOwnerDocument();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal new Elrevia.Vcl.IXMLNode GetParentNode()
		{
			Elrevia.Vcl.IXMLNode Result = base.GetParentNode();
			return Result;
		}

		Elrevia.Vcl.IXMLNode Elrevia.Vcl.IXMLNode.GetParentNode()
		{
			return this.GetParentNode();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal new System.String GetPrefix()
		{
			System.String Result = base.GetPrefix();
			return Result;
		}

		System.String Elrevia.Vcl.IXMLNode.GetPrefix()
		{
			return this.GetPrefix();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal new System.Boolean GetReadOnly()
		{
			System.Boolean Result = base.GetReadOnly();
			return Result;
		}

		System.Boolean Elrevia.Vcl.IXMLNode.GetReadOnly()
		{
			return this.GetReadOnly();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal new System.String GetText()
		{
			System.String Result = base.GetText();
			return Result;
		}

		System.String Elrevia.Vcl.IXMLNode.GetText()
		{
			return this.GetText();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal new System.String GetXML()
		{
			System.String Result = base.GetXML();
			return Result;
		}

		System.String Elrevia.Vcl.IXMLNode.GetXML()
		{
			return this.GetXML();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal new void SetAttribute([System.Runtime.InteropServices.In] System.String AttrName, [System.Runtime.InteropServices.In] [OleVariant] System.Object Value)
		{
			base.SetAttribute(AttrName, Value);
		}

		void Elrevia.Vcl.IXMLNode.SetAttribute(System.String AttrName, System.Object Value)
		{
			this.SetAttribute(AttrName, Value);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal new void SetChildValue([System.Runtime.InteropServices.In] [OleVariant] System.Object IndexOrName, [System.Runtime.InteropServices.In] [OleVariant] System.Object Value)
		{
			base.SetChildValue(IndexOrName, Value);
		}

		void Elrevia.Vcl.IXMLNode.SetChildValue(System.Object IndexOrName, System.Object Value)
		{
			this.SetChildValue(IndexOrName, Value);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal new void SetNodeValue([System.Runtime.InteropServices.In] [OleVariant] System.Object Value)
		{
			base.SetNodeValue(Value);
		}

		void Elrevia.Vcl.IXMLNode.SetNodeValue(System.Object Value)
		{
			this.SetNodeValue(Value);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal new void SetReadOnly([System.Runtime.InteropServices.In] System.Boolean Value)
		{
			base.SetReadOnly(Value);
		}

		void Elrevia.Vcl.IXMLNode.SetReadOnly(System.Boolean Value)
		{
			this.SetReadOnly(Value);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal new void SetText([System.Runtime.InteropServices.In] System.String Value)
		{
			base.SetText(Value);
		}

		void Elrevia.Vcl.IXMLNode.SetText(System.String Value)
		{
			this.SetText(Value);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal new Elrevia.Vcl.IXMLNode AddChild([System.Runtime.InteropServices.In] System.String TagName, [System.Runtime.InteropServices.DefaultParameterValue(-(1))] System.Int32 Index)
		{
			Elrevia.Vcl.IXMLNode Result = base.AddChild(TagName, Index);
			return Result;
		}

		Elrevia.Vcl.IXMLNode Elrevia.Vcl.IXMLNode.AddChild(System.String TagName, System.Int32 Index)
		{
			return this.AddChild(TagName, Index);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		Elrevia.Vcl.IXMLNode Elrevia.Vcl.IXMLNode.AddChild([System.Runtime.InteropServices.In] System.String TagName, [System.Runtime.InteropServices.In] System.String NamespaceURI, [System.Runtime.InteropServices.DefaultParameterValue(false)] System.Boolean GenPrefix, [System.Runtime.InteropServices.DefaultParameterValue(-(1))] System.Int32 Index)
		{
			Elrevia.Vcl.IXMLNode Result = AddChild(TagName, NamespaceURI, GenPrefix, Index);
			return Result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal new Elrevia.Vcl.IXMLNode CloneNode(System.Boolean Deep)
		{
			Elrevia.Vcl.IXMLNode Result = base.CloneNode(Deep);
			return Result;
		}

		Elrevia.Vcl.IXMLNode Elrevia.Vcl.IXMLNode.CloneNode(System.Boolean Deep)
		{
			return this.CloneNode(Deep);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal new void DeclareNamespace([System.Runtime.InteropServices.In] System.String Prefix, [System.Runtime.InteropServices.In] System.String URI)
		{
			base.DeclareNamespace(Prefix, URI);
		}

		void Elrevia.Vcl.IXMLNode.DeclareNamespace(System.String Prefix, System.String URI)
		{
			this.DeclareNamespace(Prefix, URI);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal new System.String FindNamespaceURI([System.Runtime.InteropServices.In] System.String TagOrPrefix)
		{
			System.String Result = base.FindNamespaceURI(TagOrPrefix);
			return Result;
		}

		System.String Elrevia.Vcl.IXMLNode.FindNamespaceURI(System.String TagOrPrefix)
		{
			return this.FindNamespaceURI(TagOrPrefix);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal new Elrevia.Vcl.IXMLNode FindNamespaceDecl([System.Runtime.InteropServices.In] System.String NamespaceURI)
		{
			Elrevia.Vcl.IXMLNode Result = base.FindNamespaceDecl(NamespaceURI);
			return Result;
		}

		Elrevia.Vcl.IXMLNode Elrevia.Vcl.IXMLNode.FindNamespaceDecl(System.String NamespaceURI)
		{
			return this.FindNamespaceDecl(NamespaceURI);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: OleVariant]
		protected internal new System.Object GetAttributeNS([System.Runtime.InteropServices.In] System.String AttrName, [System.Runtime.InteropServices.In] System.String NamespaceURI)
		{
			System.Object Result = base.GetAttributeNS(AttrName, NamespaceURI);
			return Result;
		}

		System.Object Elrevia.Vcl.IXMLNode.GetAttributeNS(System.String AttrName, System.String NamespaceURI)
		{
			return this.GetAttributeNS(AttrName, NamespaceURI);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal new System.Boolean HasAttribute([System.Runtime.InteropServices.In] System.String Name)
		{
			System.Boolean Result = base.HasAttribute(Name);
			return Result;
		}

		System.Boolean Elrevia.Vcl.IXMLNode.HasAttribute(System.String Name)
		{
			return this.HasAttribute(Name);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		System.Boolean Elrevia.Vcl.IXMLNode.HasAttribute([System.Runtime.InteropServices.In] System.String Name, [System.Runtime.InteropServices.In] System.String NamespaceURI)
		{
			System.Boolean Result = HasAttribute(Name, NamespaceURI);
			return Result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal new Elrevia.Vcl.IXMLNode NextSibling()
		{
			Elrevia.Vcl.IXMLNode Result = base.NextSibling();
			return Result;
		}

		Elrevia.Vcl.IXMLNode Elrevia.Vcl.IXMLNode.NextSibling()
		{
			return this.NextSibling();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal new void Normalize()
		{
			base.Normalize();
		}

		void Elrevia.Vcl.IXMLNode.Normalize()
		{
			this.Normalize();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal new Elrevia.Vcl.IXMLNode PreviousSibling()
		{
			Elrevia.Vcl.IXMLNode Result = base.PreviousSibling();
			return Result;
		}

		Elrevia.Vcl.IXMLNode Elrevia.Vcl.IXMLNode.PreviousSibling()
		{
			return this.PreviousSibling();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal new void Resync()
		{
			base.Resync();
		}

		void Elrevia.Vcl.IXMLNode.Resync()
		{
			this.Resync();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal new void SetAttributeNS([System.Runtime.InteropServices.In] System.String AttrName, [System.Runtime.InteropServices.In] System.String NamespaceURI, [System.Runtime.InteropServices.In] [OleVariant] System.Object Value)
		{
			base.SetAttributeNS(AttrName, NamespaceURI, Value);
		}

		void Elrevia.Vcl.IXMLNode.SetAttributeNS(System.String AttrName, System.String NamespaceURI, System.Object Value)
		{
			this.SetAttributeNS(AttrName, NamespaceURI, Value);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal new void TransformNode([System.Runtime.InteropServices.In] Elrevia.Vcl.IXMLNode stylesheet, ref System.String output)
		{
			base.TransformNode(stylesheet, ref output);
		}

		void Elrevia.Vcl.IXMLNode.TransformNode(Elrevia.Vcl.IXMLNode stylesheet, ref System.String output)
		{
			this.TransformNode(stylesheet, ref output);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		void Elrevia.Vcl.IXMLNode.TransformNode([System.Runtime.InteropServices.In] Elrevia.Vcl.IXMLNode stylesheet, [System.Runtime.InteropServices.In] Elrevia.Vcl.IXMLDocument output)
		{
			TransformNode(stylesheet, output);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal new Elrevia.Vcl.IXMLAppInfoCollection GetAppInfoCollection()
		{
			Elrevia.Vcl.IXMLAppInfoCollection Result = base.GetAppInfoCollection();
			return Result;
		}

		Elrevia.Vcl.IXMLAppInfoCollection Elrevia.Vcl.IXMLAnnotatedItem.GetAppInfoCollection()
		{
			return this.GetAppInfoCollection();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal new Elrevia.Vcl.IXMLDocumentationCollection GetDocumentationCollection()
		{
			Elrevia.Vcl.IXMLDocumentationCollection Result = base.GetDocumentationCollection();
			return Result;
		}

		Elrevia.Vcl.IXMLDocumentationCollection Elrevia.Vcl.IXMLAnnotatedItem.GetDocumentationCollection()
		{
			return this.GetDocumentationCollection();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal new System.Boolean HasAnnotation()
		{
			System.Boolean Result = base.HasAnnotation();
			return Result;
		}

		System.Boolean Elrevia.Vcl.IXMLAnnotatedItem.HasAnnotation()
		{
			return this.HasAnnotation();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal new void RemoveAnnotation([System.Runtime.InteropServices.DefaultParameterValue(true)] System.Boolean OnlyIfEmpty)
		{
			base.RemoveAnnotation(OnlyIfEmpty);
		}

		void Elrevia.Vcl.IXMLAnnotatedItem.RemoveAnnotation(System.Boolean OnlyIfEmpty)
		{
			this.RemoveAnnotation(OnlyIfEmpty);
		}


		object IXMLNotation.PublicID
		{
			get { return ((IXMLNotation)this).GetPublicID(); }
			set { ((IXMLNotation)this).SetPublicID(value); }
		}
		object IXMLNotation.SystemID
		{
			get { return ((IXMLNotation)this).GetSystemID(); }
			set { ((IXMLNotation)this).SetSystemID(value); }
		}
	} // end of class TXMLNotationDef

} // end of namespace Elrevia.Vcl
