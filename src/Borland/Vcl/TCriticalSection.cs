using System;
using System.Runtime.CompilerServices;
using System.Threading;
using Borland.Delphi;

namespace Borland.Vcl
{
	/// <summary>
	/// A re-entrant lock for the threads of one process: Acquire waits until no other thread holds
	/// it, Release gives it back; a thread may acquire it again while it holds it.
	/// </summary>
	[TUnitName("Borland.Vcl.SyncObjs")]
	public class TCriticalSection : TSynchroObject, IDisposable
	{
		private readonly object FSection = new object();

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Acquire()
		{
			Monitor.Enter(FSection);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Release()
		{
			Monitor.Exit(FSection);
		}

		/// <summary>Acquire under its other name.</summary>
		public void Enter()
		{
			Acquire();
		}

		/// <summary>Release under its other name.</summary>
		public void Leave()
		{
			Release();
		}

		public void Dispose()
		{
		}

		public void Free()
		{
			TObjectHelper.Free(this);
		}
	}
}
