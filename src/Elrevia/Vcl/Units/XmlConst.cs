using System.Runtime.CompilerServices;
using Elrevia.Delphi;
using Elrevia.Delphi.Units;
using Elrevia.Vcl;

namespace Elrevia.Vcl.Units
{
	/// <summary>
	/// Holds the resource keys for the XML and schema messages. Each key names one localized text,
	/// and the class holds no other state.
	/// </summary>
	public sealed class XmlConst
	{
		/// <summary>
		/// Every value is "Elrevia.Vcl.XmlConst:" followed by the constant's own name. A new key
		/// must follow the same pattern and keep the attribute so it is treated as a resource key.
		/// Callers compile these strings into their own code, so changing a value needs those
		/// callers rebuilt. Reading a constant never runs the static constructor.
		/// </summary>
		[TResourceKeyString(  )]
		public const string SDuplicateRegistration = "Elrevia.Vcl.XmlConst:SDuplicateRegistration";
		[TResourceKeyString(  )]
		public const string SNoMatchingDOMVendor = "Elrevia.Vcl.XmlConst:SNoMatchingDOMVendor";
		[TResourceKeyString(  )]
		public const string SNoDOMNodeEx = "Elrevia.Vcl.XmlConst:SNoDOMNodeEx";
		[TResourceKeyString(  )]
		public const string SDOMNotSupported = "Elrevia.Vcl.XmlConst:SDOMNotSupported";
		[TResourceKeyString(  )]
		public const string SNodeExpected = "Elrevia.Vcl.XmlConst:SNodeExpected";
		[TResourceKeyString(  )]
		public const string SMSDOMNotInstalled = "Elrevia.Vcl.XmlConst:SMSDOMNotInstalled";
		[TResourceKeyString(  )]
		public const string SNotImplemented = "Elrevia.Vcl.XmlConst:SNotImplemented";
		/// <summary>
		/// The keys from here through SINVALID_ACCESS_ERR take their names from the DOM exception
		/// codes.
		/// </summary>
		[TResourceKeyString(  )]
		public const string SINDEX_SIZE_ERR = "Elrevia.Vcl.XmlConst:SINDEX_SIZE_ERR";
		[TResourceKeyString(  )]
		public const string SDOMSTRING_SIZE_ERR = "Elrevia.Vcl.XmlConst:SDOMSTRING_SIZE_ERR";
		[TResourceKeyString(  )]
		public const string SHIERARCHY_REQUEST_ERR = "Elrevia.Vcl.XmlConst:SHIERARCHY_REQUEST_ERR";
		[TResourceKeyString(  )]
		public const string SWRONG_DOCUMENT_ERR = "Elrevia.Vcl.XmlConst:SWRONG_DOCUMENT_ERR";
		[TResourceKeyString(  )]
		public const string SINVALID_CHARACTER_ERR = "Elrevia.Vcl.XmlConst:SINVALID_CHARACTER_ERR";
		[TResourceKeyString(  )]
		public const string SNO_DATA_ALLOWED_ERR = "Elrevia.Vcl.XmlConst:SNO_DATA_ALLOWED_ERR";
		[TResourceKeyString(  )]
		public const string SNO_MODIFICATION_ALLOWED_ERR = "Elrevia.Vcl.XmlConst:SNO_MODIFICATION_ALLOWED_ERR";
		[TResourceKeyString(  )]
		public const string SNOT_FOUND_ERR = "Elrevia.Vcl.XmlConst:SNOT_FOUND_ERR";
		[TResourceKeyString(  )]
		public const string SNOT_SUPPORTED_ERR = "Elrevia.Vcl.XmlConst:SNOT_SUPPORTED_ERR";
		[TResourceKeyString(  )]
		public const string SINUSE_ATTRIBUTE_ERR = "Elrevia.Vcl.XmlConst:SINUSE_ATTRIBUTE_ERR";
		[TResourceKeyString(  )]
		public const string SINVALID_STATE_ERR = "Elrevia.Vcl.XmlConst:SINVALID_STATE_ERR";
		[TResourceKeyString(  )]
		public const string SSYNTAX_ERR = "Elrevia.Vcl.XmlConst:SSYNTAX_ERR";
		[TResourceKeyString(  )]
		public const string SINVALID_MODIFICATION_ERR = "Elrevia.Vcl.XmlConst:SINVALID_MODIFICATION_ERR";
		[TResourceKeyString(  )]
		public const string SNAMESPACE_ERR = "Elrevia.Vcl.XmlConst:SNAMESPACE_ERR";
		[TResourceKeyString(  )]
		public const string SINVALID_ACCESS_ERR = "Elrevia.Vcl.XmlConst:SINVALID_ACCESS_ERR";
		[TResourceKeyString(  )]
		public const string SBadTransformArgs = "Elrevia.Vcl.XmlConst:SBadTransformArgs";
		[TResourceKeyString(  )]
		public const string SErrorWritingFile = "Elrevia.Vcl.XmlConst:SErrorWritingFile";
		[TResourceKeyString(  )]
		public const string SUnhandledXercesErr = "Elrevia.Vcl.XmlConst:SUnhandledXercesErr";
		[TResourceKeyString(  )]
		public const string SDOMError = "Elrevia.Vcl.XmlConst:SDOMError";
		[TResourceKeyString(  )]
		public const string SNotActive = "Elrevia.Vcl.XmlConst:SNotActive";
		[TResourceKeyString(  )]
		public const string SNodeNotFound = "Elrevia.Vcl.XmlConst:SNodeNotFound";
		[TResourceKeyString(  )]
		public const string SMissingNode = "Elrevia.Vcl.XmlConst:SMissingNode";
		[TResourceKeyString(  )]
		public const string SNoAttributes = "Elrevia.Vcl.XmlConst:SNoAttributes";
		[TResourceKeyString(  )]
		public const string SInvalidNodeType = "Elrevia.Vcl.XmlConst:SInvalidNodeType";
		[TResourceKeyString(  )]
		public const string SMismatchedRegItems = "Elrevia.Vcl.XmlConst:SMismatchedRegItems";
		[TResourceKeyString(  )]
		public const string SNotSingleTextNode = "Elrevia.Vcl.XmlConst:SNotSingleTextNode";
		[TResourceKeyString(  )]
		public const string SNoDOMParseOptions = "Elrevia.Vcl.XmlConst:SNoDOMParseOptions";
		[TResourceKeyString(  )]
		public const string SNotOnHostedNode = "Elrevia.Vcl.XmlConst:SNotOnHostedNode";
		[TResourceKeyString(  )]
		public const string SMissingItemTag = "Elrevia.Vcl.XmlConst:SMissingItemTag";
		[TResourceKeyString(  )]
		public const string SNodeReadOnly = "Elrevia.Vcl.XmlConst:SNodeReadOnly";
		[TResourceKeyString(  )]
		public const string SUnsupportedEncoding = "Elrevia.Vcl.XmlConst:SUnsupportedEncoding";
		[TResourceKeyString(  )]
		public const string SNoRefresh = "Elrevia.Vcl.XmlConst:SNoRefresh";
		[TResourceKeyString(  )]
		public const string SMissingFileName = "Elrevia.Vcl.XmlConst:SMissingFileName";
		[TResourceKeyString(  )]
		public const string SLine = "Elrevia.Vcl.XmlConst:SLine";
		[TResourceKeyString(  )]
		public const string SUnknown = "Elrevia.Vcl.XmlConst:SUnknown";
		/// <summary>
		/// The keys from here on report faults found while reading or building a schema.
		/// </summary>
		[TResourceKeyString(  )]
		public const string SInvalidSchema = "Elrevia.Vcl.XmlConst:SInvalidSchema";
		[TResourceKeyString(  )]
		public const string SNoLocalTypeName = "Elrevia.Vcl.XmlConst:SNoLocalTypeName";
		[TResourceKeyString(  )]
		public const string SUnknownDataType = "Elrevia.Vcl.XmlConst:SUnknownDataType";
		[TResourceKeyString(  )]
		public const string SInvalidValue = "Elrevia.Vcl.XmlConst:SInvalidValue";
		[TResourceKeyString(  )]
		public const string SInvalidGroupDecl = "Elrevia.Vcl.XmlConst:SInvalidGroupDecl";
		[TResourceKeyString(  )]
		public const string SMissingName = "Elrevia.Vcl.XmlConst:SMissingName";
		[TResourceKeyString(  )]
		public const string SInvalidDerivation = "Elrevia.Vcl.XmlConst:SInvalidDerivation";
		[TResourceKeyString(  )]
		public const string SNoNameOnRef = "Elrevia.Vcl.XmlConst:SNoNameOnRef";
		[TResourceKeyString(  )]
		public const string SNoGlobalRef = "Elrevia.Vcl.XmlConst:SNoGlobalRef";
		[TResourceKeyString(  )]
		public const string SNoRefPropSet = "Elrevia.Vcl.XmlConst:SNoRefPropSet";
		[TResourceKeyString(  )]
		public const string SSetGroupRefProp = "Elrevia.Vcl.XmlConst:SSetGroupRefProp";
		[TResourceKeyString(  )]
		public const string SNoContentModel = "Elrevia.Vcl.XmlConst:SNoContentModel";
		[TResourceKeyString(  )]
		public const string SNoFacetsAllowed = "Elrevia.Vcl.XmlConst:SNoFacetsAllowed";
		[TResourceKeyString(  )]
		public const string SNotBuiltInType = "Elrevia.Vcl.XmlConst:SNotBuiltInType";
		[TResourceKeyString(  )]
		public const string SBuiltInType = "Elrevia.Vcl.XmlConst:SBuiltInType";
		/// <summary>
		/// These are description texts for the translators, not error messages.
		/// </summary>
		[TResourceKeyString(  )]
		public const string SXMLDataTransDesc = "Elrevia.Vcl.XmlConst:SXMLDataTransDesc";
		[TResourceKeyString(  )]
		public const string S99TransDesc = "Elrevia.Vcl.XmlConst:S99TransDesc";
		[TResourceKeyString(  )]
		public const string SDTDTransDesc = "Elrevia.Vcl.XmlConst:SDTDTransDesc";
		[TResourceKeyString(  )]
		public const string SXDRTransDesc = "Elrevia.Vcl.XmlConst:SXDRTransDesc";
		[MethodImpl( MethodImplOptions.NoInlining )]
		static XmlConst(  )
		{
			// Calling this for the type whose constructor is already running on this thread
			// returns at once. It does not run the constructor a second time.
			RuntimeHelpers.RunClassConstructor( typeof( XmlConst ).TypeHandle );
			// The System unit is initialized before this unit's own hook runs, so that hook can
			// rely on it.
			RuntimeHelpers.RunClassConstructor( typeof( Elrevia.Delphi.Units.System ).TypeHandle );
			InitializeUnit( );
		}

		/// <summary>
		/// This is the unit initialization hook and is currently empty. Because the class has an
		/// explicit static constructor, the first call from outside runs that constructor first.
		/// Any work added here therefore runs after the System unit is initialized, and it runs
		/// again on each later explicit call.
		/// </summary>
		[MethodImpl( MethodImplOptions.NoInlining )]
		public static void InitializeUnit(  )
		{
		}

	}
}
