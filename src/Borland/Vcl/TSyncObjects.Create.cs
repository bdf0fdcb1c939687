using System;
using System.Runtime.CompilerServices;

namespace Borland.Vcl
{
	public partial class TEvent
	{
		/// <summary>An unnamed manual-reset event, not signalled.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TEvent(bool UseCOMWait = false)
			: this(IntPtr.Zero, true, false, null, UseCOMWait)
		{
		}
	}

	public partial class TSimpleEvent
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TSimpleEvent(ref _SECURITY_ATTRIBUTES EventAttributes, bool ManualReset, bool InitialState, string Name, bool UseCOMWait = false)
			: base(ref EventAttributes, ManualReset, InitialState, Name, UseCOMWait)
		{
		}
	}

	public partial class TMutex
	{
		/// <summary>An unnamed mutex not owned by the calling thread.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TMutex(bool UseCOMWait = false)
			: this(IntPtr.Zero, false, null, UseCOMWait)
		{
		}
	}
}
