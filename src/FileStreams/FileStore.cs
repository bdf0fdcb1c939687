/*
 * Opens a file for buffered reading when it exists and pairs it with an empty point layer,
 * releasing both once through Dispose. The nested metaclass lets callers create a store from a
 * path through a virtual CreateInstance, and it is the typed argument that each static class query
 * forwards to TObjectHelper. The static constructors are chained, so touching the metaclass runs
 * FileStore's static setup, which in turn runs GisLayerVPF's.
 */
namespace FileStreams {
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
  internal unsafe class FileStore : System.IDisposable
  {
    public int Version;
    public int Length;
    public int Position;
    public int Capacity;
    public int[] Codes ;
    public DRAROVEL_Stream Stream ;
    public int Count;
    /// <summary>
    /// Typed as object, but the constructor always sets it to a PointLayer; Dispose releases it
    /// through FreeObject.
    /// </summary>
    public object Layer;
    protected internal bool IsDisposed;
    [System.Runtime.InteropServices.ComVisible(false)]
    [System.CLSCompliant(false)]
    public class FileStoreMeta : Borland.Delphi.ComponentClassType
    {
      /// <summary>
      /// The static field initializer builds this before the static constructor body below triggers
      /// FileStore's class constructor.
      /// </summary>
      public static FileStoreMeta Instance = new FileStoreMeta();
      public FileStoreMeta()
      {
        FInstanceTypeHandle = typeof(FileStore).TypeHandle;
      }
      static FileStoreMeta()
      {
        RuntimeHelpers.RunClassConstructor(typeof(FileStore).TypeHandle);
      }
      /// <summary>
      /// Virtual, so a derived metaclass can build a different store from the same path argument.
      /// </summary>
      public virtual object CreateInstance(string path)
      {
        object result;
        result = new FileStore(path);
        return result;
      }
    }
    public FileStore(string path)
    {
      // When the check fails, Stream keeps its default null while Layer is still created, so code
      // that reads Stream must handle null.
      if (LorlaRel.NDK.Units.GisDefs.SafeFileExists(path))
      {
        Stream = new DRAROVEL_BufferedFileStream(path, DRAROVEL_StreamMode.gisStreamRead);
      }
      Layer = new Geometry.Points.PointLayer();
    }
    public virtual void Dispose()
    {
      object obj;
      // The flag makes every Dispose call after the first do nothing.
      if (!IsDisposed)
      {
        // FreeObject takes a ref object, so each field goes through the temporary, and whatever
        // the call leaves in it is written back, with a cast for Stream.
        obj = Stream;
        LorlaRel.NDK.Units.GisDefs.FreeObject(ref obj);
        Stream = (DRAROVEL_Stream) obj;
        obj = Layer;
        LorlaRel.NDK.Units.GisDefs.FreeObject(ref obj);
        Layer = obj;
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
    public static Borland.Delphi.ComponentClassType GetClassParent(FileStoreMeta metaClass)
    {
      return Borland.Delphi.TObjectHelper.ClassParent(metaClass);
    }
    [TMethodAttribute(4)]
    public static System.Type GetClassInfo(FileStoreMeta metaClass)
    {
      return Borland.Delphi.TObjectHelper.ClassInfo(metaClass);
    }
    [TMethodAttribute(4)]
    public static bool DerivesFrom(FileStoreMeta metaClass, Borland.Delphi.ComponentClassType classType)
    {
      return Borland.Delphi.TObjectHelper.InheritsFrom(metaClass, classType);
    }
    [TMethodAttribute(4)]
    public static string GetClassName(FileStoreMeta metaClass)
    {
      return Borland.Delphi.TObjectHelper.ClassName(metaClass);
    }
    [TMethodAttribute(4)]
    public static bool IsClassName(FileStoreMeta metaClass, string name)
    {
      return Borland.Delphi.TObjectHelper.ClassNameIs(metaClass, name);
    }
    [TMethodAttribute(4)]
    public static MemberInfo FindMethod(FileStoreMeta metaClass, string name)
    {
      return Borland.Delphi.TObjectHelper.MethodAddress(metaClass, name);
    }
    [TMethodAttribute(4)]
    public static string GetMethodName(FileStoreMeta metaClass, System.Reflection.MemberInfo member)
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
    /// Forces GisLayerVPF's static initialization before any FileStore member is first used.
    /// </summary>
    static FileStore()
    {
      RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisLayerVPF).TypeHandle);
    }
  }
}
