namespace Borland.Data;

using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Data.Units;
using Borland.Delphi;
/// <summary>
/// Holds SystemView, the table kind not in TDBXMetaDataTableTypes. Code that lists every kind must
/// combine both classes. The value is a const and is copied into each caller at build time.
/// </summary>
[Borland.Delphi.TUnitName("Borland.Data.DBXCommon")]
public class TDBXMetaDataTableTypesEx
{
  public const string SystemView = "SystemView";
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
  /// Self is the metaclass to query. Use TableTypesExMetaClass.Instance or one derived from it.
  /// </summary>
  [TMethod(4)]
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public static string ClassName(TableTypesExMetaClass Self)
  {
    return TObjectHelper.ClassName(Self);
  }

  [TMethod(4)]
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public static bool ClassNameIs(TableTypesExMetaClass Self, [System.Runtime.InteropServices.In] string
   Name)
  {
    return TObjectHelper.ClassNameIs(Self, Name);
  }

  [TMethod(4)]
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
  public static ComponentClassType ClassParent(TableTypesExMetaClass Self)
  {
    return TObjectHelper.ClassParent(Self);
  }

  [TMethod(4)]
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public static System.Type ClassInfo(TableTypesExMetaClass Self)
  {
    return TObjectHelper.ClassInfo(Self);
  }

  [TMethod(4)]
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public static bool InheritsFrom(TableTypesExMetaClass Self, ComponentClassType AClass)
  {
    return TObjectHelper.InheritsFrom(Self, AClass);
  }

  [TMethod(4)]
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public static System.Reflection.MemberInfo MethodAddress(TableTypesExMetaClass Self, [System.Runtime.InteropServices.In] string
   AName)
  {
    return TObjectHelper.MethodAddress(Self, AName);
  }

  [TMethod(4)]
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public static string MethodName(TableTypesExMetaClass Self, System.Reflection.MemberInfo ACode)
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
  /// Message is a ref parameter, so whatever the handler stores there replaces the caller's object.
  /// </summary>
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public void Dispatch(ref object Message)
  {
    TObjectHelper.Dispatch(this, ref Message);
  }

  /// <summary>
  /// Runtime class reference for TDBXMetaDataTableTypesEx. It is not visible to COM and is flagged
  /// non-CLS-compliant.
  /// </summary>
  [System.CLSCompliant(false), ComVisible(false)]
  public class TableTypesExMetaClass : ComponentClassType
  {
    public static TableTypesExMetaClass Instance;
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public TableTypesExMetaClass() : base()
    {
      Bootstrap.RuntimeInitializer.Initialize();
      // Links this metaclass to TDBXMetaDataTableTypesEx, the type all forwarded queries report
      // on.
      FInstanceTypeHandle = typeof(TDBXMetaDataTableTypesEx).TypeHandle;
    }

    /// <summary>
    /// Instance is created first, then the outer type's initializer is forced. The order means
    /// Instance is available while that initializer runs. A second RunClassConstructor call for the
    /// same type does nothing.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static TableTypesExMetaClass()
    {
      Bootstrap.RuntimeInitializer.Initialize();
      Instance = new TableTypesExMetaClass();
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDBXMetaDataTableTypesEx).TypeHandle);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public virtual object CreateObject()
    {
      object result;
      result = new TDBXMetaDataTableTypesEx();
      return result;
    }

  }

  /// <summary>
  /// Makes sure DBXCommon's class constructor has run before this type is used. Reading SystemView
  /// alone never reaches this constructor.
  /// </summary>
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  static TDBXMetaDataTableTypesEx()
  {
    Bootstrap.RuntimeInitializer.Initialize();
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXCommon).TypeHandle);
  }

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public TDBXMetaDataTableTypesEx() : base()
  {
    Bootstrap.RuntimeInitializer.Initialize();
  }

}
