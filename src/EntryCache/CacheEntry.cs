/*
 * Defines a cache record that pairs a lookup key (Zoom, Origin and Band) with a TMemoryStream
 * holding the cached bytes, along with a metaclass that creates it. Each instance builds its own
 * stream in the constructor and frees it at most once in Dispose, guarded by the disposed flag.
 * The static class-level helpers take a CacheEntryClass, and the instance helpers take the entry
 * itself, and both forward to TObjectHelper. The metaclass's static constructor sets the shared
 * Instance first and then forces CacheEntry's static constructor, which in turn forces the class
 * constructor of LorlaRel.NDK.Units.GisLayerSDERaster.
 */
namespace EntryCache
{
	using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Borland.Delphi;
    using Borland.Vcl;

	internal class CacheEntry : IDisposable
	{
	    /// <summary>
	    /// These fields form the key: an entry matches only when Zoom, Band and both Origin
	    /// coordinates equal the requested values.
	    /// </summary>
	    public int Zoom;
	    public TPoint Origin;
	    public int Band;
	    /// <summary>
	    /// The entry owns this stream; it must not be shared with another entry or used after
	    /// Dispose has freed it.
	    /// </summary>
	    public TMemoryStream Data;
	    /// <summary>
	    /// Once set, a repeated Dispose does nothing, so the stream is never freed twice.
	    /// </summary>
	    protected internal bool disposed;

	      [MethodImpl(MethodImplOptions.NoInlining)]
	      public CacheEntry()   
	     {
	       // Every entry starts with an empty stream, and its position does not matter because
	       // EntryList rewinds it to 0 before each write and read.
	       Data = new TMemoryStream();
	     }


	      [MethodImpl(MethodImplOptions.NoInlining)]
	      public virtual void Dispose() 
	     {
	       if (!disposed)
	       {
	         Data.Free();
	         disposed = true  ;
	       }
	     }


	      [MethodImpl(MethodImplOptions.NoInlining)]
	      public void Release() 
	     {
	       // EntryList calls this on every entry it evicts, trims or discards.
	       TObjectHelper.Free(this);
	     }


	      [MethodImpl(MethodImplOptions.NoInlining)]
	      [return: TAliasType(typeof(ComponentClassType))]
	      public ComponentClassType GetClassType() 
	     {
	       return TObjectHelper.ClassType(this);
	     }


	      [MethodImpl(MethodImplOptions.NoInlining)]
	      [TMethodAttribute(4u)]
	      public static string GetClassName
	      (CacheEntryClass x) 
	     {
	       return TObjectHelper.ClassName(x);
	     }


	      [MethodImpl(MethodImplOptions.NoInlining)]
	      [TMethodAttribute(4u)]
	      public static bool ClassNameIs
	      (CacheEntryClass x, [In] string className) 
	     {
	       return TObjectHelper.ClassNameIs(x, className);
	     }


	      [MethodImpl(MethodImplOptions.NoInlining)]
	      [TMethodAttribute(4u)]
	      [return: TAliasType(typeof(ComponentClassType))]
	      public static ComponentClassType GetClassParent
	      (CacheEntryClass x) 
	     {
	       return TObjectHelper.ClassParent(x);
	     }


	      [MethodImpl(MethodImplOptions.NoInlining)]
	      [TMethodAttribute(4u)]
	      public static Type GetClassInfo
	      (CacheEntryClass x) 
	     {
	       return TObjectHelper.ClassInfo(x);
	     }


	      [MethodImpl(MethodImplOptions.NoInlining)]
	      [TMethodAttribute(4u)]
	      public static bool InheritsFrom
	      (CacheEntryClass x, ComponentClassType classType) 
	     {
	       return TObjectHelper.InheritsFrom(x, classType);
	     }


	      [MethodImpl(MethodImplOptions.NoInlining)]
	      [TMethodAttribute(4u)]
	      public static MemberInfo GetMethodAddress
	      (CacheEntryClass x, [In] string methodName) 
	     {
	       return TObjectHelper.MethodAddress(x, methodName);
	     }


	      [MethodImpl(MethodImplOptions.NoInlining)]
	      [TMethodAttribute(4u)]
	      public static string GetMethodName
	      (CacheEntryClass x, MemberInfo @method) 
	     {
	       return TObjectHelper.MethodName(x, @method);
	     }


	      [MethodImpl(MethodImplOptions.NoInlining)]
	      public object GetFieldAddress([In] string fieldName) 
	     {
	       return TObjectHelper.FieldAddress(this, fieldName);
	     }


	      [MethodImpl(MethodImplOptions.NoInlining)]
	      public void Dispatch(ref object message) 
	     {
	       TObjectHelper.Dispatch(this, ref message);
	     }


	      [MethodImpl(MethodImplOptions.NoInlining)]
	      static CacheEntry() { RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisLayerSDERaster).TypeHandle); }


	    [CLSCompliant(false), ComVisible(false)]
	    public class CacheEntryClass : ComponentClassType
	    {
	      public  static CacheEntryClass Instance;


	      [MethodImpl(MethodImplOptions.NoInlining)]
	      public CacheEntryClass() 
	     {
	      this.FInstanceTypeHandle = typeof(CacheEntry).TypeHandle ;
	     }


	      [MethodImpl(MethodImplOptions.NoInlining)]
	      static CacheEntryClass() 
	     {
	     // Instance is assigned before CacheEntry's class constructor is forced, so it is already
	     // set when that constructor runs.
	     Instance = new CacheEntryClass();
	     RuntimeHelpers.RunClassConstructor(typeof(CacheEntry).TypeHandle);
	     }


	      [MethodImpl(MethodImplOptions.NoInlining)]
	      public virtual object CreateInstance() 
	     {
	       // Each call gives a new entry with its own empty stream.
	       return new CacheEntry();
	     }

	    }

	}
}
