/*
 * Wraps an array of VpfTiles.LayerItem records and has no logic of its own beyond the shared
 * class-query members. The nested metaclass creates empty instances through a virtual
 * CreateInstance, and every static query forwards that metaclass to TObjectHelper. Unlike
 * FileStore and PointLayer, it declares no Dispose method, so nothing here releases Items.
 */
namespace Layers {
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
  internal unsafe class LayerList
  {
    /// <summary>
    /// Never allocated by this class: it stays null until a caller assigns an array, so readers
    /// must check it before indexing.
    /// </summary>
    public VpfTiles.LayerItem [] Items ;
    [System.Runtime.InteropServices.ComVisible(false)]
    [System.CLSCompliant(false)]
    public class LayerListMeta : Borland.Delphi.ComponentClassType
    {
      public static LayerListMeta Instance = new LayerListMeta();
      public LayerListMeta()
      {
        FInstanceTypeHandle = typeof(LayerList).TypeHandle;
      }
      static LayerListMeta()
      {
        // Touching the metaclass runs LayerList's static constructor, which in turn runs
        // GisLayerVPF's.
        RuntimeHelpers.RunClassConstructor(typeof(LayerList).TypeHandle);
      }
      public virtual object CreateInstance()
      {
        object result;
        result = new LayerList();
        return result;
      }
    }
    /// <summary>
    /// This class declares no Dispose, so any release behaviour comes only from TObjectHelper.Free.
    /// </summary>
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
    public static Borland.Delphi.ComponentClassType GetClassParent(LayerListMeta metaClass)
    {
      return Borland.Delphi.TObjectHelper.ClassParent(metaClass);
    }
    [TMethodAttribute(4)]
    public static System.Type GetClassInfo(LayerListMeta metaClass)
    {
      return Borland.Delphi.TObjectHelper.ClassInfo(metaClass);
    }
    [TMethodAttribute(4)]
    public static bool DerivesFrom(LayerListMeta metaClass, Borland.Delphi.ComponentClassType classType)
    {
      return Borland.Delphi.TObjectHelper.InheritsFrom(metaClass, classType);
    }
    [TMethodAttribute(4)]
    public static string GetClassName(LayerListMeta metaClass)
    {
      return Borland.Delphi.TObjectHelper.ClassName(metaClass);
    }
    [TMethodAttribute(4)]
    public static bool IsClassName(LayerListMeta metaClass, string name)
    {
      return Borland.Delphi.TObjectHelper.ClassNameIs(metaClass, name);
    }
    [TMethodAttribute(4)]
    public static MemberInfo FindMethod(LayerListMeta metaClass, string name)
    {
      return Borland.Delphi.TObjectHelper.MethodAddress(metaClass, name);
    }
    [TMethodAttribute(4)]
    public static string GetMethodName(LayerListMeta metaClass, System.Reflection.MemberInfo member)
    {
      return Borland.Delphi.TObjectHelper.MethodName(metaClass, member);
    }
    /// <summary>
    /// Looks up the field by name through TObjectHelper and returns it as object.
    /// </summary>
    public object GetFieldAddress(string name)
    {
      return Borland.Delphi.TObjectHelper.FieldAddress(this, name);
    }
    /// <summary>
    /// Passes the message by reference, so the handler reached through TObjectHelper may replace
    /// it.
    /// </summary>
    public void DispatchMessage(ref object message)
    {
      Borland.Delphi.TObjectHelper.Dispatch(this, ref message);
    }
    static LayerList()
    {
      RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisLayerVPF).TypeHandle);
    }
    /// <summary>
    /// Leaves Items null.
    /// </summary>
    public LayerList()
    {
    }
  }
}
