/*
 * Mirrors Delphi-style classes in .NET: a holder for a target type and two identifier/integer
 * conversion delegates, an enumeration error exception, and an ordered collection of items. Each
 * class has a nested metaclass whose static Instance can create new objects of that class. Static
 * constructors run the matching unit class's static constructor first, so unit setup is done
 * before these types are used. TCollection keeps its items in a TList and gives each attached item
 * the next value of a counter as its ID. Attaching and detaching an item end in Changed, which
 * calls Update only when no BeginUpdate/EndUpdate bracket is open.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace DelphiClassBridge {

    /// <summary>
    /// Bundles a target System.Type with a pair of identifier-to-integer and integer-to-identifier
    /// delegates; instances come from this constructor or from DelphiMetaclass.CreateInstance.
    /// </summary>
    internal class DelphiClassReference {

        public System.Type TargetType;

        /// <summary>
        /// Stored exactly as passed in; the constructor accepts null here and in the other two
        /// fields.
        /// </summary>
        public Borland.Vcl.TIdentToInt IdentToIntHandler;

        public Borland.Vcl.TIntToIdent IntToIdentHandler;

        /// <summary>
        /// Forces the Classes unit's static constructor to run before this type is first used, so
        /// setup done there is already in place.
        /// </summary>
        static DelphiClassReference() {
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
        }

        public DelphiClassReference(System.Type targetType, Borland.Vcl.TIdentToInt identToInt, Borland.Vcl.TIntToIdent intToIdent) {
            this.TargetType = targetType;
            this.IdentToIntHandler = identToInt;
            this.IntToIdentHandler = intToIdent;
        }

        /// <summary>
        /// Forwards to TObjectHelper.Free with this instance; whatever cleanup happens is decided
        /// there.
        /// </summary>
        public void FreeObject() {
            Borland.Delphi.TObjectHelper.Free(this);
        }

        /// <summary>
        /// Returns the runtime metaclass of this object through TObjectHelper.ClassType, not a
        /// System.Type.
        /// </summary>
        [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
        public Borland.Delphi.ComponentClassType GetClassType() {
            return Borland.Delphi.TObjectHelper.ClassType(this);
        }

        /// <summary>
        /// The class-level queries below take the metaclass as an explicit first argument and pass
        /// it to the matching TObjectHelper call, so no instance is needed.
        /// </summary>
        [Borland.Delphi.TMethod(4u)]
        public static string GetClassName(DelphiClassReference.DelphiMetaclass metaclass) {
            return Borland.Delphi.TObjectHelper.ClassName(metaclass);
        }

        [Borland.Delphi.TMethod(4u)]
        public static bool ClassNameIs(DelphiClassReference.DelphiMetaclass metaclass, [In] string name) {
            return Borland.Delphi.TObjectHelper.ClassNameIs(metaclass, name);
        }

        [Borland.Delphi.TMethod(4u)]
        [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
        public static Borland.Delphi.ComponentClassType GetClassParent(DelphiClassReference.DelphiMetaclass metaclass) {
            return Borland.Delphi.TObjectHelper.ClassParent(metaclass);
        }

        [Borland.Delphi.TMethod(4u)]
        public static System.Type GetClassInfo(DelphiClassReference.DelphiMetaclass metaclass) {
            return Borland.Delphi.TObjectHelper.ClassInfo(metaclass);
        }

        [Borland.Delphi.TMethod(4u)]
        public static bool InheritsFrom(DelphiClassReference.DelphiMetaclass metaclass, Borland.Delphi.ComponentClassType aClass) {
            return Borland.Delphi.TObjectHelper.InheritsFrom(metaclass, aClass);
        }

        /// <summary>
        /// Looks up a member by name on the class described by the metaclass; GetMethodName below
        /// does the reverse lookup from a MemberInfo.
        /// </summary>
        [Borland.Delphi.TMethod(4u)]
        public static System.Reflection.MemberInfo GetMethodAddress(DelphiClassReference.DelphiMetaclass metaclass, [In] string name) {
            return Borland.Delphi.TObjectHelper.MethodAddress(metaclass, name);
        }

        [Borland.Delphi.TMethod(4u)]
        public static string GetMethodName(DelphiClassReference.DelphiMetaclass metaclass, System.Reflection.MemberInfo code) {
            return Borland.Delphi.TObjectHelper.MethodName(metaclass, code);
        }

        /// <summary>
        /// Instance-level counterpart of the class queries: looks up a field on this object by
        /// name.
        /// </summary>
        public object GetFieldAddress([In] string name) {
            return Borland.Delphi.TObjectHelper.FieldAddress(this, name);
        }

        /// <summary>
        /// The message is passed by reference, so the dispatched handler may replace it and the
        /// caller sees the new value.
        /// </summary>
        public void Dispatch(ref object message) {
            Borland.Delphi.TObjectHelper.Dispatch(this, ref message);
        }

        /// <summary>
        /// Metaclass for DelphiClassReference; its constructor records the instance type handle in
        /// FInstanceTypeHandle.
        /// </summary>
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class DelphiMetaclass : Borland.Delphi.ComponentClassType {

            /// <summary>
            /// Creates the shared Instance first and then runs DelphiClassReference's static
            /// constructor, so touching the metaclass also triggers the Classes unit setup through
            /// that chain.
            /// </summary>
            static DelphiMetaclass() {
                Instance = new DelphiClassReference.DelphiMetaclass();
                RuntimeHelpers.RunClassConstructor(typeof(DelphiClassReference).TypeHandle);
            }

            public DelphiMetaclass() {
                FInstanceTypeHandle = typeof(DelphiClassReference).TypeHandle;
            }

            /// <summary>
            /// Returns the new reference typed as object, so callers must cast to
            /// DelphiClassReference.
            /// </summary>
            public virtual object CreateInstance(Type targetType, Borland.Vcl.TIdentToInt identToInt, Borland.Vcl.TIntToIdent intToIdent) {
                object e = new DelphiClassReference(targetType, identToInt, intToIdent);
                return e;
            }

            /// <summary>
            /// Set once by the static constructor above.
            /// </summary>
            public static DelphiMetaclass Instance;
        }
    }
}

namespace Borland.Vcl {

    using System;
    using System.ComponentModel;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    #pragma warning disable 1591

    /// <summary>
    /// Exception type under EPropertyError; its static constructor makes sure the TypInfo unit's
    /// static constructor has run.
    /// </summary>
    [Borland.Delphi.TUnitName("Borland.Vcl.TypInfo")]
    public class EEnumerationError : EPropertyError {

        static EEnumerationError() {
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.TypInfo).TypeHandle);
        }

        /// <summary>
        /// The three constructors pass their arguments straight to EPropertyError, matching the
        /// standard exception constructor set.
        /// </summary>
        public EEnumerationError() : base() {
        }

        public EEnumerationError(String message) : base(message) {
        }

        public EEnumerationError(String message, Exception innerException) : base(message, innerException) {
        }

        [CLSCompliant(false)]
        [ComVisible(false)]
        public class EEnumerationErrorMetaclass : EPropertyError.EPropertyErrorMetaclass {

            /// <summary>
            /// Creates the shared Instance and then runs EEnumerationError's static constructor,
            /// which in turn runs the TypInfo unit's.
            /// </summary>
            static EEnumerationErrorMetaclass() {
                Instance = new EEnumerationErrorMetaclass();
                RuntimeHelpers.RunClassConstructor(typeof(EEnumerationError).TypeHandle);
            }

            /// <summary>
            /// Records the instance type and sets FClassParent to the EPropertyError metaclass's
            /// SharedInstance, tying this metaclass into the parent class chain.
            /// </summary>
            public EEnumerationErrorMetaclass() : base() {
                FInstanceTypeHandle = typeof(EEnumerationError).TypeHandle;
                FClassParent = EPropertyError.EPropertyErrorMetaclass.SharedInstance;
            }

            /// <summary>
            /// The three CreateInstance overloads mirror the three exception constructors one for
            /// one and return the new exception as object.
            /// </summary>
            public virtual object CreateInstance() {
                object a = new EEnumerationError();
                return a;
            }

            public virtual object CreateInstance(string message) {
                object a = new EEnumerationError(message);
                return a;
            }

            public virtual object CreateInstance(string message, Exception innerException) {
                object a = new EEnumerationError(message, innerException);
                return a;
            }

            public static EEnumerationErrorMetaclass Instance;
        }
    }

    [Borland.Delphi.TUnitName("Borland.Vcl.Classes")]
    public class TCollection : MarshalByRefObject, IDesignCollection, IDisposable, IPersistentComponent {

        static TCollection() {
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
        }

        /// <summary>
        /// Runs TPersistentHelper.Create before any field is set, stores the item factory, creates
        /// an empty list and only then tells the designer about the insertion. ItemClass is not
        /// checked here, but Add and AttachItem both dereference it.
        /// </summary>
        public TCollection([Borland.Delphi.TAliasType(typeof(TCollectionItem.CollectionItemFactory))] TCollectionItem.CollectionItemFactory ItemClass) : base() {
            TPersistentHelper.Create(this);
            ItemClassRef = ItemClass;
            ItemList = new TList();
            Borland.Vcl.Units.Classes.NotifyDesigner(this, this, TOperation.opInsert);
        }

        /// <summary>
        /// Reading gives the list's capacity; writing goes through SetCapacity, which leaves the
        /// list alone when the value is unchanged.
        /// </summary>
        [Browsable(false)]
        public int Capacity {
            get {
                return this.GetCapacity();
            }
            set {
                this.SetCapacity(value);
            }
        }

        [Browsable(false)]
        public int Count {
            get {
                return this.GetCount();
            }
        }

        /// <summary>
        /// Read-only: the factory is fixed by the constructor.
        /// </summary>
        [Browsable(false)]
        [Borland.Delphi.TAliasType(typeof(TCollectionItem.CollectionItemFactory))]
        public TCollectionItem.CollectionItemFactory ItemClass {
            [return: Borland.Delphi.TAliasType(typeof(TCollectionItem.CollectionItemFactory))]
            get {
                return ItemClassRef;
            }
        }

        /// <summary>
        /// The getter returns the stored item; the setter does not replace the list entry but
        /// copies Value into the existing item with Assign, so the item object and its ID stay the
        /// same.
        /// </summary>
        [IndexerName("Items")]
        [Browsable(false)]
        public TCollectionItem this[int Index] {
            get {
                return this.GetItem(Index);
            }
            set {
                this.SetItem(Index, value);
            }
        }

        internal int GetCapacity() {
            return ItemList.Capacity;
        }

        internal int GetCount() {
            return ItemList.Count;
        }

        /// <summary>
        /// Returns the cached property name. If the cache is empty and an owner exists, it scans
        /// the owner's properties for the first class-typed one whose current value equals this
        /// collection and caches that name. Example: an owner whose Columns property holds this
        /// collection yields Columns. With no match the cache stays empty, and the scan runs again
        /// on the next call.
        /// </summary>
        internal string FindOwnerPropertyName() {
            string r = propNameValue;
            MarshalByRefObject owner = this.GetOwner();

            if (Borland.Delphi.Units.System.CompareStrings(r, "") == 0 && owner != null) {
                MemberInfo[] props = Borland.Vcl.Units.TypInfo.GetPropInfos(Borland.Delphi.TObjectHelper.ClassInfo(Borland.Delphi.Units.System.GetObjectClassInfo(owner)));
                // A null property array is treated as zero properties.
                int count = props != null ? props.Length : 0;
                for (int i = 0; i < count; i++) {
                    MemberInfo prop = props[i];
                    if (TTypeInfoHelper.Kind(TPropInfoHelper.PropType(prop)) == TTypeKind.tkClass
                        && object.Equals(Borland.Vcl.Units.TypInfo.GetObjectProp(owner, prop, null), this)) {
                        propNameValue = prop.Name;
                        break;
                    }
                }
                r = propNameValue;
            }
            return r;
        }

        /// <summary>
        /// Rejects items that are not instances of the factory's instance type by calling
        /// TList.Error; only after that check does it append the item and set its owner.
        /// </summary>
        internal void AttachItem(TCollectionItem item) {
            if (!(ItemClassRef.InstanceType().IsInstanceOfType(item))) {
                TList.Error(TList.TListMetaclass.Instance, Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.RTLConsts), Strings.ResourceStrings.ResolveString(6824)), 0);
            }
            ItemList.Add(item);
            item.ownerCollection = this;
            // IDs follow attach order and are never reused: three attaches on a new collection
            // give IDs 0, 1 and 2, and detaching ID 1 leaves NextID at 3.
            item.itemId = IdCounter;
            IdCounter = IdCounter+1;
            // Naming and the cnAdded notification happen after the item is in the list, so hooks
            // see it already counted; Changed then runs Update unless an update bracket is open.
            SetItemName(item);
            Notify(item, TCollectionNotification.cnAdded);
            Changed();
            Borland.Vcl.Units.Classes.NotifyDesigner(this, item, TOperation.opInsert);
        }

        /// <summary>
        /// Sends cnExtracting while the item is still in the list; Notify has no case for it, so
        /// only subclass overrides react to it.
        /// </summary>
        internal void DetachItem(TCollectionItem item) {
            Notify(item, TCollectionNotification.cnExtracting);
            // When the item is the last entry it is deleted by index without a search; otherwise
            // Remove finds it by value.
            if (object.Equals(item, ItemList.Last())) {
                ItemList.Delete(ItemList.Count-1);
            } else {
                ItemList.Remove(item);
            }
            // The owner is cleared after removal, and the designer and Changed calls come last.
            item.ownerCollection = null;
            Borland.Vcl.Units.Classes.NotifyDesigner(this, item, TOperation.opRemove);
            Changed();
        }

        internal void SetCapacity(int value) {
            if (value != ItemList.Capacity) {
                ItemList.Capacity = value;
            }
        }

        /// <summary>
        /// The ID that the next attached item will receive.
        /// </summary>
        protected internal int NextID {
            get {
                return IdCounter;
            }
        }

        /// <summary>
        /// Reading may trigger the owner scan in FindOwnerPropertyName; writing sets the cache
        /// directly, so an explicit name takes the place of any scan.
        /// </summary>
        protected internal string PropName {
            get {
                return this.FindOwnerPropertyName();
            }
            set {
                propNameValue = value;
            }
        }

        /// <summary>
        /// Current nesting depth of BeginUpdate calls not yet matched by EndUpdate.
        /// </summary>
        protected internal int UpdateCount {
            get {
                return UpdateDepth;
            }
        }

        /// <summary>
        /// Added and Deleting are empty hooks here; Notify calls them for cnAdded and cnDeleting.
        /// </summary>
        protected internal virtual void Added(ref TCollectionItem Item) {
        }

        protected internal virtual void Deleting(TCollectionItem Item) {
        }

        /// <summary>
        /// Only cnAdded and cnDeleting are mapped to hooks; every other action, such as
        /// cnExtracting, does nothing at this level.
        /// </summary>
        protected internal virtual void Notify(TCollectionItem Item, TCollectionNotification Action) {
            switch (Action) {
                case TCollectionNotification.cnAdded:
                    Added(ref Item);
                    break;
                case TCollectionNotification.cnDeleting:
                    Deleting(Item);
                    break;
            }
        }

        /// <summary>
        /// Design-time attribute hooks: by default there are no attributes, and GetItemAttr returns
        /// the item's DisplayName whatever the attribute index is.
        /// </summary>
        protected internal virtual int GetAttrCount() {
            return 0;
        }
        /// <summary>
        /// Each explicit interface member calls the virtual method, so subclass overrides also
        /// apply when the object is used through the interface.
        /// </summary>
        int IDesignCollection.GetAttrCount() {
            return this.GetAttrCount();
        }

        protected internal virtual string GetAttr(int Index) {
            return "";
        }
        string IDesignCollection.GetAttr(int Index) {
            return this.GetAttr(Index);
        }

        protected internal virtual string GetItemAttr(int Index, int ItemIndex) {
            return this[ItemIndex].DisplayName;
        }
        string IDesignCollection.GetItemAttr(int Index, int ItemIndex) {
            return this.GetItemAttr(Index, ItemIndex);
        }

        /// <summary>
        /// Passes null rather than a specific item to Update, and skips it while UpdateDepth is
        /// above zero.
        /// </summary>
        protected internal void Changed() {
            if (UpdateDepth == 0) {
                Update(null);
            }
        }

        /// <summary>
        /// Uses an as-cast, so an entry that is not a TCollectionItem comes back as null.
        /// </summary>
        protected internal TCollectionItem GetItem(int Index) {
            return ItemList[Index] as TCollectionItem;
        }

        protected internal void SetItem(int Index, TCollectionItem Value) {
            (ItemList[Index] as TCollectionItem).Assign(Value);
        }

        /// <summary>
        /// SetItemName and Update are empty hooks here; AttachItem and Changed call them.
        /// </summary>
        protected internal virtual void SetItemName(TCollectionItem Item) {
        }

        protected internal virtual void Update(TCollectionItem Item) {
        }

        /// <summary>
        /// AssignTo, DefineProperties and GetOwner forward to TPersistentHelper unless overridden.
        /// </summary>
        protected internal virtual void AssignTo(MarshalByRefObject Dest) {
            TPersistentHelper.AssignTo(this, Dest);
        }
        void IPersistentComponent.AssignTo(MarshalByRefObject Dest) {
            this.AssignTo(Dest);
        }

        protected internal virtual void DefineProperties(TFiler Filer) {
            TPersistentHelper.DefineProperties(this, Filer);
        }
        void IPersistentComponent.DefineProperties(TFiler Filer) {
            this.DefineProperties(Filer);
        }

        protected internal virtual MarshalByRefObject GetOwner() {
            return TPersistentHelper.GetOwner(this);
        }
        MarshalByRefObject IPersistentComponent.GetOwner() {
            return this.GetOwner();
        }

        /// <summary>
        /// Disposed_ makes a second call do nothing. Setting UpdateDepth to 1 first keeps Update
        /// from running during Clear: Clear raises the depth to 2 and its EndUpdate brings it back
        /// to 1, not 0.
        /// </summary>
        public virtual void Dispose() {
            if (!Disposed_) {
                UpdateDepth = 1;

                if (ItemList != null) {
                    Clear();
                }

                Borland.Vcl.Units.Classes.NotifyDesigner(this, this, TOperation.opRemove);
                ItemList.Free();
                Disposed_ = true;
            }
        }

        public MarshalByRefObject Owner() {
            return GetOwner();
        }

        /// <summary>
        /// The factory receives this collection. The result is cast with as, so a factory that
        /// returns something other than an item gives null to Added and to the caller.
        /// </summary>
        public TCollectionItem Add() {
            var Item = ItemClassRef.CreateInstance(this) as TCollectionItem;

            Added(ref Item);

            return Item;
        }

        /// <summary>
        /// For a collection source, clearing and copying sit inside BeginUpdate/EndUpdate, so
        /// Update runs at most once, at the end and only if the depth returns to zero. The finally
        /// keeps the depth balanced if copying throws. Other sources go to
        /// TPersistentHelper.Assign.
        /// </summary>
        public virtual void Assign(MarshalByRefObject Source) {
            if (Source is TCollection) {
                BeginUpdate();
                try {
                    Clear();
                    TCollection source = (object)Source as TCollection;
                    int count = source.Count;
                    // Each source item gets a fresh item from Add, with a new ID, and then has its
                    // contents copied in by Assign.
                    for (int i = 0; i < count; i++) {
                        Add().Assign(source[i]);
                    }
                } finally {
                    EndUpdate();
                }
            } else {
                TPersistentHelper.Assign(this, Source);
            }
        }

        /// <summary>
        /// Calls nest: Begin, Begin, End, End moves the depth 1, 2, 1, 0, and only the last
        /// EndUpdate reaches Update through Changed.
        /// </summary>
        public virtual void BeginUpdate() {
            UpdateDepth = UpdateDepth + 1;
        }

        /// <summary>
        /// The loop ends only if freeing an item takes it out of ItemList. The surrounding update
        /// bracket holds back Update until EndUpdate.
        /// </summary>
        public void Clear() {
            if (ItemList.Count > 0) {
                BeginUpdate();
                try {
                    //*
                    //  Clear the list from Last to First element. Everything will be removed one by one.
                    //*
                    while (ItemList.Count > 0) {
                        (ItemList.Last() as TCollectionItem).Free();
                    }
                } finally {
                    EndUpdate();
                }
            }
        }

        /// <summary>
        /// Runs the Deleting hook before the item is freed; Index is not range-checked here and
        /// relies on the list indexer.
        /// </summary>
        public void Delete(int Index) {
            Notify(ItemList[Index] as TCollectionItem, TCollectionNotification.cnDeleting);
            (ItemList[Index] as TCollectionItem).Free();
        }

        public virtual void EndUpdate() {
            UpdateDepth = UpdateDepth - 1;
            Changed();
        }

        /// <summary>
        /// Linear search that returns the first item with a matching ID, or null when none matches;
        /// every entry must be a TCollectionItem, because the cast result is dereferenced.
        /// </summary>
        public TCollectionItem FindItemID(int ID) {
            int count = ItemList.Count;
            for (int e = 0; e < count; e++) {
                TCollectionItem a = ItemList[e] as TCollectionItem;
                if (a.ID == ID) {
                    return a;
                }
            }
            return null;
        }

        /// <summary>
        /// Makes the collection usable in foreach through TCollectionEnumerator.
        /// </summary>
        public TCollectionEnumerator GetEnumerator() {
            return new TCollectionEnumerator(this);
        }

        /// <summary>
        /// Starts with the class name. When the owner has a non-empty name path and PropName is
        /// non-empty, it returns the owner's path, a separator resource string and the property
        /// name joined together, for example the owner's path followed by the separator and
        /// Columns.
        /// </summary>
        public virtual string GetNamePath() {
            string r = ClassName((object)Borland.Delphi.Units.System.GetObjectClassInfo(this) as TCollection.TCollectionMetaclass);

            if (GetOwner() != null) {
                string b = (Borland.Delphi.Units.System.ObjectAsHelper(GetOwner(), typeof(TPersistentHelper)) as IPersistentComponent).GetNamePath();
                if (Borland.Delphi.Units.System.CompareStrings(b, "") != 0) {
                    string c = PropName;
                    if (Borland.Delphi.Units.System.CompareStrings(c, "") != 0) {
                        r = b+Strings.ResourceStrings.ResolveString(6904)+c;
                    }
                }
            }
            return r;
        }

        /// <summary>
        /// Appends through Add and then sets the item's Index, so any reordering is done by the
        /// item's Index setter.
        /// </summary>
        public TCollectionItem Insert(int Index) {
            TCollectionItem r = Add();
            r.Index = Index;
            return r;
        }

        public virtual IDesignerNotify GetRootDesigner() {
            return TPersistentHelper.GetRootDesigner(this);
        }

        /// <summary>
        /// Free, ClassType and the static class queries below forward to TObjectHelper, in the same
        /// way as in DelphiClassReference.
        /// </summary>
        public void Free() {
            Borland.Delphi.TObjectHelper.Free(this);
        }

        [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
        public Borland.Delphi.ComponentClassType ClassType() {
            return Borland.Delphi.TObjectHelper.ClassType(this);
        }

        [Borland.Delphi.TMethod(4u)]
        public static string ClassName(TCollectionMetaclass Self) {
            return Borland.Delphi.TObjectHelper.ClassName(Self);
        }

        [Borland.Delphi.TMethod(4u)]
        public static bool ClassNameIs(TCollectionMetaclass Self, [In] string Name) {
            return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        }

        [Borland.Delphi.TMethod(4u)]
        [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
        public static Borland.Delphi.ComponentClassType ClassParent(TCollectionMetaclass Self) {
            return Borland.Delphi.TObjectHelper.ClassParent(Self);
        }

        [Borland.Delphi.TMethod(4u)]
        public static Type ClassInfo(TCollectionMetaclass Self) {
            return Borland.Delphi.TObjectHelper.ClassInfo(Self);
        }

        [Borland.Delphi.TMethod(4u)]
        public static bool InheritsFrom(TCollectionMetaclass Self, Borland.Delphi.ComponentClassType AClass) {
            return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        }

        [Borland.Delphi.TMethod(4u)]
        public static MemberInfo MethodAddress(TCollectionMetaclass Self, [In] string AName) {
            return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
        }

        [Borland.Delphi.TMethod(4u)]
        public static string MethodName(TCollectionMetaclass Self, MemberInfo ACode) {
            return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
        }

        public object FieldAddress([In] string AName) {
            return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message) {
            Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }

        /// <summary>
        /// Factory used by Add to create items and by AttachItem to check item types.
        /// </summary>
        internal TCollectionItem.CollectionItemFactory ItemClassRef;

        /// <summary>
        /// Ordered storage: an item's position in this list is its index in the collection.
        /// </summary>
        internal TList ItemList;

        /// <summary>
        /// While above zero, Changed does not call Update.
        /// </summary>
        internal int UpdateDepth;

        /// <summary>
        /// Only ever grows; holds the ID for the next attached item.
        /// </summary>
        internal int IdCounter;

        /// <summary>
        /// Cached owner property name; empty means not yet found or not set.
        /// </summary>
        internal string propNameValue;

        /// <summary>
        /// Set once by Dispose to stop a second run.
        /// </summary>
        protected internal bool Disposed_;

        /// <summary>
        /// Metaclass for TCollection; unlike EEnumerationErrorMetaclass, it sets no FClassParent.
        /// </summary>
        [CLSCompliant(false)]
        [ComVisible(false)]
        public class TCollectionMetaclass : Borland.Delphi.ComponentClassType {

            /// <summary>
            /// Creates the shared Instance and then runs TCollection's static constructor, which
            /// runs the Classes unit's.
            /// </summary>
            static TCollectionMetaclass() {
                Instance = new TCollectionMetaclass();
                RuntimeHelpers.RunClassConstructor(typeof(TCollection).TypeHandle);
            }

            public TCollectionMetaclass() : base() {
                FInstanceTypeHandle = typeof(TCollection).TypeHandle;
            }

            /// <summary>
            /// Builds a new collection that uses the given item factory and returns it as object.
            /// </summary>
            public virtual object CreateInstance([Borland.Delphi.TAliasType(typeof(TCollectionItem.CollectionItemFactory))] TCollectionItem.CollectionItemFactory ItemClass) {
                object a = new TCollection(ItemClass);
                return a;
            }

            public static TCollectionMetaclass Instance;
        }
    }
}
