// Stand-in for the managed zlib library (namespace zlib, class ZStream) that the GIS zlib streams
// (LorlaRel.NDK.TZCompressionStream, TZDecompressionStream) call. That library can not be had
// here; this class hands each call on to the zlib codec of the DotNetZip package
// (Ionic.Zlib.ZlibCodec), which has the same streaming interface: the buffers with their next and
// available counts, the totals, deflate/inflate with zlib's flush and return codes (RFC 1950).
using Ionic.Zlib;

namespace zlib
{
	public class ZStream
	{
		private readonly ZlibCodec codec = new ZlibCodec();

		public byte[] next_in { get { return codec.InputBuffer; } set { codec.InputBuffer = value; } }
		public int next_in_index { get { return codec.NextIn; } set { codec.NextIn = value; } }
		public int avail_in { get { return codec.AvailableBytesIn; } set { codec.AvailableBytesIn = value; } }
		public long total_in { get { return codec.TotalBytesIn; } }
		public byte[] next_out { get { return codec.OutputBuffer; } set { codec.OutputBuffer = value; } }
		public int next_out_index { get { return codec.NextOut; } set { codec.NextOut = value; } }
		public int avail_out { get { return codec.AvailableBytesOut; } set { codec.AvailableBytesOut = value; } }
		public long total_out { get { return codec.TotalBytesOut; } }
		public string msg { get { return codec.Message; } }

		/// <summary>zlib's levels: -1 for the default, 0 (none) to 9 (best).</summary>
		public int deflateInit(int level)
		{
			return codec.InitializeDeflate(level < 0 ? CompressionLevel.Default : (CompressionLevel)level);
		}

		public int deflate(int flush)
		{
			return codec.Deflate((FlushType)flush);
		}

		public int deflateEnd()
		{
			return codec.EndDeflate();
		}

		public int inflateInit()
		{
			return codec.InitializeInflate();
		}

		/// <summary>Data the codec can't decode (it throws) is answered with Z_DATA_ERROR and the
		/// codec's message, as zlib answers.</summary>
		public int inflate(int flush)
		{
			try
			{
				return codec.Inflate((FlushType)flush);
			}
			catch (ZlibException e)
			{
				codec.Message = e.Message;
				return ZlibConstants.Z_DATA_ERROR;
			}
		}

		public int inflateEnd()
		{
			return codec.EndInflate();
		}
	}
}
