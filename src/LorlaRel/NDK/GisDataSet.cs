/*
 * Wraps the results of a vector layer search as an ADO.NET table, so that table-based consumers
 * can read shape attributes and write them back. DRAROVEL_DataSet creates one DRAROVEL_DataTable
 * and forwards opening, closing, row selection and active-shape access to it through Tables[0].
 * Opening a table stores the layer and the filter arguments, then LoadRecords builds the schema
 * with BuildColumns, walks the layer's FindFirst/FindNext results, keeps each hit's uid in
 * lstRecords and fills one DataRow per hit. currRecord and currShape are shared by every lookup:
 * the uid at currRecord is resolved, and the shape is fetched again only when the cached one has a
 * different uid. Progress goes to an OnBusy handler or, when none is attached, to the layer's
 * viewer, and cell edits made after loading are pushed back to the shape in OnColumnChanged.
 */
namespace LorlaRel.NDK
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    using Borland.Delphi;
    
    using Borland.Vcl;
    
    using LorlaRel.NDK.Units;

    /// <summary>
    /// Data set holding a single DRAROVEL_DataTable. Its row, shape and open/close members forward to
    /// that table.
    /// </summary>
    [TUnitName("LorlaRel.NDK.GisDataSet")]
    [ToolboxItem(true)]
    public class DRAROVEL_DataSet : System.Data.DataSet, System.IDisposable
    {
        /// <summary>
        /// Set by ClearTables so that the two Dispose paths clear the tables at most once between
        /// them.
        /// </summary>
        internal bool DataCleared = false;
        /// <summary>
        /// Marks the set as cleared, then empties every table's rows with Clear and detaches the
        /// table itself with Tables.Clear. After this, Tables[0] no longer exists, so no member
        /// that forwards to the table may be called.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ClearTables()
        {
            this.DataCleared = true;
            this.Clear();
            Tables.Clear();
        }

        /// <summary>
        /// Forwards to the table's CurrentRow setter, which ignores an index outside the loaded
        /// records instead of raising an error.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetCurrentRow([In] int row)
        {
            (this.Tables[0] as DRAROVEL_DataTable).CurrentRow = row;
        }

        /// <summary>
        /// Reads the table's ActiveShape, which is null while the table has no layer.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal  DRAROVEL_Shape GetActiveShape()
        {
            return (this.Tables[0] as DRAROVEL_DataTable).ActiveShape;
        }

        /// <summary>
        /// Guards the public Dispose so that a second call does nothing.
        /// </summary>
        protected internal bool Disposed_ = false;
        /// <summary>
        /// DataCleared starts false so that the first Dispose clears the table.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DRAROVEL_DataSet()
        {
            // Exactly one DRAROVEL_DataTable is placed at index 0. Every delegating member casts
            // Tables[0] to that type.
            System.Data.DataTable table = (new DRAROVEL_DataTable());
            Tables.Add(table);
            this.DataCleared = false;
        }

        /// <summary>
        /// Clears the tables unless ClearTables already ran, then calls the component Dispose. That
        /// call invokes Dispose(true), whose override sees DataCleared already true and skips a
        /// second clear. Disposed_ is set last so that later calls return at once.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void Dispose()
        {
            if(!this.Disposed_)
            {
                if(!this.DataCleared)
                {
                    this.ClearTables();
                }
                base.Dispose();
                this.Disposed_ = true;
            }
        }

        /// <summary>
        /// Reached through the base Dispose. It clears the tables only if ClearTables has not run
        /// yet, then lets the DataSet release its own resources.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool _disposing)
        {
            if(!this.DataCleared)
            {
                this.ClearTables();
            }
            base.Dispose(_disposing);
        }

        /// <summary>
        /// Forwards to the table's short Open, which fills in default filters before loading.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void Open([In] DRAROVEL_LayerVector _layer, [In] DRAROVEL_Extent _extent)
        {
            (this.Tables[0] as DRAROVEL_DataTable).Open(_layer, _extent);
        }

        /// <summary>
        /// Forwards every argument unchanged. The table closes any earlier layer, stores the
        /// arguments and loads matching records when the layer is not null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void Open([In] DRAROVEL_LayerVector _layer, [In] DRAROVEL_Extent _extent, [In] string _query, [In] DRAROVEL_Shape _shape, [In] string _de9im, [In] bool _skipDeleted, [In] int _maxRecords)
        {
            (this.Tables[0] as DRAROVEL_DataTable).Open(_layer, _extent, _query, _shape, _de9im, _skipDeleted, _maxRecords);
        }

        /// <summary>
        /// Releases the table's layer and record list. Columns and rows built by an earlier load
        /// are not removed here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Close()
        {
            (this.Tables[0] as DRAROVEL_DataTable).Close();
        }

        /// <summary>
        /// Current row number. Shape is fetched if exists.
        /// </summary>
        [Browsable(false)]
        public int CurrentRow
        {
            // CurrentRow has only a setter, so a caller cannot read the current position back
            // through this property.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                SetCurrentRow(value);
            }
        }

        /// <summary>
        /// Active shape.
        /// </summary>
        [Browsable(false)]
        public DRAROVEL_Shape ActiveShape
        {
            // Each read goes through FetchActiveShape, which may fetch a shape from the layer when
            // the cached one belongs to another uid.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return GetActiveShape();
            }
        }
        
        /// <summary>
        /// Forces the static initializer of the Units.GisDataSet type to run before this class is
        /// first used, so that the unit's setup comes before any instance exists.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static DRAROVEL_DataSet()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisDataSet).TypeHandle);
        }

    }
    
    /// <summary>
    /// Keeps one DataRow per found shape, holding the shape uids in lstRecords in the same order as
    /// Rows, plus a cached current shape and busy/progress plumbing.
    /// </summary>
    [TUnitName("LorlaRel.NDK.GisDataSet")]
    public class DRAROVEL_DataTable : System.Data.DataTable, System.IDisposable
    {
        /// <summary>
        /// Backing delegate for OnBusy. When it is not null, busy start, progress and end go only
        /// to it and the layer's viewer is not contacted.
        /// </summary>
        internal  DRAROVEL_BusyEvent BusyHandler;

        /// <summary>
        /// Raised if busy state changed.
        /// </summary>
        [Browsable(false)]
        public event DRAROVEL_BusyEvent OnBusy
        {
            // Synchronized locks the table instance for the call, so concurrent subscribers do not
            // lose each other's delegate while Combine builds the new list.
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                BusyHandler = System.Delegate.Combine(BusyHandler, value) as DRAROVEL_BusyEvent;
            }

            // Removes with the same lock. Delegate.Remove returns null when the last handler goes,
            // which sends later notifications back to the viewer path.
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                BusyHandler = System.Delegate.Remove(BusyHandler, value) as DRAROVEL_BusyEvent;
            }
        }
        
        /// <summary>
        /// Marks the table busy before notifying anyone, so that ReportProgress calls made during
        /// the load are passed on. The handler gets a 0-of-100 start signal. Without a handler, the
        /// viewer is asked to prepare a busy state labelled with the data-load resource string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetBusy()
        {
            BusyActive = true;
            
            // The flag is passed by value into the event arguments, so nothing the handler does
            // changes this local.
            bool abort = false;
            if(BusyHandler != null)
            {
                BusyHandler(this, new DRAROVEL_BusyEventArgs(0, 100, abort));
            }
            else
            {
                if(Layer != null && Layer.Viewer != null)
                {
                    Layer.Viewer.BusyPrepare(this, LorlaRel.NDK.Units.GisResource.GIS_RS_BUSY_DATA_LOAD);
                }
            }
        }

        /// <summary>
        /// Clears BusyActive first, so that any ReportProgress call after this returns false
        /// without notifying anyone. A handler receives -1 and -1 as the end signal; otherwise the
        /// viewer's busy state started by SetBusy is released.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ClearBusy()
        {
            BusyActive = false;
            
            bool abort = false;
            if(BusyHandler != null)
            {
                BusyHandler(this, new DRAROVEL_BusyEventArgs(-1, -1, abort));
            }
            else
            {
                if(Layer != null && Layer.Viewer != null)
                {
                    Layer.Viewer.BusyRelease(this);
                }
            }
        }

        /// <summary>
        /// Returns true when the load should stop. Nothing is reported while BusyActive is false.
        /// With a handler, the event is raised and the result stays false, since abort is not
        /// passed by reference. With no handler, the viewer is shaken only while it reports IsBusy,
        /// and BusyShake can set abort through its ref parameter.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool ReportProgress([In] int pos, [In] int end)
        {
            bool result = false;
            if(BusyActive)
            {
                bool abort = false;
                if(BusyHandler != null)
                {
                    BusyHandler(this, new DRAROVEL_BusyEventArgs(pos, end, abort));
                }
                else
                {
                    if(Layer != null && Layer.Viewer != null && Layer.Viewer.IsBusy)
                    {
                        Layer.Viewer.BusyShake(this, pos, end, ref abort);
                    }
                }
                
                result = abort;
            }
            
            return result;
        }

        /// <summary>
        /// Returns 0 when there is no layer or no current record (currRecord is -1). Otherwise it
        /// reads the uid stored in the lstRecords entry at currRecord. The caller must keep
        /// currRecord inside lstRecords, which LoadRecords and SetRecordIndex both do.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int GetCurrentUid()
        {
            int uid = 0;
            if(Layer != null)
            {
                if(currRecord != -1)
                {
                    DelphiInterop.DelphiObject record = (DelphiInterop.DelphiObject)(lstRecords[currRecord]);
                    uid = record.Value;
                }
            }
            
            return uid;
        }

        /// <summary>
        /// Accepts only 0 to Count-1. With three records, index 3 or -1 leaves currRecord and
        /// currShape unchanged. A valid index moves currRecord, then fetches the shape only if the
        /// cached one has a different uid, so moving back and forth over the same uid reuses the
        /// cached object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetRecordIndex([In] int index)
        {
            if(index >= 0 && index < lstRecords.Count)
            {
                currRecord = index;
                
                int uid = this.GetCurrentUid();
                
                if(this.currShape == null || this.currShape.Uid != uid)
                {
                    currShape = Layer.GetShape(uid);
                }
            }
        }

        /// <summary>
        /// Returns null without a layer. Otherwise it resolves the uid at currRecord and refreshes
        /// the cache on a uid mismatch. With no current record the uid is 0, so the layer is asked
        /// for shape 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal DRAROVEL_Shape FetchActiveShape()
        {
            int uid;
            DRAROVEL_Shape shape = null;
            if(Layer != null)
            {
                uid = GetCurrentUid();
                
                if(currShape == null || currShape.Uid != uid)
                {
                    currShape = Layer.GetShape(uid);
                }
                
                shape = currShape;
            }
            
            return shape;
        }

        /// <summary>
        /// Rebuilds the table from the layer. It builds the columns, resets the record state, walks
        /// the layer search adding one uid and one DataRow per hit, then selects the first record.
        /// Last, it prepares a point shape on a structure copy of the layer. The whole body runs
        /// between SetBusy and ClearBusy.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void LoadRecords()
        {
            // The last uid is the denominator for progress. It is only looked up when someone will
            // receive progress: an OnBusy handler, or a viewer with a busy event assigned. It
            // stays 0 otherwise.
            int lastUid = 0;
            if(BusyHandler != null)
            {
                lastUid = Layer.GetLastUid();
            }
            else
            {
                if(Layer.Viewer != null && Layer.Viewer.AssignedEventBusy())
                {
                    lastUid = Layer.GetLastUid();
                }
            }
            
            // SetBusy runs before the try so that the finally's ClearBusy always pairs with it,
            // even when column building or the search throws.
            SetBusy();
            try
            {
                // Columns are rebuilt first because GetFieldValue converts each value to the type
                // of the column it fills. The record list, position and cached shape are reset so
                // that no state from an earlier load survives.
                BuildColumns();
                lstRecords.Clear();
                currRecord = -1;
                currShape = null;
                // Sets the Delphi runtime's ExceptionObject to null before the early return. The
                // outer finally still runs, so the busy state is cleared.
                if(Layer == null)
                {
                    global::Borland.Delphi.Units.System.ExceptionObject = null;
                    return;
                }
                // BeginLoadData suspends notifications, index maintenance and constraints until
                // the matching EndLoadData in the inner finally.
                BeginLoadData();
                
                // While Loading is true, OnColumnChanged ignores every change, so filling the new
                // rows does not write values back to the shapes.
                Loading = true;
                try
                {
                    DRAROVEL_Shape shape;
                    
                    string query = Query;
                    
                    // Starts the layer search with the stored extent, query, filter shape, DE9IM
                    // relation and deleted-record flag. Each FindNext below continues this same
                    // search until it returns null.
                    shape = Layer.FindFirst(Extent, query, FilterShape, De9imFilter, SkipDeleted);
                    // A negative MaxRecords means no limit. With MaxRecords 2 the loop ends once
                    // two records are stored, and with 0 no record is loaded.
                    while(shape != null && (MaxRecords < 0 || lstRecords.Count < MaxRecords))
                    
                    {
                        // Stores the uid alone; field values are read from the shape again on
                        // demand.
                        DelphiInterop.DelphiObject record = new DelphiInterop.DelphiObject(shape.Uid);
                        
                        lstRecords.Add(record);

                        // Progress is reported only when the uid is a multiple of 1000. If lastUid
                        // is 0, a fixed 50 of 100 is reported. Otherwise the uid is the position:
                        // uid 3000 with a last uid of 12000 reports 3000 of 12000. A true result
                        // ends the loop.
                        if(record.Value % 1000 == 0)
                        {
                            if(lastUid == 0)
                            {
                                if(ReportProgress(50, 100))
                                {
                                    break;
                                }
                            }
                            else
                            {
                                if(ReportProgress(record.Value, lastUid))
                                {
                                    break;
                                }
                            }
                        }
                        // Advances currRecord to the record just added (from -1 to 0 for the first
                        // hit), so that GetFieldValue reads the uid this row belongs to.
                        currRecord++;
                        System.Data.DataRow row = NewRow();
                        int first = 0;
                        // Last is incremented inside the if and used as an exclusive bound, so the
                        // do-while visits columns 0 to Count-1. A table with no columns skips the
                        // loop.
                        int last = Columns.Count-1;
                        int col = first;
                        if (last >= col)
                        {
                            last++;                            
                            do
                            {
                                string name = Columns[col].ColumnName;
                                // Each cell is filled by name from the current shape, converted to
                                // the column's type, or DBNull when the shape holds no value.
                                row[name] = this.GetFieldValue(name, Columns[col].DataType);
                                
                                col++;
                            }
                            while (col != last);
                        }
                        
                        // The row is added only after all cells are set, so row i always pairs
                        // with lstRecords entry i.
                        Rows.Add(row);
                        // FindNext advances the search started by FindFirst.
                        shape = Layer.FindNext();
                    }
                }
                finally
                {
                    // AcceptChanges marks every loaded row as Unchanged, so rows from the load do
                    // not appear as pending inserts. Loading and EndLoadData are restored even if
                    // a shape read throws.
                    AcceptChanges();
                    Loading = false;
                    EndLoadData();
                }
                
                // Selects the first record, or none, no matter where the loop left currRecord.
                if(lstRecords.Count > 0)
                {
                    currRecord = 0;
                }
                else
                {
                    currRecord = -1;
                }
                
                // Caches the first record's shape. With no records, GetCurrentUid returns 0 and
                // the layer is asked for shape 0.
                currShape = Layer.GetShape(GetCurrentUid());

                // Builds a separate open layer with the same field structure as the source layer
                // and creates a point shape in it. ReleaseLayer frees this layer on the next Close
                // or Open.
                oldLayer = new DRAROVEL_LayerVector();
                oldLayer.Open();
                oldLayer.ImportStructure(Layer);
                oldShape = oldLayer.CreateShape(DRAROVEL_ShapeType.gisShapeTypePoint);
            }
            finally
            {
                // Ends the busy state begun by SetBusy on every path: normal completion, abort,
                // null layer or exception.
                ClearBusy();
            }
        }

        /// <summary>
        /// Detaches the table from its layer and resets the position and cached shape. It empties
        /// lstRecords and frees the structure-copy layer. Rows and columns of the DataTable itself
        /// are left in place.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ReleaseLayer()
        {
            Layer = null;
            currShape = null;
            currRecord = -1;
            lstRecords.Clear();
            // FreeObject takes a ref object, so the field is copied into an object local and the
            // result is cast back. The local is needed because a ref argument must match the
            // parameter type exactly.
            object layer = oldLayer;
            LorlaRel.NDK.Units.GisDefs.FreeObject(ref layer);
            oldLayer = layer as DRAROVEL_LayerVector;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void BuildColumns()
        {
            // Rows are cleared before the columns, so the column collection is rebuilt on an empty
            // table.
            Clear();
            Columns.Clear();
            
            DRAROVEL_FieldInfo field;
            System.Data.DataColumn column = null;
            if(Layer != null)
            {
                // When enabled, five internal columns lead the schema. Uid, area and length are
                // read-only, while visible and deleted flags refuse DBNull. ShowInternalFields
                // controls this flag.
                if(InternalFieldsEnabled)
                {
                    column = Columns.Add("GisUid", typeof(int));
                    column.ReadOnly = true;
                    
                    column = Columns.Add("GisArea", typeof(double));
                    column.ReadOnly = true;
                    
                    column = Columns.Add("GisLength", typeof(double));
                    column.ReadOnly = true;
                    
                    column = Columns.Add("GisVisible", typeof(bool));
                    column.AllowDBNull = false;
                    column = Columns.Add("GisDeleted", typeof(bool));
                    column.AllowDBNull = false;
                }
                
                
                int first = 0;
                // Same exclusive-bound pattern as the row loop: indexes 0 to Fields.Count-1,
                // skipped entirely when the layer has no fields.
                int last = Layer.Fields.Count-1;
                int idx = first;
                if (last >= idx)
                {
                    last++;                    
                    do
                    {
                        field = Layer.FieldInfo(idx);
                        // Hidden fields, file-format fields and fields marked deleted get no
                        // column.
                        if(!field.Hidden && !field.FileFormat && !field.Deleted)
                        {
                            column = null;
                            switch (field.FieldType)
                            {
                                
                                case DRAROVEL_FieldType.gisFieldTypeString:
                                    
                                    // Columns use the field's NewName and NewWidth, and the width
                                    // becomes the string column's MaxLength.
                                    column = Columns.Add(field.NewName, typeof(string));
                                    column.MaxLength = field.NewWidth;
                                    
                                    break;
                                case DRAROVEL_FieldType.gisFieldTypeNumber:
                                    
                                    // Number fields with no decimals become long and others become
                                    // double. A field with Decimal 0 holding 42 maps to long,
                                    // while Decimal 2 holding 42.50 maps to double.
                                    if(field.Decimal == 0)
                                    {
                                        column = Columns.Add(field.NewName, typeof(long));
                                    }
                                    else
                                    {
                                        column = Columns.Add(field.NewName, typeof(double));
                                    }
                                    
                                    break;
                                case DRAROVEL_FieldType.gisFieldTypeFloat:
                                    
                                    column = Columns.Add(field.NewName, typeof(double));
                                    
                                    break;
                                case DRAROVEL_FieldType.gisFieldTypeBoolean:
                                    
                                    column = Columns.Add(field.NewName, typeof(bool));
                                    
                                    break;
                                case DRAROVEL_FieldType.gisFieldTypeDate:
                                    
                                    column = Columns.Add(field.NewName, typeof(DateTime));
                                    
                                    break;
                            }
                            // Field types not listed in the switch leave column null, so the null
                            // check keeps them from reaching the ReadOnly assignment.
                            if(field.ReadOnly && column != null)
                            {
                                column.ReadOnly = true;
                            }
                        }
                        
                        idx++;                        
                    }
                    while (idx != last);
                }

                // Joined starts false, so the first test always runs. A JoinDB join only sets the
                // flag and adds no columns here, and it keeps the JoinNET branch from running.
                bool joined = false;
                if(!joined)
                {
                    if(Layer.JoinDB != null)
                    {
                        joined = true;
                    }
                }
                
                if(!joined)
                {
                    if(Layer.JoinNET != null)
                    {
                        joined = true;
                        // JoinNET is used as a DataTable. Its columns are scanned with the same
                        // exclusive-bound loop as the layer fields.
                        System.Data.DataTable joinTable = (System.Data.DataTable)(Layer.JoinNET);
                        int joinFirst = 0;
                        int joinLast = joinTable.Columns.Count-1;
                        idx = joinFirst;
                        if (joinLast >= idx)
                        {
                            joinLast++;                            
                            do
                            {
                                // Only column types accepted by JoinFieldInfo are copied. Others
                                // are skipped.
                                if(global::LorlaRel.NDK.Units.GisDefs.JoinFieldInfo(joinTable.Columns[idx].DataType))
                                {
                                    // The name goes through ToJoinFieldName while the join
                                    // column's data type is kept as is. The read-only flag is
                                    // copied from the join column.
                                    column = Columns.Add(LorlaRel.NDK.Units.GisDefs.ToJoinFieldName(joinTable.Columns[idx].ColumnName), joinTable.Columns[idx].DataType);
                                    if(joinTable.Columns[idx].ReadOnly)
                                    {
                                        column.ReadOnly = true;
                                    }
                                }
                                
                                idx++;                                
                            }
                            while (idx != joinLast);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads the value for one column of the record at currRecord and converts it to that
        /// column's type. DBNull is the result when there are no records, no layer, a null or
        /// Variant-null field, or a target type not handled below.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal  object GetFieldValue([In] string name, [In] System.Type type)
        {
            object value;
            int uid;
            
            object result = System.DBNull.Value;
            
            if(lstRecords.Count >= 1)
            {
                if(Layer != null)
                {
                    uid = GetCurrentUid();
                    // CompareText is not case-sensitive, so "gisuid" also returns the uid from the
                    // record list without reading the shape.
                    if(global::Borland.Vcl.Units.SysUtils.CompareText(name, "GisUid") == 0)
                    {
                        result = uid;
                    }
                    else
                    {
                        // Refreshes the cache only when the cached shape has a different uid. This
                        // keeps a row-filling pass to one fetch per record rather than one per
                        // column.
                        if(currShape == null || currShape.Uid != uid)
                        {
                            currShape = Layer.GetShape(uid);
                        }

                        // GetFieldEx is looked up by the column name, which for layer fields is
                        // the NewName used when the columns were built.
                        value = currShape.GetFieldEx(name);
                        // Both a .NET null and a Variant Null count as missing, and both leave the
                        // result as DBNull.
                        if(value != null && !global::Borland.Vcl.Units.Variants.VarIsNull(value))
                        {
                            if(object.Equals(type, typeof(string)))
                            {
                                
                                string str = global::Borland.Vcl.Units.Variants.VarToStr(value);
                                
                                
                                result = str;
                                
                            }
                            else
                            {
                                if(object.Equals(type, typeof(short)))
                                {
                                    
                                    // The short branch converts through VarToInt32 and stores an
                                    // int, the same as the int branch.
                                    int shortValue = global::LorlaRel.NDK.Units.GisDefs.VarToInt32(value);
                                    
                                    
                                    result = shortValue;
                                }
                                else
                                {
                                    if(object.Equals(type, typeof(int)))
                                    {
                                        
                                        int intValue = global::LorlaRel.NDK.Units.GisDefs.VarToInt32(value);
                                        
                                        
                                        result = intValue;
                                        
                                    }
                                    else
                                    {
                                        if(object.Equals(type, typeof(long)))
                                        {
                                            
                                            // Long, double and decimal are parsed from the value's
                                            // string form, so the text produced by VarToStr must
                                            // be acceptable to the .NET parser.
                                            long longValue = long.Parse(global::Borland.Vcl.Units.Variants.VarToStr(value));
                                            
                                            
                                            result = longValue;
                                            
                                        }
                                        else
                                        {
                                            if(object.Equals(type, typeof(double)))
                                            {
                                                
                                                double doubleValue = double.Parse(global::Borland.Vcl.Units.Variants.VarToStr(value));
                                                
                                                
                                                result = doubleValue;
                                                
                                            }
                                            else
                                            {
                                                if(object.Equals(type, typeof(decimal)))
                                                {
                                                    
                                                    decimal decimalValue = decimal.Parse(global::Borland.Vcl.Units.Variants.VarToStr(value));
                                                    
                                                    
                                                    result = decimalValue;
                                                    
                                                }
                                                else
                                                {
                                                    if(object.Equals(type, typeof(bool)))
                                                    {
                                                        
                                                        bool boolValue = global::LorlaRel.NDK.Units.GisDefs.VarToBoolean(value);
                                                        
                                                        
                                                        result = boolValue;
                                                        
                                                    }
                                                    else
                                                    {
                                                        if(object.Equals(type, typeof(DateTime)))
                                                        {
                                                            
                                                            // Dates go through VarToStr and then the Delphi
                                                            // StrToDateTime before the cast to System.DateTime.
                                                            System.DateTime dateValue = (System.DateTime)global::Borland.Vcl.Units.SysUtils.StrToDateTime(global::Borland.Vcl.Units.Variants.VarToStr(value));
                                                            
                                                            
                                                            result = dateValue;
                                                            
                                                        }
                                                        else
                                                        {
                                                            // For object columns the raw value is passed through
                                                            // without conversion.
                                                            if(object.Equals(type, typeof(object)))
                                                            {
                                                                
                                                                result = value;
                                                                
                                                                
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            
                            
                        }
                    }
                }
            }
            
            return result;
        }
        
        /// <summary>
        /// Writes a user's cell edit back to the matching shape after loading. The target shape is
        /// found by uid and made editable, and the value is converted by column type. Then the row
        /// change is accepted, or rejected when writing fails.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnColumnChanged(System.Data.DataColumnChangeEventArgs _e)
        {
            // Changes are ignored during LoadRecords, when no records are loaded and when the
            // table has no layer.
            if(!Loading)
            {
                if(lstRecords.Count >= 1)
                {
                    if(Layer != null)
                    {
                        System.Data.DataColumn column = _e.Column;
                        System.Data.DataRow row = _e.Row;
                        object proposed = _e.ProposedValue;
                        
                        // The uid, visible and deleted columns are not written back through this
                        // path. Changes to them stay only in the row.
                        if(global::Borland.Delphi.Units.System.CompareStrings(column.ColumnName, "GisUID") != 0)
                        {
                            if(global::Borland.Delphi.Units.System.CompareStrings(column.ColumnName, "GisVisible") != 0)
                            {
                                if(global::Borland.Delphi.Units.System.CompareStrings(column.ColumnName, "GisDeleted") != 0)
                                {
                                    // Uses the GisUID column when BuildColumns added it, that is,
                                    // while internal fields are enabled. Otherwise the uid comes
                                    // from the lstRecords entry at the row's position.
                                    int uid;
                                    if(Columns.Contains("GisUID"))
                                    {
                                        uid = (int)(row["GisUID"]);
                                    }
                                    else
                                    {
                                        int index = Rows.IndexOf(row);
                                        if(index < 0 || index >= lstRecords.Count)
                                        {
                                            // A row not found in Rows, or whose index has no
                                            // lstRecords entry, is not written back.
                                            return;
                                        }
                                        uid = ((DelphiInterop.DelphiObject)(lstRecords[index])).Value;
                                    }
                                    // MakeEditable is applied to the fetched shape and its result
                                    // becomes currShape. Later reads for this uid therefore see
                                    // the editable shape.
                                    currShape = Layer.GetShape(uid).MakeEditable();
                                    
                                    
                                    try
                                    {
                                        
                                        // Null and DBNull both take the else branch, which stores
                                        // a Variant Null in the field.
                                        if(proposed != null && !object.Equals(proposed, System.DBNull.Value))
                                        {
                                            if(object.Equals(column.DataType, typeof(string)))
                                            {
                                                
                                                string strValue = proposed as string;
                                                
                                                currShape.SetField(column.ColumnName, strValue);
                                                
                                            }
                                            else
                                            {
                                                if(object.Equals(column.DataType, typeof(int)))
                                                {
                                                    
                                                    // Each branch unboxes proposed as the column's exact
                                                    // type, which matches the value the DataTable holds
                                                    // for that column.
                                                    int intValue = (int)proposed;
                                                    
                                                    currShape.SetField(column.ColumnName, intValue);
                                                    
                                                }
                                                else
                                                {
                                                    if(object.Equals(column.DataType, typeof(long)))
                                                    {
                                                        
                                                        long longValue = (long)proposed;
                                                        
                                                        currShape.SetField(column.ColumnName, longValue);
                                                        
                                                    }
                                                    else
                                                    {
                                                        
                                                        double doubleValue;
                                                        if(object.Equals(column.DataType, typeof(double)))
                                                        {
                                                            
                                                            doubleValue = (double)proposed;
                                                            
                                                            currShape.SetField(column.ColumnName, doubleValue);
                                                            
                                                        }
                                                        else
                                                        {
                                                            if(object.Equals(column.DataType, typeof(decimal)))
                                                            {
                                                                
                                                                decimal decimalValue = (decimal)proposed;
                                                                
                                                                currShape.SetField(column.ColumnName, decimalValue);
                                                                
                                                            }
                                                            else
                                                            {
                                                                if(object.Equals(column.DataType, typeof(bool)))
                                                                {
                                                                    
                                                                    bool boolValue = (bool)proposed;
                                                                    
                                                                    currShape.SetField(column.ColumnName, boolValue);
                                                                    
                                                                }
                                                                else
                                                                {
                                                                    if(object.Equals(column.DataType, typeof(DateTime)))
                                                                    {
                                                                        
                                                                        // DateTime values are converted to the Delphi
                                                                        // TDateTime before being stored.
                                                                        Borland.Delphi.TDateTime dateValue = (Borland.Delphi.TDateTime)(System.DateTime)proposed;
                                                                        
                                                                        currShape.SetField(column.ColumnName, dateValue);
                                                                        
                                                                    }
                                                                    else
                                                                    {
                                                                        // Columns typed object are skipped, and the shape is
                                                                        // left unchanged.
                                                                        if(!object.Equals(column.DataType, typeof(object)))
                                                                        {
                                                                            
                                                                            if(object.Equals(column.DataType, typeof(byte)))
                                                                            {
                                                                                
                                                                                byte byteValue = (byte)proposed;
                                                                                
                                                                                currShape.SetField(column.ColumnName, byteValue);
                                                                                
                                                                            }
                                                                            else
                                                                            {
                                                                                if(object.Equals(column.DataType, typeof(char)))
                                                                                {
                                                                                    
                                                                                    char charValue = (char)proposed;
                                                                                    
                                                                                    currShape.SetField(column.ColumnName, charValue);
                                                                                    
                                                                                }
                                                                                else
                                                                                {
                                                                                    if(object.Equals(column.DataType, typeof(short)))
                                                                                    {
                                                                                        
                                                                                        short shortValue = (short)proposed;
                                                                                        
                                                                                        currShape.SetField(column.ColumnName, shortValue);
                                                                                        
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        if(object.Equals(column.DataType, typeof(sbyte)))
                                                                                        {
                                                                                            
                                                                                            sbyte sbyteValue = (sbyte)proposed;
                                                                                            
                                                                                            currShape.SetField(column.ColumnName, sbyteValue);
                                                                                            
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                            
                                                                                            float floatValue;
                                                                                            if(object.Equals(column.DataType, typeof(float)))
                                                                                            {
                                                                                                
                                                                                                floatValue = (float)proposed;
                                                                                                
                                                                                                currShape.SetField(column.ColumnName, floatValue);
                                                                                                
                                                                                            }
                                                                                            else
                                                                                            {
                                                                                                if(object.Equals(column.DataType, typeof(TimeSpan)))
                                                                                                {
                                                                                                    
                                                                                                    System.TimeSpan spanValue = (System.TimeSpan)proposed;
                                                                                                    
                                                                                                    // TimeSpan is stored as a double of total
                                                                                                    // milliseconds. A span of 1.5 seconds is written as
                                                                                                    // 1500.
                                                                                                    doubleValue = spanValue.TotalMilliseconds;
                                                                                                    
                                                                                                    currShape.SetField(column.ColumnName, doubleValue);
                                                                                                    
                                                                                                }
                                                                                                else
                                                                                                {
                                                                                                    if(object.Equals(column.DataType, typeof(ushort)))
                                                                                                    {
                                                                                                        
                                                                                                        ushort ushortValue = (ushort)proposed;
                                                                                                        
                                                                                                        currShape.SetField(column.ColumnName, ushortValue);
                                                                                                        
                                                                                                    }
                                                                                                    else
                                                                                                    {
                                                                                                        if(object.Equals(column.DataType, typeof(uint)))
                                                                                                        {
                                                                                                            
                                                                                                            uint uintValue = (uint)proposed;
                                                                                                            
                                                                                                            currShape.SetField(column.ColumnName, uintValue);
                                                                                                            
                                                                                                        }
                                                                                                        else
                                                                                                        {
                                                                                                            if(object.Equals(column.DataType, typeof(ulong)))
                                                                                                            {
                                                                                                                
                                                                                                                ulong ulongValue = (ulong)proposed;
                                                                                                                
                                                                                                                currShape.SetField(column.ColumnName, ulongValue);
                                                                                                                
                                                                                                                
                                                                                                            }
                                                                                                        }
                                                                                                    }
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            
                                            // Stores a Variant Null, so a later GetFieldValue read
                                            // of this field returns DBNull.
                                            currShape.SetField(column.ColumnName, global::Borland.Vcl.Units.Variants.Null());
                                            
                                            
                                        }
                                        
                                        // Accepting the change right away keeps the row Unchanged,
                                        // since the value already lives in the shape. Detached
                                        // rows have no committed state to update and are skipped.
                                        if(row.RowState != System.Data.DataRowState.Detached)
                                        {
                                            row.AcceptChanges();
                                        }
                                        
                                        
                                    }
                                    catch(Exception ex)
                                    {
                                        
                                        // On any failure the exception is placed in the Delphi
                                        // runtime's ExceptionObject while the row's pending
                                        // changes are rolled back, then cleared. The exception
                                        // does not propagate to the code that set the cell.
                                        object exObject = ex;
                                        
                                        global::Borland.Delphi.Units.System.ExceptionObject = exObject;
                                        
                                        if(row.RowState != System.Data.DataRowState.Detached)
                                        {
                                            row.RejectChanges();
                                        }
                                        
                                        global::Borland.Delphi.Units.System.ExceptionObject = null;
                                        
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Holds one uid wrapper per loaded row, in row order. It is created with its ownership
        /// flag set and is emptied by LoadRecords and ReleaseLayer.
        /// </summary>
        protected internal  Borland.Vcl.TObjectList lstRecords;
        /// <summary>
        /// Index into lstRecords of the current record, or -1 when none is selected.
        /// </summary>
        protected internal  int currRecord;
        /// <summary>
        /// Cache of the shape for the current uid. It is replaced when the uid changes, by an edit
        /// in OnColumnChanged, or set to null on load and release.
        /// </summary>
        protected internal  DRAROVEL_Shape currShape;

        /// <summary>
        /// Structure copy of the source layer made at the end of LoadRecords, together with a point
        /// shape created in it. ReleaseLayer frees the layer.
        /// </summary>
        protected internal  DRAROVEL_LayerVector oldLayer;
        protected internal  DRAROVEL_Shape oldShape;
        /// <summary>
        /// Source layer and search arguments stored by Open and read by LoadRecords. A MaxRecords
        /// below zero means no limit.
        /// </summary>
        internal DRAROVEL_LayerVector Layer;
        internal DRAROVEL_Extent Extent;
        internal string Query;
        internal DRAROVEL_Shape FilterShape;
        internal string De9imFilter;
        internal bool SkipDeleted;
        internal int MaxRecords;
        /// <summary>
        /// True only inside the row-filling part of LoadRecords. It switches off write-back in
        /// OnColumnChanged.
        /// </summary>
        internal bool Loading = false;
        /// <summary>
        /// True between SetBusy and ClearBusy. ReportProgress passes progress on only while it is
        /// set.
        /// </summary>
        internal bool BusyActive;
        /// <summary>
        /// Read by BuildColumns, so a change through ShowInternalFields takes effect only on the
        /// next load.
        /// </summary>
        internal bool InternalFieldsEnabled = true;
        protected internal bool Disposed_ = false;
        /// <summary>
        /// The record list is created here, so GetCurrentUid and the Count checks can run before
        /// any Open.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DRAROVEL_DataTable()
        {
            lstRecords = new Borland.Vcl.TObjectList(true);
            this.Loading = false;
            this.InternalFieldsEnabled = true;
        }

        /// <summary>
        /// Closes first so the layer copy is freed and the record list emptied. Then the list
        /// itself is freed through FreeObject and the DataTable is disposed, and Disposed_ makes
        /// later calls do nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void Dispose()
        {
            if(!this.Disposed_)
            {
                Close();
                // Same ref copy as in ReleaseLayer, needed because FreeObject takes a ref object.
                object records = lstRecords;
                LorlaRel.NDK.Units.GisDefs.FreeObject(ref records);
                lstRecords = records as Borland.Vcl.TObjectList;
                base.Dispose();
                this.Disposed_ = true;
            }
        }

        /// <summary>
        /// Opens with no query, no filter shape, no DE9IM relation, deleted records skipped and no
        /// record limit.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void Open([In] DRAROVEL_LayerVector _layer, [In] DRAROVEL_Extent _extent)
        {
            Open(_layer, _extent, "", null, "", true, -1);
        }

        /// <summary>
        /// Closes any earlier layer before storing the new arguments. With a null layer, only the
        /// release and the argument storage happen and nothing is loaded.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void Open([In] DRAROVEL_LayerVector _layer, [In] DRAROVEL_Extent _extent, [In] string _query, [In] DRAROVEL_Shape _shape, [In] string _de9im, [In] bool _skipDeleted, [In] int _maxRecords)
        {
            Close();
            Layer = _layer;
            Extent = _extent;
            Query = _query;
            FilterShape = _shape;
            De9imFilter = _de9im;
            SkipDeleted = _skipDeleted;
            MaxRecords = _maxRecords;
            if(Layer != null)
            {
                LoadRecords();
            }
        }

        /// <summary>
        /// Close only releases the layer state. A later Open builds the columns again.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Close()
        {
            ReleaseLayer();
        }

        /// <summary>
        /// Current row number. Shape is fetched if exists.
        /// </summary>
        [Browsable(false)]
        public int CurrentRow
        {
            // Positions through SetRecordIndex, so an out-of-range value is ignored.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                SetRecordIndex(value);
            }
        }

        /// <summary>
        /// Active shape.
        /// </summary>
        [Browsable(false)]
        public DRAROVEL_Shape ActiveShape
        {
            // Resolves the shape for the current record, fetching it again only when the uid
            // changed.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return FetchActiveShape();
            }
        }

        /// <summary>
        /// Controls if internal fields will be visible by opposite to normal fields.
        /// </summary>
        [Browsable(false)]
        public bool ShowInternalFields
        {
            // Returns the flag that decides whether BuildColumns adds the five internal columns.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return InternalFieldsEnabled;
            }

            // Setting the flag does not change existing columns. It is applied when the table is
            // next loaded.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                InternalFieldsEnabled = value;
            }
        }
        /// <summary>
        /// Forces the static initializer of the Units.GisDataSet type to run before this class is
        /// first used, as the data set's static constructor does.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static DRAROVEL_DataTable()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisDataSet).TypeHandle);
        }
    }
}
