using Borland.Vcl;
using Xunit;

namespace LorlaRel.Tests
{
	public class XmlDocumentTests
	{
		[Fact]
		public void DocumentLoadsNavigatesEditsAndSaves()
		{
			TXMLDocument doc = new TXMLDocument();
			doc.LoadFromXML("<root version=\"2\"><item>first</item><item>second</item></root>");
			IXMLNode root = doc.DocumentElement;
			Assert.Equal("root", root.NodeName);
			Assert.Equal("2", System.Convert.ToString(root["version"]));
			Assert.Equal(2, root.ChildNodes.Count);
			Assert.Equal("second", root.ChildNodes.Get(1).Text);

			IXMLNode added = root.AddChild("item", -1);
			added.Text = "third";
			Assert.Equal(3, root.ChildNodes.Count);

			string xml = "";
			doc.SaveToXML(ref xml);
			Assert.Contains("<item>third</item>", xml);
		}

		[Fact]
		public void Utf16ByteOrderMarkIsDetected()
		{
			byte[] text = new byte[] { 0xFF, 0xFE, (byte)'<', 0, (byte)'?', 0, (byte)'x', 0 };
			TMemoryStream stream = new TMemoryStream();
			stream.Write(text, 0, text.Length);
			stream.Position = 0;
			Assert.Equal(TXMLEncodingType.xetUTF_16LE, Borland.Vcl.Units.XmlDoc.DetectCharEncoding(stream));
		}
	}
}
