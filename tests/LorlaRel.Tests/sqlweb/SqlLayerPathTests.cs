using LorlaRel.NDK;
using Xunit;

namespace LorlaRel.Tests
{
	public class SqlLayerPathTests
	{
		[Fact]
		public void ParametersWrittenInThePathReachTheLayer()
		{
			DRAROVEL_LayerSqlDbx layer = new DRAROVEL_LayerSqlDbx();
			layer.Path = "VIEW_FEATURES=NAME\\nTABLE=roads";

			// Open takes the path for a file name, as the key of an embedded SQL path is a hidden
			// string (GisDefs.IsEmbeddedSQLPath), so the first line gains the current directory;
			// it then stops at the dialect, whose names are hidden too (GisDefs.GetSQLDialect).
			Assert.IsType<EGIS_Exception>(Record.Exception(() => layer.Open()));
			Assert.Equal("roads", layer["TABLE"]);
		}

		[Fact]
		public void PostGisGeometryReadAsHexTextIsDecoded()
		{
			DRAROVEL_LayerSqlPgisDbx layer = new DRAROVEL_LayerSqlPgisDbx();

			byte[] wkb = layer.readGeometry("0101000000000000000000F03F", true) as byte[];

			Assert.NotNull(wkb);
			Assert.Equal(new byte[] { 1, 1, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0xF0, 0x3F }, new System.ArraySegment<byte>(wkb, 0, 13));
		}
	}
}
