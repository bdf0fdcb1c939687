using System.Text;
using Borland.Vcl;
using Borland.Vcl.Units;
using Xunit;

namespace LorlaRel.Tests
{
	public class ObjectFormatTests
	{
		private static byte[] Content(TMemoryStream stream)
		{
			byte[] bytes = new byte[(int)stream.Size];
			System.Array.Copy(stream.Memory, bytes, bytes.Length);
			return bytes;
		}

		[Fact]
		public void TextGivenToBinaryToTextIsCopiedAndReportedAsText()
		{
			byte[] text = Encoding.ASCII.GetBytes("object Form1: TForm\r\nend\r\n");
			TMemoryStream input = new TMemoryStream();
			input.Write(text, 0, text.Length);
			input.Position = 0;
			TMemoryStream output = new TMemoryStream();
			TStreamOriginalFormat format = TStreamOriginalFormat.sofUnknown;

			Classes.ObjectBinaryToText(input, output, ref format);

			Assert.Equal(TStreamOriginalFormat.sofText, format);
			Assert.Equal(text, Content(output));
		}

		[Fact]
		public void BinaryGivenToTextToBinaryIsCopiedAndReportedAsBinary()
		{
			byte[] image = new byte[] { (byte)'T', (byte)'P', (byte)'F', (byte)'0', 6, (byte)'T', (byte)'F', (byte)'o', (byte)'r', (byte)'m', 0, 0 };
			TMemoryStream input = new TMemoryStream();
			input.Write(image, 0, image.Length);
			input.Position = 0;
			TMemoryStream output = new TMemoryStream();
			TStreamOriginalFormat format = TStreamOriginalFormat.sofUnknown;

			Classes.ObjectTextToBinary(input, output, ref format);

			Assert.Equal(TStreamOriginalFormat.sofBinary, format);
			Assert.Equal(image, Content(output));
		}

		[Fact]
		public void CurrencyPropertyIsWrittenAsTextInTenThousandths()
		{
			// Price = 12,345,678.90, stored as 123456789000 ten-thousandths.
			byte[] image = new byte[] { (byte)'T', (byte)'P', (byte)'F', (byte)'0', 5, (byte)'T', (byte)'F', (byte)'o', (byte)'r', (byte)'m', 0,
				5, (byte)'P', (byte)'r', (byte)'i', (byte)'c', (byte)'e', (byte)TValueType.vaCurrency, 0x08, 0x1A, 0x99, 0xBE, 0x1C, 0, 0, 0, 0, 0 };
			TMemoryStream input = new TMemoryStream();
			input.Write(image, 0, image.Length);
			input.Position = 0;
			TMemoryStream output = new TMemoryStream();
			TStreamOriginalFormat format = TStreamOriginalFormat.sofUnknown;

			Classes.ObjectBinaryToText(input, output, ref format);

			Assert.Contains("123456789000", Encoding.ASCII.GetString(Content(output)));
		}
	}
}
