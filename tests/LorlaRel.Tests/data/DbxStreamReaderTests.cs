using System.Text;
using Borland.Data;
using Borland.Vcl;
using Xunit;

namespace LorlaRel.Tests
{
	public class DbxStreamReaderTests
	{
		[Fact]
		public void LookAheadReaderHandsOutThePeekedByteFirstAndFindsTheEnd()
		{
			byte[] text = Encoding.ASCII.GetBytes("hello world");
			TMemoryStream stream = new TMemoryStream();
			stream.Write(text, text.Length);
			stream.Position = 0;
			TDBXLookAheadStreamReader reader = new TDBXLookAheadStreamReader();
			reader.SetStream(stream);

			Assert.False(reader.Eos());
			// Asking again reads nothing more.
			Assert.False(reader.Eos());
			byte[] buffer = new byte[8];
			Assert.Equal(5, reader.Read(buffer, 1, 5));
			Assert.Equal("hello", Encoding.ASCII.GetString(buffer, 1, 5));
			Assert.Equal(0, buffer[6]);

			byte[] rest = new byte[20];
			Assert.Equal(6, reader.Read(rest, 0, 20));
			Assert.Equal(" world", Encoding.ASCII.GetString(rest, 0, 6));
			Assert.True(reader.Eos());
			reader.Dispose();
		}

		[Fact]
		public void OtherStreamIsCopiedIntoAMemoryStreamWithThePeekedByteFirst()
		{
			TDBXLookAheadStreamReader reader = new TDBXLookAheadStreamReader();
			reader.SetStream(new TCLRStreamWrapper(new System.IO.MemoryStream(Encoding.ASCII.GetBytes("abc"))));
			Assert.False(reader.Eos());

			TStream copy = reader.ConvertToMemoryStream();
			Assert.IsType<TMemoryStream>(copy);
			byte[] buffer = new byte[4];
			Assert.Equal(3, copy.Read(ref buffer, 0, 4));
			Assert.Equal("abc", Encoding.ASCII.GetString(buffer, 0, 3));
		}
	}
}
