#pragma warning disable 109

namespace Borland.Vcl 
{
	using System;
	using System.ComponentModel;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using Borland.Delphi;
	
	/// <summary>
	/// Method order in ComImport interfaces must match the native vtable slot order, because calls
	/// are dispatched by slot position and not by name. Reordering, inserting or removing a method
	/// here makes every later call land on the wrong native function.
	/// </summary>
	[
		ComImport,
		Guid("79eac9d8-bafa-11ce-8c82-00aa004ba90b"),
		InterfaceType(ComInterfaceType.InterfaceIsIUnknown)
	]
	public interface IWinInetHttpInfo
	{
		/// <summary>
		/// PreserveSig makes the failure code come back as the int return value instead of being
		/// raised as an exception, so callers must test it themselves. The caller supplies the
		/// buffer and its size in cbBuf, which is passed by reference so the callee can write back
		/// a different size.
		/// </summary>
		[PreserveSig]
		[return: HRESULT]
		int  QueryOption(uint dwOption, IntPtr Buffer, ref uint cbBuf);
		
		/// <summary>
		/// Takes the same buffer and size pair as QueryOption. dwFlags and dwReserved are also by
		/// reference, so the native side can read and write both.
		/// </summary>
		[PreserveSig]
		[return: HRESULT]
		int  QueryInfo(uint dwOption, IntPtr Buffer, ref uint cbBuf, ref uint dwFlags, ref uint dwReserved);
	}

	/// <summary>
	/// IWinInetHttpInfo also declares QueryOption as its first slot. Both declarations must keep
	/// the same signature so either interface reaches the same method.
	/// </summary>
	[
		ComImport,
		Guid("79eac9d6-bafa-11ce-8c82-00aa004ba90b"),
		InterfaceType(ComInterfaceType.InterfaceIsIUnknown)
	]
	public interface IWinInetInfo
	{
		/// <summary>
		/// Returns the failure code rather than throwing. Buffer must stay valid and at least cbBuf
		/// bytes long for the whole call.
		/// </summary>
		[PreserveSig]
		[return: HRESULT]
		int  QueryOption(uint dwOption, IntPtr Buffer, ref uint cbBuf);
	}

	/// <summary>
	/// IUnknown-based with a single method, so GetWindow sits in the first slot after the IUnknown
	/// methods.
	/// </summary>
	[
		ComImport,
		Guid("79eac9d5-bafa-11ce-8c82-00aa004ba90b"),
		InterfaceType(ComInterfaceType.InterfaceIsIUnknown)
	]
	public interface IWindowForBindingUI
	{
		/// <summary>
		/// LPStruct marshals the Guid as a pointer to the structure rather than by value, which is
		/// the layout the native signature expects. The window handle comes back through the out
		/// parameter, and it is meaningful only when the returned code reports success.
		/// </summary>
		[PreserveSig]
		[return: HRESULT]
		int  GetWindow([In, MarshalAs(UnmanagedType.LPStruct)] Guid guidReason, [THandle] out IntPtr phwnd);
	}

	[Guid("7EDFC120-4C43-11D4-83DA-00C04F60B2DD")]
	public interface IXMLAnnotatedItem : IXMLSchemaNode, IXMLNode
	{
		[Browsable(false)]
		IXMLAppInfoCollection AppInfo { get; }

		[Browsable(false)]
		IXMLDocumentationCollection Documentation { get; }

		bool HasAnnotation();
		/// <summary>
		/// The OnlyIfEmpty default of true is recorded in metadata for callers whose language
		/// honors it. C# callers without an Optional marker still have to pass it.
		/// </summary>
		void RemoveAnnotation([DefaultParameterValue(true)] bool OnlyIfEmpty);
		IXMLAppInfoCollection GetAppInfoCollection();
		IXMLDocumentationCollection GetDocumentationCollection();
	}

	[Guid("F3A9316D-4AF3-4CD7-8C5B-DBFEF236A8DA")]
	public interface IXMLAnnotation : IXMLSchemaNode, IXMLNode
	{
		[Browsable(false)]
		IXMLAppInfoCollection AppInfo { get; }

		[Browsable(false)]
		IXMLDocumentationCollection Documentation { get; }

		bool HasAppInfo();
		bool HasDocumentation();
		IXMLAppInfoCollection GetAppInfoCollection();
		IXMLDocumentationCollection GetDocumentationCollection();
	}

	[Guid("C6414FE7-A7AD-495B-9302-2E65537FE0A1")]
	public interface IXMLAnnotationItems : IXMLNodeCollection, IXMLNode
	{
		IXMLAnnotation  Add();
		IXMLAnnotation  GetItem(Int32 Index);
		IXMLAnnotation  Insert(Int32 Index);
	}

	[Guid("FE7435C8-806F-441F-9195-A23F777D1954")]
	public interface IXMLAppInfo : IXMLSchemaNode, IXMLNode
	{
		[Variant, Browsable(false)]
		object  Source { [return: Variant] get; [param: In, Variant] set; }
		object GetSource();
		void SetSource(object Value);
	}

	[Guid("6C5C9808-FE59-4A7E-A38A-A17F710C0BE7")]
	public interface IXMLAppInfoCollection : IXMLNodeCollection, IXMLNode
	{
		IXMLAppInfo  Add();
		/// <summary>
		/// AppInfoClassType defaults to null, so callers that rely on the default supply no node
		/// class for the lookup.
		/// </summary>
		IXMLAppInfo  GetAppInfo([In] Type AppInfoType, [DefaultParameterValue(null), TAliasType(typeof(TXMLNode.XmlNodeClass))] TXMLNode.XmlNodeClass AppInfoClassType);
		
		/// <summary>
		/// IndexerName changes the emitted property name from "Item" to "Items". Code that binds by
		/// name, such as reflection or other languages, depends on that exact name, so renaming it
		/// breaks those callers.
		/// </summary>
		[IndexerName("Items"), Browsable(false)]
		IXMLAppInfo  this[Int32 Index] { get; }
		
		IXMLAppInfo  Insert(Int32 Index);
	}

	[Guid("7EDFC125-4C43-11D4-83DA-00C04F60B2DD")]
	public interface IXMLAttributeDef : IXMLSchemaNode, IXMLSchemaItem, IXMLTypedSchemaItem, IXMLSchemaRefItem, IXMLAnnotatedItem, IXMLNode
	{
		[Browsable(false)]
		IXMLAttributeDef  Ref { get; [param: In] set; }

		/// <summary>
		/// Use, Default and Fixed are untyped Variant values because an attribute can leave them
		/// unset. Callers must handle a missing value as well as a string.
		/// </summary>
		[Variant, Browsable(false)]
		object  Use { [return: Variant] get; [param: In, Variant] set; }

		[Variant, Browsable(false)]
		object  Default { [return: Variant] get; [param: In, Variant] set; }

		[Variant, Browsable(false)]
		object  Fixed { [return: Variant] get; [param: In, Variant] set; }
		IXMLAttributeDef GetRef();
		object GetDefault();
		object GetFixed();
		object GetUse();
		void SetDefault(object Value);
		void SetFixed(object Value);
		void SetRef(IXMLAttributeDef Value);
		void SetUse(object Value);
	}

	[Guid("7EDFC131-4C43-11D4-83DA-00C04F60B2DD")]
	public interface IXMLAttributeDefs : IXMLSchemaItems, IXMLNode, IXMLNodeCollection
	{
		/// <summary>
		/// These Add overloads differ only by their parameter lists: one string adds a reference,
		/// two strings add a name and a data type, and a bool picks the local simple-type form.
		/// Adding another overload with matching types would make calls ambiguous.
		/// </summary>
		IXMLAttributeDef  Add([In] String RefName);
		IXMLAttributeDef  Add([In] String Name, [In] String DataType);
		IXMLAttributeDef  Add([In] String Name, Boolean LocalSimpleType, [DefaultParameterValue("")] String BaseTypeName);
		
		[IndexerName("Items"), Browsable(false)]
		IXMLAttributeDef  this[Int32 Index] { get; }
		
		IXMLAttributeDef  Find([In] String Name);
		IXMLAttributeDef  Insert(Int32 Index);
	}

	[Guid("8E5DB500-63C5-11D4-83DA-00C04F60B2DD")]
	public interface IXMLAttributeGroup : IXMLAnnotatedItem, IXMLSchemaRefItem, IXMLNode, IXMLSchemaItem, IXMLSchemaNode
	{
		[Browsable(false)]
		IXMLAttributeDefs  AttributeDefs { get; }

		[Browsable(false)]
		IXMLAttributeGroups  AttributeGroups { get; }

		[Browsable(false)]
		IXMLAttributeGroup  Ref { get; [param: In] set; }
		IXMLAttributeDefs GetAttributeDefs();
		IXMLAttributeGroup GetRef();
		IXMLAttributeGroups GetAttributeGroups();
		void SetRef(IXMLAttributeGroup Value);
	}

	[Guid("8E5DB501-63C5-11D4-83DA-00C04F60B2DD")]
	public interface IXMLAttributeGroups : IXMLSchemaItems, IXMLNode, IXMLNodeCollection
	{
		[IndexerName("Items"), Browsable(false)]
		IXMLAttributeGroup  this[Int32 Index] { get; }
		
		IXMLAttributeGroup  Add();
		IXMLAttributeGroup  Find([In] String Name);
		IXMLAttributeGroup  Insert(Int32 Index);
	}

	[Guid("3DD57E4A-43AC-4C12-B878-B10C7BFE19D4")]
	public interface IXMLBaseTypeIndicator : IXMLSchemaNode, IXMLNode
	{
		[Variant, Browsable(false)]
		object  Mixed { [return: Variant] get; [param: In, Variant] set; }
		object GetMixed();
		void SetMixed(object Value);
	}

	[Guid("33A54303-05F7-4BF3-B2BB-61F9CD3C1CBB")]
	public interface IXMLComplexContent : IXMLSchemaNode, IXMLNode
	{
		IXMLAttributeDefs  GetAttributeDefs();
		IXMLAttributeGroups  GetAttributeGroups();
		IXMLElementCompositor  GetCompositorNode();
		IXMLElementCompositors  GetCompositors();
		TContentModel  GetContentModel();
		IXMLElementDefs  GetElementDefs();
		IXMLElementGroups  GetElementGroups();
		IXMLElementGroup  GetGroupRef();
		void  SetContentModel([In] TContentModel Value);
	}

	[Guid("7EDFC123-4C43-11D4-83DA-00C04F60B2DD")]
	public interface IXMLComplexTypeDef : IXMLAnnotatedItem, IXMLTypeDef, IXMLNode, IXMLSchemaItem, IXMLSchemaNode
	{
		[Browsable(false)]
		IXMLAttributeDefList  AttributeDefList { get; }

		[Browsable(false)]
		IXMLAttributeDefs  AttributeDefs { get; }

		[Browsable(false)]
		IXMLAttributeGroups  AttributeGroups { get; }

		[Browsable(false)]
		IXMLBaseTypeIndicator  BaseTypeIndicator { get; }

		[Browsable(false)]
		IXMLElementCompositor  CompositorNode { get; }

		[Browsable(false)]
		IXMLElementCompositors  ElementCompositors { get; }

		[Browsable(false)]
		bool  AbstractType { get; [param: In] set; }

		[Browsable(false)]
		TContentModel  ContentModel { get; [param: In] set; }

		[Browsable(false)]
		TDerivationMethod  DerivationMethod { get; [param: In] set; }

		[Browsable(false)]
		IXMLElementDefList  ElementDefList { get; }

		[Browsable(false)]
		IXMLElementDefs  ElementDefs { get; }

		[Browsable(false)]
		IXMLElementGroups  ElementGroups { get; }

		[Browsable(false)]
		IXMLElementGroup  GroupRef { get; }
		bool GetAbstract();
		IXMLAttributeDefs GetAttributeDefs();
		IXMLAttributeGroups GetAttributeGroups();
		IXMLBaseTypeIndicator GetBaseTypeIndicator();
		IXMLElementCompositor GetCompositorNode();
		IXMLElementCompositors GetCompositors();
		IXMLElementDefs GetElementDefs();
		IXMLElementGroup GetGroupRef();
		IXMLElementGroups GetElementGroups();
		TContentModel GetContentModel();
		TDerivationMethod GetDerivationMethod();
		IXMLAttributeDefList GetAttributeDefList();
		IXMLElementDefList GetElementDefList();
		void SetAbstract(bool Value);
		void SetContentModel(TContentModel Value);
		void SetDerivationMethod(TDerivationMethod Value);
	}

	[Guid("7EDFC128-4C43-11D4-83DA-00C04F60B2DD")]
	public interface IXMLComplexTypeDefs : IXMLSchemaItems, IXMLNode, IXMLNodeCollection
	{
		/// <summary>
		/// The defaults make a bare Add create a sequence content model, or a complex extension of
		/// BaseTypeName. They apply only where the caller's language reads DefaultParameterValue.
		/// </summary>
		IXMLComplexTypeDef  Add([In] String Name, [DefaultParameterValue(TContentModel.cmSequence)] TContentModel ContentModel);
		
		IXMLComplexTypeDef  Add([In] String Name, [In] String BaseTypeName, [DefaultParameterValue(TDerivationMethod.dmComplexExtension)] TDerivationMethod DerivationMethod, [DefaultParameterValue(TContentModel.cmSequence)] TContentModel ContentModel);
		
		[IndexerName("Items"), Browsable(false)]
		IXMLComplexTypeDef  this[Int32 Index] { get; }
		
		IXMLComplexTypeDef  Find([In] String Name);
		IXMLComplexTypeDef  Insert(Int32 Index);
	}

	[Guid("395950C3-7E5D-11D4-83DA-00C04F60B2DD")]
	public interface IXMLDocument
	{
		[Browsable(false)]
		bool  Active { get; [param: In] set; }

		[Browsable(false)]
		Int32  AsyncLoadState { get; }

		[Browsable(false)]
		IXMLNodeList  ChildNodes { get; }

		/// <summary>
		/// DocumentElement has a setter, so the root node can be replaced. Its getter is separate
		/// from Node, which exposes the document node itself.
		/// </summary>
		[Browsable(false)]
		IXMLNode  DocumentElement { get; [param: In] set; }

		[Browsable(false)]
		IXMLNode  Node { get; }

		[Browsable(false)]
		IDOMDocument  DOMDocument { get; [param: In] set; }

		[Browsable(false)]
		String  Encoding { get; [param: In] set; }

		[Browsable(false)]
		String  FileName { get; [param: In] set; }

		[Browsable(false)]
		bool  Modified { get; }

		[Browsable(false)]
		String  NodeIndentStr { get; [param: In] set; }

		[Browsable(false)]
		TXMLDocOptions  Options { get; [param: In] set; }

		[Browsable(false)]
		TParseOptions  ParseOptions { get; [param: In] set; }

		[Browsable(false)]
		String  SchemaRef { get; }

		[Browsable(false)]
		String  StandAlone { get; [param: In] set; }

		[Browsable(false)]
		String  Version { get; [param: In] set; }

		[Browsable(false)]
		TStrings  XML { get; [param: In] set; }

		IXMLNode  AddChild([In] String TagName);
		IXMLNode  AddChild([In] String TagName, [In] String NamespaceURI);
		IXMLNode  CreateElement([In] String TagOrData, [In] String NamespaceURI);
		/// <summary>
		/// NodeType defaults to ntElement. AddlData defaults to an empty string and is passed
		/// through alongside NameOrData for the chosen node type.
		/// </summary>
		IXMLNode  CreateNode([In] String NameOrData, [DefaultParameterValue(TNodeType.ntElement)] TNodeType NodeType, [In, DefaultParameterValue("")] String AddlData);
		
		String  GeneratePrefix([In] IXMLNode Node);
		
		IXMLNode  GetDocBinding([In] String TagName, [TAliasType(typeof(ComponentClassType))] ComponentClassType DocNodeClass, [DefaultParameterValue("")] String NamespaceURI);
		bool  IsEmptyDoc();
		void  LoadFromFile([In] String AFileName);
		/// <summary>
		/// EncodingType defaults to xetUnknown, so the caller passes no encoding unless one is
		/// given.
		/// </summary>
		void  LoadFromStream([In] TStream Stream, [DefaultParameterValue(TXMLEncodingType.xetUnknown)] TXMLEncodingType EncodingType);
		/// <summary>
		/// The two LoadFromXML overloads differ only in AnsiString versus String. Callers passing a
		/// literal must make sure the compiler picks the overload they intend. SaveToXML has the
		/// same pairing.
		/// </summary>
		void  LoadFromXML([In] AnsiString XML);
		void  LoadFromXML([In] String XML);
		void  Refresh();
		void  RegisterDocBinding([In] String TagName, [TAliasType(typeof(ComponentClassType))] ComponentClassType DocNodeClass, [DefaultParameterValue("")] String NamespaceURI);
		void  Resync();
		void  SaveToFile([In] String AFileName);
		void  SaveToStream([In] TStream Stream);
		void  SaveToXML(ref AnsiString XML);
		void  SaveToXML(ref String XML);
		void  SetOnAsyncLoad([In] TAsyncEventHandler Value);
	}

	[Guid("933FDA52-B0D0-440C-B3E9-C37FFB4B906B")]
	public interface IXMLDocumentAccess
	{
		[Browsable(false)]
		TXMLDocument DocumentObject { get; }

		[Browsable(false)]
		IDOMPersist DOMPersist { get; }
	}

	[Guid("A1562492-BC31-4727-A690-17631848C2AF")]
	public interface IXMLDocumentation : IXMLSchemaNode, IXMLNode
	{
		[Variant, Browsable(false)]
		object  Source { [return: Variant] get; [param: In, Variant] set; }
		object GetSource();
		void SetSource(object Value);
	}

	[Guid("F7820DA4-7C00-40D0-9F2C-AF726D8D4353")]
	public interface IXMLDocumentationCollection : IXMLNodeCollection, IXMLNode
	{
		IXMLDocumentation  Add();
		
		[IndexerName("Items"), Browsable(false)]
		IXMLDocumentation  this[Int32 Index] { get; }
		
		IXMLDocumentation  Insert(Int32 Index);
	}

	[Guid("0B007C80-648B-11D4-83DA-00C04F60B2DD")]
	public interface IXMLElementCompositor : IXMLAnnotatedItem, IXMLNode, IXMLSchemaNode
	{
		[Browsable(false)]
		IXMLElementCompositors  Compositors { get; }

		[Browsable(false)]
		TCompositorType  CompositorType { get; }

		[Browsable(false)]
		IXMLElementDefs  ElementDefs { get; }

		[Browsable(false)]
		IXMLElementGroups  ElementGroups { get; }

		/// <summary>
		/// MaxOccurs and MinOccurs are Variants rather than integers, so they can hold non-numeric
		/// values as well as counts. Code reading them must not assume an int.
		/// </summary>
		[Variant, Browsable(false)]
		object  MaxOccurs { [return: Variant] get; [param: In, Variant] set; }

		[Variant, Browsable(false)]
		object  MinOccurs { [return: Variant] get; [param: In, Variant] set; }
		IXMLElementCompositors GetCompositors();
		IXMLElementDefs GetElementDefs();
		IXMLElementGroups GetElementGroups();
		TCompositorType GetCompositorType();
		object GetMaxOccurs();
		object GetMinOccurs();
		void SetMaxOccurs(object Value);
		void SetMinOccurs(object Value);
	}

	[Guid("0B007C81-648B-11D4-83DA-00C04F60B2DD")]
	public interface IXMLElementCompositors : IXMLSchemaItems, IXMLNode, IXMLNodeCollection
	{
		IXMLElementCompositor  Add([DefaultParameterValue(TCompositorType.ctSequence)] TCompositorType CompositorType);
		
		[IndexerName("Items"), Browsable(false)]
		IXMLElementCompositor  this[Int32 Index] { get; }
		
		IXMLElementCompositor  Insert(Int32 Index);
	}

	[Guid("7EDFC124-4C43-11D4-83DA-00C04F60B2DD")]
	public interface IXMLElementDef : IXMLSchemaNode, IXMLSchemaItem, IXMLTypedSchemaItem, IXMLSchemaRefItem, IXMLAnnotatedItem, IXMLNode
	{
		[Browsable(false)]
		IXMLAttributeDefList  AttributeDefs { get; }

		[Browsable(false)]
		IXMLElementDefList  ChildElements { get; }

		[Variant, Browsable(false)]
		object  MaxOccurs { [return: Variant] get; [param: In, Variant] set; }

		[Variant, Browsable(false)]
		object  MinOccurs { [return: Variant] get; [param: In, Variant] set; }

		[Browsable(false)]
		IXMLElementDef  Ref { get; [param: In] set; }

		bool  IsRepeating();
		IXMLElementDef GetRef();
		IXMLAttributeDefList GetAttributeDefList();
		IXMLElementDefList GetChildElementList();
		object GetMaxOccurs();
		object GetMinOccurs();
		void SetMaxOccurs(object Value);
		void SetMinOccurs(object Value);
		void SetRef(IXMLElementDef Value);
	}

	[Guid("7EDFC130-4C43-11D4-83DA-00C04F60B2DD")]
	public interface IXMLElementDefs : IXMLSchemaItems, IXMLNode, IXMLNodeCollection
	{
		IXMLElementDef  Add([In] String RefName);
		IXMLElementDef  Add([In] String Name, [In] String DataType);
		IXMLElementDef  Add([In] String Name, Boolean ComplexLocalType, [DefaultParameterValue("")] String BaseTypeName);
		
		[IndexerName("Items"), Browsable(false)]
		IXMLElementDef  this[Int32 Index] { get; }
		
		IXMLElementDef  Find([In] String Name);
		IXMLElementDef  Insert(Int32 Index);
	}

	[Guid("53F27080-4DAF-11D4-83DA-00C04F60B2DD")]
	public interface IXMLElementGroup : IXMLAnnotatedItem, IXMLSchemaRefItem, IXMLNode, IXMLSchemaItem, IXMLSchemaNode
	{
		[Browsable(false)]
		IXMLElementCompositor  CompositorNode { get; }

		[Browsable(false)]
		IXMLElementCompositors  ElementCompositors { get; }

		[Browsable(false)]
		IXMLElementDefs  ElementDefs { get; }

		[Browsable(false)]
		IXMLElementGroups  ElementGroups { get; }

		[Browsable(false)]
		IXMLElementGroup  Ref { get; [param: In] set; }
		IXMLElementCompositor GetCompositorNode();
		IXMLElementCompositors GetElementCompositors();
		IXMLElementDefs GetElementDefs();
		IXMLElementGroup GetRef();
		IXMLElementGroups GetElementGroups();
		void SetRef(IXMLElementGroup Value);
	}

	[Guid("7EDFC129-4C43-11D4-83DA-00C04F60B2DD")]
	public interface IXMLElementGroups : IXMLSchemaItems, IXMLNode, IXMLNodeCollection
	{
		IXMLElementGroup  Add([In] String NameOrRef);
		
		[IndexerName("Items"), Browsable(false)]
		IXMLElementGroup  this[Int32 Index] { get; }
		
		IXMLElementGroup  Find([In] String Name);
		IXMLElementGroup  Insert(Int32 Index);
	}

	[Guid("FBF0F414-AA54-4ADD-BD64-EA15D5AD380E")]
	public interface IXMLEnumeration : IXMLSchemaNode, IXMLNode
	{
		[Variant, Browsable(false)]
		object  Value { [return: Variant] get; [param: In, Variant] set; }
		object GetValue();
		void SetValue(object Value);
	}

	[Guid("3EB8EB97-1343-40E1-9E85-5E29C4EDD8C4")]
	public interface IXMLEnumerationCollection : IXMLNodeCollection, IXMLNode
	{
		IXMLEnumeration  Add([In] String Value);
		
		[IndexerName("Items"), Browsable(false)]
		IXMLEnumeration  this[Int32 Index] { get; }
		
		IXMLEnumeration  Insert(Int32 Index);
	}

	[Guid("395950C0-7E5D-11D4-83DA-00C04F60B2DD")]
	public interface IXMLNode
	{
		/// <summary>
		/// This indexer is emitted as "Attributes", not "Item", and looks attributes up by name.
		/// Values cross as OLE Variants, so callers receive boxed objects and must cast them.
		/// </summary>
		[IndexerName("Attributes"), Browsable(false)]
		object  this[[In] String AttrName] { [return: OleVariant] get; [param: In, OleVariant] set; }

		[Browsable(false)]
		IXMLNodeList  AttributeNodes { get; }

		[Browsable(false)]
		IXMLNodeList  ChildNodes { get; }

		/// <summary>
		/// IndexOrName is an untyped Variant that accepts either a position or a tag name. Callers
		/// choose the lookup mode by the runtime type they pass.
		/// </summary>
		[return: OleVariant]
		object  GetChildValue([In, OleVariant] Object IndexOrName);
		
		[Browsable(false)]
		IXMLNodeCollection  Collection { get; }

		[Browsable(false)]
		IDOMNode  DOMNode { get; }

		[Browsable(false)]
		bool  HasChildNodes { get; }

		[Browsable(false)]
		bool  IsTextElement { get; }

		[Browsable(false)]
		String  LocalName { get; }

		[Browsable(false)]
		String  NamespaceURI { get; }

		[Browsable(false)]
		String  NodeName { get; }

		[Browsable(false)]
		TNodeType  NodeType { get; }

		[Browsable(false)]
		[OleVariant]
		object  NodeValue { [return: OleVariant] get; [param: In, OleVariant] set; }

		[Browsable(false)]
		IXMLDocument  OwnerDocument { get; }

		[Browsable(false)]
		IXMLNode  ParentNode { get; }

		[Browsable(false)]
		String  Prefix { get; }

		[Browsable(false)]
		bool  ReadOnly { get; [param: In] set; }

		[Browsable(false)]
		String  Text { get; [param: In] set; }

		[Browsable(false)]
		String  XML { get; }

		void  SetChildValue([In, OleVariant] Object IndexOrName, [In, OleVariant] Object Value);
		/// <summary>
		/// Index defaults to -1 for callers that honor the metadata default. The same default is
		/// declared on the namespace overload.
		/// </summary>
		IXMLNode  AddChild([In] String TagName, [DefaultParameterValue(-1)] Int32 Index);
		IXMLNode  AddChild([In] String TagName, [In] String NamespaceURI, [DefaultParameterValue(false)] bool GenPrefix, [DefaultParameterValue(-1)] Int32 Index);
		IXMLNode  CloneNode(bool Deep);
		void  DeclareNamespace([In] String Prefix, [In] String URI);
		
		String  FindNamespaceURI([In] String TagOrPrefix);
		
		IXMLNode  FindNamespaceDecl([In] String NamespaceURI);
		[return: OleVariant]
		object  GetAttributeNS([In] String AttrName, [In] String NamespaceURI);
		bool  HasAttribute([In] String Name);
		bool  HasAttribute([In] String Name, [In] String NamespaceURI);
		IXMLNode  NextSibling();
		void  Normalize();
		IXMLNode  PreviousSibling();
		void  Resync();
		void  SetAttributeNS([In] String AttrName, [In] String NamespaceURI, [In, OleVariant] Object Value);
		void  TransformNode([In] IXMLNode stylesheet, [In] IXMLDocument output);
		bool GetHasChildNodes();
		bool GetIsTextElement();
		bool GetReadOnly();
		IDOMNode GetDOMNode();
		IXMLDocument GetOwnerDocument();
		IXMLNode GetParentNode();
		IXMLNodeCollection GetCollection();
		IXMLNodeList GetAttributeNodes();
		IXMLNodeList GetChildNodes();
		TNodeType GetNodeType();
		object GetAttribute(string AttrName);
		object GetNodeValue();
		string GetLocalName();
		string GetNamespaceURI();
		string GetNodeName();
		string GetPrefix();
		string GetText();
		string GetXML();
		void SetAttribute(string AttrName, object Value);
		void SetNodeValue(object Value);
		void SetReadOnly(bool Value);
		void SetText(string Value);
		void TransformNode(IXMLNode stylesheet, ref string output);
	}

	[Guid("6C819037-AB66-4AA8-B2A5-958EDA8627B7")]
	public interface IXMLNodeAccess : IXMLNode
	{
		/// <summary>
		/// This overload adds a NodeClass argument, which IXMLNode.AddChild does not take, so the
		/// caller fixes the concrete class of the new child.
		/// </summary>
		IXMLNode  AddChild([In] String TagName, [In] String NamespaceURI, [TAliasType(typeof(TXMLNode.XmlNodeClass))] TXMLNode.XmlNodeClass NodeClass, [DefaultParameterValue(-1)] Int32 Index);
		void  CheckTextNode();
		void  ClearDocumentRef();
		IXMLNode  CreateAttributeNode([In] IDOMNode ADOMNode);
		IXMLNode  CreateChildNode([In] IDOMNode ADOMNode);
		TXMLNodeCollection  CreateCollection([In, TAliasType(typeof(TXMLNodeCollection.XmlNodeCollectionClass))] TXMLNodeCollection.XmlNodeCollectionClass CollectionClass, [In] Type ItemIterface, [In] String ItemTag, [DefaultParameterValue("")] String ItemNS);
		IDOMElement  DOMElement();
		IXMLNode  FindHostedNode([In, TAliasType(typeof(TXMLNode.XmlNodeClass))] TXMLNode.XmlNodeClass NodeClass);
		
		[Browsable(false)]
		TNodeClassInfo[]  ChildNodeClasses { get; }

		[Browsable(false)]
		TXMLNode  HostNode { get; }
		
		TXMLNode  GetNodeObject();
		bool  HasChildNode([In] String ChildTag);
		bool  HasChildNode([In] String ChildTag, [In] String NamespaceURI);
		IXMLNode  InternalAddChild([TAliasType(typeof(TXMLNode.XmlNodeClass))] TXMLNode.XmlNodeClass NodeClass, [In] String NodeName, [In] String NamespaceURI, Int32 Index);
		Int32  NestingLevel();
		void  RegisterChildNode([In] String TagName, [TAliasType(typeof(TXMLNode.XmlNodeClass))] TXMLNode.XmlNodeClass ChildNodeClass, [DefaultParameterValue("")] String NamespaceURI);
		
		/// <summary>
		/// TagNames and NodeClasses are parallel arrays passed as separate lists, so their order is
		/// what pairs each tag with a class. Callers must keep the entries in matching order.
		/// </summary>
		void  RegisterChildNodes([In] String[] TagNames, [In] params TXMLNode.XmlNodeClass[] NodeClasses);
		void  SetCollection([In] TXMLNodeCollection Value);
		void  SetParentNode([In] TXMLNode Value);
		TNodeClassInfo[] GetChildNodeClasses();
		TXMLNode GetHostNode();
	}

	[Guid("395950C2-7E5D-11D4-83DA-00C04F60B2DD")]
	public interface IXMLNodeCollection : IXMLNode
	{
		[Browsable(false)]
		Int32  Count { get; }

		/// <summary>
		/// The collection's own indexer is emitted as "Nodes", distinct from the "Attributes"
		/// indexer it inherits from IXMLNode, so both can coexist on one object.
		/// </summary>
		[IndexerName("Nodes"), Browsable(false)]
		IXMLNode  this[Int32 Index] { get; }
		
		void  Clear();
		void  Delete(Int32 Index);
		/// <summary>
		/// Remove returns an Int32 while Delete takes an index. Callers should check the returned
		/// value rather than assume the node was present.
		/// </summary>
		Int32  Remove([In] IXMLNode Node);
	}
}
