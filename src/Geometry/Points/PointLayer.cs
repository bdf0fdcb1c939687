/*
 * Holds a point list and a hash lookup, both created empty at construction, along with field
 * descriptors, an order array and a header, and tears them down once in Dispose. Dispose frees the
 * point list and drops the two arrays. It then releases every lookup entry through
 * GisLayerVPF.ReleaseItem before freeing the lookup itself. A nested metaclass builds instances
 * through a virtual CreateInstance, and the static class queries forward it to TObjectHelper. Each
 * static constructor here, including those of the two nested structs, runs GisLayerVPF's class
 * constructor.
 */
namespace Geometry.Points {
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
  internal unsafe class PointLayer : System.IDisposable
  {
    public int Index;
    /// <summary>
    /// The constructor allocates neither Fields nor Order; both stay null until set elsewhere, and
    /// Dispose resets them to null.
    /// </summary>
    public FieldDescriptor[] Fields ;
    public DRAROVEL_PointList Points ;
    public DRAROVEL_HashList Lookup ;
    public int [] Order ;
    public LayerHeader Header;
    protected internal bool IsDisposed;
    [System.Runtime.InteropServices.ComVisible(false)]
    [System.CLSCompliant(false)]
    public class PointLayerMeta : Borland.Delphi.ComponentClassType
    {
      /// <summary>
      /// The static field initializer creates this before the static constructor body runs
      /// PointLayer's class constructor.
      /// </summary>
      public static PointLayerMeta Instance = new PointLayerMeta();
      public PointLayerMeta()
      {
        FInstanceTypeHandle = typeof(PointLayer).TypeHandle;
      }
      static PointLayerMeta()
      {
        RuntimeHelpers.RunClassConstructor(typeof(PointLayer).TypeHandle);
      }
      public virtual object CreateInstance()
      {
        object result;
        result = new PointLayer();
        return result;
      }
    }
    /// <summary>
    /// Sequential layout with 8-byte packing keeps the declared order Code, Title, Source,
    /// Description.
    /// </summary>
    [StructLayout(LayoutKind.Sequential,Pack=8)]
    public struct LayerHeader
    {
      public int Code;
      public string Title;
      public string Source;
      public string Description;
      static LayerHeader()
      {
        RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisLayerVPF).TypeHandle);
      }
    }
    [StructLayout(LayoutKind.Sequential,Pack=8)]
    internal struct FieldDescriptor
    {
      public string Name;
      public char Kind;
      public string Alias;
      public object DefaultValue;
      static FieldDescriptor()
      {
        RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisLayerVPF).TypeHandle);
      }
    }
    /// <summary>
    /// Only Points and Lookup are created here; Index, Fields, Order and Header keep their default
    /// values.
    /// </summary>
    public PointLayer()
    {
      Points = new DRAROVEL_PointList();
      Lookup = new DRAROVEL_HashList();
    }
    public virtual void Dispose()
    {
      object obj;
      if (!IsDisposed)
      {
        // FreeObject needs a ref object, so the field goes through the temporary, and the value
        // left in obj is cast back into Points.
        obj = Points;
        LorlaRel.NDK.Units.GisDefs.FreeObject(ref obj);
        Points = (DRAROVEL_PointList) obj;
        Fields = null;
        Order = null;
        // ForEach runs only when Lookup is set, and it must come before FreeObject so that each
        // entry is released while the list still holds it.
        if (Lookup != null)
        {
          Lookup.ForEach(LorlaRel.NDK.Units.GisLayerVPF.ReleaseItem);
          obj = Lookup;
          LorlaRel.NDK.Units.GisDefs.FreeObject(ref obj);
          Lookup = (DRAROVEL_HashList) obj;
        }
        // Set only after all members are released, so a second call skips the whole block.
        IsDisposed = true;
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
    public static Borland.Delphi.ComponentClassType GetClassParent(PointLayerMeta metaClass)
    {
      return Borland.Delphi.TObjectHelper.ClassParent(metaClass);
    }
    [TMethodAttribute(4)]
    public static System.Type GetClassInfo(PointLayerMeta metaClass)
    {
      return Borland.Delphi.TObjectHelper.ClassInfo(metaClass);
    }
    [TMethodAttribute(4)]
    public static bool DerivesFrom(PointLayerMeta metaClass, Borland.Delphi.ComponentClassType classType)
    {
      return Borland.Delphi.TObjectHelper.InheritsFrom(metaClass, classType);
    }
    [TMethodAttribute(4)]
    public static string GetClassName(PointLayerMeta metaClass)
    {
      return Borland.Delphi.TObjectHelper.ClassName(metaClass);
    }
    [TMethodAttribute(4)]
    public static bool IsClassName(PointLayerMeta metaClass, string name)
    {
      return Borland.Delphi.TObjectHelper.ClassNameIs(metaClass, name);
    }
    [TMethodAttribute(4)]
    public static MemberInfo FindMethod(PointLayerMeta metaClass, string name)
    {
      return Borland.Delphi.TObjectHelper.MethodAddress(metaClass, name);
    }
    [TMethodAttribute(4)]
    public static string GetMethodName(PointLayerMeta metaClass, System.Reflection.MemberInfo member)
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
    static PointLayer()
    {
      RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisLayerVPF).TypeHandle);
    }
  }
}
