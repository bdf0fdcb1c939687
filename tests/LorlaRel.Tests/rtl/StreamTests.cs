using System.IO;
using System.Text;
using Borland.Vcl;
using Xunit;

namespace LorlaRel.Tests
{
	public class StreamTests
	{
		[Fact]
		public void MemoryStreamReadsBackWhatItWrote()
		{
			TMemoryStream stream = new TMemoryStream();
			stream.Write(new byte[] { 1, 2, 3, 4, 5 }, 0, 5);
			stream.Write(new byte[] { 9, 8 }, 0, 2);
			Assert.Equal(7, stream.Size);
			Assert.Equal(7, stream.Position);

			stream.Seek(-4, TSeekOrigin.soEnd);
			byte[] buffer = new byte[10];
			int read = stream.Read(ref buffer, 0, 10);
			Assert.Equal(4, read);
			Assert.Equal(new byte[] { 4, 5, 9, 8 }, new[] { buffer[0], buffer[1], buffer[2], buffer[3] });

			stream.Position = 1;
			stream.Write(new byte[] { 7 }, 0, 1);
			stream.Size = 3;
			Assert.Equal(2, stream.Position);
			stream.Position = 0;
			read = stream.Read(ref buffer, 0, 10);
			Assert.Equal(3, read);
			Assert.Equal(new byte[] { 1, 7, 3 }, new[] { buffer[0], buffer[1], buffer[2] });
		}

		[Fact]
		public void MemoryStreamCopiesAnotherStreamAndClears()
		{
			TMemoryStream source = new TMemoryStream();
			source.Write(Encoding.ASCII.GetBytes("hello"), 0, 5);
			TMemoryStream copy = new TMemoryStream();
			copy.LoadFromStream(source);
			Assert.Equal(5, copy.Size);
			Assert.Equal("hello", Encoding.ASCII.GetString(copy.Memory, 0, (int)copy.Size));
			copy.Clear();
			Assert.Equal(0, copy.Size);
			Assert.Equal(0, copy.Position);
		}

		[Fact]
		public void StringListSavesToAFileAndLoadsItBack()
		{
			string path = Path.Combine(Path.GetTempPath(), "rtl-strings-" + Path.GetRandomFileName());
			try
			{
				TStringList list = new TStringList();
				list.Add("first");
				list.Add("z\u00FCrich");
				list.SaveToFile(path, Encoding.UTF8);

				TStringList back = new TStringList();
				back.LoadFromFile(path);
				Assert.Equal(new[] { "first", "z\u00FCrich" }, StringListTests.Items(back));

				TFileStream file = new TFileStream(path, 0);
				try
				{
					Assert.Equal(3 + Encoding.UTF8.GetByteCount("first\r\nz\u00FCrich\r\n"), file.Size);
					file.Seek(3, TSeekOrigin.soBeginning);
					byte[] buffer = new byte[5];
					Assert.Equal(5, file.Read(ref buffer, 0, 5));
					Assert.Equal("first", Encoding.ASCII.GetString(buffer));
				}
				finally
				{
					file.Free();
				}
			}
			finally
			{
				File.Delete(path);
			}
		}
	}
}
