using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace Borland.Vcl
{
	/// <summary>
	/// Link from a dbExpress data set to its master DataSource. When the master opens or moves
	/// to another record the detail query is reopened so that its parameters take the master's
	/// new field values.
	/// </summary>
	[TUnitName("Borland.Vcl.SqlExpr")]
	public class TSQLDataLink : TDetailDataLink
	{
		internal TCustomSQLDataSet sqlDataSet;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TSQLDataLink(TCustomSQLDataSet ADataSet)
			: base()
		{
			sqlDataSet = ADataSet;
		}

		/// <summary>The master was opened or closed: an open detail is requeried.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void ActiveChanged()
		{
			if (sqlDataSet.Active)
				sqlDataSet.RefreshMasterLink();
		}

		/// <summary>Posts pending edits of an open detail before the master moves.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void CheckBrowseMode()
		{
			if (sqlDataSet.Active)
				sqlDataSet.CheckBrowseMode();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override TDataSet GetDetailDataSet()
		{
			return sqlDataSet;
		}

		/// <summary>
		/// A new master record (Field is null) requeries an open detail; a change of one master
		/// field alone does not.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void RecordChanged(TField Field)
		{
			if (Field == null && sqlDataSet.Active)
				sqlDataSet.RefreshMasterLink();
		}
	}

	/// <summary>
	/// Read stream over a blob column of the current row of a dbExpress data set. The bytes are
	/// fetched from the reader on the first Read, not when the stream is created.
	/// </summary>
	[TUnitName("Borland.Vcl.SqlExpr")]
	public class TSQLBlobStream : TMemoryStream
	{
		internal TCustomSQLDataSet dataSet;
		internal TBlobField field;
		internal int fieldNo;
		internal bool hasData;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TSQLBlobStream(TBlobField Field, TBlobStreamMode Mode)
			: base()
		{
			field = Field;
			dataSet = (TCustomSQLDataSet)Field.DataSet;
			fieldNo = Field.FieldNo;
			hasData = false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TSQLBlobStream(TBlobField Field)
			: this(Field, TBlobStreamMode.bmRead)
		{
		}

		/// <summary>
		/// Replaces the stream's content with the blob of the current row and rewinds it. A null
		/// or empty blob leaves the stream empty.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ReadBlobData()
		{
			Clear();
			byte[] data = null;
			int length = dataSet.GetBlobFieldData(fieldNo, ref data);
			if (length > 0)
			{
				Write(data, 0, length);
				Position = 0L;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int Read(ref byte[] Buffer, int Offset, int Count)
		{
			if (!hasData)
			{
				ReadBlobData();
				hasData = true;
			}
			return base.Read(ref Buffer, Offset, Count);
		}
	}
}
