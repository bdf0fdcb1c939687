using System;
using System.Collections;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Strings;
using Borland.Delphi;
using Borland.Delphi.Units;
using SortComparers;

namespace Borland.Vcl
{
    /// <summary>
    ///  === list Entry ===<br />
    /// Provides an ordered list of generic pointers.<br />
    ///  === list Description ===<br />
    /// Use TList and its descendants as a means of managing a list of pointers, each of which points to an individual<br />
    /// object. For simple packaged objects, see TStrings and its descendants.<br />
    /// Items are automatically appended to the list and managed within it. Once a list is full, it automatically<br />
    /// re-allocates itself. You do not have to manage its capacity. However, if you know in advance how many items<br />
    /// the list is going to have, you can set its capacity to this amount and so avoid unnecessary memory allocation<br />
    /// as items are added. To do this, set the Capacity property.<br />
    ///  === list See Also ===<br />
    /// TStrings, TThreadList
    /// </summary>
    [TUnitName("Borland.Vcl.Classes")]
    public class TList : IDisposable
    {
        /// <summary>
        ///  === list ClassType ===<br />
        /// [Ancestor: Borland.Delphi.System.TObject]
        /// </summary>
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class TListMetaclass : global::Borland.Delphi.ComponentClassType
        {
            public static TListMetaclass Instance = new TListMetaclass();

            [MethodImpl (MethodImplOptions.NoInlining)]
            static TListMetaclass()
            {
                // Touching the metaclass first runs TList's static constructor, which in turn runs
                // the Classes unit's type initializer.
                RuntimeHelpers.RunClassConstructor(typeof(TList).TypeHandle);
            }

            [MethodImpl (MethodImplOptions.NoInlining)]
            public TListMetaclass() : base()
            {
                FInstanceTypeHandle = typeof(TList).TypeHandle;
            }
            /// <summary>
            ///  === list ClassType(ClassCreate) ===<br />
            /// Declaration: function ClassCreate: TObject;
            /// </summary>
            [MethodImpl (MethodImplOptions.NoInlining)]
            public virtual object CreateInstance()
            {
                object Result = default;
                Result = new TList();
                return Result;
            }
        }
        internal ArrayList InnerList = default;
        protected internal bool Disposed_;
        /// <summary>
        ///  === list Get ===<br />
        /// Returns the item at the specified index.<br />
        /// Declaration: function Get(Index: Integer): Pointer;<br />
        ///  === list Get(iex) ===<br />
        /// Index is out of bounds. <br />
        /// Index must be at least 0<br />
        ///  === list Get Description ===<br />
        /// Use Get to retrieve a specific item in the list.<br />
        /// Get accesses each item in a list by its index value (the item's position in the list). To step through<br />
        /// all the items in a list sequentially, use Get with an integer pointing to each index value in increasing<br />
        /// order.
        /// </summary>
        [MethodImpl (MethodImplOptions.NoInlining)]
        protected internal object Get(int Index)
        {
            object Result = default;
            Result = InnerList[Index];
            return Result;
        }
        /// <summary>
        /// Declaration: function GetCount: Integer;
        /// </summary>
        [MethodImpl (MethodImplOptions.NoInlining)]
        protected internal int GetCount()
        {
            int Result = 0;
            Result = InnerList.Count;
            return Result;
        }
        /// <summary>
        /// Declaration: function GetCapacity: Integer;
        /// </summary>
        [MethodImpl (MethodImplOptions.NoInlining)]
        protected internal int GetCapacity()
        {
            int Result = 0;
            Result = InnerList.Capacity;
            return Result;
        }
        /// <summary>
        /// Declaration: procedure Grow; virtual;
        /// </summary>
        [MethodImpl (MethodImplOptions.NoInlining)]
        protected internal virtual void Grow()
        {
            // The growth step depends on current capacity: above 64 it adds a quarter, above 8 it
            // adds 16, otherwise 4. Capacity 100 becomes 125, 20 becomes 36 and 0 becomes 4. The
            // result always exceeds Count, so SetCapacity's check cannot fire here.
            int Delta = 0;
            {
                int c = InnerList.Capacity;
                if (c > 64)
                {
                    Delta = c / 4;
                }
                else if (c > 8)
                {
                    Delta = 16;
                }
                else
                {
                    Delta = 4;
                }
            }
            SetCapacity(InnerList.Capacity + Delta);
        }
        /// <summary>
        ///  === list Put ===<br />
        /// Assigns a new value to an item at a specified position in the list.<br />
        /// Declaration: procedure Put(Index: Integer; Item: Pointer);<br />
        ///  === list Put(iex) ===<br />
        /// Index is out of bounds. <br />
        /// Index must be at least 0<br />
        ///  === list Put Description ===<br />
        /// Use Put to write a value to a specific item in the list.<br />
        /// Put accesses an existing item in a list by its index value (the item's position in the list). Item is the<br />
        /// new value of that item.
        /// </summary>
        [MethodImpl (MethodImplOptions.NoInlining)]
        protected internal void Put(int Index, object Item)
        {
            // Raises EListError carrying the index, instead of the ArgumentOutOfRangeException the
            // ArrayList indexer would give.
            if (Index < 0 || Index >= Count) Error(Borland.Delphi.Units.System.GetObjectClassInfo(this) as TListMetaclass, Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.RTLConsts), ResourceStrings.ResolveString(1162)), Index);
            // Object.Equals is used, so assigning an equal item, or null over null, leaves the
            // slot alone and sends no notifications.
            if (!object.Equals(Item, InnerList[Index]))
            {
                // The new item is stored before either notification, so Notify already sees it in
                // the slot. The old item is reported deleted before the new one is reported added,
                // and null on either side is not reported.
                object TempRes = default;
                TempRes = InnerList[Index];
                InnerList[Index] = Item;
                if (TempRes != null) Notify(TempRes, TListNotification.lnDeleted);
                if (Item != null) Notify(Item, TListNotification.lnAdded);
            }
        }
        /// <summary>
        /// Declaration: procedure Notify(Instance: Pointer; Action: TListNotification); virtual;
        /// </summary>
        [MethodImpl (MethodImplOptions.NoInlining)]
        protected internal virtual void Notify(object Instance, TListNotification Action)
        {
        }
        /// <summary>
        /// Declaration: procedure SetCapacity(NewCapacity: Integer);
        /// </summary>
        [MethodImpl (MethodImplOptions.NoInlining)]
        protected internal void SetCapacity(int NewCapacity)
        {
            // A capacity below Count raises EListError with the requested value. Zero is accepted
            // once the list is empty.
            if (NewCapacity < Count) Error(Borland.Delphi.Units.System.GetObjectClassInfo(this) as TListMetaclass, Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.RTLConsts), ResourceStrings.ResolveString(1240)), NewCapacity);
            InnerList.Capacity = NewCapacity;
        }
        /// <summary>
        /// Declaration: procedure SetCount(NewCount: Integer);
        /// </summary>
        [MethodImpl (MethodImplOptions.NoInlining)]
        protected internal void SetCount(int NewCount)
        {
            // A negative count raises EListError with the requested value.
            if (NewCount < 0) Error(Borland.Delphi.Units.System.GetObjectClassInfo(this) as TListMetaclass, Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.RTLConsts), ResourceStrings.ResolveString(1324)), NewCount);
            {
                int I = 0;
                int OldCount = InnerList.Count;
                object[] TempRes = default;
                // Growing pads with null slots, since a new object array holds only nulls, and
                // sends no lnAdded.
                if (NewCount > OldCount)
                {
                    TempRes = new object[NewCount - OldCount];
                    InnerList.AddRange(TempRes);
                }
                else
                {
                    // The tail is copied out before RemoveRange so each removed item can still be
                    // reported after the list has shrunk. Every removed slot gets lnDeleted in
                    // index order, null ones included; Count 5 to 2 reports indexes 2, 3 and 4.
                    TempRes = new object[OldCount - NewCount];
                    InnerList.CopyTo(NewCount, TempRes, 0, OldCount - NewCount);
                    InnerList.RemoveRange(NewCount, OldCount - NewCount);
                    for (I = 0; I <= TempRes.Length - 1; I++)
                    {
                        Notify(TempRes[I], TListNotification.lnDeleted);
                    }
                }
            }
        }
        /// <summary>
        ///  === TList Create ===<br />
        /// Creates an empty list.
        /// </summary>
        [MethodImpl (MethodImplOptions.NoInlining)]
        public TList()
        {
            InnerList = new ArrayList();
        }
        /// <summary>
        /// Declaration: destructor Destroy; override;
        /// </summary>
        [MethodImpl (MethodImplOptions.NoInlining)]
        public virtual void Dispose()
        {
            // The flag makes repeat calls do nothing, so Clear and its notifications run once.
            // Clear is virtual, so a subclass's Clear runs here as well.
            if (!Disposed_)
            {
                Clear();
                Disposed_ = true;
            }
        }
        /// <summary>
        ///  === TList Add ===<br />
        /// Declaration: function Add(Item: Pointer): Integer;
        /// </summary>
        [MethodImpl (MethodImplOptions.NoInlining)]
        public int Add(object Item)
        {
            int Result = 0;
            // Returns the new item's index. Null may be stored but is never reported.
            Result = InnerList.Add(Item);
            if (Item != null) Notify(Item, TListNotification.lnAdded);
            return Result;
        }
        /// <summary>
        ///  === TList Clear ===<br />
        /// Declaration: procedure Clear; virtual;
        /// </summary>
        [MethodImpl (MethodImplOptions.NoInlining)]
        public virtual void Clear()
        {
            // Count drops to zero first, so the capacity can then drop to zero without failing the
            // check in SetCapacity. Each remaining slot is reported as lnDeleted.
            SetCount(0);
            SetCapacity(0);
        }
        /// <summary>
        ///  === TList Delete ===<br />
        /// Declaration: procedure Delete(Index: Integer);
        /// </summary>
        [MethodImpl (MethodImplOptions.NoInlining)]
        public void Delete(int Index)
        {
            object Temp = default;
            // There is no index check here, so a bad index throws ArgumentOutOfRangeException from
            // the ArrayList, not EListError. The item is read before removal so it can still be
            // reported; null items are not reported.
            Temp = InnerList[Index];
            InnerList.RemoveAt(Index);
            if (Temp != null) Notify(Temp, TListNotification.lnDeleted);
        }
        /// <summary>
        /// Declaration: class procedure Error(Msg: PResStringRec; Data: Integer);
        /// </summary>
        [MethodImpl (MethodImplOptions.NoInlining)]
        [TMethod(Borland.Delphi.TMethodKind.ClassMethod)]
        public static void Error(TList.TListMetaclass Self, [In] string Msg, int Data)
        {
            // Always throws and never returns, so a guard that calls it stops its caller. Data is
            // formatted into Msg.
            throw EListError.CreateFmt(EListError.EListErrorMetaclass.Instance, Msg, Data);
        }
        /// <summary>
        /// Declaration: procedure Exchange(Index1, Index2: Integer);
        /// </summary>
        [MethodImpl (MethodImplOptions.NoInlining)]
        public void Exchange(int Index1, int Index2)
        {
            // No notifications are sent, since the set of items is unchanged. Bad indexes throw
            // from the ArrayList.
            object Temp = InnerList[Index1];
            InnerList[Index1] = InnerList[Index2];
            InnerList[Index2] = Temp;
        }
        /// <summary>
        /// Declaration: function Expand: TList;
        /// </summary>
        [MethodImpl (MethodImplOptions.NoInlining)]
        public TList Expand()
        {
            TList Result = default;
            // Grows only when the backing list is full and returns this so calls can be chained.
            // ArrayList.Add also enlarges capacity on its own, so this only picks the growth step
            // ahead of time.
            if (InnerList.Count == InnerList.Capacity) Grow();
            Result = this;
            return Result;
        }
        /// <summary>
        /// Declaration: function Extract(Item: Pointer): Pointer;
        /// </summary>
        [MethodImpl (MethodImplOptions.NoInlining)]
        public object Extract(object Item)
        {
            object Result = default;
            int I = 0;
            Result = null;
            // Finds the first equal item by Object.Equals. Returns the argument rather than the
            // stored object, or null when nothing matches. Reports lnExtracted instead of
            // lnDeleted, and does so even for null.
            I = IndexOf(Item);
            if (I >= 0)
            {
                Result = Item;
                InnerList.RemoveAt(I);
                Notify(Result, TListNotification.lnExtracted);
            }
            return Result;
        }
        /// <summary>
        ///  === TList First ===<br />
        /// Declaration: function First: Pointer;
        /// </summary>
        [MethodImpl (MethodImplOptions.NoInlining)]
        public object First()
        {
            object Result = default;
            // On an empty list this throws ArgumentOutOfRangeException from the ArrayList, because
            // Get has no check of its own.
            Result = Get(0);
            return Result;
        }
        /// <summary>
        /// Declaration: function GetEnumerator: TListEnumerator;
        /// </summary>
        [MethodImpl (MethodImplOptions.NoInlining)]
        public TListEnumerator GetEnumerator()
        {
            TListEnumerator Result = default;
            Result = new TListEnumerator(this);
            return Result;
        }
        /// <summary>
        ///  === TList IndexOf ===<br />
        /// Declaration: function IndexOf(Item: Pointer): Integer;
        /// </summary>
        [MethodImpl (MethodImplOptions.NoInlining)]
        public int IndexOf(object Item)
        {
            int Result = 0;
            Result = InnerList.IndexOf(Item);
            return Result;
        }
        /// <summary>
        /// Declaration: procedure Insert(Index: Integer; Item: Pointer);
        /// </summary>
        [MethodImpl (MethodImplOptions.NoInlining)]
        public void Insert(int Index, object Item)
        {
            // Index may equal Count, which appends.
            InnerList.Insert(Index, Item);
            if (Item != null) Notify(Item, TListNotification.lnAdded);
        }
        /// <summary>
        ///  === TList Last ===<br />
        /// Declaration: function Last: Pointer;
        /// </summary>
        [MethodImpl (MethodImplOptions.NoInlining)]
        public object Last()
        {
            object Result = default;
            // Count - 1 is -1 on an empty list, so this throws the same way as First.
            Result = Get(Count - 1);
            return Result;
        }
        /// <summary>
        /// Declaration: procedure Move(CurIndex, NewIndex: Integer);
        /// </summary>
        [MethodImpl (MethodImplOptions.NoInlining)]
        public void Move(int CurIndex, int NewIndex)
        {
            object Temp = default;
            // Moving to the same index does nothing and skips every check. Only NewIndex is
            // checked here; a bad CurIndex throws from the ArrayList.
            if (CurIndex != NewIndex)
            {
                if (NewIndex < 0 || NewIndex >= Count) Error(Borland.Delphi.Units.System.GetObjectClassInfo(this) as TListMetaclass, Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.RTLConsts), ResourceStrings.ResolveString(1402)), NewIndex);
                Temp = Get(CurIndex);
                // Removing first shifts later items down, so NewIndex is the item's position in
                // the final list: [A,B,C,D] with Move(0,2) gives [B,C,A,D]. No notifications are
                // sent.
                InnerList.RemoveAt(CurIndex);
                InnerList.Insert(NewIndex, Temp);
            }
        }
        /// <summary>
        /// Declaration: function Remove(Item: Pointer): Integer;
        /// </summary>
        [MethodImpl (MethodImplOptions.NoInlining)]
        public int Remove(object Item)
        {
            int Result = 0;
            // Returns the index the item had, or -1 when it was absent.
            Result = IndexOf(Item);
            if (Result >= 0) Delete(Result);
            return Result;
        }
        /// <summary>
        /// Declaration: procedure Pack;
        /// </summary>
        [MethodImpl (MethodImplOptions.NoInlining)]
        public void Pack()
        {
            {
                // Walks from the end so a deletion never shifts items still to be visited; the
                // post-decrement test stops after index 0. [A,null,null,B] becomes [A,B], and
                // Delete does not report the removed nulls.
                int I = Count - 1;
                if (I >= 0)
                {
                    for (;;)
                    {
                        if (this[I] == null) Delete(I);
                        if (I-- == 0) break;
                    }
                }
            }
        }
        /// <summary>
        /// Declaration: procedure Sort(Compare: TListSortCompare);
        /// </summary>
        [MethodImpl (MethodImplOptions.NoInlining)]
        public void Sort(TListSortCompare Compare)
        {
            // ArrayList.Sort is not stable, so items that compare equal may change order. No
            // notifications are sent.
            InnerList.Sort(new SortComparer(Compare));
        }
        /// <summary>
        /// Declaration: procedure Assign(ListA: TList; AOperator: TListAssignOp = laCopy; ListB: TList = nil);<br />
        /// Annotation: AOperator: TListAssignOp = laCopy; ListB: TList = nil
        /// </summary>
        [MethodImpl (MethodImplOptions.NoInlining)]
        public void Assign(TList ListA, [DefaultParameterValue(TListAssignOp.laCopy)] TListAssignOp AOperator, [DefaultParameterValue(null)] TList ListB)
        {
            int I = 0;
            TList LTemp = default;
            TList LSource = default;
            // With ListB, ListA is first copied into this list and the operator is then applied
            // with ListB. Without ListB, ListA is applied to the current contents.
            if (ListB != null)
            {
                LSource = ListB;
                Assign(ListA, TListAssignOp.laCopy, null);
            }
            else
            {
                LSource = ListA;
            }

            switch (AOperator)
            {
                case TListAssignOp.laCopy:
                    // Clears first so the copy replaces the contents, and sets capacity before
                    // adding to avoid regrowth. Old items are reported deleted and non-null new
                    // ones added.
                    Clear();
                    Capacity = LSource.Capacity;
                    {
                        int _to = LSource.Count - 1;
                        for (I = 0; I <= _to; I++)
                        {
                            Add(LSource[I]);
                        }
                    }
                    break;
                case TListAssignOp.laAnd:
                    {
                        // Keeps only items also found in the source, walking backwards so
                        // deletions do not skip items. [A,B,C] with [B,D] gives [B].
                        I = Count - 1;
                        if (I >= 0)
                        {
                            for (;;)
                            {
                                if (LSource.IndexOf(this[I]) == -1) Delete(I);
                                if (I-- == 0) break;
                            }
                        }
                    }
                    break;
                case TListAssignOp.laOr:
                    {
                        int _to = LSource.Count - 1;
                        for (I = 0; I <= _to; I++)
                        {
                            // Appends source items not yet present. The list grows as it goes, so
                            // a value repeated in the source is added only once: [A,B,C] with
                            // [B,D] gives [A,B,C,D].
                            if (IndexOf(LSource[I]) == -1) Add(LSource[I]);
                        }
                    }
                    break;
                case TListAssignOp.laXor:
                    {
                        // Source items missing from this list are collected before any deletion,
                        // because deleting first would change that test. Shared items are then
                        // removed and the collected ones appended, so [A,B,C] with [B,D] gives
                        // [A,C,D].
                        LTemp = new TList();
                        LTemp.Capacity = LSource.Count;
                        {
                            int _to = LSource.Count - 1;
                            for (I = 0; I <= _to; I++)
                            {
                                if (IndexOf(LSource[I]) == -1) LTemp.Add(LSource[I]);
                            }
                        }
                        {
                            I = Count - 1;
                            if (I >= 0)
                            {
                                for (;;)
                                {
                                    if (LSource.IndexOf(this[I]) != -1) Delete(I);
                                    if (I-- == 0) break;
                                }
                            }
                        }
                        int newCapacity;
                        // Raises capacity once before appending; it never lowers it here.
                        if ((newCapacity = Count + LTemp.Count) > Capacity) Capacity = newCapacity;
                        {
                            int _to = LTemp.Count - 1;
                            for (I = 0; I <= _to; I++)
                            {
                                Add(LTemp[I]);
                            }
                        }
                    }
                    break;
                case TListAssignOp.laSrcUnique:
                    {
                        // Removes every item also found in the source, so [A,B,C] with [B,D] gives
                        // [A,C].
                        I = Count - 1;
                        if (I >= 0)
                        {
                            for (;;)
                            {
                                if (LSource.IndexOf(this[I]) != -1) Delete(I);
                                if (I-- == 0) break;
                            }
                        }
                    }
                    break;
                case TListAssignOp.laDestUnique:
                    {
                        LTemp = new TList();
                        LTemp.Capacity = LSource.Count;
                        {
                            // Source items missing from this list are collected walking the source
                            // from the end, so they come out reversed: [A,B,C] with [B,D,E] gives
                            // [E,D]. The copy below then reports every old item deleted.
                            I = LSource.Count - 1;
                            if (I >= 0)
                            {
                                for (;;)
                                {
                                    if (IndexOf(LSource[I]) == -1) LTemp.Add(LSource[I]);
                                    if (I-- == 0) break;
                                }
                            }
                        }
                        Assign(LTemp, TListAssignOp.laCopy, null);
                    }
                    break;
            }
        }
        [Browsable(false)]
        public int Capacity
        {
            get
            {
                return GetCapacity();
            }
            set
            {
                SetCapacity(value);
            }
        }
        [Browsable(false)]
        public int Count
        {
            get
            {
                return GetCount();
            }

            // Setting Count pads with nulls or trims and reports the trimmed slots, as SetCount
            // does.
            set
            {
                SetCount(value);
            }
        }

        /// <summary>
        /// Reading does no check of its own; writing goes through Put, which does.
        /// </summary>
        [IndexerName ("Items")]
        [Browsable(false)]
        public object this[int Index]
        {
            get
            {
                return Get(Index);
            }
            set
            {
                Put(Index, value);
            }
        }
        /// <summary>
        /// Returns the backing ArrayList itself; changes made through it send no notifications and
        /// bypass this class's checks.
        /// </summary>
        [Browsable(false)]
        public ArrayList List
        {
            get
            {
                return InnerList;
            }
        }

        [MethodImpl (MethodImplOptions.NoInlining)]
        public void Free()
        {
            TObjectHelper.Free(this);
        }
        [MethodImpl (MethodImplOptions.NoInlining)]
        [return: TAliasType(typeof(global::Borland.Delphi.ComponentClassType))]
        public global::Borland.Delphi.ComponentClassType ClassType()
        {
            return TObjectHelper.ClassType(this);
        }
        [MethodImpl (MethodImplOptions.NoInlining)]
        [TMethod(Borland.Delphi.TMethodKind.ClassMethod)]
        public static string ClassName(TList.TListMetaclass Self)
        {
            return TObjectHelper.ClassName(Self);
        }
        [MethodImpl (MethodImplOptions.NoInlining)]
        [TMethod(Borland.Delphi.TMethodKind.ClassMethod)]
        public static bool ClassNameIs(TList.TListMetaclass Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }
        [MethodImpl (MethodImplOptions.NoInlining)]
        [TMethod(Borland.Delphi.TMethodKind.ClassMethod)]
        [return: TAliasType(typeof(global::Borland.Delphi.ComponentClassType))]
        public static global::Borland.Delphi.ComponentClassType ClassParent(TList.TListMetaclass Self)
        {
            return TObjectHelper.ClassParent(Self);
        }
        [MethodImpl (MethodImplOptions.NoInlining)]
        [TMethod(Borland.Delphi.TMethodKind.ClassMethod)]
        public static global::System.Type ClassInfo(TList.TListMetaclass Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }
        [MethodImpl (MethodImplOptions.NoInlining)]
        [TMethod(Borland.Delphi.TMethodKind.ClassMethod)]
        public static bool InheritsFrom(TList.TListMetaclass Self, global::Borland.Delphi.ComponentClassType AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }
        [MethodImpl (MethodImplOptions.NoInlining)]
        [TMethod(Borland.Delphi.TMethodKind.ClassMethod)]
        public static global::System.Reflection.MemberInfo MethodAddress(TList.TListMetaclass Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }
        [MethodImpl (MethodImplOptions.NoInlining)]
        [TMethod(Borland.Delphi.TMethodKind.ClassMethod)]
        public static string MethodName(TList.TListMetaclass Self, global::System.Reflection.MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }
        [MethodImpl (MethodImplOptions.NoInlining)]
        public object FieldAddress([In] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }
        [MethodImpl (MethodImplOptions.NoInlining)]
        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }

        [MethodImpl (MethodImplOptions.NoInlining)]
        static TList()
        {
            // Ensures the Classes unit's type initializer has run before TList is first used.
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
        }
    }
}
