using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;



namespace Borland.Vcl
{

[StructLayout(LayoutKind.Auto)]
public struct TAppInfoClassInfo
{
	public string Prefix;
	public string NamespaceURI;
	public TXMLNode.XmlNodeClass NodeClass;

	/// <summary>
	/// Forces the unit's class constructor, so unit-level setup is done before this type is used.
	/// </summary>
	static TAppInfoClassInfo()
	{
		Bootstrap.RuntimeInitializer.Initialize();
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlSchema).TypeHandle);
	}
}

} // end namespace Borland.Vcl

namespace Borland.Vcl
{

//-----------------------------------------------------------------------------
//  Class 'Borland.Vcl.TXMLSchemaDoc'
//-----------------------------------------------------------------------------

[Borland.Delphi.TUnitName("Borland.Vcl.XmlSchema")]
public class TXMLSchemaDoc : TXMLDocument, IXMLSchemaDoc
{
	/// <summary>
	/// True only when the last LoadData went through an importer instead of the XML parser.
	/// </summary>
	internal bool wasImported;
	internal bool translationEnabled;
	
    static TXMLSchemaDoc() 
    {
		Bootstrap.RuntimeInitializer.Initialize();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlSchema).TypeHandle);
    }
	

	protected internal bool GetWasImported()
	{
		bool Result;
		Result = wasImported;
		
		return Result;
	}
	
	bool IXMLSchemaDoc.GetWasImported()
	{ return GetWasImported(); }

	protected internal IXMLSchemaDef GetSchemaDef()
	{
		IXMLSchemaDef Result;
		// A non-null root that is not a schema definition makes this cast throw. A null root is
		// returned as null.
		Result = ((IXMLSchemaDef)(object)DocumentElement);
		
		return Result;
	}
	
	IXMLSchemaDef IXMLSchemaDoc.GetSchemaDef()
	{ return GetSchemaDef(); }

	/// <summary>
	/// Raises a schema parse error whenever the root node is not a schema definition.
	/// </summary>
	protected internal virtual void CheckSchemaVersion()
	{
		{
			object documentElement = DocumentElement;
			if (!(typeof(IXMLSchemaDef)).IsInstanceOfType(documentElement))
			{
				string message = Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.XmlConst), Strings.ResourceStrings.ResolveString(633004));
				object[] args = new object[]{};
				Borland.Vcl.Units.XmlSchema.SchemaParseError(message,args);
			}
		}
	}

	/// <summary>
	/// An empty document has no root to check, so the version check would always fail on it.
	/// </summary>
	protected internal override void DoAfterOpen()
	{
		if (!IsEmptyDoc())
			CheckSchemaVersion();
		base.DoAfterOpen();
	}

	/// <summary>
	/// Clears the flag first so an import from an earlier load cannot make this load skip the base
	/// XML parse.
	/// </summary>
	protected internal override void LoadData()
	{
		wasImported = false;
		// Import is tried only when translation is enabled and a file name is set. Otherwise, or
		// when no importer matches the name, the file is parsed as plain XML.
		if (Borland.Delphi.Units.System.CompareStrings(FileName, "") != 0 && EnableTranslation)
		{
			IXMLSchemaTranslator Importer = Borland.Vcl.Units.XmlSchema.FindSchemaImporter(FileName);
			if (Importer != null)
			{
				// The schema root is created before translating, because GetSchemaDef only casts
				// DocumentElement and the importer needs a schema definition node to fill.
				PrepareNewSchema();
				Importer.Translate(FileName, GetSchemaDef());
				wasImported = true;
			}
		}
		if (!wasImported)
			base.LoadData();
	}

	protected internal virtual void PrepareNewSchema()
	{
		Version = Strings.ResourceStrings.ResolveString(633078);
		GetDocBinding(Borland.Vcl.Units.XmlDom.MakeNodeName(Strings.ResourceStrings.ResolveString(633088), Strings.ResourceStrings.ResolveString(633096)), TXMLSchemaDef.SchemaDefNodeClass.Instance, Borland.Vcl.Units.XmlSchema.XMLSchemaURI);
	}
	
	protected internal bool EnableTranslation
	{
		get
		{
			bool R = default(bool);
			R = translationEnabled;
			return R;
		}
		set
		{
			translationEnabled = value;
		}
	}
	
	//-----------------------------------------------------------------------------
	//  Constructor 'Create'
	//-----------------------------------------------------------------------------
    public TXMLSchemaDoc(System.ComponentModel.Component AOwner) : base(AOwner)
    {
		Bootstrap.RuntimeInitializer.Initialize();
    }

    public TXMLSchemaDoc() : base()
    {
		Bootstrap.RuntimeInitializer.Initialize();
    }
	
	public TXMLSchemaDoc(string AFileName) : base(AFileName)
	{
		Bootstrap.RuntimeInitializer.Initialize();
	}
	

	public override void AfterConstruction()
	{
		// Translation is on by default. The document bindings are registered before the base
		// AfterConstruction runs.
		translationEnabled = true;
		RegisterDocBinding(Strings.ResourceStrings.ResolveString(633112), TXMLSchemaDef.SchemaDefNodeClass.Instance, Strings.ResourceStrings.ResolveString(633128));
		RegisterDocBinding(Strings.ResourceStrings.ResolveString(633196), TXMLSchemaDef.SchemaDefNodeClass.Instance, Strings.ResourceStrings.ResolveString(633212));
		RegisterDocBinding(Strings.ResourceStrings.ResolveString(633286), TXMLSchemaDef.SchemaDefNodeClass.Instance, Strings.ResourceStrings.ResolveString(633302));
		base.AfterConstruction();
		// ORs in auto-indent so the other option flags set by the base stay as they were.
		Options = Options  | TXMLDocOptions.doNodeAutoIndent;
	}

	public override void SaveToFile([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, DefaultParameterValue("")] string AFileName)
	{
		IXMLSchemaTranslator Exporter;
		// Disabling translation always writes plain XML, even when an exporter is registered for
		// the file name.
		if (EnableTranslation)
			Exporter = Borland.Vcl.Units.XmlSchema.FindSchemaExporter(AFileName);
		else
			Exporter = null;
		if (Exporter != null)
			Exporter.Translate(AFileName, GetSchemaDef());
		else
			base.SaveToFile(AFileName);
	}

	[ComVisible(false)]
	[CLSCompliantAttribute(false)]
	public class SchemaDocFactory : TXMLDocument.TXMLDocumentFactory
	{
		/// <summary>
		/// Instance is assigned before TXMLSchemaDoc's class constructor is forced to run.
		/// </summary>
		static SchemaDocFactory() 
		{
			Bootstrap.RuntimeInitializer.Initialize();
			Instance = new SchemaDocFactory();
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TXMLSchemaDoc).TypeHandle);
		}

		public SchemaDocFactory() 
		{
			Bootstrap.RuntimeInitializer.Initialize();
			FInstanceTypeHandle = typeof(TXMLSchemaDoc).TypeHandle;
			FClassParent = Borland.Vcl.TXMLDocument.TXMLDocumentFactory.Instance;
		}

		public override object CreateInstance(System.ComponentModel.Component AOwner)
		{
			object Result;
			Result = new TXMLSchemaDoc(AOwner);
			
			return Result;
		}
		
		public virtual object CreateInstance(string AFileName)
		{
			object Result;
			Result = new TXMLSchemaDoc(AFileName);
			
			return Result;
		}
		
		public virtual object CreateInstance()
		{
			object Result;
			Result = new TXMLSchemaDoc();
			
			return Result;
		}
		public static SchemaDocFactory Instance;
	}

	bool IXMLSchemaDoc.WasImported
	{
		get { return ((IXMLSchemaDoc)this).GetWasImported(); }
	}
	IXMLSchemaDef IXMLSchemaDoc.SchemaDef
	{
		get { return ((IXMLSchemaDoc)this).GetSchemaDef(); }
	}
}

} // end namespace Borland.Vcl

namespace XmlSchemaResources
{

//-----------------------------------------------------------------------------
//  Static class 'XmlSchemaResources.SchemaStrings'
//-----------------------------------------------------------------------------

[StructLayout(LayoutKind.Sequential, Size=1, Pack=1)]
internal struct SchemaStrings
{
	static SchemaStrings() 
	{
		Bootstrap.RuntimeInitializer.Initialize();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlSchema).TypeHandle);
		// Holds exactly two entries, at index 0 and 1.
		Strings = new string[2]{global::Strings.ResourceStrings.ResolveString(633370), global::Strings.ResourceStrings.ResolveString(633392)};
	}
	
	internal static readonly string[] Strings;
}

} // end XmlSchemaResources
