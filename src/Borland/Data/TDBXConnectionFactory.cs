/*
 * Provides an abstract connection factory that holds two name-keyed string lists: one maps driver
 * names to driver property sets, and the other maps connection names to property items. Open
 * creates both lists empty along with a shared context, then calls the abstract DerivedOpen. Close
 * frees the objects held in the lists, the lists themselves and the context, and then calls
 * DerivedClose. To get a connection, the factory follows a chain of delegate connections through a
 * property in each property set, capped by depth, and hands that chain to a connection builder
 * that opens the connection. A process-wide default factory is either set once or found lazily
 * from a registry entry, files next to the executable, or a hosted web application's folder.
 */
namespace Borland.Data {
    using System;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using Borland.Delphi;
    using Borland.Vcl;
    using System.Reflection.Emit;
    using System.Runtime.CompilerServices;
    
    /// <summary>
    /// Abstract base for the factory. Subclasses supply DerivedOpen and DerivedClose, and may
    /// override the virtual trace and error accessors, which otherwise pass straight through to
    /// FDBXContext.
    /// </summary>
    [Borland.Delphi.TUnitName("Borland.Data.DBXCommon")]
    public abstract class TDBXConnectionFactory : System.IDisposable {
        
        /// <summary>
        /// Class-reference object for the factory type. Its instance type handle is
        /// TDBXConnectionFactory, and the static helper methods below take it as their Self
        /// argument.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public class FactoryClassRef : Borland.Delphi.ComponentClassType {
            
            /// <summary>
            /// Single shared reference, created by the static constructor. GetConnectionFactory
            /// passes it to CreateFromIniFile.
            /// </summary>
            public static FactoryClassRef Instance;
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public FactoryClassRef() {
                global::Bootstrap.RuntimeInitializer.Initialize();
                // Records TDBXConnectionFactory as the type this reference describes.
                this.FInstanceTypeHandle = typeof(TDBXConnectionFactory).TypeHandle;
            }
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static FactoryClassRef() {
                global::Bootstrap.RuntimeInitializer.Initialize();
                // Instance is assigned before the factory's own static constructor is forced to
                // run, so Instance already exists when that constructor executes.
                Instance = new global::Borland.Data.TDBXConnectionFactory.FactoryClassRef();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDBXConnectionFactory).TypeHandle);
            }
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public virtual System.Object CreateInstance() {
                // Always returns null, so this reference cannot be used to build the abstract
                // factory itself.
                return null;
            }
        }
        
        /// <summary>
        /// Process-wide default. SetConnectionFactory assigns it only while it is null, and
        /// GetConnectionFactory fills it on first use.
        /// </summary>
        internal static TDBXConnectionFactory DefaultFactory;
        
        /// <summary>
        /// Maps driver names to TDBXProperties objects, which GetDriverProperties reads back by
        /// cast. Open treats a null list as "not yet opened", and Close sets it back to null.
        /// </summary>
        internal Borland.Vcl.TStringList DriverList;
        
        /// <summary>
        /// Maps connection names to TDBXPropertiesItem objects, each holding a property set and a
        /// precomputed delegate path.
        /// </summary>
        internal Borland.Vcl.TStringList ConnectionList;
        
        /// <summary>
        /// Created by Open and freed by Close. Errors are raised through it, trace settings are
        /// stored on it, and each connection gets its own child context built from it.
        /// </summary>
        protected TDBXContext FDBXContext;
        
        /// <summary>
        /// Makes Dispose call Close only on the first call. Calling Close directly bypasses this
        /// flag.
        /// </summary>
        protected internal bool Disposed_;
        
        /// <summary>
        /// Called by Open after the lists and context exist. If it throws, Open calls Close, so
        /// DerivedClose runs on a partly opened factory.
        /// </summary>
        protected internal abstract void DerivedOpen();
        
        /// <summary>
        /// Called at the end of every Close, even when the factory was never opened or is already
        /// closed. Implementations therefore must tolerate repeated calls.
        /// </summary>
        protected internal abstract void DerivedClose();
        
        /// <summary>
        /// Returns null without trying anything if the connections file does not exist. The drivers
        /// file is not checked here; any problem with it surfaces only as an exception from Open.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethod(4)]
        internal static TDBXConnectionFactory CreateFromIniFile(TDBXConnectionFactory.FactoryClassRef factoryClass, [System.Runtime.InteropServices.In()] string driversFile, [System.Runtime.InteropServices.In()] string connectionsFile) {
            TDBXConnectionFactory result;
            TDBXIniFileConnectionFactory factory;
            if (Borland.Vcl.Units.SysUtils.FileExists(connectionsFile)) {
                // Builds the concrete ini-file subclass. Both file paths must be set before Open,
                // because Open runs DerivedOpen.
                factory = new TDBXIniFileConnectionFactoryEx();
                try {
                    factory.ConnectionsFile = connectionsFile;
                    factory.DriversFile = driversFile;
                    factory.Open();
                    result = factory;
                }
                catch (System.Exception ex) {
                    // While the handler runs, the runtime's current-exception slot holds the
                    // caught exception, and it is cleared afterwards. The exception is swallowed
                    // and the caller only sees null.
                    object exceptionObject = ex;
                    global::Borland.Delphi.Units.System.ExceptionObject = exceptionObject;
                    // Frees the half-built factory so a failed open does not leave one behind.
                    factory.Free();
                    result = null;
                    global::Borland.Delphi.Units.System.ExceptionObject = null;
                }
            }
            else {
                result = null;
            }
            return result;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal TDBXDelegateItem BuildDelegatePath([System.Runtime.InteropServices.In()] string name, TDBXProperties properties) {
            TDBXDelegateItem result;
            TDBXDelegateItem item = default(TDBXDelegateItem);
            item = new TDBXDelegateItem();
            try {
                item.FName = name;
                item.FProperties = properties;
                // The chain runs from the deepest delegate back to the head through FNext.
                // Example: connection A delegates to B and B delegates to C, so the result is C,
                // C.FNext is B, and B.FNext is A.
                result = this.ResolveDelegatePath(0, item, properties);
                item = null;
            }
            finally {
                Borland.Delphi.TObjectHelper.Free(item);
            }
            return result;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal TDBXDelegateItem ResolveDelegatePath(int depth, TDBXDelegateItem head, TDBXProperties properties) {
            Borland.Vcl.TStringList chain;
            TDBXDelegateItem path;
            TDBXProperties delegateProperties;
            string delegateName;
            TDBXDelegateItem item = default(TDBXDelegateItem);
            // Depth starts at 0 in BuildDelegatePath, so error 22 is reported once more than 16
            // delegate hops are followed. A delegation cycle such as A to B to A always reaches
            // this limit.
            if (depth > 16) {
                chain = new Borland.Vcl.TStringList();
                // Walks the FNext links so the error text lists every connection name in the
                // chain.
                if (head != null) {
                    do {
                        chain.Add(head.FName);
                        head = head.FNext;
                    } while (head != null);
                }
                this.FDBXContext.Error(22, Borland.Vcl.Units.SysUtils.WideFormat(global::Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXCommon), global::Strings.ResourceStrings.ResolveString(68980)), new object[] {
                            chain.DelimitedText}));
            }
            // Reads the delegate connection name from the property set.
            delegateName = properties[global::Strings.ResourceStrings.ResolveString(69076)];
            if (global::Borland.Delphi.Units.System.CompareStrings(delegateName, "") == 0) {
                path = head;
            }
            else {
                // The delegate must be a connection already in ConnectionList; otherwise
                // FindConnectionItem reports error 29.
                delegateProperties = this.GetConnectionProperties(delegateName);
                item = null;
                try {
                    item = new TDBXDelegateItem();
                    item.FNext = head;
                    item.FName = delegateName;
                    item.FProperties = delegateProperties;
                    path = this.ResolveDelegatePath(depth + 1, item, item.FProperties);
                    // The new item now belongs to the returned chain. If the recursion throws, the
                    // finally block frees only this level's item, and every outer level frees its
                    // own.
                    item = null;
                }
                finally {
                    Borland.Delphi.TObjectHelper.Free(item);
                }
            }
            return path;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal TDBXPropertiesItem FindConnectionItem([System.Runtime.InteropServices.In()] string connectionName) {
            int index = this.ConnectionList.IndexOf(connectionName);
            TDBXPropertiesItem result;
            if (index < 0) {
                this.FDBXContext.Error(29, Borland.Vcl.Units.SysUtils.WideFormat(global::Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXCommon), global::Strings.ResourceStrings.ResolveString(69116)), new object[] {
                            connectionName}));
            }
            result = this.ConnectionList.get_Objects(index) as TDBXPropertiesItem;
            return result;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal TDBXDelegateDriver CreateDelegateDriver([System.Runtime.InteropServices.In()] string driverName, TDBXProperties driverProperties) {
            TDBXDelegateDriver result;
            TDBXDriverDef driverDef = default(TDBXDriverDef);
            driverDef.FDriverName = driverName;
            driverDef.FDriverProperties = driverProperties;
            driverDef.FDBXContext = this.FDBXContext;
            result = new TDBXDelegateDriver(TDBXDriverRegistry.Instance.GetDriver(driverDef));
            return result;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal string GetDriverNameFromProperties(TDBXProperties properties) {
            return properties[global::Strings.ResourceStrings.ResolveString(69198)];
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void CreateDelegatePaths() {
            TDBXPropertiesItem item = default(TDBXPropertiesItem);
            int index = default(int);
            int last = default(int);
            int count = this.ConnectionList.Count;
            int first = 0;
            // The loop runs indices 0 to count minus 1 and is skipped when the list is empty.
            // Example: count 3 gives last 2, then the sentinel 3, and indices 0, 1 and 2 are
            // visited.
            last = count - 1;
            index = first;
            if (last >= index) {
                last++;
                do {
                    item = this.ConnectionList.get_Objects(index) as TDBXPropertiesItem;
                    item.FDeletgatePath = this.BuildDelegatePath(this.ConnectionList.get_Strings(index), item.FProperties);
                    index++;
                } while (index != last);
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual TDBXTraceEvent GetTraceInfoEvent() {
            return this.FDBXContext.get_OnTrace();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void SetTraceInfoEvent(TDBXTraceEvent TraceInfoEvent) {
            this.FDBXContext.set_OnTrace(TraceInfoEvent);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual TDBXErrorEvent GetErrorEvent() {
            return this.FDBXContext.get_OnError();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void SetErrorEvent(TDBXErrorEvent ErrorEvent) {
            this.FDBXContext.set_OnError(ErrorEvent);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual int GetTraceFlags() {
            return this.FDBXContext.TraceFlags;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void SetTraceFlags(int TraceFlags) {
            this.FDBXContext.TraceFlags = TraceFlags;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TDBXConnectionFactory() {
            global::Bootstrap.RuntimeInitializer.Initialize();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        static TDBXConnectionFactory() {
            // Forces the DBXCommon unit's static initialization to run before the factory is used.
            global::Bootstrap.RuntimeInitializer.Initialize();
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXCommon).TypeHandle);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void Dispose() {
            if (!this.Disposed_) {
                this.Close();
                this.Disposed_ = true;
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void Open() {
            if (this.DriverList == null) {
                bool opened = false;
                try {
                    this.DriverList = new Borland.Vcl.TStringList();
                    this.ConnectionList = new Borland.Vcl.TStringList();
                    this.FDBXContext = new TDBXContext();
                    this.DerivedOpen();
                    opened = true;
                }
                finally {
                    // On failure, Close frees whatever was created and runs DerivedClose. The
                    // original exception still propagates, and DriverList is null again, so Open
                    // can be retried.
                    if (!opened) {
                        this.Close();
                    }
                }
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void Close() {
            int index = default(int);
            int lastDriver = default(int);
            int lastConnection = default(int);
            System.Object drivers = default(System.Object);
            System.Object connections = default(System.Object);
            System.Object context = default(System.Object);
            if (this.DriverList != null) {
                int firstDriver = 0;
                lastDriver = this.DriverList.Count - 1;
                index = firstDriver;
                // Same bounded loop as in CreateDelegatePaths: indices 0 to count minus 1, skipped
                // when the list is empty.
                if (lastDriver >= index) {
                    lastDriver++;
                    do {
                        Borland.Delphi.TObjectHelper.Free(this.DriverList.get_Objects(index));
                        index++;
                    } while (index != lastDriver);
                }
                // FreeAndNil takes an object reference, so the list goes through a local and is
                // cast back. The field ends up null.
                drivers = this.DriverList;
                Borland.Vcl.Units.SysUtils.FreeAndNil(ref drivers);
                this.DriverList = drivers as Borland.Vcl.TStringList;
            }
            if (this.ConnectionList != null) {
                int firstConnection = 0;
                lastConnection = this.ConnectionList.Count - 1;
                index = firstConnection;
                if (lastConnection >= index) {
                    lastConnection++;
                    do {
                        Borland.Delphi.TObjectHelper.Free(this.ConnectionList.get_Objects(index));
                        index++;
                    } while (index != lastConnection);
                }
                connections = this.ConnectionList;
                Borland.Vcl.Units.SysUtils.FreeAndNil(ref connections);
                this.ConnectionList = connections as Borland.Vcl.TStringList;
            }
            context = this.FDBXContext;
            Borland.Vcl.Units.SysUtils.FreeAndNil(ref context);
            this.FDBXContext = context as TDBXContext;
            this.DerivedClose();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GetConnectionItems(Borland.Vcl.TStrings Items) {
            int last = default(int);
            int index = default(int);
            int first = default(int);
            first = 0;
            last = this.ConnectionList.Count - 1;
            index = first;
            if (last >= index) {
                last++;
                do {
                    Items.Add((this.ConnectionList).get_Strings(index));
                    index++;
                } while (index != last);
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TDBXProperties GetConnectionProperties([System.Runtime.InteropServices.In()] string ConnectionName) {
            return this.FindConnectionItem(ConnectionName).FProperties;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TDBXProperties GetDriverProperties([System.Runtime.InteropServices.In()] string DriverName) {
            int index = this.DriverList.IndexOf(DriverName);
            TDBXProperties result;
            if (index < 0) {
                this.FDBXContext.Error(22, Borland.Vcl.Units.SysUtils.WideFormat(global::Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXCommon), global::Strings.ResourceStrings.ResolveString(69222)), new object[] {
                            DriverName}));
            }
            result = this.DriverList.get_Objects(index) as TDBXProperties;
            return result;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TDBXDriver GetDriver([System.Runtime.InteropServices.In()] string DriverName) {
            TDBXDriver result = this.CreateDelegateDriver(DriverName, this.GetDriverProperties(DriverName));
            return result;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TDBXDelegateDriver GetConnectionDriver([System.Runtime.InteropServices.In()] string ConnectionName) {
            TDBXProperties properties = this.GetConnectionProperties(ConnectionName);
            TDBXDelegateDriver result;
            string driverName = this.GetDriverNameFromProperties(properties);
            result = this.CreateDelegateDriver(driverName, this.GetDriverProperties(driverName));
            return result;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TDBXConnection GetConnection([System.Runtime.InteropServices.In()] string ConnectionName, [System.Runtime.InteropServices.In()] string UserName, [System.Runtime.InteropServices.In()] string Password) {
            TDBXConnection result;
            TDBXConnectionBuilder builder = default(TDBXConnectionBuilder);
            TDBXProperties properties = default(TDBXProperties);
            TDBXConnection connection = default(TDBXConnection);
            TDBXPropertiesItem item = this.FindConnectionItem(ConnectionName);
            properties = item.FProperties;
            TDBXDelegateItem delegatePath;
            bool ownsDelegatePath;
            // A non-empty user name or password makes this call use a private clone with a freshly
            // built delegate path. Example: user "u" with an empty password overrides only the
            // user entry, and the password stays as stored.
            if (global::Borland.Delphi.Units.System.CompareStrings(UserName, "") != 0 || global::Borland.Delphi.Units.System.CompareStrings(Password, "") != 0) {
                properties = properties.Clone();
                // A path built here belongs to this call, so the builder is told it owns it. The
                // stored path in the else branch is shared by every call and is marked as not
                // owned.
                delegatePath = this.BuildDelegatePath("", properties);
                if (global::Borland.Delphi.Units.System.CompareStrings(UserName, "") != 0) {
                    properties[global::Strings.ResourceStrings.ResolveString(69300)] = UserName;
                }
                if (global::Borland.Delphi.Units.System.CompareStrings(Password, "") != 0) {
                    properties[global::Strings.ResourceStrings.ResolveString(69322)] = Password;
                }
                ownsDelegatePath = true;
            }
            else {
                delegatePath = item.FDeletgatePath;
                ownsDelegatePath = false;
            }
            builder = new TDBXConnectionBuilder();
            connection = null;
            try {
                builder.OwnsDelegates = ownsDelegatePath;
                builder.DelegateHead = delegatePath;
                builder.ConnectionFactory = this;
                // Each connection gets its own context derived from the factory's context.
                builder.Context = new TDBXContext(this.FDBXContext);
                builder.SourceConnectionName = ConnectionName;
                builder.SourceProperties = properties;
                // Source credentials are read from properties, which in the credentials branch is
                // the clone written above.
                builder.SourceUserName = properties[global::Strings.ResourceStrings.ResolveString(69342)];
                builder.SourcePassword = properties[global::Strings.ResourceStrings.ResolveString(69364)];
                connection = builder.OpenConnection();
                connection.Open();
                result = connection;
                // Setting the local to null hands the connection to the caller, so the finally
                // block frees it only when OpenConnection or Open threw. The builder is freed in
                // every case.
                connection = null;
            }
            finally {
                Borland.Delphi.TObjectHelper.Free(connection);
                builder.Free();
            }
            return result;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TDBXConnection GetConnection(TDBXProperties ConnectionProperties) {
            TDBXConnection result;
            TDBXConnectionBuilder builder = default(TDBXConnectionBuilder);
            TDBXConnection connection = default(TDBXConnection);
            TDBXDelegateItem delegatePath = this.BuildDelegatePath("", ConnectionProperties);
            builder = new TDBXConnectionBuilder();
            connection = null;
            try {
                builder.OwnsDelegates = true;
                builder.DelegateHead = delegatePath;
                builder.ConnectionFactory = this;
                builder.Context = new TDBXContext(this.FDBXContext);
                builder.SourceConnectionName = ConnectionProperties[global::Strings.ResourceStrings.ResolveString(69384)];
                builder.SourceProperties = ConnectionProperties;
                builder.SourceUserName = ConnectionProperties[global::Strings.ResourceStrings.ResolveString(69416)];
                builder.SourcePassword = ConnectionProperties[global::Strings.ResourceStrings.ResolveString(69438)];
                connection = builder.OpenConnection();
                connection.Open();
                result = connection;
                connection = null;
            }
            finally {
                Borland.Delphi.TObjectHelper.Free(connection);
                builder.Free();
            }
            return result;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetConnectionFactory(TDBXConnectionFactory ConnectionFactory) {
            // The default can be set only once; a second call throws error 29. Passing null while
            // no default exists leaves it null, so a later call may still set one.
            if (DefaultFactory != null) {
                throw new TDBXError(29, global::Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXCommon), global::Strings.ResourceStrings.ResolveString(69458)));
            }
            DefaultFactory = ConnectionFactory;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static TDBXConnectionFactory GetConnectionFactory() {
            Borland.Vcl.TRegistry registry = default(Borland.Vcl.TRegistry);
            TDBXConnectionFactory result;
            string exePath = default(string);
            string directory = default(string);
            if (DefaultFactory == null) {
                registry = new Borland.Vcl.TRegistry();
                try {
                    // Selects the registry root from a fixed handle value before opening the key
                    // read-only.
                    registry.RootKey = global::Borland.Vcl.THandleHelper.op_Implicit(2147483649u);
                    if (registry.OpenKeyReadOnly(global::Strings.ResourceStrings.ResolveString(69538))) {
                        string driversFile = registry.ReadString(global::Strings.ResourceStrings.ResolveString(69612));
                        string connectionsFile = registry.ReadString(global::Strings.ResourceStrings.ResolveString(69656));
                        // A missing connections file or a failed open gives null here, which lets
                        // the next source be tried.
                        DefaultFactory = CreateFromIniFile(TDBXConnectionFactory.FactoryClassRef.Instance, driversFile, connectionsFile);
                    }
                    if (DefaultFactory == null) {
                        exePath = global::Borland.Delphi.Units.System.ParamStr(0);
                        // Skips the executable-directory attempt when the executable path comes
                        // back empty.
                        if (global::Borland.Delphi.Units.System.CompareStrings(exePath, "") != 0) {
                            directory = Borland.Vcl.Units.SysUtils.ExtractFileDir(exePath);
                            DefaultFactory = CreateFromIniFile(TDBXConnectionFactory.FactoryClassRef.Instance, string.Concat(directory, global::Strings.ResourceStrings.ResolveString(69708), global::Strings.ResourceStrings.ResolveString(69714)), string.Concat(directory, global::Strings.ResourceStrings.ResolveString(69746), global::Strings.ResourceStrings.ResolveString(69752)));
                        }
                    }
                    if (DefaultFactory == null && System.Web.Hosting.HostingEnvironment.IsHosted) {
                        directory = System.Web.HttpRuntime.AppDomainAppPath;
                        DefaultFactory = CreateFromIniFile(TDBXConnectionFactory.FactoryClassRef.Instance, string.Concat(directory, global::Strings.ResourceStrings.ResolveString(69792), global::Strings.ResourceStrings.ResolveString(69798)), string.Concat(directory, global::Strings.ResourceStrings.ResolveString(69830), global::Strings.ResourceStrings.ResolveString(69836)));
                    }
                    // Every source failed, so error 22 is thrown. The message includes the last
                    // directory tried.
                    if (DefaultFactory == null) {
                        throw new TDBXError(22, Borland.Vcl.Units.SysUtils.WideFormat(global::Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXCommon), global::Strings.ResourceStrings.ResolveString(69876)), new object[] {
                                    directory, global::Strings.ResourceStrings.ResolveString(69982)}));
                    }
                }
                finally {
                    // The registry object is released whether lookup succeeds or throws.
                    registry.Dispose();
                }
            }
            result = DefaultFactory;
            return result;
        }
        
        /// <summary>
        /// Synchronized accessors lock on this instance while reading or writing the handler held
        /// by the context.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
        public TDBXErrorEvent get_OnError() {
            return this.GetErrorEvent();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
        public void set_OnError(TDBXErrorEvent ErrorEvent) {
            this.SetErrorEvent(ErrorEvent);
        }
        
        [System.ComponentModel.Browsable(false)]
        public event TDBXErrorEvent OnError {
            [MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
            add {
                this.set_OnError(value);
            }
            [MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
            remove {
                // Remove clears the handler only when the given delegate is the one currently set;
                // removing any other delegate does nothing.
                if (this.get_OnError() == value) {
                    this.set_OnError(null);
                }
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
        public TDBXTraceEvent get_OnTrace() {
            return this.GetTraceInfoEvent();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
        public void set_OnTrace(TDBXTraceEvent TraceInfoEvent) {
            this.SetTraceInfoEvent(TraceInfoEvent);
        }
        
        [System.ComponentModel.Browsable(false)]
        public event TDBXTraceEvent OnTrace {
            [MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
            add {
                this.set_OnTrace(value);
            }
            [MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
            remove {
                if (this.get_OnTrace() == value) {
                    this.set_OnTrace(null);
                }
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public int TraceFlags {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.GetTraceFlags();
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.SetTraceFlags(value);
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Free() {
            Borland.Delphi.TObjectHelper.Free(this);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: Borland.Delphi.TAliasTypeAttribute(typeof(ComponentClassType))]
        public ComponentClassType ClassType() {
            return Borland.Delphi.TObjectHelper.ClassType(this);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethod(4)]
        public static string ClassName(TDBXConnectionFactory.FactoryClassRef Self) {
            return Borland.Delphi.TObjectHelper.ClassName(Self);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethod(4)]
        public static bool ClassNameIs(TDBXConnectionFactory.FactoryClassRef Self, [System.Runtime.InteropServices.In()] string Name) {
            return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethod(4)]
        [return: Borland.Delphi.TAliasTypeAttribute(typeof(ComponentClassType))]
        public static ComponentClassType ClassParent(TDBXConnectionFactory.FactoryClassRef Self) {
            return Borland.Delphi.TObjectHelper.ClassParent(Self);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethod(4)]
        public static System.Type ClassInfo(TDBXConnectionFactory.FactoryClassRef Self) {
            return Borland.Delphi.TObjectHelper.ClassInfo(Self);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethod(4)]
        public static bool InheritsFrom(TDBXConnectionFactory.FactoryClassRef Self, ComponentClassType AClass) {
            return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethod(4)]
        public static MemberInfo MethodAddress(TDBXConnectionFactory.FactoryClassRef Self, [System.Runtime.InteropServices.In()] string AName) {
            return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethod(4)]
        public static string MethodName(TDBXConnectionFactory.FactoryClassRef Self, MemberInfo ACode) {
            return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Object FieldAddress([System.Runtime.InteropServices.In()] string AName) {
            return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispatch(ref System.Object Message) {
            Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }
    }
}
