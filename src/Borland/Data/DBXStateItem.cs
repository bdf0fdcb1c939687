namespace Borland.Data;

using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Data.Units;
using Borland.Delphi;
/// <summary>
/// Base for items that must be closed. Each concrete subclass supplies Close. This type cannot be
/// instantiated directly.
/// </summary>
[Borland.Delphi.TUnitName("Borland.Data.DBXCommon")]
public abstract class TDBXStateItem
{
  /// <summary>
  /// No default behaviour exists here. Every concrete state item has to implement Close itself.
  /// </summary>
  public abstract void Close();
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
  /// Self names the class to query. Pass StateItemMetaClass.Instance or the metaclass of a
  /// subclass.
  /// </summary>
  [TMethod(4)]
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public static string ClassName(StateItemMetaClass Self)
  {
    return TObjectHelper.ClassName(Self);
  }

  [TMethod(4)]
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public static bool ClassNameIs(StateItemMetaClass Self, [System.Runtime.InteropServices.In] string
   Name)
  {
    return TObjectHelper.ClassNameIs(Self, Name);
  }

  [TMethod(4)]
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
  public static ComponentClassType ClassParent(StateItemMetaClass Self)
  {
    return TObjectHelper.ClassParent(Self);
  }

  [TMethod(4)]
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public static System.Type ClassInfo(StateItemMetaClass Self)
  {
    return TObjectHelper.ClassInfo(Self);
  }

  [TMethod(4)]
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public static bool InheritsFrom(StateItemMetaClass Self, ComponentClassType AClass)
  {
    return TObjectHelper.InheritsFrom(Self, AClass);
  }

  [TMethod(4)]
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public static System.Reflection.MemberInfo MethodAddress(StateItemMetaClass Self, [System.Runtime.InteropServices.In] string
   AName)
  {
    return TObjectHelper.MethodAddress(Self, AName);
  }

  [TMethod(4)]
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public static string MethodName(StateItemMetaClass Self, System.Reflection.MemberInfo ACode)
  {
    return TObjectHelper.MethodName(Self, ACode);
  }

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public object FieldAddress([System.Runtime.InteropServices.In] string
   AName)
  {
    return TObjectHelper.FieldAddress(this, AName);
  }

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public void Dispatch(ref object Message)
  {
    TObjectHelper.Dispatch(this, ref Message);
  }

  /// <summary>
  /// Class reference for the abstract base. Because the base cannot be built, CreateObject here
  /// yields no object.
  /// </summary>
  [System.CLSCompliant(false), ComVisible(false)]
  public class StateItemMetaClass : ComponentClassType
  {
    public static StateItemMetaClass Instance;
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public StateItemMetaClass() : base()
    {
      Bootstrap.RuntimeInitializer.Initialize();
      FInstanceTypeHandle = typeof(TDBXStateItem).TypeHandle;
    }

    /// <summary>
    /// Instance is set before the base type's static constructor is forced, so it is non-null
    /// inside that constructor.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static StateItemMetaClass()
    {
      Bootstrap.RuntimeInitializer.Initialize();
      Instance = new StateItemMetaClass();
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDBXStateItem).TypeHandle);
    }

    /// <summary>
    /// Always returns null, because an abstract class has no instances. Callers must check for null
    /// or use a subclass's metaclass.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public virtual object CreateObject()
    {
      object result;
      result = null;
      return result;
    }

  }

  /// <summary>
  /// Forces DBXCommon's class constructor before the first subclass instance or static member of
  /// this type is used.
  /// </summary>
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  static TDBXStateItem()
  {
    Bootstrap.RuntimeInitializer.Initialize();
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXCommon).TypeHandle);
  }

  /// <summary>
  /// Runs only as the first step of a subclass constructor. The runtime initializer is called
  /// before the subclass body executes.
  /// </summary>
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public TDBXStateItem() : base()
  {
    Bootstrap.RuntimeInitializer.Initialize();
  }

}
