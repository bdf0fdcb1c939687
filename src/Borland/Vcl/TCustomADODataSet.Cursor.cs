using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace Borland.Vcl
{
	#region TCustomADODataSet
	public partial class TCustomADODataSet : TDataSet, RecordsetEventsVt
	{
		#region Methods
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void InternalSetToRecord(nint Buffer)
		{
			// The flag is one byte at offset 16, the same byte SetBookmarkFlag writes. Only the
			// low byte of the Int32 read is kept, so the three bytes after it have no effect.
			TBookmarkFlag a = (TBookmarkFlag)(byte)Marshal.ReadInt32(Buffer, 16);
			if (a == TBookmarkFlag.bfCurrent || a == TBookmarkFlag.bfInserted)
			{
				InternalGotoBookmark(Buffer);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override bool IsCursorOpen()
		{
			return (RecordsetState & TObjectStates.stOpen) != 0;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void Loaded()
		{
			// An exception while loading goes to NotifyHandleException and is not rethrown.
			try
			{
				base.Loaded();
			}
			catch (System.Exception e)
			{
				Borland.Delphi.Units.System.ExceptionObject = e;
				Borland.Vcl.Units.ADODB.NotifyHandleException(this);
				Borland.Delphi.Units.System.ExceptionObject = null;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal unsafe bool LocateRecord([In] string KeyFields, [In][OleVariant] object KeyValues, TLocateOptions Options, bool SyncCursor)
		{
			CheckBrowseMode();
			UpdateCursorPos();
			CursorPosChanged();
			int i;
			int last;
			int keyCount;
			byte[] fieldBytes;
			bool result;
			// The temporary buffer receives the located field values when SyncCursor is false.
			// BookmarkPointer and the dsFilter temp state point field access at it until
			// RestoreState runs.
			System.IntPtr buffer = TempBuffer();
			bool partialKey = (Options & TLocateOptions.loPartialKey) != 0;
			TObjectList fieldList = new TObjectList(false);
			DoBeforeScroll();
			string sortText = default(string);
			string condition;
			string filterText = default(string);
			try
			{
				try
				{
					GetFieldList(fieldList, KeyFields);
					if (LocateCursor == null)
					{
						LocateCursor = Recordset.Clone(1u);
					}
					if (CursorLocation == TCursorLocation.clUseClient)
					{
						last = fieldList.Count - 1;
						for (i = 0; i <= last; ++i)
						{
							TField field = fieldList[i] as TField;
							if (Borland.Delphi.Units.System.Pos(Strings.ResourceStrings.ResolveString(640080), field.FieldName) > 0)
							{
								sortText = Borland.Vcl.Units.SysUtils.Format(Strings.ResourceStrings.ResolveString(640086), new object[] { sortText, field.FieldName });
							}
							else
							{
								sortText = Borland.Vcl.Units.SysUtils.Format(Strings.ResourceStrings.ResolveString(640104), new object[] { sortText, field.FieldName });
							}
						}
						// length is always one less than the built text. So PadRight never runs,
						// and a non-empty sort text always loses its last character.
						int length = ((sortText == null) ? (0) : (sortText.Length)) - 1;
						if (sortText == null)
						{
							sortText = string.Empty;
						}
						if (length > sortText.Length)
						{
							sortText = sortText.PadRight(length);
						}
						else
						{
							sortText = sortText.Substring(0, length);
						}
						// Sort is reassigned only when it differs, so repeated locates on the same
						// key fields reuse the clone's current ordering.
						if (Borland.Delphi.Units.System.CompareStrings(LocateCursor.Sort, sortText) != 0)
						{
							LocateCursor.Sort = sortText;
						}
					}
					// The clone is reused across calls. Clearing its filter first keeps an earlier
					// multi-key locate from narrowing this search.
					LocateCursor.Filter = OleVariantHelper.op_Implicit("");
					BookmarkPointer = buffer;
					SetTempState(TDataSetState.dsFilter);
					try
					{
						InitRecord(buffer);
						keyCount = fieldList.Count;
						if (keyCount == 1)
						{
							LocateCursor.Find(Borland.Vcl.Units.ADODB.BuildFieldCondition(FieldByName(KeyFields), KeyValues, partialKey), 0, 1u, Borland.Vcl.Units.ADODB.EmptyParam);
						}
						else
						{
							last = keyCount - 1;
							for (i = 0; i <= last; ++i)
							{
								TField keyField = fieldList[i] as TField;
								// With more than one key field, KeyValues must be a variant array
								// with one element per field, at indexes 0 to keyCount-1.
								object keyValue = OleVariantHelper.get_Items(KeyValues, new int[] { i });
								// Partial matching applies only to the last key field. Earlier
								// fields must match exactly.
								condition = Borland.Vcl.Units.ADODB.BuildFieldCondition(keyField, keyValue, partialKey && i == keyCount - 1);
								if (Borland.Delphi.Units.System.CompareStrings(filterText, "") != 0)
								{
									filterText = filterText + Strings.ResourceStrings.ResolveString(640118) + condition;
								}
								else
								{
									filterText = condition;
								}
							}
							LocateCursor.Filter = OleVariantHelper.op_Implicit(filterText);
						}
					}
					finally
					{
						RestoreState(TDataSetState.dsBrowse);
					}
				}
				finally
				{
					fieldList.Free();
				}
				// Find and Filter leave the clone at EOF when nothing matched, so "not EOF" means
				// found.
				result = LocateCursor.EOF == Borland.Delphi.WordBool.MinValue;
				if (result)
				{
					if (SyncCursor)
					{
						Recordset.Bookmark = LocateCursor.Bookmark;
						// Moving the main recordset to the clone's bookmark can still land outside
						// the rows; that is reported as not found and marks the cursor position as
						// changed.
						if (Recordset.EOF != 0 || Recordset.BOF != 0)
						{
							result = false;
							CursorPosChanged();
						}
					}
					else
					{
						last = Fields.Count - 1;
						for (i = 0; i <= last; ++i)
						{
							TField dataField = Fields[i];
							if (dataField.FieldKind == TFieldKind.fkData)
							{
								// ADO's Fields collection is zero-based and FieldNo is one-based,
								// so FieldNo 1 reads column 0.
								fieldBytes = Borland.Vcl.Units.WinUtils.StructureToBytes(LocateCursor.Fields[OleVariantHelper.op_Implicit(dataField.FieldNo - 1)].Value);
								// Each data field's value sits after a header of
								// sizeof(OleVarPacket) bytes, in a slot chosen by Field.Index. For
								// Index 2 the copy starts at buffer + sizeof(OleVarPacket) + 2 *
								// sizeof(TOleVarData). Only fkData fields are copied, so
								// calculated and lookup slots keep what InitRecord put there.
								Marshal.Copy(fieldBytes, 0, new System.IntPtr(buffer.ToInt64() + sizeof(VarPackets.OleVarPacket) + dataField.Index * sizeof(TOleVarData)), fieldBytes == null ? 0 : fieldBytes.Length);
							}
						}
					}
				}
			}
			catch (System.Exception e)
			{
				Borland.Delphi.Units.System.ExceptionObject = e;
				result = false;
				Borland.Delphi.Units.System.ExceptionObject = null;
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void MasterChanged(object Sender)
		{
			if (Active)
			{
				// Without parameters, the master-detail link works by filtering this recordset.
				// With parameters, it requeries.
				if (Parameters.Count == 0)
				{
					CheckBrowseMode();
					// First is called only when the detail filter text actually changed.
					if (SetDetailFilter())
					{
						First();
					}
				}
				else
				{
					RefreshParams();
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void MasterDisabled(object Sender)
		{
			if (Parameters.Count == 0)
			{
				CheckBrowseMode();
				DeactivateFilters();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void OpenCursor(bool InfoQuery)
		{
			App.RecordsetOpening.ObjectPair pair = default(App.RecordsetOpening.ObjectPair);
			if (Recordset == null)
			{
				PrepareExecution(ref pair, this);
				OpenRecordset(ref pair, this);
				Recordset.Open(pair.Second, pair.First, Borland.Vcl.Units.ADODB.CursorLocationValues[(int)cursorTypeValue], Borland.Vcl.Units.ADODB.ParamAttributesValues[(int)lockTypeValue], (int)Borland.Vcl.Units.ADODB.ConnectFlagValues[(int)CommandType] + Borland.Vcl.Units.ADODB.ExecuteOptionsToValue(ExecuteOptions));
				// A closed recordset is skipped by moving to the next one from the same command,
				// until an open one is found. A null next recordset triggers Abort inside this
				// try, so it surfaces as the DatabaseError below.
				while (Recordset.State == 0)
				{
					try
					{
						object recordsAffected;
						ActiveRecordset = Recordset.NextRecordset(out recordsAffected);
						if (Recordset == null)
						{
							Borland.Vcl.Units.SysUtils.Abort();
						}
					}
					catch (System.Exception e)
					{
						Borland.Delphi.Units.System.ExceptionObject = e;
						Borland.Vcl.Units.Db.DatabaseError(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.ADOConst), Strings.ResourceStrings.ResolveString(640132)), this);
						Borland.Delphi.Units.System.ExceptionObject = null;
					}
				}
			}
			else
			{
				EnableEvents();
			}
			// With asynchronous execution still in progress, the dataset is put in dsOpening
			// before the base open runs.
			if ((ExecuteOptions & TExecuteOptions.eoAsyncExecute) != 0 && (Recordset.State & 4) != 0)
			{
				SetState(TDataSetState.dsOpening);
			}
			base.OpenCursor(false);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void OpenCursorComplete()
		{
			base.OpenCursorComplete();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void PrepareCursor()
		{
			// Order matters: sort first, then the detail filter, then the user's text filter, then
			// positioning.
			if (Borland.Delphi.Units.System.CompareStrings(SortText, "") != 0)
			{
				InternalSetSort(Borland.Vcl.Units.SysUtils.StringReplace(SortText, Strings.ResourceStrings.ResolveString(640202), Strings.ResourceStrings.ResolveString(640208), TReplaceFlags.rfReplaceAll));
			}
			if (MasterDataLink.Active && Parameters.Count == 0)
			{
				SetDetailFilter();
			}
			if (Filtered && Borland.Delphi.Units.System.CompareStrings(Filter, "") != 0)
			{
				ActivateTextFilter(Filter);
			}
			if (Recordset.Supports(8704u) != 0)
			{
				InternalFirst();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void RefreshParams()
		{
			DisableControls();
			try
			{
				if (MasterDataLink.DataSource != null)
				{
					TDataSet master = MasterDataLink.DataSource.DataSet;
					// A requery happens only when the master is open, not in dsSetKey, and its
					// linked values changed. Control updates are suspended meanwhile and always
					// resumed in finally.
					if (master != null && master.Active && master.State != TDataSetState.dsSetKey && MasterValuesChanged(this))
					{
						SetParamsFromCursor();
						Requery(0);
					}
				}
			}
			finally
			{
				EnableControls();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void ReleaseLock()
		{
			if (FetchRecordset != null)
			{
				// The pending update on the fetch recordset is cancelled before the reference is
				// dropped.
				FetchRecordset.CancelUpdate();
				FetchRecordset = null;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void SetBlockReadSize(int Value)
		{
			base.SetBlockReadSize(Value);
			// Changing the block size drops the existing block buffer, so a buffer for the old
			// size is not reused.
			BlockReadBuffer = System.IntPtr.Zero;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void SetBookmarkFlag(nint Buffer, TBookmarkFlag Value)
		{
			Marshal.WriteByte(Buffer, 16, (byte)Value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override unsafe void SetBookmarkData(System.IntPtr Buffer, [In] System.IntPtr Data)
		{
			if (Data != System.IntPtr.Zero)
			{
				Borland.Vcl.Units.DBCommon.CopyBuffer(Data, Buffer, (uint)(sizeof(TOleVarData)));
			}
			else
			{
				// When no bookmark data is given, only the flag byte at offset 16 is set, to 4.
				// The bookmark bytes are left as they were.
				Marshal.WriteByte(Buffer, 16, 4);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void SetCommandText([In] string Value)
		{
			if (Borland.Delphi.Units.System.CompareStrings(CommandText, Value) != 0)
			{
				CheckInactive();
				Command.CommandText = Value;
				NotifyPropertyChange();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void SetConnection([In] TADOConnection Value)
		{
			if (!object.Equals(Connection, Value))
			{
				// The connection can only be changed on an inactive dataset at design time. At run
				// time an active recordset is moved to the new connection.
				if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) != 0)
				{
					CheckInactive();
				}
				WasActive = Active;
				if (Active && Value == null)
				{
					Recordset.set_ActiveConnection(null);
				}
				// The old connection's client registration is dropped before the new one's is
				// added.
				if (Connection != null)
				{
					Connection.UnRegisterClient(this);
				}
				if (Command != null)
				{
					Command.Connection = Value;
				}
				if (Value != null)
				{
					Value.RegisterClient(this, null);
					if (Active && Value.ConnectionObject != null)
					{
						Recordset.set_ActiveConnection(Value.ConnectionObject);
					}
				}
				if ((TComponentHelper.get_ComponentState(this) & TComponentState.csLoading) == 0)
				{
					DataEvent(TDataEvent.dePropertyChange, null);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual bool SetConnectionFlag(int Flag, bool Value)
		{
			return Command.SetConnectionFlag(Flag, Value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void SetDataSource([In] TDataSource Value)
		{
			// This refuses a data source that would make the link circular.
			if (IsLinkedTo(Value))
			{
				Borland.Vcl.Units.Db.DatabaseError(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.DBConsts), Strings.ResourceStrings.ResolveString(640214)), this);
			}
			MasterDataLink.DataSource = Value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal bool SetDetailFilter()
		{
			string filterText = default(string);
			int last = (MasterDataLink.Fields.Count - 1);
			for (int i = 0; i <= last; ++i)
			{
				// For key positions covered by index fields, the condition uses this dataset's own
				// field. Otherwise it uses the master field.
				TField field = IndexFieldCount > i?(this[i]):(MasterDataLink.Fields[i] as TField);
				string condition = Borland.Vcl.Units.ADODB.BuildFieldCondition(field, (MasterDataLink.Fields[i] as TField).Value, false);
				if (Borland.Delphi.Units.System.CompareStrings(filterText, "") != 0)
				{
					filterText = filterText + Strings.ResourceStrings.ResolveString(640294) + condition;
				}
				else
				{
					filterText = condition;
				}
			}
			// This returns true, and applies the filter, only when the condition text differs from
			// the current DetailFilter.
			bool result = Borland.Delphi.Units.System.CompareStrings(DetailFilter, filterText) != 0;
			if (result)
			{
				DetailFilter = filterText;
				ActivateTextFilter(filterText);
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void SetFieldData(TField Field, nint Buffer)
		{
			SetFieldData(Field, Buffer, true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override unsafe void SetFieldData(TField Field, nint Buffer, bool NativeFormat)
		{
			App.Binding.FieldSlot slot = new App.Binding.FieldSlot();
			slot.IsReadOnly = NativeFormat;
			slot.Offset = Buffer;
			slot.Field = Field;
			TOleVarData value = default(TOleVarData);
			System.IntPtr recordBuffer = default(System.IntPtr);
			TDataSetState state = State;
			// Edits are allowed only in the states from dsEdit to dsNewValue, plus dsInternalCalc.
			// This test, and the one before DataEvent, depend on the declared order of
			// TDataSetState.
			if ((state < TDataSetState.dsEdit || state > TDataSetState.dsNewValue) && state != TDataSetState.dsInternalCalc)
			{
				Borland.Vcl.Units.Db.DatabaseError(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.DBConsts), Strings.ResourceStrings.ResolveString(640308)), this);
			}
			GetActiveRecBuf(ref recordBuffer);
			// Only fields with FieldNo > 0 get the read-only check, validation and BoundFields
			// tracking. Other fields are stored without them.
			if (slot.Field.FieldNo > 0)
			{
				if (slot.Field.ReadOnly)
				{
					switch (State)
					{
						// Read-only fields may still be written while building a key or a filter
						// record.
						case TDataSetState.dsSetKey: case TDataSetState.dsFilter:
						{
							break;
						}
						default:
						{
							Borland.Vcl.Units.Db.DatabaseErrorFmt(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.DBConsts), Strings.ResourceStrings.ResolveString(640376)), new object[] { slot.Field.DisplayName }, null);
							break;
						}
					}
				}
				slot.Field.Validate(slot.Offset);
				// BoundFields holds each field at most once.
				if (BoundFields.IndexOf(slot.Field) == -1)
				{
					BoundFields.Add(slot.Field);
				}
			}
			// A zero buffer stores a null variant rather than reading field data.
			if (slot.Offset == System.IntPtr.Zero)
			{
				value = Borland.Vcl.Units.ADOInt.NullVariantData;
			}
			else
			{
				ReadFieldToVariant(this, ref slot, ref value);
			}
			// This uses the same slot layout as LocateRecord: header first, then one TOleVarData
			// per field by Field.Index. Whatever is at that slot is overwritten without being
			// freed first.
			Marshal.StructureToPtr(value, new System.IntPtr(recordBuffer.ToInt64() + sizeof(VarPackets.OleVarPacket) + slot.Field.Index * sizeof(TOleVarData)), false);
			TDataSetState newState = State;
			// No field-change event is raised while calculated or old/new values are being filled.
			if ((newState < TDataSetState.dsCalcFields || newState > TDataSetState.dsNewValue) && newState != TDataSetState.dsInternalCalc)
			{
				DataEvent(TDataEvent.deFieldChange, slot.Field);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void SetFiltered(bool Value)
		{
			if (Filtered != Value)
			{
				if (Active)
				{
					CheckBrowseMode();
					DestroyLookupCursor();
					if (Value)
					{
						if (FilterGroup2 != TFilterGroup.fgUnassigned)
						{
							Recordset.Filter = OleVariantHelper.op_Implicit((int)Borland.Vcl.Units.ADODB.ParamDirectionValues[(int)FilterGroup2]);
						}
						else
						{
							ActivateTextFilter(Filter);
						}
					}
					else
					{
						DeactivateFilters();
					}
					base.SetFiltered(Value);
					First();
				}
				else
				{
					base.SetFiltered(Value);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void SetFilterOptions(TFilterOptions Value)
		{
			// Only an empty option set is accepted, and it is never stored.
			if (Value != 0)
			{
				Borland.Vcl.Units.Db.DatabaseError(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.ADOConst), Strings.ResourceStrings.ResolveString(640450)), null);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void SetFilterText([In] string Value)
		{
			if (Borland.Delphi.Units.System.CompareStrings(Filter, Value) != 0)
			{
				// Without parameters, MasterFields links through a filter, so a user text filter
				// is refused in that case.
				if (Parameters.Count == 0 && Borland.Delphi.Units.System.CompareStrings(Value, "") != 0 && Borland.Delphi.Units.System.CompareStrings(MasterFields, "") != 0)
				{
					Borland.Vcl.Units.Db.DatabaseError(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.ADOConst), Strings.ResourceStrings.ResolveString(640528)), this);
				}
				if (Active && Filtered)
				{
					CheckBrowseMode();
					if (Borland.Delphi.Units.System.CompareStrings(Value, "") != 0)
					{
						ActivateTextFilter(Value);
					}
					else
					{
						DeactivateFilters();
					}
					DestroyLookupCursor();
					First();
				}
				base.SetFilterText(Value);
				// Resetting the group makes SetFiltered apply the text filter instead of a filter
				// group.
				FilterGroup2 = TFilterGroup.fgUnassigned;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void SetParamsFromCursor()
		{
			if (MasterDataLink.DataSource != null)
			{
				int last = (MasterDataLink.Fields.Count - 1);
				for (int i = 0; i <= last; ++i)
				{
					TField masterField = MasterDataLink.Fields[i] as TField;
					Parameters.ParamByName(masterField.FieldName).Assign(MasterDataLink.Fields[i] as TField);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void SetRecNo(int Value)
		{
			if (RecNo != Value)
			{
				DoBeforeScroll();
				// The value is written straight to ADO's AbsolutePosition, and the record window
				// is then rebuilt around it.
				Recordset.AbsolutePosition = (uint)Value;
				Resync(TResyncMode.rmCenter);
				DoAfterScroll();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void UpdateIndexDefs()
		{
			bool expected = true;
			try
			{
				FieldDefs.Update();
				IndexDefs.Clear();
				TIndexDef indexDef;
				_Recordset schema;
				TOleVarData ordinal;
				switch (CommandType)
				{
					// Only table command types load indexes. For any other command type, IndexDefs
					// is left empty after Clear.
					case TCommandType.cmdTable: case TCommandType.cmdTableDirect:
					{
						if (Borland.Delphi.Units.System.CompareStrings(CommandText, "") != 0)
						{
							SetConnectionFlag(3, true);
							try
							{
								// Only the fifth restriction is set, to CommandText. The
								// unassigned ones match any value.
								object[] restrictions = new object[] { Borland.Vcl.Units.Variants.Unassigned(), Borland.Vcl.Units.Variants.Unassigned(), Borland.Vcl.Units.Variants.Unassigned(), Borland.Vcl.Units.Variants.Unassigned(), CommandText };
								schema = Command.ActiveConnection.OpenSchema(12u, Borland.Vcl.Units.Variants.VarArrayOf(restrictions), Borland.Vcl.Units.ADODB.EmptyParam);
								// The schema gives one row per index column. Rows with an ordinal
								// above 1 add their column to an index already created by its
								// ordinal-1 row, found by name, so those rows must come after it.
								while (schema.EOF == 0)
								{
									ordinal = schema.Fields[OleVariantHelper.op_Implicit(Strings.ResourceStrings.ResolveString(640604))].Value;
									if (ordinal.ulVal > 1U)
									{
										indexDef = IndexDefs.Find(Borland.Vcl.Units.ADODB.StringFromOleVariant(schema.Fields[OleVariantHelper.op_Implicit(Strings.ResourceStrings.ResolveString(640640))].Value));
										indexDef.Fields = Borland.Vcl.Units.SysUtils.Format(Strings.ResourceStrings.ResolveString(640664), new object[] { indexDef.Fields, schema.Fields[OleVariantHelper.op_Implicit(Strings.ResourceStrings.ResolveString(640678))].Value });
									}
									else
									{
										indexDef = IndexDefs.AddIndexDef();
										indexDef.Name = Borland.Vcl.Units.ADODB.StringFromOleVariant(schema.Fields[OleVariantHelper.op_Implicit(Strings.ResourceStrings.ResolveString(640704))].Value);
										indexDef.Fields = Borland.Vcl.Units.ADODB.StringFromOleVariant(schema.Fields[OleVariantHelper.op_Implicit(Strings.ResourceStrings.ResolveString(640728))].Value);
										if (Borland.Vcl.Units.ADODB.BoolFromOleVariant(schema.Fields[OleVariantHelper.op_Implicit(Strings.ResourceStrings.ResolveString(640754))].Value) == expected)
										{
											indexDef.Options = indexDef.Options | TIndexOptions.ixPrimary;
										}
										if (Borland.Vcl.Units.ADODB.BoolFromOleVariant(schema.Fields[OleVariantHelper.op_Implicit(Strings.ResourceStrings.ResolveString(640780))].Value) == expected)
										{
											indexDef.Options = indexDef.Options | TIndexOptions.ixUnique;
										}
										if (!Borland.Vcl.Units.ADODB.BoolFromOleVariant(schema.Fields[OleVariantHelper.op_Implicit(Strings.ResourceStrings.ResolveString(640796))].Value))
										{
											indexDef.Options = indexDef.Options | TIndexOptions.ixNonMaintained;
										}
									}
									schema.MoveNext();
								}
							}
							finally
							{
								// The connection flag is cleared in finally, so a failed schema
								// read does not leave it set.
								SetConnectionFlag(3, false);
							}
						}
						break;
					}
				}
			}
			catch (System.Exception e)
			{
				Borland.Delphi.Units.System.ExceptionObject = e;
				Borland.Delphi.Units.System.ExceptionObject = null;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void UpdateRecordSetPosition(System.IntPtr Buffer)
		{
			// Repositioning needs bookmarks and is skipped while calculated fields are being
			// filled.
			if (State != TDataSetState.dsCalcFields && BookmarkSize > 0)
			{
				if (Recordset.BOF != 0 || Recordset.EOF != 0 || !Borland.Vcl.Units.ADODB.MatchesBookmark(Recordset.Bookmark, Buffer))
				{
					// The master is repositioned before this dataset, so the detail link reads the
					// master's current row.
					if (MasterDataSet != null && MasterDataSet.Active)
					{
						MasterDataSet.UpdateRecordSetPosition(MasterDataSet.ActiveBuffer());
					}
					InternalSetToRecord(Buffer);
					CursorPosChanged();
				}
			}
		}

		protected internal TMasterDataLink MasterDataLink
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return masterLink;
			}
		}

		protected internal TADOCommand Command
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return CommandObject;
			}
		}

		protected internal string CommandText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return GetCommandText();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: System.Runtime.InteropServices.InAttribute()]
			set
			{
				SetCommandText(value);
			}
		}

		protected internal int CommandTimeout
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return GetCommandTimeout();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: System.Runtime.InteropServices.InAttribute()]
			set
			{
				SetCommandTimeout(value);
			}
		}

		protected internal TCommandType CommandType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return GetCommandType();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: System.Runtime.InteropServices.InAttribute()]
			set
			{
				SetCommandType(value);
			}
		}

		protected internal TDataSource DataSource
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return GetDataSource();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: System.Runtime.InteropServices.InAttribute()]
			set
			{
				SetDataSource(value);
			}
		}

		protected internal Borland.Vcl.TFieldDefs FieldDefs
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.FieldDefs;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				base.FieldDefs = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal bool stored_FieldDefs()
		{
			return FieldDefsStored;
		}

		protected internal TIndexDefs IndexDefs
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return IndexDefsStore;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				IndexDefsStore = value;
			}
		}

		protected internal string IndexFieldNames
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return GetIndexFieldNames();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: System.Runtime.InteropServices.InAttribute()]
			set
			{
				SetIndexFieldNames(value);
			}
		}

		protected internal string MasterFields
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return GetMasterFieldNames();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: System.Runtime.InteropServices.InAttribute()]
			set
			{
				SetMasterFieldNames(value);
			}
		}

		#endregion
	}
	#endregion
}
