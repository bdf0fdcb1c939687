namespace Borland.Vcl
{
    /// <exclude />
    public partial class TCustomADODataSet : global::Borland.Vcl.TDataSet, RecordsetEventsVt
    {
        protected internal override void PSSetParams(global::Borland.Vcl.TParams AParams)
        {
            global::ParamsHolderModels.ParamsHolder holder = new global::ParamsHolderModels.ParamsHolder();
            holder.Params = AParams;
            // With no parameters, only the reset below happens.
            if ((holder.Params.Count > 0))
            {
                TCommandType commandType = this.CommandType;
                // Table commands take parameters as a lookup filter. Other commands take them as
                // command parameters and are closed so the next open uses the new values.
                if ((commandType == TCommandType.cmdTable) || (commandType == TCommandType.cmdTableDirect))
                {
                    ApplyLookupFilter(ref holder, this);
                }
                else
                {
                    this.Parameters.Assign(holder.Params);
                    this.Close();
                }
            }
            this.PSReset();
        }
        protected internal override void PSSetCommandText([global::System.Runtime.InteropServices.In] string CommandText)
        {
            // Empty text is ignored, and the existing command text stays.
            if ((global::Borland.Delphi.Units.System.CompareStrings(CommandText, "") != 0))
            {
                this.CommandText = CommandText;
            }
        }
        protected internal override void PSStartTransaction()
        {
            // The flag is set before BeginTrans and cleared again if it fails, so it stays set
            // only when a transaction started.
            this.SetConnectionFlag(5, true);
            try
            {
                this.Command.CommandObject.get_ActiveConnection().BeginTrans();
            }
            catch (global::System.Exception E)
            {
                global::Borland.Delphi.Units.System.ExceptionObject = E;
                this.SetConnectionFlag(5, false);
                throw;
            }
        }
        protected internal override bool PSUpdateRecord(global::Borland.Vcl.TUpdateKind UpdateKind, global::Borland.Vcl.TDataSet Delta)
        {
            return false;
        }
        protected internal override string PSGetCommandText()
        {
            return this.CommandText;
        }
        protected internal override TPSCommandType PSGetCommandType()
        {
            TPSCommandType result;
            switch(this.CommandObject.CommandType)
            {
                case TCommandType.cmdText:
                    result = TPSCommandType.ctQuery;
                    break;
                case TCommandType.cmdTable:
                // A file command is treated like a table. Any unmapped type gives ctUnknown.
                case TCommandType.cmdFile:
                case TCommandType.cmdTableDirect:
                    result = TPSCommandType.ctTable;
                    break;
                case TCommandType.cmdStoredProc:
                    result = TPSCommandType.ctStoredProc;
                    break;
                default:
                    result = TPSCommandType.ctUnknown;
                    break;
            }
            return result;
        }
        protected internal void ActivateTextFilter([global::System.Runtime.InteropServices.In] string FilterText)
        {
            try
            {
                this.Recordset.Filter = FilterText;
            }
            catch (global::System.Exception E)
            {
                global::Borland.Delphi.Units.System.ExceptionObject = E;
                // A rejected filter may have moved the recordset, so the cursor is marked stale
                // before the error is re-raised.
                this.CursorPosChanged();
                throw;
            }
        }
        protected internal override global::System.IntPtr AllocRecordBuffer()
        {
            global::System.IntPtr result = global::Borland.Vcl.Units.ADODB.BufferList.AllocHGlobal(this.PendingFlags);
            global::Borland.Vcl.Units.DBCommon.InitializeBuffer(result, this.PendingFlags, 0);
            return result;
        }
        protected internal override void CheckActive()
        {
            // Messages are pumped so an open still in progress can finish before the base check
            // looks at the state.
            while ((this.State == global::Borland.Vcl.TDataSetState.dsOpening))
            {
                global::Borland.Vcl.Units.Db.DBApplication.ProcessMessages();
            }
            base.CheckActive();
        }
        protected internal override void CheckFieldCompatibility(global::Borland.Vcl.TField Field, global::Borland.Vcl.TFieldDef FieldDef)
        {
            global::System.Boolean compatible;
            switch(Field.DataType)
            {
                case TFieldType.ftString:
                case TFieldType.ftWideString:
                    switch(FieldDef.DataType)
                    {
                        case TFieldType.ftString:
                        case TFieldType.ftWideString:
                            compatible = true;
                            break;
                        default:
                            compatible = false;
                            break;
                    }
                    break;
                case TFieldType.ftFloat:
                case TFieldType.ftCurrency:
                case TFieldType.ftBCD:
                    switch(FieldDef.DataType)
                    {
                        case TFieldType.ftFloat:
                        case TFieldType.ftCurrency:
                        case TFieldType.ftBCD:
                            compatible = true;
                            break;
                        default:
                            compatible = false;
                            break;
                    }
                    break;
                case TFieldType.ftVariant:
                    compatible = true;
                    break;
                default:
                    compatible = false;
                    break;
            }
            // String types are interchangeable with each other, and so are float, currency and
            // BCD. A variant field accepts any definition. Every other pairing is decided by the
            // base class.
            if (!(compatible))
            {
                base.CheckFieldCompatibility(Field, FieldDef);
            }
        }
        protected internal override unsafe void ClearCalcFields(global::System.IntPtr Buffer)
        {
            if ((this.CalcFieldsSize > 0))
            {
                // Field values start right after the header packet. The slot for a field at Index
                // n is at valuesStart + n * sizeof(TOleVarData). Only calculated and lookup slots
                // are reset.
                global::System.Int64 valuesStart = Buffer.ToInt64() + sizeof(global::VarPackets.OleVarPacket);
                for (global::System.Int32 i = 0; i < this.Fields.Count; i++)
                {
                    global::Borland.Vcl.TField field = this.Fields[i];
                    switch(field.FieldKind)
                    {
                        case global::Borland.Vcl.TFieldKind.fkCalculated:
                        case global::Borland.Vcl.TFieldKind.fkLookup:
                            global::System.Runtime.InteropServices.Marshal.StructureToPtr((object)global::Borland.Vcl.Units.ADOInt.NullVariantData, new global::System.IntPtr(valuesStart + (field.Index * sizeof(TOleVarData))), false);
                            break;
                    }
                }
            }
        }
        protected internal override void DataEvent(global::Borland.Vcl.TDataEvent Event, global::System.Object Info)
        {
            switch(Event)
            {
                case global::Borland.Vcl.TDataEvent.deLayoutChange:
                    // The open-time layout hash no longer matches the current fields, so the
                    // stored value is dropped.
                    if ((this.Active && (this.Reserved != null) && (global::Borland.Vcl.Units.ADODB.FieldsHash(this) != (global::System.Int32)(this.Reserved))))
                    {
                        this.Reserved = null;
                    }
                    break;
                case global::Borland.Vcl.TDataEvent.dePropertyChange:
                    // A property change can alter the indexes, so they are read again on next use.
                    this.IndexDefs.Updated = false;
                    break;
            }
            base.DataEvent(Event, Info);
        }
        protected internal void DeactivateFilters()
        {
            this.Recordset.Filter = "";
        }
        protected internal override void DefChanged(global::System.Object Sender)
        {
            this.FieldDefsStored = true;
        }
        protected internal override void DefineProperties(global::Borland.Vcl.TFiler Filer)
        {
            global::App.Streams.FilerSlot slot = new global::App.Streams.FilerSlot();
            slot.Filer = Filer;
            base.DefineProperties(slot.Filer);
            slot.Filer.DefineProperty(global::Strings.ResourceStrings.ResolveString(639816), new global::Borland.Vcl.TReaderProc(this.ReadSortFields), new global::Borland.Vcl.TWriterProc(this.WriteSortFields), HasSameDesignerData(this, ref slot));
        }
        protected internal virtual void DestroyLookupCursor()
        {
            // Both cursors are built from the current rows. Dropping them makes the next search
            // build a fresh clone.
            this.LocateCursor = null;
            this.CachedRecordset = null;
        }
        protected internal override void DoOnNewRecord()
        {
            global::System.Runtime.InteropServices.Marshal.WriteInt32(this.ActiveBuffer(), 17, 1);
            // Bound fields from a previous record do not carry over into a new one.
            this.BoundFields.Clear();
            if ((this.MasterDataLink.Active && (this.MasterDataLink.Fields.Count > 0)))
            {
                global::Borland.Vcl.TField fld = default(global::Borland.Vcl.TField);
                // Master values are copied into the new detail row. Positions below
                // IndexFieldCount are filled through this[i]; the rest are matched by the master
                // field's name and skipped when absent.
                for (global::System.Int32 i = 0; i < this.MasterDataLink.Fields.Count; i++)
                {
                    if ((this.IndexFieldCount > i))
                    {
                        fld = this[i];
                    }
                    else
                    {
                        fld = this.FindField((this.MasterDataLink.Fields[i] as global::Borland.Vcl.TField).FieldName);
                    }
                    if ((fld != null))
                    {
                        fld.Assign(this.MasterDataLink.Fields[i] as global::Borland.Vcl.TField);
                    }
                }
            }
            base.DoOnNewRecord();
        }
        protected internal void EnableEvents()
        {
            // The event sink is connected only when at least one handler is assigned. A
            // server-side cursor on a table-direct command is refused before connecting.
            if ((this.WillChangeField2 != null) || (this.FieldChangeComplete2 != null) || (this.WillChangeRecord2 != null) || (this.RecordChangeComplete2 != null) || (this.RecordsetWillChangeReason != null) || (this.RecordsetWillError != null) || (this.WillMove2 != null) || (this.RecordsetErrorOccurred != null) || (this.EndOfRecordset2 != null) || (this.RecordsetChanged != null) || (this.FetchProgress2 != null))
            {
                if ((this.CommandType == TCommandType.cmdTableDirect) && (this.CursorLocation == TCursorLocation.clUseServer))
                {
                    global::Borland.Vcl.Units.Db.DatabaseError(global::Borland.Delphi.Units.System.LoadResStringForType(typeof(global::Borland.Vcl.Units.ADOConst), global::Strings.ResourceStrings.ResolveString(639844)), null);
                }
                this.ConnectionPoint().Advise(this, out this.RecordPosition);
            }
        }
        protected internal override bool FindRecord(global::System.Boolean Restart, global::System.Boolean GoForward)
        {
            this.CheckBrowseMode();
            this.SetFound(false);
            this.UpdateCursorPos();
            this.CursorPosChanged();
            this.DoBeforeScroll();
            global::System.Boolean result;
            _Recordset subset;
            // When the dataset is not filtered, the search runs on a clone carrying the Filter
            // text. Filter then selects the matches without hiding rows from the dataset. A
            // filtered dataset already shows only matching rows, so it is searched directly.
            if ((!(this.Filtered)))
            {
                if (Restart)
                {
                    this.CachedRecordset = null;
                }
                if ((this.CachedRecordset == null))
                {
                    this.CachedRecordset = this.Recordset.Clone(1u);
                    this.CachedRecordset.Filter = this.Filter;
                }
                else if ((!(Restart)))
                {
                    // A reused clone is first moved to the dataset's current row, so Next and
                    // Prior search from there.
                    this.CachedRecordset.Bookmark = this.Recordset.Bookmark;
                }
                subset = this.CachedRecordset;
            }
            else
            {
                subset = this.Recordset;
            }
            try
            {
                if (GoForward)
                {
                    if (Restart)
                    {
                        subset.MoveFirst();
                    }
                    else
                    {
                        subset.MoveNext();
                    }
                }
                else if (Restart)
                {
                    subset.MoveLast();
                }
                else
                {
                    subset.MovePrevious();
                }
                // Only the clone moved, so the dataset follows it by bookmark.
                if ((subset != this.Recordset))
                {
                    this.Recordset.Bookmark = this.CachedRecordset.Bookmark;
                }
                this.Resync(global::Borland.Vcl.TResyncMode.rmExact | global::Borland.Vcl.TResyncMode.rmCenter);
                this.SetFound(true);
            }
            catch (global::System.Exception E)
            {
                global::Borland.Delphi.Units.System.ExceptionObject = E;
                global::Borland.Delphi.Units.System.ExceptionObject = null;
            }
            result = this.Found;
            if (result)
            {
                this.DoAfterScroll();
            }
            return result;
        }
        protected internal override unsafe void FreeRecordBuffer(ref global::System.IntPtr Buffer)
        {
            // The header variant and each field variant are cleared before the memory is freed.
            // Otherwise values they own would stay allocated.
            global::ComInterop.OleNativeMethods.VariantClear(Buffer);
            if ((this.Fields.Count > 0))
            {
                global::Borland.Vcl.Units.WinUtils.FinalizeNativeVariants(Buffer, sizeof(global::VarPackets.OleVarPacket), this.Fields.Count);
            }
            global::Borland.Vcl.Units.ADODB.BufferList.FreeHGlobal(Buffer);
        }
        protected internal bool GetActiveRecBuf(ref global::System.IntPtr RecBuf)
        {
            switch(this.State)
            {
                case global::Borland.Vcl.TDataSetState.dsBlockRead:
                case global::Borland.Vcl.TDataSetState.dsBrowse:
                    // Without bookmarks, a cursor at EOF has no row behind the active buffer, so
                    // no buffer is returned.
                    if ((this.IsEmpty()) || ((this.BookmarkSize == 0) && (this.Recordset.EOF != 0)))
                    {
                        RecBuf = global::System.IntPtr.Zero;
                    }
                    else
                    {
                        RecBuf = this.ActiveBuffer();
                    }
                    break;
                case global::Borland.Vcl.TDataSetState.dsEdit:
                case global::Borland.Vcl.TDataSetState.dsInsert:
                case global::Borland.Vcl.TDataSetState.dsNewValue:
                    RecBuf = this.ActiveBuffer();
                    break;
                case global::Borland.Vcl.TDataSetState.dsInternalCalc:
                case global::Borland.Vcl.TDataSetState.dsCalcFields:
                    RecBuf = this.CalcBuffer;
                    break;
                case global::Borland.Vcl.TDataSetState.dsFilter:
                    RecBuf = this.BookmarkPointer;
                    break;
                case global::Borland.Vcl.TDataSetState.dsInactive:
                default:
                    RecBuf = global::System.IntPtr.Zero;
                    break;
            }
            return (RecBuf != global::System.IntPtr.Zero);
        }
        protected internal override unsafe void GetBookmarkData(global::System.IntPtr Buffer, ref global::System.IntPtr Data)
        {
            global::Borland.Vcl.Units.DBCommon.CopyBuffer(Buffer, Data, (uint)sizeof(TOleVarData));
        }
        protected internal override global::Borland.Vcl.TBookmarkFlag GetBookmarkFlag(global::System.IntPtr Buffer)
        {
            return (global::Borland.Vcl.TBookmarkFlag)global::System.Runtime.InteropServices.Marshal.ReadByte(Buffer, 16);
        }
        protected internal override bool GetCanModify()
        {
            return ((global::System.UInt32)((global::System.Int16)(this.Recordset.Supports(0x1008000u))) != 0u);
        }
        protected internal string GetCommandText()
        {
            return this.Command.CommandText;
        }
        protected internal override global::Borland.Vcl.TDataSource GetDataSource()
        {
            return this.MasterDataLink.DataSource;
        }
        protected internal override global::System.Int32 GetRecNo()
        {
            this.CheckActive();
            global::System.Int32 result;
            if (((this.IsEmpty()) || (this.State == global::Borland.Vcl.TDataSetState.dsInsert)))
            {
                result = -1;
            }
            else
            {
                global::System.IntPtr b;
                if ((this.State == global::Borland.Vcl.TDataSetState.dsCalcFields))
                {
                    b = this.CalcBuffer;
                }
                else
                {
                    b = this.ActiveBuffer();
                }
                result = global::System.Runtime.InteropServices.Marshal.ReadInt32(b, 21);
                // -2 is the marker InternalGetRecord stores while controls are disabled. The
                // cursor is moved to this buffer's row so the recordset can give the real
                // position.
                if ((result == -2))
                {
                    this.InternalSetToRecord(b);
                    this.CursorPosChanged();
                    result = (global::System.Int32)(this.Recordset.AbsolutePosition);
                }
            }
            return result;
        }
        protected internal override global::Borland.Vcl.TGetResult GetRecord(global::System.IntPtr Buffer, global::Borland.Vcl.TGetMode GetMode, global::System.Boolean DoCheck)
        {
            // Without bookmarks a buffer cannot be returned to, so only one record buffer is
            // allowed.
            if ((this.BookmarkSize == 0) && (this.BufferCount > 1))
            {
                global::Borland.Vcl.Units.Db.DatabaseError(global::Borland.Delphi.Units.System.LoadResStringForType(typeof(global::Borland.Vcl.Units.ADOConst), global::Strings.ResourceStrings.ResolveString(639928)), null);
            }
            global::Borland.Vcl.TGetResult result;
            if ((this.Filtered && (this.get_OnFilterRecord() != null)))
            {
                this.BookmarkPointer = Buffer;
                global::Borland.Vcl.TDataSetState PrevState = this.SetTempState(global::Borland.Vcl.TDataSetState.dsFilter);
                try
                {
                    global::System.Boolean Accepted = true;
                    do
                    {
                        Accepted = true;
                        result = this.InternalGetRecord(Buffer, GetMode, DoCheck);
                        if ((result == global::Borland.Vcl.TGetResult.grOK))
                        {
                            this.get_OnFilterRecord()(this, ref Accepted);
                            // When the current record is rejected the cursor cannot move on to
                            // look further, so this becomes an error. For gmNext and gmPrior the
                            // loop keeps reading until a record is accepted or the end is reached.
                            if ((!(Accepted)) && (GetMode == global::Borland.Vcl.TGetMode.gmCurrent))
                            {
                                result = global::Borland.Vcl.TGetResult.grError;
                            }
                        }
                    }
                    while((!(Accepted)) && (result == global::Borland.Vcl.TGetResult.grOK));
                }
                catch (global::System.Exception E)
                {
                    global::Borland.Delphi.Units.System.ExceptionObject = E;
                    global::Borland.Vcl.Units.ADODB.NotifyHandleException(this);
                    result = global::Borland.Vcl.TGetResult.grError;
                    global::Borland.Delphi.Units.System.ExceptionObject = null;
                }
                this.RestoreState(PrevState);
            }
            else
            {
                result = this.InternalGetRecord(Buffer, GetMode, DoCheck);
            }
            return result;
        }
        protected internal override global::System.Int32 GetRecordCount()
        {
            this.CheckActive();
            return (this.Recordset.RecordCount);
        }
        protected internal override global::System.UInt16 GetRecordSize()
        {
            return (global::System.UInt16)(this.PendingFlags);
        }
        [return: Variant]
        protected internal override global::System.Object GetStateFieldValue(global::Borland.Vcl.TDataSetState State, global::Borland.Vcl.TField Field)
        {
            global::System.Object result;
            // Old and current values exist only for a non-empty dataset in browse or edit state.
            // Any other case returns Null.
            if (((!(this.IsEmpty())) && ((this.State == global::Borland.Vcl.TDataSetState.dsBrowse) || (this.State == global::Borland.Vcl.TDataSetState.dsEdit))))
            {
                // This keeps the recordset row in step with the active record before its values
                // are read.
                this.UpdateCursorPos();
                switch(State)
                {
                    case global::Borland.Vcl.TDataSetState.dsOldValue:
                        // FieldNo counts from 1, while recordset fields count from 0.
                        result = this.Recordset.Fields[(Field.FieldNo - 1)].OriginalValue;
                        break;
                    case global::Borland.Vcl.TDataSetState.dsCurValue:
                        result = this.Recordset.Fields[(Field.FieldNo - 1)].UnderlyingValue;
                        break;
                    default:
                        result = base.GetStateFieldValue(State, Field);
                        break;
                }
            }
            else
            {
                result = global::Borland.Vcl.Units.Variants.Null();
            }
            return result;
        }
        protected internal void InitOleDBAccess(global::System.Boolean Initializing)
        {
            if (Initializing)
            {
                this.Rowset = (IRowset)((ADORecordsetConstruction)(object)this.Recordset).Rowset;
                this.Accessor = (IAccessor)(object)this.Rowset;
                this.RowsetFinder = (IRowsetFind)(object)this.Rowset;
                CreateColumnAccessor(this);
            }
            else
            {
                // The accessor handle is released while the interface is still held. It is then
                // zeroed so a second teardown does not release it again.
                if ((this.Accessor != null) && (this.AccessorHandle != 0u))
                {
                    this.Accessor.ReleaseAccessor(this.AccessorHandle, global::System.IntPtr.Zero);
                    this.AccessorHandle = 0u;
                }
                this.Accessor = null;
                this.RowsetFinder = null;
                this.Rowset = null;
            }
        }
        protected internal override void InternalAddRecord(global::System.IntPtr Buffer, global::System.Boolean Append)
        {
            if (Append)
            {
                // An append is flagged bfEOF so the post adds the row at the end.
                this.SetBookmarkFlag(Buffer, global::Borland.Vcl.TBookmarkFlag.bfEOF);
            }
            this.InternalPost();
        }
        protected internal override void InternalCancel()
        {
            this.ReleaseLock();
        }
        protected internal override void InternalClose()
        {
            this.BindFields(false);
            if (this.DefaultFields)
            {
                this.DestroyFields();
            }
            this.fieldList.Clear();
            this.DestroyLookupCursor();
            // Unadvise needs the cookie returned by Advise in EnableEvents. It runs only while the
            // recordset is open and a cookie is held, and resetting it to 0 prevents a second
            // call.
            if ((((this.RecordsetState & TObjectStates.stOpen) != 0) && (this.RecordPosition > 0)))
            {
                this.ConnectionPoint().Unadvise(this.RecordPosition);
                this.RecordPosition = 0;
            }
            this.CachedRecordset = null;
            this.ActiveRecordset = null;
            this.FilterGroup2 = TFilterGroup.fgUnassigned;
            this.DetailFilter = "";
            this.SetConnectionFlag(1, false);
        }
        protected internal override void InternalDelete()
        {
            global::Borland.Vcl.Units.ADODB.DeleteRecords(this, TAffectRecords.arCurrent);
        }
        protected internal override void InternalEdit()
        {
            this.BoundFields.Clear();
            if ((this.ActiveRecordset.LockType == 2u))
            {
                this.UpdateCursorPos();
                // The cloned recordset is positioned on the same row as the one being edited.
                this.FetchRecordset = this.ActiveRecordset.Clone(global::System.UInt32.MaxValue);
                this.FetchRecordset.Bookmark = this.ActiveRecordset.Bookmark;
                for (global::System.Int32 i = 0; i < this.FetchRecordset.Fields.Count; i++)
                {
                    if (((12 & this.Recordset.Fields[i].Attributes) != 0))
                    {
                        this.FetchRecordset.Fields[i].Value = this.FetchRecordset.Fields[i].Value;
                        break;
                    }
                }
            }
        }
        protected internal override void InternalFirst()
        {
            // The cursor is stepped back before the first row when the recordset supports it. The
            // next gmNext fetch then lands on the first row.
            if ((this.Recordset.BOF == 0))
            {
                this.Recordset.MoveFirst();
                if ((this.Recordset.Supports(0x200u) != 0) && (this.Recordset.BOF == 0))
                {
                    this.Recordset.MovePrevious();
                }
            }
        }
        protected internal unsafe global::Borland.Vcl.TGetResult InternalGetRecord(global::System.IntPtr Buffer, global::Borland.Vcl.TGetMode GetMode, global::System.Boolean DoCheck)
        {
            global::Borland.Vcl.TGetResult result;
            global::VarPackets.OleVarPacket recInfo = default(global::VarPackets.OleVarPacket);
            // A detail set returns no rows while its master is empty or still inserting, because
            // no master key exists yet to match.
            if (((((this.MasterDataSet != null) && this.MasterDataSet.Active) && ((this.MasterDataSet.IsEmpty()) || (this.MasterDataSet.State == global::Borland.Vcl.TDataSetState.dsInsert))) || ((this.MasterDataLink.Active && (this.DataSource.DataSet.IsEmpty() || (this.DataSource.DataSet.State == global::Borland.Vcl.TDataSetState.dsInsert))))))
            {
                result = global::Borland.Vcl.TGetResult.grEOF;
            }
            else
            {
                try
                {
                    result = global::Borland.Vcl.TGetResult.grOK;
                    switch(GetMode)
                    {
                        case global::Borland.Vcl.TGetMode.gmCurrent:
                            if ((this.Recordset.BOF != 0))
                            {
                                result = global::Borland.Vcl.TGetResult.grBOF;
                            }
                            // EOF is tested after BOF, so when a recordset reports both, the
                            // result is grEOF.
                            if ((this.Recordset.EOF != 0))
                            {
                                result = global::Borland.Vcl.TGetResult.grEOF;
                            }
                            break;
                        case global::Borland.Vcl.TGetMode.gmNext:
                            // While the dataset is inactive and has no bookmarks, the first fetch
                            // reads the current row instead of skipping past it.
                            if ((this.State != global::Borland.Vcl.TDataSetState.dsInactive) || (this.BookmarkSize > 0))
                            {
                                if ((this.Recordset.EOF == 0))
                                {
                                    this.Recordset.MoveNext();
                                }
                            }
                            if ((this.Recordset.EOF != 0))
                            {
                                result = global::Borland.Vcl.TGetResult.grEOF;
                            }
                            // Without bookmarks there is only one buffer. Its field variants are
                            // released here before it is filled with the next row.
                            if ((this.BookmarkSize == 0))
                            {
                                global::Borland.Vcl.Units.WinUtils.FinalizeNativeVariants(this.ActiveBuffer(), sizeof(global::VarPackets.OleVarPacket), this.Fields.Count);
                            }
                            break;
                        case global::Borland.Vcl.TGetMode.gmPrior:
                            if ((this.Recordset.BOF == 0))
                            {
                                this.Recordset.MovePrevious();
                            }
                            if ((this.Recordset.BOF != 0))
                            {
                                result = global::Borland.Vcl.TGetResult.grBOF;
                            }
                            break;
                    }
                    if ((result == global::Borland.Vcl.TGetResult.grOK))
                    {
                        recInfo.OptionFlags = this.Recordset.Status;
                        // A record gets the bfCurrent flag, its bookmark and its position only
                        // when bookmarks are supported and bit 4 of Status is clear. Any other
                        // record gets flag value 4 and no bookmark.
                        if (((this.BookmarkSize > 0) && ((4 & recInfo.OptionFlags) == 0)))
                        {
                            recInfo.ConnectionString = global::Borland.Vcl.TBookmarkFlag.bfCurrent;
                            recInfo.CommandText = this.Recordset.Bookmark;
                            if ((this.ControlsDisabled()))
                            {
                                // While controls are disabled the position is not read and -2 is
                                // stored instead. GetRecNo sees this marker and fetches
                                // AbsolutePosition later, when it is asked for.
                                recInfo.ResultCode = -2;
                            }
                            else
                            {
                                recInfo.ResultCode = (global::System.Int32)(this.Recordset.AbsolutePosition);
                            }
                        }
                        else
                        {
                            recInfo.ConnectionString = (global::Borland.Vcl.TBookmarkFlag)4;
                        }
                        global::System.Runtime.InteropServices.Marshal.StructureToPtr((object)recInfo, Buffer, false);
                        global::Borland.Vcl.Units.WinUtils.FinalizeNativeVariants(Buffer, sizeof(global::VarPackets.OleVarPacket), this.Fields.Count);
                        this.GetCalcFields(Buffer);
                    }
                }
                catch (global::System.Exception E)
                {
                    global::Borland.Delphi.Units.System.ExceptionObject = E;
                    if (DoCheck)
                    {
                        throw;
                    }
                    result = global::Borland.Vcl.TGetResult.grError;
                    global::Borland.Delphi.Units.System.ExceptionObject = null;
                }
            }
            return result;
        }
        protected internal override void InternalGotoBookmark([global::System.Runtime.InteropServices.In] nint Bookmark)
        {
            TOleVarData vBookmark = default(TOleVarData);
            if ((Bookmark != global::System.IntPtr.Zero))
            {
                vBookmark = (TOleVarData)global::System.Runtime.InteropServices.Marshal.PtrToStructure(Bookmark, typeof(TOleVarData));
            }
            this.Recordset.Bookmark = vBookmark;
        }
        protected internal override void InternalHandleException()
        {
            global::Borland.Vcl.Units.ADODB.NotifyHandleException(this);
        }
        protected internal override void InternalInitFieldDefs()
        {
            this.FieldDefs.Clear();
            global::App.FieldDefFlags.FlagHolder FieldInfo = default(global::App.FieldDefFlags.FlagHolder);
            global::System.Int32 count = this.Recordset.Fields.Count;
            // The property is probed on the first field only and the result is reused for every
            // field.
            if ((count > 0))
            {
                FieldInfo.IsEnabled = global::Borland.Vcl.Units.ADODB.HasProperty(this.Recordset.Fields[0].Properties, global::Constants.StringConstants.Text);
            }
            for (global::System.Int32 i = 0; i < count; i++)
            {
                AddFieldDef(ref FieldInfo, this, this.Recordset.Fields[i], this.FieldDefs);
            }
        }
        protected internal override unsafe void InternalInitRecord(global::System.IntPtr Buffer)
        {
            // Every field slot of a new record starts as a null variant.
            global::System.Int64 valuesStart = Buffer.ToInt64() + sizeof(global::VarPackets.OleVarPacket);
            for (global::System.Int32 i = 0; i < this.Fields.Count; i++)
            {
                global::System.Runtime.InteropServices.Marshal.StructureToPtr((object)global::Borland.Vcl.Units.ADOInt.NullVariantData, new global::System.IntPtr(valuesStart + (i * sizeof(TOleVarData))), false);
            }
        }
        protected internal override void InternalInsert()
        {
        }
        protected internal override void InternalLast()
        {
            // The cursor is placed past the last row, so the next gmPrior fetch returns the last
            // row.
            if ((this.Recordset.EOF == 0))
            {
                this.Recordset.MoveLast();
                if ((this.Recordset.EOF == 0))
                {
                    this.Recordset.MoveNext();
                }
            }
        }
        protected internal override unsafe void InternalOpen()
        {
            this.SetUniDirectional(this.CursorType == TCursorType.ctOpenForwardOnly);
            if ((this.Recordset.Supports(0x2000u) != 0))
            {
                // A bookmark is a single variant. GetBookmarkData copies exactly this many bytes.
                this.BookmarkSize = sizeof(TOleVarData);
            }
            else
            {
                this.BookmarkSize = 0;
            }
            this.FieldDefs.Updated = false;
            this.FieldDefs.Update();
            if (this.DefaultFields)
            {
                this.CreateFields();
            }
            // The field-layout hash is stored here. DataEvent compares against it and clears
            // Reserved when the layout changes.
            this.Reserved = (global::Borland.Vcl.Units.ADODB.FieldsHash(this));
            this.BindFields(true);
            // This is the record buffer size: a header packet plus one variant slot per field. For
            // example, 5 fields take sizeof(OleVarPacket) + 5 * sizeof(TOleVarData). It must be
            // set after the fields exist and before any buffer is allocated.
            this.PendingFlags = sizeof(global::VarPackets.OleVarPacket) + (this.Fields.Count * sizeof(TOleVarData));
            this.PrepareCursor();
        }
        protected internal override void InternalPost()
        {
            base.InternalPost();
            this.UpdateCursorPos();
            try
            {
                if ((this.State == global::Borland.Vcl.TDataSetState.dsEdit))
                {
                    FlushBufferToRecordset(this);
                }
                else
                {
                    // An insert needs a new row in the recordset before the buffer is flushed into
                    // it. An edit writes straight into the current row.
                    this.Recordset.AddNew(global::Borland.Vcl.Units.ADODB.EmptyParam, global::Borland.Vcl.Units.ADODB.EmptyParam);
                    try
                    {
                        FlushBufferToRecordset(this);
                    }
                    catch (global::System.Exception E)
                    {
                        global::Borland.Delphi.Units.System.ExceptionObject = E;
                        // AddNew failed partway. If the recordset reports both BOF and EOF even
                        // though it still holds rows, and the dataset sits at Eof, MoveLast puts
                        // the cursor back on a real row before the error is re-raised.
                        if ((this.Recordset.EOF != 0) && (this.Recordset.BOF != 0) && (this.Recordset.RecordCount > 0) && (this.Eof))
                        {
                            this.Recordset.MoveLast();
                        }
                        throw;
                    }
                }
            }
            catch (global::System.Exception E)
            {
                global::Borland.Delphi.Units.System.ExceptionObject = E;
                global::Borland.Vcl.Units.Db.DatabaseError(E.Message, null);
                global::Borland.Delphi.Units.System.ExceptionObject = null;
            }
            RestoreCursorPosition(this);
        }
        protected internal override void InternalRefresh()
        {
            // Resync is used when supported; otherwise the whole query runs again.
            if ((this.Recordset.Supports(0x20000u) != 0))
            {
                this.Recordset.Resync(3u, 2u);
            }
            else
            {
                this.InternalRequery(default(TExecuteOptions));
            }
        }
        protected internal void InternalRequery(TExecuteOptions Options = default(TExecuteOptions))
        {
            if (this.WasActive)
            {
                global::Borland.Vcl.Units.Db.DatabaseError(global::Borland.Delphi.Units.System.LoadResStringForType(typeof(global::Borland.Vcl.Units.ADOConst), global::Strings.ResourceStrings.ResolveString(640010)), null);
            }
            try
            {
                this.Recordset.Requery(global::Borland.Vcl.Units.ADODB.ExecuteOptionsToValue(Options));
            }
            catch (global::System.Exception E)
            {
                global::Borland.Delphi.Units.System.ExceptionObject = E;
                // State 0 means the recordset closed during the failed requery, so the dataset is
                // closed to match.
                if ((this.Recordset.State == 0))
                {
                    this.Close();
                }
                throw;
            }
            // Clones built over the old rows no longer match the new ones.
            this.DestroyLookupCursor();
        }
        protected internal void InternalSetSort(string Value)
        {
            this.Recordset.Sort = Value;
            // A new sort order changes the row order, so the field list is rebuilt.
            this.RebuildFieldList();
        }
    }
}
