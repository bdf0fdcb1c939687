namespace Borland.Vcl
{
  using System;
  using System.Runtime.InteropServices;
  using Borland.Delphi;

  /// <summary>
  /// The TUnitName attribute assigns this class to the Contnrs unit, whose class constructor the
  /// static constructors below force to run.
  /// </summary>
  [Borland.Delphi.TUnitName("Borland.Vcl.Contnrs")]
  public class TBucketList : TCustomBucketList
  {
    /// <summary>
    /// Factories are hidden from COM and excluded from CLS checks; they exist to create instances
    /// by class reference.
    /// </summary>
    [ComVisible(false)]
    [CLSCompliant(false)]
    public class BucketListFactory : TCustomBucketList.BucketListMetaclass
    {
      public static TBucketList.BucketListFactory Instance114;

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public BucketListFactory() : base()
      {
        FInstanceTypeHandle = typeof(TBucketList).TypeHandle;
        // FClassParent links each factory to its parent class's factory, so the factory chain
        // follows the class hierarchy.
        FClassParent = TCustomBucketList.BucketListMetaclass.Instance;
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static BucketListFactory()
      {
        // The singleton is assigned first, and then the list's class constructor is forced to run.
        // This ensures the list type and its unit are initialized before the factory creates any
        // instance.
        Instance114 = new TBucketList.BucketListFactory();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TBucketList).TypeHandle);
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public virtual Object CreateInstance([DefaultParameterValue(TBucketListSizes.bl16)] TBucketListSizes ABuckets)
      {
        Object result;
        result = new TBucketList(ABuckets);
        return result;
      }

    } // of tClassHelper 

    #region method BucketFor

    /// <summary>
    /// This is set once in the constructor and not changed afterwards, so BucketFor and BucketCount
    /// stay consistent for the life of the list.
    /// </summary>
    internal System.Byte bucketMask;

    /// <inheritdoc />
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal override System.Int32 BucketFor(System.Object AItem)
    {
      System.Int32 result;
      // Masking keeps only the low bits of the hash, so the result always lies in 0..bucketMask,
      // even for a negative hash code. For example, a hash of 0x1234 with mask 15 lands in bucket
      // 4, and a hash of -1 lands in bucket 15. A null AItem throws NullReferenceException here.
      result = AItem.GetHashCode() & bucketMask;
      return result;
    }

    #endregion // method BucketFor

    #region method Create

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public TBucketList([DefaultParameterValue(TBucketListSizes.bl16)] TBucketListSizes ABuckets)
    {
      // ABuckets is cast to its ordinal and used as an index into Masks, so only ordinals 0 to 7
      // are valid; a larger value throws IndexOutOfRangeException before any field is set.
      bucketMask = BucketMasks.BucketMaskTable.Masks[(byte)ABuckets];
      // Each mask is one less than a power of two, so the bucket count is mask + 1. For example,
      // ordinal 3 gives mask 15 and 16 buckets, and ordinal 7 gives mask 255 and 256 buckets.
      BucketCount = bucketMask + 1;
    }

    #endregion // method Create

    #region cctor

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static TBucketList()
    {
      // This forces the Contnrs unit's class constructor to run before any TBucketList member is
      // used.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
    }

    #endregion // cctor

  } // of TBucketList
}

namespace BucketMasks
{
  using System;
  using System.Runtime.InteropServices;

  /// <summary>
  /// This struct holds no instance data; it serves only as the owner of the static mask table.
  /// </summary>
  [StructLayout(LayoutKind.Sequential, Pack = 1, Size = 1)]
  internal struct BucketMaskTable
  {
    internal static readonly byte[] Masks;

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static BucketMaskTable()
    {
      // The Contnrs unit is initialized before Masks is assigned, so its static setup is complete
      // before the table can be read.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
      // Every entry is all ones in its low bits (2^n - 1), so every bucket index from 0 to mask
      // can be reached by the AND in BucketFor.
      Masks = new byte[] { 1, 3, 7, 15, 31, 63, 127, 255 };
    }
  } // of BucketMaskTable

}

namespace Borland.Vcl
{
  using System;
  using System.Runtime.InteropServices;
  using Borland.Delphi;

  [Borland.Delphi.TUnitName("Borland.Vcl.Contnrs")]
  public class TObjectBucketList : TBucketList
  {
    [CLSCompliant(false)]
    [ComVisible(false)]
    public class ObjectBucketListFactory : TBucketList.BucketListFactory
    {
      public static TObjectBucketList.ObjectBucketListFactory Instance184;

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public ObjectBucketListFactory() : base()
      {
        FInstanceTypeHandle = typeof(TObjectBucketList).TypeHandle;
        // The parent is the TBucketList factory, matching this class's base type.
        FClassParent = TBucketList.BucketListFactory.Instance114;
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static ObjectBucketListFactory()
      {
        Instance184 = new TObjectBucketList.ObjectBucketListFactory();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TObjectBucketList).TypeHandle);
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public virtual Object CreateInstance([DefaultParameterValue(TBucketListSizes.bl16)] TBucketListSizes ABuckets)
      {
        Object result;
        result = new TObjectBucketList(ABuckets);
        return result;
      }

    } // of tClassHelper 

    #region method Create

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public TObjectBucketList([DefaultParameterValue(TBucketListSizes.bl16)] TBucketListSizes ABuckets)
      : base(ABuckets)
    {
    }

    #endregion // method Create

    #region cctor

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static TObjectBucketList()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
    }

    #endregion // cctor

  } // of TObjectBucketList
}

namespace Borland.Vcl
{
  using System;
  using System.Runtime.InteropServices;
  using Borland.Delphi;

  [Borland.Delphi.TUnitName("Borland.Vcl.Contnrs")]
  public class TIntegerBucketList : TBucketList
  {
    [CLSCompliant(false)]
    [ComVisible(false)]
    public class IntegerBucketListFactory : TBucketList.BucketListFactory
    {
      public static TIntegerBucketList.IntegerBucketListFactory Instance177;

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public IntegerBucketListFactory() : base()
      {
        FInstanceTypeHandle = typeof(TIntegerBucketList).TypeHandle;
        // The parent is the TBucketList factory, matching this class's base type.
        FClassParent = TBucketList.BucketListFactory.Instance114;
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static IntegerBucketListFactory()
      {
        Instance177 = new TIntegerBucketList.IntegerBucketListFactory();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIntegerBucketList).TypeHandle);
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public virtual Object CreateInstance([DefaultParameterValue(TBucketListSizes.bl16)] TBucketListSizes ABuckets)
      {
        Object result;
        result = new TIntegerBucketList(ABuckets);
        return result;
      }

    } // of tClassHelper 

    #region method GetData

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal System.Int32 GetData(System.Int32 AItem)
    {
      System.Int32 result;
      // The int key is boxed, and a boxed Int32 hashes to its own value, so key 37 with mask 15
      // goes to bucket 5. The stored value is unboxed as Int32, which throws InvalidCastException
      // if the entry was stored through the object API with any other type.
      result = (System.Int32)this[(object)AItem];
      return result;
    }

    #endregion // method GetData

    #region method SetData

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal void SetData(System.Int32 AItem, [In] System.Int32 AData)
    {
      // The value is stored boxed; GetData relies on it being an Int32 when it reads it back.
      this[(object)AItem] = AData;
    }

    #endregion // method SetData

    #region method Add [2 overloads]

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public System.Int32 Add(System.Int32 AItem, System.Int32 AData)
    {
      System.Int32 result;
      // The object-keyed Add must return a boxed Int32, or this cast throws InvalidCastException.
      result = (System.Int32)Add(AItem, (object)AData);
      return result;
    }

    #endregion // method Add

    #region method Remove [2 overloads]

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public System.Int32 Remove(System.Int32 AItem)
    {
      System.Int32 result;
      // Like Add, this unboxes the base result, so that result must be a boxed Int32.
      result = (System.Int32)Remove((object)AItem);
      return result;
    }

    #endregion // method Remove

    /// <summary>
    /// The indexer is exposed as a property named Data to languages that do not use C# indexers.
    /// </summary>
    [System.Runtime.CompilerServices.IndexerName("Data")]
    [System.ComponentModel.Browsable(false)]
    public System.Int32 this[System.Int32 AItem]
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get
      {
        System.Int32 result;
        result = GetData(AItem);
        return result;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [param: In]
      set
      {
        SetData(AItem, value);
      }
    } // of property Data

    #region method Create

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public TIntegerBucketList([DefaultParameterValue(TBucketListSizes.bl16)] TBucketListSizes ABuckets)
      : base(ABuckets)
    {
    }

    #endregion // method Create

    #region cctor

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static TIntegerBucketList()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
    }

    #endregion // cctor

  } // of TIntegerBucketList
}

namespace Borland.Vcl
{
  using System;
  using System.Runtime.InteropServices;
  using Borland.Delphi;

  /// <summary>
  /// This type owns FHandle and releases it only through Dispose; subclasses assign the handle in
  /// their constructors.
  /// </summary>
  [Borland.Delphi.TUnitName("Borland.Vcl.SyncObjs")]
  public class THandleObject : TSynchroObject, IDisposable
  {
    [ComVisible(false)]
    [CLSCompliant(false)]
    public class HandleObjectFactory : TSynchroObject.SynchroObjectInfo
    {
      public static THandleObject.HandleObjectFactory Instance;

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public HandleObjectFactory() : base()
      {
        FInstanceTypeHandle = typeof(THandleObject).TypeHandle;
        // The parent factory is the TSynchroObject factory, matching this class's base type.
        FClassParent = TSynchroObject.SynchroObjectInfo.Instance;
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static HandleObjectFactory()
      {
        Instance = new THandleObject.HandleObjectFactory();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(THandleObject).TypeHandle);
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public virtual Object CreateInstance([DefaultParameterValue(false)] Boolean UseCOMWait)
      {
        Object result;
        result = new THandleObject(UseCOMWait);
        return result;
      }

    } // of tClassHelper 

    #region field FHandle

    protected internal IntPtr FHandle;

    #endregion // field FHandle

    #region field FLastError

    /// <summary>
    /// This is written only on wrError paths, so after a successful wait it still holds the code
    /// from an earlier failure.
    /// </summary>
    protected internal int FLastError;

    #endregion // field FLastError

    #region field FUseCOMWait

    protected internal bool FUseCOMWait;

    #endregion // field FUseCOMWait

    #region method Create [2 overloads]

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public THandleObject([DefaultParameterValue(false)] bool UseCOMWait)
    {
      FUseCOMWait = UseCOMWait;
    }

    #endregion // method Create

    #region field Disposed_

    protected internal bool Disposed_;

    #endregion // field Disposed_

    #region method Dispose

    /// <inheritdoc />
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public virtual void Dispose()
    {
      // Disposed_ makes repeated calls no-ops, so the handle is closed at most once.
      if (!Disposed_)
      {
        // A zero handle is skipped, so an object whose native create returned zero can still be
        // disposed.
        if (FHandle != default) Interop.NativeMethods.CloseHandle(FHandle);
        // Clearing the field makes Handle read as zero after disposal, and later waits or event
        // calls then pass a zero handle.
        FHandle = IntPtr.Zero;
        System.GC.SuppressFinalize(this);
        Disposed_ = true;
      }
    }

    #endregion // method Dispose

    #region method WaitFor

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public virtual TWaitResult WaitFor(System.UInt32 Timeout)
    {
      TWaitResult result;
      // FUseCOMWait is fixed at construction and selects which wait is used for every call.
      if (FUseCOMWait)
      {

        System.UInt32 index = 0;
        // One handle is passed with flags 0. The index out-value is received but not used, because
        // only a single handle can be signaled.
        int hr = Borland.Vcl.Units.SyncObjs.WaitForHandles(

          0, // dwFlags

          Timeout, // dwMilliseconds

          1, // dwCount

          new IntPtr[] { FHandle }, 

          ref index);

        // Both of these result codes are reported as a timeout. The method returns early, so
        // LastError keeps its previous value.
        if ((hr == -2147417835) || (hr == -2147417825))
        {
          result = TWaitResult.wrTimeout;
          return result;
        }
        // The COM path has no abandoned outcome; zero is the only result that counts as signaled.
        if (hr == 0)
        {
          result = TWaitResult.wrSignaled;
        }
        else
        {
          result = TWaitResult.wrError;
          // On this path LastError comes from GetLastError, not from hr, so the HRESULT itself is
          // not kept.
          FLastError = Borland.Delphi.Units.System.GetLastError();
        }
        return result;

      }

      // The native result is mapped onto TWaitResult below. Only the 0xFFFFFFFF case records
      // LastError; an unlisted value gives wrError and leaves LastError unchanged.
      switch (Interop.NativeMethods.WaitForSingleObject(Handle, Timeout))
      {
        case 128 : result = TWaitResult.wrAbandoned; break;
        case 0 : result = TWaitResult.wrSignaled; break;
        case 258 : result = TWaitResult.wrTimeout; break;
        case 0xFFFFFFFF :
        {
          result = TWaitResult.wrError;
          FLastError = Borland.Delphi.Units.System.GetLastError();
          break;
        }
        default  : result = TWaitResult.wrError; break;
      }
      return result;
    }

    #endregion // method WaitFor

    #region property LastError

    [System.ComponentModel.Browsable(false)]
    public int LastError
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get
      {
        int result;
        result = FLastError;
        return result;
      }
    } // of property LastError

    #endregion // property LastError

    #region property Handle

    [THandle]
    [System.ComponentModel.Browsable(false)]
    public IntPtr Handle
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [return: THandle]
      get
      {
        IntPtr result;
        result = FHandle;
        return result;
      }
    } // of property Handle

    #endregion // property Handle

    #region cctor

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static THandleObject()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SyncObjs).TypeHandle);
    }

    #endregion // cctor

  }
}

namespace Borland.Vcl
{
  using System;
  using System.Runtime.InteropServices;
  using Borland.Delphi;

  [Borland.Delphi.TUnitName("Borland.Vcl.SyncObjs")]
  public partial class TEvent : THandleObject
  {
    [ComVisible(false)]
    [CLSCompliant(false)]
    public class EventFactory : THandleObject.HandleObjectFactory
    {
      public static TEvent.EventFactory Instance159;

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public EventFactory() : base()
      {
        FInstanceTypeHandle = typeof(TEvent).TypeHandle;
        // The parent is the THandleObject factory, matching this class's base type.
        FClassParent = THandleObject.HandleObjectFactory.Instance;
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static EventFactory()
      {
        Instance159 = new TEvent.EventFactory();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TEvent).TypeHandle);
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public virtual Object CreateInstance(ref _SECURITY_ATTRIBUTES EventAttributes, bool ManualReset, bool InitialState, [In] String Name, [DefaultParameterValue(false)] Boolean UseCOMWait)
      {
        Object result;
        result = new TEvent(ref EventAttributes, ManualReset, InitialState, Name, UseCOMWait);
        return result;
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public virtual Object CreateInstance(IntPtr EventAttributes, bool ManualReset, bool InitialState, [In] String Name, [DefaultParameterValue(false)] Boolean UseCOMWait)
      {
        Object result;
        result = new TEvent(EventAttributes, ManualReset, InitialState, Name, UseCOMWait);
        return result;
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public virtual Object CreateInstance([DefaultParameterValue(false)] Boolean UseCOMWait)
      {
        Object result;
        result = new TEvent(UseCOMWait);
        return result;
      }

    } // of tClassHelper 

    #region method Create [2 overloads]

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public TEvent(ref _SECURITY_ATTRIBUTES EventAttributes, bool ManualReset, bool InitialState, [In] System.String Name, [DefaultParameterValue(false)] System.Boolean UseCOMWait)
      : base(UseCOMWait)
    {
      // True is passed as -1 (all bits set) and false as 0. The returned handle is stored as it
      // is.
      FHandle = Interop.NativeMethods.CreateEvent(ref EventAttributes, (LongBool)(ManualReset ? -1 : 0), (LongBool)(InitialState ? -1 : 0), Name);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public TEvent(System.IntPtr EventAttributes, bool ManualReset, bool InitialState, [In] System.String Name, [DefaultParameterValue(false)] System.Boolean UseCOMWait)
      : base(UseCOMWait)
    {
      // This is the same as the ref overload, but the attributes are given as a raw pointer.
      FHandle = Interop.NativeMethods.CreateEvent(EventAttributes, (LongBool)(ManualReset ? -1 : 0), (LongBool)(InitialState ? -1 : 0), Name);
    }

    #endregion // method Create

    #region method SetEvent

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void SetEvent()
    {
      // This goes through Handle, so after Dispose it acts on a zero handle.
      Interop.NativeMethods.SetEvent(Handle);
    }

    #endregion // method SetEvent

    #region method ResetEvent

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void ResetEvent()
    {
      Interop.NativeMethods.ResetEvent(Handle);
    }

    #endregion // method ResetEvent
    #region cctor

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static TEvent()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SyncObjs).TypeHandle);
    }

    #endregion // cctor

  } // of TEvent
}

namespace Borland.Vcl
{
  using System;
  using System.Runtime.InteropServices;
  using Borland.Delphi;

  [Borland.Delphi.TUnitName("Borland.Vcl.SyncObjs")]
  public partial class TSimpleEvent : TEvent
  {
    [CLSCompliant(false)]
    [ComVisible(false)]
    public class SimpleEventFactory : TEvent.EventFactory
    {
      public static TSimpleEvent.SimpleEventFactory Instance205;

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public SimpleEventFactory() : base()
      {
        FInstanceTypeHandle = typeof(TSimpleEvent).TypeHandle;
        // The parent is the TEvent factory, matching this class's base type.
        FClassParent = TEvent.EventFactory.Instance159;
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static SimpleEventFactory()
      {
        Instance205 = new TSimpleEvent.SimpleEventFactory();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TSimpleEvent).TypeHandle);
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public virtual Object CreateInstance(ref _SECURITY_ATTRIBUTES EventAttributes, bool ManualReset, bool InitialState, [In] String Name, [DefaultParameterValue(false)] Boolean UseCOMWait)
      {
        Object result;
        result = new TSimpleEvent(ref EventAttributes, ManualReset, InitialState, Name, UseCOMWait);
        return result;
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public virtual Object CreateInstance(IntPtr EventAttributes, bool ManualReset, bool InitialState, [In] String Name, [DefaultParameterValue(false)] Boolean UseCOMWait)
      {
        Object result;
        result = new TSimpleEvent(EventAttributes, ManualReset, InitialState, Name, UseCOMWait);
        return result;
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public virtual Object CreateInstance([DefaultParameterValue(false)] Boolean UseCOMWait)
      {
        Object result;
        result = new TSimpleEvent(UseCOMWait);
        return result;
      }

    } // of tClassHelper 

    #region cctor

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static TSimpleEvent()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SyncObjs).TypeHandle);
    }

    #endregion // cctor

    #region method Create [2 overloads]

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public TSimpleEvent(IntPtr EventAttributes, bool ManualReset, bool InitialState, [In] System.String Name, [DefaultParameterValue(false)] System.Boolean UseCOMWait)
      : base(EventAttributes, ManualReset, InitialState, Name, UseCOMWait)
    {
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public TSimpleEvent([DefaultParameterValue(false)] bool UseCOMWait)
      : base(UseCOMWait)
    {
    }

    #endregion // method Create

  } // of TSimpleEvent
}

namespace Borland.Vcl
{
  using System;
  using System.Runtime.InteropServices;
  using Borland.Delphi;

  [Borland.Delphi.TUnitName("Borland.Vcl.SyncObjs")]
  public partial class TMutex : THandleObject
  {
    [ComVisible(false)]
    [CLSCompliant(false)]
    public class MutexFactory : THandleObject.HandleObjectFactory
    {
      public static TMutex.MutexFactory Instance183;

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public MutexFactory() : base()
      {
        FInstanceTypeHandle = typeof(TMutex).TypeHandle;
        // The parent is the THandleObject factory, matching this class's base type.
        FClassParent = THandleObject.HandleObjectFactory.Instance;
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static MutexFactory()
      {
        Instance183 = new TMutex.MutexFactory();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TMutex).TypeHandle);
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public virtual object CreateInstance([DefaultParameterValue(false)] Boolean UseCOMWait)
      {
        object result;
        result = new TMutex(UseCOMWait);
        return result;
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public virtual object CreateInstance(ref _SECURITY_ATTRIBUTES MutexAttributes, bool InitialOwner, [In] String Name, [DefaultParameterValue(false)] Boolean UseCOMWait)
      {
        object result;
        result = new TMutex(ref MutexAttributes, InitialOwner, Name, UseCOMWait);
        return result;
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public virtual object CreateInstance(IntPtr MutexAttributes, bool InitialOwner, [In] String Name, [DefaultParameterValue(false)] Boolean UseCOMWait)
      {
        object result;
        result = new TMutex(MutexAttributes, InitialOwner, Name, UseCOMWait);
        return result;
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public virtual object CreateInstance(uint DesiredAccess, bool InheritHandle, [In] String Name, [DefaultParameterValue(false)] Boolean UseCOMWait)
      {
        object result;
        result = new TMutex(DesiredAccess, InheritHandle, Name, UseCOMWait);
        return result;
      }
    } // of tClassHelper 

    #region method Create [4 overloads]

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public TMutex(ref _SECURITY_ATTRIBUTES MutexAttributes, bool InitialOwner, [In] System.String Name, [DefaultParameterValue(false)] System.Boolean UseCOMWait)
      : base(UseCOMWait)
    {
      // A zero handle raises the last OS error. Because the exception is thrown inside the
      // constructor, the caller never receives the object.
      FHandle = Interop.NativeMethods.CreateMutex(ref MutexAttributes, InitialOwner ? -1 : 0, Name);
      if (FHandle == default)
      {
        Borland.Vcl.Units.SysUtils.RaiseLastOSError();
      }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public TMutex(System.IntPtr MutexAttributes, bool InitialOwner, [In] System.String Name, [DefaultParameterValue(false)] System.Boolean UseCOMWait)
      : base(UseCOMWait)
    {
      // A zero handle raises the last OS error, as in the ref overload.
      FHandle = Interop.NativeMethods.CreateMutex(MutexAttributes, InitialOwner ? -1 : 0, Name);
      if (FHandle == default)
      {
        Borland.Vcl.Units.SysUtils.RaiseLastOSError();
      }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public TMutex(uint DesiredAccess, bool InheritHandle, [In] System.String Name, [DefaultParameterValue(false)] System.Boolean UseCOMWait)
      : base(UseCOMWait)
    {
      // This opens an existing named mutex rather than creating one. If none can be opened, the
      // zero handle raises the last OS error.
      FHandle = Interop.NativeMethods.OpenMutex(DesiredAccess, (LongBool)(InheritHandle ? -1 : 0), Name);
      if (FHandle == default)
      {
        Borland.Vcl.Units.SysUtils.RaiseLastOSError();
      }
    }

    #endregion // method Create

    #region method Acquire

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override void Acquire()
    {
      // Only wrError raises an exception. wrAbandoned and wrTimeout return normally, so an
      // abandoned mutex is treated as acquired.
      if (WaitFor(uint.MaxValue) == TWaitResult.wrError)
      {
        Borland.Vcl.Units.SysUtils.RaiseLastOSError();
      }
    }

    #endregion // method Acquire

    #region method Release

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override void Release()
    {
      // A zero result from ReleaseMutex raises the last OS error, as happens when the calling
      // thread does not own the mutex.
      if ((int)Interop.NativeMethods.ReleaseMutex(FHandle) == 0)
      {
        Borland.Vcl.Units.SysUtils.RaiseLastOSError();
      }
    }

    #endregion // method Release

    #region cctor

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static TMutex()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SyncObjs).TypeHandle);
    }

    #endregion // cctor

  } // of TMutex
}
