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
			return FTable.Next();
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
			return FTable.FindStringKey(Ordinal, Value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void AcceptChanges()
		{
			FTable.AcceptChanges();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override TDBXTableStorage GetCurrentRows([In] string OrderByColumnName)
		{
			return FTable.GetCurrentRows(OrderByColumnName);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void SetColumns([In] TDBXColumnDescriptor[] Columns)
		{
			FTable.SetColumns(Columns);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override object GetStorage()
		{
			return FTable.GetStorage();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override object GetCommand()
		{
			return FTable.GetCommand();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void SetHiddenColumn([In] string ColumnName)
		{
			FTable.SetHiddenColumn(ColumnName);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override TDBXTableStorage GetDeletedRows()
		{
			return FTable.GetDeletedRows();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override TDBXTableStorage GetInsertedRows()
		{
			return FTable.GetInsertedRows();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override TDBXTableStorage GetModifiedRows()
		{
			return FTable.GetModifiedRows();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override TDBXColumnDescriptor[] CopyColumns()
		{
			return FTable.CopyColumns();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int FindOrdinal([In]string ColumnName)
		{
			return FTable.FindOrdinal(ColumnName);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void CopyTo([In]int Ordinal, [In]TDBXRowStorage Target, [In]int TargetOrdinal)
		{
			FTable.CopyTo(Ordinal, Target, TargetOrdinal);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool EqualTo([In]int Ordinal, [In]TDBXRowStorage Target, [In]int TargetOrdinal)
		{
			return FTable.EqualTo(Ordinal, Target, TargetOrdinal);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override short GetUnsignedByte(int Ordinal)
		{
			return FTable.GetUnsignedByte(Ordinal);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override short GetUnsignedByte(int Ordinal, short DefaultValue)
		{
			return FTable.GetUnsignedByte(Ordinal, DefaultValue);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override short GetAsUnsignedByte(int Ordinal)
		{
			return FTable.GetAsUnsignedByte(Ordinal);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void SetUnsignedByte(int Ordinal, short Value)
		{
			FTable.SetUnsignedByte(Ordinal, Value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override byte GetByte(int Ordinal)
		{
			return FTable.GetByte(Ordinal);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override byte GetByte(int Ordinal, byte DefaultValue)
		{
			return FTable.GetByte(Ordinal, DefaultValue);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override byte GetAsByte(int Ordinal)
		{
			return FTable.GetAsByte(Ordinal);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void SetByte(int Ordinal, byte Value)
		{
			FTable.SetByte(Ordinal, Value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override short GetInt16(int Ordinal)
		{
			return FTable.GetInt16(Ordinal);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override short GetInt16(int Ordinal, short DefaultValue)
		{
			return FTable.GetInt16(Ordinal, DefaultValue);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override short GetAsInt16(int Ordinal)
		{
			return FTable.GetAsInt16(Ordinal);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void SetInt16(int Ordinal, short Value)
		{
			FTable.SetInt16(Ordinal, Value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int GetInt32(int Ordinal)
		{
			return FTable.GetInt32(Ordinal);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int GetInt32(int Ordinal, int DefaultValue)
		{
			return FTable.GetInt32(Ordinal, DefaultValue);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int GetAsInt32(int Ordinal)
		{
			return FTable.GetAsInt32(Ordinal);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void SetInt32(int Ordinal, int Value)
		{
			FTable.SetInt32(Ordinal, Value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override long GetInt64(int Ordinal)
		{
			return FTable.GetInt64(Ordinal);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override long GetInt64(int Ordinal, long DefaultValue)
		{
			return FTable.GetInt64(Ordinal, DefaultValue);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override long GetAsInt64(int Ordinal)
		{
			return FTable.GetAsInt64(Ordinal);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void SetInt64(int Ordinal, long Value)
		{
			FTable.SetInt64(Ordinal, Value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool GetBoolean(int Ordinal)
		{
			return FTable.GetBoolean(Ordinal);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool GetBoolean(int Ordinal, bool DefaultValue)
		{
			return FTable.GetBoolean(Ordinal, DefaultValue);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool GetAsBoolean(int Ordinal)
		{
			return FTable.GetAsBoolean(Ordinal);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void SetBoolean(int Ordinal, bool Value)
		{
			FTable.SetBoolean(Ordinal, Value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override float GetFloat(int Ordinal)
		{
			return FTable.GetFloat(Ordinal);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override float GetFloat(int Ordinal, float DefaultValue)
		{
			return FTable.GetFloat(Ordinal, DefaultValue);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override float GetAsFloat(int Ordinal)
		{
			return FTable.GetAsFloat(Ordinal);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void SetFloat(int Ordinal, float Value)
		{
			FTable.SetFloat(Ordinal, Value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override double GetDouble(int Ordinal)
		{
			return FTable.GetDouble(Ordinal);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override double GetDouble(int Ordinal, double DefaultValue)
		{
			return FTable.GetDouble(Ordinal, DefaultValue);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override double GetAsDouble(int Ordinal)
		{
			return FTable.GetAsDouble(Ordinal);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void SetDouble(int Ordinal, double Value)
		{
			FTable.SetDouble(Ordinal, Value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string GetString(int Ordinal)
		{
			return FTable.GetString(Ordinal);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string GetString(int Ordinal, [In]string DefaultValue)
		{
			return FTable.GetString(Ordinal, DefaultValue);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string GetAsString(int Ordinal)
		{
			return FTable.GetAsString(Ordinal);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void SetString(int Ordinal, [In]string Value)
		{
			FTable.SetString(Ordinal, Value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override object GetDecimal(int Ordinal)
		{
			return FTable.GetDecimal(Ordinal);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override object GetDecimal(int Ordinal, object DefaultValue)
		{
			return FTable.GetDecimal(Ordinal, DefaultValue);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override object GetAsDecimal(int Ordinal)
		{
			return FTable.GetAsDecimal(Ordinal);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void SetDecimal(int Ordinal, object Value)
		{
			FTable.SetDecimal(Ordinal, Value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override object GetTimestamp(int Ordinal)
		{
			return FTable.GetTimestamp(Ordinal);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override object GetAsTimestamp(int Ordinal)
		{
			return FTable.GetAsTimestamp(Ordinal);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void SetTimestamp(int Ordinal, object Value)
		{
			FTable.SetTimestamp(Ordinal, Value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override object GetStream(int Ordinal)
		{
			return FTable.GetStream(Ordinal);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override object GetAsStream(int Ordinal)
		{
			return FTable.GetAsStream(Ordinal);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void SetStream(int Ordinal, object Value)
		{
			FTable.SetStream(Ordinal, Value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override byte[] GetByteArray(int Ordinal)
		{
			return FTable.GetByteArray(Ordinal);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override byte[] GetAsByteArray(int Ordinal)
		{
			return FTable.GetAsByteArray(Ordinal);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void SetByteArray(int Ordinal, byte[] Value)
		{
			FTable.SetByteArray(Ordinal, Value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override object GetObject(int Ordinal)
		{
			return FTable.GetObject(Ordinal);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override object GetObject(int Ordinal, object DefaultValue)
		{
			return FTable.GetObject(Ordinal, DefaultValue);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void SetObject(int Ordinal, object Value)
		{
			FTable.SetObject(Ordinal, Value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool IsNull(int Ordinal)
		{
			return FTable.IsNull(Ordinal);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void SetNull(int Ordinal)
		{
			FTable.SetNull(Ordinal);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool IsAssignedNull(int Ordinal)
		{
			return FTable.IsAssignedNull(Ordinal);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool IsUnassignedNull(int Ordinal)
		{
			return FTable.IsUnassignedNull(Ordinal);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override TDBXColumnDescriptor[] GetColumns()
		{
			return FTable.GetColumns();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override string GetMetaDataCollectionName()
		{
			return FTable.GetMetaDataCollectionName();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override int GetMetaDataCollectionIndex()
		{
			return FTable.GetMetaDataCollectionIndex();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override TDBXRowStorage GetOriginalRow()
		{
			return FTable.GetOriginalRow();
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
