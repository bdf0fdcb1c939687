using Borland.Delphi;
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.ComponentModel;

namespace Borland.Data
{
    /// <summary>
    /// Abstract row storage that adds row navigation, editing and change tracking on top of
    /// TDBXDefaultRowStorage.
    /// </summary>
    [TUnitName("Borland.Data.DBXTableStorage")]
    public abstract class TDBXTableStorage : TDBXDefaultRowStorage
    {
        public abstract void BeforeFirst();
        public abstract bool Next();
        public abstract void NewRow();
        public abstract void InsertRow();
        public abstract void CopyFrom([In] TDBXTableStorage Source);
        public abstract void Close();
        public abstract void Clear();
        public abstract void DeleteRow();
        public abstract bool FindStringKey([In] int Ordinal, [In] string Value);
        public abstract void AcceptChanges();
        public abstract TDBXTableStorage GetCurrentRows([In] string OrderByColumnName);
        /// <summary>
        /// abstract override makes the base class's SetColumns abstract again here, so every
        /// concrete storage has to supply its own.
        /// </summary>
        protected internal abstract override void SetColumns([In] TDBXColumnDescriptor[] Columns);
        protected internal abstract object GetStorage();
        protected internal abstract object GetCommand();
        protected internal abstract void SetHiddenColumn([In] string ColumnName);
        /// <summary>
        /// The deleted, inserted and modified sets are each returned as a TDBXTableStorage, so the
        /// same navigation and lookup members work on them.
        /// </summary>
        protected internal abstract TDBXTableStorage GetDeletedRows();
        protected internal abstract TDBXTableStorage GetInsertedRows();
        protected internal abstract TDBXTableStorage GetModifiedRows();
        [Browsable(false)]
        public object Storage
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetStorage();
            }
        }
        [Browsable(false)]
        public object Command
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetCommand();
            }
        }
        /// <summary>
        /// This property has a setter only, so the hidden column can be assigned but not read back
        /// through it.
        /// </summary>
        [Browsable(false)]
        public string HiddenColumn
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            [param: In]
            set
            {
                this.SetHiddenColumn(value);
            }
        }
        [Browsable(false)]
        public TDBXTableStorage DeletedRows
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetDeletedRows();
            }
        }
        [Browsable(false)]
        public TDBXTableStorage InsertedRows
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetInsertedRows();
            }
        }
        [Browsable(false)]
        public TDBXTableStorage ModifiedRows
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetModifiedRows();
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        static TDBXTableStorage()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXTableStorage).TypeHandle);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TDBXTableStorage()
        {
        }
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class TableStorageClass : TDBXDefaultRowStorage.DefaultRowStorageFactory
        {
            public static TableStorageClass StorageClassInstance;
            [MethodImpl(MethodImplOptions.NoInlining)]
            public TableStorageClass()
            {
                this.FInstanceTypeHandle = typeof(TDBXTableStorage).TypeHandle;
                // Records the base storage's descriptor as this descriptor's parent, linking the
                // table storage to its base class at runtime.
                this.FClassParent = TDBXDefaultRowStorage.DefaultRowStorageFactory.Instance;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            static TableStorageClass()
            {
                // The shared instance is created before the outer class's static initialization is
                // forced to run.
                TableStorageClass.StorageClassInstance = new TableStorageClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDBXTableStorage).TypeHandle);
            }
            /// <summary>
            /// Always returns null because TDBXTableStorage is abstract. The method is virtual so a
            /// concrete storage's descriptor can override it.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object CreateInstance()
            {
                return null;
            }
        }
    }
}
