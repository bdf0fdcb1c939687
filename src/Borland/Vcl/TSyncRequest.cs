using System.Threading;
using Borland.Delphi;

namespace Borland.Vcl
{
	/// <summary>What TThread.Synchronize and Queue hand to the main thread: the method to run, who asked.</summary>
	[TUnitName("Borland.Vcl.Classes")]
	internal struct TSynchronizeRecord
	{
		internal TThread FThread;
		internal TThreadMethod FMethod;
		/// <summary>The exception the method raised on the main thread, for the waiting caller.</summary>
		internal object FSynchronizeException;
	}

	/// <summary>
	/// One entry of the synchronize queue. The main thread runs its method, records a raised
	/// exception in it and signals SignalEvent; the waiting thread reads the exception back from
	/// the same entry. Queued (NoWait) entries have no event.
	/// </summary>
	[TUnitName("Borland.Vcl.Classes")]
	internal class TSyncRequest
	{
		internal TSynchronizeRecord SyncRecord;
		internal ManualResetEvent SignalEvent;
		internal bool NoWait;
	}
}
