/*
 * Wraps an XML schema notation declaration as a node object whose public and system identifiers
 * are stored as attributes of the underlying DOM node. The nested factory builds instances, either
 * around an existing DOM node with its parent and owning document, or hosted on another node with
 * a construction flag. Its static constructor creates the shared factory instance and then forces
 * the class's own static constructor, which in turn runs the schema unit's class constructor. Most
 * members hide an inherited member with `new`, forward to it, and are reached from the explicit
 * interface implementations, so interface calls end up in the inherited code. The identifier
 * accessors are virtual, so a subclass can change them for both class and interface callers.
 */
using System;
using Borland.Vcl;
using Borland.Delphi;

namespace Borland.Vcl
{
	/// <summary>
	/// Node class for a notation definition; every attribute read or write here goes through the
	/// hiding GetAttribute/SetAttribute members below, which forward to the inherited ones.
	/// </summary>
	[Borland.Delphi.TUnitName("Borland.Vcl.XmlSchema")]
	public class TXMLNotationDef : Borland.Vcl.TXMLSchemaItem, Borland.Vcl.IXMLAnnotatedItem, Borland.Vcl.IXMLNotation, Borland.Vcl.IXMLNode, Borland.Vcl.IXMLSchemaItem, Borland.Vcl.IXMLSchemaNode
	{
		/// <summary>
		/// Factory for TXMLNotationDef objects; it records which type it produces and links itself
		/// to the schema item base factory.
		/// </summary>
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class NotationDefFactory : TXMLSchemaItem.SchemaItemFactory
		{
			/// <summary>
			/// Shared factory instance, assigned once by the static constructor below; the field is
			/// public and not readonly, so other code can replace it.
			/// </summary>
			static public Borland.Vcl.TXMLNotationDef.NotationDefFactory Instance237;
			/// <summary>
			/// Initializes the runtime first, then records the produced type's handle and links
			/// this factory to its base-class factory, before any instance is created.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public NotationDefFactory() : base()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				FInstanceTypeHandle = typeof(TXMLNotationDef).TypeHandle;
				// Links to the shared instance of the base schema item factory, so this factory's
				// parent is the factory one level up in the class hierarchy.
				FClassParent = Borland.Vcl.TXMLSchemaItem.SchemaItemFactory.SharedInstance14;
			}

			/// <summary>
			/// Runs once per application domain before first use of the factory type: it creates
			/// the shared instance and then ensures TXMLNotationDef's own static setup has run.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static NotationDefFactory()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				Instance237 = new NotationDefFactory();
				// RunClassConstructor runs TXMLNotationDef's static constructor if it has not run
				// yet and does nothing if it has; that constructor in turn initializes the
				// XmlSchema unit, so the unit's setup is done before the factory creates any
				// nodes.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TXMLNotationDef).TypeHandle);
			}

			/// <summary>
			/// Wraps an existing DOM node with the given parent and owner document, using the
			/// three-argument constructor; the caller gets an object and must cast it to use it as
			/// a node.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override System.Object CreateInstance([System.Runtime.InteropServices.In] Borland.Vcl.IDOMNode ADOMNode, [System.Runtime.InteropServices.In] Borland.Vcl.TXMLNode AParentNode, [System.Runtime.InteropServices.In] Borland.Vcl.TXMLDocument OwnerDoc)
			{
				System.Object Result = new Borland.Vcl.TXMLNotationDef(ADOMNode, AParentNode, OwnerDoc);
				return Result;
			}

			/// <summary>
			/// Creates a node hosted on another node, using the CreateHosted constructor; Flag
			/// defaults to zero for callers that honour the parameter default.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override System.Object CreateHostedInstance(Borland.Vcl.TXMLNode HostNode, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue((Borland.Vcl.TXMLNode.ConstructionFlag)(0))] Borland.Vcl.TXMLNode.ConstructionFlag Flag)
			{
				System.Object Result = new Borland.Vcl.TXMLNotationDef(HostNode, Flag);
				return Result;
			}

		} // end of class NotationDefFactory

		/// <summary>
		/// Stores the value as an attribute whose name is a resource string looked up by its
		/// numeric key; the value object is handed on to SetAttribute unchanged.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual void SetPublicID([System.Runtime.InteropServices.In] [Variant] System.Object Value)
		{
			SetAttribute(Strings.ResourceStrings.ResolveString(638452), Value);
		}

		/// <summary>
		/// Explicit IXMLNotation member; it calls the virtual method, so a subclass override also
		/// takes effect for callers that hold only the interface.
		/// </summary>
		void Borland.Vcl.IXMLNotation.SetPublicID(System.Object Value)
		{
			this.SetPublicID(Value);
		}

		/// <summary>
		/// Same pattern as SetPublicID, with its own resource key for the attribute name.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual void SetSystemID([System.Runtime.InteropServices.In] [Variant] System.Object Value)
		{
			// The name is resolved on every call rather than cached, so each write repeats the
			// lookup.
			SetAttribute(Strings.ResourceStrings.ResolveString(638468), Value);
		}

		void Borland.Vcl.IXMLNotation.SetSystemID(System.Object Value)
		{
			this.SetSystemID(Value);
		}

		/// <summary>
		/// Reads the attribute named by a resource string key through this class's GetAttribute;
		/// the result for a missing attribute is whatever the inherited GetAttribute returns.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: Variant]
		protected internal virtual System.Object GetPublicID()
		{
			return GetAttribute(Strings.ResourceStrings.ResolveString(638484));
		}

		/// <summary>
		/// Interface entry point; virtual dispatch means a subclass's GetPublicID is used here as
		/// well.
		/// </summary>
		System.Object Borland.Vcl.IXMLNotation.GetPublicID()
		{
			return this.GetPublicID();
		}

		/// <summary>
		/// Reads the system identifier attribute through GetAttribute, with the name from its own
		/// resource key.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: Variant]
		protected internal virtual System.Object GetSystemID()
		{
			return GetAttribute(Strings.ResourceStrings.ResolveString(638500));
		}

		/// <summary>
		/// Interface entry point for the system identifier getter; it goes through the virtual
		/// method like the other accessors.
		/// </summary>
		System.Object Borland.Vcl.IXMLNotation.GetSystemID()
		{
			return this.GetSystemID();
		}

		/// <summary>
		/// Class-level property over the virtual accessors; the interface property of the same name
		/// is implemented separately at the end of the class.
		/// </summary>
		[Variant]
		protected internal System.Object PublicID
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[return: Variant]
			get
			{
				return GetPublicID();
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
		/// Same shape as PublicID, over GetSystemID and SetSystemID.
		/// </summary>
		[Variant]
		protected internal System.Object SystemID
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[return: Variant]
			get
			{
				return GetSystemID();
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[param: System.Runtime.InteropServices.In]
			[param: Variant]
			set
			{
				SetSystemID(value);
			}

		}

		/// <summary>
		/// Initializes the runtime and then forces the XmlSchema unit's class constructor, so the
		/// unit is set up before any member of this class runs.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static TXMLNotationDef()
		{
			Bootstrap.RuntimeInitializer.Initialize();
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlSchema).TypeHandle);
		}

		/// <summary>
		/// Wraps an existing DOM node; the base constructor runs first, so the runtime initializer
		/// call runs after the base setup and not before it.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TXMLNotationDef([System.Runtime.InteropServices.In] Borland.Vcl.IDOMNode ADOMNode, [System.Runtime.InteropServices.In] Borland.Vcl.TXMLNode AParentNode, [System.Runtime.InteropServices.In] Borland.Vcl.TXMLDocument OwnerDoc) : base(ADOMNode, AParentNode, OwnerDoc)
		{
			Bootstrap.RuntimeInitializer.Initialize();
		}

		/// <summary>
		/// Hosted constructor, exposed under the CreateHosted identifier; everything except the
		/// initializer call is done by the base constructor with the same flag.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TIdentifier("CreateHosted")]
		public TXMLNotationDef(Borland.Vcl.TXMLNode HostNode, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue((Borland.Vcl.TXMLNode.ConstructionFlag)(0))] Borland.Vcl.TXMLNode.ConstructionFlag Flag) : base(HostNode, Flag)
		{
			Bootstrap.RuntimeInitializer.Initialize();
		}

		/// <summary>
		/// Overrides that only call the inherited code; because they are overrides, callers that
		/// hold a base reference still reach them.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override System.String GetName()
		{
			return base.GetName();
		}

		/// <summary>
		/// Forwards the new name unchanged to the inherited setter.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void SetName([System.Runtime.InteropServices.In] System.String Value)
		{
			base.SetName(Value);
		}

		/// <summary>
		/// From here on, members are declared with `new` rather than override: a call through a
		/// TXMLSchemaItem reference goes straight to the inherited member and skips these, while
		/// interface calls come here through the explicit implementations.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal new System.Boolean IsGlobal()
		{
			return base.IsGlobal();
		}

		/// <summary>
		/// Routes the IXMLSchemaItem call to the hiding member above and then on to the inherited
		/// code.
		/// </summary>
		System.Boolean Borland.Vcl.IXMLSchemaItem.IsGlobal()
		{
			return this.IsGlobal();
		}

		/// <summary>
		/// Returns the inherited item local name without change.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal new System.String ItemLocalName()
		{
			return base.ItemLocalName();
		}

		System.String Borland.Vcl.IXMLSchemaItem.ItemLocalName()
		{
			return this.ItemLocalName();
		}

		/// <summary>
		/// Returns the inherited schema definition; the explicit IXMLSchemaNode member below routes
		/// to it.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal new Borland.Vcl.IXMLSchemaDef GetSchemaDef()
		{
			return base.GetSchemaDef();
		}

		Borland.Vcl.IXMLSchemaDef Borland.Vcl.IXMLSchemaNode.GetSchemaDef()
		{
			return this.GetSchemaDef();
		}

		/// <summary>
		/// Also the read path for both identifier getters; the name argument is passed through
		/// unchanged.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: OleVariant]
		protected internal new System.Object GetAttribute([System.Runtime.InteropServices.In] System.String AttrName)
		{
			return base.GetAttribute(AttrName);
		}

		System.Object Borland.Vcl.IXMLNode.GetAttribute(System.String AttrName)
		{
			return this.GetAttribute(AttrName);
		}

		/// <summary>
		/// The IXMLNode members that follow each come as a pair: a hiding method that calls base,
		/// and an explicit interface method that calls the hiding method. No pair changes arguments
		/// or results.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal new Borland.Vcl.IXMLNodeList GetAttributeNodes()
		{
			return base.GetAttributeNodes();
		}

		Borland.Vcl.IXMLNodeList Borland.Vcl.IXMLNode.GetAttributeNodes()
		{
			return this.GetAttributeNodes();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal new Borland.Vcl.IXMLNodeList GetChildNodes()
		{
			return base.GetChildNodes();
		}

		Borland.Vcl.IXMLNodeList Borland.Vcl.IXMLNode.GetChildNodes()
		{
			return this.GetChildNodes();
		}

		/// <summary>
		/// IndexOrName is a variant and may be an index or a name; the inherited code decides
		/// which, and this wrapper does not inspect it.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: OleVariant]
		protected internal new System.Object GetChildValue([System.Runtime.InteropServices.In] [OleVariant] System.Object IndexOrName)
		{
			return base.GetChildValue(IndexOrName);
		}

		System.Object Borland.Vcl.IXMLNode.GetChildValue(System.Object IndexOrName)
		{
			return this.GetChildValue(IndexOrName);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal new Borland.Vcl.IXMLNodeCollection GetCollection()
		{
			return base.GetCollection();
		}

		Borland.Vcl.IXMLNodeCollection Borland.Vcl.IXMLNode.GetCollection()
		{
			return this.GetCollection();
		}

		/// <summary>
		/// Returns the DOM node this object wraps, as held by the inherited code.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal new Borland.Vcl.IDOMNode GetDOMNode()
		{
			return base.GetDOMNode();
		}

		Borland.Vcl.IDOMNode Borland.Vcl.IXMLNode.GetDOMNode()
		{
			return this.GetDOMNode();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal new System.Boolean GetHasChildNodes()
		{
			return base.GetHasChildNodes();
		}

		System.Boolean Borland.Vcl.IXMLNode.GetHasChildNodes()
		{
			return this.GetHasChildNodes();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal new System.Boolean GetIsTextElement()
		{
			return base.GetIsTextElement();
		}

		System.Boolean Borland.Vcl.IXMLNode.GetIsTextElement()
		{
			return this.GetIsTextElement();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal new System.String GetLocalName()
		{
			return base.GetLocalName();
		}

		System.String Borland.Vcl.IXMLNode.GetLocalName()
		{
			return this.GetLocalName();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal new System.String GetNamespaceURI()
		{
			return base.GetNamespaceURI();
		}

		System.String Borland.Vcl.IXMLNode.GetNamespaceURI()
		{
			return this.GetNamespaceURI();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal new System.String GetNodeName()
		{
			return base.GetNodeName();
		}

		System.String Borland.Vcl.IXMLNode.GetNodeName()
		{
			return this.GetNodeName();
		}

		/// <summary>
		/// Node type comes from the inherited implementation; this class does not report a
		/// notation-specific value of its own.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal new Borland.Vcl.TNodeType GetNodeType()
		{
			return base.GetNodeType();
		}

		Borland.Vcl.TNodeType Borland.Vcl.IXMLNode.GetNodeType()
		{
			return this.GetNodeType();
		}

		/// <summary>
		/// Returned as a variant object, exactly as the inherited getter produces it.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: OleVariant]
		protected internal new System.Object GetNodeValue()
		{
			return base.GetNodeValue();
		}

		System.Object Borland.Vcl.IXMLNode.GetNodeValue()
		{
			return this.GetNodeValue();
		}

		/// <summary>
		/// Returns the owner document held by the inherited node, the one passed in at construction
		/// or set up through the hosted path.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal new Borland.Vcl.IXMLDocument GetOwnerDocument()
		{
			return base.GetOwnerDocument();
		}

		Borland.Vcl.IXMLDocument Borland.Vcl.IXMLNode.GetOwnerDocument()
		{
			return this.GetOwnerDocument();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal new Borland.Vcl.IXMLNode GetParentNode()
		{
			return base.GetParentNode();
		}

		Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.GetParentNode()
		{
			return this.GetParentNode();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal new System.String GetPrefix()
		{
			return base.GetPrefix();
		}

		System.String Borland.Vcl.IXMLNode.GetPrefix()
		{
			return this.GetPrefix();
		}

		/// <summary>
		/// The read-only flag is kept and enforced by the inherited code; nothing in this class
		/// checks it before writing the identifiers.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal new System.Boolean GetReadOnly()
		{
			return base.GetReadOnly();
		}

		System.Boolean Borland.Vcl.IXMLNode.GetReadOnly()
		{
			return this.GetReadOnly();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal new System.String GetText()
		{
			return base.GetText();
		}

		System.String Borland.Vcl.IXMLNode.GetText()
		{
			return this.GetText();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal new System.String GetXML()
		{
			return base.GetXML();
		}

		System.String Borland.Vcl.IXMLNode.GetXML()
		{
			return this.GetXML();
		}

		/// <summary>
		/// Write path for both identifier setters; AttrName and Value go to the inherited
		/// SetAttribute unchanged.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal new void SetAttribute([System.Runtime.InteropServices.In] System.String AttrName, [System.Runtime.InteropServices.In] [OleVariant] System.Object Value)
		{
			base.SetAttribute(AttrName, Value);
		}

		void Borland.Vcl.IXMLNode.SetAttribute(System.String AttrName, System.Object Value)
		{
			this.SetAttribute(AttrName, Value);
		}

		/// <summary>
		/// Like GetChildValue, IndexOrName may be an index or a name and is not inspected here.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal new void SetChildValue([System.Runtime.InteropServices.In] [OleVariant] System.Object IndexOrName, [System.Runtime.InteropServices.In] [OleVariant] System.Object Value)
		{
			base.SetChildValue(IndexOrName, Value);
		}

		void Borland.Vcl.IXMLNode.SetChildValue(System.Object IndexOrName, System.Object Value)
		{
			this.SetChildValue(IndexOrName, Value);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal new void SetNodeValue([System.Runtime.InteropServices.In] [OleVariant] System.Object Value)
		{
			base.SetNodeValue(Value);
		}

		void Borland.Vcl.IXMLNode.SetNodeValue(System.Object Value)
		{
			this.SetNodeValue(Value);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal new void SetReadOnly([System.Runtime.InteropServices.In] System.Boolean Value)
		{
			base.SetReadOnly(Value);
		}

		void Borland.Vcl.IXMLNode.SetReadOnly(System.Boolean Value)
		{
			this.SetReadOnly(Value);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal new void SetText([System.Runtime.InteropServices.In] System.String Value)
		{
			base.SetText(Value);
		}

		void Borland.Vcl.IXMLNode.SetText(System.String Value)
		{
			this.SetText(Value);
		}

		/// <summary>
		/// Index defaults to -1 for callers that use the parameter default; how -1 is placed among
		/// the children is up to the inherited AddChild.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal new Borland.Vcl.IXMLNode AddChild([System.Runtime.InteropServices.In] System.String TagName, [System.Runtime.InteropServices.DefaultParameterValue(-(1))] System.Int32 Index)
		{
			return base.AddChild(TagName, Index);
		}

		Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.AddChild(System.String TagName, System.Int32 Index)
		{
			return this.AddChild(TagName, Index);
		}

		/// <summary>
		/// A call by simple name cannot reach an explicit interface member, so this four-argument
		/// call resolves to an inherited AddChild overload and not to this method itself.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.AddChild([System.Runtime.InteropServices.In] System.String TagName, [System.Runtime.InteropServices.In] System.String NamespaceURI, [System.Runtime.InteropServices.DefaultParameterValue(false)] System.Boolean GenPrefix, [System.Runtime.InteropServices.DefaultParameterValue(-(1))] System.Int32 Index)
		{
			return AddChild(TagName, NamespaceURI, GenPrefix, Index);
		}

		/// <summary>
		/// Deep is passed through as given; the copy is made entirely by the inherited code.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal new Borland.Vcl.IXMLNode CloneNode(System.Boolean Deep)
		{
			return base.CloneNode(Deep);
		}

		Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.CloneNode(System.Boolean Deep)
		{
			return this.CloneNode(Deep);
		}

		/// <summary>
		/// Passes the prefix and URI pair to the inherited code, which records the declaration.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal new void DeclareNamespace([System.Runtime.InteropServices.In] System.String Prefix, [System.Runtime.InteropServices.In] System.String URI)
		{
			base.DeclareNamespace(Prefix, URI);
		}

		void Borland.Vcl.IXMLNode.DeclareNamespace(System.String Prefix, System.String URI)
		{
			this.DeclareNamespace(Prefix, URI);
		}

		/// <summary>
		/// TagOrPrefix is passed as given; the inherited code resolves it to a namespace URI.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal new System.String FindNamespaceURI([System.Runtime.InteropServices.In] System.String TagOrPrefix)
		{
			return base.FindNamespaceURI(TagOrPrefix);
		}

		System.String Borland.Vcl.IXMLNode.FindNamespaceURI(System.String TagOrPrefix)
		{
			return this.FindNamespaceURI(TagOrPrefix);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal new Borland.Vcl.IXMLNode FindNamespaceDecl([System.Runtime.InteropServices.In] System.String NamespaceURI)
		{
			return base.FindNamespaceDecl(NamespaceURI);
		}

		Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.FindNamespaceDecl(System.String NamespaceURI)
		{
			return this.FindNamespaceDecl(NamespaceURI);
		}

		/// <summary>
		/// Namespace-qualified read, kept apart from GetAttribute; the identifier accessors do not
		/// use it.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: OleVariant]
		protected internal new System.Object GetAttributeNS([System.Runtime.InteropServices.In] System.String AttrName, [System.Runtime.InteropServices.In] System.String NamespaceURI)
		{
			return base.GetAttributeNS(AttrName, NamespaceURI);
		}

		System.Object Borland.Vcl.IXMLNode.GetAttributeNS(System.String AttrName, System.String NamespaceURI)
		{
			return this.GetAttributeNS(AttrName, NamespaceURI);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal new System.Boolean HasAttribute([System.Runtime.InteropServices.In] System.String Name)
		{
			return base.HasAttribute(Name);
		}

		System.Boolean Borland.Vcl.IXMLNode.HasAttribute(System.String Name)
		{
			return this.HasAttribute(Name);
		}

		/// <summary>
		/// As with AddChild, the two-argument call resolves to an inherited HasAttribute overload,
		/// since this explicit member cannot be named directly.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		System.Boolean Borland.Vcl.IXMLNode.HasAttribute([System.Runtime.InteropServices.In] System.String Name, [System.Runtime.InteropServices.In] System.String NamespaceURI)
		{
			return HasAttribute(Name, NamespaceURI);
		}

		/// <summary>
		/// Sibling navigation is done by the inherited code over the underlying node tree.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal new Borland.Vcl.IXMLNode NextSibling()
		{
			return base.NextSibling();
		}

		Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.NextSibling()
		{
			return this.NextSibling();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal new void Normalize()
		{
			base.Normalize();
		}

		void Borland.Vcl.IXMLNode.Normalize()
		{
			this.Normalize();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal new Borland.Vcl.IXMLNode PreviousSibling()
		{
			return base.PreviousSibling();
		}

		Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.PreviousSibling()
		{
			return this.PreviousSibling();
		}

		/// <summary>
		/// Forwards to the inherited resync.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal new void Resync()
		{
			base.Resync();
		}

		void Borland.Vcl.IXMLNode.Resync()
		{
			this.Resync();
		}

		/// <summary>
		/// Namespace-qualified write; the identifier setters use the plain SetAttribute path
		/// instead.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal new void SetAttributeNS([System.Runtime.InteropServices.In] System.String AttrName, [System.Runtime.InteropServices.In] System.String NamespaceURI, [System.Runtime.InteropServices.In] [OleVariant] System.Object Value)
		{
			base.SetAttributeNS(AttrName, NamespaceURI, Value);
		}

		void Borland.Vcl.IXMLNode.SetAttributeNS(System.String AttrName, System.String NamespaceURI, System.Object Value)
		{
			this.SetAttributeNS(AttrName, NamespaceURI, Value);
		}

		/// <summary>
		/// Output is passed by reference, so the inherited method can replace the caller's string.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal new void TransformNode([System.Runtime.InteropServices.In] Borland.Vcl.IXMLNode stylesheet, ref System.String output)
		{
			base.TransformNode(stylesheet, ref output);
		}

		void Borland.Vcl.IXMLNode.TransformNode(Borland.Vcl.IXMLNode stylesheet, ref System.String output)
		{
			this.TransformNode(stylesheet, ref output);
		}

		/// <summary>
		/// The overload that writes into a document resolves to an inherited TransformNode with the
		/// same parameters, for the same reason as AddChild.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		void Borland.Vcl.IXMLNode.TransformNode([System.Runtime.InteropServices.In] Borland.Vcl.IXMLNode stylesheet, [System.Runtime.InteropServices.In] Borland.Vcl.IXMLDocument output)
		{
			TransformNode(stylesheet, output);
		}

		/// <summary>
		/// Annotation members satisfy IXMLAnnotatedItem in the same forward-to-base pattern as the
		/// IXMLNode members above.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal new Borland.Vcl.IXMLAppInfoCollection GetAppInfoCollection()
		{
			return base.GetAppInfoCollection();
		}

		Borland.Vcl.IXMLAppInfoCollection Borland.Vcl.IXMLAnnotatedItem.GetAppInfoCollection()
		{
			return this.GetAppInfoCollection();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal new Borland.Vcl.IXMLDocumentationCollection GetDocumentationCollection()
		{
			return base.GetDocumentationCollection();
		}

		Borland.Vcl.IXMLDocumentationCollection Borland.Vcl.IXMLAnnotatedItem.GetDocumentationCollection()
		{
			return this.GetDocumentationCollection();
		}

		/// <summary>
		/// Reports whether an annotation is present, as decided by the inherited code.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal new System.Boolean HasAnnotation()
		{
			return base.HasAnnotation();
		}

		System.Boolean Borland.Vcl.IXMLAnnotatedItem.HasAnnotation()
		{
			return this.HasAnnotation();
		}

		/// <summary>
		/// OnlyIfEmpty defaults to true for callers that honour the default; the inherited code
		/// decides what counts as empty.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal new void RemoveAnnotation([System.Runtime.InteropServices.DefaultParameterValue(true)] System.Boolean OnlyIfEmpty)
		{
			base.RemoveAnnotation(OnlyIfEmpty);
		}

		void Borland.Vcl.IXMLAnnotatedItem.RemoveAnnotation(System.Boolean OnlyIfEmpty)
		{
			this.RemoveAnnotation(OnlyIfEmpty);
		}


		/// <summary>
		/// Interface property; casting to IXMLNotation routes through the explicit methods and then
		/// the virtual accessors, so it agrees with the class-level PublicID property.
		/// </summary>
		object IXMLNotation.PublicID
		{
			get { return ((IXMLNotation)this).GetPublicID(); }
			set { ((IXMLNotation)this).SetPublicID(value); }
		}
		/// <summary>
		/// Interface property for the system identifier, routed the same way as PublicID.
		/// </summary>
		object IXMLNotation.SystemID
		{
			get { return ((IXMLNotation)this).GetSystemID(); }
			set { ((IXMLNotation)this).SetSystemID(value); }
		}
	} // end of class TXMLNotationDef

} // end of namespace Borland.Vcl
