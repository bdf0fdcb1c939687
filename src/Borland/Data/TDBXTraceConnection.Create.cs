using System;
using System.Runtime.CompilerServices;

namespace Borland.Data
{
	public partial class TDBXTraceConnection
	{
		/// <summary>
		/// Wraps Connection, or, when none is given, the connection of the next delegate in the
		/// builder's delegate path. The trace lines go to TraceOutput in its formatter's notation;
		/// ConnectionId numbers the connection and the commands it creates. The context's error
		/// handler is kept in ErrorHandler and LogError takes its place, so errors are traced
		/// before the handler sees them. Dispose hands TraceOutput back to Driver.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TDBXTraceConnection(TDBXConnectionBuilder ConnectionBuilder, TDBXTraceOutput TraceOutput, TDBXTraceDriver Driver, TDBXConnection Connection, Int64 ConnectionId)
			: base(ConnectionBuilder, Connection != null ? Connection : ConnectionBuilder.CreateDelegateeConnection())
		{
			Bootstrap.RuntimeInitializer.Initialize();
			this.TraceOutput = TraceOutput;
			this.Driver = Driver;
			this.ConnectionId = ConnectionId;
			Formatter = TraceOutput.GetFormatter();
			// Named the way TDBXTraceReader names the connection part of its trace name.
			ConnectionName = Strings.ResourceStrings.ResolveString(77298) + Borland.Vcl.Units.SysUtils.IntToStr(ConnectionId);
			ErrorHandler = FDBXContext.get_OnError();
			FDBXContext.set_OnError(new TDBXErrorEvent(LogError));
		}
	}
}
