namespace Borland.Data;

using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Data.Units;
using Borland.Delphi;
/// <summary>
/// Column names for a row describing what a database supports. They are const fields, so each value
/// is compiled into every caller. A changed value only takes effect in code rebuilt against it.
/// Reading one never runs this type's static constructor.
/// </summary>
[Borland.Delphi.TUnitName("Borland.Data.DBXCommon")]
public class TDBXMetaDatabaseColumnNames
{
  public const string QuoteChar = "QuoteChar";
  public const string ProcedureQuoteChar = "ProcedureQuoteChar";
  public const string MaxCommands = "MaxCommands";
  public const string SupportsTransactions = "SupportsTransactions";
  public const string SupportsNestedTransactions = "SupportsNestedTransactions";
  public const string SupportsRowSetSize = "SupportsRowSetSize";
  public const string ProductVersion = "ProductVersion";
  public const string ProductName = "ProductName";
  public const string QuotePrefix = "QuotePrefix";
  public const string QuoteSuffix = "QuoteSuffix";
  public const string SupportsLowerCaseIdentifiers = "SupportsLowerCaseIdentifiers";
  public const string SupportsUpperCaseIdentifiers = "SupportsUpperCaseIdentifiers";
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public void Free()
  {
    TObjectHelper.Free(this);
  }

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
  public ComponentClassType ClassType()
  {
    return TObjectHelper.ClassType(this);
  }

  /// <summary>
  /// Class-level query: Self is a metaclass, not an instance. Pass
  /// DatabaseColumnNamesMetaClass.Instance or a metaclass derived from it.
  /// </summary>
  [TMethod(4)]
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public static string ClassName(DatabaseColumnNamesMetaClass Self)
  {
    return TObjectHelper.ClassName(Self);
  }

  [TMethod(4)]
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public static bool ClassNameIs(DatabaseColumnNamesMetaClass Self, [System.Runtime.InteropServices.In] string
   Name)
  {
    return TObjectHelper.ClassNameIs(Self, Name);
  }

  [TMethod(4)]
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
  public static ComponentClassType ClassParent(DatabaseColumnNamesMetaClass Self)
  {
    return TObjectHelper.ClassParent(Self);
  }

  [TMethod(4)]
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public static System.Type ClassInfo(DatabaseColumnNamesMetaClass Self)
  {
    return TObjectHelper.ClassInfo(Self);
  }

  [TMethod(4)]
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public static bool InheritsFrom(DatabaseColumnNamesMetaClass Self, ComponentClassType AClass)
  {
    return TObjectHelper.InheritsFrom(Self, AClass);
  }

  /// <summary>
  /// Looks a method up by name and returns it as MemberInfo. MethodName below maps such a
  /// MemberInfo back to its name.
  /// </summary>
  [TMethod(4)]
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public static System.Reflection.MemberInfo MethodAddress(DatabaseColumnNamesMetaClass Self, [System.Runtime.InteropServices.In] string
   AName)
  {
    return TObjectHelper.MethodAddress(Self, AName);
  }

  [TMethod(4)]
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public static string MethodName(DatabaseColumnNamesMetaClass Self, System.Reflection.MemberInfo ACode)
  {
    return TObjectHelper.MethodName(Self, ACode);
  }

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public object FieldAddress([System.Runtime.InteropServices.In] string
   AName)
  {
    return TObjectHelper.FieldAddress(this, AName);
  }

  /// <summary>
  /// Message is passed by reference, so the handler may replace it and the caller then sees the new
  /// value.
  /// </summary>
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public void Dispatch(ref object Message)
  {
    TObjectHelper.Dispatch(this, ref Message);
  }

  /// <summary>
  /// Runtime class reference for TDBXMetaDatabaseColumnNames. It is hidden from COM and marked
  /// non-CLS-compliant, but it stays usable from C#.
  /// </summary>
  [System.CLSCompliant(false), ComVisible(false)]
  public class DatabaseColumnNamesMetaClass : ComponentClassType
  {
    public static DatabaseColumnNamesMetaClass Instance;
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public DatabaseColumnNamesMetaClass() : base()
    {
      Bootstrap.RuntimeInitializer.Initialize();
      // Ties this metaclass to the outer type. Every forwarded class query answers for that type.
      FInstanceTypeHandle = typeof(TDBXMetaDatabaseColumnNames).TypeHandle;
    }

    /// <summary>
    /// Instance is assigned before the outer type's static constructor is forced to run, so
    /// Instance is already non-null when that constructor runs. RunClassConstructor runs a given
    /// type initializer at most once, however often it is called.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static DatabaseColumnNamesMetaClass()
    {
      Bootstrap.RuntimeInitializer.Initialize();
      Instance = new DatabaseColumnNamesMetaClass();
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDBXMetaDatabaseColumnNames).TypeHandle);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public virtual object CreateObject()
    {
      object result;
      // Each call builds a new object and returns it typed as object, so callers must cast.
      result = new TDBXMetaDatabaseColumnNames();
      return result;
    }

  }

  /// <summary>
  /// Forces the DBXCommon unit's class constructor to run first. Unit-level setup is then in place
  /// before any static member or new instance of this type is used.
  /// </summary>
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  static TDBXMetaDatabaseColumnNames()
  {
    Bootstrap.RuntimeInitializer.Initialize();
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXCommon).TypeHandle);
  }

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public TDBXMetaDatabaseColumnNames() : base()
  {
    Bootstrap.RuntimeInitializer.Initialize();
  }

}
