using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace Borland.Vcl
{
    /// <summary>
    /// BeginUpdate and EndUpdate nest; UpdateCount reports the current depth, so every BeginUpdate
    /// needs a matching EndUpdate.
    /// </summary>
    [GuidAttribute("395950C1-7E5D-11D4-83DA-00C04F60B2DD")]
    public interface IXMLNodeList
    {
        void BeginUpdate();
        void EndUpdate();
        [Browsable(false)]
        int UpdateCount { get; }
        [Browsable(false)]
        int Count { get; }
        IXMLNode FindNode(string NodeName);
        IXMLNode FindNode(string NodeName, string NamespaceURI);
        IXMLNode FindNode(Type ChildNodeType);
        [IndexerName("Nodes")]
        [Browsable(false)]
        IXMLNode this[[In, OleVariant] object IndexOrName] { get; }
        IXMLNode First();
        IXMLNode Last();
        /// <summary>
        /// Delta is a signed offset from Node, so negative values move toward earlier siblings.
        /// </summary>
        IXMLNode FindSibling([In] IXMLNode Node, int Delta);
        IXMLNode Get(int Index);
        int IndexOf([In] IXMLNode Node);
        int IndexOf([In] string Name);
        int IndexOf([In] string Name, [In] string NamespaceURI);
        int Add([In] IXMLNode Node);
        void Insert(int Index, [In] IXMLNode Node);
        int Remove([In] IXMLNode Node);
        /// <summary>
        /// Delete overloads return an int; the by-name forms remove the node matched by name and,
        /// where given, namespace.
        /// </summary>
        int Delete([In] int Index);
        int Delete([In] string Name);
        int Delete([In] string Name, [In] string NamespaceURI);
        IXMLNode ReplaceNode([In] IXMLNode OldNode, [In] IXMLNode NewNode);
        void Clear();
    }

    [GuidAttribute("4E6B683C-15F4-4F62-9B4B-DF3130420F62")]
    public interface IXMLSchemaDoc : IXMLDocument
    {
        [Browsable(false)]
        IXMLSchemaDef SchemaDef { get;}
        [Browsable(false)]
        bool WasImported { get;}
    	bool GetWasImported();
    	IXMLSchemaDef GetSchemaDef();
    }

    /// <summary>
    /// Root of a schema object model; the collection properties expose global definitions grouped
    /// by kind.
    /// </summary>
    [GuidAttribute("7EDFC132-4C43-11D4-83DA-00C04F60B2DD")]
    public interface IXMLSchemaDef : IXMLNode
    {
        [Browsable(false)]
        TFormChoice AttributeFormDefault { [param: In] set; get;}
        [Browsable(false)]
        IXMLAnnotationItems Annotations { get;}
        [Browsable(false)]
        IXMLAttributeDefs AttributeDefs { get;}
        [Browsable(false)]
        IXMLAttributeGroups AttributeGroups { get;}
        /// <summary>
        /// Built-in types are exposed as simple type definitions so they can be found alongside
        /// user-defined ones.
        /// </summary>
        [Browsable(false)]
        IXMLSimpleTypeDefs BuiltInTypes { get;}
        [Browsable(false)]
        IXMLComplexTypeDefs ComplexTypes { get;}
        [Browsable(false)]
        IXMLElementDef DocElementDef { [param: In] set; get;}
        [Browsable(false)]
        IXMLElementDefs ElementDefs { get;}
        [Browsable(false)]
        TFormChoice ElementFormDefault { [param: In] set; get;}
        [Browsable(false)]
        IXMLElementGroups ElementGroups { get;}
        [Browsable(false)]
        IXMLNotationDefs NotationDefs { get;}
        [Browsable(false)]
        IXMLSchemaDoc SchemaDoc { get;}
        [Browsable(false)]
        IXMLSchemaImports SchemaImports { get;}
        [Browsable(false)]
        IXMLSchemaIncludes SchemaIncludes { get;}
        [Browsable(false)]
        IXMLSimpleTypeDefs SimpleTypes { get;}
        [Browsable(false)]
        bool StrictFormat { [param: In] set; get;}
        /// <summary>
        /// Target namespace is read as a variant and changed only through SetTargetNamespace, which
        /// also sets the prefix.
        /// </summary>
        [Browsable(false)]
        [OleVariant]
        object TargetNamespace { [return: OleVariant] get;}
        [Browsable(false)]
        string TargetNSPrefix { get;}
        [Browsable(false)]
        string Version { [param: In] set; get;}
        /// <summary>
        /// Returns TypeName qualified with the schema's prefix.
        /// </summary>
        string PrefixedTypeName([In] string TypeName);
        void RegisterAppInfo([In] string NamespaceURI, [In] string Prefix, [TAliasType(typeof(TXMLNode.XmlNodeClass))] TXMLNode.XmlNodeClass NodeClass);
        void SetTargetNamespace([In] string NamespaceURI, [In] string NSPrefix);
    	bool GetStrictFormat();
    	IXMLAnnotationItems GetAnnotations();
    	IXMLAttributeDefs GetAttributeDefs();
    	IXMLAttributeGroups GetAttributeGroups();
    	IXMLComplexTypeDefs GetComplexTypes();
    	IXMLElementDef GetDocElementDef();
    	IXMLElementDefs GetElementDefs();
    	IXMLElementGroups GetElementGroups();
    	IXMLNotationDefs GetNotationDefs();
    	IXMLSchemaDoc GetSchemaDoc();
    	IXMLSchemaImports GetSchemaImports();
    	IXMLSchemaIncludes GetSchemaIncludes();
    	IXMLSimpleTypeDefs GetBuiltInTypes();
    	IXMLSimpleTypeDefs GetSimpleTypes();
    	TFormChoice GetAttributeFormDefault();
    	TFormChoice GetElementFormDefault();
    	object GetTargetNamespace();
    	string GetTargetNSPrefix();
    	string GetVersion();
    	void SetAttributeformDefault(TFormChoice Value);
    	void SetDocElementDef(IXMLElementDef Value);
    	void SetElementformDefault(TFormChoice Value);
    	void SetStrictFormat(bool Value);
    	void SetVersion(string Value);
    }

    [GuidAttribute("2DF0AEF7-6A69-45DB-8F4D-C00D6BE3F0AA")]
    public interface IXMLSchemaNode : IXMLNode
    {
        [Browsable(false)]
        IXMLSchemaDef SchemaDef { get;}
    	IXMLSchemaDef GetSchemaDef();
    }

    [GuidAttribute("7EDFC120-4C43-11D4-83DA-00C04F60B2DD")]
    public interface IXMLSchemaItem : IXMLAnnotatedItem, IXMLSchemaNode
    {
        [Browsable(false)]
        string Name { [param: In] set; get;}
        bool IsGlobal();
        string ItemLocalName();
    	string GetName();
    	void SetName(string Value);
    }

    /// <summary>
    /// Include and import collections share a base so both can be walked as document references.
    /// </summary>
    [GuidAttribute("7D9A30D4-007E-47C1-9BC1-AF8A1919777B")]
    public interface IXMLSchemaIncludes : IXMLSchemaDocRefs
    {
        [Browsable(false)]
        [IndexerName("Items")]
        IXMLSchemaInclude this[int Index] {get;}
        IXMLSchemaInclude Add([In] string SchemaLocation);
        IXMLSchemaInclude Insert(int Index);
    }

    [GuidAttribute("7EDFC126-4C43-11D4-83DA-00C04F60B2DD")]
    public interface IXMLSchemaImports : IXMLSchemaDocRefs
    {
        [Browsable(false)]
        [IndexerName("Items")]
        IXMLSchemaImport this[int Index] {get;}
        IXMLSchemaImport Add([In] string SchemaLocation);
        IXMLSchemaImport Insert(int Index);
    }

    [Guid("501411A9-74B8-46AF-A145-12E3A46A7DA4")]
    public interface IXMLSchemaDocRef : IXMLAnnotatedItem, IXMLSchemaNode
    {
        [Browsable(false)]
        string SchemaLocation { get; [param: In] set; }
        [Browsable(false)]
        IXMLSchemaDef SchemaRef { get; }
    	IXMLSchemaDef GetSchemaRef();
    	string GetSchemaLocation();
    	void SetSchemaLocation(string Value);
    }

    [Guid("3C32E7BD-5CEE-4757-9C1D-266BB11983FE")]
    public interface IXMLSchemaDocRefs : IXMLNodeCollection
    {
        [Browsable(false)]
        [IndexerName("SchemaDocRef")]
        IXMLSchemaDocRef this[int Index] {get;}
    }

    /// <summary>
    /// Shares its GUID with the imports interface, so lookups by GUID cannot tell them apart.
    /// </summary>
    [GuidAttribute("7EDFC126-4C43-11D4-83DA-00C04F60B2DD")]
    public interface IXMLSchemaItems : IXMLNodeCollection
    {
        [Browsable(false)]
        [IndexerName("Items")]
        IXMLSchemaItem this[int Index] {get;}
        IXMLSchemaItem FindItem([In] string Name);
        int IndexOfItem([In] string Name);
    }

    [GuidAttribute("0E61C20B-9773-4716-AF81-1833000F15BC")]
    public interface IXMLSimpleTypeList : IXMLSimpleContent
    {
        [Browsable(false)]
        string ItemType { get; [param: In] set; }
        [Browsable(false)]
        IXMLSimpleTypeDef SimpleTypeNode {get;}
    	IXMLSimpleTypeDef GetSimpleTypeNode();
    	string GetItemType();
    	void SetItemType(string Value);
    }

    [GuidAttribute("EA433957-14EE-4ACA-8B95-65060923EB56")]
    public interface IXMLSimpleTypeUnion : IXMLSimpleContent
    {
        [Browsable(false)]
        string MemberTypes { get; [param: In] set; }
        [Browsable(false)]
        IXMLSimpleTypeDefs SimpleTypes { get; }
    	IXMLSimpleTypeDefs GetSimpleTypes();
    	string GetMemberTypes();
    	void SetMemberTypes(string Value);
    }

    [GuidAttribute("7EDFC127-4C43-11D4-83DA-00C04F60B2DD")]
    public interface IXMLSimpleTypeDefs : IXMLSchemaItems
    {
        [Browsable(false)]
        [IndexerName("Items")]
        IXMLSimpleTypeDef this[int Index] {get;}
        /// <summary>
        /// BaseTypeName defaults to an empty string when omitted.
        /// </summary>
        IXMLSimpleTypeDef Add([In] string Name, [DefaultParameterValue("")] string BaseTypeName);
        IXMLSimpleTypeDef Insert(int Index);
        IXMLSimpleTypeDef Find([In] string Name);
    }

    [GuidAttribute("7EDFC122-4C43-11D4-83DA-00C04F60B2DD")]
    public interface IXMLSimpleTypeDef : IXMLAnnotatedItem, IXMLTypeDef
    {
        [Browsable(false)]
        string Final { [param: In] set; get;}
        [Browsable(false)]
        IXMLSimpleContent ContentNode { get; }
        [Browsable(false)]
        TSimpleDerivationMethod DerivationMethod { get; }
        [Browsable(false)]
        IXMLSimpleTypeRestriction RestrictionNode { get; }
        bool IsBuiltInType();
    	IXMLSimpleTypeRestriction GetRestrictionNode();
    	TSimpleDerivationMethod GetDerivationMethod();
    	IXMLSimpleContent GetContentNode();
    	string GetFinal();
    	void SetFinal(string Value);
    }

    /// <summary>
    /// Facet properties are variants so each facet can be absent or take a type that fits its base
    /// type.
    /// </summary>
    [GuidAttribute("7EDFC121-4C43-11D4-83DA-00C04F60B2DD")]
    public interface IXMLTypeDef : IXMLSchemaNode, IXMLSchemaItem, IXMLAnnotatedItem
    {
        /// <summary>
        /// Variant attributes on setter parameters and getter returns keep facets marshalled as
        /// variants in both directions.
        /// </summary>
        [Browsable(false)]
        [Variant]
        object Cardinality { [param: In, Variant] set; [return: Variant]get;}
        [Variant]
        [Browsable(false)]
        object Length { [param: In, Variant] set; [return: Variant]get;}
        [Variant]
        [Browsable(false)]
        object MaxLength { [param: In, Variant] set; [return: Variant]get;}
        [Browsable(false)]
        [Variant]
        object MinLength { [param: In, Variant] set; [return: Variant]get;}
        [Browsable(false)]
        [Variant]
        object FractionalDigits { [param: In, Variant] set; [return: Variant]get;}
        [Variant]
        [Browsable(false)]
        object TotalDigits { [param: In, Variant] set; [return: Variant]get;}
        [Variant]
        [Browsable(false)]
        object Whitespace { [param: In, Variant] set; [return: Variant]get;}
        [Browsable(false)]
        [Variant]
        object Numeric { [param: In, Variant] set; [return: Variant]get;}
        [Browsable(false)]
        [Variant]
        object Ordered { [param: In, Variant] set; [return: Variant]get;}
        [Browsable(false)]
        [Variant]
        object Bounded { [param: In, Variant] set; [return: Variant]get;}
        [Browsable(false)]
        [Variant]
        object MaxInclusive { [param: In, Variant] set; [return: Variant]get;}
        [Variant]
        [Browsable(false)]
        object MaxExclusive { [param: In, Variant] set; [return: Variant]get;}
        [Variant]
        [Browsable(false)]
        object MinInclusive { [param: In, Variant] set; [return: Variant]get;}
        [Browsable(false)]
        [Variant]
        object MinExclusive { [param: In, Variant] set; [return: Variant]get;}
        [Variant]
        [Browsable(false)]
        object Pattern { [param: In, Variant] set; [return: Variant]get;}
        [Browsable(false)]
        IXMLEnumerationCollection Enumerations { get;}
        bool IsAnonymous();
        bool IsComplex();
    	IXMLEnumerationCollection GetEnumerations();
    	object GetBounded();
    	object GetCardinality();
    	object GetFractionalDigits();
    	object GetLength();
    	object GetMaxExclusive();
    	object GetMaxInclusive();
    	object GetMaxLength();
    	object GetMinExclusive();
    	object GetMinInclusive();
    	object GetMinLength();
    	object GetNumeric();
    	object GetOrdered();
    	object GetPattern();
    	object GetTotalDigits();
    	object GetWhitespace();
    	string GetBaseTypeName();
    	void SetBounded(object Value);
    	void SetCardinality(object Value);
    	void SetFractionalDigits(object Value);
    	void SetLength(object Value);
    	void SetMaxExclusive(object Value);
    	void SetMaxInclusive(object Value);
    	void SetMaxLength(object Value);
    	void SetMinExclusive(object Value);
    	void SetMinInclusive(object Value);
    	void SetMinLength(object Value);
    	void SetNumeric(object Value);
    	void SetOrdered(object Value);
    	void SetPattern(object Value);
    	void SetTotalDigits(object Value);
    	void SetWhitespace(object Value);
    }

    [GuidAttribute("41465201-D39A-4C39-ACBE-C3AF64F0720D")]
    public interface IXMLSchemaRefItem : IXMLSchemaNode, IXMLSchemaItem, IXMLAnnotatedItem
    {
        [Browsable(false)]
        string RefName { [param: In] set; get;}
        /// <summary>
        /// Returns the global collection that RefName is resolved against.
        /// </summary>
        IXMLSchemaItems GlobalCollection();
    	string GetRefName();
    	void SetRefName(string Value);
    }

    [GuidAttribute("75D91C7E-6DFF-44CA-91E0-34E4314AE9D4")]
    public interface IXMLTypedSchemaItem : IXMLAnnotatedItem, IXMLSchemaRefItem
    {
        [Browsable(false)]
        IXMLTypeDef DataType { [param: In] set; get;}
        [Browsable(false)]
        string DataTypeName { [param: In] set; get;}
    	IXMLTypeDef GetDataType();
    	string GetDataTypeName();
    	void SetDataType(IXMLTypeDef Value);
    	void SetDataTypeName(string Value);
    }

    [Guid("7BE665E6-9D59-4E27-AF37-587A8CCA6306")]
    public interface IXMLSimpleTypeRestriction : IXMLSimpleContent
    {
        [Browsable(false)]
        string BaseName { get; [param: In] set;}
    	string GetBaseName();
    	void SetBaseName(string Value);
    }

    [GuidAttribute("6BC9D168-3AA1-4F00-A025-DAD2CD02E5B3")]
    public interface IXMLNotation : IXMLSchemaNode, IXMLSchemaItem, IXMLAnnotatedItem
    {
        [Browsable(false)]
        [Variant]
        object PublicID { [param: In, Variant] set; [return: Variant]get;}
        [Browsable(false)]
        [Variant]
        object SystemID { [param: In, Variant] set; [return: Variant]get;}
    	object GetPublicID();
    	object GetSystemID();
    	void SetPublicID(object Value);
    	void SetSystemID(object Value);
    }

    [GuidAttribute("6388BD4A-9E83-4249-A7F0-C8438F47D0AD")]
    public interface IXMLNotationDefs : IXMLSchemaItems, IXMLNodeCollection
    {
        /// <summary>
        /// Public and system IDs default to empty strings when omitted.
        /// </summary>
        IXMLNotation Add([In] string Name, [In, DefaultParameterValue("")]string APublicID, [In, DefaultParameterValue("")]string ASystemID);
        IXMLNotation Insert(int Index);
        [IndexerName("Items")]
        [Browsable(false)]
        IXMLNotation this[int Index]{get;}
    }

    [GuidAttribute("9C4DB79C-1D60-4BF2-95EE-63FDF98237D0")]
    public interface IXMLSchemaTranslator
    {
        void Translate([In] string FileName, [In] IXMLSchemaDef SchemaDef);
    }

    /// <summary>
    /// Factory reports which files it can import or export, so callers should check CanImportFile
    /// or CanExportFile before asking for a translator.
    /// </summary>
    [GuidAttribute("AAB226EE-51C1-4902-B883-FE538EB1F27E")]
    public interface IXMLSchemaTranslatorFactory
    {
        bool CanExportFile([In] string FileName);
        bool CanImportFile([In] string FileName);
        IXMLSchemaTranslator GetExportTranslator();
        IXMLSchemaTranslator GetImportTranslator();
        string GetTranslatorDescription();
    }
}
