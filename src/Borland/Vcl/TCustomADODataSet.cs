using System;
using System.Collections.Generic;
using System.Data;
using Borland.Delphi;
using Borland.Vcl.Units;
using Strings;
namespace Borland.Vcl
{
    [Borland.Delphi.TUnitName("Borland.Vcl.ADODB")]
    public partial class TCustomADODataSet : Borland.Vcl.TDataSet, Borland.Vcl.RecordsetEventsVt
    {

        internal Borland.Vcl._Recordset ActiveRecordset;

        internal Borland.Vcl._Recordset CachedRecordset;

        internal Borland.Vcl._Recordset LocateCursor;

        internal Borland.Vcl._Recordset FetchRecordset;

        internal Borland.Vcl.IRowset Rowset;

        internal Borland.Vcl.IAccessor Accessor;

        internal Borland.Vcl.IRowsetFind RowsetFinder;

        internal uint AccessorHandle;

        internal int BufferSize;

        internal int RecordPosition;

        internal TADOCommand CommandObject;

        internal IntPtr BookmarkPointer;

        internal int PendingFlags;

        internal int cacheSize;

        internal string DetailFilter;

        internal string SortText;

        internal int maxRecords;

        internal Borland.Vcl.TList BoundFields;

        internal int pendingFieldCount;

        internal Borland.Vcl.TObjectList fieldList;

        internal Borland.Vcl.TIndexDefs IndexDefsStore;

        internal Borland.Vcl.TParams paramsCache;

        internal string currentIndexName;

        internal string designerDataText;

        internal Borland.Vcl.TMasterDataLink masterLink;

        internal Borland.Vcl.TFilterGroup FilterGroup2;

        internal Borland.Vcl.TCursorLocation cursorLocationValue;

        internal Borland.Vcl.TCursorType cursorTypeValue;

        internal Borland.Vcl.TADOLockType lockTypeValue;

        internal Borland.Vcl.TMarshalOption marshalOptionValue;

        internal Borland.Vcl.TCommandType commandTypeValue;

        internal Borland.Vcl.TCustomADODataSet MasterDataSet;

        internal IntPtr BlockReadBuffer;

        internal bool FieldDefsStored;

        internal bool enableBcdFlag;

        internal bool WasActive;

        internal Borland.Vcl.TWillChangeFieldEvent WillChangeField2;

        internal Borland.Vcl.TFieldChangeCompleteEvent FieldChangeComplete2;

        internal Borland.Vcl.TWillChangeRecordEvent WillChangeRecord2;

        internal Borland.Vcl.TRecordChangeCompleteEvent RecordChangeComplete2;

        internal Borland.Vcl.TRecordsetReasonEvent RecordsetWillChangeReason;

        internal Borland.Vcl.TRecordsetErrorEvent RecordsetWillError;

        internal Borland.Vcl.TRecordsetReasonEvent WillMove2;

        internal Borland.Vcl.TRecordsetErrorEvent RecordsetErrorOccurred;

        internal Borland.Vcl.TEndOfRecordsetEvent EndOfRecordset2;

        internal Borland.Vcl.TRecordsetEvent RecordsetChanged;

        internal Borland.Vcl.TFetchProgressEvent FetchProgress2;

        internal Borland.Vcl.TRecordsetCreate RecordsetCreated;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal int GetCacheSize()
        {
            int a;

            // Settings such as cache size, cursor location and type, lock type, marshal options
            // and max records are stored locally while there is no recordset. Their getters
            // refresh the stored value from the recordset when one exists.
            if (this.Recordset != null)
            {
                this.cacheSize = this.Recordset.CacheSize;
            }
            a = this.cacheSize;
            return a;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal int GetCommandTimeout()
        {
            int a;

            a = this.Command.CommandTimeout;
            return a;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal Borland.Vcl.TCommandType GetCommandType()
        {
            Borland.Vcl.TCommandType a;

            Borland.Vcl.TCommandType b = this.commandTypeValue;
            // Command types with ordinal 4 or 5 are never passed to the command object (see
            // SetCommandType), so only the local copy knows them. All other types are read back
            // from the command.
            if ((byte)b >= 4 && (byte)b < 6)
            {
                a = this.commandTypeValue;
            }
            else
            {
                a = this.Command.CommandType;
            }
            return a;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal Borland.Vcl.TADOConnection GetConnection()
        {
            Borland.Vcl.TADOConnection a;

            if (this.Command != null)
            {
                a = this.Command.Connection;
            }
            else
            {
                a = null;
            }
            return a;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal string GetConnectionString()
        {
            string a;

            a = this.Command.ConnectionString;
            return a;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal Borland.Vcl.TCursorLocation GetCursorLocation()
        {
            Borland.Vcl.TCursorLocation a;

            if (this.Recordset != null)
            {
                // The recordset's raw value is mapped back to the enumeration by its position in
                // the lookup table.
                this.cursorLocationValue = (Borland.Vcl.TCursorLocation)(byte)Borland.Vcl.Units.ADODB.IndexOfUint(Borland.Vcl.Units.ADODB.DisconnectValues, this.Recordset.CursorLocation);
            }
            a = this.cursorLocationValue;
            return a;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal Borland.Vcl.TCursorType GetCursorType()
        {
            Borland.Vcl.TCursorType a;

            if (this.Recordset != null)
            {
                this.cursorTypeValue = (Borland.Vcl.TCursorType)(byte)Borland.Vcl.Units.ADODB.IndexOfUint(Borland.Vcl.Units.ADODB.CursorLocationValues, this.Recordset.CursorType);
            }
            a = this.cursorTypeValue;
            return a;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal Borland.Vcl.TExecuteOptions GetExecuteOptions()
        {
            Borland.Vcl.TExecuteOptions a;

            a = this.Command.ExecuteOptions;
            return a;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal Borland.Vcl.TFilterGroup GetFilterGroup()
        {
            Borland.Vcl.TFilterGroup a;

            object b;

            // The recordset is read only while the dataset is open and filtered. Otherwise the
            // last stored group is returned.
            if (this.Active && this.Filtered)
            {
                b = this.Recordset.Filter;
                // Only a type-3 variant whose value is between 0 and 5 is mapped back to a group
                // by its position in ParamDirectionValues. Any other filter value reads as
                // fgUnassigned.
                if (Borland.Vcl.Units.Variants.VarType(b) == 3 && Borland.Vcl.OleVariantHelper.op_GreaterThanOrEqual(b, Borland.Vcl.OleVariantHelper.op_Implicit(0)) && Borland.Vcl.OleVariantHelper.op_LessThanOrEqual(b, Borland.Vcl.OleVariantHelper.op_Implicit(5)))
                {
                    this.FilterGroup2 = (Borland.Vcl.TFilterGroup)(byte)Borland.Vcl.Units.ADODB.IndexOfUint(Borland.Vcl.Units.ADODB.ParamDirectionValues, Borland.Vcl.OleVariantHelper.op_Implicit(b));
                }
                else
                {
                    this.FilterGroup2 = Borland.Vcl.TFilterGroup.fgUnassigned;
                }
            }
            a = this.FilterGroup2;
            return a;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal Borland.Vcl.TField GetField(int a)
        {
            Borland.Vcl.TField b;

            b = this.fieldList[a] as Borland.Vcl.TField;
            return b;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal int GetFieldCount()
        {
            int a;

            // The list is rebuilt on every call, so the count always follows the current index or
            // sort. GetField relies on the list built by the latest rebuild.
            this.RebuildFieldList();
            a = this.fieldList.Count;
            return a;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal string GetIndexFieldNames()
        {
            string a;

            // This is derived only while active and no index name is set. When an index name is in
            // use, the stored SortText is returned unchanged.
            if (this.Active && Borland.Delphi.Units.System.CompareStrings(this.currentIndexName, "") == 0)
            {
                // With index support and a recordset index in place, the field list comes from
                // that index's definition. Otherwise it is built from the Sort text.
                if (this.Supports(Borland.Vcl.TCursorOptions.coIndex) && Borland.Delphi.Units.System.CompareStrings(this.Recordset.Index, "") != 0)
                {
                    this.IndexDefs.Update();
                    this.SortText = this.IndexDefs.Find(this.Recordset.Index).Fields;
                }
                else
                {
                    this.SortText = Borland.Vcl.Units.SysUtils.StringReplace(this.Sort, Strings.ResourceStrings.ResolveString(639586), Strings.ResourceStrings.ResolveString(639592), Borland.Vcl.TReplaceFlags.rfReplaceAll);
                }
            }
            a = this.SortText;
            return a;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal string GetIndexName()
        {
            string a;

            if (this.Active && Borland.Delphi.Units.System.CompareStrings(this.currentIndexName, this.Recordset.Index) != 0)
            {
                this.currentIndexName = this.Recordset.Index;
            }
            a = this.currentIndexName;
            return a;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal Borland.Vcl.TADOLockType GetLockType()
        {
            Borland.Vcl.TADOLockType a;

            if (this.Recordset != null)
            {
                this.lockTypeValue = (Borland.Vcl.TADOLockType)(byte)Borland.Vcl.Units.ADODB.IndexOfUint(Borland.Vcl.Units.ADODB.ParamAttributesValues, this.Recordset.LockType);
            }
            a = this.lockTypeValue;
            return a;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal Borland.Vcl.TMarshalOption GetMarshalOptions()
        {
            Borland.Vcl.TMarshalOption a;

            if (this.Recordset != null)
            {
                this.marshalOptionValue = (Borland.Vcl.TMarshalOption)(byte)Borland.Vcl.Units.ADODB.IndexOfUint(Borland.Vcl.Units.ADODB.LockTypeValues, this.Recordset.MarshalOptions);
            }
            a = this.marshalOptionValue;
            return a;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal string GetMasterFieldNames()
        {
            string a;

            a = this.MasterDataLink.FieldNames;
            return a;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal int GetMaxRecords()
        {
            int a;

            if (this.Recordset != null)
            {
                this.maxRecords = this.Recordset.MaxRecords;
            }
            a = this.maxRecords;
            return a;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal bool GetParamCheck()
        {
            bool a;

            a = this.Command.ParamCheck;
            return a;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal Borland.Vcl.TParameters GetParameters()
        {
            Borland.Vcl.TParameters a;

            a = this.Command.Parameters;
            return a;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal bool IsPrepared()
        {
            bool a;

            a = this.Command.Prepared != 0;
            return a;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal Borland.Vcl.Properties GetProperties()
        {
            Borland.Vcl.Properties a;

            if (this.Recordset != null)
            {
                a = this.Recordset.Properties;
            }
            else
            {
                a = null;
            }
            return a;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal Borland.Vcl.TObjectStates GetObjectStates()
        {
            Borland.Vcl.TObjectStates a;

            if (this.Recordset != null)
            {
                a = Borland.Vcl.Units.ADODB.ObjectStatesFromFlags(this.Recordset.State);
            }
            else
            {
                a = default(Borland.Vcl.TObjectStates);
            }
            return a;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal Borland.Vcl.TRecordStatusSet GetRecordStatus()
        {
            Borland.Vcl.TRecordStatusSet a;

            Borland.Vcl.TRecordStatus b;

            int c;

            this.CheckActive();
            a = default(Borland.Vcl.TRecordStatusSet);
            // The status word is a 32-bit value at byte offset 17 of each record buffer. During
            // calculated-field processing the record is read from CalcBuffer instead of the active
            // buffer.
            if (this.State == Borland.Vcl.TDataSetState.dsCalcFields)
            {
                c = System.Runtime.InteropServices.Marshal.ReadInt32(this.CalcBuffer, 17);
            }
            else
            {
                c = System.Runtime.InteropServices.Marshal.ReadInt32(this.ActiveBuffer(), 17);
            }
            b = Borland.Vcl.TRecordStatus.rsOK;
            // Walks the statuses from rsOK up to the one with ordinal 17. Each status whose mask
            // in FieldTypeFlagValues overlaps the status word adds bit (1 << ordinal) to the set.
            // For example, if only the entries for ordinals 0 and 3 overlap, the result is 1 | 8 =
            // 9.
            do
            {
                // The ordinal-below-32 test keeps the shift inside the 32-bit set.
                if (((int)Borland.Vcl.Units.ADODB.FieldTypeFlagValues[(byte)b] & c) != 0 && (byte)b < 32)
                {
                    a = (Borland.Vcl.TRecordStatusSet)((uint)a | (1u << (byte)b));
                }
                b = (Borland.Vcl.TRecordStatus)(byte)((byte)b + 1);
            }
            while ((byte)b != 18);
            return a;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal string GetSort()
        {
            string a;

            if (this.Recordset != null)
            {
                a = this.Recordset.Sort;
            }
            else
            {
                a = "";
            }
            return a;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void NotifyPropertyChange()
        {
            // No change notice is sent while the component is being read from a stream.
            if ((Borland.Vcl.TComponentHelper.get_ComponentState(this) & Borland.Vcl.TComponentState.csReading) == 0)
            {
                this.DataEvent(Borland.Vcl.TDataEvent.dePropertyChange, null);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void ReadSortFields(Borland.Vcl.TReader a)
        {
            this.designerDataText = a.ReadString();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void RebuildFieldList()
        {
            Borland.Vcl.TIndexDef a;

            string b;

            // An active dataset with a named index takes its fields from that index. If the name
            // is not found among IndexDefs, the list ends up empty.
            if (this.Active && Borland.Delphi.Units.System.CompareStrings(this.IndexName, "") != 0)
            {
                this.IndexDefs.Update();
                a = this.IndexDefs.Find(this.IndexName);
                if (a != null)
                {
                    b = a.Fields;
                }
                else
                {
                    b = "";
                }
            }
            else
            {
                // Otherwise the fields are taken from the Sort text with each replaced token
                // removed, leaving only field names.
                b = Borland.Vcl.Units.SysUtils.StringReplace(this.Sort, Strings.ResourceStrings.ResolveString(639598), Strings.ResourceStrings.ResolveString(639604), Borland.Vcl.TReplaceFlags.rfReplaceAll);
                b = Borland.Vcl.Units.SysUtils.StringReplace(b, Strings.ResourceStrings.ResolveString(639610), "", Borland.Vcl.TReplaceFlags.rfReplaceAll);
                b = Borland.Vcl.Units.SysUtils.StringReplace(b, Strings.ResourceStrings.ResolveString(639624), "", Borland.Vcl.TReplaceFlags.rfReplaceAll);
                b = Borland.Vcl.Units.SysUtils.StringReplace(b, Strings.ResourceStrings.ResolveString(639636), "", Borland.Vcl.TReplaceFlags.rfReplaceAll);
                b = Borland.Vcl.Units.SysUtils.StringReplace(b, Strings.ResourceStrings.ResolveString(639642), "", Borland.Vcl.TReplaceFlags.rfReplaceAll);
            }
            // The list is cleared first so repeated rebuilds do not accumulate duplicate fields.
            this.fieldList.Clear();
            this.GetFieldList(this.fieldList, b);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void SetCacheSize([System.Runtime.InteropServices.In]int a)
        {
            this.cacheSize = a;
            if (this.Recordset != null)
            {
                this.Recordset.CacheSize = this.cacheSize;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void SetCommandTimeout([System.Runtime.InteropServices.In]int a)
        {
            this.Command.CommandTimeout = a;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void SetCommandType([System.Runtime.InteropServices.In]Borland.Vcl.TCommandType a)
        {
            if (this.CommandType != a)
            {
                // Changing the command type is only allowed while the dataset is closed.
                this.CheckInactive();
                this.commandTypeValue = a;
                // Ordinals 4 and 5 are kept only locally. The command is given cmdUnknown instead.
                if ((byte)a < 4 || (byte)a >= 6)
                {
                    this.Command.CommandType = a;
                }
                else
                {
                    this.Command.CommandType = Borland.Vcl.TCommandType.cmdUnknown;
                }
                this.NotifyPropertyChange();
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void SetConnectionString([System.Runtime.InteropServices.In]string a)
        {
            // The connection component is dropped before the string is set, so the two are not
            // both in effect. This is refused while the dataset is open.
            if (Borland.Delphi.Units.System.CompareStrings(this.ConnectionString, a) != 0)
            {
                this.CheckInactive();
                this.Connection = null;
                this.Command.ConnectionString = a;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void SetCursorLocation([System.Runtime.InteropServices.In]Borland.Vcl.TCursorLocation a)
        {
            // Only the stored value changes, and only while the dataset is closed.
            if (this.CursorLocation != a)
            {
                this.CheckInactive();
                this.cursorLocationValue = a;
                this.NotifyPropertyChange();
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void SetCursorType([System.Runtime.InteropServices.In]Borland.Vcl.TCursorType a)
        {
            if (this.CursorType != a)
            {
                this.CheckInactive();
                this.cursorTypeValue = a;
                this.NotifyPropertyChange();
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void SetExecuteOptions([System.Runtime.InteropServices.In]Borland.Vcl.TExecuteOptions a)
        {
            this.Command.ExecuteOptions = a;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void SetFilterGroup([System.Runtime.InteropServices.In]Borland.Vcl.TFilterGroup a)
        {
            // Pending edits must be posted or cancelled first. Any text filter is cleared because
            // a filter group replaces it.
            this.CheckBrowseMode();
            base.SetFilterText("");
            this.FilterGroup2 = a;
            // The group is pushed to the recordset only when it is not fgUnassigned and Filtered
            // is on. Otherwise it is only stored. First() repositions because the current row may
            // now be filtered out.
            if (this.FilterGroup2 != 0 && this.Filtered)
            {
                this.Recordset.Filter = Borland.Vcl.OleVariantHelper.op_Implicit((int)Borland.Vcl.Units.ADODB.ParamDirectionValues[(byte)this.FilterGroup2]);
                this.First();
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void AssignField(int a, [System.Runtime.InteropServices.In]Borland.Vcl.TField b)
        {
            this.GetField(a).Assign(b);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void SetIndexFieldNames([System.Runtime.InteropServices.In]string a)
        {
            if (Borland.Delphi.Units.System.CompareStrings(this.IndexFieldNames, a) != 0)
            {
                if (this.Active)
                {
                    if (this.Supports(Borland.Vcl.TCursorOptions.coIndex))
                    {
                        // With index support, an index covering the given fields is selected and
                        // the cursor moves to the first row. Otherwise the field names are turned
                        // into a Sort string.
                        this.IndexDefs.Update();
                        this.Recordset.Index = this.IndexDefs.FindIndexForFields(a).Name;
                        this.First();
                    }
                    else
                    {
                        this.Sort = Borland.Vcl.Units.SysUtils.StringReplace(a, Strings.ResourceStrings.ResolveString(639648), Strings.ResourceStrings.ResolveString(639654), Borland.Vcl.TReplaceFlags.rfReplaceAll);
                    }
                }
                // The index name is cleared so the field names, not a stale index, decide the
                // order from now on.
                this.SortText = a;
                this.currentIndexName = "";
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void SetIndexName([System.Runtime.InteropServices.In]string a)
        {
            if (this.Active)
            {
                // While active, the filter is cleared before switching the recordset index, and
                // buffers are resynced afterwards.
                this.Filter = "";
                this.Recordset.Index = a;
                this.Resync(default(Borland.Vcl.TResyncMode));
            }
            this.currentIndexName = a;
            // An index name and index field names are exclusive, so the field-name text is
            // dropped. The field list is then rebuilt for the new index.
            this.SortText = "";
            this.RebuildFieldList();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void SetLockType([System.Runtime.InteropServices.In]Borland.Vcl.TADOLockType a)
        {
            if (this.LockType != a)
            {
                this.CheckInactive();
                this.lockTypeValue = a;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void SetMarshalOptions([System.Runtime.InteropServices.In]Borland.Vcl.TMarshalOption a)
        {
            // Unlike the cursor settings, this may change while open and is applied to the
            // recordset immediately.
            if (this.Recordset != null)
            {
                this.Recordset.MarshalOptions = Borland.Vcl.Units.ADODB.LockTypeValues[(byte)a];
            }
            this.marshalOptionValue = a;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void SetMasterFieldNames([System.Runtime.InteropServices.In]string a)
        {
            // Master field names and a Filter text cannot be used together. The check runs before
            // the link changes, so a rejected value leaves the link untouched.
            if (Borland.Delphi.Units.System.CompareStrings(a, "") != 0 && Borland.Delphi.Units.System.CompareStrings(this.Filter, "") != 0)
            {
                Borland.Vcl.Units.Db.DatabaseError(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.ADOConst), Strings.ResourceStrings.ResolveString(639660)), this);
            }
            this.MasterDataLink.FieldNames = a;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void SetMaxRecords([System.Runtime.InteropServices.In]int a)
        {
            if (this.MaxRecords != a)
            {
                this.CheckInactive();
                this.maxRecords = a;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void SetParamCheck([System.Runtime.InteropServices.In]bool a)
        {
            this.Command.ParamCheck = a;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void SetParameters([System.Runtime.InteropServices.In]Borland.Vcl.TParameters a)
        {
            this.Command.Parameters.Assign(a);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void SetRecordset([System.Runtime.InteropServices.In]Borland.Vcl._Recordset a)
        {
            // Any current recordset is closed first. Passing null therefore just closes the
            // dataset.
            this.Close();
            if (a != null)
            {
                try
                {
                    // A recordset with bit 1 of State clear is rejected before it is attached.
                    if ((a.State & 1) == 0)
                    {
                        Borland.Vcl.Units.Db.DatabaseError(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.ADOConst), Strings.ResourceStrings.ResolveString(639736)), this);
                    }
                    this.ActiveRecordset = a;
                    this.Open();
                }
                catch (System.Exception tmpExceptionParameter)
                {
                    object b = tmpExceptionParameter;
                    Borland.Delphi.Units.System.ExceptionObject = b;
                    this.Close();
                    throw;
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void SetPrepared([System.Runtime.InteropServices.In]bool a)
        {
            // The command expects a WordBool, so true is sent as -1 and false as 0. IsPrepared
            // treats any nonzero value as true.
            this.Command.Prepared = (Borland.Delphi.WordBool)(short)(a != false ? -1 : 0);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void SetSort([System.Runtime.InteropServices.In]string a)
        {
            // Sorting needs an open dataset. The cursor is synced to the current record before the
            // sort, and buffers are resynced after it because the row order has changed.
            this.CheckActive();
            this.UpdateCursorPos();
            this.InternalSetSort(a);
            this.Resync(default(Borland.Vcl.TResyncMode));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void WriteSortFields(Borland.Vcl.TWriter a)
        {
            a.WriteString(this.designerDataText);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override void PSEndTransaction(bool Commit)
        {
            Borland.Vcl._Connection a;

            a = this.Command.CommandObject.get_ActiveConnection();
            if (a != null)
            {
                try
                {
                    if (Commit)
                    {
                        a.CommitTrans();
                    }
                    else
                    {
                        a.RollbackTrans();
                    }
                }
                finally
                {
                    // Flag 5 is cleared even if CommitTrans or RollbackTrans throws. With no
                    // active connection, nothing is ended and the flag is left as it was.
                    this.SetConnectionFlag(5, false);
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override void PSExecute()
        {
            this.Command.Execute();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override int PSExecuteStatement([System.Runtime.InteropServices.In]string ASQL, Borland.Vcl.TParams AParams, ref object ResultSet)
        {
            int a;

            Borland.Vcl.TADOCommand b;

            int c;

            int d;

            bool e;

            // Keeps the previous state of connection flag 5 so the finally block can restore it
            // exactly, even when this call is nested inside a transaction that already set it.
            e = this.SetConnectionFlag(5, true);
            a = 0;
            try
            {
                b = new Borland.Vcl.TADOCommand(this);
                try
                {
                    b.CommandObject._set_ActiveConnection(this.Command.CommandObject.get_ActiveConnection());
                    // ParamCheck is turned off so assigning CommandText does not parse ASQL for
                    // parameters. The parameters are filled in below.
                    b.ParamCheck = false;
                    b.CommandText = ASQL;
                    try
                    {
                        // If the provider can describe the parameters and their count matches
                        // AParams, values are copied by position and the provider's type is
                        // overridden where the caller's DataType differs. Otherwise the caller's
                        // parameters replace the list wholesale.
                        if (b.Parameters.Refresh() && b.Parameters.Count == AParams.Count)
                        {
                            c = 0;
                            d = AParams.Count - 1;
                            while (c <= d)
                            {
                                if (b.Parameters.get_Items(c).DataType != AParams[c].DataType)
                                {
                                    b.Parameters.get_Items(c).DataType = AParams[c].DataType;
                                }
                                b.Parameters.get_Items(c).Value = AParams[c].Value;
                                c++;
                            }
                        }
                        else
                        {
                            b.Parameters.Assign(AParams);
                        }
                    }
                    catch (System.Exception tmpExceptionParameter)
                    {
                        object l = tmpExceptionParameter;
                        Borland.Delphi.Units.System.ExceptionObject = l;
                        b.Parameters.Assign(AParams);
                        Borland.Delphi.Units.System.ExceptionObject = null;
                    }
                    // Only whether ResultSet is null matters on entry. A non-null value is
                    // overwritten with a new TADODataSet that has no owner, so the caller is
                    // responsible for freeing it. In that path the return value stays 0.
                    if (ResultSet != null)
                    {
                        Borland.Vcl._Recordset f;

                        f = b.Execute();
                        ResultSet = new Borland.Vcl.TADODataSet(null);
                        (ResultSet as Borland.Vcl.TADODataSet).Recordset = f;
                    }
                    else
                    {
                        // No rows are wanted here, so the command runs with eoExecuteNoRecords and
                        // the affected-row count comes back in a.
                        b.ExecuteOptions = Borland.Vcl.TExecuteOptions.eoExecuteNoRecords;
                        b.Execute(ref a, ref Borland.Vcl.Units.ADODB.EmptyParam);
                    }
                }
                finally
                {
                    // The temporary command is freed here even though it was created with this as
                    // owner, so repeated statements do not pile up as owned components.
                    b.Free();
                }
            }
            finally
            {
                this.SetConnectionFlag(5, e);
            }
            return a;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override void PSGetAttributes(Borland.Vcl.TList List)
        {
            base.PSGetAttributes(List);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override Borland.Vcl.TIndexDef PSGetDefaultOrder()
        {
            Borland.Vcl.TIndexDef a;

            a = null;
            // IndexDefs are refreshed before lookup. An explicit IndexName wins, then
            // IndexFieldNames, then the primary index, then the first unique one.
            this.IndexDefs.Update();
            try
            {
                if (Borland.Delphi.Units.System.CompareStrings(this.IndexName, "") != 0)
                {
                    a = this.IndexDefs.Find(this.IndexName);
                }
                else if (Borland.Delphi.Units.System.CompareStrings(this.IndexFieldNames, "") != 0)
                {
                    a = this.IndexDefs.GetIndexForFields(this.IndexFieldNames, false);
                }
                if (a != null)
                {
                    // If resolving the chosen index's fields raises, the catch below discards that
                    // candidate and the fallbacks are tried.
                    this.GetFieldList(null, a.Fields);
                }
            }
            catch (System.Exception tmpExceptionParameter)
            {
                object c = tmpExceptionParameter;
                Borland.Delphi.Units.System.ExceptionObject = c;
                a = null;
                Borland.Delphi.Units.System.ExceptionObject = null;
            }
            if (a == null)
            {
                a = FindIndexByOption(this, Borland.Vcl.TIndexOption.ixPrimary);
            }
            if (a == null)
            {
                a = FindIndexByOption(this, Borland.Vcl.TIndexOption.ixUnique);
            }
            Borland.Vcl.TIndexDef b;
            if (a != null)
            {
                // A detached copy is returned so the caller owns it, independent of IndexDefs,
                // which Update may rebuild.
                b = new Borland.Vcl.TIndexDef(null);
                b.Assign(a);
            }
            else
            {
                b = null;
            }
            return b;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override string PSGetKeyFields()
        {
            bool a;

            int b;

            int c;

            int d;

            string e;

            e = base.PSGetKeyFields();
            // The base result wins. Only when it is empty is a unique index searched for.
            if (Borland.Delphi.Units.System.CompareStrings(e, "") == 0)
            {
                a = false;
                this.IndexDefs.Update();
                b = 0;
                c = this.IndexDefs.Count - 1;
                while (b <= c)
                {
                    if ((this.IndexDefs[b].Options & Borland.Vcl.TIndexOptions.ixUnique) != 0)
                    {
                        e = this.IndexDefs[b].Fields;
                        // With no fields present, the first unique index is accepted unchecked.
                        // Otherwise every field it lists must exist in the dataset.
                        a = this.FieldCount == 0;
                        if (!a)
                        {
                            d = 1;
                            // NextToken advances d through the field list, so the loop ends when d
                            // passes the string's end or a field is missing.
                            while (d <= (e != null ? e.Length : 0))
                            {
                                a = this.FindField(Borland.Vcl.Units.ADODB.NextToken(e, ref d)) != null;
                                if (!a)
                                {
                                    break;
                                }
                            }
                        }
                        if (a)
                        {
                            break;
                        }
                    }
                    b++;
                }
                // When no unique index qualifies, e may still hold the last one tried, so it is
                // reset.
                if (!a)
                {
                    e = "";
                }
            }
            return e;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override Borland.Vcl.TParams PSGetParams()
        {
            Borland.Vcl.TParams a;

            // One TParams owned by this dataset is reused. It is re-copied from Parameters on
            // every call, so all callers see the same instance with current values.
            if (this.paramsCache == null)
            {
                this.paramsCache = new Borland.Vcl.TParams(this);
            }
            this.paramsCache.Assign(this.Parameters);
            a = this.paramsCache;
            return a;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override string PSGetQuoteChar()
        {
            string a;

            a = "";
            return a;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override string PSGetTableName()
        {
            string a;

            Borland.Vcl.TCommandType b = this.CommandType;
            // Command types with ordinal below 2 hold SQL text, and the table name is parsed from
            // it. Table types hold the name itself. Any other type yields an empty name.
            if ((byte)b < 2)
            {
                a = Borland.Vcl.Units.DBCommon.GetTableNameFromSQL(this.CommandText);
            }
            else if (b == Borland.Vcl.TCommandType.cmdTable || b == Borland.Vcl.TCommandType.cmdTableDirect)
            {
                a = this.CommandText;
            }
            else
            {
                a = "";
            }
            return a;
        }

        /// <summary>
        /// The default includes every index kind, so all definitions are returned unless the caller
        /// narrows them.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override Borland.Vcl.TIndexDefs PSGetIndexDefs([System.Runtime.InteropServices.DefaultParameterValue(Borland.Vcl.TIndexOptions.ixPrimary | Borland.Vcl.TIndexOptions.ixUnique | Borland.Vcl.TIndexOptions.ixDescending | Borland.Vcl.TIndexOptions.ixCaseInsensitive | Borland.Vcl.TIndexOptions.ixExpression | Borland.Vcl.TIndexOptions.ixNonMaintained)]Borland.Vcl.TIndexOptions IndexTypes)
        {
            Borland.Vcl.TIndexDefs a;

            a = this.GetIndexDefs(this.IndexDefs, IndexTypes);
            return a;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override Borland.Vcl.EUpdateError PSGetUpdateException(System.Exception E, Borland.Vcl.EUpdateError Prev)
        {
            int a;

            Borland.Vcl.EUpdateError b;

            // OLE errors are wrapped with their own error code, the previous error's code (0 for
            // the first error), and the original exception.
            if (E is Borland.Vcl.EOleException)
            {
                if (Prev != null)
                {
                    a = Prev.ErrorCode;
                }
                else
                {
                    a = 0;
                }
                Borland.Vcl.EOleException c = (object)E as Borland.Vcl.EOleException;
                b = new Borland.Vcl.EUpdateError(E.Message, "", c.ErrorCode, a, E);
            }
            else
            {
                b = base.PSGetUpdateException(E, Prev);
            }
            return b;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override bool PSInTransaction()
        {
            bool a;

            // The connection component is asked first. If there is none, or it reports no
            // transaction, the dataset's own check decides.
            if (this.Connection != null)
            {
                a = this.Connection.InTransaction;
            }
            else
            {
                a = false;
            }
            if (!a)
            {
                a = InTransaction();
            }
            return a;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override bool PSIsSQLBased()
        {
            bool a;

            a = true;
            return a;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override bool PSIsSQLSupported()
        {
            bool a;

            a = true;
            return a;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override void PSReset()
        {
            base.PSReset();
        }
    }
}
