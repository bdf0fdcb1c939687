using System;
using System.Collections.Generic;
using System.Data;
using Elrevia.Delphi;
using Elrevia.Vcl.Units;
using Strings;
namespace Elrevia.Vcl
{
    [Elrevia.Delphi.TUnitName("Elrevia.Vcl.ADODB")]
    public partial class TCustomADODataSet : Elrevia.Vcl.TDataSet, Elrevia.Vcl.RecordsetEventsVt
    {

        internal Elrevia.Vcl._Recordset ActiveRecordset;

        internal Elrevia.Vcl._Recordset CachedRecordset;

        internal Elrevia.Vcl._Recordset LocateCursor;

        internal Elrevia.Vcl._Recordset FetchRecordset;

        internal Elrevia.Vcl.IRowset Rowset;

        internal Elrevia.Vcl.IAccessor Accessor;

        internal Elrevia.Vcl.IRowsetFind RowsetFinder;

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

        internal Elrevia.Vcl.TList BoundFields;

        internal int pendingFieldCount;

        internal Elrevia.Vcl.TObjectList fieldList;

        internal Elrevia.Vcl.TIndexDefs IndexDefsStore;

        internal Elrevia.Vcl.TParams paramsCache;

        internal string currentIndexName;

        internal string designerDataText;

        internal Elrevia.Vcl.TMasterDataLink masterLink;

        internal Elrevia.Vcl.TFilterGroup FilterGroup2;

        internal Elrevia.Vcl.TCursorLocation cursorLocationValue;

        internal Elrevia.Vcl.TCursorType cursorTypeValue;

        internal Elrevia.Vcl.TADOLockType lockTypeValue;

        internal Elrevia.Vcl.TMarshalOption marshalOptionValue;

        internal Elrevia.Vcl.TCommandType commandTypeValue;

        internal Elrevia.Vcl.TCustomADODataSet MasterDataSet;

        internal IntPtr BlockReadBuffer;

        internal bool FieldDefsStored;

        internal bool enableBcdFlag;

        internal bool WasActive;

        internal Elrevia.Vcl.TWillChangeFieldEvent WillChangeField2;

        internal Elrevia.Vcl.TFieldChangeCompleteEvent FieldChangeComplete2;

        internal Elrevia.Vcl.TWillChangeRecordEvent WillChangeRecord2;

        internal Elrevia.Vcl.TRecordChangeCompleteEvent RecordChangeComplete2;

        internal Elrevia.Vcl.TRecordsetReasonEvent RecordsetWillChangeReason;

        internal Elrevia.Vcl.TRecordsetErrorEvent RecordsetWillError;

        internal Elrevia.Vcl.TRecordsetReasonEvent WillMove2;

        internal Elrevia.Vcl.TRecordsetErrorEvent RecordsetErrorOccurred;

        internal Elrevia.Vcl.TEndOfRecordsetEvent EndOfRecordset2;

        internal Elrevia.Vcl.TRecordsetEvent RecordsetChanged;

        internal Elrevia.Vcl.TFetchProgressEvent FetchProgress2;

        internal Elrevia.Vcl.TRecordsetCreate RecordsetCreated;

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
        internal Elrevia.Vcl.TCommandType GetCommandType()
        {
            Elrevia.Vcl.TCommandType a;

            Elrevia.Vcl.TCommandType b = this.commandTypeValue;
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
        internal Elrevia.Vcl.TADOConnection GetConnection()
        {
            Elrevia.Vcl.TADOConnection a;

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
        internal Elrevia.Vcl.TCursorLocation GetCursorLocation()
        {
            Elrevia.Vcl.TCursorLocation a;

            if (this.Recordset != null)
            {
                // The recordset's raw value is mapped back to the enumeration by its position in
                // the lookup table.
                this.cursorLocationValue = (Elrevia.Vcl.TCursorLocation)(byte)Elrevia.Vcl.Units.ADODB.IndexOfUint(Elrevia.Vcl.Units.ADODB.DisconnectValues, this.Recordset.CursorLocation);
            }
            a = this.cursorLocationValue;
            return a;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal Elrevia.Vcl.TCursorType GetCursorType()
        {
            Elrevia.Vcl.TCursorType a;

            if (this.Recordset != null)
            {
                this.cursorTypeValue = (Elrevia.Vcl.TCursorType)(byte)Elrevia.Vcl.Units.ADODB.IndexOfUint(Elrevia.Vcl.Units.ADODB.CursorLocationValues, this.Recordset.CursorType);
            }
            a = this.cursorTypeValue;
            return a;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal Elrevia.Vcl.TExecuteOptions GetExecuteOptions()
        {
            Elrevia.Vcl.TExecuteOptions a;

            a = this.Command.ExecuteOptions;
            return a;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal Elrevia.Vcl.TFilterGroup GetFilterGroup()
        {
            Elrevia.Vcl.TFilterGroup a;

            object b;

            // The recordset is read only while the dataset is open and filtered. Otherwise the
            // last stored group is returned.
            if (this.Active && this.Filtered)
            {
                b = this.Recordset.Filter;
                // Only a type-3 variant whose value is between 0 and 5 is mapped back to a group
                // by its position in ParamDirectionValues. Any other filter value reads as
                // fgUnassigned.
                if (Elrevia.Vcl.Units.Variants.VarType(b) == 3 && Elrevia.Vcl.OleVariantHelper.op_GreaterThanOrEqual(b, Elrevia.Vcl.OleVariantHelper.op_Implicit(0)) && Elrevia.Vcl.OleVariantHelper.op_LessThanOrEqual(b, Elrevia.Vcl.OleVariantHelper.op_Implicit(5)))
                {
                    this.FilterGroup2 = (Elrevia.Vcl.TFilterGroup)(byte)Elrevia.Vcl.Units.ADODB.IndexOfUint(Elrevia.Vcl.Units.ADODB.ParamDirectionValues, Elrevia.Vcl.OleVariantHelper.op_Implicit(b));
                }
                else
                {
                    this.FilterGroup2 = Elrevia.Vcl.TFilterGroup.fgUnassigned;
                }
            }
            a = this.FilterGroup2;
            return a;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal Elrevia.Vcl.TField GetField(int a)
        {
            Elrevia.Vcl.TField b;

            b = this.fieldList[a] as Elrevia.Vcl.TField;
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
            if (this.Active && Elrevia.Delphi.Units.System.CompareStrings(this.currentIndexName, "") == 0)
            {
                // With index support and a recordset index in place, the field list comes from
                // that index's definition. Otherwise it is built from the Sort text.
                if (this.Supports(Elrevia.Vcl.TCursorOptions.coIndex) && Elrevia.Delphi.Units.System.CompareStrings(this.Recordset.Index, "") != 0)
                {
                    this.IndexDefs.Update();
                    this.SortText = this.IndexDefs.Find(this.Recordset.Index).Fields;
                }
                else
                {
                    this.SortText = Elrevia.Vcl.Units.SysUtils.StringReplace(this.Sort, Strings.ResourceStrings.ResolveString(639586), Strings.ResourceStrings.ResolveString(639592), Elrevia.Vcl.TReplaceFlags.rfReplaceAll);
                }
            }
            a = this.SortText;
            return a;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal string GetIndexName()
        {
            string a;

            if (this.Active && Elrevia.Delphi.Units.System.CompareStrings(this.currentIndexName, this.Recordset.Index) != 0)
            {
                this.currentIndexName = this.Recordset.Index;
            }
            a = this.currentIndexName;
            return a;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal Elrevia.Vcl.TADOLockType GetLockType()
        {
            Elrevia.Vcl.TADOLockType a;

            if (this.Recordset != null)
            {
                this.lockTypeValue = (Elrevia.Vcl.TADOLockType)(byte)Elrevia.Vcl.Units.ADODB.IndexOfUint(Elrevia.Vcl.Units.ADODB.ParamAttributesValues, this.Recordset.LockType);
            }
            a = this.lockTypeValue;
            return a;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal Elrevia.Vcl.TMarshalOption GetMarshalOptions()
        {
            Elrevia.Vcl.TMarshalOption a;

            if (this.Recordset != null)
            {
                this.marshalOptionValue = (Elrevia.Vcl.TMarshalOption)(byte)Elrevia.Vcl.Units.ADODB.IndexOfUint(Elrevia.Vcl.Units.ADODB.LockTypeValues, this.Recordset.MarshalOptions);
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
        internal Elrevia.Vcl.TParameters GetParameters()
        {
            Elrevia.Vcl.TParameters a;

            a = this.Command.Parameters;
            return a;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal bool IsPrepared()
        {
            bool a;

            a = (short)this.Command.Prepared != 0;
            return a;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal Elrevia.Vcl.Properties GetProperties()
        {
            Elrevia.Vcl.Properties a;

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
        internal Elrevia.Vcl.TObjectStates GetObjectStates()
        {
            Elrevia.Vcl.TObjectStates a;

            if (this.Recordset != null)
            {
                a = Elrevia.Vcl.Units.ADODB.ObjectStatesFromFlags(this.Recordset.State);
            }
            else
            {
                a = default(Elrevia.Vcl.TObjectStates);
            }
            return a;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal Elrevia.Vcl.TRecordStatusSet GetRecordStatus()
        {
            Elrevia.Vcl.TRecordStatusSet a;

            Elrevia.Vcl.TRecordStatus b;

            int c;

            this.CheckActive();
            a = default(Elrevia.Vcl.TRecordStatusSet);
            // The status word is a 32-bit value at byte offset 17 of each record buffer. During
            // calculated-field processing the record is read from CalcBuffer instead of the active
            // buffer.
            if (this.State == Elrevia.Vcl.TDataSetState.dsCalcFields)
            {
                c = System.Runtime.InteropServices.Marshal.ReadInt32(this.CalcBuffer, 17);
            }
            else
            {
                c = System.Runtime.InteropServices.Marshal.ReadInt32(this.ActiveBuffer(), 17);
            }
            b = Elrevia.Vcl.TRecordStatus.rsOK;
            // Walks the statuses from rsOK up to the one with ordinal 17. Each status whose mask
            // in FieldTypeFlagValues overlaps the status word adds bit (1 << ordinal) to the set.
            // For example, if only the entries for ordinals 0 and 3 overlap, the result is 1 | 8 =
            // 9.
            do
            {
                // The ordinal-below-32 test keeps the shift inside the 32-bit set.
                if (((int)Elrevia.Vcl.Units.ADODB.FieldTypeFlagValues[(int)(byte)b] & c) != 0 && (byte)b < 32)
                {
                    a = (Elrevia.Vcl.TRecordStatusSet)((uint)a | (1u << (byte)b));
                }
                b = (Elrevia.Vcl.TRecordStatus)(byte)((byte)b + 1);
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
            if ((Elrevia.Vcl.TComponentHelper.get_ComponentState(this) & Elrevia.Vcl.TComponentState.csReading) == 0)
            {
                this.DataEvent(Elrevia.Vcl.TDataEvent.dePropertyChange, null);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void ReadSortFields(Elrevia.Vcl.TReader a)
        {
            this.designerDataText = a.ReadString();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void RebuildFieldList()
        {
            Elrevia.Vcl.TIndexDef a;

            string b;

            // An active dataset with a named index takes its fields from that index. If the name
            // is not found among IndexDefs, the list ends up empty.
            if (this.Active && Elrevia.Delphi.Units.System.CompareStrings(this.IndexName, "") != 0)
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
                b = Elrevia.Vcl.Units.SysUtils.StringReplace(this.Sort, Strings.ResourceStrings.ResolveString(639598), Strings.ResourceStrings.ResolveString(639604), Elrevia.Vcl.TReplaceFlags.rfReplaceAll);
                b = Elrevia.Vcl.Units.SysUtils.StringReplace(b, Strings.ResourceStrings.ResolveString(639610), "", Elrevia.Vcl.TReplaceFlags.rfReplaceAll);
                b = Elrevia.Vcl.Units.SysUtils.StringReplace(b, Strings.ResourceStrings.ResolveString(639624), "", Elrevia.Vcl.TReplaceFlags.rfReplaceAll);
                b = Elrevia.Vcl.Units.SysUtils.StringReplace(b, Strings.ResourceStrings.ResolveString(639636), "", Elrevia.Vcl.TReplaceFlags.rfReplaceAll);
                b = Elrevia.Vcl.Units.SysUtils.StringReplace(b, Strings.ResourceStrings.ResolveString(639642), "", Elrevia.Vcl.TReplaceFlags.rfReplaceAll);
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
        internal void SetCommandType([System.Runtime.InteropServices.In]Elrevia.Vcl.TCommandType a)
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
                    this.Command.CommandType = Elrevia.Vcl.TCommandType.cmdUnknown;
                }
                this.NotifyPropertyChange();
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void SetConnectionString([System.Runtime.InteropServices.In]string a)
        {
            // The connection component is dropped before the string is set, so the two are not
            // both in effect. This is refused while the dataset is open.
            if (Elrevia.Delphi.Units.System.CompareStrings(this.ConnectionString, a) != 0)
            {
                this.CheckInactive();
                this.Connection = null;
                this.Command.ConnectionString = a;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void SetCursorLocation([System.Runtime.InteropServices.In]Elrevia.Vcl.TCursorLocation a)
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
        internal void SetCursorType([System.Runtime.InteropServices.In]Elrevia.Vcl.TCursorType a)
        {
            if (this.CursorType != a)
            {
                this.CheckInactive();
                this.cursorTypeValue = a;
                this.NotifyPropertyChange();
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void SetExecuteOptions([System.Runtime.InteropServices.In]Elrevia.Vcl.TExecuteOptions a)
        {
            this.Command.ExecuteOptions = a;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void SetFilterGroup([System.Runtime.InteropServices.In]Elrevia.Vcl.TFilterGroup a)
        {
            // Pending edits must be posted or cancelled first. Any text filter is cleared because
            // a filter group replaces it.
            this.CheckBrowseMode();
            base.SetFilterText("");
            this.FilterGroup2 = a;
            // The group is pushed to the recordset only when it is not fgUnassigned and Filtered
            // is on. Otherwise it is only stored. First() repositions because the current row may
            // now be filtered out.
            if ((byte)this.FilterGroup2 != 0 && this.Filtered)
            {
                this.Recordset.Filter = Elrevia.Vcl.OleVariantHelper.op_Implicit((int)Elrevia.Vcl.Units.ADODB.ParamDirectionValues[(int)(byte)this.FilterGroup2]);
                this.First();
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void AssignField(int a, [System.Runtime.InteropServices.In]Elrevia.Vcl.TField b)
        {
            this.GetField(a).Assign(b);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void SetIndexFieldNames([System.Runtime.InteropServices.In]string a)
        {
            if (Elrevia.Delphi.Units.System.CompareStrings(this.IndexFieldNames, a) != 0)
            {
                if (this.Active)
                {
                    if (this.Supports(Elrevia.Vcl.TCursorOptions.coIndex))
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
                        this.Sort = Elrevia.Vcl.Units.SysUtils.StringReplace(a, Strings.ResourceStrings.ResolveString(639648), Strings.ResourceStrings.ResolveString(639654), Elrevia.Vcl.TReplaceFlags.rfReplaceAll);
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
                this.Resync(default(Elrevia.Vcl.TResyncMode));
            }
            this.currentIndexName = a;
            // An index name and index field names are exclusive, so the field-name text is
            // dropped. The field list is then rebuilt for the new index.
            this.SortText = "";
            this.RebuildFieldList();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void SetLockType([System.Runtime.InteropServices.In]Elrevia.Vcl.TADOLockType a)
        {
            if (this.LockType != a)
            {
                this.CheckInactive();
                this.lockTypeValue = a;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void SetMarshalOptions([System.Runtime.InteropServices.In]Elrevia.Vcl.TMarshalOption a)
        {
            // Unlike the cursor settings, this may change while open and is applied to the
            // recordset immediately.
            if (this.Recordset != null)
            {
                this.Recordset.MarshalOptions = Elrevia.Vcl.Units.ADODB.LockTypeValues[(int)(byte)a];
            }
            this.marshalOptionValue = a;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void SetMasterFieldNames([System.Runtime.InteropServices.In]string a)
        {
            // Master field names and a Filter text cannot be used together. The check runs before
            // the link changes, so a rejected value leaves the link untouched.
            if (Elrevia.Delphi.Units.System.CompareStrings(a, "") != 0 && Elrevia.Delphi.Units.System.CompareStrings(this.Filter, "") != 0)
            {
                Elrevia.Vcl.Units.Db.DatabaseError(Elrevia.Delphi.Units.System.LoadResStringForType(typeof(Elrevia.Vcl.Units.ADOConst), Strings.ResourceStrings.ResolveString(639660)), this);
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
        internal void SetParameters([System.Runtime.InteropServices.In]Elrevia.Vcl.TParameters a)
        {
            this.Command.Parameters.Assign(a);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void SetRecordset([System.Runtime.InteropServices.In]Elrevia.Vcl._Recordset a)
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
                        Elrevia.Vcl.Units.Db.DatabaseError(Elrevia.Delphi.Units.System.LoadResStringForType(typeof(Elrevia.Vcl.Units.ADOConst), Strings.ResourceStrings.ResolveString(639736)), this);
                    }
                    this.ActiveRecordset = a;
                    this.Open();
                }
                catch (System.Exception tmpExceptionParameter)
                {
                    object b = tmpExceptionParameter;
                    Elrevia.Delphi.Units.System.ExceptionObject = b;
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
            this.Command.Prepared = (Elrevia.Delphi.WordBool)(short)(a != false ? -1 : 0);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void SetSort([System.Runtime.InteropServices.In]string a)
        {
            // Sorting needs an open dataset. The cursor is synced to the current record before the
            // sort, and buffers are resynced after it because the row order has changed.
            this.CheckActive();
            this.UpdateCursorPos();
            this.InternalSetSort(a);
            this.Resync(default(Elrevia.Vcl.TResyncMode));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void WriteSortFields(Elrevia.Vcl.TWriter a)
        {
            a.WriteString(this.designerDataText);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override void PSEndTransaction(bool Commit)
        {
            Elrevia.Vcl._Connection a;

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
        protected internal override int PSExecuteStatement([System.Runtime.InteropServices.In]string ASQL, Elrevia.Vcl.TParams AParams, ref object ResultSet)
        {
            int a;

            Elrevia.Vcl.TADOCommand b;

            int c;

            int d;

            bool e;

            // Keeps the previous state of connection flag 5 so the finally block can restore it
            // exactly, even when this call is nested inside a transaction that already set it.
            e = this.SetConnectionFlag(5, true);
            a = 0;
            try
            {
                b = new Elrevia.Vcl.TADOCommand(this);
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
                        Elrevia.Delphi.Units.System.ExceptionObject = l;
                        b.Parameters.Assign(AParams);
                        Elrevia.Delphi.Units.System.ExceptionObject = null;
                    }
                    // Only whether ResultSet is null matters on entry. A non-null value is
                    // overwritten with a new TADODataSet that has no owner, so the caller is
                    // responsible for freeing it. In that path the return value stays 0.
                    if (ResultSet != null)
                    {
                        Elrevia.Vcl._Recordset f;

                        f = b.Execute();
                        ResultSet = new Elrevia.Vcl.TADODataSet(null);
                        (ResultSet as Elrevia.Vcl.TADODataSet).Recordset = f;
                    }
                    else
                    {
                        // No rows are wanted here, so the command runs with eoExecuteNoRecords and
                        // the affected-row count comes back in a.
                        b.ExecuteOptions = Elrevia.Vcl.TExecuteOptions.eoExecuteNoRecords;
                        b.Execute(ref a, ref Elrevia.Vcl.Units.ADODB.EmptyParam);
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
        protected internal override void PSGetAttributes(Elrevia.Vcl.TList List)
        {
            base.PSGetAttributes(List);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override Elrevia.Vcl.TIndexDef PSGetDefaultOrder()
        {
            Elrevia.Vcl.TIndexDef a;

            a = null;
            // IndexDefs are refreshed before lookup. An explicit IndexName wins, then
            // IndexFieldNames, then the primary index, then the first unique one.
            this.IndexDefs.Update();
            try
            {
                if (Elrevia.Delphi.Units.System.CompareStrings(this.IndexName, "") != 0)
                {
                    a = this.IndexDefs.Find(this.IndexName);
                }
                else if (Elrevia.Delphi.Units.System.CompareStrings(this.IndexFieldNames, "") != 0)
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
                Elrevia.Delphi.Units.System.ExceptionObject = c;
                a = null;
                Elrevia.Delphi.Units.System.ExceptionObject = null;
            }
            if (a == null)
            {
                a = FindIndexByOption(this, Elrevia.Vcl.TIndexOption.ixPrimary);
            }
            if (a == null)
            {
                a = FindIndexByOption(this, Elrevia.Vcl.TIndexOption.ixUnique);
            }
            Elrevia.Vcl.TIndexDef b;
            if (a != null)
            {
                // A detached copy is returned so the caller owns it, independent of IndexDefs,
                // which Update may rebuild.
                b = new Elrevia.Vcl.TIndexDef((Elrevia.Vcl.TCollection)null);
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
            if (Elrevia.Delphi.Units.System.CompareStrings(e, "") == 0)
            {
                a = false;
                this.IndexDefs.Update();
                b = 0;
                c = this.IndexDefs.Count - 1;
                while (b <= c)
                {
                    if ((this.IndexDefs[b].Options & Elrevia.Vcl.TIndexOptions.ixUnique) != 0)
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
                                a = this.FindField(Elrevia.Vcl.Units.ADODB.NextToken(e, ref d)) != null;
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
        protected internal override Elrevia.Vcl.TParams PSGetParams()
        {
            Elrevia.Vcl.TParams a;

            // One TParams owned by this dataset is reused. It is re-copied from Parameters on
            // every call, so all callers see the same instance with current values.
            if (this.paramsCache == null)
            {
                this.paramsCache = new Elrevia.Vcl.TParams(this);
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

            Elrevia.Vcl.TCommandType b = this.CommandType;
            // Command types with ordinal below 2 hold SQL text, and the table name is parsed from
            // it. Table types hold the name itself. Any other type yields an empty name.
            if ((byte)b < 2)
            {
                a = Elrevia.Vcl.Units.DBCommon.GetTableNameFromSQL(this.CommandText);
            }
            else if (b == Elrevia.Vcl.TCommandType.cmdTable || b == Elrevia.Vcl.TCommandType.cmdTableDirect)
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
        protected internal override Elrevia.Vcl.TIndexDefs PSGetIndexDefs([System.Runtime.InteropServices.DefaultParameterValue(Elrevia.Vcl.TIndexOptions.ixPrimary | Elrevia.Vcl.TIndexOptions.ixUnique | Elrevia.Vcl.TIndexOptions.ixDescending | Elrevia.Vcl.TIndexOptions.ixCaseInsensitive | Elrevia.Vcl.TIndexOptions.ixExpression | Elrevia.Vcl.TIndexOptions.ixNonMaintained)]Elrevia.Vcl.TIndexOptions IndexTypes)
        {
            Elrevia.Vcl.TIndexDefs a;

            a = this.GetIndexDefs(this.IndexDefs, IndexTypes);
            return a;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override Elrevia.Vcl.EUpdateError PSGetUpdateException(System.Exception E, Elrevia.Vcl.EUpdateError Prev)
        {
            int a;

            Elrevia.Vcl.EUpdateError b;

            // OLE errors are wrapped with their own error code, the previous error's code (0 for
            // the first error), and the original exception.
            if ((object)E is Elrevia.Vcl.EOleException)
            {
                if (Prev != null)
                {
                    a = Prev.ErrorCode;
                }
                else
                {
                    a = 0;
                }
                Elrevia.Vcl.EOleException c = (object)E as Elrevia.Vcl.EOleException;
                b = new Elrevia.Vcl.EUpdateError(E.Message, "", c.ErrorCode, a, E);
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
