/*
 * Wraps an ADO recordset as a dataset component that gets its rows in one of three ways: a
 * recordset built in memory from its own field definitions, a recordset read from a dataset-typed
 * field of a master dataset, or a recordset fetched through an RDS connection. CreateDataSet
 * builds an empty recordset from FieldDefs through AppendFieldDefs and then opens the dataset.
 * OpenCursor looks for a nested or RDS source only when no recordset has been assigned yet, and it
 * always ends by calling the base class. SetConnection and SetRdsConnection keep the ADO
 * connection and the RDS connection apart by clearing one when the other is given, and DataEvent
 * adjusts the cursor on master scrolls and connection changes. Most other members re-declare
 * inherited properties and events with new so that their designer attributes change, and they
 * forward each read, write, add and remove to the base class.
 */
namespace Borland.Vcl {
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Drawing;
    using System.ComponentModel;
    using Borland.Delphi;
    using Borland.Vcl;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// TADODataSet class
    /// </summary>
    [Borland.Delphi.TUnitName("Borland.Vcl.ADODB")]
    public class TADODataSet : TCustomADODataSet {
        /// <summary>
        /// Class-factory record for TADODataSet. It links to the parent factory of
        /// TCustomADODataSet and can build a new TADODataSet for a nested dataset field. The static
        /// constructor builds one shared instance and keeps it in Instance102.
        /// </summary>
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class DataSetClassInfo : Borland.Vcl.TCustomADODataSet.ClassFactory {
            /// <summary>
            /// Shared factory instance. The static constructor below fills it before any member of
            /// DataSetClassInfo is first used, so reading it cannot see null unless something
            /// assigns it later.
            /// </summary>
            public static Borland.Vcl.TADODataSet.DataSetClassInfo Instance102;
            public DataSetClassInfo() {
                // Records the concrete type this factory builds and links to the base class's
                // factory, which forms a parent chain from TADODataSet up to TCustomADODataSet.
                this.FInstanceTypeHandle = typeof(TADODataSet).TypeHandle;
                this.FClassParent = Borland.Vcl.TCustomADODataSet.ClassFactory.Instance;
            }
            /// <summary>
            /// The shared instance is built first. Then TADODataSet's own class constructor is
            /// forced to run, and that in turn forces the ADODB unit type's setup, so both have run
            /// before the factory is used.
            /// </summary>
            static DataSetClassInfo() {
                Borland.Vcl.TADODataSet.DataSetClassInfo.Instance102 = new Borland.Vcl.TADODataSet.DataSetClassInfo();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TADODataSet).TypeHandle);
            }
            /// <summary>
            /// Takes the owner component and returns the new dataset typed as object, so callers
            /// must cast it. The instance is neither opened nor tied to a field here.
            /// </summary>
            public override object CreateNestedDataSetInstance(System.ComponentModel.Component AOwner) {
                object dataSet = new TADODataSet(AOwner);
                return dataSet;
            }
        }
        
        /// <summary>
        /// Backing store for RDSConnection. Change it only through SetRdsConnection, because that
        /// method also unregisters this dataset from the old connection and registers it with the
        /// new one; writing the field directly skips both calls.
        /// </summary>
        internal TRDSConnection RdsConnectionStore;
        
        /// <summary>
        /// Builds an empty client recordset whose columns come from FieldDefs, then opens the
        /// dataset on it. The dataset must be closed on entry, and CheckInactive checks this before
        /// anything else runs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void CreateDataSet() {
            this.CheckInactive();
            // Runs before AppendFieldDefs reads FieldDefs, so anything this call adds to FieldDefs
            // becomes a recordset column.
            this.InitFieldDefsFromFields();
            // Creates the COM recordset object from a class id read from the string resources and
            // makes it the active recordset. This step comes before the try block, so a failure
            // here throws without the cleanup in the catch.
            this.ActiveRecordset = ((_Recordset)(Borland.Vcl.Units.ADODB.CreateRecordsetObject(new System.Guid(global::Strings.ResourceStrings.ResolveString(641310)))));
            try {
                // The cursor location is set before any column is appended and before the
                // recordset is opened. The value 3 is passed exactly as written.
                this.Recordset.CursorLocation = 3u;
                // Copies each FieldDef into the recordset's Fields collection. See AppendFieldDefs
                // for the attributes it uses and for the size it gives to blob and memo columns.
                Borland.Vcl.TADODataSet.AppendFieldDefs(this);
                // Opens the recordset with EmptyParam in place of a source and a connection, and
                // with the largest unsigned value for both type arguments, so the recordset has
                // the appended columns and no source behind it.
                this.Recordset.Open(Borland.Vcl.Units.ADODB.EmptyParam, Borland.Vcl.Units.ADODB.EmptyParam, uint.MaxValue, uint.MaxValue, 0);
                // Open reaches OpenCursor. There ActiveRecordset is already set, so the nested and
                // RDS paths are skipped and control goes straight to the base cursor setup.
                this.Open();
            } catch (System.Exception ex) {
                // The exception is stored in the Delphi runtime's ExceptionObject before the
                // rethrow, so Delphi-style handlers higher up can read it.
                object exceptionObject = ex;
                Borland.Delphi.Units.System.ExceptionObject = exceptionObject;
                // Drops the half-built recordset so the dataset does not keep pointing at it after
                // a failed create. The bare throw then rethrows the original exception with its
                // stack trace unchanged.
                this.ActiveRecordset = null;
                throw;
            }
        }
        
        /// <summary>
        /// Writes the names of the index definitions into List.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void GetIndexNames(TStrings List) {
            // Update is called first, so the definitions are refreshed before GetItemNames copies
            // their names into List.
            this.IndexDefs.Update();
            this.IndexDefs.GetItemNames(List);
        }
        
        /// <summary>
        /// Attaches the dataset to an RDS connection, or detaches it when given null. Both the
        /// RDSConnection property setter and SetConnection reach this method.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void SetRdsConnection(TRDSConnection connection) {
            // A non-null RDS connection clears the ADO Connection, so this method never leaves
            // both set. A null value leaves Connection as it was.
            if (connection != null) {
                this.Connection = null;
            }
            // The old connection's client list is left before the field is overwritten, because
            // the old reference is gone afterwards. Passing the same connection again unregisters
            // it and then registers it once more.
            if (this.RdsConnectionStore != null) {
                this.RdsConnectionStore.UnRegisterClient(this);
            }
            this.RdsConnectionStore = connection;
            // Registers only when the new value is non-null, and passes null as the second
            // argument.
            if (this.RdsConnectionStore != null) {
                this.RdsConnectionStore.RegisterClient(this, null);
            }
        }
        
        /// <summary>
        /// Handles parent scrolls and connection changes itself, then passes every event, handled
        /// here or not, on to the base class.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override void DataEvent(TDataEvent Event, object Info) {
            switch (Event) {
                case TDataEvent.deParentScroll:
                    // Runs before the detail cursor is moved or resynced, so its checks apply to
                    // the current state.
                    this.CheckBrowseMode();
                    // pendingFieldCount holds the master's RecNo from the last reset. If the
                    // master now sits on another record, the cursor goes to First and the new
                    // RecNo is stored. For example, with a stored 4 and the master on 5, First
                    // runs and 5 is stored; a second event while the master is still on 5 only
                    // resyncs.
                    if (this.pendingFieldCount != this.MasterDataSet.RecNo) {
                        this.First();
                        this.pendingFieldCount = this.MasterDataSet.RecNo;
                    }
                    else {
                        // The master is still on the same record, so the cursor position is
                        // refreshed and the buffers are resynced in place instead of returning to
                        // the first row.
                        this.UpdateCursorPos();
                        this.Resync(0);
                    }
                    break;
                case TDataEvent.deConnectChange:
                    // Acts only when the dataset is active, Info unboxes to false and an RDS
                    // connection is set. Active is tested first, so Info is unboxed only for an
                    // active dataset; an Info that is not a boxed bool throws at the cast.
                    if (this.Active && !((bool)(Info)) && (this.RDSConnection != null)) {
                        // With a client-side cursor, and unless the component is being destroyed,
                        // the recordset is cut from its connection and the dataset stays open. In
                        // every other case the dataset is closed.
                        if ((this.CursorLocation == TCursorLocation.clUseClient) && (Borland.Vcl.TComponentHelper.get_ComponentState(this) & 
                                Borland.Vcl.TComponentState.csDestroying) == 0) {
                            this.Recordset.set_ActiveConnection(null);
                        }
                        else {
                            this.Close();
                        }
                    }
                    break;
            }
            // Runs for every event after the local handling above, so the base class sees the
            // event only after the detail position has been adjusted.
            base.DataEvent(Event, Info);
        }
        
        /// <summary>
        /// Chooses a source recordset when none has been assigned, then lets the base class open
        /// the cursor. A recordset that is already set, such as the one from CreateDataSet, is used
        /// as it is.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override unsafe void OpenCursor(bool InfoQuery) {
            if (this.ActiveRecordset == null) {
                // Nested case: the recordset is read from the master field that DataSetField
                // names. This branch takes priority over any RDS connection.
                if (this.DataSetField != null) {
                    // The dataset that owns the field must be a TCustomADODataSet; any other type
                    // throws at this cast.
                    this.MasterDataSet = ((Borland.Vcl.TCustomADODataSet)(this.DataSetField.DataSet));
                    // The master is opened first, so its Recordset can be read below.
                    this.OpenParentDataSet(this.MasterDataSet);
                    int emptyFlag;
                    // The master counts as empty only when both EOF and BOF are nonzero. If either
                    // one is zero, the master has a current row and no temporary row is needed.
                    if ((this.MasterDataSet.Recordset.EOF == 0) || (this.MasterDataSet.Recordset.BOF == 0)) {
                        emptyFlag = 0;
                    }
                    else {
                        emptyFlag = 1;
                    }
                    bool isEmpty = emptyFlag != 0;
                    if (isEmpty) {
                        // On an empty master a blank row is appended, which gives it a current row
                        // whose field value can be read.
                        this.MasterDataSet.Recordset.AddNew(Borland.Vcl.Units.ADODB.EmptyParam, Borland.Vcl.Units.ADODB.EmptyParam);
                    }
                    // The outer finally undoes that temporary row with CancelUpdate, whether or
                    // not reading the field value throws.
                    try {
                        IntPtr variantPtr;
                        // Allocates unmanaged memory the size of TOleVarData to hold the field's
                        // value as a native VARIANT.
                        variantPtr = Marshal.AllocHGlobal(sizeof(TOleVarData));
                        try {
                            // Copies the field's Value into the buffer. The false argument means
                            // no earlier content is freed first, which fits because the buffer was
                            // just allocated.
                            Marshal.StructureToPtr(this.MasterDataSet.Recordset.Fields[OleVariantHelper.op_Implicit(this.DataSetField.FieldName)].Value, 
                                variantPtr, false);
                            // Turns the native VARIANT back into a managed object and casts it to
                            // _Recordset. A value that is not a recordset throws at this point,
                            // and the buffer is still freed.
                            this.ActiveRecordset = ((_Recordset)(Marshal.GetObjectForNativeVariant(variantPtr)));
                        } finally {
                            // Because this runs in finally, the unmanaged memory is released on
                            // every path, including a failed cast.
                            Marshal.FreeHGlobal(variantPtr);
                        }
                    } finally {
                        if (isEmpty) {
                            this.MasterDataSet.Recordset.CancelUpdate();
                        }
                    }
                }
                else {
                    // When there is no dataset field but an RDS connection is set, the recordset
                    // is requested with CommandText and ConnectionString. With neither source,
                    // ActiveRecordset stays null and the base class decides what opening means.
                    if (this.RDSConnection != null) {
                        this.ActiveRecordset = this.RDSConnection.GetRecordset(this.CommandText, this.ConnectionString);
                    }
                }
            }
            // Called whichever branch ran, with InfoQuery passed through unchanged.
            base.OpenCursor(InfoQuery);
        }
        
        /// <summary>
        /// A non-null ADO connection, or any value while the component is being destroyed, first
        /// clears RDSConnection through its setter, which unregisters this dataset from that
        /// connection. A null value outside destruction leaves the RDS connection in place.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override void SetConnection([In()] 
                TADOConnection Value) {
            if ((Value != null) || (Borland.Vcl.TComponentHelper.get_ComponentState(this) & Borland.Vcl.TComponentState.csDestroying) != 
                    0) {
                this.RDSConnection = null;
            }
            // The base setter runs only after the RDS link has been dealt with.
            base.SetConnection(Value);
        }
        
        /// <summary>
        /// Attaching the dataset to a dataset field first closes it, wipes the connection string,
        /// the connection and the command text, and forces a client-side cursor. After that,
        /// OpenCursor takes the recordset from the master's field instead.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override void SetDataSetField([In()] 
                    TDataSetField Value) {
            if (Value != null) {
                // The dataset is closed before any setting changes, so none of them is altered on
                // an open dataset.
                this.Close();
                this.ConnectionString = "";
                // RDSConnection is not cleared by this method. An RDS link set earlier remains,
                // but OpenCursor checks DataSetField first and so ignores that link.
                this.Connection = null;
                this.CommandText = "";
                this.CursorLocation = TCursorLocation.clUseClient;
            }
            // With a null value only this call runs, and every other setting is left as it was.
            base.SetDataSetField(Value);
        }
        
        /// <summary>
        /// Browsable(false) hides IndexDefs from the property grid while the property stays public.
        /// Get and set pass straight through to the inherited IndexDefs.
        /// </summary>
        [Browsable(false)]
        public new TIndexDefs IndexDefs {
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return base.IndexDefs;
            }
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                base.IndexDefs = value;
            }
        }
        
        /// <summary>
        /// Re-declared with new only to make CommandText browsable. Reads and writes go straight to
        /// the base property, and OpenCursor passes this text to the RDS connection.
        /// </summary>
        [Browsable(true)]
        public new string CommandText {
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return base.CommandText;
            }
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [param: In()]
            set {
                base.CommandText = value;
            }
        }
        
        /// <summary>
        /// DefaultValue(30) tells designers and serializers that 30 need not be saved. It does not
        /// set the value; the value still lives in the base class.
        /// </summary>
        [Browsable(true)]
        [DefaultValue(30)]
        public new int CommandTimeout {
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return base.CommandTimeout;
            }
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [param: In()]
            set {
                base.CommandTimeout = value;
            }
        }
        
        /// <summary>
        /// The reported default is the short 1 exactly as written. The getter and setter forward to
        /// base.CommandType unchanged.
        /// </summary>
        [DefaultValue(((short)(1)))]
        [Browsable(true)]
        public new TCommandType CommandType {
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return base.CommandType;
            }
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [param: In()]
            set {
                base.CommandType = value;
            }
        }
        
        /// <summary>
        /// Made browsable. Both accessors forward to the inherited DataSetField. The
        /// close-and-reset steps for a new field are in SetDataSetField, not here.
        /// </summary>
        [Browsable(true)]
        public new TDataSetField DataSetField {
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return base.DataSetField;
            }
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [param: In()]
            set {
                base.DataSetField = value;
            }
        }
        
        /// <summary>
        /// Made browsable. Reading and writing go straight to the inherited DataSource, and no
        /// extra checks are added here.
        /// </summary>
        [Browsable(true)]
        public new TDataSource DataSource {
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return base.DataSource;
            }
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [param: In()]
            set {
                base.DataSource = value;
            }
        }
        
        /// <summary>
        /// The reported default is the short -1 exactly as written. The value itself is read from
        /// and stored in the base class.
        /// </summary>
        [Browsable(true)]
        [DefaultValue(((short)(-1)))]
        public new bool EnableBCD {
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return base.EnableBCD;
            }
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                base.EnableBCD = value;
            }
        }
        
        /// <summary>
        /// AppendFieldDefs reads FieldDefs when CreateDataSet builds the columns, so changes made
        /// here shape the next recordset that is created.
        /// </summary>
        [Browsable(true)]
        public new TFieldDefs FieldDefs {
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return base.FieldDefs;
            }
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                base.FieldDefs = value;
            }
        }
        
        /// <summary>
        /// Returns the base class's answer, unchanged, to whether FieldDefs should be written out
        /// with the component.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public new bool stored_FieldDefs() {
            return base.stored_FieldDefs();
        }
        
        /// <summary>
        /// Browsable wrapper. Both accessors pass the index name straight through to the inherited
        /// property.
        /// </summary>
        [Browsable(true)]
        public new string IndexName {
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return base.IndexName;
            }
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [param: In()]
            set {
                base.IndexName = value;
            }
        }
        
        /// <summary>
        /// Browsable wrapper over the inherited IndexFieldNames, with no logic of its own.
        /// </summary>
        [Browsable(true)]
        public new string IndexFieldNames {
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return base.IndexFieldNames;
            }
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [param: In()]
            set {
                base.IndexFieldNames = value;
            }
        }
        
        /// <summary>
        /// Browsable wrapper. The master field list is stored and read by the base class.
        /// </summary>
        [Browsable(true)]
        public new string MasterFields {
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return base.MasterFields;
            }
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [param: In()]
            set {
                base.MasterFields = value;
            }
        }
        
        /// <summary>
        /// The reported default is the short -1 exactly as written. Get and set forward to
        /// base.ParamCheck.
        /// </summary>
        [DefaultValue(((short)(-1)))]
        [Browsable(true)]
        public new bool ParamCheck {
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return base.ParamCheck;
            }
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [param: In()]
            set {
                base.ParamCheck = value;
            }
        }
        
        /// <summary>
        /// Browsable wrapper. The parameter collection itself belongs to the base class and is only
        /// passed through here.
        /// </summary>
        [Browsable(true)]
        public new TParameters Parameters {
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return base.Parameters;
            }
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [param: In()]
            set {
                base.Parameters = value;
            }
        }
        
        /// <summary>
        /// The reported default is the short 0. Both accessors forward to base.Prepared without any
        /// checks.
        /// </summary>
        [DefaultValue(((short)(0)))]
        [Browsable(true)]
        public new bool Prepared {
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return base.Prepared;
            }
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [param: In()]
            set {
                base.Prepared = value;
            }
        }
        
        /// <summary>
        /// This property is declared fresh in this class rather than hidden with new. The getter
        /// reads RdsConnectionStore, and the setter goes through SetRdsConnection so that
        /// registration happens and Connection is cleared.
        /// </summary>
        [Browsable(true)]
        public TRDSConnection RDSConnection {
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return this.RdsConnectionStore;
            }
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.SetRdsConnection(value);
            }
        }
        
        /// <summary>
        /// The reported default is the short 0. StoreDefs, like stored_FieldDefs, is decided
        /// entirely by the base class.
        /// </summary>
        [Browsable(true)]
        [DefaultValue(((short)(0)))]
        public new bool StoreDefs {
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return base.StoreDefs;
            }
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                base.StoreDefs = value;
            }
        }
        
        /// <summary>
        /// Re-declared with new and forwarding add and remove to the base event. Synchronized makes
        /// each accessor lock the instance, so adds and removes on the same dataset run one after
        /// another.
        /// </summary>
        public new event TDataSetNotifyEvent BeforeOpen {
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining | 
                System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                base.BeforeOpen += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining | 
                System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                base.BeforeOpen -= value;
            }
        }
        
        /// <summary>
        /// Reads the single handler delegate from the base accessor while holding the instance
        /// lock.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining | 
            System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new TDataSetNotifyEvent get_BeforeOpen() {
            return base.get_BeforeOpen();
        }
        
        /// <summary>
        /// Stores the given handler through the base accessor. It replaces the current handler
        /// instead of adding to it, unlike the event's add.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining | 
            System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_BeforeOpen(TDataSetNotifyEvent Value) {
            base.set_BeforeOpen(Value);
        }
        
        /// <summary>
        /// Same forwarding pattern for AfterOpen: add and remove combine into the base event under
        /// the instance lock.
        /// </summary>
        public new event TDataSetNotifyEvent AfterOpen {
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining | 
                System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                base.AfterOpen += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining | 
                System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                base.AfterOpen -= value;
            }
        }
        
        /// <summary>
        /// Returns the base class's AfterOpen delegate, which may be null when no handler is set.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining | 
            System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new TDataSetNotifyEvent get_AfterOpen() {
            return base.get_AfterOpen();
        }
        
        /// <summary>
        /// Replaces the AfterOpen handler through the base setter.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining | 
            System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_AfterOpen(TDataSetNotifyEvent Value) {
            base.set_AfterOpen(Value);
        }
        
        /// <summary>
        /// BeforeClose forwards add and remove to the base event, each accessor locked on the
        /// instance.
        /// </summary>
        public new event TDataSetNotifyEvent BeforeClose {
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining | 
                System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                base.BeforeClose += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining | 
                System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                base.BeforeClose -= value;
            }
        }
        
        /// <summary>
        /// Gives back the BeforeClose delegate held by the base class.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining | 
            System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new TDataSetNotifyEvent get_BeforeClose() {
            return base.get_BeforeClose();
        }
        
        /// <summary>
        /// Sets the BeforeClose handler in the base class, replacing any earlier one.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining | 
            System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_BeforeClose(TDataSetNotifyEvent Value) {
            base.set_BeforeClose(Value);
        }
        
        /// <summary>
        /// AfterClose is only re-exposed; subscriptions are kept in the base event.
        /// </summary>
        public new event TDataSetNotifyEvent AfterClose {
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining | 
                System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                base.AfterClose += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining | 
                System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                base.AfterClose -= value;
            }
        }
        
        /// <summary>
        /// Reads the AfterClose delegate from the base accessor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining | 
            System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new TDataSetNotifyEvent get_AfterClose() {
            return base.get_AfterClose();
        }
        
        /// <summary>
        /// Writes the AfterClose delegate through the base accessor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining | 
            System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_AfterClose(TDataSetNotifyEvent Value) {
            base.set_AfterClose(Value);
        }
        
        /// <summary>
        /// BeforeInsert forwards subscriptions to the base event under the instance lock.
        /// </summary>
        public new event TDataSetNotifyEvent BeforeInsert {
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining | 
                System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                base.BeforeInsert += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining | 
                System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                base.BeforeInsert -= value;
            }
        }
        
        /// <summary>
        /// Returns the inherited BeforeInsert delegate.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining | 
            System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new TDataSetNotifyEvent get_BeforeInsert() {
            return base.get_BeforeInsert();
        }
        
        /// <summary>
        /// Replaces the inherited BeforeInsert delegate with Value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining | 
            System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_BeforeInsert(TDataSetNotifyEvent Value) {
            base.set_BeforeInsert(Value);
        }
        
        /// <summary>
        /// AfterInsert passes add and remove through to the base event.
        /// </summary>
        public new event TDataSetNotifyEvent AfterInsert {
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining | 
                System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                base.AfterInsert += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining | 
                System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                base.AfterInsert -= value;
            }
        }
        
        /// <summary>
        /// Reads the AfterInsert handler from the base class.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining | 
            System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new TDataSetNotifyEvent get_AfterInsert() {
            return base.get_AfterInsert();
        }
        
        /// <summary>
        /// Stores Value as the AfterInsert handler in the base class.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining | 
            System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_AfterInsert(TDataSetNotifyEvent Value) {
            base.set_AfterInsert(Value);
        }
        
        /// <summary>
        /// BeforeEdit is re-exposed with new; the base class keeps the handlers.
        /// </summary>
        public new event TDataSetNotifyEvent BeforeEdit {
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining | 
                System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                base.BeforeEdit += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining | 
                System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                base.BeforeEdit -= value;
            }
        }
        
        /// <summary>
        /// Returns the base class's BeforeEdit delegate.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining | 
            System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new TDataSetNotifyEvent get_BeforeEdit() {
            return base.get_BeforeEdit();
        }
        
        /// <summary>
        /// Sets the BeforeEdit delegate through the base setter.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining | 
            System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_BeforeEdit(TDataSetNotifyEvent Value) {
            base.set_BeforeEdit(Value);
        }
        
        /// <summary>
        /// AfterEdit forwards add and remove to the base event, locked on the instance.
        /// </summary>
        public new event TDataSetNotifyEvent AfterEdit {
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining | 
                System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                base.AfterEdit += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining | 
                System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                base.AfterEdit -= value;
            }
        }
        
        /// <summary>
        /// Reads AfterEdit from the base accessor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining | 
            System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new TDataSetNotifyEvent get_AfterEdit() {
            return base.get_AfterEdit();
        }
        
        /// <summary>
        /// Replaces AfterEdit through the base accessor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining | 
            System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_AfterEdit(TDataSetNotifyEvent Value) {
            base.set_AfterEdit(Value);
        }
        
        /// <summary>
        /// BeforePost passes subscriptions through to the inherited event.
        /// </summary>
        public new event TDataSetNotifyEvent BeforePost {
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining | 
                System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                base.BeforePost += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining | 
                System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                base.BeforePost -= value;
            }
        }
        
        /// <summary>
        /// Returns the inherited BeforePost delegate.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining | 
            System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new TDataSetNotifyEvent get_BeforePost() {
            return base.get_BeforePost();
        }
        
        /// <summary>
        /// Writes Value as the BeforePost handler in the base class.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining | 
            System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_BeforePost(TDataSetNotifyEvent Value) {
            base.set_BeforePost(Value);
        }
        
        /// <summary>
        /// AfterPost add and remove go straight to the base event.
        /// </summary>
        public new event TDataSetNotifyEvent AfterPost {
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining | 
                System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                base.AfterPost += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining | 
                System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                base.AfterPost -= value;
            }
        }
        
        /// <summary>
        /// Reads the AfterPost delegate held by the base class.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining | 
            System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new TDataSetNotifyEvent get_AfterPost() {
            return base.get_AfterPost();
        }
        
        /// <summary>
        /// Replaces the AfterPost delegate held by the base class.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining | 
            System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_AfterPost(TDataSetNotifyEvent Value) {
            base.set_AfterPost(Value);
        }
        
        /// <summary>
        /// BeforeCancel forwards add and remove under the instance lock.
        /// </summary>
        public new event TDataSetNotifyEvent BeforeCancel {
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining | 
                System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                base.BeforeCancel += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining | 
                System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                base.BeforeCancel -= value;
            }
        }
        
        /// <summary>
        /// Returns the base class's BeforeCancel handler.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining | 
            System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new TDataSetNotifyEvent get_BeforeCancel() {
            return base.get_BeforeCancel();
        }
        
        /// <summary>
        /// Sets the BeforeCancel handler in the base class.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining | 
            System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_BeforeCancel(TDataSetNotifyEvent Value) {
            base.set_BeforeCancel(Value);
        }
        
        /// <summary>
        /// AfterCancel is re-exposed; handlers are stored by the base event.
        /// </summary>
        public new event TDataSetNotifyEvent AfterCancel {
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining | 
                System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                base.AfterCancel += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining | 
                System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                base.AfterCancel -= value;
            }
        }
        
        /// <summary>
        /// Reads AfterCancel from the base accessor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining | 
            System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new TDataSetNotifyEvent get_AfterCancel() {
            return base.get_AfterCancel();
        }
        
        /// <summary>
        /// Writes AfterCancel through the base accessor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining | 
            System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_AfterCancel(TDataSetNotifyEvent Value) {
            base.set_AfterCancel(Value);
        }
        
        /// <summary>
        /// BeforeDelete forwards add and remove to the base event.
        /// </summary>
        public new event TDataSetNotifyEvent BeforeDelete {
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining | 
                System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                base.BeforeDelete += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining | 
                System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                base.BeforeDelete -= value;
            }
        }
        
        /// <summary>
        /// Returns the inherited BeforeDelete delegate.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining | 
            System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new TDataSetNotifyEvent get_BeforeDelete() {
            return base.get_BeforeDelete();
        }
        
        /// <summary>
        /// Replaces the inherited BeforeDelete delegate.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining | 
            System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_BeforeDelete(TDataSetNotifyEvent Value) {
            base.set_BeforeDelete(Value);
        }
        
        /// <summary>
        /// AfterDelete passes subscriptions through to the base class, each accessor locked on the
        /// instance.
        /// </summary>
        public new event TDataSetNotifyEvent AfterDelete {
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining | 
                System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                base.AfterDelete += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining | 
                System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                base.AfterDelete -= value;
            }
        }
        
        /// <summary>
        /// Reads the AfterDelete handler from the base class.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining | 
            System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new TDataSetNotifyEvent get_AfterDelete() {
            return base.get_AfterDelete();
        }
        
        /// <summary>
        /// Stores Value as the AfterDelete handler.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining | 
            System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_AfterDelete(TDataSetNotifyEvent Value) {
            base.set_AfterDelete(Value);
        }
        
        /// <summary>
        /// BeforeScroll forwards add and remove to the base event.
        /// </summary>
        public new event TDataSetNotifyEvent BeforeScroll {
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining | 
                System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                base.BeforeScroll += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining | 
                System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                base.BeforeScroll -= value;
            }
        }
        
        /// <summary>
        /// Returns the base class's BeforeScroll delegate.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining | 
            System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new TDataSetNotifyEvent get_BeforeScroll() {
            return base.get_BeforeScroll();
        }
        
        /// <summary>
        /// Sets BeforeScroll through the base setter, replacing the current handler.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining | 
            System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_BeforeScroll(TDataSetNotifyEvent Value) {
            base.set_BeforeScroll(Value);
        }
        
        /// <summary>
        /// AfterScroll add and remove go to the inherited event.
        /// </summary>
        public new event TDataSetNotifyEvent AfterScroll {
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining | 
                System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                base.AfterScroll += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining | 
                System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                base.AfterScroll -= value;
            }
        }
        
        /// <summary>
        /// Reads AfterScroll from the base accessor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining | 
            System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new TDataSetNotifyEvent get_AfterScroll() {
            return base.get_AfterScroll();
        }
        
        /// <summary>
        /// Replaces AfterScroll through the base accessor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining | 
            System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_AfterScroll(TDataSetNotifyEvent Value) {
            base.set_AfterScroll(Value);
        }
        
        /// <summary>
        /// OnCalcFields forwards subscriptions to the base event under the instance lock.
        /// </summary>
        public new event TDataSetNotifyEvent OnCalcFields {
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining | 
                System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                base.OnCalcFields += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining | 
                System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                base.OnCalcFields -= value;
            }
        }
        
        /// <summary>
        /// Returns the inherited OnCalcFields delegate.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining | 
            System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new TDataSetNotifyEvent get_OnCalcFields() {
            return base.get_OnCalcFields();
        }
        
        /// <summary>
        /// Writes Value as the OnCalcFields handler.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining | 
            System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_OnCalcFields(TDataSetNotifyEvent Value) {
            base.set_OnCalcFields(Value);
        }
        
        /// <summary>
        /// The error events use TDataSetErrorEvent rather than TDataSetNotifyEvent. The forwarding
        /// to the base event is otherwise the same.
        /// </summary>
        public new event TDataSetErrorEvent OnDeleteError {
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining | 
                System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                base.OnDeleteError += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining | 
                System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                base.OnDeleteError -= value;
            }
        }
        
        /// <summary>
        /// Returns the base class's OnDeleteError delegate.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining | 
            System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new TDataSetErrorEvent get_OnDeleteError() {
            return base.get_OnDeleteError();
        }
        
        /// <summary>
        /// Replaces the OnDeleteError delegate in the base class.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining | 
            System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_OnDeleteError(TDataSetErrorEvent Value) {
            base.set_OnDeleteError(Value);
        }
        
        /// <summary>
        /// OnEditError forwards add and remove to the base event, locked on the instance.
        /// </summary>
        public new event TDataSetErrorEvent OnEditError {
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining | 
                System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                base.OnEditError += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining | 
                System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                base.OnEditError -= value;
            }
        }
        
        /// <summary>
        /// Reads OnEditError from the base accessor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining | 
            System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new TDataSetErrorEvent get_OnEditError() {
            return base.get_OnEditError();
        }
        
        /// <summary>
        /// Writes OnEditError through the base accessor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining | 
            System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_OnEditError(TDataSetErrorEvent Value) {
            base.set_OnEditError(Value);
        }
        
        /// <summary>
        /// OnNewRecord is a notify event that passes subscriptions through to the base class.
        /// </summary>
        public new event TDataSetNotifyEvent OnNewRecord {
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining | 
                System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                base.OnNewRecord += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining | 
                System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                base.OnNewRecord -= value;
            }
        }
        
        /// <summary>
        /// Returns the inherited OnNewRecord delegate.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining | 
            System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new TDataSetNotifyEvent get_OnNewRecord() {
            return base.get_OnNewRecord();
        }
        
        /// <summary>
        /// Stores Value as the OnNewRecord handler.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining | 
            System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_OnNewRecord(TDataSetNotifyEvent Value) {
            base.set_OnNewRecord(Value);
        }
        
        /// <summary>
        /// OnPostError forwards add and remove to the inherited error event.
        /// </summary>
        public new event TDataSetErrorEvent OnPostError {
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining | 
                System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                base.OnPostError += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining | 
                System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                base.OnPostError -= value;
            }
        }
        
        /// <summary>
        /// Reads the OnPostError delegate held by the base class.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining | 
            System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new TDataSetErrorEvent get_OnPostError() {
            return base.get_OnPostError();
        }
        
        /// <summary>
        /// Replaces the OnPostError delegate held by the base class.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining | 
            System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_OnPostError(TDataSetErrorEvent Value) {
            base.set_OnPostError(Value);
        }
        
        /// <summary>
        /// Forces the ADODB unit type's class constructor to run before TADODataSet's static setup
        /// finishes. RunClassConstructor has no effect if that constructor has already run.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static TADODataSet() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ADODB).TypeHandle);
        }
        
        /// <summary>
        /// Only passes the owner to the base constructor. No connection, field or recordset is set
        /// up here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TADODataSet(Component AOwner) : 
                base(AOwner) {
        }
        
        /// <summary>
        /// Appends one recordset column for each FieldDef, in FieldDefs order. It expects
        /// dataSet.Recordset to exist and to be not yet open, as CreateDataSet arranges.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void AppendFieldDefs([In()] 
                TADODataSet dataSet) {
            int startIndex = 0;
            TFieldDef Fd;
            // lastIndex starts at Count - 1, so with no FieldDefs it is -1, the test below fails
            // and nothing is appended.
            int lastIndex = (dataSet.FieldDefs.Count - 1);
            int attributes;
            int index = startIndex;
            if (lastIndex >= index) {
                // Raised to Count so the do-while can use it as an exclusive end. For example,
                // with 3 defs it becomes 3 and the loop appends indices 0, 1 and 2.
                lastIndex = (lastIndex + 1);
                do {
                    Fd = dataSet.FieldDefs[index];
                    // Required fields get attribute 0 and all others get 96; the value is cast to
                    // uint when passed to Append.
                    if (Fd.Required) {
                        attributes = 0;
                    }
                    else {
                        attributes = 96;
                    }
                    TFieldType fieldType = Fd.DataType;
                    // For blob, memo and wide memo types, a size of 0 is replaced with 2147483647,
                    // the largest int. The write goes into the FieldDef itself, so the dataset's
                    // FieldDefs keep the new size afterwards.
                    if ((fieldType == TFieldType.ftBlob) || (fieldType == TFieldType.ftMemo) || (fieldType == TFieldType.ftWideMemo)) {
                        if (Fd.Size == 0) {
                            Fd.Size = 2147483647;
                        }
                    }
                    // Appends the column by name, with the ADO type mapped from the field type and
                    // the possibly raised size.
                    dataSet.Recordset.Fields.Append(Fd.Name, Borland.Vcl.Units.ADODB.AdoTypeFromFieldType(Fd.DataType), Fd.Size, ((uint)(attributes)));
                    // Moves to the next definition; the loop stops once index reaches the
                    // exclusive end.
                    index = (index + 1);
                } while (index != lastIndex);
            }
        }
    }
}
