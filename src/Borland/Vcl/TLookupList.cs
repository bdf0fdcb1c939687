/*
 * A list of TLookupListEntry key/value pairs with a linear search by key. Add wraps a key and
 * value in an entry and appends it. ValueOfKey scans entries in insertion order and returns the
 * value of the first one whose key equals the given key, or a Null variant. The nested metaclass
 * creates lists either with the default ownership or with an explicit AOwnsObjects flag passed to
 * TObjectList.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using Borland.Vcl;

namespace Borland.Vcl
{
    [TUnitName("Borland.Vcl.Db")]
    public class TLookupList : TObjectList
    {
        [CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class LookupListMetaclass : TObjectList.ObjectListMetaclass
        {
            public static LookupListMetaclass Instance;

            static LookupListMetaclass()
            {
                Bootstrap.RuntimeInitializer.Initialize();
                Instance = new LookupListMetaclass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor((typeof(TLookupList)).TypeHandle);
            }

            public LookupListMetaclass()
            {
                Bootstrap.RuntimeInitializer.Initialize();
                FInstanceTypeHandle = (typeof(TLookupList)).TypeHandle;
                // The parent link makes class-parent queries on this metaclass report
                // TObjectList's metaclass.
                FClassParent = TObjectList.ObjectListMetaclass.Instance;
            }

            public virtual Object CreateInstance()
            {
                Object Result = new TLookupList();
                return Result;
            }

            public virtual Object CreateInstance(bool AOwnsObjects)
            {
                Object Result = new TLookupList(AOwnsObjects);
                return Result;
            }
        }

        public void Add([In] [Variant] Object AKey, [In] [Variant] Object AValue)
        {
            TLookupListEntry entry = new TLookupListEntry(AKey, AValue);
            // Goes to the inherited single-object Add; an entry with an existing key is appended,
            // not merged, so duplicates can coexist.
            Add(entry);
        }

        [return: Variant]
        public Object ValueOfKey([In] [Variant] Object AKey)
        {
            // Null is what the caller gets for a Null key, an empty list, or no matching key.
            Object Result = Borland.Vcl.Units.Variants.Null();
            // A Null key is never compared, so it cannot find an entry stored under a Null key.
            if (!Borland.Vcl.Units.Variants.VarIsNull(AKey))
            {
                // The first match wins: with keys 1, 2, 1 holding 'a', 'b', 'c', ValueOfKey(1)
                // returns 'a'.
                for (int I = 0, last = Count - 1; I <= last; I++)
                {
                    // Every item is cast to TLookupListEntry, so the list must hold only entries;
                    // keys are compared with variant equality.
                    if (VariantHelper.op_Equality(((TLookupListEntry)(this[I])).Key, AKey))
                    {
                        Result = ((TLookupListEntry)(this[I])).Value;
                        break;
                    }
                }
            }
            return Result;
        }

        static TLookupList()
        {
            Bootstrap.RuntimeInitializer.Initialize();
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor((typeof(Borland.Vcl.Units.Db)).TypeHandle);
        }

        public TLookupList()
        {
            Bootstrap.RuntimeInitializer.Initialize();
        }

        public TLookupList(bool AOwnsObjects) :
            base(AOwnsObjects)
        {
            Bootstrap.RuntimeInitializer.Initialize();
        }
    }
}
