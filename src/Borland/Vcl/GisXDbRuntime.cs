/*
 * Manages named collections of definitions attached to a dataset, with TFieldDefs as the
 * field-definition form of the general TDefCollection. Each item that has no name is given one,
 * built from the dataset's name or from the parent definition's name, a slice of the item's class
 * name, and its one-based ID. Changes to items reach the dataset through the OnUpdate handler,
 * which by default is DoUpdate: it marks the collection stale and calls DataSet.DefChanged.
 * UpdateDefs rebuilds a stale collection by running a supplied method inside
 * BeginUpdate/EndUpdate, while a nonzero updateLevel holds back the change notices the rebuild
 * would raise. TFieldDefs adds typed access, error-raising lookup, hidden-field control, and
 * rebuilding through the dataset's InitFieldDefs.
 */
namespace Borland.Vcl
{
    /// <summary>
    /// Use TFieldDefs to access or update the field definitions of a dataset. Represents a collection of TFieldDef
    /// objects, in which each object describes a physical field in a dataset.
    /// </summary>
    /// <remarks>
    /// <para>
    /// Given an instance of a TDataSet descendant, you can use FieldDefs to access the object's collection of field
    /// definitions, and use methods of the field defs object to manage the dataset's underlying physical data structures.
    /// </para>
    /// <para>
    /// Use the Add or AddFieldDef method to build a list of field definitions before opening a dataset. After you call
    /// AddFieldDef, set the Name, DataType, and Size properties of the resulting TFieldDef object.
    /// </para>
    /// </remarks>
    [Borland.Delphi.TUnitName("Borland.Vcl.Db")]
    public partial class TFieldDefs : TDefCollection
    {
        /// <summary>
        /// Class reference type for the TFieldDefs class
        /// </summary>
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class TFieldDefsClass : TDefCollection.TDefCollectionClass
        {
            #region Field(s) corresponding to the Delphi implementation's class vars

            /// <summary>
            /// Shared class reference for TFieldDefs, set up once by the static constructor. It is
            /// a separate field from the inherited Prototype, so each level of the hierarchy keeps
            /// its own instance.
            /// </summary>
            public static TFieldDefsClass Prototype3;

            #endregion

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public TFieldDefsClass() : base()
            {
                FInstanceTypeHandle = typeof(TFieldDefs).TypeHandle;
                // Links to the parent class reference; reading TDefCollectionClass.Prototype
                // triggers that class's static constructor first if it has not yet run.
                FClassParent = TDefCollection.TDefCollectionClass.Prototype;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static TFieldDefsClass()
            {
                Prototype3 = new TFieldDefsClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TFieldDefs).TypeHandle);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public virtual object Create(System.MarshalByRefObject AOwner)
            {
                object Result = default(object);

                // Note that this factory takes only an owner, while the TFieldDefs constructor
                // that builds the collection comes from the partial class.
                Result = new TFieldDefs(AOwner);
                return Result;
            }
        }

        #region Private fields

        /// <summary>
        /// Field definition that owns this collection when the definitions are nested; it is only
        /// read here, through ParentDef.
        /// </summary>
        internal TFieldDef parentDef;

        /// <summary>
        /// Backs HiddenFields; write it through SetHiddenFields so that the collection is also
        /// marked stale.
        /// </summary>
        internal bool hiddenFieldsFlag;
        #endregion

        #region Instance methods

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal TFieldDef GetItem2(int Index)
        {
            TFieldDef Result = default(TFieldDef);

            // The `as` cast gives null rather than throwing when the item at Index is not a
            // TFieldDef.
            Result = (object)base[Index] as TFieldDef;
            return Result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void SetItem2(int Index, TFieldDef Value)
        {
            // Stores Value through the base indexer; whatever replacement or notification happens
            // is the base collection's.
            base[Index] = Value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void SetHiddenFields(bool Value)
        {
            hiddenFieldsFlag = Value;
            // Changing the hidden-field setting makes the current list out of date, so clearing
            // Updated makes the next Update call rebuild it through UpdateDefs.
            Updated = false;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal void FieldDefUpdate(object Sender)
        {
            // DoUpdate may do nothing while updateLevel is nonzero, but the dataset's FieldDefList
            // is marked stale in every case.
            DoUpdate(Sender);
            DataSet.FieldDefList.Updated = false;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal void ChildDefUpdate(object Sender)
        {
            // Notifies only when the dataset's top-level FieldDefs is neither inside a BeginUpdate
            // block nor inside an UpdateDefs rebuild. This stops nested definitions from
            // triggering a notice on every change during a batch.
            if ((DataSet.FieldDefs.UpdateCount == 0) && ((DataSet.FieldDefs).updateLevel == 0))
            {
                DoUpdate(Sender);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override void SetItemName(TCollectionItem AItem)
        {
            // When the dataset itself owns the collection, default naming from the dataset's name
            // applies. Otherwise the owner is taken to be a parent TFieldDef, and nested items are
            // named after it.
            if (System.Object.Equals(GetOwner(), DataSet))
            {
                base.SetItemName(AItem);
            }
            else
            {
                TNamedItem FieldDef = (object)AItem as TNamedItem;
                // Only items with an empty name are renamed, so names that were set explicitly are
                // kept.
                if (Borland.Delphi.Units.System.CompareStrings(FieldDef.Name, "") == 0)
                {
                    // IDs count from 0, so the suffix counts from 1; an item with ID 2 gets the
                    // suffix "3".
                    int ItemNumber = FieldDef.ID + 1;
                    string NumberText = System.Convert.ToString(ItemNumber);
                    // The name is the parent definition's name, then the CopyStringPart slice of
                    // the item's class name, then the number text.
                    FieldDef.Name = string.Concat(((object)GetOwner() as TFieldDef).Name, Borland.Delphi.Units.System.CopyStringPart(TCollectionItem.ClassName((object)Borland.Delphi.Units.System.GetObjectClassInfo(FieldDef) as TNamedItem.NamedItemFactory), 2, 5), NumberText);
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TFieldDef AddFieldDef()
        {
            TFieldDef Result = default(TFieldDef);

            // Uses the collection's own Add, which builds an item of the item class given at
            // construction, and casts the result to TFieldDef; the cast gives null if that class
            // is not a TFieldDef.
            Result = (object)Add() as TFieldDef;
            return Result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        new public TFieldDef Find([System.Runtime.InteropServices.In()] string Name)
        {
            TFieldDef Result = default(TFieldDef);

            // Unlike TDefCollection.Find, which only returns null, a missing name is reported
            // through DatabaseErrorFmt. The message comes from a resource string loaded by number
            // and is formatted with Name; the dataset is passed as context.
            Result = (object)base.Find(Name) as TFieldDef;
            if (Result == null)
                Borland.Vcl.Units.Db.DatabaseErrorFmt(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.DBConsts), global::Strings.ResourceStrings.ResolveString(18400)), new object[] { Name }, DataSet);

            return Result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Update()
        {
            // Marks the dataset's field list stale first. If this collection is already Updated,
            // UpdateDefs skips the rebuild, but the field list is still marked.
            DataSet.FieldDefList.Updated = false;
            // Rebuilds the definitions by having the dataset run InitFieldDefs inside UpdateDefs;
            // this happens only when Updated is false.
            UpdateDefs(new TDefUpdateMethod(DataSet.InitFieldDefs));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        new public void Add([System.Runtime.InteropServices.In()] string Name, TFieldType DataType, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Size, [System.Runtime.InteropServices.DefaultParameterValue(false)] bool Required)
        {
            TFieldDef TheField = default(TFieldDef);

            // An empty Name is reported through DatabaseError before any item is created.
            if (Borland.Delphi.Units.System.CompareStrings(Name, "") == 0)
                Borland.Vcl.Units.Db.DatabaseError(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.DBConsts), global::Strings.ResourceStrings.ResolveString(18474)), DataSet);

            // Wraps the add and all property assignments in one BeginUpdate/EndUpdate pair, so the
            // four setter changes are batched together.
            BeginUpdate();
            try
            {
                TheField = AddFieldDef();
                try
                {
                    TheField.Name = Name;
                    TheField.DataType = DataType;
                    TheField.Size = Size;
                    TheField.Required = Required;
                }
                catch (System.Exception FreeExceptVar)
                {
                    // Records the exception as the current exception object before the half-built
                    // definition is freed, and the exception is then rethrown unchanged.
                    Borland.Delphi.Units.System.ExceptionObject = FreeExceptVar;
                    // Frees the new definition so that an item with only some properties set does
                    // not stay in the collection.
                    TheField.Free();
                    throw;
                }

            }
            finally
            {
                // EndUpdate runs whether or not the add succeeded, keeping BeginUpdate and
                // EndUpdate balanced.
                EndUpdate();
            }
        }

        /// <summary>
        /// Set Hiddenfields to True to make hidden fields accessible through the FieldDefs list.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public bool HiddenFields
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                bool Result = default(bool);

                Result = hiddenFieldsFlag;
                return Result;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                // Goes through SetHiddenFields rather than writing the field directly, so the
                // collection is also marked stale.
                SetHiddenFields(value);
            }
        }

        /// <summary>
        /// Provides access to the field definitions in the collection.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("Items")]
        [System.ComponentModel.Browsable(false)]
        new public TFieldDef this[int Index]
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                TFieldDef Result = default(TFieldDef);

                // Hides the base indexer with a TFieldDef-typed one; a value of another item type
                // reads back as null.
                Result = GetItem2(Index);
                return Result;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                SetItem2(Index, value);
            }
        }

        /// <summary>
        /// Returns the parent data set field definition.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public TFieldDef ParentDef
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                TFieldDef Result = default(TFieldDef);

                // Read-only here; parentDef is never assigned in this code.
                Result = parentDef;
                return Result;
            }
        }
        #endregion

        #region Initialization code

        /// <summary>
        /// Initialization code for the TFieldDefs class
        /// </summary>
        #pragma warning disable 414
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static TFieldDefs()
        {
            // Runs the Db unit initializer before TFieldDefs is first used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Db).TypeHandle);
        }
        #pragma warning restore 414
        #endregion
    }

    /// <summary>
    /// Ancestor class for defs.
    /// </summary>
    [Borland.Delphi.TUnitName("Borland.Vcl.Db")]
    public class TDefCollection : TOwnedCollection
    {
        /// <summary>
        /// Class reference type for the TDefCollection class
        /// </summary>
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class TDefCollectionClass : TOwnedCollection.OwnedCollectionFactory
        {
            #region Field(s) corresponding to the Delphi implementation's class vars

            /// <summary>
            /// Shared class reference for TDefCollection, set up once by the static constructor.
            /// </summary>
            public static TDefCollectionClass Prototype;

            #endregion

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public TDefCollectionClass() : base()
            {
                FInstanceTypeHandle = typeof(TDefCollection).TypeHandle;
                // Links to the owned-collection parent class reference; reading Instance127
                // triggers that class's static constructor if needed.
                FClassParent = TOwnedCollection.OwnedCollectionFactory.Instance127;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static TDefCollectionClass()
            {
                Prototype = new TDefCollectionClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDefCollection).TypeHandle);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public virtual object Create(TDataSet ADataSet, System.MarshalByRefObject AOwner, [Borland.Delphi.TAliasType(typeof(TCollectionItem.CollectionItemFactory))] TCollectionItem.CollectionItemFactory AClass)
            {
                object Result = default(object);

                // Passes the dataset, owner and item class straight to the TDefCollection
                // constructor.
                Result = new TDefCollection(ADataSet, AOwner, AClass);
                return Result;
            }
        }

        #region Instance methods

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal void DoUpdate(object Sender)
        {
            // While an UpdateDefs rebuild is running, updateLevel is above zero and change notices
            // are dropped. Otherwise the collection is marked stale and the dataset is told which
            // collection changed.
            if (updateLevel == 0)
            {
                Updated = false;
                DataSet.DefChanged(this);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override void SetItemName(TCollectionItem AItem)
        {
            TNamedItem FieldDef = (object)AItem as TNamedItem;
            // Names an item only when its name is empty and a dataset is present; with no dataset,
            // empty names stay empty.
            if ((Borland.Delphi.Units.System.CompareStrings(FieldDef.Name, "") == 0) && (DataSet != null))
            {
                int ItemNumber = FieldDef.ID + 1;
                string NumberText = System.Convert.ToString(ItemNumber);
                // For example, an item with ID 0 gets a name made of the dataset's name, the slice
                // of its class name, and "1".
                FieldDef.Name = string.Concat(DataSet.get_Name(), Borland.Delphi.Units.System.CopyStringPart(TCollectionItem.ClassName((object)Borland.Delphi.Units.System.GetObjectClassInfo(FieldDef) as TNamedItem.NamedItemFactory), 2, 5), NumberText);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override void Update(TCollectionItem AItem)
        {
            // Item changes are not forwarded while the dataset has csLoading set, so loading does
            // not mark definitions stale for each item.
            if ((DataSet != null) && ((TComponentHelper.get_ComponentState(DataSet) & TComponentState.csLoading) == 0))
                this.get_OnUpdate()(AItem);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal void UpdateDefs(TDefUpdateMethod AMethod)
        {
            // Does nothing if the collection is already Updated; callers force a rebuild by
            // clearing Updated first.
            if (!Updated)
            {
                // Increments updateLevel before BeginUpdate so that DoUpdate calls raised while
                // AMethod fills the collection are held back.
                updateLevel++;
                BeginUpdate();
                try
                {
                    AMethod();
                }
                finally
                {
                    // EndUpdate runs before the decrement, so any DoUpdate it leads to still sees
                    // a nonzero updateLevel.
                    EndUpdate();
                    updateLevel--;
                }

                // Set only after the finally block, so if AMethod throws, Updated stays false and
                // the next call tries again.
                Updated = true;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        protected internal TNotifyEvent get_OnUpdate()
        {
            // Synchronized: for an instance method this locks on the collection itself, so reads
            // and writes of the handler do not overlap.
            TNotifyEvent Result = default(TNotifyEvent);

            Result = updateHandler;
            return Result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        protected internal void set_OnUpdate(TNotifyEvent Value)
        {
            updateHandler = Value;
        }

        /// <summary>
        /// Adding a handler replaces the stored one rather than chaining it, and removing clears it
        /// whatever value is given.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        protected internal event TNotifyEvent OnUpdate
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                set_OnUpdate(value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                set_OnUpdate(null);
            }
        }
        #endregion

        #region Private fields

        /// <summary>
        /// Dataset these definitions belong to, fixed at construction; it may be null, which
        /// SetItemName and Update check for.
        /// </summary>
        internal TDataSet dataSet;

        /// <summary>
        /// Backs Updated: true after a successful UpdateDefs, and cleared by DoUpdate,
        /// SetHiddenFields and the Update methods.
        /// </summary>
        internal bool isUpdated;

        /// <summary>
        /// Single handler called by Update; the constructor sets it to DoUpdate.
        /// </summary>
        internal Borland.Vcl.TNotifyEvent updateHandler;

        /// <summary>
        /// Number of UpdateDefs rebuilds currently running on this collection; DoUpdate and
        /// TFieldDefs.ChildDefUpdate check it for zero.
        /// </summary>
        internal int updateLevel;
        #endregion

        #region Constructors

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TDefCollection(TDataSet ADataSet, System.MarshalByRefObject AOwner, [Borland.Delphi.TAliasType(typeof(TCollectionItem.CollectionItemFactory))] TCollectionItem.CollectionItemFactory AClass) : base(AOwner, AClass)
        {
            dataSet = ADataSet;
            // Installs DoUpdate as the default change handler, so item updates mark the collection
            // stale and notify the dataset.
            updateHandler = new TNotifyEvent(DoUpdate);
        }
        #endregion

        #region Instance methods

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TNamedItem Find([System.Runtime.InteropServices.In()] string AName)
        {
            TNamedItem Result = default(TNamedItem);

            int Index = IndexOf(AName);
            // Returns null for a missing name instead of raising an error; TFieldDefs.Find adds
            // the error.
            if (Index < 0)
            {
                Result = null;
            }
            else
            {
                Result = (object)this[Index] as TNamedItem;
            }

            return Result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void GetItemNames(TStrings List)
        {
            // Batches changes to the target list and clears it, so List ends up holding only this
            // collection's names.
            List.BeginUpdate();
            try
            {
                List.Clear();
                int LastIndex = Count - 1;
                for (int i = 0; i <= LastIndex; i++)
                {
                    TNamedItem FieldDef = (object)this[i] as TNamedItem;
                    // Items with empty names are left out, so List can hold fewer entries than
                    // Count.
                    if (Borland.Delphi.Units.System.CompareStrings(FieldDef.Name, "") != 0)
                        List.Add(FieldDef.Name);
                }
            }
            finally
            {
                // In finally, so the target list's update count is restored even if a read or Add
                // throws.
                List.EndUpdate();
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int IndexOf([System.Runtime.InteropServices.In()] string AName)
        {
            // Linear scan that returns the first match; an empty collection gives -1.
            int LastIndex = Count - 1;
            for (int i = 0; i <= LastIndex; i++)
            {
                // Uses SysUtils CompareText, so names are compared without regard to case: "Name"
                // matches "NAME".
                if (Borland.Vcl.Units.SysUtils.CompareText(((object)this[i] as TNamedItem).Name, AName) == 0)
                {
                    return i;
                }
            }

            return -1;
        }
        [System.ComponentModel.Browsable(false)]
        public TDataSet DataSet
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                TDataSet Result = default(TDataSet);

                // Returns the dataset passed to the constructor.
                Result = dataSet;
                return Result;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public bool Updated
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                bool Result = default(bool);

                Result = isUpdated;
                return Result;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                // A plain flag with no side effects; setting it to true skips the next UpdateDefs
                // rebuild.
                isUpdated = value;
            }
        }
        #endregion

        #region Initialization code

        /// <summary>
        /// Initialization code for the TDefCollection class
        /// </summary>
        #pragma warning disable 414
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static TDefCollection()
        {
            // Runs the Db unit initializer before TDefCollection is first used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Db).TypeHandle);
        }
        #pragma warning restore 414
        #endregion
    }
}
