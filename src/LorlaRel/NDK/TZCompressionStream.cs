/*
 * Write-only stream that deflates everything written to it through a zlib ZStream and writes the
 * compressed bytes to source through a 64 KiB buffer. The constructor points the ZStream's output
 * at that buffer and initializes deflate. Write feeds input without flushing and empties the
 * buffer to source each time it fills, recording source's position and raising progress. Destroy
 * finishes the deflate stream, writes the remainder and ends the ZStream. Reads throw
 * EZCompressionError, and so does every seek except a position query.
 */
using System;

namespace LorlaRel.NDK
{
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisZLibNet")]
	public class TZCompressionStream : TCustomZStream
	{
		/// <summary>
		/// Re-exposes the inherited progress event; the accessors only forward to the base event,
		/// and Synchronized serializes them on the instance.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public new event Borland.Vcl.TNotifyEvent OnProgress
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				base.OnProgress += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				base.OnProgress -= value;
			}
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new Borland.Vcl.TNotifyEvent get_OnProgress()
		{
			Borland.Vcl.TNotifyEvent result;
			
			result = base.get_OnProgress();
			return result;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnProgress(Borland.Vcl.TNotifyEvent Value)
		{
			base.set_OnProgress(
				Value
			);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TZCompressionStream([System.Runtime.InteropServices.In] Borland.Vcl.TStream _dest, [System.Runtime.InteropServices.DefaultParameterValue(TZCompressionLevel.zcDefault)] TZCompressionLevel _level) : base(_dest)
		{
			// The output buffer is handed to deflate with its full 65536-byte capacity; Write and
			// Destroy read avail_out to know how many bytes are waiting in it.
			zStream = new zlib.ZStream();
			zStream.next_out = inputBuffer;
			zStream.avail_out = 65536;
			// The level enum's ordinal indexes the CompressionLevels table, so the table's order
			// must match the enum's declaration order.
			zStream.deflateInit(
				LorlaRel.NDK.Units.GisZLibNet.CompressionLevels[(byte) _level]
			);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void Destroy()
		{
			if (!(Disposed_)) {
				zStream.next_in = null;
				zStream.next_in_index = 0;
				zStream.avail_in = 0;
				try {
					if (!(source.Position == sourcePosition)) {
						source.Position = sourcePosition;
					}
					// In zlib's constants, 4 is the finish flush and 1 is stream end; until the
					// end marker is produced, each pass writes whatever deflate put in the buffer,
					// then resets the buffer.
					while (zStream.deflate(
						4
					) != 1) {
						source.WriteBuffer(
							inputBuffer, 65536 - zStream.avail_out
						);
						zStream.next_out_index = 0;
						zStream.next_out = inputBuffer;
						zStream.avail_out = 65536;
					}
					// After stream end the buffer may still hold a partial block; e.g. with 1,200
					// bytes produced, avail_out is 64,336 and 65536 - 64,336 = 1,200 bytes go out.
					if (zStream.avail_out < 65536) {
						source.WriteBuffer(
							inputBuffer, 65536 - zStream.avail_out
						);
						zStream.next_out_index = 0;
					}
				}
				finally {
					// deflateEnd runs even when a write throws, releasing the deflate state.
					zStream.deflateEnd();
				}
				base.Destroy();
				// The flag makes later calls do nothing, so the finish sequence runs at most once.
				Disposed_ = true;
			}
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override int Read(ref byte[] _buffer, int _offset, int _count)
		{
			throw new LorlaRel.NDK.EZCompressionError(
				Borland.Delphi.Units.System.LoadResStringForType(typeof(LorlaRel.NDK.Units.GisZLibNet), Strings.ResourceStrings.ResolveString(502464)) + 
					Strings.ResourceStrings.ResolveString(502534) + 
				Borland.Delphi.Units.System.LoadResStringForType(typeof(LorlaRel.NDK.Units.GisZLibNet), Strings.ResourceStrings.ResolveString(502540))
			); 
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override int Write([System.Runtime.InteropServices.In] byte[] _buffer, [System.Runtime.InteropServices.In] int _offset, [System.Runtime.InteropServices.In] int _count)
		{
			int result;
			
			zStream.next_in = _buffer;
			zStream.next_in_index = _offset;
			zStream.avail_in = _count;
			// Source is moved back to the last recorded position before any output, so compressed
			// data continues where it stopped even if other code moved the stream.
			if (!(source.Position == sourcePosition)) {
				source.Position = sourcePosition;
			}
			while (zStream.avail_in > 0) {
				// Flush mode 0 lets zlib hold back output, so this loop writes to source only when
				// a whole 65536-byte buffer is full; a partial buffer waits for Destroy.
				zStream.deflate(
					0
				);
				if (zStream.avail_out == 0) {
					source.WriteBuffer(
						inputBuffer, 65536
					);
					zStream.next_out_index = 0;
					zStream.next_out = inputBuffer;
					zStream.avail_out = 65536;
					sourcePosition = source.Position;
					DoProgress();
				}
			}
			result = _count;
			return result;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override long Seek([System.Runtime.InteropServices.In] long _offset, Borland.Vcl.TSeekOrigin _origin)
		{
			long result;
			
			// Only Seek(0, soCurrent) is accepted, and it answers with total_in, the count of
			// uncompressed bytes taken in so far, not the compressed size written.
			if ((_offset == 0) && (_origin == Borland.Vcl.TSeekOrigin.soCurrent)) {
				result = zStream.total_in;
			}
			else {
				throw new LorlaRel.NDK.EZCompressionError(
					Borland.Delphi.Units.System.LoadResStringForType(typeof(LorlaRel.NDK.Units.GisZLibNet), Strings.ResourceStrings.ResolveString(502618))
				); 
			}
			return result;
		}
		
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public class ZCompressionStreamMeta : LorlaRel.NDK.TCustomZStream.CustomZStreamMetaclass
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public ZCompressionStreamMeta()
			{
				FInstanceTypeHandle = typeof(LorlaRel.NDK.TZCompressionStream).TypeHandle;
				FClassParent = LorlaRel.NDK.TCustomZStream.CustomZStreamMetaclass.Instance265;
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static ZCompressionStreamMeta()
			{
				Instance438 = new LorlaRel.NDK.TZCompressionStream.ZCompressionStreamMeta();
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual object CreateInstance([System.Runtime.InteropServices.In] Borland.Vcl.TStream _dest, [System.Runtime.InteropServices.DefaultParameterValue(TZCompressionLevel.zcDefault)] TZCompressionLevel _level)
			{
				object result;
				
				object tempObject1 = default(object);
				
				tempObject1 = 
					new LorlaRel.NDK.TZCompressionStream(
					_dest, _level
				); 
				result = tempObject1;
				return result;
			}
			
			public static LorlaRel.NDK.TZCompressionStream.ZCompressionStreamMeta
				Instance438;
		}
	}
}
