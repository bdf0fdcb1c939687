namespace Borland.Data {
using Borland.Delphi;
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Command that answers metadata requests. Text names a collection fetched from MetaDataProvider,
/// and results come back through a table-storage reader. Row-set size, blob size, prepare, open,
/// close and update do nothing here.
/// </summary>
[TUnitName("Borland.Data.DBXMetaDataCommand")]
public class TDBXMetaDataCommand : Borland.Data.TDBXCommand {
    internal Borland.Data.TDBXCommand InnerCommand;
    internal Borland.Data.TDBXMetaDataReader MetaDataProvider;
    
    
    /// <exclude/>
    public TDBXMetaDataCommand(TDBXContext DBXContext, TDBXCommand MorphicCommand, TDBXMetaDataReader Provider) : base(DBXContext) {
        // Only the provider is stored. InnerCommand stays null until a query returns a stored
        // collection.
        this.MetaDataProvider = Provider;
    }
    
    /// <exclude/>
    public override void Dispose() {
        // The Disposed_ flag makes a second Dispose do nothing.
        if (!this.Disposed_) {
            // FreeAndNil takes an object by ref, so the field goes through a local and is written
            // back, null after the call.
            object o = this.InnerCommand;
            Borland.Vcl.Units.SysUtils.FreeAndNil(ref o);
            this.InnerCommand = o as TDBXCommand;
            base.Dispose();
            
            this.Disposed_ = true;
        }
    }
    
    /// <exclude/>
    protected internal override void SetRowSetSize(long RowSetSize) {
    }
    
    /// <exclude/>
    protected internal override void SetMaxBlobSize(long MaxBlobSize) {
    }
    
    /// <exclude/>
    protected internal override long GetRowsAffected() {
        // Always 0, because metadata queries report no affected rows.
        return default(long);
    }
    
    /// <exclude/>
    protected internal override TDBXReader DerivedGetNextReader() {
        // Always null, so there is never a second result set.
        return default(TDBXReader);
    }
    
    /// <exclude/>
    protected internal override void DerivedOpen() {
    }
    
    /// <exclude/>
    protected internal override void DerivedClose() {
    }
    
    /// <exclude/>
    protected internal override void DerivedPrepare() {
    }
    
    /// <exclude/>
    protected internal override TDBXReader DerivedExecuteQuery() {
        TDBXReader Result = default(TDBXReader);
        object FTableStorage = null;
        object FilteredRowStorage = null;
        // A null result falls back to an empty cursor built by CreateColumnsStorage from the same
        // provider.
        FTableStorage = this.MetaDataProvider.FetchCollection(this.Text);
        if (FTableStorage == null) {
            FTableStorage = this.CreateColumnsStorage();
        }
        else {
            // Keeps the storage's command so that Dispose frees it with this command. If that
            // command is not a TDBXCommand, InnerCommand becomes null.
            this.InnerCommand = ((TDBXTableStorage) FTableStorage).Command as TDBXCommand;
        }
        // The row adapter and the reader share one storage, so values read by ordinal come from
        // the reader's current row.
        FilteredRowStorage = new RowStorageAdapters.StorageBackedRow(this.FDBXContext, (TDBXTableStorage) FTableStorage);
        Result = new TableReaders.TableStorageReader(this.FDBXContext, (RowStorageAdapters.StorageBackedRow) FilteredRowStorage, (TDBXTableStorage) FTableStorage);
        return Result;
    }
    
    /// <exclude/>
    protected internal override void DerivedExecuteUpdate() {
    }
    
    /// <exclude/>
    internal TDBXTableStorage CreateColumnsStorage() {
        TDBXTableStorage Result = default(TDBXTableStorage);
        TDBXColumnDescriptor[] ColumnDescriptors = default(TDBXColumnDescriptor[]);
        {
            // Always yields 12 slots. ColumnDescriptors is null at this point, so nothing is
            // copied and every slot is filled below.
            TDBXColumnDescriptor[] tmp2 = new TDBXColumnDescriptor[12];
            int tmp3 = ColumnDescriptors == null ? 0 : ColumnDescriptors.Length;
            if (tmp3 > 12) {
                tmp3 = 12;
            }
            if (tmp3 > 0) {
                System.Array.Copy(ColumnDescriptors, 0, tmp2, 0, tmp3);
            }
            ColumnDescriptors = tmp2;
        }
        // Slots are assigned out of order, with 2 set after 3 and 4. The array index, not the
        // statement order, decides each column's ordinal.
        ColumnDescriptors[0] = new TDBXColumnDescriptor(Strings.ResourceStrings.ResolveString(86804), 26, 2);
        ColumnDescriptors[1] = new TDBXColumnDescriptor(Strings.ResourceStrings.ResolveString(86826), 26, 2);
        ColumnDescriptors[3] = new TDBXColumnDescriptor(Strings.ResourceStrings.ResolveString(86866), 4, 1);
        ColumnDescriptors[4] = new TDBXColumnDescriptor(Strings.ResourceStrings.ResolveString(86910), 4, 1);
        ColumnDescriptors[2] = new TDBXColumnDescriptor(Strings.ResourceStrings.ResolveString(86966), 6, 4);
        ColumnDescriptors[5] = new TDBXColumnDescriptor(Strings.ResourceStrings.ResolveString(86992), 4, 1);
        ColumnDescriptors[6] = new TDBXColumnDescriptor(Strings.ResourceStrings.ResolveString(87032), 26, 20);
        ColumnDescriptors[7] = new TDBXColumnDescriptor(Strings.ResourceStrings.ResolveString(87064), 26, 20);
        ColumnDescriptors[8] = new TDBXColumnDescriptor(Strings.ResourceStrings.ResolveString(87090), 26, 2);
        ColumnDescriptors[9] = new TDBXColumnDescriptor(Strings.ResourceStrings.ResolveString(87116), 26, 2);
        ColumnDescriptors[10] = new TDBXColumnDescriptor(Strings.ResourceStrings.ResolveString(87142), 4, 1);
        ColumnDescriptors[11] = new TDBXColumnDescriptor(Strings.ResourceStrings.ResolveString(87202), 4, 1);
        // The cursor receives the descriptors along with the provider and its Context.
        Result = new MetaDataReaders.DriverMetaDataCursor(ColumnDescriptors, this.MetaDataProvider, this.MetaDataProvider.Context);
        return Result;
    }

    static TDBXMetaDataCommand() {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXMetaDataCommand).TypeHandle);
    }

    /// <exclude/>
    [ComVisible(false), CLSCompliant(false)]
    public class MetaDataCommandFactory : Borland.Data.TDBXCommand.CommandClass {
        public static MetaDataCommandFactory Instance73;
        /// <exclude/>
        public MetaDataCommandFactory() : base() {
            this.FInstanceTypeHandle = typeof(TDBXMetaDataCommand).TypeHandle;
            // Links this factory to the base command class factory, which serves class-parent
            // lookups.
            this.FClassParent = Borland.Data.TDBXCommand.CommandClass.Instance;
        }
        
        static MetaDataCommandFactory() {
            // Instance73 is set before the command type's static constructor runs.
            Instance73 = new MetaDataCommandFactory();
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.TDBXMetaDataCommand).TypeHandle);
        }
        
        /// <exclude/>
        public virtual object CreateInstance(
            TDBXContext DBXContext,
            TDBXCommand MorphicCommand,
            TDBXMetaDataReader Provider
        ) {
            object Result;
            Result = new TDBXMetaDataCommand(DBXContext,MorphicCommand,Provider);
            return Result;
        }
    }
}
}

namespace RowStorageAdapters {
using Borland.Delphi;
using Borland.Data;
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Row adapter that reads each typed value from Storage at the Ordinal of the requested value type.
/// </summary>
internal class StorageBackedRow : Borland.Data.TDBXRowEx {
    internal Borland.Data.TDBXRowStorage Storage;
    
    
    /// <exclude/>
    protected internal StorageBackedRow(Borland.Data.TDBXContext DBXContext, Borland.Data.TDBXRowStorage RowStorage) : base(DBXContext) {
        this.Storage = RowStorage;
    }
    
    /// <exclude/>
    protected internal override void GetWideString(Borland.Data.TDBXWideStringValue Value, ref System.Text.StringBuilder Data, ref LongBool IsNull) {
        int tmp1 = 0;
        TDBXValueType tmp2 = Value.ValueType;
        tmp1 = tmp2.Ordinal;
        int Ordinal = tmp1;
        // LongBool uses -1 for true and 0 for false. For wide strings a null column leaves Data
        // untouched.
        IsNull = (LongBool)(!this.Storage.IsNull(Ordinal) ? 0 : -1);
        if ((int) IsNull == 0) {
            TDBXPlatform.CopyWideStringToBuilder(this.Storage.GetString(Ordinal), ref Data);
        }
    }
    
    /// <exclude/>
    protected internal override void GetBoolean(Borland.Data.TDBXBooleanValue Value, ref LongBool Data, ref LongBool IsNull) {
        int tmp1 = 0;
        TDBXValueType tmp2 = Value.ValueType;
        tmp1 = tmp2.Ordinal;
        int Ordinal = tmp1;
        IsNull = (LongBool)(!this.Storage.IsNull(Ordinal) ? 0 : -1);
        if ((int) IsNull == 0) {
            // True is written as -1 to match the LongBool convention.
            Data = (LongBool)(this.Storage.GetBoolean(Ordinal) ? -1 : 0);
        }
        else {
            // In this getter and the integer getters, a null column also sets Data to false or 0,
            // so callers never read a leftover value.
            Data = (LongBool)0;
        }
    }
    
    /// <exclude/>
    protected internal override void GetInt16(Borland.Data.TDBXInt16Value Value, ref short Data, ref LongBool IsNull) {
        int tmp1 = 0;
        TDBXValueType tmp2 = Value.ValueType;
        tmp1 = tmp2.Ordinal;
        int Ordinal = tmp1;
        IsNull = (LongBool)(!this.Storage.IsNull(Ordinal) ? 0 : -1);
        if ((int) IsNull == 0) {
            Data = this.Storage.GetInt16(Ordinal);
        }
        else {
            Data = 0;
        }
    }
    
    /// <exclude/>
    protected internal override void GetInt32(Borland.Data.TDBXInt32Value Value, ref int Data, ref LongBool IsNull) {
        int tmp1 = 0;
        TDBXValueType tmp2 = Value.ValueType;
        tmp1 = tmp2.Ordinal;
        int Ordinal = tmp1;
        IsNull = (LongBool)(!this.Storage.IsNull(Ordinal) ? 0 : -1);
        if ((int) IsNull == 0) {
            Data = this.Storage.GetInt32(Ordinal);
        }
        else {
            Data = 0;
        }
    }
    
    /// <exclude/>
    protected internal override void GetInt64(Borland.Data.TDBXInt64Value Value, ref long Data, ref LongBool IsNull) {
        int tmp1 = 0;
        TDBXValueType tmp2 = Value.ValueType;
        tmp1 = tmp2.Ordinal;
        int Ordinal = tmp1;
        IsNull = (LongBool)(!this.Storage.IsNull(Ordinal) ? 0 : -1);
        if ((int) IsNull == 0) {
            Data = this.Storage.GetInt64(Ordinal);
        }
        else {
            Data = 0L;
        }
    }
    
    static StorageBackedRow() {
        // Runs the DBXMetaDataCommand unit's static setup, the same unit that TDBXMetaDataCommand
        // initialises.
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXMetaDataCommand).TypeHandle);
    }

    /// <exclude/>
    [ComVisible(false), CLSCompliant(false)]
    public class StorageBackedRowFactory : Borland.Data.TDBXRowEx.RowExClass {
        public static StorageBackedRowFactory Instance444;
        /// <exclude/>
        public StorageBackedRowFactory() : base() {
            this.FInstanceTypeHandle = typeof(StorageBackedRow).TypeHandle;
            // Links this factory to the base row factory, which serves class-parent lookups.
            this.FClassParent = Borland.Data.TDBXRowEx.RowExClass.Instance80;
        }
        
        static StorageBackedRowFactory() {
            Instance444 = new StorageBackedRowFactory();
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RowStorageAdapters.StorageBackedRow).TypeHandle);
        }
        
        /// <exclude/>
        protected internal virtual object CreateInstance(
            Borland.Data.TDBXContext DBXContext,
            Borland.Data.TDBXRowStorage RowStorage
        ) {
            object Result;
            Result = new StorageBackedRow(DBXContext, RowStorage);
            return Result;
        }
        
    }
}
}
