namespace Borland.Vcl {
    using System;
    using Borland.Delphi;
    
    
    /// <summary>
    /// Represents the Borland.Vcl.UniqueTypeModifierFirst class.
    /// </summary>
    public class UniqueTypeModifierFirst : Borland.Delphi.TUniqueTypeModifier {
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public UniqueTypeModifierFirst() {
        }
    }
    
    /// <summary>
    /// Represents the Borland.Vcl.UniqueTypeModifierSecond class.
    /// </summary>
    public class UniqueTypeModifierSecond : Borland.Delphi.TUniqueTypeModifier {
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public UniqueTypeModifierSecond() {
        }
    }

    /// <summary>
    /// Represents the Borland.Vcl.TADOTable class.
    /// </summary>
    [TUnitName("Borland.Vcl.ADODB")]
    public class TADOTable : TCustomADODataSet {
        /// <summary>
        /// Only cmdTableDirect reads as true; cmdTable and every other command type read as false.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal bool IsTableDirect()
        {
            return this.CommandType == TCommandType.cmdTableDirect;
        }

        /// <summary>
        /// Clearing picks cmdTable, not the type held before, so after TableDirect = false the
        /// command type is cmdTable even if it was something else.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void SetTableDirect([System.Runtime.InteropServices.In] bool value)
        {
            if (value) {
                this.CommandType = TCommandType.cmdTableDirect;
                return;
            }
            this.CommandType = TCommandType.cmdTable;
        }

        /// <summary>
        /// Only ltReadOnly counts as read-only; every other lock type reads as false.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal bool IsLockReadOnly()
        {
            return this.LockType == TADOLockType.ltReadOnly;
        }

        /// <summary>
        /// Clearing always picks ltOptimistic, whatever lock type was in place, so writing ReadOnly
        /// = false discards any other lock type set before.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void SetLockReadOnly([System.Runtime.InteropServices.In] bool value)
        {
            if (value) {
                this.LockType = TADOLockType.ltReadOnly;
                return;
            }
            this.LockType = TADOLockType.ltOptimistic;
        }

        /// <summary>
        /// Starts as a plain table command, so TableDirect reads false until it is set.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TADOTable(System.ComponentModel.Component AOwner) : 
                base(AOwner) {
            this.CommandType = TCommandType.cmdTable;
            this.Command.CommandTextAlias = Strings.ResourceStrings.ResolveString(642102);
        }

        /// <summary>
        /// Forces the ADODB unit's type initializer to run before this class is first used,
        /// whichever type is touched first.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static TADOTable() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ADODB).TypeHandle);
        }

        /// <summary>
        /// Represents the Borland.Vcl.TADOTable.TableFactory class.
        /// </summary>
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class TableFactory : TCustomADODataSet.ClassFactory {
            /// <summary>
            /// Set by the static constructor to the one factory it creates.
            /// </summary>
            public static TableFactory Instance105;
            
            /// <summary>
            /// FInstanceTypeHandle ties this factory to TADOTable.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public TableFactory() {
                this.FInstanceTypeHandle = typeof(TADOTable).TypeHandle;
                this.FClassParent = Instance;
            }
            
            /// <summary>
            /// The shared factory is created first; forcing TADOTable's initializer then also
            /// forces the unit's, through TADOTable's own static constructor.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static TableFactory() {
                Instance105 = new TableFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TADOTable).TypeHandle);
            }
            
            /// <summary>
            /// Each call builds a new TADOTable owned by AOwner; nothing is cached or reused.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override object CreateNestedDataSetInstance(System.ComponentModel.Component AOwner) {
                object result = new TADOTable(AOwner);
                return result;
            }
        }
        
        /// <summary>
        /// Update runs before GetItemNames so the names come from freshly read index definitions
        /// rather than a stale list.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void GetIndexNames(TStrings List) {
            this.IndexDefs.Update();
            this.IndexDefs.GetItemNames(List);
        }

        /// <summary>
        /// Represents the Borland.Vcl.TADOTable.IndexDefs property.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public new TIndexDefs IndexDefs {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return base.IndexDefs;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                base.IndexDefs = value;
            }
        }

        /// <summary>
        /// Represents the Borland.Vcl.TADOTable.CommandTimeout property.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue(30)]
        public new int CommandTimeout {
            // Redeclared with new only to carry browsing and default-value attributes; get and set
            // go straight to the base, so base-typed references see the same value.
            // DefaultValue(30) only tells designers which value counts as default; it assigns
            // nothing.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return base.CommandTimeout;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [param: System.Runtime.InteropServices.In]
            set {
                base.CommandTimeout = value;
            }
        }

        /// <summary>
        /// Represents the Borland.Vcl.TADOTable.EnableBCD property.
        /// </summary>
        [System.ComponentModel.DefaultValue((short)(-1))]
        [System.ComponentModel.Browsable(true)]
        public new bool EnableBCD {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return base.EnableBCD;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                base.EnableBCD = value;
            }
        }

        /// <summary>
        /// Represents the Borland.Vcl.TADOTable.IndexFieldNames property.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public new string IndexFieldNames {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return base.IndexFieldNames;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [param: System.Runtime.InteropServices.In]
            set {
                base.IndexFieldNames = value;
            }
        }
        
        /// <summary>
        /// Represents the Borland.Vcl.TADOTable.IndexName property.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public new string IndexName {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return base.IndexName;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [param: System.Runtime.InteropServices.In]
            set {
                base.IndexName = value;
            }
        }
        
        /// <summary>
        /// Represents the Borland.Vcl.TADOTable.MasterFields property.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public new string MasterFields {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return base.MasterFields;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [param: System.Runtime.InteropServices.In]
            set {
                base.MasterFields = value;
            }
        }
        
        /// <summary>
        /// Represents the Borland.Vcl.TADOTable.MasterSource property.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public new TDataSource MasterSource {
            // No storage of its own: it reads and writes the dataset's data source, so setting
            // MasterSource replaces whatever that link held.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return this.GetDataSource();
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [param: System.Runtime.InteropServices.In]
            set {
                this.SetDataSource(value);
            }
        }
        
        /// <summary>
        /// Represents the Borland.Vcl.TADOTable.ReadOnly property.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public bool ReadOnly {
            // Derived from LockType on each read; setting it rewrites LockType.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return IsLockReadOnly();
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [param: System.Runtime.InteropServices.In]
            set {
                SetLockReadOnly(value);
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool stored_ReadOnly() {
            return false;
        }
        
        /// <summary>
        /// Represents the Borland.Vcl.TADOTable.TableDirect property.
        /// </summary>
        [System.ComponentModel.DefaultValue((short)0)]
        [System.ComponentModel.Browsable(true)]
        public bool TableDirect {
            // Derived from CommandType on each read; no separate flag is stored.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return IsTableDirect();
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [param: System.Runtime.InteropServices.In]
            set {
                SetTableDirect(value);
            }
        }
        
        /// <summary>
        /// Represents the Borland.Vcl.TADOTable.TableName property.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public string TableName {
            // TableName and the command text are one value; setting either changes the other.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return this.GetCommandText();
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [param: System.Runtime.InteropServices.In]
            set {
                this.SetCommandText(value);
            }
        }
    }

    /// <summary>
    /// Represents the Borland.Vcl.TADOQuery class.
    /// </summary>
    [TUnitName("Borland.Vcl.ADODB")]
    public class TADOQuery : Borland.Vcl.TCustomADODataSet {
        /// <summary>
        /// Owned by this query: created in the constructor, refilled by SetSql, freed in Dispose.
        /// </summary>
        internal Borland.Vcl.TStrings SqlLines;
        
        /// <summary>
        /// Written by ExecSQL through a ref argument; 0 until the first ExecSQL.
        /// </summary>
        internal int AffectedRowCount;
        
        /// <summary>
        /// Hands out the owned list itself, so a caller editing it fires OnChange and CommandText
        /// follows.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal Borland.Vcl.TStrings GetSql()
        {
            return this.SqlLines;
        }

        /// <summary>
        /// Fills the existing list through Assign instead of storing value, so the OnChange hook
        /// stays on the list this query owns and Dispose frees. The caller keeps its own list.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void SetSql([System.Runtime.InteropServices.In] Borland.Vcl.TStrings value)
        {
            this.SqlLines.Assign(value);
        }

        /// <summary>
        /// Handler hooked to the SQL list's OnChange in the constructor, so every edit of the SQL
        /// lines lands here. The dataset is closed first so an open result set never outlives the
        /// text that produced it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal void QueryChanged(object Sender) {
            // While csLoading is set the close is skipped, so streaming in the SQL lines leaves
            // the open state alone; the command text below is still updated.
            if (((TComponentHelper.get_ComponentState(this) & TComponentState.csLoading) == 0)) {
                this.Close();
            }
            // Runs in both cases and rebuilds CommandText from the whole list, so it matches SQL
            // after every change, including changes made during loading.
            this.CommandText = this.SqlLines.Text;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TADOQuery(System.ComponentModel.Component AOwner)
                : 
                base(AOwner) {
            // The list is created and its OnChange hooked before anything else writes to it; a
            // write made before the hook would leave CommandText out of step with SQL.
            this.SqlLines = new Borland.Vcl.TStringList();
            ((Borland.Vcl.TStringList)(this.SqlLines)).set_OnChange(new Borland.Vcl.TNotifyEvent(this.QueryChanged));
            this.Command.CommandTextAlias = Strings.ResourceStrings.ResolveString(642124);
        }
        
        /// <summary>
        /// Guarded by Disposed_, so a second call does nothing. The base is disposed before the SQL
        /// list is freed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void Dispose() {
            if (!this.Disposed_) {
                base.Dispose();
                // FreeAndNil takes an object reference, so the field goes through a local and is
                // cast back; afterwards SqlLines is null and SQL returns null.
                object LObj = this.SqlLines;
                Borland.Vcl.Units.SysUtils.FreeAndNil(ref LObj);
                this.SqlLines = (LObj as TStrings);
                this.Disposed_ = true;
            }
        }
        
        /// <summary>
        /// Returns the row count reported by this execution and keeps it for RowsAffected.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int ExecSQL() {
            // Called before Execute so whatever it sets on this dataset is in place when the
            // command runs.
            Borland.Vcl.Units.ADODB.SyncMasterParameters(this);
            // Execute writes the count straight into AffectedRowCount through the ref argument.
            this.Command.Execute(ref this.AffectedRowCount, ref Borland.Vcl.Units.ADODB.EmptyParam);
            return this.AffectedRowCount;
        }
        
        /// <summary>
        /// Value from the last ExecSQL call. Changing SQL does not reset it.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public int RowsAffected {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return this.AffectedRowCount;
            }
        }
        
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue(30)]
        public new int CommandTimeout {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return base.CommandTimeout;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [param: System.Runtime.InteropServices.In]
            set {
                base.CommandTimeout = value;
            }
        }
        
        [System.ComponentModel.Browsable(true)]
        public new Borland.Vcl.TDataSource DataSource {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return base.DataSource;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [param: System.Runtime.InteropServices.In]
            set {
                base.DataSource = value;
            }
        }
        
        [System.ComponentModel.DefaultValue((short)(-1))]
        [System.ComponentModel.Browsable(true)]
        public new bool EnableBCD {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return base.EnableBCD;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                base.EnableBCD = value;
            }
        }
        
        [System.ComponentModel.DefaultValue((short)(-1))]
        [System.ComponentModel.Browsable(true)]
        public new bool ParamCheck {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return base.ParamCheck;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [param: System.Runtime.InteropServices.In]
            set {
                base.ParamCheck = value;
            }
        }
        
        [System.ComponentModel.Browsable(true)]
        public new Borland.Vcl.TParameters Parameters {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return base.Parameters;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [param: System.Runtime.InteropServices.In]
            set {
                base.Parameters = value;
            }
        }
        
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue((short)0)]
        public new bool Prepared {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return base.Prepared;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [param: System.Runtime.InteropServices.In]
            set {
                base.Prepared = value;
            }
        }
        
        [System.ComponentModel.Browsable(true)]
        public Borland.Vcl.TStrings SQL {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return this.GetSql();
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [param: System.Runtime.InteropServices.In]
            set {
                this.SetSql(value);
            }
        }
        
        /// <summary>
        /// Same as TADOTable: the unit's initializer runs before this class is first used.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static TADOQuery() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ADODB).TypeHandle);
        }

        /// <summary>
        /// Represents the Borland.Vcl.TADOQuery.QueryFactory class.
        /// </summary>
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class QueryFactory : Borland.Vcl.TCustomADODataSet.ClassFactory {
            public static QueryFactory Instance103;
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public QueryFactory() {
                this.FInstanceTypeHandle = typeof(TADOQuery).TypeHandle;
                this.FClassParent = Instance;
            }
            
            /// <summary>
            /// Creates the shared factory, then forces TADOQuery's initializer and with it the
            /// unit's.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static QueryFactory() {
                Instance103 = new QueryFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TADOQuery).TypeHandle);
            }
            
            /// <summary>
            /// Each call builds a new TADOQuery owned by AOwner with an empty SQL list.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override object CreateNestedDataSetInstance(System.ComponentModel.Component AOwner) {
                object result = new TADOQuery(AOwner);
                return result;
            }
        }
    }

    /// <summary>
    /// Represents the Borland.Vcl.TADOStoredProc class.
    /// </summary>
    [TUnitName("Borland.Vcl.ADODB")]
    public class TADOStoredProc : TCustomADODataSet {
        /// <summary>
        /// The command type is set on Command itself, so ProcedureName reads and writes the text of
        /// a stored-procedure command.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TADOStoredProc(System.ComponentModel.Component AOwner)
                : 
                base(AOwner) {
            this.Command.CommandType = TCommandType.cmdStoredProc;
            this.Command.CommandTextAlias = Strings.ResourceStrings.ResolveString(642134);
        }

        /// <summary>
        /// Uses the Execute overload without a row count, so unlike ExecSQL nothing about affected
        /// rows is kept.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ExecProc() {
            // Called before Execute so whatever it sets on this dataset is in place when the
            // procedure runs.
            Borland.Vcl.Units.ADODB.SyncMasterParameters(this);
            this.Command.Execute();
        }
        
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue(30)]
        public new int CommandTimeout {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return base.CommandTimeout;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [param: System.Runtime.InteropServices.In]
            set {
                base.CommandTimeout = value;
            }
        }
        
        [System.ComponentModel.Browsable(true)]
        public new Borland.Vcl.TDataSource DataSource {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return base.DataSource;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [param: System.Runtime.InteropServices.In]
            set {
                base.DataSource = value;
            }
        }
        
        [System.ComponentModel.DefaultValue((short)(-1))]
        [System.ComponentModel.Browsable(true)]
        public new bool EnableBCD {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return base.EnableBCD;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                base.EnableBCD = value;
            }
        }
        
        [System.ComponentModel.Browsable(true)]
        public string ProcedureName {
            // ProcedureName and the command text are one value; setting either changes the other.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return this.GetCommandText();
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [param: System.Runtime.InteropServices.In]
            set {
                this.SetCommandText(value);
            }
        }
        
        [System.ComponentModel.Browsable(true)]
        public new Borland.Vcl.TParameters Parameters {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return base.Parameters;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [param: System.Runtime.InteropServices.In]
            set {
                base.Parameters = value;
            }
        }
        
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue((short)0)]
        public new bool Prepared {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return base.Prepared;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [param: System.Runtime.InteropServices.In]
            set {
                base.Prepared = value;
            }
        }
        
        /// <summary>
        /// Same as TADOTable: the unit's initializer runs before this class is first used.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static TADOStoredProc() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ADODB).TypeHandle);
        }

        /// <summary>
        /// Represents the Borland.Vcl.TADOStoredProc.StoredProcFactory class.
        /// </summary>
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class StoredProcFactory : Borland.Vcl.TCustomADODataSet.ClassFactory {
            public static StoredProcFactory Instance104;
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public StoredProcFactory() {
                this.FInstanceTypeHandle = typeof(TADOStoredProc).TypeHandle;
                this.FClassParent = Instance;
            }
            
            /// <summary>
            /// Creates the shared factory, then forces TADOStoredProc's initializer and with it the
            /// unit's.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static StoredProcFactory() {
                Instance104 = new StoredProcFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TADOStoredProc).TypeHandle);
            }
            
            /// <summary>
            /// Each call builds a new TADOStoredProc owned by AOwner; nothing is cached or reused.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override object CreateNestedDataSetInstance(System.ComponentModel.Component AOwner) {
                object result = new TADOStoredProc(AOwner);
                return result;
            }
        }
    }
}
