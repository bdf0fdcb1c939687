namespace Borland.Data {
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using Borland.Delphi;
	using Borland.Vcl;
	using Borland.Vcl.Units;

	[TUnitName("Borland.Data.DBXDelegate")]
	public class TDBXDelegateWritableValue : TDBXWritableValue {
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class WritableValueFactory : TDBXWritableValue.ValueFactoryBase {
			public static TDBXDelegateWritableValue.WritableValueFactory Instance;
			[MethodImpl(MethodImplOptions.NoInlining)]
			public WritableValueFactory() {
				FInstanceTypeHandle = typeof(TDBXDelegateWritableValue).TypeHandle;
				FClassParent = TDBXWritableValue.ValueFactoryBase.WritableValueInstance;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			static WritableValueFactory() {
				Instance = new TDBXDelegateWritableValue.WritableValueFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDBXDelegateWritableValue).TypeHandle);
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected internal virtual object CreateInstance(TDBXValueType ValueType, TDBXWritableValue Value) {
				object result = new TDBXDelegateWritableValue(ValueType, Value);
				return result;
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected internal virtual object CreateInstance(TDBXValueType ValueType) {
				object result = new TDBXDelegateWritableValue(ValueType);
				return result;
			}
		}

		protected TDBXValue FValue;
		protected TDBXWritableValue FWritableValue;
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal TDBXDelegateWritableValue(TDBXValueType ValueType, TDBXWritableValue Value)
			: base(ValueType) {
			// Both fields hold the same object. Getters read through FValue and setters write
			// through FWritableValue.
			FValue = Value;
			FWritableValue = Value;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void SetPendingValue() {
			FWritableValue.SetPendingValue();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool IsNull() {
			return FValue.IsNull();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override long GetValueSize() {
			return FValue.GetValueSize();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string GetAnsiString() {
			return FValue.GetAnsiString();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int GetDate() {
			return FValue.GetDate();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool GetBoolean() {
			return FValue.GetBoolean();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int GetTime() {
			return FValue.GetTime();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string GetWideString() {
			return FValue.GetWideString();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override short GetInt16() {
			return FValue.GetInt16();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int GetInt32() {
			return FValue.GetInt32();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override long GetInt64() {
			return FValue.GetInt64();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override double GetDouble() {
			return FValue.GetDouble();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override long GetBytes(long Offset, [In] byte[] Buffer, long BufferOffset, long Length) {
			return FValue.GetBytes(Offset, Buffer, BufferOffset, Length);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override TSQLTimeStamp GetTimeStamp() {
			return FValue.GetTimeStamp();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override TBcd GetBcd() {
			TBcd result = default(TBcd);
			result = FValue.GetBcd();
			result.cmu();
			return result;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void SetNull() {
			FWritableValue.SetNull();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void SetTimeStamp([In] TSQLTimeStamp Value) {
			FWritableValue.SetTimeStamp(Value);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void SetBcd([In] TBcd Value) {
			FWritableValue.SetBcd(Value);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void SetAnsiString([In] string Value) {
			FWritableValue.SetAnsiString(Value);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void SetBoolean(bool Value) {
			FWritableValue.SetBoolean(Value);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void SetDate(int Value) {
			FWritableValue.SetDate(Value);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void SetTime(int Value) {
			FWritableValue.SetTime(Value);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void SetWideString([In] string Value) {
			FWritableValue.SetWideString(Value);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void SetInt16(short Value) {
			FWritableValue.SetInt16(Value);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void SetInt32(int Value) {
			FWritableValue.SetInt32(Value);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void SetInt64(long Value) {
			FWritableValue.SetInt64(Value);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void SetDouble(double Value) {
			FWritableValue.SetDouble(Value);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void SetStaticBytes(long Offset, [In] byte[] Buffer, long BufferOffset, long Length) {
			FWritableValue.SetStaticBytes(Offset, Buffer, BufferOffset, Length);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void SetDynamicBytes(long Offset, [In] byte[] Buffer, long BufferOffset, long Length) {
			FWritableValue.SetDynamicBytes(Offset, Buffer, BufferOffset, Length);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Dispose() {
			// This only drops the two references. The wrapped value is not freed here, unlike the
			// inner reader in TDBXDelegateReader.Dispose.
			if (!Disposed_) {
				FValue = null;
				FWritableValue = null;
				base.Dispose();
				Disposed_ = true;
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		static TDBXDelegateWritableValue() {
			// This runs the unit's class constructor before any member of this type is used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXDelegate).TypeHandle);
		}
		
		/// <summary>
		/// This leaves FValue and FWritableValue null, so every get and set member needs them to be
		/// assigned first.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal TDBXDelegateWritableValue(TDBXValueType ValueType)
			: base(ValueType) {
		}
	}

	[TUnitName("Borland.Data.DBXTrace")]
	public class TDBXTraceParameterList : TDBXDelegateParameterList {
		[CLSCompliant(false)]
		[ComVisible(false)]
		public class ParameterListFactory : TDBXDelegateParameterList.ParameterListDelegateFactory {
			public static TDBXTraceParameterList.ParameterListFactory Instance81;
			[MethodImpl(MethodImplOptions.NoInlining)]
			public ParameterListFactory() {
				FInstanceTypeHandle = typeof(TDBXTraceParameterList).TypeHandle;
				// Reading the parent factory's Instance runs that factory's static constructor
				// first, so FClassParent is never left null here.
				FClassParent = TDBXDelegateParameterList.ParameterListDelegateFactory.Instance;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			static ParameterListFactory() {
				// The singleton is created first, and then the outer type's class constructor is
				// run. That constructor in turn runs the unit's class constructor.
				Instance81 = new TDBXTraceParameterList.ParameterListFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDBXTraceParameterList).TypeHandle);
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance(TDBXCommand Command, TDBXParameterList Parameters, TDBXContext DBXContext, TDBXTraceFormatter Formatter, string ParametersName, long ConnectionId, long CommandId) {
				object result = new TDBXTraceParameterList(Command, Parameters, DBXContext, Formatter, ParametersName, ConnectionId, CommandId);
				return result;
			}
		}

		protected TDBXTraceFormatter FFormatter;
		protected string FParametersName;
		protected long FConnectionId;
		protected long FCommandId;
		
		/// <summary>
		/// This returns the name given at construction, unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected string GetName() {
			return FParametersName;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TDBXTraceParameterList(TDBXCommand Command, TDBXParameterList Parameters, TDBXContext DBXContext, TDBXTraceFormatter Formatter, string ParametersName, long ConnectionId, long CommandId)
			: base(DBXContext, Command, Parameters) {
			FFormatter = Formatter;
			FConnectionId = ConnectionId;
			FCommandId = CommandId;
			FParametersName = ParametersName;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Dispose() {
			// Disposed_ makes a second Dispose call do nothing, here and in each wrapper.
			if (!Disposed_) {
				base.Dispose();
				Disposed_ = true;
			}
		}
		
		/// <summary>
		/// AddParameter, SetParameter and InsertParameter only pass through to
		/// TDBXDelegateParameterList, which forwards them to the wrapped list. No trace output is
		/// produced here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void AddParameter(TDBXParameter Parameter) {
			base.AddParameter(Parameter);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void SetParameter(int Ordinal, TDBXParameter Parameter) {
			base.SetParameter(Ordinal, Parameter);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void InsertParameter(int Ordinal, TDBXParameter Parameter) {
			base.InsertParameter(Ordinal, Parameter);
		}
		
		/// <summary>
		/// This runs the DBXTrace unit's class constructor before the trace parameter list is used.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static TDBXTraceParameterList() {
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXTrace).TypeHandle);
		}
	}

	[TUnitName("Borland.Data.DBXDelegate")]
	public class TDBXDelegateParameterList : TDBXParameterList {
		[CLSCompliant(false)]
		[ComVisible(false)]
		public class ParameterListDelegateFactory : TDBXParameterList.ParameterListMetaclass {
			public static TDBXDelegateParameterList.ParameterListDelegateFactory Instance;
			[MethodImpl(MethodImplOptions.NoInlining)]
			public ParameterListDelegateFactory() {
				FInstanceTypeHandle = typeof(TDBXDelegateParameterList).TypeHandle;
				FClassParent = TDBXParameterList.ParameterListMetaclass.Prototype;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			static ParameterListDelegateFactory() {
				Instance = new TDBXDelegateParameterList.ParameterListDelegateFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDBXDelegateParameterList).TypeHandle);
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected internal virtual object CreateInstance(TDBXContext DBXContext, TDBXCommand Command, TDBXParameterList Parameters) {
				object result = new TDBXDelegateParameterList(DBXContext, Command, Parameters);
				return result;
			}
		}

		protected TDBXParameterList FParameterList;
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override TDBXParameter GetParameterByOrdinal([In] int Ordinal) {
			return FParameterList.GetParameterByOrdinal(Ordinal);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override int GetCount() {
			return FParameterList.GetCount();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal TDBXDelegateParameterList(TDBXContext DBXContext, TDBXCommand Command, TDBXParameterList Parameters)
			: base(DBXContext, Command) {
			FParameterList = Parameters;
		}
		
		/// <summary>
		/// The wrapped FParameterList is not freed here. Only the base list is disposed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Dispose() {
			if (!Disposed_) {
				base.Dispose();
				Disposed_ = true;
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void SetCount(int Count) {
			FParameterList.SetCount(Count);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void AddParameter(TDBXParameter Parameter) {
			FParameterList.AddParameter(Parameter);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void SetParameter(int Ordinal, TDBXParameter Parameter) {
			FParameterList.SetParameter(Ordinal, Parameter);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void InsertParameter(int Ordinal, TDBXParameter Parameter) {
			FParameterList.InsertParameter(Ordinal, Parameter);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void RemoveParameter(int Ordinal) {
			FParameterList.RemoveParameter(Ordinal);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void RemoveParameter(TDBXParameter Parameter) {
			FParameterList.RemoveParameter(Parameter);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ClearParameters() {
			FParameterList.ClearParameters();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int GetOrdinal([In] string Name) {
			return FParameterList.GetOrdinal(Name);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		static TDBXDelegateParameterList() {
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXDelegate).TypeHandle);
		}
	}

	[TUnitName("Borland.Data.DBXTrace")]
	public class TDBXTraceReader : TDBXDelegateReader {
		[CLSCompliant(false)]
		[ComVisible(false)]
		public class ReaderFactory : TDBXDelegateReader.ReaderDelegateFactory {
			public static TDBXTraceReader.ReaderFactory Instance83;
			[MethodImpl(MethodImplOptions.NoInlining)]
			public ReaderFactory() {
				FInstanceTypeHandle = typeof(TDBXTraceReader).TypeHandle;
				FClassParent = TDBXDelegateReader.ReaderDelegateFactory.Instance67;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			static ReaderFactory() {
				Instance83 = new TDBXTraceReader.ReaderFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDBXTraceReader).TypeHandle);
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance(TDBXContext DBXContext, TDBXReader Reader, TDBXTraceFormatter Formatter, long ConnectionId, long CommandId, long ReaderId) {
				object result = new TDBXTraceReader(DBXContext, Reader, Formatter, ConnectionId, CommandId, ReaderId);
				return result;
			}
		}

		/// <summary>
		/// A single flag bit (1 &lt;&lt; 10). Every trace call in this reader is gated on it.
		/// </summary>
		private const int ReaderTraceFlag = 1024;

		internal TDBXTraceFormatter formatter;
		internal long readCount;
		internal long connectionId;
		internal long commandId;
		internal long readerId;
		internal string traceName;
		internal bool traceFinished;
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void LogColumns() {
			// With zero columns lastColumn is -1 and nothing is logged. Otherwise one trace line
			// is written per column, with its name and formatted type.
			int lastColumn = GetColumnCount() - 1;
			for (int column = 0; column <= lastColumn; column++) {
				TDBXValueType valueType = this[column];
				FDBXContext.Trace(ReaderTraceFlag, Strings.ResourceStrings.ResolveString(77274) + valueType.Name + Strings.ResourceStrings.ResolveString(77282) + formatter.ColumnTypeName(valueType.DataType) + Strings.ResourceStrings.ResolveString(77290));
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TDBXTraceReader(TDBXContext DBXContext, TDBXReader Reader, TDBXTraceFormatter Formatter, long ConnectionId, long CommandId, long ReaderId)
			: base(DBXContext, Reader) {
			formatter = Formatter;
			connectionId = ConnectionId;
			commandId = CommandId;
			readerId = ReaderId;
			// The id is resource text with the three ids in decimal between the pieces. For
			// example, connection 3, command 7 and reader 2 give the digits 3, 7 and 2 in that
			// order.
			traceName = Strings.ResourceStrings.ResolveString(77298) + SysUtils.IntToStr(ConnectionId) + Strings.ResourceStrings.ResolveString(77316) + SysUtils.IntToStr(CommandId) + Strings.ResourceStrings.ResolveString(77322) + SysUtils.IntToStr(ReaderId);
			// This runs after the base constructor has stored the inner reader, which
			// GetColumnCount and the indexer read from. Columns are logged only if tracing is on
			// at construction.
			if (FDBXContext.IsTracing(ReaderTraceFlag)) {
				LogColumns();
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Dispose() {
			if (!Disposed_) {
				// IsTracing is checked again here, so what is logged at close follows the flag's
				// state now, not at construction.
				if (FDBXContext.IsTracing(ReaderTraceFlag)) {
					// The row-count line is written only if Next never reported the end, that is,
					// if the reader is closed before all rows were read.
					if (!traceFinished) {
						FDBXContext.Trace(ReaderTraceFlag, Strings.ResourceStrings.ResolveString(77328) + traceName + Strings.ResourceStrings.ResolveString(77338) + SysUtils.IntToStr(readCount) + Strings.ResourceStrings.ResolveString(77362));
					}
					FDBXContext.Trace(ReaderTraceFlag, formatter.MethodCall("", Strings.ResourceStrings.ResolveString(77394)) + traceName + formatter.NullValue());
				}
				// The trace lines are written before base.Dispose, which frees the inner reader.
				base.Dispose();
				Disposed_ = true;
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool Next() {
			// base.Next goes straight to the inner reader's Next. readCount rises only on a true
			// result, so a reader with 5 rows returns true 5 times and then false, leaving
			// readCount at 5.
			bool result = base.Next();
			if (result) {
				readCount++;
			}
			else {
				// The end-of-rows line is written at most once. Further Next calls after the end
				// add nothing.
				if (!traceFinished) {
					if (FDBXContext.IsTracing(ReaderTraceFlag)) {
						FDBXContext.Trace(ReaderTraceFlag, Strings.ResourceStrings.ResolveString(77418) + traceName + Strings.ResourceStrings.ResolveString(77428) + SysUtils.IntToStr(readCount) + Strings.ResourceStrings.ResolveString(77452));
					}
					// This is set even when tracing is off. If tracing is turned on later, Dispose
					// then skips its row-count line and only logs the close.
					traceFinished = true;
				}
			}
			return result;
		}
		
		/// <summary>
		/// This runs the DBXTrace unit's class constructor before the trace reader is used.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static TDBXTraceReader() {
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXTrace).TypeHandle);
		}
	}

	[TUnitName("Borland.Data.DBXDelegate")]
	public class TDBXDelegateReader : TDBXReader {
		[CLSCompliant(false)]
		[ComVisible(false)]
		public class ReaderDelegateFactory : TDBXReader.ReaderMetaclass {
			public static TDBXDelegateReader.ReaderDelegateFactory Instance67;
			[MethodImpl(MethodImplOptions.NoInlining)]
			public ReaderDelegateFactory() {
				FInstanceTypeHandle = typeof(TDBXDelegateReader).TypeHandle;
				FClassParent = TDBXReader.ReaderMetaclass.Instance;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			static ReaderDelegateFactory() {
				Instance67 = new TDBXDelegateReader.ReaderDelegateFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDBXDelegateReader).TypeHandle);
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance(TDBXContext DBXContext, TDBXReader Reader) {
				object result = new TDBXDelegateReader(DBXContext, Reader);
				return result;
			}
		}

		internal TDBXReader innerReader;

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override bool DerivedNext() {
			return innerReader.Next();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void DerivedClose() {
			// Close is forwarded to the inner reader's DerivedClose.
			innerReader.DerivedClose();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override TDBXValue GetValue([In] int Ordinal) {
			return innerReader.GetValue(Ordinal);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override TDBXValue GetValueByName([In] string Name) {
			return innerReader.GetValueByName(Name);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override TDBXValueType GetValueType([In] int Ordinal) {
			return innerReader.GetValueType(Ordinal);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override TDBXByteReader GetByteReader() {
			return innerReader.GetByteReader();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override int GetColumnCount() {
			return innerReader.GetColumnCount();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TDBXDelegateReader(TDBXContext DBXContext, TDBXReader Reader)
			: base(DBXContext, null, null) {
			innerReader = Reader;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Dispose() {
			if (!Disposed_) {
				object reader = innerReader;
				// FreeAndNil needs an object-typed ref, so the field goes through a local.
				// Assigning the local back leaves innerReader null, and every pass-through member
				// needs it non-null.
				SysUtils.FreeAndNil(ref reader);
				innerReader = reader as TDBXReader;
				base.Dispose();
				Disposed_ = true;
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool Next() {
			// This calls the inner reader directly instead of base.Next, so TDBXTraceReader's
			// base.Next also lands here.
			return innerReader.Next();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string GetObjectTypeName(int Ordinal) {
			return innerReader.GetObjectTypeName(Ordinal);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int GetOrdinal([In] string Name) {
			// The inner reader must be a DbxReaders.DbxReaderBase. With any other type the as cast
			// yields null before GetOrdinal is called.
			return ((object)innerReader as DbxReaders.DbxReaderBase).GetOrdinal(Name);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		static TDBXDelegateReader() {
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXDelegate).TypeHandle);
		}
	}
}
