using System.CodeDom;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace Borland.Vcl.Units
{
	/// <summary>
	/// Tag, attribute, data type and facet names as written in XML Schema documents. Matching is
	/// case-sensitive, so every value must keep the standard's exact spelling.
	/// </summary>
	public sealed class XmlSchemaTags : object
	{
		#region Constants
		/// <summary>
		/// These are const, so their values are copied into each calling assembly at compile time.
		/// Changing one means rebuilding every caller as well.
		/// </summary>
		public const string SAbstract = "abstract";
		public const string SAll = "all";
		public const string SAnnotation = "annotation";
		public const string SAny = "any";
		public const string SAppInfo = "appinfo";
		public const string SAttribute = "attribute";
		public const string SAttributeFormDefault = "attributeFormDefault";
		public const string SAttributeGroup = "attributeGroup";
		public const string SBase = "base";
		public const string SBase64 = "base64";
		public const string SBlockDefault = "blockDefault";
		public const string SChoice = "choice";
		public const string SComplexContent = "complexContent";
		public const string SComplexType = "complexType";
		public const string SDefault = "default";
		public const string SDerivedBy = "derivedBy";
		public const string SDocumentation = "documentation";
		public const string SElement = "element";
		public const string SElementFormDefault = "elementFormDefault";
		public const string SExtension = "extension";
		public const string SFinal = "final";
		public const string SFinalDefault = "finalDefault";
		public const string SFixed = "fixed";
		public const string SGroup = "group";
		public const string SHex = "hex";
		public const string SImport = "import";
		public const string SInclude = "include";
		public const string SItemType = "itemType";
		public const string SList = "list";
		public const string SMaxOccurs = "maxOccurs";
		public const string SMemberTypes = "memberTypes";
		public const string SMinOccurs = "minOccurs";
		public const string SMixed = "mixed";
		public const string SName = "name";
		public const string SNotation = "notation";
		public const string SOptional = "optional";
		public const string SPublic = "public";
		public const string SProhibited = "prohibited";
		public const string SQualified = "qualified";
		public const string SRef = "ref";
		public const string SRequired = "required";
		public const string SRestriction = "restriction";
		public const string SSchema = "schema";
		public const string SSchemaLocation = "schemaLocation";
		public const string SSequence = "sequence";
		public const string SSimpleContent = "simpleContent";
		public const string SSimpleType = "simpleType";
		public const string SSource = "source";
		public const string SSystem = "system";
		public const string STargetNamespace = "targetNamespace";
		public const string SType = "type";
		public const string SUnbounded = "unbounded";
		public const string SUnqualified = "unqualified";
		public const string SUse = "use";
		public const string SUnion = "union";
		public const string SValue = "value";
		public const string SVersion = "version";
		public const string xsdString = "string";
		public const string xsdBoolean = "boolean";
		public const string xsdDecimal = "decimal";
		public const string xsdFloat = "float";
		public const string xsdDouble = "double";
		public const string xsdDuration = "duration";
		public const string xsdDateTime = "dateTime";
		public const string xsdTime = "time";
		public const string xsdDate = "date";
		public const string xsdGYearMonth = "gYearMonth";
		public const string xsdGYear = "gYear";
		public const string xsdGMonthDay = "gMonthDay";
		public const string xsdGDay = "gDay";
		public const string xsdGMonth = "gMonth";
		public const string xsdHexBinary = "hexBinary";
		public const string xsdBase64Binary = "base64Binary";
		/// <summary>
		/// The URI part stays upper case; a lower-case spelling would not match.
		/// </summary>
		public const string xsdAnyUri = "anyURI";
		public const string xsdQName = "QName";
		public const string xsdNOTATION = "NOTATION";
		public const string xsdNormalizedString = "normalizedString";
		public const string xsdToken = "token";
		public const string xsdLanguage = "language";
		public const string xsdIDREFS = "IDREFS";
		public const string xsdENTITIES = "ENTITIES";
		public const string xsdNMTOKEN = "NMTOKEN";
		public const string xsdNMTOKENS = "NMTOKENS";
		public const string xsdName = "Name";
		public const string xsdNCName = "NCName";
		public const string xsdID = "ID";
		public const string xsdIDREF = "IDREF";
		public const string xsdENTITY = "ENTITY";
		public const string xsdInteger = "integer";
		public const string xsdNonPositiveInteger = "nonPositiveInteger";
		public const string xsdNegativeInteger = "negativeInteger";
		public const string xsdLong = "long";
		public const string xsdInt = "int";
		public const string xsdShort = "short";
		public const string xsdByte = "byte";
		public const string xsdNonNegativeInteger = "nonNegativeInteger";
		public const string xsdUnsignedLong = "unsignedLong";
		public const string xsdUnsignedInt = "unsignedInt";
		public const string xsdUnsignedShort = "unsignedShort";
		public const string xsdUnsignedByte = "unsignedByte";
		public const string xsdPositiveInteger = "positiveInteger";
		/// <summary>
		/// From here through xsdCentury the names come from earlier XML Schema drafts and are not
		/// in the final built-in type list.
		/// </summary>
		public const string xsdTimeDuration = "timeDuration";
		public const string xsdBinary = "binary";
		public const string xsdUriReference = "uriReference";
		public const string xsdTimeInstant = "timeInstant";
		public const string xsdRecurringDate = "recurringDate";
		public const string xsdRecurringDay = "recurringDay";
		public const string xsdMonth = "month";
		public const string xsdYear = "year";
		public const string xsdTimePeriod = "timePeriod";
		public const string xsdRecurringDuration = "recurringDuration";
		public const string xsdCentury = "century";
		public const string xsdanySimpleType = "anySimpleType";
		public const string xsdanyType = "anyType";
		public const string xsfOrdered = "ordered";
		public const string xsfBounded = "bounded";
		public const string xsfCardinality = "cardinality";
		public const string xsfNumeric = "numeric";
		public const string xsfLength = "length";
		public const string xsfMinLength = "minLength";
		public const string xsfMaxLength = "maxLength";
		public const string xsfPattern = "pattern";
		public const string xsfEnumeration = "enumeration";
		public const string xsfMaxInclusive = "maxInclusive";
		public const string xsfMaxExclusive = "maxExclusive";
		public const string xsfMinInclusive = "minInclusive";
		public const string xsfMinExclusive = "minExclusive";
		/// <summary>
		/// The schema spells this facet "whiteSpace" with a capital S, although the constant's name
		/// does not.
		/// </summary>
		public const string xsfWhitespace = "whiteSpace";
		public const string xsfTotalDigits = "totalDigits";
		public const string xsfFractionalDigits = "fractionDigits";
        #endregion
        #region Vars
        /// <summary>
        /// Holds 46 display names resolved in the static constructor. Readonly fixes only the array
        /// reference; its elements stay writable by any caller.
        /// </summary>
        public static readonly string[] BuiltInTypeNames;
        #endregion
        #region Other
        /// <summary>
        /// Holds 11 names, resolved in the same static constructor right after BuiltInTypeNames.
        /// </summary>
        public static readonly string[] LegacyTypeNames;

        #endregion

        #region Initialization
        /// <summary>
        /// Reading one of the constants above never runs this constructor, because their values are
        /// fixed at compile time. Only touching an array or calling EnsureSchemaInitialized does.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
		static XmlSchemaTags()
		{
			// Runs before any resource string below is resolved.
			Bootstrap.RuntimeInitializer.Initialize();
			// This type's initializer is already in progress on this thread, so the runtime
			// returns from this call at once.
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(XmlSchemaTags).TypeHandle);
			BuiltInTypeNames = new string[]
			{
				Strings.ResourceStrings.ResolveString(793356),
				Strings.ResourceStrings.ResolveString(793372),
				Strings.ResourceStrings.ResolveString(793390),
				Strings.ResourceStrings.ResolveString(793408),
				Strings.ResourceStrings.ResolveString(793422),
				Strings.ResourceStrings.ResolveString(793438),
				Strings.ResourceStrings.ResolveString(793458),
				Strings.ResourceStrings.ResolveString(793478),
				Strings.ResourceStrings.ResolveString(793490),
				Strings.ResourceStrings.ResolveString(793502),
				Strings.ResourceStrings.ResolveString(793526),
				Strings.ResourceStrings.ResolveString(793540),
				Strings.ResourceStrings.ResolveString(793562),
				Strings.ResourceStrings.ResolveString(793574),
				Strings.ResourceStrings.ResolveString(793590),
				Strings.ResourceStrings.ResolveString(793612),
				Strings.ResourceStrings.ResolveString(793640),
				Strings.ResourceStrings.ResolveString(793656),
				Strings.ResourceStrings.ResolveString(793670),
				Strings.ResourceStrings.ResolveString(793690),
				Strings.ResourceStrings.ResolveString(793726),
				Strings.ResourceStrings.ResolveString(793740),
				Strings.ResourceStrings.ResolveString(793760),
				Strings.ResourceStrings.ResolveString(793776),
				Strings.ResourceStrings.ResolveString(793796),
				Strings.ResourceStrings.ResolveString(793814),
				Strings.ResourceStrings.ResolveString(793834),
				Strings.ResourceStrings.ResolveString(793846),
				Strings.ResourceStrings.ResolveString(793862),
				Strings.ResourceStrings.ResolveString(793870),
				Strings.ResourceStrings.ResolveString(793884),
				Strings.ResourceStrings.ResolveString(793900),
				Strings.ResourceStrings.ResolveString(793918),
				Strings.ResourceStrings.ResolveString(793958),
				Strings.ResourceStrings.ResolveString(793992),
				Strings.ResourceStrings.ResolveString(794004),
				Strings.ResourceStrings.ResolveString(794014),
				Strings.ResourceStrings.ResolveString(794028),
				Strings.ResourceStrings.ResolveString(794040),
				Strings.ResourceStrings.ResolveString(794080),
				Strings.ResourceStrings.ResolveString(794108),
				Strings.ResourceStrings.ResolveString(794134),
				Strings.ResourceStrings.ResolveString(794164),
				Strings.ResourceStrings.ResolveString(794192),
				Strings.ResourceStrings.ResolveString(794226),
				Strings.ResourceStrings.ResolveString(794256)
			};
			LegacyTypeNames = new string[]
			{
				Strings.ResourceStrings.ResolveString(794274),
				Strings.ResourceStrings.ResolveString(794302),
				Strings.ResourceStrings.ResolveString(794318),
				Strings.ResourceStrings.ResolveString(794346),
				Strings.ResourceStrings.ResolveString(794372),
				Strings.ResourceStrings.ResolveString(794402),
				Strings.ResourceStrings.ResolveString(794430),
				Strings.ResourceStrings.ResolveString(794444),
				Strings.ResourceStrings.ResolveString(794456),
				Strings.ResourceStrings.ResolveString(794480),
				Strings.ResourceStrings.ResolveString(794518)
			};
			// Runs only after both arrays are assigned.
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);
			EnsureSchemaInitialized();
		}

		/// <summary>
		/// Empty on purpose: calling it forces the static constructor, and so both arrays, to be
		/// filled. NoInlining keeps the call in place.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void EnsureSchemaInitialized()
		{
		}
        #endregion
    }
}
