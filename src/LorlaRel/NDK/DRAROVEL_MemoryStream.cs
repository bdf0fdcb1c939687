/*
 * Wraps a Delphi memory stream with a class-reference factory, MemoryStreamInfo, whose shared
 * Instance creates new empty streams through NewInstance. Dispose calls the doDestroy hook once
 * and then records that in Disposed_.
 */
namespace LorlaRel.NDK
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using Borland.Delphi;
	using Borland.Vcl;
	[TUnitName("LorlaRel.NDK.GisStreams")]
	public class DRAROVEL_MemoryStream : Borland.Vcl.TMemoryStream, IDisposable
	{
		/// <summary>
		/// Guards Dispose: once this is true, further calls do nothing.
		/// </summary>
		protected internal bool Disposed_;
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void doDestroy()
		{
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void Dispose()
		{
			if (!this.Disposed_)
			{
				this.doDestroy();
				this.Disposed_ = true;
			}
		}
		[ComVisible(false), CLSCompliant(false)]
		public class MemoryStreamInfo : Borland.Vcl.TMemoryStream.MemoryStreamFactory
		{
			public static readonly new DRAROVEL_MemoryStream.MemoryStreamInfo Instance;
			[MethodImpl(MethodImplOptions.NoInlining)]
			public MemoryStreamInfo()
			{
				base.FInstanceTypeHandle = typeof(LorlaRel.NDK.DRAROVEL_MemoryStream).TypeHandle;
				// Chains this factory to the TMemoryStream factory as its parent.
				base.FClassParent = Borland.Vcl.TMemoryStream.MemoryStreamFactory.Instance;
			}
			static MemoryStreamInfo()
			{
				Instance = new DRAROVEL_MemoryStream.MemoryStreamInfo();
				// Runs DRAROVEL_MemoryStream's static constructor right after the singleton
				// exists.
				global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.DRAROVEL_MemoryStream).TypeHandle);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object NewInstance()
			{
				object CreateInstance;
				CreateInstance = new DRAROVEL_MemoryStream();
				return CreateInstance;
			}
		}
	}
}
