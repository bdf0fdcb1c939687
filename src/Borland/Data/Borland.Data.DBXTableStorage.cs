namespace Borland.Data {
using Borland.Delphi;
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Base storage in which only CopyFrom, GetStorage and GetCommand do any work. Every cursor, row
/// and column operation throws, so a subclass must override each one it supports.
/// </summary>
[TUnitName("Borland.Data.DBXTableStorage")]
public class TDBXDefaultTableStorage : Borland.Data.TDBXTableStorage {
    /// <exclude/>
    public override void CopyFrom(TDBXTableStorage Source) {
        int i, stop;
        TDBXColumnDescriptor[] t;
        int tmp1 = 0;
        // The column count comes from this storage, not from Source. With null Columns the count
        // is 0, so each source row still gets NewRow and InsertRow but no values.
        t = this.Columns;
        tmp1 = t != null ? t.Length : 0;
        int _r = tmp1;
        // Reads Source forward from its current position until Next returns false. Rows Source has
        // already passed are not copied.
        while(Source.Next()) {
            this.NewRow();
            // Ordinals map one to one: source column i goes to column i here, so both storages
            // must use the same column order.
            for (i = 0, stop = _r; i < stop; i++)
                Source.CopyTo(i, this, i);
            this.InsertRow();
        }
    }
    
    /// <exclude/>
    public override void BeforeFirst() {
        // Each unsupported operation throws with its own message, loaded from the DBXPlatformUtil
        // resource table.
        throw new Exception(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXPlatformUtil), Strings.ResourceStrings.ResolveString(85244)));
    }
    
    /// <exclude/>
    public override bool Next() {
        throw new Exception(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXPlatformUtil), Strings.ResourceStrings.ResolveString(85348)));
    }
    
    /// <exclude/>
    public override void NewRow() {
        throw new Exception(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXPlatformUtil), Strings.ResourceStrings.ResolveString(85452)));
    }
    
    /// <exclude/>
    public override void InsertRow() {
        throw new Exception(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXPlatformUtil), Strings.ResourceStrings.ResolveString(85556)));
    }
    
    /// <exclude/>
    public override void Close() {
        throw new Exception(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXPlatformUtil), Strings.ResourceStrings.ResolveString(85660)));
    }
    
    /// <exclude/>
    public override void Clear() {
        throw new Exception(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXPlatformUtil), Strings.ResourceStrings.ResolveString(85764)));
    }
    
    /// <exclude/>
    public override void DeleteRow() {
        throw new Exception(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXPlatformUtil), Strings.ResourceStrings.ResolveString(85868)));
    }
    
    /// <exclude/>
    public override bool FindStringKey(int Ordinal, string Value) {
        throw new Exception(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXPlatformUtil), Strings.ResourceStrings.ResolveString(85972)));
    }
    
    /// <exclude/>
    public override void AcceptChanges() {
        throw new Exception(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXPlatformUtil), Strings.ResourceStrings.ResolveString(86076)));
    }
    
    /// <exclude/>
    public override TDBXTableStorage GetCurrentRows(string OrderByColumnName) {
        throw new Exception(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXPlatformUtil), Strings.ResourceStrings.ResolveString(86180)));
    }
    
    /// <exclude/>
    protected internal override void SetColumns(TDBXColumnDescriptor[] Columns) {
        throw new Exception(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXPlatformUtil), Strings.ResourceStrings.ResolveString(86284)));
    }
    
    /// <exclude/>
    protected internal override object GetStorage() {
        // Always null, because this storage has no backing store object.
        return default(object);
    }
    
    /// <exclude/>
    protected internal override object GetCommand() {
        // Always null, because no command is attached to this storage.
        return default(object);
    }
    
    /// <exclude/>
    protected internal override void SetHiddenColumn(string ColumnName) {
        throw new Exception(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXPlatformUtil), Strings.ResourceStrings.ResolveString(86388)));
    }
    
    /// <exclude/>
    protected internal override TDBXTableStorage GetDeletedRows() {
        throw new Exception(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXPlatformUtil), Strings.ResourceStrings.ResolveString(86492)));
    }
    
    /// <exclude/>
    protected internal override TDBXTableStorage GetInsertedRows() {
        throw new Exception(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXPlatformUtil), Strings.ResourceStrings.ResolveString(86596)));
    }
    
    /// <exclude/>
    protected internal override TDBXTableStorage GetModifiedRows() {
        throw new Exception(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXPlatformUtil), Strings.ResourceStrings.ResolveString(86700)));
    }
    
    static TDBXDefaultTableStorage() {
        // Makes the DBXTableStorage unit's static setup run before this type is used.
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXTableStorage).TypeHandle);
    }
    
    /// <exclude/>
    public TDBXDefaultTableStorage() : base() {
    }
    
    /// <exclude/>
    [ComVisible(false), CLSCompliant(false)]
    public class DefaultTableStorageFactory : Borland.Data.TDBXTableStorage.TableStorageClass {
        public static DefaultTableStorageFactory Instance65;
        /// <exclude/>
        public DefaultTableStorageFactory() : base() {
            this.FInstanceTypeHandle = typeof(TDBXDefaultTableStorage).TypeHandle;
            // Links this factory to the base storage class factory, which serves class-parent
            // lookups.
            this.FClassParent = Borland.Data.TDBXTableStorage.TableStorageClass.StorageClassInstance;
        }
        
        static DefaultTableStorageFactory() {
            // Instance65 is set before the storage type's static constructor runs, so it is
            // already available during that setup.
            Instance65 = new DefaultTableStorageFactory();
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.TDBXDefaultTableStorage).TypeHandle);
        }
        
        /// <exclude/>
        public virtual object CreateInstance() {
            object Result;
            Result = new TDBXDefaultTableStorage();
            return Result;
        }
    }
}
}
