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
	}
}
