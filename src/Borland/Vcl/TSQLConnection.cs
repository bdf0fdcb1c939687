/*
 * Wraps a native DBX connection as a component. Settings come from Params and from named sections
 * of a connection registry file and a driver registry file. DoConnect merges them into one
 * property set, runs the login step and asks a connection factory for the native connection. Once
 * the connection is open, its metadata sets the quote characters, the transaction support flags
 * and a per-connection statement limit, and GetExecutionConnection uses that limit to hand out
 * clones. Transactions sit on a linked stack headed by TransactionHead, which StartTransactionCore
 * pushes and EndTransaction pops. Schema data sets from CreateSchemaDataSet must go back through
 * ReleaseDataSet so that OpenStatementCount stays balanced.
 */
namespace Borland.Vcl
{
    using Borland.Delphi;
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// A connection component whose open state rests on NativeConnection and ConnectionState
    /// together. GetConnected reports true only when both agree. A clone, marked by IsClone, copies
    /// its settings from its OriginalConnection and is created without an owner.
    /// </summary>
    [Borland.Delphi.TUnitName("Borland.Vcl.SqlExpr")]
    public class TSQLConnection : TCustomConnection
    {
        /// <summary>
        /// Factory that creates TSQLConnection objects through the connection factory chain.
        /// Instance holds the object built by the static constructor, and FClassParent links it to
        /// the base connection factory's shared instance.
        /// </summary>
        [CLSCompliant(false), ComVisible(false)]
        public class ClassFactory : Borland.Vcl.TCustomConnection.ConnectionFactory
        {
            /// <summary>
            /// Created by the static constructor, which runs before any member of the factory is
            /// used.
            /// </summary>
            public static TSQLConnection.ClassFactory Instance;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public ClassFactory() : base()
            {
                // FInstanceTypeHandle names the type that CreateInstance builds, and FClassParent
                // points to the shared instance of the base connection factory.
                Bootstrap.RuntimeInitializer.Initialize();
                this.FInstanceTypeHandle = typeof(TSQLConnection).TypeHandle;
                this.FClassParent = TCustomConnection.ConnectionFactory.SharedInstance;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            static ClassFactory()
            {
                Bootstrap.RuntimeInitializer.Initialize();
                // Instance is created before RunClassConstructor, so TSQLConnection's own static
                // setup, which pulls in the SqlExpr unit, runs only after the factory exists.
                TSQLConnection.ClassFactory.Instance = new TSQLConnection.ClassFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TSQLConnection).TypeHandle);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override object CreateInstance(System.ComponentModel.Component AOwner)
            {
                // Passes the owner through unchanged. A null owner is allowed, as CloneConnection
                // shows when it builds clones with no owner.
                object instance = new TSQLConnection(AOwner);
                return instance;
            }
        }

        /// <summary>
        /// Number of statements counted as open on this connection. CreateSchemaDataSet raises it,
        /// and so does ExecuteDirect for SELECT text. ReleaseDataSet lowers it and DoDisconnect
        /// resets it to 0. GetExecutionConnection compares it with MaxCommandsPerConnection.
        /// </summary>
        internal uint OpenStatementCount;

        internal uint StatementTotal;

        /// <summary>
        /// Backs AutoClone. It is true after construction, and GetExecutionConnection clones only
        /// while it stays true.
        /// </summary>
        internal bool AutoCloneEnabled;

        /// <summary>
        /// For a clone, the root connection it was cloned from. CloneConnection always stores the
        /// root and never another clone, so monitors can be handed straight back to it.
        /// </summary>
        internal TSQLConnection OriginalConnection;

        /// <summary>
        /// Backs ConnectionState. DoConnect, DoDisconnect and Execute move it through Connecting,
        /// Open, Executing, Disconnecting and Closed, and GetConnected reads it.
        /// </summary>
        internal TConnectionState CurrentState;

        internal string ConnectionNameText;

        internal string ConnectionRegistryPath;

        internal string DriverIdentifier;

        internal string DriverRegistryPath;

        internal string DriverFunctionName;

        /// <summary>
        /// Count of transactions started through StartTransactionCore and not yet ended by
        /// EndTransaction. BeginTransaction derives the next TransactionID from it, and
        /// GetExecutionConnection refuses to clone while it is above 0.
        /// </summary>
        internal int TransactionDepth;

        /// <summary>
        /// True only on objects built by CloneConnection. It decides whether CloseDataSets and
        /// DetachMonitors hand monitors back to OriginalConnection.
        /// </summary>
        internal bool IsClone;

        internal Borland.Data.TDBXConnection NativeConnection;

        /// <summary>
        /// Backs KeepConnection and is true after construction. When it is false, CheckDisconnect
        /// may close the connection once no data set is active and no transaction is open.
        /// </summary>
        internal bool KeepConnectionOpen;

        internal Borland.Data.TDBXError LastDbxError;

        /// <summary>
        /// Cached driver library name. An empty value makes ResolveLibraryName fall back to reading
        /// the driver registry file.
        /// </summary>
        internal string LibraryNameCache;

        /// <summary>
        /// Backs LoadParamsOnConnect. When true, connection settings are re-read from the registry
        /// files at connect time instead of being taken from Params as they stand.
        /// </summary>
        internal bool ParamsOnConnect;

        /// <summary>
        /// Registered monitor objects, cast to TSQLMonitor wherever they are walked. Dispose frees
        /// the list after DetachMonitors has run.
        /// </summary>
        internal TList Monitors;

        internal TSQLConnectionLoginEvent LoginHandler;

        internal TStrings ParamList;

        /// <summary>
        /// Set once LoadParamsFromIniFile has copied a file section into Params, and while set
        /// further loads are skipped. Name changes, design-time driver changes and DoDisconnect
        /// clear it so that the next load reads the file again.
        /// </summary>
        internal bool ParamsFromFileLoaded;

        /// <summary>
        /// Statement limit per connection, read from metadata in ConnectionOptions. A value of 0
        /// means GetExecutionConnection never clones.
        /// </summary>
        internal uint MaxCommandsPerConnection;

        /// <summary>
        /// Identifier quote character cached by ReadQuoteChar. It is empty until a connection has
        /// been opened.
        /// </summary>
        internal string QuoteCharText;

        internal string ProcedureQuoteCharText;

        internal string DefaultSchema;

        internal int ClientRefCount;

        /// <summary>
        /// Backs SQLDllHandle. DoDisconnect resets it to IntPtr.Zero.
        /// </summary>
        internal IntPtr DllHandle;

        internal Borland.Data.TDBXDriver Driver;

        internal bool HourGlassEnabled;

        /// <summary>
        /// Metadata object taken from the native connection in DoConnect. ReadQuoteChar,
        /// ConnectionOptions and ExecuteDirect read it, so they need an opened connection first.
        /// </summary>
        internal Borland.Data.TDBXDatabaseMetaData DatabaseMetaDataCache;

        /// <summary>
        /// Stored as a LongBool, which ConnectionOptions writes as -1 for true and 0 for false. The
        /// code tests it by comparing its int value with 0.
        /// </summary>
        internal Borland.Delphi.LongBool MultipleTransactionsFlag;

        internal TTableScopes TableScopeValue;

        internal Borland.Data.TDBXTraceEvent TraceHandler;

        internal Borland.Delphi.LongBool TransactionsSupportedFlag;

        internal string VendorLibPath;

        internal Borland.Data.TDBXIsolations IsolationLevels;

        internal string LoginUsername;

        /// <summary>
        /// Top of a singly linked stack of TTransactionItem nodes, newest first, chained through
        /// FNext. Each node pairs a native transaction with the descriptor used to start it.
        /// </summary>
        internal TTransactionItem TransactionHead;

        /// <summary>
        /// Set during DoConnect. It is empty by default, or holds a short product name taken from
        /// the extended connection or from the driver name.
        /// </summary>
        internal string ServerProductName;

        /// <summary>
        /// Starts a transaction and pushes it on the stack. The connection is opened first if
        /// needed, and if it still is not connected, SDatabaseClosed is raised. When the metadata
        /// reports no transaction support, nothing happens at all. A second transaction while one
        /// is open is allowed only if nested transactions are supported; otherwise SSessionActive
        /// is raised. The return value is always the default, so BeginTransaction reads the new
        /// transaction from TransactionHead instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Borland.Data.TDBXTransaction StartTransactionCore(Borland.Vcl.TTransactionDesc transactionDesc, int isolation)
        {
            {
                this.CheckConnection(Borland.Vcl.EConnectFlag.eConnect);
            }
            if (this.Connected)
            {
                if ((int)this.TransactionsSupportedFlag != 0)
                {
                    {
                        this.CheckDriverLoaded();
                    }
                    if (!(this.InTransaction && (int)this.MultipleTransactionsFlag == 0))
                    {
                        Borland.Vcl.TTransactionItem item = new Borland.Vcl.TTransactionItem();
                        item.FTransactionDesc = transactionDesc;
                        {
                            // The node is linked in only after BeginTransaction returns. If that
                            // call throws, FTransaction stays null and the finally block frees the
                            // unlinked node, leaving the stack and TransactionDepth unchanged.
                            try
                            {
                                item.FTransaction = this.NativeConnection.BeginTransaction(isolation);
                                item.FNext = this.TransactionHead;
                                this.TransactionHead = item;
                            }
                            finally
                            {
                                if (item.FTransaction == null)
                                {
                                    item.Free();
                                }
                            }
                        }
                        // Depth rises after the push, so a first transaction takes it from 0 to 1,
                        // matching the TransactionID of 1 that BeginTransaction computed
                        // beforehand.
                        this.TransactionDepth++;
                    }
                    else
                    {
                        Borland.Vcl.Units.Db.DatabaseError(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.SqlConst), "SSessionActive"), this);
                    }
                }
            }
            else
            {
                Borland.Vcl.Units.Db.DatabaseError(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.SqlConst), "SDatabaseClosed"), this);
            }
            return default(Borland.Data.TDBXTransaction);
        }

        /// <summary>
        /// Raises SDataEngineNotActive when there is no native connection. Otherwise it returns and
        /// changes nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void CheckDriverLoaded()
        {
            if (this.NativeConnection == null)
            {
                {
                    Borland.Vcl.Units.Db.DatabaseError(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.SqlConst), "SDataEngineNotActive"), this);
                }
            }
        }

        /// <summary>
        /// Guard for setting changes. With no native connection it does nothing. At design time an
        /// open connection is closed so the change can apply, while at run time an open connection
        /// makes the change fail with SCantChangeWhenActive.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void CloseForDesigning()
        {
            if (this.NativeConnection != null)
            {
                if ((TComponentHelper.get_ComponentState(this) & Borland.Vcl.TComponentState.csDesigning) != 0)
                {
                    {
                        this.Close();
                    }
                }
                else
                {
                    Borland.Vcl.Units.Db.DatabaseError(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.SqlConst), "SCantChangeWhenActive"), this);
                }
            }
        }

        /// <summary>
        /// Runs inside DoConnect before the login step and checks that the connection has what it
        /// needs. With LoadParamsOnConnect set, Params and the driver name are refreshed from the
        /// connection registry file, and the library, vendor library and driver function names from
        /// the driver registry file. It raises when no driver name is set. It also raises when
        /// Params has no MaxBlobSize value, using SParamsUndefined for an unnamed connection and
        /// SParamsEmpty for a named one. Registered monitors then apply their streamed active
        /// state.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void PrepareConnectionParams()
        {
            if (this.ParamsOnConnect)
            {
                {
                    // An empty file name makes LoadParamsFromIniFile use ConnectionRegistryFile.
                    // The call still does nothing if params were already loaded since the last
                    // reset.
                    this.LoadParamsFromIniFile("");
                    this.DriverIdentifier = Borland.Vcl.Units.SqlExpr.ReadIniValue(this.ConnectionNameText, "DriverName", this.ConnectionRegistryFile);
                }
            }
            if (Borland.Delphi.Units.System.CompareStrings(this.DriverIdentifier, "") == 0)
            {
                Borland.Vcl.Units.Db.DatabaseError(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.SqlConst), "SDriverNotSpecified"), null);
            }
            if (this.LoadParamsOnConnect)
            {
                // The library name lookup passes the design-time flag to GetDriverRegistryFile,
                // while the vendor library and driver function lookups below always pass false.
                this.LibraryNameCache = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SqlExpr.ReadIniValue(this.DriverIdentifier, "LibraryName", Borland.Vcl.Units.SqlExpr.GetDriverRegistryFile(((TComponentHelper.get_ComponentState(this) & Borland.Vcl.TComponentState.csDesigning) != 0))));
            }
            if (this.LoadParamsOnConnect)
            {
                this.VendorLibPath = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SqlExpr.ReadIniValue(this.DriverIdentifier, "VendorLib", Borland.Vcl.Units.SqlExpr.GetDriverRegistryFile(false)));
            }
            if (this.LoadParamsOnConnect)
            {
                this.DriverFunctionName = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SqlExpr.ReadIniValue(this.DriverIdentifier, "GetDriverFunc", Borland.Vcl.Units.SqlExpr.GetDriverRegistryFile(false)));
            }
            // Values returns an empty string for a missing name, so a MaxBlobSize entry with an
            // empty value fails this check just like an absent one.
            if (Borland.Delphi.Units.System.CompareStrings(this.Params.get_Values("MaxBlobSize"), "") == 0)
            {
                if (Borland.Delphi.Units.System.CompareStrings(this.ConnectionNameText, "") == 0)
                {
                    Borland.Vcl.Units.Db.DatabaseError(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.SqlConst), "SParamsUndefined"), null);
                }
                else
                {
                    {
                        Borland.Vcl.Units.Db.DatabaseError(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.SqlConst), "SParamsEmpty"), null);
                    }
                }
            }
            {
                // Monitors are activated only after every check above has passed, so a failed
                // check leaves them as they were.
                int index = 0;
                int last = this.Monitors.Count - 1;
                while (index <= last)
                {
                    (this.Monitors[index] as TSQLMonitor).SetStreamedActive();
                    ++index;
                }
            }
        }

        /// <summary>
        /// Detaches every data set during disposal: each one is closed if active, has its command
        /// freed and is then unhooked. The loop always works on index 0 and ends only when
        /// DataSetCount reaches 0, so it relies on SetConnection(null) taking the data set off this
        /// connection's list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ReleaseDataSets()
        {
            while (this.DataSetCount > 0)
            {
                {
                    if (this[0].Active)
                    {
                        this[0].Close();
                    }
                    this[0].FreeCommand();
                    this[0].SetConnection(null);
                }
            }
        }

        /// <summary>
        /// Used by Dispose. A clone passes each monitor back to its OriginalConnection, while a
        /// root connection switches each monitor off and clears its sqlConnection reference.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void DetachMonitors()
        {
            {
                int index = 0;
                int last = this.Monitors.Count - 1;
                while (index <= last)
                {
                    if (this.IsClone)
                    {
                        (this.Monitors[index] as TSQLMonitor).SwitchConnection(this.OriginalConnection);
                    }
                    else
                    {
                        (this.Monitors[index] as TSQLMonitor).SetActive(false);
                        (this.Monitors[index] as TSQLMonitor).sqlConnection = null;
                    }
                    ++index;
                }
            }
        }

        /// <summary>
        /// Counterpart of CreateSchemaDataSet: it lowers OpenStatementCount by one and frees the
        /// data set. KeepConnection is forced to true around the free, so CheckDisconnect, which
        /// reads it, leaves the connection open if reached while the data set is freed. The earlier
        /// value is restored afterwards. A null data set still lowers the count.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ReleaseDataSet(Borland.Vcl.TCustomSQLDataSet dataSet)
        {
            {
                --this.OpenStatementCount;
                bool keepConnection = this.KeepConnectionOpen;
                this.KeepConnectionOpen = true;
                if (dataSet != null)
                {
                    dataSet.Free();
                }
                this.KeepConnectionOpen = keepConnection;
            }
        }

        /// <summary>
        /// Chooses the connection that should run a new statement. A clone is made only when all of
        /// these hold: a non-zero limit, OpenStatementCount at or above it, no open transaction,
        /// and AutoClone on. For example, with MaxStmtsPerConn 1 and one statement open outside a
        /// transaction, a fresh clone is returned. With a limit of 0, or inside a transaction, this
        /// connection is returned whatever the count. Each call that clones builds a new
        /// connection, and nothing here reuses an earlier clone.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Borland.Vcl.TSQLConnection GetExecutionConnection()
        {
            Borland.Vcl.TSQLConnection result = default(Borland.Vcl.TSQLConnection);
            if (((this.MaxCommandsPerConnection > 0) && (this.OpenStatementCount >= this.MaxCommandsPerConnection)) && ((this.OpenStatementCount > 0) && (this.TransactionDepth <= 0)) && this.AutoClone)
            {
                result = this.CloneConnection();
            }
            else
            {
                result = this;
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal string GetConnectionName()
        {
            string result = default(string);
            result = this.ConnectionNameText;
            return result;
        }

        /// <summary>
        /// Computes the driver registry file path on first use and caches it in DriverRegistryPath.
        /// The design-time state at that first call chooses the file, and later calls return the
        /// cached path.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal string ResolveDriverRegistryFile()
        {
            string result = default(string);
            {
                if (Borland.Delphi.Units.System.CompareStrings(this.DriverRegistryPath, "") == 0)
                {
                    this.DriverRegistryPath = Borland.Vcl.Units.SqlExpr.GetDriverRegistryFile(((TComponentHelper.get_ComponentState(this) & Borland.Vcl.TComponentState.csDesigning) != 0));
                }
                result = this.DriverRegistryPath;
            }
            return result;
        }

        /// <summary>
        /// Reads the LocaleCode param as hexadecimal by putting HexDisplayPrefix in front before
        /// StrToInt. For example, a stored value of 0409 parses to 1033. A missing or empty entry
        /// gives 0, and text that is not hex makes StrToInt raise.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int GetLocaleCode()
        {
            int result = default(int);
            {
                if (Borland.Delphi.Units.System.CompareStrings(this.ParamList.get_Values("LocaleCode"), "") != 0)
                {
                    result = (Borland.Vcl.Units.SysUtils.StrToInt((Borland.Vcl.Units.SysUtils.HexDisplayPrefix + this.ParamList.get_Values("LocaleCode"))));
                }
                else
                {
                    result = 0;
                }
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool HasActiveTransaction()
        {
            bool result = default(bool);
            result = (this.TransactionDepth > 0);
            return result;
        }

        /// <summary>
        /// Returns the cached library name. When the cache is empty, the driver registry file is
        /// read only if LoadParamsOnConnect is set or the component is loading, and the value read
        /// is not stored back. In every other case an empty cache yields an empty string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal string ResolveLibraryName()
        {
            string result = default(string);
            {
                result = this.LibraryNameCache;
                if (Borland.Delphi.Units.System.CompareStrings(result, "") == 0)
                {
                    if ((this.ParamsOnConnect || ((TComponentHelper.get_ComponentState(this) & Borland.Vcl.TComponentState.csLoading) != 0)))
                    {
                        result = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SqlExpr.ReadIniValue(this.DriverIdentifier, "LibraryName", this.DriverRegistryFile));
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Fills loginParams from Params for the login step in DoConnect. The list is cleared
        /// first, and BeginUpdate and EndUpdate bracket the changes so its change notification
        /// comes once. With LoginPrompt on, ShowLoginDialog runs afterwards and may overwrite the
        /// user name and password.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void BuildLoginParams(Borland.Vcl.TStrings loginParams)
        {
            {
                loginParams.BeginUpdate();
                try
                {
                    loginParams.Clear();
                    {
                        int index = 0;
                        int last = this.ParamList.Count - 1;
                        while (index <= last)
                        {
                            // An entry already in the login list is skipped. Only entries whose
                            // name is USER_NAME, PASSWORD or BlobSize are copied. The
                            // password goes under the lowercase key "password", which DoConnect
                            // reads.
                            if (loginParams.IndexOf(this.ParamList.get_Strings(index)) < 0)
                            {
                                string paramEntry = this.ParamList[index];
                                // The entry is cut at its first '=', so USER_NAME=admin gives the
                                // name USER_NAME, and an entry with no '=' is compared whole.
                                // CompareText makes the name match case-insensitive, and the value
                                // is then fetched again by name.
                                int separator = paramEntry.IndexOf('=');
                                if (separator >= 0)
                                {
                                    paramEntry = paramEntry.Substring(0, separator);
                                }
                                if (Borland.Vcl.Units.SysUtils.CompareText(paramEntry, "USER_NAME") == 0)
                                {
                                    loginParams.Add(Borland.Vcl.Units.SysUtils.WideFormat("%s=%s", (new object[] { "USER_NAME", this.ParamList.get_Values("USER_NAME") })));
                                }
                                else if (Borland.Vcl.Units.SysUtils.CompareText(paramEntry, "PASSWORD") == 0)
                                {
                                    loginParams.Add(Borland.Vcl.Units.SysUtils.WideFormat("%s=%s", (new object[] { "password", this.ParamList.get_Values("PASSWORD") })));
                                }
                                else if (Borland.Vcl.Units.SysUtils.CompareText(paramEntry, "BlobSize") == 0)
                                {
                                    // BlobSize is copied with surrounding spaces trimmed, while
                                    // user name and password values are copied as stored.
                                    loginParams.Add(Borland.Vcl.Units.SysUtils.WideFormat("%s=%s", (new object[] { "BlobSize", Borland.Vcl.Units.SysUtils.Trim(this.ParamList.get_Values("BlobSize")) })));
                                }
                            }
                            ++index;
                        }
                    }
                }
                finally
                {
                    loginParams.EndUpdate();
                }
            }
            if (this.LoginPrompt)
            {
                {
                    this.ShowLoginDialog(loginParams);
                }
            }
        }

        /// <summary>
        /// Needs DatabaseMetaDataCache, so it can only run after DoConnect has set it. Execute
        /// calls it on every run with parameters, which keeps QuoteCharText current as a side
        /// effect.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal string ReadQuoteChar()
        {
            string result = default(string);
            {
                result = this.DatabaseMetaDataCache.QuoteChar;
                this.QuoteCharText = result;
            }
            return result;
        }

        /// <summary>
        /// Works like ResolveLibraryName but for the vendor library. The cache wins, and otherwise
        /// the driver registry file is read only if LoadParamsOnConnect is set or the component is
        /// loading, without storing the result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal string ResolveVendorLib()
        {
            string result = default(string);
            {
                result = this.VendorLibPath;
                if (Borland.Delphi.Units.System.CompareStrings(result, "") == 0)
                {
                    if ((this.ParamsOnConnect || ((TComponentHelper.get_ComponentState(this) & Borland.Vcl.TComponentState.csLoading) != 0)))
                    {
                        result = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SqlExpr.ReadIniValue(this.DriverIdentifier, "VendorLib", this.DriverRegistryFile));
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// An assigned OnLogin handler takes over completely and receives the list to edit. Without
        /// one, a global login dialog is used if one is installed. It starts with the current
        /// USER_NAME and an unset password, and a refused dialog raises SLoginError naming the
        /// connection. With neither available, the list stays as BuildLoginParams made it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ShowLoginDialog(Borland.Vcl.TStrings loginParams)
        {
            {
                StringListRefs.StringListHolder holder;
                holder.Items = loginParams;
                if (!TSQLConnection.InvokeLoginEvent(ref holder, this))
                {
                    string userName = holder.Items.get_Values("USER_NAME");
                    string password = default(string);
                    if (Borland.Vcl.Units.Db.LoginDialogExProc != null)
                    {
                        {
                            // Code 0 always reaches ScreenCursorProc, so the cursor is reset
                            // before the dialog shows. The code set after the dialog is passed on
                            // only when SQLHourGlass is on.
                            this.SetScreenCursor(0);
                            if (!Borland.Vcl.Units.Db.LoginDialogExProc(this.ConnectionName, ref userName, ref password, false))
                            {
                                Borland.Vcl.Units.Db.DatabaseErrorFmt(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.SqlConst), "SLoginError"), (new object[] { this.ConnectionName }), null);
                            }
                            this.SetScreenCursor(-11);
                        }
                        // Both values are written back only after the dialog was accepted, because
                        // a refusal raises before reaching this point.
                        holder.Items.set_Values("USER_NAME", userName);
                        holder.Items.set_Values("PASSWORD", password);
                    }
                }
            }
        }

        /// <summary>
        /// Same as CreateSchemaDataSet with an empty schema name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Borland.Vcl.TCustomSQLDataSet CreateSchemaCursor(Borland.Vcl.TSchemaType schemaType, string schemaInfo, [DefaultParameterValue("")] string schemaPattern, [DefaultParameterValue("")] string packageName)
        {
            Borland.Vcl.TCustomSQLDataSet result = default(Borland.Vcl.TCustomSQLDataSet);
            result = this.CreateSchemaDataSet(schemaType, schemaInfo, schemaPattern, packageName, "");
            return result;
        }

        /// <summary>
        /// Opens a data set on a schema query. The connection is opened first, and
        /// OpenStatementCount is raised before the data set opens. If opening fails, result stays
        /// null and the finally block hands the data set to ReleaseDataSet, which frees it and
        /// lowers the count again. The count therefore stays balanced on failure. On success the
        /// caller owns the data set and must return it through ReleaseDataSet.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Borland.Vcl.TCustomSQLDataSet CreateSchemaDataSet(Borland.Vcl.TSchemaType schemaType, string schemaInfo, [DefaultParameterValue("")] string schemaPattern, [DefaultParameterValue("")] string packageName, [DefaultParameterValue("")] string schemaName)
        {
            Borland.Vcl.TCustomSQLDataSet result = null;
            {
                this.CheckConnection(Borland.Vcl.EConnectFlag.eConnect);
            }
            // Created with no owner, so it is freed only by this method on failure or by the
            // caller afterwards.
            Borland.Vcl.TCustomSQLDataSet dataSet = new Borland.Vcl.TCustomSQLDataSet(null);
            try
            {
                this.OpenStatementCount++;
                dataSet.SetConnection(this);
                dataSet.SetSchemaInfo(schemaType, schemaInfo, schemaPattern, packageName);
                dataSet.SchemaName = schemaName;
                dataSet.Active = true;
                result = dataSet;
            }
            finally
            {
                if (result == null)
                {
                    this.ReleaseDataSet(dataSet);
                }
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void RegisterMonitor(object monitor)
        {
            {
                this.Monitors.Add(monitor);
            }
        }

        /// <summary>
        /// Installs or removes the trace handler on the native connection. Enabling installs
        /// TraceHandler only if one is set. Disabling writes TraceHandler as it currently stands,
        /// which is null right after SetTraceEvent has cleared it, and is skipped when no native
        /// connection exists.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetTraceCallback(bool enable)
        {
            if (enable)
            {
                if (this.TraceHandler != null)
                {
                    {
                        this.NativeConnection.set_OnTrace(this.TraceHandler);
                    }
                }
            }
            else if (this.NativeConnection != null)
            {
                this.NativeConnection.set_OnTrace(this.TraceHandler);
            }
        }

        /// <summary>
        /// Applies a new connection name; setting the same name does nothing. Outside loading, an
        /// open connection is closed and the data sets' commands are freed. If both the driver and
        /// the new name are empty, the library names and params are cleared. At design time a
        /// non-empty name also pulls its driver name and params from the connection registry file.
        /// An empty name clears params there when LoadParamsOnConnect is set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetConnectionName(string value)
        {
            if (Borland.Delphi.Units.System.CompareStrings(this.ConnectionNameText, value) != 0)
            {
                if (((TComponentHelper.get_ComponentState(this) & Borland.Vcl.TComponentState.csLoading) == 0) && this.Connected)
                {
                    {
                        this.Connected = false;
                    }
                }
                if ((Borland.Delphi.Units.System.CompareStrings(this.DriverIdentifier, "") == 0) && (Borland.Delphi.Units.System.CompareStrings(value, "") == 0))
                {
                    this.VendorLibPath = "";
                    this.LibraryNameCache = "";
                    this.ParamList.Clear();
                }
                // The flag is cleared before the name changes, so the next LoadParamsFromIniFile
                // reads the new section instead of skipping.
                this.ParamsFromFileLoaded = false;
                this.ConnectionNameText = value;
                if ((TComponentHelper.get_ComponentState(this) & Borland.Vcl.TComponentState.csLoading) == 0)
                {
                    {
                        this.CloseDataSets();
                    }
                }
                if (((TComponentHelper.get_ComponentState(this) & Borland.Vcl.TComponentState.csDesigning) != 0) && ((TComponentHelper.get_ComponentState(this) & Borland.Vcl.TComponentState.csLoading) == 0))
                {
                    if ((Borland.Delphi.Units.System.CompareStrings(value, "") == 0) && this.LoadParamsOnConnect)
                    {
                        this.ParamList.Clear();
                    }
                    if (Borland.Delphi.Units.System.CompareStrings(value, "") != 0)
                    {
                        string driverName = Borland.Vcl.Units.SqlExpr.ReadIniValue(this.ConnectionNameText, "DriverName", this.ConnectionRegistryFile);
                        // DriverName goes through SetDriverName, which at design time clears
                        // Params and the loaded flag. Doing this before LoadParamsFromIniFile lets
                        // the load below fill Params from the new section afterwards.
                        if (Borland.Delphi.Units.System.CompareStrings(driverName, this.DriverName) != 0)
                        {
                            this.DriverName = driverName;
                        }
                        this.LoadParamsFromIniFile("");
                    }
                }
            }
        }

        /// <summary>
        /// Applies a new driver name; the same name does nothing. CloseForDesigning runs first, so
        /// at run time an open connection makes this raise. Without a connection name, the library
        /// fields and params are cleared because they came from the old driver. At design time,
        /// outside loading, the driver's library names are read from the driver registry file. If
        /// there is no connection name, the driver's defaults are also loaded into Params.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetDriverName(string value)
        {
            if (Borland.Delphi.Units.System.CompareStrings(this.DriverIdentifier, value) != 0)
            {
                {
                    this.CloseForDesigning();
                }
                if (Borland.Delphi.Units.System.CompareStrings(this.ConnectionNameText, "") == 0)
                {
                    this.VendorLibPath = "";
                    this.LibraryNameCache = "";
                    this.DriverFunctionName = "";
                    this.ParamList.Clear();
                }
                this.DriverIdentifier = value;
                if (((TComponentHelper.get_ComponentState(this) & Borland.Vcl.TComponentState.csDesigning) != 0) && ((TComponentHelper.get_ComponentState(this) & Borland.Vcl.TComponentState.csLoading) == 0))
                {
                    this.ParamList.Clear();
                    this.ParamsFromFileLoaded = false;
                    if (Borland.Delphi.Units.System.CompareStrings(this.DriverIdentifier, "") != 0)
                    {
                        try
                        {
                            {
                                this.VendorLibPath = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SqlExpr.ReadIniValue(this.DriverIdentifier, "VendorLib", this.DriverRegistryFile));
                                this.LibraryNameCache = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SqlExpr.ReadIniValue(this.DriverIdentifier, "LibraryName", this.DriverRegistryFile));
                                this.DriverFunctionName = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SqlExpr.ReadIniValue(this.DriverIdentifier, "GetDriverFunc", this.DriverRegistryFile));
                                if (Borland.Delphi.Units.System.CompareStrings(this.ConnectionNameText, "") == 0)
                                {
                                    TSQLConnection.LoadDriverDefaults(this);
                                }
                            }
                        }
                        catch (Exception error)
                        {
                            {
                                object currentError = error;
                                Borland.Delphi.Units.System.ExceptionObject = currentError;
                                // Any failure while reading the driver settings is reported as
                                // STraceDriverLoadError, naming the requested driver and the
                                // driver registry file, instead of the error that was caught.
                                Borland.Vcl.Units.Db.DatabaseErrorFmt(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.SqlConst), "STraceDriverLoadError"), (new object[] { value, this.DriverRegistryFile }), null);
                                Borland.Delphi.Units.System.ExceptionObject = null;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Turning KeepConnection off closes the connection at once when ClientRefCount is 0.
        /// Turning it on, or setting the same value, changes nothing else.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetKeepConnection(bool value)
        {
            if (this.KeepConnectionOpen != value)
            {
                {
                    this.KeepConnectionOpen = value;
                    if (!value && (this.ClientRefCount == 0))
                    {
                        this.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Goes through CloseForDesigning, so replacing Params on an open connection raises at run
        /// time. The new entries are copied into the existing ParamList with Assign; the list
        /// object itself stays the same.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetParams(Borland.Vcl.TStrings value)
        {
            {
                this.CloseForDesigning();
                this.ParamList.Assign(value);
            }
        }

        /// <summary>
        /// Passes a cursor code to the global ScreenCursorProc when one is installed. Code 0 is
        /// always passed, and any other code only while SQLHourGlass is on.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetScreenCursor(int cursor)
        {
            if (this.SQLHourGlass || (cursor == 0))
            {
                if (Borland.Vcl.Units.Db.ScreenCursorProc != null)
                {
                    {
                        Borland.Vcl.Units.Db.ScreenCursorProc(cursor);
                    }
                }
            }
        }

        /// <summary>
        /// Stores the code as at least four hex digits, so 1033 becomes 0409, which GetLocaleCode
        /// reads back.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetLocaleCode(int value)
        {
            {
                this.ParamList.set_Values("LocaleCode", (Borland.Vcl.Units.SysUtils.IntToHex(value, 4)));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void UnregisterMonitor(object monitor)
        {
            {
                this.Monitors.Remove(monitor);
            }
        }

        /// <summary>
        /// Ends the tracked transaction whose object equals the given one, then sets the caller's
        /// variable to null. It raises SNoActiveTransaction when the object is not on the stack,
        /// for example after it was already committed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void FinishTransaction(ref Borland.Data.TDBXTransaction transaction, bool commit)
        {
            Borland.Vcl.TTransactionItem current = this.TransactionHead;
            Borland.Vcl.TTransactionItem found = null;
            if (current != null)
            {
                {
                    do
                    {
                        // object.Equals compares each stored native transaction with the one
                        // passed, so the caller must pass the object that BeginTransaction
                        // returned.
                        if (object.Equals(current.FTransaction, transaction))
                        {
                            found = current;
                            break;
                        }
                        current = current.FNext;
                    }
                    while (current != null);
                }
            }
            if (found != null)
            {
                {
                    // Ending goes through the stored descriptor, so EndTransaction matches by
                    // TransactionID rather than by the object itself.
                    this.EndTransaction(found.FTransactionDesc, commit);
                    transaction = null;
                }
            }
            else
            {
                Borland.Vcl.Units.Db.DatabaseError(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXCommon), "SNoActiveTransaction"), null);
            }
        }

        /// <summary>
        /// Ends the newest transaction when transaction support is reported. It reads
        /// TransactionHead directly, so an open transaction must exist.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void FinishCurrentTransaction(bool commit)
        {
            if ((int)this.TransactionsSupportedFlag != 0)
            {
                Borland.Data.TDBXTransaction transaction = this.TransactionHead.FTransaction;
                this.FinishTransaction(ref transaction, commit);
            }
        }

        /// <summary>
        /// Does nothing without transaction support. Otherwise it pops nodes from the top until one
        /// with the given TransactionID is found, freeing each one. Only the native transaction of
        /// the last node popped is committed or rolled back. For example, with IDs 3, 2, 1 from the
        /// top, ending ID 2 frees nodes 3 and 2, ends node 2's transaction and leaves node 1 on
        /// top. With no match every node is popped. TransactionDepth drops by one per call.
        /// CheckDisconnect then runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void EndTransaction(Borland.Vcl.TTransactionDesc transactionDesc, bool commit)
        {
            if ((int)this.TransactionsSupportedFlag != 0)
            {
                if (this.InTransaction)
                {
                    if (this.NativeConnection != null)
                    {
                        {
                            Borland.Vcl.TTransactionItem item = this.TransactionHead;
                            Borland.Data.TDBXTransaction transaction = null;
                            if (item != null)
                            {
                                do
                                {
                                    this.TransactionHead = item.FNext;
                                    transaction = item.FTransaction;
                                    if (item.FTransactionDesc.TransactionID == transactionDesc.TransactionID)
                                    {
                                        item.Free();
                                        item = null;
                                    }
                                    else
                                    {
                                        item.Free();
                                        item = this.TransactionHead;
                                    }
                                }
                                while (item != null);
                            }
                            if (transaction != null)
                            {
                                if (commit)
                                {
                                    this.NativeConnection.CommitFreeAndNil(ref transaction);
                                }
                                else
                                {
                                    this.NativeConnection.RollbackFreeAndNil(ref transaction);
                                }
                            }
                            this.TransactionDepth--;
                        }
                    }
                    else
                    {
                        Borland.Vcl.Units.Db.DatabaseError(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.SqlConst), "SDataEngineNotActive"), this);
                    }
                }
                else
                {
                    {
                        Borland.Vcl.Units.Db.DatabaseError(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.SqlConst), "SNoActiveTransaction"), this);
                    }
                }
                this.CheckDisconnect();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal string GetServerProductName()
        {
            string result = default(string);
            result = this.ServerProductName;
            return result;
        }

        /// <summary>
        /// Opens or closes according to the flag's position in EConnectFlag's order. Any flag other
        /// than eConnect, up to and including eDisconnect, closes first. Any flag ordered below
        /// eDisconnect then opens. Callers in this type pass eConnect before they use the native
        /// connection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void CheckConnection(Borland.Vcl.EConnectFlag eFlag)
        {
            if (eFlag != Borland.Vcl.EConnectFlag.eConnect && eFlag <= Borland.Vcl.EConnectFlag.eDisconnect)
            {
                this.Close();
            }
            if (eFlag < Borland.Vcl.EConnectFlag.eDisconnect)
            {
                this.Open();
            }
        }

        /// <summary>
        /// Closes the connection once nothing needs it. It must be connected, with KeepConnection
        /// off, no transaction open and the component not loading, and every data set must be
        /// inactive. The first data set found in any other state ends the check without closing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void CheckDisconnect()
        {
            if ((((this.Connected && !this.KeepConnection) && !this.InTransaction) && ((TComponentHelper.get_ComponentState(this) & Borland.Vcl.TComponentState.csLoading) == 0)))
            {
                {
                    int index = 0;
                    int last = this.DataSetCount - 1;
                    while (index <= last)
                    {
                        if (this[index].State != Borland.Vcl.TDataSetState.dsInactive)
                        {
                            return;
                        }
                        ++index;
                    }
                }
                this.Close();
            }
        }

        /// <summary>
        /// Copies connection-level facts from metadata into fields after each connect. Boolean
        /// answers become LongBool values of -1 or 0. MaxCommands is cast unchecked, so a negative
        /// count such as -1 becomes 4294967295, while 0 stays 0 and switches cloning off.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void ConnectionOptions()
        {
            this.QuoteCharText = this.ReadQuoteChar();
            this.ProcedureQuoteCharText = this.DatabaseMetaDataCache.ProcedureQuoteChar;
            this.TransactionsSupportedFlag = ((Borland.Delphi.LongBool) (this.DatabaseMetaDataCache.SupportsTransactions ? -1 : 0));
            this.MultipleTransactionsFlag = ((Borland.Delphi.LongBool) (this.DatabaseMetaDataCache.SupportsNestedTransactions ? -1 : 0));
            this.MaxCommandsPerConnection = unchecked((uint) this.DatabaseMetaDataCache.MaxCommands);
        }

        /// <summary>
        /// Opens the native connection. Properties come from the factory's named connection when
        /// LoadParamsOnConnect is set, or from Params plus the library settings otherwise.
        /// PrepareConnectionParams then validates, the login list is built, and overrides are
        /// applied before the factory creates the connection. Afterwards monitors and tracing are
        /// hooked up, the metadata and product name are read, and ConnectionOptions runs.
        /// ConnectionState stays Connecting until the very end, which the finally block uses to
        /// detect failure.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void DoConnect()
        {
            Borland.Data.TDBXProperties properties = null;
            Borland.Vcl.TStrings loginParams = new Borland.Vcl.TStringList();
            Borland.Data.TDBXConnectionFactory factory = null;
            Borland.Data.TDBXMemoryConnectionFactory memoryFactory = null;
            try
            {
                {
                    if (this.LoadParamsOnConnect)
                    {
                        // The object returned by Clone is the one edited here and freed in the
                        // finally block.
                        factory = Borland.Data.TDBXConnectionFactory.GetConnectionFactory();
                        {
                            properties = factory.GetConnectionProperties(this.ConnectionName);
                        }
                        properties = properties.Clone();
                    }
                    else
                    {
                        {
                            properties = new Borland.Data.TDBXProperties();
                            try
                            {
                                // When no connection factory can be obtained, an in-memory factory
                                // is opened instead. It is kept in memoryFactory so the finally
                                // block frees it; a factory from GetConnectionFactory is not freed
                                // here.
                                factory = Borland.Data.TDBXConnectionFactory.GetConnectionFactory();
                            }
                            catch (Exception error)
                            {
                                {
                                    object currentError = error;
                                    Borland.Delphi.Units.System.ExceptionObject = currentError;
                                    memoryFactory = new Borland.Data.TDBXMemoryConnectionFactory();
                                    factory = memoryFactory;
                                    factory.Open();
                                    Borland.Delphi.Units.System.ExceptionObject = null;
                                }
                            }
                        }
                        // Params are added first, then the vendor library, library name and driver
                        // function under fixed keys.
                        properties.AddProperties(this.ParamList);
                        properties.Add("TDBXDynalink", this.VendorLib);
                        properties.Add("DriverUnit", this.LibraryName);
                        properties.Add("GetDriverFunc", this.GetDriverFunc);
                    }
                    this.PrepareConnectionParams();
                    this.ConnectionState = Borland.Vcl.TConnectionState.csStateConnecting;
                    this.BuildLoginParams(loginParams);
                    if (Borland.Delphi.Units.System.CompareStrings(loginParams.get_Values("dbxDriverName"), properties["DriverName"]) != 0)
                    {
                        properties["DriverName"] = loginParams.get_Values("dbxDriverName");
                    }
                    this.SetScreenCursor(-11);
                    // ConnectionTimeout is always added with the value 0. User name and password
                    // go in only when non-empty, so empty login values leave whatever the
                    // properties already held.
                    properties.Add("ConnectionTimeout", (Borland.Vcl.Units.SysUtils.IntToStr(0)));
                    this.LoginUsername = loginParams.get_Values("USER_NAME");
                    if (Borland.Delphi.Units.System.CompareStrings(this.LoginUsername, "") != 0)
                    {
                        properties["UserName"] = this.LoginUsername;
                    }
                    string password = loginParams.get_Values("password");
                    if (Borland.Delphi.Units.System.CompareStrings(password, "") != 0)
                    {
                        properties["Password"] = password;
                    }
                    // The factory builds the native connection from the merged properties. From
                    // here on, a failure leaves ConnectionState at Connecting, so the finally
                    // block frees this connection.
                    this.NativeConnection = factory.GetConnection(properties);
                    {
                        int index = 0;
                        int last = this.Monitors.Count - 1;
                        while (index <= last)
                        {
                            (this.Monitors[index] as TSQLMonitor).UpdateTraceCallBack();
                            ++index;
                        }
                    }
                    this.SetScreenCursor(-11);
                    this.SetTraceCallback(true);
                    this.DatabaseMetaDataCache = this.NativeConnection.DatabaseMetaData;
                    this.ServerProductName = "";
                    // ServerProductName is reset to empty on each connect, then set to a short
                    // name when the extended connection reports one particular product name.
                    if ((this.NativeConnection is Borland.Data.TDBXConnectionEx))
                    {
                        if (Borland.Delphi.Units.System.CompareStrings(((this.NativeConnection as Borland.Data.TDBXConnectionEx).ProductName), "Embarcadero Advantage") == 0)
                        {
                            this.ServerProductName = "Advantage";
                        }
                    }
                    string driverName = properties["DriverName"];
                    if ((Borland.Delphi.Units.System.CompareStrings(driverName, "") == 0 && this.LoadParamsOnConnect))
                    {
                        driverName = factory.GetDriverProperties(properties["ConnectionName"])["DriverName"];
                    }
                    // The driver name is split at dots, and only a name with exactly two parts is
                    // used. The second part becomes ServerProductName when the first part equals a
                    // fixed prefix or the login user name. For example, the name abc.def with user
                    // name abc gives def.
                    if (Borland.Delphi.Units.System.CompareStrings(driverName, "") != 0)
                    {
                        Borland.Vcl.TStringList parts = new Borland.Vcl.TStringList();
                        try
                        {
                            {
                                parts.Delimiter = '.';
                                parts.DelimitedText = driverName;
                                if (parts.Count == 2)
                                {
                                    if (Borland.Delphi.Units.System.CompareStrings(parts.get_Strings(0), "Advantage") == 0 || Borland.Delphi.Units.System.CompareStrings(parts.get_Strings(0), this.LoginUsername) == 0)
                                    {
                                        this.ServerProductName = parts.get_Strings(1);
                                    }
                                }
                            }
                        }
                        finally
                        {
                            parts.Free();
                        }
                    }
                    // ConnectionOptions needs DatabaseMetaDataCache, which was set above, and the
                    // state becomes Open only after it succeeds.
                    this.ConnectionOptions();
                    this.ConnectionState = Borland.Vcl.TConnectionState.csStateOpen;
                }
            }
            finally
            {
                // Only the in-memory factory is freed here. memoryFactory stays null when
                // GetConnectionFactory succeeded.
                object factoryObject = memoryFactory;
                Borland.Vcl.Units.SysUtils.FreeAndNil(ref factoryObject);
                memoryFactory = factoryObject as Borland.Data.TDBXMemoryConnectionFactory;
                this.SetScreenCursor(0);
                loginParams.Free();
                properties.Free();
                // A state still at Connecting means an exception left the try block early. The
                // state goes back to Closed and any native connection already made is freed, so
                // GetConnected reports false.
                if (this.ConnectionState == Borland.Vcl.TConnectionState.csStateConnecting)
                {
                    this.ConnectionState = Borland.Vcl.TConnectionState.csStateClosed;
                    if (this.NativeConnection != null)
                    {
                        object connectionObject = this.NativeConnection;
                        Borland.Vcl.Units.SysUtils.FreeAndNil(ref connectionObject);
                        this.NativeConnection = connectionObject as Borland.Data.TDBXConnection;
                    }
                }
            }
        }

        /// <summary>
        /// Closes the native connection. Data sets are closed and tracing is switched off while the
        /// state is Disconnecting. TransactionDepth and OpenStatementCount are then reset to 0, the
        /// library handle is cleared and the state is set to Closed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void DoDisconnect()
        {
            if (this.NativeConnection != null)
            {
                {
                    this.ConnectionState = Borland.Vcl.TConnectionState.csStateDisconnecting;
                    this.CloseDataSets();
                    this.SetTraceCallback(false);
                    if (this.NativeConnection != null)
                    {
                        {
                            this.TransactionDepth = 0;
                            object connectionObject = this.NativeConnection;
                            Borland.Vcl.Units.SysUtils.FreeAndNil(ref connectionObject);
                            this.NativeConnection = connectionObject as Borland.Data.TDBXConnection;
                        }
                    }
                    this.SQLDllHandle = IntPtr.Zero;
                    this.ConnectionState = Borland.Vcl.TConnectionState.csStateClosed;
                    this.OpenStatementCount = 0;
                }
            }
            // The loaded flag is cleared even when no native connection existed, so a later
            // LoadParamsFromIniFile reads the file again.
            this.ParamsFromFileLoaded = false;
        }

        /// <summary>
        /// Counts as connected only with a native connection and a state other than Closed,
        /// Connecting or Disconnecting. Open and Executing both qualify.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override bool GetConnected()
        {
            bool result = false;
            if (this.NativeConnection != null)
            {
                Borland.Vcl.TConnectionState state = this.ConnectionState;
                result = state != Borland.Vcl.TConnectionState.csStateClosed
                    && state != Borland.Vcl.TConnectionState.csStateConnecting
                    && state != Borland.Vcl.TConnectionState.csStateDisconnecting;
            }
            return result;
        }

        /// <summary>
        /// Casts the base class's data set with as, so an entry of another type comes back as null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal Borland.Vcl.TCustomSQLDataSet GetDataSet(int Index)
        {
            Borland.Vcl.TCustomSQLDataSet result = default(Borland.Vcl.TCustomSQLDataSet);
            result = base.GetDataSet(Index) as Borland.Vcl.TCustomSQLDataSet;
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void Loaded()
        {
            {
                base.Loaded();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void Notification(System.ComponentModel.Component AComponent, Borland.Vcl.TOperation Operation)
        {
            {
                base.Notification(AComponent, Operation);
            }
        }

        /// <summary>
        /// Same as the four-argument overload with an empty schema name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void OpenSchema(Borland.Vcl.TSchemaType eKind, string sInfo, Borland.Vcl.TStrings List)
        {
            {
                this.OpenSchema(eKind, sInfo, "", List);
            }
        }

        /// <summary>
        /// Fills List with names from a schema query, and for procedures sInfo also serves as the
        /// package name. The name field is picked by schema kind. Each row's value is collected
        /// into a separate list, which is sorted at the end and then replaces List's contents. When
        /// the query returns no rows, List is left unchanged. The data set is returned through
        /// ReleaseDataSet and the cursor is reset even when a step fails.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void OpenSchema(Borland.Vcl.TSchemaType eKind, string sInfo, string SSchemaName, Borland.Vcl.TStrings List)
        {
            {
                this.CheckConnection(Borland.Vcl.EConnectFlag.eConnect);
            }
            // An open that did not produce a native connection stops here with
            // SDataEngineNotActive.
            if (this.NativeConnection == null)
            {
                Borland.Vcl.Units.Db.DatabaseError(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.SqlConst), "SDataEngineNotActive"), null);
            }
            Borland.Vcl.TCustomSQLDataSet dataSet = null;
            Borland.Vcl.TStringList names = null;
            Borland.Vcl.TField nameField = null;
            string packageName = default(string);
            if (eKind == Borland.Vcl.TSchemaType.stProcedures)
            {
                {
                    packageName = sInfo;
                }
            }
            this.CheckDriverLoaded();
            this.SetScreenCursor(-11);
            try
            {
                {
                    dataSet = this.CreateSchemaDataSet(eKind, sInfo, "", packageName, SSchemaName);
                    if (dataSet != null)
                    {
                        // Each case names the column to read through a SqlExpr helper called with
                        // this connection, and stNoSchema leaves nameField null.
                        switch (eKind)
                        {
                            case Borland.Vcl.TSchemaType.stColumns:
                            {
                                nameField = dataSet.FieldByName(Borland.Vcl.Units.SqlExpr.GetSchemaSeparator(this));
                            }
                            break;

                            case Borland.Vcl.TSchemaType.stProcedures:
                            {
                                if (dataSet == null)
                                {
                                    Borland.Vcl.Units.Db.DatabaseErrorFmt(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.SqlConst), "SNoProcedureDef"), (new object[] { this.DriverIdentifier }), null);
                                }
                                nameField = dataSet.FieldByName(Borland.Vcl.Units.SqlExpr.GetCatalogSeparator(this));
                            }
                            break;

                            case Borland.Vcl.TSchemaType.stPackages:
                            {
                                if (dataSet == null)
                                {
                                    Borland.Vcl.Units.Db.DatabaseErrorFmt(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.SqlConst), "SNoPackageDef"), (new object[] { this.DriverIdentifier }), null);
                                }
                                nameField = dataSet.FieldByName(Borland.Vcl.Units.SqlExpr.GetColumnTermName(this));
                            }
                            break;

                            case Borland.Vcl.TSchemaType.stIndexes:
                            {
                                nameField = dataSet.FieldByName(Borland.Vcl.Units.SqlExpr.GetProcedureTermName(this));
                            }
                            break;

                            case Borland.Vcl.TSchemaType.stTables:
                            case Borland.Vcl.TSchemaType.stSysTables:
                            {
                                nameField = dataSet.FieldByName(Borland.Vcl.Units.SqlExpr.GetIdentifierQuoteChar(this));
                            }
                            break;

                            case Borland.Vcl.TSchemaType.stUserNames:
                            {
                                nameField = dataSet.FieldByName(Borland.Vcl.Units.SqlExpr.GetTableTermName(this));
                            }
                            break;

                            case Borland.Vcl.TSchemaType.stNoSchema:
                            {
                            }
                            break;
                        }
                        if (!dataSet.Eof)
                        {
                            names = new Borland.Vcl.TStringList();
                            try
                            {
                                try
                                {
                                    names.BeginUpdate();
                                    // Duplicates and CaseSensitive are set before any add, and
                                    // Sorted is turned on only after all rows have been read.
                                    names.Duplicates = Borland.Vcl.TDuplicates.dupIgnore;
                                    names.CaseSensitive = false;
                                    while (!dataSet.Eof)
                                    {
                                        names.Add(DBPlatform.TPlatformField.AsWideString(nameField));
                                        dataSet.Next();
                                    }
                                    names.Sorted = true;
                                }
                                finally
                                {
                                    names.EndUpdate();
                                }
                                try
                                {
                                    {
                                        // List is cleared and refilled inside one update bracket,
                                        // so its change notification comes once.
                                        List.BeginUpdate();
                                        List.Clear();
                                        List.AddStrings(names);
                                    }
                                }
                                finally
                                {
                                    List.EndUpdate();
                                }
                            }
                            finally
                            {
                                names.Free();
                            }
                        }
                    }
                }
            }
            finally
            {
                this.SetScreenCursor(0);
                if ((dataSet != null))
                {
                    {
                        this.ReleaseDataSet(dataSet);
                    }
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void RegisterClient(object Client, [DefaultParameterValue(null)] Borland.Vcl.TConnectChangeEvent Event)
        {
            {
                base.RegisterClient(Client, Event);
            }
        }

        /// <summary>
        /// Turns a driver error into a raised database error. A code from 1 to 100 gets a code
        /// text: 100 uses SDBXNoMethod, and the others use an entry of SqlExpr.ErrorMessages. A
        /// non-empty driver message gets its own text, joined to the code text with CRLF. With
        /// neither, SDBXUnknownError with the code number is used; code 0 with no message gives
        /// that text with 0. The error object is freed before raising, so callers must not touch it
        /// afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void SQLError(Borland.Data.TDBXError Error)
        {
            {
                int errorCode = default(int);
                string message;
                string codeText = "";
                string messageText = "";
                string fullText = "";
                errorCode = Error.ErrorCode;
                if ((errorCode > 0 && errorCode <= 100))
                {
                    {
                        if (errorCode == 100)
                        {
                            codeText = Borland.Vcl.Units.SysUtils.Format(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.SqlConst), "SDBXError"), (new object[] { Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.SqlConst), "SDBXNoMethod") }));
                        }
                        else if (errorCode == 101)
                        {
                            codeText = Borland.Vcl.Units.SysUtils.Format(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.SqlConst), "SDBXError"), (new object[] { Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.SqlConst), "SDBXMemory") }));
                        }
                        else
                        {
                            codeText = Borland.Vcl.Units.SysUtils.Format(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.SqlConst), "SDBXError"), (new object[] { Borland.Vcl.Units.SqlExpr.ErrorMessages[errorCode] }));
                        }
                    }
                }
                message = Error.Message;
                if ((((message == null)?0:message.Length) > 0))
                {
                    {
                        messageText = Borland.Vcl.Units.SysUtils.WideFormat(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.SqlConst), "SDBXError2"), (new object[] { message }));
                    }
                }
                if ((((codeText == null)?0:codeText.Length) > 0))
                {
                    {
                        fullText = codeText;
                    }
                }
                if ((((messageText == null)?0:messageText.Length) > 0))
                {
                    if ((((fullText == null)?0:fullText.Length) > 0))
                    {
                        fullText = (fullText + "\r\n");
                    }
                    fullText = (fullText + messageText);
                }
                if ((((fullText == null)?0:fullText.Length) == 0))
                {
                    fullText = Borland.Vcl.Units.SysUtils.Format(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.SqlConst), "SDBXUnknownError"), (new object[] { Borland.Vcl.Units.SysUtils.IntToStr(errorCode) }));
                }
                object errorObject = Error;
                Borland.Vcl.Units.SysUtils.FreeAndNil(ref errorObject);
                Error = errorObject as Borland.Data.TDBXError;
                Borland.Vcl.Units.Db.DatabaseError(fullText, null);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void UnRegisterClient(object Client)
        {
            {
                base.UnRegisterClient(Client);
            }
        }

        /// <summary>
        /// The path found by the constructor, or empty if that lookup failed.
        /// LoadParamsFromIniFile, PrepareConnectionParams and SetConnectionName read from it.
        /// </summary>
        protected internal string ConnectionRegistryFile
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string result = default(string);
                result = this.ConnectionRegistryPath;
                return result;
            }
        }

        /// <summary>
        /// Resolved on first use and cached through ResolveDriverRegistryFile.
        /// </summary>
        protected internal string DriverRegistryFile
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string result = default(string);
                result = this.ResolveDriverRegistryFile();
                return result;
            }
        }

        protected internal Borland.Data.TDBXError LastError
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                Borland.Data.TDBXError result = default(Borland.Data.TDBXError);
                result = this.LastDbxError;
                return result;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.LastDbxError = value;
            }
        }

        protected internal string QuoteChar
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string result = default(string);
                result = this.QuoteCharText;
                return result;
            }
        }

        [THandle]
        protected internal IntPtr SQLDllHandle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            [return: THandle()]
            get
            {
                IntPtr result = default(IntPtr);
                result = this.DllHandle;
                return result;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [param: THandle()]
            set
            {
                this.DllHandle = value;
            }
        }

        /// <summary>
        /// Sets defaults: AutoClone, KeepConnection, SQLHourGlass and LoginPrompt on, table scope
        /// set to tables and views, empty quote characters and no native connection. Any exception
        /// while finding the connection registry file is caught and leaves its path empty, so later
        /// file reads get an empty file name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TSQLConnection(System.ComponentModel.Component AOwner) : base(AOwner)
        {
            Bootstrap.RuntimeInitializer.Initialize();
            {
                this.ParamList = new Borland.Vcl.TStringList();
                this.AutoCloneEnabled = true;
                try
                {
                    this.ConnectionRegistryPath = Borland.Vcl.Units.SqlExpr.GetConnectionRegistryFile(((TComponentHelper.get_ComponentState(this) & Borland.Vcl.TComponentState.csDesigning) != 0));
                }
                catch (Exception error)
                {
                    {
                        object currentError = error;
                        Borland.Delphi.Units.System.ExceptionObject = currentError;
                        this.ConnectionRegistryPath = "";
                        Borland.Delphi.Units.System.ExceptionObject = null;
                    }
                }
                this.KeepConnectionOpen = true;
                this.Monitors = new TList();
                this.HourGlassEnabled = true;
                this.QuoteCharText = "";
                this.ProcedureQuoteCharText = "";
                this.TableScopeValue = Borland.Vcl.TTableScopes.tsTable | Borland.Vcl.TTableScopes.tsView;
                this.LoginPrompt = true;
                this.LoginUsername = "";
                this.NativeConnection = null;
            }
        }

        /// <summary>
        /// Tears down in a fixed order. Data sets are detached first, then the connection closes,
        /// and the monitors are handed back or switched off and freed. Any native connection left
        /// is freed, the base class is disposed, and ParamList is freed last. Disposed_ makes
        /// repeated calls do nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Dispose()
        {
            {
                if (this.Disposed_ != true)
                {
                    {
                        this.Destroying();
                        this.ReleaseDataSets();
                        this.Close();
                        this.DetachMonitors();
                        object monitorsObject = this.Monitors;
                        Borland.Vcl.Units.SysUtils.FreeAndNil(ref monitorsObject);
                        this.Monitors = monitorsObject as TList;
                        if ((this.NativeConnection != null))
                        {
                            object connectionObject = this.NativeConnection;
                            Borland.Vcl.Units.SysUtils.FreeAndNil(ref connectionObject);
                            this.NativeConnection = connectionObject as Borland.Data.TDBXConnection;
                        }
                        base.Dispose();
                        object paramsObject = this.ParamList;
                        Borland.Vcl.Units.SysUtils.FreeAndNil(ref paramsObject);
                        this.ParamList = paramsObject as Borland.Vcl.TStrings;
                        this.Disposed_ = true;
                    }
                }
            }
        }

        /// <summary>
        /// Builds a new connection with no owner that copies the driver, connection name, params,
        /// library settings and table scope. These settings come from the root connection, so a
        /// clone of a clone still gets the root as OriginalConnection. LoadParamsOnConnect is taken
        /// from this object. LoginPrompt is turned off, so the clone never shows a dialog. Monitors
        /// move to the clone before it connects, and it connects only if this connection is
        /// connected. The caller owns the clone.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TSQLConnection CloneConnection()
        {
            TSQLConnection result = default(TSQLConnection);
            TSQLConnection clone;
            TSQLConnection source;
            if (this.IsClone)
            {
                source = this.OriginalConnection;
            }
            else
            {
                source = this;
            }
            clone = new Borland.Vcl.TSQLConnection(null);
            clone.IsClone = true;
            clone.ParamsOnConnect = this.ParamsOnConnect;
            clone.LoginPrompt = false;
            clone.DriverIdentifier = source.DriverIdentifier;
            clone.ConnectionNameText = source.ConnectionNameText;
            // The name is the root's name plus _Clone, so Conn1 becomes Conn1_Clone, and every
            // clone of the same root gets that same name.
            clone.SetName(source.get_Name() + "_Clone");
            clone.ParamList.AddStrings(source.ParamList);
            clone.DriverFunctionName = source.DriverFunctionName;
            clone.LibraryNameCache = source.LibraryNameCache;
            clone.VendorLibPath = source.VendorLib;
            clone.TableScopeValue = source.TableScope;
            {
                int index = 0;
                int last = this.Monitors.Count - 1;
                while (index <= last)
                {
                    (this.Monitors[index] as TSQLMonitor).SwitchConnection(clone);
                    ++index;
                }
            }
            // Connecting the clone runs its own connect with the copied settings, and
            // OriginalConnection is set only afterwards.
            clone.Connected = this.Connected;
            clone.OriginalConnection = source;
            result = clone;
            return result;
        }

        /// <summary>
        /// Closes active data sets and frees their commands while leaving them attached, unlike
        /// ReleaseDataSets. On a clone, the monitors are then handed back to OriginalConnection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CloseDataSets()
        {
            {
                int index = 0;
                int last = this.DataSetCount - 1;
                while (index <= last)
                {
                    {
                        if (this[index].Active)
                        {
                            this[index].Close();
                        }
                        this[index].FreeCommand();
                    }
                    ++index;
                }
            }
            {
                int index = 0;
                int last = this.Monitors.Count - 1;
                while (index <= last)
                {
                    if (this.IsClone)
                    {
                        (this.Monitors[index] as TSQLMonitor).SwitchConnection(this.OriginalConnection);
                    }
                    ++index;
                }
            }
        }

        /// <summary>
        /// Ends the transaction whose TransactionID matches TransDesc, popping any newer nodes as
        /// EndTransaction describes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Commit(Borland.Vcl.TTransactionDesc TransDesc)
        {
            {
                this.EndTransaction(TransDesc, true);
            }
        }

        /// <summary>
        /// Looks the transaction up by object and sets the variable to null once it is committed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CommitFreeAndNil(ref Borland.Data.TDBXTransaction Transaction)
        {
            {
                this.FinishTransaction(ref Transaction, true);
            }
        }

        /// <summary>
        /// Runs one SQL statement on this connection through a temporary data set. With parameters,
        /// ReplaceQuotedTokens rewrites the text using the current quote character. Without
        /// ResultSet, the command is prepared, bound and executed, its affected-row count is
        /// returned and the data set is freed. With ResultSet, the parameters are copied as input
        /// params, the data set is opened and handed to ResultSet, and the return value stays 0.
        /// The state is Executing during the run and is set back to Open afterwards in every
        /// outcome.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int Execute([In()] string SQL, Borland.Vcl.TParams Params, [DefaultParameterValue(null)] object ResultSet)
        {
            int result = default(int);
            {
                result = 0;
            }
            Borland.Vcl.TCustomSQLDataSet dataSet = new Borland.Vcl.TCustomSQLDataSet(null);
            try
            {
                {
                    this.CheckConnection(Borland.Vcl.EConnectFlag.eConnect);
                    this.SetScreenCursor(-11);
                    dataSet.SQLConnection = this;
                    this.ConnectionState = Borland.Vcl.TConnectionState.csStateExecuting;
                    int paramCount = 0;
                    if ((Params?.Count ?? 0) > 0)
                    {
                        {
                            SQL = Borland.Vcl.Units.SqlExpr.ReplaceQuotedTokens(SQL, Params.Count, this.ReadQuoteChar());
                            paramCount = Params.Count;
                        }
                    }
                    else
                    {
                        SQL = Borland.Delphi.Units.System.CopyStringPart(SQL, 1, (SQL?.Length ?? 0));
                    }
                    dataSet.sqlText = SQL;
                    if (ResultSet == null)
                    {
                        {
                            dataSet.PrepareCommand(false);
                            Borland.Data.TDBXCommand command = dataSet.dbxCommand;
                            command.Text = SQL;
                            if (Params != null)
                            {
                                // The parameter slots are sized whenever Params is not null, even
                                // with zero entries; binding happens only for a positive count.
                                command.Parameters.SetCount(Params.Count);
                            }
                            command.Prepare();
                            if (paramCount > 0)
                            {
                                Borland.Vcl.Units.SqlExpr.BindCommandParams(this, dataSet.dbxCommand, Params, null);
                            }
                            dataSet.dbxReader = command.ExecuteQuery();
                            result = (int) command.RowsAffected;
                        }
                    }
                    else
                    {
                        if (paramCount > 0)
                        {
                            int index = 0;
                            int last = paramCount - 1;
                            while (index <= last)
                            {
                                // Index 0 becomes p1, so two source params give p1 and p2, each
                                // carrying the source's data type and value.
                                dataSet.Params.CreateParam(Params[index].DataType, Borland.Vcl.Units.SysUtils.Format("p%d", (new object[] { (index + 1) })), Borland.Vcl.TParamType.ptInput);
                                dataSet.Params[index].Value = Params[index].Value;
                                ++index;
                            }
                        }
                        // MaxBlobSize is set before Active so that it applies when the data set
                        // opens.
                        dataSet.MaxBlobSize = -1;
                        dataSet.Active = true;
                    }
                }
            }
            finally
            {
                this.SetScreenCursor(0);
                if (ResultSet == null)
                {
                    dataSet.Free();
                }
                else
                {
                    {
                        // With ResultSet supplied the data set is not freed; SetPSResult hands it
                        // over through the reference instead.
                        DBPlatform.TPlatformPSResult.SetPSResult(ref ResultSet, dataSet);
                    }
                }
                this.ConnectionState = Borland.Vcl.TConnectionState.csStateOpen;
            }
            return result;
        }

        /// <summary>
        /// Runs SQL text directly and returns the affected-row count. Only the first token is
        /// inspected. A SELECT counts as an open statement, and the count is raised before
        /// GetExecutionConnection, so it can push the count over the limit and cause a clone. The
        /// command is created on the chosen connection, which may be a new clone. The reader and
        /// command are freed afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ExecuteDirect([In()] string SQL)
        {
            int result = default(int);
            {
                result = 0;
            }
            {
                this.CheckConnection(Borland.Vcl.EConnectFlag.eConnect);
            }
            Borland.Data.TDBXCommand command = null;
            Borland.Data.TDBXReader reader = null;
            Borland.Vcl.TSQLToken tokenKind = default(Borland.Vcl.TSQLToken);
            // 20 is the row-set size used unless the BlobSize param holds a whole number. Text
            // that fails to parse falls back to 20. The size is applied only when the metadata
            // reports row-set size support.
            int rowSetSize = 20;
            tokenKind = Borland.Vcl.TSQLToken.stUnknown;
            int position = 1;
            string token;
            tokenKind = Borland.Vcl.Units.SqlExpr.NextSqlToken(SQL, ref position, out token, tokenKind, Borland.Vcl.Units.SqlExpr.GetIdentifierCase(this));
            if (tokenKind == Borland.Vcl.TSQLToken.stSelect)
            {
                {
                    this.OpenStatementCount++;
                }
            }
            // This may return a new clone, whose native connection runs the command. The row-set
            // size test below still reads this connection's metadata.
            Borland.Vcl.TSQLConnection connection = this.GetExecutionConnection();
            command = connection.NativeConnection.CreateCommand();
            reader = null;
            try
            {
                if (Borland.Delphi.Units.System.CompareStrings(this.Params.get_Values("BlobSize"), "") != 0)
                {
                    try
                    {
                        {
                            rowSetSize = Borland.Vcl.Units.SysUtils.StrToInt((Borland.Vcl.Units.SysUtils.Trim(this.Params.get_Values("BlobSize"))));
                        }
                    }
                    catch (Exception error)
                    {
                        {
                            object currentError = error;
                            Borland.Delphi.Units.System.ExceptionObject = currentError;
                            rowSetSize = 20;
                            Borland.Delphi.Units.System.ExceptionObject = null;
                        }
                    }
                }
                if (this.DatabaseMetaDataCache.SupportsRowSetSize)
                {
                    {
                        command.RowSetSize = rowSetSize;
                    }
                }
                command.Text = SQL;
                command.Prepare();
                reader = command.ExecuteQuery();
                result = (int) command.RowsAffected;
            }
            finally
            {
                reader.Free();
                command.Free();
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GetFieldNames([In()] string TableName, string SchemaName, Borland.Vcl.TStrings List)
        {
            {
                this.OpenSchema(Borland.Vcl.TSchemaType.stColumns, TableName, SchemaName, List);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GetFieldNames([In()] string TableName, Borland.Vcl.TStrings List)
        {
            {
                this.OpenSchema(Borland.Vcl.TSchemaType.stColumns, TableName, List);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GetIndexNames([In()] string TableName, Borland.Vcl.TStrings List)
        {
            {
                this.OpenSchema(Borland.Vcl.TSchemaType.stIndexes, TableName, "", List);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GetIndexNames([In()] string TableName, [In()] string SchemaName, Borland.Vcl.TStrings List)
        {
            {
                this.OpenSchema(Borland.Vcl.TSchemaType.stIndexes, TableName, SchemaName, List);
            }
        }

        /// <summary>
        /// Lists procedures without a package filter, since the empty string goes in as sInfo and
        /// so as the package name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GetProcedureNames(Borland.Vcl.TStrings List)
        {
            {
                this.OpenSchema(Borland.Vcl.TSchemaType.stProcedures, "", List);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GetProcedureNames([In()] string PackageName, Borland.Vcl.TStrings List)
        {
            {
                this.OpenSchema(Borland.Vcl.TSchemaType.stProcedures, PackageName, "", List);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GetProcedureNames([In()] string PackageName, [In()] string SchemaName, Borland.Vcl.TStrings List)
        {
            {
                this.OpenSchema(Borland.Vcl.TSchemaType.stProcedures, PackageName, SchemaName, List);
            }
        }

        /// <summary>
        /// Passes List straight to the native connection without CheckConnection, so the connection
        /// must already be open.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GetCommandTypes(Borland.Vcl.TStrings List)
        {
            {
                this.NativeConnection.GetCommandTypes(List);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GetPackageNames(Borland.Vcl.TStrings List)
        {
            {
                this.OpenSchema(Borland.Vcl.TSchemaType.stPackages, "", List);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GetSchemaNames(Borland.Vcl.TStrings List)
        {
            {
                this.OpenSchema(Borland.Vcl.TSchemaType.stSchemas, "", List);
            }
        }

        /// <summary>
        /// Opens the connection if needed, then returns DefaultSchema as stored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetDefaultSchemaName()
        {
            string result = default(string);
            {
                this.CheckConnection(Borland.Vcl.EConnectFlag.eConnect);
                result = this.DefaultSchema;
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GetProcedureParams(string ProcedureName, Borland.Vcl.TList List)
        {
            {
                this.GetProcedureParams(ProcedureName, "", List);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GetProcedureParams(string ProcedureName, string PackageName, Borland.Vcl.TList List)
        {
            {
                this.GetProcedureParams(ProcedureName, PackageName, "", List);
            }
        }

        /// <summary>
        /// Reads procedure parameter rows into SPParamDesc records appended to List, skipping rows
        /// that IsComputedField flags. A data type code below 27 maps through DataTypeMap, 27
        /// becomes ftFloat, and a null or larger code becomes ftUnknown; for example, 30 gives
        /// ftUnknown. A null or negative length becomes 0 before SetDefaultParamLength adjusts it.
        /// A row without a name gets RESULT. The data set goes back through ReleaseDataSet in every
        /// case.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GetProcedureParams(string ProcedureName, string PackageName, string SchemaName, Borland.Vcl.TList List)
        {
            object value = null;
            Borland.Vcl.TCustomSQLDataSet dataSet = null;
            try
            {
                {
                    dataSet = this.CreateSchemaDataSet(Borland.Vcl.TSchemaType.stProcedureParams, ProcedureName, "", PackageName, SchemaName);
                    while (!dataSet.Eof)
                    {
                        if (!Borland.Vcl.Units.SqlExpr.IsComputedField(this, dataSet))
                        {
                            Borland.Vcl.SPParamDesc paramDesc = new Borland.Vcl.SPParamDesc();
                            paramDesc.iParamNum = Convert.ToUInt16(dataSet.FieldByName(Borland.Vcl.Units.SqlExpr.GetSearchPatternEscape(this)).Value);
                            paramDesc.iArgType = Borland.Vcl.Units.SqlExpr.ParseParamType(this, dataSet, value);
                            value = dataSet.FieldByName(Borland.Vcl.Units.SqlExpr.GetEscapeChar(this)).Value;
                            if (Borland.Vcl.Units.Variants.VarIsNull(value))
                            {
                                paramDesc.iDataType = Borland.Vcl.TFieldType.ftUnknown;
                            }
                            else if (Convert.ToInt32(value) < 27)
                            {
                                paramDesc.iDataType = Borland.Vcl.Units.SqlExpr.DataTypeMap[Convert.ToInt32(value)];
                            }
                            else if (Convert.ToInt32(value) == 27)
                            {
                                paramDesc.iDataType = Borland.Vcl.TFieldType.ftFloat;
                            }
                            else
                            {
                                paramDesc.iDataType = Borland.Vcl.TFieldType.ftUnknown;
                            }
                            // When IsReadOnlyField holds, string and wide string types become
                            // ftFixedChar.
                            if (Borland.Vcl.Units.SqlExpr.IsReadOnlyField(this, dataSet, value))
                            {
                                if (paramDesc.iDataType == Borland.Vcl.TFieldType.ftString || paramDesc.iDataType == Borland.Vcl.TFieldType.ftWideString)
                                {
                                    paramDesc.iDataType = Borland.Vcl.TFieldType.ftFixedChar;
                                }
                            }
                            value = dataSet.FieldByName(Borland.Vcl.Units.SqlExpr.GetNumericFunctionList(this)).Value;
                            if (Borland.Vcl.Units.Variants.VarIsNull(value))
                            {
                                paramDesc.iUnits1 = 0;
                            }
                            else
                            {
                                paramDesc.iUnits1 = Convert.ToInt16(value);
                            }
                            value = dataSet.FieldByName(Borland.Vcl.Units.SqlExpr.GetStringFunctionList(this)).Value;
                            if (Borland.Vcl.Units.Variants.VarIsNull(value))
                            {
                                paramDesc.iUnits2 = 0;
                            }
                            else
                            {
                                paramDesc.iUnits2 = Convert.ToInt16(value);
                            }
                            // ftBCD is replaced by ftFMTBcd after the unit fields have been read.
                            if (paramDesc.iDataType == Borland.Vcl.TFieldType.ftBCD)
                            {
                                paramDesc.iDataType = Borland.Vcl.TFieldType.ftFMTBcd;
                            }
                            value = dataSet.FieldByName(Borland.Vcl.Units.SqlExpr.GetDateFunctionList(this)).Value;
                            if (Borland.Vcl.Units.Variants.VarIsNull(value) || Convert.ToInt64(value) < 0)
                            {
                                paramDesc.iLen = 0;
                            }
                            else
                            {
                                paramDesc.iLen = Convert.ToUInt32(value);
                            }
                            Borland.Vcl.Units.SqlExpr.SetDefaultParamLength(paramDesc);
                            value = dataSet.FieldByName(Borland.Vcl.Units.SqlExpr.GetSystemFunctionList(this)).Value;
                            if (Borland.Vcl.Units.Variants.VarIsNull(value))
                            {
                                paramDesc.szName = "RESULT";
                            }
                            else
                            {
                                paramDesc.szName = Convert.ToString(value);
                            }
                            List.Add(paramDesc);
                        }
                        dataSet.Next();
                    }
                }
            }
            finally
            {
                if (dataSet != null)
                {
                    this.ReleaseDataSet(dataSet);
                }
            }
        }

        /// <summary>
        /// SystemTables picks stSysTables instead of stTables, and the names then come back through
        /// OpenSchema, sorted.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GetTableNames(Borland.Vcl.TStrings List, string SchemaName, [DefaultParameterValue(false)] bool SystemTables)
        {
            Borland.Vcl.TSchemaType schemaType = Borland.Vcl.TSchemaType.stTables;
            if (SystemTables)
            {
                schemaType = Borland.Vcl.TSchemaType.stSysTables;
            }
            this.OpenSchema(schemaType, "", SchemaName, List);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GetTableNames(Borland.Vcl.TStrings List, [DefaultParameterValue(false)] bool SystemTables)
        {
            {
                this.GetTableNames(List, "", SystemTables);
            }
        }

        /// <summary>
        /// Copies one section of an ini file into Params, replacing what was there. It runs only
        /// while ParamsFromFileLoaded is false and needs a connection name, which selects the
        /// section. An empty file name means ConnectionRegistryFile is used. A missing file raises
        /// SINIFileError naming the path. The flag is set only after a successful load, so after a
        /// failure the next call tries again.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LoadParamsFromIniFile([DefaultParameterValue("")] string FFileName)
        {
            if (!this.ParamsFromFileLoaded)
            {
                if (Borland.Delphi.Units.System.CompareStrings(this.ConnectionNameText, "") == 0)
                {
                    Borland.Vcl.Units.Db.DatabaseError(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.SqlConst), "SConnectionNameMissing"), null);
                }
                Borland.Vcl.TStrings sectionValues = new Borland.Vcl.TStringList();
                try
                {
                    string fileName = default(string);
                    if (Borland.Delphi.Units.System.CompareStrings(FFileName, "") == 0)
                    {
                        fileName = this.ConnectionRegistryFile;
                    }
                    else
                    {
                        fileName = FFileName;
                    }
                    Borland.Vcl.TMemIniFile iniFile = new Borland.Vcl.TMemIniFile(fileName);
                    try
                    {
                        if (Borland.Vcl.Units.SysUtils.FileExists(fileName))
                        {
                            // ReadSectionValues yields name=value lines. Params is cleared and
                            // refilled inside one update bracket.
                            iniFile.ReadSectionValues(this.ConnectionNameText, sectionValues);
                            this.Params.BeginUpdate();
                            try
                            {
                                this.Params.Clear();
                                this.Params.AddStrings(sectionValues);
                            }
                            finally
                            {
                                this.Params.EndUpdate();
                            }
                        }
                        else
                        {
                            Borland.Vcl.Units.Db.DatabaseErrorFmt(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.SqlConst), "SINIFileError"), (new object[] { fileName }), null);
                        }
                    }
                    finally
                    {
                        iniFile.Free();
                    }
                }
                finally
                {
                    sectionValues.Free();
                }
                this.ParamsFromFileLoaded = true;
            }
        }

        /// <summary>
        /// Rolls back through EndTransaction, matching by TransactionID.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Rollback(Borland.Vcl.TTransactionDesc TransDesc)
        {
            {
                this.EndTransaction(TransDesc, false);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RollbackFreeAndNil(ref Borland.Data.TDBXTransaction Transaction)
        {
            {
                this.FinishTransaction(ref Transaction, false);
            }
        }

        /// <summary>
        /// Rolls back only if the transaction is still on the stack, and sets the variable to null
        /// either way. This lets it be called on a transaction that may already have been committed
        /// without raising SNoActiveTransaction.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RollbackIncompleteFreeAndNil(ref Borland.Data.TDBXTransaction Transaction)
        {
            {
                if (this.HasTransaction(Transaction))
                {
                    {
                        this.RollbackFreeAndNil(ref Transaction);
                    }
                }
                Transaction = null;
            }
        }

        /// <summary>
        /// Linear search of the transaction stack from the newest node, comparing each node's
        /// transaction with object.Equals.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool HasTransaction(Borland.Data.TDBXTransaction Transaction)
        {
            Borland.Vcl.TTransactionItem item = this.TransactionHead;
            while (item != null)
            {
                if (object.Equals(item.FTransaction, Transaction))
                {
                    return true;
                }
                item = item.FNext;
            }
            return false;
        }

        /// <summary>
        /// Stores the handler and, when connected outside loading, applies it at once. A non-null
        /// handler is installed, and a null one is written over the current handler.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetTraceEvent(Borland.Data.TDBXTraceEvent Event)
        {
            this.TraceHandler = Event;
            if (this.Connected && (TComponentHelper.get_ComponentState(this) & Borland.Vcl.TComponentState.csLoading) == 0)
            {
                this.SetTraceCallback(Event != null);
            }
        }

        /// <summary>
        /// Starts a transaction with isolation code 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Borland.Data.TDBXTransaction BeginTransaction()
        {
            Borland.Data.TDBXTransaction result = default(Borland.Data.TDBXTransaction);
            {
                result = this.BeginTransaction(0);
            }
            return result;
        }

        /// <summary>
        /// Returns the new native transaction, or null when the connection reports no transaction
        /// support. The TransactionID is depth plus one, so with no open transaction the new one
        /// gets ID 1, and a nested one gets ID 2. The ID is computed before CheckConnection, which
        /// may open the connection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Borland.Data.TDBXTransaction BeginTransaction(int Isolation)
        {
            Borland.Data.TDBXTransaction result = default(Borland.Data.TDBXTransaction);
            Borland.Vcl.TTransactionDesc transactionDesc = default(Borland.Vcl.TTransactionDesc);
            transactionDesc.TransactionID = unchecked((uint) (this.TransactionDepth + 1));
            this.CheckConnection(Borland.Vcl.EConnectFlag.eConnect);
            if ((int)this.TransactionsSupportedFlag != 0)
            {
                {
                    this.StartTransactionCore(transactionDesc, Isolation);
                    result = this.TransactionHead.FTransaction;
                }
            }
            else
            {
                result = null;
            }
            return result;
        }

        /// <summary>
        /// Maps the descriptor's isolation level to the code passed to the native connection: read
        /// committed 0, repeatable read 1, dirty read 2, custom 0, and any other value also 0. The
        /// descriptor, including its caller-chosen TransactionID, is stored with the new node, so
        /// Commit and Rollback must later pass the same ID.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void StartTransaction(Borland.Vcl.TTransactionDesc TransDesc)
        {
            int isolation = default(int);
            switch (TransDesc.IsolationLevel)
            {
                case Borland.Vcl.TTransIsolationLevel.xilREADCOMMITTED:
                {
                    isolation = 0;
                }
                break;

                case Borland.Vcl.TTransIsolationLevel.xilREPEATABLEREAD:
                {
                    isolation = 1;
                }
                break;

                case Borland.Vcl.TTransIsolationLevel.xilDIRTYREAD:
                {
                    isolation = 2;
                }
                break;

                case Borland.Vcl.TTransIsolationLevel.xilCUSTOM:
                {
                    {
                        isolation = 0;
                    }
                }
                break;
            }
            this.StartTransactionCore(TransDesc, isolation);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetLoginUsername()
        {
            string result = default(string);
            result = this.LoginUsername;
            return result;
        }

        /// <summary>
        /// Returns StatementTotal, which is a different field from the OpenStatementCount used for
        /// cloning.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public uint ActiveStatements
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                uint result = default(uint);
                result = this.StatementTotal;
                return result;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public bool AutoClone
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                bool result = default(bool);
                result = this.AutoCloneEnabled;
                return result;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.AutoCloneEnabled = value;
            }
        }

        /// <summary>
        /// The setter stores the state and does nothing else; GetConnected depends on this value.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public Borland.Vcl.TConnectionState ConnectionState
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                Borland.Vcl.TConnectionState result = default(Borland.Vcl.TConnectionState);
                result = this.CurrentState;
                return result;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.CurrentState = value;
            }
        }

        /// <summary>
        /// Indexer named DataSets. ReleaseDataSets keeps working on index 0 through it.
        /// </summary>
        [IndexerName("DataSets")]
        [System.ComponentModel.Browsable(false)]
        public Borland.Vcl.TCustomSQLDataSet this[int Index]
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                Borland.Vcl.TCustomSQLDataSet result = default(Borland.Vcl.TCustomSQLDataSet);
                result = this.GetDataSet(Index);
                return result;
            }
        }

        /// <summary>
        /// True while TransactionDepth is above 0.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public bool InTransaction
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                bool result = default(bool);
                result = this.HasActiveTransaction();
                return result;
            }
        }

        /// <summary>
        /// Kept in Params as a LocaleCode entry of hex digits; see GetLocaleCode and SetLocaleCode.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public int LocaleCode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                int result = default(int);
                result = this.GetLocaleCode();
                return result;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.SetLocaleCode(value);
            }
        }

        [System.ComponentModel.Browsable(false)]
        public uint MaxStmtsPerConn
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                uint result = default(uint);
                result = this.MaxCommandsPerConnection;
                return result;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public Borland.Data.TDBXDatabaseMetaData MetaData
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                Borland.Data.TDBXDatabaseMetaData result = default(Borland.Data.TDBXDatabaseMetaData);
                result = this.DatabaseMetaDataCache;
                return result;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public Borland.Delphi.LongBool MultipleTransactionsSupported
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                Borland.Delphi.LongBool result = default(Borland.Delphi.LongBool);
                result = this.MultipleTransactionsFlag;
                return result;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public bool ParamsLoaded
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                bool result = default(bool);
                result = this.ParamsFromFileLoaded;
                return result;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.ParamsFromFileLoaded = value;
            }
        }

        /// <summary>
        /// The setter replaces NativeConnection directly without touching ConnectionState, so
        /// GetConnected still depends on the state field.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public Borland.Data.TDBXConnection DBXConnection
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                Borland.Data.TDBXConnection result = default(Borland.Data.TDBXConnection);
                result = this.NativeConnection;
                return result;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.NativeConnection = value;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public bool SQLHourGlass
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                bool result = default(bool);
                result = this.HourGlassEnabled;
                return result;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.HourGlassEnabled = value;
            }
        }

        /// <summary>
        /// The getter is synchronized on the instance.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public Borland.Data.TDBXTraceEvent TraceCallbackEvent
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            get
            {
                Borland.Data.TDBXTraceEvent result = default(Borland.Data.TDBXTraceEvent);
                result = this.TraceHandler;
                return result;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public Borland.Delphi.LongBool TransactionsSupported
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                Borland.Delphi.LongBool result = default(Borland.Delphi.LongBool);
                result = this.TransactionsSupportedFlag;
                return result;
            }
        }

        /// <summary>
        /// The setter goes through SetConnectionName, which may disconnect and reload params.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public string ConnectionName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string result = default(string);
                result = this.GetConnectionName();
                return result;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.SetConnectionName(value);
            }
        }

        /// <summary>
        /// The setter goes through SetDriverName, which raises at run time while connected.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public string DriverName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string result = default(string);
                result = this.DriverIdentifier;
                return result;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.SetDriverName(value);
            }
        }

        [System.ComponentModel.Browsable(true)]
        public string GetDriverFunc
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string result = default(string);
                result = this.DriverFunctionName;
                return result;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.DriverFunctionName = value;
            }
        }

        [DefaultValue(((short)(-1)))]
        [System.ComponentModel.Browsable(true)]
        public bool KeepConnection
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                bool result = default(bool);
                result = this.KeepConnectionOpen;
                return result;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.SetKeepConnection(value);
            }
        }

        /// <summary>
        /// The getter resolves through ResolveLibraryName, and the setter only writes the cache.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public string LibraryName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string result = default(string);
                result = this.ResolveLibraryName();
                return result;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.LibraryNameCache = value;
            }
        }

        [DefaultValue(((short)(0)))]
        [System.ComponentModel.Browsable(true)]
        public bool LoadParamsOnConnect
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                bool result = default(bool);
                result = this.ParamsOnConnect;
                return result;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.ParamsOnConnect = value;
            }
        }

        [DefaultValue(((short)(-1)))]
        [System.ComponentModel.Browsable(true)]
        public bool LoginPrompt
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                bool result = default(bool);
                result = base.LoginPrompt;
                return result;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                base.LoginPrompt = value;
            }
        }

        /// <summary>
        /// The getter returns the live list object, so edits made through it bypass the
        /// CloseForDesigning check that the setter applies.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public Borland.Vcl.TStrings Params
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                Borland.Vcl.TStrings result = default(Borland.Vcl.TStrings);
                result = this.ParamList;
                return result;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.SetParams(value);
            }
        }

        [DefaultValue(((short)(12)))]
        [System.ComponentModel.Browsable(true)]
        public Borland.Vcl.TTableScopes TableScope
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                Borland.Vcl.TTableScopes result = default(Borland.Vcl.TTableScopes);
                result = this.TableScopeValue;
                return result;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.TableScopeValue = value;
            }
        }

        /// <summary>
        /// The getter resolves through ResolveVendorLib, and the setter only writes the cached
        /// path.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public string VendorLib
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string result = default(string);
                result = this.ResolveVendorLib();
                return result;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.VendorLibPath = value;
            }
        }

        /// <summary>
        /// These connect and disconnect accessors forward to the base class, each under an instance
        /// lock.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public new Borland.Vcl.TNotifyEvent get_AfterConnect()
        {
            Borland.Vcl.TNotifyEvent result = default(Borland.Vcl.TNotifyEvent);
            result = base.get_AfterConnect();
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public new void set_AfterConnect(Borland.Vcl.TNotifyEvent Value)
        {
            {
                base.set_AfterConnect(Value);
            }
        }

        public new event Borland.Vcl.TNotifyEvent AfterConnect
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                base.AfterConnect += value;
            }

            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                base.AfterConnect -= value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public new Borland.Vcl.TNotifyEvent get_AfterDisconnect()
        {
            Borland.Vcl.TNotifyEvent result = default(Borland.Vcl.TNotifyEvent);
            result = base.get_AfterDisconnect();
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public new void set_AfterDisconnect(Borland.Vcl.TNotifyEvent Value)
        {
            {
                base.set_AfterDisconnect(Value);
            }
        }

        public new event Borland.Vcl.TNotifyEvent AfterDisconnect
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                base.AfterDisconnect += value;
            }

            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                base.AfterDisconnect -= value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public new Borland.Vcl.TNotifyEvent get_BeforeConnect()
        {
            Borland.Vcl.TNotifyEvent result = default(Borland.Vcl.TNotifyEvent);
            result = base.get_BeforeConnect();
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public new void set_BeforeConnect(Borland.Vcl.TNotifyEvent Value)
        {
            {
                base.set_BeforeConnect(Value);
            }
        }

        public new event Borland.Vcl.TNotifyEvent BeforeConnect
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                base.BeforeConnect += value;
            }

            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                base.BeforeConnect -= value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public new Borland.Vcl.TNotifyEvent get_BeforeDisconnect()
        {
            Borland.Vcl.TNotifyEvent result = default(Borland.Vcl.TNotifyEvent);
            result = base.get_BeforeDisconnect();
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public new void set_BeforeDisconnect(Borland.Vcl.TNotifyEvent Value)
        {
            {
                base.set_BeforeDisconnect(Value);
            }
        }

        public new event Borland.Vcl.TNotifyEvent BeforeDisconnect
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                base.BeforeDisconnect += value;
            }

            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                base.BeforeDisconnect -= value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public Borland.Vcl.TSQLConnectionLoginEvent get_OnLogin()
        {
            Borland.Vcl.TSQLConnectionLoginEvent result = default(Borland.Vcl.TSQLConnectionLoginEvent);
            result = this.LoginHandler;
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public void set_OnLogin(Borland.Vcl.TSQLConnectionLoginEvent Value)
        {
            this.LoginHandler = Value;
        }

        /// <summary>
        /// OnLogin holds one handler at a time. Adding replaces any earlier handler, and removing
        /// clears it only when the same delegate is passed.
        /// </summary>
        public event Borland.Vcl.TSQLConnectionLoginEvent OnLogin
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                this.set_OnLogin(value);
            }

            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                if (this.LoginHandler == value)
                {
                    this.set_OnLogin(null);
                }
            }
        }

        [System.ComponentModel.Browsable(true)]
        [DefaultValue(((short)(0)))]
        public new bool Connected
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                bool result = default(bool);
                result = base.Connected;
                return result;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                base.Connected = value;
            }
        }

        /// <summary>
        /// Forces the SqlExpr unit's static constructor to run before any member of this type is
        /// used, so its static state is set up.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static TSQLConnection()
        {
            Bootstrap.RuntimeInitializer.Initialize();
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SqlExpr).TypeHandle);
        }

        /// <summary>
        /// Returns whether an OnLogin handler is assigned, calling it with the connection and the
        /// login list when it is. A true result makes ShowLoginDialog skip the dialog.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool InvokeLoginEvent([In()] ref StringListRefs.StringListHolder holder, [In()] Borland.Vcl.TSQLConnection connection)
        {
            bool result = default(bool);
            result = connection.LoginHandler != null;
            if (result)
            {
                {
                    connection.LoginHandler(connection, holder.Items);
                }
            }
            return result;
        }

        /// <summary>
        /// Loads a driver's default params by briefly using the driver name as the connection name,
        /// because LoadParamsFromIniFile reads the section named by ConnectionNameText. The driver
        /// registry file is passed as the file to read. The name is cleared afterwards, and the
        /// DriverDLL, DriverUnit and GetDriverFunc entries are removed from Params. SetDriverName
        /// clears ParamsFromFileLoaded first, which the load needs in order to run.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void LoadDriverDefaults([In()] Borland.Vcl.TSQLConnection connection)
        {
            connection.ConnectionNameText = connection.DriverName;
            connection.LoadParamsFromIniFile(connection.DriverRegistryFile);
            connection.ConnectionNameText = "";
            int index = connection.Params.IndexOfName("DriverDLL");
            if (index != -1)
            {
                {
                    connection.Params.Delete(index);
                }
            }
            index = connection.Params.IndexOfName("DriverUnit");
            if (index != -1)
            {
                {
                    connection.Params.Delete(index);
                }
            }
            index = connection.Params.IndexOfName("GetDriverFunc");
            if (index != -1)
            {
                {
                    connection.Params.Delete(index);
                }
            }
        }
    }
}
