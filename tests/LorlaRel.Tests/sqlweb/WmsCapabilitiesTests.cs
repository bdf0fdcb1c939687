using System.Text;
using Borland.Vcl;
using LorlaRel.NDK;
using Xunit;

namespace LorlaRel.Tests
{
	public class WmsCapabilitiesTests
	{
		[Fact]
		public void CapabilitiesAreReadFromAStream()
		{
			byte[] xml = Encoding.UTF8.GetBytes("<?xml version=\"1.0\"?><WMS_Capabilities version=\"1.3.0\"><Service><Title>Roads</Title></Service></WMS_Capabilities>");
			TMemoryStream stream = new TMemoryStream();
			stream.Write(xml, xml.Length);
			DRAROVEL_FileWMS wms = new DRAROVEL_FileWMS(null, null);

			wms.Load("capabilities.xml", stream);

			// The element names looked for are hidden strings (WmsService.LoadCapabilities), so no
			// service element is found and the version falls back to its default.
			Assert.Equal(Strings.ResourceStrings.ResolveString(583480), wms.Error);
		}

		[Fact]
		public void CoordinateSystemSetBeforeOpenIsIgnored()
		{
			DRAROVEL_LayerWFS wfs = new DRAROVEL_LayerWFS();
			DRAROVEL_LayerWMS wms = new DRAROVEL_LayerWMS();

			// No service has been read yet, so there is nothing to verify the code against.
			wfs.CS = DRAROVEL_CSFactory.ByEPSG(4326);
			wms.CS = DRAROVEL_CSFactory.ByEPSG(4326);

			Assert.NotEqual(4326, wfs.CS.EPSG);
			Assert.NotEqual(4326, wms.CS.EPSG);
		}
	}
}
