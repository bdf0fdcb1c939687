/*
 * Holds the string constants shared by the SQL connection code: plain key and option names used as
 * they stand, and a long block of attributed constants whose values are qualified lookup keys of
 * the form Borland.Vcl.SqlConst:Name. Every member is a const, so the compiler copies each value
 * into the code that reads it, and reading a constant neither needs nor triggers the static
 * constructor. That constructor only chains runtime and unit initialization and then calls the
 * empty InitializeConstants, and DBConnAdmin's static constructor forces it to run through
 * RunClassConstructor.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Resources;
using System.Runtime.CompilerServices;
using Borland;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Data.Units;

namespace Borland.Vcl.Units
{
	public sealed class SqlConst
	{
		/// <summary>
		/// Values here are literal names matched character for character, case and spaces included;
		/// changing one changes which stored key the code reads or writes, not merely a label.
		/// </summary>
		public const  String DRIVERS_KEY = "Installed Drivers";
		public const  String CONNECTIONS_KEY = "Installed Connections";
		public const  String DRIVERNAME_KEY = "DriverName";
		public const  String HOSTNAME_KEY = "HostName";
		public const  String ROLENAME_KEY = "RoleName";
		public const  String DATABASENAME_KEY = "Database";
		public const  String MAXBLOBSIZE_KEY = "BlobSize";
		public const  String VENDORLIB_KEY = "VendorLib";
		public const  String DLLLIB_KEY = "LibraryName";
		public const  String GETDRIVERFUNC_KEY = "GetDriverFunc";
		public const  String AUTOCOMMIT_KEY = "AutoCommit";
		public const  String BLOCKINGMODE_KEY = "BlockingMode";
		public const  String WAITONLOCKS_KEY = "WaitOnLocks";
		public const  String COMMITRETAIN_KEY = "CommitRetain";
		/// <summary>
		/// Unlike its neighbours this value has a %s placeholder, so it has to go through a format
		/// call with one string argument before it names a key; used raw, it would name a key that
		/// literally contains %s.
		/// </summary>
		public const  String TRANSISOLATION_KEY = "%s TransIsolation";
		public const  String SQLDIALECT_KEY = "SqlDialect";
		public const  String SQLLOCALE_CODE_KEY = "LocaleCode";
		public const  String ERROR_RESOURCE_KEY = "ErrorResourceFile";
		public const  String SQLSERVER_CHARSET_KEY = "ServerCharSet";
		public const  String CONNECTION_STRING = "ConnectionString";
		public const  String SREADCOMMITTED = "readcommited";
		public const  String SREPEATREAD = "repeatableread";
		public const  String SDIRTYREAD = "dirtyread";
		public const  String szUSERNAME = "USER_NAME";
		public const  String szPASSWORD = "PASSWORD";
		public const  String SLocaleCode = "LCID";
		/// <summary>
		/// From here to DECIMALSEPARATOR most option names contain a space, for example Server Port
		/// or TDS Packet Size, so any text format that stores them must allow a space inside a
		/// name.
		/// </summary>
		public const  String ROWSETSIZE_KEY = "RowsetSize";
		public const  String OSAUTHENTICATION = "OS Authentication";
		public const  String SERVERPORT = "Server Port";
		public const  String MULTITRANSENABLED = "Multiple Transaction";
		public const  String TRIMCHAR = "Trim Char";
		public const  String CUSTOM_INFO = "Custom String";
		public const  String CONN_TIMEOUT = "Connection Timeout";
		public const  String TDSPACKETSIZE = "TDS Packet Size";
		public const  String CLIENTHOSTNAME = "Client HostName";
		public const  String CLIENTAPPNAME = "Client AppName";
		public const  String COMPRESSED = "Compressed";
		public const  String ENCRYPTED = "Encrypted";
		public const  String PREPARESQL = "Prepare SQL";
		public const  String DECIMALSEPARATOR = "Decimal Separator";

		/// <summary>
		/// Every attributed constant has the value Borland.Vcl.SqlConst: followed by its own
		/// identifier, for example SLoginError holds Borland.Vcl.SqlConst:SLoginError; the value is
		/// a lookup key, not readable message text, so displaying it directly shows the key itself.
		/// </summary>
		[TResourceKeyString]
		public const  String SLoginError = "Borland.Vcl.SqlConst:SLoginError";
		[TResourceKeyString]
		public const  String SMonitorActive = "Borland.Vcl.SqlConst:SMonitorActive";
		[TResourceKeyString]
		public const  String SMissingConnection = "Borland.Vcl.SqlConst:SMissingConnection";
		[TResourceKeyString]
		public const  String SDatabaseOpen = "Borland.Vcl.SqlConst:SDatabaseOpen";
		[TResourceKeyString]
		public const  String SDatabaseClosed = "Borland.Vcl.SqlConst:SDatabaseClosed";
		[TResourceKeyString]
		public const  String SMissingSQLConnection = "Borland.Vcl.SqlConst:SMissingSQLConnection";
		[TResourceKeyString]
		public const  String SConnectionNameMissing = "Borland.Vcl.SqlConst:SConnectionNameMissing";
		[TResourceKeyString]
		public const  String SEmptySQLStatement = "Borland.Vcl.SqlConst:SEmptySQLStatement";
		[TResourceKeyString]
		public const  String SNoParameterValue = "Borland.Vcl.SqlConst:SNoParameterValue";
		[TResourceKeyString]
		public const  String SNoParameterType = "Borland.Vcl.SqlConst:SNoParameterType";
		[TResourceKeyString]
		public const  String SParameterTypes = "Borland.Vcl.SqlConst:SParameterTypes";
		[TResourceKeyString]
		public const  String SDataTypes = "Borland.Vcl.SqlConst:SDataTypes";
		[TResourceKeyString]
		public const  String SResultName = "Borland.Vcl.SqlConst:SResultName";
		[TResourceKeyString]
		public const  String SNoTableName = "Borland.Vcl.SqlConst:SNoTableName";
		[TResourceKeyString]
		public const  String SNoSqlStatement = "Borland.Vcl.SqlConst:SNoSqlStatement";
		[TResourceKeyString]
		public const  String SNoDataSetField = "Borland.Vcl.SqlConst:SNoDataSetField";
		[TResourceKeyString]
		public const  String SNoCachedUpdates = "Borland.Vcl.SqlConst:SNoCachedUpdates";
		[TResourceKeyString]
		public const  String SMissingDataBaseName = "Borland.Vcl.SqlConst:SMissingDataBaseName";
		[TResourceKeyString]
		public const  String SMissingDataSet = "Borland.Vcl.SqlConst:SMissingDataSet";
		[TResourceKeyString]
		public const  String SMissingDriverName = "Borland.Vcl.SqlConst:SMissingDriverName";
		[TResourceKeyString]
		public const  String SPrepareError = "Borland.Vcl.SqlConst:SPrepareError";
		[TResourceKeyString]
		public const  String SObjectNameError = "Borland.Vcl.SqlConst:SObjectNameError";
		[TResourceKeyString]
		public const  String SSQLDataSetOpen = "Borland.Vcl.SqlConst:SSQLDataSetOpen";
		[TResourceKeyString]
		public const  String SNoActiveTrans = "Borland.Vcl.SqlConst:SNoActiveTrans";
		[TResourceKeyString]
		public const  String SActiveTrans = "Borland.Vcl.SqlConst:SActiveTrans";
		[TResourceKeyString]
		public const  String SDllLoadError = "Borland.Vcl.SqlConst:SDllLoadError";
		[TResourceKeyString]
		public const  String SDllProcLoadError = "Borland.Vcl.SqlConst:SDllProcLoadError";
		[TResourceKeyString]
		public const  String SConnectionEditor = "Borland.Vcl.SqlConst:SConnectionEditor";
		[TResourceKeyString]
		public const  String SAddConnectionString = "Borland.Vcl.SqlConst:SAddConnectionString";
		[TResourceKeyString]
		public const  String SRefreshConnectionString = "Borland.Vcl.SqlConst:SRefreshConnectionString";
		[TResourceKeyString]
		public const  String SRemoveConnectionString = "Borland.Vcl.SqlConst:SRemoveConnectionString";
		[TResourceKeyString]
		public const  String SCommandTextEditor = "Borland.Vcl.SqlConst:SCommandTextEditor";
		[TResourceKeyString]
		public const  String SMissingDLLName = "Borland.Vcl.SqlConst:SMissingDLLName";
		[TResourceKeyString]
		public const  String SMissingDriverRegFile = "Borland.Vcl.SqlConst:SMissingDriverRegFile";
		[TResourceKeyString]
		public const  String STableNameNotFound = "Borland.Vcl.SqlConst:STableNameNotFound";
		[TResourceKeyString]
		public const  String SNoCursor = "Borland.Vcl.SqlConst:SNoCursor";
		[TResourceKeyString]
		public const  String SMetaDataOpenError = "Borland.Vcl.SqlConst:SMetaDataOpenError";
		[TResourceKeyString]
		public const  String SErrorMappingError = "Borland.Vcl.SqlConst:SErrorMappingError";
		[TResourceKeyString]
		public const  String SStoredProcsNotSupported = "Borland.Vcl.SqlConst:SStoredProcsNotSupported";
		[TResourceKeyString]
		public const  String SPackagesNotSupported = "Borland.Vcl.SqlConst:SPackagesNotSupported";
		/// <summary>
		/// From SDBXUNKNOWNERROR to SSQLERROR the identifiers are upper case, yet each value still
		/// repeats its identifier exactly, case included, so renaming one of these constants also
		/// changes its key.
		/// </summary>
		[TResourceKeyString]
		public const  String SDBXUNKNOWNERROR = "Borland.Vcl.SqlConst:SDBXUNKNOWNERROR";
		[TResourceKeyString]
		public const  String SNOERROR = "Borland.Vcl.SqlConst:SNOERROR";
		[TResourceKeyString]
		public const  String SWARNING = "Borland.Vcl.SqlConst:SWARNING";
		[TResourceKeyString]
		public const  String SNOMEMORY = "Borland.Vcl.SqlConst:SNOMEMORY";
		[TResourceKeyString]
		public const  String SINVALIDFLDTYPE = "Borland.Vcl.SqlConst:SINVALIDFLDTYPE";
		[TResourceKeyString]
		public const  String SINVALIDHNDL = "Borland.Vcl.SqlConst:SINVALIDHNDL";
		[TResourceKeyString]
		public const  String SNOTSUPPORTED = "Borland.Vcl.SqlConst:SNOTSUPPORTED";
		[TResourceKeyString]
		public const  String SINVALIDTIME = "Borland.Vcl.SqlConst:SINVALIDTIME";
		[TResourceKeyString]
		public const  String SINVALIDXLATION = "Borland.Vcl.SqlConst:SINVALIDXLATION";
		[TResourceKeyString]
		public const  String SOUTOFRANGE = "Borland.Vcl.SqlConst:SOUTOFRANGE";
		[TResourceKeyString]
		public const  String SINVALIDPARAM = "Borland.Vcl.SqlConst:SINVALIDPARAM";
		[TResourceKeyString]
		public const  String SEOF = "Borland.Vcl.SqlConst:SEOF";
		[TResourceKeyString]
		public const  String SSQLPARAMNOTSET = "Borland.Vcl.SqlConst:SSQLPARAMNOTSET";
		[TResourceKeyString]
		public const  String SINVALIDUSRPASS = "Borland.Vcl.SqlConst:SINVALIDUSRPASS";
		[TResourceKeyString]
		public const  String SINVALIDPRECISION = "Borland.Vcl.SqlConst:SINVALIDPRECISION";
		[TResourceKeyString]
		public const  String SINVALIDLEN = "Borland.Vcl.SqlConst:SINVALIDLEN";
		[TResourceKeyString]
		public const  String SINVALIDXISOLEVEL = "Borland.Vcl.SqlConst:SINVALIDXISOLEVEL";
		[TResourceKeyString]
		public const  String SINVALIDTXNID = "Borland.Vcl.SqlConst:SINVALIDTXNID";
		[TResourceKeyString]
		public const  String SDUPLICATETXNID = "Borland.Vcl.SqlConst:SDUPLICATETXNID";
		[TResourceKeyString]
		public const  String SDRIVERRESTRICTED = "Borland.Vcl.SqlConst:SDRIVERRESTRICTED";
		[TResourceKeyString]
		public const  String SLOCALTRANSACTIVE = "Borland.Vcl.SqlConst:SLOCALTRANSACTIVE";
		[TResourceKeyString]
		public const  String SMULTIPLETRANSNOTENABLED = "Borland.Vcl.SqlConst:SMULTIPLETRANSNOTENABLED";
		[TResourceKeyString]
		public const  String SCONNECTIONFAILED = "Borland.Vcl.SqlConst:SCONNECTIONFAILED";
		[TResourceKeyString]
		public const  String SDRIVERINITFAILED = "Borland.Vcl.SqlConst:SDRIVERINITFAILED";
		[TResourceKeyString]
		public const  String SOPTLOCKFAILED = "Borland.Vcl.SqlConst:SOPTLOCKFAILED";
		[TResourceKeyString]
		public const  String SINVALIDREF = "Borland.Vcl.SqlConst:SINVALIDREF";
		[TResourceKeyString]
		public const  String SNOTABLE = "Borland.Vcl.SqlConst:SNOTABLE";
		[TResourceKeyString]
		public const  String SMISSINGPARAMINSQL = "Borland.Vcl.SqlConst:SMISSINGPARAMINSQL";
		[TResourceKeyString]
		public const  String SNOTIMPLEMENTED = "Borland.Vcl.SqlConst:SNOTIMPLEMENTED";
		[TResourceKeyString]
		public const  String SDRIVERINCOMPATIBLE = "Borland.Vcl.SqlConst:SDRIVERINCOMPATIBLE";
		[TResourceKeyString]
		public const  String SNODATA = "Borland.Vcl.SqlConst:SNODATA";
		[TResourceKeyString]
		public const  String SSQLERROR = "Borland.Vcl.SqlConst:SSQLERROR";
		[TResourceKeyString]
		public const  String SDBXError = "Borland.Vcl.SqlConst:SDBXError";
		[TResourceKeyString]
		public const  String SSQLServerError = "Borland.Vcl.SqlConst:SSQLServerError";
		[TResourceKeyString]
		public const  String SConfFileMoveError = "Borland.Vcl.SqlConst:SConfFileMoveError";
		[TResourceKeyString]
		public const  String SMissingConfFile = "Borland.Vcl.SqlConst:SMissingConfFile";
		[TResourceKeyString]
		public const  String SObjectViewNotTrue = "Borland.Vcl.SqlConst:SObjectViewNotTrue";
		[TResourceKeyString]
		public const  String SDriverNotInConfigFile = "Borland.Vcl.SqlConst:SDriverNotInConfigFile";
		[TResourceKeyString]
		public const  String SObjectTypenameRequired = "Borland.Vcl.SqlConst:SObjectTypenameRequired";
		[TResourceKeyString]
		public const  String SCannotCreateFile = "Borland.Vcl.SqlConst:SCannotCreateFile";
		/// <summary>
		/// The prefix before the colon is fixed and the part after it equals the identifier, so two
		/// constants could only share a key by sharing a name, which C# forbids within one class;
		/// every key here is therefore distinct.
		/// </summary>
		[TResourceKeyString]
		public const  String SDlgOpenCaption = "Borland.Vcl.SqlConst:SDlgOpenCaption";
		[TResourceKeyString]
		public const  String SDlgFilterTxt = "Borland.Vcl.SqlConst:SDlgFilterTxt";
		[TResourceKeyString]
		public const  String SLogFileFilter = "Borland.Vcl.SqlConst:SLogFileFilter";
		[TResourceKeyString]
		public const  String SCircularProvider = "Borland.Vcl.SqlConst:SCircularProvider";
		[TResourceKeyString]
		public const  String SUnknownDataType = "Borland.Vcl.SqlConst:SUnknownDataType";

		/// <summary>
		/// Runs the runtime initializer, then the static constructors of the listed types in order,
		/// then InitializeConstants; the runtime executes this at most once per application domain,
		/// when the type is first initialized.
		/// </summary>
		static SqlConst()
		{
            Bootstrap.RuntimeInitializer.Initialize();
            RuntimeHelpers.RunClassConstructor(typeof(SqlConst).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(DBXCommon).TypeHandle);
            InitializeConstants();
		}

		/// <summary>
		/// Its body is empty, so its only effect is that calling it first runs the static
		/// constructor if that has not happened yet, since invoking a static method initializes its
		/// type.
		/// </summary>
		public static void InitializeConstants()
		{
		}
	}
}
