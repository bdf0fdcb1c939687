using System;
using System.Windows.Forms;
using System.Drawing;
using System.Resources;
using System.Runtime.CompilerServices;
using Elrevia;
using Elrevia.Delphi;
using Elrevia.Delphi.Units;
using Elrevia.Data.Units;

namespace Elrevia.Vcl.Units
{
	/// <summary>
	/// Holds the setting names read from driver and connection files, and the resource keys of the
	/// error and dialog messages of the connection layer.
	/// </summary>
	public sealed class SqlConst
	{
		/// <summary>
		/// Name of the section that lists the installed drivers.
		/// </summary>
		public const  String DRIVERS_KEY = "Installed Drivers";
		/// <summary>
		/// Name of the section that lists the named connections.
		/// </summary>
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
		/// Holds a "%s" placeholder, so it is a format pattern rather than a finished key; the
		/// placeholder must be filled in through a Format call before the result is used as a key.
		/// </summary>
		public const  String TRANSISOLATION_KEY = "%s TransIsolation";
		public const  String SQLDIALECT_KEY = "SqlDialect";
		public const  String SQLLOCALE_CODE_KEY = "LocaleCode";
		public const  String ERROR_RESOURCE_KEY = "ErrorResourceFile";
		public const  String SQLSERVER_CHARSET_KEY = "ServerCharSet";
		public const  String CONNECTION_STRING = "ConnectionString";
		/// <summary>
		/// The value is spelled "readcommited", not "readcommitted", so the check that reads it
		/// must match this exact text. Correcting the spelling here would stop existing files from
		/// matching.
		/// </summary>
		public const  String SREADCOMMITTED = "readcommited";
		public const  String SREPEATREAD = "repeatableread";
		public const  String SDIRTYREAD = "dirtyread";
		/// <summary>
		/// Uppercase parameter names, unlike the mixed-case setting names above; any lookup that
		/// uses them must match this case.
		/// </summary>
		public const  String szUSERNAME = "USER_NAME";
		public const  String szPASSWORD = "PASSWORD";
		public const  String SLocaleCode = "LCID";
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
		/// Each key below has the form "Elrevia.Vcl.SqlConst:" followed by the constant's own name,
		/// and the attribute marks it as a resource key. Renaming a constant without changing its
		/// text keeps the old lookup, and changing the text alone points the key at a different
		/// resource entry.
		/// </summary>
		[TResourceKeyString]
		public const  String SLoginError = "Elrevia.Vcl.SqlConst:SLoginError";
		[TResourceKeyString]
		public const  String SMonitorActive = "Elrevia.Vcl.SqlConst:SMonitorActive";
		[TResourceKeyString]
		public const  String SMissingConnection = "Elrevia.Vcl.SqlConst:SMissingConnection";
		[TResourceKeyString]
		public const  String SDatabaseOpen = "Elrevia.Vcl.SqlConst:SDatabaseOpen";
		[TResourceKeyString]
		public const  String SDatabaseClosed = "Elrevia.Vcl.SqlConst:SDatabaseClosed";
		[TResourceKeyString]
		public const  String SMissingSQLConnection = "Elrevia.Vcl.SqlConst:SMissingSQLConnection";
		[TResourceKeyString]
		public const  String SConnectionNameMissing = "Elrevia.Vcl.SqlConst:SConnectionNameMissing";
		[TResourceKeyString]
		public const  String SEmptySQLStatement = "Elrevia.Vcl.SqlConst:SEmptySQLStatement";
		[TResourceKeyString]
		public const  String SNoParameterValue = "Elrevia.Vcl.SqlConst:SNoParameterValue";
		[TResourceKeyString]
		public const  String SNoParameterType = "Elrevia.Vcl.SqlConst:SNoParameterType";
		[TResourceKeyString]
		public const  String SParameterTypes = "Elrevia.Vcl.SqlConst:SParameterTypes";
		[TResourceKeyString]
		public const  String SDataTypes = "Elrevia.Vcl.SqlConst:SDataTypes";
		[TResourceKeyString]
		public const  String SResultName = "Elrevia.Vcl.SqlConst:SResultName";
		[TResourceKeyString]
		public const  String SNoTableName = "Elrevia.Vcl.SqlConst:SNoTableName";
		[TResourceKeyString]
		public const  String SNoSqlStatement = "Elrevia.Vcl.SqlConst:SNoSqlStatement";
		[TResourceKeyString]
		public const  String SNoDataSetField = "Elrevia.Vcl.SqlConst:SNoDataSetField";
		[TResourceKeyString]
		public const  String SNoCachedUpdates = "Elrevia.Vcl.SqlConst:SNoCachedUpdates";
		[TResourceKeyString]
		public const  String SMissingDataBaseName = "Elrevia.Vcl.SqlConst:SMissingDataBaseName";
		[TResourceKeyString]
		public const  String SMissingDataSet = "Elrevia.Vcl.SqlConst:SMissingDataSet";
		[TResourceKeyString]
		public const  String SMissingDriverName = "Elrevia.Vcl.SqlConst:SMissingDriverName";
		[TResourceKeyString]
		public const  String SPrepareError = "Elrevia.Vcl.SqlConst:SPrepareError";
		[TResourceKeyString]
		public const  String SObjectNameError = "Elrevia.Vcl.SqlConst:SObjectNameError";
		[TResourceKeyString]
		public const  String SSQLDataSetOpen = "Elrevia.Vcl.SqlConst:SSQLDataSetOpen";
		[TResourceKeyString]
		public const  String SNoActiveTrans = "Elrevia.Vcl.SqlConst:SNoActiveTrans";
		[TResourceKeyString]
		public const  String SActiveTrans = "Elrevia.Vcl.SqlConst:SActiveTrans";
		[TResourceKeyString]
		public const  String SDllLoadError = "Elrevia.Vcl.SqlConst:SDllLoadError";
		[TResourceKeyString]
		public const  String SDllProcLoadError = "Elrevia.Vcl.SqlConst:SDllProcLoadError";
		[TResourceKeyString]
		public const  String SConnectionEditor = "Elrevia.Vcl.SqlConst:SConnectionEditor";
		[TResourceKeyString]
		public const  String SAddConnectionString = "Elrevia.Vcl.SqlConst:SAddConnectionString";
		[TResourceKeyString]
		public const  String SRefreshConnectionString = "Elrevia.Vcl.SqlConst:SRefreshConnectionString";
		[TResourceKeyString]
		public const  String SRemoveConnectionString = "Elrevia.Vcl.SqlConst:SRemoveConnectionString";
		[TResourceKeyString]
		public const  String SCommandTextEditor = "Elrevia.Vcl.SqlConst:SCommandTextEditor";
		[TResourceKeyString]
		public const  String SMissingDLLName = "Elrevia.Vcl.SqlConst:SMissingDLLName";
		[TResourceKeyString]
		public const  String SMissingDriverRegFile = "Elrevia.Vcl.SqlConst:SMissingDriverRegFile";
		[TResourceKeyString]
		public const  String STableNameNotFound = "Elrevia.Vcl.SqlConst:STableNameNotFound";
		[TResourceKeyString]
		public const  String SNoCursor = "Elrevia.Vcl.SqlConst:SNoCursor";
		[TResourceKeyString]
		public const  String SMetaDataOpenError = "Elrevia.Vcl.SqlConst:SMetaDataOpenError";
		[TResourceKeyString]
		public const  String SErrorMappingError = "Elrevia.Vcl.SqlConst:SErrorMappingError";
		[TResourceKeyString]
		public const  String SStoredProcsNotSupported = "Elrevia.Vcl.SqlConst:SStoredProcsNotSupported";
		[TResourceKeyString]
		public const  String SPackagesNotSupported = "Elrevia.Vcl.SqlConst:SPackagesNotSupported";
		[TResourceKeyString]
		public const  String SDBXUNKNOWNERROR = "Elrevia.Vcl.SqlConst:SDBXUNKNOWNERROR";
		[TResourceKeyString]
		public const  String SNOERROR = "Elrevia.Vcl.SqlConst:SNOERROR";
		[TResourceKeyString]
		public const  String SWARNING = "Elrevia.Vcl.SqlConst:SWARNING";
		[TResourceKeyString]
		public const  String SNOMEMORY = "Elrevia.Vcl.SqlConst:SNOMEMORY";
		[TResourceKeyString]
		public const  String SINVALIDFLDTYPE = "Elrevia.Vcl.SqlConst:SINVALIDFLDTYPE";
		[TResourceKeyString]
		public const  String SINVALIDHNDL = "Elrevia.Vcl.SqlConst:SINVALIDHNDL";
		[TResourceKeyString]
		public const  String SNOTSUPPORTED = "Elrevia.Vcl.SqlConst:SNOTSUPPORTED";
		[TResourceKeyString]
		public const  String SINVALIDTIME = "Elrevia.Vcl.SqlConst:SINVALIDTIME";
		[TResourceKeyString]
		public const  String SINVALIDXLATION = "Elrevia.Vcl.SqlConst:SINVALIDXLATION";
		[TResourceKeyString]
		public const  String SOUTOFRANGE = "Elrevia.Vcl.SqlConst:SOUTOFRANGE";
		[TResourceKeyString]
		public const  String SINVALIDPARAM = "Elrevia.Vcl.SqlConst:SINVALIDPARAM";
		[TResourceKeyString]
		public const  String SEOF = "Elrevia.Vcl.SqlConst:SEOF";
		[TResourceKeyString]
		public const  String SSQLPARAMNOTSET = "Elrevia.Vcl.SqlConst:SSQLPARAMNOTSET";
		[TResourceKeyString]
		public const  String SINVALIDUSRPASS = "Elrevia.Vcl.SqlConst:SINVALIDUSRPASS";
		[TResourceKeyString]
		public const  String SINVALIDPRECISION = "Elrevia.Vcl.SqlConst:SINVALIDPRECISION";
		[TResourceKeyString]
		public const  String SINVALIDLEN = "Elrevia.Vcl.SqlConst:SINVALIDLEN";
		[TResourceKeyString]
		public const  String SINVALIDXISOLEVEL = "Elrevia.Vcl.SqlConst:SINVALIDXISOLEVEL";
		[TResourceKeyString]
		public const  String SINVALIDTXNID = "Elrevia.Vcl.SqlConst:SINVALIDTXNID";
		[TResourceKeyString]
		public const  String SDUPLICATETXNID = "Elrevia.Vcl.SqlConst:SDUPLICATETXNID";
		[TResourceKeyString]
		public const  String SDRIVERRESTRICTED = "Elrevia.Vcl.SqlConst:SDRIVERRESTRICTED";
		[TResourceKeyString]
		public const  String SLOCALTRANSACTIVE = "Elrevia.Vcl.SqlConst:SLOCALTRANSACTIVE";
		[TResourceKeyString]
		public const  String SMULTIPLETRANSNOTENABLED = "Elrevia.Vcl.SqlConst:SMULTIPLETRANSNOTENABLED";
		[TResourceKeyString]
		public const  String SCONNECTIONFAILED = "Elrevia.Vcl.SqlConst:SCONNECTIONFAILED";
		[TResourceKeyString]
		public const  String SDRIVERINITFAILED = "Elrevia.Vcl.SqlConst:SDRIVERINITFAILED";
		[TResourceKeyString]
		public const  String SOPTLOCKFAILED = "Elrevia.Vcl.SqlConst:SOPTLOCKFAILED";
		[TResourceKeyString]
		public const  String SINVALIDREF = "Elrevia.Vcl.SqlConst:SINVALIDREF";
		[TResourceKeyString]
		public const  String SNOTABLE = "Elrevia.Vcl.SqlConst:SNOTABLE";
		[TResourceKeyString]
		public const  String SMISSINGPARAMINSQL = "Elrevia.Vcl.SqlConst:SMISSINGPARAMINSQL";
		[TResourceKeyString]
		public const  String SNOTIMPLEMENTED = "Elrevia.Vcl.SqlConst:SNOTIMPLEMENTED";
		[TResourceKeyString]
		public const  String SDRIVERINCOMPATIBLE = "Elrevia.Vcl.SqlConst:SDRIVERINCOMPATIBLE";
		[TResourceKeyString]
		public const  String SNODATA = "Elrevia.Vcl.SqlConst:SNODATA";
		[TResourceKeyString]
		public const  String SSQLERROR = "Elrevia.Vcl.SqlConst:SSQLERROR";
		[TResourceKeyString]
		public const  String SDBXError = "Elrevia.Vcl.SqlConst:SDBXError";
		[TResourceKeyString]
		public const  String SSQLServerError = "Elrevia.Vcl.SqlConst:SSQLServerError";
		[TResourceKeyString]
		public const  String SConfFileMoveError = "Elrevia.Vcl.SqlConst:SConfFileMoveError";
		[TResourceKeyString]
		public const  String SMissingConfFile = "Elrevia.Vcl.SqlConst:SMissingConfFile";
		[TResourceKeyString]
		public const  String SObjectViewNotTrue = "Elrevia.Vcl.SqlConst:SObjectViewNotTrue";
		[TResourceKeyString]
		public const  String SDriverNotInConfigFile = "Elrevia.Vcl.SqlConst:SDriverNotInConfigFile";
		[TResourceKeyString]
		public const  String SObjectTypenameRequired = "Elrevia.Vcl.SqlConst:SObjectTypenameRequired";
		[TResourceKeyString]
		public const  String SCannotCreateFile = "Elrevia.Vcl.SqlConst:SCannotCreateFile";
		[TResourceKeyString]
		public const  String SDlgOpenCaption = "Elrevia.Vcl.SqlConst:SDlgOpenCaption";
		[TResourceKeyString]
		public const  String SDlgFilterTxt = "Elrevia.Vcl.SqlConst:SDlgFilterTxt";
		[TResourceKeyString]
		public const  String SLogFileFilter = "Elrevia.Vcl.SqlConst:SLogFileFilter";
		[TResourceKeyString]
		public const  String SCircularProvider = "Elrevia.Vcl.SqlConst:SCircularProvider";
		[TResourceKeyString]
		public const  String SUnknownDataType = "Elrevia.Vcl.SqlConst:SUnknownDataType";

		/// <summary>
		/// The runtime is set up before the dependent types are initialized and before
		/// InitializeConstants runs. Moving InitializeConstants above these calls would let it run
		/// before the units it relies on are ready.
		/// </summary>
		static SqlConst()
		{
            Bootstrap.RuntimeInitializer.Initialize();
            // This asks for the class constructor that is already running. The runtime does not
            // run a class constructor twice, so the call returns at once and causes no recursion.
            RuntimeHelpers.RunClassConstructor(typeof(SqlConst).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(DBXCommon).TypeHandle);
            InitializeConstants();
		}

		/// <summary>
		/// Has an empty body and is called only from the static constructor.
		/// </summary>
		public static void InitializeConstants()
		{
		}
	}
}
