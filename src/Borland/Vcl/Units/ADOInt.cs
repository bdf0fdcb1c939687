namespace Borland.Vcl.Units{using System;using System.Runtime.CompilerServices;
/// <summary>
/// Holds the database-access constants and two prepared variant values; no member needs an
/// instance, and every constant is compiled into its callers, so changing a value takes effect only
/// after the callers are rebuilt.
/// </summary>
public sealed class ADOInt{
/// <summary>
/// Filled once by the static constructor, but the field is public and not readonly, so any caller
/// can overwrite it for everyone.
/// </summary>
public static TOleVarData NullVariantData;
/// <summary>
/// Filled once by the static constructor, and writable by any caller in the same way as
/// NullVariantData.
/// </summary>
public static TOleVarData EmptyParamData;

public ADOInt(){
}

/// <summary>
/// Identifiers are kept as braced strings; they must be parsed into a Guid before being used as
/// one.
/// </summary>
public const string LIBID_ADODB="{00000201-0000-0010-8000-00AA006D2EA4}";
public const string CLASS_Connection="{00000514-0000-0010-8000-00AA006D2EA4}";
public const string CLASS_Command="{00000507-0000-0010-8000-00AA006D2EA4}";
public const string CLASS_Recordset="{00000535-0000-0010-8000-00AA006D2EA4}";
public const string CLASS_Parameter="{0000050B-0000-0010-8000-00AA006D2EA4}";
public const string CLASS_DataSpace="{BD96C556-65A3-11D0-983A-00C04FC29E36}";
public const string CLASS_DataFactory="{9381D8F5-0288-11D0-9501-00AA00B911A5}";
public const string IID__Collection="{00000512-0000-0010-8000-00AA006D2EA4}";
public const string IID__DynaCollection="{00000513-0000-0010-8000-00AA006D2EA4}";
public const string IID__ADO="{00000534-0000-0010-8000-00AA006D2EA4}";
public const string IID_Properties="{00000504-0000-0010-8000-00AA006D2EA4}";
public const string IID_Property_="{00000503-0000-0010-8000-00AA006D2EA4}";
public const string IID_Error="{00000500-0000-0010-8000-00AA006D2EA4}";
public const string IID_Errors="{00000501-0000-0010-8000-00AA006D2EA4}";
public const string IID_Command15="{00000508-0000-0010-8000-00AA006D2EA4}";
public const string IID_Connection15="{00000515-0000-0010-8000-00AA006D2EA4}";
public const string IID__Connection="{00000550-0000-0010-8000-00AA006D2EA4}";
public const string IID_Recordset15="{0000050E-0000-0010-8000-00AA006D2EA4}";
public const string IID_Recordset20="{0000054F-0000-0010-8000-00AA006D2EA4}";
public const string IID__Recordset="{00000555-0000-0010-8000-00AA006D2EA4}";
public const string IID_Fields15="{00000506-0000-0010-8000-00AA006D2EA4}";
public const string IID_Fields="{0000054D-0000-0010-8000-00AA006D2EA4}";
public const string IID_Field="{0000054C-0000-0010-8000-00AA006D2EA4}";
public const string IID__Parameter="{0000050C-0000-0010-8000-00AA006D2EA4}";
public const string IID_Parameters="{0000050D-0000-0010-8000-00AA006D2EA4}";
public const string IID__Command="{0000054E-0000-0010-8000-00AA006D2EA4}";
public const string IID_ConnectionEventsVt="{00000402-0000-0010-8000-00AA006D2EA4}";
public const string DIID_ConnectionEvents="{00000400-0000-0010-8000-00AA006D2EA4}";
public const string IID_RecordsetEventsVt="{00000403-0000-0010-8000-00AA006D2EA4}";
public const string DIID_RecordsetEvents="{00000266-0000-0010-8000-00AA006D2EA4}";
public const string IID_ADOConnectionConstruction15="{00000516-0000-0010-8000-00AA006D2EA4}";
public const string IID_ADOConnectionConstruction="{00000551-0000-0010-8000-00AA006D2EA4}";
public const string IID_ADOCommandConstruction="{00000517-0000-0010-8000-00AA006D2EA4}";
public const string IID_ADORecordsetConstruction="{00000283-0000-0010-8000-00AA006D2EA4}";
public const string IID_Field15="{00000505-0000-0010-8000-00AA006D2EA4}";
public const string IID_IDataspace="{BD96C556-65A3-11D0-983A-00C04FC29E34}";
/// <summary>
/// Each prefix already ends in '=', so a value is appended with no separator.
/// </summary>
public const string CT_USERID="USER ID=";
public const string CT_PROVIDER="PROVIDER=";
public const string CT_FILENAME="FILE NAME=";
/// <summary>
/// 4294967295 is uint.MaxValue, the unsigned form of -1; cast to int it reads back as -1.
/// </summary>
public const uint adOpenUnspecified=4294967295u;
public const byte adOpenForwardOnly=0;
public const byte adOpenKeyset=1;
public const byte adOpenDynamic=2;
public const byte adOpenStatic=3;
/// <summary>
/// Capability values are single bits or bit sets and are meant to be combined.
/// </summary>
public const ushort adHoldRecords=256;
public const ushort adMovePrevious=512;
/// <summary>
/// 16778240 = 16777216 + 1024, two bits at once; a support test must check that both bits are set,
/// not just that the result is nonzero.
/// </summary>
public const uint adAddNew=16778240u;
public const uint adDelete=16779264u;
public const uint adUpdate=16809984u;
public const ushort adBookmark=8192;
public const ushort adApproxPosition=16384;
public const uint adUpdateBatch=65536u;
public const uint adResync=131072u;
public const uint adNotify=262144u;
public const uint adFind=524288u;
public const uint adSeek=4194304u;
public const uint adIndex=8388608u;
public const uint adLockUnspecified=4294967295u;
public const byte adLockReadOnly=1;
public const byte adLockPessimistic=2;
public const byte adLockOptimistic=3;
public const byte adLockBatchOptimistic=4;
public const uint adOptionUnspecified=4294967295u;
public const byte adAsyncExecute=16;
public const byte adAsyncFetch=32;
public const byte adAsyncFetchNonBlocking=64;
public const byte adExecuteNoRecords=128;
public const uint adConnectUnspecified=4294967295u;
public const byte adAsyncConnect=16;
/// <summary>
/// Closed is 0, so it can only be tested by equality; the other states are bits, e.g. open and
/// executing gives 1 | 4 = 5.
/// </summary>
public const byte adStateClosed=0;
public const byte adStateOpen=1;
public const byte adStateConnecting=2;
public const byte adStateExecuting=4;
public const byte adStateFetching=8;
public const byte adUseNone=1;
public const byte adUseServer=2;
public const byte adUseClient=3;
/// <summary>
/// Same value as adUseClient, so a switch cannot carry both as case labels.
/// </summary>
public const byte adUseClientBatch=3;
/// <summary>
/// Type codes are plain values, not bits, and must not be OR-ed together.
/// </summary>
public const byte adEmpty=0;
public const byte adTinyInt=16;
public const byte adSmallInt=2;
public const byte adInteger=3;
public const byte adBigInt=20;
public const byte adUnsignedTinyInt=17;
public const byte adUnsignedSmallInt=18;
public const byte adUnsignedInt=19;
public const byte adUnsignedBigInt=21;
public const byte adSingle=4;
public const byte adDouble=5;
public const byte adCurrency=6;
public const byte adDecimal=14;
public const byte adNumeric=131;
public const byte adBoolean=11;
public const byte adError=10;
public const byte adUserDefined=132;
public const byte adVariant=12;
public const byte adIDispatch=9;
public const byte adIUnknown=13;
public const byte adGUID=72;
public const byte adDate=7;
public const byte adDBDate=133;
public const byte adDBTime=134;
public const byte adDBTimeStamp=135;
public const byte adBSTR=8;
public const byte adChar=129;
public const byte adVarChar=200;
public const byte adLongVarChar=201;
public const byte adWChar=130;
public const byte adVarWChar=202;
public const byte adLongVarWChar=203;
public const byte adBinary=128;
public const byte adVarBinary=204;
public const byte adLongVarBinary=205;
public const byte adChapter=136;
public const byte adFileTime=64;
public const byte adDBFileTime=137;
public const byte adPropVariant=138;
public const byte adVarNumeric=139;
/// <summary>
/// -1 as unsigned; the remaining field attributes are single bits.
/// </summary>
public const uint adFldUnspecified=4294967295u;
public const byte adFldMayDefer=2;
public const byte adFldUpdatable=4;
public const byte adFldUnknownUpdatable=8;
public const byte adFldFixed=16;
public const byte adFldIsNullable=32;
public const byte adFldMayBeNull=64;
public const byte adFldLong=128;
public const ushort adFldRowID=256;
public const ushort adFldRowVersion=512;
public const ushort adFldCacheDeferred=4096;
public const ushort adFldNegativeScale=16384;
public const ushort adFldKeyColumn=32768;
public const byte adEditNone=0;
public const byte adEditInProgress=1;
public const byte adEditAdd=2;
public const byte adEditDelete=4;
/// <summary>
/// adRecOK is 0, so it is tested by equality; the other statuses are bits that can be set together.
/// </summary>
public const byte adRecOK=0;
public const byte adRecNew=1;
public const byte adRecModified=2;
public const byte adRecDeleted=4;
public const byte adRecUnmodified=8;
public const byte adRecInvalid=16;
public const byte adRecMultipleChanges=64;
public const byte adRecPendingChanges=128;
public const ushort adRecCanceled=256;
public const ushort adRecCantRelease=1024;
public const ushort adRecConcurrencyViolation=2048;
public const ushort adRecIntegrityViolation=4096;
public const ushort adRecMaxChangesExceeded=8192;
public const ushort adRecObjectOpen=16384;
public const ushort adRecOutOfMemory=32768;
public const uint adRecPermissionDenied=65536u;
public const uint adRecSchemaViolation=131072u;
public const uint adRecDBDeleted=262144u;
/// <summary>
/// Means -1, as do the other 4294967295 values.
/// </summary>
public const uint adGetRowsRest=4294967295u;
public const uint adPosUnknown=4294967295u;
/// <summary>
/// -2 and -3 as unsigned, one and two below the -1 of adPosUnknown.
/// </summary>
public const uint adPosBOF=4294967294u;
public const uint adPosEOF=4294967293u;
public const byte adBookmarkCurrent=0;
public const byte adBookmarkFirst=1;
public const byte adBookmarkLast=2;
public const byte adMarshalAll=0;
public const byte adMarshalModifiedOnly=1;
public const byte adAffectCurrent=1;
public const byte adAffectGroup=2;
public const byte adAffectAll=3;
public const byte adAffectAllChapters=4;
public const byte adResyncUnderlyingValues=1;
public const byte adResyncAllValues=2;
public const byte adCompareLessThan=0;
public const byte adCompareEqual=1;
public const byte adCompareGreaterThan=2;
public const byte adCompareNotEqual=3;
public const byte adCompareNotComparable=4;
public const byte adFilterNone=0;
public const byte adFilterPendingRecords=1;
public const byte adFilterAffectedRecords=2;
public const byte adFilterFetchedRecords=3;
public const byte adFilterPredicate=4;
public const byte adFilterConflictingRecords=5;
public const byte adSearchForward=1;
/// <summary>
/// -1 against adSearchForward's 1, so the sign gives the direction.
/// </summary>
public const uint adSearchBackward=4294967295u;
public const byte adPersistADTG=0;
public const byte adPersistXML=1;
public const byte adClipString=2;
public const byte adPromptAlways=1;
public const byte adPromptComplete=2;
public const byte adPromptCompleteRequired=3;
public const byte adPromptNever=4;
public const byte adModeUnknown=0;
public const byte adModeRead=1;
public const byte adModeWrite=2;
public const byte adModeReadWrite=3;
public const byte adModeShareDenyRead=4;
public const byte adModeShareDenyWrite=8;
/// <summary>
/// 12 = 4 | 8, both share-deny bits together.
/// </summary>
public const byte adModeShareExclusive=12;
public const byte adModeShareDenyNone=16;
public const uint adXactUnspecified=4294967295u;
public const byte adXactChaos=16;
/// <summary>
/// Several isolation names share a value: Browse equals ReadUncommitted, CursorStability equals
/// ReadCommitted, and 1048576 is used by Serializable, Isolated and SyncPhaseOne, so a bit test
/// cannot tell these apart.
/// </summary>
public const ushort adXactReadUncommitted=256;
public const ushort adXactBrowse=256;
public const ushort adXactCursorStability=4096;
public const ushort adXactReadCommitted=4096;
public const uint adXactRepeatableRead=65536u;
public const uint adXactSerializable=1048576u;
public const uint adXactIsolated=1048576u;
public const uint adXactCommitRetaining=131072u;
public const uint adXactAbortRetaining=262144u;
public const uint adXactAsyncPhaseOne=524288u;
public const uint adXactSyncPhaseOne=1048576u;
public const byte adPropNotSupported=0;
public const byte adPropRequired=1;
public const byte adPropOptional=2;
public const ushort adPropRead=512;
public const ushort adPropWrite=1024;
/// <summary>
/// Error numbers all lie between 3001 and 3716 and fit in a ushort.
/// </summary>
public const ushort adErrInvalidArgument=3001;
public const ushort adErrNoCurrentRecord=3021;
public const ushort adErrIllegalOperation=3219;
public const ushort adErrInTransaction=3246;
public const ushort adErrFeatureNotAvailable=3251;
public const ushort adErrItemNotFound=3265;
public const ushort adErrObjectInCollection=3367;
public const ushort adErrObjectNotSet=3420;
public const ushort adErrDataConversion=3421;
public const ushort adErrObjectClosed=3704;
public const ushort adErrObjectOpen=3705;
public const ushort adErrProviderNotFound=3706;
public const ushort adErrBoundToCommand=3707;
public const ushort adErrInvalidParamInfo=3708;
public const ushort adErrInvalidConnection=3709;
public const ushort adErrNotReentrant=3710;
public const ushort adErrStillExecuting=3711;
public const ushort adErrOperationCancelled=3712;
public const ushort adErrStillConnecting=3713;
public const ushort adErrNotExecuting=3715;
public const ushort adErrUnsafeOperation=3716;
public const byte adParamSigned=16;
public const byte adParamNullable=64;
public const byte adParamLong=128;
public const byte adParamUnknown=0;
public const byte adParamInput=1;
public const byte adParamOutput=2;
public const byte adParamInputOutput=3;
public const byte adParamReturnValue=4;
/// <summary>
/// Text, Table, StoredProc and Unknown are 1, 2, 4 and 8; File and TableDirect are higher bits at
/// 256 and 512.
/// </summary>
public const uint adCmdUnspecified=4294967295u;
public const byte adCmdUnknown=8;
public const byte adCmdText=1;
public const byte adCmdTable=2;
public const byte adCmdStoredProc=4;
public const ushort adCmdFile=256;
public const ushort adCmdTableDirect=512;
public const byte adStatusOK=1;
public const byte adStatusErrorsOccurred=2;
public const byte adStatusCantDeny=3;
public const byte adStatusCancel=4;
public const byte adStatusUnwantedEvent=5;
public const byte adRsnAddNew=1;
public const byte adRsnDelete=2;
public const byte adRsnUpdate=3;
public const byte adRsnUndoUpdate=4;
public const byte adRsnUndoAddNew=5;
public const byte adRsnUndoDelete=6;
public const byte adRsnRequery=7;
public const byte adRsnResynch=8;
public const byte adRsnClose=9;
public const byte adRsnMove=10;
public const byte adRsnFirstChange=11;
public const byte adRsnMoveFirst=12;
public const byte adRsnMoveNext=13;
public const byte adRsnMovePrevious=14;
public const byte adRsnMoveLast=15;
/// <summary>
/// -1 as unsigned; the other schema values run from 0 through 39 with no gaps.
/// </summary>
public const uint adSchemaProviderSpecific=4294967295u;
public const byte adSchemaAsserts=0;
public const byte adSchemaCatalogs=1;
public const byte adSchemaCharacterSets=2;
public const byte adSchemaCollations=3;
public const byte adSchemaColumns=4;
public const byte adSchemaCheckConstraints=5;
public const byte adSchemaConstraintColumnUsage=6;
public const byte adSchemaConstraintTableUsage=7;
public const byte adSchemaKeyColumnUsage=8;
public const byte adSchemaReferentialConstraints=9;
public const byte adSchemaTableConstraints=10;
public const byte adSchemaColumnsDomainUsage=11;
public const byte adSchemaIndexes=12;
public const byte adSchemaColumnPrivileges=13;
public const byte adSchemaTablePrivileges=14;
public const byte adSchemaUsagePrivileges=15;
public const byte adSchemaProcedures=16;
public const byte adSchemaSchemata=17;
public const byte adSchemaSQLLanguages=18;
public const byte adSchemaStatistics=19;
public const byte adSchemaTables=20;
public const byte adSchemaTranslations=21;
public const byte adSchemaProviderTypes=22;
public const byte adSchemaViews=23;
public const byte adSchemaViewColumnUsage=24;
public const byte adSchemaViewTableUsage=25;
public const byte adSchemaProcedureParameters=26;
public const byte adSchemaForeignKeys=27;
public const byte adSchemaPrimaryKeys=28;
public const byte adSchemaProcedureColumns=29;
public const byte adSchemaDBInfoKeywords=30;
public const byte adSchemaDBInfoLiterals=31;
public const byte adSchemaCubes=32;
public const byte adSchemaDimensions=33;
public const byte adSchemaHierarchies=34;
public const byte adSchemaLevels=35;
public const byte adSchemaMeasures=36;
public const byte adSchemaProperties=37;
public const byte adSchemaMembers=38;
public const byte adSchemaTrustees=39;
public const byte adSeekFirstEQ=1;
public const byte adSeekLastEQ=2;
public const byte adSeekAfterEQ=4;
public const byte adSeekAfter=8;
public const byte adSeekBeforeEQ=16;
public const byte adSeekBefore=32;
public const byte adCriteriaKey=0;
public const byte adCriteriaAllCols=1;
public const byte adCriteriaUpdCols=2;
public const byte adCriteriaTimeStamp=3;
public const byte adPriorityLowest=1;
public const byte adPriorityBelowNormal=2;
public const byte adPriorityNormal=3;
public const byte adPriorityAboveNormal=4;
public const byte adPriorityHighest=5;
public const byte adResyncNone=0;
public const byte adResyncAutoIncrement=1;
public const byte adResyncConflicts=2;
public const byte adResyncUpdates=4;
public const byte adResyncInserts=8;
/// <summary>
/// 15 = 1 | 2 | 4 | 8, every other resync bit together.
/// </summary>
public const byte adResyncAll=15;
public const byte adRecalcUpFront=0;
public const byte adRecalcAlways=1;

/// <summary>
/// Runs the runtime bootstrap first. Calling RunClassConstructor on this same type from inside its
/// own static constructor returns at once on the running thread, so this does not recurse.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]static ADOInt(){global::Bootstrap.RuntimeInitializer.Initialize();RuntimeHelpers.RunClassConstructor(typeof(ADOInt).TypeHandle);
// default() zeroes the whole struct; only the two fields below are given values.
TOleVarData nullData=default(TOleVarData);
nullData.Reserved1=1L;
nullData.Reserved2=0L;
NullVariantData=nullData;
// Built the same way as the null value, from a zeroed struct with both fields set explicitly.
TOleVarData emptyParam=default(TOleVarData);
emptyParam.Reserved1=10L;
emptyParam.Reserved2=2147614724L;
EmptyParamData=emptyParam;
// The dependency units are started after both variant values are stored, so a dependency that
// reads them during its own startup finds them filled in.
RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(global::Interop.NativeMethods).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(global::ComInterop.OleNativeMethods).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(Variants).TypeHandle);
// The per-unit hook runs last, after all dependencies have started.
RuntimeHelpers.RunClassConstructor(typeof(ComObj).TypeHandle);InitializeAdoInt();}
/// <summary>
/// Currently empty; calling it triggers the static constructor if it has not run yet.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]public static void InitializeAdoInt(){}
}
}
