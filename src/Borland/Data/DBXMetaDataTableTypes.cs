namespace Borland.Data;

using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Data.Units;
using Borland.Delphi;
/// <summary>
/// Table kinds reported in metadata. Each value is its own name as a string. SystemView is kept in
/// TDBXMetaDataTableTypesEx, so a full list of kinds needs both classes. These are consts and are
/// inlined into callers, so renaming a value needs every caller rebuilt.
/// </summary>
[Borland.Delphi.TUnitName("Borland.Data.DBXCommon")]
public class TDBXMetaDataTableTypes
{
  public const string Table = "Table";
  public const string View = "View";
  public const string SystemTable = "SystemTable";
  public const string Synonym = "Synonym";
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
  /// Self chooses the class being asked about. Pass TableTypesMetaClass.Instance or a metaclass
  /// derived from it, not a TDBXMetaDataTableTypes object.
  /// </summary>
  [TMethod(4)]
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public static string ClassName(TableTypesMetaClass Self)
  {
    return TObjectHelper.ClassName(Self);
  }

  [TMethod(4)]
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public static bool ClassNameIs(TableTypesMetaClass Self, [System.Runtime.InteropServices.In] string
   Name)
  {
    return TObjectHelper.ClassNameIs(Self, Name);
  }

  [TMethod(4)]
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
  public static ComponentClassType ClassParent(TableTypesMetaClass Self)
  {
    return TObjectHelper.ClassParent(Self);
  }

  [TMethod(4)]
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public static System.Type ClassInfo(TableTypesMetaClass Self)
  {
    return TObjectHelper.ClassInfo(Self);
  }

  [TMethod(4)]
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public static bool InheritsFrom(TableTypesMetaClass Self, ComponentClassType AClass)
  {
    return TObjectHelper.InheritsFrom(Self, AClass);
  }

  [TMethod(4)]
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public static System.Reflection.MemberInfo MethodAddress(TableTypesMetaClass Self, [System.Runtime.InteropServices.In] string
   AName)
  {
    return TObjectHelper.MethodAddress(Self, AName);
  }

  [TMethod(4)]
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public static string MethodName(TableTypesMetaClass Self, System.Reflection.MemberInfo ACode)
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
  /// The handler receives Message by reference and may swap it for another object.
  /// </summary>
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public void Dispatch(ref object Message)
  {
    TObjectHelper.Dispatch(this, ref Message);
  }

  /// <summary>
  /// Class reference through which code can create and inspect TDBXMetaDataTableTypes without
  /// naming the type.
  /// </summary>
  [System.CLSCompliant(false), ComVisible(false)]
  public class TableTypesMetaClass : ComponentClassType
  {
    public static TableTypesMetaClass Instance;
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public TableTypesMetaClass() : base()
    {
      Bootstrap.RuntimeInitializer.Initialize();
      FInstanceTypeHandle = typeof(TDBXMetaDataTableTypes).TypeHandle;
    }

    /// <summary>
    /// Instance is set before the outer type's static constructor is triggered, so that constructor
    /// never sees it as null.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static TableTypesMetaClass()
    {
      Bootstrap.RuntimeInitializer.Initialize();
      Instance = new TableTypesMetaClass();
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDBXMetaDataTableTypes).TypeHandle);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public virtual object CreateObject()
    {
      object result;
      // Returns a fresh object on every call, typed as object.
      result = new TDBXMetaDataTableTypes();
      return result;
    }

  }

  /// <summary>
  /// Runs DBXCommon's class constructor before this type is first used. Accessing one of the
  /// constants alone does not trigger it.
  /// </summary>
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  static TDBXMetaDataTableTypes()
  {
    Bootstrap.RuntimeInitializer.Initialize();
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXCommon).TypeHandle);
  }

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public TDBXMetaDataTableTypes() : base()
  {
    Bootstrap.RuntimeInitializer.Initialize();
  }

}
