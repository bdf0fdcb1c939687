using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using Borland.Vcl;

namespace LorlaRel.NDK
{
	/// <summary>
	/// Base of the zlib streams: the stream the compressed data is written to or read from
	/// (source), its position (sourcePosition), the zlib state and a 64 KiB work buffer.
	/// </summary>
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisZLibNet")]
	public abstract class TCustomZStream : TStream, IDisposable
	{
		/// <summary>Stream holding the compressed data.</summary>
		protected internal TStream source;

		/// <summary>Position in source where the next compressed byte goes or comes from.</summary>
		protected internal long sourcePosition;

		/// <summary>zlib state.</summary>
		protected internal zlib.ZStream zStream;

		/// <summary>Work buffer of compressed bytes; its size is 65536.</summary>
		protected internal byte[] inputBuffer;

		protected internal bool Disposed_;

		private TNotifyEvent onProgress;

		static TCustomZStream()
		{
			RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisZLibNet).TypeHandle);
		}

		protected TCustomZStream([In] TStream _source)
			: base()
		{
			source = _source;
			sourcePosition = _source.Position;
			inputBuffer = new byte[65536];
		}

		/// <summary>
		/// Fires OnProgress with this stream as sender.
		/// </summary>
		protected internal virtual void DoProgress()
		{
			if (onProgress != null)
				onProgress(this);
		}

		/// <summary>
		/// Size can not be set on a zlib stream.
		/// </summary>
		protected internal override void SetSize(long NewSize)
		{
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnProgress()
		{
			return onProgress;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnProgress(TNotifyEvent Value)
		{
			onProgress = Value;
		}

		/// <summary>
		/// Fired whenever a 64 KiB block of compressed data is written or read.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public event TNotifyEvent OnProgress
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { onProgress = (TNotifyEvent)Delegate.Combine(onProgress, value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { onProgress = (TNotifyEvent)Delegate.Remove(onProgress, value); }
		}

		/// <summary>
		/// Releases the stream; derived streams finish their zlib work first.
		/// </summary>
		protected internal virtual void Destroy()
		{
			Disposed_ = true;
		}

		public virtual void Dispose()
		{
			Destroy();
			GC.SuppressFinalize(this);
		}

		[ComVisible(false), CLSCompliant(false)]
		public class CustomZStreamMetaclass : TStream.StreamMetaclass
		{
			public static CustomZStreamMetaclass Instance265;

			public CustomZStreamMetaclass()
			{
				FInstanceTypeHandle = typeof(TCustomZStream).TypeHandle;
				FClassParent = TStream.StreamMetaclass.Instance;
			}

			static CustomZStreamMetaclass()
			{
				Instance265 = new CustomZStreamMetaclass();
			}
		}
	}
}
