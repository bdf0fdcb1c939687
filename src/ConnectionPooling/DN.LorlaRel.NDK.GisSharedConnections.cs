/*
 * Holds one pooled database link, either an ADO connection or a dbExpress SQL connection, together
 * with the key it was found by and a count of how many callers share it. The pool in
 * DRAROVEL_SharedConnections creates these entries, raises and lowers ReferenceCount, and frees an
 * entry through GisDefs.FreeObject once the count drops to zero, while Dispose closes the
 * underlying connection. The nested metaclass and the static helpers give Delphi-style class
 * references by name, parent, inheritance and method lookup, each forwarding to TObjectHelper.
 */
namespace ConnectionPooling
{
  using Borland.Delphi;
  using Borland.Vcl;
  using System;
  using System.Reflection;
  using System.Runtime.InteropServices;
  using LorlaRel.NDK;
  using LorlaRel.NDK.Units;
  
  internal class PooledConnection : System.IDisposable
  {
    /// <summary>
    /// Class reference for PooledConnection; CreateInstance yields an entry with an empty key, a
    /// count of zero and neither connection set.
    /// </summary>
    [CLSCompliant(false)]
    [ComVisible(false)]
    public class PooledConnectionMetaclass : Borland.Delphi.ComponentClassType
    {
      /// <summary>
      /// Instance is created before PooledConnection's class constructor is forced to run, so the
      /// single class reference is already available during that type's static initialization.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static PooledConnectionMetaclass() { Bootstrap.RuntimeInitializer.Initialize();Instance = new PooledConnectionMetaclass();System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PooledConnection).TypeHandle); }

      /// <summary>
      /// Ties this class reference to the PooledConnection type handle; unlike the pool's
      /// metaclass, no FClassParent is assigned here.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public PooledConnectionMetaclass() { Bootstrap.RuntimeInitializer.Initialize();FInstanceTypeHandle = typeof(PooledConnection).TypeHandle;}
      
      public static ConnectionPooling.PooledConnection.PooledConnectionMetaclass Instance;

      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public virtual object CreateInstance() { object result = new ConnectionPooling.PooledConnection();return result; }
    };
    
    /// <summary>
    /// Upper-cased lookup key. The pool matches entries by exact string comparison against it, so
    /// two requests share one connection only when their normalized keys are equal.
    /// </summary>
    protected internal string ConnectionKey;
    /// <summary>
    /// Starts at 1 when the pool creates the entry, rises by one on each matching open and falls by
    /// one on each close; the entry is freed at 0 or below.
    /// </summary>
    protected internal System.Int32 ReferenceCount;
    /// <summary>
    /// Set only for entries created by OpenADO; DBX entries leave it null, which keeps CloseADO
    /// from matching them.
    /// </summary>
    protected internal Borland.Vcl._Connection AdoConnection;
    /// <summary>
    /// Set only for entries created by OpenDBX; ADO entries leave it null.
    /// </summary>
    protected internal Borland.Vcl.TSQLConnection DbxConnection;
    /// <summary>
    /// Makes Dispose run its teardown once; later calls do nothing.
    /// </summary>
    protected internal System.Boolean IsDisposed;

    /// <summary>
    /// Forces GisSharedConnections' class constructor first, so its static state, including the
    /// connection lock, is initialized before this type is used.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static PooledConnection() { Bootstrap.RuntimeInitializer.Initialize();System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisSharedConnections).TypeHandle); }

    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public PooledConnection() { Bootstrap.RuntimeInitializer.Initialize(); }

    /// <summary>
    /// The ADO connection is closed only when its State is nonzero, so an already closed one is
    /// just dropped. The DBX connection is closed and then freed through FreeObject by ref, and the
    /// field takes back whatever that call leaves in the variable. IsDisposed is set last, so an
    /// exception from either Close leaves it false.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public virtual void Dispose() { if (!IsDisposed){if (AdoConnection != null){if (AdoConnection.State != 0) AdoConnection.Close();AdoConnection = null;}if (DbxConnection != null){DbxConnection.Close();System.Object connectionObject = DbxConnection;LorlaRel.NDK.Units.GisDefs.FreeObject(ref connectionObject);DbxConnection = connectionObject as Borland.Vcl.TSQLConnection;}IsDisposed = true;}  }

    /// <summary>
    /// Delphi-style free of this object through TObjectHelper.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void ReleaseSelf() { Borland.Delphi.TObjectHelper.Free(this); }

    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [return: TAliasType(typeof(Borland.Delphi.ComponentClassType))]
    public Borland.Delphi.ComponentClassType GetClassType() { return Borland.Delphi.TObjectHelper.ClassType(this); }

    /// <summary>
    /// Works from the class reference, not an instance, by forwarding to TObjectHelper; the static
    /// helpers below follow the same pattern.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [Borland.Delphi.TMethodAttribute(4u)]
    public static string GetClassName(PooledConnection.PooledConnectionMetaclass classRef) { return Borland.Delphi.TObjectHelper.ClassName(classRef); }

    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [Borland.Delphi.TMethodAttribute(4u)]
    public static System.Boolean ClassNameIs(PooledConnection.PooledConnectionMetaclass classRef, [In] string name) { return Borland.Delphi.TObjectHelper.ClassNameIs(classRef, name); }

    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [Borland.Delphi.TMethodAttribute(4u)]
    [return: TAliasType(typeof(Borland.Delphi.ComponentClassType))]
    public static Borland.Delphi.ComponentClassType GetClassParent(PooledConnection.PooledConnectionMetaclass classRef) { return Borland.Delphi.TObjectHelper.ClassParent(classRef); }

    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [Borland.Delphi.TMethodAttribute(4u)]
    public static System.Type GetClassInfo(PooledConnection.PooledConnectionMetaclass classRef) { return Borland.Delphi.TObjectHelper.ClassInfo(classRef); }

    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [Borland.Delphi.TMethodAttribute(4u)]
    public static System.Boolean InheritsFromClass(PooledConnection.PooledConnectionMetaclass classRef, Borland.Delphi.ComponentClassType parentClass) { return Borland.Delphi.TObjectHelper.InheritsFrom(classRef, parentClass); }

    /// <summary>
    /// Returns the method found by name as a reflection MemberInfo, which GetMethodName can turn
    /// back into a name.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [Borland.Delphi.TMethodAttribute(4u)]
    public static System.Reflection.MemberInfo GetMethodAddress(PooledConnection.PooledConnectionMetaclass classRef, [In] string name) { return Borland.Delphi.TObjectHelper.MethodAddress(classRef, name); }

    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [Borland.Delphi.TMethodAttribute(4u)]
    public static string GetMethodName(PooledConnection.PooledConnectionMetaclass classRef, System.Reflection.MemberInfo method) { return Borland.Delphi.TObjectHelper.MethodName(classRef, method); }

    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public object GetFieldAddress([In] string name) { return Borland.Delphi.TObjectHelper.FieldAddress(this, name); }

    /// <summary>
    /// The message is passed by ref so the handler reached through TObjectHelper.Dispatch can
    /// change it.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void DispatchMessage(ref object message) { Borland.Delphi.TObjectHelper.Dispatch(this, ref message); }
  };
}
