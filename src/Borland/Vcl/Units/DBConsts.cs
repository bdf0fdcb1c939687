using System.Runtime.CompilerServices;
using Borland.Delphi;

namespace Borland.Vcl.Units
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
		public const string SInvalidFieldSize = "Borland.Vcl.DBConsts:SInvalidFieldSize";

		[TResourceKeyString]
		public const string SInvalidFieldKind = "Borland.Vcl.DBConsts:SInvalidFieldKind";

		[TResourceKeyString]
		public const string SInvalidFieldRegistration = "Borland.Vcl.DBConsts:SInvalidFieldRegistration";

		[TResourceKeyString]
		public const string SUnknownFieldType = "Borland.Vcl.DBConsts:SUnknownFieldType";

		[TResourceKeyString]
		public const string SFieldNameMissing = "Borland.Vcl.DBConsts:SFieldNameMissing";

		[TResourceKeyString]
		public const string SDuplicateFieldName = "Borland.Vcl.DBConsts:SDuplicateFieldName";

		[TResourceKeyString]
		public const string SFieldNotFound = "Borland.Vcl.DBConsts:SFieldNotFound";

		[TResourceKeyString]
		public const string SFieldAccessError = "Borland.Vcl.DBConsts:SFieldAccessError";

		[TResourceKeyString]
		public const string SFieldValueError = "Borland.Vcl.DBConsts:SFieldValueError";

		[TResourceKeyString]
		public const string SFieldRangeError = "Borland.Vcl.DBConsts:SFieldRangeError";

		[TResourceKeyString]
		public const string SBcdFieldRangeError = "Borland.Vcl.DBConsts:SBcdFieldRangeError";

		[TResourceKeyString]
		public const string SInvalidIntegerValue = "Borland.Vcl.DBConsts:SInvalidIntegerValue";

		[TResourceKeyString]
		public const string SInvalidBoolValue = "Borland.Vcl.DBConsts:SInvalidBoolValue";

		[TResourceKeyString]
		public const string SInvalidFloatValue = "Borland.Vcl.DBConsts:SInvalidFloatValue";

		[TResourceKeyString]
		public const string SFieldTypeMismatch = "Borland.Vcl.DBConsts:SFieldTypeMismatch";

		[TResourceKeyString]
		public const string SFieldSizeMismatch = "Borland.Vcl.DBConsts:SFieldSizeMismatch";

		[TResourceKeyString]
		public const string SInvalidVarByteArray = "Borland.Vcl.DBConsts:SInvalidVarByteArray";

		[TResourceKeyString]
		public const string SFieldOutOfRange = "Borland.Vcl.DBConsts:SFieldOutOfRange";

		[TResourceKeyString]
		public const string SCantAdjustPrecision = "Borland.Vcl.DBConsts:SCantAdjustPrecision";

		[TResourceKeyString]
		public const string SFieldRequired = "Borland.Vcl.DBConsts:SFieldRequired";

		[TResourceKeyString]
		public const string SDataSetMissing = "Borland.Vcl.DBConsts:SDataSetMissing";

		[TResourceKeyString]
		public const string SInvalidCalcType = "Borland.Vcl.DBConsts:SInvalidCalcType";

		[TResourceKeyString]
		public const string SFieldReadOnly = "Borland.Vcl.DBConsts:SFieldReadOnly";

		[TResourceKeyString]
		public const string SFieldIndexError = "Borland.Vcl.DBConsts:SFieldIndexError";

		[TResourceKeyString]
		public const string SNoFieldIndexes = "Borland.Vcl.DBConsts:SNoFieldIndexes";

		[TResourceKeyString]
		public const string SNotIndexField = "Borland.Vcl.DBConsts:SNotIndexField";

		[TResourceKeyString]
		public const string SIndexFieldMissing = "Borland.Vcl.DBConsts:SIndexFieldMissing";

		[TResourceKeyString]
		public const string SDuplicateIndexName = "Borland.Vcl.DBConsts:SDuplicateIndexName";

		[TResourceKeyString]
		public const string SNoIndexForFields = "Borland.Vcl.DBConsts:SNoIndexForFields";

		[TResourceKeyString]
		public const string SIndexNotFound = "Borland.Vcl.DBConsts:SIndexNotFound";

		[TResourceKeyString]
		public const string SDuplicateName = "Borland.Vcl.DBConsts:SDuplicateName";

		[TResourceKeyString]
		public const string SCircularDataLink = "Borland.Vcl.DBConsts:SCircularDataLink";

		[TResourceKeyString]
		public const string SLookupInfoError = "Borland.Vcl.DBConsts:SLookupInfoError";

		[TResourceKeyString]
		public const string SNewLookupFieldCaption = "Borland.Vcl.DBConsts:SNewLookupFieldCaption";

		[TResourceKeyString]
		public const string SDataSourceChange = "Borland.Vcl.DBConsts:SDataSourceChange";

		[TResourceKeyString]
		public const string SNoNestedMasterSource = "Borland.Vcl.DBConsts:SNoNestedMasterSource";

		[TResourceKeyString]
		public const string SDataSetOpen = "Borland.Vcl.DBConsts:SDataSetOpen";

		[TResourceKeyString]
		public const string SNotEditing = "Borland.Vcl.DBConsts:SNotEditing";

		[TResourceKeyString]
		public const string SDataSetClosed = "Borland.Vcl.DBConsts:SDataSetClosed";

		[TResourceKeyString]
		public const string SDataSetEmpty = "Borland.Vcl.DBConsts:SDataSetEmpty";

		[TResourceKeyString]
		public const string SDataSetReadOnly = "Borland.Vcl.DBConsts:SDataSetReadOnly";

		[TResourceKeyString]
		public const string SNestedDataSetClass = "Borland.Vcl.DBConsts:SNestedDataSetClass";

		/// <summary>
		/// The keys with the SExpr prefix are contiguous from here through SExprEmptyInList, apart
		/// from SExprNoAggOnCalcs, which sits further down.
		/// </summary>
		[TResourceKeyString]
		public const string SExprTermination = "Borland.Vcl.DBConsts:SExprTermination";

		[TResourceKeyString]
		public const string SExprNameError = "Borland.Vcl.DBConsts:SExprNameError";

		[TResourceKeyString]
		public const string SExprStringError = "Borland.Vcl.DBConsts:SExprStringError";

		[TResourceKeyString]
		public const string SExprInvalidChar = "Borland.Vcl.DBConsts:SExprInvalidChar";

		[TResourceKeyString]
		public const string SExprNoLParen = "Borland.Vcl.DBConsts:SExprNoLParen";

		[TResourceKeyString]
		public const string SExprNoRParen = "Borland.Vcl.DBConsts:SExprNoRParen";

		[TResourceKeyString]
		public const string SExprNoRParenOrComma = "Borland.Vcl.DBConsts:SExprNoRParenOrComma";

		[TResourceKeyString]
		public const string SExprExpected = "Borland.Vcl.DBConsts:SExprExpected";

		[TResourceKeyString]
		public const string SExprBadField = "Borland.Vcl.DBConsts:SExprBadField";

		[TResourceKeyString]
		public const string SExprBadNullTest = "Borland.Vcl.DBConsts:SExprBadNullTest";

		[TResourceKeyString]
		public const string SExprRangeError = "Borland.Vcl.DBConsts:SExprRangeError";

		[TResourceKeyString]
		public const string SExprNotBoolean = "Borland.Vcl.DBConsts:SExprNotBoolean";

		[TResourceKeyString]
		public const string SExprIncorrect = "Borland.Vcl.DBConsts:SExprIncorrect";

		[TResourceKeyString]
		public const string SExprNothing = "Borland.Vcl.DBConsts:SExprNothing";

		[TResourceKeyString]
		public const string SExprTypeMis = "Borland.Vcl.DBConsts:SExprTypeMis";

		[TResourceKeyString]
		public const string SExprBadScope = "Borland.Vcl.DBConsts:SExprBadScope";

		[TResourceKeyString]
		public const string SExprNoArith = "Borland.Vcl.DBConsts:SExprNoArith";

		[TResourceKeyString]
		public const string SExprNotAgg = "Borland.Vcl.DBConsts:SExprNotAgg";

		[TResourceKeyString]
		public const string SExprBadConst = "Borland.Vcl.DBConsts:SExprBadConst";

		[TResourceKeyString]
		public const string SExprNoAggFilter = "Borland.Vcl.DBConsts:SExprNoAggFilter";

		[TResourceKeyString]
		public const string SExprEmptyInList = "Borland.Vcl.DBConsts:SExprEmptyInList";

		[TResourceKeyString]
		public const string SInvalidKeywordUse = "Borland.Vcl.DBConsts:SInvalidKeywordUse";

		/// <summary>
		/// STextFalse and STextTrue are a pair and should be changed together.
		/// </summary>
		[TResourceKeyString]
		public const string STextFalse = "Borland.Vcl.DBConsts:STextFalse";

		[TResourceKeyString]
		public const string STextTrue = "Borland.Vcl.DBConsts:STextTrue";

		[TResourceKeyString]
		public const string SParameterNotFound = "Borland.Vcl.DBConsts:SParameterNotFound";

		[TResourceKeyString]
		public const string SInvalidVersion = "Borland.Vcl.DBConsts:SInvalidVersion";

		[TResourceKeyString]
		public const string SParamTooBig = "Borland.Vcl.DBConsts:SParamTooBig";

		[TResourceKeyString]
		public const string SBadFieldType = "Borland.Vcl.DBConsts:SBadFieldType";

		[TResourceKeyString]
		public const string SAggActive = "Borland.Vcl.DBConsts:SAggActive";

		[TResourceKeyString]
		public const string SProviderSQLNotSupported = "Borland.Vcl.DBConsts:SProviderSQLNotSupported";

		[TResourceKeyString]
		public const string SProviderExecuteNotSupported = "Borland.Vcl.DBConsts:SProviderExecuteNotSupported";

		[TResourceKeyString]
		public const string SExprNoAggOnCalcs = "Borland.Vcl.DBConsts:SExprNoAggOnCalcs";

		[TResourceKeyString]
		public const string SRecordChanged = "Borland.Vcl.DBConsts:SRecordChanged";

		[TResourceKeyString]
		public const string SDataSetUnidirectional = "Borland.Vcl.DBConsts:SDataSetUnidirectional";

		[TResourceKeyString]
		public const string SDataSetManaged = "Borland.Vcl.DBConsts:SDataSetManaged";

		[TResourceKeyString]
		public const string SUnassignedVar = "Borland.Vcl.DBConsts:SUnassignedVar";

		[TResourceKeyString]
		public const string SRecordNotFound = "Borland.Vcl.DBConsts:SRecordNotFound";

		[TResourceKeyString]
		public const string SFileNameBlank = "Borland.Vcl.DBConsts:SFileNameBlank";

		[TResourceKeyString]
		public const string SFieldNameTooLarge = "Borland.Vcl.DBConsts:SFieldNameTooLarge";

		[TResourceKeyString]
		public const string SBcdOverflow = "Borland.Vcl.DBConsts:SBcdOverflow";

		[TResourceKeyString]
		public const string SInvalidBcdValue = "Borland.Vcl.DBConsts:SInvalidBcdValue";

		[TResourceKeyString]
		public const string SInvalidFormatType = "Borland.Vcl.DBConsts:SInvalidFormatType";

		[TResourceKeyString]
		public const string SCouldNotParseTimeStamp = "Borland.Vcl.DBConsts:SCouldNotParseTimeStamp";

		[TResourceKeyString]
		public const string SInvalidSqlTimeStamp = "Borland.Vcl.DBConsts:SInvalidSqlTimeStamp";

		[TResourceKeyString]
		public const string SDeleteRecordQuestion = "Borland.Vcl.DBConsts:SDeleteRecordQuestion";

		[TResourceKeyString]
		public const string SDeleteMultipleRecordsQuestion = "Borland.Vcl.DBConsts:SDeleteMultipleRecordsQuestion";

		[TResourceKeyString]
		public const string STooManyColumns = "Borland.Vcl.DBConsts:STooManyColumns";

		[TResourceKeyString]
		public const string SSkip = "Borland.Vcl.DBConsts:SSkip";

		[TResourceKeyString]
		public const string SAbort = "Borland.Vcl.DBConsts:SAbort";

		[TResourceKeyString]
		public const string SMerge = "Borland.Vcl.DBConsts:SMerge";

		[TResourceKeyString]
		public const string SCorrect = "Borland.Vcl.DBConsts:SCorrect";

		[TResourceKeyString]
		public const string SCancel = "Borland.Vcl.DBConsts:SCancel";

		[TResourceKeyString]
		public const string SRefresh = "Borland.Vcl.DBConsts:SRefresh";

		[TResourceKeyString]
		public const string SModified = "Borland.Vcl.DBConsts:SModified";

		[TResourceKeyString]
		public const string SInserted = "Borland.Vcl.DBConsts:SInserted";

		[TResourceKeyString]
		public const string SDeleted = "Borland.Vcl.DBConsts:SDeleted";

		[TResourceKeyString]
		public const string SCaption = "Borland.Vcl.DBConsts:SCaption";

		[TResourceKeyString]
		public const string SUnchanged = "Borland.Vcl.DBConsts:SUnchanged";

		[TResourceKeyString]
		public const string SBinary = "Borland.Vcl.DBConsts:SBinary";

		[TResourceKeyString]
		public const string SAdt = "Borland.Vcl.DBConsts:SAdt";

		[TResourceKeyString]
		public const string SArray = "Borland.Vcl.DBConsts:SArray";

		[TResourceKeyString]
		public const string SFieldName = "Borland.Vcl.DBConsts:SFieldName";

		[TResourceKeyString]
		public const string SOriginal = "Borland.Vcl.DBConsts:SOriginal";

		[TResourceKeyString]
		public const string SConflict = "Borland.Vcl.DBConsts:SConflict";

		[TResourceKeyString]
		public const string SValue = "Borland.Vcl.DBConsts:SValue";

		[TResourceKeyString]
		public const string SNoData = "Borland.Vcl.DBConsts:SNoData";

		[TResourceKeyString]
		public const string SNew = "Borland.Vcl.DBConsts:SNew";

		[TResourceKeyString]
		public const string SBufferNotBCD = "Borland.Vcl.DBConsts:SBufferNotBCD";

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
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.DBConsts).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			Borland.Vcl.Units.DBConsts.InitializeDbConsts();
		}
	}
}
