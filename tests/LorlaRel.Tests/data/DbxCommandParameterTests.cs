using System.Collections.Generic;
using System.Text;
using Borland.Data;
using Borland.Delphi;
using Xunit;

namespace LorlaRel.Tests
{
	/// <summary>A driver's parameter row: keeps what the command binds, and hands an output value back.</summary>
	public class RecordingParameterRow : TDBXRow
	{
		public readonly List<string> Bound = new List<string>();

		public RecordingParameterRow(TDBXContext context) : base(context)
		{
		}

		protected internal override void SetValueType(TDBXValueType ValueType)
		{
		}

		protected internal override void SetInt32(TDBXInt32Value DbxValue, int Value)
		{
			Bound.Add(DbxValue.ValueType.Name + "=" + Value);
		}

		protected internal override void SetWideString(TDBXWideStringValue DbxValue, string Value)
		{
			Bound.Add(DbxValue.ValueType.Name + "=" + Value);
		}

		protected internal override void SetNull(TDBXValue DbxValue)
		{
			Bound.Add(DbxValue.ValueType.Name + "=null");
		}

		protected internal override void GetInt32(TDBXInt32Value DbxValue, ref int Value, ref LongBool IsNull)
		{
			Value = 1000 + Generation;
			IsNull = false;
		}
	}

	/// <summary>A command whose driver side only makes the parameter row and counts updates.</summary>
	public class RecordingCommand : TDBXCommand
	{
		public RecordingParameterRow Row;
		public int Prepares;
		public int Updates;

		public RecordingCommand(TDBXContext context) : base(context)
		{
		}

		protected internal override TDBXRow CreateParameterRow()
		{
			Row = new RecordingParameterRow(FDBXContext);
			return Row;
		}

		protected internal override void SetRowSetSize(long RowSetSize) { }
		protected internal override void SetMaxBlobSize(long MaxBlobSize) { }
		protected internal override long GetRowsAffected() { return Updates; }
		protected internal override TDBXReader DerivedGetNextReader() { return null; }
		protected internal override void DerivedOpen() { }
		protected internal override void DerivedClose() { }
		protected internal override void DerivedPrepare() { Prepares++; }
		protected internal override TDBXReader DerivedExecuteQuery() { return null; }
		protected internal override void DerivedExecuteUpdate() { Updates++; }
	}

	public class DbxCommandParameterTests
	{
		private static TDBXParameter AddParameter(TDBXCommand command, string name, int dataType)
		{
			TDBXParameter parameter = command.CreateParameter();
			parameter.Name = name;
			parameter.DataType = dataType;
			command.Parameters.AddParameter(parameter);
			return parameter;
		}

		[Fact]
		public void CommandBindsItsParametersThroughTheParameterRowWhenItRuns()
		{
			RecordingCommand command = new RecordingCommand(new TDBXContext());
			command.Text = "update t set a = ?, b = ?, c = ?";
			TDBXParameter a = AddParameter(command, "a", TDBXDataTypes.Int32Type);
			TDBXParameter b = AddParameter(command, "b", TDBXDataTypes.WideStringType);
			TDBXParameter c = AddParameter(command, "c", TDBXDataTypes.Int32Type);

			a.Value.SetInt32(42);
			b.Value.SetWideString("north");
			c.Value.SetNull();
			// Until the command runs, a value reads back as it was set.
			Assert.Equal(42, a.Value.GetInt32());
			Assert.Equal("north", b.Value.GetWideString());
			Assert.True(c.Value.IsNull());
			Assert.Equal(1, command.Parameters.GetOrdinal("b"));

			command.ExecuteUpdate();
			Assert.Equal(1, command.Prepares);
			Assert.Equal(1, command.Updates);
			Assert.Equal(new[] { "a=42", "b=north", "c=null" }, command.Row.Bound.ToArray());
			// After a run the value is the row's (generation 0) again.
			Assert.Equal(1000, a.Value.GetInt32());
			command.Dispose();
		}

		[Fact]
		public void ParameterAddedToASecondCommandIsBoundThroughThatCommandsRow()
		{
			TDBXContext context = new TDBXContext();
			RecordingCommand first = new RecordingCommand(context);
			first.Text = "update t set a = ?";
			TDBXParameter a = AddParameter(first, "a", TDBXDataTypes.Int32Type);
			a.Value.SetInt32(1);
			first.ExecuteUpdate();

			RecordingCommand second = new RecordingCommand(context);
			second.Text = "update u set a = ?";
			second.Parameters.AddParameter(a);
			a.Value.SetInt32(2);
			second.ExecuteUpdate();
			Assert.Equal(new[] { "a=1" }, first.Row.Bound.ToArray());
			Assert.Equal(new[] { "a=2" }, second.Row.Bound.ToArray());
		}

		[Fact]
		public void ParameterInsertedInFrontCanBeRemovedAgain()
		{
			RecordingCommand command = new RecordingCommand(new TDBXContext());
			AddParameter(command, "a", TDBXDataTypes.Int32Type);
			TDBXParameter b = AddParameter(command, "b", TDBXDataTypes.Int32Type);
			TDBXParameter first = command.CreateParameter();
			first.Name = "first";
			command.Parameters.InsertParameter(0, first);

			command.Parameters.RemoveParameter(1);
			Assert.Equal(2, command.Parameters.Count);
			Assert.Equal(1, command.Parameters.GetOrdinal("b"));
			command.Parameters.RemoveParameter(b);
			Assert.Equal(0, command.Parameters.GetOrdinal("first"));
			command.Dispose();
		}
	}
}

namespace LorlaRel.Tests
{
	/// <summary>A driver row over fixed data: row r of column "id" is 10 * (r + 1), of "name" is "n" + r.</summary>
	public class FixedRows : TDBXRow
	{
		public int Current = -1;

		public FixedRows(TDBXContext context) : base(context)
		{
		}

		protected internal override void GetInt32(TDBXInt32Value DbxValue, ref int Value, ref LongBool IsNull)
		{
			Value = 10 * (Current + 1);
			IsNull = false;
		}

		protected internal override void GetWideString(TDBXWideStringValue DbxValue, ref StringBuilder WideStringBuilder, ref LongBool IsNull)
		{
			WideStringBuilder.Length = 0;
			WideStringBuilder.Append("n" + Current);
			IsNull = false;
		}
	}

	public class FixedReader : TDBXReader
	{
		private readonly FixedRows rows;
		private readonly int count;

		public FixedReader(TDBXContext context, FixedRows rows, int count) : base(context, rows, null)
		{
			this.rows = rows;
			this.count = count;
			SetValues(new TDBXValue[] { Column(context, "id", TDBXDataTypes.Int32Type), Column(context, "name", TDBXDataTypes.WideStringType) });
		}

		private TDBXValue Column(TDBXContext context, string name, int dataType)
		{
			TDBXValueType type = new TDBXValueType(context);
			type.Name = name;
			type.DataType = dataType;
			type.Size = 20;
			return TDBXValue.CreateValue(TDBXValue.ValueClass.ValueInstance, context, type, rows, true);
		}

		protected internal override bool DerivedNext()
		{
			rows.Current++;
			return rows.Current < count;
		}

		protected internal override void DerivedClose()
		{
		}
	}

	public class QueryCommand : RecordingCommand
	{
		public QueryCommand(TDBXContext context) : base(context)
		{
		}

		protected internal override TDBXReader DerivedExecuteQuery()
		{
			return new FixedReader(FDBXContext, new FixedRows(FDBXContext), 2);
		}
	}

	public class NextReaderCommand : QueryCommand
	{
		public NextReaderCommand(TDBXContext context) : base(context)
		{
		}

		protected internal override TDBXReader DerivedGetNextReader()
		{
			return DerivedExecuteQuery();
		}
	}

	public class DbxReaderTests
	{
		[Fact]
		public void ClosingTheCommandClosesTheNextReaderToo()
		{
			NextReaderCommand command = new NextReaderCommand(new TDBXContext());
			command.Text = "select id, name from t";
			command.ExecuteQuery();
			TDBXReader next = command.GetNextReader();
			Assert.True(next.Next());
			command.Dispose();
			Assert.True(next.Closed);
		}

		[Fact]
		public void QueryReaderWalksTheRowsAndFindsColumnsByName()
		{
			QueryCommand command = new QueryCommand(new TDBXContext());
			command.Text = "select id, name from t";
			TDBXReader reader = command.ExecuteQuery();
			Assert.Equal(2, reader.ColumnCount);
			Assert.Equal(1, reader.GetOrdinal("NAME"));

			Assert.True(reader.Next());
			Assert.Equal(10, reader.get_Value(0).GetInt32());
			Assert.Equal("n0", reader.get_Value("name").GetWideString());
			Assert.True(reader.Next());
			Assert.Equal(20, reader.get_Value("id").GetInt32());
			Assert.Equal("n1", reader.get_Value(1).GetWideString());
			// At the end the command closes its reader.
			Assert.False(reader.Next());
			Assert.True(reader.Closed);
			Assert.False(reader.Next());
			command.Dispose();
		}
	}
}
