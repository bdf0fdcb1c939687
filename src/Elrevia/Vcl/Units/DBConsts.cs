using System.Runtime.CompilerServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl.Units
{
	/// <summary>
	/// Holds only resource key names for database messages, not the message text. Each value is the
	/// unit name, a colon and the constant's own name, and that pattern holds for every key here.
	/// Because these are const, the string is compiled into every assembly that reads it, so a
	/// changed value needs those assemblies rebuilt.
	/// </summary>
	public sealed class DBConsts
	{
		/// <summary>
		/// Every key carries the same attribute. A new key should carry it too and follow the same
		/// value pattern, so it is handled like its neighbours.
		/// </summary>
		[TResourceKeyString]
		public const string SInvalidFieldSize = "Elrevia.Vcl.DBConsts:SInvalidFieldSize";

		[TResourceKeyString]
		public const string SInvalidFieldKind = "Elrevia.Vcl.DBConsts:SInvalidFieldKind";

		[TResourceKeyString]
		public const string SInvalidFieldRegistration = "Elrevia.Vcl.DBConsts:SInvalidFieldRegistration";

		[TResourceKeyString]
		public const string SUnknownFieldType = "Elrevia.Vcl.DBConsts:SUnknownFieldType";

		[TResourceKeyString]
		public const string SFieldNameMissing = "Elrevia.Vcl.DBConsts:SFieldNameMissing";

		[TResourceKeyString]
		public const string SDuplicateFieldName = "Elrevia.Vcl.DBConsts:SDuplicateFieldName";

		[TResourceKeyString]
		public const string SFieldNotFound = "Elrevia.Vcl.DBConsts:SFieldNotFound";

		[TResourceKeyString]
		public const string SFieldAccessError = "Elrevia.Vcl.DBConsts:SFieldAccessError";

		[TResourceKeyString]
		public const string SFieldValueError = "Elrevia.Vcl.DBConsts:SFieldValueError";

		[TResourceKeyString]
		public const string SFieldRangeError = "Elrevia.Vcl.DBConsts:SFieldRangeError";

		[TResourceKeyString]
		public const string SBcdFieldRangeError = "Elrevia.Vcl.DBConsts:SBcdFieldRangeError";

		[TResourceKeyString]
		public const string SInvalidIntegerValue = "Elrevia.Vcl.DBConsts:SInvalidIntegerValue";

		[TResourceKeyString]
		public const string SInvalidBoolValue = "Elrevia.Vcl.DBConsts:SInvalidBoolValue";

		[TResourceKeyString]
		public const string SInvalidFloatValue = "Elrevia.Vcl.DBConsts:SInvalidFloatValue";

		[TResourceKeyString]
		public const string SFieldTypeMismatch = "Elrevia.Vcl.DBConsts:SFieldTypeMismatch";

		[TResourceKeyString]
		public const string SFieldSizeMismatch = "Elrevia.Vcl.DBConsts:SFieldSizeMismatch";

		[TResourceKeyString]
		public const string SInvalidVarByteArray = "Elrevia.Vcl.DBConsts:SInvalidVarByteArray";

		[TResourceKeyString]
		public const string SFieldOutOfRange = "Elrevia.Vcl.DBConsts:SFieldOutOfRange";

		[TResourceKeyString]
		public const string SCantAdjustPrecision = "Elrevia.Vcl.DBConsts:SCantAdjustPrecision";

		[TResourceKeyString]
		public const string SFieldRequired = "Elrevia.Vcl.DBConsts:SFieldRequired";

		[TResourceKeyString]
		public const string SDataSetMissing = "Elrevia.Vcl.DBConsts:SDataSetMissing";

		[TResourceKeyString]
		public const string SInvalidCalcType = "Elrevia.Vcl.DBConsts:SInvalidCalcType";

		[TResourceKeyString]
		public const string SFieldReadOnly = "Elrevia.Vcl.DBConsts:SFieldReadOnly";

		[TResourceKeyString]
		public const string SFieldIndexError = "Elrevia.Vcl.DBConsts:SFieldIndexError";

		[TResourceKeyString]
		public const string SNoFieldIndexes = "Elrevia.Vcl.DBConsts:SNoFieldIndexes";

		[TResourceKeyString]
		public const string SNotIndexField = "Elrevia.Vcl.DBConsts:SNotIndexField";

		[TResourceKeyString]
		public const string SIndexFieldMissing = "Elrevia.Vcl.DBConsts:SIndexFieldMissing";

		[TResourceKeyString]
		public const string SDuplicateIndexName = "Elrevia.Vcl.DBConsts:SDuplicateIndexName";

		[TResourceKeyString]
		public const string SNoIndexForFields = "Elrevia.Vcl.DBConsts:SNoIndexForFields";

		[TResourceKeyString]
		public const string SIndexNotFound = "Elrevia.Vcl.DBConsts:SIndexNotFound";

		[TResourceKeyString]
		public const string SDuplicateName = "Elrevia.Vcl.DBConsts:SDuplicateName";

		[TResourceKeyString]
		public const string SCircularDataLink = "Elrevia.Vcl.DBConsts:SCircularDataLink";

		[TResourceKeyString]
		public const string SLookupInfoError = "Elrevia.Vcl.DBConsts:SLookupInfoError";

		[TResourceKeyString]
		public const string SNewLookupFieldCaption = "Elrevia.Vcl.DBConsts:SNewLookupFieldCaption";

		[TResourceKeyString]
		public const string SDataSourceChange = "Elrevia.Vcl.DBConsts:SDataSourceChange";

		[TResourceKeyString]
		public const string SNoNestedMasterSource = "Elrevia.Vcl.DBConsts:SNoNestedMasterSource";

		[TResourceKeyString]
		public const string SDataSetOpen = "Elrevia.Vcl.DBConsts:SDataSetOpen";

		[TResourceKeyString]
		public const string SNotEditing = "Elrevia.Vcl.DBConsts:SNotEditing";

		[TResourceKeyString]
		public const string SDataSetClosed = "Elrevia.Vcl.DBConsts:SDataSetClosed";

		[TResourceKeyString]
		public const string SDataSetEmpty = "Elrevia.Vcl.DBConsts:SDataSetEmpty";

		[TResourceKeyString]
		public const string SDataSetReadOnly = "Elrevia.Vcl.DBConsts:SDataSetReadOnly";

		[TResourceKeyString]
		public const string SNestedDataSetClass = "Elrevia.Vcl.DBConsts:SNestedDataSetClass";

		/// <summary>
		/// The keys with the SExpr prefix are contiguous from here through SExprEmptyInList, apart
		/// from SExprNoAggOnCalcs, which sits further down.
		/// </summary>
		[TResourceKeyString]
		public const string SExprTermination = "Elrevia.Vcl.DBConsts:SExprTermination";

		[TResourceKeyString]
		public const string SExprNameError = "Elrevia.Vcl.DBConsts:SExprNameError";

		[TResourceKeyString]
		public const string SExprStringError = "Elrevia.Vcl.DBConsts:SExprStringError";

		[TResourceKeyString]
		public const string SExprInvalidChar = "Elrevia.Vcl.DBConsts:SExprInvalidChar";

		[TResourceKeyString]
		public const string SExprNoLParen = "Elrevia.Vcl.DBConsts:SExprNoLParen";

		[TResourceKeyString]
		public const string SExprNoRParen = "Elrevia.Vcl.DBConsts:SExprNoRParen";

		[TResourceKeyString]
		public const string SExprNoRParenOrComma = "Elrevia.Vcl.DBConsts:SExprNoRParenOrComma";

		[TResourceKeyString]
		public const string SExprExpected = "Elrevia.Vcl.DBConsts:SExprExpected";

		[TResourceKeyString]
		public const string SExprBadField = "Elrevia.Vcl.DBConsts:SExprBadField";

		[TResourceKeyString]
		public const string SExprBadNullTest = "Elrevia.Vcl.DBConsts:SExprBadNullTest";

		[TResourceKeyString]
		public const string SExprRangeError = "Elrevia.Vcl.DBConsts:SExprRangeError";

		[TResourceKeyString]
		public const string SExprNotBoolean = "Elrevia.Vcl.DBConsts:SExprNotBoolean";

		[TResourceKeyString]
		public const string SExprIncorrect = "Elrevia.Vcl.DBConsts:SExprIncorrect";

		[TResourceKeyString]
		public const string SExprNothing = "Elrevia.Vcl.DBConsts:SExprNothing";

		[TResourceKeyString]
		public const string SExprTypeMis = "Elrevia.Vcl.DBConsts:SExprTypeMis";

		[TResourceKeyString]
		public const string SExprBadScope = "Elrevia.Vcl.DBConsts:SExprBadScope";

		[TResourceKeyString]
		public const string SExprNoArith = "Elrevia.Vcl.DBConsts:SExprNoArith";

		[TResourceKeyString]
		public const string SExprNotAgg = "Elrevia.Vcl.DBConsts:SExprNotAgg";

		[TResourceKeyString]
		public const string SExprBadConst = "Elrevia.Vcl.DBConsts:SExprBadConst";

		[TResourceKeyString]
		public const string SExprNoAggFilter = "Elrevia.Vcl.DBConsts:SExprNoAggFilter";

		[TResourceKeyString]
		public const string SExprEmptyInList = "Elrevia.Vcl.DBConsts:SExprEmptyInList";

		[TResourceKeyString]
		public const string SInvalidKeywordUse = "Elrevia.Vcl.DBConsts:SInvalidKeywordUse";

		/// <summary>
		/// STextFalse and STextTrue are a pair and should be changed together.
		/// </summary>
		[TResourceKeyString]
		public const string STextFalse = "Elrevia.Vcl.DBConsts:STextFalse";

		[TResourceKeyString]
		public const string STextTrue = "Elrevia.Vcl.DBConsts:STextTrue";

		[TResourceKeyString]
		public const string SParameterNotFound = "Elrevia.Vcl.DBConsts:SParameterNotFound";

		[TResourceKeyString]
		public const string SInvalidVersion = "Elrevia.Vcl.DBConsts:SInvalidVersion";

		[TResourceKeyString]
		public const string SParamTooBig = "Elrevia.Vcl.DBConsts:SParamTooBig";

		[TResourceKeyString]
		public const string SBadFieldType = "Elrevia.Vcl.DBConsts:SBadFieldType";

		[TResourceKeyString]
		public const string SAggActive = "Elrevia.Vcl.DBConsts:SAggActive";

		[TResourceKeyString]
		public const string SProviderSQLNotSupported = "Elrevia.Vcl.DBConsts:SProviderSQLNotSupported";

		[TResourceKeyString]
		public const string SProviderExecuteNotSupported = "Elrevia.Vcl.DBConsts:SProviderExecuteNotSupported";

		[TResourceKeyString]
		public const string SExprNoAggOnCalcs = "Elrevia.Vcl.DBConsts:SExprNoAggOnCalcs";

		[TResourceKeyString]
		public const string SRecordChanged = "Elrevia.Vcl.DBConsts:SRecordChanged";

		[TResourceKeyString]
		public const string SDataSetUnidirectional = "Elrevia.Vcl.DBConsts:SDataSetUnidirectional";

		[TResourceKeyString]
		public const string SDataSetManaged = "Elrevia.Vcl.DBConsts:SDataSetManaged";

		[TResourceKeyString]
		public const string SUnassignedVar = "Elrevia.Vcl.DBConsts:SUnassignedVar";

		[TResourceKeyString]
		public const string SRecordNotFound = "Elrevia.Vcl.DBConsts:SRecordNotFound";

		[TResourceKeyString]
		public const string SFileNameBlank = "Elrevia.Vcl.DBConsts:SFileNameBlank";

		[TResourceKeyString]
		public const string SFieldNameTooLarge = "Elrevia.Vcl.DBConsts:SFieldNameTooLarge";

		[TResourceKeyString]
		public const string SBcdOverflow = "Elrevia.Vcl.DBConsts:SBcdOverflow";

		[TResourceKeyString]
		public const string SInvalidBcdValue = "Elrevia.Vcl.DBConsts:SInvalidBcdValue";

		[TResourceKeyString]
		public const string SInvalidFormatType = "Elrevia.Vcl.DBConsts:SInvalidFormatType";

		[TResourceKeyString]
		public const string SCouldNotParseTimeStamp = "Elrevia.Vcl.DBConsts:SCouldNotParseTimeStamp";

		[TResourceKeyString]
		public const string SInvalidSqlTimeStamp = "Elrevia.Vcl.DBConsts:SInvalidSqlTimeStamp";

		[TResourceKeyString]
		public const string SDeleteRecordQuestion = "Elrevia.Vcl.DBConsts:SDeleteRecordQuestion";

		[TResourceKeyString]
		public const string SDeleteMultipleRecordsQuestion = "Elrevia.Vcl.DBConsts:SDeleteMultipleRecordsQuestion";

		[TResourceKeyString]
		public const string STooManyColumns = "Elrevia.Vcl.DBConsts:STooManyColumns";

		[TResourceKeyString]
		public const string SSkip = "Elrevia.Vcl.DBConsts:SSkip";

		[TResourceKeyString]
		public const string SAbort = "Elrevia.Vcl.DBConsts:SAbort";

		[TResourceKeyString]
		public const string SMerge = "Elrevia.Vcl.DBConsts:SMerge";

		[TResourceKeyString]
		public const string SCorrect = "Elrevia.Vcl.DBConsts:SCorrect";

		[TResourceKeyString]
		public const string SCancel = "Elrevia.Vcl.DBConsts:SCancel";

		[TResourceKeyString]
		public const string SRefresh = "Elrevia.Vcl.DBConsts:SRefresh";

		[TResourceKeyString]
		public const string SModified = "Elrevia.Vcl.DBConsts:SModified";

		[TResourceKeyString]
		public const string SInserted = "Elrevia.Vcl.DBConsts:SInserted";

		[TResourceKeyString]
		public const string SDeleted = "Elrevia.Vcl.DBConsts:SDeleted";

		[TResourceKeyString]
		public const string SCaption = "Elrevia.Vcl.DBConsts:SCaption";

		[TResourceKeyString]
		public const string SUnchanged = "Elrevia.Vcl.DBConsts:SUnchanged";

		[TResourceKeyString]
		public const string SBinary = "Elrevia.Vcl.DBConsts:SBinary";

		[TResourceKeyString]
		public const string SAdt = "Elrevia.Vcl.DBConsts:SAdt";

		[TResourceKeyString]
		public const string SArray = "Elrevia.Vcl.DBConsts:SArray";

		[TResourceKeyString]
		public const string SFieldName = "Elrevia.Vcl.DBConsts:SFieldName";

		[TResourceKeyString]
		public const string SOriginal = "Elrevia.Vcl.DBConsts:SOriginal";

		[TResourceKeyString]
		public const string SConflict = "Elrevia.Vcl.DBConsts:SConflict";

		[TResourceKeyString]
		public const string SValue = "Elrevia.Vcl.DBConsts:SValue";

		[TResourceKeyString]
		public const string SNoData = "Elrevia.Vcl.DBConsts:SNoData";

		[TResourceKeyString]
		public const string SNew = "Elrevia.Vcl.DBConsts:SNew";

		[TResourceKeyString]
		public const string SBufferNotBCD = "Elrevia.Vcl.DBConsts:SBufferNotBCD";

		/// <summary>
		/// Empty on purpose. Calling it from outside forces the static constructor to have run.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public static void InitializeDbConsts()
		{
		}

		/// <summary>
		/// The runtime bootstrap runs first, then the System unit, and only then this unit's own
		/// initializer. Running this type's constructor from inside itself returns without
		/// re-entering.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		static DBConsts()
		{
			Bootstrap.RuntimeInitializer.Initialize();
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.DBConsts).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
			Elrevia.Vcl.Units.DBConsts.InitializeDbConsts();
		}
	}
}
