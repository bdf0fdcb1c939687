using Borland.Vcl;
using Xunit;

namespace LorlaRel.Tests
{
	public class ReaderTests
	{
		private static TReader Reader(params byte[] image)
		{
			TMemoryStream stream = new TMemoryStream();
			stream.Write(image, 0, image.Length);
			stream.Position = 0;
			return new TReader(stream, 1024);
		}

		[Fact]
		public void NegativeInt8VariantKeepsItsSign()
		{
			// vaInt8 followed by 0xFB, which is -5.
			Assert.Equal(-5, System.Convert.ToInt32(Reader(2, 0xFB).ReadVariant()));
		}

		[Fact]
		public void SkippedExtendedValueLeavesTheNextValueReadable()
		{
			// vaExtended with its 10 bytes, then vaInt8 7.
			TReader reader = Reader(5, 0, 0, 0, 0, 0, 0, 0, 0x80, 0xFF, 0x3F, 2, 7);
			reader.SkipValue();
			Assert.Equal(7, reader.ReadInteger());
		}
	}
}
