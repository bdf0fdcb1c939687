// Stand-in for the managed zlib library (namespace zlib, class ZStream) that the GIS zlib streams
// (LorlaRel.NDK.TZCompressionStream, TZDecompressionStream) call. That library can not be had
// here; this class gives the same streaming interface (next_in/avail_in, next_out/avail_out,
// deflate/inflate with flush codes, Z_OK = 0, Z_STREAM_END = 1) over zlib-format data (RFC 1950):
// compression through System.IO.Compression.DeflateStream, decompression through its own
// inflater (RFC 1951).
using System;
using System.IO;
using System.IO.Compression;

namespace zlib
{
	public class ZStream
	{
		public const int Z_OK = 0;
		public const int Z_STREAM_END = 1;
		public const int Z_STREAM_ERROR = -2;
		public const int Z_DATA_ERROR = -3;
		public const int Z_BUF_ERROR = -5;
		public const int Z_NO_FLUSH = 0;
		public const int Z_SYNC_FLUSH = 2;
		public const int Z_FULL_FLUSH = 3;
		public const int Z_FINISH = 4;

		public byte[] next_in;
		public int next_in_index;
		public int avail_in;
		public long total_in;
		public byte[] next_out;
		public int next_out_index;
		public int avail_out;
		public long total_out;
		public string msg;

		// deflate state
		private MemoryStream deflateSink;
		private DeflateStream deflater;
		private int deflateLevel;
		private long deflateBodyBytes;
		private uint adler = 1;
		private bool deflateFinished;
		private byte[] pending = new byte[0];
		private int pendingStart;
		private int pendingCount;

		// inflate state
		private byte[] inAcc;
		private int inAccCount;
		private byte[] outAcc;
		private int outAccCount;
		private int delivered;
		private bool inflateDone;
		private bool inflateDirty;
		private int inflateUsed;

		#region deflate

		public int deflateInit(int level)
		{
			deflateLevel = level;
			deflateSink = new MemoryStream();
			CompressionLevel cl;
			if (level == 0)
				cl = CompressionLevel.NoCompression;
			else if (level > 0 && level < 6)
				cl = CompressionLevel.Fastest;
			else
				cl = CompressionLevel.Optimal;
			deflater = new DeflateStream(deflateSink, cl, true);
			adler = 1;
			deflateFinished = false;
			deflateBodyBytes = 0;
			pendingCount = 0;
			pendingStart = 0;
			byte flg;
			if (level == 0 || level == 1)
				flg = 0x01;
			else if (level == 9)
				flg = 0xDA;
			else
				flg = 0x9C;
			addPending(new byte[] { 0x78, flg }, 0, 2);
			return Z_OK;
		}

		public int deflate(int flush)
		{
			if (deflater == null && !deflateFinished)
				return Z_STREAM_ERROR;
			if (avail_in > 0)
			{
				if (deflateFinished)
					return Z_STREAM_ERROR;
				deflater.Write(next_in, next_in_index, avail_in);
				adler = Adler32(adler, next_in, next_in_index, avail_in);
				total_in += avail_in;
				next_in_index += avail_in;
				avail_in = 0;
			}
			if (!deflateFinished)
			{
				if (flush == Z_FINISH)
				{
					deflater.Dispose();
					deflater = null;
					drainSink();
					// DeflateStream writes nothing for empty input; zlib gives an empty final
					// fixed-Huffman block there.
					if (deflateBodyBytes == 0)
						addPending(new byte[] { 0x03, 0x00 }, 0, 2);
					addPending(new byte[] { (byte)(adler >> 24), (byte)(adler >> 16), (byte)(adler >> 8), (byte)adler }, 0, 4);
					deflateFinished = true;
				}
				else
				{
					if (flush == Z_SYNC_FLUSH || flush == Z_FULL_FLUSH)
						deflater.Flush();
					drainSink();
				}
			}
			flushPending();
			if (deflateFinished && pendingCount == 0)
				return Z_STREAM_END;
			return Z_OK;
		}

		public int deflateEnd()
		{
			if (deflater != null)
			{
				deflater.Dispose();
				deflater = null;
			}
			deflateSink = null;
			return Z_OK;
		}

		private void drainSink()
		{
			if (deflateSink.Length > 0)
			{
				deflateBodyBytes += deflateSink.Length;
				addPending(deflateSink.GetBuffer(), 0, (int)deflateSink.Length);
				deflateSink.SetLength(0);
				deflateSink.Position = 0;
			}
		}

		private void addPending(byte[] data, int offset, int count)
		{
			if (pendingStart + pendingCount + count > pending.Length)
			{
				byte[] n = new byte[Math.Max(pending.Length * 2, pendingCount + count + 1024)];
				Buffer.BlockCopy(pending, pendingStart, n, 0, pendingCount);
				pending = n;
				pendingStart = 0;
			}
			Buffer.BlockCopy(data, offset, pending, pendingStart + pendingCount, count);
			pendingCount += count;
		}

		private void flushPending()
		{
			int n = Math.Min(pendingCount, avail_out);
			if (n <= 0)
				return;
			Buffer.BlockCopy(pending, pendingStart, next_out, next_out_index, n);
			pendingStart += n;
			pendingCount -= n;
			if (pendingCount == 0)
				pendingStart = 0;
			next_out_index += n;
			avail_out -= n;
			total_out += n;
		}

		#endregion

		#region inflate

		public int inflateInit()
		{
			inAcc = new byte[0];
			inAccCount = 0;
			outAcc = new byte[0];
			outAccCount = 0;
			delivered = 0;
			inflateDone = false;
			inflateDirty = false;
			msg = null;
			return Z_OK;
		}

		public int inflate(int flush)
		{
			if (inAcc == null)
				return Z_STREAM_ERROR;
			if (avail_in > 0 && !inflateDone)
			{
				if (inAccCount + avail_in > inAcc.Length)
				{
					byte[] n = new byte[Math.Max(inAcc.Length * 2, inAccCount + avail_in)];
					Buffer.BlockCopy(inAcc, 0, n, 0, inAccCount);
					inAcc = n;
				}
				Buffer.BlockCopy(next_in, next_in_index, inAcc, inAccCount, avail_in);
				inAccCount += avail_in;
				total_in += avail_in;
				next_in_index += avail_in;
				avail_in = 0;
				inflateDirty = true;
			}
			if (inflateDirty && !inflateDone)
			{
				inflateDirty = false;
				try
				{
					Inflater inf = new Inflater(inAcc, inAccCount);
					inflateDone = inf.Run();
					outAcc = inf.Output;
					outAccCount = inf.OutputCount;
					if (inflateDone)
					{
						inflateUsed = inf.Used;
						// Bytes past the end of the data are given back to the caller.
						int excess = inAccCount - inflateUsed;
						if (excess > 0)
						{
							next_in_index -= excess;
							avail_in += excess;
							total_in -= excess;
							inAccCount = inflateUsed;
						}
					}
				}
				catch (InvalidDataException e)
				{
					msg = e.Message;
					return Z_DATA_ERROR;
				}
			}
			int cnt = Math.Min(outAccCount - delivered, avail_out);
			if (cnt > 0)
			{
				Buffer.BlockCopy(outAcc, delivered, next_out, next_out_index, cnt);
				delivered += cnt;
				next_out_index += cnt;
				avail_out -= cnt;
				total_out += cnt;
			}
			if (inflateDone && delivered == outAccCount)
				return Z_STREAM_END;
			if (cnt == 0)
				return Z_BUF_ERROR;
			return Z_OK;
		}

		public int inflateEnd()
		{
			inAcc = null;
			outAcc = null;
			return Z_OK;
		}

		/// <summary>
		/// Decodes a whole zlib stream from the start of the given bytes; Run returns false when
		/// the bytes end before the stream does (the output so far is kept).
		/// </summary>
		private sealed class Inflater
		{
			private sealed class NeedMoreInput : Exception { }

			private sealed class Huffman
			{
				public short[] Count = new short[16];
				public short[] Symbol;

				public Huffman(int[] lengths, int offset, int n)
				{
					Symbol = new short[n];
					short[] offs = new short[16];
					for (int i = 0; i < n; i++)
						Count[lengths[offset + i]]++;
					Count[0] = 0;
					for (int len = 1; len < 16; len++)
						offs[len] = (short)(offs[len - 1] + Count[len - 1]);
					for (int i = 0; i < n; i++)
						if (lengths[offset + i] != 0)
							Symbol[offs[lengths[offset + i]]++] = (short)i;
				}
			}

			private static readonly short[] LBase = { 3, 4, 5, 6, 7, 8, 9, 10, 11, 13, 15, 17, 19, 23, 27, 31, 35, 43, 51, 59, 67, 83, 99, 115, 131, 163, 195, 227, 258 };
			private static readonly short[] LExt = { 0, 0, 0, 0, 0, 0, 0, 0, 1, 1, 1, 1, 2, 2, 2, 2, 3, 3, 3, 3, 4, 4, 4, 4, 5, 5, 5, 5, 0 };
			private static readonly short[] DBase = { 1, 2, 3, 4, 5, 7, 9, 13, 17, 25, 33, 49, 65, 97, 129, 193, 257, 385, 513, 769, 1025, 1537, 2049, 3073, 4097, 6145, 8193, 12289, 16385, 24577 };
			private static readonly short[] DExt = { 0, 0, 0, 0, 1, 1, 2, 2, 3, 3, 4, 4, 5, 5, 6, 6, 7, 7, 8, 8, 9, 9, 10, 10, 11, 11, 12, 12, 13, 13 };
			private static readonly byte[] CodeOrder = { 16, 17, 18, 0, 8, 7, 9, 6, 10, 5, 11, 4, 12, 3, 13, 2, 14, 1, 15 };

			private readonly byte[] src;
			private readonly int srcLen;
			private int pos;
			private int bitBuf;
			private int bitCnt;

			public byte[] Output = new byte[1024];
			public int OutputCount;
			public int Used;

			public Inflater(byte[] _src, int _len)
			{
				src = _src;
				srcLen = _len;
			}

			public bool Run()
			{
				try
				{
					if (srcLen < 2)
						throw new NeedMoreInput();
					int cmf = src[0], flg = src[1];
					if ((cmf & 0x0F) != 8 || ((cmf << 8) | flg) % 31 != 0)
						throw new InvalidDataException("incorrect header check");
					if ((flg & 0x20) != 0)
						throw new InvalidDataException("need dictionary");
					pos = 2;
					int last;
					do
					{
						last = Bits(1);
						int type = Bits(2);
						if (type == 0)
							Stored();
						else if (type == 1)
							Codes(FixedLen(), FixedDist());
						else if (type == 2)
							Dynamic();
						else
							throw new InvalidDataException("invalid block type");
					}
					while (last == 0);
					// Adler-32 trailer.
					if (pos + 4 > srcLen)
						throw new NeedMoreInput();
					uint stored = (uint)((src[pos] << 24) | (src[pos + 1] << 16) | (src[pos + 2] << 8) | src[pos + 3]);
					if (stored != Adler32(1, Output, 0, OutputCount))
						throw new InvalidDataException("incorrect data check");
					Used = pos + 4;
					return true;
				}
				catch (NeedMoreInput)
				{
					return false;
				}
				catch (IndexOutOfRangeException)
				{
					throw new InvalidDataException("invalid compressed data");
				}
			}

			private int Bits(int need)
			{
				int val = bitBuf;
				while (bitCnt < need)
				{
					if (pos >= srcLen)
						throw new NeedMoreInput();
					val |= src[pos++] << bitCnt;
					bitCnt += 8;
				}
				bitBuf = val >> need;
				bitCnt -= need;
				return val & ((1 << need) - 1);
			}

			private void Put(byte b)
			{
				if (OutputCount == Output.Length)
					Array.Resize(ref Output, Output.Length * 2);
				Output[OutputCount++] = b;
			}

			private void Stored()
			{
				bitBuf = 0;
				bitCnt = 0;
				if (pos + 4 > srcLen)
					throw new NeedMoreInput();
				int len = src[pos] | (src[pos + 1] << 8);
				int nlen = src[pos + 2] | (src[pos + 3] << 8);
				if (len != (~nlen & 0xFFFF))
					throw new InvalidDataException("invalid stored block lengths");
				pos += 4;
				if (pos + len > srcLen)
					throw new NeedMoreInput();
				for (int i = 0; i < len; i++)
					Put(src[pos++]);
			}

			private int Decode(Huffman h)
			{
				int code = 0, first = 0, index = 0;
				for (int len = 1; len < 16; len++)
				{
					code |= Bits(1);
					int count = h.Count[len];
					if (code - count < first)
						return h.Symbol[index + (code - first)];
					index += count;
					first += count;
					first <<= 1;
					code <<= 1;
				}
				throw new InvalidDataException("invalid code");
			}

			private void Codes(Huffman lencode, Huffman distcode)
			{
				int symbol;
				do
				{
					symbol = Decode(lencode);
					if (symbol < 256)
						Put((byte)symbol);
					else if (symbol > 256)
					{
						symbol -= 257;
						if (symbol >= 29)
							throw new InvalidDataException("invalid literal/length code");
						int len = LBase[symbol] + Bits(LExt[symbol]);
						symbol = Decode(distcode);
						if (symbol >= 30)
							throw new InvalidDataException("invalid distance code");
						int dist = DBase[symbol] + Bits(DExt[symbol]);
						if (dist > OutputCount)
							throw new InvalidDataException("invalid distance too far back");
						for (int i = 0; i < len; i++)
							Put(Output[OutputCount - dist]);
					}
				}
				while (symbol != 256);
			}

			private static Huffman fixedLen, fixedDist;

			private static Huffman FixedLen()
			{
				if (fixedLen == null)
				{
					int[] lengths = new int[288];
					for (int i = 0; i < 144; i++) lengths[i] = 8;
					for (int i = 144; i < 256; i++) lengths[i] = 9;
					for (int i = 256; i < 280; i++) lengths[i] = 7;
					for (int i = 280; i < 288; i++) lengths[i] = 8;
					fixedLen = new Huffman(lengths, 0, 288);
				}
				return fixedLen;
			}

			private static Huffman FixedDist()
			{
				if (fixedDist == null)
				{
					int[] lengths = new int[30];
					for (int i = 0; i < 30; i++) lengths[i] = 5;
					fixedDist = new Huffman(lengths, 0, 30);
				}
				return fixedDist;
			}

			private void Dynamic()
			{
				int nlen = Bits(5) + 257;
				int ndist = Bits(5) + 1;
				int ncode = Bits(4) + 4;
				if (nlen > 286 || ndist > 30)
					throw new InvalidDataException("bad counts");
				int[] lengths = new int[320];
				for (int i = 0; i < ncode; i++)
					lengths[CodeOrder[i]] = Bits(3);
				Huffman lencode = new Huffman(lengths, 0, 19);
				int index = 0;
				int[] lens = new int[320];
				while (index < nlen + ndist)
				{
					int symbol = Decode(lencode);
					if (symbol < 16)
						lens[index++] = symbol;
					else
					{
						int len = 0, rep;
						if (symbol == 16)
						{
							if (index == 0)
								throw new InvalidDataException("repeat lengths with no first length");
							len = lens[index - 1];
							rep = 3 + Bits(2);
						}
						else if (symbol == 17)
							rep = 3 + Bits(3);
						else
							rep = 11 + Bits(7);
						if (index + rep > nlen + ndist)
							throw new InvalidDataException("too many lengths");
						while (rep-- > 0)
							lens[index++] = len;
					}
				}
				if (lens[256] == 0)
					throw new InvalidDataException("no end-of-block code");
				Huffman l = new Huffman(lens, 0, nlen);
				Huffman d = new Huffman(lens, nlen, ndist);
				Codes(l, d);
			}
		}

		#endregion

		internal static uint Adler32(uint adler, byte[] buf, int offset, int len)
		{
			uint a = adler & 0xFFFF, b = adler >> 16;
			for (int i = 0; i < len; i++)
			{
				a = (a + buf[offset + i]) % 65521;
				b = (b + a) % 65521;
			}
			return (b << 16) | a;
		}
	}
}
