namespace Borland.Data;

using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Data.Units;
using Borland.Delphi;
/// <summary>
/// Routine kinds. The field names differ from their values: ProcedureType holds "Procedure" and
/// FunctionType holds "Function". Match on the value, not the field name. Being consts, the values
/// are inlined into callers at build time.
/// </summary>
[Borland.Delphi.TUnitName("Borland.Data.DBXCommon")]
public class TDBXMetaDataProcedureTypes
{
  public const string ProcedureType = "Procedure";
  public const string FunctionType = "Function";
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
  /// Self stands for the class, not an object. Pass ProcedureTypesMetaClass.Instance or a derived
  /// metaclass.
  /// </summary>
  [TMethod(4)]
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public static string ClassName(ProcedureTypesMetaClass Self)
  {
    return TObjectHelper.ClassName(Self);
  }

  [TMethod(4)]
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public static bool ClassNameIs(ProcedureTypesMetaClass Self, [System.Runtime.InteropServices.In] string
   Name)
  {
    return TObjectHelper.ClassNameIs(Self, Name);
  }

  [TMethod(4)]
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
  public static ComponentClassType ClassParent(ProcedureTypesMetaClass Self)
  {
    return TObjectHelper.ClassParent(Self);
  }

  [TMethod(4)]
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public static System.Type ClassInfo(ProcedureTypesMetaClass Self)
  {
    return TObjectHelper.ClassInfo(Self);
  }

  [TMethod(4)]
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public static bool InheritsFrom(ProcedureTypesMetaClass Self, ComponentClassType AClass)
  {
    return TObjectHelper.InheritsFrom(Self, AClass);
  }

  [TMethod(4)]
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public static System.Reflection.MemberInfo MethodAddress(ProcedureTypesMetaClass Self, [System.Runtime.InteropServices.In] string
   AName)
  {
    return TObjectHelper.MethodAddress(Self, AName);
  }

  [TMethod(4)]
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public static string MethodName(ProcedureTypesMetaClass Self, System.Reflection.MemberInfo ACode)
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
  /// The handler gets Message by reference. A replacement object it stores is what the caller sees
  /// afterwards.
  /// </summary>
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public void Dispatch(ref object Message)
  {
    TObjectHelper.Dispatch(this, ref Message);
  }

  /// <summary>
  /// Runtime class reference for TDBXMetaDataProcedureTypes. It is hidden from COM and marked
  /// non-CLS-compliant.
  /// </summary>
  [System.CLSCompliant(false), ComVisible(false)]
  public class ProcedureTypesMetaClass : ComponentClassType
  {
    public static ProcedureTypesMetaClass Instance;
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public ProcedureTypesMetaClass() : base()
    {
      Bootstrap.RuntimeInitializer.Initialize();
      FInstanceTypeHandle = typeof(TDBXMetaDataProcedureTypes).TypeHandle;
    }

    /// <summary>
    /// Assigning Instance before forcing the outer type's initializer means Instance is already set
    /// while that initializer runs. The runtime runs each type initializer only once.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static ProcedureTypesMetaClass()
    {
      Bootstrap.RuntimeInitializer.Initialize();
      Instance = new ProcedureTypesMetaClass();
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDBXMetaDataProcedureTypes).TypeHandle);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public virtual object CreateObject()
    {
      object result;
      // A new object per call, returned as object.
      result = new TDBXMetaDataProcedureTypes();
      return result;
    }

  }

  /// <summary>
  /// Runs DBXCommon's class constructor ahead of first use of this type. Constant reads do not
  /// count as use, since they are compiled in.
  /// </summary>
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  static TDBXMetaDataProcedureTypes()
  {
    Bootstrap.RuntimeInitializer.Initialize();
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXCommon).TypeHandle);
  }

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public TDBXMetaDataProcedureTypes() : base()
  {
    Bootstrap.RuntimeInitializer.Initialize();
  }

}
