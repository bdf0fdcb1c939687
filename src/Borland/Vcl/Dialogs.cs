using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace Borland.Vcl
{
    /// <summary>
    /// One favourite link for the dialog, whose text is held in Location.
    /// </summary>
    [TUnitName("Borland.Vcl.Dialogs")]
    public class TFavoriteLinkItem : TCollectionItem
    {
        internal string location;

        /// <summary>
        /// A non-empty Location is used as the display name; an empty one falls back to the base
        /// name.
        /// </summary>
        protected internal override string GetDisplayName()
        {
            string Result;
            if (Borland.Delphi.Units.System.CompareStrings(location, "") != 0) Result = location;
            else Result = base.GetDisplayName();
            return Result;
        }

        [Browsable(true)]
        public string Location { [MethodImpl(MethodImplOptions.NoInlining)] get { return location; } [MethodImpl(MethodImplOptions.NoInlining)] set { location = value; } }

        /// <summary>
        /// Forces the unit's class constructor to run first, so unit-level initialisation is done
        /// before this type is used. The other types here follow the same rule.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static TFavoriteLinkItem()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TFavoriteLinkItem(TCollection Collection) : base(Collection)
        {
        }



        // Class TFavoriteLinkItem 


        [CLSCompliant(false), ComVisible(false)]
        public class FavoriteLinkItemMetaclass : TCollectionItem.CollectionItemFactory
        {
            /// <summary>Singleton instance</summary>
            public static TFavoriteLinkItem.FavoriteLinkItemMetaclass Prototype;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public FavoriteLinkItemMetaclass()
            {
                FInstanceTypeHandle = typeof(TFavoriteLinkItem).TypeHandle;
                // Links to the parent metaclass so class-parent lookups reach the base item
                // factory.
                FClassParent = TCollectionItem.CollectionItemFactory.Instance;
            }



            /// <summary>
            /// Sets the singleton Prototype first, then forces the owning type's static
            /// constructor, so the owner initialises after Prototype exists.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            static FavoriteLinkItemMetaclass()
            {
                Prototype = new TFavoriteLinkItem.FavoriteLinkItemMetaclass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TFavoriteLinkItem).TypeHandle);
            }



            /// <summary>
            /// The collection calls this to create each new item, passing itself as the owner.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override object CreateInstance(TCollection Collection)
            {
                object Result = new TFavoriteLinkItem(Collection);
                return Result;
            }
        }
    }

    [TUnitName("Borland.Vcl.Dialogs")]
    public class TFavoriteLinkItems : TCollection
    {
        /// <summary>
        /// The cast uses as, so an item of another class yields null instead of an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal TFavoriteLinkItem ItemAt(int index)
        {
            return GetItem(index) as TFavoriteLinkItem;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetItemAt(int index, [In] TFavoriteLinkItem value)
        {
            SetItem(index, value);
        }

        /// <summary>
        /// The collection's item class creates the new item. If that class does not produce a
        /// TFavoriteLinkItem, the result is null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TFavoriteLinkItem Add()
        {
            return base.Add() as TFavoriteLinkItem;
        }

        /// <summary>
        /// Because the returned type has MoveNext and Current, C# foreach can walk the links
        /// directly. Each call gives a new enumerator that starts before the first item.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TFavoriteLinkItemsEnumerator GetEnumerator()
        {
            return new TFavoriteLinkItemsEnumerator(this);
        }

        [Browsable(false), IndexerName("Items")]
        public TFavoriteLinkItem this[int Index] { [MethodImpl(MethodImplOptions.NoInlining)] get { return ItemAt(Index); } [MethodImpl(MethodImplOptions.NoInlining)] set { SetItemAt(Index, value); } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static TFavoriteLinkItems()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TFavoriteLinkItems([TAliasType(typeof(TCollectionItem.CollectionItemFactory))] TCollectionItem.CollectionItemFactory ItemClass) : base(ItemClass)
        {
        }





        // Class TFavoriteLinkItems 


        [CLSCompliant(false), ComVisible(false)]
        public class FavoriteLinkItemsMetaclass : TCollection.TCollectionMetaclass
        {
            /// <summary>Singleton instance</summary>
            public static TFavoriteLinkItems.FavoriteLinkItemsMetaclass Prototype;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public FavoriteLinkItemsMetaclass()
            {
                FInstanceTypeHandle = typeof(TFavoriteLinkItems).TypeHandle;
                FClassParent = TCollection.TCollectionMetaclass.Instance;
            }



            [MethodImpl(MethodImplOptions.NoInlining)]
            static FavoriteLinkItemsMetaclass()
            {
                Prototype = new TFavoriteLinkItems.FavoriteLinkItemsMetaclass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TFavoriteLinkItems).TypeHandle);
            }



            /// <summary>
            /// Creates a new links collection that builds its items through the given item class.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object CreateInstance([TAliasType(typeof(TCollectionItem.CollectionItemFactory))] TCollectionItem.CollectionItemFactory ItemClass)
            {
                object Result = new TFavoriteLinkItems(ItemClass);
                return Result;
            }
        }
    }

    /// <summary>
    /// A forward-only enumerator that holds the collection by reference, so it sees items added or
    /// removed during iteration.
    /// </summary>
    [TUnitName("Borland.Vcl.Dialogs")]
    public class TFavoriteLinkItemsEnumerator
    {
        internal int position;
        internal TFavoriteLinkItems collection;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TFavoriteLinkItemsEnumerator(TFavoriteLinkItems ACollection)
        {
            // Starts before the first item, so the first successful MoveNext lands on index 0.
            position = -1;
            collection = ACollection;
        }

        /// <summary>
        /// Valid only after MoveNext has returned true at least once.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TFavoriteLinkItem GetCurrent()
        {
            return collection[position];
        }

        /// <summary>
        /// Advances only while another item exists, and Count is read again on every call. With two
        /// items the calls return true (index 0), true (index 1), then false. Position then stays
        /// at 1, so Current still gives the last item. An empty collection returns false on the
        /// first call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool MoveNext()
        {
            bool Result = position < collection.Count - 1;
            if (Result) position++;
            return Result;
        }

        [Browsable(false)]
        public TFavoriteLinkItem Current { [MethodImpl(MethodImplOptions.NoInlining)] get { return GetCurrent(); } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Free()
        {
            TObjectHelper.Free(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: TAliasType(typeof(ComponentClassType))]
        public ComponentClassType ClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining), TMethod(4)]
        public static string ClassName(TFavoriteLinkItemsEnumerator.FavoriteLinkItemsEnumeratorMetaclass Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [MethodImpl(MethodImplOptions.NoInlining), TMethod(4)]
        public static bool ClassNameIs(TFavoriteLinkItemsEnumerator.FavoriteLinkItemsEnumeratorMetaclass Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [MethodImpl(MethodImplOptions.NoInlining), TMethod(4)]
        [return: TAliasType(typeof(ComponentClassType))]
        public static ComponentClassType ClassParent(TFavoriteLinkItemsEnumerator.FavoriteLinkItemsEnumeratorMetaclass Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [MethodImpl(MethodImplOptions.NoInlining), TMethod(4)]
        public static System.Type ClassInfo(TFavoriteLinkItemsEnumerator.FavoriteLinkItemsEnumeratorMetaclass Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [MethodImpl(MethodImplOptions.NoInlining), TMethod(4)]
        public static bool InheritsFrom(TFavoriteLinkItemsEnumerator.FavoriteLinkItemsEnumeratorMetaclass Self, ComponentClassType AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [MethodImpl(MethodImplOptions.NoInlining), TMethod(4)]
        public static MemberInfo MethodAddress(TFavoriteLinkItemsEnumerator.FavoriteLinkItemsEnumeratorMetaclass Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [MethodImpl(MethodImplOptions.NoInlining), TMethod(4)]
        public static string MethodName(TFavoriteLinkItemsEnumerator.FavoriteLinkItemsEnumeratorMetaclass Self, MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object FieldAddress([In] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static TFavoriteLinkItemsEnumerator()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
        }



        // Class TFavoriteLinkItemsEnumerator 


        [CLSCompliant(false), ComVisible(false)]
        public class FavoriteLinkItemsEnumeratorMetaclass : ComponentClassType
        {
            /// <summary>Singleton instance</summary>
            public static TFavoriteLinkItemsEnumerator.FavoriteLinkItemsEnumeratorMetaclass Prototype;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public FavoriteLinkItemsEnumeratorMetaclass()
            {
                FInstanceTypeHandle = typeof(TFavoriteLinkItemsEnumerator).TypeHandle;
            }



            [MethodImpl(MethodImplOptions.NoInlining)]
            static FavoriteLinkItemsEnumeratorMetaclass()
            {
                Prototype = new TFavoriteLinkItemsEnumerator.FavoriteLinkItemsEnumeratorMetaclass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TFavoriteLinkItemsEnumerator).TypeHandle);
            }



            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object CreateInstance(TFavoriteLinkItems ACollection)
            {
                object Result = new TFavoriteLinkItemsEnumerator(ACollection);
                return Result;
            }
        }
    }

    /// <summary>
    /// Collection of file-type filters. Each item supplies a display name and a file mask, and
    /// FilterSpecArray passes them to the system dialog.
    /// </summary>
    [TUnitName("Borland.Vcl.Dialogs")]
    public class TFileTypeItems : TCollection
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal TFileTypeItem ItemAt(int index)
        {
            return GetItem(index) as TFileTypeItem;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetItemAt(int index, [In] TFileTypeItem value)
        {
            SetItem(index, value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TFileTypeItem Add()
        {
            return base.Add() as TFileTypeItem;
        }

        /// <summary>
        /// Builds the filter array for the system dialog, with one entry per item in collection
        /// order. For example, three items give a three-entry array, and entry 1 holds item 1's
        /// display name and file mask. An empty collection gives a zero-length array, not null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public _COMDLG_FILTERSPEC[] FilterSpecArray()
        {
            _COMDLG_FILTERSPEC[] Result = default(_COMDLG_FILTERSPEC[]);
            _COMDLG_FILTERSPEC[] Result1 = null;
            int L = Count;
            _COMDLG_FILTERSPEC[] OldResult = Result1;
            // A negative count is clamped to zero so the array allocation cannot throw.
            int Length = L; if (L < 0) Length = 0;
            _COMDLG_FILTERSPEC[] NewResult = new _COMDLG_FILTERSPEC[Length];
            _COMDLG_FILTERSPEC[] Result2 = NewResult;
            if (L > 0 && OldResult != null) {
                int n = OldResult.Length; if (n > L) n = L;
                if (n > 0) Array.Copy(OldResult, Result2, n);
            };

            Result = NewResult;
            int i, stop;
            // The loop covers indexes 0 to Count-1, matching the array length taken from Count
            // above.
            for (i = 0, stop = Count - 1; i <= stop; ++i) {
                Result[i].pszName = this[i].DisplayNameWStr;
                Result[i].pszSpec = this[i].FileMaskWStr;
            }

            return Result;
        }

        [Browsable(false), IndexerName("Items")]
        public TFileTypeItem this[int Index] { [MethodImpl(MethodImplOptions.NoInlining)] get { return ItemAt(Index); } [MethodImpl(MethodImplOptions.NoInlining)] set { SetItemAt(Index, value); } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static TFileTypeItems()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TFileTypeItems([TAliasType(typeof(TCollectionItem.CollectionItemFactory))] TCollectionItem.CollectionItemFactory ItemClass) : base(ItemClass)
        {
        }





        // Class TFileTypeItems 


        [CLSCompliant(false), ComVisible(false)]
        public class FileTypeItemsMetaclass : TCollection.TCollectionMetaclass
        {
            /// <summary>Singleton instance</summary>
            public static TFileTypeItems.FileTypeItemsMetaclass Prototype;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public FileTypeItemsMetaclass()
            {
                FInstanceTypeHandle = typeof(TFileTypeItems).TypeHandle;
                FClassParent = TCollection.TCollectionMetaclass.Instance;
            }



            [MethodImpl(MethodImplOptions.NoInlining)]
            static FileTypeItemsMetaclass()
            {
                Prototype = new TFileTypeItems.FileTypeItemsMetaclass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TFileTypeItems).TypeHandle);
            }



            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object CreateInstance([TAliasType(typeof(TCollectionItem.CollectionItemFactory))] TCollectionItem.CollectionItemFactory ItemClass)
            {
                object Result = new TFileTypeItems(ItemClass);
                return Result;
            }
        }
    }

}

namespace FlagLookupTables
{
    /// <summary>
    /// Holds only static data; the one-byte size gives the struct a fixed layout.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, Size = 1)]
    internal struct FlagTable
    {
        internal static readonly int[] Items;

        [MethodImpl(MethodImplOptions.NoInlining)]
        static FlagTable()
        {
            // The unit constructor runs before Items is assigned, so the table is set only after
            // unit initialisation has finished.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
            Items = new int[] { 1, 0 };
        }
    }
}

namespace FolderChangingResults
{
    [StructLayout(LayoutKind.Sequential, Pack = 1, Size = 1)]
    internal struct FlagTable
    {
        internal static readonly int[] Items;

        [MethodImpl(MethodImplOptions.NoInlining)]
        static FlagTable()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
            Items = new int[] { 1, 0 };
        }
    }
}
