using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

namespace Borland.Vcl
{
	[TUnitName("Borland.Vcl.Db")]
	[RootDesignerSerializer("", "", false)]
	public partial class TField : Component, IDisposable, IVclComponent, IPersistentComponent
	{
		internal TAutoRefreshFlag AutoRefreshMode;
		internal TDataSet OwnerDataSet;
		internal string FieldNameStore;
		internal TFields OwnerFields;
		internal TFieldType DataTypeValue;
		internal bool ReadOnlyFlag;
		internal TFieldKind FieldKindValue;
		internal TAlignment AlignmentValue;
		internal bool VisibleFlag;
		internal bool RequiredFlag;
		internal bool IsValidating;
		internal int SizeValue;
		internal int OffsetValue;
		internal int BaseFieldNo;
		internal int DisplayWidthValue;
		internal String DisplayLabelValue;
		internal String EditMaskValue;
		internal IntPtr ValueBuffer;
		internal TDataSet LookupSourceDataSet;
		internal String KeyFieldsValue;
		internal String LookupKeyFieldNames;
		internal String LookupResultFieldName;
		internal bool LookupCacheEnabled;
		internal TLookupList LookupListCache;
		internal String AttributeSetValue;
		internal String CustomConstraintValue;
		internal String ImportedConstraintValue;
		internal String ConstraintErrorText;
		internal String DefaultExpressionValue;
		internal String OriginValue;
		internal TProviderFlags ProviderFlagsValue;
		internal TObjectField ParentFieldValue;
		internal byte[] ValidCharSet;
		internal TFieldNotifyEvent ChangeHandler;
		internal TFieldNotifyEvent ValidateHandler;
		internal TFieldGetTextEvent GetTextHandler;
		internal TFieldSetTextEvent SetTextHandler;
		protected internal bool Disposed_;
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void RefreshLookupValue()
		{
			// With the cache enabled, the value comes from the list built by RefreshLookupList.
			// Otherwise it is looked up live, which needs an assigned and active lookup data set.
			// When neither holds, Value is left unchanged.
			if (LookupCacheEnabled)
			{
				Value = LookupList.ValueOfKey(OwnerDataSet.get_FieldValues(KeyFieldsValue));
			}
			else
			{
				if (LookupSourceDataSet != null && LookupSourceDataSet.Active)
				{
					Value = LookupSourceDataSet.Lookup(LookupKeyFieldNames, OwnerDataSet.get_FieldValues(KeyFieldsValue), LookupResultFieldName);
				}
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool IsCalculatedKind()
		{
			return FieldKindValue == TFieldKind.fkCalculated;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal string GetDisplayLabel()
		{
			return ResolveDisplayName();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal string ResolveDisplayName()
		{
			string result;
			if (Borland.Delphi.Units.System.CompareStrings(DisplayLabelValue, "") != 0)
			{
				result = DisplayLabelValue;
			}
			else
			{
				result = FieldNameStore;
			}
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal string GetDisplayTextInternal()
		{
			// A GetText handler replaces the default formatting completely. The DisplayText flag
			// is true here and false in GetTextValue.
			string Text = "";
			if (GetTextHandler != null)
			{
				GetTextHandler(this, ref Text, true);
			}
			else
			{
				GetText(ref Text, true);
			}
			return Text;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal int GetDisplayWidthValue()
		{
			int result;
			// Zero or a negative value means unset, and the class default width is used instead.
			// It is 10 in this base class.
			if (DisplayWidthValue > 0)
			{
				result = DisplayWidthValue;
			}
			else
			{
				result = GetDefaultWidth();
			}
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal string GetTextValue()
		{
			string Text = "";
			if (GetTextHandler != null)
			{
				GetTextHandler(this, ref Text, false);
			}
			else
			{
				GetText(ref Text, false);
			}
			return Text;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal string GetFullFieldName()
		{
			string result;
			// A top-level field, or one with no data set, uses its plain name. A nested field gets
			// its full name from the data set.
			if (ParentFieldValue == null || DataSet == null)
			{
				result = FieldName;
			}
			else
			{
				result = DataSet.GetFieldFullName(this);
			}
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal int GetFieldIndex()
		{
			int result;
			// Index is the position within the parent object field, or within the data set's
			// store. Without either it is -1.
			if (ParentFieldValue != null)
			{
				result = ParentFieldValue.Fields.IndexOf(this);
			}
			else
			{
				if (OwnerDataSet != null)
				{
					result = DataSet.fieldStore.IndexOf(this);
				}
				else
				{
					result = -1;
				}
			}
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool ComputeIsIndexField()
		{
			bool result;
			// Nested fields are never index fields.
			if (OwnerDataSet != null && ParentFieldValue == null)
			{
				result = DataSet.GetIsIndexField(this);
			}
			else
			{
				result = false;
			}
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool IsLookupKind()
		{
			return FieldKindValue == TFieldKind.fkLookup;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal TLookupList EnsureLookupList()
		{
			// The list is created on first use and lives until Dispose.
			if (LookupListCache == null)
			{
				LookupListCache = new TLookupList();
			}
			return LookupListCache;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: Variant]
		internal object GetCurrentStateValue()
		{
			// CurValue, NewValue and OldValue all go through the owning data set, which must be
			// assigned.
			return DataSet.GetStateFieldValue(TDataSetState.dsCurValue, this);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: Variant]
		internal object GetNewStateValue()
		{
			return DataSet.GetStateFieldValue(TDataSetState.dsNewValue, this);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: Variant]
		internal object GetOldStateValue()
		{
			return DataSet.GetStateFieldValue(TDataSetState.dsOldValue, this);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool HasDisplayLabel()
		{
			return Borland.Delphi.Units.System.CompareStrings(DisplayLabelValue, "") != 0;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool HasDisplayWidth()
		{
			// Only a positive width is streamed, which matches the unset rule in
			// GetDisplayWidthValue.
			return DisplayWidthValue > 0;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void ReadAttributeSet(TReader Reader)
		{
			AttributeSetValue = Reader.ReadString();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void ReadCalculated(TReader Reader)
		{
			// A stored false leaves the kind unchanged, so only a true flag needs to be read back.
			if (Reader.ReadBoolean())
			{
				FieldKindValue = TFieldKind.fkCalculated;
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void ReadLookup(TReader Reader)
		{
			if (Reader.ReadBoolean())
			{
				FieldKindValue = TFieldKind.fkLookup;
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetAlignmentValue(TAlignment Value)
		{
			// The data set is notified only on an actual change. Alignment and edit mask report no
			// layout effect, while label, width, visibility and read-only report one.
			if (AlignmentValue != Value)
			{
				AlignmentValue = Value;
				PropertyChanged(false);
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetCalculatedFlag(bool Value)
		{
			// Setting false changes the kind back to data only when it is currently calculated.
			// Lookup uses the same rule in SetLookupFlag.
			if (Value)
			{
				FieldKind = TFieldKind.fkCalculated;
			}
			else
			{
				if (FieldKind == TFieldKind.fkCalculated)
				{
					FieldKind = TFieldKind.fkData;
				}
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetDisplayLabelValue(String Value)
		{
			// A label equal to the field name is stored as empty. DisplayLabel then keeps
			// following FieldName after a rename, and stored_DisplayLabel stays false, so the
			// label is not streamed.
			if (Borland.Delphi.Units.System.CompareStrings(Value, FieldNameStore) == 0)
			{
				Value = "";
			}
			if (Borland.Delphi.Units.System.CompareStrings(DisplayLabelValue, Value) != 0)
			{
				DisplayLabelValue = Value;
				PropertyChanged(true);
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetDisplayWidthValue(int Value)
		{
			if (DisplayWidthValue != Value)
			{
				DisplayWidthValue = Value;
				PropertyChanged(true);
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetEditMaskValue([TEditMask] String Value)
		{
			// The edit mask always notifies, even when the value did not change.
			EditMaskValue = Value;
			PropertyChanged(false);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetTextValue(String Value)
		{
			// A SetText handler replaces the default conversion. When it is set, SetAsString is
			// not called.
			if (SetTextHandler != null)
			{
				SetTextHandler(this, Value);
			}
			else
			{
				SetText(Value);
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetFieldNameValue(String Value)
		{
			CheckInactive();
			if (OwnerDataSet != null)
			{
				bool B;
				{
					String S = FieldNameStore;
					B = Borland.Vcl.Units.SysUtils.CompareText(Value, S) == 0;
				}
				if (!B)
				{
					OwnerFields.CheckFieldName(Value);
				}
			}
			FieldNameStore = Value;
			// A display label that now equals the name is cleared for the same reason as in
			// SetDisplayLabelValue.
			if (Borland.Delphi.Units.System.CompareStrings(DisplayLabelValue, Value) == 0)
			{
				DisplayLabelValue = "";
			}
			if (OwnerDataSet != null)
			{
				// The field store is told about the rename only while the field belongs to a data
				// set.
				OwnerDataSet.fieldStore.Changed();
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetIndexValue(int Value)
		{
			if (OwnerFields != null)
			{
				OwnerFields.SetFieldIndex(this, Value);
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetLookupFlag(bool Value)
		{
			if (Value)
			{
				FieldKind = TFieldKind.fkLookup;
			}
			else
			{
				if (FieldKind == TFieldKind.fkLookup)
				{
					FieldKind = TFieldKind.fkData;
				}
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetLookupDataSet(TDataSet Value)
		{
			// Lookup settings, key fields, cache flag, size and auto-generate mode can be changed
			// only while the owning data set is inactive.
			CheckInactive();
			// A field cannot look up values in its own data set. Null is allowed, to detach the
			// lookup source.
			if (Value != null && object.Equals(Value, OwnerDataSet))
			{
				Borland.Vcl.Units.Db.DatabaseError(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.DBConsts), Strings.ResourceStrings.ResolveString(15386)), this);
			}
			LookupSourceDataSet = Value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetLookupKeyFields(String Value)
		{
			CheckInactive();
			LookupKeyFieldNames = Value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetLookupResultField(String Value)
		{
			CheckInactive();
			LookupResultFieldName = Value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetKeyFields(String Value)
		{
			CheckInactive();
			KeyFieldsValue = Value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetLookupCache(bool Value)
		{
			CheckInactive();
			LookupCacheEnabled = Value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetNewStateValue([Variant] object Value)
		{
			DataSet.SetStateFieldValue(TDataSetState.dsNewValue, this, Value);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetReadOnlyFlag(bool Value)
		{
			if (ReadOnlyFlag != Value)
			{
				ReadOnlyFlag = Value;
				PropertyChanged(true);
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetVisibleFlag(bool Value)
		{
			if (VisibleFlag != Value)
			{
				VisibleFlag = Value;
				PropertyChanged(true);
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void BindLookupFields(bool AImport)
		{
			// Precedence matters here. The && group applies only when AImport is true, but an
			// empty KeyFields raises in both modes. Lookup source, key names and result name are
			// required only when importing.
			if (AImport && (LookupSourceDataSet == null || Borland.Delphi.Units.System.CompareStrings(LookupKeyFieldNames, "") == 0 || Borland.Delphi.Units.System.CompareStrings(LookupResultFieldName, "") == 0) || Borland.Delphi.Units.System.CompareStrings(KeyFieldsValue, "") == 0)
			{
				Borland.Vcl.Units.Db.DatabaseErrorFmt(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.DBConsts), Strings.ResourceStrings.ResolveString(15466)), new object[] { DisplayName }, null);
			}
			// Key field names must exist in this field's own collection in both modes.
			OwnerFields.CheckFieldNames(KeyFieldsValue);
			if (AImport)
			{
				// Opens the lookup data set so its field names can be checked. The result field is
				// looked up only for the check, and its return value is discarded.
				LookupSourceDataSet.Open();
				LookupSourceDataSet.fieldStore.CheckFieldNames(LookupKeyFieldNames);
				LookupSourceDataSet.FieldByName(LookupResultFieldName);
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void WriteAttributeSet(TWriter Writer)
		{
			Writer.WriteString(AttributeSetValue);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void WriteCalculated(TWriter Writer)
		{
			// These properties are written only when ShouldStoreCalculated or ShouldStoreLookup
			// returned true. The written value is a constant true.
			Writer.WriteBoolean(true);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void WriteLookup(TWriter Writer)
		{
			Writer.WriteBoolean(true);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual EDatabaseError AccessError(String TypeName)
		{
			// The error text carries the field's display name and the name of the requested type.
			return new EDatabaseError(Borland.Vcl.Units.SysUtils.Format(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.DBConsts), Strings.ResourceStrings.ResolveString(15544)), new object[] { DisplayName, TypeName }));
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal bool GetIsManaged()
		{
			bool result;
			if (OwnerDataSet == null)
			{
				result = false;
			}
			else
			{
				result = OwnerDataSet.IsManaged;
			}
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void Bind(bool Binding)
		{
			// Binding matters only for lookup fields and only when binding. A cached lookup loads
			// its whole list here, while an uncached one only has its settings checked.
			if (FieldKindValue == TFieldKind.fkLookup)
			{
				if (Binding)
				{
					if (LookupCacheEnabled)
					{
						RefreshLookupList();
					}
					else
					{
						BindLookupFields(true);
					}
				}
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void CheckInactive()
		{
			if (OwnerDataSet != null)
			{
				OwnerDataSet.CheckInactive();
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void Change()
		{
			if (ChangeHandler != null)
			{
				ChangeHandler(this);
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void DataChanged()
		{
			// The owning data set must be assigned, because there is no null check.
			OwnerDataSet.DataEvent(TDataEvent.deFieldChange, this);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void DefineProperties(TFiler Filer)
		{
			// Registers three extra streamed properties. Each one is written only when it differs
			// from the ancestor, or, without an ancestor, when it differs from the default.
			Filers.FilerHolder Holder = default(Filers.FilerHolder);
			Holder.Filer = Filer;
			Holder.Filer.DefineProperty(Strings.ResourceStrings.ResolveString(15624), new TReaderProc(ReadAttributeSet), new TWriterProc(WriteAttributeSet), ShouldStoreAttributeSet(this, ref Holder));
			Holder.Filer.DefineProperty(Strings.ResourceStrings.ResolveString(15652), new TReaderProc(ReadCalculated), new TWriterProc(WriteCalculated), ShouldStoreCalculated(this, ref Holder));
			Holder.Filer.DefineProperty(Strings.ResourceStrings.ResolveString(15676), new TReaderProc(ReadLookup), new TWriterProc(WriteLookup), ShouldStoreLookup(this, ref Holder));
		}
		void IPersistentComponent.DefineProperties(TFiler Filer)
		{
			this.DefineProperties(Filer);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void FreeBuffers()
		{
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual TBcd GetAsBCD()
		{
			// Goes through Currency and normalizes. A subclass that overrides only GetAsFloat
			// therefore also answers AsCurrency and AsBCD. The AsBCD getter normalizes a second
			// time.
			TBcd U = default(TBcd);
			U.__Initialize__();
			U = (TBcd)GetAsCurrency();
			U.Normalize();
			return U;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual bool GetAsBoolean()
		{
			throw AccessError(Strings.ResourceStrings.ResolveString(15692));
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual byte[] GetAsByteArray()
		{
			byte[] Result = default(byte[]);
			// The buffer is sized to DataSize and freed in finally. A null field gives an empty
			// array, never null.
			IntPtr Buffer = Marshal.AllocHGlobal(DataSize);
			try
			{
				// The false argument requests the non-native format.
				if (!GetData(Buffer, false))
				{
					Result = new byte[0];
				}
				else
				{
					Result = new byte[DataSize];
					Marshal.Copy(Buffer, Result, 0, DataSize);
				}
			}
			finally
			{
				Marshal.FreeHGlobal(Buffer);
			}
			return Result;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual Borland.Delphi.Currency GetAsCurrency()
		{
			// Currency reads and writes fall back to float, so a field without float support
			// raises the float access error here.
			return (Borland.Delphi.Currency)GetAsFloat();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual TDateTime GetAsDateTime()
		{
			throw AccessError(Strings.ResourceStrings.ResolveString(15710));
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual double GetAsFloat()
		{
			throw AccessError(Strings.ResourceStrings.ResolveString(15730));
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual int GetAsInteger()
		{
			throw AccessError(Strings.ResourceStrings.ResolveString(15744));
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual TSQLTimeStamp GetAsSqlTimeStamp()
		{
			throw AccessError(Strings.ResourceStrings.ResolveString(15762));
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual String GetAsString()
		{
			// The base class has no typed value, so its string form is the class description.
			return GetClassDesc();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: Variant]
		protected internal virtual object GetAsVariant()
		{
			throw AccessError(Strings.ResourceStrings.ResolveString(15790));
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual bool GetCanModify()
		{
			bool result;
			// Fields with FieldNo 0 or below are never modifiable. In set-key state, only index
			// fields can be edited, regardless of ReadOnly. Otherwise the field must not be
			// read-only and the data set must allow changes.
			if (FieldNo > 0)
			{
				if (DataSet.State != TDataSetState.dsSetKey)
				{
					int V;
					if (ReadOnly || !DataSet.CanModify)
					{
						V = 0;
					}
					else
					{
						V = 1;
					}
					result = V != 0;
				}
				else
				{
					result = IsIndexField;
				}
			}
			else
			{
				result = false;
			}
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual String GetClassDesc()
		{
			int I, N;
			String Temp = default(String);
			byte[] Buffer = new byte[64];
			string result;
			{
				byte[] V = new byte[256];
				Borland.Delphi.Units.System.AssignStringToShortString(ref V, 255, ClassName((object)Borland.Delphi.Units.System.GetObjectClassInfo(this) as TField.FieldClassType));
				Borland.Delphi.Units.System.AssignShortString(ref Buffer, V, 63);
			}
			I = 1;
			// Buffer holds a length-prefixed string. Byte 0 is the length (N) and the characters
			// sit at 1..N. The class name is cut to 63 characters by the call above.
			N = Buffer[0];
			if (Buffer[1] == 84)
			{
				I = 2;
			}
			byte[] TypeName;
			// The suffix test runs only when at least five characters remain after the skipped
			// prefix. It compares the last five characters, positions N-4..N. For N = 12 that is
			// 8..12, and a match shortens N to 7.
			if (N - I >= 5)
			{
				TypeName = new byte[64];
				Borland.Delphi.Units.System.CopyShortStringPart(ref TypeName, 64, Buffer, N - 4 - 0, 5);
				if (Borland.Vcl.Units.SysUtils.CompareText(Borland.Delphi.Units.System.ShortStringToString(TypeName), Strings.ResourceStrings.ResolveString(15808)) == 0)
				{
					N -= 5;
				}
			}
			{
				object[] RP_07 = new object[] {null};
				object[] tmp = RP_07;
				int tmp2 = 0;
				byte[] tmp3 = new byte[64];
				Borland.Delphi.Units.System.CopyShortStringPart(ref tmp3, 64, Buffer, I - 0, N + 1 - I);
				tmp[tmp2] = tmp3;
				Borland.Vcl.Units.SysUtils.FmtStr(ref Temp, Strings.ResourceStrings.ResolveString(15822), RP_07);
			}
			// The formatted description is upper-cased only when the field holds a value. For a
			// null field the mixed-case text is returned as formatted.
			if (!IsNull)
			{
				if (Borland.Delphi.Units.System.CompareStrings(Temp, null) != 0)
				{
					result = Temp.ToUpper();
				}
				else
				{
					result = "";
				}
				Temp = result;
			}
			return Temp;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual int GetDataSize()
		{
			return 0;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void CopyData(IntPtr Source, IntPtr Dest)
		{
			int tmp = 0;
			int I;
			// Copies exactly DataSize bytes, one at a time. With DataSize 0, tmp2 is -1 and
			// nothing is copied.
			int tmp2 = DataSize - 1;
			I = tmp;
			if (tmp2 >= I)
			{
				tmp2 += 1;
				do
				{
					Marshal.WriteByte(Dest, I, Marshal.ReadByte(Source, I));
					I += 1;
				} while (I != tmp2);
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual int GetDefaultWidth()
		{
			return 10;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual int GetFieldNo()
		{
			// The number starts at BaseFieldNo and is adjusted only for data fields nested in an
			// object field whose class is not a blob class. A nested field with its own positive
			// Offset adds that Offset. Otherwise the walk goes up the parents to the first one
			// with a positive Offset and adds Offset * (Size + 1). For example, BaseFieldNo 3
			// under a parent with Offset 2 and Size 4 gives 3 + 2 * 5 = 13.
			int result;
			TObjectField ParentField;
			result = BaseFieldNo;
			if (ParentFieldValue == null || (((object)Borland.Delphi.Units.System.GetObjectClassInfo(this) as TField.FieldClassType).IsBlob()) || FieldKind != TFieldKind.fkData)
			{
			}
			else
			{
				if (Offset > 0)
				{
					result += Offset;
				}
				else
				{
					ParentField = ParentFieldValue;
					if (ParentField != null)
					{
						do
						{
							if (ParentField.Offset > 0)
							{
								// Only the nearest ancestor with a positive Offset counts. The
								// break stops higher ancestors from adding their own offsets.
								result += ParentField.Offset * (ParentField.Size + 1);
								break;
							}
							ParentField = ParentField.ParentField;
						} while (ParentField != null);
					}
				}
			}
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual bool GetHasConstraints()
		{
			int V;
			// The field counts as constrained if any of the custom constraint, imported constraint
			// or default expression is non-empty.
			if (Borland.Delphi.Units.System.CompareStrings(CustomConstraint, "") == 0 && Borland.Delphi.Units.System.CompareStrings(ImportedConstraint, "") == 0 && Borland.Delphi.Units.System.CompareStrings(DefaultExpression, "") == 0)
			{
				V = 0;
			}
			else
			{
				V = 1;
			}
			return V != 0;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual bool GetIsNull()
		{
			// A zero buffer only asks whether a value exists.
			return !GetData(System.IntPtr.Zero, true);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual int GetSize()
		{
			return SizeValue;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void GetText(ref String Text, bool DisplayText)
		{
			// The base text for both display and edit use is AsString. Subclasses can tell the two
			// apart through DisplayText.
			Text = GetAsString();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void Notification(Component AComponent, TOperation Operation)
		{
			TComponentHelper.Notification(this, AComponent, Operation);
			// Clears the lookup reference when the lookup data set is removed, so the field keeps
			// no link to a disposed component.
			if (Operation == TOperation.opRemove && object.Equals(AComponent, LookupSourceDataSet))
			{
				LookupSourceDataSet = null;
			}
		}
		void IVclComponent.Notification(Component AComponent, TOperation Operation)
		{
			this.Notification(AComponent, Operation);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void PropertyChanged(bool LayoutAffected)
		{
			// Notification happens only while the data set is active. LayoutAffected chooses entry
			// 1 of DataEventHandlers over entry 0, and 0 is passed as the event info.
			if (OwnerDataSet != null && OwnerDataSet.Active)
			{
				OwnerDataSet.DataEvent(Borland.Vcl.Units.Db.DataEventHandlers[LayoutAffected ? 1 : 0], 0);
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void ReadState(TReader Reader)
		{
			TComponentHelper.ReadState(this, Reader);
			// Placement comes from the reader's parent: under an object field it becomes a nested
			// field, and under a data set it becomes a top-level field.
			if (Reader.Parent is TObjectField)
			{
				ParentField = (object)Reader.Parent as TObjectField;
			}
			else if (Reader.Parent is TDataSet)
			{
				DataSet = (object)Reader.Parent as TDataSet;
			}
		}
		void IVclComponent.ReadState(TReader Reader)
		{
			this.ReadState(Reader);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void SetAsBCD(TBcd Value)
		{
			// BCD writes go through Currency and so depend on SetAsCurrency or SetAsFloat.
			SetAsCurrency((Borland.Delphi.Currency)Value);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void SetAsBoolean(bool Value)
		{
			throw AccessError(Strings.ResourceStrings.ResolveString(15834));
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void SetAsByteArray(byte[] Value)
		{
			int Len;
			IntPtr Buffer;
			// A null array counts as length 0. Anything longer than DataSize raises a database
			// error naming the field.
			if (Value == null)
			{
				Len = 0;
			}
			else
			{
				Len = Value.Length;
			}
			if (Len > DataSize)
			{
				Borland.Vcl.Units.Db.DatabaseErrorFmt(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.DBConsts), Strings.ResourceStrings.ResolveString(15852)), new object[] { DisplayName }, null);
			}
			// A managed data set takes the array itself. Otherwise the bytes are copied into an
			// unmanaged buffer of DataSize bytes, which is freed in finally once SetData returns.
			if (DataSet.IsManaged)
			{
				SetData(Value, true);
			}
			else
			{
				Buffer = Marshal.AllocHGlobal(DataSize);
				try
				{
					Marshal.Copy(new byte[DataSize], 0, Buffer, DataSize);
					if (Value != null)
					{
						Marshal.Copy(Value, 0, Buffer, Value.Length);
					}
					SetData(Buffer, false);
				}
				finally
				{
					Marshal.FreeHGlobal(Buffer);
				}
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void SetAsCurrency(Borland.Delphi.Currency Value)
		{
			SetAsFloat((double)Value);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void SetAsDateTime(TDateTime Value)
		{
			throw AccessError(Strings.ResourceStrings.ResolveString(15938));
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void SetAsFloat(double Value)
		{
			throw AccessError(Strings.ResourceStrings.ResolveString(15958));
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void SetAsInteger(int Value)
		{
			throw AccessError(Strings.ResourceStrings.ResolveString(15972));
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void SetAsSQLTimeStamp(TSQLTimeStamp Value)
		{
			throw AccessError(Strings.ResourceStrings.ResolveString(15990));
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void SetAsString(String Value)
		{
			throw AccessError(Strings.ResourceStrings.ResolveString(16018));
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void SetAsVariant([Variant] object Value)
		{
			// A null variant clears the field and never reaches SetVarValue. A variant conversion
			// error is replaced by a database error naming the field. ExceptionObject is set only
			// while that error is raised.
			if (Borland.Vcl.Units.Variants.VarIsNull(Value))
			{
				Clear();
			}
			else
			{
				try
				{
					SetVarValue(Value);
				}
				catch (EVariantError E)
				{
					Borland.Delphi.Units.System.ExceptionObject = E;
					Borland.Vcl.Units.Db.DatabaseErrorFmt(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.DBConsts), Strings.ResourceStrings.ResolveString(16034)), new object[] { DisplayName }, null);
					Borland.Delphi.Units.System.ExceptionObject = null;
				}
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void SetDataSet(TDataSet ADataSet)
		{
			// Both the old and the new data set must be inactive, and the name must be unique in
			// the target store before anything is detached. A failed check therefore leaves the
			// field where it was.
			if (ADataSet != OwnerDataSet)
			{
				if (OwnerDataSet != null)
				{
					OwnerDataSet.CheckInactive();
				}
				if (ADataSet != null)
				{
					ADataSet.CheckInactive();
					// Aggregate fields live in a separate store from ordinary fields. Both the
					// name check and the membership change must use the store that matches the
					// kind.
					if (FieldKind == TFieldKind.fkAggregate)
					{
						ADataSet.aggregateFieldStore.CheckFieldName(FieldNameStore);
					}
					else
					{
						ADataSet.fieldStore.CheckFieldName(FieldNameStore);
					}
				}
				// A parent object field belonging to another data set is dropped. Otherwise the
				// field leaves the old data set's store. A field that stays nested is not added to
				// the new top-level store.
				if (ParentFieldValue != null && (ParentFieldValue.DataSet != ADataSet))
				{
					ParentFieldValue.activeFields.Remove(this);
					ParentFieldValue = null;
				}
				else if (OwnerDataSet != null)
				{
					if (FieldKind == TFieldKind.fkAggregate)
					{
						OwnerDataSet.aggregateFieldStore.Remove(this);
					}
					else
					{
						OwnerDataSet.fieldStore.Remove(this);
					}
				}
				if (ADataSet != null && ParentFieldValue == null)
				{
					if (FieldKind == TFieldKind.fkAggregate)
					{
						ADataSet.aggregateFieldStore.Add(this);
					}
					else
					{
						ADataSet.fieldStore.Add(this);
					}
				}
				OwnerDataSet = ADataSet;
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void SetDataType(TFieldType Value)
		{
			DataTypeValue = Value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void SetFieldKind(TFieldKind Value)
		{
			if (FieldKindValue != Value)
			{
				if (OwnerFields != null)
				{
					// The collection may reject the new kind for this field before anything is
					// changed.
					OwnerFields.CheckFieldKind(Value, this);
				}
				// With a data set designer present, the kind is changed between BeginDesign and
				// EndDesign, and the inactive check is skipped. Without one, the data set must be
				// inactive. The EndDesign call in finally runs even if the assignment throws.
				if (DataSet != null && DataSet.dataSetDesigner != null)
				{
					TDataSetDesigner D = DataSet.Designer;
					D.BeginDesign();
					try
					{
						FieldKindValue = Value;
					}
					finally
					{
						D.EndDesign();
					}
				}
				else
				{
					CheckInactive();
					FieldKindValue = Value;
				}
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void SetParentField(TObjectField AField)
		{
			if (AField != ParentFieldValue)
			{
				if (OwnerDataSet != null)
				{
					OwnerDataSet.CheckInactive();
				}
				if (AField != null)
				{
					if (AField.DataSet != null)
					{
						AField.DataSet.CheckInactive();
					}
					// A nested field joins the parent's Fields and leaves its data set's top-level
					// store, and it takes on the parent's data set. Setting null instead returns
					// it to the top-level store of the data set it already has.
					AField.Fields.CheckFieldName(FieldNameStore);
					AField.Fields.Add(this);
					if (OwnerDataSet != null)
					{
						OwnerDataSet.fieldStore.Remove(this);
					}
					OwnerDataSet = AField.DataSet;
				}
				else
				{
					if (OwnerDataSet != null)
					{
						OwnerDataSet.fieldStore.Add(this);
					}
				}
				// The old parent is detached only after the new placement succeeded, so a failed
				// name check leaves the field in its old parent.
				if (ParentFieldValue != null)
				{
					ParentFieldValue.Fields.Remove(this);
				}
				ParentFieldValue = AField;
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void SetSize(int Value)
		{
			// The class decides which sizes are allowed. In the base class any non-zero size is
			// rejected unless the class is a blob class.
			CheckInactive();
			((object)Borland.Delphi.Units.System.GetObjectClassInfo(this) as TField.FieldClassType).CheckTypeSize(Value);
			SizeValue = Value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void SetText(String Value)
		{
			SetAsString(Value);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void SetVarValue([Variant] object Value)
		{
			throw AccessError(Strings.ResourceStrings.ResolveString(16112));
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void SetAutoGenerateValue(TAutoRefreshFlag Value)
		{
			CheckInactive();
			AutoRefreshMode = Value;
		}
		protected internal bool IsManaged
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return GetIsManaged();
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				// The owning data set is closed before the field leaves its collection, because
				// removing a field from an open data set would change its layout while records are
				// live. Disposed_ makes any later call do nothing.
				if (OwnerDataSet != null)
				{
					OwnerDataSet.Close();
					if (OwnerFields != null)
					{
						OwnerFields.Remove(this);
					}
				}
				{
					// The lookup cache is released and the field is set to null.
					object TempObject = LookupListCache;
					Borland.Vcl.Units.SysUtils.FreeAndNil(ref TempObject);
					LookupListCache = TempObject as TLookupList;
				}
				base.Dispose();
				Disposed_ = true;
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void Assign(System.MarshalByRefObject Source)
		{
			// A null source clears the value. Another TField supplies only its value, not its
			// settings. Other sources go to the generic persistent assignment.
			if (Source == null)
			{
				Clear();
			}
			else if (Source is TField)
			{
				Value = (Source as TField).Value;
			}
			else
			{
				TPersistentHelper.Assign(this, Source);
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AssignValue([Variant] object Value)
		{
			// Values are sent to the typed setter that matches their variant type code. Codes 0
			// and 1 clear the field. Codes that break out of the switch, and codes not listed,
			// fall through to the array, SQL timestamp and FMTBcd checks below. Anything left
			// raises a database error naming the field.
			switch (Borland.Vcl.Units.Variants.VarType(Value))
			{
				case 0:
				case 1:
				{
					Clear();
					return;
				}
				case 2:
				case 3:
				case 16:
				case 17:
				case 18:
				case 19:
				case 20:
				case 21:
				{
					AsInteger = VariantHelper.op_Implicit(Value);
					return;
				}
				case 4:
				case 5:
				{
					AsFloat = VariantHelper.op_Implicit(Value);
					return;
				}
				case 6:
				{
					AsCurrency = VariantHelper.op_Implicit(Value);
					return;
				}
				case 7:
				case 23:
				{
					AsDateTime = VariantHelper.op_Implicit(Value);
					return;
				}
				case 8:
				case 22:
				{
					AsString = VariantHelper.op_Implicit(Value);
					return;
				}
				case 9:
				case 10:
				{
					break;
				}
				case 11:
				{
					AsBoolean = VariantHelper.op_Implicit(Value);
					return;
				}
				case 12:
				{
					AsVariant = Value;
					return;
				}
				case 13:
				{
					break;
				}
				case 14:
				{
					AsBCD = TBcd.op_Implicit(Value);
					return;
				}
				case 15:
				{
					break;
				}
			}
			if (Borland.Vcl.Units.Variants.VarIsArray(Value))
			{
				AsVariant = Value;
			}
			else if (Borland.Vcl.Units.Variants.VarType(Value) == Borland.Vcl.Units.SqlTimSt.VarSQLTimeStamp())
			{
				AsDateTime = VariantHelper.op_Implicit(Value);
			}
			else if (Borland.Vcl.Units.Variants.VarType(Value) == Borland.Vcl.Units.FMTBcd.VarFMTBcd())
			{
				AsBCD = TBcd.op_Implicit(Value);
			}
			else
			{
				Borland.Vcl.Units.Db.DatabaseErrorFmt(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.DBConsts), Strings.ResourceStrings.ResolveString(16130)), new object[] { DisplayName }, null);
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void Clear()
		{
			TFieldKind EL_5 = FieldKind;

			// Only data and internally calculated fields hold a stored value. For other kinds
			// Clear does nothing.
			if (EL_5 == TFieldKind.fkData || EL_5 == TFieldKind.fkInternalCalc)
			{
				SetData(System.IntPtr.Zero, true);
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void FocusControl()
		{
			// Sent only when an active data set can pass the focus request to its controls.
			if (OwnerDataSet != null && OwnerDataSet.Active)
			{
				TField Field = this;
				OwnerDataSet.DataEvent(TDataEvent.deFocusControl, Field);
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool GetData(IntPtr Buffer, [DefaultParameterValue(true)] bool NativeFormat)
		{
			bool result;
			// Raises a database error naming the field when it has no data set to read from or
			// write to. The same rule applies to the other GetData and SetData overloads.
			if (OwnerDataSet == null)
			{
				Borland.Vcl.Units.Db.DatabaseErrorFmt(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.DBConsts), Strings.ResourceStrings.ResolveString(16208)), new object[] { DisplayName }, null);
			}
			// While an OnValidate handler runs, the value being validated has not reached the data
			// set yet. Reads are answered from the pending ValueBuffer instead. A zero ValueBuffer
			// reads as null.
			if (IsValidating)
			{
				result = ValueBuffer != System.IntPtr.Zero;
				// A zero Buffer asks only whether a value is present, which is how GetIsNull
				// probes the field without copying any bytes.
				if (result && Buffer != System.IntPtr.Zero)
				{
					CopyData(ValueBuffer, Buffer);
				}
			}
			else
			{
				result = OwnerDataSet.GetFieldData(this, Buffer, NativeFormat);
			}
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool GetData([Variant] out object Buffer, [DefaultParameterValue(true)] bool NativeFormat)
		{
			bool result = false;
			Buffer = null;
			if (OwnerDataSet == null)
			{
				Borland.Vcl.Units.Db.DatabaseErrorFmt(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.DBConsts), Strings.ResourceStrings.ResolveString(16284)), new object[] { DisplayName }, null);
			}
			// The pending value during validation exists only as a raw buffer, so the object
			// overload cannot serve it and raises a database error instead.
			if (IsValidating)
			{
				Borland.Vcl.Units.Db.DatabaseError(Strings.ResourceStrings.ResolveString(16360), null);
			}
			else
			{
				result = OwnerDataSet.GetFieldData(this, out Buffer, NativeFormat);
			}
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual Component GetParentComponent()
		{
			Component result;
			if (ParentField != null)
			{
				result = ParentField;
			}
			else
			{
				result = DataSet;
			}
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool HasParent()
		{
			return true;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void RefreshLookupList()
		{
			if (LookupSourceDataSet != null)
			{
				TDataSet LookupDataSet;
				// The lookup data set's active state is recorded before BindLookupFields opens it.
				// The outer finally puts it back, so a data set that was closed is closed again
				// even if filling fails.
				bool WasActive = LookupSourceDataSet.Active;
				BindLookupFields(true);
				LookupDataSet = LookupSourceDataSet;
				try
				{
					// Reading LookupList creates the cache when it is missing. The loop below can
					// therefore use LookupListCache directly. Entries from an earlier fill are
					// dropped before refilling.
					LookupList.Clear();
					// Controls are disabled while the cursor walks the whole lookup data set, and
					// re-enabled in the inner finally.
					LookupDataSet.DisableControls();
					try
					{
						LookupDataSet.First();
						while (!LookupDataSet.Eof)
						{
							LookupListCache.Add(LookupDataSet.get_FieldValues(LookupKeyFieldNames), LookupDataSet.get_FieldValues(LookupResultFieldName));
							LookupDataSet.Next();
						}
					}
					finally
					{
						LookupDataSet.EnableControls();
					}
				}
				finally
				{
					LookupDataSet.Active = WasActive;
				}
			}
			else
			{
				// With no lookup data set, only KeyFields is checked: it must be non-empty and
				// name existing fields.
				BindLookupFields(false);
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetData(IntPtr Buffer, [DefaultParameterValue(true)] bool NativeFormat)
		{
			if (OwnerDataSet == null)
			{
				Borland.Vcl.Units.Db.DatabaseErrorFmt(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.DBConsts), Strings.ResourceStrings.ResolveString(16452)), new object[] { DisplayName }, null);
			}
			// ValueBuffer is published before SetFieldData so that a Validate call made from
			// inside the data set sees the value being written. The finally block clears it even
			// when the write throws, so later reads go back to the data set.
			ValueBuffer = Buffer;
			try
			{
				OwnerDataSet.SetFieldData(this, Buffer, NativeFormat);
			}
			finally
			{
				ValueBuffer = System.IntPtr.Zero;
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetData([Variant] object Buffer, [DefaultParameterValue(true)] bool NativeFormat)
		{
			if (OwnerDataSet == null)
			{
				Borland.Vcl.Units.Db.DatabaseErrorFmt(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.DBConsts), Strings.ResourceStrings.ResolveString(16528)), new object[] { DisplayName }, null);
			}
			OwnerDataSet.SetFieldData(this, Buffer, NativeFormat);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void SetFieldType(TFieldType Value)
		{
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void SetParentComponent(Component AParent)
		{
			// Ignored while loading, because ReadState sets the parent from the stream instead.
			if ((TComponentHelper.get_ComponentState(this) & TComponentState.csLoading) == 0)
			{
				if (AParent is TObjectField)
				{
					ParentField = (TObjectField)(object)AParent;
				}
				else
				{
					DataSet = (TDataSet)(object)AParent;
				}
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Validate(IntPtr Buffer)
		{
			// Without an OnValidate handler nothing is flagged and no buffer is recorded.
			if (get_OnValidate() != null)
			{
				// An existing ValueBuffer, such as the one SetData set, is kept, so the buffer of
				// the write in progress takes precedence over the argument.
				if (ValueBuffer == System.IntPtr.Zero)
				{
					ValueBuffer = Buffer;
				}
				// IsValidating redirects GetData for the length of the handler. The finally block
				// restores normal reads if the handler throws.
				IsValidating = true;
				try
				{
					get_OnValidate()(this);
				}
				finally
				{
					IsValidating = false;
				}
			}
		}
		[Browsable(false)]
		public TBcd AsBCD
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				TBcd U = default(TBcd);
				U.__Initialize__();
				U = GetAsBCD();
				U.Normalize();
				return U;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				SetAsBCD(value);
			}
		}
		[Browsable(false)]
		public bool AsBoolean
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				bool result;
				result = GetAsBoolean();
				return result;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				SetAsBoolean(value);
			}
		}
		[Browsable(false)]
		public Borland.Delphi.Currency AsCurrency
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return GetAsCurrency();
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				SetAsCurrency(value);
			}
		}
		[Browsable(false)]
		public TDateTime AsDateTime
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				TDateTime result;
				result = GetAsDateTime();
				return result;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				SetAsDateTime(value);
			}
		}
		[Browsable(false)]
		public TSQLTimeStamp AsSQLTimeStamp
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return GetAsSqlTimeStamp();
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				SetAsSQLTimeStamp(value);
			}
		}
		[Browsable(false)]
		public double AsFloat
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return GetAsFloat();
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				SetAsFloat(value);
			}
		}
		[Browsable(false)]
		public int AsInteger
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return GetAsInteger();
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				SetAsInteger(value);
			}
		}
		[Browsable(false)]
		public String AsString
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return GetAsString();
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				SetAsString(value);
			}
		}
		[Browsable(false)]
		[Variant]
		public object AsVariant
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			[return: Variant]
			get
			{
				return GetAsVariant();
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: Variant]
			set
			{
				SetAsVariant(value);
			}
		}
		[Browsable(false)]
		public string AttributeSet
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return AttributeSetValue;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				AttributeSetValue = value;
			}
		}
		[Browsable(false)]
		public bool Calculated
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return IsCalculatedKind();
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				SetCalculatedFlag(value);
			}
		}
		[Browsable(false)]
		public bool CanModify
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				bool result;
				result = GetCanModify();
				return result;
			}
		}
		[Variant]
		[Browsable(false)]
		public object CurValue
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			[return: Variant]
			get
			{
				return GetCurrentStateValue();
			}
		}
		[Browsable(false)]
		public TDataSet DataSet
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return OwnerDataSet;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				SetDataSet(value);
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool stored_DataSet()
		{
			return false;
		}
		[Browsable(false)]
		public int DataSize
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				int result;
				result = GetDataSize();
				return result;
			}
		}
		[Browsable(false)]
		public TFieldType DataType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DataTypeValue;
			}
		}
		[Browsable(false)]
		public String DisplayName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return ResolveDisplayName();
			}
		}
		[Browsable(false)]
		public String DisplayText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return GetDisplayTextInternal();
			}
		}
		[TEditMask]
		[Browsable(false)]
		public String EditMask
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			[return: TEditMask]
			get
			{
				return EditMaskValue;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: TEditMask]
			set
			{
				SetEditMaskValue(value);
			}
		}
		[TEditMask]
		[Browsable(false)]
		public String EditMaskPtr
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			[return: TEditMask]
			get
			{
				return EditMaskValue;
			}
		}
		[Browsable(false)]
		public int FieldNo
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return GetFieldNo();
			}
		}
		[Browsable(false)]
		public String FullName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return GetFullFieldName();
			}
		}
		[Browsable(false)]
		public bool IsIndexField
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return ComputeIsIndexField();
			}
		}
		[Browsable(false)]
		public bool IsNull
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return GetIsNull();
			}
		}
		[Browsable(false)]
		public bool Lookup
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return IsLookupKind();
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				SetLookupFlag(value);
			}
		}
		[Browsable(false)]
		public TLookupList LookupList
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return EnsureLookupList();
			}
		}
		[Variant]
		[Browsable(false)]
		public object NewValue
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			[return: Variant]
			get
			{
				return GetNewStateValue();
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: Variant]
			set
			{
				SetNewStateValue(value);
			}
		}
		[Browsable(false)]
		public int Offset
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return OffsetValue;
			}
		}
		[Variant]
		[Browsable(false)]
		public object OldValue
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			[return: Variant]
			get
			{
				return GetOldStateValue();
			}
		}
		[Browsable(false)]
		public TObjectField ParentField
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return ParentFieldValue;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				SetParentField(value);
			}
		}
		[Browsable(false)]
		public int Size
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return GetSize();
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				SetSize(value);
			}
		}
		[Browsable(false)]
		public String Text
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return GetTextValue();
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				SetTextValue(value);
			}
		}
		/// <summary>
		/// True when InputChar is in ValidChars, the 256-bit set of characters a user may type;
		/// characters above 255 are never in it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool IsValidChar(char InputChar)
		{
			return InputChar <= 255 && ValidCharSet != null && (ValidCharSet[InputChar >> 3] & (1 << (InputChar & 7))) != 0;
		}
		[Browsable(false)]
		public byte[] ValidChars
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				byte[] result = default(byte[]);
				// The set is read and written as 32 bytes in both directions.
				Borland.Delphi.Units.System.AssignBytes(ref result, ValidCharSet, 32);
				return result;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				Borland.Delphi.Units.System.AssignBytes(ref ValidCharSet, value, 32);
			}
		}
		[Browsable(false)]
		[Variant]
		public object Value
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			[return: Variant]
			get
			{
				return GetAsVariant();
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: Variant]
			set
			{
				SetAsVariant(value);
			}
		}
		[Browsable(true)]
		[DefaultValue((short)0)]
		public TAlignment Alignment
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return AlignmentValue;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				SetAlignmentValue(value);
			}
		}
		[DefaultValue((short)0)]
		[Browsable(true)]
		public TAutoRefreshFlag AutoGenerateValue
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return AutoRefreshMode;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				SetAutoGenerateValue(value);
			}
		}
		[Browsable(true)]
		public String CustomConstraint
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return CustomConstraintValue;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				CustomConstraintValue = value;
			}
		}
		[Browsable(true)]
		public string ConstraintErrorMessage
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return ConstraintErrorText;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				ConstraintErrorText = value;
			}
		}
		[Browsable(true)]
		public string DefaultExpression
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DefaultExpressionValue;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				DefaultExpressionValue = value;
			}
		}
		[Browsable(true)]
		public String DisplayLabel
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return GetDisplayLabel();
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				SetDisplayLabelValue(value);
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool stored_DisplayLabel()
		{
			return HasDisplayLabel();
		}
		[Browsable(true)]
		public int DisplayWidth
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return GetDisplayWidthValue();
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				SetDisplayWidthValue(value);
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool stored_DisplayWidth()
		{
			return HasDisplayWidth();
		}
		[DefaultValue((short)0)]
		[Browsable(true)]
		public TFieldKind FieldKind
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return FieldKindValue;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				SetFieldKind(value);
			}
		}
		[Browsable(true)]
		public String FieldName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return FieldNameStore;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				SetFieldNameValue(value);
			}
		}
		[DefaultValue((short)0)]
		[Browsable(true)]
		public bool HasConstraints
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return GetHasConstraints();
			}
		}
		[Browsable(true)]
		public int Index
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return GetFieldIndex();
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				SetIndexValue(value);
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool stored_Index()
		{
			return false;
		}
		[Browsable(true)]
		public string ImportedConstraint
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return ImportedConstraintValue;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				ImportedConstraintValue = value;
			}
		}
		[Browsable(true)]
		public TDataSet LookupDataSet
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return LookupSourceDataSet;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				SetLookupDataSet(value);
			}
		}
		[Browsable(true)]
		public String LookupKeyFields
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return LookupKeyFieldNames;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				SetLookupKeyFields(value);
			}
		}
		[Browsable(true)]
		public String LookupResultField
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return LookupResultFieldName;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				SetLookupResultField(value);
			}
		}
		[Browsable(true)]
		public String KeyFields
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return KeyFieldsValue;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				SetKeyFields(value);
			}
		}
		[DefaultValue((short)0)]
		[Browsable(true)]
		public bool LookupCache
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return LookupCacheEnabled;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				SetLookupCache(value);
			}
		}
		[Browsable(true)]
		public String Origin
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return OriginValue;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				OriginValue = value;
			}
		}
		[DefaultValue((short)3)]
		[Browsable(true)]
		public TProviderFlags ProviderFlags
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return ProviderFlagsValue;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				ProviderFlagsValue = value;
			}
		}
		[Browsable(true)]
		[DefaultValue((short)0)]
		public bool ReadOnly
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return ReadOnlyFlag;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				SetReadOnlyFlag(value);
			}
		}
		[Browsable(true)]
		[DefaultValue((short)0)]
		public bool Required
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return RequiredFlag;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				RequiredFlag = value;
			}
		}
		[DefaultValue((short)(-1))]
		[Browsable(true)]
		public bool Visible
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return VisibleFlag;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				SetVisibleFlag(value);
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public TFieldNotifyEvent get_OnChange()
		{
			return ChangeHandler;
		}
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public void set_OnChange(TFieldNotifyEvent Value)
		{
			ChangeHandler = Value;
		}
		public event TFieldNotifyEvent OnChange
		{
			// The events are single-cast. Adding a handler replaces the current one, and removing
			// clears it only when the same handler is stored.
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add
			{
				set_OnChange(value);
			}
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove
			{
				if (get_OnChange() == value)
				{
					set_OnChange(null);
				}
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public TFieldGetTextEvent get_OnGetText()
		{
			return GetTextHandler;
		}
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public void set_OnGetText(TFieldGetTextEvent Value)
		{
			GetTextHandler = Value;
		}
		public event TFieldGetTextEvent OnGetText
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add
			{
				set_OnGetText(value);
			}
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove
			{
				if (get_OnGetText() == value)
				{
					set_OnGetText(null);
				}
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public TFieldSetTextEvent get_OnSetText()
		{
			return SetTextHandler;
		}
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public void set_OnSetText(TFieldSetTextEvent Value)
		{
			SetTextHandler = Value;
		}
		public event TFieldSetTextEvent OnSetText
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add
			{
				set_OnSetText(value);
			}
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove
			{
				if (get_OnSetText() == value)
				{
					set_OnSetText(null);
				}
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public TFieldNotifyEvent get_OnValidate()
		{
			return ValidateHandler;
		}
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public void set_OnValidate(TFieldNotifyEvent Value)
		{
			ValidateHandler = Value;
		}
		public event TFieldNotifyEvent OnValidate
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add
			{
				set_OnValidate(value);
			}
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove
			{
				if (get_OnValidate() == value)
				{
					set_OnValidate(null);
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
		[return: TComponentName]
		public String get_Name()
		{
			return GetName();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void SetName([TComponentName] string NewName)
		{
			TComponentHelper.SetName(this, NewName);
		}
		void IVclComponent.SetName(string NewName)
		{
			this.SetName(NewName);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void set_Name([TComponentName] string NewName)
		{
			SetName(NewName);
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
		protected internal void ChangeName([TComponentName] string NewName)
		{
			TComponentHelper.ChangeName(this, NewName);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void GetChildren(TGetChildProc Proc, Component Root)
		{
			TComponentHelper.GetChildren(this, Proc, Root);
		}
		void IVclComponent.GetChildren(TGetChildProc Proc, Component Root)
		{
			this.GetChildren(Proc, Root);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual Component GetChildOwner()
		{
			return TComponentHelper.GetChildOwner(this);
		}
		Component IVclComponent.GetChildOwner()
		{
			return this.GetChildOwner();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual Component GetChildParent()
		{
			return TComponentHelper.GetChildParent(this);
		}
		Component IVclComponent.GetChildParent()
		{
			return this.GetChildParent();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual System.MarshalByRefObject GetOwner()
		{
			return TComponentHelper.GetOwner(this);
		}
		System.MarshalByRefObject IPersistentComponent.GetOwner()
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
		protected internal virtual void Loaded()
		{
			TComponentHelper.Loaded(this);
		}
		void IVclComponent.Loaded()
		{
			this.Loaded();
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
		protected internal virtual void SetChildOrder(Component Child, int Order)
		{
			TComponentHelper.SetChildOrder(this, Child, Order);
		}
		void IVclComponent.SetChildOrder(Component Child, int Order)
		{
			this.SetChildOrder(Child, Order);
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
		protected internal virtual void ValidateRename(Component AComponent, String CurName, String NewName)
		{
			TComponentHelper.ValidateRename(this, AComponent, CurName, NewName);
		}
		void IVclComponent.ValidateRename(Component AComponent, string CurName, string NewName)
		{
			this.ValidateRename(AComponent, CurName, NewName);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void ValidateContainer(Component AComponent)
		{
			TComponentHelper.ValidateContainer(this, AComponent);
		}
		void IVclComponent.ValidateContainer(Component AComponent)
		{
			this.ValidateContainer(AComponent);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void ValidateInsert(Component AComponent)
		{
			TComponentHelper.ValidateInsert(this, AComponent);
		}
		void IVclComponent.ValidateInsert(Component AComponent)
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
		public Component FindComponent(String AName)
		{
			return TComponentHelper.FindComponent(this, AName);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void FreeNotification(Component AComponent)
		{
			TComponentHelper.FreeNotification(this, AComponent);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void RemoveFreeNotification(Component AComponent)
		{
			TComponentHelper.RemoveFreeNotification(this, AComponent);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TComponentEnumerator GetEnumerator()
		{
			return TComponentHelper.GetEnumerator(this);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string GetNamePath()
		{
			return TComponentHelper.GetNamePath(this);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void InsertComponent(Component AComponent)
		{
			TComponentHelper.InsertComponent(this, AComponent);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void RemoveComponent(Component AComponent)
		{
			TComponentHelper.RemoveComponent(this, AComponent);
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
		public bool IsImplementorOf([IInterface] object I)
		{
			return TComponentHelper.IsImplementorOf(this, I);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ReferenceInterface([IInterface] object I, TOperation Operation)
		{
			return TComponentHelper.ReferenceInterface(this, I, Operation);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void ChangeComponentName(Component Instance, string NewName)
		{
			TComponentHelper.ChangeComponentName(Instance, NewName);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void SetComponentParent(Component Instance, Component Parent)
		{
			TComponentHelper.SetComponentParent(Instance, Parent);
		}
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
		public virtual IDesignerNotify GetRootDesigner()
		{
			return TPersistentHelper.GetRootDesigner(this);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Free()
		{
			TObjectHelper.Free(this);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: TAliasType(typeof(ComponentClassType))]
		public ComponentClassType ClassType()
		{
			return TObjectHelper.ClassType(this);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4)]
		public static String ClassName(FieldClassType Self)
		{
			return TObjectHelper.ClassName(Self);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4)]
		public static bool ClassNameIs(FieldClassType Self, String Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4)]
		[return: TAliasType(typeof(ComponentClassType))]
		public static ComponentClassType ClassParent(FieldClassType Self)
		{
			return TObjectHelper.ClassParent(Self);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4)]
		public static Type ClassInfo(FieldClassType Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4)]
		public static bool InheritsFrom(FieldClassType Self, ComponentClassType AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4)]
		public static MemberInfo MethodAddress(FieldClassType Self, String AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4)]
		public static String MethodName(FieldClassType Self, MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public object FieldAddress(String AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
		/// <summary>
		/// A visible field that accepts every character and takes part in the WHERE and UPDATE
		/// parts of provider statements.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TField(Component AOwner)
		{
			TComponentHelper.Create(this, AOwner);
			VisibleFlag = true;
			ValidCharSet = new byte[32];
			for (int i = 0; i < ValidCharSet.Length; i++)
				ValidCharSet[i] = 0xFF;
			ProviderFlagsValue = TProviderFlags.pfInUpdate | TProviderFlags.pfInWhere;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		static TField()
		{
			// The Db unit's static initialization runs before TField is first used.
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Db).TypeHandle);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool ShouldStoreAttributeSet(TField Field, ref Filers.FilerHolder Holder)
		{
			bool result;
			if (Holder.Filer.Ancestor != null)
			{
				// Attribute sets are compared with an ancestor case-insensitively, but tested for
				// emptiness when there is no ancestor.
				result = Borland.Vcl.Units.SysUtils.CompareText(Field.AttributeSetValue, ((object)Holder.Filer.Ancestor as TField).AttributeSetValue) != 0;
			}
			else
			{
				result = Borland.Delphi.Units.System.CompareStrings(Field.AttributeSetValue, "") != 0;
			}
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool ShouldStoreCalculated(TField Field, ref Filers.FilerHolder Holder)
		{
			bool result;
			if (Holder.Filer.Ancestor != null)
			{
				result = Field.Calculated != ((object)Holder.Filer.Ancestor as TField).Calculated;
			}
			else
			{
				result = Field.Calculated;
			}
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool ShouldStoreLookup(TField Field, ref Filers.FilerHolder Holder)
		{
			bool result;
			if (Holder.Filer.Ancestor != null)
			{
				result = Field.Lookup != ((object)Holder.Filer.Ancestor as TField).Lookup;
			}
			else
			{
				result = Field.Lookup;
			}
			return result;
		}
		[TUnitName("Borland.Vcl.Db")]
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class FieldClassType : ComponentClassType
		{
			public static TField.FieldClassType SharedInstance;
			[MethodImpl(MethodImplOptions.NoInlining)]
			public FieldClassType()
			{
				FInstanceTypeHandle = typeof(TField).TypeHandle;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			static FieldClassType()
			{
				// The shared class-type instance is created first, then TField's static
				// initialization is forced.
				SharedInstance = new TField.FieldClassType();
				RuntimeHelpers.RunClassConstructor(typeof(TField).TypeHandle);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected internal virtual void CheckTypeSize(int Value)
			{
				// Zero is always accepted. Other sizes are accepted only by blob classes.
				if (Value != 0 && !IsBlob())
				{
					Borland.Vcl.Units.Db.DatabaseError(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.DBConsts), Strings.ResourceStrings.ResolveString(647422)), null);
				}
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance(Component AOwner)
			{
				// Produces a plain TField owned by AOwner.
				object Result = new TField(AOwner);
				return Result;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual bool IsBlob()
			{
				return false;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected internal virtual void UpdateClassRegistry(bool Register, string ClassID, string ProgID)
			{
				TComponentHelper.UpdateRegistry(this, Register, ClassID, ProgID);
			}
		}
	}
}
