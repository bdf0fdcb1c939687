namespace Borland.Vcl
{
  using System;
  using System.ComponentModel;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using Borland.Delphi;
  
  #region (Declarations) Types
  #region TFlatList (Borland.Vcl.Db.TFlatList)
    [TUnitName("Borland.Vcl.Db")]
    public abstract class TFlatList : TStringList
    {
        #region External
        [CLSCompliant(false), ComVisible(false)]
        public class FlatListFactory : Borland.Vcl.TStringList.li
        {
            #region Fields
            public static Borland.Vcl.TFlatList.FlatListFactory Instance;
            #endregion
            
            #region Methods
            [MethodImpl(MethodImplOptions.NoInlining)]
            public FlatListFactory() : 
                    base()
            {
                this.FInstanceTypeHandle = typeof(Borland.Vcl.TFlatList).TypeHandle;
                this.FClassParent = Borland.Vcl.TStringList.li.cpo;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            static FlatListFactory()
            {
                Instance = new Borland.Vcl.TFlatList.FlatListFactory();
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.TFlatList).TypeHandle);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object CreateInstance(Borland.Vcl.TDataSet ADataSet)
            {
                System.Object result;
                // TFlatList is abstract, so the base factory produces no instance.
                result = null;
                return result;
            }
            #endregion
        }
        #endregion
        
        #region Fields
        internal Borland.Vcl.TDataSet OwnerDataSet;
        internal bool IsLocked;
        internal bool IsUpdated;
        #endregion
        
        #region Properties
        [Browsable(false)]
        public TDataSet DataSet
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return OwnerDataSet; }
        }
        
        protected internal bool Updated
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return GetUpdated(); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.IsUpdated = value; }
        }
        
        protected internal bool Locked
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.IsLocked; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.IsLocked = value; }
        }
        #endregion
        
        #region Methods
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TFlatList(TDataSet ADataSet) : 
                base()
        {
            this.OwnerDataSet = ADataSet;
            // Every change to the list passes through ListChanging, so outside edits fail while
            // the list is locked.
            this.set_OnChanging(new Borland.Vcl.TNotifyEvent(this.ListChanging));
            // The list starts locked and empty; only Update unlocks it while it rebuilds.
            this.IsLocked = true;
        }

        protected internal abstract void UpdateList();

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void ListChanging(object Sender)
        {
            // Changes made by Update pass because it clears Locked for the rebuild.
            if (this.Locked)
            {
                Borland.Vcl.Units.Db.DatabaseError(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.RTLConsts), Strings.ResourceStrings.ResolveString(19108)), this.DataSet);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal object FindItem([In] string Name, bool MustExist)
        {
            // Refreshing before the search keeps name lookup in step with the dataset's
            // definitions.
            if (!this.Updated)
            {
                this.Update();
            }
            int i;
            i = this.IndexOf(Name);
            if (i > -1)
            {
                return this.GetObject(i);
            }
            else
            {
                // When MustExist is true, a missing name raises a database error naming it.
                // Otherwise the result is null.
                if (MustExist)
                {
                    Borland.Vcl.Units.Db.DatabaseErrorFmt(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.DBConsts), Strings.ResourceStrings.ResolveString(19190)), new object[] {Name}, this.DataSet);
                }
                return null;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Update()
        {
            if (!this.Updated)
            {
                // Unlock before Clear and UpdateList, since both change the list and ListChanging
                // would reject them.
                this.Locked = false;
                this.BeginUpdate();
                try
                {
                    this.Clear();
                    this.UpdateList();
                    // Set only after a rebuild that completes. If UpdateList throws, the flag
                    // stays false and the next access rebuilds again.
                    this.IsUpdated = true;
                }
                finally
                {
                    this.EndUpdate();
                    // Relocks even on failure, so outside edits stay rejected.
                    this.Locked = true;
                }
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override int GetCount()
        {
            // Refreshes first, so Count always reflects the current definitions.
            if (!this.Updated)
            {
                this.Update();
            }
            return base.GetCount();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual bool GetUpdated()
        {
            return this.IsUpdated;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        static TFlatList()
        {
            // Runs the Db unit's class constructor before this list is used.
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Db).TypeHandle);
        }
        #endregion
    }
    #endregion
    
  #region TFieldDefList (Borland.Vcl.Db.TFieldDefList)
    [TUnitName("Borland.Vcl.Db")]
    public class TFieldDefList : TFlatList
    {
        #region External
        [CLSCompliant(false), ComVisible(false)]
        public class FieldDefListFactory : Borland.Vcl.TFlatList.FlatListFactory
        {
            #region Fields
            public static Borland.Vcl.TFieldDefList.FieldDefListFactory Instance163;
            #endregion
            
            #region Methods
            [MethodImpl(MethodImplOptions.NoInlining)]
            public FieldDefListFactory() : 
                    base()
            {
                this.FInstanceTypeHandle = typeof(Borland.Vcl.TFieldDefList).TypeHandle;
                this.FClassParent = Borland.Vcl.TFlatList.FlatListFactory.Instance;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            static FieldDefListFactory()
            {
                Instance163 = new Borland.Vcl.TFieldDefList.FieldDefListFactory();
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.TFieldDefList).TypeHandle);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override object CreateInstance(Borland.Vcl.TDataSet ADataSet)
            {
                System.Object result;
                TFieldDefList Obj;
                Obj = new Borland.Vcl.TFieldDefList(ADataSet);
                result = Obj;
                return result;
            }
            #endregion
        }
        #endregion
        
        #region Properties
        [Browsable(false), IndexerName("FieldDefs")]
        public TFieldDef this[int Index]
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return GetFieldDefAt(Index); }
        }
        #endregion
        
        #region Methods
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TFieldDef FieldByName([In] string Name)
        {
            System.Object result;
            // Raises on an unknown name instead of returning null.
            result = this.FindItem(Name, true) as TFieldDef;
            return result as TFieldDef;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TFieldDef Find([In] string Name)
        {
            System.Object result;
            // Returns null for an unknown name.
            result = this.FindItem(Name, false) as TFieldDef;
            return result as TFieldDef;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal TFieldDef GetFieldDefAt(int a)
        {
            // Refreshes before indexing, so Index refers to the rebuilt flat order.
            if (!this.Updated)
            {
                this.Update();
            }
            System.Object result;
            result = this.get_Objects(a) as TFieldDef;
            return result as TFieldDef;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TFieldDefList(TDataSet ADataSet) : 
                base(ADataSet)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override bool GetUpdated()
        {
            System.Boolean result;
            // The list is stale whenever the dataset's FieldDefs are not updated, even after the
            // list's own rebuild.
            if (this.IsUpdated && DataSet.FieldDefs.Updated)
            {
                result = true;
            }
            else
            {
                result = false;
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void UpdateList()
        {
            // FieldDefs are refreshed only on an active dataset; otherwise the current definitions
            // are listed as they stand.
            if (DataSet.Active)
            {
                DataSet.FieldDefs.Update();
            }
            TFieldDefList.AddFieldDefs(this, "", DataSet.FieldDefs);
            return ;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        static TFieldDefList()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Db).TypeHandle);
        }
        
        /// <summary>
        /// Flattens the definitions in c into a, each under b plus its own name, recursing into
        /// children. For an ADT "Addr" with child "City" the entries are "Addr" and "Addr.City". An
        /// array "Phones" of Size 3 adds "Phones", then "Phones_Element_0" to "Phones_Element_2".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void AddFieldDefs([In] TFieldDefList a, [In] string b, [In] TFieldDefs c)
        {
            const int t = 0;
            TFieldDef d;
            TFieldDef e;
            int j;
            int k;
            int l;
            int n;
            string o;
            int p;
            int q;
            string r;
            object[] s;
            
            // The loop runs once per definition, and not at all when c is empty.
            j = c.Count - 1;
            p = t;
            if (j >= p)
            {
                j++;
                do
                {
                    d = c[p];
                    o = b + d.Name;
                    a.AddObject(o, d);
                    if (d.HasChildDefs())
                    {
                        if (d.DataType == TFieldType.ftArray)
                        {
                            // Every element entry points at the same child definition, the array's
                            // first child def.
                            e = d.ChildDefs[0];
                            l = d.Size;
                            n = 0;
                            k = l - 1;
                            q = n;
                            // A Size of zero or less lists the array name alone, with no elements.
                            if (k >= q)
                            {
                                k++;
                                do
                                {
                                    s = new object[]{o, n};
                                    r = Borland.Vcl.Units.SysUtils.Format("%s_Element_%d", s);
                                    a.AddObject(r, e);
                                    if (e.DataType == TFieldType.ftADT)
                                    {
                                        // Fields of an ADT element are listed as, for example,
                                        // "Phones_Element_1_Street".
                                        TFieldDefList.AddFieldDefs(a, r + "_", e.ChildDefs);
                                    }
                                    n++;
                                }
                                while (!(n == k));
                            }
                        }
                        else
                        {
                            // Children of an unnamed field are listed under their own names alone,
                            // with no prefix.
                            if ((d.Attributes & TFieldAttributes.faUnNamed) != 0)
                            {
                                TFieldDefList.AddFieldDefs(a, "", d.ChildDefs);
                            }
                            else
                            {
                                // Named parents give their children the parent's full name and a
                                // dot as prefix.
                                TFieldDefList.AddFieldDefs(a, b + d.Name + ".", d.ChildDefs);
                            }
                        }
                    }
                    p++;
                }
                while (!(p == j));
            }
            return ;
        }
        #endregion
    }
    #endregion
  #endregion
}
