using System;
using System.IO;
using LorlaRel.NDK;
using Xunit;

namespace LorlaRel.Tests
{
	public class GeocodingTests
	{
		[Fact]
		public void FormulasAreLoadedFromTheGivenFile()
		{
			// the shared folder comes from the registry, which has no such key here; the file
			// given by its path is used
			string path = Path.Combine(Path.GetTempPath(), "geocoding-" + Guid.NewGuid().ToString("N") + ".ini");
			try
			{
				File.WriteAllText(path, "[Streets]\nRoad=Rd\n");
				DRAROVEL_Geocoding geocoding = new DRAROVEL_Geocoding(new DRAROVEL_LayerVector());
				geocoding.LoadFormulas(path, "");
				Assert.Contains("Road=Rd", geocoding.FormulasString);
			}
			finally
			{
				File.Delete(path);
			}
		}
	}
}
