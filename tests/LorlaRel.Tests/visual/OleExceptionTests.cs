using Elrevia.Vcl;
using Xunit;

namespace LorlaRel.Tests
{
	public class OleExceptionTests
	{
		[Fact]
		public void ServerErrorKeepsItsDetailsAndDropsTrailingPunctuation()
		{
			var e = new EOleException("Object not found.  \r\n", unchecked((int)0x80020009), "Server.App", "server.hlp", 42);

			Assert.Equal("Object not found", e.Message);
			Assert.Equal(unchecked((int)0x80020009), e.ErrorCode);
			Assert.Equal("Server.App", e.Source);
			Assert.Equal("server.hlp", e.HelpFile);
			Assert.IsAssignableFrom<EOleSysError>(e);
		}
	}
}
