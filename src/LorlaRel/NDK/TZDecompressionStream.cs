using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using Borland.Vcl;

namespace LorlaRel.NDK
{
	/// <summary>
	/// Read-only inflate stream: decompressed bytes are read from the zlib data held in source,
	/// starting at the position source had when this stream was created. Compressed bytes are
	/// fetched in 64 KiB chunks.
	/// </summary>
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisZLibNet")]
	public class TZDecompressionStream : TCustomZStream
	{
		/// <summary>Position of the start of the compressed data in source.</summary>
		private long sourceStart;

		/// <summary>True once zlib has reported the end of the compressed data.</summary>
		private bool streamEnded;

		public TZDecompressionStream([In] TStream _source)
			: base(_source)
		{
			sourceStart = sourcePosition;
			zStream = new zlib.ZStream();
			zStream.next_in = inputBuffer;
			zStream.next_in_index = 0;
			zStream.avail_in = 0;
			zStream.inflateInit();
		}

		protected internal override void Destroy()
		{
			if (!Disposed_)
			{
				// Unread compressed bytes stay in source; its position is put back to the end of
				// what was consumed.
				source.Position = source.Position - zStream.avail_in;
				zStream.inflateEnd();
				base.Destroy();
				Disposed_ = true;
			}
		}

		/// <summary>
		/// Reads up to _count decompressed bytes into _buffer at _offset; fewer are returned only
		/// at the end of the compressed data.
		/// </summary>
		public override int Read(ref byte[] _buffer, int _offset, int _count)
		{
			int code;

			zStream.next_out = _buffer;
			zStream.next_out_index = _offset;
			zStream.avail_out = _count;
			if (source.Position != sourcePosition)
				source.Position = sourcePosition;
			while (zStream.avail_out > 0 && !streamEnded)
			{
				if (zStream.avail_in == 0)
				{
					zStream.avail_in = source.Read(ref inputBuffer, 0, 65536);
					zStream.next_in = inputBuffer;
					zStream.next_in_index = 0;
					sourcePosition = source.Position;
					if (zStream.avail_in == 0)
						break;
					DoProgress();
				}
				code = zStream.inflate(0);
				if (code == 1)
					streamEnded = true;
				else if (code < 0 && code != -5)
					throw new EZDecompressionError(zStream.msg);
			}
			return _count - zStream.avail_out;
		}

		/// <summary>
		/// Always throws, because this stream only decompresses.
		/// </summary>
		public override int Write([In] byte[] _buffer, [In] int _offset, [In] int _count)
		{
			throw new EZDecompressionError(Borland.Delphi.Units.System.LoadResStringForType(typeof(LorlaRel.NDK.Units.GisZLibNet), LorlaRel.NDK.Units.GisZLibNet.SZInvalidWrite));
		}

		/// <summary>
		/// Moves within the decompressed data. Going back restarts decompression from the start
		/// of the compressed data; going forward reads and drops bytes. soEnd reads to the end and
		/// returns the decompressed size.
		/// </summary>
		public override long Seek([In] long _offset, TSeekOrigin _origin)
		{
			long target;
			byte[] skip;
			int n;

			if (_origin == TSeekOrigin.soBeginning)
				target = _offset;
			else if (_origin == TSeekOrigin.soCurrent)
				target = zStream.total_out + _offset;
			else
			{
				skip = new byte[8192];
				while (Read(ref skip, 0, skip.Length) > 0)
				{
				}
				return zStream.total_out;
			}

			if (target < 0)
				throw new EZDecompressionError(Borland.Delphi.Units.System.LoadResStringForType(typeof(LorlaRel.NDK.Units.GisZLibNet), LorlaRel.NDK.Units.GisZLibNet.SZInvalid));

			if (target < zStream.total_out)
			{
				zStream.inflateEnd();
				zStream = new zlib.ZStream();
				zStream.inflateInit();
				zStream.avail_in = 0;
				streamEnded = false;
				sourcePosition = sourceStart;
				source.Position = sourceStart;
			}

			skip = new byte[8192];
			while (zStream.total_out < target)
			{
				n = Read(ref skip, 0, (int)Math.Min(skip.Length, target - zStream.total_out));
				if (n == 0)
					break;
			}
			return zStream.total_out;
		}

		[ComVisible(false), CLSCompliant(false)]
		public class ZDecompressionStreamMeta : TCustomZStream.CustomZStreamMetaclass
		{
			public static ZDecompressionStreamMeta Instance439;

			public ZDecompressionStreamMeta()
			{
				FInstanceTypeHandle = typeof(TZDecompressionStream).TypeHandle;
				FClassParent = TCustomZStream.CustomZStreamMetaclass.Instance265;
			}

			static ZDecompressionStreamMeta()
			{
				Instance439 = new ZDecompressionStreamMeta();
			}

			public virtual object CreateInstance([In] TStream _source)
			{
				return new TZDecompressionStream(_source);
			}
		}
	}
}
