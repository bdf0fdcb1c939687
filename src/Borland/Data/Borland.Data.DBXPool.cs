using System;
using System.Runtime.CompilerServices;
using System.Threading;

namespace Borland.Data
{
  /// <summary>
  /// Pools connections for one set of connection settings. The semaphore limits how many are out at
  /// once. The critical section guards the arrays and counters.
  /// </summary>
  [global::Borland.Delphi.TUnitName("Borland.Data.DBXPool")]
  public class TDBXPool : global::System.IDisposable
  {
    internal TDBXSemaphore semaphore;
    internal global::Borland.Vcl.TCriticalSection criticalSection;
    internal TDBXConnectionBuilder connectionBuilder;
    internal TDBXConnection[] allConnections;
    internal TDBXConnection[] freeConnections;
    internal TDBXPoolDriver driver;
    internal string connectionName;
    internal string firstConnectionProperty;
    internal string secondConnectionProperty;
    internal string userName;
    internal string delegationSignature;
    internal int acquireTimeout;
    internal int connectionCount;
    internal int freeCount;
    internal int maxConnections;
    protected internal bool Disposed_;

    internal TDBXPool(TDBXPoolDriver Driver, TDBXConnectionBuilder ConnectionBuilder)
    {
      driver = Driver;
      connectionName = ConnectionBuilder.InputConnectionName;
      // The pool keeps its own builder built from the caller's, and Dispose frees only that one.
      connectionBuilder = TDBXDriverHelp.CreateConnectionBuilder(ConnectionBuilder);
      delegationSignature = connectionBuilder.DelegationSignature;
      firstConnectionProperty = connectionBuilder.InputConnectionProperties[global::Strings.ResourceStrings.ResolveString(77818)];
      secondConnectionProperty = connectionBuilder.InputConnectionProperties[global::Strings.ResourceStrings.ResolveString(77842)];
      userName = connectionBuilder.InputUserName;

      TDBXProperties properties = connectionBuilder.ConnectionProperties;
      connectionCount = properties.GetInteger(global::Strings.ResourceStrings.ResolveString(77862));
      // A negative configured count is treated as none.
      if (connectionCount < 0)
        connectionCount = 0;
      maxConnections = properties.GetInteger(global::Strings.ResourceStrings.ResolveString(77894));
      // A limit below 1, including a missing value read as 0, falls back to 16. The 17th
      // concurrent caller then waits.
      if (maxConnections < 1)
        maxConnections = 16;
      acquireTimeout = properties.GetInteger(global::Strings.ResourceStrings.ResolveString(77926));
      // A negative timeout becomes 0, which means no wait.
      if (acquireTimeout < 0)
        acquireTimeout = 0;

      // One permit per allowed connection.
      semaphore = new TDBXSemaphore(maxConnections);
      criticalSection = new global::Borland.Vcl.TCriticalSection();
      // Both arrays start at the same length, and freeCount starts at 0.
      Array.Resize(ref allConnections, connectionCount);
      Array.Resize(ref freeConnections, connectionCount);
    }

    internal bool MatchesConnection(
      TDBXConnectionBuilder ConnectionBuilder,
      [global::System.Runtime.InteropServices.In] string ConnectionName,
      [global::System.Runtime.InteropServices.In] string DelegationSignature,
      [global::System.Runtime.InteropServices.In] string FirstProperty,
      [global::System.Runtime.InteropServices.In] string SecondProperty,
      [global::System.Runtime.InteropServices.In] string UserName
    )
    {
      // When both sets name the same non-empty connection, only the user name still has to match.
      // The properties and delegation signature are not compared.
      if (global::Borland.Delphi.Units.System.CompareStrings(connectionName, ConnectionName) == 0
          && global::Borland.Delphi.Units.System.CompareStrings(ConnectionName, "") != 0)
        return global::Borland.Delphi.Units.System.CompareStrings(userName, UserName) == 0;
      // Without a name match, the second and first properties, the user name and the delegation
      // signature must all be equal.
      if (global::Borland.Delphi.Units.System.CompareStrings(secondConnectionProperty, SecondProperty) != 0)
        return false;
      if (global::Borland.Delphi.Units.System.CompareStrings(userName, UserName) != 0)
        return false;
      if (global::Borland.Delphi.Units.System.CompareStrings(firstConnectionProperty, FirstProperty) != 0)
        return false;
      if (global::Borland.Delphi.Units.System.CompareStrings(delegationSignature, DelegationSignature) != 0)
        return false;
      return true;
    }

    internal TDBXConnection AcquireConnection(TDBXConnectionBuilder ConnectionBuilder)
    {
      TDBXConnection result = null;
      // The permit count caps how many connections are out at once. The timeout goes to
      // Monitor.Wait, so it is in milliseconds, and 0 means the call does not wait when the pool
      // is full.
      if (!semaphore.Acquire(acquireTimeout))
      {
        TDBXContext context = ConnectionBuilder.DbxContext;
        string message = global::Borland.Delphi.Units.System.LoadResStringForType(
          typeof(global::Borland.Data.Units.DBXPool),
          global::Strings.ResourceStrings.ResolveString(77958));
        // Code 21 is reported through the caller's context, with the timeout value formatted into
        // the resource message.
        context.Error(21, global::Borland.Vcl.Units.SysUtils.WideFormat(message,
          new object[] { global::Borland.Vcl.Units.SysUtils.IntToStr(acquireTimeout) }));
      }
      try
      {
        criticalSection.Acquire();
        try
        {
          // No idle connection means a new one is opened. Both arrays grow by one slot so the free
          // list can always hold every connection at once. Example: connectionCount 3 and
          // freeCount 0 give arrays of length 4, the new connection in allConnections[3] and
          // freeConnections[0], then counts of 4 and 1.
          if (freeCount < 1)
          {
            Array.Resize(ref allConnections, connectionCount + 1);
            Array.Resize(ref freeConnections, connectionCount + 1);
            allConnections[connectionCount] = ConnectionBuilder.CreateDelegateeConnection();
            // With freeCount at 0, slot 0 is the top of the free stack, so freeCount - 1 below
            // picks up this new connection.
            freeConnections[0] = allConnections[connectionCount];
            connectionCount++;
            freeCount++;
          }
          // The free list is a stack: the most recently returned connection is handed out first.
          // The caller gets a TDBXPoolConnection that wraps it, not the raw connection.
          result = new TDBXPoolConnection(this, ConnectionBuilder, driver, freeConnections[freeCount - 1]);
          freeCount--;
        }
        finally
        {
          criticalSection.Release();
        }
      }
      finally
      {
        // If no wrapper was built, for example because opening the connection threw, the permit
        // taken above is given back so the pool's capacity does not shrink.
        if (result == null)
          semaphore.Release();
      }
      return result;
    }

    internal void ReturnConnection(TDBXConnection Connection)
    {
      criticalSection.Acquire();
      try
      {
        // Only connections handed out by this pool should come back, each once. Otherwise
        // freeCount can run past the array length.
        freeConnections[freeCount] = Connection;
        freeCount++;
      }
      finally
      {
        criticalSection.Release();
      }
      // The permit is released only after the connection is back on the free stack. A waiter woken
      // earlier could find freeCount at 0 and open an extra connection.
      semaphore.Release();
    }

    internal void FreeConnections()
    {
      for (int index = 0; index < connectionCount; index++)
      {
        // The arrays can hold empty slots when they are sized from the configured count in the
        // constructor.
        if (allConnections[index] != null)
          allConnections[index].Free();
      }
      connectionCount = 0;
      freeCount = 0;
    }

    public virtual void Dispose()
    {
      // The flag makes a second Dispose do nothing.
      if (!Disposed_)
      {
        FreeConnections();
        // Empty arrays replace the old ones, so indexing after Dispose fails on length, not on a
        // freed connection.
        allConnections = new TDBXConnection[0];
        freeConnections = new TDBXConnection[0];

        // FreeAndNil takes an object by reference, so each field goes through a local. The cast
        // then writes the local, now null, back into the field.
        object section = criticalSection;
        global::Borland.Vcl.Units.SysUtils.FreeAndNil(ref section);
        criticalSection = section as global::Borland.Vcl.TCriticalSection;

        object poolSemaphore = semaphore;
        global::Borland.Vcl.Units.SysUtils.FreeAndNil(ref poolSemaphore);
        semaphore = poolSemaphore as TDBXSemaphore;

        object builder = connectionBuilder;
        global::Borland.Vcl.Units.SysUtils.FreeAndNil(ref builder);
        connectionBuilder = builder as TDBXConnectionBuilder;

        Disposed_ = true;
      }
    }

    public void Free()
    {
      global::Borland.Delphi.TObjectHelper.Free(this);
    }

    [return: global::Borland.Delphi.TAliasType(typeof(global::Borland.Delphi.ComponentClassType))]
    public global::Borland.Delphi.ComponentClassType ClassType()
    {
      return global::Borland.Delphi.TObjectHelper.ClassType(this);
    }

    [global::Borland.Delphi.TMethodAttribute(4)]
    public static string ClassName(TDBXPool.PoolClass Self)
    {
      return global::Borland.Delphi.TObjectHelper.ClassName(Self);
    }

    [global::Borland.Delphi.TMethodAttribute(4)]
    public static bool ClassNameIs(TDBXPool.PoolClass Self, [global::System.Runtime.InteropServices.In] string Name)
    {
      return global::Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
    }

    [global::Borland.Delphi.TMethodAttribute(4)]
    [return: global::Borland.Delphi.TAliasType(typeof(global::Borland.Delphi.ComponentClassType))]
    public static global::Borland.Delphi.ComponentClassType ClassParent(TDBXPool.PoolClass Self)
    {
      return global::Borland.Delphi.TObjectHelper.ClassParent(Self);
    }

    [global::Borland.Delphi.TMethodAttribute(4)]
    public static global::System.Type ClassInfo(TDBXPool.PoolClass Self)
    {
      return global::Borland.Delphi.TObjectHelper.ClassInfo(Self);
    }

    [global::Borland.Delphi.TMethodAttribute(4)]
    public static bool InheritsFrom(TDBXPool.PoolClass Self, global::Borland.Delphi.ComponentClassType AClass)
    {
      return global::Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
    }

    [global::Borland.Delphi.TMethodAttribute(4)]
    public static global::System.Reflection.MemberInfo MethodAddress(TDBXPool.PoolClass Self, [global::System.Runtime.InteropServices.In] string AName)
    {
      return global::Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
    }

    [global::Borland.Delphi.TMethodAttribute(4)]
    public static string MethodName(TDBXPool.PoolClass Self, global::System.Reflection.MemberInfo ACode)
    {
      return global::Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
    }

    public Object FieldAddress([global::System.Runtime.InteropServices.In] string AName)
    {
      return global::Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
    }

    public void Dispatch(ref object Message)
    {
      global::Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
    }

    /// <summary>
    /// Runs the unit's class constructor so its initialisation is done before the pool is used.
    /// </summary>
    static TDBXPool()
    {
      RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Data.Units.DBXPool).TypeHandle);
    }

    [System.Runtime.InteropServices.ComVisible(false)]
    [CLSCompliant(false)]
    public class PoolClass : global::Borland.Delphi.ComponentClassType
    {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal virtual global::System.Object CreatePool(
        TDBXPoolDriver Driver,
        TDBXConnectionBuilder ConnectionBuilder
      )
      {
        object result = null;
        // Lets code that holds the class reference construct a pool through this virtual method.
        result = new TDBXPool( Driver, ConnectionBuilder );
        return result;
      }

      public static PoolClass Instance = new TDBXPool.PoolClass();
      static PoolClass() 
      {
        RuntimeHelpers.RunClassConstructor(typeof(TDBXPool).TypeHandle);
      }

      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public PoolClass()
      {
        base.FInstanceTypeHandle = typeof(TDBXPool).TypeHandle;
      }
    }
  }

  /// <summary>
  /// Static factories that build driver-side objects for a context.
  /// </summary>
  [global::Borland.Delphi.TUnitName("Borland.Data.DBXCommon")]
  public class TDBXDriverHelp 
  {
    [System.Runtime.InteropServices.ComVisible(false)]
    [CLSCompliant(false)]
    public class DriverHelpClass : global::Borland.Delphi.ComponentClassType
    {
      public static DriverHelpClass Instance = new TDBXDriverHelp.DriverHelpClass();
      static DriverHelpClass() 
      {
        RuntimeHelpers.RunClassConstructor(typeof(TDBXDriverHelp).TypeHandle);
      }

      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public DriverHelpClass()
      {
        base.FInstanceTypeHandle = typeof(TDBXDriverHelp).TypeHandle;
      }

      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public virtual object CreateHelper()
      {
        object result = null;
        result = new TDBXDriverHelp();
        return result;
      }
    }

    static TDBXDriverHelp()
    {
      RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Data.Units.DBXCommon).TypeHandle);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static TDBXParameter CreateTDBXParameter(
      TDBXContext DBXContext
    )
    {
      TDBXParameter result = null;
      result = new TDBXParameterEx( DBXContext );
      return result;
    }


    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static TDBXValueType CreateTDBXValueType(
      TDBXContext DBXContext
    )
    {
      TDBXValueType result = null;
      result = new TDBXValueType( DBXContext );
      return result;
    }


    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static TDBXProperties CreateTDBXProperties(
      TDBXContext DBXContext
    )
    {
      TDBXProperties result = null;
      result = new TDBXProperties( DBXContext );
      return result;
    }


    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static TDBXConnectionBuilder CreateConnectionBuilder(
      TDBXConnectionBuilder ConnectionBuilder
    )
    {
      TDBXConnectionBuilder result = null;
      result = new TDBXConnectionBuilder( ConnectionBuilder );
      return result;
    }


    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static TDBXContext CreateTDBXContext()
    {
      TDBXContext result = null;
      result = new TDBXContext();
      return result;
    }


    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void Free()
    {
      global::Borland.Delphi.TObjectHelper.Free(this);
    }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [return: global::Borland.Delphi.TAliasType(typeof(global::Borland.Delphi.ComponentClassType))]
     public global::Borland.Delphi.ComponentClassType ClassType() {
      return global::Borland.Delphi.TObjectHelper.ClassType(this);
    }

    [global::Borland.Delphi.TMethodAttribute(4)]
    public static string ClassName(TDBXDriverHelp.DriverHelpClass Self) {
      return global::Borland.Delphi.TObjectHelper.ClassName(Self);
    }

    [global::Borland.Delphi.TMethodAttribute(4)]
    public static bool ClassNameIs(TDBXDriverHelp.DriverHelpClass Self, [global::System.Runtime.InteropServices.In] string Name) {
      return global::Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
    }

    [global::Borland.Delphi.TMethodAttribute(4)]
    [return: global::Borland.Delphi.TAliasType(typeof(global::Borland.Delphi.ComponentClassType))]
     public static global::Borland.Delphi.ComponentClassType ClassParent(TDBXDriverHelp.DriverHelpClass Self) {
      return global::Borland.Delphi.TObjectHelper.ClassParent(Self);
    }

    [global::Borland.Delphi.TMethodAttribute(4)]
    public static global::System.Type ClassInfo(TDBXDriverHelp.DriverHelpClass Self)
    {
      return global::Borland.Delphi.TObjectHelper.ClassInfo(Self);
    }

    [global::Borland.Delphi.TMethodAttribute(4)]
    public static bool InheritsFrom(TDBXDriverHelp.DriverHelpClass Self, global::Borland.Delphi.ComponentClassType AClass) {
      return global::Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
    }

    [global::Borland.Delphi.TMethodAttribute(4)]
    public static global::System.Reflection.MemberInfo MethodAddress(TDBXDriverHelp.DriverHelpClass Self, [global::System.Runtime.InteropServices.In] string AName) {
      return global::Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
    }

    [global::Borland.Delphi.TMethodAttribute(4)]
    public static string MethodName(TDBXDriverHelp.DriverHelpClass Self, global::System.Reflection.MemberInfo ACode) {
      return global::Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
    }

    public Object FieldAddress([global::System.Runtime.InteropServices.In] string AName) {
      return global::Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
    }

    public void Dispatch(ref object Message) 
    {
      global::Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
    }
  }

  /// <summary>
  /// A counting semaphore built on Monitor, with the count and waiters guarded by locking this
  /// instance.
  /// </summary>
  [global::Borland.Delphi.TUnitName("Borland.Data.DBXPlatform")]
  public class TDBXSemaphore : global::System.IDisposable
  {
    internal int waitingCount;
    internal int availableCount;
    protected internal bool Disposed_;

    public TDBXSemaphore(int Count)
    {
      // Count is the number of permits free at the start.
      availableCount = Count;
    }

    public virtual void Dispose()
    {
      // Only marks the object. There is no underlying handle to release.
      if (!Disposed_)
        Disposed_ = true;
    }

    /// <summary>
    /// Takes one permit. It waits at most once, up to Timeout milliseconds, and does not loop.
    /// Returns true only when a permit was taken.
    /// </summary>
    public bool Acquire(long Timeout)
    {
      bool result;
      lock (this)
      {
        if (availableCount < 1)
        {
          waitingCount++;
          try
          {
            // Wait gives up the lock while blocked and takes it back before returning.
            // waitingCount lets Release skip the pulse when nobody waits.
            Monitor.Wait(this, (int)Timeout);
          }
          catch (Exception)
          {
            // An exception from Wait is swallowed after this thread's waiter count is undone, and
            // the count is then checked as usual.
            waitingCount--;
          }
          // The count is checked again because Wait also returns on timeout, not only on a pulse.
          if (availableCount > 0)
          {
            waitingCount--;
            availableCount--;
            result = true;
          }
          else
          {
            result = false;
            // No permit after waiting is reported as an assertion that carries the current count.
            global::Borland.Delphi.Units.System.RaiseAssertionFailed(
              global::Strings.ResourceStrings.ResolveString(78034) + global::Borland.Vcl.Units.SysUtils.IntToStr(availableCount),
              global::Strings.ResourceStrings.ResolveString(78148),
              438);
          }
        }
        else
        {
          availableCount--;
          result = true;
        }
      }
      return result;
    }

    public void Release()
    {
      lock (this)
      {
        availableCount++;
        // Pulse wakes one waiter, matching the single permit just added.
        if (waitingCount > 0)
          Monitor.Pulse(this);
      }
    }

    public void Free()
    {
      global::Borland.Delphi.TObjectHelper.Free(this);
    }

    [return: global::Borland.Delphi.TAliasType(typeof(global::Borland.Delphi.ComponentClassType))]
    public global::Borland.Delphi.ComponentClassType ClassType()
    {
      return global::Borland.Delphi.TObjectHelper.ClassType(this);
    }

    [global::Borland.Delphi.TMethodAttribute(4)]
    public static string ClassName(TDBXSemaphore.SemaphoreClass Self)
    {
      return global::Borland.Delphi.TObjectHelper.ClassName(Self);
    }

    [global::Borland.Delphi.TMethodAttribute(4)]
    public static bool ClassNameIs(TDBXSemaphore.SemaphoreClass Self, [global::System.Runtime.InteropServices.In] string Name)
    {
      return global::Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
    }

    [global::Borland.Delphi.TMethodAttribute(4)]
    [return: global::Borland.Delphi.TAliasType(typeof(global::Borland.Delphi.ComponentClassType))]
    public static global::Borland.Delphi.ComponentClassType ClassParent(TDBXSemaphore.SemaphoreClass Self)
    {
      return global::Borland.Delphi.TObjectHelper.ClassParent(Self);
    }

    [global::Borland.Delphi.TMethodAttribute(4)]
    public static global::System.Type ClassInfo(TDBXSemaphore.SemaphoreClass Self)
    {
      return global::Borland.Delphi.TObjectHelper.ClassInfo(Self);
    }

    [global::Borland.Delphi.TMethodAttribute(4)]
    public static bool InheritsFrom(TDBXSemaphore.SemaphoreClass Self, global::Borland.Delphi.ComponentClassType AClass)
    {
      return global::Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
    }

    [global::Borland.Delphi.TMethodAttribute(4)]
    public static global::System.Reflection.MemberInfo MethodAddress(TDBXSemaphore.SemaphoreClass Self, [global::System.Runtime.InteropServices.In] string AName)
    {
      return global::Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
    }

    [global::Borland.Delphi.TMethodAttribute(4)]
    public static string MethodName(TDBXSemaphore.SemaphoreClass Self, global::System.Reflection.MemberInfo ACode)
    {
      return global::Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
    }

    public Object FieldAddress([global::System.Runtime.InteropServices.In] string AName)
    {
      return global::Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
    }

    public void Dispatch(ref object Message)
    {
      global::Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
    }

    static TDBXSemaphore()
    {
      RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Data.Units.DBXPlatform).TypeHandle);
    }

    [CLSCompliant(false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class SemaphoreClass : global::Borland.Delphi.ComponentClassType
    {
      public static SemaphoreClass Instance = new TDBXSemaphore.SemaphoreClass();
      static SemaphoreClass() 
      {
        RuntimeHelpers.RunClassConstructor(typeof(TDBXSemaphore).TypeHandle);
      }

      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public SemaphoreClass()
      {
        base.FInstanceTypeHandle = typeof(TDBXSemaphore).TypeHandle;
      }

      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public virtual object CreateSemaphore(
        int Count
      )
      {
        object result = null;
        result = new TDBXSemaphore( Count );
        return result;
      }
    }
  }
}
