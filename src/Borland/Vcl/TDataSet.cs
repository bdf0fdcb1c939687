namespace Borland.Vcl
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using TSystem = Borland.Delphi.Units.System;
    using DBCommon = Borland.Vcl.Units.DBCommon;
    using Db = Borland.Vcl.Units.Db;
    using SysUtils = Borland.Vcl.Units.SysUtils;
    using Classes = Borland.Vcl.Units.Classes;
    using Variants = Borland.Vcl.Units.Variants;
    using DBConsts = Borland.Vcl.Units.DBConsts;

    [System.ComponentModel.Design.Serialization.RootDesignerSerializer("", "", false)]
    [Borland.Delphi.TUnitName("Borland.Vcl.Db")]
    public abstract class TDataSet : System.ComponentModel.Component, IDisposable, IProviderSupport, IPersistentComponent, IVclComponent
    {
        /// <summary>
        /// Class reference for TDataSet. Its instance type handle points at TDataSet.
        /// </summary>
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class DataSetClassRef : Borland.Delphi.ComponentClassType
        {
            public static DataSetClassRef SharedInstance;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public DataSetClassRef()
            {
                Bootstrap.RuntimeInitializer.Initialize();
                FInstanceTypeHandle = typeof(TDataSet).TypeHandle;
            }

            /// <summary>
            /// Builds the shared instance, then forces TDataSet's own class constructor to run.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            static DataSetClassRef()
            {
                Bootstrap.RuntimeInitializer.Initialize();
                SharedInstance = new DataSetClassRef();
                RuntimeHelpers.RunClassConstructor(typeof(TDataSet).TypeHandle);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object CreateNestedDataSetInstance(System.ComponentModel.Component AOwner)
            {
                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal virtual void UpdateRegistryEntry(bool Register, [In] string ClassID, [In] string ProgID)
            {
                TComponentHelper.UpdateRegistry(this, Register, ClassID, ProgID);
            }
        }

        internal TFields fieldStore;
        internal TFields aggregateFieldStore;
        internal TFieldDefs fieldDefStore;
        internal TFieldDefList fieldDefListStore;
        internal TFieldList fieldListStore;
        internal TObjectList dataSources;
        internal TDataLink firstDataLink;
        internal int bufferSlots;
        internal int bufferedRecordCount;
        internal int currentBufferIndex;
        internal int cursorRecordIndex;
        internal nint[] recordBuffers;
        internal nint calcBufferHandle;
        internal int bookmarkLength;
        internal int calcFieldsBytes;
        internal TDataSetDesigner dataSetDesigner;
        internal int disableCount;
        internal int blobFieldTally;
        internal string filterExpression;
        internal int blockReadLimit;
        internal TCheckConstraints constraintStore;
        internal TDataSetField parentDataSetField;
        internal bool uniDirectionalFlag;
        internal bool isManagedFlag;
        internal TObjectList nestedDataSetList;
        internal TDataSet.DataSetClassRef nestedClassRef;
        internal object reservedValue;
        internal int fieldNumberBase;
        internal TFilterOptions filterOptionFlags;
        internal TDataSetState stateValue;
        internal TDataEvent pendingEvent;
        internal TDataSetState savedState;
        internal bool atBofFlag;
        internal bool atEofFlag;
        internal bool modifiedFlag;
        internal bool activateOnLoad;
        internal bool internalCalcPending;
        internal bool foundFlag;
        internal bool defaultFieldsFlag;
        internal bool autoCalcFlag;
        internal bool filteredFlag;
        internal bool objectViewFlag;
        internal bool sparseArraysFlag;
        internal bool cursorOpenFlag;
        internal TDataSetNotifyEvent beforeOpenHandler;
        internal TDataSetNotifyEvent afterOpenHandler;
        internal TDataSetNotifyEvent beforeCloseHandler;
        internal TDataSetNotifyEvent afterCloseHandler;
        internal TDataSetNotifyEvent beforeInsertHandler;
        internal TDataSetNotifyEvent afterInsertHandler;
        internal TDataSetNotifyEvent beforeEditHandler;
        internal TDataSetNotifyEvent afterEditHandler;
        internal TDataSetNotifyEvent beforePostHandler;
        internal TDataSetNotifyEvent afterPostHandler;
        internal TDataSetNotifyEvent beforeCancelHandler;
        internal TDataSetNotifyEvent afterCancelHandler;
        internal TDataSetNotifyEvent beforeDeleteHandler;
        internal TDataSetNotifyEvent afterDeleteHandler;
        internal TDataSetNotifyEvent beforeRefreshHandler;
        internal TDataSetNotifyEvent afterRefreshHandler;
        internal TDataSetNotifyEvent beforeScrollHandler;
        internal TDataSetNotifyEvent afterScrollHandler;
        internal TDataSetNotifyEvent newRecordHandler;
        internal TDataSetNotifyEvent calcFieldsHandler;
        internal TDataSetErrorEvent editErrorHandler;
        internal TDataSetErrorEvent postErrorHandler;
        internal TDataSetErrorEvent deleteErrorHandler;
        internal TFilterRecordEvent filterRecordHandler;
        protected internal bool Disposed_;
        protected internal abstract TGetResult GetRecord(nint Buffer, TGetMode GetMode, bool DoCheck);
        protected internal abstract void InternalClose();
        protected internal abstract void InternalInitFieldDefs();
        protected internal abstract void InternalOpen();
        protected internal abstract bool IsCursorOpen();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void AddDataSource([In] TDataSource dataSource)
        {
            // The source is linked before buffers are counted, so its links are included in the
            // new size. The source is notified last.
            dataSources.Add(dataSource);
            dataSource.LinkedDataSet = this;
            UpdateBufferCount();
            dataSource.UpdateState();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void StoreRecord([In] object[] values, bool append)
        {
            PrepareForEdit();
            // Only inserts need the cursor on the active record; appends skip this step.
            if (!append)
            {
                UpdateCursorPos();
            }
            // Controls stay disabled for the whole call. EnableControls in the finally block sends
            // the deferred change.
            DisableControls();
            try
            {
                // Same buffer rotation as Insert: the spare slot becomes the active row.
                MoveRecordBuffer(bufferedRecordCount, currentBufferIndex);
                try
                {
                    nint buffer = ActiveBuffer();
                    InitRecord(buffer);
                    // stateValue is set directly, so no deUpdateState is sent for this short
                    // insert state.
                    stateValue = TDataSetState.dsInsert;
                    try
                    {
                        // Order: OnNewRecord defaults, then AfterInsert, then the given values
                        // (which overwrite the defaults), then BeforePost, then the add.
                        DoOnNewRecord();
                        DoAfterInsert();
                        SetFields(values);
                        DoBeforePost();
                        InternalAddRecord(buffer, append);
                    }
                    finally
                    {
                        // Whatever happens, the state returns to browse and the modified flag is
                        // cleared.
                        FreeFieldBuffers();
                        stateValue = TDataSetState.dsBrowse;
                        modifiedFlag = false;
                    }
                }
                catch (Exception e)
                {
                    TSystem.ExceptionObject = e;
                    // On failure the rotation is undone, so the window shows what it showed
                    // before, and the exception continues.
                    MoveRecordBuffer(currentBufferIndex, bufferedRecordCount);
                    throw;
                }

                // Resync and AfterPost run only after a successful add.
                Resync(default(TResyncMode));
                DoAfterPost();
            }
            finally
            {
                EnableControls();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void PrepareForEdit()
        {
            // Pending edits are posted or cancelled before BeforeInsert. The parent record then
            // enters edit before BeforeScroll.
            CheckBrowseMode();
            CheckCanModify();
            DoBeforeInsert();
            EditDataSetField();
            DoBeforeScroll();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void CheckCanModify()
        {
            if (!CanModify)
            {
                Db.DatabaseError(TSystem.LoadResStringForType(typeof(DBConsts), Strings.ResourceStrings.ResolveString(16604)), this);
            }
        }

        /// <summary>
        /// Runs operation and retries it for as long as the error handler sets an action other than
        /// daFail or daAbort. Only EDatabaseError reaches the handler; other exceptions propagate
        /// unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ExecuteWithErrorHandling([In] TDataOperation operation, TDataSetErrorEvent errorHandler)
        {
            bool done = false;
            while (!done)
            {
                try
                {
                    // The cursor is resynchronised before each attempt, retries included.
                    UpdateCursorPos();
                    operation();
                    done = true;
                }
                catch (EDatabaseError error)
                {
                    TSystem.ExceptionObject = error;
                    // With no handler, the action stays daFail and the original error is rethrown.
                    TDataAction action = TDataAction.daFail;
                    if (errorHandler != null)
                    {
                        errorHandler(this, error, ref action);
                    }
                    if (action == TDataAction.daFail)
                    {
                        throw;
                    }
                    if (action == TDataAction.daAbort)
                    {
                        // SysUtils.Abort raises EAbort in place of the original error.
                        SysUtils.Abort();
                    }

                    // Any other action loops again. A handler that always asks for a retry keeps
                    // the loop running for as long as the error repeats.
                    TSystem.ExceptionObject = null;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void EditDataSetField()
        {
            // Puts the parent data set into edit when this one is nested.
            if (DataSetField != null)
            {
                DataSetField.DataSet.Edit();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void CheckRequiredFields()
        {
            // The first required data field that is still null gets focus and raises. Read-only
            // and non-data fields are never checked.
            for (int index = 0; index < fieldStore.Count; index++)
            {
                TField field = fieldStore[index];
                if (field.Required && !field.ReadOnly && field.FieldKind == TFieldKind.fkData && field.IsNull)
                {
                    field.FocusControl();
                    Db.DatabaseErrorFmt(TSystem.LoadResStringForType(typeof(DBConsts), Strings.ResourceStrings.ResolveString(16682)), new object[] { field.DisplayName }, null);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void OpenDataSet()
        {
            // DefaultFields is decided before InternalOpen: it is true only when no persistent
            // fields existed.
            defaultFieldsFlag = FieldCount == 0;
            InternalOpen();
            // Set only after InternalOpen returns, so a failed open leaves the flag false and
            // OpenCursorComplete closes the cursor.
            cursorOpenFlag = true;
            UpdateBufferCount();
            // A newly opened data set starts at BOF.
            atBofFlag = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void DoInsertRecord()
        {
            // Defaults set in OnNewRecord do not count as changes: the modified flag is cleared
            // afterwards. If OnNewRecord throws, the insert is rolled back to browse and the
            // window reloaded.
            SetState(TDataSetState.dsInsert);
            try
            {
                DoOnNewRecord();
            }
            catch (Exception e)
            {
                TSystem.ExceptionObject = e;
                UpdateCursorPos();
                FreeFieldBuffers();
                SetState(TDataSetState.dsBrowse);
                Resync(default(TResyncMode));
                throw;
            }

            modifiedFlag = false;
            DataEvent(TDataEvent.deDataSetChange, 0);
            DoAfterInsert();
            DoAfterScroll();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool IsStateActive()
        {
            // dsOpening counts as inactive.
            return State != TDataSetState.dsInactive && State != TDataSetState.dsOpening;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal nint GetBufferAt(int index)
        {
            nint _result_ = default;
            // An index past the end of the array, or a missing array, yields a zero pointer.
            if (index <= (recordBuffers != null ? recordBuffers.Length : 0) - 1)
            {
                _result_ = recordBuffers[index];
            }
            else
            {
                _result_ = IntPtr.Zero;
            }
            return _result_;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int GetFieldCount()
        {
            return fieldStore.Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: Variant]
        internal object ReadFieldValues([In] string fieldNames)
        {
            object _result_ = default;
            // A name string containing the resource-defined marker is read as a list and yields an
            // array with one value per field, in list order. Any other string is a single field
            // name and yields that field's value.
            if (TSystem.Pos(Strings.ResourceStrings.ResolveString(16756), fieldNames) != 0)
            {
                TObjectList fields = new TObjectList(false);
                try
                {
                    GetFieldList(fields, fieldNames);
                    _result_ = Array.CreateInstance(typeof(object), fields.Count);
                    for (int index = 0; index < fields.Count; index++)
                    {
                        VariantHelper.set_Items(_result_, new int[] { index }, ((TField)fields[index]).Value);
                    }
                }
                finally
                {
                    fields.Free();
                }
            }
            else
            {
                _result_ = FieldByName(fieldNames).Value;
            }
            return _result_;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool GetFound()
        {
            return foundFlag;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal TObjectList GetNestedDataSetList()
        {
            if (nestedDataSetList == null)
            {
                nestedDataSetList = new TObjectList(false);
            }
            return nestedDataSetList;
        }

        /// <summary>
        /// Rotates one buffer pointer from fromIndex to toIndex and slides the entries between by
        /// one place, so no buffer is copied or lost. Example: [A,B,C,D] with (3,1) becomes
        /// [A,D,B,C], and with (0,2) it becomes [B,C,A,D]. Does nothing for unidirectional or
        /// managed data sets, or when the two indexes are equal.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void MoveRecordBuffer(int fromIndex, int toIndex)
        {
            if (!IsUniDirectional && !IsManaged && fromIndex != toIndex)
            {
                nint buffer = recordBuffers[fromIndex];
                if (fromIndex < toIndex)
                {
                    for (int index = fromIndex; index <= toIndex - 1; index++)
                    {
                        recordBuffers[index] = recordBuffers[index + 1];
                    }
                }
                else
                {
                    for (int index = fromIndex; index >= toIndex + 1; index--)
                    {
                        recordBuffers[index] = recordBuffers[index - 1];
                    }
                }
                recordBuffers[toIndex] = buffer;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void RemoveDataSource([In] TDataSource dataSource)
        {
            // The source is unlinked before the buffers are recounted, so its links no longer
            // count.
            dataSource.LinkedDataSet = null;
            dataSources.Remove(dataSource);
            dataSource.UpdateState();
            UpdateBufferCount();
        }

        /// <summary>
        /// Resizes the visible window to count buffers. When it shrinks while records are loaded,
        /// it keeps the run of buffers that starts at the lowest row still used by the active
        /// record or any active link, so no link loses its row. Example: 10 slots shrink to 3, the
        /// active buffer is 5 and one link sits at offset 4: offset is 4, buffers 4..6 move to
        /// 0..2, the active index becomes 1 and the link offset becomes 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetBufferCount(int count)
        {
            if (bufferSlots != count)
            {
                if (bufferSlots > count && bufferedRecordCount > 0)
                {
                    int offset = currentBufferIndex;
                    TDataLink link = firstDataLink;
                    while (link != null)
                    {
                        if (link.Active && link.RecordOffset < offset)
                        {
                            offset = link.RecordOffset;
                        }
                        link = link.ParentLink;
                    }

                    int bufferLength = recordBuffers != null ? recordBuffers.Length : 0;
                    // The array holds bufferSlots + 1 entries, and the last one is the spare slot,
                    // so the kept run must end before it. Example: 11 entries, count 3, offset 9:
                    // 9 + 3 >= 11, so offset becomes 7 and buffers 7..9 are kept.
                    if (offset + count >= bufferLength)
                    {
                        offset = bufferLength - count - 1;
                    }

                    // Each step takes the next kept buffer, which is still at index + offset, and
                    // rotates it down to index. Buffers already placed at lower indexes are not
                    // touched.
                    for (int index = 0; index <= count - 1; index++)
                    {
                        MoveRecordBuffer(index + offset, index);
                    }
                    // The active and cursor indexes shift down by the same offset as the buffers.
                    // A cursor index of -1 means unknown and stays -1.
                    currentBufferIndex -= offset;
                    if (cursorRecordIndex != -1)
                    {
                        cursorRecordIndex -= offset;
                    }
                    if (bufferedRecordCount > count)
                    {
                        bufferedRecordCount = count;
                    }
                    // Active links move by the same amount, so each one still points at the record
                    // it showed.
                    AdjustLinkOffsets(this, -offset);
                }
                // One entry beyond count is kept as the spare slot. Reads land there before they
                // are rotated into the window.
                SetBufListSize(count + 1);
                bufferSlots = count;
                // During destruction the window is resized without fetching any records.
                if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDestroying) == 0)
                {
                    // Refills the window: first forward up to count, then backward. Each prior
                    // record is inserted at the front, so link offsets grow by the number fetched.
                    GetNextRecords();
                    AdjustLinkOffsets(this, GetPriorRecords());
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetConstraints([In] TCheckConstraints constraints)
        {
            constraintStore.Assign(constraints);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetFieldDefs([In] TFieldDefs fieldDefs)
        {
            FieldDefs.Assign(fieldDefs);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void WriteFieldValues([In] string fieldNames, [In][Variant] object Value)
        {
            // Same split as ReadFieldValues. For a list, Value must be an array indexed from 0
            // with one element per listed field.
            if (TSystem.Pos(Strings.ResourceStrings.ResolveString(16762), fieldNames) != 0)
            {
                TObjectList fields = new TObjectList(false);
                try
                {
                    GetFieldList(fields, fieldNames);
                    for (int index = 0; index < fields.Count; index++)
                    {
                        TField field = fields[index] as TField;
                        field.Value = VariantHelper.get_Items(Value, new int[] { index });
                    }
                }
                finally
                {
                    fields.Free();
                }
            }
            else
            {
                FieldByName(fieldNames).Value = Value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetSparseArrays(bool value)
        {
            // Allowed only while inactive; at design time CheckInactive closes the data set first.
            CheckInactive();
            sparseArraysFlag = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void PSEndTransaction(bool Commit)
        {
        }
        void IProviderSupport.PSEndTransaction(bool Commit)
        {
            this.PSEndTransaction(Commit);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void PSExecute()
        {
            // The base class always raises here; subclasses that can execute override it.
            Db.DatabaseError(TSystem.LoadResStringForType(typeof(DBConsts), Strings.ResourceStrings.ResolveString(16768)), this);
        }
        void IProviderSupport.PSExecute()
        {
            this.PSExecute();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual int PSExecuteStatement([In] string ASQL, TParams AParams, ref object ResultSet)
        {
            int _result_ = 0;
            // The base class always raises here and never returns a row count.
            Db.DatabaseError(TSystem.LoadResStringForType(typeof(DBConsts), Strings.ResourceStrings.ResolveString(16870)), this);
            return _result_;
        }
        int IProviderSupport.PSExecuteStatement(string ASQL, TParams AParams, ref object ResultSet)
        {
            return this.PSExecuteStatement(ASQL, AParams, ref ResultSet);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void PSGetAttributes(TList List)
        {
        }
        void IProviderSupport.PSGetAttributes(TList List)
        {
            this.PSGetAttributes(List);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual string PSGetCommandText()
        {
            return "";
        }
        string IProviderSupport.PSGetCommandText()
        {
            return this.PSGetCommandText();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual TPSCommandType PSGetCommandType()
        {
            return TPSCommandType.ctUnknown;
        }
        TPSCommandType IProviderSupport.PSGetCommandType()
        {
            return this.PSGetCommandType();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual TIndexDef PSGetDefaultOrder()
        {
            return null;
        }
        TIndexDef IProviderSupport.PSGetDefaultOrder()
        {
            return this.PSGetDefaultOrder();
        }

        /// <summary>
        /// Joins the names of fields flagged pfInKey, with the resource separator between them.
        /// With no key fields the result stays at its initial null value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual string PSGetKeyFields()
        {
            string _result_ = default;
            for (int index = 0; index < this.Fields.Count; index++)
            {
                if ((this.Fields[index].ProviderFlags & TProviderFlags.pfInKey) != 0)
                {
                    if (TSystem.CompareStrings(_result_, "") != 0)
                    {
                        _result_ += Strings.ResourceStrings.ResolveString(16964);
                    }

                    _result_ += this.Fields[index].FieldName;
                }
            }
            return _result_;
        }
        string IProviderSupport.PSGetKeyFields()
        {
            return this.PSGetKeyFields();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual TParams PSGetParams()
        {
            return null;
        }
        TParams IProviderSupport.PSGetParams()
        {
            return this.PSGetParams();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual string PSGetQuoteChar()
        {
            return "";
        }
        string IProviderSupport.PSGetQuoteChar()
        {
            return this.PSGetQuoteChar();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual string PSGetTableName()
        {
            return "";
        }
        string IProviderSupport.PSGetTableName()
        {
            return this.PSGetTableName();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual TIndexDefs PSGetIndexDefs(TIndexOptions IndexTypes)
        {
            return null;
        }
        TIndexDefs IProviderSupport.PSGetIndexDefs(TIndexOptions IndexTypes)
        {
            return this.PSGetIndexDefs(IndexTypes);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual EUpdateError PSGetUpdateException(Exception E, EUpdateError Prev)
        {
            // Wraps E. The error code comes from Prev, or 0 when there is none.
            return new EUpdateError(E.Message, "", 1, (Prev != null ? Prev.ErrorCode : 0), E);
        }
        EUpdateError IProviderSupport.PSGetUpdateException(Exception E, EUpdateError Prev)
        {
            return this.PSGetUpdateException(E, Prev);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual bool PSInTransaction()
        {
            return false;
        }
        bool IProviderSupport.PSInTransaction()
        {
            return this.PSInTransaction();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual bool PSIsSQLBased()
        {
            return false;
        }
        bool IProviderSupport.PSIsSQLBased()
        {
            return this.PSIsSQLBased();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual bool PSIsSQLSupported()
        {
            return false;
        }
        bool IProviderSupport.PSIsSQLSupported()
        {
            return this.PSIsSQLSupported();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void PSReset()
        {
        }
        void IProviderSupport.PSReset()
        {
            this.PSReset();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void PSSetParams(TParams AParams)
        {
        }
        void IProviderSupport.PSSetParams(TParams AParams)
        {
            this.PSSetParams(AParams);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void PSSetCommandText([In] string CommandText)
        {
        }
        void IProviderSupport.PSSetCommandText(string CommandText)
        {
            this.PSSetCommandText(CommandText);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void PSStartTransaction()
        {
        }
        void IProviderSupport.PSStartTransaction()
        {
            this.PSStartTransaction();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual bool PSUpdateRecord(TUpdateKind UpdateKind, TDataSet Delta)
        {
            return false;
        }
        bool IProviderSupport.PSUpdateRecord(TUpdateKind UpdateKind, TDataSet Delta)
        {
            return this.PSUpdateRecord(UpdateKind, Delta);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void ResetAggField(TField Field)
        {
        }

        /// <summary>
        /// The counters are reset first, so calc offsets and blob numbers restart at 0 on every
        /// rebind.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void BindFields(bool Binding)
        {
            App.Validation.ValidationFlag bindFlag = new App.Validation.ValidationFlag();
            bindFlag.IsValid = Binding;
            calcFieldsBytes = 0;
            blobFieldTally = 0;
            internalCalcPending = false;
            BindFieldList(this, ref bindFlag, this.Fields);
        }

        /// <summary>
        /// A bookmark exists only for a bidirectional, unmanaged data set in browse, edit or insert
        /// state, with a non-empty window whose active buffer is flagged bfCurrent.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal bool BookmarkAvailable()
        {
            bool _result_ = false;
            if (!IsUniDirectional && !IsManaged)
            {
                TDataSetState state = State;
                if (state == TDataSetState.dsBrowse || state == TDataSetState.dsEdit || state == TDataSetState.dsInsert)
                {
                    if (!IsEmpty() && GetBookmarkFlag(ActiveBuffer()) == TBookmarkFlag.bfCurrent)
                    {
                        _result_ = true;
                    }
                }
            }
            return _result_;
        }

        /// <summary>
        /// CalcBuffer points at Buffer for the whole call, including OnCalcFields. Calculated
        /// fields are cleared and lookup values refreshed, except in dsInternalCalc and for
        /// unidirectional or managed data sets. OnCalcFields is raised in every case.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void CalculateFields(nint Buffer)
        {
            calcBufferHandle = Buffer;
            if (State != TDataSetState.dsInternalCalc && !IsUniDirectional && !IsManaged)
            {
                ClearCalcFields(CalcBuffer);
                for (int index = 0; index < fieldStore.Count; index++)
                {
                    TField field = fieldStore[index];
                    if (field.FieldKind == TFieldKind.fkLookup)
                    {
                        field.RefreshLookupValue();
                    }
                }
            }
            DoOnCalcFields();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void CheckActive()
        {
            if (State == TDataSetState.dsInactive)
            {
                Db.DatabaseError(TSystem.LoadResStringForType(typeof(DBConsts), Strings.ResourceStrings.ResolveString(16970)), this);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void CheckBiDirectional()
        {
            if (IsUniDirectional)
            {
                Db.DatabaseError(TSystem.LoadResStringForType(typeof(DBConsts), Strings.ResourceStrings.ResolveString(17044)), this);
            }
        }

        /// <summary>
        /// Types are compared through Db.FieldTypeMap, so different types that map to the same
        /// entry are accepted. For sized types the sizes must match exactly. String fields longer
        /// than their definition are cut to the definition size, but a read-only field keeps its
        /// larger size.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void CheckFieldCompatibility(TField Field, TFieldDef FieldDef)
        {
            if (Db.FieldTypeMap[(int)Field.DataType] != Db.FieldTypeMap[(int)FieldDef.DataType])
            {
                Db.DatabaseErrorFmt(TSystem.LoadResStringForType(typeof(DBConsts), Strings.ResourceStrings.ResolveString(17134)),
                    new object[] {
                        Field.DisplayName, Db.FieldTypeNames[(int)Field.DataType], Db.FieldTypeNames[(int)FieldDef.DataType] }, this);
            }

            TFieldType sizedType = Field.DataType;
            if (sizedType == TFieldType.ftBCD || sizedType == TFieldType.ftBytes || sizedType == TFieldType.ftVarBytes || sizedType == TFieldType.ftReference)
            {
                if (Field.Size != FieldDef.Size)
                {
                    Db.DatabaseErrorFmt(TSystem.LoadResStringForType(typeof(DBConsts), Strings.ResourceStrings.ResolveString(17216)),
                        new object[] {
                            Field.DisplayName, Field.Size, FieldDef.Size }, this);
                }
            }

            TFieldType stringType = Field.DataType;
            if (stringType == TFieldType.ftString || stringType == TFieldType.ftFixedChar || stringType == TFieldType.ftWideString || stringType == TFieldType.ftFixedWideChar)
            {
                if (Field.Size > FieldDef.Size && !Field.ReadOnly)
                {
                    Field.Size = FieldDef.Size;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void CheckInactive()
        {
            // At design time or while updating, an active data set is closed silently. At run time
            // it raises.
            if (Active)
            {
                if ((TComponentHelper.get_ComponentState(this) & (TComponentState.csDesigning | TComponentState.csUpdating)) != 0)
                {
                    Close();
                }
                else
                {
                    Db.DatabaseError(TSystem.LoadResStringForType(typeof(DBConsts), Strings.ResourceStrings.ResolveString(17298)), this);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void ClearBuffers()
        {
            bufferedRecordCount = 0;
            currentBufferIndex = 0;
            cursorRecordIndex = -1;
            atBofFlag = true;
            atEofFlag = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void ClearCalcFields(nint Buffer)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void CloseBlob(TField Field)
        {
        }

        /// <summary>
        /// Field buffers and record buffers are released before InternalClose. bufferSlots is reset
        /// afterwards, so it reads 0 once the data set is closed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void CloseCursor()
        {
            // Clears the block-read limit. The state leaves dsBlockRead only if it is still in
            // that state.
            BlockReadSize = 0;
            cursorOpenFlag = false;
            FreeFieldBuffers();
            ClearBuffers();
            SetBufListSize(0);
            InternalClose();
            bufferSlots = 0;
            defaultFieldsFlag = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void CreateFields()
        {
            // With ObjectView, one field is created per top-level definition. Otherwise fields
            // come from the flattened definition list, leaving out ADT, array, reference and data
            // set types. Unknown types are always skipped, and hidden columns only appear when
            // HiddenFields is set.
            if (ObjectView)
            {
                for (int index = 0; index < FieldDefs.Count; index++)
                {
                    TFieldDef fieldDef = FieldDefs[index];
                    if (fieldDef.DataType != TFieldType.ftUnknown)
                    {
                        if ((fieldDef.Attributes & TFieldAttributes.faHiddenCol) == 0 || FieldDefs.HiddenFields)
                        {
                            fieldDef.CreateField(this, null, "", true);
                        }
                    }
                }
            }
            else
            {
                for (int index = 0; index < FieldDefList.Count; index++)
                {
                    TFieldDef fieldDef = FieldDefList[index];
                    if (fieldDef.DataType != TFieldType.ftUnknown)
                    {
                        TFieldType dataType = fieldDef.DataType;
                        if (dataType != TFieldType.ftADT && dataType != TFieldType.ftArray && dataType != TFieldType.ftReference && dataType != TFieldType.ftDataSet)
                        {
                            if ((fieldDef.Attributes & TFieldAttributes.faHiddenCol) == 0 || FieldDefs.HiddenFields)
                            {
                                fieldDef.CreateField(this, null, FieldDefList.get_Strings(index), true);
                            }
                        }
                    }
                }
            }
            MarkKeyFields(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual TDataSet CreateNestedDataSet(TDataSetField DataSetField)
        {
            // The instance is freed if setting it up throws.
            TDataSet _result_ = NestedDataSetClass.CreateNestedDataSetInstance(DataSetField) as TDataSet;
            try
            {
                _result_.ObjectView = true;
                _result_.DataSetField = DataSetField;
            }
            catch (Exception e)
            {
                TSystem.ExceptionObject = e;
                _result_.Free();
                throw;
            }
            return _result_;
        }

        /// <summary>
        /// Converts one value between the field's managed layout and its native layout. ToNative
        /// goes managed to native.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void DataConvert(TField Field, nint Source, nint Dest, bool ToNative)
        {
            ushort length;
            TBcd bcd = default(TBcd);
            bcd.__Initialize__();
            Borland.Delphi.Currency currency;
            byte[] bytes = default(byte[]);
            TTimeStamp stamp = default(TTimeStamp);
            double milliseconds;
            switch (Field.DataType)
            {
                case TFieldType.ftBCD:
                {
                    // Reads an 8-byte OLE currency and writes a 34-byte BCD image. The reverse
                    // reads 34 bytes and writes the currency back.
                    if (ToNative)
                    {
                        bcd = new TBcd(Borland.Delphi.Currency.FromOACurrency(Marshal.ReadInt64(Source)), 32, Field.Size);
                        bcd.cmu();
                        bytes = TBcd.ToBytes(bcd);
                        Marshal.Copy(bytes, 0, Dest, 34);
                    }
                    else
                    {
                        bytes = new byte[34];
                        Marshal.Copy(Source, bytes, 0, 34);
                        currency = (Borland.Delphi.Currency)TBcd.FromBytes(bytes);
                        Marshal.WriteInt64(Dest, currency.ToOACurrency());
                    }

                    break;
                }

                case TFieldType.ftDate:
                {
                    // Only the date part of the time stamp is stored, as a 4-byte integer. The
                    // reverse sets the time to 0.
                    if (ToNative)
                    {
                        stamp = SysUtils.DateTimeToTimeStamp((Borland.Delphi.TDateTime)BitConverter.Int64BitsToDouble(Marshal.ReadInt64(Source)));
                        Marshal.WriteInt32(Dest, stamp.Date);
                    }
                    else
                    {
                        stamp.Time = 0;
                        stamp.Date = Marshal.ReadInt32(Source);
                        Marshal.WriteInt64(Dest, BitConverter.DoubleToInt64Bits((double)SysUtils.TimeStampToDateTime(stamp)));
                    }

                    break;
                }

                case TFieldType.ftTime:
                {
                    // Only the time part is stored. The reverse combines it with a fixed date
                    // before converting.
                    if (ToNative)
                    {
                        stamp = SysUtils.DateTimeToTimeStamp((Borland.Delphi.TDateTime)BitConverter.Int64BitsToDouble(Marshal.ReadInt64(Source)));
                        Marshal.WriteInt32(Dest, stamp.Time);
                    }
                    else
                    {
                        stamp.Time = Marshal.ReadInt32(Source);
                        stamp.Date = 693594;
                        Marshal.WriteInt64(Dest, BitConverter.DoubleToInt64Bits((double)SysUtils.TimeStampToDateTime(stamp)));
                    }

                    break;
                }

                case TFieldType.ftDateTime:
                {
                    if (ToNative)
                    {
                        milliseconds = SysUtils.TimeStampToMSecs(SysUtils.DateTimeToTimeStamp((Borland.Delphi.TDateTime)BitConverter.Int64BitsToDouble(Marshal.ReadInt64(Source))));
                        // The native form is milliseconds held in a double. NaN or infinity raises
                        // OverflowException instead of being stored.
                        if (double.IsNaN(milliseconds) || double.IsInfinity(milliseconds))
                        {
                            throw new OverflowException();
                        }
                        Marshal.WriteInt64(Dest, BitConverter.DoubleToInt64Bits(milliseconds));
                    }
                    else
                    {
                        // The reverse truncates to whole milliseconds.
                        stamp = SysUtils.MSecsToTimeStamp(TSystem.TruncToInt64(BitConverter.Int64BitsToDouble(Marshal.ReadInt64(Source))));
                        Marshal.WriteInt64(Dest, BitConverter.DoubleToInt64Bits((double)SysUtils.TimeStampToDateTime(stamp)));
                    }

                    break;
                }

                case TFieldType.ftBytes:
                {
                    // This type and the ones below are copied as-is in both directions.
                    Field.CopyData(Source, Dest);
                    break;
                }

                case TFieldType.ftVarBytes:
                {
                    // The native form is a 2-byte length in machine byte order followed by the
                    // data. Example: 3 stored bytes produce 5 native bytes.
                    if (ToNative)
                    {
                        length = (ushort)((TVarBytesField)Field).StoredLength;
                        bytes = BitConverter.GetBytes(length);
                        Marshal.Copy(bytes, 0, Dest, 2);
                        for (int index = 0; index < length; index++)
                        {
                            Marshal.WriteByte(Dest, index + 2, Marshal.ReadByte(Source, index));
                        }
                    }
                    else
                    {
                        length = (ushort)Marshal.ReadInt16(Source);
                        ((TVarBytesField)Field).StoredLength = length;
                        for (int index = 0; index < length; index++)
                        {
                            Marshal.WriteByte(Dest, index, Marshal.ReadByte(Source, index + 2));
                        }
                    }

                    break;
                }

                case TFieldType.ftWideString:
                {
                    Field.CopyData(Source, Dest);
                    break;
                }

                case TFieldType.ftTimeStamp:
                {
                    Field.CopyData(Source, Dest);
                    break;
                }

                case TFieldType.ftFMTBcd:
                {
                    Field.CopyData(Source, Dest);
                    break;
                }

                // Other types leave Dest untouched.
                default:
                {
                    break;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void DataConvert(TField Field, [Variant] object Source, [Variant] out object Dest, bool ToNative)
        {
            Dest = Source;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void DataEvent(TDataEvent Event, object Info)
        {
            DataEventModels.DataEventHolder eventData = new DataEventModels.DataEventHolder();
            eventData.Source = Info;
            eventData.Event = Event;
            // Listeners are skipped while controls are disabled or during block read. The
            // deUpdateState branch below is the one exception.
            bool notify = !ControlsDisabled() && State != TDataSetState.dsBlockRead;
            switch (eventData.Event)
            {
                case TDataEvent.deFieldChange:
                {
                    TFieldKind kind = ((TField)eventData.Source).FieldKind;
                    // Only changes to data and internal-calc fields mark the record modified.
                    if (kind == TFieldKind.fkData || kind == TFieldKind.fkInternalCalc)
                    {
                        SetModified(true);
                    }
                    HandleFieldChange(ref eventData, this);
                    break;
                }

                case TDataEvent.deFieldListChange:
                {
                    FieldList.Updated = false;
                    break;
                }

                case TDataEvent.dePropertyChange:
                {
                    FieldDefs.Updated = false;
                    break;
                }

                case TDataEvent.deCheckBrowseMode:
                {
                    CheckNestedBrowseMode(this);
                    break;
                }

                case TDataEvent.deDataSetChange:
                case TDataEvent.deDataSetScroll:
                {
                    HandleDataSetChange(ref eventData, this);
                    break;
                }

                case TDataEvent.deLayoutChange:
                {
                    FieldList.Updated = false;
                    if (ControlsDisabled())
                    {
                        // A layout change that arrives while controls are disabled is remembered.
                        // EnableControls then sends it instead of a plain data set change.
                        pendingEvent = TDataEvent.deLayoutChange;
                    }
                    break;
                }

                case TDataEvent.deUpdateState:
                {
                    if (ControlsDisabled())
                    {
                        // While controls are disabled, a state change is still delivered, but as
                        // deDisabledStateChange carrying a bool that says whether the data set is
                        // active. A layout change is also queued for EnableControls.
                        eventData.Event = TDataEvent.deDisabledStateChange;
                        eventData.Source = (State != TDataSetState.dsInactive);
                        notify = true;
                        pendingEvent = TDataEvent.deLayoutChange;
                    }
                    break;
                }
            }

            if (notify)
            {
                for (int index = 0; index < dataSources.Count; index++)
                {
                    (dataSources[index] as TDataSource).NotifyDataEvent(eventData.Event, eventData.Source);
                }

                if (dataSetDesigner != null)
                {
                    dataSetDesigner.DataEvent(eventData.Event, eventData.Source);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void DefChanged(object Sender)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void DestroyFields()
        {
            fieldStore.Clear();
            if (nestedDataSetList != null)
            {
                nestedDataSetList.Clear();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void DoAfterCancel()
        {
            {
                TDataSetNotifyEvent handler = default;
                handler = afterCancelHandler;
                if (handler != null)
                {
                    handler.Invoke(this);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void DoAfterClose()
        {
            {
                TDataSetNotifyEvent handler = default;
                handler = afterCloseHandler;
                if (handler != null)
                {
                    handler.Invoke(this);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void DoAfterDelete()
        {
            {
                TDataSetNotifyEvent handler = default;
                handler = afterDeleteHandler;
                if (handler != null)
                {
                    handler.Invoke(this);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void DoAfterEdit()
        {
            {
                TDataSetNotifyEvent handler = default;
                handler = afterEditHandler;
                if (handler != null)
                {
                    handler.Invoke(this);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void DoAfterInsert()
        {
            {
                TDataSetNotifyEvent handler = default;
                handler = afterInsertHandler;
                if (handler != null)
                {
                    handler.Invoke(this);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void DoAfterOpen()
        {
            {
                TDataSetNotifyEvent handler = default;
                handler = afterOpenHandler;
                if (handler != null)
                {
                    handler.Invoke(this);
                }
            }

            // AfterScroll follows AfterOpen only when there is at least one record.
            if (!IsEmpty())
            {
                DoAfterScroll();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void DoAfterPost()
        {
            {
                TDataSetNotifyEvent handler = default;
                handler = afterPostHandler;
                if (handler != null)
                {
                    handler.Invoke(this);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void DoAfterRefresh()
        {
            {
                TDataSetNotifyEvent handler = default;
                handler = afterRefreshHandler;
                if (handler != null)
                {
                    handler.Invoke(this);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void DoAfterScroll()
        {
            {
                TDataSetNotifyEvent handler = default;
                handler = afterScrollHandler;
                if (handler != null)
                {
                    handler.Invoke(this);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void DoBeforeCancel()
        {
            {
                TDataSetNotifyEvent handler = default;
                handler = beforeCancelHandler;
                if (handler != null)
                {
                    handler.Invoke(this);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void DoBeforeClose()
        {
            {
                TDataSetNotifyEvent handler = default;
                handler = beforeCloseHandler;
                if (handler != null)
                {
                    handler.Invoke(this);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void DoBeforeDelete()
        {
            {
                TDataSetNotifyEvent handler = default;
                handler = beforeDeleteHandler;
                if (handler != null)
                {
                    handler.Invoke(this);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void DoBeforeEdit()
        {
            {
                TDataSetNotifyEvent handler = default;
                handler = beforeEditHandler;
                if (handler != null)
                {
                    handler.Invoke(this);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void DoBeforeInsert()
        {
            {
                TDataSetNotifyEvent handler = default;
                handler = beforeInsertHandler;
                if (handler != null)
                {
                    handler.Invoke(this);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void DoBeforeOpen()
        {
            {
                TDataSetNotifyEvent handler = default;
                handler = beforeOpenHandler;
                if (handler != null)
                {
                    handler.Invoke(this);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void DoBeforePost()
        {
            {
                TDataSetNotifyEvent handler = default;
                handler = beforePostHandler;
                if (handler != null)
                {
                    handler.Invoke(this);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void DoBeforeRefresh()
        {
            {
                TDataSetNotifyEvent handler = default;
                handler = beforeRefreshHandler;
                if (handler != null)
                {
                    handler.Invoke(this);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void DoBeforeScroll()
        {
            {
                TDataSetNotifyEvent handler = default;
                handler = beforeScrollHandler;
                if (handler != null)
                {
                    handler.Invoke(this);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void DoOnCalcFields()
        {
            {
                TDataSetNotifyEvent handler = default;
                handler = calcFieldsHandler;
                if (handler != null)
                {
                    handler.Invoke(this);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void DoOnNewRecord()
        {
            {
                TDataSetNotifyEvent handler = default;
                handler = newRecordHandler;
                if (handler != null)
                {
                    handler.Invoke(this);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal TField FieldByNumber(int FieldNo)
        {
            return fieldStore.FieldByNumber(FieldNo);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual bool FindRecord(bool Restart, bool GoForward)
        {
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void FreeFieldBuffers()
        {
            for (int index = 0; index < fieldStore.Count; index++)
            {
                fieldStore[index].FreeBuffers();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: Variant]
        protected internal virtual object GetAggregateValue(TField Field)
        {
            return Variants.Null();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual int GetAggRecordCount(TGroupPosInd Grp)
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void ActivateBuffers()
        {
            // Exactly one record, at buffer 0, with the cursor on it.
            bufferedRecordCount = 1;
            currentBufferIndex = 0;
            cursorRecordIndex = 0;
            atBofFlag = false;
            atEofFlag = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual string GetBookmarkStr()
        {
            string _result_ = default;
            if (BookmarkAvailable())
            {
                nint bookmark = default;
                try
                {
                    // The buffer is zeroed first, so bytes GetBookmarkData leaves unset read as 0.
                    // The whole buffer becomes a string of BookmarkSize ANSI characters.
                    bookmark = Marshal.AllocHGlobal(BookmarkSize);
                    DBCommon.InitializeBuffer(bookmark, BookmarkSize, 0);
                    GetBookmarkData(ActiveBuffer(), ref bookmark);
                    _result_ = Marshal.PtrToStringAnsi(bookmark, BookmarkSize);
                }
                finally
                {
                    Marshal.FreeHGlobal(bookmark);
                }
            }
            else
            {
                _result_ = ("");
            }

            return _result_;
        }

        /// <summary>
        /// Runs only when calculated fields take space or internal-calc fields exist. The state is
        /// switched to dsCalcFields for the call and restored in the finally block.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void GetCalcFields(nint Buffer)
        {
            bool savedEof = false;
            // On an inactive data set, Eof is cleared during the calculation and restored
            // afterwards.
            if (stateValue == TDataSetState.dsInactive)
            {
                savedEof = atEofFlag;
                atEofFlag = false;
            }

            if (calcFieldsBytes > 0 || internalCalcPending)
            {
                TDataSetState previousState = stateValue;
                stateValue = TDataSetState.dsCalcFields;
                try
                {
                    CalculateFields(Buffer);
                }
                finally
                {
                    stateValue = previousState;
                    if (stateValue == TDataSetState.dsInactive)
                    {
                        atEofFlag = savedEof;
                    }
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual bool GetCanModify()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual TDataSource GetDataSource()
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: Borland.Delphi.TAliasType(typeof(TField.FieldClassType))]
        protected internal virtual TField.FieldClassType GetFieldClass(TFieldType FieldType)
        {
            return Db.DefaultFieldClasses[(int)FieldType];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual string GetFieldFullName(TField Field)
        {
            // Named parent fields, except arrays, are prepended through the resource format
            // string, innermost parent first.
            string _result_ = Field.FieldName;
            TObjectField parent = Field.ParentField;
            while (parent != null)
            {
                if (parent.DataType != TFieldType.ftArray && !parent.UnNamed)
                {
                    _result_ = SysUtils.Format(Strings.ResourceStrings.ResolveString(17368), new object[] { parent.FieldName, _result_ });
                }
                parent = parent.ParentField;
            }
            return _result_;
        }

        /// <summary>
        /// Reads the field as it appears in State by switching the state briefly without events.
        /// Only data and internal-calc fields are read; other kinds give Null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: Variant]
        protected internal virtual object GetStateFieldValue(TDataSetState State, TField Field)
        {
            object _result_ = default;
            TFieldKind kind = Field.FieldKind;
            if (kind == TFieldKind.fkData || kind == TFieldKind.fkInternalCalc)
            {
                TDataSetState previousState = stateValue;
                stateValue = State;
                try
                {
                    _result_ = Field.AsVariant;
                }
                finally
                {
                    stateValue = previousState;
                }
            }
            else
            {
                _result_ = Variants.Null();
            }
            return _result_;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual bool GetIsIndexField(TField Field)
        {
            return false;
        }

        /// <summary>
        /// Returns a new copy that the caller owns, or null when there are no definitions, none
        /// pass the filters, or anything fails. IndexTypes 0 keeps every definition; otherwise a
        /// definition needs at least one of the given options.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal TIndexDefs GetIndexDefs(TIndexDefs IndexDefs, TIndexOptions IndexTypes)
        {
            TIndexDefs _result_ = null;
            try
            {
                IndexDefs.Update();
                if (IndexDefs.Count == 0)
                {
                    TSystem.ExceptionObject = null;
                    return _result_;
                }
                _result_ = new TIndexDefs(null);
                _result_.Assign(IndexDefs);
                // Walks backward so that freeing an entry does not skip the next one.
                for (int index = _result_.Count - 1; index >= 0; index--)
                {
                    if (IndexTypes != 0 && (_result_[index].Options & IndexTypes) == 0)
                    {
                        _result_[index].Free();
                    }
                    else
                    {
                        try
                        {
                            // A null list makes GetFieldList only validate the names. Definitions
                            // that name a field this data set lacks are dropped.
                            GetFieldList(null, _result_[index].Fields);
                        }
                        catch (Exception e)
                        {
                            TSystem.ExceptionObject = e;
                            _result_[index].Free();
                            TSystem.ExceptionObject = null;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                TSystem.ExceptionObject = e;
                if (_result_ != null)
                {
                    _result_.Clear();
                }
                TSystem.ExceptionObject = null;
            }
            if (_result_ != null && _result_.Count == 0)
            {
                _result_.Free();
                _result_ = null;
            }
            return _result_;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual int GetNextRecords()
        {
            int _result_ = 0;
            // Stops when the window is full or the data runs out, and returns the number of
            // records added.
            while (bufferedRecordCount < bufferSlots && GetNextRecord())
            {
                _result_++;
            }
            return _result_;
        }

        /// <summary>
        /// Reads the record after the last buffered one into the spare slot at index
        /// bufferedRecordCount, then adds it to the window. Returns false at the end of the data.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual bool GetNextRecord()
        {
            bool _result_ = false;
            TGetMode mode = TGetMode.gmNext;
            if (bufferedRecordCount > 0)
            {
                // The underlying cursor must stand on the last buffered record so that gmNext
                // returns the record after it.
                SetCurrentRecord(bufferedRecordCount - 1);
                // In insert mode, when the active buffer is the last one and is flagged bfCurrent,
                // the record under the cursor itself is read (gmCurrent) instead of the next one.
                if (State == TDataSetState.dsInsert && cursorRecordIndex == currentBufferIndex && GetBookmarkFlag(ActiveBuffer()) == TBookmarkFlag.bfCurrent)
                {
                    mode = TGetMode.gmCurrent;
                }
            }
            else if (DataSetField != null && DataSetField.DataSet.State != TDataSetState.dsInsert)
            {
                // With nothing buffered, a nested data set first moves its parent's cursor to the
                // parent's active record, unless the parent is inserting.
                DataSetField.DataSet.UpdateCursorPos();
            }
            _result_ = GetRecord(GetBufferAt(bufferedRecordCount), mode, true) == TGetResult.grOK;
            if (_result_)
            {
                // Empty window: the read landed in buffer 0, which becomes the single active
                // record. Room left: the count grows. Full window: buffer 0 rotates into the spare
                // slot, so the oldest record drops out and the new one becomes the last visible
                // row.
                if (bufferedRecordCount == 0)
                {
                    ActivateBuffers();
                }
                else if (bufferedRecordCount < bufferSlots)
                {
                    bufferedRecordCount++;
                }
                else
                {
                    MoveRecordBuffer(0, bufferedRecordCount);
                }
                // The underlying cursor now stands on the last buffer.
                cursorRecordIndex = bufferedRecordCount - 1;
                _result_ = true;
            }
            else
            {
                // After a failed read the cursor position is unknown, so the next SetCurrentRecord
                // repositions it.
                CursorPosChanged();
            }

            return _result_;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual int GetPriorRecords()
        {
            int _result_ = 0;
            // Unidirectional data sets fetch nothing backward and return 0 instead of raising.
            if (!IsUniDirectional)
            {
                while (bufferedRecordCount < bufferSlots && GetPriorRecord())
                {
                    _result_++;
                }
            }

            return _result_;
        }

        /// <summary>
        /// Reads the record before the first buffered one into the spare slot and rotates it to the
        /// front. Raises on a unidirectional data set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual bool GetPriorRecord()
        {
            CheckBiDirectional();
            if (bufferedRecordCount > 0)
            {
                SetCurrentRecord(0);
            }
            bool _result_ = GetRecord(GetBufferAt(bufferedRecordCount), TGetMode.gmPrior, true) == TGetResult.grOK;
            if (_result_)
            {
                if (bufferedRecordCount == 0)
                {
                    ActivateBuffers();
                }
                else
                {
                    // With room left, the count and the active index both grow, so the active
                    // index follows its record. With a full window, the last row falls into the
                    // spare slot and the active index stays put, so it now shows the record one
                    // row earlier.
                    MoveRecordBuffer(bufferedRecordCount, 0);
                    if (bufferedRecordCount < bufferSlots)
                    {
                        bufferedRecordCount++;
                        currentBufferIndex++;
                    }
                }
                // The underlying cursor now stands on buffer 0.
                cursorRecordIndex = 0;
            }
            else
            {
                CursorPosChanged();
            }

            return _result_;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual int GetRecordCount()
        {
            return -1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual int GetRecNo()
        {
            return -1;
        }

        /// <summary>
        /// With no open cursor, one is opened in info mode only to read field definitions, and it
        /// is closed again even on failure.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void InitFieldDefs()
        {
            if (IsCursorOpen() || dataSetDesigner != null && dataSetDesigner.wasActive)
            {
                InternalInitFieldDefs();
            }
            else
            {
                try
                {
                    OpenCursor(true);
                }
                finally
                {
                    CloseCursor();
                }
            }
        }

        /// <summary>
        /// Builds field definitions from persistent fields only when none exist yet. The update
        /// level is raised and lowered together with BeginUpdate and EndUpdate, also on failure.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void InitFieldDefsFromFields()
        {
            if (FieldDefs.Count == 0)
            {
                FieldDefs.updateLevel = FieldDefs.updateLevel + 1;
                FieldDefs.BeginUpdate();
                try
                {
                    AddFieldDefsFromFields(fieldStore, FieldDefs);
                }
                finally
                {
                    FieldDefs.EndUpdate();
                    FieldDefs.updateLevel = FieldDefs.updateLevel - 1;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void InitRecord(nint Buffer)
        {
            InternalInitRecord(Buffer);
            ClearCalcFields(Buffer);
            // New records are flagged bfInserted; Insert and Append then replace the flag.
            SetBookmarkFlag(Buffer, TBookmarkFlag.bfInserted);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void InternalCancel()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void InternalEdit()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void InternalInsert()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void InternalRefresh()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void Loaded()
        {
            TComponentHelper.Loaded(this);
            try
            {
                if (activateOnLoad)
                {
                    Active = true;
                }
            }
            catch (Exception e)
            {
                TSystem.ExceptionObject = e;
                // At design time a failed activation is reported through the application handler
                // and swallowed. At run time it is rethrown.
                if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) != 0)
                {
                    InternalHandleException();
                }
                else
                {
                    throw;
                }
                TSystem.ExceptionObject = null;
            }
        }

        void IVclComponent.Loaded()
        {
            this.Loaded();
        }

        /// <summary>
        /// InfoQuery loads field definitions only. A normal open is skipped while the state is
        /// dsOpening.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void OpenCursor([DefaultParameterValue(false)] bool InfoQuery)
        {
            if (InfoQuery)
            {
                InternalInitFieldDefs();
            }
            else if (State != TDataSetState.dsOpening)
            {
                OpenDataSet();
            }
        }

        /// <summary>
        /// On success the state becomes browse and AfterOpen runs. If the cursor did not open, the
        /// state returns to inactive and everything is released. The finally block ensures this
        /// also happens when OpenDataSet throws; the exception still propagates.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void OpenCursorComplete()
        {
            try
            {
                if (State == TDataSetState.dsOpening)
                {
                    OpenDataSet();
                }
            }
            finally
            {
                if (cursorOpenFlag)
                {
                    SetState(TDataSetState.dsBrowse);
                    DoAfterOpen();
                }
                else
                {
                    SetState(TDataSetState.dsInactive);
                    CloseCursor();
                }
            }
        }

        /// <summary>
        /// While the parent opens, this data set reports dsOpening and is not Active. It returns to
        /// inactive afterwards, even when the open fails. The parent's cursor is then moved to its
        /// active record, unless the parent is inserting.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void OpenParentDataSet(TDataSet ParentDataSet)
        {
            if (!ParentDataSet.IsCursorOpen())
            {
                stateValue = TDataSetState.dsOpening;
                try
                {
                    ParentDataSet.Open();
                }
                finally
                {
                    stateValue = TDataSetState.dsInactive;
                }
            }
            if (ParentDataSet.State != TDataSetState.dsInsert)
            {
                ParentDataSet.UpdateCursorPos();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void RefreshInternalCalcFields(nint Buffer)
        {
            for (int index = 0; index < FieldCount; index++)
            {
                TField field = this.Fields[index];
                if (field.FieldKind == TFieldKind.fkInternalCalc)
                {
                    // Each internal-calc field is written with its current value, so its write
                    // path runs again.
                    field.Value = field.Value;
                }
            }
        }

        /// <summary>
        /// Undoes SetTempState: restores the state, lowers the disable count and clears the
        /// modified flag. The pending event is not sent here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void RestoreState([In] TDataSetState Value)
        {
            stateValue = Value;
            disableCount--;
            modifiedFlag = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void BlockReadNext()
        {
            MoveBy(1);
        }

        /// <summary>
        /// While the component is being streamed in, the wanted value is only recorded, and Loaded
        /// applies it later.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void SetActive(bool Value)
        {
            if ((TComponentHelper.get_ComponentState(this) & TComponentState.csReading) != 0)
            {
                activateOnLoad = Value;
            }
            else if (Active != Value)
            {
                if (Value)
                {
                    DoBeforeOpen();
                    try
                    {
                        // If OpenCursor leaves the state at dsOpening, the open is not completed
                        // here. Otherwise OpenCursorComplete runs, even after a failure, so a
                        // half-opened cursor is closed again.
                        OpenCursor(false);
                    }
                    finally
                    {
                        if (State != TDataSetState.dsOpening)
                        {
                            OpenCursorComplete();
                        }
                    }
                }
                else
                {
                    // During destruction, BeforeClose and AfterClose are not raised.
                    if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDestroying) == 0)
                    {
                        DoBeforeClose();
                    }
                    // The state becomes inactive before CloseCursor, so listeners see the change
                    // before buffers are freed.
                    SetState(TDataSetState.dsInactive);
                    CloseCursor();
                    if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDestroying) == 0)
                    {
                        DoAfterClose();
                    }
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void SetBookmarkStr([In] string Value)
        {
            nint bookmark = default;
            try
            {
                // The string is turned back into unmanaged ANSI bytes, used as the bookmark and
                // then freed.
                bookmark = Marshal.StringToHGlobalAnsi(Value);
                GotoBookmark(bookmark);
            }
            finally
            {
                Marshal.FreeHGlobal(bookmark);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void SetBlockReadSize(int Value)
        {
            // A positive size needs an active data set and enters dsBlockRead. Zero or less
            // returns to browse, but only from dsBlockRead.
            if (Value > 0)
            {
                CheckActive();
                SetState(TDataSetState.dsBlockRead);
            }
            else if (State == TDataSetState.dsBlockRead)
            {
                SetState(TDataSetState.dsBrowse);
            }
            blockReadLimit = Value;
        }

        /// <summary>
        /// Resizes the array to Value entries; Value &lt;= 0 leaves no array. Shrinking frees the
        /// buffers past Value. Growing keeps the existing pointers and allocates the rest through
        /// AllocRecordBuffer.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void SetBufListSize(int Value)
        {
            nint[] newBuffers = default;
            int oldSize = recordBuffers != null ? recordBuffers.Length : 0;
            if (oldSize != Value)
            {
                if (Value <= 0)
                {
                    Value = 0;
                    newBuffers = null;
                }
                if (oldSize > Value)
                {
                    if (Value != 0)
                    {
                        newBuffers = (nint[])TSystem.SubArray(recordBuffers, typeof(nint).TypeHandle, 0, Value);
                    }
                    for (int index = Value; index < oldSize; index++)
                    {
                        FreeRecordBuffer(ref recordBuffers[index]);
                    }
                }
                else
                {
                    if (oldSize != 0)
                    {
                        newBuffers = (nint[])TSystem.SubArray(recordBuffers, typeof(nint).TypeHandle, 0, oldSize);
                    }
                    nint[] keptBuffers = newBuffers;
                    newBuffers = new nint[Value];
                    if (Value > 0 && keptBuffers != null)
                    {
                        int copyLength = keptBuffers.Length;
                        if (copyLength > Value)
                        {
                            copyLength = Value;
                        }
                        if (copyLength > 0)
                        {
                            Array.Copy(keptBuffers, newBuffers, copyLength);
                        }
                    }
                    int position = oldSize;
                    try
                    {
                        while (position < Value)
                        {
                            newBuffers[position] = AllocRecordBuffer();
                            position++;
                        }
                    }
                    catch (Exception e)
                    {
                        TSystem.ExceptionObject = e;
                        while (position > oldSize)
                        {
                            FreeRecordBuffer(ref newBuffers[position]);
                            position--;
                        }
                        throw;
                    }
                }
                recordBuffers = newBuffers;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void SetChildOrder(System.ComponentModel.Component Component, int Order)
        {
            TField field = (TField)Component;
            // Fields that do not belong to this data set are ignored.
            if (fieldStore.IndexOf(field) >= 0)
            {
                field.Index = Order;
            }
        }
        void IVclComponent.SetChildOrder(System.ComponentModel.Component Component, int Order)
        {
            this.SetChildOrder(Component, Order);
        }

        /// <summary>
        /// Moves the underlying cursor to the record held in buffer Index. This is skipped when the
        /// cursor is already there, except in nested data sets, which always reposition. The parent
        /// is synchronised first unless it is inserting. bfCurrent and bfInserted go to the record
        /// itself, bfBOF to the first record and bfEOF to the last. Unidirectional and managed data
        /// sets only record the index.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void SetCurrentRecord(int Index)
        {
            // Nested data sets reposition even when the index is unchanged.
            if (cursorRecordIndex != Index || parentDataSetField != null)
            {
                if (DataSetField != null && DataSetField.DataSet.State != TDataSetState.dsInsert)
                {
                    DataSetField.DataSet.UpdateCursorPos();
                }

                if (!IsUniDirectional && !IsManaged)
                {
                    nint buffer = recordBuffers[Index];
                    TBookmarkFlag flag = GetBookmarkFlag(buffer);
                    if (flag == TBookmarkFlag.bfCurrent)
                    {
                        InternalSetToRecord(buffer);
                    }
                    else if (flag == TBookmarkFlag.bfBOF)
                    {
                        InternalFirst();
                    }
                    else if (flag == TBookmarkFlag.bfEOF)
                    {
                        InternalLast();
                    }
                    else if (flag == TBookmarkFlag.bfInserted)
                    {
                        InternalSetToRecord(buffer);
                    }
                }
                cursorRecordIndex = Index;
            }
        }

        /// <summary>
        /// Rejects a parent field whose data set is this one, or whose data set is linked back to
        /// this one through its DataSource. This class must also inherit from the parent's
        /// NestedDataSetClass. The data set is then closed, detached from the old field and
        /// attached to the new one, and reopened only if the new parent is active.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void SetDataSetField([In] TDataSetField Value)
        {
            if (!object.Equals(Value, parentDataSetField))
            {
                if (Value != null)
                {
                    if (object.Equals(Value.DataSet, this) || Value.DataSet.GetDataSource() != null
                            && object.Equals(Value.DataSet.GetDataSource().DataSet, this))
                    {
                        Db.DatabaseError(TSystem.LoadResStringForType(typeof(DBConsts), Strings.ResourceStrings.ResolveString(17382)), this);
                    }
                }
                if (Value != null && !InheritsFrom(TSystem.GetObjectClassInfo(this) as TDataSet.DataSetClassRef, Value.DataSet.nestedClassRef))
                {
                    Db.DatabaseErrorFmt(TSystem.LoadResStringForType(typeof(DBConsts), Strings.ResourceStrings.ResolveString(17462)),
                        new object[] { ClassName(Value.DataSet.nestedClassRef) }, this);
                }
                if (Active)
                {
                    Close();
                }
                if (parentDataSetField != null)
                {
                    parentDataSetField.SetNestedDataSet(null);
                }
                parentDataSetField = Value;
                if (Value != null)
                {
                    Value.SetNestedDataSet(this);
                    if (Value.DataSet.Active)
                    {
                        Open();
                    }
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void SetDefaultFields([In] bool Value)
        {
            defaultFieldsFlag = Value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void SetFiltered(bool Value)
        {
            // Only enabling the filter needs a bidirectional data set; disabling is always
            // allowed.
            bool enabled = true;
            if (Value == enabled)
            {
                CheckBiDirectional();
            }
            filteredFlag = Value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void SetFilterOptions(TFilterOptions Value)
        {
            CheckBiDirectional();
            filterOptionFlags = Value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void SetFilterText([In] string Value)
        {
            CheckBiDirectional();
            filterExpression = Value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void SetFound([In] bool Value)
        {
            foundFlag = Value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void SetModified(bool Value)
        {
            modifiedFlag = Value;
        }

        /// <summary>
        /// Renames the component and, at design time when the name really changed, also renames
        /// fields that carry the old name as a prefix, both regular and aggregate.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void SetName([In][TComponentName] string Value)
        {
            App.NamePairs.NamePair names = new App.NamePairs.NamePair();
            names.Second = Value;
            names.First = get_Name();
            TComponentHelper.SetName(this, names.Second);
            if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) != 0 && TSystem.CompareStrings(get_Name(), names.First) != 0)
            {
                RenameFields(ref names, this, this.Fields);
                RenameFields(ref names, this, AggFields);
            }
        }

        void IVclComponent.SetName(string Value)
        {
            this.SetName(Value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void SetObjectView([In] bool Value)
        {
            CheckInactive();
            objectViewFlag = Value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void SetOnFilterRecord([In] TFilterRecordEvent Value)
        {
            CheckBiDirectional();
            filterRecordHandler = Value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void SetRecNo(int Value)
        {
        }

        /// <summary>
        /// Only a real change clears the modified flag and raises deUpdateState.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void SetState(TDataSetState Value)
        {
            if (stateValue != Value)
            {
                stateValue = Value;
                modifiedFlag = false;
                DataEvent(TDataEvent.deUpdateState, null);
            }
        }

        /// <summary>
        /// Writes the field as it appears in State. Field kinds other than data and internal-calc
        /// are ignored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void SetStateFieldValue(TDataSetState State, TField Field, [In][Variant] object Value)
        {
            if (Field.FieldKind == TFieldKind.fkData || Field.FieldKind == TFieldKind.fkInternalCalc)
            {
                TDataSetState previousState = stateValue;
                stateValue = State;
                try
                {
                    Field.AsVariant = Value;
                }
                finally
                {
                    stateValue = previousState;
                }
            }
        }

        /// <summary>
        /// Switches the state without any event and counts as one DisableControls, so listeners
        /// stay silent until RestoreState. Returns the previous state, which must be passed to the
        /// matching RestoreState.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal TDataSetState SetTempState([In] TDataSetState Value)
        {
            TDataSetState _result_ = stateValue;
            stateValue = Value;
            disableCount += 1;
            modifiedFlag = false;
            return _result_;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void SetUniDirectional([In] bool Value)
        {
            uniDirectionalFlag = Value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void SetIsManaged([In] bool Value)
        {
            isManagedFlag = Value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal nint TempBuffer()
        {
            // The spare slot just past the buffered records.
            return recordBuffers[bufferedRecordCount];
        }

        /// <summary>
        /// Rebuilds the firstDataLink chain and sizes the window to the largest BufferSlots any
        /// link asks for, with a minimum of 1. Does nothing while the cursor is closed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void UpdateBufferCount()
        {
            if (IsCursorOpen())
            {
                int maxSlots = 1;
                firstDataLink = null;
                // Sources and links are walked from last to first and each link is prepended. This
                // leaves the chain in forward order, headed by the first link of the first source.
                for (int sourceIndex = dataSources.Count - 1; sourceIndex >= 0; sourceIndex--)
                {
                    TDataSource source = dataSources[sourceIndex] as TDataSource;
                    for (int linkIndex = source.DataLinkList.Count - 1; linkIndex >= 0; linkIndex--)
                    {
                        TDataLink link = (TDataLink)source.DataLinkList[linkIndex];
                        link.ParentLink = firstDataLink;
                        firstDataLink = link;
                        if (link.BufferSlots > maxSlots)
                        {
                            maxSlots = link.BufferSlots;
                        }
                    }
                }
                SetBufferCount(maxSlots);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void UpdateIndexDefs()
        {
        }

        /// <summary>
        /// The buffer index of the record shown as current.
        /// </summary>
        protected internal int ActiveRecord
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return currentBufferIndex;
            }
        }

        /// <summary>
        /// The buffer index the underlying cursor stands on, or -1 when unknown.
        /// </summary>
        protected internal int CurrentRecord
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return cursorRecordIndex;
            }
        }

        protected internal int BlobFieldCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return blobFieldTally;
            }
        }

        protected internal int BookmarkSize
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return bookmarkLength;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                bookmarkLength = value;
            }
        }

        [IndexerName("Buffers")]
        protected internal nint this[int Index]
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return GetBufferAt(Index);
            }
        }

        protected internal int BufferCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return bufferSlots;
            }
        }

        protected internal nint CalcBuffer
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return calcBufferHandle;
            }
        }

        protected internal int CalcFieldsSize
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return calcFieldsBytes;
            }
        }

        protected internal TCheckConstraints Constraints
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return constraintStore;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                SetConstraints(value);
            }
        }

        protected internal int FieldNoOfs
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return fieldNumberBase;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                fieldNumberBase = value;
            }
        }

        protected internal bool InternalCalcFields
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return internalCalcPending;
            }
        }

        protected internal TObjectList NestedDataSets
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return GetNestedDataSetList();
            }
        }

        [Borland.Delphi.TAliasType(typeof(TDataSet.DataSetClassRef))]
        protected internal TDataSet.DataSetClassRef NestedDataSetClass
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            [return: Borland.Delphi.TAliasType(typeof(TDataSet.DataSetClassRef))]
            get
            {
                return nestedClassRef;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            [param: Borland.Delphi.TAliasType(typeof(TDataSet.DataSetClassRef))]
            set
            {
                nestedClassRef = value;
            }
        }

        protected internal object Reserved
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return reservedValue;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                reservedValue = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual nint AllocRecordBuffer()
        {
            nint _result_ = IntPtr.Zero;
            return _result_;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void FreeRecordBuffer(ref nint Buffer)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void GetBookmarkData(nint Buffer, ref nint Bookmark)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual TBookmarkFlag GetBookmarkFlag(nint Buffer)
        {
            return TBookmarkFlag.bfCurrent;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual ushort GetRecordSize()
        {
            ushort _result_ = 0;
            return _result_;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void InternalAddRecord(nint Buffer, bool Append)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void InternalDelete()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void InternalFirst()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void InternalGotoBookmark([In] nint Bookmark)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void InternalHandleException()
        {
            if (Classes.ApplicationHandleException != null)
            {
                Classes.ApplicationHandleException(this);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void InternalInitRecord(nint Buffer)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void InternalLast()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void InternalPost()
        {
            // The base post only checks required fields.
            CheckRequiredFields();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void InternalSetToRecord(nint Buffer)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void SetBookmarkFlag(nint Buffer, TBookmarkFlag Value)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void SetBookmarkData(nint Buffer, [In] nint Bookmark)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void SetBookmarkStrData(nint Buffer, [In] string BookmarkStr)
        {
            nint bookmark = default;
            try
            {
                // Same conversion as SetBookmarkStr, for writing a buffer's bookmark.
                bookmark = Marshal.StringToHGlobalAnsi(BookmarkStr);
                SetBookmarkData(Buffer, bookmark);
            }
            finally
            {
                Marshal.FreeHGlobal(bookmark);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void SetFieldData(TField Field, nint Buffer)
        {
        }

        /// <summary>
        /// Native data, or a field with DataSize 0, is stored directly. Anything else is first
        /// converted into a temporary unmanaged buffer of DataSize bytes, which is freed in every
        /// case.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void SetFieldData(TField Field, nint Buffer, bool NativeFormat)
        {
            if (NativeFormat || Field.DataSize == 0)
            {
                SetFieldData(Field, Buffer);
            }
            else
            {
                nint converted = default;
                try
                {
                    converted = Marshal.AllocHGlobal(Field.DataSize);
                    DataConvert(Field, Buffer, converted, true);
                    SetFieldData(Field, converted);
                }
                finally
                {
                    Marshal.FreeHGlobal(converted);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void SetFieldData(TField Field, [Variant] object Buffer)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void SetFieldData(TField Field, [Variant] object Buffer, bool NativeFormat)
        {
            if (NativeFormat || Field.DataSize == 0)
            {
                SetFieldData(Field, Buffer);
            }
            else
            {
                object converted = default;
                DataConvert(Field, Buffer, out converted, true);
                SetFieldData(Field, converted);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TDataSet(System.ComponentModel.Component AOwner)
        {
            Bootstrap.RuntimeInitializer.Initialize();

            TComponentHelper.Create(this, AOwner);
            uniDirectionalFlag = false;
            isManagedFlag = false;
            fieldDefStore = new TFieldDefs(this);
            fieldDefListStore = new TFieldDefList(this);
            fieldStore = new TFields(this);
            fieldListStore = new TFieldList(this);
            dataSources = new TObjectList(false);
            autoCalcFlag = true;
            constraintStore = new TCheckConstraints(this);
            // Nested data sets default to this data set's own class.
            nestedClassRef = ClassType() as TDataSet.DataSetClassRef;
            aggregateFieldStore = new TFields(this);
            // The aggregate list accepts only aggregate fields.
            aggregateFieldStore.ValidFieldKinds = TFieldKinds.fkAggregate;
            fieldNumberBase = 1;
            ClearBuffers();
            Db.InitializeUnits();
        }

        /// <summary>
        /// Runs once. Destroying comes first so the component state carries csDestroying: closing
        /// then skips the close events and resizing skips the refetch. Sources are removed from the
        /// end, one at a time, so each is unlinked before the owned lists are freed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void Dispose()
        {
            if (!this.Disposed_)
            {
                Destroying();
                Close();
                SetDataSetField(null);

                object designer = this.dataSetDesigner;
                SysUtils.FreeAndNil(ref designer);
                this.dataSetDesigner = designer as TDataSetDesigner;

                if (dataSources != null)
                {
                    while (dataSources.Count > 0)
                    {
                        RemoveDataSource((TDataSource)dataSources.Last());
                    }
                }

                object sources = this.dataSources;
                SysUtils.FreeAndNil(ref sources);
                this.dataSources = sources as TObjectList;

                object fields = this.fieldStore;
                SysUtils.FreeAndNil(ref fields);
                this.fieldStore = fields as TFields;

                object aggregateFields = this.aggregateFieldStore;
                SysUtils.FreeAndNil(ref aggregateFields);
                this.aggregateFieldStore = aggregateFields as TFields;

                object fieldList = this.fieldListStore;
                SysUtils.FreeAndNil(ref fieldList);
                this.fieldListStore = fieldList as TFieldList;

                object fieldDefList = this.fieldDefListStore;
                SysUtils.FreeAndNil(ref fieldDefList);
                this.fieldDefListStore = fieldDefList as TFieldDefList;

                object fieldDefs = this.fieldDefStore;
                SysUtils.FreeAndNil(ref fieldDefs);
                this.fieldDefStore = fieldDefs as TFieldDefs;

                object constraints = this.constraintStore;
                SysUtils.FreeAndNil(ref constraints);
                this.constraintStore = constraints as TCheckConstraints;

                object nestedList = this.nestedDataSetList;
                SysUtils.FreeAndNil(ref nestedList);
                this.nestedDataSetList = nestedList as TObjectList;

                base.Dispose();
                Disposed_ = true;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public nint ActiveBuffer()
        {
            nint _result_ = default;
            if (recordBuffers != null)
            {
                _result_ = recordBuffers[currentBufferIndex];
            }
            else
            {
                _result_ = IntPtr.Zero;
            }

            return _result_;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Append()
        {
            PrepareForEdit();
            // The window is emptied. The new record takes buffer 0, flagged bfEOF, and
            // GetPriorRecords then fills earlier records in front of it, so it ends as the last
            // visible row. Managed data sets pass a zero buffer.
            ClearBuffers();
            nint buffer = default;
            if (!IsManaged)
            {
                buffer = recordBuffers[0];
            }
            InitRecord(buffer);
            SetBookmarkFlag(buffer, TBookmarkFlag.bfEOF);
            bufferedRecordCount = 1;
            atBofFlag = false;
            GetPriorRecords();
            InternalInsert();
            DoInsertRecord();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AppendRecord([In] params object[] Values)
        {
            StoreRecord(Values, true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool BookmarkValid([In] nint Bookmark)
        {
            return false;
        }

        /// <summary>
        /// Acts only in edit or insert state. Nested data sets are cancelled first. Scroll events
        /// are raised only when cancelling an insert, because that removes a row from the window.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void Cancel()
        {
            bool wasInserting;
            TDataSetState state = State;
            if (state == TDataSetState.dsEdit || state == TDataSetState.dsInsert)
            {
                CancelNestedDataSets(this);
                DataEvent(TDataEvent.deCheckBrowseMode, null);
                DoBeforeCancel();
                wasInserting = State == TDataSetState.dsInsert;
                if (wasInserting)
                {
                    DoBeforeScroll();
                }
                UpdateCursorPos();
                InternalCancel();
                FreeFieldBuffers();
                SetState(TDataSetState.dsBrowse);
                Resync(default(TResyncMode));
                DoAfterCancel();
                if (wasInserting)
                {
                    DoAfterScroll();
                }
            }
        }

        /// <summary>
        /// Ends any pending change. After UpdateRecord, a modified record is posted and an
        /// unmodified one is cancelled; set-key state is always posted. Raises when the data set is
        /// inactive.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CheckBrowseMode()
        {
            CheckActive();
            // Nested data sets are brought back to browse mode before this one.
            DataEvent(TDataEvent.deCheckBrowseMode, null);
            TDataSetState state = State;
            if (state == TDataSetState.dsEdit || state == TDataSetState.dsInsert)
            {
                UpdateRecord();
                if (Modified)
                {
                    Post();
                }
                else
                {
                    Cancel();
                }
            }
            else if (state == TDataSetState.dsSetKey)
            {
                Post();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ClearFields()
        {
            {
                TDataSetState state = State;
                // Same enum-order range as UpdateRecord.
                if (state < TDataSetState.dsEdit || state > TDataSetState.dsSetKey)
                {
                    Db.DatabaseError(TSystem.LoadResStringForType(typeof(DBConsts), Strings.ResourceStrings.ResolveString(17546)), this);
                }
            }
            DataEvent(TDataEvent.deCheckBrowseMode, null);
            FreeFieldBuffers();
            InternalInitRecord(ActiveBuffer());
            // Calculated fields are not recomputed in dsSetKey.
            if (State != TDataSetState.dsSetKey)
            {
                GetCalcFields(ActiveBuffer());
            }
            DataEvent(TDataEvent.deRecordChange, null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Close()
        {
            Active = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ControlsDisabled()
        {
            return disableCount != 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual int CompareBookmarks([In] nint Bookmark1, [In] nint Bookmark2)
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual int CompareBookmarkStr([In] string Item1, [In] string Item2)
        {
            int _result_ = default;
            nint first = default, second = default;
            try
            {
                // Both strings are copied into unmanaged ANSI buffers for CompareBookmarks and
                // freed afterwards.
                first = Marshal.StringToHGlobalAnsi(Item1);
                second = Marshal.StringToHGlobalAnsi(Item2);
                _result_ = CompareBookmarks(first, second);
            }
            finally
            {
                Marshal.FreeHGlobal(first);
                if (second != (nint)IntPtr.Zero)
                {
                    Marshal.FreeHGlobal(second);
                }
            }

            return _result_;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual TStream CreateBlobStream(TField Field, TBlobStreamMode Mode)
        {
            return null;
        }

        /// <summary>
        /// -1 marks the cursor position as unknown, which forces the next SetCurrentRecord to
        /// reposition.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CursorPosChanged()
        {
            cursorRecordIndex = -1;
        }

        /// <summary>
        /// In insert or set-key state, deleting only cancels. Deleting from an empty data set
        /// raises. After InternalDelete succeeds, the state returns to browse and the window is
        /// reloaded before the after-events run.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Delete()
        {
            CheckActive();
            TDataSetState state = State;
            if (state == TDataSetState.dsInsert || state == TDataSetState.dsSetKey)
            {
                Cancel();
                return;
            }
            if (bufferedRecordCount == 0)
            {
                Db.DatabaseError(TSystem.LoadResStringForType(typeof(DBConsts), Strings.ResourceStrings.ResolveString(17614)), this);
            }
            DataEvent(TDataEvent.deCheckBrowseMode, null);
            DoBeforeDelete();
            DoBeforeScroll();
            ExecuteWithErrorHandling(new TDataOperation(this.InternalDelete), deleteErrorHandler);
            FreeFieldBuffers();
            SetState(TDataSetState.dsBrowse);
            Resync(default(TResyncMode));
            DoAfterDelete();
            DoAfterScroll();
        }

        /// <summary>
        /// Calls nest, and each one needs a matching EnableControls. Only the outermost call saves
        /// the state and resets the pending event to deDataSetChange.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DisableControls()
        {
            if (disableCount == 0)
            {
                savedState = stateValue;
                pendingEvent = TDataEvent.deDataSetChange;
            }
            disableCount += 1;
        }

        /// <summary>
        /// Does nothing when already editing or inserting. An empty data set inserts instead.
        /// Calculated fields are recomputed after InternalEdit and before the state becomes dsEdit.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Edit()
        {
            TDataSetState state = State;
            if (state != TDataSetState.dsEdit && state != TDataSetState.dsInsert)
            {
                if (bufferedRecordCount == 0)
                {
                    Insert();
                }
                else
                {
                    CheckBrowseMode();
                    CheckCanModify();
                    DoBeforeEdit();
                    EditDataSetField();
                    ExecuteWithErrorHandling(new TDataOperation(this.InternalEdit), editErrorHandler);
                    GetCalcFields(ActiveBuffer());
                    SetState(TDataSetState.dsEdit);
                    DataEvent(TDataEvent.deRecordChange, null);
                    DoAfterEdit();
                }
            }
        }

        /// <summary>
        /// Calls beyond the DisableControls count are ignored. On the last matching call, a state
        /// change since DisableControls is reported first. The pending event is then sent only if
        /// the data set was active both when disabled and now.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void EnableControls()
        {
            if (disableCount != 0)
            {
                disableCount -= 1;
                if (disableCount == 0)
                {
                    if (savedState != stateValue)
                    {
                        DataEvent(TDataEvent.deUpdateState, null);
                    }
                    if (savedState != TDataSetState.dsInactive && stateValue != TDataSetState.dsInactive)
                    {
                        DataEvent(pendingEvent, 0);
                    }
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TField FieldByName([In] string FieldName)
        {
            // Unlike FindField, an unknown name raises.
            TField _result_ = FindField(FieldName);
            if (_result_ == null)
            {
                Db.DatabaseErrorFmt(TSystem.LoadResStringForType(typeof(DBConsts), Strings.ResourceStrings.ResolveString(17686)),
                    new object[] { FieldName }, this);
            }
            return _result_;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TField FindField([In] string FieldName)
        {
            // Lookup order: top-level fields, then the full field list when ObjectView is on, then
            // aggregate fields. Returns null when nothing matches.
            TField _result_ = fieldStore.FindField(FieldName);
            if (_result_ == null && ObjectView)
            {
                _result_ = FieldList.Find(FieldName);
            }
            if (_result_ == null)
            {
                _result_ = aggregateFieldStore.FindField(FieldName);
            }
            return _result_;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool FindFirst()
        {
            return FindRecord(true, true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool FindLast()
        {
            return FindRecord(true, false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool FindNext()
        {
            bool _result_ = false;
            _result_ = FindRecord(false, true);
            return _result_;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool FindPrior()
        {
            return FindRecord(false, false);
        }

        /// <summary>
        /// A unidirectional data set is reopened unless it is already at BOF. In that case the
        /// forward fill is skipped. Bof and the events are set in the finally block, so they run
        /// even on failure.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void First()
        {
            CheckBrowseMode();
            DoBeforeScroll();
            bool reopened = false;
            if (IsUniDirectional)
            {
                if (!Bof)
                {
                    Active = false;
                    Active = true;
                }
                reopened = true;
            }
            else
            {
                ClearBuffers();
            }
            try
            {
                InternalFirst();
                if (!reopened)
                {
                    GetNextRecord();
                    GetNextRecords();
                }
            }
            finally
            {
                atBofFlag = true;
                DataEvent(TDataEvent.deDataSetChange, 0);
                DoAfterScroll();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void FreeBookmark(ref nint Bookmark)
        {
            Db.GetSharedBufferList().FreeHGlobal(Bookmark);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void GetChildren(TGetChildProc Proc, System.ComponentModel.Component Root)
        {
            // Only fields owned by Root are reported, regular fields before aggregate ones.
            for (int index = 0; index < fieldStore.Count; index++)
            {
                TField field = fieldStore[index];
                if (object.Equals(TComponentHelper.get_Owner(field), Root))
                {
                    Proc(field);
                }
            }
            for (int index = 0; index < aggregateFieldStore.Count; index++)
            {
                TField field = aggregateFieldStore[index];
                if (object.Equals(TComponentHelper.get_Owner(field), Root))
                {
                    Proc(field);
                }
            }
        }

        /// <summary>
        /// Allocates BookmarkSize bytes from the shared buffer list; the caller releases them with
        /// FreeBookmark. Returns zero when no bookmark is available.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual nint GetBookmark()
        {
            nint _result_ = default;
            if (BookmarkAvailable())
            {
                _result_ = Db.GetSharedBufferList().AllocHGlobal(bookmarkLength);
                GetBookmarkData(ActiveBuffer(), ref _result_);
            }
            else
            {
                _result_ = IntPtr.Zero;
            }

            return _result_;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool GetCurrentRecord(nint Buffer)
        {
            return false;
        }

        /// <summary>
        /// Collects the detail data sets of detail links across all sources, walking both lists
        /// backward. Nested data sets are left out. The list is cleared first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void GetDetailDataSets(TObjectList List)
        {
            List.Clear();
            for (int sourceIndex = dataSources.Count - 1; sourceIndex >= 0; sourceIndex--)
            {
                TDataSource source = dataSources[sourceIndex] as TDataSource;
                for (int linkIndex = source.DataLinkList.Count - 1; linkIndex >= 0; linkIndex--)
                {
                    TDetailDataLink detailLink = source.DataLinkList[linkIndex] as TDetailDataLink;
                    if (detailLink != null && detailLink.DetailDataSet != null && detailLink.DetailDataSet.DataSetField == null)
                    {
                        List.Add(detailLink.DetailDataSet);
                    }
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void GetDetailLinkFields(TObjectList MasterFields, TObjectList DetailFields)
        {
        }

        /// <summary>
        /// Returns the blob size and reads the blob into Buffer. The buffer grows to size + size /
        /// 4 whenever its length is not above the size: a 100-byte blob with an 80-byte buffer
        /// gives 125 bytes. A 0-byte blob leaves Buffer untouched. A field that is not a TBlobField
        /// fails the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual int GetBlobFieldData(int FieldNo, ref byte[] Buffer)
        {
            int _result_ = 0;
            TStream stream = CreateBlobStream((TBlobField)FieldByNumber(FieldNo), TBlobStreamMode.bmRead);
            try
            {
                _result_ = (int)stream.Size;
                if (_result_ > 0)
                {
                    if ((Buffer != null ? Buffer.Length : 0) <= _result_)
                    {
                        Array.Resize(ref Buffer, _result_ + (_result_ / 4));
                    }

                    stream.Read(ref Buffer, _result_);
                }
            }
            finally
            {
                stream.Free();
            }

            return _result_;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool GetFieldData(TField Field, nint Buffer)
        {
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool GetFieldData(int FieldNo, nint Buffer)
        {
            return GetFieldData(FieldByNumber(FieldNo), Buffer);
        }

        /// <summary>
        /// Mirror of SetFieldData: reads into a temporary native buffer and converts into Buffer
        /// only when the read succeeded.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool GetFieldData(TField Field, nint Buffer, bool NativeFormat)
        {
            bool _result_ = default;
            if (NativeFormat || Field.DataSize == 0)
            {
                _result_ = GetFieldData(Field, Buffer);
            }
            else
            {
                nint nativeBuffer = default;
                try
                {
                    nativeBuffer = Marshal.AllocHGlobal(Field.DataSize);
                    _result_ = GetFieldData(Field, nativeBuffer);
                    if (_result_)
                    {
                        DataConvert(Field, nativeBuffer, Buffer, false);
                    }
                }
                finally
                {
                    Marshal.FreeHGlobal(nativeBuffer);
                }
            }

            return _result_;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool GetFieldData(TField Field, [Variant] out object Buffer)
        {
            bool _result_ = false;
            Buffer = default;
            return _result_;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool GetFieldData(int FieldNo, [Variant] out object Buffer)
        {
            return GetFieldData(FieldByNumber(FieldNo), out Buffer);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool GetFieldData(TField Field, [Variant] out object Buffer, bool NativeFormat)
        {
            bool _result_ = default;
            if (NativeFormat || Field.DataSize == 0)
            {
                _result_ = GetFieldData(Field, out Buffer);
            }
            else
            {
                object nativeValue = default;
                _result_ = GetFieldData(Field, out nativeValue);
                DataConvert(Field, nativeValue, out Buffer, false);
            }

            return _result_;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GetFieldList(TObjectList List, [In] string FieldNames)
        {
            // Names are taken one at a time, with ExtractFieldName advancing a 1-based position.
            // Unknown names raise. A null List only validates the names.
            int position = 1;
            while (position <= (FieldNames != null ? FieldNames.Length : 0))
            {
                TField field = FieldByName(Db.ExtractFieldName(FieldNames, ref position));
                if (List != null)
                {
                    List.Add(field);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void GetFieldNames(TStrings List)
        {
            // Persistent fields take precedence; otherwise the definitions are updated and their
            // names used.
            if (fieldStore.Count > 0)
            {
                List.Assign(FieldList);
            }
            else
            {
                FieldDefs.Update();
                List.Assign(FieldDefList);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GotoBookmark(nint Bookmark)
        {
            // A zero bookmark is ignored and raises no scroll events. A valid bookmark leaves its
            // record centred in the window.
            if (Bookmark != IntPtr.Zero)
            {
                CheckBrowseMode();
                DoBeforeScroll();
                InternalGotoBookmark(Bookmark);
                Resync(TResyncMode.rmExact | TResyncMode.rmCenter);
                DoAfterScroll();
            }
        }

        /// <summary>
        /// Inserts a blank record in the window at the active row and enters insert state.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Insert()
        {
            PrepareForEdit();
            nint buffer = default;
            // The bookmark is read before the buffers move, so it belongs to the record that the
            // new one is placed in front of.
            string bookmark = Bookmark;
            // Brings the spare slot to the active index and pushes the active record and those
            // below it down one row. When the window is full, the last record ends up in the spare
            // slot and drops out of view.
            MoveRecordBuffer(bufferedRecordCount, currentBufferIndex);
            buffer = ActiveBuffer();
            InitRecord(buffer);
            // In an empty data set the new record is flagged bfBOF. Otherwise it carries the
            // bookmark of the record it precedes.
            if (bufferedRecordCount == 0)
            {
                SetBookmarkFlag(buffer, TBookmarkFlag.bfBOF);
            }
            else
            {
                SetBookmarkStrData(buffer, bookmark);
            }
            // The count grows only while slots remain.
            if (bufferedRecordCount < bufferSlots)
            {
                bufferedRecordCount += 1;
            }
            InternalInsert();
            DoInsertRecord();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void InsertRecord([In] params object[] Values)
        {
            StoreRecord(Values, false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsEmpty()
        {
            // After ClearBuffers both values are 0, so a cleared data set counts as empty.
            return currentBufferIndex >= bufferedRecordCount;
        }

        /// <summary>
        /// Follows the master chain through each DataSource's data set. Returns true when it
        /// reaches this data set or one nested in it, and stops at a source with no data set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsLinkedTo(TDataSource DataSource)
        {
            bool _result_ = true;
            while (DataSource != null)
            {
                TDataSet linkedDataSet = DataSource.DataSet;
                if (linkedDataSet == null)
                {
                    break;
                }
                if (object.Equals(linkedDataSet, this) || linkedDataSet.DataSetField != null && object.Equals(linkedDataSet.DataSetField.DataSet, this))
                {
                    return _result_;
                }
                DataSource = linkedDataSet.DataSource;
            }
            _result_ = false;
            return _result_;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool IsSequenced()
        {
            return true;
        }

        /// <summary>
        /// Needs a bidirectional data set. The window is emptied, the last record is read and the
        /// window is then filled backward.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Last()
        {
            CheckBiDirectional();
            CheckBrowseMode();
            DoBeforeScroll();
            ClearBuffers();
            try
            {
                InternalLast();
                GetPriorRecord();
                GetPriorRecords();
            }
            finally
            {
                atEofFlag = true;
                DataEvent(TDataEvent.deDataSetChange, 0);
                DoAfterScroll();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool Locate([In] string KeyFields, [In][Variant] object KeyValues, TLocateOptions Options)
        {
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: Variant]
        public virtual object Lookup([In] string KeyFields, [In][Variant] object KeyValues, [In] string ResultFields)
        {
            return VariantHelper.op_Implicit(false);
        }

        /// <summary>
        /// Moves the active record by Distance rows and returns how many rows it actually moved
        /// (negative for backward moves). The result is smaller in magnitude than Distance when BOF
        /// or EOF is hit. Example: on the second-to-last of 10 records, MoveBy(5) returns 1 and
        /// sets Eof. When Distance is 0, or the data set is already at the end in that direction,
        /// nothing moves and AfterScroll is not raised, although BeforeScroll already was.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int MoveBy(int Distance)
        {
            CheckBrowseMode();
            int _result_ = 0;
            DoBeforeScroll();
            // Both flags are cleared here. Only the direction that runs out of records sets its
            // flag again.
            if ((Distance > 0 && !atEofFlag) || (Distance < 0 && !atBofFlag))
            {
                atBofFlag = false;
                atEofFlag = false;
                int shift;
                int scrolled = 0;
                int previousCount = bufferedRecordCount;
                try
                {
                    if (Distance > 0)
                    {
                        do
                        {
                            if (currentBufferIndex < bufferedRecordCount - 1)
                            {
                                currentBufferIndex += 1;
                            }
                            else
                            {
                                // shift is 1 only when the window is full. In that case
                                // GetNextRecord rotates the oldest buffer out and every visible
                                // row moves up by one.
                                shift = ((bufferedRecordCount < bufferSlots) ? 0 : 1);
                                if (GetNextRecord())
                                {
                                    // scrolled counts how many rows the window moved, for the
                                    // controls: negative going forward, positive going back.
                                    // Example: 3 full slots, active on the last one, MoveBy(2)
                                    // fetches twice and reports -2.
                                    scrolled -= shift;
                                    // If the window was not full, the new record was appended
                                    // after the active one, so the index moves onto it. If it was
                                    // full, the rotation already placed the new record at the
                                    // active index.
                                    if (currentBufferIndex < bufferedRecordCount - 1)
                                    {
                                        currentBufferIndex += 1;
                                    }
                                }
                                else
                                {
                                    atEofFlag = true;
                                    break;
                                }
                            }
                            Distance -= 1;
                            _result_ += 1;
                        } while (Distance > 0);
                    }
                    if (Distance < 0)
                    {
                        do
                        {
                            if (currentBufferIndex > 0)
                            {
                                currentBufferIndex -= 1;
                            }
                            else
                            {
                                // Mirror of the forward case: a full window pushes its last row
                                // out when a prior record is fetched.
                                shift = ((bufferedRecordCount < bufferSlots) ? 0 : 1);
                                if (GetPriorRecord())
                                {
                                    scrolled += shift;
                                    if (currentBufferIndex > 0)
                                    {
                                        currentBufferIndex -= 1;
                                    }
                                }
                                else
                                {
                                    atBofFlag = true;
                                    break;
                                }
                            }
                            Distance += 1;
                            _result_ -= 1;
                        } while (Distance < 0);
                    }
                }
                finally
                {
                    // If the number of buffered records changed, controls get a full data set
                    // change. Otherwise they get a scroll by scrolled rows.
                    if (bufferedRecordCount != previousCount)
                    {
                        DataEvent(TDataEvent.deDataSetChange, 0);
                    }
                    else
                    {
                        DataEvent(TDataEvent.deDataSetScroll, scrolled);
                    }
                    DoAfterScroll();
                }
            }
            return _result_;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Next()
        {
            // A positive BlockReadSize routes the step through BlockReadNext, which a subclass may
            // override.
            if (BlockReadSize > 0)
            {
                BlockReadNext();
            }
            else
            {
                MoveBy(1);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Open()
        {
            Active = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void Post()
        {
            // UpdateRecord raises unless the state lies between dsEdit and dsSetKey in enum order.
            // Only edit and insert states go on to post.
            UpdateRecord();
            TDataSetState state = State;
            if (state == TDataSetState.dsEdit || state == TDataSetState.dsInsert)
            {
                DataEvent(TDataEvent.deCheckBrowseMode, null);
                DoBeforePost();
                ExecuteWithErrorHandling(new TDataOperation(this.InternalPost), postErrorHandler);
                FreeFieldBuffers();
                SetState(TDataSetState.dsBrowse);
                Resync(default(TResyncMode));
                DoAfterPost();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Prior()
        {
            MoveBy(-1);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Refresh()
        {
            // BeforeRefresh runs before pending edits are posted or cancelled. Resync and
            // AfterRefresh run even when InternalRefresh throws.
            DoBeforeRefresh();
            CheckBrowseMode();
            UpdateCursorPos();
            try
            {
                InternalRefresh();
            }
            finally
            {
                Resync(default(TResyncMode));
                DoAfterRefresh();
            }
        }

        /// <summary>
        /// Reloads the window around the record the underlying cursor is on. Does nothing for
        /// unidirectional data sets.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void Resync(TResyncMode Mode)
        {
            if (!IsUniDirectional)
            {
                // rmExact requires that record to still exist and raises otherwise.
                if ((Mode & TResyncMode.rmExact) != 0)
                {
                    CursorPosChanged();
                    if (!IsManaged && GetRecord(recordBuffers[bufferedRecordCount], TGetMode.gmCurrent, true) != TGetResult.grOK)
                    {
                        Db.DatabaseError(TSystem.LoadResStringForType(typeof(DBConsts), Strings.ResourceStrings.ResolveString(17760)), this);
                    }
                }
                else if (!IsManaged && GetRecord(recordBuffers[bufferedRecordCount], TGetMode.gmCurrent, false) != TGetResult.grOK
                        && GetRecord(recordBuffers[bufferedRecordCount], TGetMode.gmNext, false) != TGetResult.grOK
                        && GetRecord(recordBuffers[bufferedRecordCount], TGetMode.gmPrior, false) != TGetResult.grOK)
                {
                    // Without rmExact, the current, next and prior records are tried in turn
                    // without error checks. If all three fail, the data set is treated as empty.
                    ClearBuffers();
                    DataEvent(TDataEvent.deDataSetChange, 0);
                    return;
                }
                int priorCount;
                // rmCenter puts the record mid-window: 7 slots leave 3 rows above it. Otherwise
                // the record keeps its current row. currentBufferIndex is read here, before
                // ActivateBuffers resets it to 0.
                if ((Mode & TResyncMode.rmCenter) != 0)
                {
                    priorCount = (bufferSlots - 1) / 2;
                }
                else
                {
                    priorCount = currentBufferIndex;
                }
                if (!IsManaged)
                {
                    // The record read into the spare slot becomes buffer 0 and the only active
                    // record.
                    MoveRecordBuffer(bufferedRecordCount, 0);
                    ActivateBuffers();
                }
                try
                {
                    // Prior records are inserted in front of it until priorCount runs out. The
                    // window is then filled forward and, if the data ran out below, backward
                    // again.
                    while (priorCount > 0 && GetPriorRecord())
                    {
                        priorCount -= 1;
                    }
                    GetNextRecords();
                    GetPriorRecords();
                }
                finally
                {
                    // Controls are notified even when a read throws.
                    DataEvent(TDataEvent.deDataSetChange, 0);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetFields([In] params object[] Values)
        {
            int count = Values != null ? Values.Length : 0;
            for (int index = 0; index < count; index++)
            {
                this.Fields[index].AssignValue(Values[index]);
            }
        }

        /// <summary>
        /// Copies matching fields by name and returns how many matched. Fields whose class type
        /// equals TDataSetField.DataSetFieldFactory.Instance156 have their nested rows replaced:
        /// the destination rows are deleted, then each source row is appended and copied
        /// recursively. The source nested data set is left at Eof.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int CopyFields(TDataSet Source)
        {
            int _result_ = 0;
            for (int index = 0; index < Source.FieldCount; index++)
            {
                TField sourceField = Source.Fields[index];
                TField destField = FindField(sourceField.FieldName);
                if (destField != null)
                {
                    if (object.Equals(destField.ClassType(), TDataSetField.DataSetFieldFactory.Instance156))
                    {
                        while (((TDataSetField)(destField)).NestedDataSet.RecordCount > 0)
                        {
                            ((TDataSetField)(destField)).NestedDataSet.Delete();
                        }
                        ((TDataSetField)(sourceField)).NestedDataSet.First();
                        while (!((TDataSetField)(sourceField)).NestedDataSet.Eof)
                        {
                            ((TDataSetField)(destField)).NestedDataSet.Append();
                            ((TDataSetField)(destField)).NestedDataSet.CopyFields(((TDataSetField)(sourceField)).NestedDataSet);
                            ((TDataSetField)(destField)).NestedDataSet.Post();
                            ((TDataSetField)(sourceField)).NestedDataSet.Next();
                        }
                    }
                    else
                    {
                        destField.Value = sourceField.Value;
                    }
                    _result_ += 1;
                }
            }
            return _result_;
        }

        /// <summary>
        /// Copies Src into Dest when they differ and returns the byte count of Dest with NUL
        /// characters trimmed from both ends. An empty or null Src returns 0 and leaves Dest as it
        /// was.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual int Translate([In] string Src, ref string Dest, bool ToOem)
        {
            int _result_ = default;
            if ((Src != null ? Src.Length : 0) != 0)
            {
                if (!object.ReferenceEquals(Src, Dest))
                {
                    Dest = Src;
                }
                byte[] bytes = TSystem.BytesOf(Dest.Trim(new char[] { '\0' }));
                _result_ = bytes != null ? bytes.Length : 0;
            }
            else
            {
                _result_ = 0;
            }
            return _result_;
        }

        /// <summary>
        /// Does nothing when no records are buffered.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateCursorPos()
        {
            if (bufferedRecordCount > 0)
            {
                SetCurrentRecord(currentBufferIndex);
            }
        }

        /// <summary>
        /// The accepted states are a range in enum order, dsEdit through dsSetKey.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateRecord()
        {
            {
                TDataSetState state = State;
                if (state < TDataSetState.dsEdit || state > TDataSetState.dsSetKey)
                {
                    Db.DatabaseError(TSystem.LoadResStringForType(typeof(DBConsts), Strings.ResourceStrings.ResolveString(17836)), this);
                }
            }
            DataEvent(TDataEvent.deUpdateRecord, null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual TUpdateStatus UpdateStatus()
        {
            return TUpdateStatus.usUnmodified;
        }

        [Browsable(false)]
        public TFields AggFields
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return aggregateFieldStore;
            }
        }

        [Browsable(false)]
        public bool Bof
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return atBofFlag;
            }
        }

        [Browsable(false)]
        public string Bookmark
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return GetBookmarkStr();
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            [param: In]
            set
            {
                SetBookmarkStr(value);
            }
        }

        [Browsable(false)]
        public bool CanModify
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return GetCanModify();
            }
        }

        [Browsable(false)]
        public TDataSetField DataSetField
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return parentDataSetField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            [param: In]
            set
            {
                SetDataSetField(value);
            }
        }

        [Browsable(false)]
        public TDataSource DataSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return GetDataSource();
            }
        }

        [Browsable(false)]
        public bool DefaultFields
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return defaultFieldsFlag;
            }
        }

        [Browsable(false)]
        public TDataSetDesigner Designer
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return dataSetDesigner;
            }
        }

        [Browsable(false)]
        public bool Eof
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return atEofFlag;
            }
        }

        [Browsable(false)]
        public int BlockReadSize
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return blockReadLimit;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                SetBlockReadSize(value);
            }
        }

        [Browsable(false)]
        public int FieldCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return GetFieldCount();
            }
        }

        [Browsable(false)]
        public TFieldDefs FieldDefs
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return fieldDefStore;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                SetFieldDefs(value);
            }
        }

        [Browsable(false)]
        public TFieldDefList FieldDefList
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return fieldDefListStore;
            }
        }

        [Browsable(false)]
        public TFields Fields
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return fieldStore;
            }
        }

        [Browsable(false)]
        public TFieldList FieldList
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return fieldListStore;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        [return: Variant]
        public object get_FieldValues([In] string FieldName)
        {
            return ReadFieldValues(FieldName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void set_FieldValues([In] string FieldName, [In][Variant] object Value)
        {
            WriteFieldValues(FieldName, Value);
        }

        [Browsable(false)]
        public bool Found
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return GetFound();
            }
        }

        [Browsable(false)]
        public bool IsUniDirectional
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return uniDirectionalFlag;
            }
        }

        [Browsable(false)]
        public bool IsManaged
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return isManagedFlag;
            }
        }

        [Browsable(false)]
        public bool Modified
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return modifiedFlag;
            }
        }

        [Browsable(false)]
        public bool ObjectView
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return objectViewFlag;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            [param: In]
            set
            {
                SetObjectView(value);
            }
        }

        [Browsable(false)]
        public int RecordCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return GetRecordCount();
            }
        }

        [Browsable(false)]
        public int RecNo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return GetRecNo();
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                SetRecNo(value);
            }
        }

        [Browsable(false)]
        public ushort RecordSize
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return GetRecordSize();
            }
        }

        [Browsable(false)]
        public bool SparseArrays
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return sparseArraysFlag;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                SetSparseArrays(value);
            }
        }

        [Browsable(false)]
        public TDataSetState State
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return stateValue;
            }
        }

        [Browsable(false)]
        public string Filter
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return filterExpression;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            [param: In]
            set
            {
                SetFilterText(value);
            }
        }

        [Browsable(false)]
        public bool Filtered
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return filteredFlag;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                SetFiltered(value);
            }
        }

        [Browsable(false)]
        public TFilterOptions FilterOptions
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return filterOptionFlags;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                SetFilterOptions(value);
            }
        }

        [Browsable(false)]
        public bool Active
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return IsStateActive();
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                SetActive(value);
            }
        }

        [Browsable(false)]
        public bool AutoCalcFields
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return autoCalcFlag;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                autoCalcFlag = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public TDataSetNotifyEvent get_BeforeOpen()
        {
            return beforeOpenHandler;
        }
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public void set_BeforeOpen(TDataSetNotifyEvent Value)
        {
            beforeOpenHandler = Value;
        }

        /// <summary>
        /// Each event holds a single handler. add replaces whatever was set, and remove clears it
        /// only when the given delegate equals the stored one. The accessors are synchronized on
        /// the instance.
        /// </summary>
        [Browsable(false)]
        public event TDataSetNotifyEvent BeforeOpen
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                set_BeforeOpen(value);
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                if (get_BeforeOpen() == value)
                {
                    set_BeforeOpen(null);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public TDataSetNotifyEvent get_AfterOpen()
        {
            return afterOpenHandler;
        }
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public void set_AfterOpen(TDataSetNotifyEvent Value)
        {
            afterOpenHandler = Value;
        }

        [Browsable(false)]
        public event TDataSetNotifyEvent AfterOpen
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                set_AfterOpen(value);
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                if (get_AfterOpen() == value)
                {
                    set_AfterOpen(null);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public TDataSetNotifyEvent get_BeforeClose()
        {
            return beforeCloseHandler;
        }
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public void set_BeforeClose(TDataSetNotifyEvent Value)
        {
            beforeCloseHandler = Value;
        }

        [Browsable(false)]
        public event TDataSetNotifyEvent BeforeClose
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                set_BeforeClose(value);
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                if (get_BeforeClose() == value)
                {
                    set_BeforeClose(null);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public TDataSetNotifyEvent get_AfterClose()
        {
            return afterCloseHandler;
        }
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public void set_AfterClose(TDataSetNotifyEvent Value)
        {
            afterCloseHandler = Value;
        }

        [Browsable(false)]
        public event TDataSetNotifyEvent AfterClose
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                set_AfterClose(value);
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                if (get_AfterClose() == value)
                {
                    set_AfterClose(null);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public TDataSetNotifyEvent get_BeforeInsert()
        {
            return beforeInsertHandler;
        }
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public void set_BeforeInsert(TDataSetNotifyEvent Value)
        {
            beforeInsertHandler = Value;
        }

        [Browsable(false)]
        public event TDataSetNotifyEvent BeforeInsert
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                set_BeforeInsert(value);
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                if (get_BeforeInsert() == value)
                {
                    set_BeforeInsert(null);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public TDataSetNotifyEvent get_AfterInsert()
        {
            return afterInsertHandler;
        }
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public void set_AfterInsert(TDataSetNotifyEvent Value)
        {
            afterInsertHandler = Value;
        }

        [Browsable(false)]
        public event TDataSetNotifyEvent AfterInsert
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                set_AfterInsert(value);
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                if (get_AfterInsert() == value)
                {
                    set_AfterInsert(null);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public TDataSetNotifyEvent get_BeforeEdit()
        {
            return beforeEditHandler;
        }
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public void set_BeforeEdit(TDataSetNotifyEvent Value)
        {
            beforeEditHandler = Value;
        }

        [Browsable(false)]
        public event TDataSetNotifyEvent BeforeEdit
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                set_BeforeEdit(value);
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                if (get_BeforeEdit() == value)
                {
                    set_BeforeEdit(null);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public TDataSetNotifyEvent get_AfterEdit()
        {
            return afterEditHandler;
        }
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public void set_AfterEdit(TDataSetNotifyEvent Value)
        {
            afterEditHandler = Value;
        }

        [Browsable(false)]
        public event TDataSetNotifyEvent AfterEdit
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                set_AfterEdit(value);
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                if (get_AfterEdit() == value)
                {
                    set_AfterEdit(null);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public TDataSetNotifyEvent get_BeforePost()
        {
            return beforePostHandler;
        }
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public void set_BeforePost(TDataSetNotifyEvent Value)
        {
            beforePostHandler = Value;
        }

        [Browsable(false)]
        public event TDataSetNotifyEvent BeforePost
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                set_BeforePost(value);
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                if (get_BeforePost() == value)
                {
                    set_BeforePost(null);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public TDataSetNotifyEvent get_AfterPost()
        {
            return afterPostHandler;
        }
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public void set_AfterPost(TDataSetNotifyEvent Value)
        {
            afterPostHandler = Value;
        }

        [Browsable(false)]
        public event TDataSetNotifyEvent AfterPost
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                set_AfterPost(value);
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                if (get_AfterPost() == value)
                {
                    set_AfterPost(null);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public TDataSetNotifyEvent get_BeforeCancel()
        {
            return beforeCancelHandler;
        }
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public void set_BeforeCancel(TDataSetNotifyEvent Value)
        {
            beforeCancelHandler = Value;
        }

        [Browsable(false)]
        public event TDataSetNotifyEvent BeforeCancel
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                set_BeforeCancel(value);
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                if (get_BeforeCancel() == value)
                {
                    set_BeforeCancel(null);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public TDataSetNotifyEvent get_AfterCancel()
        {
            return afterCancelHandler;
        }
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public void set_AfterCancel(TDataSetNotifyEvent Value)
        {
            afterCancelHandler = Value;
        }

        [Browsable(false)]
        public event TDataSetNotifyEvent AfterCancel
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                set_AfterCancel(value);
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                if (get_AfterCancel() == value)
                {
                    set_AfterCancel(null);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public TDataSetNotifyEvent get_BeforeDelete()
        {
            return beforeDeleteHandler;
        }
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public void set_BeforeDelete(TDataSetNotifyEvent Value)
        {
            beforeDeleteHandler = Value;
        }

        [Browsable(false)]
        public event TDataSetNotifyEvent BeforeDelete
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                set_BeforeDelete(value);
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                if (get_BeforeDelete() == value)
                {
                    set_BeforeDelete(null);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public TDataSetNotifyEvent get_AfterDelete()
        {
            return afterDeleteHandler;
        }
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public void set_AfterDelete(TDataSetNotifyEvent Value)
        {
            afterDeleteHandler = Value;
        }

        [Browsable(false)]
        public event TDataSetNotifyEvent AfterDelete
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                set_AfterDelete(value);
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                if (get_AfterDelete() == value)
                {
                    set_AfterDelete(null);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public TDataSetNotifyEvent get_BeforeScroll()
        {
            return beforeScrollHandler;
        }
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public void set_BeforeScroll(TDataSetNotifyEvent Value)
        {
            beforeScrollHandler = Value;
        }

        [Browsable(false)]
        public event TDataSetNotifyEvent BeforeScroll
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                set_BeforeScroll(value);
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                if (get_BeforeScroll() == value)
                {
                    set_BeforeScroll(null);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public TDataSetNotifyEvent get_AfterScroll()
        {
            return afterScrollHandler;
        }
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public void set_AfterScroll(TDataSetNotifyEvent Value)
        {
            afterScrollHandler = Value;
        }

        [Browsable(false)]
        public event TDataSetNotifyEvent AfterScroll
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                set_AfterScroll(value);
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                if (get_AfterScroll() == value)
                {
                    set_AfterScroll(null);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public TDataSetNotifyEvent get_BeforeRefresh()
        {
            return beforeRefreshHandler;
        }
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public void set_BeforeRefresh(TDataSetNotifyEvent Value)
        {
            beforeRefreshHandler = Value;
        }

        [Browsable(false)]
        public event TDataSetNotifyEvent BeforeRefresh
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                set_BeforeRefresh(value);
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                if (get_BeforeRefresh() == value)
                {
                    set_BeforeRefresh(null);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public TDataSetNotifyEvent get_AfterRefresh()
        {
            return afterRefreshHandler;
        }
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public void set_AfterRefresh(TDataSetNotifyEvent Value)
        {
            afterRefreshHandler = Value;
        }

        [Browsable(false)]
        public event TDataSetNotifyEvent AfterRefresh
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                set_AfterRefresh(value);
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                if (get_AfterRefresh() == value)
                {
                    set_AfterRefresh(null);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public TDataSetNotifyEvent get_OnCalcFields()
        {
            return calcFieldsHandler;
        }
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public void set_OnCalcFields(TDataSetNotifyEvent Value)
        {
            calcFieldsHandler = Value;
        }

        [Browsable(false)]
        public event TDataSetNotifyEvent OnCalcFields
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                set_OnCalcFields(value);
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                if (get_OnCalcFields() == value)
                {
                    set_OnCalcFields(null);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public TDataSetErrorEvent get_OnDeleteError()
        {
            return deleteErrorHandler;
        }
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public void set_OnDeleteError(TDataSetErrorEvent Value)
        {
            deleteErrorHandler = Value;
        }

        [Browsable(false)]
        public event TDataSetErrorEvent OnDeleteError
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                set_OnDeleteError(value);
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                if (get_OnDeleteError() == value)
                {
                    set_OnDeleteError(null);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public TDataSetErrorEvent get_OnEditError()
        {
            return editErrorHandler;
        }
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public void set_OnEditError(TDataSetErrorEvent Value)
        {
            editErrorHandler = Value;
        }

        [Browsable(false)]
        public event TDataSetErrorEvent OnEditError
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                set_OnEditError(value);
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                if (get_OnEditError() == value)
                {
                    set_OnEditError(null);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public TFilterRecordEvent get_OnFilterRecord()
        {
            return filterRecordHandler;
        }
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public void set_OnFilterRecord([In] TFilterRecordEvent Value)
        {
            // Goes through SetOnFilterRecord, so even clearing the handler needs a bidirectional
            // data set.
            SetOnFilterRecord(Value);
        }

        [Browsable(false)]
        public event TFilterRecordEvent OnFilterRecord
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                set_OnFilterRecord(value);
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                if (get_OnFilterRecord() == value)
                {
                    set_OnFilterRecord(null);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public TDataSetNotifyEvent get_OnNewRecord()
        {
            return newRecordHandler;
        }
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public void set_OnNewRecord(TDataSetNotifyEvent Value)
        {
            newRecordHandler = Value;
        }

        [Browsable(false)]
        public event TDataSetNotifyEvent OnNewRecord
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                set_OnNewRecord(value);
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                if (get_OnNewRecord() == value)
                {
                    set_OnNewRecord(null);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public TDataSetErrorEvent get_OnPostError()
        {
            return postErrorHandler;
        }
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public void set_OnPostError(TDataSetErrorEvent Value)
        {
            postErrorHandler = Value;
        }

        [Browsable(false)]
        public event TDataSetErrorEvent OnPostError
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                set_OnPostError(value);
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                if (get_OnPostError() == value)
                {
                    set_OnPostError(null);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: TComponentName]
        protected internal string GetName()
        {
            return TComponentHelper.GetName(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        [return: TComponentName]
        public string get_Name()
        {
            return GetName();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void set_Name([In][TComponentName] string Value)
        {
            SetName(Value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool stored_Name()
        {
            return TComponentHelper.stored_Name(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: Variant]
        protected internal object GetTag()
        {
            return TComponentHelper.GetTag(this);
        }

        [Browsable(true)]
        [Variant]
        public object Tag
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            [return: Variant]
            get
            {
                return GetTag();
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            [param: Variant]
            set
            {
                SetTag(value);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void SetTag([Variant] object Value)
        {
            TComponentHelper.SetTag(this, Value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void ChangeName([In][TComponentName] string NewName)
        {
            TComponentHelper.ChangeName(this, NewName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void DefineProperties(TFiler Filer)
        {
            TComponentHelper.DefineProperties(this, Filer);
        }
        void IPersistentComponent.DefineProperties(TFiler Filer)
        {
            this.DefineProperties(Filer);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual System.ComponentModel.Component GetChildOwner()
        {
            return TComponentHelper.GetChildOwner(this);
        }
        System.ComponentModel.Component IVclComponent.GetChildOwner()
        {
            return this.GetChildOwner();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual System.ComponentModel.Component GetChildParent()
        {
            return TComponentHelper.GetChildParent(this);
        }
        System.ComponentModel.Component IVclComponent.GetChildParent()
        {
            return this.GetChildParent();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual MarshalByRefObject GetOwner()
        {
            return TComponentHelper.GetOwner(this);
        }
        MarshalByRefObject IPersistentComponent.GetOwner()
        {
            return this.GetOwner();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal TComponentSite GetSiteObject()
        {
            return TComponentHelper.GetSiteObject(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void HandleDisposed(object Sender, EventArgs Args)
        {
            TComponentHelper.HandleDisposed(this, Sender, Args);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void Notification(System.ComponentModel.Component AComponent, TOperation Operation)
        {
            TComponentHelper.Notification(this, AComponent, Operation);
        }
        void IVclComponent.Notification(System.ComponentModel.Component AComponent, TOperation Operation)
        {
            this.Notification(AComponent, Operation);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void PaletteCreated()
        {
            TComponentHelper.PaletteCreated(this);
        }
        void IVclComponent.PaletteCreated()
        {
            this.PaletteCreated();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void ReadState(TReader Reader)
        {
            TComponentHelper.ReadState(this, Reader);
        }
        void IVclComponent.ReadState(TReader Reader)
        {
            this.ReadState(Reader);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void SetAncestor(bool Value)
        {
            TComponentHelper.SetAncestor(this, Value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void SetDesigning(bool Value, [DefaultParameterValue(true)] bool SetChildren)
        {
            TComponentHelper.SetDesigning(this, Value, SetChildren);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void SetInline(bool Value)
        {
            TComponentHelper.SetInline(this, Value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void SetDesignInstance(bool Value)
        {
            TComponentHelper.SetDesignInstance(this, Value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void Updating()
        {
            TComponentHelper.Updating(this);
        }
        void IVclComponent.Updating()
        {
            this.Updating();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void Updated()
        {
            TComponentHelper.Updated(this);
        }
        void IVclComponent.Updated()
        {
            this.Updated();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void ValidateRename(System.ComponentModel.Component AComponent, [In] string CurName, [In] string NewName)
        {
            TComponentHelper.ValidateRename(this, AComponent, CurName, NewName);
        }
        void IVclComponent.ValidateRename(System.ComponentModel.Component AComponent, string CurName, string NewName)
        {
            this.ValidateRename(AComponent, CurName, NewName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void ValidateContainer(System.ComponentModel.Component AComponent)
        {
            TComponentHelper.ValidateContainer(this, AComponent);
        }
        void IVclComponent.ValidateContainer(System.ComponentModel.Component AComponent)
        {
            this.ValidateContainer(AComponent);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void ValidateInsert(System.ComponentModel.Component AComponent)
        {
            TComponentHelper.ValidateInsert(this, AComponent);
        }
        void IVclComponent.ValidateInsert(System.ComponentModel.Component AComponent)
        {
            this.ValidateInsert(AComponent);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void WriteState(TWriter Writer)
        {
            TComponentHelper.WriteState(this, Writer);
        }
        void IVclComponent.WriteState(TWriter Writer)
        {
            this.WriteState(Writer);
        }

        #region TComponent Methods
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DestroyComponents()
        {
            TComponentHelper.DestroyComponents(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Destroying()
        {
            TComponentHelper.Destroying(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool ExecuteAction(TBasicAction Action)
        {
            return TComponentHelper.ExecuteAction(this, Action);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.ComponentModel.Component FindComponent([In] string AName)
        {
            return TComponentHelper.FindComponent(this, AName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void FreeNotification(System.ComponentModel.Component AComponent)
        {
            TComponentHelper.FreeNotification(this, AComponent);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RemoveFreeNotification(System.ComponentModel.Component AComponent)
        {
            TComponentHelper.RemoveFreeNotification(this, AComponent);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TComponentEnumerator GetEnumerator()
        {
            return TComponentHelper.GetEnumerator(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual System.ComponentModel.Component GetParentComponent()
        {
            return TComponentHelper.GetParentComponent(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual string GetNamePath()
        {
            return TComponentHelper.GetNamePath(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool HasParent()
        {
            return TComponentHelper.HasParent(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void InsertComponent(System.ComponentModel.Component AComponent)
        {
            TComponentHelper.InsertComponent(this, AComponent);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RemoveComponent(System.ComponentModel.Component AComponent)
        {
            TComponentHelper.RemoveComponent(this, AComponent);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void SetParentComponent(System.ComponentModel.Component Value)
        {
            TComponentHelper.SetParentComponent(this, Value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetSubComponent(bool IsSubComponent)
        {
            TComponentHelper.SetSubComponent(this, IsSubComponent);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool UpdateAction(TBasicAction Action)
        {
            return TComponentHelper.UpdateAction(this, Action);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsImplementorOf([In][Borland.Delphi.IInterface] object I)
        {
            return TComponentHelper.IsImplementorOf(this, I);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ReferenceInterface([In][Borland.Delphi.IInterface] object I, TOperation Operation)
        {
            return TComponentHelper.ReferenceInterface(this, I, Operation);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ChangeComponentName(System.ComponentModel.Component Instance, [In] string NewName)
        {
            TComponentHelper.ChangeComponentName(Instance, NewName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetComponentParent(System.ComponentModel.Component Instance, System.ComponentModel.Component Parent)
        {
            TComponentHelper.SetComponentParent(Instance, Parent);
        }
        #endregion

        #region TPersistent Methods
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void AssignTo(MarshalByRefObject Dest)
        {
            TPersistentHelper.AssignTo(this, Dest);
        }
        void IPersistentComponent.AssignTo(MarshalByRefObject Dest)
        {
            this.AssignTo(Dest);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void Assign(MarshalByRefObject Source)
        {
            TPersistentHelper.Assign(this, Source);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IDesignerNotify GetRootDesigner()
        {
            return TPersistentHelper.GetRootDesigner(this);
        }
        #endregion

        #region TObject Methods
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Free()
        {
            Borland.Delphi.TObjectHelper.Free(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
        public Borland.Delphi.ComponentClassType ClassType()
        {
            return Borland.Delphi.TObjectHelper.ClassType(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute(Borland.Delphi.MethodKind.mkFunction)]
        public static string ClassName(TDataSet.DataSetClassRef Self)
        {
            return Borland.Delphi.TObjectHelper.ClassName(Self);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute(Borland.Delphi.MethodKind.mkFunction)]
        public static bool ClassNameIs(TDataSet.DataSetClassRef Self, [In] string Name)
        {
            return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute(Borland.Delphi.MethodKind.mkFunction)]
        [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
        public static Borland.Delphi.ComponentClassType ClassParent(TDataSet.DataSetClassRef Self)
        {
            return Borland.Delphi.TObjectHelper.ClassParent(Self);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute(Borland.Delphi.MethodKind.mkFunction)]
        public static Type ClassInfo(TDataSet.DataSetClassRef Self)
        {
            return Borland.Delphi.TObjectHelper.ClassInfo(Self);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute(Borland.Delphi.MethodKind.mkFunction)]
        public static bool InheritsFrom(TDataSet.DataSetClassRef Self, Borland.Delphi.ComponentClassType AClass)
        {
            return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute(Borland.Delphi.MethodKind.mkFunction)]
        public static System.Reflection.MemberInfo MethodAddress(TDataSet.DataSetClassRef Self, [In] string AName)
        {
            return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute(Borland.Delphi.MethodKind.mkFunction)]
        public static string MethodName(TDataSet.DataSetClassRef Self, System.Reflection.MemberInfo ACode)
        {
            return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object FieldAddress([In] string AName)
        {
            return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispatch(ref object Message)
        {
            Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }
        #endregion

        #region TDataSet
        [MethodImpl(MethodImplOptions.NoInlining)]
        static TDataSet()
        {
            // Forces the Db unit's class constructor to run before any data set is used.
            Bootstrap.RuntimeInitializer.Initialize();
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Db).TypeHandle);
        }

        /// <summary>
        /// A field qualifies when it has the same owner as the data set, and its name is longer
        /// than the old name and starts with it, compared case-insensitively. With old name
        /// "Orders", "OrdersID" qualifies and "Orders" alone does not. A name clash
        /// (EComponentError) is ignored and the field keeps its name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void RenameFields([In] ref App.NamePairs.NamePair names, [In] TDataSet dataSet, TFields fields)
        {
            for (int index = 0; index < fields.Count; index++)
            {
                TField field = fields[index];
                if (object.Equals(TComponentHelper.get_Owner(field), TComponentHelper.get_Owner(dataSet)))
                {
                    string fieldName = field.get_Name();
                    int oldLength = names.First != null ? names.First.Length : 0;
                    if ((fieldName != null ? fieldName.Length : 0) > oldLength)
                    {
                        string prefix = fieldName.Substring(0, oldLength);
                        if (SysUtils.CompareText(names.First, prefix) == 0)
                        {
                            Db.ResizeString(ref fieldName, 1, oldLength);
                            Db.CopyStringTo(names.Second, ref fieldName, 1);
                            try
                            {
                                field.SetName(fieldName);
                            }
                            catch (EComponentError error)
                            {
                                TSystem.ExceptionObject = error;
                                TSystem.ExceptionObject = null;
                            }
                        }
                    }
                    // ADT and array children are checked the same way, whether or not the parent
                    // was renamed.
                    if (field.DataType == TFieldType.ftADT || field.DataType == TFieldType.ftArray)
                    {
                        RenameFields(ref names, dataSet, ((TObjectField)field).Fields);
                    }
                }
            }
        }

        /// <summary>
        /// Only data fields get definitions. Required replaces the attributes and ReadOnly is added
        /// on top. Precision is copied for BCD and FMTBcd fields, and object fields recurse into
        /// ChildDefs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void AddFieldDefsFromFields(TFields fields, TFieldDefs fieldDefs)
        {
            for (int index = 0; index < fields.Count; index++)
            {
                TField field = fields[index];
                if (field.FieldKind == TFieldKind.fkData)
                {
                    TFieldDef fieldDef = fieldDefs.AddFieldDef();
                    fieldDef.Name = field.FieldName;
                    fieldDef.DataType = field.DataType;
                    fieldDef.Size = field.Size;
                    if (field.Required)
                    {
                        fieldDef.Attributes = TFieldAttributes.faRequired;
                    }
                    if (field.ReadOnly)
                    {
                        fieldDef.Attributes = fieldDef.Attributes | TFieldAttributes.faReadonly;
                    }
                    if (field.DataType == TFieldType.ftBCD && (field is TBCDField))
                    {
                        fieldDef.Precision = ((TBCDField)(field)).Precision;
                    }
                    else if (field.DataType == TFieldType.ftFMTBcd && (field is TFMTBCDField))
                    {
                        fieldDef.Precision = ((TFMTBCDField)(field)).Precision;
                    }
                    if (field is TObjectField)
                    {
                        AddFieldDefsFromFields(((TObjectField)(field)).Fields, fieldDef.ChildDefs);
                    }
                }
            }
        }

        /// <summary>
        /// Marks each key field named by PSGetKeyFields. Names are matched case-insensitively, and
        /// only the first match per name is marked.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void MarkKeyFields([In] TDataSet dataSet)
        {
            string keyFields = dataSet.PSGetKeyFields();
            int position = 1;
            while (position <= (keyFields != null ? keyFields.Length : 0))
            {
                string keyName = Db.ExtractFieldName(keyFields, ref position);
                for (int index = 0; index < dataSet.FieldCount; index++)
                {
                    string fieldName = dataSet.Fields[index].FieldName;
                    if (string.Compare(keyName, fieldName, true) == 0)
                    {
                        dataSet.Fields[index].ProviderFlags = dataSet.Fields[index].ProviderFlags | TProviderFlags.pfInKey;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Binds or unbinds every field in fields, recursing into ADT and array children.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void BindFieldList([In] TDataSet dataSet, [In] ref App.Validation.ValidationFlag bindFlag, TFields fields)
        {
            for (int index = 0; index < fields.Count; index++)
            {
                TField field = fields[index];
                if (bindFlag.IsValid)
                {
                    TFieldKind kind = field.FieldKind;
                    if (kind == TFieldKind.fkCalculated || kind == TFieldKind.fkLookup)
                    {
                        TFieldType dataType = field.DataType;
                        // Only these types can be calculated or looked up. The range test relies
                        // on enum order from ftString through ftDateTime.
                        bool calculable = (dataType >= TFieldType.ftString && dataType <= TFieldType.ftDateTime)
                            || dataType == TFieldType.ftWideString || dataType == TFieldType.ftLargeint
                            || dataType == TFieldType.ftVariant
                            || dataType == TFieldType.ftTimeStamp || dataType == TFieldType.ftFMTBcd;
                        if (!calculable)
                        {
                            Db.DatabaseErrorFmt(TSystem.LoadResStringForType(typeof(DBConsts), Strings.ResourceStrings.ResolveString(17904)),
                                new object[] { field.DisplayName }, dataSet);
                        }
                        // Calculated and lookup fields get consecutive offsets in the calc area,
                        // each taking DataSize + 1 bytes. Example: fields with DataSize 4 and 8
                        // get offsets 0 and 5, and CalcFieldsSize ends at 14.
                        field.BaseFieldNo = -1;
                        field.OffsetValue = dataSet.calcFieldsBytes;
                        dataSet.calcFieldsBytes += field.DataSize + 1;
                    }
                    else if (field.FieldKind == TFieldKind.fkAggregate)
                    {
                        field.BaseFieldNo = -1;
                    }
                    else
                    {
                        TFieldDef fieldDef = null;
                        int defIndex = dataSet.FieldDefList.IndexOf(field.FullName);
                        if (defIndex != -1)
                        {
                            fieldDef = dataSet.FieldDefList[defIndex];
                        }
                        else
                        {
                            // A data field with no definition under its full name raises here.
                            Db.DatabaseErrorFmt(TSystem.LoadResStringForType(typeof(DBConsts), Strings.ResourceStrings.ResolveString(17982)),
                                new object[] { field.DisplayName }, dataSet);
                        }
                        if (field.FieldKind == TFieldKind.fkInternalCalc)
                        {
                            field.BaseFieldNo = fieldDef.FieldNo;
                        }
                        else
                        {
                            // The field number is the position in FieldDefList plus FieldNoOfs (1
                            // by default), so the first definition is field 1. Internal-calc
                            // fields take FieldNo from their definition instead.
                            field.BaseFieldNo = defIndex + dataSet.fieldNumberBase;
                        }
                        dataSet.CheckFieldCompatibility(fields[index], fieldDef);
                        if (fieldDef.InternalCalcField)
                        {
                            dataSet.internalCalcPending = true;
                        }
                        // Blob fields are numbered 0, 1, 2 and so on in binding order, and
                        // BlobFieldCount ends as their total.
                        if ((TSystem.GetObjectClassInfo(field) as TField.FieldClassType).IsBlob())
                        {
                            field.SizeValue = fieldDef.Size;
                            field.OffsetValue = dataSet.blobFieldTally;
                            dataSet.blobFieldTally += 1;
                        }
                    }
                    field.Bind(true);
                }
                else
                {
                    // Unbinding resets BaseFieldNo to 0.
                    field.Bind(false);
                    field.BaseFieldNo = 0;
                }
                // ADT and array children are bound the same way as their parent.
                TFieldType nestedType = fields[index].DataType;
                if (nestedType == TFieldType.ftADT || nestedType == TFieldType.ftArray)
                {
                    BindFieldList(dataSet, ref bindFlag, ((TObjectField)(fields[index])).Fields);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void HandleFieldChange([In] ref DataEventModels.DataEventHolder eventData, [In] TDataSet dataSet)
        {
            // Ignored in set-key state. Changing a data field refreshes internal-calc fields when
            // they exist. Otherwise it recomputes calculated fields, but only when AutoCalcFields
            // is set. field.Change runs in both cases.
            if (dataSet.State != TDataSetState.dsSetKey)
            {
                TField field = (TField)eventData.Source;
                if (dataSet.internalCalcPending && field.FieldKind == TFieldKind.fkData)
                {
                    dataSet.RefreshInternalCalcFields(dataSet.ActiveBuffer());
                }
                else if (dataSet.calcFieldsBytes != 0 && dataSet.autoCalcFlag && field.FieldKind == TFieldKind.fkData)
                {
                    dataSet.CalculateFields(dataSet.ActiveBuffer());
                }
                field.Change();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void HandleDataSetChange([In] ref DataEventModels.DataEventHolder eventData, [In] TDataSet dataSet)
        {
            // Nested data sets see every parent scroll. The parent's cursor is synchronised first
            // unless it is inserting.
            if (dataSet.nestedDataSetList != null)
            {
                if (dataSet.State != TDataSetState.dsInsert)
                {
                    dataSet.UpdateCursorPos();
                }
                for (int index = 0; index < dataSet.nestedDataSetList.Count; index++)
                {
                    TDataSet nested = dataSet.nestedDataSetList[index] as TDataSet;
                    if (nested.Active)
                    {
                        nested.DataEvent(TDataEvent.deParentScroll, null);
                    }
                }
            }
            // In block read, DataEvent does not notify listeners, so a data set change is passed
            // straight to each source's links here.
            if (dataSet.State == TDataSetState.dsBlockRead)
            {
                for (int index = 0; index < dataSet.dataSources.Count; index++)
                {
                    (dataSet.dataSources[index] as TDataSource).NotifyLinks(eventData.Event, eventData.Source, false);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void CheckNestedBrowseMode([In] TDataSet dataSet)
        {
            // Active nested data sets end their pending edits before the parent does.
            if (dataSet.nestedDataSetList != null)
            {
                for (int index = 0; index < dataSet.nestedDataSetList.Count; index++)
                {
                    TDataSet nested = dataSet.nestedDataSetList[index] as TDataSet;
                    if (nested.Active)
                    {
                        nested.CheckBrowseMode();
                    }
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void AdjustLinkOffsets([In] TDataSet dataSet, int delta)
        {
            // Shifts only active links; a delta of 0 does nothing.
            if (delta != 0)
            {
                TDataLink link = dataSet.firstDataLink;
                while (link != null)
                {
                    if (link.Active)
                    {
                        link.RecordOffset += delta;
                    }
                    link = link.ParentLink;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void CancelNestedDataSets([In] TDataSet dataSet)
        {
            // Active nested data sets are cancelled before the parent.
            if (dataSet.nestedDataSetList != null)
            {
                for (int index = 0; index < dataSet.nestedDataSetList.Count; index++)
                {
                    TDataSet nested = dataSet.nestedDataSetList[index] as TDataSet;
                    if (nested.Active)
                    {
                        nested.Cancel();
                    }
                }
            }
        }

        #endregion
    }
}
