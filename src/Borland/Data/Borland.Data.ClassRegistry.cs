#pragma warning disable 1591

namespace Borland.Data
{
  using Borland.Delphi;
  using Borland.Vcl;
  using Borland.Vcl.Units;
  using System;
  using System.Reflection;

  /// <summary>
  /// TClassRegistry stores the registered classes and the packages that hold them.
  /// </summary>
  [Borland.Delphi.TUnitName("Borland.Data.ClassRegistry")]
  public class TClassRegistry : System.IDisposable
  {
    /// <summary>
    /// Used only as a lock around ClassItems and PackageItems. Its own list contents are never read
    /// here.
    /// </summary>
    internal TThreadList SyncList;
    internal TStringList ClassItems;
    internal TStringList PackageItems;
    /// <summary>
    /// False only on the shared instance. Dispose checks it before freeing anything.
    /// </summary>
    internal bool CanDispose;
    internal static TClassRegistry SharedInstance;
    protected internal bool Disposed_;

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal TClassRegistryItem FindClassItem(string a)
    {
      TClassRegistryItem b;

      int c = default(int);
      if (this.ClassItems.Find(a, ref c))
      {
        b = this.ClassItems.Objects[c] as TClassRegistryItem;
      }
      else
      {
        b = null;
      }
      return b;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal TClassRegistryPackageItem FindPackageItem(string a)
    {
      TClassRegistryPackageItem b;

      int c = default(int);
      if (this.PackageItems.Find(a, ref c))
      {
        b = this.PackageItems.Objects[c] as TClassRegistryPackageItem;
      }
      else
      {
        b = null;
      }
      return b;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public TClassRegistry()
    {
      this.SyncList = new TThreadList();
      this.ClassItems = new TStringList();
      // Find does a binary search and works only on sorted lists. Both lists must stay sorted or
      // lookups miss entries.
      this.ClassItems.Sorted = true;
      this.PackageItems = new TStringList();
      this.PackageItems.Sorted = true;
      this.CanDispose = true;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public virtual void Dispose()
    {
      // Disposed_ turns a second Dispose into a no-op.
      if (!this.Disposed_)
      {
        // The shared instance has CanDispose false, so Dispose on it always throws. Only instances
        // made by the constructor or by CreateRegistry can be disposed.
        if (!this.CanDispose)
        {
          throw new EClassRegistryError(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.ClassRegistry), Strings.ResourceStrings.ResolveString(65186)));
        }
        object e = this.SyncList;
        SysUtils.FreeAndNil(ref e);
        this.SyncList = e as TThreadList;
        if (this.ClassItems != null)
        {
          // The lists own their item objects. Each item is freed before the list that holds it.
          for (int i = 0; i < this.ClassItems.Count; i++)
          {
            Borland.Delphi.TObjectHelper.Free(this.ClassItems.Objects[i]);
          }
        }
        object f = this.ClassItems;
        SysUtils.FreeAndNil(ref f);
        this.ClassItems = f as TStringList;
        if (this.PackageItems != null)
        {
          for (int j = 0; j < this.PackageItems.Count; j++)
          {
            Borland.Delphi.TObjectHelper.Free(this.PackageItems.Objects[j]);
          }
        }
        object g = this.PackageItems;
        SysUtils.FreeAndNil(ref g);
        this.PackageItems = g as TStringList;
        this.Disposed_ = true;
      }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [Borland.Delphi.TMethod(4u)]
    public static TClassRegistry GetClassRegistry(TClassRegistry.ClassRegistryMetaclass Self)
    {
      // Created on the first call and marked as not disposable. Every later call returns the same
      // object.
      if (TClassRegistry.SharedInstance == null)
      {
        TClassRegistry.SharedInstance = new TClassRegistry();
        TClassRegistry.SharedInstance.CanDispose = false;
      }
      return TClassRegistry.SharedInstance;
    }

    /// <summary>
    /// Registers a name whose type is looked up through a named package. The name must not be
    /// registered yet by any method. A package already known by that name is reused.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void RegisterPackageClass(string ClassName, string PackageName)
    {
      TClassRegistryItem a = null;
      TClassRegistryPackageItem b = null;

      SyncList.LockList();
      try
      {
        a = this.FindClassItem(ClassName);
        bool c;
        // Any earlier registration of this name, by whichever Register method, is rejected here.
        if (a != null)
        {
          a = null;
          throw new EClassRegistryError(SysUtils.WideFormat(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.ClassRegistry), Strings.ResourceStrings.ResolveString(65292)), new object[] { ClassName }));
        }
        b = this.FindPackageItem(PackageName);
        bool e;
        // e records whether the package item is new. Only a new item is added to PackageItems
        // below.
        if (b == null)
        {
          e = true;
          b = new TClassRegistryPackageItem(PackageName);
        }
        else
        {
          e = false;
        }
        a = this.FindClassItem(ClassName);
        c = false;
        if (a == null)
        {
          a = new TClassRegistryItem();
          a.RegisteredName = ClassName;
          c = true;
        }
        a.OwningPackage = b;
        // The name is resolved through the package item. A null result throws before anything is
        // added, so a package item created above is freed in the finally block and never enters
        // PackageItems.
        a.ResolvedType = b.PackageAssembly.GetType(ClassName);
        if (a.ResolvedType == null)
        {
          if (!e)
          {
            b = null;
          }
          throw new EClassRegistryError(SysUtils.WideFormat(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.ClassRegistry), Strings.ResourceStrings.ResolveString(65386)), new object[] { ClassName, PackageName }));
        }
        // A new package item is added only after its first class resolved, so a failed
        // registration leaves no empty package entry behind.
        if (e)
        {
          PackageItems.AddObject(PackageName, b);
        }
        // Counts successful registrations against this package. It is reached only after the type
        // resolved, so failed calls never raise it.
        b.UseCount++;
        if (c)
        {
          ClassItems.AddObject(ClassName, a);
        }
        // Ownership passes to the two lists here. Clearing both locals keeps the finally block
        // from freeing objects the registry now holds, so any new step that can throw must come
        // before this point.
        a = null;
        b = null;
      }
      finally 
      {
        if (b != null)
        {
          b.Free();
        }
        if (a != null)
        {
          a.Free();
        }
        SyncList.UnlockList();
      }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void RegisterClass(string ClassName, [Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))] Borland.Delphi.ComponentClassType ObjectClass)
    {
      this.SyncList.LockList();
      TClassRegistryItem a = null;
      try
      {
        a = this.FindClassItem(ClassName);
        if (a != null)
        {
          // A name that already holds a class reference is rejected. An item without one, added by
          // another Register method, takes this class and keeps its resolved type and package.
          if (a.ClassReference != null)
          {
            a = null;
            throw new EClassRegistryError(SysUtils.WideFormat(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.ClassRegistry), Strings.ResourceStrings.ResolveString(65478)), new object[] { ClassName }));
          }
          a.ClassReference = ObjectClass;
        }
        else
        {
          a = new TClassRegistryItem();
          a.RegisteredName = ClassName;
          a.ClassReference = ObjectClass;
          a.RegistryClassReference = null;
          // GetCallingAssembly returns the assembly of the method that called RegisterClass.
          // NoInlining on this method stops that from becoming the assembly of a caller further
          // up. Assembly.GetType needs the namespace-qualified name and returns null when the type
          // is absent.
          a.ResolvedType = System.Reflection.Assembly.GetCallingAssembly().GetType(ClassName);
          if (a.ResolvedType == null)
          {
            throw new EClassRegistryError(SysUtils.WideFormat(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.ClassRegistry), Strings.ResourceStrings.ResolveString(65572)), new object[] { ClassName, System.Reflection.Assembly.GetCallingAssembly().GetName().ToString() }));
          }
          ClassItems.AddObject(ClassName, a);
        }
        a = null;
      }
      finally 
      {
        if (a != null)
        {
          a.Free();
        }
        SyncList.UnlockList();
      }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void RegisterRegistryClass(string ClassName, [Borland.Delphi.TAliasType(typeof(TClassRegistryObject.ClassRegistryObjectMetaclass))] TClassRegistryObject.ClassRegistryObjectMetaclass RegistryClass)
    {
      this.SyncList.LockList();
      TClassRegistryItem a = null;
      try
      {
        a = this.FindClassItem(ClassName);
        if (a != null)
        {
          // Same duplicate rule as RegisterClass: a name already holding a class reference is
          // rejected.
          if (a.ClassReference != null)
          {
            a = null;
            throw new EClassRegistryError(SysUtils.WideFormat(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.ClassRegistry), Strings.ResourceStrings.ResolveString(65664)), new object[] { ClassName }));
          }
          a.ClassReference = null;
        }
        else
        {
          a = new TClassRegistryItem();
          a.RegisteredName = ClassName;
          a.ClassReference = null;
          a.RegistryClassReference = RegistryClass;
          // As in RegisterClass, the type must exist in the calling assembly even though instances
          // come from the factory class.
          a.ResolvedType = System.Reflection.Assembly.GetCallingAssembly().GetType(ClassName);
          if (a.ResolvedType == null)
          {
            throw new EClassRegistryError(SysUtils.WideFormat(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.ClassRegistry), Strings.ResourceStrings.ResolveString(65758)), new object[] { ClassName, System.Reflection.Assembly.GetCallingAssembly().GetName().ToString() }));
          }
          ClassItems.AddObject(ClassName, a);
        }
        a = null;
      }
      finally 
      {
        if (a != null)
        {
          a.Free();
        }
        SyncList.UnlockList();
      }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void UnregisterClass(string ClassName)
    {
      this.SyncList.LockList();
      try
      {
        // An unknown name is left alone. The item is freed with its entry; a package item stays
        // in PackageItems.
        int a = default(int);
        if (this.ClassItems.Find(ClassName, ref a))
        {
          Borland.Delphi.TObjectHelper.Free(this.ClassItems.Objects[a]);
          this.ClassItems.Delete(a);
        }
      }
      finally 
      {
        SyncList.UnlockList();
      }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public bool HasClass(string ClassName)
    {
      bool a;

      int b = default(int);
      a = this.ClassItems.Find(ClassName, ref b);
      return a;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public object CreateInstance(string ClassName)
    {
      // The lock covers only the lookup and the copy of the item's fields. The instance is built
      // after the lock is released, so other threads are not held off while a constructor runs.
      this.SyncList.LockList();
      TClassRegistryItem a;
      object b;

      TInstanceCreator c = default(TInstanceCreator);
      try
      {
        a = this.FindClassItem(ClassName);
        if (a == null)
        {
          // An unknown name throws rather than returning null.
          throw new EClassRegistryError(SysUtils.WideFormat(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.ClassRegistry), Strings.ResourceStrings.ResolveString(65850)), new object[] { ClassName }));
        }
        a.FillCreator(ref c);
      }
      finally 
      {
        SyncList.UnlockList();
      }
      // Runs on the copy taken under the lock, so later changes to the registry do not affect this
      // call.
      b = c.CreateInstance();
      return b;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void Free()
    {
      Borland.Delphi.TObjectHelper.Free(this);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
    public Borland.Delphi.ComponentClassType ClassType()
    {
      return Borland.Delphi.TObjectHelper.ClassType(this);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [Borland.Delphi.TMethod(4u)]
    public static string ClassName(TClassRegistry.ClassRegistryMetaclass Self)
    {
      return Borland.Delphi.TObjectHelper.ClassName(Self);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [Borland.Delphi.TMethod(4u)]
    public static bool ClassNameIs(TClassRegistry.ClassRegistryMetaclass Self, [System.Runtime.InteropServices.In()] string Name)
    {
      return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [Borland.Delphi.TMethod(4u)]
    [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
    public static Borland.Delphi.ComponentClassType ClassParent(TClassRegistry.ClassRegistryMetaclass Self)
    {
      return Borland.Delphi.TObjectHelper.ClassParent(Self);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [Borland.Delphi.TMethod(4u)]
    public static System.Type ClassInfo(TClassRegistry.ClassRegistryMetaclass Self)
    {
      return Borland.Delphi.TObjectHelper.ClassInfo(Self);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [Borland.Delphi.TMethod(4u)]
    public static bool InheritsFrom(TClassRegistry.ClassRegistryMetaclass Self, Borland.Delphi.ComponentClassType AClass)
    {
      return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [Borland.Delphi.TMethod(4u)]
    public static System.Reflection.MemberInfo MethodAddress(TClassRegistry.ClassRegistryMetaclass Self, [System.Runtime.InteropServices.In()] string AName)
    {
      return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [Borland.Delphi.TMethod(4u)]
    public static string MethodName(TClassRegistry.ClassRegistryMetaclass Self, System.Reflection.MemberInfo ACode)
    {
      return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public object FieldAddress([System.Runtime.InteropServices.In()] string AName)
    {
      return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void Dispatch(ref object Message)
    {
      Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static TClassRegistry()
    {
      // Forces the unit class initialization to run before any member of this class is used.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.ClassRegistry).TypeHandle);
    }

    [System.CLSCompliant(false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class ClassRegistryMetaclass : Borland.Delphi.ComponentClassType
    {
      public static TClassRegistry.ClassRegistryMetaclass SharedMetaclass;

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public ClassRegistryMetaclass()
      {
        FInstanceTypeHandle = typeof(TClassRegistry).TypeHandle;
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static ClassRegistryMetaclass()
      {
        SharedMetaclass = new TClassRegistry.ClassRegistryMetaclass();
        // Touching only the metaclass still runs TClassRegistry's static constructor and, through
        // it, the unit initialization.
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TClassRegistry).TypeHandle);
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public virtual object CreateRegistry()
      {
        // Returns a new registry, separate from the shared one. Its CanDispose stays true.
        object a = new TClassRegistry();
        return a;
      }
    }
  }

  /// <summary>
  /// TClassRegistryItem is used to store registry item in the registry container
  /// (TClassRegistry).
  /// </summary>
  [Borland.Delphi.TUnitName("Borland.Data.ClassRegistry")]
  public class TClassRegistryItem
  {
    /// <summary>
    /// Name under which the item is stored in ClassItems.
    /// </summary>
    internal string RegisteredName;
    /// <summary>
    /// Set by RegisterClass. Null for items that hold only a factory class.
    /// </summary>
    internal Borland.Delphi.ComponentClassType ClassReference;
    /// <summary>
    /// Set only when RegisterRegistryClass creates the item.
    /// </summary>
    internal TClassRegistryObject.ClassRegistryObjectMetaclass RegistryClassReference;
    /// <summary>
    /// Set only by RegisterPackageClass. The package item is owned by the registry's PackageItems.
    /// </summary>
    internal TClassRegistryPackageItem OwningPackage;
    /// <summary>
    /// Never null for an item stored in the registry, because every Register method throws before
    /// adding an item whose type did not resolve.
    /// </summary>
    internal System.Type ResolvedType;

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal void FillCreator(ref TInstanceCreator a)
    {
      a.RegisteredName = RegisteredName;
      a.ClassReference = ClassReference;
      a.RegistryClassReference = RegistryClassReference;
      a.ResolvedType = ResolvedType;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void Free()
    {
      Borland.Delphi.TObjectHelper.Free(this);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
    public Borland.Delphi.ComponentClassType ClassType()
    {
      return Borland.Delphi.TObjectHelper.ClassType(this);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [Borland.Delphi.TMethod(4u)]
    public static string ClassName(TClassRegistryItem.ClassRegistryItemMetaclass Self)
    {
      return Borland.Delphi.TObjectHelper.ClassName(Self);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [Borland.Delphi.TMethod(4u)]
    public static bool ClassNameIs(TClassRegistryItem.ClassRegistryItemMetaclass Self, [System.Runtime.InteropServices.In()] string Name)
    {
      return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [Borland.Delphi.TMethod(4u)]
    [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
    public static Borland.Delphi.ComponentClassType ClassParent(TClassRegistryItem.ClassRegistryItemMetaclass Self)
    {
      return Borland.Delphi.TObjectHelper.ClassParent(Self);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [Borland.Delphi.TMethod(4u)]
    public static System.Type ClassInfo(TClassRegistryItem.ClassRegistryItemMetaclass Self)
    {
      return Borland.Delphi.TObjectHelper.ClassInfo(Self);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [Borland.Delphi.TMethod(4u)]
    public static bool InheritsFrom(TClassRegistryItem.ClassRegistryItemMetaclass Self, Borland.Delphi.ComponentClassType AClass)
    {
      return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [Borland.Delphi.TMethod(4u)]
    public static System.Reflection.MemberInfo MethodAddress(TClassRegistryItem.ClassRegistryItemMetaclass Self, [System.Runtime.InteropServices.In()] string AName)
    {
      return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [Borland.Delphi.TMethod(4u)]
    public static string MethodName(TClassRegistryItem.ClassRegistryItemMetaclass Self, System.Reflection.MemberInfo ACode)
    {
      return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public object FieldAddress([System.Runtime.InteropServices.In()] string AName)
    {
      return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void Dispatch(ref object Message)
    {
      Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static TClassRegistryItem()
    {
      // Forces the unit class initialization before this type is used.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.ClassRegistry).TypeHandle);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public TClassRegistryItem()
    {
    }

    [System.Runtime.InteropServices.ComVisible(false)]
    [System.CLSCompliant(false)]
    public class ClassRegistryItemMetaclass : Borland.Delphi.ComponentClassType
    {
      public static TClassRegistryItem.ClassRegistryItemMetaclass SharedMetaclass;

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public ClassRegistryItemMetaclass()
      {
        FInstanceTypeHandle = typeof(TClassRegistryItem).TypeHandle;
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static ClassRegistryItemMetaclass()
      {
        SharedMetaclass = new TClassRegistryItem.ClassRegistryItemMetaclass();
        // Touching the metaclass also runs TClassRegistryItem's static constructor.
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TClassRegistryItem).TypeHandle);
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public virtual object CreateItem()
      {
        object a = new TClassRegistryItem();
        return a;
      }
    }
  }

  [Borland.Delphi.TUnitName("Borland.Data.ClassRegistry")]
  public class TClassRegistryObject
  {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public TClassRegistryObject()
    {
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void Free()
    {
      Borland.Delphi.TObjectHelper.Free(this);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
    public Borland.Delphi.ComponentClassType ClassType()
    {
      return Borland.Delphi.TObjectHelper.ClassType(this);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [Borland.Delphi.TMethod(4u)]
    public static string ClassName(TClassRegistryObject.ClassRegistryObjectMetaclass Self)
    {
      return Borland.Delphi.TObjectHelper.ClassName(Self);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [Borland.Delphi.TMethod(4u)]
    public static bool ClassNameIs(TClassRegistryObject.ClassRegistryObjectMetaclass Self, [System.Runtime.InteropServices.In()] string Name)
    {
      return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [Borland.Delphi.TMethod(4u)]
    [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
    public static Borland.Delphi.ComponentClassType ClassParent(TClassRegistryObject.ClassRegistryObjectMetaclass Self)
    {
      return Borland.Delphi.TObjectHelper.ClassParent(Self);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [Borland.Delphi.TMethod(4u)]
    public static System.Type ClassInfo(TClassRegistryObject.ClassRegistryObjectMetaclass Self)
    {
      return Borland.Delphi.TObjectHelper.ClassInfo(Self);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [Borland.Delphi.TMethod(4u)]
    public static bool InheritsFrom(TClassRegistryObject.ClassRegistryObjectMetaclass Self, Borland.Delphi.ComponentClassType AClass)
    {
      return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [Borland.Delphi.TMethod(4u)]
    public static System.Reflection.MemberInfo MethodAddress(TClassRegistryObject.ClassRegistryObjectMetaclass Self, [System.Runtime.InteropServices.In()] string AName)
    {
      return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [Borland.Delphi.TMethod(4u)]
    public static string MethodName(TClassRegistryObject.ClassRegistryObjectMetaclass Self, System.Reflection.MemberInfo ACode)
    {
      return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public object FieldAddress([System.Runtime.InteropServices.In()] string AName)
    {
      return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void Dispatch(ref object Message)
    {
      Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static TClassRegistryObject()
    {
      // Forces the unit class initialization before this type is used.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.ClassRegistry).TypeHandle);
    }

    [System.Runtime.InteropServices.ComVisible(false)]
    [System.CLSCompliant(false)]
    public class ClassRegistryObjectMetaclass : Borland.Delphi.ComponentClassType
    {
      public static TClassRegistryObject.ClassRegistryObjectMetaclass SharedMetaclass;

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public ClassRegistryObjectMetaclass()
      {
        FInstanceTypeHandle = typeof(TClassRegistryObject).TypeHandle;
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static ClassRegistryObjectMetaclass()
      {
        SharedMetaclass = new TClassRegistryObject.ClassRegistryObjectMetaclass();
        // Touching the metaclass also runs TClassRegistryObject's static constructor.
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TClassRegistryObject).TypeHandle);
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public virtual object CreateObject()
      {
        object a = new TClassRegistryObject();
        return a;
      }
    }
  }
}

#pragma warning restore 1591
