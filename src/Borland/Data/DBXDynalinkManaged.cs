using System;
namespace Borland.Data
{
    /// <summary>
    /// Holds a native driver library handle and fills the inherited method-table fields, two from
    /// exported driver entry points and the rest from managed functions of the DBXDynalinkManaged
    /// unit.
    /// </summary>
    [Borland.Delphi.TUnitName("Borland.Data.DBXDynalinkManaged")]
    public class TManagedMethodTable : TDBXMethodTable, System.IDisposable
    {
      /// <summary>
      /// The handle is stored as given; this class never frees or checks it, so the caller keeps
      /// ownership and must keep the library loaded while the table is in use.
      /// </summary>
      private nint LibraryHandle_;
      protected internal bool Disposed_;
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public TManagedMethodTable([Borland.Vcl.THandle] nint LibraryHandle) : base()
      {
        Bootstrap.RuntimeInitializer.Initialize();
        
        this.LibraryHandle_ = LibraryHandle;
      }
      
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public virtual void Dispose()
      {
        
        // Dispose only sets the flag and releases nothing, so calling it more than once is
        // harmless and leaves the library handle loaded.
        if (!Disposed_)
        {
          
          this.Disposed_ = true;
        }
        
      }
      
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override nint LoadMethod(string MethodName)
      {
        nint result = System.IntPtr.Zero;
        
        // GetProcAddress returns zero when the library has no export of that name, which is the
        // only failure checked here.
        nint TempPointer = Interop.NativeMethods.GetProcAddress(LibraryHandle_, MethodName);
        
        // A missing entry point is turned into a TDBXError rather than returning zero, so a zero
        // pointer never reaches GetDelegateForFunctionPointer.
        if (TempPointer == (nint)System.IntPtr.Zero)
        {
          
          // Error code 22 is the value passed to TDBXError for every missing entry point; callers
          // that test the code depend on it staying the same.
          int ErrorCode = 22;
          
          // The resource string is a format pattern and the method name is its only argument.
          string Message = Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXCommon), Strings.ResourceStrings.ResolveString(79362)); object[] __o3 = new object[] { MethodName };
          
          throw new TDBXError(ErrorCode, Borland.Vcl.Units.SysUtils.WideFormat(Message, __o3));
        }
        
        result = TempPointer;
        
        return result;
      }
      
      /// <summary>
      /// Any missing export throws from LoadMethod before later fields are assigned, leaving the
      /// table partly filled.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override void LoadMethods()
      {
        
        // Only the driver lookup and the version call are bound to native exports; a missing one
        // of these two fails the whole load.
        FDBXLoader_GetDriver = System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(this.LoadMethod(Strings.ResourceStrings.ResolveString(79446)), typeof(TDBXLoader_GetDriver)) as TDBXLoader_GetDriver;
        // The remaining entries bind to managed functions and never touch the library, so they
        // cannot fail on a missing export.
        FDBXBase_GetErrorMessageLength = new TDBXCommon_GetErrorMessageLength(Borland.Data.Units.DBXDynalinkManaged.DBXBase_GetErrorMessageLength);
        FDBXBase_GetErrorMessage = new TDBXCommon_GetErrorMessage(Borland.Data.Units.DBXDynalinkManaged.DBXBase_GetErrorMessage);
        FDBXBase_Close = new TDBXCommon_Close(Borland.Data.Units.DBXDynalinkManaged.DBXBase_Close);
        FDBXRow_GetString = new TDBXRow_GetString(Borland.Data.Units.DBXDynalinkManaged.DBXRow_GetString);
        FDBXRow_GetWideString = new TDBXRow_GetWideString(Borland.Data.Units.DBXDynalinkManaged.DBXRow_GetWideString);
        FDBXRow_GetBoolean = new TDBXRow_GetBoolean(Borland.Data.Units.DBXDynalinkManaged.DBXRow_GetBoolean);
        FDBXRow_GetInt16 = new TDBXRow_GetInt16(Borland.Data.Units.DBXDynalinkManaged.DBXRow_GetInt16);
        FDBXRow_GetInt32 = new TDBXRow_GetInt32(Borland.Data.Units.DBXDynalinkManaged.DBXRow_GetInt32);
        FDBXRow_GetInt64 = new TDBXRow_GetInt64(Borland.Data.Units.DBXDynalinkManaged.DBXRow_GetInt64);
        FDBXRow_GetDouble = new TDBXRow_GetDouble(Borland.Data.Units.DBXDynalinkManaged.DBXRow_GetDouble);
        FDBXRow_GetBcd = new TDBXRow_GetBcd(Borland.Data.Units.DBXDynalinkManaged.DBXRow_GetBcd);
        FDBXRow_GetTimeStamp = new TDBXRow_GetTimeStamp(Borland.Data.Units.DBXDynalinkManaged.DBXRow_GetTimeStamp);
        FDBXRow_GetTime = new TDBXRow_GetTime(Borland.Data.Units.DBXDynalinkManaged.DBXRow_GetTime);
        FDBXRow_GetDate = new TDBXRow_GetDate(Borland.Data.Units.DBXDynalinkManaged.DBXRow_GetDate);
        FDBXRow_GetFixedBytes = new TDBXRow_GetFixedBytes(Borland.Data.Units.DBXDynalinkManaged.DBXRow_GetFixedBytes);
        FDBXRow_GetByteLength = new TDBXRow_GetByteLength(Borland.Data.Units.DBXDynalinkManaged.DBXRow_GetByteLength);
        FDBXRow_GetBytes = new TDBXRow_GetBytes(Borland.Data.Units.DBXDynalinkManaged.DBXRow_GetBytes);
        FDBXRow_GetObjectTypeName = new TDBXRow_GetObjectTypeName(Borland.Data.Units.DBXDynalinkManaged.DBXRow_GetObjectTypeName);
        FDBXWritableRow_SetNull = new TDBXWritableRow_SetNull(Borland.Data.Units.DBXDynalinkManaged.DBXWritableRow_SetNull);
        FDBXWritableRow_SetString = new TDBXWritableRow_SetString(Borland.Data.Units.DBXDynalinkManaged.DBXWritableRow_SetString);
        FDBXWritableRow_SetWideString = new TDBXWritableRow_SetWideString(Borland.Data.Units.DBXDynalinkManaged.DBXWritableRow_SetWideString);
        FDBXWritableRow_SetBoolean = new TDBXWritableRow_SetBoolean(Borland.Data.Units.DBXDynalinkManaged.DBXWritableRow_SetBoolean);
        FDBXWritableRow_SetInt16 = new TDBXWritableRow_SetInt16(Borland.Data.Units.DBXDynalinkManaged.DBXWritableRow_SetInt16);
        FDBXWritableRow_SetInt32 = new TDBXWritableRow_SetInt32(Borland.Data.Units.DBXDynalinkManaged.DBXWritableRow_SetInt32);
        FDBXWritableRow_SetInt64 = new TDBXWritableRow_SetInt64(Borland.Data.Units.DBXDynalinkManaged.DBXWritableRow_SetInt64);
        FDBXWritableRow_SetDouble = new TDBXWritableRow_SetDouble(Borland.Data.Units.DBXDynalinkManaged.DBXWritableRow_SetDouble);
        FDBXWritableRow_SetBcd = new TDBXWritableRow_SetBcd(Borland.Data.Units.DBXDynalinkManaged.DBXWritableRow_SetBcd);
        FDBXWritableRow_SetTimeStamp = new TDBXWritableRow_SetTimeStamp(Borland.Data.Units.DBXDynalinkManaged.DBXWritableRow_SetTimeStamp);
        FDBXWritableRow_SetTime = new TDBXWritableRow_SetTime(Borland.Data.Units.DBXDynalinkManaged.DBXWritableRow_SetTime);
        FDBXWritableRow_SetDate = new TDBXWritableRow_SetDate(Borland.Data.Units.DBXDynalinkManaged.DBXWritableRow_SetDate);
        FDBXWritableRow_SetBytes = new TDBXWritableRow_SetBytes(Borland.Data.Units.DBXDynalinkManaged.DBXWritableRow_SetBytes);
        FDBXDriver_CreateConnection = new TDBXDriver_CreateConnection(Borland.Data.Units.DBXDynalinkManaged.DBXDriver_CreateConnection);
        FDBXDriver_GetVersion = System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(this.LoadMethod(Strings.ResourceStrings.ResolveString(79488)), typeof(TDBXDriver_GetVersion)) as TDBXDriver_GetVersion;
        FDBXConnection_Connect = new TDBXConnection_Connect(Borland.Data.Units.DBXDynalinkManaged.DBXConnection_Connect);
        FDBXConnection_Disconnect = new TDBXConnection_Disconnect(Borland.Data.Units.DBXDynalinkManaged.DBXConnection_Disconnect);
        FDBXConnection_SetCallbackEvent = new TDBXConnection_SetCallbackEvent(Borland.Data.Units.DBXDynalinkManaged.DBXConnection_SetCallbackEvent);
        FDBXConnection_CreateCommand = new TDBXConnection_CreateCommand(Borland.Data.Units.DBXDynalinkManaged.DBXConnection_CreateCommand);
        FDBXConnection_BeginTransaction = new TDBXConnection_BeginTransaction(Borland.Data.Units.DBXDynalinkManaged.DBXConnection_BeginTransaction);
        FDBXConnection_Commit = new TDBXConnection_Commit(Borland.Data.Units.DBXDynalinkManaged.DBXConnection_Commit);
        FDBXConnection_Rollback = new TDBXConnection_Rollback(Borland.Data.Units.DBXDynalinkManaged.DBXConnection_Rollback);
        FDBXConnection_GetIsolation = new TDBXConnection_GetIsolation(Borland.Data.Units.DBXDynalinkManaged.DBXConnection_GetIsolation);
        FDBXConnection_GetVendorProperty = new TDBXConnection_GetVendorProperty(Borland.Data.Units.DBXDynalinkManaged.DBXConnection_GetVendorProperty);
        FDBXCommand_CreateParameterRow = new TDBXCommand_CreateParameterRow(Borland.Data.Units.DBXDynalinkManaged.DBXCommand_CreateParameterRow);
        FDBXCommand_Prepare = new TDBXCommand_Prepare(Borland.Data.Units.DBXDynalinkManaged.DBXCommand_Prepare);
        FDBXCommand_Execute = new TDBXCommand_Execute(Borland.Data.Units.DBXDynalinkManaged.DBXCommand_Execute);
        FDBXCommand_ExecuteImmediate = new TDBXCommand_ExecuteImmediate(Borland.Data.Units.DBXDynalinkManaged.DBXCommand_ExecuteImmediate);
        FDBXCommand_GetNextReader = new TDBXCommand_GetNextReader(Borland.Data.Units.DBXDynalinkManaged.DBXCommand_GetNextReader);
        FDBXCommand_GetRowsAffected = new TDBXCommand_GetRowsAffected(Borland.Data.Units.DBXDynalinkManaged.DBXCommand_GetRowsAffected);
        FDBXCommand_SetMaxBlobSize = new TDBXCommand_SetMaxBlobSize(Borland.Data.Units.DBXDynalinkManaged.DBXCommand_SetMaxBlobSize);
        FDBXCommand_SetRowSetSize = new TDBXCommand_SetRowSetSize(Borland.Data.Units.DBXDynalinkManaged.DBXCommand_SetRowSetSize);
        FDBXParameterRow_SetParameterType = new TDBXParameterRow_SetParameterType(Borland.Data.Units.DBXDynalinkManaged.DBXParameterRow_SetParameterType);
        FDBXReader_GetColumnCount = new TDBXReader_GetColumnCount(Borland.Data.Units.DBXDynalinkManaged.DBXReader_GetColumnCount);
        FDBXReader_GetColumnMetadata = new TDBXReader_GetColumnMetadata(Borland.Data.Units.DBXDynalinkManaged.DBXReader_GetColumnMetadata);
        FDBXReader_Next = new TDBXReader_Next(Borland.Data.Units.DBXDynalinkManaged.DBXReader_Next);
        
      }
      
      /// <summary>
      /// Forces the DBXDynalinkManaged unit initializer before any instance exists, since most
      /// method-table entries point into that unit.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static TManagedMethodTable()
      {
        
        Bootstrap.RuntimeInitializer.Initialize();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXDynalinkManaged).TypeHandle);
      }
      
      /// <summary>
      /// Factory object for TManagedMethodTable, with a single shared Instance created by the
      /// static constructor.
      /// </summary>
      [System.Runtime.InteropServices.ComVisible(false)]
      [System.CLSCompliant(false)]
      public class ManagedMethodTableFactory : TDBXMethodTable.MethodTableFactory
      {
        public static TManagedMethodTable.ManagedMethodTableFactory Instance;
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ManagedMethodTableFactory() : base()
        {
          
          Bootstrap.RuntimeInitializer.Initialize();
          
          this.FInstanceTypeHandle = typeof(TManagedMethodTable).TypeHandle;
          // Links this factory to the parent factory so class lookups follow the same chain as the
          // type hierarchy.
          this.FClassParent = TDBXMethodTable.MethodTableFactory.SharedInstance;
        }
        
        /// <summary>
        /// Builds a table from the handle without loading any methods; LoadMethods must be called
        /// before the table is used.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual object CreateObject([Borland.Vcl.THandle] nint LibraryHandle)
        {
          object result = null;
          
          result = new TManagedMethodTable(LibraryHandle);
          
          return result;
          
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static ManagedMethodTableFactory()
        {
          
          // Instance is created before running the outer class constructor, so it is set once that
          // constructor has run.
          Bootstrap.RuntimeInitializer.Initialize();
          Instance = new TManagedMethodTable.ManagedMethodTableFactory();
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TManagedMethodTable).TypeHandle);
        }
      }
    }
    
    /// <summary>
    /// Driver whose connections are created through the method table's CreateConnection entry.
    /// </summary>
    [Borland.Delphi.TUnitName("Borland.Data.DBXDynalinkManaged")]
    public class TDBXDynalinkDriverManaged : TDBXDynalinkDriver
    {
      
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public TDBXDynalinkDriverManaged(TDBXDriver DriverClone, nint DriverHandle, TDBXMethodTable MethodTable) : base(DriverClone, DriverHandle, MethodTable)
      {
        
        Bootstrap.RuntimeInitializer.Initialize();
        
      }
      
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      protected internal override TDBXConnection CreateConnection(TDBXConnectionBuilder ConnectionBuilder)
      {
        TDBXConnection result = null;
        
        // The native call fills Connection through an out parameter and reports failure through
        // its integer result.
        int Result = FMethodTable.FDBXDriver_CreateConnection(FDriverHandle, out nint Connection);
        
        // CheckResult must run before the handle is wrapped so a failed call never yields a
        // connection with an invalid handle.
        CheckResult(Result);
        
        // The connection shares this driver's method table, so the table must outlive every
        // connection made here.
        result = new TDBXDynalinkConnection(ConnectionBuilder, Connection, FMethodTable);
        
        return result;
      }
      
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static TDBXDynalinkDriverManaged()
      {
        
        Bootstrap.RuntimeInitializer.Initialize();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXDynalinkManaged).TypeHandle);
      }
      /// <summary>
      /// Factory object for TDBXDynalinkDriverManaged with a single shared Instance.
      /// </summary>
      [System.CLSCompliant(false)]
      [System.Runtime.InteropServices.ComVisible(false)]
      public class DynalinkDriverManagedFactory : TDBXDynalinkDriver.DynalinkDriverFactory
      {
        public static TDBXDynalinkDriverManaged.DynalinkDriverManagedFactory Instance;
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DynalinkDriverManagedFactory() : base()
        {
          
          Bootstrap.RuntimeInitializer.Initialize();
          
          this.FInstanceTypeHandle = typeof(TDBXDynalinkDriverManaged).TypeHandle;
          this.FClassParent = TDBXDynalinkDriver.DynalinkDriverFactory.SharedInstance5;
        }
        
        /// <summary>
        /// Passes the clone, handle and table through unchanged to the driver constructor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual object CreateObject(TDBXDriver DriverClone, nint DriverHandle, TDBXMethodTable MethodTable)
        {
          object result = null;
          
          result = new TDBXDynalinkDriverManaged(DriverClone, DriverHandle, MethodTable);
          
          return result;
          
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static DynalinkDriverManagedFactory()
        {
          
          Bootstrap.RuntimeInitializer.Initialize();
          Instance = new TDBXDynalinkDriverManaged.DynalinkDriverManagedFactory();
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDBXDynalinkDriverManaged).TypeHandle);
        }
      }
    }
}
