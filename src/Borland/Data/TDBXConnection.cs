using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Data;
using Borland.Delphi;
using Borland.Vcl;

namespace Borland.Data {
  ///<summary>TDBXConnection is the base connection class.</summary>
  [TUnitName("Borland.Data.DBXCommon")]
  public abstract class TDBXConnection : IDisposable {

    [ComVisible(false)]
    [CLSCompliant(false)]
    public class ConnectionMetaclass : ComponentClassType {
      public static ConnectionMetaclass SharedInstance = new ConnectionMetaclass();
      public ConnectionMetaclass() : base() {
        FInstanceTypeHandle = typeof(TDBXConnection).TypeHandle;
      }

      static ConnectionMetaclass() {
        // Makes sure TDBXConnection's static constructor has run before the metaclass is used.
        RuntimeHelpers.RunClassConstructor(typeof(TDBXConnection).TypeHandle);
      }
 
      #region Methods
      /// <summary>
      /// The base version creates nothing and returns null.
      /// </summary>
      protected internal virtual object CreateClassInstance(TDBXConnectionBuilder ConnectionBuilder) {
        return null;
      }
      #endregion Methods
    }


    internal TDBXDriver driver;
    internal TDBXTransaction firstTransaction;
    internal TDBXDatabaseMetaData metaData;
    internal bool isOpen;

    protected int FIsolationLevel;
    protected internal TDBXContext FDBXContext;
    protected internal TDBXProperties FConnectionProperties;
    protected internal bool Disposed_;

    internal bool ContainsTransaction(TDBXTransaction transaction) {
      // firstTransaction is the innermost (most recently begun) transaction, and parentTransaction
      // links outward. A null argument never matches, so the result is false.
      for (TDBXTransaction current = firstTransaction; current != null; current = current.parentTransaction) {
        if (Object.Equals(current, transaction)) {
          return true;
        }
      }

      return false;
    }


    internal void EnsureTransactionOwned(TDBXTransaction transaction) {
      if (!ContainsTransaction(transaction)) {
        FDBXContext.Error(29, Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXCommon), Strings.ResourceStrings.ResolveString(68158)));
      }
    }


    /// <summary>
    /// Frees every transaction from the innermost one outward, up to and including the given one,
    /// and makes that one's parent the new innermost. For the chain C→B→A, releasing B frees C and
    /// B and leaves A. If the given transaction is not in the chain, all are freed and the chain
    /// ends up null.
    /// </summary>
    internal void ReleaseTransactionsUpTo(TDBXTransaction transaction) {
      TDBXTransaction current = firstTransaction;
      if (current != null) {
        do {
          TDBXTransaction next = current.parentTransaction;
          current.activeConnection = null;
          current.Free();
          if (Object.Equals(current, transaction)) {
            current = next;
            break;
          }

          current = next;
        } while (current != null);
      }

      firstTransaction = current;
    }


    ///<summary>Closes the connection.</summary>
    protected internal virtual void Close() {
      // Each pass rolls back the innermost transaction. The release inside moves firstTransaction
      // to its parent, so the loop ends when the chain is empty.
      while (firstTransaction != null) {
        // Uses a local copy because RollbackFreeAndNil nils its ref argument. Passing the field
        // itself would null firstTransaction after the release and skip the outer transactions.
        TDBXTransaction transaction = firstTransaction;
        RollbackFreeAndNil(ref transaction);
      }
      // Clears the trace handler on close, so reopening starts with no trace handler.
      SetTraceInfoEvent(null);
      object metaDataObject = metaData;
      // FreeAndNil needs an object variable. The cast back stores the null it leaves behind.
      Borland.Vcl.Units.SysUtils.FreeAndNil(ref metaDataObject);
      metaData = metaDataObject as TDBXDatabaseMetaData;
      isOpen = false;
    }


    ///<summary>Creates a TDBXDatabaseMetaData object.</summary>
    ///<remarks>
    /// <para>
    ///  Only one TDBXDatabaseMetaData object is needed for a connection. TDBXDatabaseMetaData objects
    ///  are destroyed with close.
    /// </para>
    ///</remarks>
    protected internal virtual TDBXDatabaseMetaData GetDatabaseMetaData() {
      // Metadata is created and loaded once per open. Close frees it, so the next request after a
      // reopen loads it again.
      if (metaData == null) {
        metaData = new TDBXDatabaseMetaDataEx(FDBXContext);
        metaData.LoadMetaData(this);
      }

      return metaData;
    }


    ///<summary>Returns the set of properties that define the connection.</summary>
    protected internal virtual TDBXProperties GetConnectionProperties() {
      return FConnectionProperties;
    }


    ///<summary>Sets the underlying properties for a connection.</summary>
    protected internal virtual void SetConnectionProperties([In] TDBXProperties Value) {
      FConnectionProperties = Value;
    }


    ///<summary>Returns the event handler.</summary>
    protected internal virtual TDBXTraceEvent GetTraceInfoEvent() {
      return FDBXContext.get_OnTrace();
    }


    ///<summary>Sets the event handler.</summary>
    protected internal virtual void SetTraceInfoEvent(TDBXTraceEvent TraceInfoEvent) {
      FDBXContext.set_OnTrace(TraceInfoEvent);
    }


    ///<summary>Returns the trace activities configured on the connection object.</summary>
    protected internal virtual int GetTraceFlags() {
      return FDBXContext.TraceFlags;
    }


    ///<summary>Sets the trace activities configured on the connection object.</summary>
    protected internal virtual void SetTraceFlags(int TraceFlags) {
      FDBXContext.TraceFlags = TraceFlags;
    }


    ///<summary>Returns the event handler.</summary>
    protected internal virtual TDBXErrorEvent GetErrorEvent() {
      return FDBXContext.get_OnError();
    }


    ///<summary>Sets the event handler.</summary>
    protected internal virtual void SetErrorEvent(TDBXErrorEvent ErrorEvent) {
      FDBXContext.set_OnError(ErrorEvent);
    }


    ///<summary>Returns whether the connection is open or not.</summary>
    protected internal virtual bool GetIsOpen() {
      return isOpen;
    }


    ///<summary>Opens the connection to the database and loads its metadata.</summary>
    protected internal virtual void Open() {
      // isOpen is set only after both DerivedOpen and the metadata load have returned. If either
      // throws, the connection still reports closed.
      DerivedOpen();
      //DatabaseMetaData is a public property that retrieves the metaData member variable,
      //here we explicitly initialize the metadata object.
      var t_discard = DatabaseMetaData;
      isOpen = true;
    }


    protected internal TDBXConnection(TDBXConnectionBuilder ConnectionBuilder) {
      driver = ConnectionBuilder.Driver;
      FConnectionProperties = ConnectionBuilder.ConnectionProperties;

      // The connection owns a fresh context. It copies the builder context's handlers and flags
      // rather than keeping a reference to that context, and Dispose frees it.
      FDBXContext = new TDBXContext();
      if (ConnectionBuilder.Context != null) {
        FDBXContext.set_OnError(ConnectionBuilder.Context.get_OnError());
        FDBXContext.set_OnTrace(ConnectionBuilder.Context.get_OnTrace());
        FDBXContext.TraceFlags = ConnectionBuilder.Context.TraceFlags;
      }
    }


    protected internal abstract TDBXTransaction CreateAndBeginTransaction(int Isolation);
    protected internal abstract void Commit(TDBXTransaction Transaction);
    protected internal abstract void Rollback(TDBXTransaction Transaction);
    protected internal abstract TDBXCommand DerivedCreateCommand();
    protected internal abstract void DerivedOpen();
    protected internal abstract void DerivedGetCommandTypes(TStrings List);
    protected internal abstract void DerivedGetCommands([In] string CommandType, TStrings List);
    public virtual void Dispose() {
      // The flag makes repeated calls do nothing. Close runs first because its rollbacks and
      // handler reset still use FDBXContext. After that, the connection frees the driver and the
      // context it owns.
      if (!Disposed_) {
        Close();
        object driverObject = driver;
        Borland.Vcl.Units.SysUtils.FreeAndNil(ref driverObject);
        driver = driverObject as TDBXDriver;
        object contextObject = FDBXContext;
        Borland.Vcl.Units.SysUtils.FreeAndNil(ref contextObject);
        FDBXContext = contextObject as TDBXContext;
        Disposed_ = true;
      }
    }


    ///<summary>Starts a database transaction with the specified isolation level.</summary>
    public virtual TDBXTransaction BeginTransaction(int Isolation) {
      TDBXTransaction Result = CreateAndBeginTransaction(Isolation);
      // The new transaction becomes the innermost, and the previous innermost becomes its parent.
      Result.activeConnection = this;
      if (firstTransaction != null) {
        Result.parentTransaction = firstTransaction;
      }

      firstTransaction = Result;
      return Result;
    }


    public virtual TDBXTransaction BeginTransaction() {
      // Uses FIsolationLevel, which stays 0 unless a subclass sets it.
      return BeginTransaction(FIsolationLevel);
    }


    ///<summary>Commits a database transaction and destroys the transaction record.</summary>
    ///<remarks>
    ///<para>
    ///    Calling CommitFreeAndNil is a convenient way to both commit the transaction
    ///    at the same time as freeing and nil-ing the transaction variable in one
    ///    statement. Doing this will free the TDBXTransaction object.
    ///</para>
    ///</remarks>
    ///<param name="Transaction">The transaction variable to commit and to destroy and nil</param>
    public virtual void CommitFreeAndNil(ref TDBXTransaction Transaction) {
      // The ownership check runs before Commit, so a transaction from another connection reaches
      // error 29 before the driver sees it.
      EnsureTransactionOwned(Transaction);
      Commit(Transaction);
      // Only the given transaction is committed. Any transactions nested inside it are freed
      // without their own Commit call. If Commit throws, nothing is released and the variable
      // keeps its value.
      ReleaseTransactionsUpTo(Transaction);
      Transaction = null;
    }


    ///<summary>Rolls back a database transaction and destroys the transaction record.</summary>
    ///<remarks>
    ///<para>
    ///    Calling RollbackFreeAndNil is a convenient way to both abort the transaction
    ///    at the same time as freeing and nil-ing the transaction variable in one
    ///    statement. Doing this will free the TDBXTransaction object.
    ///</para>
    ///</remarks>
    ///<param name="Transaction">The transaction variable to abort and to destroy and nil</param>
    public virtual void RollbackFreeAndNil(ref TDBXTransaction Transaction) {
      EnsureTransactionOwned(Transaction);
      Rollback(Transaction);
      ReleaseTransactionsUpTo(Transaction);
      Transaction = null;
    }


    ///<summary>Rolls back the transaction if it is still active on this connection, then sets the variable to nil.</summary>
    ///<param name="Transaction">An incomplete transaction to rollback</param>
    public virtual void RollbackIncompleteFreeAndNil(ref TDBXTransaction Transaction) {
      // Accepts null or an already released transaction and does nothing but clear the variable.
      if (ContainsTransaction(Transaction)) RollbackFreeAndNil(ref Transaction);
      Transaction = null;
    }


    ///<summary>Creates a command connected to the connection using the driver.</summary>
    public virtual TDBXCommand CreateCommand() {
      TDBXCommand Result = DerivedCreateCommand();
      // Reading DatabaseMetaData here loads the metadata if needed. The row set size of 20 is set
      // only when the driver reports support for it.
      if (DatabaseMetaData.SupportsRowSetSize) {
        Result.SetRowSetSize(20);
      }

      return Result;
    }


    ///<summary>Gets the command types that the driver supports.</summary>
    public void GetCommandTypes(TStrings List) {
      // The four base command types always come first, and the driver's own types are appended
      // after them.
      List.Add(Strings.ResourceStrings.ResolveString(68246));
      List.Add(Strings.ResourceStrings.ResolveString(68264));
      List.Add(Strings.ResourceStrings.ResolveString(68306));
      List.Add(Strings.ResourceStrings.ResolveString(68328));
      //This is the extended virtual placeholder
      DerivedGetCommandTypes(List);
    }


    ///<summary>Gets the commands for a given command type.</summary>
    public void GetCommands([In] string CommandType, TStrings List) {
      // The built-in list is added only when the names compare equal, with a result of 0. Extended
      // connections get additional entries.
      if (Borland.Delphi.Units.System.CompareStrings(CommandType, Strings.ResourceStrings.ResolveString(68356)) == 0) {
        List.Add(Strings.ResourceStrings.ResolveString(68384));
        List.Add(Strings.ResourceStrings.ResolveString(68410));
        List.Add(Strings.ResourceStrings.ResolveString(68432));
        List.Add(Strings.ResourceStrings.ResolveString(68456));
        List.Add(Strings.ResourceStrings.ResolveString(68480));
        List.Add(Strings.ResourceStrings.ResolveString(68506));
        List.Add(Strings.ResourceStrings.ResolveString(68536));
        List.Add(Strings.ResourceStrings.ResolveString(68584));
        if (this is TDBXConnectionEx) {
          List.Add(Strings.ResourceStrings.ResolveString(68604));
          List.Add(Strings.ResourceStrings.ResolveString(68632));
          List.Add(Strings.ResourceStrings.ResolveString(68658));
          List.Add(Strings.ResourceStrings.ResolveString(68682));
          List.Add(Strings.ResourceStrings.ResolveString(68702));
          List.Add(Strings.ResourceStrings.ResolveString(68728));
          List.Add(Strings.ResourceStrings.ResolveString(68760));
          List.Add(Strings.ResourceStrings.ResolveString(68804));
          List.Add(Strings.ResourceStrings.ResolveString(68838));
          List.Add(Strings.ResourceStrings.ResolveString(68876));
          List.Add(Strings.ResourceStrings.ResolveString(68918));
          List.Add(Strings.ResourceStrings.ResolveString(68938));
        }
      }

      // Runs for every command type, including ones the base list does not know.
      DerivedGetCommands(CommandType, List);
    }


    //
    // Properties
    //
    [Browsable(false)]
    public TDBXProperties ConnectionProperties {
      get {
        return GetConnectionProperties();
      }
      [param: In]
      set {
        SetConnectionProperties(value);
      }
    }
    [Browsable(false)]
    public TDBXDatabaseMetaData DatabaseMetaData {
      get {
        return GetDatabaseMetaData();
      }
    }
    [Browsable(false)]
    public event TDBXTraceEvent OnTrace {
      // Adding a handler replaces the current one rather than combining with it. Remove does
      // nothing. The accessors lock on this instance.
      [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)] add {
        set_OnTrace(value);
      }
      remove {
      }
    }
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public TDBXTraceEvent get_OnTrace() {
      return GetTraceInfoEvent();
    }
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public void set_OnTrace(TDBXTraceEvent TraceInfoEvent) {
      SetTraceInfoEvent(TraceInfoEvent);
    }
    [Browsable(false)]
    public int TraceFlags {
      get {
        return GetTraceFlags();
      }
      set {
        SetTraceFlags(value);
      }
    }
    [Browsable(false)]
    public event TDBXErrorEvent OnErrorEvent {
      // Adding a handler replaces the current error handler. Remove does nothing.
      [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)] add {
        set_OnErrorEvent(value);
      }
      remove {
      }
    }
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public TDBXErrorEvent get_OnErrorEvent() {
      return GetErrorEvent();
    }
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public void set_OnErrorEvent(TDBXErrorEvent ErrorEvent) {
      SetErrorEvent(ErrorEvent);
    }
    [Browsable(false)]
    public bool IsOpen {
      get {
        return GetIsOpen();
      }
    }


    //
    // Default methods
    //

    //  Free()
    //  Object members: Free
    public void Free() {
      TObjectHelper.Free(this);
    }


    //  ClassType()
    //  Object members: ClassType
    public ComponentClassType ClassType() {
      ComponentClassType Result;
      Result = TObjectHelper.ClassType(this);
      return Result;
    }


    //  ClassName()
    //  Object methods: ClassName
    [TMethod(4)]
    public static string ClassName(ConnectionMetaclass Self) {
      string Result;
      Result = TObjectHelper.ClassName(Self);
      return Result;
    }


    //  ClassNameIs()
    //  Object methods: ClassNameIs
    [TMethod(4)]
    public static bool ClassNameIs(ConnectionMetaclass Self, [In] string Name) {
      bool Result;
      Result = TObjectHelper.ClassNameIs(Self, Name);
      return Result;
    }


    //  ClassParent()
    //  Object methods: ClassParent
    [TMethod(4)]
    public static ComponentClassType ClassParent(ConnectionMetaclass Self) {
      ComponentClassType Result;
      Result = TObjectHelper.ClassParent(Self);
      return Result;
    }


    //  ClassInfo()
    //  Object methods: ClassInfo
    [TMethod(4)]
    public static Type ClassInfo(ConnectionMetaclass Self) {
      Type Result;
      Result = TObjectHelper.ClassInfo(Self);
      return Result;
    }


    //  InheritsFrom()
    //  Object methods: InheritsFrom
    [TMethod(4)]
    public static bool InheritsFrom(ConnectionMetaclass Self, ComponentClassType AClass) {
      bool Result;
      Result = TObjectHelper.InheritsFrom(Self, AClass);
      return Result;
    }


    //  MethodAddress()
    //  Object methods: MethodAddress
    [TMethod(4)]
    public static MemberInfo MethodAddress(ConnectionMetaclass Self, [In] string AName) {
      MemberInfo Result;
      Result = TObjectHelper.MethodAddress(Self, AName);
      return Result;
    }


    //  MethodName()
    //  Object methods: MethodName
    [TMethod(4)]
    public static string MethodName(ConnectionMetaclass Self, MemberInfo ACode) {
      string Result;
      Result = TObjectHelper.MethodName(Self, ACode);
      return Result;
    }


    //  FieldAddress()
    //  Object members: FieldAddress
    public object FieldAddress([In] string AName) {
      object Result;
      Result = TObjectHelper.FieldAddress(this, AName);
      return Result;
    }


    //  Dispatch()
    //  Object members: Dispatch
    public void Dispatch(ref object Message) {
      TObjectHelper.Dispatch(this, ref Message);
    }


    static TDBXConnection() {
      // Runs the DBXCommon unit's class constructor before any connection type is used.
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXCommon).TypeHandle);
    }

  }

}
