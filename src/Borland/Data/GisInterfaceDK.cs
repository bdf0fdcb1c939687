/*
 * Adapts DBX commands and readers. One command forwards every operation to an inner command that
 * an extended connection creates when the command first opens. A pool command answers one fixed
 * query text with an in-memory metadata reader. A reader walks pool rows, and a byte reader copies
 * the current column values of any reader into caller byte arrays, low byte first. Each class has
 * a nested factory holding a static shared instance whose parent is the base class's factory, and
 * a static constructor that forces the static initialization of its unit type first.
 */
using System;

namespace Borland.Data {

	[Borland.Delphi.TUnitName("Borland.Data.DBXDelegate")]
	public class TDBXMorphicCommand : TDBXCommand {
		protected TDBXConnection FConnection;
		protected TDBXCommand FCommand;
		/// <summary>
		/// The constructor sets this to 20, and CopyProperties forwards it only when it differs
		/// from that.
		/// </summary>
		protected long FRowSetSize;
		/// <summary>
		/// The constructor sets this to -1, which CopyProperties treats as unset.
		/// </summary>
		protected long FMaxBlobSize;

		/// <summary>
		/// Runs right after the inner command is created. Text and type are always copied, but blob
		/// and rowset sizes only when they differ from the constructor defaults: a max blob size of
		/// 0 is copied, -1 is not. The final Open acts on FCommand, which in DerivedOpen is the
		/// same object as Command.
		/// </summary>
		protected void CopyProperties(TDBXCommand Command) {
			Command.Text = Text;
			Command.CommandType = CommandType;
			if (FMaxBlobSize > -1L) {
				Command.MaxBlobSize = FMaxBlobSize;
			}
			if (FRowSetSize != 20L) {
				Command.RowSetSize = FRowSetSize;
			}
			FCommand.Open();
		}

		protected internal override long GetRowsAffected() {
			return FCommand.RowsAffected;
		}

		/// <summary>
		/// A different type drops the inner command, since it was built for the old type, so the
		/// next Open builds a new one through DerivedOpen. Setting the same type keeps the inner
		/// command.
		/// </summary>
		protected internal override void SetCommandType(string Value) {
			if (Borland.Delphi.Units.System.CompareStrings(Value, GetCommandType()) != 0) {
				object command = FCommand;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref command);
				FCommand = command as TDBXCommand;
				base.SetCommandType(Value);
			}
		}

		/// <summary>
		/// The base keeps the text for a later CopyProperties, and forwarding keeps any existing
		/// inner command in step.
		/// </summary>
		protected internal override void SetText(string Value) {
			base.SetText(Value);
			if (FCommand != null) {
				FCommand.Text = Value;
			}
		}

		protected internal override TDBXRow CreateParameterRow() {
			return FCommand.CreateParameterRow();
		}

		/// <summary>
		/// Opens first so the inner command exists before its parameters are read.
		/// </summary>
		protected internal override TDBXParameterList GetParameters() {
			Open();
			return FCommand.GetParameters();
		}

		protected internal override void CreateParameters(TDBXCommand Command) {
			FCommand.CreateParameters(Command);
		}

		/// <summary>
		/// Stored here so an inner command created later receives it through CopyProperties, and
		/// forwarded at once when one already exists.
		/// </summary>
		protected internal override void SetMaxBlobSize(long MaxBlobSize) {
			FMaxBlobSize = MaxBlobSize;
			if (FCommand != null) {
				FCommand.MaxBlobSize = MaxBlobSize;
			}
		}

		/// <summary>
		/// Same store-and-forward pattern as SetMaxBlobSize.
		/// </summary>
		protected internal override void SetRowSetSize(long Value) {
			FRowSetSize = Value;
			if (FCommand != null) {
				FCommand.RowSetSize = Value;
			}
		}

		/// <summary>
		/// The first open creates the inner command from the connection and copies settings, which
		/// also opens it. Later opens only reopen the existing inner command.
		/// </summary>
		protected internal override void DerivedOpen() {
			if (FCommand == null && FConnection is TDBXConnectionEx) {
				TDBXConnectionEx connection = (object)FConnection as TDBXConnectionEx;
				FCommand = connection.CreateMorphCommand(this);
				CopyProperties(FCommand);
			} else {
				FCommand.DerivedOpen();
			}
		}

		protected internal override void DerivedClose() {
			if (FCommand != null) {
				FCommand.DerivedClose();
			}
			// Freed and cleared even when already null, so the next DerivedOpen creates a fresh
			// inner command.
			object command = FCommand;
			Borland.Vcl.Units.SysUtils.FreeAndNil(ref command);
			FCommand = command as TDBXCommand;
		}

		/// <summary>
		/// These Derived calls and GetNextReader do not open the command themselves, so the inner
		/// command must already exist.
		/// </summary>
		protected internal override TDBXReader DerivedGetNextReader() {
			return FCommand.DerivedGetNextReader();
		}

		protected internal override TDBXReader DerivedExecuteQuery() {
			return FCommand.DerivedExecuteQuery();
		}

		protected internal override void DerivedExecuteUpdate() {
			FCommand.DerivedExecuteUpdate();
		}

		protected internal override void DerivedPrepare() {
			FCommand.DerivedPrepare();
		}

		/// <summary>
		/// Sets the defaults that CopyProperties compares against.
		/// </summary>
		public TDBXMorphicCommand(TDBXContext DBXContext, TDBXConnection Connection) : base(DBXContext) {
			FConnection = Connection;
			FRowSetSize = 20L;
			FMaxBlobSize = -1L;
		}

		/// <summary>
		/// Disposed_ makes a second call a no-op. The inner command is freed before the base
		/// disposes.
		/// </summary>
		public override void Dispose() {
			if (!Disposed_) {
				object command = FCommand;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref command);
				FCommand = command as TDBXCommand;
				base.Dispose();
				Disposed_ = true;
			}
		}

		/// <summary>
		/// Prepare and both Execute methods open first, so a caller need not call Open beforehand.
		/// GetNextReader does not open and relies on an earlier open.
		/// </summary>
		public override void Prepare() {
			Open();
			FCommand.Prepare();
		}

		public override TDBXReader ExecuteQuery() {
			Open();
			return FCommand.ExecuteQuery();
		}

		public override void ExecuteUpdate() {
			Open();
			FCommand.ExecuteUpdate();
		}

		public override TDBXReader GetNextReader() {
			return FCommand.GetNextReader();
		}

		/// <summary>
		/// Forces the unit type's static initialization before this class is first used.
		/// </summary>
		static TDBXMorphicCommand() {
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXDelegate).TypeHandle);
		}

		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public class MorphicCommandFactory : TDBXCommand.CommandClass {
			public static TDBXMorphicCommand.MorphicCommandFactory Instance74;

			public MorphicCommandFactory() {
				FInstanceTypeHandle = typeof(TDBXMorphicCommand).TypeHandle;
				FClassParent = TDBXCommand.CommandClass.Instance;
			}

			/// <summary>
			/// Creates the shared instance, then forces the command class's own static constructor.
			/// </summary>
			static MorphicCommandFactory() {
				Instance74 = new TDBXMorphicCommand.MorphicCommandFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDBXMorphicCommand).TypeHandle);
			}

			public virtual object CreateInstance(TDBXContext DBXContext, TDBXConnection Connection) {
				return new TDBXMorphicCommand(DBXContext, Connection);
			}
		}
	}

	[Borland.Delphi.TUnitName("Borland.Data.DBXPool")]
	public class TDBXPoolCommand : TDBXCommand {
		internal TDBXPool Pool;

		/// <summary>
		/// Builds a reader over a new TDBXPoolRow with one value for each entry 0 to 8 of
		/// PoolSettingTable. Each value type's fields are filled field by field from that entry.
		/// </summary>
		internal TDBXReader CreateMetadataReader() {
			const int columnCount = 9;
			TDBXPoolRow row = new TDBXPoolRow(Pool.driver.pools, FDBXContext);
			TDBXReader result;
			TDBXPoolReader reader = new TDBXPoolReader(FDBXContext, row, null);
			try {
				TDBXValue[] values = new TDBXValue[columnCount];
				for (int ordinal = 0; ordinal < columnCount; ordinal++) {
					TDBXValueType valueType = TDBXDriverHelp.CreateTDBXValueType(FDBXContext);
					PoolSettings.PoolSetting setting = Borland.Data.Units.DBXPool.PoolSettingTable[ordinal];
					valueType.DataType = setting.FirstIndex;
					valueType.SubType = setting.LastIndex;
					valueType.Ordinal = ordinal;
					valueType.Precision = setting.Count;
					valueType.Scale = setting.Flags;
					valueType.Size = setting.Position;
					valueType.ValueTypeFlags = setting.Length;
					valueType.Name = setting.ConnectionName;
					values[ordinal] = TDBXValue.CreateValue(TDBXValue.ValueClass.ValueInstance, FDBXContext, valueType, row, true);
				}
				reader.SetValues(values);
				result = reader;
				// Clearing the local passes ownership to the caller, so the finally block disposes
				// the reader only when building the values throws.
				reader = null;
			} finally {
				if (reader != null) {
					reader.Dispose();
				}
			}
			return result;
		}

		protected internal override void SetMaxBlobSize(long MaxBlobSize) {
			NotImplemented();
		}

		protected internal override void SetRowSetSize(long Value) {
			NotImplemented();
		}

		protected internal override void DerivedOpen() {
		}

		protected internal override void DerivedClose() {
		}

		protected internal override TDBXReader DerivedGetNextReader() {
			return null;
		}

		protected internal override TDBXReader DerivedExecuteQuery() {
			TDBXReader result;
			// Only text that CompareStrings finds equal to the resolved resource string yields the
			// metadata reader.
			if (Borland.Delphi.Units.System.CompareStrings(Text, Strings.ResourceStrings.ResolveString(78282)) == 0) {
				result = CreateMetadataReader();
			} else {
				// Any other text is reported as an error through the context, with the command
				// text formatted into a resource message, and null is returned.
				string format = Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXPool), Strings.ResourceStrings.ResolveString(78302));
				object[] args = new object[1];
				args[0] = Text;
				FDBXContext.Error(27, Borland.Vcl.Units.SysUtils.WideFormat(format, args));
				result = null;
			}
			return result;
		}

		protected internal override void DerivedExecuteUpdate() {
			NotImplemented();
		}

		protected internal override void DerivedPrepare() {
		}

		/// <summary>
		/// Always -1, since this command never runs updates.
		/// </summary>
		protected internal override long GetRowsAffected() {
			return -1L;
		}

		protected internal TDBXPoolCommand(TDBXContext DBXContext, TDBXPool Pool) : base(DBXContext) {
			this.Pool = Pool;
		}

		public override void Dispose() {
			// Disposed_ makes a repeated Dispose a no-op.
			if (!Disposed_) {
				base.Dispose();
				Disposed_ = true;
			}
		}

		static TDBXPoolCommand() {
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXPool).TypeHandle);
		}

		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class PoolCommandFactory : TDBXCommand.CommandClass {
			public static TDBXPoolCommand.PoolCommandFactory Instance75;

			public PoolCommandFactory() {
				FInstanceTypeHandle = typeof(TDBXPoolCommand).TypeHandle;
				FClassParent = TDBXCommand.CommandClass.Instance;
			}

			static PoolCommandFactory() {
				Instance75 = new TDBXPoolCommand.PoolCommandFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDBXPoolCommand).TypeHandle);
			}

			protected internal virtual object CreateInstance(TDBXContext DBXContext, TDBXPool Pool) {
				return new TDBXPoolCommand(DBXContext, Pool);
			}
		}
	}

	[Borland.Delphi.TUnitName("Borland.Data.DBXPool")]
	public class TDBXPoolReader : TDBXReader {
		internal TDBXReaderByteReader CachedByteReader;

		/// <summary>
		/// No row means an empty result, so Next returns false at once.
		/// </summary>
		protected internal override bool DerivedNext() {
			if (FDbxRow == null) {
				return false;
			}
			return ((object)FDbxRow as TDBXPoolRow).MoveToNextRow();
		}

		/// <summary>
		/// Frees both the row and the cached byte reader and clears their fields, so a later
		/// GetByteReader builds a new byte reader.
		/// </summary>
		protected internal override void DerivedClose() {
			object row = FDbxRow;
			Borland.Vcl.Units.SysUtils.FreeAndNil(ref row);
			FDbxRow = row as TDBXRow;
			object byteReader = CachedByteReader;
			Borland.Vcl.Units.SysUtils.FreeAndNil(ref byteReader);
			CachedByteReader = byteReader as TDBXReaderByteReader;
		}

		/// <summary>
		/// Created once on demand and then reused until the reader closes.
		/// </summary>
		protected internal override TDBXByteReader GetByteReader() {
			if (CachedByteReader == null) {
				CachedByteReader = new TDBXReaderByteReader(FDBXContext, this);
			}
			return CachedByteReader;
		}

		public TDBXPoolReader(TDBXContext DBXContext, TDBXRow DbxRow, TDBXByteReader ByteReader) : base(DBXContext, DbxRow, ByteReader) {
		}

		public override void Dispose() {
			if (!Disposed_) {
				base.Dispose();
				Disposed_ = true;
			}
		}

		static TDBXPoolReader() {
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXPool).TypeHandle);
		}

		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public class PoolReaderFactory : TDBXReader.ReaderMetaclass {
			public static TDBXPoolReader.PoolReaderFactory Instance78;

			public PoolReaderFactory() {
				FInstanceTypeHandle = typeof(TDBXPoolReader).TypeHandle;
				FClassParent = TDBXReader.ReaderMetaclass.Instance;
			}

			static PoolReaderFactory() {
				Instance78 = new TDBXPoolReader.PoolReaderFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDBXPoolReader).TypeHandle);
			}

			public virtual object CreateReader(TDBXContext DBXContext, TDBXRow DbxRow, TDBXByteReader ByteReader) {
				return new TDBXPoolReader(DBXContext, DbxRow, ByteReader);
			}
		}
	}

	[Borland.Delphi.TUnitName("Borland.Data.DBXCommon")]
	public class TDBXReaderByteReader : TDBXByteReader {
		/// <summary>
		/// LongTrue has all bits set and LongFalse is zero.
		/// </summary>
		private static readonly Borland.Delphi.LongBool LongTrue = (Borland.Delphi.LongBool)(-1);
		private static readonly Borland.Delphi.LongBool LongFalse = (Borland.Delphi.LongBool)0;

		internal TDBXReader SourceReader;

		public TDBXReaderByteReader(TDBXContext DBXContext, TDBXReader DbxReader) : base(DBXContext) {
			SourceReader = DbxReader;
		}

		public override void GetAnsiString(int Ordinal, byte[] Value, int Offset, ref Borland.Delphi.LongBool IsNull) {
		}

		/// <summary>
		/// Writes each character as two bytes, low then high, followed by a two-byte zero
		/// terminator, so the array needs 2 × length + 2 bytes from Offset. For example "AB" gives
		/// 41 00 42 00 00 00. Because position advances by two per character, (position - Offset) /
		/// 2 is the character index. A null or empty string still writes the terminator.
		/// </summary>
		public override void GetWideString(int Ordinal, byte[] Value, int Offset, ref Borland.Delphi.LongBool IsNull) {
			TDBXValue dbxValue = SourceReader.get_Value(Ordinal);
			if (dbxValue.IsNull()) {
				IsNull = LongTrue;
			} else {
				IsNull = LongFalse;
				string text = SourceReader.get_Value(Ordinal).GetWideString();
				int remaining = text == null ? 0 : text.Length;
				int position = Offset;
				while (remaining > 0) {
					char ch = text[(position - Offset) / 2];
					Value[position] = (byte)ch;
					position++;
					Value[position] = (byte)(ch >> 8);
					position++;
					remaining--;
				}
				Value[position] = 0;
				Value[position + 1] = 0;
			}
		}

		public override void GetInt16(int Ordinal, byte[] Value, int Offset, ref Borland.Delphi.LongBool IsNull) {
			TDBXValue dbxValue = SourceReader.get_Value(Ordinal);
			if (dbxValue.IsNull()) {
				IsNull = LongTrue;
			} else {
				IsNull = LongFalse;
				// A boolean column is stored as a 16-bit 1 or 0; any other column as its 16-bit
				// number, low byte first.
				if (dbxValue.ValueType.DataType != TDBXDataTypes.BooleanType) {
					short number = dbxValue.GetInt16();
					Value[0] = (byte)number;
					Value[1] = (byte)(number >> 8);
				} else if (dbxValue.GetBoolean()) {
					Value[0] = 1;
					Value[1] = 0;
				} else {
					Value[0] = 0;
					Value[1] = 0;
				}
			}
		}

		/// <summary>
		/// For example 0x01020304 is written as 04 03 02 01 in Value[0..3].
		/// </summary>
		public override void GetInt32(int Ordinal, byte[] Value, int Offset, ref Borland.Delphi.LongBool IsNull) {
			TDBXValue dbxValue = SourceReader.get_Value(Ordinal);
			if (dbxValue.IsNull()) {
				IsNull = LongTrue;
			} else {
				IsNull = LongFalse;
				int number = dbxValue.GetInt32();
				Value[0] = (byte)number;
				Value[1] = (byte)(number >> 8);
				Value[2] = (byte)(number >> 16);
				Value[3] = (byte)(number >> 24);
			}
		}

		public override void GetInt64(int Ordinal, byte[] Value, int Offset, ref Borland.Delphi.LongBool IsNull) {
			TDBXValue dbxValue = SourceReader.get_Value(Ordinal);
			if (dbxValue.IsNull()) {
				IsNull = LongTrue;
			} else {
				IsNull = LongFalse;
				WriteInt64(Value, dbxValue.GetInt64());
			}
		}

		/// <summary>
		/// Takes the double's bit pattern as a 64-bit integer and writes it through WriteInt64,
		/// giving eight bytes.
		/// </summary>
		public override void GetDouble(int Ordinal, byte[] Value, int Offset, ref Borland.Delphi.LongBool IsNull) {
			TDBXValue dbxValue = SourceReader.get_Value(Ordinal);
			if (dbxValue.IsNull()) {
				IsNull = LongTrue;
			} else {
				IsNull = LongFalse;
				long bits = TDBXPlatform.DoubleToInt64Bits(TDBXPlatform.PlatformClass.Instance, dbxValue.GetDouble());
				WriteInt64(Value, bits);
			}
		}

		/// <summary>
		/// Writes the eight bytes of number into buffer[0..7], least significant first.
		/// </summary>
		private static void WriteInt64(byte[] buffer, long number) {
			buffer[0] = (byte)number;
			buffer[1] = (byte)(number >> 8);
			buffer[2] = (byte)(number >> 16);
			buffer[3] = (byte)(number >> 24);
			buffer[4] = (byte)(number >> 32);
			buffer[5] = (byte)(number >> 40);
			buffer[6] = (byte)(number >> 48);
			buffer[7] = (byte)(number >> 56);
		}

		/// <summary>
		/// Normalizes the BCD before converting it, then copies 34 bytes of its byte form into
		/// Value starting at 0.
		/// </summary>
		public override void GetBcd(int Ordinal, byte[] Value, int Offset, ref Borland.Delphi.LongBool IsNull) {
			TDBXValue dbxValue = SourceReader.get_Value(Ordinal);
			if (dbxValue.IsNull()) {
				IsNull = LongTrue;
			} else {
				IsNull = LongFalse;
				Borland.Vcl.TBcd bcd = dbxValue.GetBcd();
				bcd.Normalize();
				TDBXPlatform.CopyByteArray(Borland.Vcl.TBcd.ToBytes(bcd), 0, Value, 0, 34);
			}
		}

		/// <summary>
		/// Fills 16 bytes. Year, month, day, hour, minute and second are 16-bit values at 0, 2, 4,
		/// 6, 8 and 10, each low byte first. Fractions follows as 32 bits at 12 to 15.
		/// </summary>
		public override void GetTimeStamp(int Ordinal, byte[] Value, int Offset, ref Borland.Delphi.LongBool IsNull) {
			TDBXValue dbxValue = SourceReader.get_Value(Ordinal);
			if (dbxValue.IsNull()) {
				IsNull = LongTrue;
			} else {
				IsNull = LongFalse;
				Borland.Vcl.TSQLTimeStamp timeStamp = dbxValue.GetTimeStamp();
				short year = timeStamp.Year;
				Value[0] = (byte)year;
				Value[1] = (byte)(year >> 8);
				short month = (short)timeStamp.Month;
				Value[2] = (byte)month;
				Value[3] = (byte)(month >> 8);
				short day = (short)timeStamp.Day;
				Value[4] = (byte)day;
				Value[5] = (byte)(day >> 8);
				short hour = (short)timeStamp.Hour;
				Value[6] = (byte)hour;
				Value[7] = (byte)(hour >> 8);
				short minute = (short)timeStamp.Minute;
				Value[8] = (byte)minute;
				Value[9] = (byte)(minute >> 8);
				short second = (short)timeStamp.Second;
				Value[10] = (byte)second;
				Value[11] = (byte)(second >> 8);
				int fractions = (int)timeStamp.Fractions;
				Value[12] = (byte)fractions;
				Value[13] = (byte)(fractions >> 8);
				Value[14] = (byte)(fractions >> 16);
				Value[15] = (byte)(fractions >> 24);
			}
		}

		/// <summary>
		/// Writes the 32-bit time integer as four bytes, low first. GetDate below uses the same
		/// layout.
		/// </summary>
		public override void GetTime(int Ordinal, byte[] Value, int Offset, ref Borland.Delphi.LongBool IsNull) {
			TDBXValue dbxValue = SourceReader.get_Value(Ordinal);
			if (dbxValue.IsNull()) {
				IsNull = LongTrue;
			} else {
				IsNull = LongFalse;
				int time = dbxValue.GetTime();
				Value[0] = (byte)time;
				Value[1] = (byte)(time >> 8);
				Value[2] = (byte)(time >> 16);
				Value[3] = (byte)(time >> 24);
			}
		}

		public override void GetDate(int Ordinal, byte[] Value, int Offset, ref Borland.Delphi.LongBool IsNull) {
			TDBXValue dbxValue = SourceReader.get_Value(Ordinal);
			if (dbxValue.IsNull()) {
				IsNull = LongTrue;
			} else {
				IsNull = LongFalse;
				int date = dbxValue.GetDate();
				Value[0] = (byte)date;
				Value[1] = (byte)(date >> 8);
				Value[2] = (byte)(date >> 16);
				Value[3] = (byte)(date >> 24);
			}
		}

		/// <summary>
		/// When the value is null, Length keeps whatever the caller passed in.
		/// </summary>
		public override void GetByteLength(int Ordinal, ref long Length, ref Borland.Delphi.LongBool IsNull) {
			bool valueIsNull = SourceReader.get_Value(Ordinal).IsNull();
			IsNull = valueIsNull ? LongTrue : LongFalse;
			if (!valueIsNull) {
				Length = SourceReader.get_Value(Ordinal).GetValueSize();
			}
		}

		/// <summary>
		/// Returns -1 for null. Otherwise it returns the count from the value's own GetBytes, which
		/// applies Offset, ValueOffset and Length.
		/// </summary>
		public override long GetBytes(int Ordinal, long Offset, byte[] Value, long ValueOffset, long Length, ref Borland.Delphi.LongBool IsNull) {
			long result;
			if (SourceReader.get_Value(Ordinal).IsNull()) {
				result = -1L;
				IsNull = LongTrue;
			} else {
				result = SourceReader.get_Value(Ordinal).GetBytes(Offset, Value, ValueOffset, Length);
				IsNull = LongFalse;
			}
			return result;
		}

		static TDBXReaderByteReader() {
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXCommon).TypeHandle);
		}

		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class ReaderByteReaderFactory : TDBXByteReader.DbxByteReaderMeta {
			public static TDBXReaderByteReader.ReaderByteReaderFactory Instance;

			public ReaderByteReaderFactory() {
				FInstanceTypeHandle = typeof(TDBXReaderByteReader).TypeHandle;
				FClassParent = TDBXByteReader.DbxByteReaderMeta.Prototype;
			}

			static ReaderByteReaderFactory() {
				Instance = new TDBXReaderByteReader.ReaderByteReaderFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDBXReaderByteReader).TypeHandle);
			}

			public virtual object CreateInstance(TDBXContext DBXContext, TDBXReader DbxReader) {
				return new TDBXReaderByteReader(DBXContext, DbxReader);
			}
		}
	}
}
