using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using Borland.Delphi;

namespace LorlaRel.NDK
{
	/// <summary>
	/// Base of the objects that threads share: LockThread and UnlockThread bracket each access.
	/// The lock is re-entrant, so a thread that holds it may lock again, and must unlock as many
	/// times as it locked.
	/// </summary>
	[TUnitName("LorlaRel.NDK.GisDefs")]
	public class DRAROVEL_ThreadClass : IDisposable
	{
		[CLSCompliant(false), ComVisible(false)]
		public class ThreadClassFactory : ComponentClassType
		{
			public static DRAROVEL_ThreadClass.ThreadClassFactory Instance;

			public ThreadClassFactory()
			{
				FInstanceTypeHandle = typeof(DRAROVEL_ThreadClass).TypeHandle;
			}

			static ThreadClassFactory()
			{
				Instance = new DRAROVEL_ThreadClass.ThreadClassFactory();
				RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_ThreadClass).TypeHandle);
			}

			public virtual object CreateInstance()
			{
				return new DRAROVEL_ThreadClass();
			}
		}

		private readonly object threadLock = new object();

		protected internal bool Disposed_;

		public DRAROVEL_ThreadClass()
		{
		}

		/// <summary>
		/// Waits until no other thread holds the object, then holds it.
		/// </summary>
		public void LockThread()
		{
			Monitor.Enter(threadLock);
		}

		/// <summary>
		/// Releases one LockThread of the calling thread.
		/// </summary>
		public void UnlockThread()
		{
			Monitor.Exit(threadLock);
		}

		public virtual void Dispose()
		{
			if (!Disposed_)
				Disposed_ = true;
		}

		public void Free()
		{
			Dispose();
		}
	}
}
