namespace LorlaRel.Sys.Dao.Units {
#region uses

using System ;
using System.Runtime.CompilerServices ;
using Borland.Vcl ;
using System.Windows.Forms ;
using System.Drawing ;
using LorlaRel.NDK ;
using Borland.Vcl.Units; 

using Borland.Delphi ;
using Borland.Delphi.Units ;
using LorlaRel.NDK.Units ; 
#endregion

/// <summary>
///  Microsoft DAO Library constants and type library GUID's.
/// </summary>
public sealed class DaoLibrary
{

#region Unit variables

/// <summary>
///  DAO Version Info
/// </summary>
public const byte DAOMajorVersion = 5 ;

/// <summary>
///  DAO Version Info
/// </summary>
public const byte DAOMinorVersion = 0 ;

/// <summary>
///  Microsoft DAO Library Type Library GUID's
/// </summary>
public static Guid LIBID_DAO ;

/// <summary>
///  Microsoft DAO Library Type Library GUID's
/// </summary>
public static Guid IID__DAO ;

/// <summary>
///  Microsoft DAO Library Type Library GUID's
/// </summary>
public static Guid IID__DBEngine ;

/// <summary>
///  Microsoft DAO Library Type Library GUID's
/// </summary>
public static Guid IID__Collection ;

/// <summary>
///  Microsoft DAO Library Type Library GUID's
/// </summary>
public static Guid IID__DynaCollection ;

/// <summary>
///  Microsoft DAO Library Type Library GUID's
/// </summary>
public static Guid IID_Properties ;

/// <summary>
///  Microsoft DAO Library Type Library GUID's
/// </summary>
public static Guid IID_Property_ ;

/// <summary>
///  Microsoft DAO Library Type Library GUID's
/// </summary>
public static Guid IID_Workspaces ;

/// <summary>
///  Microsoft DAO Library Type Library GUID's
/// </summary>
public static Guid IID_Workspace ;

/// <summary>
///  Microsoft DAO Library Type Library GUID's
/// </summary>
public static Guid IID_Databases ;

/// <summary>
///  Microsoft DAO Library Type Library GUID's
/// </summary>
public static Guid IID_Database ;

/// <summary>
///  Microsoft DAO Library Type Library GUID's
/// </summary>
public static Guid IID_TableDefs ;

/// <summary>
///  Microsoft DAO Library Type Library GUID's
/// </summary>
public static Guid IID__TableDef ;

/// <summary>
///  Microsoft DAO Library Type Library GUID's
/// </summary>
public static Guid CLASS_TableDef ;

/// <summary>
///  Microsoft DAO Library Type Library GUID's
/// </summary>
public static Guid IID_Fields ;

/// <summary>
///  Microsoft DAO Library Type Library GUID's
/// </summary>
public static Guid IID__Field ;

/// <summary>
///  Microsoft DAO Library Type Library GUID's
/// </summary>
public static Guid CLASS_Field ;

/// <summary>
///  Microsoft DAO Library Type Library GUID's
/// </summary>
public static Guid IID_Indexes ;

/// <summary>
///  Microsoft DAO Library Type Library GUID's
/// </summary>
public static Guid IID__Index ;

/// <summary>
///  Microsoft DAO Library Type Library GUID's
/// </summary>
public static Guid CLASS_Index ;

/// <summary>
///  Microsoft DAO Library Type Library GUID's
/// </summary>
public static Guid IID_Recordset ;

/// <summary>
///  Microsoft DAO Library Type Library GUID's
/// </summary>
public static Guid IID__QueryDef ;

/// <summary>
///  Microsoft DAO Library Type Library GUID's
/// </summary>
public static Guid CLASS_QueryDef ;

/// <summary>
///  Microsoft DAO Library Type Library GUID's
/// </summary>
public static Guid IID_Parameters ;

/// <summary>
///  Microsoft DAO Library Type Library GUID's
/// </summary>
public static Guid IID_Parameter ;

/// <summary>
///  Microsoft DAO Library Type Library GUID's
/// </summary>
public static Guid IID_Connection ;

/// <summary>
///  Microsoft DAO Library Type Library GUID's
/// </summary>
public static Guid IID_QueryDefs ;

/// <summary>
///  Microsoft DAO Library Type Library GUID's
/// </summary>
public static Guid IID_Recordsets ;

/// <summary>
///  Microsoft DAO Library Type Library GUID's
/// </summary>
public static Guid IID_Relations ;

/// <summary>
///  Microsoft DAO Library Type Library GUID's
/// </summary>
public static Guid IID__Relation ;

/// <summary>
///  Microsoft DAO Library Type Library GUID's
/// </summary>
public static Guid CLASS_Relation ;

/// <summary>
///  Microsoft DAO Library Type Library GUID's
/// </summary>
public static Guid IID_Containers ;

/// <summary>
///  Microsoft DAO Library Type Library GUID's
/// </summary>
public static Guid IID_Container ;

/// <summary>
///  Microsoft DAO Library Type Library GUID's
/// </summary>
public static Guid IID_Documents ;

/// <summary>
///  Microsoft DAO Library Type Library GUID's
/// </summary>
public static Guid IID_Document ;

/// <summary>
///  Microsoft DAO Library Type Library GUID's
/// </summary>
public static Guid IID_Users ;

/// <summary>
///  Microsoft DAO Library Type Library GUID's
/// </summary>
public static Guid IID__User ;

/// <summary>
///  Microsoft DAO Library Type Library GUID's
/// </summary>
public static Guid CLASS_User ;

/// <summary>
///  Microsoft DAO Library Type Library GUID's
/// </summary>
public static Guid IID_Groups ;

/// <summary>
///  Microsoft DAO Library Type Library GUID's
/// </summary>
public static Guid IID__Group ;

/// <summary>
///  Microsoft DAO Library Type Library GUID's
/// </summary>
public static Guid CLASS_Group ;

/// <summary>
///  Microsoft DAO Library Type Library GUID's
/// </summary>
public static Guid IID_Connections ;

/// <summary>
///  Microsoft DAO Library Type Library GUID's
/// </summary>
public static Guid IID_Errors ;

/// <summary>
///  Microsoft DAO Library Type Library GUID's
/// </summary>
public static Guid IID_Error ;

/// <summary>
///  Microsoft DAO Library Type Library GUID's
/// </summary>
public const string CLASS_DBEngine = "{00000100-0000-0010-8000-00AA006D2EA4}" ;

/// <summary>
///  Microsoft DAO Library Type Library GUID's
/// </summary>
public static Guid CLASS_PrivDBEngine ;

/// <summary>
///  Microsoft DAO Library Type Library GUID's
/// </summary>
public static Guid IID_IndexFields ;


// CursorTypeEnum -------------------------------------------------------------

/// <summary>
///  Open Type Flags
/// </summary>
public const byte dbOpenTable = 1 ;


/// <summary>
///  Open Type Flags
/// </summary>
public const byte dbOpenDynaset = 2 ;


/// <summary>
///  Open Type Flags
/// </summary>
public const byte dbOpenSnapshot = 4 ;


/// <summary>
///  Open Type Flags
/// </summary>
public const byte dbOpenForwardOnly = 8 ;


/// <summary>
///  Open Type Flags
/// </summary>
public const byte dbOpenDynamic = 16 ;


// EditModeEnum ---------------------------------------------------------------

/// <summary>
///  Edit Flags
/// </summary>
public const byte dbEditNone = 0 ;


/// <summary>
///  Edit Flags
/// </summary>
public const byte dbEditInProgress = 1 ;


/// <summary>
///  Edit Flags
/// </summary>
public const byte dbEditAdd = 2 ;


/// <summary>
///  Locking Violation Flags
/// </summary>
public const byte dbDenyWrite = 1 ;


/// <summary>
///  Locking Violation Flags
/// </summary>
public const byte dbDenyRead = 2 ;


/// <summary>
///  Locking Violation Flags
/// </summary>
public const byte dbReadOnly = 4 ;


/// <summary>
///  Locking Violation Flags
/// </summary>
public const byte dbAppendOnly = 8 ;


/// <summary>
///  Locking Violation Flags
/// </summary>
public const byte dbInconsistent = 16 ;


/// <summary>
///  Locking Violation Flags
/// </summary>
public const byte dbConsistent = 32 ;


/// <summary>
///  Locking Violation Flags
/// </summary>
public const byte dbSQLPassThrough = 64 ;


/// <summary>
///  Execute Flags
/// </summary>
public const byte dbFailOnError = 128 ;


/// <summary>
///  Execute Flags
/// </summary>
public const ushort dbForwardOnly = 256 ;


/// <summary>
///  Execute Flags
/// </summary>
public const ushort dbSeeChanges = 512 ;


/// <summary>
///  Execute Flags
/// </summary>
public const ushort dbRunAsync = 1024 ;


/// <summary>
///  Execute Flags
/// </summary>
public const ushort dbExecDirect = 2048 ;


// LockTypeEnum ---------------------------------------------------------------

/// <summary>
///  Edit Flags
/// </summary>
public const byte dbPessimistic = 2 ;


/// <summary>
///  Edit Flags
/// </summary>
public const byte dbOptimistic = 3 ;


/// <summary>
///  Edit Flags
/// </summary>
public const byte dbOptimisticValue = 1 ;


/// <summary>
///  Edit Flags
/// </summary>
public const byte dbOptimisticBatch = 5 ;


/// <summary>
///  Property Flags
/// </summary>
public const byte dbCriteriaKey = 1 ;


/// <summary>
///  Property Flags
/// </summary>
public const byte dbCriteriaModValues = 2 ;


/// <summary>
///  Property Flags
/// </summary>
public const byte dbCriteriaAllCols = 4 ;


/// <summary>
///  Property Flags
/// </summary>
public const byte dbCriteriaTimestamp = 8 ;


/// <summary>
///  Property Flags
/// </summary>
public const byte dbCriteriaDeleteInsert = 16 ;


/// <summary>
///  Property Flags
/// </summary>
public const byte dbCriteriaUpdate = 32 ;


/// <summary>
///  Column Attribute Flags
/// </summary>
public const byte dbFixedField = 1 ;


/// <summary>
///  Column Attribute Flags
/// </summary>
public const byte dbVariableField = 2 ;


/// <summary>
///  Column Attribute Flags
/// </summary>
public const byte dbAutoIncrField = 16 ;


/// <summary>
///  Column Attribute Flags
/// </summary>
public const byte dbUpdatableField = 32 ;


/// <summary>
///  Column Attribute Flags
/// </summary>
public const ushort dbSystemField = 8192 ;


/// <summary>
///  Column Attribute Flags
/// </summary>
public const ushort dbHyperlinkField = 32768 ;


// SortOrder ------------------------------------------------------------------

/// <summary>
///  Column Attribute Flags
/// </summary>
public const byte dbDescending = 1 ;


// DAOFieldTypeEnum -----------------------------------------------------------

/// <summary>
///  Column Types
/// </summary>
public const byte dbBoolean = 1 ;


/// <summary>
///  Column Types
/// </summary>
public const byte dbByte = 2 ;


/// <summary>
///  Column Types
/// </summary>
public const byte dbInteger = 3 ;


/// <summary>
///  Column Types
/// </summary>
public const byte dbLong = 4 ;


/// <summary>
///  Column Types
/// </summary>
public const byte dbCurrency = 5 ;


/// <summary>
///  Column Types
/// </summary>
public const byte dbSingle = 6 ;


/// <summary>
///  Column Types
/// </summary>
public const byte dbDouble = 7 ;


/// <summary>
///  Column Types
/// </summary>
public const byte dbDate = 8 ;


/// <summary>
///  Column Types
/// </summary>
public const byte dbBinary = 9 ;


/// <summary>
///  Column Types
/// </summary>
public const byte dbText = 10 ;


/// <summary>
///  Column Types
/// </summary>
public const byte dbLongBinary = 11 ;


/// <summary>
///  Column Types
/// </summary>
public const byte dbMemo = 12 ;


/// <summary>
///  Column Types
/// </summary>
public const byte dbGUID = 15 ;


/// <summary>
///  Column Types
/// </summary>
public const byte dbBigInt = 16 ;


/// <summary>
///  Column Types
/// </summary>
public const byte dbVarBinary = 17 ;


/// <summary>
///  Column Types
/// </summary>
public const byte dbChar = 18 ;


/// <summary>
///  Column Types
/// </summary>
public const byte dbNumeric = 19 ;


/// <summary>
///  Column Types
/// </summary>
public const byte dbDecimal = 20 ;


/// <summary>
///  Column Types
/// </summary>
public const byte dbFloat = 21 ;


/// <summary>
///  Column Types
/// </summary>
public const byte dbTime = 22 ;


/// <summary>
///  Column Types
/// </summary>
public const byte dbTimeStamp = 23 ;


// RelationAttributeEnum ------------------------------------------------------

/// <summary>
///  Relation Attributes
/// </summary>
public const byte dbRelationUnique = 1 ;


/// <summary>
///  Relation Attributes
/// </summary>
public const byte dbRelationDontEnforce = 2 ;


/// <summary>
///  Relation Attributes
/// </summary>
public const byte dbRelationInherited = 4 ;


/// <summary>
///  Relation Attributes
/// </summary>
public const ushort dbRelationUpdateCascade = 256 ;


/// <summary>
///  Relation Attributes
/// </summary>
public const ushort dbRelationDeleteCascade = 4096 ;


/// <summary>
///  Relation Attributes
/// </summary>
public const uint dbRelationLeft = 16777216 ;


/// <summary>
///  Relation Attributes
/// </summary>
public const uint dbRelationRight = 33554432 ;


// DBAttachEnum ---------------------------------------------------------------

/// <summary>
///  Database Attributes
/// </summary>
public const uint dbAttachExclusive = 65536 ;


/// <summary>
///  Database Attributes
/// </summary>
public const uint dbAttachSavePWD = 131072 ;


/// <summary>
///  Table/Connection Attributes
/// </summary>
public const uint dbSystemObject = 2147483650 ;


/// <summary>
///  Database Attributes
/// </summary>
public const uint dbAttachedTable = 1073741824 ;


/// <summary>
///  Database Attributes
/// </summary>
public const uint dbAttachedODBC = 536870912 ;


/// <summary>
///  Table Attributes
/// </summary>
public const byte dbHiddenObject = 1 ;


// QueryDefTypeEnum -----------------------------------------------------------

/// <summary>
///  QueryDef Types
/// </summary>
public const byte dbQSelect = 0 ;


/// <summary>
///  QueryDef Types
/// </summary>
public const byte dbQProcedure = 224 ;


/// <summary>
///  QueryDef Types
/// </summary>
public const byte dbQAction = 240 ;


/// <summary>
///  QueryDef Types
/// </summary>
public const byte dbQCrosstab = 16 ;


/// <summary>
///  QueryDef Types
/// </summary>
public const byte dbQDelete = 32 ;


/// <summary>
///  QueryDef Types
/// </summary>
public const byte dbQUpdate = 48 ;


/// <summary>
///  QueryDef Types
/// </summary>
public const byte dbQAppend = 64 ;


/// <summary>
///  QueryDef Types
/// </summary>
public const byte dbQMakeTable = 80 ;


/// <summary>
///  QueryDef Types
/// </summary>
public const byte dbQDDL = 96 ;


/// <summary>
///  QueryDef Types
/// </summary>
public const byte dbQSQLPassThrough = 112 ;


/// <summary>
///  QueryDef Types
/// </summary>
public const byte dbQSetOperation = 128 ;


/// <summary>
///  QueryDef Types
/// </summary>
public const byte dbQSPTBulk = 144 ;

/// <summary>
/// Each QueryDef type value above is a multiple of 16, from 16 up to 240, so the low four bits stay
/// zero. This one is 10 × 16 = 160 and still fits in a byte.
/// </summary>
public const byte dbQCompound = 160 ;

/// <summary>
///  QueryDef Attributes
/// </summary>
public const byte dbQPrepare = 1 ;


/// <summary>
///  QueryDef Attributes
/// </summary>
public const byte dbQUnprepare = 2 ;


// DBVersionEnum --------------------------------------------------------------

/// <summary>
///  Database Create Flags
/// </summary>
public const byte dbVersion10 = 1 ;


/// <summary>
///  Database Flags
/// </summary>
public const byte dbEncrypt = 2 ;


/// <summary>
///  Database Open Flags
/// </summary>
public const byte dbDecrypt = 4 ;


/// <summary>
///  Database Create Flags
/// </summary>
public const byte dbVersion11 = 8 ;


/// <summary>
///  Database Create Flags
/// </summary>
public const byte dbVersion20 = 16 ;


/// <summary>
///  Database Create Flags
/// </summary>
public const byte dbVersion30 = 32 ;


/// <summary>
///  Database Create Flags
/// </summary>
public const byte dbVersion40 = 64 ;


// CollatingOrderEnum ---------------------------------------------------------

/// <summary>
///  Collating Orders
/// </summary>
public const ushort dbSortNeutral = 1024 ;


/// <summary>
///  Collating Orders
/// </summary>
public const ushort dbSortArabic = 1025 ;


/// <summary>
///  Collating Orders
/// </summary>
public const ushort dbSortCyrillic = 1049 ;


/// <summary>
///  Collating Orders
/// </summary>
public const ushort dbSortCzech = 1029 ;


/// <summary>
///  Collating Orders
/// </summary>
public const ushort dbSortDutch = 1043 ;


/// <summary>
///  Collating Orders
/// </summary>
public const ushort dbSortGeneral = 1033 ;


/// <summary>
///  Collating Orders
/// </summary>
public const ushort dbSortGreek = 1032 ;


/// <summary>
///  Collating Orders
/// </summary>
public const ushort dbSortHebrew = 1037 ;


/// <summary>
///  Collating Orders
/// </summary>
public const ushort dbSortHungarian = 1038 ;


/// <summary>
///  Collating Orders
/// </summary>
public const ushort dbSortIcelandic = 1039 ;


/// <summary>
///  Collating Orders
/// </summary>
public const ushort dbSortNorwdan = 1030 ;


/// <summary>
///  Collating Orders
/// </summary>
public const ushort dbSortPDXIntl = 1033 ;


/// <summary>
///  Collating Orders
/// </summary>
public const ushort dbSortPDXNor = 1030 ;


/// <summary>
///  Collating Orders
/// </summary>
public const ushort dbSortPDXSwe = 1053 ;


/// <summary>
///  Collating Orders
/// </summary>
public const ushort dbSortPolish = 1045 ;


/// <summary>
///  Collating Orders
/// </summary>
public const ushort dbSortSpanish = 1034 ;


/// <summary>
///  Collating Orders
/// </summary>
public const ushort dbSortSwedFin = 1053 ;


/// <summary>
///  Collating Orders
/// </summary>
public const ushort dbSortTurkish = 1055 ;


/// <summary>
///  Collating Orders
/// </summary>
public const ushort dbSortJapanese = 1041 ;


/// <summary>
///  Collating Orders
/// </summary>
public const ushort dbSortChineseSimplified = 2052 ;


/// <summary>
///  Collating Orders
/// </summary>
public const ushort dbSortChineseTraditional = 1028 ;


/// <summary>
///  Collating Orders
/// </summary>
public const ushort dbSortKorean = 1042 ;


/// <summary>
///  Collating Orders
/// </summary>
public const ushort dbSortThai = 1054 ;


/// <summary>
///  Collating Orders
/// </summary>
public const ushort dbSortSlovenian = 1060 ;


/// <summary>
///  Collating Orders
/// </summary>
public const uint dbSortUndefined = 4294967295 ;


/// <summary>
///  Workspace Types
/// </summary>
public const byte dbFreeLocks = 1 ;


/// <summary>
///  Sync Flags
/// </summary>
public const byte dbRefreshCache = 8 ;


// SecurityEnum ---------------------------------------------------------------

/// <summary>
///  Permission Constants
/// </summary>
public const byte dbSecNoAccess = 0 ;


/// <summary>
///  Permission Constants
/// </summary>
public const uint dbSecFullAccess = 1048575 ;


/// <summary>
///  Permission Constants
/// </summary>
public const uint dbSecDelete = 65536 ;


/// <summary>
///  Permission Constants
/// </summary>
public const uint dbSecReadSec = 131072 ;


/// <summary>
///  Permission Constants
/// </summary>
public const uint dbSecWriteSec = 262144 ;


/// <summary>
///  Permission Constants
/// </summary>
public const uint dbSecWriteOwner = 524288 ;


/// <summary>
///  Permission Constants
/// </summary>
public const byte dbSecDBCreate = 1 ;


/// <summary>
///  Permission Constants
/// </summary>
public const byte dbSecDBOpen = 2 ;


/// <summary>
///  Permission Constants
/// </summary>
public const byte dbSecDBExclusive = 4 ;


/// <summary>
///  Permission Constants
/// </summary>
public const byte dbSecDBAdmin = 8 ;


/// <summary>
///  Permission Constants
/// </summary>
public const byte dbSecCreate = 1 ;


/// <summary>
///  Permission Constants
/// </summary>
public const byte dbSecReadDef = 4 ;


/// <summary>
///  Permission Constants
/// </summary>
public const uint dbSecWriteDef = 65548 ;


/// <summary>
///  Permission Constants
/// </summary>
public const byte dbSecRetrieveData = 20 ;


/// <summary>
///  Permission Constants
/// </summary>
public const byte dbSecInsertData = 32 ;


/// <summary>
///  Permission Constants
/// </summary>
public const byte dbSecReplaceData = 64 ;


/// <summary>
///  Permission Constants
/// </summary>
public const byte dbSecDeleteData = 128 ;


// ReplicaTypeEnum ------------------------------------------------------------

/// <summary>
///  Replica Types
/// </summary>
public const byte dbRepExportChanges = 1 ;


/// <summary>
///  Replica Types
/// </summary>
public const byte dbRepImportChanges = 2 ;


/// <summary>
///  Replica Types
/// </summary>
public const byte dbRepImpExpChanges = 4 ;


/// <summary>
///  Replica Types
/// </summary>
public const byte dbRepSyncInternet = 16 ;


/// <summary>
///  Replica Types
/// </summary>
public const byte dbRepMakeReadOnly = 2 ;


/// <summary>
///  Replica Types
/// </summary>
public const byte dbRepMakePartial = 1 ;


// EngineTypeEnum -------------------------------------------------------------

/// <summary>
///  ODBCDirect Workspace
/// </summary>
public const byte dbUseODBC = 1 ;


/// <summary>
///  Jet Workspace
/// </summary>
public const byte dbUseJet = 2 ;


/// <summary>
///  Engine settings
/// </summary>
public const uint dbUseDefaultCursor = 4294967295 ;


/// <summary>
///  Engine settings
/// </summary>
public const byte dbUseODBCCursor = 1 ;


/// <summary>
///  Engine settings
/// </summary>
public const byte dbUseServerCursor = 2 ;


/// <summary>
///  Engine settings
/// </summary>
public const byte dbUseClientBatchCursor = 3 ;


/// <summary>
///  Engine settings
/// </summary>
public const byte dbUseNoCursor = 4 ;


// DriverPromptEnum -----------------------------------------------------------

/// <summary>
///  Driver Prompt Constants
/// </summary>
public const byte dbDriverPrompt = 2 ;


/// <summary>
///  Driver Prompt Constants
/// </summary>
public const byte dbDriverNoPrompt = 1 ;


/// <summary>
///  Driver Prompt Constants
/// </summary>
public const byte dbDriverComplete = 0 ;

/// <summary>
/// This continues the driver prompt values 0 to 3. They are single choices, not bit flags, so
/// combining them with | gives a different value rather than both options.
/// </summary>
public const byte dbDriverCompleteRequired = 3 ;

/// <summary>
/// This and the constants down to dbFlushTransactionTimeout are plain numbers, not powers of two.
/// Pass them one at a time and never OR them together. This one (6) and dbMaxBufferSize (8) are far
/// below the rest (57 to 66), so don't assume the range is contiguous.
/// </summary>
public const byte dbPageTimeout = 6 ;


/// <summary>
/// The values 57 to 63 and 65 to 66 skip 64. Keep each number as it stands, because the receiving
/// side matches on the exact value, not on its position in this list.
/// </summary>
public const byte dbLockRetry = 57 ;


/// <summary>
/// The value 8 also appears as dbRefreshCache and dbVersion11. The type alone doesn't tell them
/// apart, so check which group a call expects.
/// </summary>
public const byte dbMaxBufferSize = 8 ;


/// <summary>
/// The byte type limits these values to 0..255. A later value above 255 needs ushort or uint, as
/// the Execute flags do.
/// </summary>
public const byte dbUserCommitSync = 58 ;


public const byte dbImplicitCommitSync = 59 ;


public const byte dbExclusiveAsyncDelay = 60 ;


public const byte dbSharedAsyncDelay = 61 ;


/// <summary>
/// Same numbering scheme as the neighbouring engine setting values. Change none of them
/// independently.
/// </summary>
public const byte dbMaxLocksPerFile = 62 ;


public const byte dbLockDelay = 63 ;


public const byte dbRecycleLVs = 65 ;


/// <summary>
/// This is the last of the engine setting numbers that started at dbPageTimeout.
/// </summary>
public const byte dbFlushTransactionTimeout = 66 ;


/// <summary>
///  Parameter Types
/// </summary>
public const byte dbParamInput = 1 ;


/// <summary>
///  Parameter Types
/// </summary>
public const byte dbParamOutput = 2 ;


/// <summary>
///  Parameter Types
/// </summary>
public const byte dbParamInputOutput = 3 ;


/// <summary>
///  Parameter Types
/// </summary>
public const byte dbParamReturnValue = 4 ;


/// <summary>
///  Update Options
/// </summary>
public const byte dbUpdateBatch = 4 ;


/// <summary>
///  Update Options
/// </summary>
public const byte dbUpdateRegular = 1 ;


/// <summary>
///  Recordset Update Options
/// </summary>
public const byte dbUpdateCurrentRecord = 2 ;


/// <summary>
///  Recordset Cache Attributes
/// </summary>
public const byte dbRecordUnmodified = 0 ;


/// <summary>
///  Recordset Cache Attributes
/// </summary>
public const byte dbRecordModified = 1 ;


/// <summary>
///  Recordset Cache Attributes
/// </summary>
public const byte dbRecordNew = 2 ;


/// <summary>
///  Recordset Cache Attributes
/// </summary>
public const byte dbRecordDeleted = 3 ;


/// <summary>
///  Recordset Cache Attributes
/// </summary>
public const byte dbRecordDBDeleted = 4 ;


/// <summary>
/// This value (1) also appears as dbFreeLocks, dbQPrepare and others. The constant name is the only
/// thing that tells them apart.
/// </summary>
public const byte dbForceOSFlush = 1 ;


/// <summary>
/// This and the next four constants are all 0, so the value alone can't tell them apart. A test
/// such as x == LogMessages is also true for KeepLocal, Replicable, ReplicableBool and
/// V1xNullBehavior.
/// </summary>
public const byte LogMessages = 0 ;


public const byte KeepLocal = 0 ;


public const byte Replicable = 0 ;


public const byte ReplicableBool = 0 ;


/// <summary>
/// Like the four above, this is 0. Use the name, not the value, to say which one is meant.
/// </summary>
public const byte V1xNullBehavior = 0 ;


#endregion Unit variables

#region Events

/// <summary>
/// Initializes the type library GUID's and the units this unit depends on.
/// </summary>
static DaoLibrary()
{
	// This must run before anything else here. Every line below reads resources or touches runtime
	// units that rely on it.
	Bootstrap.RuntimeInitializer.Initialize() ;
	// Each Guid is parsed from a resource string. If a string is missing or malformed, the Guid
	// constructor throws, the type initializer fails, and later uses of DaoLibrary raise
	// TypeInitializationException for the rest of the process. Any fields assigned after the
	// failing line stay Guid.Empty inside that failed initialization.
	LIBID_DAO = new Guid( Strings.ResourceStrings.ResolveString( 795098 ) ) ;
	IID__DAO = new Guid( Strings.ResourceStrings.ResolveString( 795178 ) ) ;
	// The resource ids rise by 80 per field (795098, 795178, 795258, ...). Keep the field order
	// and ids paired, because moving a line silently swaps the identifiers.
	IID__DBEngine = new Guid( Strings.ResourceStrings.ResolveString( 795258 ) ) ;
	IID__Collection = new Guid( Strings.ResourceStrings.ResolveString( 795338 ) ) ;
	IID__DynaCollection = new Guid( Strings.ResourceStrings.ResolveString( 795418 ) ) ;
	IID_Properties = new Guid( Strings.ResourceStrings.ResolveString( 795498 ) ) ;
	IID_Property_ = new Guid( Strings.ResourceStrings.ResolveString( 795578 ) ) ;
	IID_Workspaces = new Guid( Strings.ResourceStrings.ResolveString( 795658 ) ) ;
	IID_Workspace = new Guid( Strings.ResourceStrings.ResolveString( 795738 ) ) ;
	IID_Databases = new Guid( Strings.ResourceStrings.ResolveString( 795818 ) ) ;
	IID_Database = new Guid( Strings.ResourceStrings.ResolveString( 795898 ) ) ;
	IID_TableDefs = new Guid( Strings.ResourceStrings.ResolveString( 795978 ) ) ;
	IID__TableDef = new Guid( Strings.ResourceStrings.ResolveString( 796058 ) ) ;
	CLASS_TableDef = new Guid( Strings.ResourceStrings.ResolveString( 796138 ) ) ;
	IID_Fields = new Guid( Strings.ResourceStrings.ResolveString( 796218 ) ) ;
	IID__Field = new Guid( Strings.ResourceStrings.ResolveString( 796298 ) ) ;
	CLASS_Field = new Guid( Strings.ResourceStrings.ResolveString( 796378 ) ) ;
	IID_Indexes = new Guid( Strings.ResourceStrings.ResolveString( 796458 ) ) ;
	IID__Index = new Guid( Strings.ResourceStrings.ResolveString( 796538 ) ) ;
	CLASS_Index = new Guid( Strings.ResourceStrings.ResolveString( 796618 ) ) ;
	IID_Recordset = new Guid( Strings.ResourceStrings.ResolveString( 796698 ) ) ;
	IID__QueryDef = new Guid( Strings.ResourceStrings.ResolveString( 796778 ) ) ;
	CLASS_QueryDef = new Guid( Strings.ResourceStrings.ResolveString( 796858 ) ) ;
	IID_Parameters = new Guid( Strings.ResourceStrings.ResolveString( 796938 ) ) ;
	IID_Parameter = new Guid( Strings.ResourceStrings.ResolveString( 797018 ) ) ;
	IID_Connection = new Guid( Strings.ResourceStrings.ResolveString( 797098 ) ) ;
	IID_QueryDefs = new Guid( Strings.ResourceStrings.ResolveString( 797178 ) ) ;
	IID_Recordsets = new Guid( Strings.ResourceStrings.ResolveString( 797258 ) ) ;
	IID_Relations = new Guid( Strings.ResourceStrings.ResolveString( 797338 ) ) ;
	IID__Relation = new Guid( Strings.ResourceStrings.ResolveString( 797418 ) ) ;
	CLASS_Relation = new Guid( Strings.ResourceStrings.ResolveString( 797498 ) ) ;
	IID_Containers = new Guid( Strings.ResourceStrings.ResolveString( 797578 ) ) ;
	IID_Container = new Guid( Strings.ResourceStrings.ResolveString( 797658 ) ) ;
	IID_Documents = new Guid( Strings.ResourceStrings.ResolveString( 797738 ) ) ;
	IID_Document = new Guid( Strings.ResourceStrings.ResolveString( 797818 ) ) ;
	IID_Users = new Guid( Strings.ResourceStrings.ResolveString( 797898 ) ) ;
	IID__User = new Guid( Strings.ResourceStrings.ResolveString( 797978 ) ) ;
	CLASS_User = new Guid( Strings.ResourceStrings.ResolveString( 798058 ) ) ;
	IID_Groups = new Guid( Strings.ResourceStrings.ResolveString( 798138 ) ) ;
	IID__Group = new Guid( Strings.ResourceStrings.ResolveString( 798218 ) ) ;
	CLASS_Group = new Guid( Strings.ResourceStrings.ResolveString( 798298 ) ) ;
	IID_Connections = new Guid( Strings.ResourceStrings.ResolveString( 798378 ) ) ;
	IID_Errors = new Guid( Strings.ResourceStrings.ResolveString( 798458 ) ) ;
	IID_Error = new Guid( Strings.ResourceStrings.ResolveString( 798538 ) ) ;
	// CLASS_DBEngine is absent from this list. It is a const string fixed at compile time, so it
	// needs no parsing here, unlike the static Guid fields.
	CLASS_PrivDBEngine = new Guid( Strings.ResourceStrings.ResolveString( 798618 ) ) ;
	// This is the last Guid. All 46 static Guid fields are assigned above before any dependent
	// unit runs, so those units see the values filled in.
	IID_IndexFields = new Guid( Strings.ResourceStrings.ResolveString( 798698 ) ) ;

	// RunClassConstructor runs each type's static constructor at most once. If it has already run,
	// the call returns without doing anything. So this only fixes the order when DaoLibrary is the
	// first to touch these units.
	RuntimeHelpers.RunClassConstructor( typeof( Borland.Delphi.Units.System ).TypeHandle ) ;
	// If one of these units reaches DaoLibrary again during its own initialization on the same
	// thread, the CLR doesn't wait. It hands back the partly initialized class, so lines not yet
	// run have no effect at that point.
	RuntimeHelpers.RunClassConstructor( typeof( Interop.NativeMethods ).TypeHandle ) ;
	RuntimeHelpers.RunClassConstructor( typeof( ComInterop.OleNativeMethods ).TypeHandle ) ;
	RuntimeHelpers.RunClassConstructor( typeof( Borland.Vcl.Units.Graphics ).TypeHandle ) ;
	RuntimeHelpers.RunClassConstructor( typeof( Borland.Vcl.Units.Classes ).TypeHandle ) ;
	RuntimeHelpers.RunClassConstructor( typeof( Borland.Vcl.Units.Variants ).TypeHandle ) ;
	// ComObj comes after Classes and Variants here. Keep that relative order when adding units, so
	// that a unit's dependencies are initialized before it is.
	RuntimeHelpers.RunClassConstructor( typeof( Borland.Vcl.Units.ComObj ).TypeHandle ) ;

	// EnsureDaoLoaded is empty. Calling it from inside the constructor has no effect. Its use is
	// from outside, where the first call makes the runtime run this static constructor.
	EnsureDaoLoaded() ;
}

/// <summary>
/// Forces the unit initialization to run.
/// </summary>
public static void EnsureDaoLoaded()
{
}

#endregion Events

} // DaoLibrary

} // end of unit namespace
