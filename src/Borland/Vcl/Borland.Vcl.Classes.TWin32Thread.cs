using System.Resources;
using System.ComponentModel;
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Threading;
namespace Borland.Vcl
{
	/// <summary>
	/// Thread whose work runs on a managed thread started in Initialize, optionally held suspended
	/// after start-up.
	/// </summary>
	[Borland.Delphi.TUnitName("Borland.Vcl.Classes")]
	public abstract class TWin32Thread : Borland.Vcl.TThread
	{
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class Win32ThreadMetaclass : Borland.Vcl.TThread.ThreadFactory
		{
			public static TWin32Thread.Win32ThreadMetaclass Instance216 = null;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public Win32ThreadMetaclass() : base()
			{
				base.FInstanceTypeHandle = typeof(TWin32Thread).TypeHandle;
				// Makes TThread's metaclass the class parent of this one.
				base.FClassParent = Borland.Vcl.TThread.ThreadFactory.Instance;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static Win32ThreadMetaclass()
			{
				TWin32Thread.Win32ThreadMetaclass.Instance216 = new TWin32Thread.Win32ThreadMetaclass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TWin32Thread).TypeHandle);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual System.Object CreateInstance(bool CreateSuspended)
			{
				return null;
			}
		}
		internal int threadId = 0;
		/// <summary>
		/// Starts the worker and blocks until it signals InitializedEvent. Only then is it
		/// suspended when StartSuspended is set, so suspension never comes before the worker's
		/// initialization.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void Initialize()
		{
			var runner = new WorkerThreads.WorkerThread(this);
			// The monitor on runner is held for the whole start sequence and is released in the
			// finally block even if starting or suspending throws.
			System.Threading.Monitor.Enter(runner);
			try
			{
				this.WorkerThread = new System.Threading.Thread(new System.Threading.ThreadStart(runner.RunThread));
				// Marked as started before the new thread begins running.
				this.Started = true;
				this.WorkerThread.Start();
				runner.InitializedEvent.WaitOne();
				if (this.StartSuspended)
				{
					this.Suspend();
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(runner);
			}
			// The event is closed only after the wait on it has returned.
			runner.InitializedEvent.Close();
		}
		[System.ComponentModel.Browsable(false)]
		public int ThreadID
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return threadId;
			}
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static TWin32Thread()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TWin32Thread(bool CreateSuspended) : base(CreateSuspended)
		{
		}
	}
}
