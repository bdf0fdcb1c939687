using System;
using System.IO;
using Borland.Vcl;
using LorlaRel.NDK;
using Xunit;

namespace LorlaRel.Tests
{
	public class BufferedFileStreamTests
	{
		[Fact]
		public void BytesWrittenReadBackAndAMissingFileRaisesAStreamError()
		{
			string path = Path.Combine(Path.GetTempPath(), "bfs-" + Guid.NewGuid().ToString("N") + ".txt");
			try
			{
				DRAROVEL_BufferedFileStream w = new DRAROVEL_BufferedFileStream(path, DRAROVEL_StreamMode.gisStreamCreate);
				byte[] data = new byte[10000];
				for (int i = 0; i < data.Length; i++)
					data[i] = (byte)(i * 7);
				w.WriteBytes(data);
				w.Free();
				Assert.Equal(10000, new FileInfo(path).Length);

				DRAROVEL_BufferedFileStream r = new DRAROVEL_BufferedFileStream(path, DRAROVEL_StreamMode.gisStreamRead);
				try
				{
					byte[] back = new byte[10000];
					Assert.Equal(10000, r.Read(ref back, 0, 10000));
					Assert.Equal(unchecked((byte)(9999 * 7)), back[9999]);
					Assert.True(r.Eof());
					r.Seek(4097, TSeekOrigin.soBeginning);
					byte[] one = new byte[1];
					r.Read(ref one, 0, 1);
					Assert.Equal(unchecked((byte)(4097 * 7)), one[0]);
				}
				finally
				{
					r.Free();
				}
			}
			finally
			{
				File.Delete(path);
			}

			Assert.ThrowsAny<EStreamError>(() => new DRAROVEL_BufferedFileStream(path, DRAROVEL_StreamMode.gisStreamRead));
		}

		[Fact]
		public void AStreamOverExistingDataTakesItsSizeAndSeeksFromTheEnd()
		{
			TMemoryStream inner = new TMemoryStream();
			inner.Write(new byte[] { 10, 20, 30, 40, 50 }, 0, 5);
			inner.Position = 0;
			DRAROVEL_BufferedStream s = new DRAROVEL_BufferedStream(inner);
			Assert.Equal(5, s.Size);
			Assert.False(s.Eof());
			s.Seek(2, TSeekOrigin.soEnd);
			byte[] one = new byte[1];
			s.Read(ref one, 0, 1);
			Assert.Equal(40, one[0]);
			Assert.Equal(4, s.Position);
		}

		[Fact]
		public void AppendModeWritesIntoTheExistingFile()
		{
			string path = Path.Combine(Path.GetTempPath(), "bfs-" + Guid.NewGuid().ToString("N") + ".txt");
			try
			{
				File.WriteAllBytes(path, new byte[] { 1, 2, 3 });
				DRAROVEL_BufferedFileStream a = new DRAROVEL_BufferedFileStream(path, DRAROVEL_StreamMode.gisStreamAppend);
				a.Seek(0, TSeekOrigin.soEnd);
				a.WriteBytes(new byte[] { 4, 5 });
				a.Free();
				Assert.Equal(new byte[] { 1, 2, 3, 4, 5 }, File.ReadAllBytes(path));
			}
			finally
			{
				File.Delete(path);
			}
		}
	}
}
