/*
 * Holds a cache entry pairing an owner link with a VCL bitmap and its width and height, plus a
 * class-reference type through which Delphi-style code can create and inspect it. Each constructor
 * first calls Bootstrap.RuntimeInitializer.Initialize, so the runtime is set up before any
 * instance or class reference exists. The nested ClassRef keeps one shared Instance, built in its
 * static constructor, and NewInstance produces plain VclObject objects. The other members forward
 * to TObjectHelper with either this object or a ClassRef.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
namespace CacheEntries {
  internal class VclObject {
    [CLSCompliant(false)]
    [ComVisible(false)]
    public class ClassRef : ComponentClassType {
      public static ClassRef Instance;
      [MethodImpl(MethodImplOptions.NoInlining)]
      public  ClassRef() : base()
      {
        Bootstrap.RuntimeInitializer.Initialize();
        // Links this class reference to the VclObject type it describes.
        FInstanceTypeHandle = typeof(VclObject).TypeHandle;
      }
      
      [MethodImpl(MethodImplOptions.NoInlining)]
      static ClassRef()
      {
        Bootstrap.RuntimeInitializer.Initialize();
        Instance = new ClassRef();
        // Running VclObject's static constructor here means its Graphics setup is done as soon as
        // the class reference is first touched.
        RuntimeHelpers.RunClassConstructor(typeof(VclObject).TypeHandle);
      }
      
      [MethodImpl(MethodImplOptions.NoInlining)]
      public virtual object NewInstance()
      {
        // The new object starts with Owner and Bitmap null and Width and Height zero, the field
        // defaults.
        var instance = new VclObject();
        return instance;
      }
      
    }
    
    public VclObject Owner;
    public Borland.Vcl.TBitmap Bitmap;
    /// <summary>
    /// Unsigned, so a size can never be negative.
    /// </summary>
    public uint Width;
    public uint Height;
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Free()
    {
      // Freeing goes through TObjectHelper rather than any logic in this class.
      global::Borland.Delphi.TObjectHelper.Free(this);
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    [return: TAliasType(typeof(ComponentClassType))]
    public ComponentClassType GetClassType()
    {
      return global::Borland.Delphi.TObjectHelper.ClassType(this);
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    [TMethodAttribute(0x4)]
    public static string GetClassName(ClassRef classRef)
    {
      return global::Borland.Delphi.TObjectHelper.ClassName(classRef);
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    [TMethodAttribute(0x4)]
    public static bool IsClassNamed(ClassRef classRef, [In] string name)
    {
      return global::Borland.Delphi.TObjectHelper.ClassNameIs(classRef, name);
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    [TMethodAttribute(0x4)]
    [return: TAliasType(typeof(ComponentClassType))]
    public static ComponentClassType GetClassParent(ClassRef classRef)
    {
      return global::Borland.Delphi.TObjectHelper.ClassParent(classRef);
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    [TMethodAttribute(0x4)]
    public static Type GetClassInfo(ClassRef classRef)
    {
      return global::Borland.Delphi.TObjectHelper.ClassInfo(classRef);
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    [TMethodAttribute(0x4)]
    public static bool InheritsFromClass(ClassRef classRef, ComponentClassType parentClass)
    {
      return global::Borland.Delphi.TObjectHelper.InheritsFrom(classRef, parentClass);
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    [TMethodAttribute(0x4)]
    public static MemberInfo GetMethodAddress(ClassRef classRef, [In] string name)
    {
      return global::Borland.Delphi.TObjectHelper.MethodAddress(classRef, name);
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    [TMethodAttribute(0x4)]
    public static string GetMethodName(ClassRef classRef, MemberInfo method)
    {
      return global::Borland.Delphi.TObjectHelper.MethodName(classRef, method);
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public object GetFieldAddress([In] string name)
    {
      return global::Borland.Delphi.TObjectHelper.FieldAddress(this, name);
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Dispatch(ref object message)
    {
      // The message is passed by reference, so changes made while dispatching are visible to the
      // caller.
      global::Borland.Delphi.TObjectHelper.Dispatch(this, ref message);
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    static VclObject()
    {
      Bootstrap.RuntimeInitializer.Initialize();
      // Runs the Graphics class constructor so its static setup is complete before any VclObject
      // member is used.
      RuntimeHelpers.RunClassConstructor(typeof(Graphics).TypeHandle);
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public VclObject()
    {
      Bootstrap.RuntimeInitializer.Initialize();
    }
    
  }
}
