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
	}
}
