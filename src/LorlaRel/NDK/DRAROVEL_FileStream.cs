/*
 * Provides a Delphi-style file stream subclass and a class-reference factory for it. Dispose runs
 * the overridable doDestroy hook before the inherited disposal, and the Disposed_ flag keeps a
 * second call from repeating either step. FileStreamInfo holds one shared Instance whose
 * NewInstance overloads build the stream with the same arguments as the three constructors.
 */
namespace LorlaRel.NDK
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using Borland.Delphi;
	using Borland.Vcl;
	using System.IO;
	[TUnitName("LorlaRel.NDK.GisStreams")]
	public class DRAROVEL_FileStream : Borland.Vcl.TFileStream
	{
		/// <summary>
		/// Empty hook for subclasses; Dispose calls it while the base stream is still open.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void doDestroy()
		{
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Dispose()
		{
			if (!this.Disposed_)
			{
				this.doDestroy();
				base.Dispose();
				// Set last, so the flag turns true only once both doDestroy and base.Dispose have
				// returned.
				this.Disposed_ = true;
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DRAROVEL_FileStream(string AFileName, ushort Mode) : base(AFileName, Mode)
		{
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DRAROVEL_FileStream(string AFileName, ushort Mode, uint Rights) : base(AFileName, Mode, Rights)
		{
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DRAROVEL_FileStream(System.IO.Stream AHandle) : base(AHandle)
		{
		}
		[ComVisible(false), CLSCompliant(false)]
		public class FileStreamInfo : Borland.Vcl.TFileStream.FileStreamFactory
		{
			public static readonly new DRAROVEL_FileStream.FileStreamInfo Instance;
			[MethodImpl(MethodImplOptions.NoInlining)]
			public FileStreamInfo()
			{
				base.FInstanceTypeHandle = typeof(LorlaRel.NDK.DRAROVEL_FileStream).TypeHandle;
				// Links this factory to the TFileStream factory as its parent class reference.
				base.FClassParent = TFileStream.FileStreamFactory.Instance;
			}
			static FileStreamInfo()
			{
				Instance = new DRAROVEL_FileStream.FileStreamInfo();
				// Forces the stream type's static constructor to run as soon as the factory is
				// first used.
				global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.DRAROVEL_FileStream).TypeHandle);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object NewInstance(string AFileName, ushort Mode)
			{
				object CreateInstance;
				CreateInstance = new DRAROVEL_FileStream(AFileName, Mode);
				return CreateInstance;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object NewInstance(string AFileName, ushort Mode, uint Rights)
			{
				object CreateInstance;
				CreateInstance = new DRAROVEL_FileStream(AFileName, Mode, Rights);
				return CreateInstance;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object NewInstance(System.IO.Stream AHandle)
			{
				object CreateInstance;
				CreateInstance = new DRAROVEL_FileStream(AHandle);
				return CreateInstance;
			}
		}
	}
}
