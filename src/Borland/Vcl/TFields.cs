using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace Borland.Vcl
{
	/// <summary>
	/// The fields of a data set (or the child fields of an object field), in order. Adding,
	/// removing or moving a field tells the data set that its field list changed. With
	/// SparseFields set, every index reaches the one field, positioned at that index.
	/// </summary>
	[TUnitName("Borland.Vcl.Db")]
	public class TFields
	{
		internal TList FList;
		internal TDataSet FDataSet;
		/// <summary>Number of elements of a sparse array field; 0 for an ordinary list.</summary>
		internal int SparseFields;
		internal TNotifyEvent OnChange;
		internal TFieldKinds ValidFieldKinds;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TFields(TDataSet ADataSet)
		{
			FList = new TList();
			FDataSet = ADataSet;
			ValidFieldKinds = TFieldKinds.fkData | TFieldKinds.fkCalculated | TFieldKinds.fkLookup | TFieldKinds.fkInternalCalc;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static TFields()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Db).TypeHandle);
		}

		/// <summary>Tells the data set (unless it is being destroyed) and OnChange.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void Changed()
		{
			if (FDataSet != null && (TComponentHelper.get_ComponentState(FDataSet) & TComponentState.csDestroying) == 0)
				FDataSet.DataEvent(TDataEvent.deFieldListChange, 0);
			if (OnChange != null)
				OnChange(this);
		}

		/// <summary>Refuses a field whose kind this list does not take.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void CheckFieldKind(TFieldKind FieldKind, TField Field)
		{
			if ((ValidFieldKinds & (TFieldKinds)(1 << (int)FieldKind)) == 0)
				Borland.Vcl.Units.Db.DatabaseError(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.DBConsts), Borland.Vcl.Units.DBConsts.SInvalidFieldKind), Field);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Add(TField Field)
		{
			CheckFieldKind(Field.FieldKind, Field);
			FList.Add(Field);
			Field.OwnerFields = this;
			Changed();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Remove(TField Field)
		{
			FList.Remove(Field);
			Field.OwnerFields = null;
			Changed();
		}

		/// <summary>Frees every field, the last first, and empties the list.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Clear()
		{
			while (FList.Count > 0)
			{
				TField F = FList.Last() as TField;
				F.OwnerDataSet = null;
				TObjectHelper.Free(F);
				FList.Remove(F);
			}
			Changed();
		}

		/// <summary>Refuses an empty name and a name already in the list.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void CheckFieldName([In] string FieldName)
		{
			if (string.IsNullOrEmpty(FieldName))
				Borland.Vcl.Units.Db.DatabaseError(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.DBConsts), Borland.Vcl.Units.DBConsts.SFieldNameMissing), FDataSet);
			if (FindField(FieldName) != null)
				Borland.Vcl.Units.Db.DatabaseErrorFmt(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.DBConsts), Borland.Vcl.Units.DBConsts.SDuplicateFieldName), new object[] { FieldName }, FDataSet);
		}

		/// <summary>Checks that every name of a ';'-separated list is a field here.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void CheckFieldNames([In] string FieldNames)
		{
			int Pos = 1;
			while (Pos <= (FieldNames == null ? 0 : FieldNames.Length))
				FieldByName(Borland.Vcl.Units.Db.ExtractFieldName(FieldNames, ref Pos));
		}

		/// <summary>The field of that name, compared without case, or null.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TField FindField([In] string FieldName)
		{
			for (int I = 0; I < FList.Count; I++)
			{
				TField Result = FList[I] as TField;
				if (string.Compare(Result.FieldNameStore, FieldName, true) == 0)
					return Result;
			}
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TField FieldByName([In] string FieldName)
		{
			TField Result = FindField(FieldName);
			if (Result == null)
				Borland.Vcl.Units.Db.DatabaseErrorFmt(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.DBConsts), Borland.Vcl.Units.DBConsts.SFieldNotFound), new object[] { FieldName }, FDataSet);
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TField FieldByNumber(int FieldNo)
		{
			for (int I = 0; I < FList.Count; I++)
			{
				TField Result = FList[I] as TField;
				if (Result.FieldNo == FieldNo)
					return Result;
			}
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void GetFieldNames(TStrings List)
		{
			List.BeginUpdate();
			try
			{
				List.Clear();
				for (int I = 0; I < FList.Count; I++)
					List.Add((FList[I] as TField).FieldNameStore);
			}
			finally
			{
				List.EndUpdate();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int IndexOf(TField Field)
		{
			return FList.IndexOf(Field);
		}

		/// <summary>Moves Field to Value, kept within the list.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetFieldIndex(TField Field, int Value)
		{
			int CurIndex = FList.IndexOf(Field);
			if (CurIndex >= 0)
			{
				int Count = FList.Count;
				if (Value < 0)
					Value = 0;
				if (Value >= Count)
					Value = Count - 1;
				if (Value != CurIndex)
				{
					FList.Delete(CurIndex);
					FList.Insert(Value, Field);
					Field.PropertyChanged(true);
					Changed();
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal TField GetField(int Index)
		{
			if (SparseFields > 0)
			{
				if (Index >= SparseFields)
					Borland.Vcl.Units.Db.DatabaseError(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.RTLConsts), "SListIndexError"), FDataSet);
				TField Result = FList[0] as TField;
				Result.OffsetValue = Index;
				return Result;
			}
			return FList[Index] as TField;
		}

		[Browsable(false)]
		public int Count
		{
			get { return FList.Count; }
		}

		[Browsable(false)]
		public TDataSet DataSet
		{
			get { return FDataSet; }
		}

		/// <summary>Writing copies the given field's settings into the field at Index.</summary>
		[IndexerName("Fields")]
		public TField this[int Index]
		{
			get { return GetField(Index); }
			set { GetField(Index).Assign(value); }
		}
	}
}
