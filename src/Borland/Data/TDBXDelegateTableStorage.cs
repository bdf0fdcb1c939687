using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace Borland.Data
{
	/// <summary>
	/// A table storage that hands every cursor, row and column operation to the storage it wraps
	/// (FTable). Subclasses override the few members whose values they derive themselves and call
	/// the inherited member for the rest. The wrapped storage is owned: Dispose frees it.
	/// </summary>
	[TUnitName("Borland.Data.DBXTableStorage")]
	public class TDBXDelegateTableStorage : TDBXTableStorage, IDisposable
	{
		protected internal TDBXTableStorage FTable;
		protected internal bool Disposed_;

		[MethodImpl(MethodImplOptions.NoInlining)]
		static TDBXDelegateTableStorage()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXTableStorage).TypeHandle);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TDBXDelegateTableStorage([In] TDBXTableStorage Table) : base()
		{
			FTable = Table;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				object Temp = FTable;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref Temp);
				FTable = Temp as TDBXTableStorage;
				Disposed_ = true;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void BeforeFirst()
		{
			FTable.BeforeFirst();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool Next()
		{
			bool Result = FTable.Next();
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void NewRow()
		{
			FTable.NewRow();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void InsertRow()
		{
			FTable.InsertRow();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void CopyFrom([In] TDBXTableStorage Source)
		{
			FTable.CopyFrom(Source);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Close()
		{
			FTable.Close();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Clear()
		{
			FTable.Clear();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void DeleteRow()
		{
			FTable.DeleteRow();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool FindStringKey([In] int Ordinal, [In] string Value)
		{
			bool Result = FTable.FindStringKey(Ordinal, Value);
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void AcceptChanges()
		{
			FTable.AcceptChanges();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override TDBXTableStorage GetCurrentRows([In] string OrderByColumnName)
		{
			TDBXTableStorage Result = FTable.GetCurrentRows(OrderByColumnName);
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void SetColumns([In] TDBXColumnDescriptor[] Columns)
		{
			FTable.SetColumns(Columns);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override object GetStorage()
		{
			object Result = FTable.GetStorage();
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override object GetCommand()
		{
			object Result = FTable.GetCommand();
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void SetHiddenColumn([In] string ColumnName)
		{
			FTable.SetHiddenColumn(ColumnName);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override TDBXTableStorage GetDeletedRows()
		{
			TDBXTableStorage Result = FTable.GetDeletedRows();
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override TDBXTableStorage GetInsertedRows()
		{
			TDBXTableStorage Result = FTable.GetInsertedRows();
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override TDBXTableStorage GetModifiedRows()
		{
			TDBXTableStorage Result = FTable.GetModifiedRows();
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override TDBXColumnDescriptor[] CopyColumns()
		{
			TDBXColumnDescriptor[] Result = FTable.CopyColumns();
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int FindOrdinal([In]string ColumnName)
		{
			int Result = FTable.FindOrdinal(ColumnName);
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void CopyTo([In]int Ordinal, [In]TDBXRowStorage Target, [In]int TargetOrdinal)
		{
			FTable.CopyTo(Ordinal, Target, TargetOrdinal);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool EqualTo([In]int Ordinal, [In]TDBXRowStorage Target, [In]int TargetOrdinal)
		{
			bool Result = FTable.EqualTo(Ordinal, Target, TargetOrdinal);
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override short GetUnsignedByte(int Ordinal)
		{
			short Result = FTable.GetUnsignedByte(Ordinal);
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override short GetUnsignedByte(int Ordinal, short DefaultValue)
		{
			short Result = FTable.GetUnsignedByte(Ordinal, DefaultValue);
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override short GetAsUnsignedByte(int Ordinal)
		{
			short Result = FTable.GetAsUnsignedByte(Ordinal);
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void SetUnsignedByte(int Ordinal, short Value)
		{
			FTable.SetUnsignedByte(Ordinal, Value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override byte GetByte(int Ordinal)
		{
			byte Result = FTable.GetByte(Ordinal);
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override byte GetByte(int Ordinal, byte DefaultValue)
		{
			byte Result = FTable.GetByte(Ordinal, DefaultValue);
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override byte GetAsByte(int Ordinal)
		{
			byte Result = FTable.GetAsByte(Ordinal);
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void SetByte(int Ordinal, byte Value)
		{
			FTable.SetByte(Ordinal, Value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override short GetInt16(int Ordinal)
		{
			short Result = FTable.GetInt16(Ordinal);
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override short GetInt16(int Ordinal, short DefaultValue)
		{
			short Result = FTable.GetInt16(Ordinal, DefaultValue);
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override short GetAsInt16(int Ordinal)
		{
			short Result = FTable.GetAsInt16(Ordinal);
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void SetInt16(int Ordinal, short Value)
		{
			FTable.SetInt16(Ordinal, Value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int GetInt32(int Ordinal)
		{
			int Result = FTable.GetInt32(Ordinal);
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int GetInt32(int Ordinal, int DefaultValue)
		{
			int Result = FTable.GetInt32(Ordinal, DefaultValue);
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int GetAsInt32(int Ordinal)
		{
			int Result = FTable.GetAsInt32(Ordinal);
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void SetInt32(int Ordinal, int Value)
		{
			FTable.SetInt32(Ordinal, Value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override long GetInt64(int Ordinal)
		{
			long Result = FTable.GetInt64(Ordinal);
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override long GetInt64(int Ordinal, long DefaultValue)
		{
			long Result = FTable.GetInt64(Ordinal, DefaultValue);
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override long GetAsInt64(int Ordinal)
		{
			long Result = FTable.GetAsInt64(Ordinal);
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void SetInt64(int Ordinal, long Value)
		{
			FTable.SetInt64(Ordinal, Value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool GetBoolean(int Ordinal)
		{
			bool Result = FTable.GetBoolean(Ordinal);
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool GetBoolean(int Ordinal, bool DefaultValue)
		{
			bool Result = FTable.GetBoolean(Ordinal, DefaultValue);
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool GetAsBoolean(int Ordinal)
		{
			bool Result = FTable.GetAsBoolean(Ordinal);
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void SetBoolean(int Ordinal, bool Value)
		{
			FTable.SetBoolean(Ordinal, Value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override float GetFloat(int Ordinal)
		{
			float Result = FTable.GetFloat(Ordinal);
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override float GetFloat(int Ordinal, float DefaultValue)
		{
			float Result = FTable.GetFloat(Ordinal, DefaultValue);
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override float GetAsFloat(int Ordinal)
		{
			float Result = FTable.GetAsFloat(Ordinal);
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void SetFloat(int Ordinal, float Value)
		{
			FTable.SetFloat(Ordinal, Value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override double GetDouble(int Ordinal)
		{
			double Result = FTable.GetDouble(Ordinal);
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override double GetDouble(int Ordinal, double DefaultValue)
		{
			double Result = FTable.GetDouble(Ordinal, DefaultValue);
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override double GetAsDouble(int Ordinal)
		{
			double Result = FTable.GetAsDouble(Ordinal);
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void SetDouble(int Ordinal, double Value)
		{
			FTable.SetDouble(Ordinal, Value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string GetString(int Ordinal)
		{
			string Result = FTable.GetString(Ordinal);
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string GetString(int Ordinal, [In]string DefaultValue)
		{
			string Result = FTable.GetString(Ordinal, DefaultValue);
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string GetAsString(int Ordinal)
		{
			string Result = FTable.GetAsString(Ordinal);
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void SetString(int Ordinal, [In]string Value)
		{
			FTable.SetString(Ordinal, Value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override object GetDecimal(int Ordinal)
		{
			object Result = FTable.GetDecimal(Ordinal);
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override object GetDecimal(int Ordinal, object DefaultValue)
		{
			object Result = FTable.GetDecimal(Ordinal, DefaultValue);
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override object GetAsDecimal(int Ordinal)
		{
			object Result = FTable.GetAsDecimal(Ordinal);
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void SetDecimal(int Ordinal, object Value)
		{
			FTable.SetDecimal(Ordinal, Value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override object GetTimestamp(int Ordinal)
		{
			object Result = FTable.GetTimestamp(Ordinal);
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override object GetAsTimestamp(int Ordinal)
		{
			object Result = FTable.GetAsTimestamp(Ordinal);
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void SetTimestamp(int Ordinal, object Value)
		{
			FTable.SetTimestamp(Ordinal, Value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override object GetStream(int Ordinal)
		{
			object Result = FTable.GetStream(Ordinal);
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override object GetAsStream(int Ordinal)
		{
			object Result = FTable.GetAsStream(Ordinal);
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void SetStream(int Ordinal, object Value)
		{
			FTable.SetStream(Ordinal, Value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override byte[] GetByteArray(int Ordinal)
		{
			byte[] Result = FTable.GetByteArray(Ordinal);
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override byte[] GetAsByteArray(int Ordinal)
		{
			byte[] Result = FTable.GetAsByteArray(Ordinal);
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void SetByteArray(int Ordinal, byte[] Value)
		{
			FTable.SetByteArray(Ordinal, Value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override object GetObject(int Ordinal)
		{
			object Result = FTable.GetObject(Ordinal);
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override object GetObject(int Ordinal, object DefaultValue)
		{
			object Result = FTable.GetObject(Ordinal, DefaultValue);
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void SetObject(int Ordinal, object Value)
		{
			FTable.SetObject(Ordinal, Value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool IsNull(int Ordinal)
		{
			bool Result = FTable.IsNull(Ordinal);
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void SetNull(int Ordinal)
		{
			FTable.SetNull(Ordinal);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool IsAssignedNull(int Ordinal)
		{
			bool Result = FTable.IsAssignedNull(Ordinal);
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool IsUnassignedNull(int Ordinal)
		{
			bool Result = FTable.IsUnassignedNull(Ordinal);
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override TDBXColumnDescriptor[] GetColumns()
		{
			TDBXColumnDescriptor[] Result = FTable.GetColumns();
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override string GetMetaDataCollectionName()
		{
			string Result = FTable.GetMetaDataCollectionName();
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override int GetMetaDataCollectionIndex()
		{
			int Result = FTable.GetMetaDataCollectionIndex();
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override TDBXRowStorage GetOriginalRow()
		{
			TDBXRowStorage Result = FTable.GetOriginalRow();
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void SetAssignedNull(int Ordinal)
		{
			FTable.SetAssignedNull(Ordinal);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void SetUnassignedNull(int Ordinal)
		{
			FTable.SetUnassignedNull(Ordinal);
		}

		/// <summary>Class reference of TDBXDelegateTableStorage.</summary>
		[ComVisible(false), CLSCompliant(false)]
		public class DelegateTableStorageFactory : TDBXTableStorage.TableStorageClass
		{
			public static TDBXDelegateTableStorage.DelegateTableStorageFactory Instance;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public DelegateTableStorageFactory() : base()
			{
				FInstanceTypeHandle = typeof(TDBXDelegateTableStorage).TypeHandle;
				FClassParent = TDBXTableStorage.TableStorageClass.StorageClassInstance;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			static DelegateTableStorageFactory()
			{
				Instance = new TDBXDelegateTableStorage.DelegateTableStorageFactory();
				RuntimeHelpers.RunClassConstructor(typeof(TDBXDelegateTableStorage).TypeHandle);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance([In] TDBXTableStorage Table)
			{
				object Result = new TDBXDelegateTableStorage(Table);
				return Result;
			}
		}
	}
}
