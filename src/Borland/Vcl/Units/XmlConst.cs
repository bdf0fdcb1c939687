/*
 * Holds the resource keys for the XML library's messages as public string constants, one for each
 * message, each marked with TResourceKeyString. Because they are C# const fields, their values are
 * copied into any code that uses them, and reading them never starts the type initializer. The
 * static constructor runs only when code first calls InitializeUnit or starts the type explicitly.
 * It first makes sure the Borland.Delphi.Units.System type is initialized and then calls
 * InitializeUnit, whose body is empty.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;

namespace Borland.Vcl.Units
{
	/// <summary>
	/// Every key value is "Borland.Vcl.XmlConst:" followed by the field's own name, so a key can be
	/// matched to its field by name. A new key should follow the same pattern and carry the same
	/// attribute.
	/// </summary>
	public sealed class XmlConst
	{
		/// <summary>
		/// Keys from here to SNotImplemented cover registration and lookup of DOM implementations
		/// and missing DOM support.
		/// </summary>
		[TResourceKeyString(  )]
		public const string SDuplicateRegistration = "Borland.Vcl.XmlConst:SDuplicateRegistration";
		[TResourceKeyString(  )]
		public const string SNoMatchingDOMVendor = "Borland.Vcl.XmlConst:SNoMatchingDOMVendor";
		[TResourceKeyString(  )]
		public const string SNoDOMNodeEx = "Borland.Vcl.XmlConst:SNoDOMNodeEx";
		[TResourceKeyString(  )]
		public const string SDOMNotSupported = "Borland.Vcl.XmlConst:SDOMNotSupported";
		[TResourceKeyString(  )]
		public const string SNodeExpected = "Borland.Vcl.XmlConst:SNodeExpected";
		[TResourceKeyString(  )]
		public const string SMSDOMNotInstalled = "Borland.Vcl.XmlConst:SMSDOMNotInstalled";
		[TResourceKeyString(  )]
		public const string SNotImplemented = "Borland.Vcl.XmlConst:SNotImplemented";
		/// <summary>
		/// SINDEX_SIZE_ERR through SINVALID_ACCESS_ERR use the exception code names from the W3C
		/// DOM standard, each with an S prefix.
		/// </summary>
		[TResourceKeyString(  )]
		public const string SINDEX_SIZE_ERR = "Borland.Vcl.XmlConst:SINDEX_SIZE_ERR";
		[TResourceKeyString(  )]
		public const string SDOMSTRING_SIZE_ERR = "Borland.Vcl.XmlConst:SDOMSTRING_SIZE_ERR";
		[TResourceKeyString(  )]
		public const string SHIERARCHY_REQUEST_ERR = "Borland.Vcl.XmlConst:SHIERARCHY_REQUEST_ERR";
		[TResourceKeyString(  )]
		public const string SWRONG_DOCUMENT_ERR = "Borland.Vcl.XmlConst:SWRONG_DOCUMENT_ERR";
		[TResourceKeyString(  )]
		public const string SINVALID_CHARACTER_ERR = "Borland.Vcl.XmlConst:SINVALID_CHARACTER_ERR";
		[TResourceKeyString(  )]
		public const string SNO_DATA_ALLOWED_ERR = "Borland.Vcl.XmlConst:SNO_DATA_ALLOWED_ERR";
		[TResourceKeyString(  )]
		public const string SNO_MODIFICATION_ALLOWED_ERR = "Borland.Vcl.XmlConst:SNO_MODIFICATION_ALLOWED_ERR";
		[TResourceKeyString(  )]
		public const string SNOT_FOUND_ERR = "Borland.Vcl.XmlConst:SNOT_FOUND_ERR";
		[TResourceKeyString(  )]
		public const string SNOT_SUPPORTED_ERR = "Borland.Vcl.XmlConst:SNOT_SUPPORTED_ERR";
		[TResourceKeyString(  )]
		public const string SINUSE_ATTRIBUTE_ERR = "Borland.Vcl.XmlConst:SINUSE_ATTRIBUTE_ERR";
		[TResourceKeyString(  )]
		public const string SINVALID_STATE_ERR = "Borland.Vcl.XmlConst:SINVALID_STATE_ERR";
		[TResourceKeyString(  )]
		public const string SSYNTAX_ERR = "Borland.Vcl.XmlConst:SSYNTAX_ERR";
		[TResourceKeyString(  )]
		public const string SINVALID_MODIFICATION_ERR = "Borland.Vcl.XmlConst:SINVALID_MODIFICATION_ERR";
		[TResourceKeyString(  )]
		public const string SNAMESPACE_ERR = "Borland.Vcl.XmlConst:SNAMESPACE_ERR";
		[TResourceKeyString(  )]
		public const string SINVALID_ACCESS_ERR = "Borland.Vcl.XmlConst:SINVALID_ACCESS_ERR";
		/// <summary>
		/// Keys from here to SDOMError cover transform arguments, file writing and errors passed up
		/// from the underlying parser.
		/// </summary>
		[TResourceKeyString(  )]
		public const string SBadTransformArgs = "Borland.Vcl.XmlConst:SBadTransformArgs";
		[TResourceKeyString(  )]
		public const string SErrorWritingFile = "Borland.Vcl.XmlConst:SErrorWritingFile";
		[TResourceKeyString(  )]
		public const string SUnhandledXercesErr = "Borland.Vcl.XmlConst:SUnhandledXercesErr";
		[TResourceKeyString(  )]
		public const string SDOMError = "Borland.Vcl.XmlConst:SDOMError";
		/// <summary>
		/// Keys from here to SUnknown cover the document and node layer: inactive documents, node
		/// lookup, attributes, node types, text content, read-only nodes, encodings and file names.
		/// </summary>
		[TResourceKeyString(  )]
		public const string SNotActive = "Borland.Vcl.XmlConst:SNotActive";
		[TResourceKeyString(  )]
		public const string SNodeNotFound = "Borland.Vcl.XmlConst:SNodeNotFound";
		[TResourceKeyString(  )]
		public const string SMissingNode = "Borland.Vcl.XmlConst:SMissingNode";
		[TResourceKeyString(  )]
		public const string SNoAttributes = "Borland.Vcl.XmlConst:SNoAttributes";
		[TResourceKeyString(  )]
		public const string SInvalidNodeType = "Borland.Vcl.XmlConst:SInvalidNodeType";
		[TResourceKeyString(  )]
		public const string SMismatchedRegItems = "Borland.Vcl.XmlConst:SMismatchedRegItems";
		[TResourceKeyString(  )]
		public const string SNotSingleTextNode = "Borland.Vcl.XmlConst:SNotSingleTextNode";
		[TResourceKeyString(  )]
		public const string SNoDOMParseOptions = "Borland.Vcl.XmlConst:SNoDOMParseOptions";
		[TResourceKeyString(  )]
		public const string SNotOnHostedNode = "Borland.Vcl.XmlConst:SNotOnHostedNode";
		[TResourceKeyString(  )]
		public const string SMissingItemTag = "Borland.Vcl.XmlConst:SMissingItemTag";
		[TResourceKeyString(  )]
		public const string SNodeReadOnly = "Borland.Vcl.XmlConst:SNodeReadOnly";
		[TResourceKeyString(  )]
		public const string SUnsupportedEncoding = "Borland.Vcl.XmlConst:SUnsupportedEncoding";
		[TResourceKeyString(  )]
		public const string SNoRefresh = "Borland.Vcl.XmlConst:SNoRefresh";
		[TResourceKeyString(  )]
		public const string SMissingFileName = "Borland.Vcl.XmlConst:SMissingFileName";
		[TResourceKeyString(  )]
		public const string SLine = "Borland.Vcl.XmlConst:SLine";
		[TResourceKeyString(  )]
		public const string SUnknown = "Borland.Vcl.XmlConst:SUnknown";
		/// <summary>
		/// Keys from here to SBuiltInType cover reading and building schema definitions, such as
		/// names, references, groups, content models, facets and built-in types.
		/// </summary>
		[TResourceKeyString(  )]
		public const string SInvalidSchema = "Borland.Vcl.XmlConst:SInvalidSchema";
		[TResourceKeyString(  )]
		public const string SNoLocalTypeName = "Borland.Vcl.XmlConst:SNoLocalTypeName";
		[TResourceKeyString(  )]
		public const string SUnknownDataType = "Borland.Vcl.XmlConst:SUnknownDataType";
		[TResourceKeyString(  )]
		public const string SInvalidValue = "Borland.Vcl.XmlConst:SInvalidValue";
		[TResourceKeyString(  )]
		public const string SInvalidGroupDecl = "Borland.Vcl.XmlConst:SInvalidGroupDecl";
		[TResourceKeyString(  )]
		public const string SMissingName = "Borland.Vcl.XmlConst:SMissingName";
		[TResourceKeyString(  )]
		public const string SInvalidDerivation = "Borland.Vcl.XmlConst:SInvalidDerivation";
		[TResourceKeyString(  )]
		public const string SNoNameOnRef = "Borland.Vcl.XmlConst:SNoNameOnRef";
		[TResourceKeyString(  )]
		public const string SNoGlobalRef = "Borland.Vcl.XmlConst:SNoGlobalRef";
		[TResourceKeyString(  )]
		public const string SNoRefPropSet = "Borland.Vcl.XmlConst:SNoRefPropSet";
		[TResourceKeyString(  )]
		public const string SSetGroupRefProp = "Borland.Vcl.XmlConst:SSetGroupRefProp";
		[TResourceKeyString(  )]
		public const string SNoContentModel = "Borland.Vcl.XmlConst:SNoContentModel";
		[TResourceKeyString(  )]
		public const string SNoFacetsAllowed = "Borland.Vcl.XmlConst:SNoFacetsAllowed";
		[TResourceKeyString(  )]
		public const string SNotBuiltInType = "Borland.Vcl.XmlConst:SNotBuiltInType";
		[TResourceKeyString(  )]
		public const string SBuiltInType = "Borland.Vcl.XmlConst:SBuiltInType";
		/// <summary>
		/// The last four keys end in TransDesc and hold descriptions, one for each kind of schema
		/// translation.
		/// </summary>
		[TResourceKeyString(  )]
		public const string SXMLDataTransDesc = "Borland.Vcl.XmlConst:SXMLDataTransDesc";
		[TResourceKeyString(  )]
		public const string S99TransDesc = "Borland.Vcl.XmlConst:S99TransDesc";
		[TResourceKeyString(  )]
		public const string SDTDTransDesc = "Borland.Vcl.XmlConst:SDTDTransDesc";
		[TResourceKeyString(  )]
		public const string SXDRTransDesc = "Borland.Vcl.XmlConst:SXDRTransDesc";
		/// <summary>
		/// An explicit static constructor makes the runtime run it just before the first access to
		/// a static method of this type. Const fields are not such an access, so code that only
		/// reads the keys never runs it.
		/// </summary>
		[MethodImpl( MethodImplOptions.NoInlining )]
		static XmlConst(  )
		{
			// Calling this from inside the type's own static constructor returns at once, because
			// the runtime already treats the initializer as running on this thread.
			RuntimeHelpers.RunClassConstructor( typeof( XmlConst ).TypeHandle );
			// Initializes the System unit before InitializeUnit runs, so any code later added to
			// InitializeUnit can rely on that unit already being set up.
			RuntimeHelpers.RunClassConstructor( typeof( Borland.Delphi.Units.System ).TypeHandle );
			// This call comes last, after both class constructors have run.
			InitializeUnit( );
		}

		/// <summary>
		/// When outside code makes the first call to this method, the static constructor runs first
		/// and calls it once itself, and then the outside call runs it again. Any code added here
		/// must therefore tolerate running more than once.
		/// </summary>
		[MethodImpl( MethodImplOptions.NoInlining )]
		public static void InitializeUnit(  )
		{
		}

	}
}
