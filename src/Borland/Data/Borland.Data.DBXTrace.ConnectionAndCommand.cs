using System;
using Borland.Delphi;

namespace Borland.Data
{
	#pragma warning disable 1591

	[Borland.Delphi.TUnitName("Borland.Data.DBXTrace")]
	public partial class TDBXTraceConnection : TDBXDelegateConnection
	{
		/// <summary>
		/// Formatter, ConnectionId and ConnectionName are read by the trace calls below.
		/// ConnectionId is also handed to every command this connection creates.
		/// </summary>
		internal TDBXTraceFormatter Formatter;
		internal Int64 ConnectionId;
		internal String ConnectionName;
		internal Int64 CommandCounter;
		internal TDBXErrorEvent ErrorHandler;
		internal TDBXTraceDriver Driver;
		internal TDBXTraceOutput TraceOutput;
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void WriteTrace(Int32 a, String b)
		{
			FDBXContext.Trace(a, b);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override TDBXProperties GetConnectionProperties()
		{
			TDBXProperties Result = default(TDBXProperties);
			// The properties come from the driver connection, and the trace line is written after
			// they have been read.
			Result = base.GetConnectionProperties();
			if (FDBXContext.IsTracing((TDBXTraceFlags.Connect)))
			{
				WriteTrace((TDBXTraceFlags.Connect), Formatter.FunctionCall(GetName(), Strings.ResourceStrings.ResolveString(74984)));
			}
			return Result;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void SetConnectionProperties([System.Runtime.InteropServices.In]TDBXProperties Value)
		{
			// The new properties are handed on first. The trace line is written only if that did
			// not throw.
			base.SetConnectionProperties(Value);
			if (FDBXContext.IsTracing((TDBXTraceFlags.Connect)))
			{
				WriteTrace((TDBXTraceFlags.Connect), Formatter.FunctionCall(GetName(), Strings.ResourceStrings.ResolveString(75034)));
			}
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override TDBXTraceEvent GetTraceInfoEvent()
		{
			TDBXTraceEvent Result = default(TDBXTraceEvent);
			Result = base.GetTraceInfoEvent();
			return Result;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void SetTraceInfoEvent(TDBXTraceEvent TraceInfoEvent)
		{
			base.SetTraceInfoEvent(TraceInfoEvent);
			// The event is also put on the context, and the context may be null at this point,
			// hence the check. The base call comes first, so the driver connection gets the
			// handler before the context does.
			if (FDBXContext != null)
			{
				FDBXContext.set_OnTrace(TraceInfoEvent);
			}
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void LogError(TDBXError DBXError)
		{
			if (FDBXContext.IsTracing((TDBXTraceFlags.Error)))
			{
				String TraceMsg = default(String);
				TraceMsg = Formatter.Comment(TDBXError.ErrorCodeToString(DBXError.ErrorCode) + Strings.ResourceStrings.ResolveString(75084) + DBXError.Message);
				FDBXContext.Trace((TDBXTraceFlags.Error), TraceMsg);
			}
			// ErrorHandler is called whether or not Error tracing is on, since LogError took its
			// place on the context.
			if (ErrorHandler != null)
			{
				ErrorHandler(DBXError);
			}
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal String GetName()
		{
			String Result = default(String);
			Result = ConnectionName;
			return Result;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void Dispose()
		{
			// This guard makes Dispose run once. Later calls neither trace nor free anything
			// again.
			if (Disposed_ == false)
			{
				if (FDBXContext != null && FDBXContext.IsTracing((TDBXTraceFlags.Connect)))
				{
					// This is written before base.Dispose, because the base frees the driver
					// connection.
					WriteTrace((TDBXTraceFlags.Connect), Formatter.MethodCall("", Strings.ResourceStrings.ResolveString(75142)) + GetName() + Formatter.NullValue());
				}
				// Driver may be null. In that case no driver call is made, and disposal of the
				// base still goes ahead.
				if (Driver != null)
				{
					Driver.RemoveOutput(TraceOutput);
				}
				// Disposed_ is set only after the base has finished. A second Dispose call then
				// does nothing.
				base.Dispose();
				Disposed_ = true;
			}
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void Open()
		{
			// The trace line is written after base.Open, so it appears only when opening did not
			// throw.
			base.Open();
			if (FDBXContext.IsTracing((TDBXTraceFlags.Connect)))
			{
				WriteTrace((TDBXTraceFlags.Connect), Formatter.FunctionCall(GetName(), Strings.ResourceStrings.ResolveString(75166)));
			}
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override TDBXCommand CreateCommand()
		{
			TDBXCommand Result = default(TDBXCommand);
			// The counter is raised before the command is built, so command ids under one
			// connection start at 1 and go up by one for each CreateCommand call. Tracing does not
			// affect this, so ids stay the same whether or not command tracing is on.
			CommandCounter = CommandCounter + 1;
			TDBXTraceCommand Command = default(TDBXTraceCommand);
			// base.CreateCommand goes through the delegate connection to the driver connection.
			// The command it returns is always wrapped, even when tracing is off, because the
			// trace flags are checked again on every later call.
			Command = new TDBXTraceCommand(base.CreateCommand(), FDBXContext, Formatter, ConnectionId, CommandCounter);
			if (FDBXContext.IsTracing((TDBXTraceFlags.Command)))
			{
				WriteTrace((TDBXTraceFlags.Command), Formatter.AssignFunctionCall(Command.GetName(), GetName(), Strings.ResourceStrings.ResolveString(75178)));
			}
			Result = Command;
			return Result;
		}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static TDBXTraceConnection()
		{
			// The unit's class constructor is forced to run, so unit-level setup is finished
			// before any instance exists.
			Bootstrap.RuntimeInitializer.Initialize();
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXTrace).TypeHandle);
		}
		[global::System.Runtime.InteropServices.ComVisible(false)]
		[global::System.CLSCompliant(false)]
		public class TraceConnectionFactory : TDBXDelegateConnection.DelegateConnectionFactory
		{
			public static TraceConnectionFactory Instance36 = null;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public TraceConnectionFactory()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				FInstanceTypeHandle = typeof(TDBXTraceConnection).TypeHandle;
				// The parent factory is the delegate connection's factory, which mirrors the class
				// hierarchy.
				FClassParent = TDBXDelegateConnection.DelegateConnectionFactory.Instance;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static TraceConnectionFactory()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				// The shared Instance36 is created in the static constructor. It is then available
				// before any CreateConnection call through it.
				Instance36 = new TDBXTraceConnection.TraceConnectionFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDBXTraceConnection).TypeHandle);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual System.Object CreateConnection(TDBXConnectionBuilder ConnectionBuilder, TDBXTraceOutput TraceOutput, TDBXTraceDriver Driver, TDBXConnection Connection, Int64 ConnectionId)
			{
				System.Object Result = default(System.Object);
				// Each call builds a new connection. Nothing is cached or reused.
				Result = new TDBXTraceConnection(ConnectionBuilder, TraceOutput, Driver, Connection, ConnectionId);
				return Result;
			}
		}
	}

	[Borland.Delphi.TUnitName("Borland.Data.DBXDelegate")]
	public class TDBXDelegateConnection : TDBXConnectionEx
	{
		protected TDBXConnection FConnection;
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override TDBXDatabaseMetaData GetDatabaseMetaData()
		{
			TDBXDatabaseMetaData Result = default(TDBXDatabaseMetaData);
			Result = FConnection.DatabaseMetaData;
			return Result;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override TDBXProperties GetConnectionProperties()
		{
			TDBXProperties Result = default(TDBXProperties);
			Result = FConnection.ConnectionProperties;
			return Result;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void SetConnectionProperties([System.Runtime.InteropServices.In]TDBXProperties Value)
		{
			FConnection.ConnectionProperties = Value;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override TDBXTraceEvent GetTraceInfoEvent()
		{
			TDBXTraceEvent Result = default(TDBXTraceEvent);
			Result = FConnection.get_OnTrace();
			return Result;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void SetTraceInfoEvent(TDBXTraceEvent TraceInfoEvent)
		{
			// A null handler is ignored. The driver connection keeps whatever handler it had
			// before, so this setter cannot clear it.
			if (TraceInfoEvent != null)
			{
				FConnection.set_OnTrace(TraceInfoEvent);
			}
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override TDBXErrorEvent GetErrorEvent()
		{
			TDBXErrorEvent Result = default(TDBXErrorEvent);
			Result = base.GetErrorEvent();
			return Result;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void SetErrorEvent(TDBXErrorEvent ErrorEvent)
		{
			// The handler goes to the driver connection and also to this wrapper, so errors raised
			// on either side reach it.
			FConnection.SetErrorEvent(ErrorEvent);
			base.SetErrorEvent(ErrorEvent);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override TDBXTransaction CreateAndBeginTransaction(Int32 Isolation)
		{
			TDBXTransaction Result = default(TDBXTransaction);
			Result = FConnection.CreateAndBeginTransaction(Isolation);
			return Result;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void Commit(TDBXTransaction Transaction)
		{
			FConnection.Commit(Transaction);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void Rollback(TDBXTransaction Transaction)
		{
			FConnection.Rollback(Transaction);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override TDBXCommand DerivedCreateCommand()
		{
			TDBXCommand Result = default(TDBXCommand);
			Result = FConnection.DerivedCreateCommand();
			return Result;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void DerivedOpen()
		{
			FConnection.DerivedOpen();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void DerivedGetCommandTypes(Borland.Vcl.TStrings List)
		{
			FConnection.DerivedGetCommandTypes(List);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void DerivedGetCommands(String CommandType, Borland.Vcl.TStrings List)
		{
			FConnection.DerivedGetCommands(CommandType, List);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override Boolean GetIsOpen()
		{
			Boolean Result = default(Boolean);
			Result = FConnection.IsOpen;
			return Result;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override TDBXCommand CreateMorphCommand(TDBXCommand MorphicCommand)
		{
			TDBXCommand Result = default(TDBXCommand);
			// The own implementation is tried first. Only when it returns null, and the driver
			// connection is a TDBXConnectionEx, is the request passed down to it. Otherwise the
			// null is returned.
			Result = base.CreateMorphCommand(MorphicCommand);
			if (Result == null && FConnection is TDBXConnectionEx)
			{
				TDBXConnectionEx Connection = default(TDBXConnectionEx);
				Connection = FConnection as TDBXConnectionEx;
				Result = Connection.CreateMorphCommand(MorphicCommand);
			}
			return Result;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override String GetProductVersion()
		{
			String Result = default(String);
			Result = (FConnection as TDBXConnectionEx).ProductVersion;
			return Result;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override String GetProductName()
		{
			String Result = default(String);
			Result = (FConnection as TDBXConnectionEx).ProductName;
			return Result;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void Open()
		{
			// The driver connection is opened only when it is not already open, so calling Open
			// twice does not reopen it.
			if (FConnection.IsOpen == false)
			{
				FConnection.Open();
			}
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TDBXDelegateConnection(TDBXConnectionBuilder ConnectionBuilder, TDBXConnection Connection) : base(ConnectionBuilder)
		{
			Bootstrap.RuntimeInitializer.Initialize();
			FConnection = Connection;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void Dispose()
		{
			if (Disposed_ == false)
			{
				// FreeAndNil takes its argument by reference as object, so the field goes through
				// an object temporary. The result is copied back, which leaves FConnection null
				// after this point.
				System.Object tmp0;
				tmp0 = FConnection;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref tmp0);
				FConnection = tmp0 as TDBXConnection;
				base.Dispose();
				if (FDBXContext != null)
				{
					Borland.Delphi.Units.System.RaiseAssertionFailed(Strings.ResourceStrings.ResolveString(75208), Strings.ResourceStrings.ResolveString(75246), 386);
				}
				Disposed_ = true;
			}
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override String GetVendorProperty([System.Runtime.InteropServices.In]String Name)
		{
			String Result = default(String);
			Result = (FConnection as TDBXConnectionEx).GetVendorProperty(Name);
			return Result;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override TDBXCommand CreateCommand()
		{
			TDBXCommand Result = default(TDBXCommand);
			Result = FConnection.CreateCommand();
			return Result;
		}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static TDBXDelegateConnection()
		{
			Bootstrap.RuntimeInitializer.Initialize();
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXDelegate).TypeHandle);
		}
		[global::System.CLSCompliant(false)]
		[global::System.Runtime.InteropServices.ComVisible(false)]
		public class DelegateConnectionFactory : TDBXConnectionEx.ConnectionExClass
		{
			public static DelegateConnectionFactory Instance = null;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public DelegateConnectionFactory()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				FInstanceTypeHandle = typeof(TDBXDelegateConnection).TypeHandle;
				// The parent factory is the base connection factory, which mirrors the class
				// hierarchy.
				FClassParent = TDBXConnectionEx.ConnectionExClass.SharedInstance3;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static DelegateConnectionFactory()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				Instance = new TDBXDelegateConnection.DelegateConnectionFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDBXDelegateConnection).TypeHandle);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual System.Object CreateConnection(TDBXConnectionBuilder ConnectionBuilder, TDBXConnection Connection)
			{
				System.Object Result = default(System.Object);
				Result = new TDBXDelegateConnection(ConnectionBuilder, Connection);
				return Result;
			}
		}
	}

	[Borland.Delphi.TUnitName("Borland.Data.DBXTrace")]
	public class TDBXTraceCommand : TDBXDelegateCommand
	{
		internal TDBXTraceFormatter Formatter;
		internal Int64 QueryCount;
		internal Int64 ConnectionId;
		internal Int64 CommandId;
		internal String CommandName;
		internal String ParameterPrefix;
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void WriteTrace(Int32 a, String b)
		{
			FDBXContext.Trace(a, b);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override Int64 GetRowsAffected()
		{
			Int64 Result = default(Int64);
			String RowsMsg = default(String);
			if (FDBXContext.IsTracing((TDBXTraceFlags.Execute)))
			{
				RowsMsg = Strings.ResourceStrings.ResolveString(75380) + Borland.Vcl.Units.SysUtils.IntToStr(ConnectionId) + Strings.ResourceStrings.ResolveString(75410) + Borland.Vcl.Units.SysUtils.IntToStr(CommandId);
				WriteTrace((TDBXTraceFlags.Execute), Formatter.GetProperty(RowsMsg, GetName(), Strings.ResourceStrings.ResolveString(75416)));
			}
			// The driver call sits between the two trace writes. The first line records the
			// request, and the second appends the returned count to the same RowsMsg.
			Result = base.GetRowsAffected();
			if (FDBXContext.IsTracing((TDBXTraceFlags.Execute)))
			{
				WriteTrace((TDBXTraceFlags.Execute), Formatter.Comment(RowsMsg + Strings.ResourceStrings.ResolveString(75444) + Borland.Vcl.Units.SysUtils.IntToStr(Result)));
			}
			return Result;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override String GetText()
		{
			String Result = default(String);
			Result = base.GetText();
			return Result;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void SetMaxBlobSize([System.Runtime.InteropServices.In]Int64 MaxBlobSize)
		{
			// In each setter the trace is written before the value is passed on. The requested
			// value is therefore logged even if the driver then rejects it.
			if (FDBXContext.IsTracing((TDBXTraceFlags.Command)))
			{
				WriteTrace((TDBXTraceFlags.Command), Formatter.SetProperty(GetName(), Strings.ResourceStrings.ResolveString(75454), Formatter.Int64Param(MaxBlobSize, "")));
			}
			base.SetMaxBlobSize(MaxBlobSize);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void SetRowSetSize([System.Runtime.InteropServices.In]Int64 Value)
		{
			if (FDBXContext.IsTracing((TDBXTraceFlags.Command)))
			{
				WriteTrace((TDBXTraceFlags.Command), Formatter.SetProperty(GetName(), Strings.ResourceStrings.ResolveString(75480), Formatter.Int64Param(Value, "")));
			}
			base.SetRowSetSize(Value);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void SetCommandType([System.Runtime.InteropServices.In]String Value)
		{
			if (FDBXContext.IsTracing((TDBXTraceFlags.Command)))
			{
				WriteTrace((TDBXTraceFlags.Command), Formatter.SetProperty(GetName(), Strings.ResourceStrings.ResolveString(75504), Formatter.FormatStringLiteral(Value)));
			}
			base.SetCommandType(Value);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void SetText([System.Runtime.InteropServices.In]String Value)
		{
			if (FDBXContext.IsTracing((TDBXTraceFlags.Command)))
			{
				WriteTrace((TDBXTraceFlags.Command), Formatter.SetProperty(GetName(), Strings.ResourceStrings.ResolveString(75530), Formatter.FormatStringLiteral(Value)));
			}
			base.SetText(Value);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal String GetName()
		{
			String Result = default(String);
			Result = CommandName;
			return Result;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TDBXTraceCommand(TDBXCommand Command, TDBXContext DBXContext, TDBXTraceFormatter Formatter, Int64 ConnectionId, Int64 CommandId) : base(DBXContext, Command)
		{
			Bootstrap.RuntimeInitializer.Initialize();
			this.Formatter = Formatter;
			this.ConnectionId = ConnectionId;
			this.CommandId = CommandId;
			// CommandName is built from the connection id and the command id. The pair is unique
			// as long as connection ids are unique, because command ids count up within each
			// connection.
			CommandName = Strings.ResourceStrings.ResolveString(75542) + Borland.Vcl.Units.SysUtils.IntToStr(ConnectionId) + Strings.ResourceStrings.ResolveString(75562) + Borland.Vcl.Units.SysUtils.IntToStr(CommandId);
			// ParameterPrefix is derived from CommandName, so parameter names in the trace begin
			// with the command's name.
			ParameterPrefix = CommandName + Strings.ResourceStrings.ResolveString(75568);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void Dispose()
		{
			if (Disposed_ == false)
			{
				// This is logged before base.Dispose releases the driver command.
				if (FDBXContext.IsTracing((TDBXTraceFlags.Command)))
				{
					WriteTrace((TDBXTraceFlags.Command), Formatter.MethodCall("", Strings.ResourceStrings.ResolveString(75594)) + GetName() + Formatter.NullValue());
				}
				base.Dispose();
				Disposed_ = true;
			}
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override TDBXParameter CreateParameter()
		{
			TDBXParameter Result = default(TDBXParameter);
			// Each new parameter is wrapped with this command's ParameterPrefix, so its trace
			// lines can be matched to the command.
			Result = new TDBXTraceParameter(FDBXContext, FCommand.CreateParameter(), Formatter, ParameterPrefix);
			return Result;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override TDBXParameterList GetParameters()
		{
			// The wrapped list is created on first use and cached. Every caller shares one list,
			// bound to the driver command's parameters at the time of that first call.
			if (FParameters == null)
			{
				FParameters = new TDBXTraceParameterList(this, FCommand.Parameters, FDBXContext, Formatter, CommandName, ConnectionId, CommandId);
			}
			return FParameters;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void Prepare()
		{
			// The trace comes before the driver call, so a failed prepare still shows the attempt.
			if (FDBXContext.IsTracing((TDBXTraceFlags.Prepare)))
			{
				WriteTrace((TDBXTraceFlags.Prepare), Formatter.FunctionCall(GetName(), Strings.ResourceStrings.ResolveString(75618)));
			}
			base.Prepare();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override TDBXReader ExecuteQuery()
		{
			TDBXReader Result = default(TDBXReader);
			// QueryCount goes up on every execution, traced or not, so the number carried by a
			// trace reader matches the count of executions of this command. For example, the third
			// ExecuteQuery produces query number 3.
			QueryCount = QueryCount + 1;
			if (FDBXContext.IsTracing((TDBXTraceFlags.Execute)))
			{
				String RecInfo = default(String);
				RecInfo = Strings.ResourceStrings.ResolveString(75636) + Borland.Vcl.Units.SysUtils.IntToStr(ConnectionId) + Strings.ResourceStrings.ResolveString(75654) + Borland.Vcl.Units.SysUtils.IntToStr(CommandId) + Strings.ResourceStrings.ResolveString(75660) + Borland.Vcl.Units.SysUtils.IntToStr(QueryCount);
				WriteTrace((TDBXTraceFlags.Command), Formatter.AssignFunctionCall(RecInfo, GetName(), Strings.ResourceStrings.ResolveString(75666)));
			}
			Result = base.ExecuteQuery();
			// The reader is wrapped only when a reader came back and Reader tracing is on at this
			// moment. Turning Reader tracing on later does not affect readers that have already
			// been returned.
			if (Result != null && FDBXContext.IsTracing((TDBXTraceFlags.Reader)))
			{
				Result = new TDBXTraceReader(FDBXContext, Result, Formatter, ConnectionId, CommandId, QueryCount);
			}
			return Result;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void ExecuteUpdate()
		{
			// This is logged before execution, so a statement that fails still appears in the
			// trace.
			if (FDBXContext.IsTracing((TDBXTraceFlags.Execute)))
			{
				WriteTrace((TDBXTraceFlags.Execute), Formatter.FunctionCall(GetName(), Strings.ResourceStrings.ResolveString(75694)));
			}
			base.ExecuteUpdate();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override TDBXReader GetNextReader()
		{
			TDBXReader Result = default(TDBXReader);
			Result = base.GetNextReader();
			return Result;
		}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static TDBXTraceCommand()
		{
			Bootstrap.RuntimeInitializer.Initialize();
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXTrace).TypeHandle);
		}
		[global::System.CLSCompliant(false)]
		[global::System.Runtime.InteropServices.ComVisible(false)]
		public class TraceCommandFactory : TDBXDelegateCommand.DelegateCommandFactory
		{
			public static TraceCommandFactory Instance35 = null;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public TraceCommandFactory()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				FInstanceTypeHandle = typeof(TDBXTraceCommand).TypeHandle;
				// The parent factory is the delegate command's factory, which matches the class
				// hierarchy.
				FClassParent = TDBXDelegateCommand.DelegateCommandFactory.Instance4;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static TraceCommandFactory()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				// The shared Instance35 is set up when the type is first used. Its static
				// constructor then forces the command class to initialize.
				Instance35 = new TDBXTraceCommand.TraceCommandFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDBXTraceCommand).TypeHandle);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual System.Object CreateCommand(TDBXCommand Command, TDBXContext DBXContext, TDBXTraceFormatter Formatter, Int64 ConnectionId, Int64 CommandId)
			{
				System.Object Result = default(System.Object);
				Result = new TDBXTraceCommand(Command, DBXContext, Formatter, ConnectionId, CommandId);
				return Result;
			}
		}
	}

	#pragma warning restore 1591
}
