/*
 * Carries five string fields as a plain record with no behaviour beyond the shared class-query
 * members. The nested metaclass creates blank instances through a virtual CreateInstance, and each
 * static query passes that metaclass to TObjectHelper. The static constructors are chained, so
 * using the metaclass runs NameRecord's static setup, which runs GisLayerVPF's.
 */
namespace StringRecords {
  using System;
  using System.Reflection;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;

  using LorlaRel.NDK;
  using LorlaRel.NDK.Units;
  using Borland.Delphi;

  /// <summary>
  ///   Private class.
  /// </summary>
  internal unsafe class NameRecord
  {
    /// <summary>
    /// All five strings start null because the parameterless constructor assigns nothing, so code
    /// reading them must allow for null rather than empty text.
    /// </summary>
    public string Key;
    public string Value;
    public string Prefix;
    public string Suffix;
    public string Tag;
    [System.Runtime.InteropServices.ComVisible(false)]
    [System.CLSCompliant(false)]
    public class NameRecordMeta : Borland.Delphi.ComponentClassType
    {
      /// <summary>
      /// The static field initializer builds this before the static constructor body runs.
      /// </summary>
      public static NameRecordMeta Instance = new NameRecordMeta();
      public NameRecordMeta()
      {
        FInstanceTypeHandle = typeof(NameRecord).TypeHandle;
      }
      static NameRecordMeta()
      {
        RuntimeHelpers.RunClassConstructor(typeof(NameRecord).TypeHandle);
      }
      /// <summary>
      /// Takes no arguments, unlike FileStore's metaclass, so every instance it returns is blank.
      /// </summary>
      public virtual object CreateInstance()
      {
        object result;
        result = new NameRecord();
        return result;
      }
    }
    public void FreeSelf()
    {
      Borland.Delphi.TObjectHelper.Free(this);
    }
    [return: TAliasType(typeof(Borland.Delphi.ComponentClassType))]
    public Borland.Delphi.ComponentClassType GetClassType()
    {
      return Borland.Delphi.TObjectHelper.ClassType(this);
    }
    [return: TAliasType(typeof(Borland.Delphi.ComponentClassType))]
    [TMethodAttribute(4)]
    public static Borland.Delphi.ComponentClassType GetClassParent(NameRecordMeta metaClass)
    {
      return Borland.Delphi.TObjectHelper.ClassParent(metaClass);
    }
    [TMethodAttribute(4)]
    public static System.Type GetClassInfo(NameRecordMeta metaClass)
    {
      return Borland.Delphi.TObjectHelper.ClassInfo(metaClass);
    }
    [TMethodAttribute(4)]
    public static bool DerivesFrom(NameRecordMeta metaClass, Borland.Delphi.ComponentClassType classType)
    {
      return Borland.Delphi.TObjectHelper.InheritsFrom(metaClass, classType);
    }
    [TMethodAttribute(4)]
    public static string GetClassName(NameRecordMeta metaClass)
    {
      return Borland.Delphi.TObjectHelper.ClassName(metaClass);
    }
    [TMethodAttribute(4)]
    public static bool IsClassName(NameRecordMeta metaClass, string name)
    {
      return Borland.Delphi.TObjectHelper.ClassNameIs(metaClass, name);
    }
    /// <summary>
    /// Resolves a method by name on the metaclass and returns it as a MemberInfo; GetMethodName
    /// below maps a member back to its name.
    /// </summary>
    [TMethodAttribute(4)]
    public static MemberInfo FindMethod(NameRecordMeta metaClass, string name)
    {
      return Borland.Delphi.TObjectHelper.MethodAddress(metaClass, name);
    }
    [TMethodAttribute(4)]
    public static string GetMethodName(NameRecordMeta metaClass, System.Reflection.MemberInfo member)
    {
      return Borland.Delphi.TObjectHelper.MethodName(metaClass, member);
    }
    public object GetFieldAddress(string name)
    {
      return Borland.Delphi.TObjectHelper.FieldAddress(this, name);
    }
    public void DispatchMessage(ref object message)
    {
      Borland.Delphi.TObjectHelper.Dispatch(this, ref message);
    }
    /// <summary>
    /// Runs GisLayerVPF's class constructor before any NameRecord member is first used.
    /// </summary>
    static NameRecord()
    {
      RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisLayerVPF).TypeHandle);
    }
    public NameRecord()
    {
    }
  }
}
