/*
 * Defines the DBX column-reading contract and the context object that carries its error and trace
 * callbacks. TDBXByteReader declares per-type getters that copy a column value, selected by
 * ordinal, into a caller's byte array at an offset and report nulls through a flag.
 * ClosedDbxByteReader implements every getter by reporting an error through its context, and each
 * new root TDBXContext creates one bound to itself. TDBXContext stores an error handler, a trace
 * handler and a trace mask, and routes Error and Trace calls through the context recorded as the
 * owner of each handler. The nested Meta classes act as class references that can create instances
 * and answer class-level queries.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace Borland.Data {
	/// <summary>
	/// Base for readers that decode column values into raw bytes; each instance keeps the context
	/// it reports errors through.
	/// </summary>
	[TUnitName("Borland.Data.DBXCommon")]
	public abstract class TDBXByteReader {
		/// <summary>
		/// Set once by the constructor; subclasses such as ClosedDbxByteReader call Error on it.
		/// </summary>
		protected TDBXContext FDBXContext;
		/// <summary>
		/// Class-reference object for TDBXByteReader, used with TObjectHelper for class-level
		/// queries and creation through CreateInstance.
		/// </summary>
		[CLSCompliant(false), ComVisible(false)]
		public class DbxByteReaderMeta : ComponentClassType {
			/// <summary>
			/// Shared instance that subclass metas use as their FClassParent.
			/// </summary>
			public static TDBXByteReader.DbxByteReaderMeta Prototype;
			public DbxByteReaderMeta() {
                FInstanceTypeHandle = typeof(TDBXByteReader).TypeHandle;
			}
			/// <summary>
			/// Creating Prototype and then running TDBXByteReader's static constructor ensures the
			/// DBXCommon unit is initialized before the meta is used.
			/// </summary>
			static DbxByteReaderMeta() {
                Prototype = new TDBXByteReader.DbxByteReaderMeta();
                RuntimeHelpers.RunClassConstructor(typeof(TDBXByteReader).TypeHandle);
			}
			/// <summary>
			/// The type is abstract, so this base version creates nothing and returns null;
			/// subclass metas override it to construct a concrete reader.
			/// </summary>
			protected internal virtual object CreateInstance(TDBXContext DBXContext) {
				return null;
			}
		}
		/// <summary>
		/// Each getter writes the value of column Ordinal into Value starting at Offset and sets
		/// IsNull instead when the column holds no value.
		/// </summary>
		public abstract void GetAnsiString(int Ordinal, [In] byte[] Value, int Offset, ref LongBool IsNull);
		public abstract void GetWideString(int Ordinal, [In] byte[] Value, int Offset, ref LongBool IsNull);
		public abstract void GetInt16(int Ordinal, [In] byte[] Value, int Offset, ref LongBool IsNull);
		public abstract void GetInt32(int Ordinal, [In] byte[] Value, int Offset, ref LongBool IsNull);
		public abstract void GetInt64(int Ordinal, [In] byte[] Value, int Offset, ref LongBool IsNull);
		public abstract void GetDouble(int Ordinal, [In] byte[] Value, int Offset, ref LongBool IsNull);
		public abstract void GetBcd(int Ordinal, [In] byte[] Value, int Offset, ref LongBool IsNull);
		public abstract void GetTimeStamp(int Ordinal, [In] byte[] Value, int Offset, ref LongBool IsNull);
		public abstract void GetTime(int Ordinal, [In] byte[] Value, int Offset, ref LongBool IsNull);
		public abstract void GetDate(int Ordinal, [In] byte[] Value, int Offset, ref LongBool IsNull);
		/// <summary>
		/// Reports the column's total byte size through Length, so callers can size the buffer
		/// before calling GetBytes.
		/// </summary>
		public abstract void GetByteLength(int Ordinal, ref long Length, ref LongBool IsNull);
		/// <summary>
		/// Copies up to Length bytes, starting at Offset within the column, into Value at
		/// ValueOffset, and returns a count of bytes.
		/// </summary>
		public abstract long GetBytes(int Ordinal, long Offset, [In] byte[] Value, long ValueOffset, long Length, ref LongBool IsNull);
		protected internal TDBXByteReader(TDBXContext DBXContext) {
			FDBXContext = DBXContext;
		}
		/// <summary>
		/// Free, ClassType, FieldAddress and Dispatch forward to TObjectHelper with this instance.
		/// </summary>
		public void Free() {
			TObjectHelper.Free(this);
		}
		[return: TAliasType(typeof(ComponentClassType))]
		public ComponentClassType ClassType() {
			return TObjectHelper.ClassType(this);
		}
		/// <summary>
		/// The static class methods take the meta object as Self, standing in for a class
		/// reference, and forward to TObjectHelper.
		/// </summary>
		[TMethodAttribute(Borland.Delphi.TMethodKind.mkClassProcedure)]
		public static string ClassName(TDBXByteReader.DbxByteReaderMeta Self) {
			return TObjectHelper.ClassName(Self);
		}
		[TMethodAttribute(Borland.Delphi.TMethodKind.mkClassProcedure)]
		public static bool ClassNameIs(TDBXByteReader.DbxByteReaderMeta Self, [In] string Name) {
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		[TMethodAttribute(Borland.Delphi.TMethodKind.mkClassProcedure)]
		[return: TAliasType(typeof(ComponentClassType))]
		public static ComponentClassType ClassParent(TDBXByteReader.DbxByteReaderMeta Self) {
			return TObjectHelper.ClassParent(Self);
		}
		[TMethodAttribute(Borland.Delphi.TMethodKind.mkClassProcedure)]
		public static Type ClassInfo(TDBXByteReader.DbxByteReaderMeta Self) {
			return TObjectHelper.ClassInfo(Self);
		}
		[TMethodAttribute(Borland.Delphi.TMethodKind.mkClassProcedure)]
		public static bool InheritsFrom(TDBXByteReader.DbxByteReaderMeta Self, ComponentClassType AClass) {
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		[TMethodAttribute(Borland.Delphi.TMethodKind.mkClassProcedure)]
		public static MemberInfo MethodAddress(TDBXByteReader.DbxByteReaderMeta Self, [In] string AName) {
			return TObjectHelper.MethodAddress(Self, AName);
		}
		[TMethodAttribute(Borland.Delphi.TMethodKind.mkClassProcedure)]
		public static string MethodName(TDBXByteReader.DbxByteReaderMeta Self, MemberInfo ACode) {
			return TObjectHelper.MethodName(Self, ACode);
		}
		public object FieldAddress([In] string AName) {
			return TObjectHelper.FieldAddress(this, AName);
		}
		public void Dispatch(ref object Message) {
			TObjectHelper.Dispatch(this, ref Message);
		}
		/// <summary>
		/// Forces the DBXCommon unit's static initialization before any reader is used.
		/// </summary>
		static TDBXByteReader() {
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXCommon).TypeHandle);
		}
	}
}
namespace ClosedReaders
{
	using System;
	using System.Reflection;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using Borland.Delphi;
	using Borland.Data;
	using Borland.Delphi.Units;
	using Strings;
	
	/// <summary>
	/// Reader that refuses every read: each getter reports an error through its context instead of
	/// returning data.
	/// </summary>
	internal class ClosedDbxByteReader : TDBXByteReader
	{
		[CLSCompliant(false), ComVisible(false)]
		public class ClosedDbxByteReaderMeta : TDBXByteReader.DbxByteReaderMeta
		{
			public static ClosedDbxByteReader.ClosedDbxByteReaderMeta Instance;
			public ClosedDbxByteReaderMeta()
			{
                FInstanceTypeHandle = typeof(ClosedDbxByteReader).TypeHandle;
				// Links this meta to the base prototype so ClassParent and InheritsFrom queries
				// walk up to TDBXByteReader.
				FClassParent = TDBXByteReader.DbxByteReaderMeta.Prototype;
			}
			static ClosedDbxByteReaderMeta()
			{
                Instance = new ClosedDbxByteReader.ClosedDbxByteReaderMeta();
                RuntimeHelpers.RunClassConstructor(typeof(ClosedDbxByteReader).TypeHandle);
			}
			/// <summary>
			/// Ignores the base meta's null behaviour and builds a real ClosedDbxByteReader bound
			/// to the given context.
			/// </summary>
			protected internal override object CreateInstance(TDBXContext dbxContext)
			{
				object result = new ClosedDbxByteReader(dbxContext);
				return result;
			}
		}
		/// <summary>
		/// Reports error code 100 with a message loaded from the DBXCommon resource strings;
		/// TDBXContext.Error always ends by throwing, so this call does not return normally.
		/// </summary>
		internal void RaiseClosedError()
		{
			FDBXContext.Error(100, Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXCommon), ResourceStrings.ResolveString(66834)));
		}
		public override void GetAnsiString(int ordinal, [In] byte[] value, int offset, ref LongBool isNull)
		{
			RaiseClosedError();
		}
		public override void GetWideString(int ordinal, [In] byte[] value, int offset, ref LongBool isNull)
		{
			RaiseClosedError();
		}
		public override void GetInt16(int ordinal, [In] byte[] value, int offset, ref LongBool isNull)
		{
			RaiseClosedError();
		}
		public override void GetInt32(int ordinal, [In] byte[] value, int offset, ref LongBool isNull)
		{
			RaiseClosedError();
		}
		public override void GetInt64(int ordinal, [In] byte[] value, int offset, ref LongBool isNull)
		{
			RaiseClosedError();
		}
		public override void GetDouble(int ordinal, [In] byte[] value, int offset, ref LongBool isNull)
		{
			RaiseClosedError();
		}
		public override void GetBcd(int ordinal, [In] byte[] value, int offset, ref LongBool isNull)
		{
			RaiseClosedError();
		}
		public override void GetTimeStamp(int ordinal, [In] byte[] value, int offset, ref LongBool isNull)
		{
			RaiseClosedError();
		}
		public override void GetTime(int ordinal, [In] byte[] value, int offset, ref LongBool isNull)
		{
			RaiseClosedError();
		}
		public override void GetDate(int ordinal, [In] byte[] value, int offset, ref LongBool isNull)
		{
			RaiseClosedError();
		}
		public override void GetByteLength(int ordinal, ref long length, ref LongBool isNull)
		{
			RaiseClosedError();
		}
		/// <summary>
		/// The return below is never reached, because RaiseClosedError throws; it only satisfies
		/// the long return type.
		/// </summary>
		public override long GetBytes(int ordinal, long offset, [In] byte[] value, long valueOffset, long length, ref LongBool isNull)
		{
			RaiseClosedError();
			return 0L;
		}
		/// <summary>
		/// Adds no state; the context passed here is the one the error is reported through.
		/// </summary>
		protected internal ClosedDbxByteReader(TDBXContext dbxContext) : base(dbxContext)
		{
		}
		static ClosedDbxByteReader()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXCommon).TypeHandle);
		}
	}
}
namespace Borland.Data {
	using System;
	using System.ComponentModel;
	using System.Reflection;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using Borland.Delphi;
	using Borland.Vcl;
	using Borland.Vcl.Units;
	using ClosedReaders;
	
	/// <summary>
	/// Holds the callbacks and trace mask used by DBX objects, plus the closed reader created for
	/// root contexts.
	/// </summary>
	[TUnitName("Borland.Data.DBXCommon")]
	public class TDBXContext : IDisposable
	{
		/// <summary>
		/// Class-reference object for TDBXContext; its two CreateInstance overloads mirror the
		/// copying and the root constructor.
		/// </summary>
		[CLSCompliant(false), ComVisible(false)]
		public class DbxContextMeta : ComponentClassType
		{
			public static TDBXContext.DbxContextMeta Prototype;
			public DbxContextMeta()
			{
                FInstanceTypeHandle = typeof(TDBXContext).TypeHandle;
			}
			static DbxContextMeta()
			{
                Prototype = new TDBXContext.DbxContextMeta();
                RuntimeHelpers.RunClassConstructor(typeof(TDBXContext).TypeHandle);
			}
			protected internal virtual object CreateInstance(TDBXContext DBXContext)
			{
				object result = new TDBXContext(DBXContext);
				return result;
			}
			protected internal virtual object CreateInstance()
			{
				object result = new TDBXContext();
				return result;
			}
		}
		/// <summary>
		/// The error and trace callbacks; each of these two events holds one delegate at most.
		/// </summary>
		internal TDBXErrorEvent ErrorHandler;
		internal TDBXTraceEvent TraceHandler;
		internal int TraceMask;
		internal TDBXByteReader ByteReader;
		/// <summary>
		/// The context whose ErrorHandler Error invokes; it is set to this when a handler is
		/// assigned and copied from the source by the copying constructor.
		/// </summary>
		protected internal TDBXContext FOnErrorDBXContext;
		/// <summary>
		/// The context whose TraceHandler Trace invokes; setting a trace handler or the trace mask
		/// both make this context the owner.
		/// </summary>
		protected internal TDBXContext FOnTraceDBXContext;
		/// <summary>
		/// Guards Dispose so the reader is freed once only.
		/// </summary>
		protected internal bool Disposed_;
		/// <summary>
		/// Assigning a non-null handler makes this context the error owner; assigning null clears
		/// ownership so Error raises without a callback.
		/// </summary>
		internal void SetErrorHandler([In] TDBXErrorEvent handler)
		{
			ErrorHandler = handler;
			if (handler != null)
			{
				FOnErrorDBXContext = this;
			}
			else
			{
				FOnErrorDBXContext = null;
			}
		}
		internal void SetTraceHandler([In] TDBXTraceEvent handler)
		{
			TraceHandler = handler;
			if (handler != null)
			{
				FOnTraceDBXContext = this;
			}
			else
			{
				FOnTraceDBXContext = null;
			}
		}
		/// <summary>
		/// Unlike SetTraceHandler, this always makes this context the trace owner, even when no
		/// handler is set.
		/// </summary>
		internal void SetTraceMask([In] int mask)
		{
			TraceMask = mask;
			FOnTraceDBXContext = this;
		}
		/// <summary>
		/// Child contexts share the source's handlers and mask and keep pointing at the source's
		/// owner contexts, so callbacks later set on the source are reached through those links. No
		/// ByteReader is created here, so ByteReader stays null.
		/// </summary>
		protected internal TDBXContext(TDBXContext DBXContext)
		{
			ErrorHandler = DBXContext.ErrorHandler;
			TraceHandler = DBXContext.TraceHandler;
			TraceMask = DBXContext.TraceMask;
			FOnErrorDBXContext = DBXContext.FOnErrorDBXContext;
			FOnTraceDBXContext = DBXContext.FOnTraceDBXContext;
		}
		protected internal TDBXContext()
		{
			// Root contexts start with this fixed default trace mask.
			TraceMask = 3807;
			// The reader receives this context, so its closed-read errors go through this
			// context's error handler.
			ByteReader = new ClosedDbxByteReader(this);
		}
		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				// FreeAndNil takes a ref object, so the field goes through an object local and is
				// cast back after the call.
				object reader = ByteReader;
				SysUtils.FreeAndNil(ref reader);
				ByteReader = reader as TDBXByteReader;
				Disposed_ = true;
			}
		}
		/// <summary>
		/// True only when a trace owner exists, that owner has its own owner link set, and the
		/// flags share a bit with this context's mask; for example, mask 6 and flag 4 give 4 &amp;
		/// 6 = 4, so true, while flag 1 gives 0, so false.
		/// </summary>
		public bool IsTracing(int TraceFlags)
		{
			bool result;
			if (FOnTraceDBXContext != null && (FOnTraceDBXContext.FOnTraceDBXContext != null && 0 != (TraceFlags & TraceMask)))
			{
				result = true;
			}
			else
			{
				result = false;
			}
			return result;
		}
		/// <summary>
		/// Sends the message and flag to the owner's trace handler and returns its answer; without
		/// an owner or a handler the result is cbrCONTINUE, so callers go on.
		/// </summary>
		public CBRType Trace(int TraceFlag, string TraceMessage)
		{
			CBRType result;
			if (FOnTraceDBXContext != null && FOnTraceDBXContext.TraceHandler != null)
			{
				TDBXTraceInfo tDBXTraceInfo = default(TDBXTraceInfo);
				tDBXTraceInfo.Message = TraceMessage;
				tDBXTraceInfo.TraceFlag = TraceFlag;
				result = FOnTraceDBXContext.TraceHandler(tDBXTraceInfo);
			}
			else
			{
				result = CBRType.cbrCONTINUE;
			}
			return result;
		}
		/// <summary>
		/// The owner's handler, if any, sees the TDBXError first, and the same object is thrown
		/// afterwards in every case, so the handler cannot suppress it.
		/// </summary>
		public void Error(int ErrorCode, string ErrorMessage)
		{
			TDBXError failure = new TDBXError(ErrorCode, ErrorMessage);
			if (FOnErrorDBXContext != null && FOnErrorDBXContext.ErrorHandler != null)
			{
				FOnErrorDBXContext.ErrorHandler(failure);
			}
			throw failure;
		}
		/// <summary>
		/// The event holds one delegate: add replaces the current handler, and remove clears it
		/// only when the same delegate is passed in.
		/// </summary>
		[Browsable(false)]
		public event TDBXErrorEvent OnError
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add
			{
				set_OnError(value);
			}
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove
			{
				// A different delegate passed to remove leaves the current handler in place.
				if (get_OnError() == value)
				{
					set_OnError(null);
				}
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public TDBXErrorEvent get_OnError()
		{
			TDBXErrorEvent result;
			result = ErrorHandler;
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public void set_OnError([In] TDBXErrorEvent Value)
		{
			SetErrorHandler(Value);
		}
		/// <summary>
		/// Same single-handler add and remove rules as OnError, applied to the trace handler.
		/// </summary>
		[Browsable(false)]
		public event TDBXTraceEvent OnTrace
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add
			{
				set_OnTrace(value);
			}
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove
			{
				if (get_OnTrace() == value)
				{
					set_OnTrace(null);
				}
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public TDBXTraceEvent get_OnTrace()
		{
			TDBXTraceEvent result;
			result = TraceHandler;
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public void set_OnTrace([In] TDBXTraceEvent Value)
		{
			SetTraceHandler(Value);
		}
		/// <summary>
		/// Setting goes through SetTraceMask, so it also makes this context the trace owner.
		/// </summary>
		[Browsable(false)]
		public int TraceFlags
		{
			get
			{
				int result;
				result = TraceMask;
				return result;
			}
            [param: In]
            set
			{
				SetTraceMask(value);
			}
		}
		/// <summary>
		/// Returns the reader created by the root constructor; on a context built by copying, or
		/// after Dispose, this is null.
		/// </summary>
		[Browsable(false)]
		public TDBXByteReader ClosedByteReader
		{
			get
			{
				TDBXByteReader result;
				result = ByteReader;
				return result;
			}
		}
		/// <summary>
		/// Free, ClassType, FieldAddress and Dispatch forward to TObjectHelper with this instance.
		/// </summary>
		public void Free()
		{
			TObjectHelper.Free(this);
		}
		[return: TAliasType(typeof(ComponentClassType))]
		public ComponentClassType ClassType()
		{
			return TObjectHelper.ClassType(this);
		}
		/// <summary>
		/// These static methods take the meta object as Self, standing in for a class reference,
		/// and forward to TObjectHelper.
		/// </summary>
		[TMethodAttribute(Borland.Delphi.TMethodKind.mkClassProcedure)]
		public static string ClassName(TDBXContext.DbxContextMeta Self)
		{
			return TObjectHelper.ClassName(Self);
		}
		[TMethodAttribute(Borland.Delphi.TMethodKind.mkClassProcedure)]
		public static bool ClassNameIs(TDBXContext.DbxContextMeta Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		[TMethodAttribute(Borland.Delphi.TMethodKind.mkClassProcedure)]
		[return: TAliasType(typeof(ComponentClassType))]
		public static ComponentClassType ClassParent(TDBXContext.DbxContextMeta Self)
		{
			return TObjectHelper.ClassParent(Self);
		}
		[TMethodAttribute(Borland.Delphi.TMethodKind.mkClassProcedure)]
		public static Type ClassInfo(TDBXContext.DbxContextMeta Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}
		[TMethodAttribute(Borland.Delphi.TMethodKind.mkClassProcedure)]
		public static bool InheritsFrom(TDBXContext.DbxContextMeta Self, ComponentClassType AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		[TMethodAttribute(Borland.Delphi.TMethodKind.mkClassProcedure)]
		public static MemberInfo MethodAddress(TDBXContext.DbxContextMeta Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}
		[TMethodAttribute(Borland.Delphi.TMethodKind.mkClassProcedure)]
		public static string MethodName(TDBXContext.DbxContextMeta Self, MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}
		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
		/// <summary>
		/// Ensures the DBXCommon unit is initialized before any context is created.
		/// </summary>
		static TDBXContext()
		{
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXCommon).TypeHandle);
		}
	}
}
