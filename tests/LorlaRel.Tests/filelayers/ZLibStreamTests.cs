using System;
using LorlaRel.NDK;
using Xunit;

namespace LorlaRel.Tests
{
	/// <summary>
	/// The zlib streams (through the zlib stand-in under stubs/, which hands on to DotNetZip).
	/// </summary>
	public class ZLibStreamTests
	{
		private static byte[] readAll(TZDecompressionStream _reader, int _size)
		{
			byte[] back = new byte[_size + 100];
			int total = 0, n;
			// pieces of other sizes than the streams' own 64 KB buffer
			while ((n = _reader.Read(ref back, total, Math.Min(50000, back.Length - total))) > 0)
				total += n;
			Array.Resize(ref back, total);
			return back;
		}

		[Fact]
		public void LargeDataDecompressesToTheSameBytes()
		{
			// 2 MB of runs of random bytes and of text, written in pieces
			Random rnd = new Random(16);
			byte[] data = new byte[2000000];
			for (int i = 0; i < data.Length; i++)
				data[i] = (byte)(i % 3000 < 1000 ? rnd.Next(256) : 'a' + i % 23);
			Borland.Vcl.TMemoryStream packed = new Borland.Vcl.TMemoryStream();
			TZCompressionStream writer = new TZCompressionStream(packed, TZCompressionLevel.zcDefault);
			for (int off = 0; off < data.Length; off += 300000)
				writer.Write(data, off, Math.Min(300000, data.Length - off));
			writer.Dispose();
			Assert.True(packed.Size > 65536 && packed.Size < data.Length);

			packed.Position = 0;
			TZDecompressionStream reader = new TZDecompressionStream(packed);
			Assert.Equal(data, readAll(reader, data.Length));
			// a seek back starts again from the beginning of the data
			reader.Seek(1000, Borland.Vcl.TSeekOrigin.soBeginning);
			byte[] part = new byte[10];
			Assert.Equal(10, reader.Read(ref part, 0, 10));
			Assert.Equal(new ArraySegment<byte>(data, 1000, 10), part);
			reader.Dispose();
		}

		[Fact]
		public void DataThatIsNotZlibIsReported()
		{
			Borland.Vcl.TMemoryStream source = new Borland.Vcl.TMemoryStream();
			byte[] junk = new byte[100];
			for (int i = 0; i < junk.Length; i++)
				junk[i] = (byte)(i * 37);
			source.Write(junk, 0, junk.Length);
			source.Position = 0;
			TZDecompressionStream reader = new TZDecompressionStream(source);
			byte[] back = new byte[1000];
			Assert.Throws<EZDecompressionError>(() => reader.Read(ref back, 0, back.Length));
		}
	}
}
