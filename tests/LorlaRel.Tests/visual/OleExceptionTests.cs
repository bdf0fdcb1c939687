using Borland.Vcl;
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

		[Fact]
		public void DispatchErrorCarriesTheStatusCodeTheServerFilledIn()
		{
			tagEXCEPINFO info = new tagEXCEPINFO();
			info.bstrDescription = "Access denied";
			info.scode = unchecked((int)0x80070005);

			EOleException e = Assert.Throws<EOleException>(() => Borland.Vcl.Units.ComObj.DispatchInvokeError(unchecked((int)0x80020009), info));
			Assert.Equal(unchecked((int)0x80070005), e.ErrorCode);
		}
	}
}
