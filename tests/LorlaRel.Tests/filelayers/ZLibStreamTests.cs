using System.Text;
using LorlaRel.NDK;
using Xunit;

namespace LorlaRel.Tests
{
	/// <summary>
	/// Round trip through the zlib streams (needs the zlib stand-in under stubs/ in the build).
	/// </summary>
	public class ZLibStreamTests
	{
		[Fact]
		public void CompressedDataDecompressesToTheSameBytes()
		{
			byte[] data = Encoding.ASCII.GetBytes(new string('x', 5000) + "GIS layers, zlib round trip." + new string('y', 3000));
			Elrevia.Vcl.TMemoryStream packed = new Elrevia.Vcl.TMemoryStream();
			TZCompressionStream writer = new TZCompressionStream(packed, TZCompressionLevel.zcDefault);
			writer.Write(data, 0, data.Length);
			writer.Dispose();
			Assert.True(packed.Size > 0 && packed.Size < data.Length);

			packed.Position = 0;
			TZDecompressionStream reader = new TZDecompressionStream(packed);
			byte[] back = new byte[data.Length];
			int total = 0;
			while (total < back.Length)
			{
				int n = reader.Read(ref back, total, back.Length - total);
				if (n <= 0) break;
				total += n;
			}
			reader.Dispose();
			Assert.Equal(data.Length, total);
			Assert.Equal(data, back);
		}
	}
}
