using System;
using System.Reflection;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using Borland.Delphi;

namespace Borland.Vcl
{
  [TUnitName("Borland.Vcl.Contnrs")]
  public class TClassList : TList
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal ComponentClassType GetItems(int Index)
    {
      // Stored entries are converted back to class info on every read.
      return Borland.Delphi.Units.System.GetObjectClassInfo(base[Index]);
    }

    [CLSCompliant(false)]
    [ComVisible(false)]
    public class ClassListMetaclass : TList.TListMetaclass
    {
      public static ClassListMetaclass Instance133;

      [MethodImpl(MethodImplOptions.NoInlining)]
      static ClassListMetaclass()
      {
        // The singleton is created before the class constructor of TClassList runs.
        Instance133 = new ClassListMetaclass();
        RuntimeHelpers.RunClassConstructor(typeof(TClassList).TypeHandle);
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public virtual object CreateInstance()
      {
        TClassList Result = new TClassList();
        return Result;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public ClassListMetaclass()
      {
        this.FInstanceTypeHandle = typeof(TClassList).TypeHandle;
        // Links this metaclass to its parent's singleton. The parent metaclass must already be
        // initialised.
        this.FClassParent = TList.TListMetaclass.Instance;
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public int Add(ComponentClassType AClass)
    {
      return base.Add(AClass);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public ComponentClassType Extract(ComponentClassType Item)
    {
      // The extracted entry goes through the same conversion to class info as a read.
      return Borland.Delphi.Units.System.GetObjectClassInfo(base.Extract(Item));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public int Remove(ComponentClassType AClass)
    {
      return base.Remove(AClass);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public int IndexOf(ComponentClassType AClass)
    {
      return base.IndexOf(AClass);
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public ComponentClassType First()
    {
      return Borland.Delphi.Units.System.GetObjectClassInfo(base.First());
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public ComponentClassType Last()
    {
      return Borland.Delphi.Units.System.GetObjectClassInfo(base.Last());
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Insert(int Index, ComponentClassType AClass)
    {
      base.Insert(Index, AClass);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal void SetItems(int Index, ComponentClassType AClass)
    {
      base[Index] = AClass;
    }
    
    [IndexerName("Items"), Browsable(false)]
    public ComponentClassType this[int Index]
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this.GetItems(Index);
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        this.SetItems(Index, value);
      }
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    static TClassList()
    {
      // Runs the initialisation of the Contnrs unit before the class is first used.
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public TClassList()
    {
    }
  }

  [TUnitName("Borland.Vcl.Contnrs")]
  public class TObjectStack : TStack
  {
    [ComVisible(false)]
    [CLSCompliant(false)]
    public class ObjectStackMetaclass : TStack.TStackClass
    {
      public static ObjectStackMetaclass Instance186;

      [MethodImpl(MethodImplOptions.NoInlining)]
      static ObjectStackMetaclass()
      {
        Instance186 = new ObjectStackMetaclass();
        RuntimeHelpers.RunClassConstructor(typeof(TObjectStack).TypeHandle);
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public virtual object CreateInstance()
      {
        TObjectStack Result = new TObjectStack();
        return Result;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public ObjectStackMetaclass()
      {
        this.FInstanceTypeHandle = typeof(TObjectStack).TypeHandle;
        // Links this metaclass to its parent's singleton.
        this.FClassParent = TStack.TStackClass.Instance;
      }
    }
  
    [MethodImpl(MethodImplOptions.NoInlining)]
    static TObjectStack()
    {
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public TObjectStack()
    {
    }
  }

  [TUnitName("Borland.Vcl.Contnrs")]
  public class TQueue : TOrderedList
  {
    [CLSCompliant(false)]
    [ComVisible(false)]
    public class QueueMetaclass : TOrderedList.OrderedListMetaclass
    {
      public static QueueMetaclass Instance;

      [MethodImpl(MethodImplOptions.NoInlining)]
      static QueueMetaclass()
      {
        Instance = new QueueMetaclass();
        RuntimeHelpers.RunClassConstructor(typeof(TQueue).TypeHandle);
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public virtual object NewObject()
      {
        TQueue Result = new TQueue();
        return Result;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public QueueMetaclass()
      {
        this.FInstanceTypeHandle = typeof(TQueue).TypeHandle;
        // Links this metaclass to the parent's singleton, which is named Instance rather than
        // numbered.
        this.FClassParent = TOrderedList.OrderedListMetaclass.Instance;
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal override void PushItem(object AItem)
    {
      // New items go to the front of the list, so the oldest item sits at the highest index.
      List.Insert(0, AItem);
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    static TQueue()
    {
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public TQueue()
    {
    }
  }

  [TUnitName("Borland.Vcl.Contnrs")]
  public class TObjectQueue : TQueue
  {
    [ComVisible(false)]
    [CLSCompliant(false)]
    public class ObjectQueueMetaclass : TQueue.QueueMetaclass
    {
      public static ObjectQueueMetaclass Instance185;

      [MethodImpl(MethodImplOptions.NoInlining)]
      static ObjectQueueMetaclass()
      {
        Instance185 = new ObjectQueueMetaclass();
        RuntimeHelpers.RunClassConstructor(typeof(TObjectQueue).TypeHandle);
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public virtual object NewObject()
      {
        TObjectQueue Result = new TObjectQueue();
        return Result;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public ObjectQueueMetaclass()
      {
        this.FInstanceTypeHandle = typeof(TObjectQueue).TypeHandle;
        // The parent link is the TQueue metaclass singleton, so TObjectQueue inherits the
        // front-insert behaviour.
        this.FClassParent = TQueue.QueueMetaclass.Instance;
      }
    }
  
    [MethodImpl(MethodImplOptions.NoInlining)]
    static TObjectQueue()
    {
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public TObjectQueue()
    {
    }
  }

  [TUnitName("Borland.Vcl.Contnrs")]
  public abstract partial class TCustomBucketList : IDisposable
  {
    [CLSCompliant(false)]
    [ComVisible(false)]
    public class BucketListMetaclass : ComponentClassType
    {
      public static BucketListMetaclass Instance;

      [MethodImpl(MethodImplOptions.NoInlining)]
      static BucketListMetaclass()
      {
        Instance = new BucketListMetaclass();
        // Runs the class constructor of TCustomBucketList, which initialises the Contnrs unit.
        RuntimeHelpers.RunClassConstructor(typeof(TCustomBucketList).TypeHandle);
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public virtual object NewObject()
      {
        // Returns null because the class is abstract and has no instance to create.
        return null;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public BucketListMetaclass()
      {
        this.FInstanceTypeHandle = typeof(TCustomBucketList).TypeHandle;
      }
    }

    internal TBucket[] BucketArray;
    
    protected internal TBucket[] Buckets
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this.BucketArray;
      }
    }

    internal int BucketCountValue;

    protected internal int BucketCount
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this.BucketCountValue;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        this.ResizeBuckets(value);
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal void ResizeBuckets([In] int a)
    {
      if (a != this.BucketCountValue)
      {
        this.BucketCountValue = a;
        TBucket[] t = this.BucketArray;
        // A negative count leaves an empty array, though BucketCountValue keeps the value as
        // given. Existing entries stay in their buckets, since nothing is rehashed here. Shrinking
        // drops the trailing buckets with their items.
        System.Array.Resize(ref t, a < 0 ? 0 : a);
        this.BucketArray = t;
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Free()
    {
      TObjectHelper.Free(this);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public ComponentClassType ClassType()
    {
      return TObjectHelper.ClassType(this);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string ClassName(BucketListMetaclass Self)
    {
      return TObjectHelper.ClassName(Self);
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static bool ClassNameIs(BucketListMetaclass Self, string Name)
    {
      return TObjectHelper.ClassNameIs(Self, Name);
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static ComponentClassType ClassParent(BucketListMetaclass Self)
    {
      return TObjectHelper.ClassParent(Self);
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static Type ClassInfo(BucketListMetaclass Self)
    {
      return TObjectHelper.ClassInfo(Self);
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static bool InheritsFrom(BucketListMetaclass Self, ComponentClassType AClass)
    {
      return TObjectHelper.InheritsFrom(Self, AClass);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static MemberInfo MethodAddress(BucketListMetaclass Self, string AName)
    {
      return TObjectHelper.MethodAddress(Self, AName);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string MethodName(BucketListMetaclass Self, MemberInfo ACode)
    {
      return TObjectHelper.MethodName(Self, ACode);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public object FieldAddress(string AName)
    {
      return TObjectHelper.FieldAddress(this, AName);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Dispatch(ref object Message)
    {
      TObjectHelper.Dispatch(this, ref Message);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal object GetItemData(object a)
    {
      object Result;
      int i, ii;

      // Unlike Find, a missing item throws a list index error here rather than returning null.
      if (!this.FindItem(a, out i, out ii))
      {
        string o = Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.RTLConsts), "SListIndexError");
        throw EListError.CreateFmt(EListError.EListErrorMetaclass.Instance, o, new object[] { Borland.Vcl.Units.SysUtils.HexDisplayPrefix, a is int ? (int)a : RuntimeHelpers.GetHashCode(a) });
      }
      Result = this.Buckets[i].Items[ii].Data;
      return Result;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal void SetItemData(object a, [In] object value)
    {
      int i, ii;

      // The setter only replaces data for an existing item and never adds one.
      if (!this.FindItem(a, out i, out ii))
      {
        string o = Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.RTLConsts), "SListIndexError");
        throw EListError.CreateFmt(EListError.EListErrorMetaclass.Instance, o, new object[] { Borland.Vcl.Units.SysUtils.HexDisplayPrefix, a is int ? (int)a : RuntimeHelpers.GetHashCode(a) });
      }
      this.Buckets[i].Items[ii].Data = value;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public virtual void Dispose()
    {
      if (!this.Disposed_)
      {
        // If Clear throws because the list is locked, Disposed_ stays false, so a later Dispose
        // tries again.
        this.Clear();
        this.Disposed_ = true;
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Clear()
    {
      int ax;
      int i;

      // A locked list cannot be cleared. Dispose and Assign go through here too, so they throw as
      // well.
      if (this.IsLocked)
        throw new EListError(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.RTLConsts), "SBucketListLocked"));
      // DeleteItem reads this flag to skip compaction. The finally block resets it even if a
      // delete throws.
      this.IsClearing = true;
      try
      {
        i = 0;
        int bi = this.BucketCount - 1;
        ax = i;
        if (bi >= ax)
        {
          bi++;
          do
          {
            int ii = this.Buckets[ax].Count - 1;
            if (ii >= 0)
            {
              do
              {
                // Deleting from the highest index down keeps the lower indices valid during the
                // pass.
                this.DeleteItem(ax, ii);
                ii--;
              }
              while (ii != -1);
            }
            ref TBucket z = ref this.Buckets[ax];
            // Drops each bucket's storage entirely. The number of buckets is unchanged.
            z.Items = new TBucketItem[0];
            this.Buckets[ax].Count = 0;
            ax++;
          }
          while (ax != bi);
        }
      }
      finally
      {
        this.IsClearing = false;
      }
    }

    internal bool IsLocked;
    
    internal bool IsClearing;

    protected internal bool Disposed_;

    protected internal abstract int BucketFor(object AItem);

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal virtual bool FindItem(object AItem, out int ABucket, out int AIndex)
    {
      int i, ii;
      bool Result = false;
      // ABucket is set even when nothing is found, and Add relies on it to pick the bucket for a
      // new item. AIndex stays -1 on a miss.
      AIndex = -1;
      // BucketFor must return an index from 0 to BucketCount - 1, otherwise the array access
      // throws.
      ABucket = this.BucketFor(AItem);
      ref TBucket p = ref this.BucketArray[ABucket];
      int bi = 0;
      ii = p.Count - 1;
      i = bi;
      if (ii >= i)
      {
        ii++;
        do
        {
          // A linear search within the bucket, using object.Equals, so a null item matches a
          // stored null.
          if (object.Equals(p.Items[i].Item, AItem))
          {
            AIndex = i;
            Result = true;
            break;
          }
          i++;
        }
        while (i != ii);
      }
      return Result;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal virtual object AddItem(int ABucket, object AItem, object AData)
    {
      ref TBucket bi = ref this.Buckets[ABucket];
      int i, ii;
      object Result;
      TBucketItem[] t = bi.Items;
      i = t != null ? t.Length : 0;
      if (bi.Count == i)
      {
        if (i > 64)
          ii = i / 4;
        else
          if (i > 8)
          ii = 16;
        else
          ii = 4;
        TBucketItem[] w1 = bi.Items;
        System.Array.Resize(ref w1, i + ii);
        bi.Items = w1;
      }
      ref TBucketItem a = ref bi.Items[bi.Count];
      a.Item = AItem;
      a.Data = AData;
      bi.Count++;
      Result = AData;
      return Result;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal virtual object DeleteItem(int ABucket, int AIndex)
    {
      ref TBucket a = ref this.Buckets[ABucket];
      int b, c;
      object Result = a.Items[AIndex].Data;
      // While Clear runs, compaction is skipped. Clear deletes from the highest index down and
      // then resets each bucket itself, so shifting here would only cost time. The stored data is
      // returned either way.
      if (!this.IsClearing)
      {
        a.Count--;
        if (a.Count == 0)
          a.Items = new TBucketItem[0];
        else
        {
          // Shifts every entry after AIndex down one place. For example, with Count 3 and AIndex
          // 0, Count becomes 2 and slots 1 and 2 move to 0 and 1.
          b = AIndex + 1;
          c = a.Count;
          if (c >= b)
          {
            c++;
            do
            {
              a.Items[b - 1] = a.Items[b];
              b++;
            }
            while (b != c);
          }
          // Clears the now-unused last slot so the array keeps no references to the removed item
          // or its data.
          a.Items[a.Count].Data = null;
          a.Items[a.Count].Item = null;
        }
      }
      return Result;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public object Add(object AItem, object AData)
    {
      if (this.IsLocked)
        throw new EListError(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.RTLConsts), "SBucketListLocked"));
      object Result;
      int i, ii;
      // Duplicates are rejected. On a miss, i already holds the target bucket from FindItem.
      if (this.FindItem(AItem, out i, out ii))
      {
        string o = Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.RTLConsts), "SDuplicateBucketListItem");
        throw EListError.CreateFmt(EListError.EListErrorMetaclass.Instance, o, new object[] { AItem is int ? (int)AItem : RuntimeHelpers.GetHashCode(AItem) });
      }
      // Returns AData, not the item.
      Result = this.AddItem(i, AItem, AData);
      return Result;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public object Remove(object AItem)
    {
      if (this.IsLocked)
        throw new EListError(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.RTLConsts), "SBucketListLocked"));
      object Result = null;
      int i, ii;
      // Returns null both when the item is absent and when its stored data is null. A missing item
      // does not throw here.
      if (this.FindItem(AItem, out i, out ii))
        Result = this.DeleteItem(i, ii);
      return Result;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Assign(TCustomBucketList AList)
    {
      // The target is emptied before the source entries are added, so any existing entries are not
      // merged. A locked target throws before anything is copied.
      this.Clear();
      AList.ForEach(new TBucketProc(Borland.Vcl.Units.Contnrs.AddBucketEntry), this);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool Exists(object AItem)
    {
      bool Result;
      int i, ii;
      Result = this.FindItem(AItem, out i, out ii);
      return Result;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool Find(object AItem, out object AData)
    {
      bool Result;
      int i, ii;
      // AData is null whenever the item is not found.
      AData = null;
      Result = this.FindItem(AItem, out i, out ii);
      if (Result)
        AData = this.Buckets[i].Items[ii].Data;
      return Result;
    }

    [IndexerName("Data")]
    [Browsable(false)]
    public object this[object AItem]
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this.GetItemData(AItem);
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        this.SetItemData(AItem, value);
      }
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    static TCustomBucketList()
    {
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public TCustomBucketList()
    {
    }
  }
}
