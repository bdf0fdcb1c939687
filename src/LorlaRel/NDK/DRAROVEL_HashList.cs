/*
 * Implements a hash table keyed by variant values, with an object payload stored beside each key.
 * Each key is turned into a string, hashed byte by byte through a CRC lookup table, and masked
 * into one of a power-of-two number of buckets. Each bucket keeps its entries in a growable item
 * array. Remove, Find and the Data indexer locate entries through FindItem, which hashes with
 * HashFor and then scans one bucket linearly with a string comparison; Add also uses FindItem
 * unless FastAdding is on. AddItem and DeleteItem handle array growth and shifting, and
 * ResizeBuckets changes the bucket count and re-adds every entry under the new mask.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace LorlaRel.NDK {
  [global::Borland.Delphi.TUnitName("LorlaRel.NDK.GisDefs")]
  public partial class DRAROVEL_HashList : IDisposable {
    /// <summary>
    /// Runs the runtime initializer and forces the GisDefs type's static constructor, so the
    /// helpers HashFor and FindItem call are initialized before any instance exists.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    static DRAROVEL_HashList() {
      global::Bootstrap.RuntimeInitializer.Initialize();
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisDefs).TypeHandle);
    }

    /// <summary>
    /// Class-reference object for the list: one shared Instance is built in its static constructor,
    /// and CreateInstance returns a new, empty list with 256 buckets.
    /// </summary>
    [ComVisible(false)]
    [CLSCompliant(false)]
    public class HashListMetaclass : global::Borland.Delphi.ComponentClassType {
      public static HashListMetaclass Instance;
      [MethodImpl(MethodImplOptions.NoInlining)]
      public HashListMetaclass()
        : base() {
        global::Bootstrap.RuntimeInitializer.Initialize();
        this.FInstanceTypeHandle = typeof(LorlaRel.NDK.DRAROVEL_HashList).TypeHandle;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      static HashListMetaclass() {
        global::Bootstrap.RuntimeInitializer.Initialize();
        Instance = new HashListMetaclass();
        // Also forces the list's own static constructor, so GisDefs is initialized before the
        // metaclass hands out instances.
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.DRAROVEL_HashList).TypeHandle);
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public virtual object CreateInstance() {
        object result = new LorlaRel.NDK.DRAROVEL_HashList();
        return result;
      }
    }

    /// <summary>
    /// 256-entry lookup table filled by the constructor; HashFor indexes it with one byte at a
    /// time.
    /// </summary>
    internal int[] CrcTable;
    /// <summary>
    /// One element per bucket, each holding an item array and a Count of used slots; the array
    /// length is always BucketCount after a resize, and HashFor results index it directly.
    /// </summary>
    internal LorlaRel.NDK.DRAROVEL_Hash[] Buckets;
    /// <summary>
    /// BucketCount - 1; because BucketCount is a power of two, ANDing a hash with it gives an index
    /// from 0 to BucketCount - 1.
    /// </summary>
    internal uint HashMask;
    internal int BucketCount;
    internal bool UnusedFlag;
    /// <summary>
    /// True only while Clear or ClearAndFree is running, and reset in their finally blocks even if
    /// a step throws.
    /// </summary>
    internal bool IsClearing;
    /// <summary>
    /// When true, Add skips the duplicate check and hashes the key directly.
    /// </summary>
    internal bool FastAddingEnabled;
    /// <summary>
    /// Lets Dispose run Clear at most once.
    /// </summary>
    protected internal bool Disposed_;

    /// <summary>
    /// Indexer getter: returns the payload for a key, or null when the key is absent, so a stored
    /// null and a missing key look the same here; Find tells them apart.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal object GetData([In] [global::Borland.Vcl.Variant] object _item) {
      object result;
      int a;
      int b;
      if (!this.FindItem(_item, out a, out b)) {
        result = null;
      } else {
        result = this.Hashs[a].Items[b].Data;
      }
      return result;
    }

    /// <summary>
    /// Indexer setter: replaces the payload of an existing key only; a missing key is ignored
    /// rather than added.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal void SetData([In] [global::Borland.Vcl.Variant] object _item, [In] object a) {
      int b;
      int c;
      if (this.FindItem(_item, out b, out c)) {
        this.Hashs[b].Items[c].Data = a;
      }
    }

    /// <summary>
    /// Takes an exponent, not a count: the new bucket count is 2 raised to max(8, a). For example,
    /// a = 10 gives 1024 buckets and mask 1023, while a = 3 is raised to 8 and gives 256 buckets
    /// with mask 255. The early exit compares a with the current BucketCount.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal void ResizeBuckets([In] int a) {
      if (a != this.BucketCount) {
        double b = System.Math.Max(8, a);
        double c = global::System.Math.Pow(2.0, b);
        this.BucketCount = (int)global::Borland.Delphi.Units.System.TruncToInt64(c);
        LorlaRel.NDK.DRAROVEL_HashList l = this;
        LorlaRel.NDK.DRAROVEL_Hash[] n = l.Buckets;
        int e = this.BucketCount;
        LorlaRel.NDK.DRAROVEL_Hash[] f = n;
        int o = e;
        if (e < 0) {
          o = 0;
        }
        LorlaRel.NDK.DRAROVEL_Hash[] p = new LorlaRel.NDK.DRAROVEL_Hash[o];
        LorlaRel.NDK.DRAROVEL_Hash[] h = p;
        bool q;
        // q is true only when there are old buckets to carry over. On the first call from the
        // constructor, Buckets is null, so no rehashing happens.
        if (e > 0) {
          q = f != null;
        } else {
          q = false;
        }
        // The first min(old, new) buckets are copied at the same index, and every entry of the old
        // buckets is then added again under the new mask.
        if (q) {
          int i;
          if ((i = f.Length) > e) {
            i = e;
          }
          if (i > 0) {
            Array.Copy(f, h, i);
          }
        }
        l.Buckets = p;
        // The mask must be updated before the re-adds, because HashFor masks each key with it to
        // pick the new bucket.
        this.HashMask = (uint)(this.BucketCount - 1);
        if (q) {
          // A fresh, empty array replaces the copied one before re-adding. The copied buckets
          // still held their old entries, so adding into them would store every entry twice.
          l.Buckets = new LorlaRel.NDK.DRAROVEL_Hash[o];
          for (int j = 0; j < f.Length; j++) {
            for (int k = 0; k < f[j].Count; k++) {
              this.AddItem(this.HashFor(f[j].Items[k].Item), f[j].Items[k].Item, f[j].Items[k].Data);
            }
          }
        }
      }
    }

    /// <summary>
    /// Converts the key to a string, then folds each character into a running value that starts at
    /// 0: a = (a &gt;&gt;&gt; 8) XOR table[(char XOR a) &amp; 255]. Only the low 8 bits of each
    /// character enter the table index. The result is masked into the bucket range.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal int HashFor([In] [global::Borland.Vcl.Variant] object _item) {
      int a;
      int b;
      int c;
      int e;
      string f = global::Borland.Vcl.VariantHelper.op_Implicit(_item);
      a = 0;
      int h = global::LorlaRel.NDK.Units.GisDefs.StringFirst();
      b = global::LorlaRel.NDK.Units.GisDefs.StringLast(f);
      c = h;
      bool g;
      if (b >= c) {
        g = false;
        b++;
      } else {
        g = true;
      }
      if (!g) {
        do {
          // c counts positions from StringFirst to StringLast, and c - 1 turns each position into
          // a zero-based string index.
          e = ((f[c - 1] ^ a) & 255);
          unchecked { a = (int)(((uint)a >> 8) ^ this.CrcTable[e]); }
          c++;
        } while (c != b);
      }
      unchecked { a = (int)((uint)a & this.HashMask); }
      return a;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal unsafe bool FindItem([In] [global::Borland.Vcl.Variant] object _item, out int _hash, out int _index) {
      int a;
      int b;
      bool result = false;
      _hash = this.HashFor(_item);
      _index = -1;
      fixed (global::LorlaRel.NDK.DRAROVEL_Hash* c = &this.Buckets[_hash]) {
        int d = 0;
        bool e;
        b = (*c).Count - 1;
        a = d;
        if (b >= a) {
          e = false;
          b++;
        } else {
          e = true;
        }
        // Linear scan of the bucket: both keys are converted to strings and compared with
        // CompareStrings, and the first entry that compares equal wins. b starts at Count, so the
        // loop runs at most Count times.
        if (!e) {
          do {
            if (global::Borland.Delphi.Units.System.CompareStrings(global::LorlaRel.NDK.Units.GisDefs.VarToString((*c).Items[a].Item), global::LorlaRel.NDK.Units.GisDefs.VarToString(_item)) == 0) {
              _index = a;
              result = true;
              break;
            }
            a++;
          } while (--b > 0);
        }
        return result;
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal unsafe object AddItem([In] int _hash, [In] [global::Borland.Vcl.Variant] object _item, [In] object _data) {
      fixed (global::LorlaRel.NDK.DRAROVEL_Hash* a = &this.Hashs[_hash]) {
        int b;
        LorlaRel.NDK.DRAROVEL_HashItem[] c = (*a).Items;
        if (c != null) {
          b = c.Length;
        } else {
          b = 0;
        }
        if ((*a).Count == b) {
          if (b > 64) {
            b = b / 4;
          } else if (b > 8) {
            b = 16;
          } else {
            b = 4;
          }
          LorlaRel.NDK.DRAROVEL_Hash* r = a;
          LorlaRel.NDK.DRAROVEL_HashItem[] s = (*a).Items;
          int i = b + (*a).Count;
          LorlaRel.NDK.DRAROVEL_HashItem[] l = s;
          int t = i;
          if (i < 0) {
            t = 0;
          }
          LorlaRel.NDK.DRAROVEL_HashItem[] w = new LorlaRel.NDK.DRAROVEL_HashItem[t];
          LorlaRel.NDK.DRAROVEL_HashItem[] n = w;
          bool u;
          if (i > 0) {
            u = l != null;
          } else {
            u = false;
          }
          // Existing items are copied into the longer array at the same indexes, so Count still
          // marks the first free slot.
          if (u) {
            int o;
            if ((o = l.Length) > i) {
              o = i;
            }
            if (o > 0) {
              Array.Copy(l, n, o);
            }
          }
          (*r).Items = w;
        }
        fixed (global::LorlaRel.NDK.DRAROVEL_HashItem* d = &(*a).Items[(*a).Count]) {
          (*d).Item = _item;
          (*d).Data = _data;
          (*a).Count = (*a).Count + 1;
          return _data;
        }
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal unsafe object DeleteItem([In] int _hash, [In] int _index) {
      fixed (global::LorlaRel.NDK.DRAROVEL_Hash* a = &this.Hashs[_hash]) {
        object result;
        int b;
        int c;
        result = (*a).Items[_index].Data;
        int e = _index + 1;
        c = (*a).Count - 1;
        b = e;
        bool d;
        if (c >= b) {
          d = false;
          c++;
        } else {
          d = true;
        }
        if (!d) {
          do {
            LorlaRel.NDK.DRAROVEL_HashItem[] f = (*a).Items;
            LorlaRel.NDK.DRAROVEL_HashItem[] g = (*a).Items;
            int h = b - 1;
            ref global::LorlaRel.NDK.DRAROVEL_HashItem j = ref f[h];
            j = g[b];
            b++;
          } while (b != c);
        }
        (*a).Items[(*a).Count - 1].Item = global::Borland.Vcl.Units.Variants.Unassigned();
        (*a).Items[(*a).Count - 1].Data = null;
        (*a).Count = (*a).Count - 1;
        return result;
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public DRAROVEL_HashList()
      : base() {
      global::Bootstrap.RuntimeInitializer.Initialize();
      this.CrcTable = new int[256];
      this.HashLevel = 8;
      int a = 0;
      do {
        this.CrcTable[a] = a;
        int b = 8;
        do {
          if ((this.CrcTable[a] & 1) != 0) {
            unchecked { this.CrcTable[a] = (int)(((uint)this.CrcTable[a] >> 1) ^ (uint)-306674912); }
          } else {
            unchecked { this.CrcTable[a] = (int)((uint)this.CrcTable[a] >> 1); }
          }
        } while (--b > 0);
      } while (++a <= 255);
      this.FastAddingEnabled = false;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public virtual void Dispose() {
      if (!this.Disposed_) {
        this.Clear();
        this.Disposed_ = true;
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public object Add([In] [global::Borland.Vcl.Variant] object _item, [In] object _data) {
      object result;
      int a;
      if (!this.FastAddingEnabled) {
        int b;
        if (this.FindItem(_item, out a, out b)) {
          global::Borland.Vcl.Units.SysUtils.Abort();
        }
      } else {
        a = this.HashFor(_item);
      }
      result = this.AddItem(a, _item, _data);
      return result;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public object Remove([In] [global::Borland.Vcl.Variant] object _item) {
      object result = null;
      int a;
      int b;
      if (this.FindItem(_item, out a, out b)) {
        result = this.DeleteItem(a, b);
      }
      return result;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool ForEach([In] LorlaRel.NDK.DRAROVEL_HashProc _proc) {
      // Passes null as the second argument to the other ForEach overload.
      return this.ForEach(_proc, null);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Clear() {
      this.IsClearing = true;
      try {
        int e = 0;
        int a;
        int b;
        int c = this.BucketCount - 1;
        b = e;
        bool f;
        if (c >= b) {
          f = false;
          c++;
        } else {
          f = true;
        }
        if (!f) {
          do {
            a = this.Hashs[b].Count - 1;
            if (a >= 0) {
              do {
                this.DeleteItem(b, a);
                a--;
              } while (a != -1);
            }
            LorlaRel.NDK.DRAROVEL_Hash[] h = this.Hashs;
            LorlaRel.NDK.DRAROVEL_Hash[] g = this.Hashs;
            int i = b;
            // The bucket is changed through a ref to the array element, so Count is reset in
            // place.
            ref LorlaRel.NDK.DRAROVEL_Hash j = ref g[i];
            j.Count = 0;
            h[i] = j;
            this.Hashs[b].Items = null;
            b++;
          } while (--c > 0);
        }
      } finally {
        this.IsClearing = false;
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void ClearAndFree() {
      this.IsClearing = true;
      try {
        int l = 0;
        int a;
        int b;
        int c;
        int e;
        int f = this.BucketCount - 1;
        b = l;
        bool k;
        if (f >= b) {
          k = false;
          f++;
        } else {
          k = true;
        }
        if (!k) {
          do {
            e = this.Hashs[b].Count - 1;
            if (e >= 0) {
              do {
                int n = 0;
                object h;
                LorlaRel.NDK.DRAROVEL_HashItem[] i = this.Hashs[b].Items;
                if (i != null) {
                  c = i.Length;
                } else {
                  c = 0;
                }
                c = c - 1;
                a = n;
                bool m;
                if (c >= a) {
                  m = false;
                  c++;
                } else {
                  m = true;
                }
                if (!m) {
                  do {
                    if (this.Hashs[b].Items[a].Data != null) {
                      h = this.Hashs[b].Items[a].Data;
                      global::LorlaRel.NDK.Units.GisDefs.FreeObject(ref h);
                      this.Hashs[b].Items[a].Data = h;
                      this.Hashs[b].Items[a].Data = null;
                    }
                    a++;
                  } while (--c > 0);
                }
                e--;
              } while (e != -1);
            }
            LorlaRel.NDK.DRAROVEL_Hash[] p = this.Hashs;
            LorlaRel.NDK.DRAROVEL_Hash[] o = this.Hashs;
            int q = b;
            ref LorlaRel.NDK.DRAROVEL_Hash r = ref o[q];
            r.Count = 0;
            p[q] = r;
            b++;
          } while (--f > 0);
        }
      } finally {
        this.IsClearing = false;
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool Find([In] [global::Borland.Vcl.Variant] object _item, out object _data) {
      bool result;
      int a;
      int b;
      result = this.FindItem(_item, out a, out b);
      if (result) {
        _data = this.Hashs[a].Items[b].Data;
      } else {
        _data = null;
      }
      return result;
    }

    [global::System.ComponentModel.Browsable(false)]
    public int HashLevel {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        return this.BucketCount;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      [param: In]
      set {
        this.ResizeBuckets(value);
      }
    }

    [IndexerName("Data")]
    [global::System.ComponentModel.Browsable(false)]
    public object this[[In] [global::Borland.Vcl.Variant] object _item] {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        return this.GetData(_item);
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      [param: In]
      set {
        this.SetData(_item, value);
      }
    }

    [global::System.ComponentModel.Browsable(false)]
    public bool FastAdding {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        return this.FastAddingEnabled;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      set {
        this.FastAddingEnabled = value;
      }
    }

    /// <summary>
    /// The remaining members delegate to TObjectHelper, giving this class the usual Delphi object
    /// and class-reference operations.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Free() {
      global::Borland.Delphi.TObjectHelper.Free(this);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [return: global::Borland.Delphi.TAliasType(typeof(global::Borland.Delphi.ComponentClassType))]
    public global::Borland.Delphi.ComponentClassType ClassType() {
      return global::Borland.Delphi.TObjectHelper.ClassType(this);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [global::Borland.Delphi.TMethod(4u)]
    public static string ClassName(global::LorlaRel.NDK.DRAROVEL_HashList.HashListMetaclass Self) {
      return global::Borland.Delphi.TObjectHelper.ClassName(Self);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [global::Borland.Delphi.TMethod(4u)]
    public static bool ClassNameIs(global::LorlaRel.NDK.DRAROVEL_HashList.HashListMetaclass Self, [In] string Name) {
      return global::Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [global::Borland.Delphi.TMethod(4u)]
    [return: global::Borland.Delphi.TAliasType(typeof(global::Borland.Delphi.ComponentClassType))]
    public static global::Borland.Delphi.ComponentClassType ClassParent(global::LorlaRel.NDK.DRAROVEL_HashList.HashListMetaclass Self) {
      return global::Borland.Delphi.TObjectHelper.ClassParent(Self);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [global::Borland.Delphi.TMethod(4u)]
    public static System.Type ClassInfo(global::LorlaRel.NDK.DRAROVEL_HashList.HashListMetaclass Self) {
      return global::Borland.Delphi.TObjectHelper.ClassInfo(Self);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [global::Borland.Delphi.TMethod(4u)]
    public static bool InheritsFrom(global::LorlaRel.NDK.DRAROVEL_HashList.HashListMetaclass Self, global::Borland.Delphi.ComponentClassType AClass) {
      return global::Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [global::Borland.Delphi.TMethod(4u)]
    public static global::System.Reflection.MemberInfo MethodAddress(global::LorlaRel.NDK.DRAROVEL_HashList.HashListMetaclass Self, [In] string AName) {
      return global::Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [global::Borland.Delphi.TMethod(4u)]
    public static string MethodName(global::LorlaRel.NDK.DRAROVEL_HashList.HashListMetaclass Self, System.Reflection.MemberInfo ACode) {
      return global::Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public object FieldAddress([In] string AName) {
      return global::Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Dispatch(ref object Message) {
      global::Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
    }

    /// <summary>
    /// Same array as Buckets; the item-level methods reach buckets through this property.
    /// </summary>
    protected internal LorlaRel.NDK.DRAROVEL_Hash[] Hashs {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        return this.Buckets;
      }
    }
  }
}
