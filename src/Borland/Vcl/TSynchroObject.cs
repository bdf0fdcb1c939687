using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace Borland.Vcl
{
	/// <summary>
	/// Base of the synchronization objects (events, mutexes): Acquire takes the object and
	/// Release gives it back. Both do nothing here; descendants wait on and signal their handle.
	/// </summary>
	[TUnitName("Borland.Vcl.SyncObjs")]
	public class TSynchroObject
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class SynchroObjectInfo : ComponentClassType
		{
			public static SynchroObjectInfo Instance;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public SynchroObjectInfo()
			{
				FInstanceTypeHandle = typeof(TSynchroObject).TypeHandle;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			static SynchroObjectInfo()
			{
				Instance = new SynchroObjectInfo();
				RuntimeHelpers.RunClassConstructor(typeof(TSynchroObject).TypeHandle);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void Acquire()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void Release()
		{
		}
	}
}
