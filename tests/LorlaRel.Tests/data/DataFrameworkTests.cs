using System;
using Borland.Data;
using Borland.Delphi;
using Xunit;

namespace LorlaRel.Tests
{
	/// <summary>A class the class registry can make; it lives in the test assembly, which is the
	/// assembly RegisterClass resolves the name in.</summary>
	public class RegistryProbe
	{
	}

	/// <summary>A two-row table storage: row r, column c reads "r{r}c{c}".</summary>
	public class TwoRowStorage : TDBXDefaultTableStorage
	{
		private int row = -1;

		public override bool Next()
		{
			row++;
			return row < 2;
		}

		public override bool IsNull(int Ordinal)
		{
			return false;
		}

		public override string GetString(int Ordinal)
		{
			return "r" + row + "c" + Ordinal;
		}
	}

	/// <summary>A driver row whose only value is the bytes it was made with.</summary>
	public class BytesRow : TDBXRow
	{
		private readonly byte[] data;

		public BytesRow(TDBXContext context, byte[] data) : base(context)
		{
			this.data = data;
			// Positioned on its first row, as after a reader's first Next.
			FGeneration = 0;
		}

		protected internal override void GetByteLength(TDBXByteArrayValue DbxValue, ref long ByteLength, ref LongBool IsNull)
		{
			ByteLength = data.Length;
			IsNull = false;
		}

		protected internal override void GetBytes(TDBXByteArrayValue DbxValue, long Offset, byte[] Buffer, long BufferOffset, long Length, ref long ReturnLength, ref LongBool IsNull)
		{
			Array.Copy(data, Offset, Buffer, BufferOffset, Length);
			ReturnLength = Length;
			IsNull = false;
		}
	}

	/// <summary>A driver row whose 16-bit integer column holds 300.</summary>
	public class Int16Row : TDBXRow
	{
		public Int16Row(TDBXContext context) : base(context)
		{
			FGeneration = 0;
		}

		protected internal override void GetInt16(TDBXInt16Value DbxValue, ref short Value, ref LongBool IsNull)
		{
			Value = 300;
			IsNull = false;
		}
	}

	/// <summary>A reader over an Int16Row with a single 16-bit integer column.</summary>
	public class Int16Reader : TDBXReader
	{
		public Int16Reader(TDBXContext context, TDBXRow row) : base(context, row, null)
		{
			TDBXValueType type = new TDBXValueType(context);
			type.Name = "n";
			type.DataType = TDBXDataTypes.Int16Type;
			SetValues(new TDBXValue[] { TDBXValue.CreateValue(TDBXValue.ValueClass.ValueInstance, context, type, row, true) });
		}

		protected internal override bool DerivedNext()
		{
			return true;
		}

		protected internal override void DerivedClose()
		{
		}
	}

	public class DataFrameworkTests
	{
		[Fact]
		public void ByteReaderGivesAnInt16ColumnItsNumberLowByteFirst()
		{
			TDBXContext context = new TDBXContext();
			Int16Reader rows = new Int16Reader(context, new Int16Row(context));
			rows.Next();
			TDBXReaderByteReader reader = new TDBXReaderByteReader(context, rows);
			byte[] buffer = new byte[2];
			LongBool isNull = true;
			reader.GetInt16(0, buffer, 0, ref isNull);
			Assert.False(isNull);
			Assert.Equal(new byte[] { 44, 1 }, buffer);
		}

		[Fact]
		public void WideMemoWithAnOddByteCountReadsItsWholeCharacters()
		{
			TDBXContext context = new TDBXContext();
			TDBXValueType type = new TDBXValueType(context);
			type.DataType = TDBXDataTypes.BlobType;
			type.SubType = TDBXDataTypes.WideMemoSubType;
			// "AB" in UTF-16LE, then one stray byte.
			TDBXValue value = TDBXValue.CreateValue(TDBXValue.ValueClass.ValueInstance, context, type, new BytesRow(context, new byte[] { 0x41, 0, 0x42, 0, 0x43 }), true);
			Assert.Equal("AB", value.GetWideString());
		}

		[Fact]
		public void SqlScannerSplitsKeywordsQuotedNamesAndSymbolsAndSkipsComments()
		{
			TDBXSqlScanner scanner = new TDBXSqlScanner("\"", "[", "]");
			scanner.RegisterId("select", 100);
			scanner.Init("SELECT \"a\"\"b\", [c d] FROM t1 -- note\nWHERE x=1.5;");

			Assert.Equal(100, scanner.NextToken());
			Assert.Equal(TDBXSqlScanner.TokenId, scanner.NextToken());
			Assert.Equal("a\"b", scanner.Id);
			Assert.True(scanner.Quoted);
			Assert.Equal(TDBXSqlScanner.TokenComma, scanner.NextToken());
			Assert.Equal(TDBXSqlScanner.TokenId, scanner.NextToken());
			Assert.Equal("c d", scanner.Id);
			Assert.Equal(TDBXSqlScanner.TokenId, scanner.NextToken());
			Assert.True(scanner.IsKeyword("FROM"));
			Assert.Equal(TDBXSqlScanner.TokenId, scanner.NextToken());
			Assert.Equal("t1", scanner.Id);
			// The comment runs to the line break and yields no token.
			Assert.Equal(TDBXSqlScanner.TokenId, scanner.NextToken());
			Assert.Equal("WHERE", scanner.Id);
			Assert.Equal(TDBXSqlScanner.TokenId, scanner.NextToken());
			Assert.Equal(TDBXSqlScanner.TokenSymbol, scanner.NextToken());
			Assert.Equal('=', scanner.Symbol);
			Assert.Equal(TDBXSqlScanner.TokenNumber, scanner.LookAtNextToken());
			Assert.Equal(TDBXSqlScanner.TokenNumber, scanner.NextToken());
			Assert.Equal("1.5", scanner.Id);
			Assert.Equal(TDBXSqlScanner.TokenSemicolon, scanner.NextToken());
			Assert.Equal(TDBXSqlScanner.TokenEos, scanner.NextToken());
			Assert.Equal(TDBXSqlScanner.TokenEos, scanner.NextToken());
		}

		[Fact]
		public void SqlScannerReportsAnUnterminatedQuote()
		{
			TDBXSqlScanner scanner = new TDBXSqlScanner("\"", "[", "]");
			scanner.Init("\"abc");
			Assert.Equal(TDBXSqlScanner.TokenError, scanner.NextToken());
			Assert.False(scanner.IsKeyword("abc"));
		}

		[Fact]
		public void QuotedIdentifiersReadBackUnquoted()
		{
			Assert.Equal("[ab]", TDBXMetaDataUtil.QuoteIdentifier("ab", "\"", "[", "]"));
			string quoted = TDBXMetaDataUtil.QuoteIdentifier("a\"b]c", "\"", "[", "]");
			Assert.Equal("\"a\"\"b]c\"", quoted);
			Assert.Equal("a\"b]c", TDBXMetaDataUtil.UnquotedIdentifier(quoted, "\"", "[", "]"));
			Assert.Equal("ab", TDBXMetaDataUtil.UnquotedIdentifier("[ab]", "\"", "[", "]"));
		}

		[Fact]
		public void ClassRegistryMakesRegisteredClassesUntilTheyAreUnregistered()
		{
			TClassRegistry registry = new TClassRegistry();
			string name = typeof(RegistryProbe).FullName;
			ComponentClassType probeClass = new ComponentClassType(typeof(RegistryProbe).TypeHandle);
			registry.RegisterClass(name, probeClass);
			Assert.True(registry.HasClass(name));

			object first = registry.CreateInstance(name);
			object second = registry.CreateInstance(name);
			Assert.IsType<RegistryProbe>(first);
			Assert.NotSame(first, second);

			// A name holding a class reference cannot be registered again.
			Assert.Throws<EClassRegistryError>(() => registry.RegisterClass(name, probeClass));

			registry.UnregisterClass(name);
			Assert.False(registry.HasClass(name));
			Assert.Throws<EClassRegistryError>(() => registry.CreateInstance(name));
			registry.Dispose();
		}

		[Fact]
		public void ClassRegistryRejectsANameThatIsNoTypeOfTheCallingAssembly()
		{
			TClassRegistry registry = new TClassRegistry();
			Assert.Throws<EClassRegistryError>(() => registry.RegisterClass("LorlaRel.Tests.NoSuchClass", new ComponentClassType(typeof(RegistryProbe).TypeHandle)));
			Assert.False(registry.HasClass("LorlaRel.Tests.NoSuchClass"));
			registry.Dispose();
		}

		[Fact]
		public void ErrorCodesAreNamedByTheirConstant()
		{
			Assert.Equal("TDBXErrorCodes.DriverInitFailed", TDBXError.ErrorCodeToString(TDBXErrorCodes.DriverInitFailed));
			Assert.Equal("TDBXErrorCodes.InvalidArgument", TDBXError.ErrorCodeToString(29));
			Assert.Equal("250", TDBXError.ErrorCodeToString(250));
		}

		[Fact]
		public void PropertiesReadNameValuePairsAndListThemByName()
		{
			TDBXProperties properties = new TDBXProperties();
			properties["HostName"] = "srv";
			properties["Port"] = "5432";
			properties["Trim"] = "True";

			Assert.Equal("srv", properties["HostName"]);
			Assert.Equal(5432, properties.GetInteger("Port"));
			Assert.True(properties.GetBoolean("Trim"));
			Assert.False(properties.GetBoolean("Missing"));
			Assert.Equal(-1, properties.GetInteger("Missing"));

			string[] names = null;
			string[] values = null;
			properties.GetLists(ref names, ref values);
			Assert.Equal(new[] { "HostName", "Port", "Trim" }, names);
			Assert.Equal(new[] { "srv", "5432", "True" }, values);
		}

		[Fact]
		public void PropertiesParseAConnectionStringAndRequireSetValues()
		{
			TDBXProperties properties = new TDBXProperties();
			properties.SetProperties("HostName=my host;Database=x");
			Assert.Equal("my host", properties["HostName"]);
			Assert.Equal("x", properties.GetRequiredValue("Database"));

			TDBXError error = Assert.Throws<TDBXError>(() => properties.GetRequiredValue("User_Name"));
			Assert.Equal(29, error.ErrorCode);
		}

		[Fact]
		public void ClonedPropertiesHoldEachNameAndValueOnce()
		{
			TDBXProperties properties = new TDBXProperties();
			properties["HostName"] = "srv";
			string entry = properties.Clone().Properties.get_Strings(0);
			// Whatever separator joins them, the copied entry is the name, then the value once.
			Assert.StartsWith("HostName", entry);
			Assert.Equal(entry.Length - "srv".Length, entry.IndexOf("srv"));
		}

		[Fact]
		public void TraceConnectionHandsErrorsToTheHandlerWithErrorTracingOff()
		{
			TDBXConnectionBuilder builder = new TDBXConnectionBuilder();
			builder.Context = new TDBXContext();
			builder.DelegateHead = new TDBXDelegateItem();
			builder.DelegateHead.FProperties = new TDBXProperties();
			TDBXError seen = null;
			builder.Context.set_OnError(error => seen = error);
			builder.Context.TraceFlags = TDBXTraceFlags.Connect;
			TDBXTraceConnection connection = new TDBXTraceConnection(builder, new TDBXConsoleTraceOutput(), null, new TDBXDelegateConnection(builder, null), 1);

			TDBXError thrown = Assert.Throws<TDBXError>(() => connection.FDBXContext.Error(29, "bad argument"));
			Assert.Same(thrown, seen);
		}

		[Fact]
		public void MonitorLeavesOutAMessageItsTraceHandlerDeclines()
		{
			Borland.Vcl.TSQLMonitor monitor = new Borland.Vcl.TSQLMonitor(null);
			monitor.set_OnTrace((object sender, TDBXTraceInfo info, ref bool log) => log = info.Message != "skip");
			TDBXTraceInfo message = default(TDBXTraceInfo);
			message.Message = "skip";
			monitor.InvokeCallBack(message);
			message.Message = "keep";
			monitor.InvokeCallBack(message);
			Assert.Equal(1, monitor.TraceCount);
		}

		[Fact]
		public void DelegateTableStorageReadsThroughTheStorageItWraps()
		{
			TDBXDelegateTableStorage storage = new TDBXDelegateTableStorage(new TwoRowStorage());
			Assert.True(storage.Next());
			Assert.Equal("r0c3", storage.GetString(3));
			Assert.False(storage.IsNull(3));
			Assert.True(storage.Next());
			Assert.Equal("r1c0", storage.GetString(0));
			Assert.False(storage.Next());
		}
	}
}
